/*
 * Wraps text between <!--justify--> and <!--/justify--> in a div with justified text alignment.
 */
using System;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class JustifyMacro : AExportMacro
    {

        public override void DoProcess(ref StringBuilder input)
        {
            string replacement = "<div style=\"text-align:justify\">";
            string replacementEnd = "</div>";
            // The counts use regex, but the tags contain nothing special to regex, so each count
            // is the plain number of occurrences.
            int nrTagStart = System.Text.RegularExpressions.Regex.Matches(input.ToString(), GetTag()).Count;
            int nrTagEnd = System.Text.RegularExpressions.Regex.Matches(input.ToString(), GetTagEnd()).Count;
            // Unequal counts, such as one opening and no closing, leave the input untouched; equal
            // counts are replaced even if out of order.
            if(nrTagStart == nrTagEnd)
            {
                input.Replace(GetTag(), replacement);
                input.Replace(GetTagEnd(), replacementEnd);
            }
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_JustifyDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Justify;
        }

        public override string GetTag()
        {
            return "<!--justify-->";
        }

        public string GetTagEnd()
        {
            return "<!--/justify-->";
        }
    }
}
