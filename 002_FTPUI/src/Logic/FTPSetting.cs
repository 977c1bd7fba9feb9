using System;

namespace FTP.Logic
{
    /// <summary>
    /// One FTP profile: the server, the login and the folder to work in.
    /// </summary>
    public class FTPSetting
    {
        public string Profilname { get; set; } = "";

        /// <summary>
        /// Host name, optionally with ":port".
        /// </summary>
        public string Servername { get; set; } = "";

        public string Username { get; set; } = "";

        public string Password { get; set; } = "";

        /// <summary>
        /// The folder on the server, "/" separated.
        /// </summary>
        public string Directories { get; set; } = "/";

        /// <summary>
        /// FTPS: plain FTP with explicit TLS.
        /// </summary>
        public bool SSLTLSEncryption { get; set; }

        /// <summary>
        /// SFTP over SSH instead of FTP.
        /// </summary>
        public bool SFTP { get; set; }

        public bool HidePasswort { get; set; } = true;

        public int NumThreads { get; set; } = 1;

        public string UniqueID { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// A copy of the profile with a unique id of its own.
        /// </summary>
        public FTPSetting Clone()
        {
            var copy = (FTPSetting)MemberwiseClone();
            copy.UniqueID = Guid.NewGuid().ToString();
            return copy;
        }
    }
}
