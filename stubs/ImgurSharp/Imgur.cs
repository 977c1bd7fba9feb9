// Stand-in for the outside ImgurSharp library, which is not served. It posts an image, base64-encoded in
// a form field "image", to the upload address in UploadUrl and returns the "link" that the JSON answer holds.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ImgurSharp
{
    /// <summary>
    /// A client of the image host.
    /// </summary>
    public class Imgur
    {
        /// <summary>
        /// Where images are posted to.
        /// </summary>
        public static string UploadUrl = "https://api.imgur.com/3/image";

        private readonly string _clientId;

        public Imgur(string clientId)
        {
            _clientId = clientId;
        }

        /// <summary>
        /// Uploads an image without an account and returns what the host made of it.
        /// </summary>
        public async Task<ImgurImage> UploadImageAnonymous(Stream image, string name, string title, string description)
        {
            var memory = new MemoryStream();
            await image.CopyToAsync(memory);
            string body = "image=" + WebUtility.UrlEncode(Convert.ToBase64String(memory.ToArray())) + "&type=base64"
                + "&name=" + WebUtility.UrlEncode(name) + "&title=" + WebUtility.UrlEncode(title)
                + "&description=" + WebUtility.UrlEncode(description);

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", "Client-ID " + _clientId);
                var response = await client.PostAsync(UploadUrl, new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded"));
                string answer = await response.Content.ReadAsStringAsync();
                response.EnsureSuccessStatusCode();
                var match = Regex.Match(answer, "\"link\"\\s*:\\s*\"(?<link>[^\"]*)\"");
                if (!match.Success)
                {
                    throw new InvalidOperationException("No link in the answer: " + answer);
                }
                return new ImgurImage { Link = match.Groups["link"].Value.Replace("\\/", "/") };
            }
        }
    }

    /// <summary>
    /// An uploaded image.
    /// </summary>
    public class ImgurImage
    {
        public string Link { get; set; }
    }
}
