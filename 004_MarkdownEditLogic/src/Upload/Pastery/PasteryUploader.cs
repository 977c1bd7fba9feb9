/*
 * Posts Markdown to a paste service and returns the URL of the new paste. Duration, Title and the
 * fixed language go out as escaped query parameters. Unless the program is registered, a message
 * is appended after an empty line. When UploadImgur is set, local images are uploaded and their
 * links rewritten before the text is posted. The paste URL is pulled from the JSON response with a
 * regular expression.
 */
using System.Net.Http;
using System.Text.RegularExpressions;

namespace MarkdownEditLogic.Upload.Pastery
{
    public class PasteryUploader
    {
        public static string SERVICE_URL = @"https://www.pastery.net/api/paste/";
        public static string API_KEY = @"YOUR_PASTERY_API_KEY";
        public static string LANG = "markdown";

        /// <summary>
        /// Sent as given in the query string; its unit is whatever the service expects.
        /// </summary>
        private int duration = 43200;
        private string title = "";
        private bool uploadImgur = true;

        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public bool UploadImgur
        {
            get { return uploadImgur; }
            set { uploadImgur = value; }
        }

        public PasteryUploader()
        {
        }

        public async System.Threading.Tasks.Task<string> Upload(string markdown, string path)
        {
            string url = SERVICE_URL + "?" +
                         "duration=" + duration + "&" +
                         "title=" + System.Uri.EscapeDataString(title) + "&" +
                         "language=" + System.Uri.EscapeDataString(LANG);

            // The message is appended before the image upload, so it passes through the link
            // rewrite too.
            if (!KeyLogic.GetInstance().IsRegistered())
            {
                markdown = markdown + System.Environment.NewLine + System.Environment.NewLine;
                markdown += LogicRes.PasteryUploadMessage;
            }

            if (uploadImgur)
            {
                ImgurUploader imgur = new ImgurUploader();
                markdown = await imgur.UploadImages(markdown, path);
            }

            using (var client = new HttpClient())
            {
                // By default StringContent sends the text as UTF-8 with a text/plain media type.
                var content = new StringContent(markdown);
                var response = await client.PostAsync(url, content);
                var responseString = await response.Content.ReadAsStringAsync();

                // Expects exactly "url": "..." followed by a comma, with one blank after the
                // colon. Any other layout, or an error response, gives an empty string; the status
                // code is not checked.
                var regex = "\"url\": \"(?<url>.*?)\",";
                var isMatch = Regex.IsMatch(responseString, regex);
                string pasteUrl = "";
                if (isMatch)
                {
                    Regex myRegex = new Regex(regex);
                    Match myMatch = myRegex.Match(responseString);
                    if (myMatch.Success)
                    {
                        pasteUrl = myMatch.Groups["url"].Value.Trim();
                    }
                }
                return pasteUrl;
            }
        }
    }
}
