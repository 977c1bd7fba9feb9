/*
 * Runs a fixed set of export macros over a StringBuilder, one pass per call, filtered by each
 * macro's preprocessing flag.
 */
using System.Collections.Generic;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class MacroProcessor
    {
        private List<IExportMacro> _macros = new List<IExportMacro>();

        public MacroProcessor()
        {
            // List order is run order, so PageToc runs after the alignment macros in its pass.
            _macros.Add(new DateMacro());
            _macros.Add(new TimeMacro());
            _macros.Add(new CenterMacro());
            _macros.Add(new RightMacro());
            _macros.Add(new JustifyMacro());
            _macros.Add(new PageToc());
        }

        public List<IExportMacro> Macros
        {
            get
            {
                return _macros;
            }
            set
            {
                _macros = value;
            }
        }

        /// <summary>
        /// Passing true runs only the date and time macros and false runs the rest, so all macros
        /// need both calls; ref lets PageToc swap in a new builder.
        /// </summary>
        public void Process(ref StringBuilder input, bool onlyPreprocess)
        {
            foreach (IExportMacro macro in _macros)
            {
                if (macro.IsPreprocess == onlyPreprocess)
                {
                    macro.Process(ref input);
                }
            }
        }
    }
}
