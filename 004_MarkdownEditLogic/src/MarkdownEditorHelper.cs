/*
 * Builds Markdown and HTML snippets for links, images and dates, and finds the image files a text
 * refers to. GenerateLink picks the HTML form whenever htmlLink is set or a rel value is given,
 * because only that form carries rel and target. GetImageFilesFromText collects names from
 * Markdown image links and from HTML img tags; GetExistingImageFilesFromText keeps those that
 * exist under a base folder. The two ReadXFromPath methods list bare entry names in one folder.
 * Every member is static, and the only shared state is the read-only image-link pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MarkdownEditLogic
{
    public class MarkdownEditorHelper
    {
        /// <summary>
        /// A Markdown image link. The alternate text ends at the first ']', so two links on a line
        /// are two matches; the filename group ends at a blank or at the closing bracket.
        /// </summary>
        public static readonly Regex ImageLinkRegex = new Regex(@"\!\[[^\]]*]\((?<filename>(?:[^\s()]|\([^\s()]*\))*) ?.*?\)");

        /// <summary>
        /// Local date and time in the current culture's short formats, joined by " - ".
        /// </summary>
        public static String GenerateDateString()
        {
            return DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();
        }

        public static string GenerateLink(String linkText, String link, String title, bool blank, string rel, bool htmlLink)
        {
            // rel.Trim() is called on every call, so rel must be at least an empty string, never
            // null.
            if (htmlLink || rel.Trim() != "")
            {
                return GenerateHTMLLink(linkText, link, title, blank, rel);
            }
            return GenerateMarkdownLink(linkText, link, title);
        }

        /// <summary>
        /// An empty linkText shows the address itself as the link text; e.g. ("", "a.md", "Doc")
        /// gives [a.md](a.md "Doc").
        /// </summary>
        public static string GenerateMarkdownLink(String linkText, String link, String title)
        {
            string res = "[";

            if (linkText != "")
            {
                res += linkText;
            }
            else
            {
                res += link;
            }

            res += "](" + link;

            if (title != "")
            {
                res += " \"" + title + "\"";
            }

            res += ")";

            return res;
        }

        /// <summary>
        /// Only the title has its double quotes turned into &amp;quot;; link, rel and link text are
        /// inserted as given.
        /// </summary>
        private static string GenerateHTMLLink(String linkText, String link, String title, bool blank, string rel)
        {
            string res = "<a href=\"" + link + "\"";

            if (title != "")
            {
                res += " title=\"" + title.Replace("\"", "&quot;") + "\"";
            }

            if (blank)
            {
                res += " target=\"_blank\"";
            }

            if (rel != "")
            {
                res += " rel=\"" + rel + "\"";
            }

            res += ">";

            if (linkText != "")
            {
                res += linkText;
            }
            else
            {
                res += link;
            }

            res += "</a>";

            return res;
        }

        /// <summary>
        /// A title of only blanks is left out, while a non-blank title is inserted untrimmed; e.g.
        /// ("a.png", "logo", "") gives ![logo](a.png).
        /// </summary>
        public static string GenerateImage(String img, String alternateText, String title)
        {
            string text = "![" + alternateText + "](" + img;

            if (title.Trim() != "")
            {
                text += " \"" + title + "\"";
            }

            text += ")";

            return text;
        }

        /// <summary>
        /// The img tag is built first, then wrapped in a link when url is set, and last in a figure
        /// when caption is set, so the figure holds the link. A width or height of -1 leaves that
        /// attribute out, as does an empty alt, title, align or target. Example: ("a.png", "", "",
        /// "", "", "", -1, -1) gives &lt;img src="a.png"/&gt;.
        /// </summary>
        public static string GenerateImageHTML(
            String link,
            String alternateText,
            String titleText,
            String target,
            String align,
            String url,
            int width,
            int height,
            string caption = "")
        {
            var text = "";
            var res = "";
            var fig = "";

            // Without a caption, res and fig stay empty, so the final join returns the tag
            // unchanged.
            if (!string.IsNullOrEmpty(caption))
            {
                res = "<figure role=\"group\">";
                fig = fig + "<figcaption>" + caption + "</figcaption></figure>";
            }

            
            text = text + "<img src=\"" + link + "\"";

            if (alternateText != "")
            {
                text += " alt=\"" + alternateText.Replace("\"", "&quot;") + "\"";
            }

            if (titleText != "")
            {
                text += " title=\"" + titleText.Replace("\"", "&quot;") + "\"";
            }

            if (width != -1)
            {
                text += " width=\"" + width + "\"";
            }

            if (height != -1)
            {
                text += " height=\"" + height + "\"";
            }

            if (align != "")
            {
                text += " align=\"" + align + "\"";
            }
            text += "/>";

            if (url != "")
            {
                var anchor = "<a href=\"" + url + "\"";
                if (target != "")
                {
                    anchor += " target=\"" + target + "\"";
                }
                anchor += ">";
                text = anchor + text + "</a>";
            }

            text = res + text + fig;


            return text;
        }

        /// <summary>
        /// Markdown matches come first in order of appearance, then img tags. Duplicates are kept
        /// and each name is trimmed. The HTML pattern only finds src values in double quotes.
        /// </summary>
        public static List<string> GetImageFilesFromText(string content)
        {
            List<string> files = new List<string>();

            foreach (Match match in ImageLinkRegex.Matches(content))
            {
                var s = match.Groups["filename"].Value.Trim();
                files.Add(s);
            }

            Regex htmlRx = new Regex(@"<img\s[^>]*?src=\""(?<filename>.*?)\""[^>]*>");

            foreach (Match match in htmlRx.Matches(content))
            {
                var s = match.Groups["filename"].Value.Trim();
                files.Add(s);
            }

            return files;
        }

        /// <summary>
        /// A missing base folder gives an empty list. A name that makes Path.Combine or File.Exists
        /// throw, e.g. one with characters invalid in paths, is skipped by the empty catch. Kept
        /// names stay in their original relative form so callers can combine them with other
        /// folders. A rooted name replaces the base folder in Path.Combine, so it is tested as it
        /// stands.
        /// </summary>
        public static List<string> GetExistingImageFilesFromText(string content, string baseFolder)
        {
            List<string> files = GetImageFilesFromText(content);
            List<string> okFiles = new List<string>();

            if (Directory.Exists(baseFolder))
            {
                foreach (var file in files)
                {
                    try
                    {
                        var path = Path.Combine(baseFolder, file);
                        if (File.Exists(path))
                        {
                            okFiles.Add(file);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return okFiles;
        }

        /// <summary>
        /// The extension passed to Consts.IMAGE_FILES includes its leading dot, e.g. ".png".
        /// Subfolders are entries too, so one whose name ends in an image extension is listed as
        /// well.
        /// </summary>
        public static List<string> ReadImagesFromPath(string path)
        {
            var res = new List<string>();

            if (Directory.Exists(path))
            {
                var fileEntries = Directory.GetFileSystemEntries(path);
                foreach (string file in fileEntries)
                {
                    var name = Path.GetFileName(file);
                    var ext = Path.GetExtension(file);
                    if (Consts.IMAGE_FILES.Contains(ext))
                    {
                        res.Add(name);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Lists file and subfolder names alike, without recursion; a missing folder gives an empty
        /// list.
        /// </summary>
        public static List<string> ReadFilesFromPath(string path)
        {
            var res = new List<string>();

            if (Directory.Exists(path))
            {
                var fileEntries = Directory.GetFileSystemEntries(path);
                foreach (string file in fileEntries)
                {
                    var name = Path.GetFileName(file);
                    res.Add(name);
                }
            }

            return res;
        }
    }
}
