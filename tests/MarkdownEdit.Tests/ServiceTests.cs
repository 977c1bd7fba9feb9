/*
 * Each test starts a new StandInServer on a free port that reports version "2.0.0". It points the
 * static paste and image upload addresses at that server, so the uploader, the paste dialog and
 * the update checker all talk to it. Some tests dispose the server partway through to check how
 * failures are handled. UploaderExtensions runs the uploader's Upload on a pool thread and
 * rethrows its first inner exception, so the tests see the exception directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MarkdownEdit.Upload;
using MarkdownEditLogic.Upload.Pastery;
using ServiceStandIn;
using UpdaterLogic;
using UpdaterUI;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// Paste and image upload, and the update check, against the stand-in server on a free port.
    /// </summary>
    [Collection("settings")]
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own server, and Dispose
        /// stops it.
        /// </summary>
        private readonly StandInServer _server;

        public ServiceTests()
        {
            _server = new StandInServer(FtpServer.FreePort(), "2.0.0");
            _server.Start();
            // These fields are static, so each new test points them at its own server.
            PasteryUploader.SERVICE_URL = _server.BaseUrl + "api/paste/";
            ImgurSharp.Imgur.UploadUrl = _server.BaseUrl + "3/image";
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void PasteLinksItsUploadedImageAndCarriesTheSharewareLine()
        {
            string folder = TestEnv.NewFolder();
            // The stored image must match these bytes exactly, as the later Equal check requires.
            byte[] png = { 137, 80, 78, 71, 1, 2, 3 };
            File.WriteAllBytes(Path.Combine(folder, "pic+1.png"), png);

            // After unescaping, the query must read "title=C# & .NET notes&language=markdown", so
            // the '#' and '&' in the title have to reach the server intact.
            var uploader = new PasteryUploader { Title = "C# & .NET notes", UploadImgur = true };
            string url = uploader.UploadAsync("# T\n![pic](pic+1.png \"t\")", folder);

            // The part of the URL after BaseUrl is the server path where the paste was stored.
            Assert.StartsWith(_server.BaseUrl, url);
            string paste = Encoding.UTF8.GetString(_server.Get(url.Substring(_server.BaseUrl.Length)));
            // The local link "pic+1.png" is rewritten to the server's address "i/p1.png", and its
            // title "t" is kept.
            Assert.Contains("![pic](" + _server.BaseUrl + "i/p1.png \"t\")", paste);
            Assert.Equal(png, _server.Get("i/p1.png"));
            Assert.Contains("unregistered", paste);
            Assert.Contains("title=C# & .NET notes&language=markdown", Uri.UnescapeDataString(_server.LastQuery));
        }

        [Fact]
        public void UploadToAStoppedServerFails()
        {
            // With the server stopped nothing is listening, and any exception type is accepted.
            _server.Dispose();
            var uploader = new PasteryUploader { UploadImgur = false };
            Assert.ThrowsAny<Exception>(() => uploader.UploadAsync("text", TestEnv.NewFolder()));
        }

        [Fact]
        public void PasteDialogUploadsTheTextWithItsTitleAndExpiry()
        {
            // The title is captured on the UI thread and checked after Ui.Run returns.
            string title = null;
            Ui.Run(() =>
            {
                using (var dialog = new PasteryUpload { Content = "## My Notes \nSome text", Path = TestEnv.NewFolder() })
                {
                    Ui.WhenShown<PasteryUpload>(d =>
                    {
                        title = Ui.Field<TextBox>(d, "edtTitle").Text;
                        // Index 1 of the expiry list is expected to send duration=60.
                        Ui.Field<ComboBox>(d, "cboExpire").SelectedIndex = 1;
                        Ui.Field<CheckBox>(d, "chkUpload").Checked = false;
                        // Mono opens no browser for the paste's address and says so in a message box.
                        Ui.AnswerMessageBox(DialogResult.OK);
                        Ui.Field<Button>(d, "buttonStartUpload").PerformClick();
                        // Polls every 100 ms until the server holds p1 and the settings group is
                        // enabled again, or closes anyway after 100 ticks (about 10 s) so
                        // ShowDialog returns.
                        var wait = new Timer { Interval = 100 };
                        int ticks = 0;
                        wait.Tick += (s, e) =>
                        {
                            if ((_server.Get("p1") != null && Ui.Field<GroupBox>(d, "groupBoxSettings").Enabled) || ++ticks > 100)
                            {
                                wait.Stop();
                                d.Close();
                            }
                        };
                        wait.Start();
                    });
                    dialog.ShowDialog();
                }
            });
            // "## My Notes " becomes "My Notes", without the hashes or the trailing space.
            Assert.Equal("My Notes", title);
            Assert.Contains("Some text", Encoding.UTF8.GetString(_server.Get("p1")));
            Assert.Contains("duration=60", _server.LastQuery);
            Assert.Contains("title=My Notes", Uri.UnescapeDataString(_server.LastQuery));
        }

        private UpdaterData Data(string version)
        {
            var data = new UpdaterData { AppTitle = "App", UpdaterTitle = "App update", UpdateURL = _server.BaseUrl + "update?type=0", TerminateApplicationOnUpdate = true };
            data.SetVersionString(version);
            return data;
        }

        [Fact]
        public void CheckAddsAMenuEntryOnlyForANewerVersion()
        {
            Ui.Run(() =>
            {
                var menu = new MenuStrip();
                // The server's 2.0.0 is newer than 1.5.0, so exactly one menu item naming that
                // version is added.
                new UpdateChecker(Data("1.5.0")).Check(menu, false);
                Assert.Single(menu.Items);
                Assert.Contains("2.0.0", menu.Items[0].Text);

                var same = new MenuStrip();
                // An equal version adds no item.
                new UpdateChecker(Data("2.0.0")).Check(same, false);
                Assert.Empty(same.Items);

                // With the server gone, the check must add nothing and must not throw, because
                // Ui.Run would rethrow any exception.
                _server.Dispose();
                new UpdateChecker(Data("1.5.0")).Check(same, false);
                Assert.Empty(same.Items);
            });
        }

        [Fact]
        public void UpdaterDialogShowsTheNewestVersionAndDownloadsTheInstaller()
        {
            Ui.Run(() =>
            {
                using (var dialog = new UpdaterDialog(Data("1.5.0")))
                {
                    // Show rather than ShowDialog lets the test go on driving the dialog on this
                    // thread.
                    dialog.Show();
                    Assert.Equal("App update", dialog.Text);
                    Assert.Contains("2.0.0", Ui.Find<Label>(dialog, "labelNewest").Text);
                    Ui.Find<Button>(dialog, "buttonInstall").PerformClick();
                    // The installer is saved to the temp folder as installer.exe, and its content
                    // is the text the server serves.
                    Assert.Equal("installer 2.0.0", File.ReadAllText(Path.Combine(Path.GetTempPath(), "installer.exe")));
                }
                _server.Dispose();
                using (var dialog = new UpdaterDialog(Data("1.5.0")))
                {
                    dialog.Show();
                    // When the server cannot be reached, the label says so and Install is
                    // disabled.
                    Assert.Contains("could not be reached", Ui.Find<Label>(dialog, "labelNewest").Text);
                    Assert.False(Ui.Find<Button>(dialog, "buttonInstall").Enabled);
                }
            });
        }
    }

    internal static class UploaderExtensions
    {
        /// <summary>
        /// Waits for the upload, as the dialog's await does.
        /// </summary>
        public static string UploadAsync(this PasteryUploader uploader, string markdown, string path)
        {
            try
            {
                // Result wraps any failure in an AggregateException, and the catch below rethrows
                // its inner exception.
                return System.Threading.Tasks.Task.Run(() => uploader.Upload(markdown, path)).Result;
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }
    }
}
