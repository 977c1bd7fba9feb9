/*
 * Checks and stores a name-and-key registration and reports whether the program runs as
 * registered. One shared instance is reached through GetInstance. CheckSerial rebuilds the
 * expected key from the name with GenerateKey and the fixed base. Register writes name and key to
 * a file as two lines when they match, and IsRegistered reads that file back, unless Store is set,
 * in which case it returns true at once. Set PortableMode and PortableModeFolder before the file
 * is read or written, because they choose where it lives.
 */
using System;
using System.IO;

namespace MarkdownEditLogic
{
    public class KeyLogic
    {
        private const String REGFILENAME = "reg.txt";
        private const int KEYBASE = 29383;
        private static KeyLogic _logic;
        private bool _store;

        /// <summary>
        /// Non-portable mode uses the application data folder. Portable mode uses
        /// PortableModeFolder under the application path; that folder is empty by default, so the
        /// file then sits directly in the application path.
        /// </summary>
        private String FileName
        {
            get
            {
                if (!PortableMode)
                {
                    string folder = GlobalFunctions.GetAppDataPath();
                    return Path.Combine(folder, REGFILENAME);
                }
                else
                {
                    string path = GlobalFunctions.GetApplicationPath();
                    return Path.Combine(path, PortableModeFolder, REGFILENAME);
                }
            }
        }

        public bool PortableMode { get; set; }

        public bool Store
        {
            get { return _store; }
            set { _store = value; }
        }

        public string PortableModeFolder { get; set; } = "";

        private KeyLogic()
        {
        }

        /// <summary>
        /// The instance is created lazily without a lock, so two threads making the first call at
        /// the same moment can each build their own instance.
        /// </summary>
        public static KeyLogic GetInstance()
        {
            if (_logic == null)
            {
                _logic = new KeyLogic();
            }

            return _logic;
        }

        /// <summary>
        /// The key is three dash-separated numbers built from the name's length and the code of its
        /// first character. The arithmetic is int, which wraps on overflow in the default unchecked
        /// context, so parts can come out negative. An empty name, or a keyBase of zero or less,
        /// returns the fixed error string instead; a null name throws when its Length is read.
        /// </summary>
        public String GenerateKey(String name, int keyBase)
        {
            String key = "ERROR_INVALID_KEY_343243252466363";
            int count = name.Length;
            if (count > 0 && keyBase > 0)
            {
                char firstChar = name[0];
                int one = ((keyBase * count) + (firstChar * 666));
                key = one.ToString() + "-";
                int two = keyBase * firstChar * 123;
                key += two.ToString() + "-";
                var three = keyBase + count * firstChar * 6613;
                key += three.ToString();
            }

            return key;
        }

        public bool Register(String name, String key)
        {
            if (CheckSerial(name, key))
            {
                String[] data = {name, key};
                File.WriteAllLines(FileName, data);
                return true;
            }
            return false;
        }

        public bool IsRegistered()
        {
            var bRet = false;

            // Store skips the file check entirely.
            if (_store)
            {
                return true;
            }

            if (File.Exists(FileName))
            {
                var key = File.ReadAllLines(FileName);
                // Only a file of exactly two lines, name then key, counts; any other line count
                // leaves the result false.
                if (key.Length == 2)
                {
                    var name = key[0];
                    var k = key[1];
                    bRet = CheckSerial(name, k);
                }
            }

            return bRet;
        }

        public string GetTitle()
        {
            var title = "DA-MarkdownEditor ";
            if (IsRegistered())
            {
                title += "Pro";
            }
            else
            {
                title += "Lite";
            }
            return title;
        }

        public bool CheckSerial(string name, string key)
        {
            var k = GenerateKey(name, KEYBASE);
            if (key == k)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Random.Next(1, 50) yields 1 to 49, so values 1 to 5 give true about 5 times in 49. A new
        /// Random is made on every call.
        /// </summary>
        public bool NagChance()
        {
            Random r = new Random();
            int i = r.Next(1, 50);
            if (i <= 5)
            {
                return true;
            }
            return false;
        }
    }
}
