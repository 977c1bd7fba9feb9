/*
 * Turns text between <!--center--> and <!--/center--> into a div centered with CSS.
 */
using System;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class CenterMacro : AExportMacro
    {

        public override void DoProcess(ref StringBuilder input)
        {
            string replacement = "<div style=\"text-align:center\">";
            string replacementEnd = "</div>";
            // The tags hold no regex metacharacters, so these counts are plain occurrences.
            int nrTagStart = System.Text.RegularExpressions.Regex.Matches(input.ToString(), GetTag()).Count;
            int nrTagEnd = System.Text.RegularExpressions.Regex.Matches(input.ToString(), GetTagEnd()).Count;
            // Replaces only when the totals match; with two openings and one closing, nothing
            // changes. Order and nesting are not checked.
            if (nrTagStart == nrTagEnd)
            {
                // Every occurrence of each tag is replaced, the openings first.
                input.Replace(GetTag(), replacement);
                input.Replace(GetTagEnd(), replacementEnd);
            }
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_CenterDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Center;
        }

        public override string GetTag()
        {
            return "<!--center-->";
        }

        public string GetTagEnd()
        {
            return "<!--/center-->";
        }
    }
}
