/*
 * Application-wide helpers for the install folder, the per-user data folder, converting between
 * strings and streams, URL checks and designer detection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace MarkdownEditLogic
{
    public class GlobalFunctions
    {

        public static string GetApplicationPath()
        {
            // Converts the CodeBase URI to a local path first, then takes its folder.
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        public static string GetAppDataPath()
        {
            // Resolves to the same folder AppSettings uses for settings.xml, because
            // Consts.APPNAME has the same value; the folder is created when missing.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, Consts.APPNAME);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public static Stream GenerateStreamFromString(string s)
        {
            // The writer is not disposed, because that would close the MemoryStream. The stream is
            // rewound so the caller reads from the start, and the caller must dispose it.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static string StreamToString(Stream stream)
        {

            // Rewinds first so the whole content is read whatever the current position, which
            // needs a seekable stream. Disposing the reader also closes the stream.
            stream.Position = 0;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public static bool IsUrlValid(string url)
        {
            Regex rx = new Regex(@"((http|https):\/\/)([-a-zA-Z0-9.]{2,256}\.[a-z]{2,4})\b(?:\/[-a-zA-Z0-9@:%_\+.~#?&//=]*)?",
            RegexOptions.Compiled | RegexOptions.IgnoreCase);

            return rx.IsMatch(url);
        }

        public static bool IsDesignMode()
        {
            // True while the code runs inside a design-time host rather than at run time.
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}
