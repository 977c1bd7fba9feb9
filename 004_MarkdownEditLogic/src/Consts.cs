/*
 * Shared constants for the app name, version, language codes, image extensions and the regular
 * expressions that find image references.
 */
namespace MarkdownEditLogic
{
    public class Consts
    {
        public const string APPNAME = "DA-MarkdownEditor";
        public const string MD_PREVIEW_FILE = "if_preview.html";
        public const string VERSION = "1.5.0";
        public const string EXTENSION_PNG = ".png";
        public const string EXTENSION_JPG = ".jpg";
        public static readonly string[] IMAGE_FILES = { ".png", ".jpg", ".jpeg" };

        public const string LANG_DE = "de";
        public const string LANG_EN = "en";
        public const string LANG_UNDEF = "undef";

        public const string PortableSettingsPath = "_settings";

        /// <summary>
        /// Captures a Markdown image target into filename: for ![x](pics/a.png "t") it captures
        /// pics/a.png. Only letters, digits, underscore, dot and slash can be captured.
        /// </summary>
        public const string REGEX_IMAGE_FILENAME = "\\!\\[.*]\\((?<filename>[a-zA-Z0-9_\\./]*) ?.*?\\)";
        /// <summary>
        /// Captures the src attribute value of an HTML img tag into filename.
        /// </summary>
        public const string REGEX_IMAGE_HTML = "<img\\s.*src=\\\"(?<filename>.*?)\\\".*>";

        public enum Align { Center, Right, Justify };
    }
}
