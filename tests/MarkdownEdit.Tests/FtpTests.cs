/*
 * Runs the FTP profile editor, the folder browser and the upload dialog against a live pyftpdlib
 * process that the FtpServer fixture starts once for the whole test class. The fixture builds a
 * temp root holding docs/inner and www, picks a free loopback port, and launches the server with
 * write access. It then calls TestEnv.WaitForPort before any test runs. Profile() turns that port
 * into an FTPSetting the UI classes accept. SaveProfiles stores profiles through ManageProfiles,
 * so dialogs that look a profile up by UniqueID can find it. Both upload tests write
 * www/notes.html on the same server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FTP.Controls;
using FTP.Logic;
using FTP.UI;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// A real FTP server (pyftpdlib) on 127.0.0.1 with user "user", password "secret" and a temp root.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        /// <summary>
        /// The python process hosting the server; Dispose kills it and waits for it to exit.
        /// </summary>
        private readonly Process _process;

        public FtpServer()
        {
            Root = TestEnv.NewFolder();
            // The browser test expects exactly this layout: the root lists docs and www, and docs
            // holds inner. Combine also creates the intermediate docs folder.
            Directory.CreateDirectory(Path.Combine(Root, "docs", "inner"));
            Directory.CreateDirectory(Path.Combine(Root, "www"));
            // The same port goes on the server's command line and into every profile's Servername.
            Port = FreePort();
            // -i binds to loopback, -p sets the port, -w allows writes (the upload tests need it),
            // -u and -P define the single login, and -d sets the root. The root is quoted so that
            // a path with spaces stays one argument.
            _process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -u user -P secret -d \"" + Root + "\"") { UseShellExecute = false, RedirectStandardError = true });
            // stderr is redirected and read asynchronously into a handler that drops it, so the
            // pipe keeps draining while the server writes its log.
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            TestEnv.WaitForPort(Port);
        }

        public string Root { get; }

        public int Port { get; }

        public FTPSetting Profile(string password = "secret")
        {
            return new FTPSetting { Profilname = "test", Servername = "127.0.0.1:" + Port, Username = "user", Password = password, Directories = "/" };
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free port. Its number is read from LocalEndpoint
        /// after Start, and the listener is stopped so the server can bind that port.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }

    /// <summary>
    /// FTP.UI (002): profiles, the server browser and the upload dialog.
    /// </summary>
    [Collection("settings")]
    public class FtpTests : IClassFixture<FtpServer>
    {
        /// <summary>
        /// One server instance is shared by every test in this class through IClassFixture.
        /// </summary>
        private readonly FtpServer _server;

        public FtpTests(FtpServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Writes the given profiles through a fresh ManageProfiles. The profile test calls it with
        /// none before opening the form, and Upload calls it so the dialog finds its profile by
        /// UniqueID.
        /// </summary>
        private static void SaveProfiles(params FTPSetting[] profiles)
        {
            var manage = new ManageProfiles();
            manage.FTPProfiles.AddRange(profiles);
            manage.SaveProfiles();
        }

        [Fact]
        public void ProfilesMadeEditedCopiedAndDeletedOutliveTheForm()
        {
            SaveProfiles();
            Ui.Run(() =>
            {
                using (var form = new frmConnectionSettings())
                {
                    form.Show();
                    // The copy button duplicates the profile being edited, including its SFTP
                    // flag, under the name with "-Copy" appended.
                    Ui.Field<ToolStripButton>(form, "toolBtnNewConnection").PerformClick();
                    var fields = Ui.Field<UsrCntrFTPSettings>(form, "usrCntrFTPSettings");
                    fields.TextboxProfilname.Text = "Home";
                    fields.TextboxServername.Text = "ftp.home";
                    fields.CheckboxSFTP.Checked = true;
                    Ui.Field<ToolStripButton>(form, "toolBtnCopyConnection").PerformClick();
                    // A second new profile named Gone is deleted again, so only Home and its copy
                    // should remain.
                    Ui.Field<ToolStripButton>(form, "toolBtnNewConnection").PerformClick();
                    fields.TextboxProfilname.Text = "Gone";
                    Ui.Field<ToolStripButton>(form, "toolBtnDeleteConnection").PerformClick();
                }
                // A fresh form reads the profiles again, so these asserts hold only if the first
                // form stored its changes before it was disposed.
                using (var form = new frmConnectionSettings())
                {
                    var profiles = form.FTPProfiles.FTPProfiles;
                    Assert.Equal(new[] { "Home", "Home-Copy" }, profiles.Select(p => p.Profilname));
                    Assert.All(profiles, p => Assert.Equal("ftp.home", p.Servername));
                    Assert.True(profiles[1].SFTP);
                    Assert.NotEqual(profiles[0].UniqueID, profiles[1].UniqueID);
                    var tree = Ui.Field<TreeView>(form, "treeViewProfiles");
                    // All profiles hang under one root node of the tree.
                    Assert.Equal(2, tree.Nodes[0].Nodes.Count);

                    form.Show();
                    // The profile object is changed before its node is selected. The "4" in the
                    // threads box therefore shows the editor loading the selected profile's values
                    // on selection.
                    profiles[1].NumThreads = 4;
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    Assert.Equal("4", Ui.Field<UsrCntrFTPSettings>(form, "usrCntrFTPSettings").ComboboxNumThreads.SelectedItem);
                }
            });
        }

        [Fact]
        public void BrowserListsFoldersAndFollowsOne()
        {
            Ui.Run(() =>
            {
                using (var browser = new FTPBrowser(_server.Profile()))
                {
                    browser.Show();
                    var list = Ui.Field<ListView>(browser.BrowserWindow, "listFolders");
                    Assert.Equal(new[] { "docs", "www" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Selecting docs, without opening it, already writes /docs into the profile's
                    // Directories.
                    list.Items[0].Selected = true;
                    Assert.Equal("/docs", browser.FTPSetting.Directories);
                    Ui.Handler(browser.BrowserWindow, "listFolders_DoubleClick");
                    // Once docs is open, the list starts with a ".." entry and the path box shows
                    // /docs.
                    Assert.Equal(new[] { "..", "inner" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal("/docs", Ui.Find<TextBox>(browser, "textFolderPath").Text);

                    // Item 0 is now "..", so opening it returns to "/".
                    list.Items[0].Selected = true;
                    Ui.Handler(browser.BrowserWindow, "listFolders_DoubleClick");
                    Assert.Equal("/", browser.FTPSetting.Directories);
                }
            });
        }

        private string Upload(FTPSetting profile)
        {
            SaveProfiles(profile);
            string local = Path.Combine(TestEnv.NewFolder(), "page.html");
            File.WriteAllText(local, "<p>uploaded</p>");
            string status = null;
            Ui.Run(() =>
            {
                // LocalFile is the source on disk; FileName is the name given on the server.
                using (var dialog = new FTPFileUploadDialog { FtpProfileID = profile.UniqueID, LocalFile = local, FileName = "notes.html" })
                {
                    dialog.Show();
                    Ui.Find<TextBox>(dialog, "textFolder").Text = "/www";
                    Ui.Find<Button>(dialog, "btnUpload").PerformClick();
                    status = Ui.Find<Label>(dialog, "lblStatus").Text;
                    Assert.Equal(profile.UniqueID, dialog.FtpProfileID);
                }
            });
            return status;
        }

        [Fact]
        public void UploadDialogPutsTheFileIntoTheChosenFolder()
        {
            Assert.Equal("The file was uploaded.", Upload(_server.Profile()));
            Assert.Equal("<p>uploaded</p>", File.ReadAllText(Path.Combine(_server.Root, "www", "notes.html")));
        }

        [Fact]
        public void WrongPasswordEndsInAnErrorAndNoFile()
        {
            // Removes any notes.html a previous upload left behind; File.Delete does nothing when
            // the file is missing. This keeps the "no file" assert independent of test order.
            File.Delete(Path.Combine(_server.Root, "www", "notes.html"));
            string status = Upload(_server.Profile("wrong"));
            Assert.StartsWith("The upload failed", status);
            Assert.False(File.Exists(Path.Combine(_server.Root, "www", "notes.html")));
        }
    }
}
