using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Settings shared by every product: licence kind, common switches, the recent file and
    /// recent tool lists and the main window layout. They are kept in GeneralSettings.xml in the
    /// application data folder.
    /// </summary>
    public class GeneralSettings
    {
        private static string m_sSettingsFile = null;

        /// <summary>
        /// Path of the general settings file. Until it is set, it is GeneralSettings.xml in the
        /// application data folder of the running product.
        /// </summary>
        public static string m_SettingsFile
        {
            get
            {
                if (!string.IsNullOrEmpty(m_sSettingsFile))
                    return m_sSettingsFile;
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GeneralUtility.APPDATAFOLDER);
                return Path.Combine(folder, "GeneralSettings.xml");
            }
            set { m_sSettingsFile = value; }
        }

        /// <summary>
        /// Licence kinds. Stored as a number in the licence settings, so values must not change.
        /// Several names from older versions stand for the same kind.
        /// </summary>
        public enum LicenseType
        {
            UNKNOWN = 0,
            SUBSCRIPTION = 1,
            SESSION = 2,
            STARTER = 3,
            SITELICENSE = 4,
            Trial = 5,
            TRIALONLINE = 6,
            Online = 7,
            COMMERCIAL = 8,
            LICENSEMETEREDNET = 9,
            NEWLICENSE = 10,
            SERVER_BASED_LICENSE = 11,
            CCELABS_REBRANDED = 12,
            NONE = 13,

            lmNone = NONE,
            lmLocal = SUBSCRIPTION,
            SINGLE_USER_LICENSE = SUBSCRIPTION,
            NODELOCKED = SUBSCRIPTION,
            lmSession = SESSION,
            SESSIONLICENSING = SESSION,
            NETWORKLOCKED = SESSION,
            STARTER_LIC = STARTER
        }

        public enum UpdateState
        {
            FULLY_AUTO_UPDATE = 0,
            NOTIFY = 1,
            SKIP_UPDATE = 2
        }

        /// <summary>
        /// Loads the settings file, or an empty one when it is missing or unreadable.
        /// </summary>
        private static XmlDocument LoadSettingsDocument()
        {
            XmlDocument doc = new XmlDocument();
            string file = m_SettingsFile;
            if (File.Exists(file))
            {
                try
                {
                    doc.Load(file);
                }
                catch (XmlException)
                {
                    doc = new XmlDocument();
                }
            }
            if (doc.DocumentElement == null)
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("GeneralSettings"));
            }
            return doc;
        }

        private static void SaveSettingsDocument(XmlDocument doc)
        {
            try
            {
                string file = m_SettingsFile;
                string folder = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                doc.Save(file);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Returns the element at the path under the root, creating the missing ones.
        /// </summary>
        private static XmlElement GetOrCreateElement(XmlDocument doc, string path)
        {
            XmlElement parent = doc.DocumentElement;
            foreach (string name in path.Split('/'))
            {
                XmlElement child = parent.SelectSingleNode(name) as XmlElement;
                if (child == null)
                {
                    child = doc.CreateElement(name);
                    parent.AppendChild(child);
                }
                parent = child;
            }
            return parent;
        }

        private static string ReadValue(string path)
        {
            XmlDocument doc = LoadSettingsDocument();
            XmlNode node = doc.DocumentElement.SelectSingleNode(path);
            return (node != null) ? node.InnerText : null;
        }

        private static void WriteValue(string path, string value)
        {
            XmlDocument doc = LoadSettingsDocument();
            GetOrCreateElement(doc, path).InnerText = value;
            SaveSettingsDocument(doc);
        }

        /// <summary>
        /// Switches common to all products. Each one is read from the settings file on first use
        /// and written back when it is set.
        /// </summary>
        public class CommonSettings
        {
            protected CommonSettings()
            {
            }

            private static bool ReadBool(string name, bool defaultValue)
            {
                string value = ReadValue("Common_Settings/" + name);
                bool result;
                if (value != null && bool.TryParse(value, out result))
                    return result;
                return defaultValue;
            }

            private static void WriteBool(string name, bool value)
            {
                WriteValue("Common_Settings/" + name, value.ToString());
            }

            public static bool ShowStartUpPage
            {
                get { return ReadBool("ShowStartUpPage", true); }
                set { WriteBool("ShowStartUpPage", value); }
            }

            public static bool ShowUpdateHighlights
            {
                get { return ReadBool("ShowUpdateHighlights", true); }
                set { WriteBool("ShowUpdateHighlights", value); }
            }

            public static bool ShowOSNotification
            {
                get { return ReadBool("ShowOSNotification", true); }
                set { WriteBool("ShowOSNotification", value); }
            }

            public static bool CustomizeFavoriteTools
            {
                get { return ReadBool("CustomizeFavoriteTools", false); }
                set { WriteBool("CustomizeFavoriteTools", value); }
            }

            public static GeneralSettings.UpdateState updateState
            {
                get
                {
                    string value = ReadValue("Common_Settings/UpdateState");
                    int result;
                    if (value != null && int.TryParse(value, out result) && Enum.IsDefined(typeof(GeneralSettings.UpdateState), result))
                        return (GeneralSettings.UpdateState)result;
                    return GeneralSettings.UpdateState.NOTIFY;
                }
                set { WriteValue("Common_Settings/UpdateState", ((int)value).ToString()); }
            }

            /// <summary>
            /// Parses "R,G,B" into three shorts; a part that is not a number gives -1.
            /// </summary>
            public static short[] GetColorFromString(string colorString)
            {
                short[] color = new short[3] { -1, -1, -1 };
                if (string.IsNullOrEmpty(colorString))
                    return color;
                string[] parts = colorString.Split(',');
                for (int i = 0; i < 3 && i < parts.Length; i++)
                {
                    short value;
                    if (short.TryParse(parts[i].Trim(), out value))
                        color[i] = value;
                }
                return color;
            }
        }

        /// <summary>
        /// Most recently used files, newest first, kept in the settings file. Every change raises
        /// Restore so the menus and the start page can rebuild their lists.
        /// </summary>
        public class RecentFileList
        {
            public delegate void RestoreRecentFilesList();

            public static event RestoreRecentFilesList Restore;

            /// <summary>
            /// Longest list kept.
            /// </summary>
            public const int MaxFiles = 10;

            protected RecentFileList()
            {
            }

            public static ArrayList ObtainRecentDocumentList()
            {
                ArrayList list = new ArrayList();
                XmlDocument doc = LoadSettingsDocument();
                XmlNodeList files = doc.DocumentElement.SelectNodes("RecentFiles/File");
                foreach (XmlNode file in files)
                {
                    if (!string.IsNullOrEmpty(file.InnerText))
                        list.Add(file.InnerText);
                }
                return list;
            }

            /// <summary>
            /// Icon name stored with the file, or an empty string.
            /// </summary>
            public static string GetRecentFileIcon(string filePath)
            {
                XmlDocument doc = LoadSettingsDocument();
                foreach (XmlNode file in doc.DocumentElement.SelectNodes("RecentFiles/File"))
                {
                    if (string.Equals(file.InnerText, filePath, StringComparison.OrdinalIgnoreCase))
                    {
                        XmlAttribute icon = file.Attributes["Icon"];
                        return (icon != null) ? icon.Value : string.Empty;
                    }
                }
                return string.Empty;
            }

            /// <summary>
            /// INSERT and FILE_SAVED put the file at the top (an older entry of it is dropped);
            /// REMOVE takes it out. fileIcon, when given, is kept with the entry.
            /// </summary>
            public static void UpdateFileList(string filePath, UPDATEFILELIST operation, string fileIcon)
            {
                if (string.IsNullOrEmpty(filePath))
                    return;

                XmlDocument doc = LoadSettingsDocument();
                XmlElement recent = GetOrCreateElement(doc, "RecentFiles");
                string oldIcon = null;
                foreach (XmlNode file in recent.SelectNodes("File"))
                {
                    if (string.Equals(file.InnerText, filePath, StringComparison.OrdinalIgnoreCase))
                    {
                        XmlAttribute icon = file.Attributes["Icon"];
                        if (icon != null)
                            oldIcon = icon.Value;
                        recent.RemoveChild(file);
                    }
                }

                if (operation != UPDATEFILELIST.REMOVE)
                {
                    XmlElement entry = doc.CreateElement("File");
                    entry.InnerText = filePath;
                    string iconName = !string.IsNullOrEmpty(fileIcon) ? fileIcon : oldIcon;
                    if (!string.IsNullOrEmpty(iconName))
                        entry.SetAttribute("Icon", iconName);
                    recent.PrependChild(entry);

                    XmlNodeList files = recent.SelectNodes("File");
                    for (int i = files.Count - 1; i >= MaxFiles; i--)
                        recent.RemoveChild(files[i]);
                }

                SaveSettingsDocument(doc);
                OnRestore();
            }

            protected static void OnRestore()
            {
                if (Restore != null)
                    Restore();
            }
        }

        /// <summary>
        /// Recent file list as used by the documents: the same list, plus a picture of the
        /// document taken when it is saved.
        /// </summary>
        public class RecentFileList_new : RecentFileList
        {
            private static Dictionary<string, Image> m_Images = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

            protected RecentFileList_new()
            {
            }

            /// <summary>
            /// bSaved tells that the file was just written by a save.
            /// </summary>
            public static void UpdateFileList(string filePath, UPDATEFILELIST operation, string fileIcon, bool bSaved)
            {
                UpdateFileList(filePath, (bSaved && operation == UPDATEFILELIST.INSERT) ? UPDATEFILELIST.FILE_SAVED : operation, fileIcon);
                if (operation == UPDATEFILELIST.REMOVE && filePath != null)
                    m_Images.Remove(filePath);
            }

            /// <summary>
            /// Picture of the document window, or null when the document is not a control.
            /// </summary>
            public static Image CaptureImageForRecentFilesList(IDocument document, string fileName)
            {
                Control control = document as Control;
                if (control == null || control.Width <= 0 || control.Height <= 0)
                    return null;
                Bitmap image = new Bitmap(control.Width, control.Height);
                control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
                return image;
            }

            public static void UpdateImagesDictionary(Image image, string fileName)
            {
                if (image == null || string.IsNullOrEmpty(fileName))
                    return;
                m_Images[fileName] = image;
            }
        }

        /// <summary>
        /// Tools most recently used per document type, newest first. Each pair is the feature ID
        /// and the ribbon tab holding the Favorites group.
        /// </summary>
        public class RecentFeaturesList
        {
            /// <summary>
            /// Longest list kept per document type.
            /// </summary>
            public const int MaxTools = 5;

            private const string FavoritesTab = "Home";

            protected RecentFeaturesList()
            {
            }

            public static List<KeyValuePair<string, string>> RecentlyUsedToolsLog(short docType)
            {
                List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
                XmlDocument doc = LoadSettingsDocument();
                XmlNodeList tools = doc.DocumentElement.SelectNodes("RecentFeatures/Document[@Type='" + docType.ToString() + "']/Feature");
                foreach (XmlNode tool in tools)
                {
                    XmlAttribute tab = tool.Attributes["Tab"];
                    list.Add(new KeyValuePair<string, string>(tool.InnerText, (tab != null) ? tab.Value : FavoritesTab));
                }
                return list;
            }

            public static void UpdateRecentlyUsedToolsLog(short docType, int featID)
            {
                XmlDocument doc = LoadSettingsDocument();
                XmlElement features = GetOrCreateElement(doc, "RecentFeatures");
                XmlElement document = features.SelectSingleNode("Document[@Type='" + docType.ToString() + "']") as XmlElement;
                if (document == null)
                {
                    document = doc.CreateElement("Document");
                    document.SetAttribute("Type", docType.ToString());
                    features.AppendChild(document);
                }
                string id = featID.ToString();
                foreach (XmlNode tool in document.SelectNodes("Feature"))
                {
                    if (tool.InnerText == id)
                        document.RemoveChild(tool);
                }
                XmlElement entry = doc.CreateElement("Feature");
                entry.InnerText = id;
                entry.SetAttribute("Tab", FavoritesTab);
                document.PrependChild(entry);

                XmlNodeList tools = document.SelectNodes("Feature");
                for (int i = tools.Count - 1; i >= MaxTools; i--)
                    document.RemoveChild(tools[i]);

                SaveSettingsDocument(doc);
            }
        }

        /// <summary>
        /// Placement of the main window. The constructor reads the stored values (null when none
        /// are stored) and WriteXmlFile stores them.
        /// </summary>
        public class ApplicationLayout
        {
            public string Left;
            public string Top;
            public string Width;
            public string Height;
            public string WindowState;
            public string ScreenWidth;
            public string ScreenHeight;

            public ApplicationLayout()
            {
                XmlDocument doc = LoadSettingsDocument();
                XmlNode layout = doc.DocumentElement.SelectSingleNode("ApplicationLayout");
                if (layout == null)
                    return;
                Left = ReadChild(layout, "Left");
                Top = ReadChild(layout, "Top");
                Width = ReadChild(layout, "Width");
                Height = ReadChild(layout, "Height");
                WindowState = ReadChild(layout, "WindowState");
                ScreenWidth = ReadChild(layout, "ScreenWidth");
                ScreenHeight = ReadChild(layout, "ScreenHeight");
            }

            private static string ReadChild(XmlNode layout, string name)
            {
                XmlNode node = layout.SelectSingleNode(name);
                return (node != null) ? node.InnerText : null;
            }

            public void WriteXmlFile()
            {
                XmlDocument doc = LoadSettingsDocument();
                XmlElement layout = GetOrCreateElement(doc, "ApplicationLayout");
                layout.RemoveAll();
                WriteChild(doc, layout, "Left", Left);
                WriteChild(doc, layout, "Top", Top);
                WriteChild(doc, layout, "Width", Width);
                WriteChild(doc, layout, "Height", Height);
                WriteChild(doc, layout, "WindowState", WindowState);
                WriteChild(doc, layout, "ScreenWidth", ScreenWidth);
                WriteChild(doc, layout, "ScreenHeight", ScreenHeight);
                SaveSettingsDocument(doc);
            }

            private static void WriteChild(XmlDocument doc, XmlElement layout, string name, string value)
            {
                if (value == null)
                    return;
                XmlElement child = doc.CreateElement(name);
                child.InnerText = value;
                layout.AppendChild(child);
            }
        }
    }
}
