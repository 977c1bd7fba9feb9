/*
 * Keeps a most-recent-first list of up to eight file paths in an XML file and informs registered
 * listeners after each change. The single instance loads the list when it is first created. Every
 * change goes through Save, which rewrites the whole file and then calls each listener's UpdateLRU
 * with a copy of the list. Portable and PortableSavePath are static and choose the file's folder,
 * so set them before the first GetInstance call if they are to affect loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MarkdownEditLogic
{
    public class RecentlyUsedFiles
    {
        public const String FILENAME = "lru.xml";

        private static RecentlyUsedFiles _instance = null;

        private List<string> _projects = new List<string>();
        private List<ILRUListener> _listener = new List<ILRUListener>();
        private const int MAX_COUNT = 8;

        public static bool Portable { get; set; } = false;

        public static string PortableSavePath { get; set; } = "";


        public List<ILRUListener> Listener
        {
            get { return _listener; }
            set { _listener = value; }
        }

        private RecentlyUsedFiles()
        {
            Load();
        }

        public int Count
        {
            get { return _projects.Count; }
        }

        public String[] Items
        {
            get { return _projects.ToArray(); }
        }

        /// <summary>
        /// Reads every project element under /xml/info in document order. A missing file leaves the
        /// current list as it is, and the list is cleared only after the file has loaded. A
        /// malformed file makes XmlDocument.Load throw.
        /// </summary>
        public void Load()
        {
            if (File.Exists(GetFileName()))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GetFileName());
                var root = doc.SelectNodes("/xml/info/project");
                _projects.Clear();
                foreach (XmlNode node in root)
                {
                    var item = node.InnerText;
                    _projects.Add(item);
                }
            }
        }

        public void Clear()
        {
            _projects.Clear();
            Save();
        }

        public void RemoveItem(string s)
        {
            _projects.Remove(s);
            Save();
        }

        /// <summary>
        /// A known path moves to the front without changing the count. A new path goes to the
        /// front, and once there are more than eight, the entry at index 8 is dropped; e.g. adding
        /// to a full list of eight removes the oldest.
        /// </summary>
        public void AddProject(String project)
        {
            if (_projects.Contains(project))
            {
                _projects.Remove(project);
                _projects.Insert(0, project);
            }
            else
            {
                _projects.Insert(0, project);
                if (_projects.Count > MAX_COUNT)
                {
                    _projects.RemoveAt(MAX_COUNT);
                }
            }
            Save();
        }

        private void Save()
        {
            var doc = new XmlDocument();
            var xml = doc.CreateElement("xml");
            var info = doc.CreateElement("info");
            doc.AppendChild(xml);
            xml.AppendChild(info);
            foreach (var item in _projects)
            {
                var node = doc.CreateElement("project");
                node.InnerText = item;
                info.AppendChild(node);
            }
            doc.Save(GetFileName());
            Notify();
        }

        private void Notify()
        {
            foreach (var listener in _listener)
            {
                // Items returns a new array on each read, so listeners get a copy they cannot use
                // to change the list.
                listener.UpdateLRU(this.Items);
            }
        }

        /// <summary>
        /// With an empty PortableSavePath the result is just "lru.xml", which resolves against the
        /// current working directory.
        /// </summary>
        private String GetFileName()
        {
            var folder = "";

            if (!Portable)
            {
                folder = GlobalFunctions.GetAppDataPath();
            }
            else
            {
                folder = PortableSavePath;
            }

            folder = Path.Combine(folder, FILENAME);

            return folder;
        }

        /// <summary>
        /// Each call, not only the first, drops paths that no longer exist. The loop walks
        /// backwards so a removal cannot shift entries it has not visited yet. Each removal saves
        /// and notifies listeners.
        /// </summary>
        public static RecentlyUsedFiles GetInstance()
        {
            if (_instance == null)
            {
                _instance = new RecentlyUsedFiles();
            }

            for (int i = _instance.Items.Length - 1; i >= 0; i--)
            {
                var s = _instance.Items[i];
                if (!File.Exists(s))
                {
                    _instance.RemoveItem(s);
                }
            }

            return _instance;
        }
    }
}
