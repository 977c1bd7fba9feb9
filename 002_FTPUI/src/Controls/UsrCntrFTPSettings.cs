/*
 * Edits one FTP profile. The constructor fills the thread choices and re-raises the change event
 * of every inner text box and check box as an event of this control, with the control itself as
 * sender. The updateControl overloads write a profile's values into the fields. Each assignment
 * that changes a field's value goes through the same forwarding, so subscribers get change events
 * while a profile is being loaded, not only on user edits. The inner controls are also exposed
 * directly, so callers can read or change the values without going through the events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FTP.Logic;

namespace FTP.Controls
{
    /// <summary>
    /// The fields of one FTP profile. Each change is handed on as an event of its own.
    /// </summary>
    public partial class UsrCntrFTPSettings : UserControl
    {
        public TextBox TextboxProfilname { get { return textProfilname; } }
        public TextBox TextboxServername { get { return textServername; } }
        public TextBox TextboxUsername { get { return textUsername; } }
        public TextBox TextboxPasswort { get { return textPasswort; } }
        public TextBox TextboxDirectory { get { return textDirectory; } }
        public CheckBox CheckboxEncryption { get { return checkEncryption; } }
        public CheckBox CheckboxSFTP { get { return checkSFTP; } }

        /// <summary>
        /// Hides the password text while checked.
        /// </summary>
        public CheckBox CheckboxPassword { get { return checkPassword; } }
        public ComboBox ComboboxNumThreads { get { return comboNumThreads; } }

        public Icon Icon { get; set; }

        public event EventHandler ProfilNameTextChanged;
        public event EventHandler FTPServernameTextChanged;
        public event EventHandler FTPUsernameTextChanged;
        public event EventHandler FTPPasswordTextChanged;
        public event EventHandler FTPDirectoriesTextChanged;
        public event EventHandler FTPSSLTLSEncryptionCheckedChanged;
        public event EventHandler SFTPCheckedChanged;
        public event EventHandler HidePasswordCheckedChanged;

        public UsrCntrFTPSettings()
        {
            InitializeComponent();
            // The items are the strings "1" to "10", not numbers. SelectedItem must therefore be
            // given a matching string, which is why NumThreads is passed through ToString.
            for (int i = 1; i <= 10; i++)
            {
                comboNumThreads.Items.Add(i.ToString());
            }
            // The sender is this control rather than the inner text box, so a handler always
            // receives the settings control.
            textProfilname.TextChanged += (s, e) => ProfilNameTextChanged?.Invoke(this, e);
            textServername.TextChanged += (s, e) => FTPServernameTextChanged?.Invoke(this, e);
            textUsername.TextChanged += (s, e) => FTPUsernameTextChanged?.Invoke(this, e);
            textPasswort.TextChanged += (s, e) => FTPPasswordTextChanged?.Invoke(this, e);
            textDirectory.TextChanged += (s, e) => FTPDirectoriesTextChanged?.Invoke(this, e);
            checkEncryption.CheckedChanged += (s, e) => FTPSSLTLSEncryptionCheckedChanged?.Invoke(this, e);
            checkSFTP.CheckedChanged += (s, e) => SFTPCheckedChanged?.Invoke(this, e);
            checkPassword.CheckedChanged += (s, e) =>
            {
                // Masking is switched before the event is raised, so handlers already see the new
                // password display.
                textPasswort.UseSystemPasswordChar = checkPassword.Checked;
                HidePasswordCheckedChanged?.Invoke(this, e);
            };
        }

        /// <summary>
        /// Shows the given profile.
        /// </summary>
        public void updateControl(FTPSetting ftpSetting)
        {
            // Converts the profile's thread count to text so that it can match one of the string
            // items in the thread combo box.
            updateControl(ftpSetting.Profilname, ftpSetting.Servername, ftpSetting.Username, ftpSetting.Password, ftpSetting.Directories,
                ftpSetting.SSLTLSEncryption, ftpSetting.SFTP, ftpSetting.HidePasswort, ftpSetting.NumThreads.ToString());
        }

        /// <summary>
        /// Shows the given values.
        /// </summary>
        public void updateControl(string profilname, string servername, string username, string password, string directories,
            bool encryption, bool sftp, bool hidePassword, string numThreads)
        {
            // A subscriber that writes each change back into a profile is therefore called once
            // for each field whose value differs.
            textProfilname.Text = profilname;
            textServername.Text = servername;
            textUsername.Text = username;
            textPasswort.Text = password;
            textDirectory.Text = directories;
            checkEncryption.Checked = encryption;
            checkSFTP.Checked = sftp;
            checkPassword.Checked = hidePassword;
            // Setting Checked raises CheckedChanged only when the value changes. This line keeps
            // the masking correct even when the box already had the requested state.
            textPasswort.UseSystemPasswordChar = hidePassword;
            comboNumThreads.SelectedItem = numThreads;
        }
    }
}
