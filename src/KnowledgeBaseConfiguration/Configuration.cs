/*
 * Keeps window position, window size, folder paths and a help file name in static fields shared by
 * the whole program, and moves them to and from an XML file. Load reads each named element under
 * the document root, converting the four position and size values to integers and prefixing the
 * bin and data folders with the root folder. Save writes the same values back as indented XML,
 * taking that root prefix off again so Load can rebuild them. Both methods swallow every
 * exception, so Load signals failure only through its return value and Save never signals it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace KnowledgeBaseConfiguration {
    class Configuration {
        /// <summary>
        /// These stay 0 until a Load succeeds in reading them.
        /// </summary>
        private static int _XPos, _YPos, _Height, _Width;
        private static string _HelpFile = null;
        private static string _DataFolder, _SetupFolder = null, _RootFolder = null, _BinFolder = null;

        /// <summary>
        /// A relative path, so it is resolved against the process's current directory rather than
        /// the executable's folder.
        /// </summary>
        private const string _ConfigFile = @"..\config\Configuration.xml";
        private const string _Field_SetupFolder = "SetupFolder";
        private const string _Field_RootFolder = "RootFolder";
        private const string _Field_DataFolder = "DataFolder";
        private const string _Field_BinFolder = "BinFolder";
        private const string _Field_XPos = "XPos";
        private const string _Field_YPos = "YPos";
        private const string _Field_Width = "Width";
        private const string _Field_Height = "Height";
        private const string _Field_HelpFile = "HelpFile";

        public static int XPos {
            get { return _XPos; }
            set { _XPos = value; }
        }
        public static int YPos {
            get { return _YPos; }
            set { _YPos = value; }
        }
        public static int Height {
            get { return _Height; }
            set { _Height = value; }
        }
        public static int Width {
            get { return _Width; }
            set { _Width = value; }
        }
        public static string HelpFile {
            get { return _HelpFile; }
            set { _HelpFile = value; }
        }
        public static string SetupFolder { get => _SetupFolder; set => _SetupFolder = value; }
        public static string DataFolder { get => _DataFolder; set => _DataFolder = value; }
        public static string RootFolder { get => _RootFolder; set => _RootFolder = value; }
        public static string BinFolder { get => _BinFolder; set => _BinFolder = value; }

        /// <summary>
        /// Returns true only if every element exists and each numeric value parses. A missing
        /// element makes Element return null and throws on Value, and non-numeric text makes
        /// Convert throw; either way the result is false.
        /// </summary>
        public static bool Load() {
            bool ret = false;
            XDocument doc;
            // Fields assigned before a failing step keep their new values, so a failed Load can
            // leave the settings partly updated.
            try {
                doc = XDocument.Load(_ConfigFile);
                _SetupFolder = doc.Root.Element(_Field_SetupFolder).Value;
                _XPos = Convert.ToInt32(doc.Root.Element(_Field_XPos).Value);
                _YPos = Convert.ToInt32(doc.Root.Element(_Field_YPos).Value);
                _Height = Convert.ToInt32(doc.Root.Element(_Field_Height).Value);
                _Width = Convert.ToInt32(doc.Root.Element(_Field_Width).Value);
                _RootFolder = doc.Root.Element(_Field_RootFolder).Value;
                // Plain concatenation with no separator added: a root of "C:\kb\" and a stored
                // "bin" give "C:\kb\bin", while a root of "C:\kb" gives "C:\kbbin".
                _BinFolder = _RootFolder + doc.Root.Element(_Field_BinFolder).Value;
                _DataFolder = _RootFolder + doc.Root.Element(_Field_DataFolder).Value;
                _HelpFile = doc.Root.Element(_Field_HelpFile).Value;
                ret = true;
            } catch { }

            return ret;
        }

        /// <summary>
        /// Overwrites the whole file. The element order differs from Load's, which is harmless
        /// because Load looks elements up by name.
        /// </summary>
        public static void Save() {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            try {
                using (XmlWriter writer = XmlWriter.Create(_ConfigFile, settings)) {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Configuration");
                    writer.WriteElementString(_Field_SetupFolder, _SetupFolder);
                    writer.WriteElementString(_Field_XPos, _XPos.ToString());
                    writer.WriteElementString(_Field_YPos, _YPos.ToString());
                    writer.WriteElementString(_Field_Width, _Width.ToString());
                    writer.WriteElementString(_Field_Height, _Height.ToString());
                    writer.WriteElementString(_Field_RootFolder, _RootFolder);
                    // Strips the root to restore the relative form Load expects; Replace removes
                    // every occurrence of the root text, not just a leading one. With no root, the
                    // folders are written as they are.
                    writer.WriteElementString(_Field_BinFolder, string.IsNullOrEmpty(_RootFolder) ? _BinFolder : _BinFolder?.Replace(_RootFolder, ""));
                    writer.WriteElementString(_Field_DataFolder, string.IsNullOrEmpty(_RootFolder) ? _DataFolder : _DataFolder?.Replace(_RootFolder, ""));
                    writer.WriteElementString(_Field_HelpFile, _HelpFile);
                    // Closes the open Configuration element before the document ends.
                    writer.WriteEndDocument();
                    writer.Flush();
                }
            } catch { }
        }
    }
}
