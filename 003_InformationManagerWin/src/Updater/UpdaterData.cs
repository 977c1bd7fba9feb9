using System;
using System.IO;
using System.Net;

namespace UpdaterLogic
{
    /// <summary>
    /// What the update check needs: the program, its version and the update address. The address
    /// answers two lines: the newest version and the address of its installer.
    /// </summary>
    public class UpdaterData
    {
        public string AppTitle { get; set; }

        public bool AutoClose { get; set; }

        public bool AutoUpdate { get; set; }

        public bool TerminateApplicationOnUpdate { get; set; }

        public string UpdaterTitle { get; set; }

        public string UpdateURL { get; set; }

        /// <summary>
        /// The installed version.
        /// </summary>
        public Version Version { get; private set; }

        /// <summary>
        /// The newest version, after ReadNewest.
        /// </summary>
        public Version NewestVersion { get; private set; }

        /// <summary>
        /// Where the newest installer is, after ReadNewest.
        /// </summary>
        public string InstallerURL { get; private set; }

        public void SetVersionString(string version)
        {
            Version = new Version(version);
        }

        /// <summary>
        /// Asks the update address for the newest version; throws when it cannot be reached.
        /// </summary>
        public void ReadNewest()
        {
            using (var client = new WebClient())
            {
                var lines = client.DownloadString(UpdateURL).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                NewestVersion = new Version(lines[0].Trim());
                InstallerURL = lines.Length > 1 ? lines[1].Trim() : "";
            }
        }

        /// <summary>
        /// Whether the newest version read is newer than the installed one.
        /// </summary>
        public bool IsNewer
        {
            get { return NewestVersion != null && NewestVersion > Version; }
        }

        /// <summary>
        /// Downloads the newest installer into the temp folder and returns its path.
        /// </summary>
        public string DownloadInstaller()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(InstallerURL).LocalPath));
            using (var client = new WebClient())
            {
                client.DownloadFile(InstallerURL, file);
            }
            return file;
        }
    }
}
