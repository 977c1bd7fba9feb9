using System;
using System.Diagnostics;
using System.Windows.Forms;
using UpdaterLogic;

namespace UpdaterUI
{
    /// <summary>
    /// Shows the installed and the newest version, or why the newest could not be read; for a newer
    /// version it downloads the installer and starts it.
    /// </summary>
    public partial class UpdaterDialog : Form
    {
        private readonly UpdaterData _data;

        public UpdaterDialog(UpdaterData data)
        {
            InitializeComponent();
            _data = data;
            Text = data.UpdaterTitle;
            labelApp.Text = data.AppTitle;
            labelInstalled.Text = "Installed version: " + data.Version;
            try
            {
                data.ReadNewest();
                labelNewest.Text = "Newest version: " + data.NewestVersion;
                buttonInstall.Enabled = data.IsNewer;
            }
            catch (Exception e)
            {
                labelNewest.Text = "The update server could not be reached: " + e.Message;
            }
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(_data.DownloadInstaller());
            }
            catch (Exception ex)
            {
                labelNewest.Text = ex.Message;
                return;
            }
            if (_data.TerminateApplicationOnUpdate)
            {
                Application.Exit();
            }
        }
    }
}
