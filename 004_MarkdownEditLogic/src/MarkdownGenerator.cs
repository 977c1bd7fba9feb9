/*
 * Turns Markdown into HTML with MarkdownDeep, running the macro processor once before and once
 * after the conversion, then puts the result into an HTML template at its "<!-- content -->"
 * marker. GeneratePreview writes a complete page into a new subfolder of a temporary folder and
 * returns that page's path. It first copies the images the text refers to, so relative image links
 * still resolve there. In preview mode, anchors numbered by source line are inserted first, so the
 * preview can be positioned at a given line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MarkdownDeep;
using MarkdownEditLogic.Macro;

namespace MarkdownEditLogic
{
    public class MarkdownGenerator
    {
        public static string GeneratePreview(PreviewEventArg arg, bool preview)
        {
            string res = "";
            string content = arg.Content;

            // The if_temp folder is cleaned before a new GUID-named subfolder is made, so each
            // call removes the files of earlier previews.
            string folder = FileSystem.GetTempFolder();
            folder = Path.Combine(folder, "if_temp");
            FileSystem.CleanFolder(folder);
            var guid = Guid.NewGuid().ToString();
            folder = Path.Combine(folder, guid);
            Directory.CreateDirectory(folder);

            List<string> files = MarkdownEditorHelper.GetExistingImageFilesFromText(arg.Content, arg.Folder);

            foreach (var file in files)
            {
                var dir = Path.GetDirectoryName(file);
                // Names whose folder part contains ".." are not copied, so copies stay inside the
                // preview folder.
                if (dir.Contains(".."))
                {
                    continue;
                }
                var newDir = Path.Combine(folder, dir);
                Directory.CreateDirectory(newDir);
                var filename = Path.GetFileName(file);
                newDir = Path.Combine(folder, newDir, filename);
                var sourcePath = Path.Combine(arg.Folder, file);
                // Copy errors are ignored; these include a second copy of the same file, since the
                // list keeps duplicates and File.Copy here does not overwrite.
                try
                {
                    File.Copy(sourcePath, newDir);
                }
                catch
                {
                }
            }

            res = Path.Combine(folder, Consts.MD_PREVIEW_FILE);
            if (preview)
            {
                content = AddAnchors(content);
            }

            var template = TemplateLogic.GetTemplate(arg.Template);
            Export(content, res, template, preview);

            return res;
        }

        public static string GenerateHtml(PreviewEventArg arg)
        {
            var template = TemplateLogic.GetTemplate(arg.Template);

            return Generate(arg.Content, template, false);
        }

        private static string AddAnchors(string content)
        {
            string res = "";
            var lines = content.Split(new[] {"\r\n", "\n"}, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                if (!IgnoreLineAnchor(lines[i]))
                {
                    res += "<a name=\"" + (i + 1) + "\"></a>" + Environment.NewLine + Environment.NewLine;
                }
                res += lines[i] + Environment.NewLine;
            }

            return res;
        }

        /// <summary>
        /// Table rows (text between two pipes) and tab-indented lines get no anchor, since an
        /// anchor inserted there would split the table or code block they belong to.
        /// </summary>
        private static bool IgnoreLineAnchor(string line)
        {
            var bRet = false;

            try
            {
                if (Regex.IsMatch(line, @"\|.+\|", RegexOptions.Singleline))
                {
                    bRet = true;
                }
            }
            catch (ArgumentException)
            {
            }
            if (line.StartsWith("\t"))
            {
                bRet = true;
            }

            return bRet;
        }

        public static void Export(string content, string filename, bool preview)
        {
            var template = TemplateLogic.GetCurrentTemplate();
            Export(content, filename, template, preview);
        }

        public static void Export(string content, string filename, string template, bool preview)
        {
            var doc = Generate(content, template, preview);

            File.WriteAllText(filename, doc, Encoding.UTF8);
        }

        /// <summary>
        /// The macro processor runs on the Markdown with true before conversion and on the HTML
        /// with false after it. ExtraMode turns on MarkdownDeep's extended syntax, SafeMode false
        /// lets raw HTML through, and MarkdownInHtml converts Markdown inside HTML blocks. A null,
        /// empty or blank template returns the bare HTML fragment. Otherwise every marker in the
        /// template is replaced.
        /// </summary>
        public static string Generate(string content, string template, bool preview)
        {
            var doc = new StringBuilder(content);

            MacroProcessor processor = new MacroProcessor();
            processor.Process(ref doc, true);

            content = doc.ToString();

            var markDeep = new Markdown();
            markDeep.ExtraMode = true;
            markDeep.SafeMode = false;
            markDeep.MarkdownInHtml = true;

            content = markDeep.Transform(content);

            doc = new StringBuilder(content);

            processor.Process(ref doc, false);

            content = doc.ToString();

            if (!String.IsNullOrWhiteSpace(template))
            {
                template = template.Replace("<!-- content -->", content);
                return template;
            }
            return content;
        }
    }
}
