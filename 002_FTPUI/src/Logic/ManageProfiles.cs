/*
 * Stores the FTP profiles as one XML-serialised list in a folder under the user's application
 * data. Load replaces the in-memory list, and Save rewrites the whole file from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FTP.Logic
{
    /// <summary>
    /// The FTP profiles, kept in a file of the program's settings folder.
    /// </summary>
    public class ManageProfiles
    {
        private const string SETTINGS_FOLDER = "DA-MarkdownEditor";
        private const string PROFILES_FILENAME = "ftpprofiles.xml";

        public List<FTPSetting> FTPProfiles { get; set; } = new List<FTPSetting>();

        public void LoadProfiles()
        {
            string file = GetProfilesPath();
            // Without a file, the list stays as it was, which is empty for a new instance.
            if (File.Exists(file))
            {
                using (var stream = File.OpenRead(file))
                {
                    FTPProfiles = (List<FTPSetting>)new XmlSerializer(typeof(List<FTPSetting>)).Deserialize(stream);
                }
            }
        }

        public void SaveProfiles()
        {
            // File.Create truncates, so every save writes the complete list.
            using (var stream = File.Create(GetProfilesPath()))
            {
                new XmlSerializer(typeof(List<FTPSetting>)).Serialize(stream, FTPProfiles);
            }
        }

        /// <summary>
        /// Appends a new profile to the list.
        /// </summary>
        public void CreateNewFTPSetting()
        {
            // The new profile gets a fresh UniqueID from its initializer, and it is only persisted
            // on SaveProfiles.
            FTPProfiles.Add(new FTPSetting { Profilname = Resources.FTPResources.NewProfile });
        }

        private static string GetProfilesPath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SETTINGS_FOLDER);
            // Creating a folder that already exists does nothing, so calling this on every access
            // is harmless.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, PROFILES_FILENAME);
        }
    }
}
