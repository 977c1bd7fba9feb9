/*
 * Preprocessing macro that replaces every <!--date--> with the current local date from
 * DateTime.Now.
 */
using System;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class DateMacro : AExportMacro
    {
        public DateMacro()
        {
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--date-->";
        }

        public override void DoProcess(ref StringBuilder input)
        {
            // Two-digit day and month, then a four-digit year, separated by dots; every occurrence
            // gets the same value.
            string date = string.Format("{0:dd.MM.yyyy}", DateTime.Now);
            input.Replace(GetTag(), date);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_DateDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Date;
        }
    }
}
