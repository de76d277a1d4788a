/*
 * Builds and runs a document-manager desktop application for a derived class that implements
 * IAppInterface. The constructor reads the key data and the embedded ApplicationInfo.xml. It then
 * runs registration or starter setup, creates the application UI form and, once per process, the
 * shared DocumentManagerForm with its menus. RunApplication initializes licensing and starts the
 * WinForms message loop on that form. ViewFile opens files: it unpacks zip archives, reuses
 * already open CAD models, and builds each document through a format processor or by loading the
 * assembly that a resource XML table names for the document type. Licensing state lives in static
 * license entry and check objects and in the shared license settings, and the rest of the class
 * reads product settings, forwards window and work-offline calls to the form, and installs or
 * uninstalls custom components from command-line arguments.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;
using System.Windows.Forms;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// A class for creating the Document Manager and 
    /// managing the main processing for both the application
    /// and the Document Manager.
    /// </summary>
    public class ApplicationBase
    {
        //Singleton instance
        private static DocumentManagerForm m_pAppOwner = null;

        /// <summary>
        /// The application-specific UI form, created by reflection in the constructor from the type
        /// named in BasicInfo/ApplicationUI. It stays null when that type does not derive from
        /// ApplicationBaseForm, and the icon and image helpers then return null.
        /// </summary>
        private EnSuiteUIUtility.ApplicationBaseForm m_appUI = null;

        //License entry and check objects
        private static DRARINIXLicenseEntry licenseEntryObj = null;
        /// <summary>
        /// Static like the entry object, so one check object is shared by every instance in the
        /// process. CreateLicenseCheckObj creates it on first need, and CheckAppLicense_Status
        /// reports false while it is still null.
        /// </summary>
        private static DRARINIXLicenseCheck licenseCheckObj = null;
        /// <summary>
        /// Recreated on each ShowSwitchModeDialog call, so it holds only the most recently shown
        /// switch-mode dialog.
        /// </summary>
        private DRARINIXLicenseMechanism LicenseMechObj = null;

        //License Type Enum
        public enum LicenseMechanism
        {
            /// <summary>
            /// GetApplicationLicenseType casts these values from the integer text of
            /// BasicInfo/LicenseType, and a missing or empty node means SUB. SetLicenseTypeSelected
            /// maps each value to the license type stored in the shared license settings.
            /// </summary>
            SUB = 1,
            SES = 2,
            BOTH = 3,
            STARTER = 99,
        };

        //Licence check options (also passed on to the licence component)
        public enum DRARINIX_LICENSE_CHECK
        {
            /// <summary>
            /// Option values for the license component. The calls in this class pass the plain
            /// integers 0, 2 and 3 to AuthenticateLicense instead of these members.
            /// </summary>
            ALL = 1,
            CSESSIONPRELOGIN = 8,
            CSTARTER = 9,
            CSUBSCRIPTION = 10
        };

        //Licence check results
        public enum DRARINIX_LICENSE_ERR
        {
            ALL_OK = 0,
            INVALID_REGISTRY_DATA = -1
        };

        //string to contain current profile
        private string m_CurrentProfile = "";

        //license info
        private object[] m_licenseinfo = null; //used to store data key array

        //private member to hold the install mode arguement
        private string strCustomcomponent = "";

        // used to identify the license period details from the key - trial, academic etc..
        private string m_ProductCategory = "";

        /// <summary>
        /// Set through SetPlugInInfo and handed to the license entry and session objects when they
        /// are created. It has to be set before CreateLicenseEntryObj or CreateSessionObject to
        /// reach them.
        /// </summary>
        private object[] m_plugInInfo = null;    //holds the information of plugin project settings

        /// <summary>
        /// Both fields hold this object seen through its interfaces. m_pAppSess is null when the
        /// derived class does not implement the session interface, and it is passed to the license
        /// check object as it is.
        /// </summary>
        private IAppInterface m_pMainApp;
        private IsessionAppInterface m_pAppSess;
        /// <summary>
        /// Created lazily by CreateSessionObject, and only when key data exists. GetKeyStrings and
        /// ClearKeyStrings report false while it is null.
        /// </summary>
        private DRARINIXSessionLicenseEntry m_sessionObj = null;
        /// <summary>
        /// Backing field of IsAppFromCmdLineForMajUpdate. SetAddRemoveComponentArgs sets it for a
        /// major update, so the later install step accepts a single argument part and skips the
        /// installed-component and machine checks.
        /// </summary>
        private bool bMajUpdateFlag = false;
        /// <summary>
        /// Set by SetAddRemoveComponentArgs for install or uninstall switches, unless the
        /// major-update path returns -1 first.
        /// </summary>
        public bool bIsAppFromCompInstallCmdLine = false;      // Flag used to check if Application is installed from Command Line arguement

        
        //Read Application Info
        private XmlNode m_pAppInfoNode = null;
        /// <summary>
        /// ApplicationInfo.xml and the document and format tables are read from this assembly, so
        /// it must be set before ReadApplicationInfo runs.
        /// </summary>
        internal Assembly pAssembly = null; //Reference to the main Assembly

        /// <summary>
        /// Stored by SetApplicationMode and read back by AppInvokationMethod; it starts as NEW.
        /// </summary>
        APPLICATIONINVOCATION AppInvokeMode = APPLICATIONINVOCATION.NEW;

        #region Constructor(s)

        /// <summary>
        /// The order of steps matters. The key data comes first because ReadApplicationInfo picks
        /// the category node by the product category found in it. The info node must exist before
        /// any Get* accessor runs, because those accessors throw without it.
        /// </summary>
        public ApplicationBase(object[] p_AppInfo)
        {
            // Use the invariant culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("", false);

            // Do not send the Expect: 100-continue header.
            System.Net.ServicePointManager.Expect100Continue = false;

            // Both casts use as, so a missing interface gives null instead of an exception. Only
            // the IAppInterface cast is required; without it the constructor throws at the end.
            IAppInterface pAppBaseInterface = this as IAppInterface;
            IsessionAppInterface pSessAppBaseInterface = this as IsessionAppInterface;

            if (pAppBaseInterface != null)
            {
                // GetCallingAssembly returns the assembly of the code that invoked this
                // constructor, normally the derived application's. Its resources hold
                // ApplicationInfo.xml and the document tables.
                pAssembly = Assembly.GetCallingAssembly();          //Get a handle of the dll using for reading resources

                //Set the key info
                SetKeyInfo(p_AppInfo);                              //Sets the required key information for the application
                
                // After this call m_pAppInfoNode is either the matching category node or null.
                // With null, GetApplicationDataFolder on the next line throws.
                ReadApplicationInfo();                              //Reads application specific information from the xml file

                GeneralUtility.APPDATAFOLDER = GetApplicationDataFolder();        // Make UI Setting's module look for APPDATA file from the folder mentioned in XML file.

                m_pMainApp = pAppBaseInterface;
                m_pAppSess = pSessAppBaseInterface;

                // m_pAppOwner is still null here on the first construction, so a DPI warning shown
                // by this call has no owner window.
                CheckDPISettingofCurrentUser(); //Check for the DPI setting for the current user

                // Interface IUtility object creation after reading the license mechanism provided
                LicenseMechanism LicMech = GetApplicationLicenseType();

                // Only non-starter products go through registration. A starter product reads the
                // stored profile and proxy settings directly and then fills in system information.
                if (LicMech != LicenseMechanism.STARTER)
                {
                    //Interface IUtility object creation and updation by reading registration information
                    bool bResult = UpdateProfile();
                    // False means the user cancelled the license agreement or registration.
                    // Application.Exit is requested and the constructor returns before the form is
                    // created, so m_pAppOwner stays null and RunApplication stops after its
                    // license setup.
                    if (bResult == false)
                    {
                        Application.Exit();
                        return;
                    }
                }
                else
                {
                    DRARINIXSettings.ProfileSettings.ReadSettings();
                    DRARINIXSettings.ProxySettings.ReadSettings();
                    if (LicMech == LicenseMechanism.STARTER)
                    {
                        DRARINIXSettings.ProfileSettings.SystemInformationSettings();
                    }
                }

                // Stays false unless the license settings tab is required and EsSettings.xml is
                // absent from the application data path. Only then is the switch-mode dialog shown
                // after the form is created.
                bool bIsValidUser = false;
                // Initializing before showing Lic Settings Tab.
                string sESSettingsFile;
                if (IsRequiredToShowLicSettingsTab())
                {
                    sESSettingsFile = GeneralUtility.GetApplicationDataPath(GetApplicationName(), "EsSettings.xml");
                    if (File.Exists(sESSettingsFile))
                    {
                        bIsValidUser = false;
                    }
                    else
                    {
                        bIsValidUser = true;
                    }
                }
                
                //Call security function to check if the installation is valid
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                Assembly callingExe = System.Reflection.Assembly.GetCallingAssembly();
                // The executing assembly is this library and the calling assembly is the derived
                // application's. Both are handed to the security check before any UI object is
                // created.
                GeneralUtility.DRARINIXSecurityCheck(thisExe, callingExe);

                //Interface IDocument object creation
                Type type = ApplicationDocument.GetTypeFromDocType(GetApplicationUIForm(), Assembly.GetCallingAssembly());

                // The UI type is looked up by the name in BasicInfo/ApplicationUI inside the
                // calling assembly and built with its parameterless constructor. The as-cast
                // leaves m_appUI null for a type that is not an ApplicationBaseForm.
                m_appUI = Activator.CreateInstance(type) as ApplicationBaseForm;
                if (m_appUI != null)
                    m_appUI.SetApplicationClass(pAppBaseInterface);

                // m_pAppOwner is static, so only the first instance in the process builds the
                // form, its menus and its event hooks. Later instances share that form and skip
                // this whole block.
                if (m_pAppOwner == null)
                {
                    //Create the instance of the main Application
                    m_pAppOwner = new DocumentManagerForm(pAppBaseInterface, pSessAppBaseInterface);

                    if (bIsValidUser == true)
                        ShowSwitchModeDialog();

                    // Only SES and BOTH products run the form's work-offline expiry check at
                    // startup.
                    if (LicMech == LicenseMechanism.SES || LicMech == LicenseMechanism.BOTH)
                        m_pAppOwner.CheckforWorkofflineExpiry();

                    // Setting DocumentManager.
                    if (LicMech == LicenseMechanism.STARTER)
                    {
                        // The return value is discarded here.
                        // SetCADFileViewInfoToESCADFileCntStruct calls the same method again for
                        // starter products to record each CAD file view.
                        m_pAppOwner.GetCADFileFormatObject();
                    }

                    //Initialize Document Manager Form
                    LoadApplicationMenu();

                    //Subscribe to the Application Exit event
                    if (pAppBaseInterface.ApplicationExit != null)
                        m_pAppOwner.FormClosing += pAppBaseInterface.ApplicationExit;

                    //Sink the Document manager's FormClosing event
                    m_pAppOwner.FormClosing += new FormClosingEventHandler(m_pAppOwner.DocumentManagerForm_FormClosing);

                    // Set document manager extension document.
                    FileDialogs.ExtXmlDocument = GetApplicationExtensionDoc();
                }
            }
            else
                throw new Exception("Invalid Object Created");
        }

        #endregion
        #region Helper(s)
        /// <summary>
        /// Write-only counterpart of AppInvokationMethod; both use AppInvokeMode.
        /// </summary>
        public EnSuiteUIUtility.APPLICATIONINVOCATION SetApplicationMode
        {
            set { AppInvokeMode = value; }
        }

        public EnSuiteUIUtility.APPLICATIONINVOCATION AppInvokationMethod
        {
            get { return AppInvokeMode; }
        }
        /// <summary>
        /// Null until the first instance has created the shared form.
        /// </summary>
        public UltraToolbarsManager ApplicationMenu
        {
            get
            {
                if (m_pAppOwner != null)
                    return m_pAppOwner.m_toolbarsManager;
                else
                    return null;
            }
        }
        /// <summary>
        /// Reads straight from the shared form, so the form has to exist already.
        /// </summary>
        public bool IsFullScreenMode
        {
            get
            {
                return m_pAppOwner.IsFullScreenMode;
            }
        }

        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Virtual, so a derived application can replace or suppress this check. The value read
        /// into yDPI is compared with 96, and any other value shows a warning whose text is markup
        /// that names the application in bold and lists steps to restore the default size.
        /// </summary>
        protected virtual void CheckDPISettingofCurrentUser()
        {
            // GetDC with a zero window handle returns the device context of the whole screen.
            // ReleaseDC at the end of the method releases it on both paths.
            IntPtr hdc = GetDC(IntPtr.Zero);
            int yDPI = GetDeviceCaps(hdc, 88);

            if (yDPI != 96)
            {

                // The name is read through IAppInterface, so the derived class's implementation of
                // that interface method is used if it has one.
                string pAppName = (this as IAppInterface).GetApplicationName();

                string pWarningMsg = @"Your system text size (DPI) settings are different from default. This may cause problems while using <span style=""font-weight:bold;"">"
                + pAppName + @"</span> product. We recommend default text size."
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;"
                    + @"<br/>"
                    + @"<br/>"
                    + @"<br/>"
                    + @"<br/>"
                    + @"Instructions to restore text size (DPI) settings to default :"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" + @"1. Right click on your desktop"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" + @"2. Click <span style=""font-weight:bold;"">Personalize</span>"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" + @"3. Click <span style=""font-weight:bold;"">Display</span>"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" + @"4. Select <span style=""font-weight:bold;"">Smaller - 100%</span>"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" + @"5. Click <span style=""font-weight:bold;"">Apply</span> and follow prompts to apply changes"
                    + @"<br/>"
                    + "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;";

              
                GeneralUI.ActivateWarningMsgWnd(m_pAppOwner, pAppName, "Change Text Size Settings", pWarningMsg);
            }
            ReleaseDC(IntPtr.Zero, hdc);
        }
        /// <summary>
        /// Null when no UI form was created or when it does not implement IApplicationUI.
        /// </summary>
        public IApplicationUI GetApplicationUI()
        {
            return m_appUI as IApplicationUI;
        }

        public ImageList GetAppDocsImageList()
        {
            if (m_appUI != null)
                return (m_appUI as IApplicationUI).GetIconImageList();
            else
                return null;
        }

        public Image GetAppImageFromResource(string ImageName)
        {
            if (m_appUI != null)
                return (m_appUI as IApplicationUI).GetIconFromResource(ImageName);
            else
                return null;
        }
        public ImageList GetInfrastructureImageList()
        {
            return m_pAppOwner.GetDocumentMgrImageList();
        }
        /// <summary>
        /// Infrastructure tool clicks go to the shared form's handler, and
        /// ApplicationItemsToolClick below sends application tool clicks to the UI form.
        /// </summary>
        public void InfrastructureItemsToolClick(object sender, ToolClickEventArgs e)
        {
            m_pAppOwner.toolbarsManager_ToolClick(sender, e);
        }
        public void ApplicationItemsToolClick(object sender, ToolClickEventArgs e)
        {
            m_appUI.ApplicationItems_ToolClick(sender, e);
        }

        /// <summary>
        /// The title names the last logged-in user only for session licensing with a non-empty
        /// session ID from the login wizard. For example, an application named "Viewer" with last
        /// user "user1" gets "Viewer ( You are logged in as user1 )"; in any other case the title
        /// is just the name.
        /// </summary>
        public string GetApplicationTitle()
        {
            if ((GetApplicationLicensing() == GeneralSettings.LicenseType.SESSION) && DRARINIXLoginWizard.m_SessionID != "")
            {
                string sAppTitle = GetApplicationName() + " ( You are logged in as " + LicenseSettings.m_LicSettings.lastlogin.LastUser + " )";
                return sAppTitle;
            }
            else
            {
                return GetApplicationName();
            }
        }
        public void SetApplicationTitle()
        {
            m_pAppOwner.SetTitleText();
        }

        /// <summary>
        /// An empty argument falls back to the configured HelpURL, and nothing happens if that is
        /// empty too. Only one help tab is kept: an open HELP document is activated and sent to the
        /// new address, and otherwise a new one is created.
        /// </summary>
        public void ShowHelpDocument(string sUrlPath)
        {
            if (string.IsNullOrEmpty(sUrlPath))
                sUrlPath = GetApplicationHelpUrlPath();

            if (string.IsNullOrEmpty(sUrlPath))
                return;

            short doctype = DOCUMENTTYPE.HELP;

            //Check if a help tab is already open, if so then dont create one instead update that document and activate it

            bool bWebDocType = false;
            IDocument openedDoc = null;
            // GetDocHandleIfOpenedAlready matches by document type only, so any open HELP document
            // is reused whatever address it shows.
            bWebDocType = GetDocHandleIfOpenedAlready(doctype, ref openedDoc);

            if (!bWebDocType)
            {
                string sHelpTitle = GetApplicationName() + " Online Help";

                // The help document gets three constructor arguments: the address, the tab title
                // and true. CreateDocument passes the array elements to the document type's
                // constructor as separate arguments.
                object[] doc = new object[3];
                doc[0] = sUrlPath;
                doc[1] = sHelpTitle;
                doc[2] = true;

                // HELP documents skip the license check, so a null result here comes from
                // PreProcessDocument rejecting the document, and then no tab is added.
                IDocument newDocument = CreateDocument(doctype, doc);

                doc = null;
                if (newDocument != null)
                {
                    AddDocument(newDocument);
                }
            }
            else
            {
                SetActiveDocument(openedDoc);
                (openedDoc as IWebDocument).OpenURL(sUrlPath, null);
            }

        }

        /// <summary>
        /// Contact details from the saved profile are appended as query parameters, each with a
        /// leading '&amp;', so the configured SupportURL must already carry its own query string.
        /// For example, a SupportURL ending in "?src=app" for an application "Viewer" becomes
        /// "...?src=app&amp;Product=Viewer&amp;Version=..." and so on. Unlike the help page, an
        /// open support tab is only activated and keeps the address it shows.
        /// </summary>
        public void ShowOnlineSupportPage()
        {
            string sUrlSupportPath = GetSupportUrlPath();
            if (string.IsNullOrEmpty(sUrlSupportPath))
                return;

            string sTitle = "Support";

            sUrlSupportPath += "&Product=" + GetApplicationName();
            sUrlSupportPath += "&Version=" + GetApplicationYearofRelease();
            sUrlSupportPath += "&name=" + DRARINIXSettings.ProfileSettings.userName;
            sUrlSupportPath += "&email=" + DRARINIXSettings.ProfileSettings.userEmail;
            sUrlSupportPath += "&companyName=" + DRARINIXSettings.ProfileSettings.userCompanyName;
            sUrlSupportPath += "&phoneNum=" + DRARINIXSettings.ProfileSettings.userPhoneNumber;

            // Check if the Start Up Page is open or not, if so then don't create one instead update that document and activate it
            bool bWebDocType = false;
            IDocument openedDoc = null;
            bWebDocType = GetDocHandleIfOpenedAlready(DOCUMENTTYPE.SUPPORT, ref openedDoc);

            if (!bWebDocType)
            {
                object[] doc = new object[3];
                doc[0] = sUrlSupportPath;
                doc[1] = sTitle;
                doc[2] = true;

                // Create Web Document. 
                short nDocType = DOCUMENTTYPE.SUPPORT;
                IDocument newDocument = CreateDocument(nDocType, doc);
                doc = null;

                if (newDocument != null)
                {
                    AddDocument(newDocument);
                }
            }
            else
            {
                SetActiveDocument(openedDoc);
            }
        }

        /// <summary>
        /// Both static accessors return null until CreateLicenseEntryObj, or for the check object a
        /// first license check, has created them.
        /// </summary>
        internal static DRARINIXLicenseEntry GetLicenseEntryObject()
        {
            return licenseEntryObj;
        }

        internal static DRARINIXLicenseCheck GetLicenseCheckObject()
        {
            return licenseCheckObj;
        }

        //Added for session license to get the Session object
        public DRARINIXSessionLicenseEntry GetSessionLicObject()
        {
            if (m_sessionObj == null)
            {
                CreateSessionObject();
            }
            return m_sessionObj;
        }

        /// <summary>
        /// The splash shows the image from BasicInfo/StartupImagePath with the application name and
        /// release year; CloseSplashWindow removes it.
        /// </summary>
        public void ShowSplashWindow()
        {
            string appName = GetApplicationName();
            string appYearOfRelease = GetApplicationYearofRelease();
            string sImagePath = GetStartUpImagePath();

            StartUpSplashDialog.ShowSplashDialog(sImagePath, appName, appYearOfRelease);
        }

        //Opens a Web site URL path in a new document and adds that as a new Tab.
        public void CreateWebDocument(string sUrlPath)
        {         
            // The browser document takes one constructor argument, the address. Unlike help and
            // support pages, each call opens a new tab, and BROWSER documents go through the
            // license check unless the product uses starter licensing.
            object[] doc = new object[1];
            doc[0] = sUrlPath;

            // Create Web Document.
            short docType = DOCUMENTTYPE.BROWSER; 
            IDocument newDocument = CreateDocument(docType, doc);
            doc = null;

            if (newDocument != null)
            {
                //Add the New Document to the existing Tab
                AddDocument(newDocument);
            }
        }

        public void CloseSplashWindow()
        {            
            StartUpSplashDialog.CloseSplashDialog ();                        
        }

        //Updates Menu Items based on various factors depending on the active document.
        //This is called repeatedly when there is some activity in the main application.
        public void UpdateApplicationMenuItems()
        {
            m_pAppOwner.UpdateMenuItems();
        }

        //Updates Recently used list in the start page.
        public void AddRecentlyusedToolstoToolbarManager(short docType)
        {
            m_pAppOwner.AddRecentlyusedToolstoToolbarManager(docType);
        }

        //Returns the currently active document (returns null if no active docs)
        public IDocument GetActiveDocument()
        {
            return m_pAppOwner.GetActiveDocument();
        }

        //Sets the specified doc as the active document.
        public void SetActiveDocument(IDocument pDoc)
        {
            m_pAppOwner.SetActiveDocument(pDoc);
        }

        //Returns a list of active documents
        public ArrayList GetDocumentsList()
        {
            return m_pAppOwner.GetDocumentsList();
        }

        /// <summary>
        /// Maps each open document to its document type; GetDocHandleIfOpenedAlready searches it by
        /// type.
        /// </summary>
        internal Dictionary<IDocument, short> GetDocumentsDictionary()
        {
            return m_pAppOwner.GetDocumentsDictionary();
        }

        //Currently not used
        public void AddApplicationUI()
        {
        }

        public void PostLoginAction(string SessionID)
        {
        }

        public void PostLogoffAction(string SessionID)
        {
        }

        //Loads data relevant to the application and initializes the Document Manager.
        private void LoadApplicationMenu()
        {
            // The profiles object is created or obtained from the profiles and features files
            // named in the application info before the menus are built. The CurrentProfile setter
            // calls this method again after removing the toolbars.
            AppProfiles.CreateAppProfileObj(pAssembly, GetApplicationProfilesFile(), GetApplicationFeaturesFile());   //Get the singleton object of the AProfiles Class

            //Doc manager object is null, so the app may have been started from the installer
            if (m_pAppOwner != null)
            {
                //Add toolbars
                AddMenuBarItems(m_pAppOwner.GetToolBarManager());

                //Add Tray Context Menu
                AddTrayContextMenu(m_pAppOwner.GetTrayContextMenu());
            }
        }

        //Creates the infragistics toolbars object and adds 
        //menu toolbars to the main window
        private static void AddMenuBarItems(UltraToolbarsManager toolbarsManager)
        {
            // Both helpers act on the static form. The toolbar manager passed in only decides
            // whether menu items are added at all.
            if (toolbarsManager != null)
                m_pAppOwner.AddMenuBarItems(toolbarsManager);    //Adds application specific menu bar items
        }

        private static void AddTrayContextMenu(ContextMenuStrip contextMenu)
        {
            m_pAppOwner.AddTrayContextMenu(contextMenu);
        }

        //Returns the exit event handler
        public FormClosingEventHandler ApplicationExit
        {
            get
            {
                // The base class returns no handler. The constructor, ForceExit and
                // ExitApplication therefore attach or detach nothing unless the derived class's
                // IAppInterface implementation returns one.
                return null;
            }
        }

        public EventHandler NotifyAppOnDoubleClick
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The first seven elements of the key data array are the key information, and an eighth
        /// element, when present, is the product category that picks the category node in
        /// ApplicationInfo.xml. For example, a 9-element array copies elements 0 to 6 into a new
        /// array, takes element 7 as the category and ignores element 8. An array of seven or fewer
        /// elements is kept as the same array object and the category stays empty, and a null array
        /// throws here.
        /// </summary>
        private void SetKeyInfo(object[] info)
        {
            int nArraySize = 7;

            //There is license info, because length of info array is greater than 7.
            if (info.Length > nArraySize)
            {
                m_licenseinfo = new object[nArraySize];
                int i = 0;
                for (i = 0; i < nArraySize; i++)
                {
                    m_licenseinfo.SetValue(info.GetValue(i), i);
                }
                // The loop leaves i at 7, so this reads the eighth element; a non-string value
                // gives a null category through the as-cast.
                m_ProductCategory = info.GetValue(i) as string;
            }
            else
            {
                //There is no license info, because length of info array is 7.
                m_licenseinfo = info;
            }
        }
        private object[] GetKeyInfo()
        {
            return m_licenseinfo;
        }

        /// <summary>
        /// Creates the process-wide license entry object once and configures it with license, move
        /// and feature URLs and the sales and support addresses from the application info. The
        /// license type selection is refreshed on every call, even when the entry object already
        /// exists.
        /// </summary>
        public void CreateLicenseEntryObj()
        {
            string appName = GetApplicationName();
            string appLicensePath = GetApplicationLicenseUrlPath();

            //Creates objects only if it doesnt exist already
            if (licenseEntryObj == null)
            {
                licenseEntryObj = new DRARINIXLicenseEntry(GetKeyInfo(), GetPlugInInfo(), appName, m_pMainApp);
                licenseEntryObj.SetAppLicensePath(appLicensePath);
                licenseEntryObj.SetAppLicenseMovePath(GetApplicationLicenseMoveUrlPath());
                licenseEntryObj.SetAppFeaturePath(GetApplicationFeaturesUrlPath());
                licenseEntryObj.SetAppSalesEmailID(GetCompanyNameSalesEmail());
                licenseEntryObj.SetAppSupportEmailID(GetCompanySupportEmail());
            }
            SetLicenseTypeSelected();

            //Creates license check object only if it doesnt exist already and only after license entry is created
            CreateLicenseCheckObj();
        }

        private void CreateLicenseCheckObj()
        {
            if (licenseCheckObj == null)
                licenseCheckObj = new DRARINIXLicenseCheck( m_pMainApp, m_pAppSess );
        }
        /// <summary>
        /// Maps the product's license mechanism onto the shared license settings. For example, a
        /// BOTH product whose stored selection is SUBSCRIPTION keeps it, and any other stored value
        /// becomes SESSION. SUB and any unlisted value always become SUBSCRIPTION.
        /// </summary>
        public void SetLicenseTypeSelected()
        {
            LicenseMechanism LicMech = GetApplicationLicenseType();
            switch (LicMech)
            {
                case LicenseMechanism.SES:
                    LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.SESSION;
                    break;
                case LicenseMechanism.STARTER:
                    LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.STARTER;
                    break;
                case LicenseMechanism.BOTH:
                    if (LicenseSettings.m_LicSettings.licensetype.LicTypeSelected != (int)GeneralSettings.LicenseType.SUBSCRIPTION)
                        LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.SESSION;
                    break;
                default:
                    LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.SUBSCRIPTION;
                    break;
            }
        }
        // Show the dialog for switch Mode.
        public void ShowSwitchModeDialog()
        {
            LicenseMechObj = null;

            LicenseMechObj = new DRARINIXLicenseMechanism(GetApplicationName(), m_pMainApp, DRARINIXLicenseMechanism.TabIndex.DRARINIX_SWITCHMODE);
            // Without a shared form the handle is IntPtr.Zero, and the dialog is then shown with a
            // wrapper around that zero handle.
            IntPtr ptr = GetMainWindowHandle();
            LicenseMechObj.ShowDialog(new WindowWrapper(ptr));
        }
        /// <summary>
        /// With no key data it leaves the field null and creates nothing. An existing session
        /// object is kept, so later calls return the same one.
        /// </summary>
        public void CreateSessionObject()
        {
            if (GetKeyInfo() == null)
            {
                m_sessionObj = null;
                return;
            }
            if (m_sessionObj == null)
            {
                string appName = GetApplicationName();
                string appLicensePath = GetApplicationLicenseUrlPath();
                string appICon = GetApplicationIcon();
                m_sessionObj = new DRARINIXSessionLicenseEntry(GetKeyInfo(), GetPlugInInfo(), appName, appICon, appLicensePath);
            }
        }

        public void RemoveInstalledComponents()
        {
        }

        /// <summary>
        /// License setup runs first: it creates the license objects and authenticates with option
        /// 3. Only then does the message loop start on the shared form, and Application.Run blocks
        /// until that form closes. Without a form, for example after a cancelled registration, the
        /// method returns right after license setup.
        /// </summary>
        public void RunApplication()
        {
            InitLicSettings(); // Calling the method to initialize Lic. Settings modules.

            if (m_pAppOwner == null)
                return;

            if (m_pAppOwner != null)
            {
                // Drag and drop is enabled before the loop starts, so the form accepts drops from
                // its first message.
                m_pAppOwner.AllowDrop = true;   //Allow Drag and Drop
                Application.Run(m_pAppOwner);   //Load the Application

            }
            else
                throw new Exception("Document Manager Object is not created");
        }

        public void AddDocument(IDocument pDoc)
        {
            m_pAppOwner.AddDocument(pDoc);
        }
        public void RefreshApplication()
        {
            m_pAppOwner.Refresh();
        }

        public bool IsDemoVersion()
        {
            return m_pAppOwner.IsDemoVersion();
        }

        public string GetWhatIsNewUrl()
        {
            return null;
        }

        #endregion

        #region Helper(s) that act on the Document Manager

        //does a sanity check on the file to ensure all critical registration info is available
        //eg.if the file was corrupted the email id may or may not be available in the first place
        private bool UpdateProfile()
        {
            // bNoFile means registration is needed. It is set when the UI configuration file is
            // missing or fails IsValidFile.
            bool bNoFile = false;
            bool bIsValid;

            //Check if the file exists
            String uicfgFilePath;
            uicfgFilePath = DRARINIXSettings.GetUICFGpath();

            // A missing file, or an existing file with an invalid email, triggers registration.
            if (System.IO.File.Exists(uicfgFilePath) == true)
            {
                bIsValid = IsValidFile(uicfgFilePath);
                if (bIsValid == false)
                {
                    bNoFile = true;
                }
            }
            else
            {
                bNoFile = true;
            }

            if (bNoFile == true)    //if the file is not valid
            {
                //If registration is not complete, show the registration dialog
                bool bDlgResult = ShowRegistrationDialog (uicfgFilePath);
                if (bDlgResult == false)
                {
                    return false;
                }
                
            }
            else
            {
                // With a valid file the stored profile and proxy settings are loaded here; after a
                // completed registration this method does not read them.
                DRARINIXSettings.ProfileSettings.ReadSettings();
                DRARINIXSettings.ProxySettings.ReadSettings();                
            }

            uicfgFilePath = null;

            return true;
        }

        /// <summary>
        /// The license agreement comes first, and registration follows only after it is accepted.
        /// Cancelling either step ends with an error message and false, which makes the constructor
        /// exit the application.
        /// </summary>
        private bool ShowRegistrationDialog(string uicfgFilePath)
        {
            bool bEnsuiteNorms = EnSuiteLicenseNorms();
            if (bEnsuiteNorms == false)
                return false;

            string appName = GetApplicationName();
            DRARINIXRegistrationWizard regDlg;
            DialogResult dlgResult;
            // The wizard opens on its master tab and uses the master XML address chosen for the
            // current process mode; GetApplicationMasterXmlUrlPath throws if that node is missing.
            regDlg = new DRARINIXRegistrationWizard((int)DRARINIXRegistrationWizard.RegWizTab.DRARINIX_MASTER, appName);
            regDlg.ApplicationDataFolder = GetApplicationDataFolder();
            regDlg.SetMasterXmlFilePath (GetApplicationMasterXmlUrlPath());
            dlgResult = regDlg.ShowDialog();            
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its result has been read.
            regDlg.Dispose();                        
            regDlg = null;

            if (dlgResult == DialogResult.Cancel)
            {
                string cstitle = appName + " Registration";
                string msgtitle = "Registration Failure";
                string msgtxt = "You need to complete registration to proceed, application will be closed.";
                GeneralUI.ActivateErrorMsgWnd(null, cstitle, msgtitle, msgtxt);
                
                return false;
            }            
            return true;
        }

        /// <summary>
        /// Returns true only for well-formed XML with a Profile_Settings/Email node whose text
        /// passes the basic e-mail check. An invalid e-mail leaves the file as it is.
        /// </summary>
        private static bool IsValidFile(string uicfgFilePath)
        {
            XmlDocument xml = new XmlDocument();//Create an XML document object            
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xml.XmlResolver = null;
            try
            {
                xml.Load(uicfgFilePath);//Load the XML document from the specified file            
            }
            catch (XmlException)
            {
                // A file that is not XML is replaced with the template, which registration reads.
                DRARINIXSettings.CreateUICfgFile(uicfgFilePath);
                return false;
            }
            XmlElement xmlDocElt = xml.DocumentElement;//Get the root element of the XML file          
            // A missing Profile_Settings/Email node makes SelectSingleNode return null: the file
            // is then replaced with the template and treated as not valid.
            XmlNode queryEmailID = xmlDocElt.SelectSingleNode("Profile_Settings/Email");//Query the desired node elements with XSLT            
            if (queryEmailID == null)
            {
                DRARINIXSettings.CreateUICfgFile(uicfgFilePath);
                return false;
            }
            string pEmailIDValue = "";
            pEmailIDValue = queryEmailID.InnerText;

            if (GeneralUtility.ValidateEmailIDBasic(pEmailIDValue) == false)
            {
                return false;    //disable ok button
            }

            return true;
        }

        // Add UI to setting Manager.
        public void AddSettingsToApplication(ISettings pObj)
        {
            // Settings pages are registered only with an existing form, and each added page reads
            // its stored settings at once.
            if (m_pAppOwner == null)
                return;

            m_pAppOwner.m_SettingsUIInterfaces.Add(pObj);
            pObj.ReadSettings();
        }
                        
        #endregion

        #region Norms and key strings for states

        /// <summary>
        /// Returns true only for OK. Cancel shows an error first, and any other dialog result
        /// returns false without a message.
        /// </summary>
        private bool EnSuiteLicenseNorms()
        {
            string appName = GetApplicationName();
            DRARINIXRegistrationWizard LicNormFrm;
            DialogResult ret;
            LicNormFrm = new DRARINIXRegistrationWizard((int)DRARINIXRegistrationWizard.RegWizTab.DRARINIX_LICENSE, appName);
            LicNormFrm.ApplicationDataFolder = GetApplicationDataFolder();
            ret = LicNormFrm.ShowDialog();
            LicNormFrm.Dispose();

            if (ret == DialogResult.OK)
            {
                return true;
            }

            if (ret == DialogResult.Cancel)
            {
                string cstitle = GetApplicationName() + " Registration";
                string msgtitle = "License Agreement Failure";
                string msgtxt = "You cannot proceed without accepting license agreement, application will be closed.";
                GeneralUI.ActivateErrorMsgWnd(null, cstitle, msgtitle, msgtxt);
                
                return false;
            }

            return false;
        }

        /// <summary>
        /// With a session object the argument is overwritten even when the result is null, and
        /// false is returned in that case. Without a session object the argument is left untouched.
        /// </summary>
        public bool GetKeyStrings(ref string[] sKeyStrings)
        {
            if (m_sessionObj != null)
            {
                sKeyStrings = m_sessionObj.GetKeyString();
                if (sKeyStrings != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only when no session object exists yet.
        /// </summary>
        public bool ClearKeyStrings()
        {
            if (m_sessionObj != null)
            {
                m_sessionObj.ClearKeyString();
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation Of IAPIs

        /// <summary>
        /// Unlike GetApplicationExtensionDoc, this reads the extension resource from the assembly
        /// that called this method instead of from pAssembly. The resource name itself is still
        /// resolved against pAssembly.
        /// </summary>
        public XmlDocument GetApplicationExtnObject()
        {
            return GeneralUtility.GetXMLDocument(Assembly.GetCallingAssembly(), GetApplicationExtensions());
        }

        /// <summary>
        /// GetLocalComponentDetailsFile picks the resource, so 64-bit processes read the X64
        /// variant. GetInstalledCustCompnts reads its component list from this document through the
        /// interface.
        /// </summary>
        public XmlDocument CreateApplicationLocalXml()
        {
            string targetResource = GetLocalComponentDetailsFile();
            string componentResource = GeneralUtility.GetManifestResourceName(pAssembly, targetResource);
            XmlDocument xmlCompFile = GeneralUtility.GetXMLDocument(pAssembly, componentResource);
            return xmlCompFile;
        }

        public void SetPlugInInfo(object[] info)
        {
            m_plugInInfo = info;
        }

        private object[] GetPlugInInfo()
        {
            return m_plugInInfo;
        }

        public bool ValidateFile(string fileName)
        {
            return true;
        }

        //This method returns the ModelNumber associated with the first CAD document in the document list.
        //If the document is already found in one on the opened CAD documents, then it returns the document handle.
        //If a reusable document model is not found in the list, then it returns null.
        //If the model number equals -2, then it means ViewFile should be called once again.
        private IDocument GetModelNumber(ArrayList openedDocList, ref int modelNumber, ref string modelName)
        {
            bool bFound = false;
            IDocument pDoc = null;
            // Only the first document in the list is asked for a model number; the loop then
            // searches the whole list for a CAD document already showing that model. For example,
            // with A (model 3) and B (model 5), if A reports 5 then B is returned. If A reports 7,
            // null is returned and modelNumber stays 7, so the caller can assign it to a new
            // document. A list whose first entry is not a CAD document gives null with modelNumber
            // unchanged.
            ICADDocument pCadDoc = openedDocList[0] as ICADDocument;
            if (pCadDoc != null)
            {
                modelNumber = pCadDoc.GetModelNumber(ref modelName);
                // For -2 the decision is left to the caller, which then activates the first
                // matching document instead of opening a new one.
                if (modelNumber == -2)
                    return null;

                foreach (IDocument doc in openedDocList)
                {
                    ICADDocument pDocAsCAD = doc as ICADDocument;
                    if (pDocAsCAD != null && pDocAsCAD.ModelNumber == modelNumber)
                    {
                        bFound = true;
                        pDoc = doc;
                        break;
                    }
                }
            }
            if (bFound)
                return pDoc;
            return null;
        }

        /// <summary>
        /// The exit handler is detached first so the forced close does not run it; the form's own
        /// closing handler stays attached.
        /// </summary>
        public void ForceExit()
        {
            if (m_pMainApp.ApplicationExit != null)
                m_pAppOwner.FormClosing -= m_pMainApp.ApplicationExit;

            // The close waits for the message loop: Mono disposes a main form closed in its Load and then fails to show it.
            m_pAppOwner.BeginInvoke((MethodInvoker)ExitApplication);
        }

        /// <summary>
        /// Handles each path in turn and always returns 0; outcomes are reported through message
        /// boxes and the unsupported list. Missing files show an error and are removed from the
        /// recent file list. Zip files are unpacked and offered for selection, files of unknown
        /// document type go to unsupportedFileList, and the rest are opened by CreateDocument.
        /// </summary>
        public int ViewFile(string[] files, bool IsQuickView, ArrayList unsupportedFileList)
        {
            // One FILEINFO object is reused for all files and cleared at the end of each pass, so
            // no type data carries over to the next file.
            FILEINFO inputFileInfo = new FILEINFO();

            foreach (string file in files)
            {
                // Check whether the file exists, if the file doesn't exist then find in the recent file list and delete the entry.
                if (File.Exists(file) == true)
                {
                    FileDialogs.GetDoctypeFiletypeAndExtensions(file, inputFileInfo);

                    // The zip test uses the extension list filled for the file and comes before
                    // the type test, so an archive is not reported as unsupported even when its
                    // document type is unknown.
                    if (inputFileInfo.fileExtList.Contains("zip"))
                    {
                        ExtractZipFileitems(file);
                    }
                    else if (inputFileInfo.eDocType == DOCUMENTTYPE.UNKNOWN)
                    {
                        unsupportedFileList.Add(file);
                    }
                    else
                    {
                        CreateDocument(file, inputFileInfo, unsupportedFileList, IsQuickView);
                    }
                }
                else
                {
                    string cstitle = "File not found!";
                    string msgtitle = "The file '" + file + "' does not exist. Please check if the file name and path are correct.";
                    GeneralUI.ActivateErrorMsgWnd(null, GetApplicationName(), cstitle, msgtitle);
                    GeneralSettings.RecentFileList.UpdateFileList(file, UPDATEFILELIST.REMOVE, null);
                }
                inputFileInfo.Clear();
            }
            return 0;
        }

        /// <summary>
        /// Unpacks the archive and lets the user pick which supported files inside it to open. The
        /// list shows paths relative to the temporary folder: with temporary path "C:\T\" and
        /// extracted file "C:\T\parts\a.step" from parts.zip, the entry is "parts\a.step". Each
        /// picked entry is joined back to the temporary path before opening. The extraction folder
        /// is deleted after opening, or when no supported file is found.
        /// </summary>
        private void ExtractZipFileitems(string filepath)
        {
            UnZipApi unzip = new UnZipApi();

            if (unzip.UnZipFolder(filepath) == true)
            {
                DRARINIXModelListWindow msgWindow = new DRARINIXModelListWindow();
                msgWindow.SetZipfileInfo(filepath);

                // This path is built on the expectation that UnZipFolder extracts into a folder
                // named after the archive, without extension, inside the temporary path; the
                // deletes below rebuild the same path.
                string outputpath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(filepath));

                DirectoryInfo thisDirInfo = new DirectoryInfo(outputpath);
                FileInfo[] tmpFilesAry = thisDirInfo.GetFiles("*.*", SearchOption.AllDirectories);
                ArrayList includedFiles = new ArrayList();
                FILEINFO inputFileInfo = new FILEINFO();

                foreach (FileInfo file in tmpFilesAry)
                {
                    // Only files whose document type is known are offered.
                    FileDialogs.GetDoctypeFiletypeAndExtensions(file.FullName, inputFileInfo);
                    if (inputFileInfo.eDocType != DOCUMENTTYPE.UNKNOWN)
                    {
                        includedFiles.Add(file.FullName);
                    }
                    inputFileInfo.Clear();
                }

                // When the archive holds nothing supported, the user is told so and the extraction
                // folder is removed right away.
                if (includedFiles.Count == 0)
                {
                    GeneralUI.ActivateInfoMsgWnd(m_pAppOwner, "Open file(s)", "File Open", "No supported files found in \"" + filepath + "\"");
                    string deletpath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(filepath));
                    Directory.Delete(deletpath, true);
                    return;
                }

                string[] fileitems = new string[includedFiles.Count];
                for (int i = 0; i < includedFiles.Count; i++)
                {
                    fileitems[i] = includedFiles[i].ToString().Remove(0, Path.GetTempPath().Length);
                }

                msgWindow.SetListViewModelItems(fileitems);
                msgWindow.Display(m_pAppOwner, Path.GetFileName(filepath), DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.FILEMGR);

                if (msgWindow.DialogResult == DialogResult.OK)
                {
                    var selectednames = msgWindow.GetSelectedItems();
                    int count = selectednames.Length;
                    string[] captuerfilenames = new string[count];
                    captuerfilenames = msgWindow.GetSelectedItems();
                    string[] pathnames = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        string filename = captuerfilenames[i];
                        pathnames[i] = Path.Combine(Path.GetTempPath(), filename);
                    }
                    try
                    {
                        if (pathnames.Length > 0)
                        {
                            // The picked files go through ViewFile again, so they get the same
                            // existence, type and already-open checks as files opened directly.
                            // Exceptions from opening or deleting are swallowed: a failure gives
                            // no message and leaves the folder in place.
                            ViewFile(pathnames, false, null);
                            string path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(filepath));
                            Directory.Delete(path, true);
                        }
                    }
                    catch
                    { }
                }
            }
            else
            {
                GeneralUI.ActivateInfoMsgWnd(m_pAppOwner, "File Open", "File Open", "Error occured while opening the file");
            }
        }

        /// <summary>
        /// Opens one existing file as a new document unless it is already open. An already-open
        /// check may simply activate a document. CAD files then get a component check and a
        /// starter-quota check. The document is then built through a format processor when the
        /// formats table lists the file's format type, and otherwise directly by document type. On
        /// success the document is added as a tab, and for CAD documents the remaining-file count
        /// and the starter view record are updated.
        /// </summary>
        private void CreateDocument(string file, FILEINFO inputFileInfo, ArrayList unsupportedFileList, bool IsQuickView)
        {
            if (File.Exists(file))
            {
                int modelNumber = -1;
                string modelName = "";

                IDocument existingDocumentObject = null;
                ArrayList pOpenedDocs = new ArrayList();
                // pOpenedDocs collects each open document with exactly the same source path;
                // GetModelNumber is consulted only when there is at least one.
                if (IsDocumentOpened(file, pOpenedDocs))   //If the same file name already exists in the application
                {
                    //Check if CAD
                    existingDocumentObject = GetModelNumber(pOpenedDocs, ref modelNumber, ref modelName);
                    if (existingDocumentObject != null)
                    {
                        // The document is activated only when its form is enabled; either way no
                        // second copy is opened.
                        if (file.Length > 0 && (existingDocumentObject as Form).Enabled == true)
                            SetActiveDocument(existingDocumentObject);

                        return;
                    }
                    else if (existingDocumentObject == null && modelNumber == -2)
                    {
                        SetActiveDocument(pOpenedDocs[0] as IDocument);
                        return;
                    }
                }


                // Stays true for non-CAD types. For CAD3D, TESSELATION and POINTCLOUD files it
                // shows whether the CAD viewer component is installed.
                bool docOpenStatus = true;  //bool flag to check if the document can be opened for cad viewers and convertors.

                //Adding the conidtion for cad files
                if (inputFileInfo.eDocType == DOCUMENTTYPE.CAD3D ||
                    inputFileInfo.eDocType == DOCUMENTTYPE.TESSELATION ||
                    inputFileInfo.eDocType == DOCUMENTTYPE.POINTCLOUD)
                {
                    docOpenStatus = GeneralUtility.CheckComponentInstallStatus("CAD Viewers");
                    // The starter quota is checked even when the component is missing, so a
                    // starter user may see the quota dialog before the missing-component error.
                    bool bcount = ShowRemainingFileCountForLabsProducts(file);
                    if (!bcount)
                        return;
                }

                //open supported files even if component is not installed
                if (docOpenStatus == true)
                {
                    bool bLiveActivity = false;

                    string sFormattypeAsStr = null;
                    string formatPath = null;

                    // Only whether a format entry exists matters here; the assembly name and path
                    // are not filled because details are not requested.
                    bool FormatTypeAvail = GetFormatProcessor(inputFileInfo.fType, false, ref sFormattypeAsStr, ref formatPath);

                    IDocument newDocument = null;
                    if (FormatTypeAvail)
                    {
                        //Create the format processor
                        IFileFormatProcessor newFormat = null;

                        if (inputFileInfo.eDocType == DOCUMENTTYPE.TESSELATION)
                        {
                            // TESSELATION files opened through a format processor always become
                            // quick views, which makes the processor read-only.
                            IsQuickView = true;
                        }

                        // If processing fails the method returns without a message and without
                        // adding the file to the unsupported list.
                        bool CreateFormatProcess = ProcessFileWithFormatProcessor(file, modelNumber, modelName, IsQuickView, ref newFormat);

                        if (!CreateFormatProcess)
                            return;

                        newDocument = CreateDocument(newFormat);
                        // A read-only processor means a quick view, and that sets the document's
                        // live-activity flag.
                        if (newFormat.DocumentMode == DOCUMENTMODE.READONLY)
                        {
                            bLiveActivity = true;
                        }
                    }
                    else
                    {
                        if (IsQuickView == true)
                        {
                            // Quick views without a format processor are opened as TESSELATION
                            // documents whatever their detected type.
                            inputFileInfo.eDocType = DOCUMENTTYPE.TESSELATION;
                        }

                        object[] doc = new object[2];
                        doc[0] = file;
                        // Direct creation passes the path and DOCUMENTSTATE.NEW as the two
                        // constructor arguments.
                        doc[1] = DOCUMENTSTATE.NEW;

                        // Can use the result as an Error checking mechanism.
                        newDocument = (this as IAppInterface).CreateDocument(inputFileInfo.eDocType, doc);
                        // A positive model number found among already open documents is copied to
                        // the new CAD document; the default -1 and zero leave it unset.
                        if (modelNumber > 0)
                        {
                            ICADDocument pCAD = newDocument as ICADDocument;
                            if (pCAD != null)
                            {
                                pCAD.ModelNumber = modelNumber;
                                pCAD.ModelName = modelName;
                            }
                        }

                        doc = null;

                        // 2D CAD documents are always in quick-view mode; other documents only
                        // when opened as quick views.
                        if (inputFileInfo.eCadDocSubType == CADDOCSUBTYPE.CAD2D)
                        {
                            bLiveActivity = true;
                        }
                        else
                        {//Live Activity is true if quick view only.Else it is placed as false.
                            bLiveActivity = IsQuickView;
                        }
                    }

                    if (newDocument != null)
                    {
                        ICADDocument pCAd = newDocument as ICADDocument;
                        if (pCAd != null)
                            pCAd.QuickViewMode = bLiveActivity;

                        AddDocument(newDocument);

                        if (pCAd != null)
                        {
                            // The value returned by the form's count update is stored through
                            // SetNumofFilesLeft, and GetNumofFilesLeft reads it for the next
                            // starter check.
                            GeneralUtility.SetNumofFilesLeft(m_pAppOwner.UpadateDBForEverySuccessfulCADFileOpen(true));
                            SetCADFileViewInfoToESCADFileCntStruct(pCAd, true, IsQuickView);
                        }

                    }
                    else
                    {
                        // A null document here comes from a failed license check or from
                        // PreProcessDocument rejecting it, and the file is reported as
                        // unsupported.
                        unsupportedFileList.Add(file);
                        return;
                    }
                }
                else // DocOpenStatus for CAD unsupported. Errormessage shown.
                {
                    string cstitle = GeneralUtility.GetComponentsMissingMessage("CAD Viewers");
                    GeneralUI.ActivateErrorMsgWnd(null, "File Open", "Components Missing", cstitle);
                    return;
                }
            }
            else
            {
                string cstitle = "File not found!";
                string msgtitle = "The file '" + file + "' does not exist. Please check if the file name and path are correct.";
                GeneralUI.ActivateErrorMsgWnd(null, GetApplicationName(), cstitle, msgtitle);
                GeneralSettings.RecentFileList.UpdateFileList(file, UPDATEFILELIST.REMOVE, null);
            } //If file does not exist
        }

        /// <summary>
        /// Applies only to starter licensing, where a remaining-file count limits CAD opens. With a
        /// count of zero or less the restriction dialog is shown and the open is refused. Otherwise
        /// a confirmation dialog appears, and Cancel refuses the open.
        /// </summary>
        private bool ShowRemainingFileCountForLabsProducts(string file)
        {
            if (GetApplicationLicensing() == GeneralSettings.LicenseType.STARTER)
            {
                int fileCount = GeneralUtility.GetNumofFilesLeft();

                string sProdType = GetApplicationName();
                string strFileExt = Path.GetExtension(file);

                if (fileCount <= 0)
                {
                    bool bFilecount = false;
                    // The dialog receives the refused extension with its dot, since GetExtension
                    // keeps it; a ".step" file gives "FileOpen-.step".
                    DRARINIXLabsRestrictSaveAsDialog pDlg = new DRARINIXLabsRestrictSaveAsDialog("FileOpen-" + strFileExt, bFilecount);
                    pDlg.Text = sProdType;
                    pDlg.ShowDialog(m_pAppOwner);

                    return false;
                }

                DRARINIXLabsRestrictSaveAsDialog pDlg1 = new DRARINIXLabsRestrictSaveAsDialog();
                pDlg1.Text = sProdType;
                DialogResult dlinfo1 = pDlg1.ShowDialog(m_pAppOwner);
                if (dlinfo1 == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        //This method finds the documents that are a file format type, processes this document with the format processor 
        //and returns true if the file was processed successfully and false otherwise

        private bool ProcessFileWithFormatProcessor(string fileName, int modelNumber, string modelName, bool IsQuickView, ref IFileFormatProcessor newFormat)
        {
            // Stays false when no processor could be created; otherwise it becomes whatever
            // ProcessFile returns.
            bool result = false;

            // use the factory to create formatprocessors
            newFormat = CreateFormatProcessor(fileName);

            if (newFormat != null)
            {
                newFormat.Owner = m_pAppOwner;    //Appowner is passed to the format processor, so do not dispose the processor inside the object                              
                newFormat.Application = (this as IAppInterface);

                //Set Previous Document
                IDocument activeDoc = GetActiveDocument();
                // A previous document is set only when the active tab is a 3D CAD document.
                if (activeDoc != null && activeDoc.GetDocumentType() == DOCUMENTTYPE.CAD3D)
                {
                    newFormat.PreviousDocument = activeDoc;
                }

                // Files opened here already exist on disk, so the processor gets the EXISTING
                // document state.
                newFormat.DocumentState = DOCUMENTSTATE.EXISTING;

                //If this is a Quick View, set the doc mode to readonly
                if (IsQuickView == true)
                {
                    newFormat.DocumentMode = DOCUMENTMODE.READONLY;
                }
                //Else, set it to always editable
                else
                {
                    newFormat.DocumentMode = DOCUMENTMODE.EDITABLE;
                }

                //get the app default situation                
                DefaultView oAppDefView = GetApplicationDefaultView();

                //if the default is Property grid
                if (oAppDefView == DefaultView.PROPERTY)
                {
                    //Set viewtype to PROPERTY, if the viewer is Quickview as there will be no Tree
                    if (IsQuickView == true)
                    {
                        ((newFormat as FileFormatBase).FileInformation.eDocType) = DOCUMENTTYPE.HIERARCHY;
                    }
                }

                // The caller's default of -1 leaves the processor's model number untouched; zero
                // and above are passed on.
                if (modelNumber >= 0)
                {
                    newFormat.ModelNumber = modelNumber;
                }
                if (!string.IsNullOrEmpty(modelName))
                {
                    newFormat.ModelName = modelName;
                }

                result = newFormat.ProcessFile();
            }

            return result;
        }

        /// <summary>
        /// Static, so it needs no instance; returns null before the shared form exists.
        /// </summary>
        public static ArrayList GetApplicationPanes()
        {
            if (m_pAppOwner != null)
                return m_pAppOwner.drarinixControlPane1.GetPanes();
            else
                return null;
        }

        #endregion

        #region License and component helpers

        /// <summary>
        /// Opens the same dialog as ShowSettingsUI and discards its result.
        /// </summary>
        public void OptionClick()
        {
            ShowSettingsUI();
        }

        public void LogOff()
        {
            m_pAppOwner.SessionLicenseLogoff();
        }

        /// <summary>
        /// Reads the license type selected in the shared license settings, which
        /// SetLicenseTypeSelected keeps in line with the product's license mechanism.
        /// </summary>
        public GeneralSettings.LicenseType GetApplicationLicensing()
        {
            return (GeneralSettings.LicenseType)LicenseSettings.m_LicSettings.licensetype.LicTypeSelected;
        }

        /// <summary>
        /// False when no check object exists yet.
        /// </summary>
        public bool CheckAppLicense_Status()
        {
            return licenseCheckObj != null && licenseCheckObj.CheckLicenseStatus();
        }

        /// <summary>
        /// Runs authentication with the given option and then reports the resulting status. Without
        /// a check object it returns false and does not create one.
        /// </summary>
        internal bool AuthenticateApp_License(int option)
        {
            if (licenseCheckObj != null)
            {
                licenseCheckObj.AuthenticateLicense(option);
                if (licenseCheckObj.CheckLicenseStatus())
                    return true;
            }
            return false;
        }

        public bool EnableLicense()
        {
            return AuthenticateApp_License(0);
        }

        public void SetSessionLicenseTypeTools()
        {
            m_pAppOwner.UpdateSessionLicenseTypeTools();
        }

        /// <summary>
        /// Uses the check object that CreateLicenseEntryObj has just created or found, and
        /// authenticates with option 3.
        /// </summary>
        public void InitLicSettings()
        {
            CreateLicenseEntryObj();
            licenseCheckObj.AuthenticateLicense(3);
        }

        public string CurrentProfile
        {
            get
            {
                // With nothing set, the profile defaults to the first profile listed by the
                // profiles object.
                if (string.IsNullOrEmpty(m_CurrentProfile))
                {
                    m_CurrentProfile = AppProfiles.GetAppProfileObj().GetApplicationProfiles()[0].ToString();
                }
                return m_CurrentProfile;
            }
            set
            {
                // A new profile removes the toolbars of the active profile and rebuilds the menus
                // through LoadApplicationMenu, and an empty value first falls back to the first
                // profile. Failures while rebuilding are swallowed for a non-empty value but not
                // for an empty one.
                m_CurrentProfile = value;
                if (string.IsNullOrEmpty(m_CurrentProfile))
                {
                    m_CurrentProfile = AppProfiles.GetAppProfileObj().GetApplicationProfiles()[0].ToString();
                    m_pAppOwner.RemoveApplicationToolbars(AppProfiles.GetAppProfileObj().ActiveProfile);
                    LoadApplicationMenu();
                    return;
                }
                try
                {
                    m_pAppOwner.RemoveApplicationToolbars(AppProfiles.GetAppProfileObj().ActiveProfile);
                    LoadApplicationMenu();
                }
                catch
                {
                }
            }
        }

        //Reads the component name from the command line and starts its installation
        private void SetInstallCustomComponentCommandArgs(object CommandLineArguments)
        {
            // Receives the install arguments after the background worker has passed them through,
            // checks them, and starts the update with UpdateClick(1). The arguments are split on
            // '-': "-install cad viewers -abc123" gives "install cad viewers " and "abc123". The
            // component name becomes "cad viewers", and "abc123" is the list of authorised machine
            // IDs. Any early return or exception skips UpdateClick.
            try
            {
                string strArgs = (string)CommandLineArguments;
                char[] separators = new char[] { '-' };
                string[] argParts = strArgs.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                // A normal install needs the name part and an ID part; a major update, built by
                // SetAddRemoveComponentArgs, carries only the name.
                if (!IsAppFromCmdLineForMajUpdate)
                {
                    if (argParts.Length < 2)
                        return;
                }
                else if (argParts.Length != 1)
                {
                    return;
                }

                // The text is lower-cased before "install " is removed, so the stored name is
                // always lower case.
                strCustomcomponent = argParts[0].ToLower().Replace("install ", "").Trim();

                if (!IsAppFromCmdLineForMajUpdate)
                {
                    // A normal install stops when the component is already installed, or when this
                    // machine's CPU ID is empty or missing from the authorised part. That last
                    // test is a case-insensitive substring match.
                    if (GeneralUtility.CheckComponentInstallStatus(strCustomcomponent))
                    {
                        GeneralUI.ActivateErrorMsgWnd(m_pAppOwner, "Add Component", "Component Exists", "\"" + strCustomcomponent + "\" is already installed in this computer.");
                        strCustomcomponent = "";
                        return;
                    }

                    string strAuthorisedIds = argParts[1].ToLower();
                    string strCpuId = DRARINIXSafeUtility.GetCPUIDFromCCESAFE();
                    if (strCpuId == null || strCpuId.Length <= 0 || !strAuthorisedIds.ToLower().Contains(strCpuId.ToLower().Trim()))
                    {
                        GeneralUI.ActivateErrorMsgWnd(m_pAppOwner, "Add Component", "Add Component Error", strCustomcomponent + " is not authorised to be installed on this computer. Please contact " + GetCompanySupportEmail() + " for any clarifications.");
                        strCustomcomponent = "";
                        return;
                    }
                }
            }
            catch
            {
                return;
            }
            // strCustomcomponent now holds the name that GetCustomComponentName returns;
            // ClearCustomComponentArgs resets it.
            m_pAppOwner.UpdateClick(1);
        }

        public string GetCustomComponentName()
        {
            return strCustomcomponent;
        }

        public void ClearCustomComponentArgs()
        {
            strCustomcomponent = "";
        }

        //Uninstalls all custom components and remembers them in an xml file
        private void SetUninstallCustomComponentCommandArgs(string CommandLineArguments)
        {
            // Acts only on exactly "-uninstall", compared without regard to case. Before
            // uninstalling, it saves the names of the installed custom components to "<base
            // name>_Comps.xml" under the common application data folder, which
            // SetAddRemoveComponentArgs reads on a major update. All errors are swallowed.
            try
            {
                if (CommandLineArguments.Length <= 0 || string.Compare(CommandLineArguments, "-uninstall", true) != 0)
                    return;

                string strAppBase = "";
                // Flag 1 returns only installed custom components and sets strAppBase from the
                // BASE entry's first attribute.
                ArrayList custComps = GetInstalledCustCompnts(out strAppBase, 1);
                string commonDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string dataFolder = Path.Combine(commonDataPath, "DRARINIX");

                if (custComps.Count > 0)
                {
                    Directory.CreateDirectory(dataFolder);
                    string compsXmlPath = Path.Combine(dataFolder, strAppBase + "_Comps.xml");
                    CreateUninstalledCustomCompXmlFile(compsXmlPath, custComps);
                    for (int i = 0; i < custComps.Count; i++)
                    {
                        UnInstallComponent((string)custComps[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces any existing file. The document starts with a processing instruction and holds
        /// one MGR_Component element per name under the list root element. Each name is set as
        /// inner XML, so it is parsed as markup. Always returns 0.
        /// </summary>
        private int CreateUninstalledCustomCompXmlFile(string strXmlPath, ArrayList myCompArray)
        {
            if (File.Exists(strXmlPath))
                File.Delete(strXmlPath);

            XmlDocument xmlDoc = new XmlDocument();
            string strPIData = "version=\"1.0\" encoding = \"utf-8\"";
            XmlProcessingInstruction pi = xmlDoc.CreateProcessingInstruction("xml-ccecomponents", strPIData);
            xmlDoc.AppendChild(pi);

            XmlElement rootElement = xmlDoc.CreateElement("DRARINIX_List");
            xmlDoc.AppendChild(rootElement);

            for (int i = 0; i < myCompArray.Count; i++)
            {
                XmlNode compNode = xmlDoc.CreateNode("element", "MGR_Component", "");
                compNode.InnerXml = (string)myCompArray[i];
                rootElement.AppendChild(compNode);
            }

            xmlDoc.Save(strXmlPath);
            return 0;
        }

        /// <summary>
        /// Reads back the list written by CreateUninstalledCustomCompXmlFile and skips empty
        /// entries; an unreadable file throws to the caller.
        /// </summary>
        private ArrayList GetUninstalledCustomCompsFromXmlFile(string strXmlPath)
        {
            ArrayList compList = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strXmlPath);

            XmlElement root = xmlDoc.DocumentElement;
            if (root != null)
            {
                XmlNodeList compNodes = xmlDoc.SelectNodes("DRARINIX_List/MGR_Component");
                for (int i = 0; i < compNodes.Count; i++)
                {
                    if (compNodes[i].InnerText.Length > 0)
                        compList.Add(compNodes[i].InnerText);
                }
            }
            return compList;
        }

        /// <summary>
        /// Lists component names from the local component XML. With flag 1 or 2 only
        /// CUSTOMCOMPONENT entries are taken and strAppBase comes from the BASE entry; other flag
        /// values take nothing, and with no flag each entry with attributes is taken. Any result
        /// except flag 2 is then reduced to installed components. For example, entries BASE "App",
        /// installed "X" and not installed "Y" give ["X"] and "App" for flag 1, and ["X","Y"] for
        /// flag 2.
        /// </summary>
        public ArrayList GetInstalledCustCompnts(out string strAppBase, params int[] nCustCompFlag)
        {
            strAppBase = "";
            ArrayList compList = new ArrayList();
            XmlDocument localXml = m_pMainApp.CreateApplicationLocalXml();
            XmlNodeList compNodes = localXml.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            string strCompName = "";

            for (int i = 0; i < compNodes.Count; i++)
            {
                XmlAttributeCollection attributes = compNodes[i].Attributes;
                if (nCustCompFlag.Length > 0)
                {
                    if (nCustCompFlag[0] == 1 || nCustCompFlag[0] == 2)
                    {
                        // With flag 1 or 2 every node needs an MGR_Category child, since its text
                        // is read without a null check.
                        XmlNode categoryNode = compNodes[i].SelectSingleNode("MGR_Category");
                        if (categoryNode.InnerText == "BASE")
                        {
                            strAppBase = compNodes[i].Attributes[0].InnerText;
                        }
                        if (categoryNode.InnerText == "CUSTOMCOMPONENT" && attributes != null && attributes.Count > 0)
                        {
                            strCompName = attributes[0].Value;
                            if (strCompName != "")
                                compList.Add(strCompName);
                        }
                    }
                }
                else if (attributes != null && attributes.Count > 0)
                {
                    strCompName = attributes[0].Value;
                    if (strCompName != "")
                        compList.Add(strCompName);
                }
            }

            if (nCustCompFlag.Length == 0 || nCustCompFlag[0] != 2)
            {
                ArrayList installedList = new ArrayList();
                foreach (string comp in compList)
                {
                    if (GeneralUtility.CheckComponentInstallStatus(comp))
                        installedList.Add(comp);
                }
                return installedList;
            }
            return compList;
        }

        /// <summary>
        /// Runs msiexec silently and without restart to remove the package at
        /// installertemp\&lt;name&gt;.msi under the startup folder. It blocks until msiexec
        /// finishes, then deletes the package file. The path is quoted, so a name such as "Cad
        /// Viewers" keeps its space.
        /// </summary>
        public void UnInstallComponent(string strCustComp)
        {
            Process uninstallProcess = new Process();
            uninstallProcess.StartInfo.FileName = "msiexec.exe";
            string msiBasePath = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\installertemp", strCustComp);
            string msiPath = msiBasePath + ".msi";
            uninstallProcess.StartInfo.Arguments = "/x \"" + msiPath + "\" /qn /norestart";
            uninstallProcess.Start();
            uninstallProcess.WaitForExit();

            if (File.Exists(msiPath))
                File.Delete(msiPath);
        }

        /// <summary>
        /// Starts install or uninstall handling from command-line arguments. It returns -1 only
        /// when a major update finds nothing to install or fails, and 0 otherwise. Installs go
        /// through a background worker whose completion handler calls
        /// SetInstallCustomComponentCommandArgs; uninstalls run at once.
        /// </summary>
        public int SetAddRemoveComponentArgs(string CmndArgs)
        {
            if (CmndArgs.ToLower().Trim().Contains("-install"))
            {
                if (CmndArgs.ToLower().Contains("major"))
                {
                    try
                    {
                        string strAppBase = "";
                        ArrayList installedComps = GetInstalledCustCompnts(out strAppBase, 1);
                        string commonDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        string compsXmlPath = Path.Combine(Path.Combine(commonDataPath, "DRARINIX"), strAppBase + "_Comps.xml");

                        // When the uninstall step saved a list, the first saved name is
                        // reinstalled and the file deleted; without saved names the first
                        // installed component is used.
                        if (File.Exists(compsXmlPath))
                        {
                            ArrayList uninstalledComps = GetUninstalledCustomCompsFromXmlFile(compsXmlPath);
                            if (uninstalledComps.Count == 0 && installedComps.Count == 0)
                                return -1;

                            IsAppFromCmdLineForMajUpdate = true;
                            if (uninstalledComps.Count > 0)
                            {
                                CmndArgs = "-install " + (string)uninstalledComps[0];
                                if (File.Exists(compsXmlPath))
                                    File.Delete(compsXmlPath);
                            }
                            else if (installedComps.Count > 0)
                            {
                                CmndArgs = "-install " + (string)installedComps[0];
                            }
                        }
                        else
                        {
                            string strBase = "";
                            ArrayList allComps = GetInstalledCustCompnts(out strBase, 2);
                            if (allComps.Count <= 0)
                                return -1;

                            // Without a saved list the installer folder comes from the first
                            // quoted part of the arguments. For example, '-install major
                            // "C:\Inst"' splits on quotes into "-install major " and "C:\Inst".
                            // For component "Cad Viewers" the file C:\Inst\CadViewers must exist,
                            // and the arguments become "-install CadViewers". Without a quoted
                            // part the index throws, which returns -1.
                            string[] argParts = CmndArgs.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
                            string installerFolder = argParts[1];
                            if (installerFolder.Length <= 0)
                                return -1;

                            string compName = ((string)allComps[0]).Replace(" ", "");
                            string compPath = Path.Combine(installerFolder, compName);
                            if (!File.Exists(compPath))
                                return -1;

                            IsAppFromCmdLineForMajUpdate = true;
                            CmndArgs = "-install " + compName;
                        }
                    }
                    catch
                    {
                        return -1;
                    }
                }

                // DoWork only copies the argument to the result. The completion event goes through
                // the synchronization context captured by RunWorkerAsync, so when this runs on the
                // UI thread the install step runs later from the message loop, not during this
                // call.
                System.ComponentModel.BackgroundWorker addComponentWorker = new System.ComponentModel.BackgroundWorker();
                addComponentWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(AddComponentWorkerThread_DoWork);
                addComponentWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(AddComponentWorkerThread_RunWorkerCompleted);
                addComponentWorker.WorkerSupportsCancellation = true;
                addComponentWorker.RunWorkerAsync(CmndArgs);
                bIsAppFromCompInstallCmdLine = true;
            }
            else if (CmndArgs.ToLower().Trim().Contains("-uninstall"))
            {
                SetUninstallCustomComponentCommandArgs(CmndArgs);
                bIsAppFromCompInstallCmdLine = true;
            }
            return 0;
        }

        private void AddComponentWorkerThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        private void AddComponentWorkerThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            SetInstallCustomComponentCommandArgs(e.Result);
        }

        public Assembly GetMainApplicationAssembly()
        {
            return pAssembly;
        }

        public string GetProductCategory()
        {
            return m_ProductCategory;
        }

        /// <summary>
        /// These three file names join a fixed prefix with the text of BasicInfo/YearOfRelease and
        /// sit in the startup folder.
        /// </summary>
        internal string GetInstallerXMLFile()
        {
            return Path.Combine(System.Windows.Forms.Application.StartupPath, "Installer" + GetApplicationYearofRelease() + ".xml");
        }

        internal string GetUninstallerXMLFile()
        {
            return Path.Combine(System.Windows.Forms.Application.StartupPath, "Uninstaller" + GetApplicationYearofRelease() + ".xml");
        }

        internal string GetAddInstallerXMLFile()
        {
            return Path.Combine(System.Windows.Forms.Application.StartupPath, "Addinstaller" + GetApplicationYearofRelease() + ".xml");
        }

        public bool IsAppFromCmdLineForMajUpdate
        {
            get { return bMajUpdateFlag; }
            set { bMajUpdateFlag = value; }
        }

        public bool IsSecureConnectionRequired()
        {
            return false;
        }

        //Finds the format processor for the format type; returns the assembly details if requested
        private bool GetFormatProcessor(FORMATTYPE formatType, bool bNeedAssemDetails, ref string sAssemblyName, ref string sAssemblyPath)
        {
            // Scans the Format nodes for the first one with the requested type. When details are
            // requested, the node's relative path is appended to the incoming path. For example,
            // CreateFormatProcessor passes "<startup>\", and a node path "fmt\a.dll" gives
            // "<startup>\fmt\a.dll".
            bool bFound = false;
            XmlNodeList xmlNodesLst = LoadAndObtainNodeFormats();

            foreach (XmlNode node in xmlNodesLst)
            {
                cXmlNode pFormatNode = new cXmlNode(node);
                if (pFormatNode.FormatType == formatType)
                {
                    if (bNeedAssemDetails)
                    {
                        sAssemblyName = pFormatNode.AssemblyName;
                        sAssemblyPath = sAssemblyPath + pFormatNode.AssemblyPath;
                    }
                    bFound = true;
                    break;
                }
            }
            return bFound;
        }

        /// <summary>
        /// Creates the processor from the assembly listed for the file's format type and passes the
        /// file name to its constructor. The result is null when the type is not found, and a
        /// failed assembly load throws to the caller.
        /// </summary>
        public IFileFormatProcessor CreateFormatProcessor(string fileName)
        {
            string assemblyName = null;
            string assemblyPath = System.Windows.Forms.Application.StartupPath + "\\";

            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, fileInfo);
            GetFormatProcessor(fileInfo.fType, true, ref assemblyName, ref assemblyPath);

            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            Type type = ApplicationDocument.GetTypeFromDocType(assemblyName, assembly);
            IFileFormatProcessor newFormat = null;
            if (type != null)
            {
                object[] args = new object[1];
                args[0] = fileName;
                newFormat = (IFileFormatProcessor)Activator.CreateInstance(type, args);
                args = null;
            }
            return newFormat;
        }

        /// <summary>
        /// Records CAD views only for starter products; other license mechanisms return at once.
        /// CreateDocument overrides the default arguments with true and the quick-view flag.
        /// </summary>
        private void SetCADFileViewInfoToESCADFileCntStruct(ICADDocument pCADDoc, bool bCADActivity = false, bool bQuickView = false)
        {
            if (GetApplicationLicenseType() != LicenseMechanism.STARTER)
                return;

            string sCADFileFormat = "";
            sCADFileFormat = pCADDoc.GetCADFileFormat();
            m_pAppOwner.GetCADFileFormatObject().FillESCADFileCntStructForViewAndSaveAS(sCADFileFormat, bCADActivity, bQuickView);
        }

        #endregion

        #region API for Work Offline
        /// <summary>
        /// The work-offline calls below forward to the shared form and need it to exist.
        /// </summary>
        public string GetWorkOfflineMenuDisplayName()
        {
            return m_pAppOwner.GetWorkOfflineMenuDisplayName();
        }

        public void ChangeWorkOfflineMenuItems(string strDispName)
        {
            m_pAppOwner.ChangeWorkOfflineMenuItems(strDispName);
        }
        public int TraverseWorkOfflineInfoXml(ref ArrayList sCompNameList)
        {
            return m_pAppOwner.TraverseWorkOfflineInfoXml( ref sCompNameList );
        }

        public bool WriteWorkOfflineInfoToXml(ArrayList strBorrowInfo)
        {
            return m_pAppOwner.WriteWorkOfflineInfoToXml(strBorrowInfo);
        }
        
        public bool ActivateBorrowLicense( int iBorrowdays )
        {
            return m_pAppOwner.ActivateBorrow(iBorrowdays);
        }
        public bool DeActivateBorrowedLicense()
        {
            return m_pAppOwner.DeActivateBorrow();
        }
        public string GetWorkOfflineFilePath()
        {
            string strWorkOfflilefilePath = null;
            // The offline file lives in a CCEDATA folder under the common application data folder
            // and is named from the product code. For example, product code "AB12" gives
            // ccedata_ab12.bor.
            string DRARINIXDataFolderPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "CCEDATA");
            strWorkOfflilefilePath = Path.Combine(DRARINIXDataFolderPath, GetWorkOfflineFileName());
            return strWorkOfflilefilePath;
        }

        internal string GetWorkOfflineFileName()
        {
            string strWorkOfflilefileName = "ccedata";
            // GetProductCode needs key data with at least two elements, and returns "" when the
            // second is null.
            string sProductCode = this.GetProductCode();
                               
            strWorkOfflilefileName = strWorkOfflilefileName + "_" + sProductCode.ToLower() + ".bor";

            return strWorkOfflilefileName;
        }
        /// <summary>
        /// Reports whether the offline file exists, and with no argument that is the whole answer.
        /// With 1 the file is deleted and true returned. Any other value returns false although the
        /// file exists. A missing file always gives false.
        /// </summary>
        public bool GetWorkOfflineStatus(params int[] bOffline)
        {
            bool bProduct = false;   
            string strWorkOfflilefilePath = this.GetWorkOfflineFilePath();
            if (File.Exists(strWorkOfflilefilePath))
            {
                bProduct = true;
                if (bOffline.Length > 0)
                {
                    if (bOffline[0] == 1)
                    {
                        File.Delete(strWorkOfflilefilePath);
                    }
                    else
                        bProduct = false;
                }
            }

            return bProduct;
        }
        /// <summary>
        /// Any negative day count is reported as -1.
        /// </summary>
        public int GetRemainingNumberofDays()
        {
            int iLeftDays = -1;
            int iRemainDays = GeneralUtility.GetUserDaysLeft();
            if (iRemainDays >= 0)
                iLeftDays = iRemainDays;
            return iLeftDays;
        }
        public int GetMaxBorrowingdays()
        {
            return m_pAppOwner.GetMaxBorrowingdays();
        }
        public string ConvertLocalTimeToEST(DateTime strDateTime)
        {
            return m_pAppOwner.ConvertLocalTimeToEST(strDateTime);
        }
        public string ConvertESTToLocal(DateTime strDateTime)
        {
            return m_pAppOwner.ConvertESTToLocal(strDateTime);
        }
        #endregion

        #region Misc API Helpers
        //Checks whether the document is already opened and returns a list of documents the doc is already opened in
        public bool IsDocumentOpened(string fileName, ArrayList openedDocList)
        {
            if (openedDocList == null)
            {
                openedDocList = new ArrayList();
            }

            bool isOpen = false;

            //Verify that no other document has the same path.
            ArrayList documents = GetDocumentsList();
            // Matching is an exact, case-sensitive comparison of source paths, and only documents
            // implementing IFormatDocument are compared; each match is added to the list.
            foreach (IDocument doc in documents)
            {
                IFormatDocument pFormatDoc = doc as IFormatDocument;
                if (pFormatDoc != null)
                {
                    string strTmp = pFormatDoc.SourceFileName;
                    if (strTmp != null && strTmp.Equals(fileName))
                    {
                        openedDocList.Add(doc);
                        isOpen = true;
                    }
                }
            }

            return isOpen;
        }

        //checks whether the document is already opened and if so returns the document handle
        public bool GetDocHandleIfOpenedAlready(short doctype, ref IDocument openedDoc)
        {
            // Finds the first document of the given type. A dictionary's Keys and Values enumerate
            // in the same order, so the position of the type among the values is also the position
            // of its document among the keys. For example, values [CAD3D, HELP] with keys [docA,
            // docB] give index 1 for HELP, so docB is returned.
            bool isOpen = false;
            IDocument pDoc = null;

            Dictionary<IDocument, short> pDictionary = GetDocumentsDictionary();
            ArrayList docsArrayList = new ArrayList(pDictionary.Values);
            int index = docsArrayList.IndexOf(doctype);
            if (index != -1)
            {
                docsArrayList = new ArrayList(pDictionary.Keys);
                pDoc = docsArrayList[index] as IDocument;
                openedDoc = pDoc;
                isOpen = true;
            }


            docsArrayList.Clear();
            docsArrayList = null;

            return isOpen;
        }

        /// <summary>
        /// Returns null when the documents table cannot be loaded; otherwise the Document nodes
        /// that both CreateDocument overloads search.
        /// </summary>
        public XmlNodeList LoadAndObtainNodeDocument()
        {
            XmlNodeList pCCEnodeLst = null;

            XmlDocument xmlDoc = LoadXmlDocument();
            if (xmlDoc != null)
            {
                string sNodeName = @"/Documents/Document";

                XmlElement xmlDocElt = xmlDoc.DocumentElement;
                pCCEnodeLst = xmlDocElt.SelectNodes(sNodeName);
            }

            return pCCEnodeLst;
        }

        private XmlDocument LoadXmlDocument()
        {
            return GeneralUtility.GetXMLDocument(pAssembly, GetApplicationDocuments());
        }

        private XmlNodeList LoadAndObtainNodeFormats()
        {
            XmlNodeList pCCEnodeLst = null;

            XmlDocument xmlDoc = LoadXmlFormats();
            if (xmlDoc != null)
            {
                string sNodeName = @"/ApplicationFormats/Format";

                XmlElement xmlDocElt = xmlDoc.DocumentElement;
                pCCEnodeLst = xmlDocElt.SelectNodes(sNodeName);
            }

            return pCCEnodeLst;
        }

        private XmlDocument LoadXmlFormats()
        {
            return GeneralUtility.GetXMLDocument(pAssembly, GetApplicationFormats());
        }
        #endregion

        #region Helper(s)

        /// <summary>
        /// Builds a document from an already processed format processor. The license check is
        /// skipped for UPDATE documents and for starter licensing, and a refused check returns
        /// null. The assembly comes from the documents table entry for the processor's document
        /// type and is loaded from the startup folder. The processor is the only constructor
        /// argument. Any failure inside the try, including a missing type, reaches the caller as
        /// the 1002 exception.
        /// </summary>
        public IDocument CreateDocument(IFileFormatProcessor fileFormat)
        {
            // The processor must derive from FileFormatBase.
            short docType = (fileFormat as FileFormatBase).FileInformation.eDocType;

            if (docType != DOCUMENTTYPE.UPDATE && (GetApplicationLicensing() != GeneralSettings.LicenseType.STARTER)) // do not check for UPDATE
            {
                bool result = LicenseCheckBeforeDocCreation(docType);
                if (!result)
                {
                    return null;
                }
            }


            IDocument newDocument = null;
            string assemblyName = null;
            string assemblyPath = System.Windows.Forms.Application.StartupPath + "\\";

            XmlNodeList xmlNodesLst = LoadAndObtainNodeDocument();

            foreach (XmlNode node in xmlNodesLst)
            {
                cXmlNode pDRARINIXDocNode = new cXmlNode(node);
                if (pDRARINIXDocNode.DocType == docType)
                {
                    assemblyName = pDRARINIXDocNode.AssemblyName;
                    assemblyPath = assemblyPath + pDRARINIXDocNode.AssemblyPath;
                    break;
                }
            }

            try
            {
                Assembly assembly = Assembly.LoadFrom(assemblyPath);
                Type type = ApplicationDocument.GetTypeFromDocType(assemblyName, assembly);
                if (type != null)
                {
                    newDocument = (IDocument)Activator.CreateInstance(type, fileFormat);
                    if (newDocument != null)
                    {
                        PreProcessDocAndSubscribeEvents(ref newDocument);
                    }
                }
                else
                {
                    throw new Exception("Error 1003: Document object creation failed");
                }
            }
            catch
            {
                throw new Exception("Error 1002: Error creating document object");
            }

            return newDocument;
        }

        /// <summary>
        /// Follows the same steps as the processor overload, but the array elements become separate
        /// constructor arguments. If no table entry matches, the path stays the startup folder
        /// itself, and loading fails with the 1002 exception. The result can still be null after
        /// PreProcessDocAndSubscribeEvents closes a rejected document.
        /// </summary>
        public IDocument CreateDocument(short docType, object[] array)
        {
            if (docType != DOCUMENTTYPE.UPDATE && (GetApplicationLicensing() != GeneralSettings.LicenseType.STARTER)) // do not check for UPDATE
            {
                bool result = LicenseCheckBeforeDocCreation(docType);
                if (!result)
                {
                    return null;
                }
            }

            IDocument newDocument = null;
            string assemblyName = null;
            string assemblyPath = System.Windows.Forms.Application.StartupPath + "\\";

            XmlNodeList xmlNodesLst = LoadAndObtainNodeDocument();

            foreach (XmlNode node in xmlNodesLst)
            {
                cXmlNode pDRARINIXDocNode = new cXmlNode(node);

                if (pDRARINIXDocNode.DocType == docType)
                {
                    assemblyName = pDRARINIXDocNode.AssemblyName;
                    assemblyPath = assemblyPath + pDRARINIXDocNode.AssemblyPath;
                    break;
                }
            }

            try
            {
                Assembly assembly = Assembly.LoadFrom(assemblyPath);
                Type type = ApplicationDocument.GetTypeFromDocType(assemblyName, assembly);
                if (type != null)
                {
                    newDocument = (IDocument)Activator.CreateInstance(type, array);
                    if (newDocument != null)
                    {
                        PreProcessDocAndSubscribeEvents(ref newDocument);
                    }
                }
                else
                {
                    throw new Exception("Error 1003: Document object creation failed");
                }
            }
            catch
            {
                throw new Exception("Error 1002: Error creating document object");
            }
            return newDocument;
        }


        
        /// <summary>
        /// Help, support and startup documents never need a license. For other types, a NEWLICENSE
        /// selection is first mapped from the product mechanism. On first use the check object is
        /// created and authenticated with option 2, and the result is the current license status.
        /// </summary>
        private bool LicenseCheckBeforeDocCreation(short docType)
        {
            //Do not check for certain document type creations as no license operations are reqd for those document types
            if (docType != DOCUMENTTYPE.HELP && docType != DOCUMENTTYPE.SUPPORT && docType != DOCUMENTTYPE.STARTUP)
            {
                GeneralSettings.LicenseType eLicType = GetApplicationLicensing();
                if (eLicType == GeneralSettings.LicenseType.NEWLICENSE)
                {
                    SetLicenseTypeSelected();
                }

                if (licenseCheckObj == null)      //when applicaation is first opened
                {
                    //Creations if they dont exist already
                    CreateLicenseCheckObj();
                    AuthenticateApp_License(2);
                }
                return licenseCheckObj.CheckLicenseStatus();
            }
            return true;
        }

        /// <summary>
        /// The document must derive from DocumentBase. Its property events are wired, and it gets
        /// this application and the shared form as its MDI parent. PreProcessDocument then decides
        /// whether it stays: a rejected document is closed and the caller's reference is set to
        /// null through ref.
        /// </summary>
        private void PreProcessDocAndSubscribeEvents(ref IDocument newDocument)
        {
            //Event for setting the doc properties in that doc's property grid
            if (newDocument.SetProperty != null)
            {
                ((newDocument as DocumentBase).SetDocProperty) += newDocument.SetProperty;
            }

            //Event for retrieving the properties set in that doc's property grid
            if (newDocument.StoreProperty != null)
            {
                ((newDocument as DocumentBase).StoreDocProperty) += newDocument.StoreProperty;
            }

            //Set Properties for the new document
            (newDocument as DocumentBase).MainApplication = (this as IAppInterface);
            (newDocument as DocumentBase).MdiParent = m_pAppOwner;

            //If PreProcess returns false, the document is destroyed.
            bool result = newDocument.PreProcessDocument();
            if (!result)
            {
                newDocument.CloseDocument();
                newDocument = null;
            }



        }

        public DialogResult ShowSettingsUI()
        {
        	return m_pAppOwner.ShowSettingsUI();
        }

        public void ShowCustomSettingsUI(string strSettingsUI, string[] strTab, bool bShowRestoreOption)
        {
            if (m_pAppOwner != null)
            {
                m_pAppOwner.ShowCustomSettingsUI(strSettingsUI, strTab, bShowRestoreOption);
            }
        }
        /// <summary>
        /// These window helpers forward to the shared form and do nothing before it exists.
        /// </summary>
        public void RestoreApplication()
        {
            if (m_pAppOwner != null)
            {
                m_pAppOwner.RestoreApplication();
            }
        }

        public void MinimizeApplication()
        {
            if (m_pAppOwner != null)
            {
                m_pAppOwner.MinimizeApplication();
            }
        }

        public void ShowApplication()
        {
            if(m_pAppOwner!=null)
            {
                m_pAppOwner.Show();
            }
        }

        public void HideApplication()
        {
            if(m_pAppOwner!=null)
            {
                m_pAppOwner.Hide(); 
            }
        }

        public void MaximizeApplication()
        {
            if(m_pAppOwner!=null)
            {
                m_pAppOwner.MaximizeApplication();
            }
        }

        /// <summary>
        /// Detaching the exit handler before Close keeps it from running, while the form's own
        /// closing handler still runs; ForceExit reaches this through BeginInvoke.
        /// </summary>
        public void ExitApplication()
        {
            if (m_pAppOwner != null)
            {
                IAppInterface pAppIface = this as IAppInterface;
                if (pAppIface.ApplicationExit != null)
                {
                    m_pAppOwner.FormClosing -= pAppIface.ApplicationExit;
                }

                m_pAppOwner.Close();
            }
        }

        public FormWindowState GetApplicationWindowState()
        {
            return m_pAppOwner.WindowState;
        }

        public void ReInitializeAppOptions()
        {
            if(m_pAppOwner != null)
            {
                m_pAppOwner.InitApplicationSettings();
            }
        }

        public void SetApplicationLicenseTypeMenus ()
        {
            if(m_pAppOwner != null)
                m_pAppOwner.UpdateLicenseTypeMenus ();
        }
        /// <summary>
        /// IntPtr.Zero before the shared form exists; reading Handle creates the window handle if
        /// the form has none yet.
        /// </summary>
        public IntPtr GetMainWindowHandle()
        {
            if (m_pAppOwner != null)
            {
                return m_pAppOwner.Handle;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Offers the open format documents whose source files still exist for sending. The active
        /// document is highlighted when it is among them, and otherwise the first listed one. With
        /// no such documents the dialog shows an error page instead.
        /// </summary>
        public void SendEmail()
        {
            ArrayList openedDocsName = new ArrayList();
            ArrayList openedDocsPath = new ArrayList();
            ArrayList pArrayListInput = GetDocumentsList();

            ArrayList pTabDoclst = new ArrayList();

            string activeDocName = null;
            IDocument activeDoc = GetActiveDocument();

            foreach (IDocument pTmpObj in pArrayListInput)
            {
                IFormatDocument pDoc = pTmpObj as IFormatDocument;
                if (pDoc != null)
                {
                    //Getting source file exist or not.
                    string strDocName = pTmpObj.DocumentName;
                    string fPath = pDoc.SourceFileName;

                    if (File.Exists(fPath) == true)
                    {
                        openedDocsName.Add(strDocName);
                        openedDocsPath.Add(fPath);

                        pTabDoclst.Add(pDoc);

                        if (pDoc.Equals(activeDoc))
                        {
                            activeDocName = strDocName;
                        }
                    }
                }
            }

            if (openedDocsName.Count != 0)
            {
                if (activeDocName == null)
                {
                    activeDocName = openedDocsName[0].ToString();
                }

                DRARINIXSendDialog pSendDlg = new DRARINIXSendDialog();
                pSendDlg.ListViewFilePath = openedDocsPath;
                pSendDlg.TabDocumentList = pTabDoclst;

                pSendDlg.SetDlgListView(openedDocsPath);
                pSendDlg.HighlightActiveDocumentInListView(activeDocName);

                pSendDlg.Display(m_appUI);
            }
            else
            {
                DRARINIXSendDialog pSendDlg = new DRARINIXSendDialog();
                string strMsg = "There are no files opened that are supported for this operation";

                pSendDlg.ShowErrorPage(strMsg);
                pSendDlg.Display(m_appUI);
            }

            openedDocsName.Clear();
            openedDocsName = null;

            openedDocsPath.Clear();
            openedDocsPath = null;

            pTabDoclst.Clear();
            pTabDoclst = null;
        }

        /// <summary>
        /// Finds the application info node in the embedded ApplicationInfo.xml. A file without
        /// Applicationcategory children is used whole. Otherwise the first category whose Type
        /// attribute equals the product category is chosen. With no match or no resource the node
        /// stays null, and most accessors below then throw.
        /// </summary>
        private void ReadApplicationInfo()
        {
            //Read Application Info
            string AppInforesource = GeneralUtility.GetManifestResourceName(pAssembly, "ApplicationInfo.xml");

            if (AppInforesource != null)
            {
                XmlDocument AppConfig = GeneralUtility.GetXMLDocument(pAssembly, AppInforesource);

                XmlElement root = AppConfig.DocumentElement;
                XmlNodeList AppConfigNodeList = root.SelectNodes("Applicationcategory");

                // find corresponding category node
                if (root != null)
                {
                    if (AppConfigNodeList.Count == 0)
                    {
                        // this is single category file. original one.
                        m_pAppInfoNode = root;
                        return;
                    }

                    foreach (XmlNode appConfigNode in AppConfigNodeList)
                    {
                        if ((appConfigNode.Attributes["Type"] != null) && GetProductCategory() == appConfigNode.Attributes["Type"].Value)
                        {
                            // found the corresponding category node
                            m_pAppInfoNode = appConfigNode;
                            break;
                        }
                    }
                }
            }
            else
                m_pAppInfoNode = null;
        }

        /// <summary>
        /// Like most accessors below, this throws when no info node was found, and a missing child
        /// element fails with a null reference on InnerText.
        /// </summary>
        public string GetApplicationName()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppNameNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Name");
                return AppNameNode.InnerText;
            }
            else
                throw new Exception("Application name not found");
        }

        public string GetApplicationLogo()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppLogoNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Logo");
                // Image settings are file names placed in the Images folder under the startup
                // folder; a Logo of "logo.png" gives "<startup>\Images\logo.png".
                return System.Windows.Forms.Application.StartupPath + "\\Images\\" + AppLogoNode.InnerText;
            }
            else
                throw new Exception("Logo not found");
        }

        public string GetApplicationIcon()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppIconNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Icon");
                return System.Windows.Forms.Application.StartupPath + "\\Images\\" + AppIconNode.InnerText;
            }
            else
                throw new Exception("Icon not found");
        }
        public string GetApplicationMenuButtonImage()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppIconNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/MenuButtonImage");
                return System.Windows.Forms.Application.StartupPath + "\\Images\\" + AppIconNode.InnerText;
            }
            else
                throw new Exception("MenuButtonImage not found");
        }

        public string GetStartUpImagePath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppIconNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/StartupImagePath");
                return System.Windows.Forms.Application.StartupPath + "\\Images\\" + AppIconNode.InnerText;
            }
            else
                throw new Exception("Image not found");
        }

        public string GetApplicationVersion()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppVersionNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/Version");
                return AppVersionNode.InnerText;
            }
            else
                throw new Exception("Version not found");
        }

        /// <summary>
        /// An empty value falls back to S2D_STRUCTURAL | TEXT. Other text is parsed as an integer
        /// and cast, so flag combinations are allowed.
        /// </summary>
        public AppSupportedViews GetApplicationSupportedViews()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode node = m_pAppInfoNode.SelectSingleNode("Tools/APPSupportedViews");
                int iResult = (int)(AppSupportedViews.S2D_STRUCTURAL | AppSupportedViews.TEXT);

                if (!string.IsNullOrEmpty(node.InnerText))
                {
                    iResult = Convert.ToInt32(node.InnerText);
                }

                return (AppSupportedViews)iResult;
            }
            else
                throw new Exception("APPSupportedViews not found");
        }
        /// <summary>
        /// Maps only single values: TEXT, S2D_STRUCTURAL (which uses the loaded default view
        /// setting) and PROPERTY. Any combination, including the S2D_STRUCTURAL | TEXT fallback
        /// from an empty setting, matches no case and gives GRAPHICAL.
        /// </summary>
        public EnSuiteUIUtility.DefaultView GetApplicationDefaultView()
        {
            if (m_pAppInfoNode != null)
            {
                AppSupportedViews defTool = GetApplicationSupportedViews();

                switch (defTool)
                {
                    case AppSupportedViews.TEXT:
                        {
                            return DefaultView.TEXT;
                        }

                    case AppSupportedViews.S2D_STRUCTURAL:
                        {
                            return LoadSettings.Defaultview;
                        }

                    case AppSupportedViews.PROPERTY:
                        {
                            return DefaultView.PROPERTY;
                        }
                }
                return DefaultView.GRAPHICAL;
            }
            else
                throw new Exception("DefaultView not found");
        }
        public string GetApplicationYearofRelease()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode yearNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/YearOfRelease");
                return yearNode.InnerText;
            }
            else
                throw new Exception("Year of Release Not Found");
        }

        public string GetApplicationBuildDate()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode BuildDate = m_pAppInfoNode.SelectSingleNode("BasicInfo/BuildDate");
                return BuildDate.InnerText;
            }
            else
                throw new Exception("ShowExplorer status not found");
        }

        public string GetApplicationUIForm()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppUIdocTypeNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/ApplicationUI");
                return AppUIdocTypeNode.InnerText;
            }
            else
                throw new Exception("ApplicationUI string not found");
        }

        /// <summary>
        /// A missing or empty LicenseType node means SUB. Other text is parsed as an integer and
        /// cast without a range check, so 4 gives an undefined member, which SetLicenseTypeSelected
        /// treats as SUBSCRIPTION.
        /// </summary>
        public LicenseMechanism GetApplicationLicenseType()
        {
            XmlNode LicenseTypeNode = null;

            if (m_pAppInfoNode != null)
            {
                LicenseTypeNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/LicenseType");
                if (LicenseTypeNode == null)
                    return LicenseMechanism.SUB;
            }
            else
                throw new Exception("LicenseType string not found");
            
            if (LicenseTypeNode.InnerText != "")
            {
                int nResult = Convert.ToInt32(LicenseTypeNode.InnerText);
                return (LicenseMechanism)nResult;
            }

            return LicenseMechanism.SUB;
            
        }

        /// <summary>
        /// A missing node gives "0".
        /// </summary>
        public string GetBorrowLicenseType()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode BorrowLicenseNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/BorrowLicense");
                if (BorrowLicenseNode == null)
                    return "0";
                return BorrowLicenseNode.InnerText;

            }
            else
                throw new Exception("BorrowLicense not found");
        }
        
        /// <summary>
        /// An empty value gives BLUE.
        /// </summary>
        public ThemeName GetApplicationThemeName()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode node = m_pAppInfoNode.SelectSingleNode("BasicInfo/Theme");
                int iResult = (int)ThemeName.BLUE;

                if (!string.IsNullOrEmpty(node.InnerText))
                {
                    iResult = Convert.ToInt32(node.InnerText);
                }
                
                return (ThemeName)iResult;
            }
            else
                throw new Exception("Theme name not found");
        }

        /// <summary>
        /// The only accessor here that does not throw without an info node. It returns "No" then,
        /// and also when the node is missing or empty.
        /// </summary>
        public string ShowPreviewPane()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode previewPaneNode = m_pAppInfoNode.SelectSingleNode("BasicInfo/ShowPreviewPane");
                if (previewPaneNode != null && !string.IsNullOrEmpty(previewPaneNode.InnerText))
                {
                    return previewPaneNode.InnerText;
                }
            }
            return "No";            
        }

        public string GetCompanyName()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode compNameNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/CompanyName");

                return compNameNode.InnerText;
            }
            else
                throw new Exception("CompanyName string not found");
        }

        public string GetCompanyAddress()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode compAddressNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/CompanyAddress");
                return compAddressNode.InnerText;
            }
            else
                throw new Exception("CompanyAddress string not found");
        }

        public string GetCompanySupportEmail()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode supportEmailNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/SupportEMail");
                return supportEmailNode.InnerText;
            }
            else
                throw new Exception("SupportEMail string not found");
        }

        public string GetCompanyNameSalesEmail()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode salesEmailNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/SalesEMail");
                return salesEmailNode.InnerText;
            }
            else
                throw new Exception("SalesEMail string not found");
        }

        public string GetLicensedFromString()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode LicenseFromNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/LicensedFrom");
                return LicenseFromNode.InnerText;
            }
            else
                throw new Exception("License From string not found");
        }

        public string GetApplicationDataFolder()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppDataNode = m_pAppInfoNode.SelectSingleNode("CompanyDetails/ApplicationDataFolder");
                return AppDataNode.InnerText;
            }
            else
                throw new Exception("Application Data folder not found");
        }

        /// <summary>
        /// Flag settings count as on only for the exact text "YES"; "Yes" or "yes" counts as off.
        /// </summary>
        public bool GetShowExplorerStatus()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowExplorer");
                if (ToolsNode.InnerText == "YES")
                    return true;
                else
                    return false;
            }
            else
                throw new Exception("ShowExplorer status not found");
        }

        public bool GetShowLiveSupportStatus()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowLiveSupport");
                if (ToolsNode.InnerText == "YES")
                    return true;
                else
                    return false;
            }
            else
                throw new Exception("ShowLiveSupport status not found");
        }

        public bool GetShowOrganizerStatus()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowOrganizer");
                if (ToolsNode.InnerText == "YES")
                    return true;
                else
                    return false;
            }
            else
                throw new Exception("ShowOrganizer status not found");
        }

        /// <summary>
        /// Unlike the other flags, a missing node reads as off instead of failing.
        /// </summary>
        public bool GetShowSearchToolStatus()
        {
            if (m_pAppInfoNode != null)
            {
                //This condition has been added in order to avoid too many changes in xml files of products which does not have this node.
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowSearchTool");
                if (ToolsNode != null)
                {
                    if (ToolsNode.InnerText == "YES")
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                throw new Exception("Search Tool status not found");
        }

        public bool GetShowStartPageStatus()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowStartPage");
                if (ToolsNode.InnerText == "YES")
                    return true;
                else
                    return false;
            }
            else
                throw new Exception("ShowStartPage status not found");
        }

        public bool GetShowAdvertisementStatus()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode ToolsNode = m_pAppInfoNode.SelectSingleNode("Tools/ShowAdvertisement");
                if (ToolsNode.InnerText == "YES")
                    return true;
                else
                    return false;
            }
            else
                throw new Exception("ShowAdvertisment status not found");
        }

        public string GetAdvertisementUrl()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeAddUrl = m_pAppInfoNode.SelectSingleNode("AdvertisementUrl");                
                return nodeAddUrl.InnerText;
            }
            else
                throw new Exception("AdvertisementUrl not found");
        }

        public string GetStartUpApplicationImageName()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeStartUpImage = m_pAppInfoNode.SelectSingleNode("StartUpApplicationImageName");
                return nodeStartUpImage.InnerText;
            }
            else
                throw new Exception("StartUpApplicationImageName not found");
        }

        public string GetStartUpPageBannerImageName()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeStartUpImage = m_pAppInfoNode.SelectSingleNode("StartUpBannerImageName");
                return nodeStartUpImage.InnerText;
            }
            else
                throw new Exception("StartUpApplicationImageName not found");
        }


        public bool IsRequiredToShowLicSettingsTab()
        {
            return false;
        }


        /// <summary>
        /// These three resolve the configured file name to a full manifest resource name in
        /// pAssembly, ready for GetXMLDocument.
        /// </summary>
        public string GetApplicationExtensions()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("SupportedExtensions");
                return GeneralUtility.GetManifestResourceName(pAssembly, nodeExt.InnerText);
            }
            else
                throw new Exception("Supported Extensions not found");
        }

        public string GetApplicationDocuments()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("SupportedDocuments");
                return GeneralUtility.GetManifestResourceName(pAssembly, nodeExt.InnerText);
            }
            else
                throw new Exception("Supported Documents not found");
        }

        public string GetApplicationFormats()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("SupportedFormats");
                return GeneralUtility.GetManifestResourceName(pAssembly, nodeExt.InnerText);
            }
            else
                throw new Exception("Supported Documents not found");
        }
        public string GetApplicationSettingsFile()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("AppSettingsFile");
                return nodeExt.InnerText;
            }
            else
                throw new Exception("SettingsFile not found");
        }
        public string GetApplicationProfilesFile()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("SupportedProfiles");
                return nodeExt.InnerText;
            }
            else
                throw new Exception("AppProfiles File not found");
        }
        public string GetApplicationFeaturesFile()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode nodeExt = m_pAppInfoNode.SelectSingleNode("SupportedFeatures");
                return nodeExt.InnerText;
            }
            else
                throw new Exception("AppFeatures File not found");
        }

        /// <summary>
        /// The current process mode picks the node: 64-bit processes read the _X64 variant.
        /// </summary>
        public string GetLocalComponentDetailsFile()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode mxml = null;
                Utility.ProcessMode myProcessMode = Utility.GetCurrentProcessMode();

                if (myProcessMode == Utility.ProcessMode.X64Operational)
                {
                    mxml = m_pAppInfoNode.SelectSingleNode("LocalComponentDetails_X64");
                }
                else
                {
                    mxml = m_pAppInfoNode.SelectSingleNode("LocalComponentDetails");
                }
                return mxml.InnerText;
            }
            else
                throw new Exception("Local.xml File not found");
        }

        // Get specific master XML Url.
        public string GetApplicationMasterXmlUrlPath()
        {
            // Picks the X64 node in 64-bit processes. Unlike the local component details, a
            // missing node throws a descriptive exception.
            if (m_pAppInfoNode != null)
            {
                XmlNode mxml = null;
                Utility.ProcessMode myProcessMode = Utility.GetCurrentProcessMode();

                if (myProcessMode == Utility.ProcessMode.X64Operational)
                {
                    mxml = m_pAppInfoNode.SelectSingleNode("MasterXMLURL_X64");
                }
                else
                {
                    mxml = m_pAppInfoNode.SelectSingleNode("MasterXMLURL");
                }

                if (mxml == null)
                {
                    throw new Exception("MasterXML URL not found");
                }
                return mxml.InnerText;
            }
            else
                throw new Exception("MasterXML URL not found");
        }

        // Get specific state Xml Url.
        public string GetApplicationStateInfoXmlUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode sxml = null;
                
                Utility.ProcessMode myProcessMode = Utility.GetCurrentProcessMode();

                if (myProcessMode == Utility.ProcessMode.X64Operational)
                {
                    sxml = m_pAppInfoNode.SelectSingleNode("StateInfoXMLURL_X64");
                }
                else
                {
                    sxml = m_pAppInfoNode.SelectSingleNode("StateInfoXMLURL");
                }

                if (sxml == null)
                {
                    throw new Exception("StateInfoXML URL not found");
                }
                return sxml.InnerText;
            }
            else
                throw new Exception("StateInfoXML URL not found");
        }
        public string GetSupportUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppUrlPath = m_pAppInfoNode.SelectSingleNode("SupportURL");
                return AppUrlPath.InnerText;
            }
            else
                throw new Exception("SupportURL not found");
        }
        public string GetApplicationHelpUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppHelpPath = m_pAppInfoNode.SelectSingleNode("HelpURL");
                return AppHelpPath.InnerText;
            }
            else
                throw new Exception("HelpURL not found");
        }
        public string GetApplicationOpenAuthorisationUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppOpenAuthorisationPath = m_pAppInfoNode.SelectSingleNode("OpenAuthorisation");
                return AppOpenAuthorisationPath.InnerText;
            }
            else
                throw new Exception("OpenAuthorisation not found");
        }

        public XmlDocument GetApplicationExtensionDoc()
        {
            return GeneralUtility.GetXMLDocument(pAssembly, GetApplicationExtensions());
        }

        /// <summary>
        /// The file name is taken through IAppInterface and resolved to a resource in pAssembly.
        /// </summary>
        public XmlDocument GetApplicationSettingsDoc()
        {
            string targetResource = (this as IAppInterface).GetApplicationSettingsFile();

            string componentResource = GeneralUtility.GetManifestResourceName(pAssembly, targetResource);

            XmlDocument xmlCompFile = GeneralUtility.GetXMLDocument(pAssembly, componentResource);

            targetResource = null;
            return xmlCompFile;
        }
        #region set and returns license path for all products
        //Sets and returns license path for all licensing and associated methods
        //Full Version License
        public string GetApplicationLicenseUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppLicensePath = m_pAppInfoNode.SelectSingleNode("AppLicenseUrl");
                return AppLicensePath.InnerText;
            }
            else
                throw new Exception("AppLicenseUrl not found");
        }
        //Retrieves path to move a license from one machine to another - all products
        public string GetApplicationLicenseMoveUrlPath()
        {

            if (m_pAppInfoNode != null)
            {
                XmlNode AppLicensePath = m_pAppInfoNode.SelectSingleNode("AppLicenseMoveUrl");
                return AppLicensePath.InnerText;
            }
            else
                throw new Exception("AppLicenseMoveUrl not found");
        }
        //Set path to call for trial versions and full versions to evoke feature control
        //Full Version
        public string GetApplicationFeaturesUrlPath()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppFeaturesPath = m_pAppInfoNode.SelectSingleNode("AppFeaturesUrl");
                return AppFeaturesPath.InnerText;
            }
            else
                throw new Exception("AppFeaturesUrl not found");
        }
        #endregion
        //Updates
        public string GetUpdateListUrl()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppUpdatesPath = m_pAppInfoNode.SelectSingleNode("UpdateListUrl");
                return AppUpdatesPath.InnerText;
            }
            else
                throw new Exception("UpdateListUrl not found");
        }
        /// <summary>
        /// Element 1 of the key data is the product code, so key data must exist and hold at least
        /// two elements.
        /// </summary>
        public string GetProductCode()
        {
            string result = "";
            if (GetKeyInfo()[1] != null)
                result = GetKeyInfo()[1].ToString();

            return result;
        }
        //Manage Users
        public string GetManageUsersUrl()
        {
            if (m_pAppInfoNode != null)
            {
                XmlNode AppManageUsersPath = m_pAppInfoNode.SelectSingleNode("ManageSessionUsersUrl");
                return AppManageUsersPath.InnerText;
            }
            else
                throw new Exception("ManageSessionUsersUrl not found");
        }
        #endregion
    }
}
