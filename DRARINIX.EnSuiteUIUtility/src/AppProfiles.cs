/*
 * Answers toolbar and feature questions for the UI by reading three kinds of XML: an
 * application-profile document (an embedded resource, or AppProfiles.xml in the startup folder),
 * an optional UserDefProfiles.xml in the same folder, and feature definitions that the nested
 * EsFeatureXmlClass merges into one map keyed by feature ID. One shared instance is built through
 * CreateAppProfileObj and fetched with GetAppProfileObj, so CreateAppProfileObj must run first or
 * GetAppProfileObj yields null. Document-toolbar queries filter DOCUMENT elements by the static
 * ActiveDocType, and application-toolbar queries filter PROFILE elements by the static
 * ActiveProfile, so both should be set before those calls. Profile lookups read the built-in
 * document before the user document, and feature properties such as names, icons and assembly
 * details are then resolved by ID through the feature map.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Loads and extracts information from the xml providing application profile information and feature information.
    /// </summary>
    public sealed class AppProfiles
    {
        /// <summary>
        /// Icon size. 
        /// </summary>
        public enum ICONSIZE
        {
            SIZE16 = 0,
            SIZE24
        }
      
        /// <summary>
        /// Location of the iamge file.
        /// </summary>
        public enum LOADICON
        {
             APPLICATION = 0,
            DISC,
            INFRASTRUCTURE,
            APPLICATION_RESOURCE,
            UNDEFINED
        }

        #region "Declarations and Constructor"


        /// <summary>
        /// XmlDocument object
        /// </summary>
        private XmlDocument profileXmlDoc;
        /// <summary>
        /// XmlDocument object
        /// </summary>
        private XmlDocument userDefProfileXmlDoc;

        /// <summary>
        /// Holds the FEATURE nodes read from the requested features file and the optional
        /// UserDefFeatures.xml, keyed by ID; the feature-property getters in this class forward to
        /// it.
        /// </summary>
        private EsFeatureXmlClass esFeatureXml;

        /// <summary>
        /// Static, so the active profile name is shared by every instance, including one that
        /// replaces the singleton through bCreateNew. It starts as the empty string and is compared
        /// with PROFILE attribute values by the application-toolbar helpers.
        /// </summary>
        private static string m_sActiveProfile = String.Empty;

        /// <summary>
        /// Static active document type, 0 until set. Helpers compare its decimal ToString form with
        /// the DOCUMENT Type attribute text, so a Type written as "03" never matches a value of 3.
        /// </summary>
        private static short m_uActiveDocument;


        /// <summary>
        /// Active Profile. 
        /// </summary>
        public string ActiveProfile
        {
            // Instance accessors over static storage: a fresh instance reads whatever an earlier
            // instance set, and a set through any instance affects them all.
            get { return AppProfiles.m_sActiveProfile; }
            set { AppProfiles.m_sActiveProfile = value; }
        }

        /// <summary>
        /// Active Document type. 
        /// </summary>
        public short ActiveDocType
        {
            get { return AppProfiles.m_uActiveDocument; }
            set { AppProfiles.m_uActiveDocument = value; }
        }
        /// <summary>
        /// Constructor. Inializes the xmldocument object.
        /// </summary>
        /// <param name="CallingAssembly">The assembly calling this functionality</param>
        /// <param name="appProfileFileName">Application profile file name</param>
        /// <param name="appFeaturesFileName">Features file name</param>
        private AppProfiles(Assembly CallingAssembly, string appProfileFileName, string appFeaturesFileName)
        {
            // Asks GeneralUtility for the manifest resource in the calling assembly matching
            // appProfileFileName; a null result sends loading to the startup folder instead.
            string AppProfilePath = GeneralUtility.GetManifestResourceName(CallingAssembly, appProfileFileName);
            if (AppProfilePath == null)
            {
                profileXmlDoc = new XmlDocument();
                // The fallback reads the file named AppProfiles.xml in Application.StartupPath;
                // XmlDocument.Load throws if that file is missing or malformed, so construction
                // fails instead of leaving profileXmlDoc empty.
                string AppProfilePath_new = Application.StartupPath + @"\" + "AppProfiles.xml";
                profileXmlDoc.Load(AppProfilePath_new);
            }
            else
            {
                // Load xmlt xml document.
                profileXmlDoc = GeneralUtility.GetXMLDocument(CallingAssembly, AppProfilePath);
            }

            // Load user defined application profiles from the application folder
            string user_profile_path_AppData = Application.StartupPath + @"\" + "UserDefProfiles.xml";
            // The user profile file is optional: when absent, userDefProfileXmlDoc stays null and
            // every helper that receives it skips it through its own null check.
            if (File.Exists(user_profile_path_AppData))
            {
                userDefProfileXmlDoc = new XmlDocument();
                userDefProfileXmlDoc.Load(user_profile_path_AppData);
            }
            // Feature definitions load last; if EsFeatureXmlClass throws, for example on a
            // repeated feature ID, construction fails and CreateAppProfileObj never assigns the
            // new object, leaving any previous singleton in place.
            esFeatureXml = new EsFeatureXmlClass(CallingAssembly, appFeaturesFileName);
        }

        /// <summary>
        /// Reset and Create appliccation profile object on loading any new application profile xml file.
        /// </summary>
        /// <param name="CallingAssembly">The assembly calling this functionality</param>
        /// <param name="appProfileFileName">Application profile file name</param>
        /// <param name="appFeaturesFileName">Features file name</param>
        /// <returns>AppProfiles</returns>
        public static AppProfiles CreateAppProfileObj(Assembly CallingAssembly, string appProfileFileName, string appFeaturesFileName, bool bCreateNew = false)
        {
            // Returns the cached instance unless none exists or bCreateNew is true; with
            // bCreateNew the files are read again and the old instance is dropped, though
            // ActiveProfile and ActiveDocType survive because they are static. A later call with
            // different file names and bCreateNew false returns the existing instance unchanged.
            if (appProfilesObj == null || bCreateNew)
            {
                appProfilesObj = new AppProfiles(CallingAssembly, appProfileFileName, appFeaturesFileName);
            }
            return appProfilesObj;
        }

        /// <summary>
        /// Get application profile object.
        /// </summary>
        public static AppProfiles GetAppProfileObj()
        {
            // Returns null until CreateAppProfileObj has succeeded once.
            return appProfilesObj;
        }

        /// <summary>
        /// Custom reference object. 
        /// </summary>
        private static AppProfiles appProfilesObj = null;


        #endregion

        #region "Toolbar Profile"

        /// <summary>
        /// Gets a list of application profiles.
        /// </summary>
        public ArrayList GetApplicationProfiles()
        {
            // Names from the built-in document come first, then user-defined ones; duplicates are
            // kept, so a name present in both files appears twice.
            ArrayList profileList = new ArrayList();
            GetXmlApplicationProfiles(this.profileXmlDoc, ref profileList);
            GetXmlApplicationProfiles(this.userDefProfileXmlDoc, ref profileList);
            return profileList;
        }

        /// <summary>
        /// Helper function to get a list of application profiles.
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="ProfileList"></param>
        private static void GetXmlApplicationProfiles(XmlDocument xmlDocument, ref ArrayList ProfileList)
        {
            if (xmlDocument != null)
            {
                // Absolute XPath evaluated from the document root, so only PROFILE elements
                // directly under an APPLICATION root are found; a document with another root
                // element yields nothing.
                string strXpath = "/APPLICATION/PROFILE";
                XmlNodeList profileList = xmlDocument.DocumentElement.SelectNodes(strXpath);
                foreach (XmlNode node in profileList)
                {
                    // Attributes are scanned by name, so a PROFILE without a Name attribute adds
                    // nothing to the list.
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        if (node.Attributes[i].Name == "Name")
                        {
                            ProfileList.Add(node.Attributes[i].Value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets a list of toolbars. 
        /// </summary>
        /// <returns>Toolbars list</returns>
        public List<KeyValuePair<string, string>> GetDocumentToolbars()
        {
            // With AllTools false only the DOCUMENT whose Type equals ActiveDocType contributes;
            // the result holds (Name, TabName) pairs, and a pair already present is not added
            // again.
            List<KeyValuePair<string, string>> toolbars = new List<KeyValuePair<string, string>>();
            bool AllTools = false;
            // The built-in file is read first, so its pairs keep their place in the list when the
            // user file repeats them.
            GetXmlDocumentToolbars(profileXmlDoc, ref toolbars, AllTools);
            GetXmlDocumentToolbars(userDefProfileXmlDoc, ref toolbars, AllTools);
            return toolbars;
        }

        /// <summary>
        /// Same as GetDocumentToolbars but with AllTools true, so toolbars from every DOCUMENT that
        /// has at least one attribute are collected whatever its Type, still subject to the Key
        /// filter and deduplicated as pairs.
        /// </summary>
        public List<KeyValuePair<string, string>> GetAllDocumentToolbars()
        {
            List<KeyValuePair<string, string>> toolbars = new List<KeyValuePair<string, string>>();
            bool AllTools = true;
            GetXmlDocumentToolbars(profileXmlDoc, ref toolbars, AllTools);
            GetXmlDocumentToolbars(userDefProfileXmlDoc, ref toolbars, AllTools);
            return toolbars;
        }

        /// <summary>
        /// Lists, as Int16 values, the Type of each DOCUMENT in the built-in profile file whose
        /// toolbars hold a FEATURE ID equal to ID; the user file and ActiveDocType play no part.
        /// IDs compare as text, so "12" does not match "012". A type is added once per matching
        /// FEATURE, so a DOCUMENT with Type="3" holding ID 12 in two toolbars gives [3, 3] for ID
        /// "12".
        /// </summary>
        public ArrayList GetFeatureDocumentType(string ID)
        {
            ArrayList toolbars = new ArrayList();
            if (profileXmlDoc != null)
            {
                string strXpath = "/APPLICATION/PROFILE/DOCUMENT";
                XmlNodeList profileList = profileXmlDoc.DocumentElement.SelectNodes(strXpath);
                foreach (XmlNode node in profileList)
                {
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        // Only the Type attribute's value is converted to Int16 whenever a
                        // FEATURE ID matches. A non-numeric Type throws a FormatException.
                        XmlNodeList FeatureList = node.SelectNodes("TOOLBAR/FEATURE/ID");
                        foreach (XmlNode SubNode in FeatureList)
                        {
                            if (SubNode.InnerText == ID && node.Attributes[i].Name == "Type")
                                toolbars.Add(Convert.ToInt16(node.Attributes[i].Value));
                        }
                    }
                }
            }
            return toolbars;
        }

        /// <summary>
        /// Helper function. 
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="toolbarsList"></param>
        /// <param name="AllTools"></param>
        private void GetXmlDocumentToolbars(XmlDocument xmlDocument, ref List<KeyValuePair<string, string>> toolbarsList, bool AllTools)
        {
            // Shared by both document-toolbar getters. The caller's list is passed by ref but only
            // appended to, never replaced.
            if (xmlDocument != null)
            {
                string strXpath = "/APPLICATION/PROFILE/DOCUMENT";
                XmlNodeList profileList = xmlDocument.DocumentElement.SelectNodes(strXpath);
                foreach (XmlNode DocNode in profileList)
                {
                    for (int i = 0; i < DocNode.Attributes.Count; i++)
                    {
                        // The test runs once per attribute of the DOCUMENT. With AllTools true it
                        // passes for each of them, so a DOCUMENT with Type and Name attributes
                        // walks its toolbars twice, and the Contains check below keeps the pairs
                        // unique. A DOCUMENT with no attributes is never visited.
                        if ((DocNode.Attributes[i].Name == "Type" && DocNode.Attributes[i].Value == this.ActiveDocType.ToString()) || AllTools)
                        {
                            XmlNodeList toolbars = DocNode.SelectNodes("TOOLBAR");
                            for (int j = 0; j < toolbars.Count; j++)
                            {
                                // The CAD settings value that a toolbar's Key attribute must equal
                                // for a keyed toolbar to be kept; it is read again for each
                                // toolbar.
                                string key = CADSettings.m_CADSettings.m_ToolbarsBase;
                                {
                                    if (toolbars[j].Attributes["Key"] != null)
                                    {
                                        // A keyed toolbar is kept only when the base is non-empty
                                        // and equals its Key exactly; with an empty or null base
                                        // every keyed toolbar is dropped. Example: base "A" keeps
                                        // Key="A" and drops Key="B".
                                        if (!String.IsNullOrEmpty(key) && toolbars[j].Attributes["Key"].Value == key)
                                        {
                                            // Both Name and TabName attributes are expected on the
                                            // toolbar; the pair stores Name as key and TabName as
                                            // value.
                                            if (toolbars[j].Attributes["Name"].Name != null && toolbars[j].Attributes["TabName"].Name != null)
                                            {
                                                KeyValuePair<string, string> keypair = new KeyValuePair<string, string>(toolbars[j].Attributes["Name"].Value, toolbars[j].Attributes["TabName"].Value);
                                                // KeyValuePair equality compares both parts, so the
                                                // same Name with a different TabName is stored as a
                                                // second entry.
                                                if (toolbarsList.Contains(keypair) == false) toolbarsList.Add(keypair);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Toolbars without a Key attribute are kept for every base
                                        // value, including an empty one.
                                        if (toolbars[j].Attributes["Name"].Name != null && toolbars[j].Attributes["TabName"].Name != null)
                                        {
                                            KeyValuePair<string, string> keypair = new KeyValuePair<string, string>(toolbars[j].Attributes["Name"].Value, toolbars[j].Attributes["TabName"].Value);
                                            if (toolbarsList.Contains(keypair) == false) toolbarsList.Add(keypair);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the feature ids for a particular toolbar .
        /// </summary>
        /// <param name="toolbarName">Name of the tool bar</param>
        /// <returns>ArrayList</returns>
        public ArrayList GetToolbarFeatureIDs(string toolbarName)
        {
            // Returns the ID text of each FEATURE in the named toolbar of the active document
            // type, from both profile files in file order; duplicates are kept and the IDs stay
            // strings.
            ArrayList featIDs = new ArrayList();
            // get features for the given toolbar             
            ArrayList toolbarFeatList = GetFeatureNodeList(toolbarName);
            foreach (XmlNodeList featureNodeList in toolbarFeatList)
            {
                XmlNode featNode = null;
                for (int count = 0; count < featureNodeList.Count; count++)
                {
                    // Each FEATURE is expected to carry an ID child element; only its inner text
                    // is kept.
                    featNode = featureNodeList[count].SelectSingleNode("ID");
                    featIDs.Add(featNode.InnerText);
                }
            }
            return featIDs;
        }

       /// <summary>
        /// Gets the feature ids for a particular toolbar .
        /// </summary>
        /// <param name="toolbarName">Name of the tool bar</param>
        /// <returns>ArrayList</returns>
        public ArrayList GetAllToolbarFeatureIDs(string toolbarName)
        {
            // Same as GetToolbarFeatureIDs but ignores the active document type. Because
            // GetXmlFeatureNodeList adds a toolbar's FEATURE list once per DOCUMENT attribute when
            // AllTools is true, a toolbar inside a DOCUMENT with two attributes yields each of its
            // IDs twice.
            ArrayList featIDs = new ArrayList();
            // get features for the given toolbar             
            ArrayList toolbarFeatList = GetAllFeatureNodeList(toolbarName);
            foreach (XmlNodeList featureNodeList in toolbarFeatList)
            {
                XmlNode featNode = null;
                for (int count = 0; count < featureNodeList.Count; count++)
                {
                    featNode = featureNodeList[count].SelectSingleNode("ID");
                    featIDs.Add(featNode.InnerText);
                }
            }
            return featIDs;
        }
        

        /// <summary>
        /// Returns feature ID.
        /// </summary>
        /// <param name="ToolName">Name of Tool</param>
        /// <returns>string</returns>
        public string GetFeatureID(string ToolName)
        {
            // Gets a list of toolbars. Toolbars list will contain a Keyvalue pair containing "Key" = "Toolbar Name" &
            // "Value" = "Toolbar Description/Caption"
            List<KeyValuePair<string, string>> toolbars = GetDocumentToolbars();
            // When neither the active document type nor the application has toolbars, the result
            // is empty at once.
            if (toolbars.Count == 0 && GetApplicationToolbars().Count == 0)
            {
                return string.Empty;
            }
            // Document toolbars are searched first in list order, so an ID found there wins over
            // one in an application toolbar; the first FEATURE whose name in the feature map
            // equals ToolName is returned.
            foreach (KeyValuePair<string, string> keyPair in toolbars)
            {
                ArrayList featureIDs = GetToolbarFeatureIDs(keyPair.Key);
                foreach (string featureID in featureIDs)
                {
                    // string.Compare is case-sensitive, so "Line" and "line" differ.
                    // Convert.ToInt32 throws FormatException for non-numeric ID text, and an ID
                    // missing from the feature map gives a null name, which matches no non-null
                    // ToolName.
                    if ((string.Compare(this.GetFeatureName(Convert.ToInt32(featureID)), ToolName) == 0))
                    {
                        return featureID;
                    }
                }
            }
            // get the application toolbars too
            List<KeyValuePair<string, string>> applicationToolbars = GetApplicationToolbars();
            // Only reached when the document toolbars gave no match; the combined check above
            // already returned when both lists were empty.
            if (applicationToolbars.Count == 0)
            {
                return string.Empty;
            }
            foreach (KeyValuePair<string, string> keyPair in applicationToolbars)
            {
                // Application tools come from toolbars of the PROFILE matching ActiveProfile,
                // deduplicated across both files.
                ArrayList featureIDs = GetApplicationTools(keyPair.Key);
                foreach (string featureID in featureIDs)
                {
                    if ((string.Compare(this.GetFeatureName(Convert.ToInt32(featureID)), ToolName) == 0))
                    {
                        return featureID;
                    }
                }
            }
            // The empty string, not null, signals that no toolbar holds a feature with that name.
            return string.Empty;
        }

        /// <summary>
        /// Function retrives the feature displayname.
        /// </summary>
        /// <param name="toolbarName">A toolbar with the feature</param>
        /// <param name="ID">Feature Id</param>
        public string GetFeatureDisplayName(string toolbarName, int ID)
        {
            // Prefers the NAME element inside the profile's FEATURE over DISPLAYNAME from the
            // feature map; the map is the fallback when no toolbar of that name exists, when the
            // matched FEATURE's NAME is empty, or when a matched toolbar has no FEATURE children.
            ArrayList featureList = new ArrayList();
            featureList = GetFeatureNodeList(toolbarName);
            if (featureList.Count == 0)
            {
                return esFeatureXml.GetFeatureDisplayName(ID);
            }
            // Each entry is the FEATURE list of one matching toolbar. A nonempty list lacking the
            // ID does not end the search; the next list is tried. Example: lists [10, 11] then
            // [12] with ID 12 return the NAME found in the second list.
            foreach (XmlNodeList node in featureList)
            {
                XmlNode displayNameNode = null;
                {
                    if (node != null && node.Count > 0)
                    {
                        for (int count=0; count<node.Count; count++)
                        {
                            // IDs compare as text against ID.ToString(), so an ID written as "007"
                            // never matches 7.
                            if (node[count].SelectSingleNode("ID").InnerText == ID.ToString())
                            {
                                displayNameNode = node[count].SelectSingleNode("NAME");
                                if (string.IsNullOrEmpty (displayNameNode.InnerText))
                                {
                                    return esFeatureXml.GetFeatureDisplayName(ID);
                                }
                                return displayNameNode.InnerText;
                            }
                        }
                    }
                    else
                    {
                        // An empty FEATURE list returns the fallback at once, even if a later
                        // toolbar of the same name holds the ID.
                        return esFeatureXml.GetFeatureDisplayName(ID);
                    }
                }
            }
            // Null, not the fallback, when every list was nonempty and none held the ID.
            return null;
        }


        #endregion

        #region "Features Profile"
        /// <summary>
        /// Gets the feature name from the features.xml file.
        /// </summary>
        /// <param name="ID">Feautre ID</param>
        /// <returns>string</returns>
        public string GetFeatureName(int ID)
        {
            // This and the following getters forward to esFeatureXml unchanged. For an ID not in
            // the feature map most return null; IsTreeFeatureTool returns false, IsLicensedFeature
            // true and GetIconLoadLocation UNDEFINED.
            return esFeatureXml.GetFeatureName(ID);
        }

        /// <summary>
        /// Returns Feature display name.
        /// </summary>
        /// <param name="ID">Unique Feature Id</param>
        /// <returns>string</returns>
        public string GetFeatureDisplayName(int ID)
        {
            // Unlike the overload that takes a toolbar name, this reads only DISPLAYNAME from the
            // feature map and ignores any NAME in the profile files.
            return esFeatureXml.GetFeatureDisplayName(ID);
        }

        /// <summary>
        /// Returns Feature description.
        /// </summary>
        /// <param name="ID">Feature Id.</param>
        /// <returns>string</returns>
        public string GetFeatureDescription(int ID)
        {
            return esFeatureXml.GetFeatureDescription(ID);
        }

        /// <summary>
        /// Gets the Icon from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <param name="IconSize">Size of Icon.</param>
        /// <returns>string</returns>
        public string GetIconOfSize(int ID, ICONSIZE iconSize)
        {
            // The enum name, SIZE16 or SIZE24, is the child element looked up under the feature's
            // ICON element.
            return esFeatureXml.GetIconOfSize(ID, iconSize);
        }


        /// <summary>
        /// Gets the Icon Image path type from the features.xml file.
        /// </summary>
        /// <returns>LOADICON</returns>
        public LOADICON GetIconLoadLocation(int ID)
        {
            return esFeatureXml.GetIconLoadLocation(ID);
        }

        /// <summary>
        /// Gets the Assembly Name from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetAssemblyName(int ID)
        {
            return esFeatureXml.GetAssemblyName(ID);
        }

        /// <summary>
        /// Gets the Assembly Dll for the Feature from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetAssemblyDll(int ID)
        {
            return esFeatureXml.GetAssemblyDll(ID);
        }

        /// <summary>
        /// Gets the IsTreeFeatureTool from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>bool</returns>
        public bool IsTreeFeatureTool(int ID)
        {
            return esFeatureXml.IsTreeFeatureTool(ID);
        }

        /// <summary>
        /// Gets the Button type from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetButtonType(int ID)
        {
            return esFeatureXml.GetButtonType(ID);
        }

        /// <summary>
        /// Gets the Help Url from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetHelpUrl(int ID)
        {
            return esFeatureXml.GetHelpUrl(ID);
        }

        /// <summary>
        /// Gets the Action Url from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetActionUrl(int ID)
        {
            return esFeatureXml.GetActionUrl(ID);
        }

        /// <summary>
        /// Gets the Button Short cut from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetButtonShortCut(int ID)
        {
            return esFeatureXml.GetButtonShortCut(ID);
        }

        /// <summary>
        /// Gets the Feature keywords from the features.xml file.
        /// </summary>
        /// <param name="ID">Feature ID</param>
        /// <returns>string</returns>
        public string GetFeatureKeywords(int ID)
        {
            return esFeatureXml.GetFeatureKeywords(ID);
        }

        /// <summary>
        /// Returns feature available on edition of this product.
        /// </summary>
        public string GetFeatureAvailability(int ID)
        {
            return esFeatureXml.GetFeatureAvailability(ID);
        }

        /// <summary>
        /// Checks if feature is licensed for the application.
        /// </summary>
        /// <returns>bool</returns>
        public bool IsLicensedFeature(int ID)
        {
            // True unless the feature's ISLICENSED_FEAT text is No in any letter case; unknown IDs
            // count as licensed.
            return esFeatureXml.IsLicensedFeature(ID);
        }
        #endregion

        #region "Helper Functions"


        /// <summary>
        /// Gets the feature makerpaks for the specified list.
        /// </summary>
        /// <param name="toolbarName">Name of the toolbar</param>
        private ArrayList GetFeatureNodeList(string toolbarName)
        {
            // Active-document variant: only toolbars in a DOCUMENT whose Type equals ActiveDocType
            // are matched. Returns one XmlNodeList per matching toolbar, built-in file first; an
            // empty ArrayList means no toolbar of that name exists for that type.
            if (profileXmlDoc != null)
            {
                bool AllTools = false;
                ArrayList featureNodeArrayList = new ArrayList();
                GetXmlFeatureNodeList(this.profileXmlDoc, ref featureNodeArrayList, toolbarName, AllTools);
                GetXmlFeatureNodeList(this.userDefProfileXmlDoc, ref featureNodeArrayList, toolbarName, AllTools);
                return featureNodeArrayList;
            }
            else
            {
                // Reached only when profileXmlDoc is null; a missing user file does not trigger
                // it.
                throw new Exception("AppProfile.xml document not found");
            }
        }


        /// <summary>
        /// Gets the feature makerpaks for the specified list.
        /// </summary>
        /// <param name="toolbarName">Name of the toolbar</param>
        private ArrayList GetAllFeatureNodeList(string toolbarName)
        {
            // Variant used by the All getters: AllTools lets every DOCUMENT that has attributes
            // match, whatever its Type.
            if (profileXmlDoc != null)
            {
                bool AllTools = true;
                ArrayList featureNodeArrayList = new ArrayList();
                GetXmlFeatureNodeList(this.profileXmlDoc, ref featureNodeArrayList, toolbarName, AllTools);
                GetXmlFeatureNodeList(this.userDefProfileXmlDoc, ref featureNodeArrayList, toolbarName, AllTools);
                return featureNodeArrayList;
            }
            else
            {
                throw new Exception("AppProfile.xml document not found");
            }
        }

  
        /// <summary>
        /// Private helper function to get the features from the appprofiles.
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="fearNodeArrList">ArrayList</param>
        /// <param name="toolbarName">Toolbar Name.</param>
        private void GetXmlFeatureNodeList(XmlDocument xmlDocument, ref ArrayList fearNodeArrList, string toolbarName, bool AllTools)
        {
            // Appends to fearNodeArrList; each entry is an XmlNodeList for one matching TOOLBAR
            // visit, and nothing is deduplicated.
            if (xmlDocument != null)
            {
                string strXpath = "/APPLICATION/PROFILE/DOCUMENT";
                XmlNodeList profileList = xmlDocument.DocumentElement.SelectNodes(strXpath);
                XmlNodeList Featurelist = null;
                foreach (XmlNode node in profileList)
                {
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        // With AllTools false only the Type attribute can pass; with AllTools true
                        // every attribute passes, so the toolbar scan repeats once per DOCUMENT
                        // attribute. Example: a DOCUMENT with Type="2" and Name="Part" adds each
                        // matching toolbar's FEATURE list twice.
                        if ((node.Attributes[i].Name == "Type" && node.Attributes[i].Value == this.ActiveDocType.ToString()) || AllTools)
                        {
                            XmlNodeList toolBarList = node.SelectNodes("TOOLBAR");
                            for (int j = 0; j < toolBarList.Count; j++)
                            {
                                // k holds the attribute count; the loop stops at the first Name
                                // attribute equal to toolbarName, so one pass adds a toolbar at
                                // most once. Toolbar names compare case-sensitively.
                                for (int k = toolBarList[j].Attributes.Count, l = 0; l < k; l++)
                                {
                                    if (toolBarList[j].Attributes[l].Name == "Name" && toolBarList[j].Attributes[l].Value == toolbarName)
                                    {
                                        Featurelist = toolBarList[j].SelectNodes("FEATURE");
                                        // The XmlNodeList itself is stored, not the IDs; callers
                                        // read the ID or NAME children later.
                                        fearNodeArrList.Add(Featurelist);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region "Application Profile"

        /// <summary>
        /// Gets the list of toolbars oa an application, viz. EnsuiteProperties
        /// </summary>
        public List<KeyValuePair<string, string>> GetApplicationToolbars()
        {
            // Collects (Name, TabName) pairs of TOOLBAR elements directly under the PROFILE named
            // by ActiveProfile, not under DOCUMENT; built-in file first, pairs deduplicated.
            List<KeyValuePair<string, string>> toolbarsList = new List<KeyValuePair<string, string>>();
            GetXmlApplicationToolbars(profileXmlDoc, ref toolbarsList);
            GetXmlApplicationToolbars(userDefProfileXmlDoc, ref toolbarsList);
            return toolbarsList;
        }

        /// <summary>
        /// Returns if the input feature ID belongs to a TASKS Document
        /// </summary>
        /// <param name="featID">Feature ID to be checked if it belongs to an application</param>
        /// <returns></returns>
        public bool isApplicationTool(int featID)
        {
            // The user file is consulted only when the built-in file has no match.
            bool retValue = false;
            retValue = CheckFeatIdisApplicationTool(profileXmlDoc, featID);
            if (retValue == true)
            {
                return retValue;
            }
            retValue = CheckFeatIdisApplicationTool(userDefProfileXmlDoc, featID);
            return retValue;
        }

        /// <summary>
        /// Helper function to get the list of toolbars of an application.
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="toolbarsList"></param>
        private static void GetXmlApplicationToolbars(XmlDocument xmlDocument, ref List<KeyValuePair<string, string>> toolbarsList)
        {
            if (xmlDocument != null)
            {
                string strXpath = "/APPLICATION/PROFILE";
                XmlNodeList profileList = xmlDocument.DocumentElement.SelectNodes(strXpath);
                foreach (XmlNode node in profileList)
                {
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        // Only a PROFILE whose Name attribute equals ActiveProfile exactly
                        // contributes; with the default empty ActiveProfile, a PROFILE needs
                        // Name="" to match.
                        if (node.Attributes[i].Name == "Name" && node.Attributes[i].Value == AppProfiles.m_sActiveProfile)
                        {
                            XmlNodeList toolbars = node.SelectNodes("TOOLBAR");
                            foreach (XmlNode SubNode in toolbars)
                            {
                                if (SubNode.Attributes["Key"] != null)
                                {
                                    // Unlike the document-toolbar filter there is no non-empty
                                    // check: a keyed toolbar is kept whenever its Key equals the
                                    // base, so an empty base keeps a toolbar with Key="".
                                    if (CADSettings.m_CADSettings.m_ToolbarsBase == SubNode.Attributes["Key"].Value)
                                    {
                                        // Name and TabName attributes are read directly and are
                                        // expected on each TOOLBAR.
                                        KeyValuePair<string, string> keypair = new KeyValuePair<string, string>(SubNode.Attributes["Name"].Value, SubNode.Attributes["TabName"].Value);
                                        if (toolbarsList.Contains(keypair) == false)
                                            toolbarsList.Add(keypair);
                                    }
                                }
                                else
                                {
                                    // Toolbars without a Key are kept whatever the base value is.
                                    KeyValuePair<string, string> keypair = new KeyValuePair<string, string>(SubNode.Attributes["Name"].Value, SubNode.Attributes["TabName"].Value);
                                    if (toolbarsList.Contains(keypair) == false)
                                        toolbarsList.Add(keypair);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Helper function to check if a feature belong to a tasks document
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="featID"></param>
        /// <returns></returns>
        private bool CheckFeatIdisApplicationTool(XmlDocument xmlDocument, int featID)
        {
            // Searches TOOLBAR/FEATURE/ID under every PROFILE, ignoring ActiveProfile and DOCUMENT
            // toolbars; IDs are parsed to int before comparing, so "007" matches 7.
            bool retValue = false;
            if (xmlDocument != null)
            {
                string strXpath = "/APPLICATION/PROFILE";
                foreach (XmlNode profileNode in xmlDocument.DocumentElement.SelectNodes(strXpath))
                {
                    foreach (XmlNode toolbarNode in profileNode.SelectNodes("TOOLBAR"))
                    {
                        foreach (XmlNode featureNode in toolbarNode.SelectNodes("FEATURE"))
                        {
                            XmlNode featIDNode = featureNode.SelectSingleNode("ID");
                            if (featIDNode != null)
                            {
                                if (featIDNode.InnerText != null)
                                {
                                    // An element's InnerText is never null, so each ID found is
                                    // parsed; an empty or non-numeric ID throws FormatException,
                                    // even after a match in an earlier toolbar.
                                    if (Convert.ToInt32(featIDNode.InnerText) == featID)
                                    {
                                        retValue = true;
                                        // The break leaves only the FEATURE loop; the remaining
                                        // toolbars and profiles are still scanned, but retValue
                                        // stays true.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns a list of features for a given toolbar of an application.
        /// </summary>
        /// <param name="Toolbar">Name of the toolbar </param>
        /// <returns>List of the features in that toolbar</returns>
        public ArrayList GetApplicationTools(string Toolbar)
        {
            // Returns the ID strings of the named toolbar's features under the active profile,
            // unique across both files, built-in file first.
            ArrayList applicationToolsList = new ArrayList();
            GetXmlApplicationTools(profileXmlDoc, ref applicationToolsList, Toolbar);
            GetXmlApplicationTools(userDefProfileXmlDoc, ref applicationToolsList, Toolbar);
            return applicationToolsList;
        }

        /// <summary>
        /// Helper function to get the list of tools for a given toolbar of an application.
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="toolIDList"></param>
        /// <param name="Toolbar"></param>
        private static void GetXmlApplicationTools(XmlDocument xmlDocument, ref ArrayList toolIDList, string Toolbar)
        {
            if (xmlDocument != null)
            {
                string strXpath = "/APPLICATION/PROFILE";
                XmlNodeList profileList = xmlDocument.DocumentElement.SelectNodes(strXpath);
                foreach (XmlNode node in profileList)
                {
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        // A profile is chosen when any of its attributes has a value equal to
                        // ActiveProfile, not only Name: a PROFILE with Name="A" and Label="B" is
                        // chosen for ActiveProfile "B".
                        if (node.Attributes[i].Value == AppProfiles.m_sActiveProfile)
                        {
                            XmlNodeList toolBarList = node.SelectNodes("TOOLBAR");
                            foreach (XmlNode toolBarNode in toolBarList)
                            {
                                // The toolbar is matched by its Name attribute.
                                if (toolBarNode.Attributes["Name"] != null && toolBarNode.Attributes["Name"].Value == Toolbar)
                                {
                                    int k = ((XmlNode)toolBarNode).ChildNodes.Count;
                                    string strXpath2 = "FEATURE";
                                    XmlNodeList Featurelist = toolBarNode.SelectNodes(strXpath2);
                                    // Every ID child of a FEATURE is taken, so a FEATURE with two
                                    // ID elements contributes both.
                                    foreach (XmlNode feauteNode in Featurelist)
                                    {
                                        for (int j = 0; j < ((XmlNode)feauteNode).ChildNodes.Count; j++)
                                        {
                                            if (feauteNode.ChildNodes[j].Name == "ID")
                                            {
                                                // Contains compares the ID strings, so repeats from
                                                // a second matching attribute, a repeated toolbar or
                                                // the user file are dropped.
                                                if (!toolIDList.Contains(feauteNode.ChildNodes[j].InnerText))
                                                {
                                                    toolIDList.Add(feauteNode.ChildNodes[j].InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region "Helper Classes"

        /// <summary>
        /// Loads the feautres.xml file.
        /// </summary>
        private class EsFeatureXmlClass
        {
            /// <summary>
            /// Maps each feature's Int16 ID, stored as int, to its FEATURE node; both features
            /// files feed the one map, so IDs must be unique across them.
            /// </summary>
            private Dictionary<int, XmlNode> featureNodeMap;

            // Load features document.
            public EsFeatureXmlClass(Assembly CallingAssembly, string appFeaturesFileName)
            {
                // The requested features file is read before UserDefFeatures.xml; each may come
                // from an embedded resource or from the startup folder.
                featureNodeMap = new Dictionary<int, XmlNode>();
                GetFeatureNodes(CallingAssembly, appFeaturesFileName) ;
                // An ID in the user file that repeats a built-in ID makes Dictionary.Add throw, so
                // a user file cannot replace a built-in feature.
                GetFeatureNodes(CallingAssembly, "UserDefFeatures.xml");
            }

            /// <summary>
            /// Resolves xmlFileName to a manifest resource first; only when none exists does it
            /// look in Application.StartupPath, and a file missing there is skipped without error,
            /// leaving the map without those features.
            /// </summary>
            private void GetFeatureNodes(Assembly CallingAssembly, string xmlFileName)
            {
                string resouceName = GeneralUtility.GetManifestResourceName(CallingAssembly, xmlFileName);
                XmlDocument xmlDoc = new XmlDocument();
                if (resouceName == null)
                {
                    string AppFeaturePath_new = Application.StartupPath + @"\" + xmlFileName;
                    if (!File.Exists(AppFeaturePath_new)) return;
                    xmlDoc.Load(AppFeaturePath_new);
                }
                else
                {
                    xmlDoc = GeneralUtility.GetXMLDocument(CallingAssembly, resouceName);
                }

                // Guards against a null document coming back from GeneralUtility.GetXMLDocument.
                if (xmlDoc != null)
                {
                    // Only FEATURE elements directly under an EsFeatures root element are read.
                    string strXpath = "/EsFeatures/FEATURE";
                    XmlNodeList featrureNodeList = xmlDoc.DocumentElement.SelectNodes(strXpath);
                    foreach (XmlNode node in featrureNodeList)
                    {
                        string id = null;
                        // The ID attribute is found by scanning; a FEATURE without one leaves id
                        // null.
                        for (int i = node.Attributes.Count, j = 0; j < i; j++)
                        {
                            if (node.Attributes[j].Name == "ID")
                            {
                                id = node.Attributes[j].Value;
                            }
                        }
                        // Convert.ToInt16 turns a null id into 0, throws FormatException for
                        // non-numeric text and OverflowException outside -32768 to 32767;
                        // Dictionary.Add throws ArgumentException on a repeated key, so two
                        // FEATUREs without an ID also fail.
                        featureNodeMap.Add(Convert.ToInt16(id), node);
                    }
                }
            }
            /// <summary>
            /// Gets the Feature name.
            /// </summary>
            internal string GetFeatureName(int ID)
            {
                // Scans the entries for a key equal to ID instead of indexing; keys are unique, so
                // at most one entry matches. The getters below follow the same scan.
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("NAME");
                        return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Feature display name.
            /// </summary>
            internal string GetFeatureDisplayName(int ID)
            {
                // DISPLAYNAME is read without a null check, so each feature looked up here is
                // expected to have that element.
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("DISPLAYNAME");
                        return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Feature description.
            /// </summary>
            internal string GetFeatureDescription(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        // A missing DESCRIPTION gives an empty string, while an unknown ID gives
                        // null, so callers can tell the two apart.
                        XmlNode featureNameNode = node.Value.SelectSingleNode("DESCRIPTION");
                        if (featureNameNode == null)
                            return string.Empty;
                        else
                            return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Icon of the feature.
            /// </summary>
            internal string GetIconOfSize(int ID, ICONSIZE iconSize)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureIconNode = node.Value.SelectSingleNode("ICON");
                        // Picks the first ICON child whose element name equals the enum name, e.g.
                        // ICONSIZE.SIZE24 reads the SIZE24 element; if none matches, the scan ends
                        // with null.
                        for (int i = featureIconNode.ChildNodes.Count, j = 0; j < i; j++)
                        {
                            if (featureIconNode.ChildNodes[j].Name == iconSize.ToString())
                            {
                                return featureIconNode.ChildNodes[j].InnerText;
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Icon Image path location of the feature.
            /// </summary>
            internal LOADICON GetIconLoadLocation(int id)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == id)
                    {
                        XmlNode featureIconNode = node.Value.SelectSingleNode("ICON");
                        // Without a LoadIconFrom attribute, or with a value equal to none of the
                        // four names, the result is UNDEFINED. Matching is case-sensitive, so
                        // "disc" gives UNDEFINED while "DISC" gives DISC.
                        if (featureIconNode.Attributes["LoadIconFrom"] != null)
                        {
                            string LoadIconFrom = featureIconNode.Attributes["LoadIconFrom"].Value;
                            if (LoadIconFrom == LOADICON.APPLICATION.ToString())
                            {
                                return LOADICON.APPLICATION;
                            }
                            if (featureIconNode.Attributes["LoadIconFrom"].Value == LOADICON.DISC.ToString())
                            {
                                return LOADICON.DISC;
                            }
                            if (featureIconNode.Attributes["LoadIconFrom"].Value == LOADICON.INFRASTRUCTURE.ToString())
                            {
                                return LOADICON.INFRASTRUCTURE;
                            }
                            if (featureIconNode.Attributes["LoadIconFrom"].Value == LOADICON.APPLICATION_RESOURCE.ToString())
                            {
                                return LOADICON.APPLICATION_RESOURCE;
                            }
                        }
                    }
                }
                return LOADICON.UNDEFINED;
            }

            /// <summary>
            /// Gets the Assembly name value for the specified feature.
            /// </summary>
            internal string GetAssemblyName(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("ASSEMBLYNAME");
                        // For ASSEMBLYNAME, and likewise KEYWORDS, AVAILABLETO and ASSEMBLYDLL
                        // below, a missing element and an unknown ID both return null.
                        if (featureNameNode == null)
                            return null;
                        else
                            return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Feature Keywords of the feature.
            /// </summary>
            internal string GetFeatureKeywords(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureKeywordsNode = node.Value.SelectSingleNode("KEYWORDS");
                        if (featureKeywordsNode == null)
                            return null;
                        else
                            return featureKeywordsNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Feature availableto information of the feature.
            /// </summary>
            internal string GetFeatureAvailability(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureAvailableToNode = node.Value.SelectSingleNode("AVAILABLETO");
                        if (featureAvailableToNode == null)
                            return null;
                        else
                            return featureAvailableToNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns the text of a child element named Document in exactly that case, as XML
            /// names are case-sensitive; null when the element or the ID is missing.
            /// </summary>
            internal string GetFeatureDocumentType(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureDocTypeNode = node.Value.SelectSingleNode("Document");
                        if (featureDocTypeNode == null)
                            return null;
                        else
                            return featureDocTypeNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Assembley Dll for the specified feature.
            /// </summary>
            internal string GetAssemblyDll(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("ASSEMBLYDLL");
                        if (featureNameNode == null)
                            return null;
                        else
                            return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Checks if the feature is a tree feature tool.
            /// </summary>
            internal bool IsTreeFeatureTool(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("ISTREEFEATURETOOL");
                        // Only the exact strings TRUE and FALSE are recognised; any other text,
                        // such as "true", falls through and ends with false.
                        if (featureNameNode.InnerText == "FALSE")
                            return false;
                        else if (featureNameNode.InnerText == "TRUE")
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Check the ButtonType for the feature.
            /// </summary>
            internal string GetButtonType(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        // BUTTONTYPE is expected on every feature looked up here; the URL and
                        // shortcut getters below instead return null when their element is
                        // missing.
                        XmlNode featureNameNode = node.Value.SelectSingleNode("BUTTONTYPE");
                        return featureNameNode.InnerText;
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Help Url for the specified feature.
            /// </summary>
            internal string GetHelpUrl(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("HELPURL");
                        // A missing HELPURL lets the scan continue and end with null, the same
                        // result as an unknown ID.
                        if (featureNameNode != null)
                        {
                            return featureNameNode.InnerText;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Gets the Action Url for the specified feature.
            /// </summary>
            internal string  GetActionUrl(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("ACTIONURL");
                        if (featureNameNode != null)
                        {
                            return featureNameNode.InnerText;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// This method returns a button's shortcut.
            /// </summary>
            internal string GetButtonShortCut(int ID)
            {
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("SHORTCUT");
                        if (featureNameNode != null)
                        {
                            return featureNameNode.InnerText;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// This method returns the value of the tag "ISLICENSED_FEAT" and returns true by defalut for feature tags that do not have the mentioned tag.
            /// </summary>
            internal bool IsLicensedFeature(int ID)
            {
                // Starts as true, so features without ISLICENSED_FEAT and unknown IDs count as
                // licensed.
                bool licensed = true;
                foreach (KeyValuePair<int, XmlNode> node in featureNodeMap)
                {
                    if (node.Key == ID)
                    {
                        XmlNode featureNameNode = node.Value.SelectSingleNode("ISLICENSED_FEAT");
                        if (featureNameNode == null)
                            break;
                        else
                        {
                            // Case-insensitive match against No: "NO" or "no" give false, while
                            // "N", "false" or an empty value leave it true.
                            if (String.Compare("No", featureNameNode.InnerText, true) == 0)
                            {
                                licensed = false;
                            }
                        }
                    }
                }
                return licensed;
            }
        }
        #endregion
    }
}
