/*
 * Drives a tabbed wizard that either checks for application updates or adds and removes
 * components. UpdateOption 1 selects add/remove mode and 2 selects update mode. For the manual,
 * auto, resume and major-notification starting tabs, the constructor builds a one-entry
 * UpdateManager and wires the check worker. Loading the form selects the starting tab, and the
 * tab-changed handler then sets the buttons for each tab; selecting the connection tab starts the
 * check worker, whose completion handler moves to a result tab. The last selected tab is kept in
 * m_CurrentTabIndex so a later visit to the connection tab can tell it follows the image download
 * step.
 */
using System;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Collections;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;

namespace DRARINIX.DocumentManager  {
    public partial class DRARINIXUpdateWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rebuilt on every download run from the highlight URL paths of each entry in
        /// m_UpdateList.
        /// </summary>
        private System.Collections.ArrayList DownloadList;
        string productName;
        private IAppInterface m_pMainApp;
        private UPDATE_TYPE m_UpdateType;
        UPDATE_MESSAGE_NEW m_UpdateMessage;
        /// <summary>
        /// Holds SUpdateDetails entries; the available tab sums their sizes and the download worker
        /// walks them, so it must be filled before either runs.
        /// </summary>
        private System.Collections.ArrayList m_UpdateList;
        /// <summary>
        /// Null until the first visit to the custom component tab fills it; later visits reuse the
        /// same list.
        /// </summary>
        private System.Collections.ArrayList m_ComponentList;
        DRARINIX.EnSuiteUIUtility.DRARINIXUpdate UpdateComponent;
        UpdateManager ObjUpdateManager;
        /// <summary>
        /// Tab selected when the form loads; the constructor replaces it with the custom component
        /// tab when a custom component name was supplied.
        /// </summary>
        private UPDATE_TABINDEX m_InitialTabIndex;
        private string m_strMasterURLPath;
        private string m_strStateInfoURLPath;
        private string m_strApplicationName;
        private string m_strInstallerXMLFilePath;
        private string m_strUninstallerXMLFilePath;
        /// <summary>
        /// One-shot flag: the latest/force-update tab shows Next only while it is set, then clears
        /// it.
        /// </summary>
        bool m_bIsShowNext;
        bool IsOfflineUpdate;
        private BackgroundWorker UpdateCheckWorker;
        private BackgroundWorker DownloadWorker;
        /// <summary>
        /// Set at the end of every tab change, so it always names the tab shown after the handler's
        /// own redirects.
        /// </summary>
        private UPDATE_TABINDEX m_CurrentTabIndex;
        /// <summary>
        /// 1 means add/remove and 2 means update; any other value leaves the check worker's result
        /// at UPDATE_LATEST.
        /// </summary>
        int m_iIsAddRemove;
        /// <summary>
        /// Stays empty unless add/remove mode fetched a name; a non-empty value redirects the
        /// starting tab.
        /// </summary>
        private String CustomCompName = "";
        /*Constructor For Update*/
        public DRARINIXUpdateWizard(IAppInterface MainApp, UPDATE_TABINDEX UpdateTabIndex, UPDATE_TYPE UpdateType, int UpdateOption,string sInstallerXmlFile, string sUninstallerXMLFile)
        {
            // Runs first so the tab control and buttons exist before SetLabelText and any tab
            // selection touch them.
            InitializeComponent();
            m_pMainApp = MainApp;
            productName = MainApp.GetApplicationName();
            m_strApplicationName = m_pMainApp.GetApplicationName();

            // Only add/remove mode asks the application for a custom component name; in update
            // mode it stays empty and the starting tab is left as passed in.
            if (UpdateOption == 1)
            {
                CustomCompName = ((ApplicationBase)m_pMainApp).GetCustomComponentName();
            }
            m_InitialTabIndex = UpdateTabIndex;
            m_UpdateType = UpdateType;
            m_iIsAddRemove = UpdateOption;
            m_bIsShowNext = false;
            SetLabelText(UpdateOption);
            // Only these four starting tabs set the XML paths, the check worker and the
            // UpdateManager; for any other starting tab these stay null, so the handlers that use
            // them must not be reached from there.
            if ((m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_MANUAL) ||
                (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_AUTO) ||
                (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_RESUME) ||
                (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG))
            {
                m_strInstallerXMLFilePath = sInstallerXmlFile;
                m_strUninstallerXMLFilePath = sUninstallerXMLFile;
                
                m_strMasterURLPath = m_pMainApp.GetApplicationMasterXmlUrlPath();
                m_strStateInfoURLPath = m_pMainApp.GetApplicationStateInfoXmlUrlPath();

                // The download folder sits under the startup directory: installertemp in
                // add/remove mode and update otherwise, for example startup folder plus update
                // when UpdateOption is 2.
                string m_UpdatePath = "";
                if (UpdateOption == 1)
                {
                    m_UpdatePath += Path.Combine(Application.StartupPath, "installertemp");
                }
                else
                {
                    m_UpdatePath += Path.Combine(Application.StartupPath, "update");
                }
                //Initializing thread to check for the updates
                UpdateCheckWorker = new BackgroundWorker();
                // The worker is created on the UI thread, so its completion handler runs on the UI
                // thread and may switch tabs directly.
                UpdateCheckWorker.DoWork += new DoWorkEventHandler(UpdateCheckWorker_DoWork);
                UpdateCheckWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UpdateCheckWorker_RunWorkerCompleted);
                // The cancel flag is only checked after the check returns, so a cancel does not
                // stop the check itself; the completion handler just discards its result.
                UpdateCheckWorker.WorkerSupportsCancellation = true;

                /* Creating update manager object with required parameters*/
                UpdateManagerList managerlist = new UpdateManagerList();
                // UpdateManager takes a list, and here it always holds exactly one entry
                // describing this application.
                ArrayList managerlistArray = new ArrayList();

                managerlist.strApplicationName = m_strApplicationName;  
                managerlist.strMasterURLPath = m_strMasterURLPath;
                managerlist.strStateInfoURLPath = m_strStateInfoURLPath;
                managerlist.strInstallerXMLFilePath = m_strInstallerXMLFilePath;
                managerlist.strUninstallerXMLFilePath = m_strUninstallerXMLFilePath;
                managerlist.strDownloadPath = m_UpdatePath;
                managerlist.AppSupportMailID = ((ApplicationBase)m_pMainApp).GetCompanySupportEmail();
                managerlist.CompSalesMailID = ((ApplicationBase)m_pMainApp).GetCompanyNameSalesEmail();

                // Copies the application's command-line major-update flag into the manager
                // settings.
                if (((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
                {
                    managerlist.bAppFromCmdLineForMajUpdate = true;
                }
                else
                {
                    managerlist.bAppFromCmdLineForMajUpdate = false;
                }

                // Only a resume start marks the entry with IsDownloadResume; apart from that flag
                // the two branches build the manager in the same way.
                if (m_InitialTabIndex == UPDATE_TABINDEX.UPDATE_RESUME)
                {
                    managerlist.IsDownloadResume = true;
                    managerlistArray.Add(managerlist);
                    ObjUpdateManager = new UpdateManager(managerlistArray);
                }
                else
                {
                    managerlist.IsDownloadResume = false;
                    managerlistArray.Add(managerlist);
                    ObjUpdateManager = new UpdateManager(managerlistArray);
                }
                // Connection status text raised by the manager goes straight to
                // SetServerConnectionText.
                ObjUpdateManager.ServerConnectionEventUpdateManager += new ServerConnectionEventUpdateManager(Updatemanager_ServerConnectionEvent);
                // Reachable only in add/remove mode with one of the four starting tabs, because
                // only then can the name be non-empty.
                if (CustomCompName != "")
                {
                    m_InitialTabIndex = UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT;
                }
            }
            // Runs for every starting tab, including those that skipped the update setup above.
            ChangeApplicationName();
        }

        /// <summary>
        /// Runs on a pool thread, so it only computes a result and leaves every control change to
        /// the completion handler.
        /// </summary>
        private void UpdateCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Culture belongs to each thread, so it is set here inside the worker rather than on
            // the UI thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("", false);
            BackgroundWorker worker = sender as BackgroundWorker;
            // Default result for any mode other than 1 or 2.
            UPDATE_MESSAGE_NEW UpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_LATEST;
            if (m_iIsAddRemove == 1)
            {
                UpdateMessage = CheckForAddRemoveComp();
            }
            else if (m_iIsAddRemove == 2)
            {
                UpdateMessage = CheckUpdate_New();
            }

            e.Result = UpdateMessage;
           
            // Checked only after the result is stored; when set, the completion handler returns
            // before reading Result.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }            
        }

        /// <summary>
        /// Maps the check result to a tab: newer items lead to the component list or available tab,
        /// an up-to-date result leads to the latest tab, and a major-update notice loads its own
        /// tab.
        /// </summary>
        private void UpdateCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading Result on a cancelled run would throw, so a cancelled run returns here and
            // leaves the wizard as it is.
            if (e.Cancelled)
            {
                return;
            }
            // An exception from the check becomes UPDATE_UNKNOWN_ERROR, because reading Result
            // after an error would rethrow it.
            UPDATE_MESSAGE UpdateMessage = e.Error == null ? (UPDATE_MESSAGE)e.Result : UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR;              
            string UpdateMessageStr = "";

            switch (UpdateMessage)
            {
                case UPDATE_MESSAGE.UPDATE_NOT_LATEST:
                    // Add/remove mode shows the list of components to choose from; update mode
                    // shows the summary of available updates.
                    if (m_iIsAddRemove == 1)
                    {
                        // Add/remove mode goes to the component list tab. Update mode goes to the
                        // update available tab.
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST];
                    }
                    else
                    {
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_AVAILABLE];
                    }                    
                    break;
                case UPDATE_MESSAGE.UPDATE_LATEST:
                    UpdateMessageStr += "The " + m_strApplicationName + " components on your computer are the latest. Remember to check for new updates frequently.";
                    SetUpdateLatestText(UpdateMessageStr);
                    // Changing SelectedTab re-enters the tab-changed handler, which sets the Close
                    // button for this tab.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE];
                    break;
                case UPDATE_MESSAGE.UPDATE_MAJOR_NOTIFICATION_MSG:
                    LoadMajorUpdateNotifyMsgTab();                                    
                    break;
                // Covers unknown errors and any value without its own case; the wizard stays on
                // its current tab and Finish becomes a focused Close button.
                default:
                    UpdateMessageStr = "";                       
                    if (m_iIsAddRemove == 1)
                    {
                        UpdateMessageStr = "Unknown error occured during Add/Remove Components. Try Add/Remove Components after some time.";
                    }
                    else
                    {
                        UpdateMessageStr = "Unknown error occured during Update. Try Update after some time.";
                    }
                    drarinixButtonFinish.AcceptsFocus = true;
                    drarinixButtonFinish.Focus();
                    drarinixButtonFinish.Text = "Close";
                    break;
            }
        }
        /// <summary>
        /// A complete download creates the update document; any other result, including an
        /// exception mapped to unknown error, switches to the error tab.
        /// </summary>
        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            UPDATE_MESSAGE UpdateMessage = e.Error == null ? (UPDATE_MESSAGE)e.Result : UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR;
            if (UpdateMessage == UPDATE_MESSAGE.UPDATE_COMPLETE)
            {
                CreateUpdateDocument();
            }
            else
            {
            //Error while downloading
           drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[3];
            }
        }

        /// <summary>
        /// Collects the highlight URL of every update entry into DownloadList and reports
        /// UPDATE_COMPLETE in both branches.
        /// </summary>
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("", false);            
            BackgroundWorker worker = sender as BackgroundWorker;
            DownloadList = new ArrayList();
            // Needs m_UpdateList to be non-null; each entry's m_HighlightsList is walked in order.
            foreach (SUpdateDetails sUpdateDetails in m_UpdateList)
            {
                foreach (SHighlightsDetails sHighlightsDetails in sUpdateDetails.m_HighlightsList)
                {
                    DownloadList.Add(sHighlightsDetails.m_HighlightsURLPath);
                }
            }

            if (DownloadList.Count > 0)
            {
                e.Result = UPDATE_MESSAGE.UPDATE_COMPLETE;
            }
            else
            {
                // With nothing to collect it pauses one second before reporting, so the result is
                // the same either way.
                System.Threading.Thread.Sleep(1000);
                e.Result = UPDATE_MESSAGE.UPDATE_COMPLETE;
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Returns the event's current delegate, which is null while nothing is subscribed.
        /// </summary>
        private ChangeUpdateMenuItemStatus fnAppMenuEnable { get { return ChangeMenuStatus; } }
        public event ChangeUpdateMenuItemStatus ChangeMenuStatus;

        private void Updatemanager_ServerConnectionEvent(string strConnectionMessage)
        {
            SetServerConnectionText(strConnectionMessage);
        }

        /// <summary>
        /// Sets the buttons for each tab. Some branches select another tab, which re-enters this
        /// handler before the outer call finishes.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Prev is hidden first so that only the resume tab, which reuses it as Yes, ever shows
            // it.
            this.drarinixButtonPrev.Hide();

            // The tab's position is cast straight to UPDATE_TABINDEX, so the enum values must
            // match the tab order in the control.
            UPDATE_TABINDEX tabIndex = (UPDATE_TABINDEX)this.drarinixTabControl1.SelectedTab.Index;
            switch (tabIndex)
            {
                case UPDATE_TABINDEX.UPDATE_MANUAL:
                case UPDATE_TABINDEX.UPDATE_AUTO:
                    this.drarinixButtonNext.Show();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonNext.AcceptsFocus = true;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Show();
                    this.drarinixButtonFinish.Enabled = true;
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;
                case UPDATE_TABINDEX.UPDATE_RESUME:
                    this.drarinixButtonPrev.Show();
                    this.drarinixButtonPrev.Enabled = true;
                    this.drarinixButtonPrev.Text = "Yes";
                    this.drarinixButtonPrev.AcceptsFocus = true;
                    this.drarinixButtonPrev.Focus();
                    this.drarinixButtonNext.Show();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonNext.Text = "No";
                    this.drarinixButtonFinish.Show();
                    this.drarinixButtonFinish.Enabled = true;
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;
                case UPDATE_TABINDEX.UPDATE_CONNECTION:
                    // Coming back from the image download step means the check already ran, so
                    // only Close is offered.
                    if (m_CurrentTabIndex == UPDATE_TABINDEX.UPDATE_IMAGE_DOWNLOAD)
                    {
                        this.drarinixButtonNext.Hide();
                        this.drarinixButtonFinish.AcceptsFocus = true;
                        this.drarinixButtonFinish.Focus();
                        this.drarinixButtonFinish.Text = "Close";
                    }
                    else
                    {
                        this.drarinixButtonNext.Hide();
                        this.AcceptButton = this.drarinixButtonNext;
                        this.drarinixButtonFinish.Focus();
                        this.drarinixButtonFinish.Text = "Cancel";
                        // Starts the check for the mode. RunWorkerAsync throws if the worker is
                        // still busy, so this branch must not be re-entered while a check is
                        // running.
                        UpdateCheckWorker.RunWorkerAsync();
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                    if (m_ComponentList == null)
                    {
                        // Built once from the application's local XML and the custom name; later
                        // visits reuse the cached list.
                        ObjUpdateManager.CollectComponentsDetailsForAddRemove(m_pMainApp.CreateApplicationLocalXml(), ref m_ComponentList, CustomCompName);
                    }
                    double ddCompSize = 0;
                    bool IsCustomCompExist = false;
                    for (int iCompCount = 0; iCompCount < m_ComponentList.Count; iCompCount++)
                    {
                        // Matching ignores case and stops at the first match, so ddCompSize ends
                        // as that one component's size, for example 12.5 when the match lists Size
                        // 12.5.
                        if (CustomCompName.ToLower() == ((UpdateManager.CompoententsList)m_ComponentList[iCompCount]).ComponentName.ToLower())
                        {
                            UpdateManager.CompoententsList list = ((UpdateManager.CompoententsList)m_ComponentList[iCompCount]);
                            ddCompSize = ddCompSize + list.Size;
                            IsCustomCompExist = true;
                            break;
                        }
                    }
                    // An unknown name shows a failure message on the latest tab and clears the
                    // custom component arguments.
                    if (IsCustomCompExist == false)
                    {
                        m_bIsShowNext = false;
                        String UpdateMessageStr = "Installation failed. Requested component '" + CustomCompName + "' does not exist.";
                        SetUpdateLatestText(UpdateMessageStr);
                        // This nested tab change runs its handler for the latest tab at once; the
                        // rest of this case still runs afterwards.
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE];
                        ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                    }
                    else
                    {
                        // Shows the size and time first, then gathers the dependents and refreshes
                        // the component list.
                        SetFileSizeAndTime(ddCompSize);
                        GetCustomComponentWithDependentsDetails();
                        UpdateAddRemoveComplist();
                        this.drarinixButtonNext.Show();
                        this.drarinixButtonNext.Enabled = true;
                        this.drarinixButtonNext.Text = "Next >>";
                        this.drarinixButtonNext.AcceptsFocus = true;
                        this.drarinixButtonNext.Focus();
                        this.drarinixButtonFinish.Text = "Close";
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                    double dataSize = 0;
                    // Sums the size of every listed update; entries of 2.5 and 1.5 give a dataSize
                    // of 4.
                    for (int i = 0; i < m_UpdateList.Count; i++)
                    {
                        SUpdateDetails sUpdateDetails = (SUpdateDetails)m_UpdateList[i];
                        dataSize = dataSize + sUpdateDetails.m_dSize;
                    }
                    SetFileSizeAndTime(dataSize);
                    this.drarinixButtonNext.Show();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonNext.AcceptsFocus = true;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Text = "Cancel";

                    String sUpdateContinueText = "(You can continue working with ";
                    sUpdateContinueText += productName;
                    sUpdateContinueText += " while download is in progress)";
                    // The continue hint names the product read in the constructor.
                    SetUpdateAvailableContinueText(sUpdateContinueText);
                    break;
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                    if (m_bIsShowNext)
                    {
                        this.drarinixButtonNext.Show();
                    }
                    else
                    {
                        this.drarinixButtonNext.Hide();
                    }
                    this.drarinixButtonFinish.Show();
                    this.drarinixButtonFinish.Enabled = true;                    
                    this.AcceptButton = this.drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    this.drarinixButtonFinish.Text = "Close";
                    // Cleared after use, so a later visit to this tab hides Next unless the flag
                    // is set again.
                    m_bIsShowNext = false;
                    break;
                // These three tabs end the wizard, so only a focused Close is offered.
                case UPDATE_TABINDEX.UPDATE_PREREQUISITE:
                case UPDATE_TABINDEX.UPDATE_SESSON_ERROR:
                case UPDATE_TABINDEX.UPDATE_ADMIN_RIGHTS_REQUIRED:
                    this.drarinixButtonNext.Hide();
                    this.drarinixButtonFinish.Show();
                    this.drarinixButtonFinish.Enabled = true;
                    this.AcceptButton = this.drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                    this.AcceptButton = this.drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                    // Refreshes the component list each time this tab is shown.
                    UpdateAddRemoveComplist();
                    break;
                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                    // An online major-update notice lets the user go on with Next; offline it only
                    // offers Close.
                    if (IsOfflineUpdate == false)
                    {
                        this.drarinixButtonNext.Show();
                        this.drarinixButtonNext.Enabled = true;
                        this.drarinixButtonNext.Text = "Next >>";
                        this.drarinixButtonNext.AcceptsFocus = true;
                        this.drarinixButtonNext.Focus();
                        this.drarinixButtonFinish.Show();
                        this.drarinixButtonFinish.Enabled = true;
                        this.drarinixButtonFinish.Text = "Cancel";
                    }
                    else
                    {
                        this.drarinixButtonNext.Hide();
                      
                        this.drarinixButtonFinish.Show();                        
                        this.drarinixButtonFinish.AcceptsFocus = true;
                        this.drarinixButtonFinish.Focus();
                        this.drarinixButtonFinish.Enabled = true;
                        this.drarinixButtonFinish.Text = "Close";
                    }
                    break;
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonFinish.Show();

                    // Administrators get OK and Cancel; anyone else gets only Close.
                    if (IsUserAdmin())
                    {
                        this.drarinixButtonFinish.Text = "Cancel";
                        this.drarinixButtonNext.Text = "OK";
                        this.drarinixButtonNext.Show();
                        this.drarinixButtonNext.AcceptsFocus = true;
                        this.drarinixNonAdminLbl.Hide();
                    }
                    else
                    {
                        // Outside Windows XP, a non-administrator is sent to a separate tab, which
                        // re-enters this handler.
                        if (!IsOpSysWinXP())
                        {
                            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[12];//show window to launch non admin.
                            this.drarinixButtonFinish.Text = "Close";
                            this.drarinixButtonFinish.AcceptsFocus = true;
                            this.drarinixButtonNext.Hide();
                            this.drarinixAdminLinkLabel.Hide();
                        }
                        else
                        {
                            this.drarinixButtonFinish.Text = "Close";
                            this.drarinixButtonFinish.AcceptsFocus = true;
                            this.drarinixButtonNext.Hide();
                            this.drarinixAdminLinkLabel.Hide();
                            // This inner break leaves the switch, just like the outer break below.
                            break;
                        }
                    }
                    break;
            }
            // Read after the switch because a branch may have moved SelectedTab away from the tab
            // this call began with.
            m_CurrentTabIndex = (UPDATE_TABINDEX)this.drarinixTabControl1.SelectedTab.Index;
        }

        private void DRARINIXUpdateWizard_Load(object sender, System.EventArgs e)
        {
            // Selecting the starting tab lets the tab-changed handler set the buttons, and from
            // the connection tab it starts the check.
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[(int)m_InitialTabIndex];
        }

        /// <summary>
        /// Windows Installer entry points. MsiSetInternalUI sets the installer UI level for this
        /// process and returns the previous level.
        /// </summary>
        [DllImport("msi.dll")]
        private static extern uint MsiSetInternalUI(Int32 uiLevel, IntPtr window);

        /// <summary>
        /// Opens an installer package by path or product and returns a handle that MsiCloseHandle
        /// must release.
        /// </summary>
        [DllImport("msi.dll")]
        private static extern int MsiOpenPackage(string szProduct, out IntPtr hPackage);

        /// <summary>
        /// Reads a named property into the buffer; the length is passed in as the buffer size and
        /// returned as the value length.
        /// </summary>
        [DllImport("msi.dll")]
        private extern static int MsiGetProperty(IntPtr hProduct, string szName, [Out] StringBuilder szValueBuf, ref int pchValueBuf);

        /// <summary>
        /// Opens an installed product by its product code and returns a handle for MsiGetProperty.
        /// </summary>
        [DllImport("msi.dll")]
        private static extern int MsiOpenProduct(string szProduct, out IntPtr hProduct);

        /// <summary>
        /// Releases any handle returned by the open calls above.
        /// </summary>
        [DllImport("msi.dll")]
        private static extern uint MsiCloseHandle(IntPtr handle);  
    }
}
