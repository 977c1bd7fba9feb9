/*
 * Base for export macros: Process calls the subclass's DoProcess only when the input contains the
 * tag, and GetImageName derives an icon path from that tag.
 */
using System;
using System.Linq;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public abstract class AExportMacro : IExportMacro
    {
        /// <summary>
        /// False by default; the date and time macros set it to run in the preprocessing pass.
        /// </summary>
        protected bool _isPreprocess = false;

        #region IExportMacro Members

        public abstract string GetTag();

        public abstract void DoProcess(ref StringBuilder input);

        public abstract string GetDescription();

        public abstract string GetName();

        public void Process(ref StringBuilder input)
        {
            if (input.ToString().Contains(GetTag()))
            {
                DoProcess(ref input);
            }
        }

        public bool IsPreprocess
        {
            get
            {
                return _isPreprocess;
            }
            set
            {
                _isPreprocess = value;
            }
        }

        #endregion

        public string GetImageName()
        {
            // Strips the comment markers, so "<!--center-->" becomes center.png under res and
            // macro, joined with the platform separator.
            string name = GetTag().Replace("<!--", "").Replace("-->", "");
            name += ".png";
            name = System.IO.Path.Combine("res", "macro", name);

            return name;
        }
    }
}
