/*
 * Holds the editor's settings in static fields shared across the process and stores them as one
 * XML file in the user's application-data folder. Load fills the fields from that file. When no
 * file exists, Load first writes one from the current values through Init. Save rebuilds the whole
 * file from the fields each time, with every setting as a text element under the xml root; a
 * missing element falls back to a default on load. ResetDefaults writes defaults and then sets the
 * Reset flag, which makes every later Save return without writing, so those defaults are not
 * overwritten by values still held in memory.
 */
using GardaTra.Logic.HTML;
using System;
using System.IO;
using System.Xml;

namespace MarkdownEditLogic
{
    public class AppSettings
    {
        private static string _lang;
        public const bool PortableMode = false;

        /// <summary>
        /// Empty by default, which is also the fallback Load uses when the element is missing.
        /// </summary>
        private static string _lastFTPProfileID = "";
        private static bool _showSideBar = false;
        /// <summary>
        /// These initial values are the same constants ResetDefaults restores.
        /// </summary>
        private static int _splitter = DEFAULT_SPLITTER;
        private static bool _autoUpdate = true;
        private static int _windowWidth = DEFAULT_WINDOW_WIDTH;
        private static int _windowHeight = DEFAULT_WINDOW_HEIGHT;
        /// <summary>
        /// While true, Save returns without writing; ResetDefaults sets it right after its own
        /// Save.
        /// </summary>
        private static bool _reset = false;

        private const string APP_NAME = "DA-MarkdownEditor";
        private const string SETTINGS_FILENAME = "settings.xml";
        private const string XML_ROOT = "xml";
        private const int DEFAULT_SPLITTER = 50;
        private const int DEFAULT_WINDOW_WIDTH = 1000;
        private const int DEFAULT_WINDOW_HEIGHT = 800;

        /// <summary>
        /// May be null: Save then skips the document properties, and Load creates an instance
        /// before reading them.
        /// </summary>
        private static HTMLDocuments _htmlDocument;

        // settings for preview
        private static volatile bool _showPreview = true;
        private const string DEFAULT_FONTNAME = "Consolas";
        private const int DEFAULT_FONTSIZE = 14;
        private static string DEFAULT_TEMPLATENAME = "github";
        /// <summary>
        /// FontSize and FontName are public fields rather than properties; Save and Load read and
        /// assign them directly.
        /// </summary>
        public static int FontSize = DEFAULT_FONTSIZE;
        public static string FontName = DEFAULT_FONTNAME;
        private static string _templateName = DEFAULT_TEMPLATENAME;

        public static string Lang
        {
            get => _lang;
            set => _lang = value;
        }

        public static int Splitter
        {
            get => _splitter;
            set => _splitter = value;
        }

        /// <summary>
        /// true = check for updates after each startup
        /// </summary>
        public static bool AutoUpdate
        {
            get => _autoUpdate;
            set => _autoUpdate = value;
        }

        public static int WindowWidth
        {
            get => _windowWidth;
            set => _windowWidth = value;
        }

        public static int WindowHeight
        {
            get => _windowHeight;
            set => _windowHeight = value;
        }

        /// <summary>
        /// in case of this setting is true the whole settings gets resetted
        /// </summary>
        public static bool Reset { get => _reset; set => _reset = value; }

        public static bool ShowPreview { get => _showPreview; set => _showPreview = value; }
        public static string TemplateName { get => _templateName; set => _templateName = value; }
        public static string LastFTPProfileID { get => _lastFTPProfileID; set => _lastFTPProfileID = value; }

        public static bool ShowSideBar { get => _showSideBar; set => _showSideBar = value; }
        public static HTMLDocuments HTMLDocument { get => _htmlDocument; set => _htmlDocument = value; }

        public static void Save()
        {
            // After ResetDefaults this makes Save do nothing, so the default values it wrote stay
            // in the file.
            if (_reset) { return; }

            string settingsfilePath = GetSettingsPath();

            // The document is built from scratch, so the file ends up holding only the elements
            // written below.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement(XML_ROOT);

            CreateTextElement(root, xmlDoc.CreateElement("Lang"), Lang);
            CreateTextElement(root, xmlDoc.CreateElement("WindowWidth"), WindowWidth.ToString());
            CreateTextElement(root, xmlDoc.CreateElement("WindowHeight"), WindowHeight.ToString());
            CreateTextElement(root, xmlDoc.CreateElement("Splitter"), Splitter.ToString());
            // bool.ToString writes True or False, which Convert.ToBoolean in Load accepts in any
            // letter case.
            CreateTextElement(root, xmlDoc.CreateElement("ShowPreview"), _showPreview.ToString());
            CreateTextElement(root, xmlDoc.CreateElement("TemplateName"), _templateName);
            CreateTextElement(root, xmlDoc.CreateElement("FontName"), FontName);
            CreateTextElement(root, xmlDoc.CreateElement("FontSize"), FontSize.ToString());
            CreateTextElement(root, xmlDoc.CreateElement("AutoUpdate"), _autoUpdate.ToString());
            CreateTextElement(root, xmlDoc.CreateElement("LastFTPProfileID"), _lastFTPProfileID);
            CreateTextElement(root, xmlDoc.CreateElement("ShowSideBar"), _showSideBar.ToString());

            //save global htmldocument properties
            _htmlDocument?.AddDocPropToXML(xmlDoc, root);

            // The root is attached once all its children are in place, and Save then overwrites
            // the whole file at settingsfilePath.
            xmlDoc.AppendChild(root);

            xmlDoc.Save(settingsfilePath);
        }

