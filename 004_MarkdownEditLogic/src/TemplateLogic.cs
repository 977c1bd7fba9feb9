/*
 * Manages HTML page templates in a "templates" folder under the application data path.
 * CopyTemplates seeds it with five bundled templates from the "html" folder beside the
 * application. RestoreTemplate copies one of them again, SaveTemplate writes edited content, and
 * GetTemplate reads a template by name without extension. MarkdownGenerator puts converted HTML
 * into the text GetTemplate returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MarkdownEditLogic
{
    public class TemplateLogic
    {
        /// <summary>
        /// Without force, only templates missing from the folder are copied, so edited ones are
        /// kept; with force all five are overwritten.
        /// </summary>
        public static void CopyTemplates(bool force)
        {
            var folder = GetTemplatePath();
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            CopyTemplate("github.html", force);
            CopyTemplate("modest.html", force);
            CopyTemplate("none.html", force);
            CopyTemplate("retro.html", force);
            CopyTemplate("w3css.html", force);
        }

        /// <summary>
        /// Renders the sample template_text.md from the application's html folder into the given
        /// template text, which is content, not a name.
        /// </summary>
        public static String GenerateEditorPreview(string template)
        {
            var md = FileSystem.ReadFileUTF8(Path.Combine(GlobalFunctions.GetApplicationPath(), "html", "template_text.md"));
            return MarkdownGenerator.Generate(md, template, false);
        }

        private static string GetTemplatePath()
        {
            return Path.Combine(GlobalFunctions.GetAppDataPath(), "templates");
        }

        /// <summary>
        /// Returns the names, without extension, of every entry in the folder, non-HTML files and
        /// subfolders included. Directory.GetFileSystemEntries throws if the folder does not exist.
        /// </summary>
        public static List<String> GetTemplates()
        {
            var list = new List<String>();
            var path = GetTemplatePath();

            var fileEntries = Directory.GetFileSystemEntries(path);
            foreach (string file in fileEntries)
            {
                list.Add(Path.GetFileNameWithoutExtension(file));
            }

            return list;
        }

        /// <summary>
        /// A missing file gives an empty string, which Generate treats as having no template.
        /// </summary>
        public static string GetTemplate(string name)
        {
            var file = name + ".html";
            var path = Path.Combine(GetTemplatePath(), file);
            var res = "";

            if (File.Exists(path)) {
                res = File.ReadAllText(path, System.Text.Encoding.UTF8);
            }

            return res;
        }

        public static string GetCurrentTemplate()
        {
            return GetTemplate(AppSettings.TemplateName);
        }

        public static void RestoreTemplate(string name)
        {
            CopyTemplate(name + ".html", true);
        }

        /// <summary>
        /// Writes UTF-8 without BOM and overwrites any existing file.
        /// </summary>
        public static void SaveTemplate(string name, string content)
        {
            var encoding = new UTF8Encoding(false);
            var file = name + ".html";
            var path = Path.Combine(GetTemplatePath(), file);
            File.WriteAllText(path, content, encoding);
        }

        private static void CopyTemplate(string name, bool force)
        {
            var path = Path.Combine(GetTemplatePath(), name);
            var html = Path.Combine(GlobalFunctions.GetApplicationPath(), "html", name);
            // The non-short-circuit | evaluates both sides but gives the same result as ||.
            // File.Copy throws if the bundled source file is missing.
            if (!File.Exists(path) | force)
            {
                File.Copy(html, path, true);
            }
        }
    }
}
