/*
 * Preprocessing macro that replaces every <!--time--> with the current local time from
 * DateTime.Now.
 */
using System;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class TimeMacro : AExportMacro
    {
        public TimeMacro()
        {
            IsPreprocess = true;
        }

        public override string GetTag()
        {
            return "<!--time-->";
        }

        public override void DoProcess(ref StringBuilder input)
        {
            // Hours on a 24-hour clock, then minutes and seconds, each two digits and separated by
            // colons; every occurrence gets the same value.
            string time = string.Format("{0:HH:mm:ss}", DateTime.Now);
            input.Replace(GetTag(), time);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_TimeDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Time;
        }
    }
}
