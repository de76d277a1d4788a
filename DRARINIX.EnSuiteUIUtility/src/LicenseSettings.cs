/*
 * Keeps license-related preferences in an XML file and mirrors them in the static m_LicSettings
 * structure. These are the selected license type, the LastLogin and LastPwd texts, and a
 * notification flag with its date. The constructor fixes the file path. ReadSettings fills the
 * structure from the file, creating the file or repairing missing nodes as it goes, and
 * SaveSettings writes the structure back into nodes already in the file. The path and the
 * structure are static, so every instance and caller share one copy, and the most recently
 * constructed instance decides which file is used.
 */
using System;
using System.Xml;
using System.IO;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// This class is used to get Application settings
    /// </summary>
    public sealed class LicenseSettings : SettingsBase, ISettings
    {       
        /// <summary>
        /// Static, so all instances share it: each constructor call overwrites it and Exit sets it
        /// back to null.
        /// </summary>
        private static string m_LicsettingXmlFile = null; //string file License Settings
        /// <summary>
        /// Public static struct that other code reads and writes in place; because it is a value
        /// type, copying it into a local gives a detached copy whose changes SaveSettings never
        /// sees.
        /// </summary>
        public static LicenseSettings.StructLicSettings m_LicSettings; //Global Structure to be exposed
        
        /// <summary>
        /// Constructor
        /// </summary>
        public LicenseSettings(string strAppnName, ApplicationCategory appCategory,XmlNode pNode):base(strAppnName,appCategory, pNode)
        {           
            // The path comes from SettingsBase.GetSettingsFileWithPath, and assigning it here
            // replaces the path for every existing instance as well.
            m_LicsettingXmlFile = GetSettingsFileWithPath();  
        }        

        #region User Methods

       /// <summary>
       /// This method reads Limenses Settings xml file
       /// </summary>
        private void ReadLicSettingsXmlFile()
        {
            // A missing file is not an error: the else branch builds a fresh default file with
            // CreateLicSettingsXML instead of reading.
            if (File.Exists(m_LicsettingXmlFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_LicsettingXmlFile);

                XmlElement rootElement = doc.DocumentElement;
                
                // Each top-level node follows the same pattern. A present, non-empty node is
                // copied into the structure, and an empty node yields a default without touching
                // the file. A missing node is created with that default and the file is saved at
                // once, so one read can save the file several times.
                XmlNode nodeTySel = rootElement.SelectSingleNode("LicenseTypeSelected");
                if (nodeTySel != null)
                {
                    if (!(nodeTySel.InnerText.Equals("")))
                    {
                        // int.Parse throws FormatException for text such as abc, which ends the
                        // read and leaves every later field at its previous value.
                        m_LicSettings.licensetype.LicTypeSelected = int.Parse(nodeTySel.InnerText.ToString());
                    }
                    else // XML Value not present or is 0 tone in this call
                    {
                        m_LicSettings.licensetype.LicTypeSelected = 0;
                    }

                }
                else // XML Value not present or is 0 tone in this call
                {
                    GeneralUtility.CreateNode(doc, rootElement, "LicenseTypeSelected", "0");
                    m_LicSettings.licensetype.LicTypeSelected = 0;
                    doc.Save(m_LicsettingXmlFile);
                }

                XmlNode nodeLogin = rootElement.SelectSingleNode("LastLogin");
                if (nodeLogin != null)
                {
                    if (!(nodeLogin.InnerText.Equals("")))
                    {
                        m_LicSettings.lastlogin.LastUser = nodeLogin.InnerText.ToString();
                    }
                    else // XML Value not present or is 0 tone in this call
                    {
                        m_LicSettings.lastlogin.LastUser = string.Empty;
                    }

                }
                else // XML Value not present or is 0 tone in this call
                {
                    GeneralUtility.CreateNode(doc, rootElement, "LastLogin", string.Empty);
                    m_LicSettings.lastlogin.LastUser = string.Empty;
                    doc.Save(m_LicsettingXmlFile);
                }

                XmlNode nodeLogPwd = rootElement.SelectSingleNode("LastPwd");
                if (nodeLogPwd != null)
                {
                    if (!(nodeLogPwd.InnerText.Equals("")))
                    {
                        m_LicSettings.lastpwd.RemPwd = nodeLogPwd.InnerText.ToString();
                    }
                    else // XML Value not present or is 0 tone in this call
                    {
                        m_LicSettings.lastpwd.RemPwd = string.Empty;
                    }
                }
                else // XML Value not present or is 0 tone in this call
                {
                    GeneralUtility.CreateNode(doc, rootElement, "LastPwd", string.Empty);
                    m_LicSettings.lastpwd.RemPwd = string.Empty;
                    doc.Save(m_LicsettingXmlFile);
                }

                // Status and LastUpdatedDate under Notification together decide NotifyStatus. It
                // is stored as the string true or false, which SaveLicSettingsXmlFile later passes
                // to Convert.ToBoolean.
                XmlNode nodeNotification = rootElement.SelectSingleNode("Notification");

                if (nodeNotification != null)
                {
                    XmlNode nodeNotificationStatus = rootElement.SelectSingleNode("Notification/Status");
                    XmlNode nodeLUDate = rootElement.SelectSingleNode("Notification/LastUpdatedDate");

                    if (nodeNotificationStatus != null)
                    {
                        // The comparison ignores case, so Yes, YES and yes all turn notification
                        // on; in that branch LastUpdatedDate is not read and LUDate keeps its
                        // previous value.
                        if ((nodeNotificationStatus.InnerText.ToLower().ToString()) == "yes")
                        {
                            m_LicSettings.Notification.NotifyStatus = "true";
                        }
                        else if (nodeLUDate != null)
                        {
                            if (nodeLUDate.InnerText != "")
                            {
                                DateTime today = System.DateTime.Today;

                                m_LicSettings.lastupdatedate.LUDate = nodeLUDate.InnerText;
                              
                                // Convert.ToDateTime parses with the current culture, so the
                                // stored text must be in a form that culture accepts, such as the
                                // output of DateTime.ToString on the same machine.
                                DateTime nlogopenDate = System.Convert.ToDateTime(nodeLUDate.InnerText);
                                DateTime testPlus30Days = nlogopenDate.AddDays(30);
                                // Notification turns on only when more than 30 days have passed: a
                                // date 40 days ago plus 30 lands 10 days before today and gives
                                // true, while a date exactly 30 days ago equals today, CompareTo
                                // returns 0 and gives false.
                                if (testPlus30Days.CompareTo(today) < 0)
                                {
                                    m_LicSettings.Notification.NotifyStatus = "true";
                                }
                                else
                                {
                                    m_LicSettings.Notification.NotifyStatus = "false";
                                }
                            }
                            else // XML Value not present or is 0 tone in this call
                            {
                                // An empty date counts as overdue; LUDate becomes today's date in
                                // memory only and reaches the file on the next SaveSettings.
                                m_LicSettings.Notification.NotifyStatus = "true";
                                m_LicSettings.lastupdatedate.LUDate = System.DateTime.Today.ToString();
                            }
                        }
                        else // XML Value not present or is 0 tone in this call
                        {
                            DateTime today = System.DateTime.Today;
                            // The missing date node is added with today's date and the file saved,
                            // but LUDate in the structure is not assigned in this branch.
                            GeneralUtility.CreateNode(doc, nodeNotification, "LastUpdatedDate", today.ToString());
                            m_LicSettings.Notification.NotifyStatus = "true";
                            doc.Save(m_LicsettingXmlFile);
                        }
                    }
                    else
                    {
                        // A missing Status is created as Yes, which matches the NotifyStatus of
                        // true set next.
                        GeneralUtility.CreateNode(doc, nodeNotification, "Status", "Yes");
                        m_LicSettings.Notification.NotifyStatus = "true";
                        doc.Save(m_LicsettingXmlFile);
                    }
                }
                else // XML Value not present or is 0 tone in this call
                {
                    // Only the empty Notification element is added here, with no Status or
                    // LastUpdatedDate children.
                    CreateParentNode(doc, rootElement, "Notification");
                    m_LicSettings.Notification.NotifyStatus = "true";

                    doc.Save(m_LicsettingXmlFile);
                }
            }
            else
            {
                CreateLicSettingsXML();
            }
        }

        /// <summary>
        /// This menthod saves the settings to xml file
        /// </summary>
        private void SaveLicSettingsXmlFile()
        {
            // Does nothing when the file is absent. Each node below is dereferenced without a null
            // check, so all of them must already be in the file.
            if (File.Exists(m_LicsettingXmlFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_LicsettingXmlFile);
                XmlElement rootElement = doc.DocumentElement;

                XmlNode nodeTySel;
                nodeTySel         = rootElement.SelectSingleNode("LicenseTypeSelected");
                nodeTySel.InnerText = m_LicSettings.licensetype.LicTypeSelected.ToString();

                XmlNode nodeLogin;
                nodeLogin         = rootElement.SelectSingleNode("LastLogin");
                nodeLogin.InnerText = m_LicSettings.lastlogin.LastUser;

                XmlNode nodeLogPwd;
                nodeLogPwd = rootElement.SelectSingleNode("LastPwd");
                nodeLogPwd.InnerText = m_LicSettings.lastpwd.RemPwd;

                //Notification LastUpdatedDate under Notification
                XmlNode nodeStatus;
                nodeStatus = rootElement.SelectSingleNode("Notification/Status");
                // Convert.ToBoolean accepts true or false in any case and maps a null string to
                // false; any other text throws FormatException before anything is saved.
                if (System.Convert.ToBoolean(m_LicSettings.Notification.NotifyStatus) == true)
                {
                    nodeStatus.InnerText = "Yes";
                }
                else
                {
                    nodeStatus.InnerText = "No";
                }

                XmlNode nodeLUDate;
                nodeLUDate = rootElement.SelectSingleNode("Notification/LastUpdatedDate");
                // An empty LUDate leaves the date stored in the file unchanged.
                if (m_LicSettings.lastupdatedate.LUDate != "")
                {
                    nodeLUDate.InnerText = m_LicSettings.lastupdatedate.LUDate;
                }

                doc.Save(m_LicsettingXmlFile);               
            }           
        }

        /// <summary>
        /// This method creates a child element with the given name under the parent node
        /// </summary>
        private  static XmlNode CreateParentNode(XmlDocument mainDoc, XmlNode ParentNode, string nodeName)
        {
            XmlElement Node0;

            Node0 = mainDoc.CreateElement(nodeName);

            return ParentNode.AppendChild(Node0);
        }

        /// <summary>
        /// This method creates LicenseSettings xml file 
        /// </summary>
        private void CreateLicSettingsXML()
        {            
            // Builds the default document in memory and saves it once at the end. It holds a
            // processing instruction, a LicenseSettings root with formatVersion 1.0,
            // LicenseTypeSelected, empty LastLogin and LastPwd, and a Notification block with
            // Status Yes and today's date.
            XmlDocument doc = new XmlDocument();

            XmlProcessingInstruction pi =
            doc.CreateProcessingInstruction("xml-stylesheet",
                                             "version=\"1.0\" \"encoding = \"utf-8\"");
            doc.AppendChild(pi);

                XmlElement root = doc.CreateElement("LicenseSettings");
                root.SetAttribute("formatVersion", "1.0");

                XmlNode rootNode = doc.AppendChild(root);
                XmlNode nodeTySel = doc.CreateNode("element", "LicenseTypeSelected", "1");

                XmlNode LicTySelectedNode = rootNode.AppendChild(nodeTySel);

                XmlNode NodeLastLogin = doc.CreateNode("element", "LastLogin", "");
                rootNode.AppendChild(NodeLastLogin);

                XmlNode NodeLastPwd = doc.CreateNode("element", "LastPwd", "");
                rootNode.AppendChild(NodeLastPwd);

                XmlNode NodeNotify = doc.CreateNode("element", "Notification", "");
                XmlNode NotifyNode = rootNode.AppendChild(NodeNotify);

                DateTime today = System.DateTime.Today;

                XmlNode status = doc.CreateNode("element", "Status", "");
                status.InnerText = "Yes";
                NotifyNode.AppendChild(status);

                XmlNode LastUpdatedDate = doc.CreateNode("element", "LastUpdatedDate", "");
                LastUpdatedDate.InnerText = System.Convert.ToString(today);
                NotifyNode.AppendChild(LastUpdatedDate);
               

                doc.Save(m_LicsettingXmlFile);
                 // Only NotifyStatus is set after the file is created; the other structure fields
                 // keep their earlier values, which are 0 and null if nothing has assigned them.
                 m_LicSettings.Notification.NotifyStatus="true";
        }        

        #region Interface Callouts

        //---------------------------------------------------------
        //Interface method
        //---------------------------------------------------------
        public void ReadSettings()
        {
            // All work happens in ReadLicSettingsXmlFile, using whatever path the last constructor
            // stored.
            ReadLicSettingsXmlFile();
        }

        //---------------------------------------------------------
        //Interface method
        //---------------------------------------------------------
        public void SaveSettings()
        {
            SaveLicSettingsXmlFile();            
        }
       
        //---------------------------------------------------------
        // method to exit when application closes
        //---------------------------------------------------------
        public void Exit()
        {
            // Clearing the shared path affects every instance, so a new instance must be
            // constructed before settings are read or saved again; Delete is inherited from
            // SettingsBase.
            m_LicsettingXmlFile = null;
            Delete();
        }

        /// <summary>
        /// Restore to default settings
        /// </summary>
        public void RestoreSettings()
        {

        }

        #endregion Interface Callouts

        #endregion

        #region Structures
        /// <summary>
        /// This is a struct define all the elements
        /// </summary>
        public struct StructLicSettings
        {                 	
            /// <summary>
            /// Each setting sits in its own one-field struct, so access reads as
            /// m_LicSettings.licensetype.LicTypeSelected.
            /// </summary>
            public LicenseTypeSelected licensetype;
            public LastLogin lastlogin;
            public LastPwd lastpwd;  
            /// <summary>
            /// Holds the strings true or false rather than a bool, because it is filled from Yes/No
            /// text and converted back only when saving.
            /// </summary>
            public Status Notification;
            public LastUpdatedDate lastupdatedate;
        }

        //This Struct will keeps track of Licensing Products User Selection
        public struct LicenseTypeSelected
        {
            public int     LicTypeSelected;
        }
     

        public struct LastLogin
        {
            public string LastUser;           
        }
        
        public struct LastPwd
        {
            public string RemPwd;           
        }
        public struct Status
        {
            public string NotifyStatus;
        }

        public struct LastUpdatedDate
        {
            /// <summary>
            /// The date is kept as text in the format DateTime.ToString produced, not as a
            /// DateTime.
            /// </summary>
            public string LUDate;
        }

        #endregion
    }
}
