/*
 * Checks a remote catalogue of components against a local component list, to report whether
 * updates are available and to gather the details needed to add or remove components. Callers
 * construct the class from an UpdateManagerList, or call CheckUpdateBasic, which sets its own
 * paths. They then run IsUpdateAvailable or CheckUpdateBasic, or run
 * CollectComponentsDetailsForAddRemove followed by GetDetailsOfAddRemoveComponents. Each flow
 * downloads master.xml into the download folder, and stateinfo.xml where state lists are needed,
 * and compares them with a caller-supplied local XmlDocument that is held in m_LocalXMLDocument
 * only for the length of the call. Per-component state comes from files named after each component
 * in an installertemp folder under the application startup path. Readable messages for the user go
 * out through the ServerConnectionEventUpdateManager event, and components chosen for removal are
 * written to an uninstaller XML file.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using UpdateManagerList = DRARINIX.DocumentManager.DRARINIXUpdateWizard.UpdateManagerList;


namespace DRARINIX.DocumentManager
{
    // Event handler declaration for ServerConnectionEventUpdateManager.
    public delegate void ServerConnectionEventUpdateManager(string sMessage);
    /// <summary>
    /// Instances hold per-run path state (download folder, the local copies of master.xml and
    /// stateinfo.xml, and the uninstaller file) in fields. The public flows rewrite and delete
    /// these files, so a single instance should not run two flows at the same time.
    /// </summary>
    public class UpdateManager
    {
        #region Delegates

        // Special delegate used to shellout install user interface messages.
        public delegate int UIHandlerDelegate(IntPtr context, int messageType,
                             string message);
        #endregion

        #region Structures

        /// <summary>
        /// Structure CompoententsList.
        /// When GetListOfComponents is called the contents of master.xml is fetched.
        /// The fetched contents are put into the structure. This structure object is added
        /// to ComponentArray array list. So array list will contain all the components that
        /// are availble in the master.xml.
        /// </summary>
        public struct CompoententsList
        {
            /// <summary>
            /// Taken from the first attribute of the component's DRARINIX_MGR element in the local
            /// document, whatever that attribute is called.
            /// </summary>
            public String ComponentName;
            public String ComponentType;
            /// <summary>
            /// Set by GetListOfComponents when the component's file exists under installertemp. It
            /// is forced to false when the command-line component matches and the major-update flag
            /// is set, so the component shows up as needing installation.
            /// </summary>
            public Boolean IsInstalled;
            /// <summary>
            /// Starts at 0 from GetListOfComponents. GetDetailsOfAddRemoveComponents acts only on
            /// the COMPONENT_USER_SELECTION add and remove values, so any other value leaves the
            /// component untouched.
            /// </summary>
            public int AddRemove;
            public Double Size;

            /// <summary>
            /// Holds the text of each MGR_AddDependents/MGR_Component child. Empty texts are
            /// skipped, so the list may be shorter than the node count.
            /// </summary>
            public ArrayList AddDependentList;
            /// <summary>
            /// Filled the same way from MGR_RemoveDependents/MGR_Component, again skipping empty
            /// texts.
            /// </summary>
            public ArrayList RemoveDependentList;
        }

        /// <summary>
        /// Structure contains the details of the installer file.
        /// </summary>
        public struct SInstallDetails
        {
            public bool m_IsPrerequisite;
            public uint m_RestartRequired;
            // Command line arguments to be used while invoking installer if there are any.
            public string m_CommandLineOptions;
            public string m_InstallationFilePath;
            public string ComponentName;
        }

        // Structure used to store information about the component which is to
        //be uninstalled
        public struct UninstallComponentInfo
        {
            public string ComponentName;
            public string ComponentType;
            /// <summary>
            /// Built by GetDetailsOfUninstallComp as installertemp under the startup path, combined
            /// with the file-name part of the component's MGR_DownloadURL.
            /// </summary>
            public string InstalledPath;
            public string CommandLineOptions;
            /// <summary>
            /// Kept as the raw MGR_Restart text rather than a number, and written unchanged into
            /// DRARINIX_Restart in the uninstaller file.
            /// </summary>
            public string IsRestartReq;
        }
        #endregion // Structures

        #region Enums

        // Enums used to set UI levels for installers.
        private enum INSTALLUILEVEL
        {
            // Default/No change.
            INSTALLUILEVEL_NOCHANGE = 0,
            // Use default UI.
            INSTALLUILEVEL_DEFAULT = 1,
            /// <summary>
            /// The values of this enum match the Windows Installer UI level constants, so they can
            /// be cast to int and passed to MsiSetInternalUI. NONE selects a fully silent install.
            /// </summary>
            INSTALLUILEVEL_NONE = 2,
            /// <summary>
            /// BASIC shows only simple progress and error dialogs. The option bits further down,
            /// such as HIDECANCEL 0x20 and ENDDIALOG 0x80, are ORed onto a level like this one.
            /// </summary>
            INSTALLUILEVEL_BASIC = 3,
            // Reduced user interface mode.
            INSTALLUILEVEL_REDUCED = 4,
            // Full user interface mode.
            INSTALLUILEVEL_FULL = 5,
            /// <summary>
            /// Show the end dialog when the installation is over.
            /// You have to call MsiSetInternalUI with this bit or-ed into the
            /// ui parameter then when you call MsiInstallProduct() the install
            /// will prompt you when it is done. If you call MsiSetExternalUI()
            /// then when the install is done it will call your external UI 
            /// handler with the "End dialog + success/failure code. 
            /// </summary>
            INSTALLUILEVEL_ENDDIALOG = 0x80,
            /// <summary>
            /// Progress only. Use with basic to have a reduced basic mode.
            /// reference : http://msdn2.microsoft.com/en-us/library/aa370391.aspx
            /// </summary>
            INSTALLUILEVEL_PROGRESSONLY = INSTALLUILEVEL_REDUCED << 4,
            /// <summary>
            /// Hides the cancel button in basic mode.
            /// reference : http://msdn2.microsoft.com/en-us/library/aa370391.aspx
            /// </summary>
            INSTALLUILEVEL_HIDECANCEL = 0x20,
            /// <summary>
            /// Source resolution information only. Only valid when used with 
            /// basic UI as it acts as an option bit for basic UI.
            /// reference : http://msdn2.microsoft.com/en-us/library/aa370391.aspx
            /// </summary>
            INSTALLUILEVEL_SOURCERESONLY = 0x100
        }

        // Enums used to set external UI handler logging modes for installers.
        private enum INSTALLLOGMODE
        {
            /// <summary>
            /// Each member is a single bit, and members are ORed together into the messageFilter
            /// argument of MsiSetExternalUI. For example, ERROR | WARNING = 2 | 4 = 6 routes only
            /// error and warning messages to the handler.
            /// </summary>
            INSTALLLOGMODE_FATALEXIT = (1 << 0),
            INSTALLLOGMODE_ERROR = (1 << 1),
            INSTALLLOGMODE_WARNING = (1 << 2),
            INSTALLLOGMODE_USER = (1 << 3),
            INSTALLLOGMODE_INFO = (1 << 4),
            INSTALLLOGMODE_RESOLVESOURCE = (1 << 6),
            INSTALLLOGMODE_OUTOFDISKSPACE = (1 << 7),
            INSTALLLOGMODE_ACTIONSTART = (1 << 8),
            INSTALLLOGMODE_ACTIONDATA = (1 << 9),
            INSTALLLOGMODE_COMMONDATA = (1 << 11),
            /// <summary>
            /// PROPERTYDUMP shares the value 1 &lt;&lt; 10 = 1024 with PROGRESS below, so a filter
            /// that sets either name selects both.
            /// </summary>
            INSTALLLOGMODE_PROPERTYDUMP = (1 << 10),
            INSTALLLOGMODE_VERBOSE = (1 << 12),
            INSTALLLOGMODE_EXTRADEBUG = (1 << 13),
            /// <summary>
            /// The three values from here on reuse bits 10, 12 and 13, which PROPERTYDUMP, VERBOSE
            /// and EXTRADEBUG already use. The enum cannot tell these pairs apart.
            /// </summary>
            INSTALLLOGMODE_PROGRESS = (1 << 10), // log progress messages.
            INSTALLLOGMODE_INITIALIZE = (1 << 12), // log initialization info.
            INSTALLLOGMODE_TERMINATE = (1 << 13), // log termination info.
            INSTALLLOGMODE_SHOWDIALOG = (1 << 14)
        }

        // Enums used to get external UI handler message type.
        private enum INSTALLMESSAGE
        {
            /// <summary>
            /// Each message type sits in the top byte of the messageType value the installer passes
            /// to the external UI handler. The lower bits carry button and icon flags, so a handler
            /// compares the type only after masking with 0xFF000000.
            /// </summary>
            FATALEXIT = 0x00000000,    // premature termination, possibly fatal OOM.
            // Also prints an error text string supplied as the third argument.
            ERROR = 0x01000000,    // formatted error message, user might ignore.
            // The first parenthetical numeral after the MessageType string is a decimal
            // representation of the bit flag. If the text string from the Error table
            // contains "[1]", then the first argument, supplied as the second parameter,
            // will be substituted for that value. Also prints the text string supplied
            // as the third argument if present.
            WARNING = 0x02000000,    // formatted warning message, can continue.
            /// <summary>
            /// USER is type 3 in the top byte (0x03000000), and each type after it steps by
            /// 0x01000000.
            /// </summary>
            USER = 0x03000000,    // formatted information, from user interface.
            // Also prints the text string supplied
            // as the third argument if present.
            INFO = 0x04000000,    // formatted informative message for the log.
            // Also prints the text string supplied
            // as the third argument if present.
            FILESINUSE = 0x05000000,    // list of files in use that need to be replaced.
            /// <summary>
            /// RESOLVESOURCE and OUTOFDISKSPACE are types 6 and 7.
            /// </summary>
            RESOLVESOURCE = 0x06000000,    // request to determine a valid source location.
            OUTOFDISKSPACE = 0x07000000,    // insufficient disk space message
            ACTIONSTART = 0x08000000,    // start of action: name in argument, template for
            // subsequent ActionData messages in language field.
            // The second non-zero bit, in those bits assigned to the return value,
            // indicates the current action box should be cancelled.
            ACTIONDATA = 0x09000000,    // formatted name and formatted action data.
            /// <summary>
            /// PROGRESS is type 10 (0x0A). Its data arrives as fields in the message record rather
            /// than as display text.
            /// </summary>
            PROGRESS = 0x0A000000,    // progress gauge information.
            COMMONDATA = 0x0B000000,    // sent prior to UI initialization, no string data
            /// <summary>
            /// INITIALIZE and TERMINATE, types 12 and 13, bracket the UI session. No dialog
            /// controls exist while they are being handled.
            /// </summary>
            INITIALIZE = 0x0C000000,    // sent prior to UI initialization, no control available
            TERMINATE = 0x0D000000,    // sent after UI termination, no control available
            SHOWDIALOG = 0x0E000000,    // sent after a dialog is closed.
        }

        // Enums used to set the install type while applying a patch.
        private enum INSTALLTYPE
        {
            /// <summary>
            /// Passed as the InstallTypeEnum argument of MsiApplyPatch. DEFAULT (0) applies the
            /// patch to the installed product and ignores the InstallPackage argument.
            /// </summary>
            INSTALLTYPE_DEFAULT = 0,
            INSTALLTYPE_NETWORK_IMAGE = 1,
            INSTALLTYPE_SINGLE_INSTANCE = 2
        }
        #endregion //Enums
        /// <summary>
        /// Library name shared by every DllImport below. It is resolved from the system search path
        /// the first time one of these methods is called.
        /// </summary>
        private const String _MSI_DLL = "msi.dll";

        #region Dll Imports

        /// <summary>
        /// The installer keeps only a native function pointer to the handler. The delegate object
        /// must therefore stay referenced from managed code for as long as the installer may call
        /// it, or the garbage collector can reclaim it.
        /// </summary>
        [DllImport(_MSI_DLL)]
        static extern private uint MsiSetExternalUI(
            UpdateManager.UIHandlerDelegate handler,
            int messageFilter,
            IntPtr context);

        // To start installation/ uninstallation of an MSP
        [DllImport(_MSI_DLL)]
        static extern private uint MsiApplyPatch(
            string PatchPackagePath,
            string InstallPackage,
            UpdateManager.INSTALLTYPE InstallTypeEnum,
            string CommandLineArguments);

        // To start installation/ uninstallation of an MSI
        [DllImport(_MSI_DLL)]
        static extern private uint MsiInstallProduct(
            string product,
            string commandLine);

        // Close the installation handle after install / uninstall is done
        [DllImport(_MSI_DLL)]
        static extern private uint MsiCloseHandle(
            IntPtr handle);

        /// <summary>
        /// uiLevel takes an INSTALLUILEVEL value, possibly ORed with option bits, cast to int. The
        /// window argument is the owner handle for the installer's dialogs.
        /// </summary>
        [DllImport(_MSI_DLL)]
        static extern private uint MsiSetInternalUI(
            int uiLevel,
            IntPtr window);

        /// <summary>
        /// Closes every installer handle that is still open on the calling thread.
        /// </summary>
        [DllImport(_MSI_DLL)]
        static extern private uint MsiCloseAllHandles();

        // Event notification for logic which needs to be handled at the UI
        //(Eg. Admin Rights not present etc..)
        public event ServerConnectionEventUpdateManager ServerConnectionEventUpdateManager;
        #endregion Delegates && Dll Imports

        #region ClassMembers
        /// <summary>
        /// Used only to build the "components are the latest" message in IsUpdateAvailable.
        /// </summary>
        private string m_strApplicationName = string.Empty;
        /// <summary>
        /// Inserted into the user messages that ask for technical support, after server data errors
        /// or missing components.
        /// </summary>
        private string m_SupportMailID = "";
        private string m_SalesMailID = "";
        /// <summary>
        /// Local file for stateinfo.xml. The list constructor fixes it inside the download folder,
        /// and CheckUpdateBasic replaces it with a name that has a millisecond prefix.
        /// </summary>
        private string m_strStateInfoXmlFilePath = string.Empty;
        private string m_strStateinfoXmlUrlPath = string.Empty;
        /// <summary>
        /// Local copy of master.xml. It stays on disk between CollectComponentsDetailsForAddRemove
        /// and GetDetailsOfAddRemoveComponents, because the second call reads it again.
        /// </summary>
        private string m_strMasterXmlFilePath = string.Empty;
        private string m_strMasterXmlUrlPath = string.Empty;
        /// <summary>
        /// Destination folder for downloads. CancelUpdate deletes the top-level files here unless
        /// the path contains "installertemp".
        /// </summary>
        private string m_strDownloadFolderPath = string.Empty;
        /// <summary>
        /// WriteUninstallerXMLFile deletes this file and rewrites it completely on every call.
        /// </summary>
        private String m_strUninstallerXMLFilePath = "";
        // Object of Local XML File
        private System.Xml.XmlDocument m_LocalXMLDocument = null;
        //array list used in case of Merge operation to store all the installed components
        private ArrayList m_ComplCustCompInfoList = null;
        // Boolean value to know whether Tool calls on its own for update or calls a custom component update 
        private bool m_bFromCmdLine_MajUpdate = false;
        #endregion ClassMembers

        
        // Default Constructor
        internal UpdateManager()
        {
            // Leaves every path empty and m_ComplCustCompInfoList null. That suits
            // CheckUpdateBasic, which sets its own paths. GetListOfComponents adds to
            // m_ComplCustCompInfoList, so flows that reach it need the list constructor.
            m_LocalXMLDocument = null;
        }

        /// <summary>
        /// Reads only element 0 of the list and casts it to UpdateManagerList. An empty list throws
        /// ArgumentOutOfRangeException, and any other element type throws InvalidCastException.
        /// </summary>
        internal UpdateManager(ArrayList ObjUpMgrList)
        {
            m_ComplCustCompInfoList = new ArrayList();
            m_strApplicationName = ((UpdateManagerList)ObjUpMgrList[0]).strApplicationName;
            m_strMasterXmlUrlPath = ((UpdateManagerList)ObjUpMgrList[0]).strMasterURLPath;
            m_strStateinfoXmlUrlPath = ((UpdateManagerList)ObjUpMgrList[0]).strStateInfoURLPath;
            m_strUninstallerXMLFilePath = ((UpdateManagerList)ObjUpMgrList[0]).strUninstallerXMLFilePath;
            m_SupportMailID = ((UpdateManagerList)ObjUpMgrList[0]).AppSupportMailID;
            m_SalesMailID = ((UpdateManagerList)ObjUpMgrList[0]).CompSalesMailID;
            m_bFromCmdLine_MajUpdate = ((UpdateManagerList)ObjUpMgrList[0]).bAppFromCmdLineForMajUpdate;

            // Directory.CreateDirectory below also creates any missing parent folders of this
            // path.
            m_strDownloadFolderPath = ((UpdateManagerList)ObjUpMgrList[0]).strDownloadPath;
            //If Directory not exists create the Directory
            if (!Directory.Exists(m_strDownloadFolderPath))
            {
                Directory.CreateDirectory(m_strDownloadFolderPath);
            }

            // Fixed file names, so every download made through this instance overwrites the same
            // two local files.
            m_strMasterXmlFilePath = Path.Combine(m_strDownloadFolderPath, "master.xml");
            m_strStateInfoXmlFilePath = Path.Combine(m_strDownloadFolderPath, "stateinfo.xml");
        }

        /// <summary>
        ///Function to collect all the USER selected components for install/ Add or Remove.
        ///Collects details from master.xml
        /// </summary>
        /// <param name="LocalXMLDocument"></param>
        /// <param name="componentArray"></param>
        /// <returns></returns>
        public UPDATE_MESSAGE_NEW CollectComponentsDetailsForAddRemove(XmlDocument LocalXMLDocument,
                                                               ref ArrayList componentArray,
                                                string CommandArgs)
        {
            // Replaces whatever list the caller passed in, so stale entries never survive a call.
            componentArray = new ArrayList();

            UPDATE_MESSAGE_NEW ObjUpdateMessage;

            ObjUpdateMessage = this.DownloadMasterXMLFile();

            // These five codes mean the download failed. Any other code, including
            // UPDATE_DOWNLOAD_OVER, lets parsing go ahead.
            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                // Removes any partial master.xml so a later run cannot parse it.
                DeleteFile(m_strMasterXmlFilePath);
                return ObjUpdateMessage;
            }

            // master.xml is left on disk on purpose: GetDetailsOfAddRemoveComponents loads it
            // again to read the added components and deletes it when it finishes.
            this.GetListOfComponents(ref componentArray, LocalXMLDocument, CommandArgs);
            if (componentArray.Count > 0)
            {
                ObjUpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
            }
            else
            {
                // An empty list also results when GetListOfComponents found a component missing on
                // the server, because that path clears the list after raising its own message.
                ObjUpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }

            return ObjUpdateMessage;
        }

        /// <summary>
        /// Since master xml contains all the components, the ArrayList componentArray may contain
        /// more number of elements than intersted there. In case of Add/Remove only those components
        /// have to be added/removed based on the what USER selects. USER selection identified
        /// by check box getting ticked. So this function collects only those components from array
        /// which was selected by the user as add or remove.
        /// </summary>
        /// <param name="LocalXMLDocument"></param>
        /// <param name="componentArray"></param>
        /// <param name="AddComponentList"></param>
        /// <returns></returns>
        public UPDATE_MESSAGE_NEW GetDetailsOfAddRemoveComponents(XmlDocument LocalXMLDocument, ref ArrayList componentArray, ref ArrayList AddComponentList)
        {
            // Stored because GetInstalledComponentDetails reads the local components from this
            // field rather than from a parameter.
            this.m_LocalXMLDocument = LocalXMLDocument;
            AddComponentList = new ArrayList();
            ArrayList UninstallCompList = new ArrayList();
            bool bAddFlag = false;

            // Entries whose AddRemove is neither the add nor the remove value, such as the 0 set
            // by GetListOfComponents, are skipped.
            for (int count = 0; count < componentArray.Count; count++)
            {
                if (((CompoententsList)componentArray[count]).AddRemove == (int)COMPONENT_USER_SELECTION.MGR_COMPONENT_ACTION_ADD)
                {
                    bAddFlag = true;
                    // Loads master.xml from disk, so CollectComponentsDetailsForAddRemove must
                    // have downloaded it and not yet deleted it.
                    this.GetDetailsOfAddCompoents(((CompoententsList)componentArray[count]).ComponentName, ref AddComponentList);
                }
                else if (((CompoententsList)componentArray[count]).AddRemove == (int)COMPONENT_USER_SELECTION.MGR_COMPONENT_ACTION_REMOVE)
                {
                    GetDetailsOfUninstallComp(((CompoententsList)componentArray[count]).ComponentName, ref UninstallCompList, LocalXMLDocument);
                }
            }

            //If Add operation is selected and an update is pending for the installed
            //components, the update has to be done first.
            if (bAddFlag)
            {
                ArrayList list = new ArrayList();

                // The basic check returns as soon as one installed component has a lower state
                // than master.xml. Pending updates therefore take priority over the additions.
                UPDATE_MESSAGE_NEW omsg = this.GetInstalledComponentDetails(ref list, true);
                if (omsg == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE || omsg == UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE)
                {
                    // Both the minor and the major result are reported as UPDATE_AVAILABLE here.
                    // The uninstaller file is not written on this path, although AddComponentList
                    // has already been filled.
                    DeleteFile(m_strMasterXmlFilePath);

                    //Object of Local XML File
                    this.m_LocalXMLDocument = null;

                    return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
                }
            }

            //Fill Necessary data to Uninstaller.xml
            if (UninstallCompList.Count > 0)
            {
                // false writes DRARINIX_UpdateCase as "No", marking the file as a removal set
                // rather than an update.
                this.WriteUninstallerXMLFile(false, ref UninstallCompList);
            }

            // Cleanup on the success path matches the early return above: the master file is
            // deleted and the local document reference is dropped.
            DeleteFile(m_strMasterXmlFilePath);

            //Object of Local XML File
            this.m_LocalXMLDocument = null;

            return UPDATE_MESSAGE_NEW.UPDATE_MERGE_SUCCESS;
        }

        /// <summary>
        /// Used to identify the components for update. Identification is done after
        /// download of the master.xml to the local machine.
        /// </summary>
        ///  <param name="LocalXMLDocument"></param>
        /// <param name="componentArray"></param>
        /// <returns></returns>
        public UPDATE_MESSAGE_NEW IsUpdateAvailable(System.Xml.XmlDocument LocalXMLDocument, ref ArrayList updateArrayList)
        {
            UPDATE_MESSAGE_NEW ObjUpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            
            // A list passed in is appended to, not cleared, so entries from an earlier call would
            // stay in it.
            if (updateArrayList == null)
            {
                updateArrayList = new ArrayList();
            }

            ObjUpdateMessage = DownloadMasterXMLFile();

            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ObjUpdateMessage;
            }

            // stateinfo.xml is needed only here, in the full comparison, where the component lists
            // of every later state are read.
            ObjUpdateMessage = DownloadStateInfoXMLFile();

            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ObjUpdateMessage;
            }

            this.m_LocalXMLDocument = LocalXMLDocument;
            // Only a completed download triggers the comparison. Any other non-failure code skips
            // it and falls through to the message switch below.
            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                // false asks for the full list of update entries instead of stopping at the first
                // out-of-date component.
                ObjUpdateMessage = this.GetInstalledComponentDetails(ref updateArrayList, false);
            }

            // Both downloaded files are deleted before the result is examined, so neither is left
            // behind on any later return.
            this.m_LocalXMLDocument = null;
            DeleteFile(m_strMasterXmlFilePath);
            DeleteFile(m_strStateInfoXmlFilePath);

            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
            {
                //Do this to disable notification of Administator rights required
                bool bNotificationNeeded = false;

                // The first entry with a major-update note returns UPDATE_MAJOR_AVAILABLE at once,
                // without the administrator check.
                foreach (SUpdateDetails updrec in updateArrayList)
                {
                    if (!String.IsNullOrEmpty(updrec.m_MajorupdateNotifyURL))
                    {
                        return UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE;
                    }

                    if (updrec.m_IsAdminRightsRequired == (int)ADMIN_RESTART_SELECTION.MGR_ADMIN_YES)
                    {
                        bNotificationNeeded = true;
                    }
                }

                if (bNotificationNeeded)
                {
                    // The policy makes the thread's principal a WindowsPrincipal built from the
                    // process token, which the cast on the next lines depends on.
                    AppDomain myDomain = Thread.GetDomain();
                    myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

                    WindowsPrincipal myPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;

                    try
                    {
                        // An exception from the role test is handled the same way as a missing
                        // administrator role.
                        if (!myPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            if (ServerConnectionEventUpdateManager != null)
                            {
                                String msg = "This update requires administrator privileges. Please contact your system administrator.";
                                ServerConnectionEventUpdateManager(msg);
                            }
                            return UPDATE_MESSAGE_NEW.UPDATE_ADMIN_RIGHTS_REQUIRED;
                        }
                    }
                    catch
                    {
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            String msg = "This update requires administrator privileges. Please contact your system administrator.";
                            ServerConnectionEventUpdateManager(msg);
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_ADMIN_RIGHTS_REQUIRED;
                    }
                }

                return ObjUpdateMessage;
            }
            else if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_LATEST)
            {
                if (ServerConnectionEventUpdateManager != null)
                {
                    String msg = "The " + m_strApplicationName + " components on your computer are the latest. Remember to check for new updates frequently.";
                    ServerConnectionEventUpdateManager(msg);
                }
                return ObjUpdateMessage;
            }
            else
            {
                // Maps each remaining result code to a user message. Codes that are not listed get
                // the generic "try again" text.
                string sMsg = "";
                switch (ObjUpdateMessage)
                {
                    case UPDATE_MESSAGE_NEW.UPDATE_MASTERXML_ERROR:
                        sMsg = "Update error occured.\n";
                        sMsg += "Possible reason:\n";
                        sMsg += "   - Update related data in server is corrupted. Contact technical support at " + m_SupportMailID + ".";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_MASTERXML_NOT_FOUND:
                        sMsg = "Update error occured.\n";
                        sMsg += "Possible reason:\n";
                        sMsg += "   - Server is under maintenance. Try Update after some time.";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG:
                        sMsg = "Network error occured during Update.\n";
                        sMsg += "Possible reason:\n";
                        sMsg += "   - Proxy information is wrong.\n";
                        break;
                    case UPDATE_MESSAGE_NEW.UPDATE_LOCALXML_ERROR:
                        sMsg = "Update error occured. Failed to download update related data from server.\n";
                        sMsg += "If this problem persists, please contact technical support at " + m_SupportMailID + ".";
                        break;
                    default:
                        sMsg = "Unknown error occured during Update.\n";
                        sMsg += "Try Update after some time.";
                        break;
                }
                if (ServerConnectionEventUpdateManager != null)
                {
                    ServerConnectionEventUpdateManager(sMsg);
                }
                return ObjUpdateMessage;
            }
        }

        /// Function: If user cancels download, after calling this function
        /// users can press "ESC" or "CLOSE" button. Other APIs (Except Add/Remove.
        /// if canceled in between cancel or uninstall) should not we called further. 
        public void CancelUpdate()
        {
            // Drops every subscriber, so no message raised after a cancel reaches the UI.
            ServerConnectionEventUpdateManager = null;

            // The check ignores case. It keeps a download folder that points at installertemp,
            // which holds the per-component state files, from being emptied.
            if (!(m_strDownloadFolderPath.ToLower().Contains("installertemp")))
            {
                if (Directory.Exists(m_strDownloadFolderPath))
                {
                    // Only files directly in the folder are deleted. Subfolders and their contents
                    // are left alone.
                    string[] fileList = Directory.GetFiles(m_strDownloadFolderPath, "*.*", SearchOption.TopDirectoryOnly);

                    if (fileList.Length > 0)
                    {
                        for (int count = 0; count < fileList.Length; count++)
                        {
                            // Each delete has its own try block, so a locked file does not stop
                            // the rest from being removed.
                            try
                            {
                                if (File.Exists(fileList[count]))
                                {
                                    File.Delete(fileList[count]);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 1 : Download master to local machine
        /// Step 2 : Compare master with the one in DRARINIX and find out whether
        ///          an update is available
        /// </summary>
        public UPDATE_MESSAGE_NEW CheckUpdateBasic(XmlDocument LocalXMLDocument, string sMasterXmlURLPath, string sApplnStateInfoXMLURLString)
        {
            UPDATE_MESSAGE_NEW ObjUpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            ArrayList updateArrayList = new ArrayList();
            

            // These values override whatever the constructor set, so this method works on an
            // instance made with the default constructor.
            m_strMasterXmlUrlPath = sMasterXmlURLPath;
            m_strStateinfoXmlUrlPath = sApplnStateInfoXMLURLString;
            m_strDownloadFolderPath = Path.Combine(Application.StartupPath, "update");

            //If Directory not exists create the Directory
            if (!Directory.Exists(m_strDownloadFolderPath))
            {
                Directory.CreateDirectory(m_strDownloadFolderPath);
            }

            // The prefix is the current millisecond, 0 to 999. At 10:00:00.042 the name becomes
            // "42master.xml". The two DateTime.Now reads are separate, so the two prefixes can
            // differ.
            m_strMasterXmlFilePath = Path.Combine(m_strDownloadFolderPath, (DateTime.Now.Millisecond.ToString() + "master.xml"));
            m_strStateInfoXmlFilePath = Path.Combine(m_strDownloadFolderPath, (DateTime.Now.Millisecond.ToString() + "stateinfo.xml"));

            ObjUpdateMessage = DownloadMasterXMLFile();

            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG ||
                ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR)
            {
                return ObjUpdateMessage;
            }
            this.m_LocalXMLDocument = LocalXMLDocument;
            if (ObjUpdateMessage == UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER)
            {
                // true stops at the first out-of-date component. stateinfo.xml is then fetched
                // only inside IsMajorUpdateAvailable.
                ObjUpdateMessage = this.GetInstalledComponentDetails(ref updateArrayList, true);
            }

            // The stateinfo file exists at this point only if IsMajorUpdateAvailable downloaded
            // it. DeleteFile does nothing for a missing file.
            DeleteFile(m_strMasterXmlFilePath);
            DeleteFile(m_strStateInfoXmlFilePath);
            //Object of Local XML File
            this.m_LocalXMLDocument = null;
            return ObjUpdateMessage;
        }

        /// <summary>
        /// Uninstll all the installed components
        /// </summary>
        public void UninstallAllInstalledComponents(String slocalXmlFilePath, String sUninstallerXmlFilePath)
        {
        }

        /// <summary>
        /// Function to download master.xml.
        /// </summary>
        /// <returns></returns>
        private UPDATE_MESSAGE_NEW DownloadMasterXMLFile()
        {
            // Removing the old copy first ensures that a failed download leaves no file.
            // GetListOfComponents and GetInstalledComponentDetails check File.Exists and would
            // otherwise parse stale data.
            DeleteFile(m_strMasterXmlFilePath);
            ArrayList DownloadList = new ArrayList();
            DownloaderHTTP Http = new DownloaderHTTP(m_strMasterXmlFilePath, m_strMasterXmlUrlPath);
            // The result code is passed through unchanged. Callers treat the five failure codes as
            // fatal and UPDATE_DOWNLOAD_OVER as the signal to compare.
            UPDATE_MESSAGE_NEW ret = Http.StartDownload();
            return ret;
        }

        private UPDATE_MESSAGE_NEW DownloadStateInfoXMLFile()
        {
            // Same pattern as DownloadMasterXMLFile. IsMajorUpdateAvailable also calls this to
            // fetch a fresh copy before it reads the file.
            DeleteFile(m_strStateInfoXmlFilePath);
            ArrayList DownloadList = new ArrayList();
            DownloaderHTTP Http = new DownloaderHTTP(m_strStateInfoXmlFilePath, m_strStateinfoXmlUrlPath);
            UPDATE_MESSAGE_NEW ret = Http.StartDownload();
            return ret;
        }

        /// <summary>
        /// Downloads all files using Synchronous .NET Web client object. 
        /// </summary>
        /// <param name="DownloadList"></param>
        private UPDATE_MESSAGE_NEW DownloadFilesUsingWebClient(ArrayList DownloadList)
        {
            // A list with no entries is reported as UPDATE_NO_DOWNLOAD_LIST before any network
            // work starts.
            if (DownloadList.Count <= 0)
            {
                if (ServerConnectionEventUpdateManager != null)
                {
                    String msg = "Download list is not available. Please try update after some time.";
                    ServerConnectionEventUpdateManager(msg);
                }
                return UPDATE_MESSAGE_NEW.UPDATE_NO_DOWNLOAD_LIST;
            }

            // Returns false only when no network interface other than loopback or tunnel is up. A
            // true result does not prove the server is reachable.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                if (ServerConnectionEventUpdateManager != null)
                {
                    String msg = "Network connection is not available. Please contact your system administrator to restore it.";
                    ServerConnectionEventUpdateManager(msg);
                }

                return UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION;
            }

            // The Windows service named WebClient is started if it is not running. Failing to
            // start it ends the download with UPDATE_WEBCLIENT_NOT_STARTED.
            ServiceControllerEx oWebClient = new ServiceControllerEx("WebClient");
            if (!oWebClient.IsServiceStarted())
            {
                bool returnvalue;
                returnvalue = oWebClient.StartService();
                if (!returnvalue)
                {
                    if (ServerConnectionEventUpdateManager != null)
                    {
                        String msg = "Update error occured.\n";
                        msg += "Could not start WebClient service.\n";
                        msg += "Possible reasons:\n";
                        msg += "    - You do not have access rights to start WebClient service.\n";
                        msg += "    - Please contact your system administrator to enable it.";
                        ServerConnectionEventUpdateManager(msg);
                    }
                    return UPDATE_MESSAGE_NEW.UPDATE_WEBCLIENT_NOT_STARTED;
                }
            }

            //First backup the current directory and set the DRARINIX Installer Directory as
            //current one for operation
            string CurrDir = Environment.CurrentDirectory;
            // DownloadFile is given a bare file name, which resolves against the process-wide
            // current directory. Switching here puts the files in the download folder, and the
            // finally block restores the previous directory.
            Environment.CurrentDirectory = m_strDownloadFolderPath;

            WebClient ObjWebClient = new WebClient();
            // A proxy is set only when it is enabled and an address is present. Otherwise
            // WebClient keeps its default proxy.
            if (DRARINIXSettings.ProxySettings.IsProxyServer && DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0)
            {
                NetworkCredential ObjNetworkCred = new NetworkCredential();
                //While Reading the File All is Encrypted, hence the userID should have content.
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    ObjNetworkCred.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;

                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        ObjNetworkCred.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        ObjNetworkCred.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
                int Port = 80;
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    // Convert.ToInt16 accepts only values up to 32767. Text that is not a number
                    // throws FormatException, and "8080" becomes port 8080.
                    Port = Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport);
                }

                WebProxy ProxyObj = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, Port);

                // Windows authentication sends the logged-on user's credentials and ignores the
                // NetworkCredential built above.
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth)
                {
                    ProxyObj.UseDefaultCredentials = true;
                }
                else
                {
                    ProxyObj.Credentials = ObjNetworkCred;
                }

                ObjWebClient.Proxy = ProxyObj;
            }
            int downloadCount;

            try
            {
                downloadCount = 0;
                // Files are fetched one after another in list order. The first failure stops the
                // loop, and files already saved stay on disk.
                foreach (string DownloadPath in DownloadList)
                {
                    //The name of the FILE can be set in this function itself
                    string FileName = Path.GetFileName(DownloadPath);
                    // The last path segment of the address becomes the local name, so an address
                    // ending in /pkg/setup.msi is saved as setup.msi, overwriting any existing
                    // file.
                    ObjWebClient.DownloadFile(DownloadPath, FileName);
                    downloadCount++;
                }
            }
            catch (WebException ObjWebException)
            {
                // Statuses that point to a connection problem become
                // UPDATE_NO_INTERNET_CONNECTION, and proxy name failures become
                // UPDATE_PROXY_INFORMATION_WRONG.
                switch (ObjWebException.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.SecureChannelFailure:
                    case WebExceptionStatus.KeepAliveFailure:
                    case WebExceptionStatus.CacheEntryNotFound:
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            String msg = "Network error occured during Update.\n";
                            msg += "Possible reasons:\n";
                            msg += "   - Internet connection is not available.\n";
                            msg += "   - Unable to connect server.\n";
                            msg += "Please contact your system administrator to fix it.";
                            ServerConnectionEventUpdateManager(msg); //Notify Hotupdate to system Admin.
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_NO_INTERNET_CONNECTION;

                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            String msg = "Network error occured during Update.\n";
                            msg += "Possible reason:\n";
                            msg += "   - Internet connection is not available.\n";
                            msg += "   - Proxy information is not available.\n";
                            msg += "Please contact your system administrator to fix it.";
                            ServerConnectionEventUpdateManager(msg);
                        }
                        return UPDATE_MESSAGE_NEW.UPDATE_PROXY_INFORMATION_WRONG;

                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ReceiveFailure:
                    case WebExceptionStatus.SendFailure:
                    case WebExceptionStatus.PipelineFailure:
                    case WebExceptionStatus.ProtocolError:
                    case WebExceptionStatus.Timeout:
                    case WebExceptionStatus.UnknownError:
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            string sMsg = "Unknown error occured during Update.\n";
                            sMsg += "Try Update after some time.";
                        }
                        break;
                }
                // Every WebException status not returned above, including the group that ends in
                // break, results in UPDATE_UNKNOWN_ERROR. Exceptions of other types propagate
                // after the finally block runs.
                return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }
            finally
            {
                // Runs on success and on every return from the catch block, so the client is
                // disposed and the current directory is restored in each case.
                ObjWebClient.Dispose();
                ObjWebClient = null;
                Environment.CurrentDirectory = CurrDir;//Restore the current Dir
            }
            return UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER;
        }

        private void GetListOfComponents(ref ArrayList componentArray, XmlDocument localXMLDocument, string CustomCompCommandArgs)
        {
            // Collects the names of local components that master.xml lacks, separated by commas,
            // for the message below.
            String sMissingComponents = "";
            // Without the downloaded master file the method returns with componentArray still
            // empty.
            if (File.Exists(m_strMasterXmlFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_strMasterXmlFilePath);

                // The first attribute of each DRARINIX_MGR element is taken as the component name,
                // in both master.xml and the local document.
                XmlNodeList nodeListForMaster = doc.SelectNodes("DRARINIX_List/DRARINIX_MGR");

                XmlNodeList nodeListForLocal = localXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");

                String AvailableComp = "";

                //do same in MAin UpdateMGR and Update Util for Sychronous Update
                ArrayList masterComponentLst = new ArrayList();
                for (int count = 0; count < nodeListForMaster.Count; count++)
                {
                    // Get the attribute for master.xml
                    XmlAttributeCollection attributeColForMaster = nodeListForMaster[count].Attributes;

                    if (attributeColForMaster != null)
                    {
                        if (attributeColForMaster.Count > 0)
                        {
                            AvailableComp = attributeColForMaster[0].Value;
                            if (AvailableComp != "")
                            {
                                // Empty names are left out, so a local component whose name is
                                // empty is always reported as missing.
                                masterComponentLst.Add(AvailableComp);
                            }
                        }
                    }
                }

                for (int count = 0; count < nodeListForLocal.Count; count++)
                {
                    bool bIgnoredCustomComponent = false;

                    // Every local entry must have an MGR_Category child. If it is missing,
                    // InnerText is read on null and throws.
                    XmlNode userSelection = nodeListForLocal[count].SelectSingleNode("MGR_Category");
                    if (userSelection.InnerText == "BASE")
                    {
                        // BASE components cannot be added or removed, so they never appear in the
                        // list.
                        continue;
                    }

                    if (userSelection.InnerText == "CUSTOMCOMPONENT")
                    {
                        XmlAttributeCollection attributeColForLocal = nodeListForLocal[count].Attributes;

                        if (attributeColForLocal != null)
                        {
                            if (attributeColForLocal.Count > 0)
                            {
                                string compName = attributeColForLocal[0].Value;

                                // A custom component that is not installed, when no command-line
                                // component was given, is hidden from the selection list. It is
                                // still recorded in m_ComplCustCompInfoList further down.
                                if (!DRARINIX.EnSuiteUIUtility.GeneralUtility.CheckComponentInstallStatus(compName))
                                {
                                    if (CustomCompCommandArgs == "")
                                    {
                                        bIgnoredCustomComponent = true;
                                    }
                                }
                            }
                        }
                    }

                    CompoententsList componentDetails = new CompoententsList();
                    componentDetails.AddDependentList = new ArrayList();
                    componentDetails.RemoveDependentList = new ArrayList();

                    XmlAttributeCollection attributeColForLocalCompName = nodeListForLocal[count].Attributes;
                    componentDetails.ComponentName = attributeColForLocalCompName[0].Value;

                    componentDetails.ComponentType = nodeListForLocal[count].SelectSingleNode("MGR_Category").InnerText;

                    //EACH componentDetails.ComponentName must be in masterComponentLst
                    // otherwise an error will be displayed.

                    string CompLocalInstallerPath = GetLocalInstallerFilePathForComp(componentDetails.ComponentName);

                    // The match ignores case. With argument "addon" and component "AddOn", and the
                    // major-update flag set, the component is shown as not installed so that it
                    // gets installed again.
                    if (CustomCompCommandArgs.ToLower() == componentDetails.ComponentName.ToLower() && m_bFromCmdLine_MajUpdate)
                    {
                        componentDetails.IsInstalled = false;
                    }
                    else if (File.Exists(CompLocalInstallerPath))
                    {
                        componentDetails.IsInstalled = true;
                    }
                    else
                    {
                        componentDetails.IsInstalled = false;
                    }

                    XmlNode defaultUserSelection = nodeListForLocal[count].SelectSingleNode("MGR_Size");
                    // MGR_Size is required for local entries. A missing node throws on null, and
                    // text that is not a number throws FormatException.
                    componentDetails.Size = Convert.ToDouble(defaultUserSelection.InnerText);
                    componentDetails.AddRemove = 0;

                    XmlNodeList additionalComponentsNodeListToAdd = nodeListForLocal[count].SelectNodes("MGR_AddDependents/MGR_Component");
                    if (additionalComponentsNodeListToAdd != null)
                    {
                        for (int addCnt = 0; addCnt < additionalComponentsNodeListToAdd.Count; addCnt++)
                        {
                            if (additionalComponentsNodeListToAdd[addCnt].InnerText.Length > 0)
                            {
                                componentDetails.AddDependentList.Add(additionalComponentsNodeListToAdd[addCnt].InnerText);
                            }
                        }
                    }

                    XmlNodeList additionalComponentsNodeListToRemove = nodeListForLocal[count].SelectNodes("MGR_RemoveDependents/MGR_Component");
                    if (additionalComponentsNodeListToRemove != null)
                    {
                        for (int addCnt = 0; addCnt < additionalComponentsNodeListToRemove.Count; addCnt++)
                        {
                            if (additionalComponentsNodeListToRemove[addCnt].InnerText.Length > 0)
                            {
                                componentDetails.RemoveDependentList.Add(additionalComponentsNodeListToRemove[addCnt].InnerText);
                            }
                        }
                    }


                    // The component must exist in master.xml. Otherwise it is neither listed nor
                    // recorded, and its name is queued for the message.
                    if (!(masterComponentLst.Contains(componentDetails.ComponentName)))
                    {
                        if (sMissingComponents == "")
                        {
                            sMissingComponents = componentDetails.ComponentName;
                        }
                        else
                        {
                            sMissingComponents = sMissingComponents + ", " + componentDetails.ComponentName;
                        }
                    }
                    else
                    {
                        if (bIgnoredCustomComponent == false)
                        {
                            componentArray.Add(componentDetails);
                        }

                        if (userSelection.InnerText == "CUSTOMCOMPONENT")
                        {
                            // Custom components are recorded whether or not they were hidden from
                            // componentArray above. GetCompleteCustCompInfo exposes this list.
                            m_ComplCustCompInfoList.Add(componentDetails);
                        }
                    }

                    // The check runs inside the loop. Once a name is missing, every later
                    // iteration clears both lists again and raises the message with the names
                    // gathered so far, so both lists end up empty.
                    if (sMissingComponents != "")
                    {
                        if (ServerConnectionEventUpdateManager != null)
                        {
                            String msg = sMissingComponents + " is/are not available for download in server. Please contact technical support at " + m_SupportMailID + " for any clarifications.";
                            ServerConnectionEventUpdateManager(msg);
                        }
                        componentArray.Clear();
                        m_ComplCustCompInfoList.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the instance's own list, not a copy, so the caller sees later additions and
        /// clears. It is null when the default constructor was used.
        /// </summary>
        public ArrayList GetCompleteCustCompInfo()
        {
            return m_ComplCustCompInfoList;
        }

        private string ReadInnerTextFromXMLNode(XmlNode xmlNode, string sNodeName)
        {
            XmlNode childNode = xmlNode.SelectSingleNode(sNodeName);
            if (childNode != null)
            {
                return childNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Parses master.xml once for each selected component and stops at the first matching
        /// entry, so a duplicate entry for the same name is never read.
        /// </summary>
        private void GetDetailsOfAddCompoents(string componentName, ref ArrayList AddComponentList)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(m_strMasterXmlFilePath);

            //Retrieving the core list of applications available in this section
            XmlNodeList nodeList = xmlDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            for (int count = 0; count < nodeList.Count; count++)
            {
                SUpdateDetails AddComponentItem = new SUpdateDetails();

                //this reads the first part of Master.xml
                XmlAttributeCollection attributeCol = nodeList[count].Attributes;

                // Only entries whose first attribute is named exactly "Type" are compared, and the
                // name match is case-sensitive.
                if (attributeCol[0].Name == "Type")
                {
                    if (attributeCol[0].Value == componentName)
                    {
                        AddComponentItem.m_ComponentName = attributeCol[0].Value;
                        AddComponentItem.m_CommandLineOptions = ReadInnerTextFromXMLNode(nodeList[count], "MGR_CommandLineOptions");
                        // Size, admin and restart values are required in master.xml.
                        // ReadInnerTextFromXMLNode returns "" for a missing node, which the
                        // Convert calls reject.
                        AddComponentItem.m_dSize = Convert.ToDouble(ReadInnerTextFromXMLNode(nodeList[count], "MGR_Size"));
                        AddComponentItem.m_IsAdminRightsRequired = Convert.ToInt32(ReadInnerTextFromXMLNode(nodeList[count], "MGR_AdminInstall"));
                        AddComponentItem.m_RestartRequired = Convert.ToUInt32(ReadInnerTextFromXMLNode(nodeList[count], "MGR_Restart"));
                        AddComponentItem.m_strDownloadURL = ReadInnerTextFromXMLNode(nodeList[count], "MGR_DownloadURL");
                        // Added components have no state yet, so the state number is 0, unlike
                        // update entries, which carry the master state.
                        AddComponentItem.m_uiStateNumber = 0;

                        AddComponentItem.m_DisclaimerFile = ReadInnerTextFromXMLNode(nodeList[count], "MGR_Disclaimer");

                        string sDownLoadFilePath = Path.GetFileName(AddComponentItem.m_strDownloadURL);
                        // The installer file is expected in the download folder under the last
                        // segment of its download address.
                        AddComponentItem.m_DownloadedFilePath = Path.Combine(m_strDownloadFolderPath, sDownLoadFilePath);

                        AddComponentItem.m_HighlightsList = new ArrayList();
                        XmlNode HighlightsFileNode = nodeList[count].SelectSingleNode("MGR_AuxiliaryFiles");
                        if (HighlightsFileNode != null)
                        {
                            XmlNodeList HighlightsFileNodeList = HighlightsFileNode.SelectNodes("MGR_File");
                            for (int FileNodecount = 0; FileNodecount < HighlightsFileNodeList.Count; FileNodecount++)
                            {
                                SHighlightsDetails HighlightsItems = new SHighlightsDetails();

                                XmlAttributeCollection attributeColFile = HighlightsFileNodeList[FileNodecount].Attributes;
                                if (attributeColFile.Count > 0)
                                {
                                    // The first attribute of MGR_File sets the file type. A file
                                    // with no attributes defaults to type 1.
                                    HighlightsItems.m_FileType = Convert.ToInt32(attributeColFile[0].Value);
                                }
                                else
                                {
                                    HighlightsItems.m_FileType = 1;
                                }

                                XmlNode DownloadURLNode = HighlightsFileNodeList[FileNodecount].SelectSingleNode("MGR_DownloadURL");
                                // Auxiliary files with no MGR_DownloadURL child are skipped.
                                if (DownloadURLNode != null)
                                {
                                    HighlightsItems.m_HighlightsURLPath = DownloadURLNode.InnerText;
                                    string sHighlightsDownLoadFilePath = Path.GetFileName(HighlightsItems.m_HighlightsURLPath);
                                    HighlightsItems.m_DownloadedHighlightsPath = Path.Combine(m_strDownloadFolderPath, sHighlightsDownLoadFilePath);
                                    AddComponentItem.m_HighlightsList.Add(HighlightsItems);
                                }
                            }
                        }
                        AddComponentList.Add(AddComponentItem);
                        break;
                    }
                }
            }
        }

        private void GetDetailsOfUninstallComp(string componentName, ref ArrayList UninstallCompList, XmlDocument LocalXMLDocument)
        {
            // Reads the local document passed in, not master.xml, so removal details come from
            // what is recorded locally.
            XmlNodeList nodeListForLocal = LocalXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            for (int i = 0; i < nodeListForLocal.Count; i++)
            {
                UninstallComponentInfo InfoItem = new UninstallComponentInfo();

                XmlAttributeCollection attributeColForLocal = nodeListForLocal[i].Attributes;

                if (attributeColForLocal[0].Name == "Type")
                {
                    if (attributeColForLocal[0].Value == componentName)
                    {
                        InfoItem.ComponentName = attributeColForLocal[0].Value;

                        XmlNode commandLineOptionsNode = nodeListForLocal[i].SelectSingleNode("MGR_CommandLineOptions");
                        // MGR_CommandLineOptions, MGR_Restart and MGR_DownloadURL must all exist
                        // on the matching local entry. Otherwise InnerText is read on null and
                        // throws.
                        InfoItem.CommandLineOptions = commandLineOptionsNode.InnerText;

                        XmlNode restartNode = nodeListForLocal[i].SelectSingleNode("MGR_Restart");
                        InfoItem.IsRestartReq = restartNode.InnerText;

                        XmlNode downloadURLNode = nodeListForLocal[i].SelectSingleNode("MGR_DownloadURL");
                        string installerFileName = Path.GetFileName(downloadURLNode.InnerText);

                        // The installer is expected in installertemp under the file name taken
                        // from its download address, not under the space-stripped component name
                        // that GetLocalInstallerFilePathForComp uses.
                        string installerPath = Path.Combine(Application.StartupPath, "installertemp");
                        InfoItem.InstalledPath = Path.Combine(installerPath, installerFileName);

                        UninstallCompList.Add(InfoItem);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Assigning InnerXml parses the text as markup. Text such as "a&lt;b" or a lone "&amp;"
        /// throws XmlException, and an empty string gives an empty element.
        /// </summary>
        private void AppendNodeInXML(XmlDocument xmlDoc, XmlNode rootNode, string sNodeName, string sNodeInnerText)
        {
            XmlNode createdNode = xmlDoc.CreateNode(XmlNodeType.Element, sNodeName, "");
            createdNode.InnerXml = sNodeInnerText;
            rootNode.AppendChild(createdNode);
        }

        private void WriteUninstallerXMLFile(bool bUpdateCase, ref ArrayList UninstallCompList)
        {
            // Any earlier uninstaller file is removed first, so the file lists only the components
            // passed in this call.
            if (File.Exists(m_strUninstallerXMLFilePath))
            {
                File.Delete(m_strUninstallerXMLFilePath);
            }

            XmlDocument xmlDoc = new XmlDocument();

            // The root name DRARINIX_LIST is all capitals. XML names are case-sensitive, so it
            // differs from the DRARINIX_List root that the other documents here are read with.
            System.Xml.XmlElement Root = xmlDoc.CreateElement("DRARINIX_LIST");
            XmlNode rootNode = xmlDoc.AppendChild(Root);

            // These header values are fixed for every file written here. Only DRARINIX_UpdateCase
            // depends on the argument.
            AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_CFGFormatVersion", "1.0");
            AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_InstallProceed", "Yes");
            AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_SelfRestart", "No");
            if (bUpdateCase)
            {
                AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_UpdateCase", "Yes");
            }
            else
            {
                AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_UpdateCase", "No");
            }

            AppendNodeInXML(xmlDoc, rootNode, "DRARINIX_InstallationCount", "0");

            XmlNode DRARINIX_COMPONENTS = xmlDoc.CreateNode(XmlNodeType.Element, "DRARINIX_COMPONENTS", "");
            XmlNode DRARINIX_COMPONENTSNode = rootNode.AppendChild(DRARINIX_COMPONENTS);

            // One DRARINIX_COMP element is written for each list entry, in list order, and each
            // has the status "Installed".
            for (int UninstallCount = 0; UninstallCount < UninstallCompList.Count; UninstallCount++)
            {
                UninstallComponentInfo InfoItem = (UninstallComponentInfo)UninstallCompList[UninstallCount];

                XmlNode componentXMLNode = xmlDoc.CreateNode(XmlNodeType.Element, "DRARINIX_COMP", "");
                XmlNode componentXMLRootNode = DRARINIX_COMPONENTSNode.AppendChild(componentXMLNode);

                AppendNodeInXML(xmlDoc, componentXMLRootNode, "DRARINIX_COMPONENT_NAME", InfoItem.ComponentName);
                AppendNodeInXML(xmlDoc, componentXMLRootNode, "DRARINIX_PATH", InfoItem.InstalledPath);
                AppendNodeInXML(xmlDoc, componentXMLRootNode, "DRARINIX_STATUS", "Installed");
                AppendNodeInXML(xmlDoc, componentXMLRootNode, "DRARINIX_CommandLineOptions", InfoItem.CommandLineOptions);
                AppendNodeInXML(xmlDoc, componentXMLRootNode, "DRARINIX_Restart", InfoItem.IsRestartReq);
            }

            // Saving creates or overwrites the file. The folder in m_strUninstallerXMLFilePath
            // must already exist.
            xmlDoc.Save(m_strUninstallerXMLFilePath);
        }

        /// <summary>
        /// Populates the list of components to be updated. The state of each installed
        /// component is compared with the state in master.xml, and the components of every
        /// later state in stateinfo.xml are added to the update list.
        /// </summary>
        /// <param name="updateArrayList"></param>
        /// <param name="isbasicUpdateCheck"></param>
        /// <returns></returns>
        private UPDATE_MESSAGE_NEW GetInstalledComponentDetails(ref ArrayList updateArrayList, bool isbasicUpdateCheck)
        {
            XmlDocument xmldocForMaster = null;
            if (File.Exists(m_strMasterXmlFilePath))
            {
                xmldocForMaster = new XmlDocument();
                xmldocForMaster.Load(m_strMasterXmlFilePath);
            }
            else
            {
                // master.xml is required. stateinfo.xml below is optional here, but the full
                // comparison reads it, so only the basic check can run without it.
                return UPDATE_MESSAGE_NEW.UPDATE_LOCALXML_ERROR;
            }
            XmlDocument xmldocForState = null;
            if (File.Exists(m_strStateInfoXmlFilePath))
            {
                xmldocForState = new XmlDocument();
                xmldocForState.Load(m_strStateInfoXmlFilePath);
            }

            // m_LocalXMLDocument must have been set by the calling flow before this method runs.
            XmlNodeList nodeListForLocal = m_LocalXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            XmlNodeList nodeListForMaster = xmldocForMaster.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            // A local component with no State element inherits the state of the last BASE
            // component seen. If the BASE entry comes later in the document, the default 1 is
            // used, so document order matters.
            uint BaseStateInfo = 1;
            // Holds the state-list index of the last update entry that carries a major-update
            // note. 0 means none was found.
            uint MajorattempCount = 0;

            for (int Localcount = 0; Localcount < nodeListForLocal.Count; Localcount++)
            {
                XmlNode userSelection = nodeListForLocal[Localcount].SelectSingleNode("MGR_Category");

                XmlAttributeCollection attributeColForLocal = nodeListForLocal[Localcount].Attributes;
                string CompName = attributeColForLocal[0].Value;

                //Load the component data document. We need this dcocument for getting the state
                //information. considered to be local
                XmlDocument compdataDoc = LoadComponentDataDocument(GetLocalInstallerFilePathForComp(CompName));
                if (compdataDoc == null)
                {
                    continue;
                }
                for (int mastercount = 0; mastercount < nodeListForMaster.Count; mastercount++)
                {
                    XmlAttributeCollection attributeColForMaster = nodeListForMaster[mastercount].Attributes;
                    string CompNameToFetch = attributeColForMaster[0].Value;
                    // Names are compared without regard to case, so "Viewer" in the local list
                    // matches "viewer" in master.xml.
                    if (CompName.ToLower() == CompNameToFetch.ToLower())
                    {
                        uint LocalStateInfo;
                        
                        if (compdataDoc.SelectSingleNode("DRARINIX_List/State") != null && compdataDoc.SelectSingleNode("DRARINIX_List/State").InnerText != "")
                        {
                            LocalStateInfo = Convert.ToUInt32(compdataDoc.SelectSingleNode("DRARINIX_List/State").InnerText);
                            // International Language MUI base state number is higher than master.xml ( for 
                            // now 1 )  So that this case will not pass this check
                            if (userSelection.InnerText == "BASE")
                            {
                                BaseStateInfo = LocalStateInfo;
                            }
                        }
                        else
                        {
                            LocalStateInfo = BaseStateInfo;
                        }

                        // MGR_State must be numeric in the matching master entry. Convert.ToUInt32
                        // rejects empty or negative text.
                        uint StateValue = Convert.ToUInt32(nodeListForMaster[mastercount].SelectSingleNode("MGR_State").InnerText);
                        // With local state 3 and master state 3 the component is current and the
                        // search moves on. With local 2 and master 3 it is out of date.
                        if (LocalStateInfo >= StateValue)
                        {
                            break;
                        }
                        else
                        {
                            // The basic check returns on the first out-of-date component and
                            // reports major or minor based on the notes in stateinfo.xml.
                            if (isbasicUpdateCheck)
                            {
                                // Refer to RAID 24280 : Required to display 
                                if (IsMajorUpdateAvailable(LocalStateInfo))
                                {
                                    return UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE;
                                }
                                else
                                {
                                    return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
                                }
                            }

                            // The full path needs stateinfo.xml. Each MGR_CompList carries its
                            // state number in its first attribute.
                            XmlNodeList compListNode = xmldocForState.SelectNodes("MGR_StateInfo/MGR_CompList");

                            for (int nodeCnt = 0; nodeCnt < compListNode.Count; nodeCnt++)
                            {
                                XmlAttributeCollection compListNodeAttribVal = compListNode[nodeCnt].Attributes;
                                uint State = Convert.ToUInt32(compListNodeAttribVal[0].Value);
                                XmlNodeList xmlNodeListForXmldocState = compListNode[nodeCnt].SelectNodes("MGR_COMP");

                                // Every state list numbered above the local state contributes.
                                // With local state 2 and lists numbered 1 to 4, only lists 3 and 4
                                // are read.
                                if (State > LocalStateInfo)
                                {
                                    ArrayList DownLoadListComponents = new ArrayList();

                                    for (int j = 0; j < xmlNodeListForXmldocState.Count; j++)
                                    {
                                        XmlAttributeCollection attributeColDoc1 = xmlNodeListForXmldocState[j].Attributes;

                                        string DownLoadComponentName = attributeColDoc1[0].Value;
                                        XmlNode DownloadURLNode = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_DownloadURL");
                                        // Only components that have a state file under
                                        // installertemp, and only the entry for the component
                                        // being checked, are collected. Each component therefore
                                        // adds one entry per later state.
                                        if (File.Exists(GetLocalInstallerFilePathForComp(DownLoadComponentName)))
                                        {
                                            if (DownLoadComponentName.ToLower() == CompName.ToLower())
                                            {
                                                XmlNode sizeNode = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_Size");
                                                XmlNode CommLineNode = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_CommandLineOptions");
                                                XmlNode AdminInstallNode = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_AdminInstall");
                                                XmlNode restartRequired = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_Restart");
                                                XmlNode AuxilliaryFileNode = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_AuxiliaryFiles");
                                                XmlNode MajorUpdateNotify = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_MajorUpdateNotifyUrl");
                                                //MajorUpdateNotifyUrl
                                                if (MajorUpdateNotify != null)
                                                {
                                                    // The index of the list in document order is
                                                    // recorded, not its state attribute. A later note
                                                    // replaces an earlier one.
                                                    MajorattempCount = (uint)nodeCnt;
                                                }

                                                SUpdateDetails updateDetails = new SUpdateDetails();
                                                updateDetails.m_ComponentName = attributeColDoc1[0].Value;
                                                updateDetails.m_HighlightsList = new ArrayList();
                                                updateDetails.m_strDownloadURL = DownloadURLNode.InnerText;
                                                updateDetails.m_uiStateNumber = StateValue;
                                                // m_uiStateNumber holds the master state, while
                                                // m_uiCompStateNumber holds the state-list index
                                                // that GetMajorUpadteListToInstall filters on.
                                                updateDetails.m_uiCompStateNumber = (uint)nodeCnt;
                                                updateDetails.m_dSize = Convert.ToDouble(sizeNode.InnerText);
                                                updateDetails.m_CommandLineOptions = CommLineNode.InnerText;
                                                // Size, command line, admin flag and restart flag
                                                // must all exist in the state entry. The size and
                                                // the numeric fields are converted without fallback.
                                                updateDetails.m_IsAdminRightsRequired = Convert.ToInt32(AdminInstallNode.InnerText);
                                                updateDetails.m_RestartRequired = Convert.ToUInt32(restartRequired.InnerText);

                                                string DownLoadPath = Path.GetFileName(updateDetails.m_strDownloadURL);
                                                updateDetails.m_DownloadedFilePath = Path.Combine(m_strDownloadFolderPath, DownLoadPath);


                                                if (MajorUpdateNotify != null)
                                                {
                                                    updateDetails.m_MajorupdateNotifyURL = MajorUpdateNotify.InnerText;
                                                }
                                                else
                                                {
                                                    //If null so there is no note
                                                    updateDetails.m_MajorupdateNotifyURL = "";
                                                }


                                                if (AuxilliaryFileNode != null)
                                                {
                                                    XmlNodeList AuxilliaryFileLists = AuxilliaryFileNode.SelectNodes("MGR_File");

                                                    for (int highcount = 0; highcount < AuxilliaryFileLists.Count; highcount++)
                                                    {
                                                        SHighlightsDetails highlightsDetail = new SHighlightsDetails();
                                                        XmlAttributeCollection attributeColFile = AuxilliaryFileLists[highcount].Attributes;
                                                        if (attributeColFile.Count > 0)
                                                        {
                                                            highlightsDetail.m_FileType = Convert.ToInt32(attributeColFile[0].Value);
                                                        }
                                                        else
                                                        {
                                                            // As in GetDetailsOfAddCompoents, a file with no
                                                            // attributes defaults to type 1, and files without a
                                                            // download address are skipped.
                                                            highlightsDetail.m_FileType = 1;
                                                        }

                                                        XmlNode DownloadNode = AuxilliaryFileLists[highcount].SelectSingleNode("MGR_DownloadURL");
                                                        if (DownloadNode != null)
                                                        {
                                                            highlightsDetail.m_HighlightsURLPath = DownloadNode.InnerText;
                                                            string highPath = Path.GetFileName(highlightsDetail.m_HighlightsURLPath);
                                                            highlightsDetail.m_DownloadedHighlightsPath = Path.Combine(m_strDownloadFolderPath, highPath);

                                                            updateDetails.m_HighlightsList.Add(highlightsDetail);
                                                        }
                                                    }
                                                }

                                                DownLoadListComponents.Add(updateDetails);
                                            }
                                        }
                                    }

                                    for (int i = 0; i < DownLoadListComponents.Count; i++)
                                    {
                                        updateArrayList.Add(DownLoadListComponents[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When a major note was found, the list is narrowed to that state's entries. A note in
            // the list at index 0 leaves the value at 0 and triggers no narrowing.
            if (MajorattempCount > 0)
            {
                GetMajorUpadteListToInstall(MajorattempCount, ref updateArrayList);
            }

            // Any remaining entry means an update. An empty list, including one where every
            // component was skipped, means the components are current.
            if (updateArrayList.Count > 0)
            {
                return UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE;
            }
            return UPDATE_MESSAGE_NEW.UPDATE_LATEST;
        }

        /// <summary>
        /// Returns null when the file does not exist, which the caller treats as "skip this
        /// component". A file that is not well-formed XML makes Load throw.
        /// </summary>
        private XmlDocument LoadComponentDataDocument(string DocumentName)
        {
            XmlDocument compCfgXmldoc = null;
            String localUpdatePath = DocumentName;
            if (File.Exists(DocumentName))
            {
                compCfgXmldoc = new XmlDocument();
                compCfgXmldoc.Load(localUpdatePath);
            }

            return compCfgXmldoc;
        }

        /// <summary>
        /// Spaces are removed and no extension is added, so "Report Viewer" maps to the file
        /// ReportViewer in the installertemp folder under the startup path.
        /// </summary>
        private string GetLocalInstallerFilePathForComp(string sCompName)
        {
            string sCompName1 = sCompName.Replace(" ", "");
            return Path.Combine(Application.StartupPath + "\\installertemp", sCompName1);
        }

        /// <summary>
        /// Errors are swallowed, so a locked or protected file stays in place with no signal to the
        /// caller.
        /// </summary>
        private void DeleteFile(string sFileName)
        {
            try
            {
                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get the list of attributes having MGR_MajorUpdateNotifyUrl tag present.
        /// Starting from the local state, the states in stateinfo.xml are checked
        /// for a component with a major update note.
        /// </summary>
        /// <param name="uiLocalStateInfo"></param>
        /// <returns></returns>
        private bool IsMajorUpdateAvailable(uint uiLocalStateInfo)
        {
            //read all the state info start from after local state info.
            int i = (int)uiLocalStateInfo;

            // A fresh copy is downloaded each time, even when the caller already fetched one, and
            // the result code is not checked before the file is loaded.
            DownloadStateInfoXMLFile();
            XmlDocument xmldocForState = new XmlDocument();
            xmldocForState.Load(m_strStateInfoXmlFilePath);

            XmlNodeList compListNode = xmldocForState.SelectNodes("MGR_StateInfo/MGR_CompList");

            for (int nodeCnt = i; nodeCnt < compListNode.Count; nodeCnt++)
            {
                XmlNodeList xmlNodeListForXmldocState = compListNode[nodeCnt].SelectNodes("MGR_COMP");
                for (int j = 0; j < xmlNodeListForXmldocState.Count; j++)
                {
                    XmlNode MajorUpdateNotify = xmlNodeListForXmldocState[j].SelectSingleNode("MGR_MajorUpdateNotifyUrl");
                    if (MajorUpdateNotify == null)
                    {
                        //There is no note
                        continue;
                    }
                    // A note element that is present but empty is not counted as a major update.
                    if (!String.IsNullOrEmpty(MajorUpdateNotify.InnerText))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fill the UpdateArrayList to Update so that even minor components
        /// will be updated to latest state.
        /// </summary>
        /// <param name="uiLocalStateInfo"></param>
        /// <param name="strUpdateList"></param>
        private bool GetMajorUpadteListToInstall(uint uiLocalStateInfo, ref ArrayList strUpdateList)
        {
            ArrayList strMajorUpdateList = new ArrayList();
            // Keeps only entries from the state list at the major-note index. Entries at indexes
            // 2, 3 and 3 with a major index of 3 leave the two index-3 entries.
            for (int i = 0; i < strUpdateList.Count; i++)
            {
                if (uiLocalStateInfo == ((SUpdateDetails)strUpdateList[i]).m_uiCompStateNumber)
                {
                    strMajorUpdateList.Add(strUpdateList[i]);
                }
            }
            if (strMajorUpdateList.Count > 0)
            {
                // Clear empties the caller's original list object. The ref assignment then points
                // the caller's variable at the filtered list.
                strUpdateList.Clear();
                strUpdateList = strMajorUpdateList;

                return true;
            }
            // When no entry matches, the list passed in is left as it was.
            return false;
        }

        public bool MergeLocalWithInstalledXMLFile(string sLocalXMLFile, string sInstalledComponentXMLFile)
        {
            // The check is case-sensitive and applies to the name without its extension, so
            // "master.xml" and "42master.xml" are both refused, but "Master.xml" is not.
            if (Path.GetFileNameWithoutExtension(sInstalledComponentXMLFile).Contains("master"))
            {
                return false;
            }

            if (!File.Exists(sLocalXMLFile) || !File.Exists(sInstalledComponentXMLFile))
            {
                return false;
            }
            Boolean isModified = false;
            XmlDocument localXMLDocument = new XmlDocument();
            XmlDocument InstalledCompXMLDocument = new XmlDocument();

            localXMLDocument.Load(sLocalXMLFile);
            InstalledCompXMLDocument.Load(sInstalledComponentXMLFile);

            XmlNodeList nodeListForLocal = localXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            XmlNodeList nodeListForFiles = InstalledCompXMLDocument.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            for (int installedCount = 0; installedCount < nodeListForFiles.Count; installedCount++)
            {
                XmlAttributeCollection attribCol = nodeListForFiles[installedCount].Attributes;

                for (int localCount = 0; localCount < nodeListForLocal.Count; localCount++)
                {
                    XmlAttributeCollection localAttribCol = nodeListForLocal[localCount].Attributes;

                    // Entries are matched on the exact, case-sensitive value of their first
                    // attribute, and only the first matching local entry is changed.
                    if (attribCol[0].Value == localAttribCol[0].Value)
                    {
                        // All child content is replaced with the installed file's version, while
                        // the local element keeps its own attributes.
                        nodeListForLocal[localCount].InnerXml = nodeListForFiles[installedCount].InnerXml;
                        // The copied content must include MGR_InstallStatus. Otherwise InnerText
                        // is read on null and throws.
                        XmlNode addRemoveNode = nodeListForLocal[localCount].SelectSingleNode("MGR_InstallStatus");
                        if (addRemoveNode.InnerText == "No")
                        {
                            addRemoveNode.InnerText = "Yes";
                        }
                        isModified = true;
                        break;

                    }
                }
            }

            // The local file is saved even when nothing matched. The return value only reports
            // whether any entry was replaced.
            localXMLDocument.Save(sLocalXMLFile);
            return isModified;
        }
    }
}
