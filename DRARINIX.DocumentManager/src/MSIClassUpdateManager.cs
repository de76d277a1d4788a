/*
 * Installs or removes one component package, choosing by file extension. A Windows Installer
 * package is handed to msi.dll through P/Invoke. A zip package is extracted on install, and on
 * uninstall its folder, temp copies and matching DLL are deleted. The constructor opens
 * InstallError.log beside the executable for appending, and InstallProduct closes the writer
 * before each of its return statements, so an instance serves one InstallProduct call. UIHandler
 * matches the installer's external UI callback: it logs messages through WriteErrorMessage, sets
 * the error flag that InstallProduct's result includes, and counts INITIALIZE and TERMINATE
 * messages in m_iPStatus. ParseProgressString and GetIntValueFromString split an installer
 * progress record into the four slots of m_nValue.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DRARINIX.EnSuiteUIUtility;
using SInstallDetails = DRARINIX.DocumentManager.UpdateManager.SInstallDetails;

using DRARINIX.DRARINIXControls;
namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Holds one install job: the package details, an optional progress bar, the open log writer
    /// and the error flag that InstallProduct turns into its result.
    /// </summary>
    internal class MSIClassUpDateManager
    {
        #region DLL IMPORTS

        #region enums
        /// <summary>
        /// Levels for MsiSetInternalUI; the values 0 to 5 are exclusive levels, while 32, 64, 128
        /// and 256 are flags that can be ORed onto a level.
        /// </summary>
        enum INSTALLUILEVEL
        {				// install ui level constants
            INSTALLUILEVEL_NOCHANGE = 0,			// UI level is unchanged
            INSTALLUILEVEL_DEFAULT = 1,			// default UI is used
            INSTALLUILEVEL_NONE = 2,				// completely silent installation
            INSTALLUILEVEL_BASIC = 3,			// simple progress only
            INSTALLUILEVEL_REDUCED = 4,			// authored UI, wizard dialogs suppressed
            INSTALLUILEVEL_FULL = 5,				// authored UI with wizards, progress, errors
            INSTALLUILEVEL_ENDDIALOG = 128,			// display success/failure dialog at end of install
            INSTALLUILEVEL_PROGRESSONLY = 64,		// display only progress dialog
            INSTALLUILEVEL_HIDECANCEL = 32,			// do not display the cancel button in basic UI
            INSTALLUILEVEL_SOURCERESONLY = 256		// force display of source resolution even if quiet
        }

        /// <summary>
        /// Install types taken by MsiApplyPatch, the only import declared with this enum.
        /// </summary>
        enum INSTALLTYPE
        {
            INSTALLTYPE_DEFAULT = 0,
            INSTALLTYPE_NETWORK_IMAGE = 1,
            INSTALLTYPE_SINGLE_INSTANCE = 2
        }

        /// <summary>
        /// The message kind sits in the top byte of the message type the installer hands to the UI
        /// callback, and the lower bytes can carry button and icon flags, which is why UIHandler
        /// masks with 0xff000000 before switching on this enum.
        /// </summary>
        enum INSTALLMESSAGE
        {			// install message box flag values
            FATALEXIT = 0x00000000,	// premature termination, possibly fatal OOM
            ERROR = 0x01000000,	// formatted error message
            WARNING = 0x02000000,	// formatted warning message
            USER = 0x03000000,	// user request message
            INFO = 0x04000000,	// informative message for log
            FILESINUSE = 0x05000000,	// list of files in use that need to be replaced
            RESOLVESOURCE = 0x06000000,	// request to determine a valid source location
            OUTOFDISKSPACE = 0x07000000,	// insufficient disk space message
            ACTIONSTART = 0x08000000,	// start of action: action name & description
            ACTIONDATA = 0x09000000,	// single line record of action data
            PROGRESS = 0x0A000000,	// progress gauge info: units so far, total
            COMMONDATA = 0x0B000000,	// product info: command line, UI Level, etc
            INITIALIZE = 0x0C000000,	// Initializes internal structures for UI
            TERMINATE = 0x0D000000,	// Terminates internal structures for UI
            SHOWDIALOG = 0x0E000000		// Show or hide the internal UI dialog
        }

        /// <summary>
        /// Each bit is 1 shifted by the message kind's top byte, e.g. ERROR is 0x01000000, shifted
        /// right by 24 gives 1, so its bit is 2. PROGRESS gives 1 &lt;&lt; 10 = 0x400, the same bit
        /// as PROPERTYDUMP, and VERBOSE and EXTRADEBUG likewise share bits 12 and 13 with
        /// INITIALIZE and TERMINATE.
        /// </summary>
        enum INSTALLLOGMODE
        {                // install log mode flags: OR them together to generate log file
            INSTALLLOGMODE_FATALEXIT = (1 << ((int)INSTALLMESSAGE.FATALEXIT >> 24)),
            INSTALLLOGMODE_ERROR = (1 << ((int)INSTALLMESSAGE.ERROR >> 24)),
            INSTALLLOGMODE_WARNING = (1 << ((int)INSTALLMESSAGE.WARNING >> 24)),
            INSTALLLOGMODE_USER = (1 << ((int)INSTALLMESSAGE.USER >> 24)),
            INSTALLLOGMODE_INFO = (1 << ((int)INSTALLMESSAGE.INFO >> 24)),
            INSTALLLOGMODE_RESOLVESOURCE = (1 << ((int)INSTALLMESSAGE.RESOLVESOURCE >> 24)),
            INSTALLLOGMODE_OUTOFDISKSPACE = (1 << ((int)INSTALLMESSAGE.OUTOFDISKSPACE >> 24)),
            INSTALLLOGMODE_ACTIONSTART = (1 << ((int)INSTALLMESSAGE.ACTIONSTART >> 24)),
            INSTALLLOGMODE_ACTIONDATA = (1 << ((int)INSTALLMESSAGE.ACTIONDATA >> 24)),
            INSTALLLOGMODE_COMMONDATA = (1 << ((int)INSTALLMESSAGE.COMMONDATA >> 24)),
            INSTALLLOGMODE_PROPERTYDUMP = 0x00000400,	// log the property dump
            INSTALLLOGMODE_VERBOSE = 0x00001000,	// log verbose messages
            INSTALLLOGMODE_EXTRADEBUG = 0x00002000,	// log the extra debugging
            INSTALLLOGMODE_PROGRESS = (1 << ((int)INSTALLMESSAGE.PROGRESS >> 24)),
            INSTALLLOGMODE_INITIALIZE = (1 << ((int)INSTALLMESSAGE.INITIALIZE >> 24)),
            INSTALLLOGMODE_TERMINATE = (1 << ((int)INSTALLMESSAGE.TERMINATE >> 24)),
            INSTALLLOGMODE_SHOWDIALOG = (1 << ((int)INSTALLMESSAGE.SHOWDIALOG >> 24)),
        }
        #endregion

        /// <summary>
        /// Shape of the external UI callback: context is the pointer given at registration,
        /// messageType holds the kind in its top byte, and the returned int tells the installer how
        /// the message was handled; UIHandler has this shape.
        /// </summary>
        public delegate int UIHandlerDelegate(IntPtr context, int messageType, string message);

        /// <summary>
        /// Registers a callback for the message kinds whose bits are set in messageFilter, using
        /// the INSTALLLOGMODE bit layout.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiSetExternalUI")]
        private static extern UInt32 MsiSetExternalUI(UIHandlerDelegate handler,
            int messageFilter, IntPtr context);
        [DllImport("msi.dll", EntryPoint = "MsiApplyPatch")]
        private static extern UInt32 MsiApplyPatch(string PatchPackagePath,
            string InstallPackage, INSTALLTYPE InstallTypeEnum, string CommandLineArguments);
        /// <summary>
        /// Installs or removes the package at product according to the property assignments in
        /// commandLine, and returns a Windows error code, 0 on success and 3010 when a restart is
        /// needed.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiInstallProduct")]
        private static extern UInt32 MsiInstallProduct(string product, string commandLine);
        [DllImport("msi.dll", EntryPoint = "MsiCloseHandle")]
        private static extern UInt32 MsiCloseHandle(IntPtr handle);
        /// <summary>
        /// InstallProduct calls this before each .msi install, with IntPtr.Zero as the window, so
        /// that only a progress dialog shows.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiSetInternalUI")]
        private static extern uint MsiSetInternalUI(
                int uiLevel,
                IntPtr window);
        [DllImport("msi.dll", EntryPoint = "MsiCloseAllHandles")]
        private static extern UInt32 MsiCloseAllHandles();
        #endregion

        #region Private Variables

        private double m_uiTotalFiles;
        private double m_uiCurrentFile;
        /// <summary>
        /// Progress slots filled by ParseProgressString: [0] holds field 1 and [1] to [3] hold
        /// fields 2 to 4. UIHandler allocates a fresh array, so it must have run before
        /// ParseProgressString writes here.
        /// </summary>
        private int[] m_nValue;
        private double m_iProgress;
        private double m_iProgressTotal;
        private SInstallDetails m_InstallDetails;
        private bool m_bForwardProgress;
        private bool m_bScriptInProgress;
        private bool m_bEnableActionData;
        /// <summary>
        /// Set by a failing install code, a failed unzip, or any error-type message seen by
        /// UIHandler; InstallProduct returns its negation.
        /// </summary>
        private bool m_bIsErrorOccured;
        private bool m_bInstallProcess = false;
        /// <summary>
        /// Counts INITIALIZE and TERMINATE messages seen by UIHandler. InstallProduct resets it to
        /// 0, and when MsiInstallProduct fails it logs success if the count is 1 or 2 and failure
        /// otherwise.
        /// </summary>
        public int m_iPStatus = 0;
        private DRARINIXProgressBar m_progressBar;
        private FileStream m_ErrorLogFS;
        private StreamWriter m_ErrorLogWriter;
        private int m_iRecentProgressValue;

        #endregion

        #region Events

        /// <summary>
        /// Event that notifies the Incremental progress
        /// </summary>
        public event ProgressEventUpdateManager ProgressEventUpdateManager;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor - Initialize UIClassUpdate object
        /// </summary>
        /// <param name="progressBar">Install Progress Bar</param>
        /// <param name="InstallDetails">Install information</param>
        /// <param name="uiCurrentFile">Index of the current file</param>
        /// <param name="uiTotalFiles">Total number of files</param>
        public MSIClassUpDateManager(ref DRARINIXProgressBar progressBar, SInstallDetails InstallDetails,
            int uiCurrentFile, int uiTotalFiles)
        {
            m_bIsErrorOccured = false;

            m_progressBar = progressBar;
            m_InstallDetails = InstallDetails;
            m_uiCurrentFile = uiCurrentFile;
            m_uiTotalFiles = uiTotalFiles;
            // The log sits beside the executable and is opened in append mode, so entries from
            // earlier runs are kept; if the file cannot be opened the constructor throws.
            m_ErrorLogFS = new FileStream(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
            m_ErrorLogWriter = new StreamWriter(m_ErrorLogFS);
            m_iRecentProgressValue = 0;
        }

        /// <summary>
        /// Constructor - Initialize UIClassUpdate object
        /// </summary>
        /// <param name="InstallDetails">Install information</param>
        public MSIClassUpDateManager(SInstallDetails InstallDetails)
        {
            m_bIsErrorOccured = false;
            // This constructor leaves the progress bar null and the file counters at zero, so only
            // the install details and the log are set up.
            m_InstallDetails = InstallDetails;
            m_ErrorLogFS = new FileStream(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
            m_ErrorLogWriter = new StreamWriter(m_ErrorLogFS);
        }
        #endregion

        #region set External UI handler and Install product
        /// <summary>
        /// Method that does one of the following tasks:
        /// Installing MSI package
        /// Uninstalling MSI package
        /// </summary>
        /// <param name="IsInstall">Whether to install the package or to uninstall the package
        ///  Default value is true - To Install the msi package
        /// false - To uninstall the msi package
        /// </param>
        public bool InstallProduct(bool IsInstall)
        {
            uint iRet = 0;
            // Reset so the count reflects only the UI messages of this install.
            m_iPStatus = 0;
            // Separator between runs in the appended log; because the writer is closed before this
            // method returns, a second call on the same instance cannot write.
            m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
            string extension;
            extension = Path.GetExtension(m_InstallDetails.m_InstallationFilePath);

            // The comparison ignores case, so .MSI and .msi both take this branch; any extension
            // other than .msi or .zip falls through to the end and returns false.
            if (string.Compare(extension, ".msi", true) == 0)
            {
                MsiSetInternalUI((int)INSTALLUILEVEL.INSTALLUILEVEL_PROGRESSONLY, IntPtr.Zero);

                string sTargetDir;
                sTargetDir = Application.StartupPath;
                if (sTargetDir != null)
                {

                    // TARGETDIR becomes the parent of the executable's folder, e.g. a startup path
                    // X\Bin gives X; at a drive root GetParent returns null and the startup path
                    // itself is kept.
                    System.IO.DirectoryInfo str = System.IO.Directory.GetParent(sTargetDir);

                        if (str != null)
                            sTargetDir = str.ToString();

                }

                string szCommandLine = "TARGETDIR=\"" + sTargetDir + "\"";

                //adding reboot and arp to prevent reboot and add component to install list
                if (m_InstallDetails.m_CommandLineOptions.Length <= 0)
                {                    
                    // With no caller options the defaults suppress any restart, hide the product
                    // from the Add/Remove Programs list, and force all files to be reinstalled.
                    szCommandLine = szCommandLine + " REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a";
                }
                else
                {
                    // Caller options are appended with no separator, so they need their own
                    // leading space; they replace the defaults rather than adding to them.
                    szCommandLine = szCommandLine + m_InstallDetails.m_CommandLineOptions;
                }
                    string szCommand;
                // For an install with default options the full line reads ACTION=INSTALL
                // TARGETDIR="X" REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a.
                szCommand = "ACTION=INSTALL " + szCommandLine;
                try
                {
                    if (IsInstall)
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart installation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        // Blocks until the installer finishes; during the call a registered
                        // external UI handler can set the error flag and m_iPStatus.
                        iRet = MsiInstallProduct(m_InstallDetails.m_InstallationFilePath, szCommand);
                        // 0 means success and 3010 means success with a restart needed. Any other
                        // code is logged as success or failure depending on how many INITIALIZE
                        // and TERMINATE messages were counted.
                        if(!((iRet == 0) || (iRet == 3010)))
                        {
                            if(m_iPStatus == 1 || m_iPStatus == 2)
                            {
                                m_ErrorLogWriter.Write("\n\rInstallation of " + Path.GetFileNameWithoutExtension(m_InstallDetails.m_InstallationFilePath) + " is success \n\r");
                            }
                            else
                                m_ErrorLogWriter.Write("\n\rInstallation of " + Path.GetFileNameWithoutExtension(m_InstallDetails.m_InstallationFilePath) + " is Failed \n\r");
                        }
                    }
                    else
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart uninstallation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        // Removal ignores the TARGETDIR and option string built above and passes
                        // REMOVE=ALL with restart suppressed.
                        iRet = MsiInstallProduct(m_InstallDetails.m_InstallationFilePath,
                                                 "REBOOT=ReallySuppress REMOVE=ALL");
                    }
                    if (m_ErrorLogWriter != null)
                    {
                        m_ErrorLogWriter.Write("\n\rReturn Value :  " + iRet.ToString() + "\n\r\n\r");
                    }
                    // Codes 0 and 3010 leave the flag as it is, so an error already reported
                    // through UIHandler still makes the method return false.
                    switch (iRet)
                    {
                        case 0:
                            break;
                        case 3010:
                            break;
                        default:
                            m_bIsErrorOccured = true;
                            break;
                    }
                    
                }
                catch (Exception ex)
                {
                    // Covers exceptions raised by the MsiInstallProduct call itself, which yield
                    // no return code; the type and message are logged and false is returned.
                    if (m_ErrorLogWriter != null)
                    {
                        m_ErrorLogWriter.Write("\n\rException occured in MsiInstallProduct: " + ex.GetType().ToString() + "\n\r");
                        m_ErrorLogWriter.Write("\n\r" + ex.Message + "\n\r");
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }
                if (m_ErrorLogWriter != null)
                {
                    m_ErrorLogWriter.Close();
                }
                // True only when the install code was 0 or 3010 and no error-type message arrived.
                return (!m_bIsErrorOccured);
            }

            else if (string.Compare(extension, ".zip", true) == 0)
            {

                bool retVal = false;
                try
                {
                    if (IsInstall)
                    {
                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart installation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }
                        // UnZipFolder's boolean result becomes retVal; a false result is logged as
                        // failed and sets the error flag below.
                        UnZipApi DRARINIXUnZipApi = new UnZipApi();

                        // Correct zip package extraction. Zip file expected to be contains at root level folder with same name as zip file and that
                        // folder contains all other files.
                        retVal = DRARINIXUnZipApi.UnZipFolder(m_InstallDetails.m_InstallationFilePath, new int[] { 1 });
                    }
                    else
                    {
                        // 'User wants to uninstall application

                        // Cleanup Steps
                        // 1. Delete Folder where files were copied and folder there in
                        // 2. Delete contents in File \\InstallerTemp folder where zip file and corresponding folder is present
                        // 3. Delete the .dll corresponding to zip in path where exe is installed.

                        if (m_ErrorLogWriter != null)
                        {
                            m_ErrorLogWriter.Write("\n\rStart uninstallation of " + Path.GetFileName(m_InstallDetails.m_InstallationFilePath) + "\n\r\n\r");
                        }

                        string moduleName = m_InstallDetails.ComponentName;
                        string applicationPath = Application.StartupPath;
                        // The module folder is StartupPath plus the component name, e.g. component
                        // Foo gives StartupPath\Foo. If that folder is missing nothing is deleted
                        // and the uninstall still reports success.
                        string newDirPath = applicationPath + "\\" + moduleName;
                        if (Directory.Exists(newDirPath) == true)
                        {
                            // Files are deleted one by one first, each in its own try, so one file
                            // that cannot be deleted does not stop the others.
                            string[] file_names = Directory.GetFiles(newDirPath, "*.*", SearchOption.AllDirectories);

                            if (file_names.Length > 0)
                            {
                                for (int iLoop = 0; iLoop < file_names.Length; iLoop++)
                                {
                                    try
                                    {
                                        if (File.Exists(file_names[iLoop]) == true)
                                            File.Delete(file_names[iLoop]);
                                    }
                                    catch (Exception Ex)
                                    {
                                    }
                                }
                            }
                            // Directory.Delete with the recursive flag also removes any
                            // subfolders; if it throws the outer catch reports failure.
                            Directory.Delete(newDirPath, true);

                            // if folder exists then one might have used unzip, clean up installertemp folder
                            string szZipFileName = Path.GetFileName(m_InstallDetails.m_InstallationFilePath);
                            string fName = Path.GetFileNameWithoutExtension(m_InstallDetails.m_InstallationFilePath);
                            // Temp paths use the zip's full name and its name without extension
                            // under the Installertemp folder, e.g. Foo.zip gives
                            // Installertemp\Foo.zip and Installertemp\Foo.
                            string sZipTempPath = Path.Combine(applicationPath + "\\Installertemp", szZipFileName);
                            string sFolderNameTempPath = Path.Combine(applicationPath + "\\installertemp", fName);

                            if (File.Exists(sZipTempPath) == true)
                            {
                                File.Delete(sZipTempPath);
                            
                            }
                            // File.Exists is false for a directory, so this removes only a plain
                            // file with the extension-less name.
                            if (File.Exists(sFolderNameTempPath) == true)
                            {
                                File.Delete(sFolderNameTempPath);
                            }

                            // The DLL beside the executable is named after the zip, e.g. Foo.zip
                            // maps to Foo.dll.
                            string szdllFileName = fName + ".dll";
                            string dllPath = Path.Combine(applicationPath, szdllFileName);
                            if (File.Exists(dllPath) == true)
                            {
                                File.Delete(dllPath);

                            }
                        }

                        // Reached only when no delete threw; an exception from Directory.Delete or
                        // the later File.Delete calls goes to the catch and returns false.
                        retVal = true;
                    }
                }
                catch (Exception ex)
                {

                    // Any exception in extraction or cleanup is logged only as failed, without its
                    // type or message.
                    if (m_ErrorLogWriter != null)
                    {
                        m_ErrorLogWriter.Write("\n\rReturn Value :  failed\n\r");
                        m_ErrorLogWriter.Close();
                    }
                    return false;
                }
                // A false result from UnZipFolder is logged and turned into a false return through
                // the error flag.
                if (retVal)
                {
                    m_ErrorLogWriter.Write("\n\rReturn Value :  success\n\r");
                }
                else
                {
                    m_ErrorLogWriter.Write("\n\rReturn Value :  failed\n\r");
                    m_bIsErrorOccured = true;
                }

                m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                if (m_ErrorLogWriter != null)
                {
                    m_ErrorLogWriter.Close();
                }
                return (!m_bIsErrorOccured);

            }
            // Unsupported extension: nothing is installed or removed, and false is returned.
            if (m_ErrorLogWriter != null)
            {
                m_ErrorLogWriter.Close();
            }
            return false;

        }
        #endregion

        #region External UI Message Handler

        /// <summary>
        /// Dispatches on the top byte of messageType. ACTIONDATA, ACTIONSTART and PROGRESS return
        /// 1. ERROR, FATALEXIT, FILESINUSE, OUTOFDISKSPACE and RESOLVESOURCE are logged and set the
        /// error flag. USER and WARNING are only logged, and INITIALIZE and TERMINATE are logged
        /// and counted. Every other path, including a swallowed exception, returns -1.
        /// </summary>
        private int UIHandler(IntPtr context, int messageType, string message)
        {
            int iRetValue = -1;
            uint iPStatus = 0;
            try
            {
                // A fresh zeroed array for each message, so values never carry over from an
                // earlier progress record.
                m_nValue = new int[4];

                // The mask keeps only the kind, e.g. 0x0A000000 with low flag bits set becomes
                // PROGRESS.
                INSTALLMESSAGE eInstallMessage = (INSTALLMESSAGE)(0xff000000 & messageType);
                switch (eInstallMessage)
                {
                    case INSTALLMESSAGE.ACTIONDATA:
                    case INSTALLMESSAGE.ACTIONSTART:
                    case INSTALLMESSAGE.PROGRESS:
                        iRetValue = 1;
                        break;

                    case INSTALLMESSAGE.ERROR:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_bIsErrorOccured = true;
                        break;

                    case INSTALLMESSAGE.FATALEXIT:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_bIsErrorOccured = true;
                        break;

                    case INSTALLMESSAGE.FILESINUSE:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_bIsErrorOccured = true;
                        break;

                    case INSTALLMESSAGE.INITIALIZE:
                        // iPStatus is local and starts at zero on each call, so only m_iPStatus
                        // carries the count from one message to the next.
                        iPStatus++;
                        m_iPStatus++;                        
                        m_bInstallProcess = true;  
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        break;

                    case INSTALLMESSAGE.OUTOFDISKSPACE:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_bIsErrorOccured = true;
                        break;

                    case INSTALLMESSAGE.RESOLVESOURCE:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_bIsErrorOccured = true;
                        break;

                    case INSTALLMESSAGE.TERMINATE:
                        // TERMINATE also closes the run in the log with an end marker and a
                        // separator, ahead of the return value that InstallProduct writes.
                        m_iPStatus++;
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        m_ErrorLogWriter.Write("\n\r\n\rEnd of the installation");
                        m_ErrorLogWriter.Write("\n\r\n\r---------------------------------------------------------------------------\n\r\n\r");
                        break;

                    case INSTALLMESSAGE.USER:

                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        break;

                    case INSTALLMESSAGE.WARNING:
                        WriteErrorMessage(eInstallMessage.ToString(), message);
                        break;

                    case INSTALLMESSAGE.INFO:
                        break;
                    case INSTALLMESSAGE.COMMONDATA:
                        // Save information about product icon base, etc.
                        break;
                    case INSTALLMESSAGE.SHOWDIALOG:
                        // Show/hide custom DLL UI based on nMsgMode flag
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return iRetValue;
        }


        private void WriteErrorMessage(string kind, string message)
        {
            // Writes a type line when kind is non-empty and a message line when message is not
            // null; kind must not be null, and the shared writer must still be open.
            if (kind.Length > 0)
            {
                m_ErrorLogWriter.Write("\n\rMessage Type : " + kind.ToString() + "\n\r");
            }
            if (message != null)
            {
                m_ErrorLogWriter.Write("\n\rMessage      : " + message.ToString() + "\n\r");
            }

        }

        /// <summary>
        /// Function to Split the Progress string Returned by MSI install UI callback
        /// </summary>
        /// <param name="strProgress">Progress string that has to be split</param>
        /// <returns>true or false based on the result</returns>
        private bool ParseProgressString(string strProgress)
        {
            // Walks a record of the form "1: a 2: b 3: c 4: d" label by label, storing a in slot 0
            // and b, c and d in slots 1 to 3. E.g. "1: 0 2: 1500 3: 0 4: 1" stores 0, 1500, 0 and
            // 1 and returns true at the end of the string. Null or empty input returns false.
            if ((strProgress == null) || (strProgress == ""))
                return false;
            int iPosition = 0;
            int iType;

            while (strProgress[iPosition] != ' ')
            {
                // Character codes 49 to 52 are the digits 1 to 4; each value starts three
                // characters past its label, after the colon and a space.
                switch ((int)strProgress[iPosition])
                {
                    // Type 1  (Progress Total)
                    case 49:
                        iPosition = iPosition + 3;
                        // Only one digit is read for field 1, by subtracting the code of '0'; the
                        // step of 2 then passes it and the following space to reach the next
                        // label.
                        iType = Convert.ToInt32(strProgress[iPosition]) - 48;
                        m_nValue[0] = iType;
                        if (iPosition < strProgress.Length - 3)
                            iPosition = iPosition + 2;
                        else
                            return false;
                        break;
                    // Type 2  (Output Progress)
                    case 50:
                        iPosition = iPosition + 3;
                        m_nValue[1] = GetIntValueFromString(strProgress, ref iPosition);

                        // When field 1 is 2 or 3, parsing stops after field 2; when it is 1,
                        // parsing stops after field 3 in the case below.
                        if ((m_nValue[0] == 2) || (m_nValue[0] == 3))
                            return true;
                        // Steps over the separating space only if at least a label, colon and
                        // space can still follow; otherwise the record counts as complete.
                        if (iPosition < strProgress.Length - 3)
                            iPosition++;
                        else
                            return true;
                        break;
                    // Type 3 (Progress)
                    case 51:
                        iPosition = iPosition + 3;
                        m_nValue[2] = GetIntValueFromString(strProgress, ref iPosition);

                        if (m_nValue[0] == 1)
                            return true;
                        if (iPosition < strProgress.Length - 3)
                            iPosition++;
                        else
                            return true;
                        break;
                    // Type 4 (Progress Increment)
                    case 52:
                        iPosition = iPosition + 3;
                        m_nValue[3] = GetIntValueFromString(strProgress, ref iPosition);

                        if (iPosition < strProgress.Length - 3)
                            iPosition++;
                        else
                            return true;
                        break;
                    // Any other character where a label is expected ends parsing with false; the
                    // loop also ends with true if it lands on a space.
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Function to parse the progress string and return the integer
        /// </summary>
        /// <param name="strValue">Progress string containing the integer value</param>
        /// <param name="iPosition">Current string position</param>
        /// <returns>Returns the integer value associated with the progress bar</returns>
        private int GetIntValueFromString(string strValue, ref int iPosition)
        {
            // Reads from iPosition up to the next space or the end of the string, leaves iPosition
            // there, and converts the run, e.g. "1500 3: 0" from 0 gives 1500 with iPosition at 4.
            // The loop can only end at a space or at the end, so the check below always passes; an
            // empty or non-numeric run makes Convert.ToInt32 throw FormatException.
            int nRetValue = 0;
            int iStartPosition;
            iStartPosition = iPosition;
            bool bFlag = false;
            while (iPosition < strValue.Length)
            {
                if (strValue[iPosition] == ' ')
                {
                    bFlag = true;
                    break;
                }
                iPosition = iPosition + 1;
            }
            if (((bFlag == false) && (iPosition == strValue.Length)) || (bFlag == true))
            {
                string szTemp;
                szTemp = strValue.Substring(iStartPosition, iPosition - iStartPosition);
                nRetValue = Convert.ToInt32(szTemp);
                return nRetValue;
            }
            return nRetValue;
        }
        #endregion

        #region public functions
        /// <summary>
        /// To Remove all Components
        /// </summary>
        /// <returns></returns>
        public bool RemoveAllComponents()
        {
            return false;
        }
        #endregion

    }
}
