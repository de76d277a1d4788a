/*
 * Keeps per-application XML settings files in an application data folder. It seeds them from an
 * XML resource embedded in a DLL and lazily loads a settings UI class from another DLL.
 * SettingsBase reads its configuration (DLL names, file path, UI class name, ShowUI flag) from
 * child elements of an XmlNode. It also calls back through the ISettings interface, so a subclass
 * must implement ISettings or those `as` casts yield null and the calls throw. SystemInfo is one
 * such subclass: it keeps hardware identifiers in a static struct shared by every instance and
 * keeps that struct in step with its XML file. Construct first, which ensures the file exists,
 * then call ReadSettings, and call Exit to release state.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Base for settings classes; the configuration node decides which DLLs, file and UI class are
    /// used, while reading the file is left to the ISettings implementation.
    /// </summary>
    public class SettingsBase
    {
        private string m_sAppName = null;
        private string m_sSettingsFile = null;

        /// <summary>
        /// Cached UI instance, created on the first successful GetSettingsUI call and disposed by
        /// Delete.
        /// </summary>
        private ISettingsUI m_SettingsUI = null;
        private ApplicationCategory m_appCategory;

        /// <summary>
        /// Configuration node; when it is null every Get accessor below returns null (or false), so
        /// no file, DLL or UI names are known.
        /// </summary>
        private XmlNode m_pNode = null;

        public SettingsBase(string applicationName, ApplicationCategory appCategory, XmlNode pNode)
        {
            m_sAppName = applicationName;
            m_appCategory = appCategory;
            m_pNode = pNode;
            // The file name is taken from the FilePath element and later combined with the
            // application name by GetSettingsFileWithPath.
            m_sSettingsFile = (this as ISettings).GetSettingsFilePath();

            // A missing file is first seeded from the embedded default so the load below has
            // something to read.
            if (!System.IO.File.Exists(GetSettingsFileWithPath()))
            {
                CreateDefaultFile();
            }

            // The loaded document is not kept; the load only checks that the file parses as XML.
            XmlDocument pSettingsDoc = new XmlDocument();

            try
            {
                pSettingsDoc.Load(GetSettingsFileWithPath());
            }
            catch
            {
                // A file that fails to load is overwritten with the embedded default; if that copy
                // is also missing, nothing is written.
                CreateDefaultFile();
            }
        }

        /// <summary>
        /// Passing a null node makes every configuration accessor return null.
        /// </summary>
        public SettingsBase(string applicationName, ApplicationCategory appCategory) : this(applicationName, appCategory, null)
        {

        }

        /// <summary>
        /// Loads the DLL named by the DLL element from the application startup folder, finds the
        /// manifest resource matching the FilePath value and saves that XML over the settings file
        /// in the application data folder.
        /// </summary>
        protected void CreateDefaultFile()
        {
            Assembly pAssembly = Assembly.LoadFrom(Application.StartupPath + @"\" + (this as ISettings).GetSettingsFileDll());
            string sResource = GeneralUtility.GetManifestResourceName(pAssembly, (this as ISettings).GetSettingsFilePath());

            XmlDocument pXmldoc = GeneralUtility.GetXMLDocument(pAssembly, sResource);
            // When the resource yields no document the existing file, if any, is left untouched.
            if (pXmldoc == null) return;
            pXmldoc.Save(GetSettingsFileWithPath());
            return;
        }

        public string GetSettingsFileDll()
        {
            if (m_pNode != null)
            {
                // Each accessor requires its child element to exist when a node is given;
                // SelectSingleNode returns null for a missing element and reading InnerText on it
                // throws NullReferenceException.
                return m_pNode.SelectSingleNode("DLL").InnerText;
            }

            return null;
        }

        public string GetSettingsUIDll()
        {
            if (m_pNode != null)
            {
                return m_pNode.SelectSingleNode("UIDLL").InnerText;
            }

            return null;
        }

        public string GetSettingsFilePath()
        {
            if (m_pNode != null)
            {
                return m_pNode.SelectSingleNode("FilePath").InnerText;
            }

            return null;
        }

        public string GetSettingsFileName()
        {
            if (m_pNode != null)
            {
                return m_pNode.SelectSingleNode("Name").InnerText;
            }

            return null;
        }

        public string GetSettingsUIClassName()
        {
            if (m_pNode != null)
            {
                return m_pNode.SelectSingleNode("SettingsUI").InnerText;
            }
            return null;
        }

        /// <summary>
        /// The match is exact and case-sensitive: only the text YES gives true, so "yes" or "Yes"
        /// give false.
        /// </summary>
        public bool GetShowUIStatus()
        {
            if (m_pNode != null)
            {
                if (m_pNode.SelectSingleNode("ShowUI").InnerText == "YES")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the cached UI, creating it on first use from the class named by SettingsUI
        /// inside the DLL named by UIDLL.
        /// </summary>
        public ISettingsUI GetSettingsUI()
        {
            string sDllPath = "";
            string sUIClassName = (this as ISettings).GetSettingsUIClassName();
            // These checks run on every call, even when an instance is already cached, so an empty
            // class name or a missing DLL file returns null regardless of the cache.
            if (!string.IsNullOrEmpty(sUIClassName))
            {
                sDllPath = Application.StartupPath + @"\" + (this as ISettings).GetSettingsUIDll();
                if (!System.IO.File.Exists(sDllPath)) return null;
            }
            else
            {
                return null;
            }

            if (m_SettingsUI == null)
            {
                Assembly uia = Assembly.LoadFrom(sDllPath);
                // If the type is not found the cache stays null, so the next call tries to load it
                // again.
                Type uiType = ApplicationDocument.GetTypeFromDocType(sUIClassName, uia);
                if (uiType != null)
                {
                    // The UI class needs a constructor taking the application name and category;
                    // the `as` cast gives null if the created object is not an ISettingsUI.
                    m_SettingsUI = Activator.CreateInstance(uiType, m_sAppName, m_appCategory) as ISettingsUI;
                }
                return m_SettingsUI;
            }
            else
            {
                return m_SettingsUI;
            }
        }

        /// <summary>
        /// Full path of the settings file, built by GeneralUtility from the application name and
        /// the file name taken from FilePath.
        /// </summary>
        protected string GetSettingsFileWithPath()
        {
            return GeneralUtility.GetApplicationDataPath(m_sAppName, m_sSettingsFile);
        }

        protected string GetApplicationName()
        {
            return m_sAppName;
        }

        /// <summary>
        /// Order matters: the default file is written first, ReadSettings then reloads values from
        /// it, and only a UI that has already been created is told to refresh.
        /// </summary>
        public void RestoreSettings()
        {
            CreateDefaultFile();
            (this as ISettings).ReadSettings();

            if (m_SettingsUI != null)
            {
                m_SettingsUI.RestoreUISettings();
            }
        }

        /// <summary>
        /// Clears the names and disposes the cached UI; after this, GetSettingsFileWithPath no
        /// longer has an application name or file name to combine.
        /// </summary>
        protected void Delete()
        {
            m_sAppName = null;
            m_sSettingsFile = null;

            if (m_SettingsUI != null)
            {
                (m_SettingsUI as IDisposable).Dispose();
                m_SettingsUI = null;
            }
        }

    }

    #region System Information Settings

    /// <summary>
    /// Settings class holding hardware identifiers; ISettings.ReadSettings fills the shared struct
    /// from the file.
    /// </summary>
    public sealed class SystemInfo : SettingsBase, ISettings
    {
        #region Page Settings

        /// <summary>
        /// Static, so the last constructed instance decides which file every SystemInfo method,
        /// including the static save, works on.
        /// </summary>
        static string m_SystemInfoXmlFile;
        public struct StructSystemInfo
        {
            public string CPUID;
            public string OtherCPUIDs;
            public string BIOSNum;
            public string MotherBrdNum;
            public string ProcessorID;
            public string ProcessorName;
            public string MotherBrdSlNumCompl;
            public string BiosSlNumCompl;
        }

        /// <summary>
        /// Shared by all instances and read or written without an instance.
        /// </summary>
        public static StructSystemInfo m_SystemInfoSettings = new StructSystemInfo();

        #endregion

        #region Constructor

        public SystemInfo(string strAppnName, ApplicationCategory appCategory, XmlNode pNode)
            : base(strAppnName, appCategory, pNode)
        {
            // The base constructor has already ensured the file exists, so this path points at a
            // file that either existed or was seeded from the default.
            m_SystemInfoXmlFile = GetSettingsFileWithPath();
        }
        #endregion

        /// <summary>
        /// For each field, non-empty text in the file is copied into the struct; empty text is
        /// replaced by the struct value and the file is saved at once. For example, if BIOSNum is
        /// empty and the struct holds "X", the element becomes "X" on disk. Each empty field
        /// triggers its own save.
        /// </summary>
        public void ReadLoadSettingXmlFile()
        {
            if (System.IO.File.Exists(m_SystemInfoXmlFile))
            {
                XmlDocument pDoc = new XmlDocument();
                pDoc.Load(m_SystemInfoXmlFile);
                XmlElement root = pDoc.DocumentElement;

                // Every SystemInfo/... element must exist under the root, otherwise InnerText is
                // read on null and throws.
                XmlNode pNode = root.SelectSingleNode("SystemInfo/CPUID");
                if (pNode.InnerText.Equals("") || pNode.InnerText.Equals(""))
                    GeneralUtility.GetSystemInformation();

                pNode = root.SelectSingleNode("SystemInfo/CPUID");
                if (!(pNode.InnerText.Equals("")))
                {
                    if (!(pNode.InnerText.Equals("")))
                    {
                       m_SystemInfoSettings.CPUID = pNode.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/CPUID").InnerText = m_SystemInfoSettings.CPUID;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode1 = root.SelectSingleNode("SystemInfo/OtherCPUIDs");
                if (!(pNode1.InnerText.Equals("")))
                {
                    if (!(pNode1.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.OtherCPUIDs = pNode1.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/OtherCPUIDs").InnerText = m_SystemInfoSettings.OtherCPUIDs;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode2 = root.SelectSingleNode("SystemInfo/BIOSNum");
                if (!(pNode2.InnerText.Equals("")))
                {
                    if (!(pNode2.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.BIOSNum = pNode2.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/BIOSNum");
                    pNode2.InnerText = m_SystemInfoSettings.BIOSNum;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode3 = root.SelectSingleNode("SystemInfo/MotherBrdNum");
                if (!(pNode3.InnerText.Equals("")))
                {
                    if (!(pNode3.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.MotherBrdNum = pNode3.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/MotherBrdNum").InnerText = m_SystemInfoSettings.MotherBrdNum;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode4 = root.SelectSingleNode("SystemInfo/ProcessorID");
                if (!(pNode4.InnerText.Equals("")))
                {
                    if (!(pNode4.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.ProcessorID = pNode4.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/ProcessorID").InnerText = m_SystemInfoSettings.ProcessorID;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode5 = root.SelectSingleNode("SystemInfo/ProcessorName");
                if (!(pNode5.InnerText.Equals("")))
                {
                    if (!(pNode5.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.ProcessorName = pNode5.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/ProcessorName").InnerText = m_SystemInfoSettings.ProcessorName;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode6 = root.SelectSingleNode("SystemInfo/MotherBrdSlNumCompl");
                if (!(pNode6.InnerText.Equals("")))
                {
                    if (!(pNode6.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.MotherBrdSlNumCompl = pNode6.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/MotherBrdSlNumCompl").InnerText = m_SystemInfoSettings.MotherBrdSlNumCompl;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

                XmlNode pNode7 = root.SelectSingleNode("SystemInfo/BiosSlNumCompl");
                if (!(pNode7.InnerText.Equals("")))
                {
                    if (!(pNode7.InnerText.Equals("")))
                    {
                        m_SystemInfoSettings.BiosSlNumCompl = pNode7.InnerText.ToString();
                    }
                }
                else
                {
                    root.SelectSingleNode("SystemInfo/BiosSlNumCompl").InnerText = m_SystemInfoSettings.BiosSlNumCompl;
                    pDoc.Save(m_SystemInfoXmlFile);
                }

            }
            else
            {
                // With no file, an empty skeleton is written and the struct is left unchanged.
                CreateSystemInfoSettings();
            }
        }

        /// <summary>
        /// Builds a document whose root is SystemInfoSettings with a formatVersion attribute and
        /// eight empty elements named after the struct fields, then saves it to the shared path.
        /// </summary>
        private void CreateSystemInfoSettings()
        {
            XmlDocument pDoc = new XmlDocument();

            XmlProcessingInstruction xmlDeclaration;
            string strData = "version=\"1.0\" \"encoding = \"utf-8\"";

            // Processing instruction with the target xml-SysInfo, added ahead of the root element.
            xmlDeclaration = pDoc.CreateProcessingInstruction("xml-SysInfo", strData);
            pDoc.AppendChild(xmlDeclaration);

            XmlElement parentNode = pDoc.CreateElement("SystemInfoSettings");
            parentNode.SetAttribute("formatVersion", "1.0");

            XmlNode pPageNode = pDoc.AppendChild(parentNode);

            XmlNode pElemNode1 = pDoc.CreateNode(XmlNodeType.Element, "CPUID", "");
            pPageNode.AppendChild(pElemNode1);

            XmlNode pElemNode2 = pDoc.CreateNode(XmlNodeType.Element, "OtherCPUIDs", "");
            pPageNode.AppendChild(pElemNode2);

            XmlNode pElemNode3 = pDoc.CreateNode(XmlNodeType.Element, "BIOSNum", "");
            pPageNode.AppendChild(pElemNode3);

            XmlNode pElemNode4 = pDoc.CreateNode(XmlNodeType.Element, "MotherBrdNum", "");
            pPageNode.AppendChild(pElemNode4);

            XmlNode pElemNode5 = pDoc.CreateNode(XmlNodeType.Element, "ProcessorID", "");
            pPageNode.AppendChild(pElemNode5);

            XmlNode pElemNode6 = pDoc.CreateNode(XmlNodeType.Element, "ProcessorName", "");
            pPageNode.AppendChild(pElemNode6);

            XmlNode pElemNode7 = pDoc.CreateNode(XmlNodeType.Element, "MotherBrdSlNumCompl", "");
            pPageNode.AppendChild(pElemNode7);

            XmlNode pElemNode8 = pDoc.CreateNode(XmlNodeType.Element, "BiosSlNumCompl", "");
            pPageNode.AppendChild(pElemNode8);

            pDoc.Save(m_SystemInfoXmlFile);
        }

        /// <summary>
        /// Writes the struct back into the file; it silently does nothing when the file is missing
        /// or the path has been cleared.
        /// </summary>
        public static void SaveLoadSettingXmlFile()
        {
            if (!System.IO.File.Exists(m_SystemInfoXmlFile))
                return;

            XmlDocument pDoc = new XmlDocument();
            pDoc.Load(m_SystemInfoXmlFile);
            XmlElement root = pDoc.DocumentElement;

            // Only five fields are written, each as a direct child of the root: CPUID,
            // OtherCPUIDs, BIOSNum, MotherBrdNum and ProcessorID.
            root.SelectSingleNode("CPUID").InnerText = m_SystemInfoSettings.CPUID;
            root.SelectSingleNode("OtherCPUIDs").InnerText = m_SystemInfoSettings.OtherCPUIDs;
            root.SelectSingleNode("BIOSNum").InnerText = m_SystemInfoSettings.BIOSNum;
            root.SelectSingleNode("MotherBrdNum").InnerText = m_SystemInfoSettings.MotherBrdNum;
            root.SelectSingleNode("ProcessorID").InnerText = m_SystemInfoSettings.ProcessorID;
            pDoc.Save(m_SystemInfoXmlFile);
        }

        #region ISettings Members

        /// <summary>
        /// ISettings entry point, also called by RestoreSettings after the default file is
        /// rewritten.
        /// </summary>
        public void ReadSettings()
        {
            ReadLoadSettingXmlFile();
        }

        public void SaveSettings()
        {
          
        }

        /// <summary>
        /// Clears the shared static path first, so later static saves find no file, then releases
        /// the base state and UI.
        /// </summary>
        public void Exit()
        {
            m_SystemInfoXmlFile = null;

            Delete();
        }
        #endregion
    }
    #endregion

}
