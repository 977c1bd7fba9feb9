/*
 * Uploads the images a Markdown text refers to and returns the text with those image links
 * pointing at the uploaded copies. For each image file found under the base folder, UploadToImgur
 * sends the file's bytes anonymously through ImgurSharp, using the client id in API_KEY, and
 * returns the new link. A regex then rewrites the matching Markdown image links to that URL,
 * keeping alt text and title. A failure for one file leaves its links unchanged and moves on to
 * the next file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ImgurSharp;

namespace MarkdownEditLogic.Upload.Pastery
{
    public class ImgurUploader
    {
        public static string API_KEY = "YOUR_IMGUR_CLIENT_ID";

        public ImgurUploader()
        {
        }

        public async System.Threading.Tasks.Task<string> UploadImages(string markdown, string path)
        {
            // A missing folder returns the text unchanged, without uploading.
            if (!Directory.Exists(path))
            {
                return markdown;
            }

            List<string> files = MarkdownEditorHelper.GetExistingImageFilesFromText(markdown, path);

            foreach (var file in files)
            {
                string localPath = Path.Combine(path, file);
                try
                {
                    string url = await UploadToImgur(localPath);
                    if (url != "")
                    {
                        // Regex.Escape keeps characters of the file name, such as dots or
                        // parentheses, literal in the pattern.
                        var fileName = Regex.Escape(file);
                        // alttext is greedy, so with two image links on one line it can stretch
                        // across the first link. The quotes around a title are optional, and the
                        // lazy title group stops at the closing parenthesis.
                        var regex =
                            @"!\[(?<alttext>.*)\]\(" + fileName + @"\s*\""*(?<title>.*?)\""*\)";
                        Regex myRegex = new Regex(regex);
                        Match myMatch = myRegex.Match(markdown);
                        // Files found only through HTML img tags are uploaded, but no Markdown
                        // link matches them, so the text stays as it is.
                        if (myMatch.Success)
                        {
                            var alttext = myMatch.Groups["alttext"].Value.Trim();
                            var title = myMatch.Groups["title"].Value.Trim();

                            var replacement = "![" + alttext + "](" + url;

                            if (!string.IsNullOrWhiteSpace(title))
                            {
                                replacement += " \"" + title + "\")";
                            }
                            else
                            {
                                replacement += ")";
                            }

                            // Replace rewrites every match, so each reference to the same file
                            // gets the URL, all with the alt text and title taken from the first
                            // match.
                            markdown = Regex.Replace(markdown, regex, replacement);
                        }
                    }
                }
                catch
                {
                }
            }
            return markdown;
        }

        private async System.Threading.Tasks.Task<string> UploadToImgur(string localPath)
        {
            Imgur imgur = new Imgur(API_KEY);
            var bytes = File.ReadAllBytes(localPath);
            using (var ms = new MemoryStream(bytes))
            {
                var image = await imgur.UploadImageAnonymous(ms, "", "", "");
                return image.Link;
            }
        }
    }
}
