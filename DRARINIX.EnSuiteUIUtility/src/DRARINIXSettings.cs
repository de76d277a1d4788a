/*
 * Keeps user profile and proxy settings in an XML file in the user's roaming application data
 * folder, and exposes them as static fields that the whole process shares. GetUICFGpath finds that
 * file and, on first use, creates the folder and writes the file from an embedded template; every
 * read and save goes through it. Each ReadSettings loads the file and copies element text into its
 * fields, and each SaveSettings writes the fields back into elements that must already exist, or
 * the lookup returns null and InnerText throws. Reading can also write: the profile gains a
 * PCIdentifier and the proxy settings gain UseWindowsAuthentication, and both are saved at once.
 * Calling ReadSettings before SaveSettings keeps any field the caller did not change at its stored
 * value.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    using System;
    using System.Xml;
    using System.Windows.Forms;
    using System.IO;
    using System.Reflection;
    using System.Timers;

    /// <summary>
    /// DRARINIXSettings class contains two more classes those are drarinix profile settings and drarinix proxy settings
    /// </summary>
    public sealed class DRARINIXSettings
    {
        /// <summary>
        /// Returns the file's full path and, as a side effect, makes sure both folder and file
        /// exist, so every caller below can load it; any IO exception from creating them reaches
        /// the caller.
        /// </summary>
        public static string GetUICFGpath()
        {
            string configFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GeneralUtility.APPDATAFOLDER);

            // The folder must exist before CreateUICfgFile saves into it.
            if (!Directory.Exists(configFilePath))
                Directory.CreateDirectory(configFilePath);

            string uicfgFilePath = Path.Combine(configFilePath, "uicfg.xml");

            // An existing file is never replaced, so saved values persist; only a missing file is
            // reseeded with the template's defaults.
            if (!File.Exists(uicfgFilePath))
            {
                CreateUICfgFile(uicfgFilePath);
            }

            return uicfgFilePath;
        }

        /// <summary>
        /// Copies the embedded UICfgDetails.xml template to the given path; XmlDocument.Save
        /// overwrites any file already there.
        /// </summary>
        public static void CreateUICfgFile(string uicfgFilePath)
        {
            var xmlDoc = new XmlDocument();
            // GeneralUtility resolves the short name to this assembly's manifest resource name,
            // and the next line loads that resource as XML.
            string scriptResourceName = GeneralUtility.GetManifestResourceName(System.Reflection.Assembly.GetExecutingAssembly(), "UICfgDetails.xml");
            xmlDoc = GeneralUtility.GetXMLDocument(Assembly.GetExecutingAssembly(), scriptResourceName);
            xmlDoc.Save(uicfgFilePath);
        }

        /// <summary>
        /// Same settings as GeneralSettings.CommonSettings.
        /// </summary>
        public sealed class CommonSettings : GeneralSettings.CommonSettings
        {
        }

        /// <summary>
        /// Same values as GeneralSettings.UpdateState.
        /// </summary>
        public static class UpdateState
        {
            /// <summary>
            /// Constants that alias the GeneralSettings values, so either name compares equal.
            /// </summary>
            public const GeneralSettings.UpdateState FULLY_AUTO_UPDATE = GeneralSettings.UpdateState.FULLY_AUTO_UPDATE;
            public const GeneralSettings.UpdateState NOTIFY = GeneralSettings.UpdateState.NOTIFY;
            public const GeneralSettings.UpdateState SKIP_UPDATE = GeneralSettings.UpdateState.SKIP_UPDATE;
        }

        /// <summary>
        /// Each static field mirrors one child of the Profile_Settings element.
        /// </summary>
        public sealed class ProfileSettings
        {
            public static string userName;
            public static string userEmail;
            public static string userCompanyName;
            public static string userAddress1;
            public static string userAddress2;
            public static string userAddress3;
            public static string userPhoneNumber;
            public static string userComputerName;
            public static void ReadSettings()
			{	
                // Every GetUICFGpath call in this method repeats the folder and file checks.
                if (!File.Exists(GetUICFGpath()))
                    return;

                // Create an XmlDocumentObject
                XmlDocument xmlDoc = new XmlDocument();           

                // Load the XML file into the object.
                xmlDoc.Load(GetUICFGpath());

                // Get the document root element.
                XmlElement Rnode = xmlDoc.DocumentElement;

                // Get the resource node in the document.
                userName = Rnode.SelectSingleNode("Profile_Settings/Name").InnerText;
                // Each of these lookups assumes its element exists; a missing one yields null and
                // InnerText throws NullReferenceException.
                userEmail = Rnode.SelectSingleNode("Profile_Settings/Email").InnerText;
                userCompanyName = Rnode.SelectSingleNode("Profile_Settings/CompanyName").InnerText;
                userAddress1 = Rnode.SelectSingleNode("Profile_Settings/CompanyAddress1").InnerText;
                userAddress2 = Rnode.SelectSingleNode("Profile_Settings/CompanyAddress2").InnerText;
                userAddress3 = Rnode.SelectSingleNode("Profile_Settings/CompanyAddress3").InnerText;
                userPhoneNumber = Rnode.SelectSingleNode("Profile_Settings/PhoneNumber").InnerText;
                // PCIdentifier is optional in the file; when absent it is added under
                // Profile_Settings.
                XmlNode newPCIdentifier = Rnode.SelectSingleNode("Profile_Settings/PCIdentifier");
                if (newPCIdentifier == null)
                {
                    // An empty namespace URI makes an element with no namespace, which matches the
                    // unprefixed XPath used above.
                    newPCIdentifier = xmlDoc.CreateNode(XmlNodeType.Element, "PCIdentifier", "");
                    newPCIdentifier.InnerText = Environment.MachineName;
                    Rnode.SelectSingleNode("Profile_Settings").AppendChild(newPCIdentifier);
                    // Saved at once so the first machine name sticks; a file written on machine A
                    // and later read on machine B still gives userComputerName A.
                    xmlDoc.Save(GetUICFGpath());
                    userComputerName = newPCIdentifier.InnerText;
                }
                else
                {
                    // An empty element is treated like a missing one, but the existing element is
                    // filled rather than a second one added.
                    if (newPCIdentifier.InnerText == "")
                    {
                        newPCIdentifier.InnerText = Environment.MachineName;
                        xmlDoc.Save(GetUICFGpath());
                    }
                    userComputerName = newPCIdentifier.InnerText;

                }
               

            }

            /// <summary>
            /// Fills the machine identity when the profile holds none.
            /// </summary>
            public static void SystemInformationSettings()
            {
                // Fallback for when ReadSettings has not set the name, for example when it
                // returned early or was never called.
                if (string.IsNullOrEmpty(userComputerName))
                    userComputerName = Environment.MachineName;
            }

            /// <summary>
            /// Writes back only the seven text fields; PCIdentifier is not written, so changes to
            /// userComputerName are not saved here.
            /// </summary>
            public static void SaveSettings()
			{	
                // Create an XmlDocumentObject
                XmlDocument xmlDoc = new XmlDocument();           

                // Load the XML file into the object.
                xmlDoc.Load(GetUICFGpath());

                // Get the document root element.
                XmlElement Rnode = xmlDoc.DocumentElement;

                // Get the resource node in the document.
                Rnode.SelectSingleNode("Profile_Settings/Name").InnerText= userName;
                Rnode.SelectSingleNode("Profile_Settings/Email").InnerText= userEmail;
                Rnode.SelectSingleNode("Profile_Settings/CompanyName").InnerText=userCompanyName;
                Rnode.SelectSingleNode("Profile_Settings/CompanyAddress1").InnerText=userAddress1 ;
                Rnode.SelectSingleNode("Profile_Settings/CompanyAddress2").InnerText=userAddress2;
                Rnode.SelectSingleNode("Profile_Settings/CompanyAddress3").InnerText=userAddress3;
                Rnode.SelectSingleNode("Profile_Settings/PhoneNumber").InnerText=userPhoneNumber;
                // Save the document to a file.
                xmlDoc.Save(GetUICFGpath());


			}     
        }

        public sealed class ProxySettings
        {
            /// <summary>
            /// IsProxyServer and UseWindowsAuth are stored in the file as the strings Yes and No.
            /// </summary>
            public static bool IsProxyServer;
            public static string ProxyAddress;
            public static string Proxyport;
            public static string ProxyUserName;
            public static string ProxyPassword;
            public static string ProxyDomain;
            public static bool UseWindowsAuth;


            public static void ReadSettings()
            {

                string uiConfigFilePath = GetUICFGpath();
                if (File.Exists(uiConfigFilePath))
                {
                    // Create an XmlDocumentObject.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(uiConfigFilePath);

                    // Get the document root element.
                    XmlElement Rnode = xmlDoc.DocumentElement;

                    //Create the child element if it is missing and add it to the proxy settings node
                    XmlNode nodeWindowsAuthentication = Rnode.SelectSingleNode("Proxy_Settings/UseWindowsAuthentication");
                    // If the element is missing it is created with No; this requires a
                    // Proxy_Settings element, or AppendChild is called on null.
                    if (nodeWindowsAuthentication == null)
                    {
                        //create new node
                        XmlNode proxySettings = Rnode.SelectSingleNode("Proxy_Settings");
                        nodeWindowsAuthentication = xmlDoc.CreateNode(XmlNodeType.Element, "UseWindowsAuthentication", "");
                        nodeWindowsAuthentication.InnerText = "No";
                        proxySettings.AppendChild(nodeWindowsAuthentication);
                        // The branches below set UseWindowsAuth again in both cases.
                        UseWindowsAuth = false;
                    }

                    // The address, port, credential and domain fields are read with the proxy on or off,
                    // so stored values survive a later save while the proxy is off.
                    ProxyAddress = Rnode.SelectSingleNode("Proxy_Settings/ProxyAddress").InnerText;
                    Proxyport = Rnode.SelectSingleNode("Proxy_Settings/ProxyPort").InnerText;
                    ProxyUserName = Rnode.SelectSingleNode("Proxy_Settings/ProxyUserName").InnerText;
                    ProxyPassword = Rnode.SelectSingleNode("Proxy_Settings/ProxyPassword").InnerText;
                    ProxyDomain = Rnode.SelectSingleNode("Proxy_Settings/ProxyDomain").InnerText;

                    // Get the resource node in the document.
                    if (Rnode.SelectSingleNode("Proxy_Settings/IsProxyServer").InnerText.Equals("No"))
                    {
                        IsProxyServer = false;
                        // Windows authentication is forced off while the proxy is off, though the
                        // stored value is left alone; a later SaveSettings then writes No over a
                        // stored Yes.
                        UseWindowsAuth = false;
                    }
                    else
                    {
                        IsProxyServer = true;
                        // Never null here, because the element either existed or was appended
                        // above.
                        nodeWindowsAuthentication = Rnode.SelectSingleNode("Proxy_Settings/UseWindowsAuthentication");
                        // Only an exact Yes turns Windows authentication on; any other text means
                        // off.
                        if (nodeWindowsAuthentication.InnerText.Equals("Yes"))
                        {
                            UseWindowsAuth = true;
                        }
                        else
                        {
                            UseWindowsAuth = false;
                        }
                    }

                    // Saved every time so an element added above persists; the file is rewritten
                    // even when nothing changed.
                    xmlDoc.Save(uiConfigFilePath);
                }
            }

            /// <summary>
            /// Writes the fields back in the same Yes and No form that ReadSettings parses.
            /// </summary>
            public static void SaveSettings()
            {


                // Create an XmlDocumentObject.
                XmlDocument xmlDoc = new XmlDocument();

                // Load the XML file into the object.
                xmlDoc.Load(DRARINIXSettings.GetUICFGpath());

                // Get the document root element.
                XmlElement Rnode = xmlDoc.DocumentElement;

                //Update the elements.
                XmlNode nodeProxySettings = Rnode.SelectSingleNode("Proxy_Settings/IsProxyServer");
                if (!IsProxyServer)
                {
                    nodeProxySettings.InnerText = "No";
                }
                else
                {
                    nodeProxySettings.InnerText = "Yes";
                }

                Rnode.SelectSingleNode("Proxy_Settings/ProxyAddress").InnerText = ProxyAddress;
                Rnode.SelectSingleNode("Proxy_Settings/ProxyPort").InnerText = Proxyport;
                Rnode.SelectSingleNode("Proxy_Settings/ProxyUserName").InnerText = ProxyUserName;
                Rnode.SelectSingleNode("Proxy_Settings/ProxyPassword").InnerText = ProxyPassword;
                Rnode.SelectSingleNode("Proxy_Settings/ProxyDomain").InnerText = ProxyDomain;

                // The UseWindowsAuthentication element must already exist; ReadSettings adds it,
                // so calling this without a prior read on a file lacking it throws.
                nodeProxySettings = Rnode.SelectSingleNode("Proxy_Settings/UseWindowsAuthentication");
                if (!UseWindowsAuth)
                {
                    nodeProxySettings.InnerText = "No";
                }
                else
                {
                    nodeProxySettings.InnerText = "Yes";
                }
                // Save the document to a file.
                xmlDoc.Save(DRARINIXSettings.GetUICFGpath());


            }
        }
    }
}
