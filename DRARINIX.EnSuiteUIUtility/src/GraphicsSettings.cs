/*
 * Moves three graphics preferences between an XML settings file and static fields: whether the
 * initial dialog was shown, the OpenGL rendering mode and the display quality. The constructor
 * stores the base class's file path in a static field, so the most recently constructed instance
 * decides which file every read and save uses. ReadSettings fills the fields from the root
 * element's children and falls back to defaults for missing ones. SaveSettings reloads the same
 * file, updates or appends those children and saves it. Exit clears the path and calls the base
 * Delete.
 */
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    public class GraphicsSettings : SettingsBase, ISettings
    {
        private static string m_GraphicssettingXmlFile;
        /// <summary>
        /// These values are shared by all instances and overwritten by each read. UseCoreProfileGL
        /// consults openGLRendering.
        /// </summary>
        public static bool IsInitialDialogShown = false;
        /// <summary>
        /// When true, saving writes 0 for the initial-dialog node even if IsInitialDialogShown is
        /// true.
        /// </summary>
        public static bool IsRestoreClicked = false;
        public static int displayQuality;
        public static int openGLRendering;

        #region Constructors

        public GraphicsSettings(string strAppnName, ApplicationCategory appCategory, XmlNode pNode)
            : base(strAppnName, appCategory, pNode)
        {
            m_GraphicssettingXmlFile = GetSettingsFileWithPath();
        }
        #endregion

        #region Event Declaration
        public void ReadSettings()
        {
            ReadGraphicsSettingXmlFile();
        }

        public void SaveSettings()
        {
            SaveGraphicsSettingXmlFile();
        }

        /// <summary>
        /// Afterwards the static path is null, so a later read or save cannot load a file until
        /// another instance is constructed.
        /// </summary>
        public void Exit()
        {
            m_GraphicssettingXmlFile = null;
            Delete();
        }

        #endregion

        #region Read Data Settings from xml file
        private static void ReadGraphicsSettingXmlFile()
        {
            XmlDocument xmlSettingDoc = new XmlDocument();
            xmlSettingDoc.Load(m_GraphicssettingXmlFile);

            XmlElement root = xmlSettingDoc.DocumentElement;
            XmlNode isInitialDialogShownNode = root.SelectSingleNode("IsInitialDialogShown");
            if (isInitialDialogShownNode != null)
            {
                // Only the exact text "0" means false. Any other text, including empty text, means
                // true.
                if (isInitialDialogShownNode.InnerText == "0")
                {
                    IsInitialDialogShown = false; 
                }
                else
                {

                    IsInitialDialogShown = true;
                }
            }
            else
            {
                IsInitialDialogShown = false;
            }
            XmlNode openGLRenderingModeNode = root.SelectSingleNode("OpenGLRenderingMode");
            if (openGLRenderingModeNode != null)
            {
                // int.Parse throws on non-numeric text, and nothing in this method catches it.
                openGLRendering = int.Parse(openGLRenderingModeNode.InnerText);
            }
            else
            {
                // Default is 1(close to old GL version)
                openGLRendering = 1;
            }
            XmlNode DisplayQuality = root.SelectSingleNode("DisplayQuality");
            if (DisplayQuality != null)
            {
                displayQuality = int.Parse(DisplayQuality.InnerText);
            }
            else
            {
                // Default is High
                displayQuality = 1;
            }
        }
        #endregion 

        #region Write Data Settings to file

        public static void SaveGraphicsSettingXmlFile()
        {
            XmlDocument xmlSettingDoc = new XmlDocument();
            xmlSettingDoc.Load(m_GraphicssettingXmlFile);



            XmlElement root = xmlSettingDoc.DocumentElement;
            XmlNode node = root.SelectSingleNode("IsInitialDialogShown");
            if (node != null)
            {
                // Restore takes priority over the shown flag. When the node is missing, it is
                // appended with 0 whatever the flags say.
                if (IsRestoreClicked)
                {
                    node.InnerText = "0";
                }
                else if (IsInitialDialogShown)
                {
                    node.InnerText = "1";
                }
                else
                {
                    node.InnerText = "0";
                }
            }
            else
            {
                GeneralUtility.CreateNode(xmlSettingDoc, root, "IsInitialDialogShown", "0");
            }

            XmlNode node1 = root.SelectSingleNode("OpenGLRenderingMode");
            if (node1 != null)
            {
                // Writes the current field value. A value of 0 is what UseCoreProfileGL treats as
                // the core profile.
                if (openGLRendering.ToString().Length > 0)
                {
                    // 0 for core profile
                    // 1 for immediate mode
                    node1.InnerText = openGLRendering.ToString();
                }
                else
                {
                    // Default set it to IMMEDIATE (close to DRARINIX 2017)
                    node1.InnerText = "1";
                }
            }
            else
            {
                GeneralUtility.CreateNode(xmlSettingDoc, root, "OpenGLRenderingMode", openGLRendering.ToString());
            }

            XmlNode DisplayQuality = root.SelectSingleNode("DisplayQuality");
            if (DisplayQuality != null)
            {
                if (DisplayQuality.ToString().Length > 0)
                {
                    // 1 for higher Quality
                    // 0 for medium
                    DisplayQuality.InnerText = displayQuality.ToString();
                }
                else
                {
                    // Default is High
                    DisplayQuality.InnerText = "1";
                }
            }
            else
            {
                GeneralUtility.CreateNode(xmlSettingDoc, root, "DisplayQuality", displayQuality.ToString());
            }

            // The file is saved to the same path it was loaded from, replacing its contents.
            xmlSettingDoc.Save(m_GraphicssettingXmlFile);
        }

        #endregion

        /// <summary>
        /// Returns true only for rendering mode 0. The default 1 used for a missing node, or any
        /// other value, gives false.
        /// </summary>
        public static bool UseCoreProfileGL()
        {
            if (openGLRendering == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
