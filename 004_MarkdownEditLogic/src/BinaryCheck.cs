/*
 * Decides whether a file is binary by scanning its decoded characters for control codes that text
 * files rarely contain.
 */
using System.IO;

namespace MarkdownEditLogic
{
    public class BinaryCheck
    {
        public static class Chars
        {
            public static char NUL = '\0'; // Null char
            public static char BS = (char)8; // Back Space
            public static char CR = '\r'; // Carriage Return
            public static char SUB = (char)0x1A; // Substitute
        }

        /// <summary>
        /// An empty file counts as text. Otherwise the first control character found returns true,
        /// and a full read without one returns false.
        /// </summary>
        public static bool IsBinary(string path)
        {
            if (new FileInfo(path).Length == 0)
            {
                return false;
            }

            using (var stream = new StreamReader(path))
            {
                int ch;
                while ((ch = stream.Read()) != -1)
                    if (IsControlChar(ch))
                        return true;
            }
            return false;
        }

        public static bool IsControlChar(int ch)
        {
            // Matches codes 1 to 7 and 14 to 25. NUL, backspace, tab, line feed, vertical tab,
            // form feed, carriage return and SUB itself do not match, so 0x09 counts as text and
            // 0x01 as binary.
            return (ch > Chars.NUL && ch < Chars.BS)
                || (ch > Chars.CR && ch < Chars.SUB);
        }
    }
}
