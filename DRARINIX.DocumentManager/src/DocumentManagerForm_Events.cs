/*
 * Runs the main document window's event handling: the startup sequence in Load, drag-and-drop of
 * files, the F1, F11 and Escape keys, resizing and closing. Load shows the splash and deals with a
 * running installer or a leftover installer XML file. It then applies licensing, the icon and the
 * side panes, and starts a BackgroundWorker whose DoWork calls RunAutoUpdate and whose
 * RunWorkerCompleted picks an update wizard on the UI thread. The installer XML file is shared
 * state, read by Load, RunAutoUpdate and ReadInstallerPackFilesFromInstallerXMLFile. Full-screen
 * mode keeps its flag in bFullScreenMode and the saved window settings in fullScreenObj, which
 * EnterFullScreen fills and ExitFullScreen restores.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using System.ComponentModel;

namespace DRARINIX.DocumentManager
{
    internal partial class DocumentManagerForm : Form
    {
        #region DocumentManagerForm_Load Event, DocumentManagerForm_FormClosing Event
        /// <summary>
        /// Document Manager Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentManager_Load(object sender, EventArgs e)
        {
            // Every step below reaches the application through this cast, so m_pMainApp is
            // expected to be an ApplicationBase that also implements IAppInterface.
            ApplicationBase appBase = m_pMainApp as ApplicationBase;

            // On a command-line restart no splash is shown; in every other invocation mode it
            // stays up until CloseSplashWindow further down.
            if ((appBase as IAppInterface).AppInvokationMethod != APPLICATIONINVOCATION.COMMAND_LINE_RESTART)
            {
                appBase.ShowSplashWindow();
            }


            LoadUIComponents();

            // The restart mode is read once for the splash decision and then turned into plain
            // COMMAND_LINE, so any later reader of the mode sees COMMAND_LINE and not
            // COMMAND_LINE_RESTART.
            if ((appBase as IAppInterface).AppInvokationMethod == APPLICATIONINVOCATION.COMMAND_LINE_RESTART)
            {
                appBase.SetApplicationMode = APPLICATIONINVOCATION.COMMAND_LINE;
            }

            UpdateSessionLicenseTypeTools();

            // The same installer XML path is read again by RunAutoUpdate and
            // ReadInstallerPackFilesFromInstallerXMLFile, so deleting or keeping the file here
            // decides what those methods find.
            string sFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            // An installer process counts as running only when its executable sits in the same
            // folder as this application; a process of that name started from any other folder is
            // ignored.
            Process[] installerProcess = Process.GetProcessesByName("DRARINIXInstall");

            bool bIsInstallerRunning = false;
            foreach (Process pro in installerProcess)
            {
                // Reading MainModule can throw for processes the current user cannot inspect.
                // Such a process is skipped and not counted as running.
                try
                {
                    if (Path.GetDirectoryName(pro.MainModule.FileName) == Application.StartupPath)
                    {
                        bIsInstallerRunning = true;
                    }
                }
                catch (Win32Exception)
                {
                }
            }

            // When the installer is running, the first URI is tried. The second is tried only if
            // the first call throws; a false result from the first call falls straight through to
            // the XML handling.
            if (bIsInstallerRunning)
            {
                string sAppURI = null;

                try
                {
                    sAppURI = "tcp://localhost:8678/CCEFWInstaller";
                    if (CloseDRARINIXInstallOrApplication(sAppURI))
                    {
                        // A true result ends Load at once, so the icon, panes, license checks and
                        // update check below are all skipped.
                        return;
                    }
                }
                catch
                {
                    try
                    {
                        sAppURI = "tcp://localhost:8678/CADCAM-E";
                        if (CloseDRARINIXInstallOrApplication(sAppURI))
                        {
                            return;
                        }
                    }
                    catch
                    {
                    }
                }

                if (File.Exists(sFile))
                {
                    string[] fileArray = null;
                    
                    // The documents listed in the installer XML are reopened. A null list or a
                    // false result simply opens nothing.
                    if (ReadDocumentListFromInstallerXMLFile(out fileArray))
                    {
                        if (fileArray != null)
                        {
                            Document_OpenMultiFiles(fileArray);
                            fileArray = null;
                        }
                    }

                    // The file is deleted once its document list has been read, so the next start
                    // takes the no-installer branch and does not reopen the same documents.
                    File.Delete(sFile);

                    DRARINIXSettings.CommonSettings.ShowUpdateHighlights = true;
                }
            }
            else
            {
                // With no installer running, the XML file is left over from an earlier session.
                // What happens next depends on whether it has a DRARINIX_InstallProceed node.
                if (File.Exists(sFile))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(sFile);
                    XmlElement root = xmlDoc.DocumentElement;

                    if (root != null)
                    {
                        XmlNode node = root.SelectSingleNode("DRARINIX_InstallProceed");

                        if (node != null)
                        {
                            // Only the exact text "Yes" enters this block. Any other text, such as
                            // "No", leaves the file in place, where RunAutoUpdate later reads "No"
                            // as a pending installation to resume.
                            if (node.InnerText == "Yes")
                            {
                                // This path is absolute from the document, while
                                // DRARINIX_InstallProceed above is looked up relative to the root.
                                // If the count node is missing this line throws, and if the text
                                // is not an integer Convert.ToInt32 throws.
                                XmlNode installationCntNode = xmlDoc.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount");
                                string installationCount = installationCntNode.InnerText;
                                int intInstallationCnt = Convert.ToInt32(installationCount);
                                // With a count above one the file is kept untouched. With a count
                                // of zero or one, the remaining packages decide between exiting
                                // and deleting the file.
                                if (intInstallationCnt <= 1)
                                {
                                    ArrayList arrayList;
                                    if (ReadInstallerPackFilesFromInstallerXMLFile(out arrayList))
                                    {
                                        // Any component that is not marked Success and whose
                                        // package file still exists makes the application close
                                        // its splash and exit at once, before the main window is
                                        // shown.
                                        if (arrayList.Count > 0)
                                        {
                                            ((ApplicationBase)m_pMainApp).CloseSplashWindow();
                                            m_pMainApp.ForceExit();
                                            return;
                                        }
                                    }

                                    // Reached when no unfinished package remains on disk; a
                                    // failure to delete is ignored and the file is simply met
                                    // again on the next start.
                                    try
                                    {
                                        // Delete the xml file if the package installed is not found
                                        File.Delete(sFile);
                                    }
                                    catch 
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A file with no DRARINIX_InstallProceed node is removed, together
                            // with every file directly under the "Update" folder next to the
                            // executable. Subfolders are not touched.
                            try
                            {
                                // The XML file is deleted first; if that throws, the outer catch
                                // skips the Update folder cleanup as well.
                                File.Delete(sFile);

                                string sFiles = Path.Combine(Application.StartupPath, "Update");
                                if (Directory.Exists(sFiles))
                                {
                                    string[] strupDateFiles = Directory.GetFiles(sFiles, "*.*", SearchOption.TopDirectoryOnly);
                                    if (strupDateFiles.Length > 0)
                                    {
                                        for (int i = 0; i < strupDateFiles.Length; i++)
                                        {
                                            // Each update file has its own try block, so one
                                            // locked file does not stop the rest from being
                                            // deleted.
                                            try
                                            {
                                                if (File.Exists(strupDateFiles[i]))
                                                {
                                                    File.Delete(strupDateFiles[i]);
                                                }
                                            }
                                            catch 
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    else
                    {
                        // An XML file with no root element ends Load here, before
                        // CloseSplashWindow and all of the later steps.
                        return;
                    }
                }
            }

            SetStartUpImage();

            //Checking to display Switch Mode Tool if both Local and Server
            if (appBase.GetApplicationLicenseType() == ApplicationBase.LicenseMechanism.BOTH)
            {
                // The Switch Mode tool is shown only when the license mechanism is BOTH; otherwise
                // its visibility is not changed here.
                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", true);
            }

            //Proceed for license validation
            if(appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.SINGLE_USER_LICENSE && ApplicationBase.GetLicenseCheckObject() != null)
            {
                // The local license is checked first, so that CheckLicenseStatus on the next line
                // reports the state that check produced.
                ApplicationBase.GetLicenseCheckObject().CheckLocalLicense();

                if (ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                {
                    if (IsDemoVersion() == false)
                    {
                        // The notification runs on a background thread, which does not keep the
                        // process alive once the UI closes. It starts only for a valid license
                        // that is not a demo version.
                        ThreadStart start = new ThreadStart(this.LicenseNotification);
                        Thread thread = new Thread(start);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
            }

            string appIcon = appBase.GetApplicationIcon();
            if (appIcon != null && File.Exists(appIcon))
            {
                //set the application icon
                try
                {
                    // One Icon object serves both the form caption and the tray icon, whose
                    // tooltip is the application name.
                    Icon formIcon=new Icon(appIcon);
                    Icon = formIcon;
                    notifyIcon1.Icon = formIcon;
                    notifyIcon1.Text = m_pMainApp.GetApplicationName();
                    if (m_pMainApp.NotifyAppOnDoubleClick != null)
                    {
                        // The tray double-click is routed through the Invoke method of the
                        // application's own delegate, so a null delegate means no handler is added
                        // at all.
                        notifyIcon1.DoubleClick += new EventHandler(m_pMainApp.NotifyAppOnDoubleClick.Invoke);
                    }
                }
                catch
                {
                    // Any failure while loading or applying the icon is replaced by this general
                    // exception, and the original error is not passed on.
                    throw new Exception("The application icon is not set");
                }
            }
            appIcon = null;

            string appMenuBtnIcon = appBase.GetApplicationMenuButtonImage();
            if (appMenuBtnIcon != null && File.Exists(appMenuBtnIcon))
            {
            }
            appMenuBtnIcon = null;

            // Explorer and organizer panes open only when the application's status flags ask for
            // them.
            if (appBase.GetShowExplorerStatus() == true)
                ShowFileExplorer();
            if (appBase.GetShowOrganizerStatus() == true)
                ShowFileOrganizer();

            //show start page
            if (appBase.GetShowStartPageStatus() && DRARINIXSettings.CommonSettings.ShowStartUpPage)
            {
                // The start page needs both the application flag and the user's ShowStartUpPage
                // setting to be true.
                ShowStartupDocumentPage();
            }
            Activate();

            // Show Advertisment Content
            if (appBase.GetShowAdvertisementStatus() == true)
                ShowAdvertisement();

            // Show Search Tool
            if (appBase.GetShowSearchToolStatus() == true)
            {
                HowDoIComboBox.Visible = true;
            }

            // AllowDrop is switched on here, so DragEnter and DragDrop only start acting once Load
            // has got this far.
            this.AllowDrop = true;

            // The splash is closed after the panes and start page are built, and before any
            // license dialog below can appear.
            appBase.CloseSplashWindow();

            //check for basic license
            if (appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.SERVER_BASED_LICENSE)
            {
                // A server license that is not active yet asks for authentication; an active one
                // only refreshes the tools tied to the session license type.
                if (!appBase.CheckAppLicense_Status())
                {
                    appBase.AuthenticateApp_License(0);
                }
                else
                {
                    appBase.SetSessionLicenseTypeTools();
                }
            }

            //ensuite menu items first
            m_pMainApp.AddApplicationUI();

            //authenticate the application license - UIMODE_REBRANDED
            if (appBase.GetApplicationLicensing() == GeneralSettings.LicenseType.CCELABS_REBRANDED)
            {
                if (!appBase.CheckAppLicense_Status())
                {
                    appBase.AuthenticateApp_License(0);
                }
            }

            // Both the OS notice and the update check are skipped when the application was started
            // from a component install command line.
            if (!(m_pMainApp as ApplicationBase).bIsAppFromCompInstallCmdLine)
            {
                //Unsupported OS Notification
                if (DRARINIXSettings.CommonSettings.ShowOSNotification)
                    UnsupportedOSNotification();

                //check for updates
                BackgroundWorker worker = new BackgroundWorker();// for thread calling

                // DoWork runs RunAutoUpdate off the UI thread. RunWorkerCompleted comes back on
                // the UI thread that started the worker, detaches both handlers and disposes the
                // worker.
                worker.DoWork += AutoUpdateWorkerThread_DoWork;

                worker.RunWorkerCompleted += AutoUpdateWorkerThread_RunWorkerCompleted;

                //Set to support Cancel operation while updating...
                worker.WorkerSupportsCancellation = true;

                // Load does not wait for the update check; the main window keeps working while
                // DoWork runs.
                worker.RunWorkerAsync();
            }

            // A full collection is forced and finalizers are waited for before Load returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void LoadUIComponents()
        {
            UltraTabControl instantiateUltraTabControl = new UltraTabControl();
            UltraGrid instantiateUltraGrid = new UltraGrid();
        }

        /// <summary>
        /// Removes the FormClosing event from the Document objects to avoid the
        /// Form closing event when the Form-closing event is being processed. Needed
        /// to avoid the Form closing infinite loop.
        /// </summary>
        private void RemoveClosingMethodEvents()
        {
            // Each key of m_aDocumentList is expected to be a Form that also exposes
            // FormClosingMethod. Every handler removed here is put back by
            // DocumentManagerForm_FormClosing when the close is cancelled.
            foreach (KeyValuePair<IDocument, short> de in m_aDocumentList)
            {
                if (de.Key != null)
                {
                    (de.Key as Form).FormClosing -= de.Key.FormClosingMethod;
                }
            }
        }

        internal void DocumentManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // e.Cancel is already true when an earlier handler cancelled the close, for example
            // from a save prompt. The document handlers are then reattached so each document can
            // handle its own closing again.
            if (e.Cancel)
            {
                // User pressed "Cancel" button from Manager level Save
                // Adding back the Form closing events for document level
                foreach (KeyValuePair<IDocument, short> kv in m_aDocumentList)
                {
                    if (kv.Key != null)
                    {
                        (kv.Key as Form).FormClosing += kv.Key.FormClosingMethod;
                    }
                }
            }

            // Main Application Form Closing Event
            SavePosition();
        }

        private void WriteCADFileCountInfoToDataBase()
        {
            // The three strings start empty and stay empty for any structure whose count is zero;
            // together they decide below whether anything is sent.
            string strCADFileViewStruct = "";
            string strCADFileTransStruct = "";
            string strCADFileFeatureSelectionStruct = "";
            string strUsageSystemInfo = "";
            try
            {
                // Get the system information from the base class
                strUsageSystemInfo = m_pCADFileFormat.GetSystemInformation();
                if (m_pCADFileFormat.GetCADStructureViewFileCnt() > 0)
                {
                    byte[] arrCADViewStru = m_pCADFileFormat.ConvertCADFileStructToByteArray(
                        (object)(m_pCADFileFormat.getCADViewStructObject()));
                    foreach (byte arrCADViewStruChar in arrCADViewStru)
                    {
                        // Each byte becomes two uppercase hex digits, so the bytes 0x0A and 0xFF
                        // give "0AFF" and the string is twice the byte count long.
                        strCADFileViewStruct += arrCADViewStruChar.ToString("X2");
                    }
                }
                if (m_pCADFileFormat.GetCADStructureTransFileCnt() > 0)
                {
                    byte[] arrCADTransStru = m_pCADFileFormat.ConvertCADFileStructToByteArray(
                        (object)(m_pCADFileFormat.getCADTransStructObject()));
                    foreach (byte arrCADTransStruChar in arrCADTransStru)
                    {
                        strCADFileTransStruct += arrCADTransStruChar.ToString("X2");
                    }
                }
                if (m_pCADFileFormat.GetCADFeatSelCnt() > 0)
                {
                    byte[] arrCADFeatureSelectionStru = m_pCADFileFormat.ConvertCADFileStructToByteArray(
                        (object)(m_pCADFileFormat.getCADFeatStruObject()));
                    foreach (byte arrCADFeatureSelectionStruChar in arrCADFeatureSelectionStru)
                    {
                        strCADFileFeatureSelectionStruct += arrCADFeatureSelectionStruChar.ToString("X2");
                    }
                }
                // The web service is called only when at least one structure produced bytes. Any
                // exception here, including one from the service call, is swallowed.
                if ((strCADFileViewStruct.Length > 0) || (strCADFileTransStruct.Length > 0)
                    || (strCADFileFeatureSelectionStruct.Length > 0))
                {
                    SetCADFileCntInfoToWebServices(strCADFileViewStruct, strCADFileTransStruct, strCADFileFeatureSelectionStruct,
                        strUsageSystemInfo);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drag and Drop Event defined for the main form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentManagerForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The drop data is read as a file list; if that read or anything after it throws,
                // the catch below drops the whole operation.
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (FileList.Length > 0)
                {
                 
                    if ((this.m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CCELABS_REBRANDED)
                    {
                         // Under the rebranded license only one file may be dropped at a time.
                         // Dropping two or more shows the restriction dialog and opens none of
                         // them.
                         if (FileList.Length >1)
                        {
                            string appName = (this.m_pMainApp as ApplicationBase).GetApplicationName();
                            DRARINIXLabsRestrictSaveAsDialog _LabSInfoMsgDialog = new DRARINIXLabsRestrictSaveAsDialog(LabS_APP_INFO_MSG_TYPE.RESTRICT_DRAG_N_DROP);
                            _LabSInfoMsgDialog.Text = appName;
                            _LabSInfoMsgDialog.ShowDialog(this);
                            return;
                        
                        }
                    }
                    // Files that pass the license check are opened together through
                    // OpenMultiFiles.
                    OpenMultiFiles(FileList);
                }
            }
            catch
            {
            }
        }

        private void OpenMultiFiles(string[] files)
        {
            // Drag-and-drop opening differs from the startup reopen only in this explicit false
            // argument to Document_OpenMultiFiles.
            Document_OpenMultiFiles(files, false);
        }

        /// <summary>
        /// Drag and drap enter event defined for the main form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentManagerForm_DragEnter(object sender, DragEventArgs e)
        {
            if (!CanFocus)
            {
                // While the form cannot take focus, every drop is refused.
                e.Effect = DragDropEffects.None;
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // Only file lists are accepted; for any other data the effect is left as it came
                // in.
                e.Effect = DragDropEffects.All;
            }
        }

        private void DocumentManagerForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Menu items are refreshed here only once no document remains open.
            if (m_aDocumentList.Count == 0)
                UpdateMenuItems();
        }
        #endregion

        #region DocumentManagerForm_Resize Event

        /// <summary>
        /// Main Application Resize Event is handled for the purpose of
        /// aligning the login panel controls and advertisement control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentManagerForm_Resize(object sender, EventArgs e)
        {
            //if offline mode, hide Login and license
            if (m_pMainApp.GetWorkOfflineStatus(new int[0]))
            {
                // In offline mode the login, logoff, license panel and separator are hidden, and
                // the method returns before the license panel or advertisement area is laid out.
                LoginToolStripMenuItem.Visible = false;
                LogoffToolStripMenuItem.Visible = false;
                mLicensePanel.Visible = false;
                toolSeparator.Visible = false;
                return;
            }

            // On every resize the license panel is placed again; then the advertisement's docking
            // area, two parents up from the control, is given a width of 230.
            SetLicensePanelLocation();

            if (m_Advertisement != null)
            {
                ((m_Advertisement.Parent.Parent as WindowDockingArea)).Size = new System.Drawing.Size(
                    230, -1);
            }
        }

        #endregion

        #region "Full-Screen Mode related methods"
        /// <summary>
        /// Gets whether the form is in the FullScreen mode or not
        /// </summary>
        public bool IsFullScreenMode
        {
            get { return this.bFullScreenMode; }
        }

        /// <summary>
        /// Processes the Keyboard event for the main form (F1 Help and FullScreeen)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            #region Help Context
            // F1 leaves full-screen mode first, so help is shown over the normal window.
            if (e.KeyCode == Keys.F1)
            {
                // Exit FullScreeen Mode.
                if (bFullScreenMode)
                    ExitFullScreen();

                // Getting Help Content from the Document types.
                ApplicationBase appBase = m_pMainApp as ApplicationBase;

                string strURL = null;

                #region Collected from FeatureHelpTag in ToolBar - and ApplicationProperties XML file
                IDocument activeDoc = GetActiveDocument();

                if (activeDoc != null)
                {
                    if ((activeDoc as FormatDocumentBase) != null)
                    {
                        ToolBase toolBase = (activeDoc as FormatDocumentBase).FeatureTool;

                        if (toolBase != null)
                        {
                            // The help tag is read from the toolbar tool that has the active
                            // feature tool's key, so that tool must exist in m_toolbarsManager and
                            // carry an int Tag.
                            int featureHelpTag = (int)m_toolbarsManager.Tools[toolBase.Key].Tag;

                            strURL = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetHelpUrl(featureHelpTag);
                        }
                    }

                    // Without a feature-level URL, the help URL comes from the first menu node
                    // whose DocType matches the active document's type.
                    if (string.IsNullOrEmpty(strURL))
                    {
                        //get the type of document and look for <HelpUrl> in the Menu node.
                        short sDocType = activeDoc.GetDocumentType();
                        XmlNodeList nodeList = appBase.LoadAndObtainNodeDocument();

                        cXmlNode node;
                        foreach (XmlNode xn in nodeList)
                        {
                            node = new cXmlNode(xn);
                            if (node.DocType == sDocType)
                            {
                                strURL = node.HelpUrl; break;
                            }
                        }
                    }
                }
                #endregion
                // strURL can still be null here, either when no document is active or when no node
                // matches, and it is passed on as it is.
                appBase.ShowHelpDocument(strURL);
            }
            #endregion
            #region FullScreen Mode Functionality
            if (e.KeyCode == Keys.F11)
            {
                //Check if current document is a CAD file
                IDocument iDoc = GetActiveDocument();
                // F11 acts only on an active CAD document; for any other document or none it
                // returns, leaving e.Handled unset.
                if (iDoc == null)
                {
                    return;
                }

                ICADDocument iCADDoc = iDoc as ICADDocument;
                if (iCADDoc == null)
                {
                    return;
                }

                //Full Screen mode functionality valid only for CAD Documents
                if (bFullScreenMode == false)
                {
                    // Full-screen mode is entered only when there is exactly one tab group. With
                    // more groups F11 does nothing, but e.Handled is still set.
                    if (ultraTabbedMdiManager1.TabGroups.Count == 1)
                        EnterFullScreen();
                }
                else
                {
                    ExitFullScreen();
                }
                e.Handled = true;
            }

            // Exit from Full Screen Functionality
            if (e.KeyCode == Keys.Escape)
            {
                // Escape always calls ExitFullScreen, which does nothing unless full-screen mode
                // is on.
                ExitFullScreen();
            }
            #endregion
        }

        /// <summary>
        /// Puts the form in the FullScreen mode
        /// </summary>
        private void EnterFullScreen()
        {
            // The flag is set before anything else, so KeyDown and IsFullScreenMode report
            // full-screen mode from here on.
            bFullScreenMode = true;

            #region Hide the ExplorerBar and FileOrganizers if their inview

            DockableControlPane pane = null;
            DockableControlPane pane1 = null;

            if (drarinixControlPane1.ControlPanes!=null)
            {
                pane = drarinixControlPane1.ControlPanes[m_ExplorerBar];
                pane1 = drarinixControlPane1.ControlPanes[m_FileOrganizer];
            }
             
            // The explorer and organizer panes are flown in and hidden only when either is in view
            // and the license is not rebranded.
            if ((this.m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.CCELABS_REBRANDED)
            {
                if ((pane != null && pane.IsInView) || (pane1 != null && pane1.IsInView))
                {
                    drarinixControlPane1.FlyIn(false);
                    drarinixControlPane1.Visible = false;
                }
            }
            #endregion

            #region Setting Maximum Bounds Size for the MainForm
            // MaximumSize is raised to the whole primary screen, while normal mode limits it to
            // the working area. Without this the Bounds assignment below could not cover the
            // taskbar.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            int width = bounds.Width;
            bounds = Screen.PrimaryScreen.Bounds;
            int height = bounds.Height;
            MaximumSize = new Size(width, height);
            #endregion

            //struct to save our window details
            fullScreenObj.PrevWndState = WindowState;
            // The previous window state, bounds, location, border and tab style are saved before
            // any of them change. ExitFullScreen restores them from fullScreenObj.
            fullScreenObj.boundsRect = Bounds;
            fullScreenObj.Loc = Location;
            fullScreenObj.borderStyle = FormBorderStyle;
            fullScreenObj.tabStyle = ultraTabbedMdiManager1.TabGroupSettings.TabStyle;

            // Setting the necessary flags
            drarinixControlPane1.NavigatorSettings.Enabled = false;

            if ((this.m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.CCELABS_REBRANDED)
            {
                drarinixControlPane1.Visible = false;
            }

            HowDoIComboBox.Visible = false;

            //Setting the window properties to that of FullScreen window
            FormBorderStyle = FormBorderStyle.None;//Full Screen Mode
            // The window is set to Normal before Location and Bounds are set to the primary
            // screen's full bounds. Full screen therefore always uses the primary screen, wherever
            // the form was.
            WindowState = FormWindowState.Normal;//Full Screen Mode
            Location = Screen.PrimaryScreen.Bounds.Location;//Full Screen Mode
            Bounds = Screen.PrimaryScreen.Bounds;//Full Screen Mode

            #region Removing Controls from MainForm and hiding controls

            // Hiding the toolbars manager, its key tips and the quick access toolbar leaves only
            // the document tabs, which switch to VisualStudio style.
            m_toolbarsManager.AutoGenerateKeyTips = false;
            m_toolbarsManager.Ribbon.QuickAccessToolbar.Visible = false;
            ultraTabbedMdiManager1.TabGroupSettings.TabStyle = TabStyle.VisualStudio;
            m_toolbarsManager.Visible = false;
            #endregion

            //Focus the main window so that it can handle keydown event
            Focus();
        }

        /// <summary>
        /// Exits the FullScreen mode, reverting back the window to the previous settings
        /// </summary>
        private void ExitFullScreen()
        {
            // The flag check makes a second call, such as Escape in normal mode, do nothing.
            if (bFullScreenMode)
            {
                bFullScreenMode = false;

                #region Adding Controls and setting the required flags
                // The control pane and its navigator are shown again for every license type, and
                // MaximumSize goes back to the working area before the saved bounds are applied.
                drarinixControlPane1.Visible = true;
                drarinixControlPane1.NavigatorSettings.Enabled = true;
                MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
                // The border and window state are restored before Bounds and Location, so the
                // saved rectangle is applied to the window with its normal frame.
                FormBorderStyle = fullScreenObj.borderStyle; //Normal Mode
                WindowState = fullScreenObj.PrevWndState;//Normal Mode
                m_toolbarsManager.Visible = true;
                Bounds = fullScreenObj.boundsRect;//Normal Mode
                m_toolbarsManager.AutoGenerateKeyTips = true;
                m_toolbarsManager.Ribbon.QuickAccessToolbar.Visible = true;
                HowDoIComboBox.Visible = true;
                Location = fullScreenObj.Loc;//Normal Mode
                ultraTabbedMdiManager1.TabGroupSettings.TabStyle = fullScreenObj.tabStyle;
                #endregion

                //Focus the main window so that it can handle keydown event
                Focus();
            }
        }

        /// <summary>
        /// Runs on the UI thread after the update check. e.Result holds an UPDATE_MESSAGE_NEW value
        /// from DoWork but is cast to UPDATE_MESSAGE. If DoWork threw, e.Result is not read:
        /// the check counts as an unknown error and no wizard is shown.
        /// </summary>
        private void AutoUpdateWorkerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both XML paths are handed to whichever wizard is built below.
            string sInstallFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            string sUninstallFile = (m_pMainApp as ApplicationBase).GetUninstallerXMLFile();

            UPDATE_MESSAGE updateMsg = e.Error == null ? (UPDATE_MESSAGE)e.Result : UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR;

            DRARINIXUpdateWizard updateWizard;

            // Only these four results lead to a wizard; any other result shows nothing and goes
            // straight to disposing the worker.
            if (updateMsg == UPDATE_MESSAGE.UPDATE_AVAILABLE
                || updateMsg == UPDATE_MESSAGE.UPDATE_FULLY_AUTOMATIC
                || updateMsg == UPDATE_MESSAGE.UPDATE_RESUME
                || updateMsg == UPDATE_MESSAGE.UPDATE_MAJOR_NOTIFICATION_MSG)
            {
                // The local application XML is created before any wizard is built.
                m_pMainApp.CreateApplicationLocalXml();

                // When the Windows Installer version is not compatible, the prerequisite tab is
                // chosen whatever the update message was.
                if (CheckWindowsInstallerVersionCompatible() == false)
                {
                    updateWizard = new DRARINIXUpdateWizard(m_pMainApp,
                    UPDATE_TABINDEX.UPDATE_PREREQUISITE,
                    UPDATE_TYPE.AUTO_UPDATE,
                    2,
                    sInstallFile,
                    sUninstallFile);
                }
                else
                {
                    // Each message picks a wizard tab. FULLY_AUTOMATIC falls to the default case
                    // and opens the automatic update tab.
                    switch (updateMsg)
                    {
                        case UPDATE_MESSAGE.UPDATE_RESUME:

                            updateWizard = new DRARINIXUpdateWizard(m_pMainApp,
                            UPDATE_TABINDEX.UPDATE_RESUME,
                            UPDATE_TYPE.RESUME_UPDATE,
                            2,
                            sInstallFile,
                            sUninstallFile
                            );
                            break;
                        case UPDATE_MESSAGE.UPDATE_AVAILABLE:
                            updateWizard = new DRARINIXUpdateWizard(m_pMainApp,
                                   UPDATE_TABINDEX.UPDATE_AUTO,
                                   UPDATE_TYPE.AUTO_UPDATE,
                                   2,
                                   sInstallFile,
                                   sUninstallFile);
                            updateWizard.CheckUpdate_New();
                            // For UPDATE_AVAILABLE the download starts at once. The wizard is
                            // shown modally only when the download thread reports that components
                            // need fixing.
                            UPDATE_MESSAGE_NEW newUpdateMsg = updateWizard.StartDownloadThread();
                            if (newUpdateMsg == UPDATE_MESSAGE_NEW.UPDATE_FIXCOMPONENTS)
                            {
                                updateWizard.LoadFixComponentsDialog();
                                updateWizard.ShowDialog();
                            }
                            break;
                        case UPDATE_MESSAGE.UPDATE_MAJOR_NOTIFICATION_MSG:
                            updateWizard = new DRARINIXUpdateWizard(m_pMainApp,
                                   UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG,
                                   UPDATE_TYPE.AUTO_UPDATE,
                                   2,
                                   sInstallFile,
                                   sUninstallFile);
                            updateWizard.CheckUpdate_New();
                            // The major-update message opens on its notification tab after the
                            // update check has run.
                            updateWizard.LoadMajorUpdateNotifyMsgTab();
                            break;
                        default:
                            updateWizard = new DRARINIXUpdateWizard(m_pMainApp,
                                   UPDATE_TABINDEX.UPDATE_AUTO,
                                   UPDATE_TYPE.AUTO_UPDATE,
                                   2,
                                   sInstallFile,
                                   sUninstallFile
                            );
                            break;
                    }
                }

                // UPDATE_AVAILABLE is left out here because its case above has already shown the
                // wizard when needed; the other three results always show theirs.
                if (updateMsg != UPDATE_MESSAGE.UPDATE_AVAILABLE)
                    updateWizard.ShowDialog(this);
            }

            // The worker that raised this event is cancelled, both handlers are detached and it is
            // disposed, so a new worker from Load starts clean.
            BackgroundWorker bg = sender as BackgroundWorker;
            bg.CancelAsync();
            // Unregister events.
            bg.DoWork -= AutoUpdateWorkerThread_DoWork;
            bg.RunWorkerCompleted -= AutoUpdateWorkerThread_RunWorkerCompleted;

            bg.Dispose();
            bg = null;
        }

        /// <summary>
        /// function that asks the user to stop using the application
        /// as OS is no longer supported.
        /// </summary>
        private void UnsupportedOSNotification()
        {
            DRARINIX.DRARINIXControls.CommonPreferences commonPreferences = new DRARINIX.DRARINIXControls.CommonPreferences();

            if (commonPreferences == null)
                return;

            // Get the OS information to show the notification
            string strOS = commonPreferences.GetOSName();
            // The service pack text comes from the runtime's OS version and is added to the name
            // only for "Windows XP".
            string strOSPack = System.Environment.OSVersion.ServicePack.ToString();
            bool is64Bit = false;

            //check for 32 or 64 bit
            if (IntPtr.Size == 8)
                is64Bit = true;

            string strWindowsVersion = "";
            if (strOS == "Windows XP")
            {
                strWindowsVersion = strOS + " " + strOSPack;
            }
            else if (strOS == "Windows7")
            {
                strWindowsVersion = strOS;
            }

            // The notice is shown for XP Service Pack 2 in a 32-bit process or for a version
            // string containing "windows vista"; the comparison is case-insensitive.
            if ((strWindowsVersion.ToLower().Trim().Contains(
                            "windows xp service pack 2") && !is64Bit) ||
                            (strWindowsVersion.ToLower().Trim().Contains("windows vista")))
            {
                bool checkBoxClicked;
                string strApplicationName = (m_pMainApp as ApplicationBase).GetApplicationName();

                string strMessage = "There are changes in supported operating systems for releases after Dec 15, 2012.<br/><br/>";
                strMessage += "The newer versions of " + strApplicationName + " will not support the current operating system on this computer ("
                    + strWindowsVersion + "). Kindly move " + strApplicationName + " to a computer having one of the following operating systems before December 15, 2012.<br/><br/>";
                strMessage += "32 bit operating systems:";
                strMessage += "&nbsp;Windows 7, Windows XP SP3<br/>";
                strMessage += "64 bit operating systems:";
                strMessage += "&nbsp;Windows 7, Windows XP SP2<br/><br/>";

                // A single-user license adds the steps for moving the license; other license types
                // only get the support contact.
                if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.SINGLE_USER_LICENSE)
                {
                    strMessage += "Note:<br/>";
                    strMessage += "To move license from this computer to new computer, click <b>Configure</b>->(License) <b>Move License</b> and note down the RegID to register in the new computer. If you need further assistance, please contact " + (m_pMainApp as ApplicationBase).GetCompanySupportEmail() + "<br/>";
                }
                else
                {
                    strMessage += "If you need further assistance, please contact " + (m_pMainApp as ApplicationBase).GetCompanySupportEmail();
                }
                DRARINIX.DRARINIXControls.GeneralUI.ActivateInfoMsgWnd(this, "Notification", "Important Notification",
                    strMessage, true, out checkBoxClicked);

                // The notice keeps appearing at startup until the user ticks the dialog's check
                // box.
                DRARINIXSettings.CommonSettings.ShowOSNotification = !checkBoxClicked;
            }
            else
            {
                // For any OS that does not match, the setting is switched off, so Load does not
                // call this method again.
                DRARINIXSettings.CommonSettings.ShowOSNotification = false;
            }
        }
        private void AutoUpdateWorkerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the invariant culture, so formatting and parsing during the
            // update check do not follow the user's regional settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("", false);
            UPDATE_MESSAGE_NEW updateMsg = RunAutoUpdate();
            // The result is stored before the usage logging, so a logging failure cannot change
            // what RunWorkerCompleted receives.
            e.Result = updateMsg;

            // Log the usage information for single user and LabS applications
            if (((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.SINGLE_USER_LICENSE)
                || ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.CCELABS_REBRANDED))
            {
                // Usage is logged only for single-user and rebranded licenses. The build date must
                // convert to an int, and any failure here is swallowed.
                try
                {
                    DRARINIX_EnSuitePassport.EnsuitePassport ensPassport = new DRARINIX_EnSuitePassport.EnsuitePassport();

                    ApplicationUtility.SetProxyInformation(ensPassport);

                    ensPassport.LogUserInfo((m_pMainApp as ApplicationBase).GetProductCode(),
                        DRARINIXSettings.ProfileSettings.userEmail,
                        Convert.ToInt32((m_pMainApp as ApplicationBase).GetApplicationBuildDate()));
                }
                catch
                {
                }
            }
        }

        private UPDATE_MESSAGE_NEW RunAutoUpdate()
        {
            // A skipped update setting or a demo version returns UPDATE_IDLE at once, so neither
            // the server nor the installer XML is consulted.
            if ((DRARINIXSettings.CommonSettings.updateState == DRARINIX.EnSuiteUIUtility.GeneralSettings.UpdateState.SKIP_UPDATE) || IsDemoVersion())
            {
                return UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            }

            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() != GeneralSettings.LicenseType.CCELABS_REBRANDED)
            {
                // Outside the rebranded license, an invalid license ends the check with
                // UPDATE_LICENSE_NOTAVALIABLE; with no license check object the check goes on.
                if (ApplicationBase.GetLicenseCheckObject() != null && !ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                {
                    return UPDATE_MESSAGE_NEW.UPDATE_LICENSE_NOTAVALIABLE;
                }
            }
            
            // The Update Software tool is enabled before the server check and again after it.
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);

            // updateMsgTemp stays UPDATE_IDLE unless the installer XML marks an installation as
            // pending.
            UPDATE_MESSAGE_NEW updateMsgTemp = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            string sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            if (File.Exists(sInstallerXMLFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sInstallerXMLFile);
                XmlElement root = xmlDoc.DocumentElement;

                if (root != null)
                {
                    XmlNode node = root.SelectSingleNode("DRARINIX_InstallProceed");

                    if (node != null)
                    {
                        // DRARINIX_InstallProceed set to "No" marks a pending installation. That
                        // can later replace the server result with a resume.
                        if (node.InnerText == "No")
                        {
                            updateMsgTemp = UPDATE_MESSAGE_NEW.UPDATE_RESUME;
                        }
                    }
                }
            }

            string sAppMasterXmlPath = m_pMainApp.GetApplicationMasterXmlUrlPath();
            string sStateXMLPath = m_pMainApp.GetApplicationStateInfoXmlUrlPath();

            UpdateManager um_oBJ = new UpdateManager();
            // The server check compares the freshly created local application XML with the master
            // and state XML paths.
            UPDATE_MESSAGE_NEW updateMsg = um_oBJ.CheckUpdateBasic(
                m_pMainApp.CreateApplicationLocalXml()
                , sAppMasterXmlPath
                , sStateXMLPath);

            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);

            #region Major Version Update
            // UPDATE_AVAILABLE is narrowed by the user's update setting: FULLY_AUTO_UPDATE gives
            // UPDATE_FULLY_AUTOMATIC, NOTIFY gives UPDATE_NOTIFY, and any other setting keeps
            // UPDATE_AVAILABLE.
            if (updateMsg == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
            {
                if (DRARINIXSettings.CommonSettings.updateState == DRARINIXSettings.UpdateState.FULLY_AUTO_UPDATE)
                    updateMsg = UPDATE_MESSAGE_NEW.UPDATE_FULLY_AUTOMATIC;
                else if (DRARINIXSettings.CommonSettings.updateState == DRARINIXSettings.UpdateState.NOTIFY)
                    updateMsg = UPDATE_MESSAGE_NEW.UPDATE_NOTIFY;
            }
            #endregion
            #region Resume
            //if pending installation exists
            if (updateMsgTemp == UPDATE_MESSAGE_NEW.UPDATE_RESUME)
            {
                // A pending installation replaces the result only when the narrowed result is
                // FULLY_AUTOMATIC or NOTIFY. With a NOTIFY setting, a server UPDATE_AVAILABLE and
                // "No" in the XML, the method returns UPDATE_RESUME.
                if (updateMsg == UPDATE_MESSAGE_NEW.UPDATE_FULLY_AUTOMATIC || updateMsg == UPDATE_MESSAGE_NEW.UPDATE_NOTIFY)
                    return updateMsgTemp;
            }
            #endregion

            return updateMsg;
        }

        private bool ReadInstallerPackFilesFromInstallerXMLFile(out ArrayList fileArrayList)
        {
            // The out list is created before any check, so callers always get a list, empty when
            // the file is missing or nothing qualifies.
            fileArrayList = new ArrayList();

            string sInstallerXMLFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            if (File.Exists(sInstallerXMLFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(sInstallerXMLFile);
                XmlElement root = xmlDoc.DocumentElement;

                if (root != null)
                {
                    // Components are looked up by an absolute path from the document, so they must
                    // sit under DRARINIX_LIST/DRARINIX_COMPONENTS.
                    XmlNodeList xnList = xmlDoc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");

                    if (xnList != null)
                    {
                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNode xn = xnList[i];
                            XmlNode compStatusNodeCode = xn.SelectSingleNode("DRARINIX_STATUS");
                            // A component with no status node, or with any status other than
                            // exactly "Success", counts as not installed.
                            if (compStatusNodeCode == null || compStatusNodeCode.InnerText != "Success")
                            {
                                XmlNode compFileNode = xn.SelectSingleNode("DRARINIX_PATH");

                                if (compFileNode != null)
                                {
                                    string strComponentFilePath = compFileNode.InnerText;

                                    // Only package paths that still exist on disk are collected; a
                                    // listed but missing package is skipped.
                                    if (File.Exists(strComponentFilePath))
                                    {
                                        fileArrayList.Add(strComponentFilePath);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // True means at least one unfinished package is still on disk, which is the case where
            // Load makes the application exit.
            if (fileArrayList.Count > 0)
                return true;

            return false;
        }

        #endregion
    }
}
