/*
 * Static text helpers: two ways of counting words, reducing a string to ASCII letters, digits,
 * underscores and dots and checking whether that would change it, re-encoding text through UTF-8,
 * and cutting the body out of an HTML page.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MarkdownEditLogic
{
    public class StringUtils
    {
        /// <summary>
        /// Counts runs of non-whitespace, so "a, b" gives 2 and "-- x" gives 2.
        /// </summary>
        public static int CountWords1(string s)
        {
            return Regex.Matches(s, @"[\S]+").Count;
        }

        /// <summary>
        /// After whitespace, a word starts only at a letter, digit or punctuation character, so
        /// symbols such as "+" start none; e.g. " a + b" gives 2. The first character counts as a
        /// word start whenever it is not whitespace.
        /// </summary>
        public static int CountWords2(string s)
        {
            int wordCount = 0;

            for (int index = 1; index < s.Length; index++)
            {
                if (char.IsWhiteSpace(s[index - 1]))
                {
                    if (char.IsLetterOrDigit(s[index]) || char.IsPunctuation(s[index]))
                    {
                        wordCount++;
                    }
                }
            }

            // The first word has no whitespace before it.
            if (s.Length > 0 && !char.IsWhiteSpace(s[0]))
            {
                wordCount++;
            }

            return wordCount;
        }

        /// <summary>
        /// Blanks become underscores and lower-case umlauts and ß are spelled out; then everything
        /// outside [0-9a-zA-Z_.] is dropped. E.g. "Grüße 1" gives "Gruesse_1". Capital umlauts are
        /// not in the list and are removed.
        /// </summary>
        public static string RemoveAllSpecialChars(string s)
        {
            s = s.Replace(" ", "_");
            s = s.Replace("ü", "ue");
            s = s.Replace("ö", "oe");
            s = s.Replace("ä", "ae");
            s = s.Replace("ß", "ss");
            s = System.Text.RegularExpressions.Regex.Replace(s, "[^0-9a-zA-Z_.]+", "");
            return s;
        }

        /// <summary>
        /// True whenever the cleanup would change the string, a single blank included.
        /// </summary>
        public static bool HasSpecialChars(string s)
        {
            string original = s;
            string purified = RemoveAllSpecialChars(s);
            if (original == purified)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes the text with sourceEncoding, converts the bytes to UTF-8 without BOM and
        /// decodes them again. Characters sourceEncoding cannot represent are already replaced by
        /// its fallback in the first step.
        /// </summary>
        public static string ConvertToUTF8(string content, Encoding sourceEncoding)
        {
            byte[] bytes = sourceEncoding.GetBytes(content);

            var encoding = new UTF8Encoding(false);

            // Destination encoding
            byte[] destinationBytes = Encoding.Convert(sourceEncoding, encoding, bytes);


            return encoding.GetString(destinationBytes);
        }

        /// <summary>
        /// Uses the first exact "&lt;body&gt;" and the first "&lt;/body&gt;". A body tag with
        /// attributes is not found, so the result is empty. If "&lt;/body&gt;" comes before
        /// "&lt;body&gt;", Substring gets a negative length and throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ExtractBodyHTMLCode(string content)
        {
            var body = "";
            var start = "<body>";
            var end = "</body>";
            int startTag = content.IndexOf(start);
            int endTag = content.IndexOf(end);
            if (startTag != -1 && endTag != -1)
            {
                body = content.Substring(startTag + start.Length, (endTag - startTag - start.Length));
                body = body.Trim();
            }

            return body;
        }
    }
}
