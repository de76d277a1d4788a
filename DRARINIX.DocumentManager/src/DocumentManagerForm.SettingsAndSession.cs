/*
 * Handles the main window's session plumbing: tab and docking events, command-line open requests
 * and shutdown messages, saving and restoring window placement, toolbar layout and registered
 * settings, and the login and offline-license state shown in the menus and license panel. Window
 * messages and tab events feed into SetTitleText and UpdateWindowMenuItem so the caption tracks
 * the active document. Offline borrowing is split across methods: WriteWorkOfflineInfoToXml stores
 * four dates in a byte-shifted file under the common application data folder,
 * TraverseWorkOfflineInfoXml reads them back in the same order, and CheckforWorkofflineExpiry
 * compares the end date with the current Eastern time. Several methods call the EnsuitePassport
 * web service and return false or zero when a call throws.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Web;
using System.Resources;
using System.Xml;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;
using GeneralSettings = DRARINIX.EnSuiteUIUtility.GeneralSettings;
using DRARINIX.DocumentManager.DRARINIX_EnSuitePassport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using System.Windows.Forms.VisualStyles;
using System.Collections.ObjectModel;

namespace DRARINIX.DocumentManager
{
    // Summary:
    //		DocumentManagerForm is the form used to hold documents in MDI container 
    internal partial class DocumentManagerForm : Form
    {
        /// <summary>
        /// Documents that are not Forms, or that have no tab in the MDI manager, are ignored.
        /// Passing False also hides the close button, but passing True or Default only changes
        /// AllowClose and leaves the button visibility as it was.
        /// </summary>
        internal void EnableMdiTabCloseButton(IDocument pDoc, Infragistics.Win.DefaultableBoolean enable)
        {
            Form docTab = null;
            if (pDoc != null)
            {
                docTab = pDoc as Form;
                if (docTab != null)
                {
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab pTab;
                    pTab = this.ultraTabbedMdiManager1.TabFromForm(docTab);
                    if (pTab != null)
                        pTab.Settings.AllowClose = enable;
                    if (pTab != null && enable == DefaultableBoolean.False)
                    {
                        pTab.Settings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the whole form after a pane button is used, so that layout changes in the dock
        /// area are drawn at once; the two handlers below do the same after splitter drags and
        /// dock-state toggles.
        /// </summary>
        private void drarinixControlPane1_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            this.Refresh();
        }
        /*******************************************************
        * event method: drarinixControlPane1_AfterSplitterDrag      *
        ********************************************************/
        private void drarinixControlPane1_AfterSplitterDrag(object sender, Infragistics.Win.UltraWinDock.PanesEventArgs e)
        {
            this.Refresh();
        }

        /*******************************************************
        * event method: drarinixControlPane1_AfterToggleDockState  *
        ********************************************************/
        private void drarinixControlPane1_AfterToggleDockState(object sender, Infragistics.Win.UltraWinDock.PaneEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Hooks TextChanged on every new tab's form, so the caption and tooltip follow later
        /// renames, and seeds the tooltip with the document name; tabs without a form are skipped.
        /// </summary>
        private void ultraTabbedMdiManager1_InitializeTab(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            if (e.Tab == null || e.Tab.Form == null)
                return ;
            e.Tab.Form.TextChanged += new EventHandler(TabFormTextChanged);
            e.Tab.ToolTip = (e.Tab.Form as DocumentBase).DocumentName;

        }
         /******************************************
         * Overriding the WndProc
         * To Raise events when command line file
         * name is passed
         * *****************************************/
        protected override void WndProc(ref Message m)
        {
            // A custom message carrying a file path: its lParam points to a COPYDATASTRUCT whose
            // lpData is a Unicode path and whose dwData is a flag, nonzero meaning quick view. The
            // window is restored first so the opened file is visible.
            if (m.Msg == GeneralUtility.WM_CMDLINE_FILE_NAME)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.RestoreApplication();
                }

                //Open the View using the file path passed on the command line
                try
                {
                    GeneralUtility.COPYDATASTRUCT data = (GeneralUtility.COPYDATASTRUCT)m.GetLParam(typeof(GeneralUtility.COPYDATASTRUCT));
                    this.ProcessCommandlineFiles(Marshal.PtrToStringUni(data.lpData), (int)data.dwData);
                }
                catch
                {

                }
            }

            // On a session-end query the process is ended at once with exit code 1;
            // Application.Exit is only the fallback when Environment.Exit throws.
            if (m.Msg == GeneralUtility.WM_QUERYENDSESSION)
            {
                try
                {
                    Environment.Exit(1);
                }
                catch
                {
                    Application.Exit();
                }
            }
            // 0x0010 is the Win32 WM_CLOSE message; the closing handlers are removed before
            // base.WndProc processes it.
            if (m.Msg == 0x0010)
            {
                RemoveClosingMethodEvents();
            }

            // Every message, including the three handled above, still reaches the default
            // processing.
            base.WndProc(ref m);
        }

        /*******************************************************
         * Method: ProcessCommandlineFiles
         * Opens the file passed on the command line
         * *****************************************************/
        private void ProcessCommandlineFiles(string strFileName, int isQuickView)
        {
            // An empty path or a path to a file that does not exist is ignored without notice.
            if (strFileName.Length != 0 && File.Exists(strFileName))
            {
                string[] arrFileNames = new string[1];
                arrFileNames[0] = strFileName;
                ArrayList arrOpened = new ArrayList();
                // ViewFile takes an array, so the single path is wrapped in a one-element array;
                // the flag becomes true for any nonzero dwData, e.g. 1 opens a quick view and 0 a
                // normal one.
                m_pMainApp.ViewFile(arrFileNames, Convert.ToBoolean(isQuickView), arrOpened);
                // After the first file opened from a command line the application is switched to
                // NORMAL mode, so later requests are handled as normal opens.
                if (m_pMainApp.AppInvokationMethod == APPLICATIONINVOCATION.COMMANDLINE)
                {
                    ((ApplicationBase)(m_pMainApp as ApplicationBase)).SetApplicationMode = APPLICATIONINVOCATION.NORMAL;
                }
                arrFileNames = null;
                arrOpened.Clear();
                arrOpened = null;
            }
        }

        private void ultraTabbedMdiManager1_TabClosed(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            // Runs only when the last document tab has closed: full-screen mode is left, the
            // active document type is reset to -1 and the window menu and caption are refreshed.
            if (this.MdiChildren.Length == 0)
            {
                {

                    if (bFullScreenMode)
                    {
                        this.ExitFullScreen();
                    }

                    AppProfiles.GetAppProfileObj().ActiveDocType = (short)-1;
                    UpdateWindowMenuItem();
                    SetTitleText();
                }
            }
        }

        private void TabFormTextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTabbedMdi.MdiTab pActTab = ultraTabbedMdiManager1.ActiveTab;
            if (pActTab != null)
            {
                Form frm = sender as Form;
                Infragistics.Win.UltraWinTabbedMdi.MdiTab pTab = ultraTabbedMdiManager1.TabFromForm(frm);

                // Only the active tab's rename changes the caption, but the tooltip of whichever
                // tab was renamed is updated; nothing happens while no tab is active.
                if (pActTab == pTab)
                    SetTitleText();

                pTab.ToolTip = (frm as DocumentBase).DocumentName;
            }    
        }
        /**********************************************************************************
        * method: LoadPosition
        * Set the posotion of the MDI Container based on the settings of General Settings
        * 
        ***********************************************************************************/
        private void LoadPosition()
        {
            {
                // All layout values are stored as strings; an empty or null value leaves the
                // matching property at its current value.
                GeneralSettings.ApplicationLayout Layout = new GeneralSettings.ApplicationLayout();
                if ((Layout.ScreenHeight != null && Layout.ScreenHeight.Length > 0) ||
                    (Layout.ScreenWidth != null && Layout.ScreenWidth.Length > 0))
                {
                    // If the saved screen size differs from the current primary screen, nothing is
                    // applied and the form keeps its default placement; e.g. a layout saved at
                    // 1920x1080 is skipped on a 1280x1024 screen.
                    if (Screen.PrimaryScreen.Bounds.Height != int.Parse(Layout.ScreenHeight)
                        || Screen.PrimaryScreen.Bounds.Width != int.Parse(Layout.ScreenWidth))
                        return;
                }
                if (Layout.WindowState != null && Layout.WindowState.Length > 0)
                {
                    // WindowState is stored as the integer of the enum, e.g. 2 for Maximized;
                    // StartPosition is set to Manual so the Top and Left values below are used
                    // instead of a system-chosen position.
                    this.WindowState = (FormWindowState)int.Parse(Layout.WindowState);
                    this.StartPosition = FormStartPosition.Manual;
                }
                if (Layout.Top != null && Layout.Top.Length > 0)
                    this.Top = int.Parse(Layout.Top);
                if (Layout.Left != null && Layout.Left.Length > 0)
                    this.Left = int.Parse(Layout.Left);
                if (Layout.Height != null && Layout.Height.Length > 0)
                    this.Height = int.Parse(Layout.Height); 
                if (Layout.Width != null && Layout.Width.Length > 0)
                    this.Width = int.Parse(Layout.Width);
            }

        }

        /************************************************************************
         * method: SavePosition
         * Save the posotion of the MDI Container based on the settings of 
         * General Settings
         * **********************************************************************/
        public void SavePosition()
        {
            GeneralSettings.ApplicationLayout Layout = new GeneralSettings.ApplicationLayout();

                // The screen size is stored so LoadPosition can tell whether the resolution has
                // changed since this save.
                Layout.ScreenHeight = Screen.PrimaryScreen.Bounds.Height.ToString();
                Layout.ScreenWidth = Screen.PrimaryScreen.Bounds.Width.ToString();

                if (this.WindowState != FormWindowState.Minimized)
                {
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        // For a maximized window RestoreBounds is stored, so un-maximizing after
                        // the next start returns to the normal size rather than the full-screen
                        // one.
                        Layout.WindowState = ((int)FormWindowState.Maximized).ToString();
                        
                        Layout.Top = this.RestoreBounds.Top.ToString();
                        Layout.Left = this.RestoreBounds.Left.ToString();
                        Layout.Height = this.RestoreBounds.Height.ToString();
                        Layout.Width = this.RestoreBounds.Width.ToString();

                    }else
                    {
                        Layout.WindowState = ((int)this.WindowState).ToString();
                        Layout.Top = this.Top.ToString();
                        Layout.Left = this.Left.ToString();
                        Layout.Height = this.Height.ToString();
                        Layout.Width = this.Width.ToString();

                    }
                }
                else
                {
                    // A minimized window is saved as Normal with its restore bounds, so the next
                    // start never opens minimized.
                    Layout.WindowState = ((int)FormWindowState.Normal).ToString();
                    Layout.Top = this.RestoreBounds.Top.ToString();
                    Layout.Left = this.RestoreBounds.Left.ToString();
                    Layout.Height = this.RestoreBounds.Height.ToString();
                    Layout.Width = this.RestoreBounds.Width.ToString();
                }
                // Nothing is persisted until WriteXmlFile runs; all fields above only fill the
                // in-memory layout object.
                Layout.WriteXmlFile();
        }
        /********************************************************
         * Method: LoadToolbarLayout
         * Loads the toolbar layout into the Main Toolbar Manager
         * ******************************************************/
        private void LoadToolbarLayout()
        {
            FileStream fs = null;
            string tbarLayoutPath = GeneralUtility.GetApplicationDataPath
            (
                m_pMainApp.GetApplicationName(),
                "EsToolbarLayout.xml"
            );
            // With no saved layout, or with one that fails to load, InitializeUI builds the
            // default toolbars instead.
            if (File.Exists(tbarLayoutPath) == false)
            {
                InitializeUI();
                return;
            }
            try
            {
                fs = new FileStream(tbarLayoutPath, FileMode.Open);
                fs.Seek(0, SeekOrigin.Begin);
                m_toolbarsManager.LoadFromXml(fs);
            }
            catch
            {
                InitializeUI();
            }
            finally
            {
                // The stream is closed in every path, including after a failed load.
                if (null != fs)
                    fs.Close();
            }
        }
        /********************************************************
         * Method: SaveToolbarLayout
         * Saves the toolbar layout into the Main Toolbar Manager
         * ******************************************************/
        private void SaveToolbarLayout()
        {
            // FileMode.Create replaces any earlier layout file, so the saved file holds only the
            // current layout.
            FileStream fs = new FileStream(GeneralUtility.GetApplicationDataPath(
                m_pMainApp.GetApplicationName(), "EsToolbarLayout.xml"), FileMode.Create);
            fs.Seek(0, SeekOrigin.Begin);
            m_toolbarsManager.SaveAsXml(fs, true);
            fs.Close();
        }

        /**********************************************************************
         * Method: RestoreOption
         * Calls the RestoreSettings based on the Name of the specific settings
         * i.e PageAssembliSettings
         * ********************************************************************/
        public void RestoreOption(string name)
        {
            foreach (Object obj in m_SettingsUIInterfaces)
            {
                // Matching uses the exact settings file name, case-sensitive, and every registered
                // settings object with that name is restored, not only the first.
                if ((obj as ISettings).GetSettingsFileName().Equals(name))
                    (obj as ISettings).RestoreSettings();
            }
        }
        /*******************************************************************
         * Method: RestoreAllSettings
         * Call the RestoreAllSettings from all the Settings that has been 
         * registered , ie plotting.xml
         * ***************************************************************/
        public void RestoreAllSettings()
        {
            foreach (Object obj in m_SettingsUIInterfaces)
            {
                ((ISettings)(obj as ISettings)).RestoreSettings();
            }
        }
        /***********************************************************************
         * Method: SaveSettings
         * It gets all the settings UI that are registered
         * It calls the ok button functionality in the UI saves the 
         * values changed in to the .cfg file based set in the Main Settings
         * **********************************************************************/
        private bool SaveSettings(ArrayList arrSettingsUI)
        {
            // Once any UI reports false the result stays false, but the remaining UIs still save
            // their values; e.g. three UIs returning true, false, true give false with all three
            // saved.
            bool bReturn = true;
            ISettingsUI pSettingsUI;
            foreach (Object obj in arrSettingsUI)
            {
                pSettingsUI = null;
                pSettingsUI = ((ISettings)(obj as ISettings)).GetSettingsUI();
                if (pSettingsUI != null)
                {
                    if (bReturn) // To get the return value from main UI instead of Third Party
                        bReturn = pSettingsUI.SaveValues();
                    else
                    {
                        pSettingsUI.SaveValues();//To avoide overrideing the returned value
                        bReturn = false;
                    }
                }

            }
            // Every registered settings object writes its settings in this second pass whatever
            // the UIs reported, so the returned value does not stop the save.
            foreach (Object obj in arrSettingsUI)
            {
                ((ISettings)(obj as ISettings)).SaveSettings();
            }
            return bReturn;
        }

        internal void SessionLicenseLogoff()
        {
            DRARINIXSessionLicenseEntry pSessionLic = ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetSessionLicObject();

            ArrayList arrDocs = new ArrayList();
            arrDocs = this.GetDocumentsList();
            int nCount = arrDocs.Count;

            int nStartUpCount = 0;

            if (nCount > 0)
            {
                // Documents are walked from the last to the first; startup documents stay open and
                // all others are closed and removed through DocumentClose.
                for (int nIndex = nCount - 1; nIndex >= 0; nIndex--)
                {
                    IDocument pDocument = arrDocs[nIndex] as IDocument;
                    if (pDocument != null)
                    {
                        short nDocType = pDocument.GetDocumentType();

                        // don't close startup doc when logging off
                        if (nDocType != DOCUMENTTYPE.STARTUP)
                        {
                            ((DocumentBase)(pDocument as DocumentBase)).Close();
                            this.DocumentClose(pDocument);
                        }
                        else
                            nStartUpCount = nStartUpCount + 1;


                    }
                }
            }

            // The server logoff only runs when a session license object exists and a session ID is
            // set; the license status is reset and local licensing is rechecked in every case.
            if (pSessionLic != null && DRARINIXLoginWizard.m_SessionID != "")
            {
                {
                    pSessionLic.LogOffApplication();
                    // added for disconnection handling on a server
                    m_pAppSess.PostLogoffAction(DRARINIXLoginWizard.m_SessionID);
                    pSessionLic.ClearKeyString();
                    pSessionLic = null;
                }

            }
            ApplicationBase.GetLicenseCheckObject().ResetLicStatus();
            SetTitleText();
            {
                    if (((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing()
                        == GeneralSettings.LicenseType.lmLocal)
                        ApplicationBase.GetLicenseCheckObject().CheckLocalLicense();
            }
            UpdateSessionLicenseTypeTools();
            int n = GetDocumentsList().Count;
        }

        /// <summary>
        /// Update the tools based on Application license type
        /// </summary>
        public void UpdateSessionLicenseTypeTools()
        {
            // With no licensing or local licensing, the login and logoff items and the license
            // panel are hidden and nothing else changes.
            if (((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing() == GeneralSettings.LicenseType.lmNone
               || ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing() == GeneralSettings.LicenseType.lmLocal)
            {
                LoginToolStripMenuItem.Visible = false;
                LogoffToolStripMenuItem.Visible = false;

                mLicensePanel.Visible = false;
                toolSeparator.Visible = false;
                return;
            }

            if (((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing() == GeneralSettings.LicenseType.lmSession)
            {
                // Offline session use hides the login controls; online use shows the license panel
                // and sets the button for the current login state.
                if (!m_pMainApp.GetWorkOfflineStatus())
                {
                    SetLicensePanelLocation();
                    
                    toolSeparator.Visible = true;
                    mLicensePanel.Visible = true;

                    // Both handlers are removed before one is added, so repeated calls leave
                    // exactly one handler on the button; removing a handler that is not attached
                    // does nothing.
                    this.loginBtn.Click -= new System.EventHandler(LoginToolStripMenuItem_Click);
                    this.loginBtn.Click -= new System.EventHandler(LogoffToolStripMenuItem_Click);

                    Infragistics.Win.Appearance appear = new Infragistics.Win.Appearance();
                    // The panel takes the Help ribbon tab's background image, when it has one, so
                    // it matches that tab.
                    if (m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground != null)
                    {
                        mLicensePanel.BackgroundImage =
                            (Image)m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground;
                        appear.ImageBackground =
                            m_toolbarsManager.Ribbon.Tabs["Help"].Settings.Appearance.ImageBackground;
                    }

                    // A set session ID means a user is logged in: Login is disabled, Logoff
                    // enabled and the button runs the logoff handler; otherwise the opposite.
                    if (DRARINIXLoginWizard.m_SessionID != "")
                    {
                        LoginToolStripMenuItem.Visible = true;
                        LoginToolStripMenuItem.Enabled = false;
                        LogoffToolStripMenuItem.Visible = true;
                        LogoffToolStripMenuItem.Enabled = true;

                        this.loginBtn.Text = " Logoff";
                        this.loginBtn.Click += new System.EventHandler(LogoffToolStripMenuItem_Click);

                        this.pictureBox1.BackgroundImage = global::DRARINIX.DocumentManager.Properties.Resources.Logoff;

                    }
                    else
                    {
                        LoginToolStripMenuItem.Visible = true;
                        LoginToolStripMenuItem.Enabled = true;
                        LogoffToolStripMenuItem.Visible = true;
                        LogoffToolStripMenuItem.Enabled = false;

                        this.loginBtn.Text = " Login";           
                        this.loginBtn.Click += new System.EventHandler(LoginToolStripMenuItem_Click);

                        this.pictureBox1.BackgroundImage = global::DRARINIX.DocumentManager.Properties.Resources.Login;
                    }

                    UpdateLicenseCheckTools();
                }
                else
                {
                    LoginToolStripMenuItem.Visible = false;
                    LogoffToolStripMenuItem.Visible = false;

                    mLicensePanel.Visible = false;
                    toolSeparator.Visible = false;
                }

                UpdateLicenseCheckTools();
            }


        }
        /************************************************
         * Method: SetLicensePanelLocation
         * Update the PanelLocation based on the License
         * Type
         * *********************************************/
        private void SetLicensePanelLocation()
        {
            // The panel is placed and shown only for session licensing outside full-screen mode;
            // in every other case it is hidden.
            GeneralSettings.LicenseType nAppLicType = ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing();
            if (nAppLicType == GeneralSettings.LicenseType.lmSession )
            {
                if (!bFullScreenMode)
                {
                    {
                        int nXpad = 26;
                        int nMwidth = this.mLicensePanel.Width;
                        // The X position comes from the primary screen, not from this form; e.g. a
                        // 1920-pixel screen and a 200-pixel panel give 1920 - 200 - 26 = 1694,
                        // with Y fixed at 31.
                        int nX = Screen.PrimaryScreen.Bounds.Width - nMwidth - nXpad;

                        int nYpad = 31;
                        Point ptPos = new Point(nX, nYpad);

                        this.mLicensePanel.Location = ptPos;
                        this.mLicensePanel.BringToFront();
                        this.mLicensePanel.Visible = true;
    
                    }
                    return;
                }
            }
            mLicensePanel.Visible = false;
        }
        /**********************************************************
         * Method: SetTitleText
         * Set the Title of the Application
         * ******************************************************/
        public void SetTitleText()
        {
            string strAppBuildDateFormatBox = " (Build " +
                                                        m_pMainApp.GetApplicationBuildDate() +
                                                        ")";

            {
                // With an active tab the caption is title, build and the tab's form text, e.g.
                // "Title (Build B) - [Doc1]"; with no tab it is title and build only, and an
                // active tab without a form leaves the caption unchanged.
                if (this.ultraTabbedMdiManager1.ActiveTab != null)
                {
                    if (this.ultraTabbedMdiManager1.ActiveTab.Form != null)
                    {
                        this.Text = m_pMainApp.GetApplicationTitle()
                                    + strAppBuildDateFormatBox
                                    + " - [" + this.ultraTabbedMdiManager1.ActiveTab.Form.Text + "]";
                    }
                }
                else
                {
                    this.Text = m_pMainApp.GetApplicationTitle() + strAppBuildDateFormatBox;
                }
            }
        }
        /********************************************************************
        * Method: CheckforWorkofflineExpiry
        * Comparing the Lic End Date from the borrow license info xml file 
        * when user has come online and check with the local date. If the 
        * End date is less than or equal to the current date then, will call 
        * Deactivatelicense() method....
        ********************************************************************/
        public void CheckforWorkofflineExpiry()
        {
            // Existence is checked on the path from GetWorkOfflineFilePath, while
            // TraverseWorkOfflineInfoXml builds its own path from the common application data
            // folder and GetWorkOfflineFileName.
            string strFileName = ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineFilePath();
            if (strFileName != null && File.Exists(strFileName) == true)
            {
                ArrayList sBorrowInfoList = new ArrayList();
                try
                {
                    if (TraverseWorkOfflineInfoXml(ref sBorrowInfoList) == 0)  // Successful Read
                    {
                        // Index 2 is ENDDATE when all four dates were read; a missing element
                        // shifts later entries down, and fewer than three entries or an unparsable
                        // date throw and reach the catch below.
                        DateTime LicEED = Convert.ToDateTime(sBorrowInfoList[2]);
                        string sConvertedDate = ((ApplicationBase)(m_pMainApp as ApplicationBase)).ConvertLocalTimeToEST(
                                                    DateTime.Now);
                        DateTime CurDate = Convert.ToDateTime(sConvertedDate);

                        // Only whole days are compared; e.g. an end date two days after today
                        // gives 2 and the license stays, while the same day or any earlier day
                        // gives 0 or less and deactivates it.
                        int ret = (LicEED.Date - CurDate.Date).Days;
                        
                        if (ret <= 0)
                        {
                            ((ApplicationBase)(m_pMainApp as ApplicationBase)).DeActivateBorrowedLicense();
                            ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineStatus(1);
                        }
                    }
                    else
                    {
                        ((ApplicationBase)(m_pMainApp as ApplicationBase)).DeActivateBorrowedLicense();
                        ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineStatus(1);
                    }
                }
                catch
                {
                    ((ApplicationBase)(m_pMainApp as ApplicationBase)).DeActivateBorrowedLicense();
                    ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineStatus(1);
                }
            }
        }
        /********************************************************************
        * Method: WriteWorkOfflineInfoToXml
        * Create the Host info to borrow license with the End date in the xml 
        * Node hostinfo in borrowlicenseinfo.xml file.
        * We are using customsettings.xml file and hardcoding the File 
        * Location as ProgramData. These file can be created only under user 
        * privelages for Vista
        ********************************************************************/
        public bool WriteWorkOfflineInfoToXml(ArrayList strBorrowInfo)
        {
            //first writes xml file for work offline info 
            bool fResult = true;

            // The file lives in the shared CCEDATA folder under common application data, created
            // when missing; any old temp and target files are deleted first so the new content is
            // not mixed with earlier data.
            string CommonAppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string destPath = System.IO.Path.Combine(CommonAppDataPath, "CCEDATA");

            if (!System.IO.Directory.Exists(destPath))
            {
                System.IO.Directory.CreateDirectory(destPath);
            }

            string strtempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccedata.rob");
            string strFile = System.IO.Path.Combine(destPath, ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineFileName());

            if (System.IO.File.Exists(strtempFile))
            {
                System.IO.File.Delete(strtempFile);
            }
            if (System.IO.File.Exists(strFile))
            {
                System.IO.File.Delete(strFile);
            }

            XmlDocument pBorrowDoc = new XmlDocument();
            XmlNode xmlNode;
            string strProcInst = "version=\"1.0\" encoding = \"utf-8\"";
            // The processing instruction name and the DRARINIX_List root are the two markers
            // TraverseWorkOfflineInfoXml looks for in the first 80 bytes when reading.
            xmlNode = pBorrowDoc.CreateProcessingInstruction("xml-cceborrow", strProcInst);
            pBorrowDoc.AppendChild(xmlNode);

            XmlElement root = pBorrowDoc.CreateElement("DRARINIX_List");
            pBorrowDoc.AppendChild(root);

            for (int i = 0; i < strBorrowInfo.Count; i++)
            {
                XmlNode xmlChildNode = null;
                // The position in the list decides the element: 0 LICEXPDATE, 1 STARTDATE, 2
                // ENDDATE, 3 LOCALENDDATE; values go into InnerXml, so they are parsed as markup
                // rather than escaped as text.
                if (i == 0)
                {
                    xmlChildNode = pBorrowDoc.CreateNode("element", "LICEXPDATE", ""); // Lic Expiry Date
                    xmlChildNode.InnerXml = (string)strBorrowInfo[i];

                }
                else if (i == 1)
                {
                    xmlChildNode = pBorrowDoc.CreateNode("element", "STARTDATE", ""); // Lic Start Date
                    xmlChildNode.InnerXml = (string)strBorrowInfo[i];

                }
                else if (i == 2)
                {
                    xmlChildNode = pBorrowDoc.CreateNode("element", "ENDDATE", ""); // Lic End Date
                    xmlChildNode.InnerXml = (string)strBorrowInfo[i];

                }
                else if (i == 3)
                {
                    xmlChildNode = pBorrowDoc.CreateNode("element", "LOCALENDDATE", ""); // Local End Date
                    xmlChildNode.InnerXml = (string)strBorrowInfo[i];

                }

                root.AppendChild(xmlChildNode);

            }

            // Exceptions from directory creation, deletion or this save are not caught here and
            // reach the caller; only the copy step below returns false.
            pBorrowDoc.Save(strtempFile);
            try
            {
                FileStream fsRead = new FileStream(strtempFile, FileMode.Open);
                BinaryReader pReadData = new BinaryReader(fsRead);
                FileStream pstrFile = new FileStream(strFile, FileMode.Create);
                BinaryWriter pWriteData = new BinaryWriter(pstrFile);

                for (Int64 nTempIndex = 0; nTempIndex < fsRead.Length; nTempIndex++)
                {
                    byte nData = pReadData.ReadByte();
                    // Each byte is stored as its value plus 40 cast back to a byte, and the reader
                    // subtracts 40; e.g. '<' (60) is stored as 100.
                    nData = (byte)(nData + 40);
                    pWriteData.Write(nData);
                }
                fsRead.Close();
                pstrFile.Close();

                try { GeneralUtility.GrantAccess(strFile); } catch (PlatformNotSupportedException) { } // no file ACLs under Mono
                // The plain temp file is deleted after both a successful and a failed copy.
                if (System.IO.File.Exists(strtempFile))
                {
                    System.IO.File.Delete(strtempFile);
                }
            }
            catch
            {
                fResult = false;
                if (System.IO.File.Exists(strtempFile))
                {
                    System.IO.File.Delete(strtempFile);
                }
            }
            return fResult;
        }

        private bool SetCADFileCntInfoToWebServices(string strReadString, string strWriteString, string strFeatString, string strSysInfo)
        {
            bool bStatus = false;

            // The usage report always counts one file, whatever the read and write strings
            // contain.
            int nTotalNoOfFiles = 1;

            try
            {
                string strEmail = GeneralUtility.LabsUSerEmail;
                string strFName = GeneralUtility.LabsUserFName;
                string strLName = GeneralUtility.LabsUserLName;
                string strAppName = m_pMainApp.GetApplicationName();

                // The service is only called when a user email and an application name are known;
                // otherwise, or when the call throws, the result is false.
                if (strEmail.Length > 0 && strAppName.Length > 0)
                {  // Reads are Separated from Writes
                    DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport ws = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();

                    bStatus = ws.LogLabProductUsage(strAppName, strEmail, strFName, strLName, strReadString,
                                strWriteString, strFeatString, nTotalNoOfFiles, strSysInfo);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bStatus;
        }

        public int UpadateDBForEverySuccessfulCADFileOpen(bool bIsFileOpend = false)
        {
            int nTotalOpenedFilesCnt = 0;

            // The service is only called when the caller reports a successful open; the returned
            // total is 0 otherwise or when the call throws.
            if (bIsFileOpend == true)
            {
              try
              {
                var mdtEnsuitePassport = new DRARINIX_EnSuitePassport.EnsuitePassport();
                nTotalOpenedFilesCnt = mdtEnsuitePassport.Labs_logfilecount(
                                                                    GeneralUtility.LabsUSerEmail,
                                                                    GeneralUtility.m_CPUID,
                                                                    GeneralUtility.m_OtherCPUIDs,
                                                                    GeneralUtility.m_MotherBoardSerialNum,
                                                                    GeneralUtility.m_BIOSSerialNum,
                                                                    GeneralUtility.m_LabsProcessorID
                                                                );
              }
              catch
              {
                  
              }

            }

            return nTotalOpenedFilesCnt;
        }

        public bool ActivateBorrow(int iBorrowDays)
        {
            bool bRet = false;

            try
            {
                String compName = System.Environment.MachineName.ToString();

                EnsuitePassport ws = new EnsuitePassport();

                // The borrow request sends the current session ID, the machine name and the
                // requested number of days; the result is false when the call throws.
                bRet = ws.ActivateBorrowLicense(
                                            DRARINIXLoginWizard.m_SessionID,
                                            compName,
                                            iBorrowDays
                                        );
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return bRet;
        }
        public bool DeActivateBorrow()
        {
            bool bRet = false;
            try
            {
                EnsuitePassport ws = new EnsuitePassport();
                String strUser = LicenseSettings.m_LicSettings.lastlogin.LastUser;

                // The user is the last login name from the license settings, sent with the product
                // code and build date.
                bRet = ws.DeActivateBorrowLicense(strUser, ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetProductCode(),
                                                  ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationBuildDate());
                // The result is true whenever the call completes without throwing, and false only
                // when it throws.
                bRet = true;
            }
            catch
            {
            }
            return bRet;
        }
        public int TraverseWorkOfflineInfoXml(ref ArrayList sCompNameList)
        {
            int nResult = 0;

            string CommonAppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string destPath = System.IO.Path.Combine(CommonAppDataPath, "CCEDATA");


            string strLicFile = System.IO.Path.Combine(destPath, ((ApplicationBase)(m_pMainApp as ApplicationBase)).GetWorkOfflineFileName());

            if (System.IO.File.Exists(strLicFile) == false)
            {
                // Return codes: -1 no file, -2 the first 80 bytes lack either marker, -3 empty
                // content, -4 any exception while reading or parsing, 0 success with the dates
                // added to the list.
                nResult = -1;
                return nResult;// no file to read
            }

            //If this function returns <0 : Delete the borrow license as it is tampered with
            //if result = 0 : then successfull read...so use the values
            String sFileContent = null;
            try
            {
                FileStream fsSource = new FileStream(strLicFile, FileMode.Open, FileAccess.Read);
                if (fsSource.CanRead)
                {
                    // Only the first 80 bytes are checked for the markers before the whole file is
                    // read; a shorter file leaves zero bytes in the rest of the buffer.
                    byte[] bytes = new byte[80];
                    fsSource.Read(bytes, 0, bytes.Length);
                    char[] chars = new char[80];
                    for (int i = 0; i < (bytes.GetLength(0)); i++)
                        chars[i] = (char)(bytes[i] - 40);
                    String szLicFileContentCap = new String(chars);
                    // Both markers are compared in lower case, matching the processing instruction
                    // and the root element written by WriteWorkOfflineInfoToXml.
                    if (szLicFileContentCap.ToLower().Contains("xml-cceborrow") == false 
                        || szLicFileContentCap.ToLower().Contains("<drarinix_list>") == false)
                    {
                        bytes = null;
                        chars = null;
                        fsSource.Close();
                        nResult = -2;
                        return nResult;
                    }
                    fsSource.Position = 0;
                    int fileLength = (int)fsSource.Length;
                    bytes = new byte[fileLength];
                    fsSource.Read(bytes, 0, fileLength);
                    chars = new char[fileLength];
                    for (int i = 0; i < (bytes.GetLength(0)); i++)
                        chars[i] = (char)(bytes[i] - 40);
                    sFileContent = new String(chars);

                    if (bytes != null)
                        bytes = null;
                    if (chars != null)
                        chars = null;

                }
                fsSource.Close();

                if (sFileContent.Length <= 0)
                {
                    nResult = -3;
                    return nResult;
                }

                XmlDocument doc = new XmlDocument();
                // No external resources are resolved while loading the content.
                doc.XmlResolver = null;
                doc.LoadXml(sFileContent);

                // Dates are appended in the order written, LICEXPDATE, STARTDATE, ENDDATE,
                // LOCALENDDATE; a missing element is skipped, so the later ones move to lower
                // indices.
                XmlNode nLicEndDate = doc.SelectSingleNode("DRARINIX_List/LICEXPDATE");
                if (nLicEndDate != null)
                    sCompNameList.Add(nLicEndDate.InnerText.ToString());

                XmlNode nLicStartDate = doc.SelectSingleNode("DRARINIX_List/STARTDATE");
                if (nLicStartDate != null)
                    sCompNameList.Add(nLicStartDate.InnerText.ToString());

                XmlNode nLicENDate = doc.SelectSingleNode("DRARINIX_List/ENDDATE");
                if (nLicENDate != null)
                    sCompNameList.Add(nLicENDate.InnerText.ToString());

                XmlNode nLocalENDate = doc.SelectSingleNode("DRARINIX_List/LOCALENDDATE");
                if (nLocalENDate != null)
                    sCompNameList.Add(nLocalENDate.InnerText.ToString());
            }
            catch
            {
                // The list is emptied on failure so a caller never uses partly read dates.
                sCompNameList.Clear();
                sFileContent = null;
                nResult = -4;
                return nResult;
            }

            return nResult;
        }
        public int GetMaxBorrowingdays()
        {
            int nDays = 0;

            try
            {
                // Only session licensing asks the service; other license types, and a failed call,
                // give 0 days.
                if (((ApplicationBase)(m_pMainApp as ApplicationBase)).GetApplicationLicensing() 
                    == GeneralSettings.LicenseType.lmSession)
                {
                    DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport ws = new DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport();
                    nDays = ws.GetMaxBorrowDays();
                }
            }
            catch
            {
            }

            return nDays;
        }

        public string ConvertLocalTimeToEST(DateTime strLocaltime)
        {
            DateTime dt = strLocaltime;
            string xtemp = TimeZoneInfo.Local.ToString();
            // Windows and Unix name the Eastern zone differently, so the ID is chosen by platform.
            string tzone1 = Environment.OSVersion.Platform == PlatformID.Unix ? "America/New_York" : "Eastern Standard Time"; // Mono on Linux knows only IANA ids

            TimeZoneInfo esttzone;
            esttzone = TimeZoneInfo.FindSystemTimeZoneById(tzone1);
            // Zones are compared by display string: if the local zone's string is contained in the
            // Eastern zone's, the time is returned unchanged; otherwise it is converted.
            if (esttzone.ToString().Contains((TimeZoneInfo.Local.ToString())) == false)
            {
                dt = TimeZoneInfo.ConvertTime(strLocaltime, TimeZoneInfo.Local, esttzone);
            }

            // The result is formatted with the current culture, and CheckforWorkofflineExpiry
            // parses it back with Convert.ToDateTime under the same culture.
            return dt.ToString();
        }
        public string ConvertESTToLocal(DateTime strESTtime)
        {
            string xtemp = TimeZoneInfo.Local.ToString();
            DateTime dt = strESTtime;
            string tzone1 = "Eastern Standard Time";

            TimeZoneInfo esttzone;
            esttzone = TimeZoneInfo.FindSystemTimeZoneById(tzone1);

            TimeZoneInfo lzone = null;
            if (esttzone.ToString().Contains((TimeZoneInfo.Local.ToString())) == false)
            {
                // The local zone is found by scanning the system zones for the first whose display
                // string contains the local zone's; the Eastern time is then converted into it.
                ReadOnlyCollection<TimeZoneInfo> systemTimeZones = TimeZoneInfo.GetSystemTimeZones();
                foreach (TimeZoneInfo timeZoneInfo in systemTimeZones)
                {
                    if (timeZoneInfo.ToString().Contains((TimeZoneInfo.Local.ToString())) == true)
                    {
                        lzone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfo.Id);
                        break;
                    }
                }
                dt = TimeZoneInfo.ConvertTime(strESTtime, esttzone, lzone);
            }

            return dt.ToString();
        }

        public ESCADFileFormatInfo GetCADFileFormatObject()
        {
            // Created on first use and reused afterwards, so each form holds a single format-info
            // object.
            if (this.m_pCADFileFormat == null)
            {
                this.m_pCADFileFormat = new ESCADFileFormatInfo();
            }

            return this.m_pCADFileFormat;
        }
    }
}