        public static void Load()
        {
            string settingsfilePath = GetSettingsPath();

            // On a first run there is no file yet, so Init writes one from the current values
            // before it is parsed below.
            if (!File.Exists(settingsfilePath))
            {
                Init();
            }

            XmlDocument doc = new XmlDocument();

            doc.Load(settingsfilePath);

            Lang = GetSetting(doc, "Lang", Consts.LANG_UNDEF);

            // GetSetting only covers a missing element; text that is present but not a number
            // makes Convert.ToInt32 throw here, and every later assignment in Load is skipped.
            WindowWidth = Convert.ToInt32(GetSetting(doc, "WindowWidth", DEFAULT_WINDOW_WIDTH.ToString()));
            WindowHeight = Convert.ToInt32(GetSetting(doc, "WindowHeight", DEFAULT_WINDOW_HEIGHT.ToString()));
            Splitter = Convert.ToInt32(GetSetting(doc, "Splitter", DEFAULT_SPLITTER.ToString()));
            ShowPreview = Convert.ToBoolean(GetSetting(doc, "ShowPreview", "True"));
            TemplateName = GetSetting(doc, "TemplateName", DEFAULT_TEMPLATENAME);
            FontName = GetSetting(doc, "FontName", DEFAULT_FONTNAME);
            FontSize = Convert.ToInt32(GetSetting(doc, "FontSize", DEFAULT_FONTSIZE.ToString()));
            AutoUpdate = Convert.ToBoolean(GetSetting(doc, "AutoUpdate", "true"));
            ShowSideBar = Convert.ToBoolean(GetSetting(doc, "ShowSideBar", "false"));
            _lastFTPProfileID = GetSetting(doc, "LastFTPProfileID", "");

            //get global htmldocument properties
            if (_htmlDocument == null)
            {
                _htmlDocument = new HTMLDocuments();
            }

            // Document properties are read only when a DADocument element sits directly under the
            // root; otherwise the HTMLDocuments instance keeps its own state.
            XmlNode docNode = doc.SelectSingleNode("/" + XML_ROOT + "/DADocument");

            if (docNode != null)
            {
                _htmlDocument.ReadDocPropFromXML(docNode);
            }
        }

        /// <summary>
        /// Marks the language as undefined and writes every current field value to disk, which
        /// creates the settings file.
        /// </summary>
        public static void Init()
        {
            Lang = Consts.LANG_UNDEF;
            Save();
        }

        /// <summary>
        /// Restores only splitter, window size and font; language, preview, template, auto-update,
        /// sidebar and FTP profile keep their current values in the file written here.
        /// </summary>
        public static void ResetDefaults()
        {
            _splitter = DEFAULT_SPLITTER;
            _windowWidth = DEFAULT_WINDOW_WIDTH;
            _windowHeight = DEFAULT_WINDOW_HEIGHT;
            FontSize = DEFAULT_FONTSIZE;
            FontName = DEFAULT_FONTNAME;
            Save();
            // This must come after Save, because Save returns at once while the flag is set.
            _reset = true;
        }

        /// <summary>
        /// Sets the node's text and appends it to root; node has to be created by the same
        /// XmlDocument as root.
        /// </summary>
        private static void CreateTextElement(XmlNode root, XmlNode node, string text)
        {
            node.InnerText = text;
            root.AppendChild(node);
        }

        /// <summary>
        /// Joins the application-data folder, the app folder name and settings.xml, creating the
        /// folder first so Save can write the file there.
        /// </summary>
        private static string GetSettingsPath()
        {
            string settingsfilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            settingsfilePath = Path.Combine(settingsfilePath, APP_NAME);

            if (!Directory.Exists(settingsfilePath))
            {
                Directory.CreateDirectory(settingsfilePath);
            }

            settingsfilePath = Path.Combine(settingsfilePath, SETTINGS_FILENAME);

            return settingsfilePath;
        }

        /// <summary>
        /// SelectSingleNode returns null for a missing element, so reading InnerText throws and the
        /// catch returns defaultValue. An element that exists but is empty yields an empty string,
        /// not the default.
        /// </summary>
        private static string GetSetting(XmlDocument doc, string settingName, string defaultValue)
        {
            String value = "";

            try
            {
                value = doc.SelectSingleNode("/" + XML_ROOT + "/" + settingName).InnerText;
            }
            catch
            {
                value = defaultValue;
            }

            return value;
        }
    }
}
