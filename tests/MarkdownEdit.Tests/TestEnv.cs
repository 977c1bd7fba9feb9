using System;
using System.IO;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// Points the settings folder (ApplicationData, XDG_CONFIG_HOME under Mono) at a fresh temp folder
    /// before the first test of the "settings" collection.
    /// </summary>
    public class SettingsFolder
    {
        public SettingsFolder()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestEnv.NewFolder());
        }
    }

    [Xunit.CollectionDefinition("settings")]
    public class SettingsCollection : Xunit.ICollectionFixture<SettingsFolder>
    {
    }

    public static class TestEnv
    {

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mdtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs the action on a thread of its own under German culture, whose decimal separator is a comma.
        /// </summary>
        public static void InGerman(Action action)
        {
            Ui.Run(() =>
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                action();
            });
        }

        /// <summary>
        /// Text of all pages of a PDF, read by poppler's pdftotext.
        /// </summary>
        public static string PdfText(string file)
        {
            var info = new System.Diagnostics.ProcessStartInfo("pdftotext", "-raw \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var process = System.Diagnostics.Process.Start(info))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }
    
        /// <summary>
        /// Waits until a server accepts connections on the port of this machine.
        /// </summary>
        public static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new System.Net.Sockets.TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (System.Net.Sockets.SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            throw new TimeoutException("No server on port " + port);
        }
    }
}
