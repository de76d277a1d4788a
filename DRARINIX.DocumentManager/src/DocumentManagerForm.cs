/*
 * A WinForms MDI host that keeps a dictionary of open IDocument forms and keeps the Infragistics
 * ribbon tools, tab manager and tray menu in step with the open documents and the license type.
 * AddDocument registers a shown document and hooks its Closed event, which leads to DocumentClose,
 * where toolbar state is restored and the entry is removed. UpdateClick checks the license, then
 * reads the installer XML to choose which update wizard tab to open. Many members cast m_pMainApp
 * to ApplicationBase with "as" and call it directly, so the application object passed to the
 * constructor must be an ApplicationBase.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Permissions;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using DRARINIX.DRARINIXControls;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DocumentManager;
using DRARINIXInstall;
using Infragistics.Win.UltraWinToolbars;
using System.Threading;
using System.Reflection;
using System.Runtime.Remoting;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Main document manager form.
    /// </summary>
    internal partial class DocumentManagerForm : Form
    {

        #region GLOBAL VARIABLES

        private bool bFullScreenMode = false;

        private FullScreenParams fullScreenObj;
        private bool wndMaxPosition;
        private bool useWndPosition;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitEnSuiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolSeparator;
        private System.Windows.Forms.ToolStripMenuItem maximizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogoffToolStripMenuItem;
        internal DRARINIX.DRARINIXControls.DRARINIXControlPane drarinixControlPane1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _DocumentManagerFormAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DocumentManagerFormUnpinnedTabAreaRight;
        private DRARINIX.DRARINIXControls.DRARINIXExplorerBar m_ExplorerBar;
        private DRARINIX.DRARINIXControls.DRARINIXFileOrganizer m_FileOrganizer;
        private DRARINIX.DRARINIXControls.DRARINIXAdvertisement m_Advertisement;
        /// <summary>
        /// Holds the open documents, each mapped to its DOCUMENTTYPE cast to short. AddDocument
        /// adds a document only after ShowDocument succeeds, DocumentClose removes it, and
        /// CloseAllDocuments clears the dictionary and then sets this field to null.
        /// </summary>
        private System.Collections.Generic.Dictionary<DRARINIX.EnSuiteUIUtility.IDocument, short> m_aDocumentList;
        /// <summary>
        /// Read only in DocumentClose when the last document closes: if it is an IFormatDocument,
        /// the document-specific ribbon tools are removed and this field is cleared.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.IDocument m_OldDocument;
        private DRARINIX.EnSuiteUIUtility.IAppInterface m_pMainApp;
        private DRARINIX.EnSuiteUIUtility.IsessionAppInterface m_pAppSess;
        internal System.Collections.ArrayList m_SettingsUIInterfaces;
        private DRARINIX.EnSuiteUIUtility.ESCADFileFormatInfo m_pCADFileFormat;
        private System.Windows.Forms.Panel mLicensePanel;
        private DRARINIX.DRARINIXControls.DRARINIXButton loginBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Starts as the designer's manager, and AddMenuBarItems replaces it with the caller's
        /// manager. Every toolbar lookup by name in this form goes through whichever manager is
        /// current.
        /// </summary>
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentManagerForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList docMgrImageList;
        private DRARINIX.DRARINIXControls.DRARINIXComboBox HowDoIComboBox;
        private System.Collections.Generic.Dictionary<string, string> KeyWordList;


        /// <summary>
        /// Constructor of main form.
        /// </summary>
        /// <param name="mainApp">mainApp interface,which holds access to application.</param>
        /// <param name="AppSess">AppSess interface,which holds access to session application.</param>
        public DocumentManagerForm(IAppInterface mainApp, IsessionAppInterface AppSess)
        {
            // The interfaces are stored first because SetApplicationTheme, InitApplicationSettings
            // and the title lookup below all use m_pMainApp.
            m_pMainApp = mainApp;
            m_pAppSess = AppSess;

            InitializeComponent();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentManagerForm_KeyDown);

            // The theme is applied once at construction. A ThemeName outside the three handled
            // cases leaves the designer look unchanged.
            ThemeName EThemeName = mainApp.GetApplicationThemeName();
            SetApplicationTheme(EThemeName);

            // GetCallingAssembly returns the assembly of the code that called this constructor, so
            // both assemblies go to the security check before any tab or settings setup runs.
            Assembly thisAssem = Assembly.GetExecutingAssembly();
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            GeneralUtility.DRARINIXSecurityCheck(thisAssem, callingAssembly);

            // AllowMaximize is turned off, and TabDisplaying is hooked so that each newly
            // displayed tab can be moved to its own group or lose its close button.
            ultraTabbedMdiManager1.AllowMaximize = false;
            ultraTabbedMdiManager1.TabDisplaying += ultraTabbedMdiManager1_TabDisplaying;
            // The dictionary is created before InitApplicationSettings and LoadPosition run, so
            // any document work they start finds an empty list rather than null.
            m_aDocumentList = new Dictionary<IDocument, short>();

            string s = m_pMainApp.GetApplicationTitle();

            // When the application gives no title, the form keeps the Text that was set in the
            // designer.
            if (s != null)
            {
                Text = s;
            }

            InitApplicationSettings();

            this.FormClosing += new FormClosingEventHandler(DocumentManagerForm_FormClosing);

            // ApplicationExit is a static event, so this handler is reached through Application
            // for as long as the process runs, separate from this form's FormClosing.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

            // The Office 2007 UI compatibility mode is switched off if the designer left it on,
            // before LoadPosition restores toolbar layout.
            if (m_toolbarsManager.Office2007UICompatibility)
            {
                m_toolbarsManager.Office2007UICompatibility = false;
            }
            // Restore Tool bar position and visibility

            LoadPosition();
        }

        #region ApplicationTheme


        /// <summary>
        /// Method to set Applciation theme
        /// </summary>
        /// <param name="EThemeName">ThemeName enumerator</param>
        public void SetApplicationTheme(ThemeName EThemeName)
        {
            // Only the three EnSuite theme values change the look. Any other value falls to the
            // empty default case.
            switch (EThemeName)
            {
                case ThemeName.EnSuiteBlack:
                    {
                        SetBlackTheme();
                        break;
                    }
                case ThemeName.EnSuiteBlue:
                    {
                        SetBlueTheme();
                        break;
                    }
                case ThemeName.EnSuiteSilver:
                    {
                        SetSilverTheme();
                        break;
                    }
                default:
                    {

                        break;
                    }
            }
        }

        #endregion ApplicationTheme

        /// <summary>
        /// To check whether the present application is a demo version or full
        /// version..
        /// </summary>
        /// <returns>bool-true for a demo version and false for full version.</returns>
        internal bool IsDemoVersion()
        {
            // Always returns false, so the demo-only branch in InitializeUI, which disables Batch
            // Conversion, is never taken.
            return false;
        }


        /// <summary>
        /// To check whether the present application support licensing options
        /// change for user.
        /// </summary>
        /// <returns>bool-true If the application supports licensing change otherwise false.</returns>
        public bool IsLicenseChangeOptionsSupported()
        {
            // Needs m_pMainApp to be an ApplicationBase, since app is used without a null check.
            ApplicationBase app = m_pMainApp as ApplicationBase;
            return app.IsRequiredToShowLicSettingsTab();
        }

        /// <summary>
        /// Returns the image list of the document manager form.
        /// </summary>
        /// <returns>imageList from the resource file.</returns>
        public ImageList GetDocumentMgrImageList()
        {
            // Returns the designer image list, or null when there is none. The branch returns the
            // same value either way.
            if (docMgrImageList != null)
            {
                return docMgrImageList;
            }
            return null;
        }

        void ultraTabbedMdiManager1_TabDisplaying(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            // The test reads the form of the active tab, not e.Tab, so the displaying tab is moved
            // to a new group only when the currently active document asks for ShowInNewTab.
            if (this.ultraTabbedMdiManager1.ActiveTab != null)
            {
                IDocument doc = this.ultraTabbedMdiManager1.ActiveTab.Form as IDocument;
                if (doc != null)
                {
                    if (doc.ShowInNewTab == true)
                    {
                        // The displaying tab gets a new tab group placed after its current group,
                        // with the groups split vertically.
                        ultraTabbedMdiManager1.MoveToNewGroup(e.Tab, e.Tab.TabGroup,
                                Infragistics.Win.RelativePosition.After, System.Windows.Forms.Orientation.Vertical);
                    }
                    // Under session licensing, a STARTUP document has its MDI tab close button
                    // disabled, so the user cannot close the start page from its tab.
                    if ((doc.GetDocumentType() == DOCUMENTTYPE.STARTUP) && (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.SESSIONLICENSING)
                    {
                        EnableMdiTabCloseButton(doc, Infragistics.Win.DefaultableBoolean.False);
                    }
                }
            }
        }

        /// <summary>
        /// Call base class to paint the graphics on the form.
        /// </summary>
        /// <param name="e">PaintEventArgs parameter used to access graphics methods.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e); // Call base class to paint itself
        }

        /// <summary>
        /// Function to close alldocmuments.
        /// </summary>
        private void CloseAllDocuments()
        {
            // Each document is closed through DocumentClose, so its toolbar and license
            // bookkeeping runs the same way as for a single close.
            int iSize = m_aDocumentList.Count;

            if (iSize > 0)
            {
                IDocument[] documentArray = new IDocument[iSize];

                // The keys are copied into an array first because DocumentClose removes entries
                // from m_aDocumentList. Removing during a foreach over Keys would throw
                // InvalidOperationException.
                m_aDocumentList.Keys.CopyTo(documentArray, 0);

                for (int i = 0; i < iSize; i++)
                {
                    DocumentClose(documentArray[i]);
                }
                m_aDocumentList.Clear();
            }
            // After this the field is null. AddDocument and GetDocumentsList both dereference it,
            // so this method only fits the shutdown path.
            m_aDocumentList = null;

            UpdateMenuItems();
        }

        private bool DocumentClose(IDocument dd)
        {
            // A null document throws at once. Document_Closed passes "sender as IDocument", so a
            // closed form that is not an IDocument reaches this throw.
            if (dd == null)
            {
                throw (new Exception("Empty document not expected in DocumentClose function"));
            }
            // The presence check lets this method run both for registered documents and for ones
            // AddDocument rejected before adding, such as when ShowDocument returned false.
            if (m_aDocumentList.ContainsKey(dd))
            {
                m_aDocumentList.Remove(dd);
            }
            // Closing an update document turns the two update tools back on. AddDocument turned
            // them off when that document was added.
            if (DOCUMENTTYPE.UPDATE == dd.GetDocumentType())
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", true);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Add/Remove Components", true);
            }

            // Under session licensing, closing any 2D or 3D CAD document writes the CAD file count
            // to the database so that the count follows the open documents.
            if ((DOCUMENTTYPE.CAD3D == dd.GetDocumentType() || DOCUMENTTYPE.CAD2D == dd.GetDocumentType()) && (m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.SESSIONLICENSING)
            {
                WriteCADFileCountInfoToDataBase();
            }


            // Closing a web document hides the Home tab's Navigate group, which InitializeUI also
            // hides by default.
            IWebDocument webDocument = dd as IWebDocument;

            if (null != webDocument)
            {
                if (this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Exists("Navigate"))
                {
                    this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;
                }
            }
            IFormatDocument orgFormatDoc;
            // The cleanup below runs only when the closing document was the last one in the list.
            // Example: with two documents open, closing one leaves Count at 1 and this block is
            // skipped.
            if (m_aDocumentList.Count == 0)
            {
                ultraTabbedMdiManager1.TabClosed += ultraTabbedMdiManager1_TabClosed;

                orgFormatDoc = m_OldDocument as IFormatDocument;

                if (null != orgFormatDoc)
                {
                    // When a Tools ribbon tab exists, the document toolbars are removed from the
                    // manager. Otherwise the document tools placed on the Home tab are removed. In
                    // both cases Home becomes the selected tab.
                    if (this.m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                    {
                        RemoveToolBarsFromManager();
                    }
                    else
                    {
                        RemoveDocBasedToolsFromHomeTab();
                    }

                    m_toolbarsManager.Ribbon.SelectedTab = this.m_toolbarsManager.Ribbon.Tabs["Home"];
                    m_OldDocument = null;
                }

            }

            // ClearDocumentProperties runs for every close, registered or not, after the list and
            // toolbar updates.
            dd.ClearDocumentProperties();

            Form form = dd as Form;
            // Only forms have TextChanged unhooked. The method returns true on every path that
            // does not throw.
            if (form != null) form.TextChanged -= TabFormTextChanged;
            return true;
        }

        /// <summary>
        /// Method to check WindowsInstaller Version
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckWindowsInstallerVersionCompatible()
        {
            // Looks for msiexec.exe in the system folder. If it is missing, the method falls
            // through and returns false.
            string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec.exe");
            if (File.Exists(filename))
            {
                FileVersionInfo msiFileVersionInfo;
                try
                {
                    msiFileVersionInfo = FileVersionInfo.GetVersionInfo(filename);
                }
                catch
                {
                    // A failure to read version info counts as incompatible, not as an error.
                    return false;
                }
                // Accepts Windows Installer 3.1 build 4000 or later. Example: 4.5 passes the first
                // test, 3.2 the second, 3.1.4000 the third. 3.1.3999 and 3.0 return false.
                if (msiFileVersionInfo.ProductMajorPart > 3)
                {
                    return true;
                }
                else if (msiFileVersionInfo.ProductMajorPart == 3 &&
                    msiFileVersionInfo.ProductMinorPart > 1)
                {
                    return true;
                }
                else if (msiFileVersionInfo.ProductMajorPart == 3 &&
                    msiFileVersionInfo.ProductMinorPart == 1 && 
                    msiFileVersionInfo.ProductBuildPart >= 4000)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Method to deletes the given file
        /// </summary>
        /// <param name="sFileName">complete path with filename</param>
        private void FileDelete(string sFileName)
        {
            // A missing file is a no-op, and any exception from File.Delete is swallowed, so
            // callers cannot tell whether the delete succeeded.
            if (File.Exists(sFileName))
            {
                try
                {
                    File.Delete(sFileName);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Method to check whether installation can continue or not.
        /// </summary>
        /// <param name="sFileName">complete path with filename</param>
        /// <returns>bool</returns>
        private bool IsInstallProceed(string sFileName)
        {
            // A missing file or a missing DRARINIX_InstallProceed node both return true. Only a
            // node whose text is not exactly "Yes" returns false. Load exceptions are not caught
            // here.
            if (File.Exists(sFileName))
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, XmlDocument does not resolve external resources such as
                // DTDs or entities while loading.
                doc.XmlResolver = null;
                doc.Load(sFileName);
                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    XmlNode nNode = root.SelectSingleNode("DRARINIX_InstallProceed");
                    if (nNode != null)
                    {
                        // For "Yes" the document is saved back to the same path before returning
                        // true. The comparison is exact and case-sensitive, so "yes" returns
                        // false.
                        if (nNode.InnerText == "Yes")
                        {
                            doc.Save(sFileName);
                            return true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Method to start update
        /// </summary>
        /// <param name="UpdateOption">update or innerupdate</param>
        internal void UpdateClick(int UpdateOption)
        {
            // licenseType is read once here and not re-read after SetLicenseTypeSelected. The
            // messages below compare against this first value, so when it was UNKNOWN neither
            // message is shown and the update continues.
            GeneralSettings.LicenseType licenseType = m_pMainApp.GetApplicationLicensing();
            if (licenseType == GeneralSettings.LicenseType.UNKNOWN)
            {
                (m_pMainApp as ApplicationBase).SetLicenseTypeSelected();
                UpdateLicenseTypeMenus();
            }
            // Session licensing skips the license status check entirely. For other types, the
            // check runs only when a license check object exists.
            if (m_pMainApp.GetApplicationLicensing() != GeneralSettings.LicenseType.SESSIONLICENSING)
            {
                if (ApplicationBase.GetLicenseCheckObject() != null)
                {
                    if (!ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus())
                    {
                        // A failed check stops the update with an error message only for
                        // node-locked and network-locked licenses. Other types go on to the
                        // installer steps.
                        if (licenseType == GeneralSettings.LicenseType.NODELOCKED)
                        {
                            string sMsg = "Valid license is not available. Update cannot proceed without valid license." + "Click \"Configure->License->Install\" menu for more details.";
                            GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), "Notify Error", sMsg);
                            return;
                        }
                        else if (licenseType == GeneralSettings.LicenseType.NETWORKLOCKED)
                        {
                            string sMsg = "You are not logged in right now. Update cannot proceed until you login. Click \"Login\" menu to login.";
                            GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), "Notify Error", sMsg);
                            return;
                        }
                    }
                }
            }

            string sXmlFile = "";

            string sUninstallerFile = (m_pMainApp as ApplicationBase).GetUninstallerXMLFile();

            DRARINIXUpdateWizard pUpdateWizard;

            // An older Windows Installer opens the wizard on the prerequisite tab, and the method
            // returns without looking at any resume state.
            if (!CheckWindowsInstallerVersionCompatible())
            {
                sXmlFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

                pUpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_PREREQUISITE, UPDATE_TYPE.MANUAL_UPDATE, UpdateOption, sXmlFile, sUninstallerFile);
                pUpdateWizard.ShowDialog(this);
                return;
            }

            // A resume check follows: if the installer XML still has an InstallProceed node, one
            // of the resume wizards opens and the method returns before the manual path below.
            sXmlFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
            if (File.Exists(sXmlFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(sXmlFile);
                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    // A DRARINIX_InstallProceed node left in the installer XML marks an update
                    // that did not finish. Its presence picks the resume path, and its text only
                    // chooses the tab. With "Yes", or with option 1, the wizard opens on the
                    // session error tab. With anything else it opens on the resume tab.
                    XmlNode nNode = root.SelectSingleNode("DRARINIX_InstallProceed");
                    if (nNode != null)
                    {
                        if (nNode.InnerText == "Yes")
                        {
                            pUpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_SESSON_ERROR, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sXmlFile, sUninstallerFile);
                            pUpdateWizard.ShowDialog(this);
                            return;
                        }
                        else if (UpdateOption == 1)
                        {
                            pUpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_SESSON_ERROR, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sXmlFile, sUninstallerFile);
                            pUpdateWizard.ShowDialog(this);
                            return;
                        }
                        else
                        {
                            pUpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_RESUME, UPDATE_TYPE.RESUME_UPDATE, UpdateOption, sXmlFile, sUninstallerFile);
                            pUpdateWizard.ShowDialog(this);
                            return;
                        }
                    }
                }
            }
            // Option 1 uses the add-installer XML instead, and deletes both it and the uninstaller
            // XML first, so the wizard starts without leftover files from an earlier run.
            if (UpdateOption == 1)
            {
                sXmlFile = (m_pMainApp as ApplicationBase).GetAddInstallerXMLFile();

                FileDelete(sXmlFile);
                FileDelete(sUninstallerFile);
            }
            pUpdateWizard = new DRARINIXUpdateWizard(m_pMainApp, UPDATE_TABINDEX.UPDATE_MANUAL, UPDATE_TYPE.MANUAL_UPDATE, UpdateOption, sXmlFile, sUninstallerFile);
            // Only the manual-update wizard reports menu changes back. The prerequisite and resume
            // wizards are shown without this handler.
            pUpdateWizard.ChangeMenuStatus += new DRARINIXUpdateWizard.ChangeUpdateMenuItemStatus(UpdateWizard_ChangeMenuStatus);
            pUpdateWizard.ShowDialog(this);
        }

        private void UpdateWizard_ChangeMenuStatus(String menuName, bool bMenuStatus)
        {
            // Forwards the wizard's menu name and enabled state to ChangeUpdateMenuItemStatus.
            ChangeUpdateMenuItemStatus(menuName, bMenuStatus);
        }

        /// <summary>
        /// Function to add a document into the dictionary contatining list of documents
        /// opened.
        /// </summary>
        /// <param name="pDoc">IDocument.</param>
        public void AddDocument(IDocument pDoc)
        {
            (pDoc as Form).Closed += Document_Closed;
            (pDoc as Form).FormClosing += pDoc.FormClosingMethod;
            // The Closed and FormClosing hooks above are attached before ShowDocument, so even a
            // document that fails to show routes its later close through Document_Closed. The
            // document's own FormClosingMethod handles its closing.
            bool bAdd = pDoc.ShowDocument();
            if (bAdd == true)
            {
                // Dictionary.Add throws ArgumentException if the same document is added twice.
                m_aDocumentList.Add(pDoc, (short)pDoc.GetDocumentType());
            }
            else
            {
                // A document that refuses to show is never registered. DocumentClose still runs
                // its toolbar and property cleanup for it.
                DocumentClose(pDoc);
            }

            if (DOCUMENTTYPE.UPDATE == pDoc.GetDocumentType())
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Update Software", false);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Add/Remove Components", false);
            }
            if (DOCUMENTTYPE.STARTUP == pDoc.GetDocumentType())
            {
                Infragistics.Win.UltraWinTabbedMdi.MdiTab tab = ultraTabbedMdiManager1.ActiveTab;

                if (tab != null)
                {
                    // The start page's tab is moved to index 0 of its tab group so that it sits
                    // first.
                    ultraTabbedMdiManager1.MoveToGroup(tab, tab.TabGroup, 0);
                }
                int iDocuments = m_aDocumentList.Keys.Count;

                if (iDocuments > 1)
                {
                    // When more than one document is open, focus moves from the start page to the
                    // key at position Count-2 of GetDocumentsList. Example: with three documents,
                    // index 1 is activated.
                    IDocument pIDocument = (IDocument)GetDocumentsList()[iDocuments - 2];
                    SetActiveDocument(pIDocument);
                }
            }
        }

        private void Document_Closed(object sender, EventArgs e)
        {
            // Reached through the Closed hook added in AddDocument. The sender must be an
            // IDocument, or DocumentClose throws.
            IDocument dd = sender as IDocument;
            DocumentClose(dd);
        }

        /// <summary>
        /// Function to make the given document as active document.
        /// </summary>
        /// <param name="pDoc">IDocument</param>
        public void DocumentActivate(IDocument pDoc)
        {
            // Same as SetActiveDocument, so the same preconditions apply.
            SetActiveDocument(pDoc);
        }

        /// <summary>
        /// Function to initialize menu items.
        /// </summary>
        /// <param name="toolbarsManager"></param>           
        public void AddMenuBarItems(UltraToolbarsManager toolbarsManager)
        {
            // InitializeUI looks up the About tool and the Configure and Home ribbon tabs by name,
            // so the ribbon group has to be added to this new manager before InitializeUI runs.
            m_toolbarsManager = toolbarsManager;
            AddApplicationRibbonGrouptoToolbarManager();

            InitializeUI();

        }

        /// <summary>
        /// Get the toolbars manager reference of the form.
        /// </summary>
        /// <returns>UltraToolbarsManager reference</returns>
        public UltraToolbarsManager GetToolBarManager()
        {
            return m_toolbarsManager;
        }

        /// <summary>
        /// Method to Update License Type Menus
        /// </summary>
        public void UpdateLicenseTypeMenus()
        {
            // Each license type shows its own set of license tools. Tools not named in a case keep
            // their current visibility, and any other type changes none of them.
            GeneralSettings.LicenseType licenseType = (m_pMainApp as ApplicationBase).GetApplicationLicensing();
            string borrowLicenseType = (m_pMainApp as ApplicationBase).GetBorrowLicenseType();
            switch (licenseType)
            {
                case GeneralSettings.LicenseType.UNKNOWN:
                    {
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        break;
                    }
                case GeneralSettings.LicenseType.NODELOCKED:
                    {
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Info", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "User Information", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", true);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        break;
                    }
                case GeneralSettings.LicenseType.NETWORKLOCKED:
                    {
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "User Information", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", false);
                        ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Manage Users", true);
                        m_toolbarsManager.Tools["Manage Users"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Manage_Users;

                        // Work Offline is shown for network licenses only when the borrow license
                        // type string is exactly "1".
                        if (borrowLicenseType == "1")
                        {
                            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", true);
                        }
                        else
                        {
                            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Work Offline", false);
                        }
                        break;
                    }
                default:
                    break;
            }
            // Runs for every license type, including ones the switch did not handle.
            UpdateLicenseCheckTools();
        }

        /// <summary>
        /// Function which establishes the context menu on the system tray icon.
        /// </summary> 
        public ContextMenuStrip GetTrayContextMenu()
        {
            return contextMenuStrip1;
        }

        /// <summary>
        /// Function to add the context menu of the system tray
        /// </summary>        
        public void AddTrayContextMenu(ContextMenuStrip contextMenu)
        {
            // A null menu falls back to the form's own tray menu. In both cases the three items
            // are inserted at positions 3 to 5.
            if (contextMenu != null)
            {
                notifyIcon1.ContextMenuStrip = contextMenu;
            }
            else
                notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;

            // Insert needs the menu to already hold at least three items, or it throws
            // ArgumentOutOfRangeException.
            this.notifyIcon1.ContextMenuStrip.Items.Insert(3, toolSeparator);
            this.notifyIcon1.ContextMenuStrip.Items.Insert(4, LoginToolStripMenuItem);
            this.notifyIcon1.ContextMenuStrip.Items.Insert(5, LogoffToolStripMenuItem);

        }

        /// <summary>
        /// The tray Login item asks the application to enable its license.
        /// </summary>
        private void LoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (m_pMainApp as ApplicationBase).EnableLicense();
        }

        private void LogoffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tray Logoff item ends the session license through SessionLicenseLogoff.
            SessionLicenseLogoff();
        }

        /// <summary>
        /// Initializes the UI of the document manager 
        /// </summary>
        private void InitializeUI()
        {
            // The manager is docked into this form and ToolbarModified is hooked before any tool
            // states are changed below.
            this.m_toolbarsManager.DockWithinContainer = this;
            m_toolbarsManager.ToolbarModified += toolbarsManager_ToolbarModified;
            GeneralSettings.LicenseType licenseType = (m_pMainApp as ApplicationBase).GetApplicationLicensing();

            // When the CAD setting FlatModeToCameraToolBar is on, MDI tabs use the flat tab style.
            if (CADSettings.m_CADSettings.FlatModeToCameraToolBar)
                ultraTabbedMdiManager1.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Flat;

            // These tools start hidden. The license checks below and UpdateLicenseTypeMenus then
            // show the ones that fit the current license type.
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Session License", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Install", false);
            ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", false);

            // The About caption and the Options group caption both take the application name, so
            // the named tool, tab and group must exist or the indexers fail.
            m_toolbarsManager.Tools["About"].SharedProps.Caption = "&About " + m_pMainApp.GetApplicationName();
            this.m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["Options"].Caption = m_pMainApp.GetApplicationName();

            // hide the ediot document buttons by default
            if (this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups.Exists("Navigate"))
            {
                this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;
            }
            // For non-network licenses Move License is shown here. UpdateLicenseTypeMenus then
            // sets it again for node-locked and network-locked types.
            if (licenseType == GeneralSettings.LicenseType.NETWORKLOCKED)
            {
                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Session License", false);
            }
            else
            {
                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Move License", true);
            }
            if (IsDemoVersion())
            {
                if (m_toolbarsManager.Tools.Exists("Batch Conversion"))
                {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Batch Conversion", false);
                }
            }

            // The menu updates run last, after all the default visibility has been set, so their
            // results are not overwritten.
            UpdateLicenseTypeMenus();

            UpdateMenuItems();

            UpdateWindowMenuItem();


        }

        private void SetStartUpImage()
        {
            // Needs m_pMainApp to be an ApplicationBase. A null or missing path leaves the
            // background unchanged.
            ApplicationBase app = m_pMainApp as ApplicationBase;
            string strImagePath = app.GetStartUpImagePath();
            if (strImagePath != null && File.Exists(strImagePath))
            {
                // Image.FromFile keeps the file open until the image is disposed.
                this.BackgroundImage = Image.FromFile(strImagePath);
                this.BackgroundImageLayout = ImageLayout.Center;
            }
        }


        private void Tilehorizontal_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges the MDI child forms, and these three click handlers differ only
            // in the layout they pass.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void TileVertical_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void Cascade_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Function to get active document-A function to return the active document to 
        /// the applications.
        /// </summary>
        /// <returns>reference to active document.</returns>
        public IDocument GetActiveDocument()
        {
            // Returns null when there is no active MDI child or when the active child is not an
            // IDocument.
            return ActiveMdiChild as IDocument;
        }

        /// <summary>
        /// Activate the given document Form.
        /// </summary>
        /// <param name="pDoc">IDocument</param>
        public void SetActiveDocument(IDocument pDoc)
        {
            // The direct cast throws InvalidCastException if pDoc is not a Form. A null pDoc fails
            // at Activate.
            Form form = (Form)pDoc;

            form.Activate();
            ActivateMdiChild(form);
        }

        /// <summary>
        /// A common function to return the list of documents opened.
        /// </summary>
        /// <returns>List of documents opened in the workspace.</returns>
        public ArrayList GetDocumentsList()
        {
            // Returns a new ArrayList copied from the keys, so later opens and closes do not
            // change a list a caller already holds.
            ArrayList list = new ArrayList(m_aDocumentList.Keys);
            return list;
        }

        /// <summary>
        /// A common function to return the documents opened in workspace list as a dictionary.
        /// </summary>
        internal Dictionary<IDocument, short> GetDocumentsDictionary()
        {
            // Returns the live dictionary. Changes made through it skip the toolbar and license
            // bookkeeping in AddDocument and DocumentClose.
            return m_aDocumentList;
        }

        /// <summary>
        /// Function to display the whats new web page
        /// </summary>
        internal void DisplayWhatsNew()
        {
            // The dialog is shown only when a network is available and the user has not turned off
            // update highlights.
            bool IsNetworkAvaialable = NetworkInterface.GetIsNetworkAvailable();
            if (IsNetworkAvaialable)
            {
                if (GeneralSettings.CommonSettings.ShowUpdateHighlights == true)
                {
                    DisplayWhatsNewDialog(true);
                }
            }
        }

        internal void DisplayWhatsNewDialog(bool showDontShowDialogAgain)
        {
            // showDontShowDialogAgain controls both whether the checkbox is visible and whether
            // its value is saved afterwards.
            WhatsNew whatsNew = new WhatsNew();
            whatsNew.SetShowAgainCheckBoxVisibility(showDontShowDialogAgain);
            string whatsNewUrl = m_pMainApp.GetWhatIsNewUrl();
            // An empty or null URL means no dialog is shown and the setting is left as it was.
            if (!String.IsNullOrEmpty(whatsNewUrl))
            {
                whatsNew.SetUpdatedVersionWebBrowserURL(new Uri(whatsNewUrl));
                whatsNew.Display(this, "What's New", DRARINIXMessageWindow.DynaWindowButtons.OkButton,
                        DRARINIXMessageWindow.DynaWindowIcon.Information);
                // Example: the user ticks the checkbox, IsChecked is true, and
                // ShowUpdateHighlights becomes false, so DisplayWhatsNew skips the dialog next
                // time.
                if (showDontShowDialogAgain == true)
                {
                    GeneralSettings.CommonSettings.ShowUpdateHighlights = !whatsNew.IsChecked;
                }
            }
        }

        private bool CloseDRARINIXInstallOrApplication(string strPortValue)
        {

            DRARINIXRemoteInstallObject pRemoteObject = null;

            // Activator.GetObject returns a remoting proxy for the given URL. The installer
            // process is contacted only by the calls made through it.
            pRemoteObject = (DRARINIXRemoteInstallObject)Activator.GetObject(typeof(DRARINIXRemoteInstallObject), strPortValue);
            if (pRemoteObject != null)
            {
                // An idle installer is killed and the method returns false. A busy installer makes
                // the main application force-exit instead, and the method returns true.
                if (!pRemoteObject.IsInstallerBusy())
                {
                    pRemoteObject.KillInstaller();
                    return false;
                }
                else
                {
                    m_pMainApp.ForceExit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the license status and throws the appropriate message.
        /// </summary>
        internal void LicenseNotification()
        {
            // The current thread is set to the invariant culture with user overrides off, and it
            // stays that way after this method returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("", false);
            try
            {
                // Any exception from authentication is caught and discarded, so callers continue
                // whether or not the check succeeded.
                ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(4);
            }
            catch (Exception)
            {


            }
        }


    }

}
