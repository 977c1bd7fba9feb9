using System;
using System.Globalization;
using System.Linq;

namespace CalroTro
{
    public static class GlobalFunctions
    {
        /// <summary>
        /// The folder of the program.
        /// </summary>
        public static string GetApplicationPath()
        {
            return MarkdownEditLogic.GlobalFunctions.GetApplicationPath();
        }
    }

    public static class StringUtils
    {
        /// <summary>
        /// Indents every line with a tab, which makes the text a Markdown code block.
        /// </summary>
        public static string Tabify(string text)
        {
            var lines = text.Replace("\r\n", "\n").Split('\n');
            return string.Join(Environment.NewLine, lines.Select(l => "\t" + l));
        }
    }
}

namespace CalroTro.Language
{
    public static class LanguageTools
    {
        /// <summary>
        /// The two-letter code of the current UI language.
        /// </summary>
        public static string GetCurrentLocale()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }
    }
}
