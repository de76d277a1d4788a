/*
 * Plugs an application into the shared ApplicationBase host. The constructor wires ribbon tool
 * clicks to the form returned by GetApplicationUI. AddApplicationUI arranges the quick access
 * toolbar, the Home tab and the application menu, then fills the recent-files list.
 * UpdateRecentFileMenuList rebuilds that list from GeneralSettings.RecentFileList and is also
 * subscribed to that list's Restore event, so the menu is rebuilt whenever the event fires. The
 * explicit IAppInterface and IsessionAppInterface members each forward to the base member of the
 * same name, while a few public members return fixed values or do nothing.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DRARINIX.EnSuiteUIUtility;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.Express3D
{

    public sealed class Express3DClass : DRARINIX.DocumentManager.ApplicationBase, DRARINIX.EnSuiteUIUtility.IAppInterface, DRARINIX.EnSuiteUIUtility.IsessionAppInterface
    {
        #region IAppInterface Members

        public Express3DClass(object[] AppInfo)
            : base(AppInfo)
        {
            // The base constructor has already run with AppInfo by this point, so GetApplicationUI
            // can be asked for the form before any ribbon click is routed to it; the cast uses
            // "as", so a UI of another type yields null rather than an exception here.
            Express3DForm app = this.GetApplicationUI() as Express3DForm;
            // Tool clicks are subscribed only when the base class exposes a toolbars manager;
            // without one the form is left unwired.
            if (this.ApplicationMenu != null)
            {
                this.ApplicationMenu.ToolClick += new ToolClickEventHandler(app.ApplicationItems_ToolClick);
            }
        }
        /// <summary>
        /// Adds an Application's UI to an App.Frame.
        /// </summary>
        public void AddApplicationUI()
        {

            // Each call adds one more handler to Restore, so UpdateRecentFileMenuList runs again
            // whenever the shared recent-file list raises that event.
            DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList.Restore += UpdateRecentFileMenuList;
            // Each of these tools is added to both the quick access toolbar and its context menu,
            // but only if the toolbars manager already defines a tool with that key; absent names
            // are skipped.
            string[] newFileToolNames = { "Open", "FreeOpen", "Save As" };
            foreach (string strToolName in newFileToolNames)
            {
                if (this.ApplicationMenu.Tools.Exists(strToolName))
                {
                    this.ApplicationMenu.Ribbon.QuickAccessToolbar.ContextMenuTools.AddTool(strToolName);
                    this.ApplicationMenu.Ribbon.QuickAccessToolbar.Tools.AddTool(strToolName);
                }
            }
            // File Properties is made visible but starts disabled.
            ToolbarUtility.SetToolVisibleState(this.ApplicationMenu, "File Properties", true);
            ToolbarUtility.SetToolEnableState(this.ApplicationMenu, "File Properties", false);
            // Any exception thrown while indexing the Home tab, its Standard group or their tools
            // is caught and ignored, so the menu widths and tool placement below still run.
            try
            {
                // Export, Send and Print Document each become visible only if the Standard group
                // already holds that tool; none are added here.
                if (this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Export"))
                {
                    this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Export"].InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
                }
                if (this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Send"))
                {
                    this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Send"].InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
                }
                if (this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools.Exists("Print Document"))
                {
                    this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["Standard"].Tools["Print Document"].InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
                }
                if (this.ApplicationMenu.Ribbon.Tabs["Home"].Groups.Exists("EnSuite Utilities"))
                {
                    // Only the displayed caption changes; the group is still looked up by the key
                    // "EnSuite Utilities".
                    this.ApplicationMenu.Ribbon.Tabs["Home"].Groups["EnSuite Utilities"].Caption = "Utilities";
                }
            }
            catch
            {
            }


            // Caps the widths of the left (tools) and right areas of the ribbon application menu.
            this.ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaLeft.MaxWidth = 175;
            this.ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 225;
            // The order of this array is the order the found tools take at the top of the menu's
            // left area, because each one is inserted at the next index.
            string[] commonToolNames = { "Open", "FreeOpen", "Save", "Save As", 
                "Export", 
                "Send", 
                //Collapse tools logic: "Search" tool will be in last position of the collapsbile tools panel.
                "Search",
                "Print Document"
            };
            // The index advances only for tools that exist, so absent names leave no gaps: with
            // "FreeOpen" missing, "Open" goes to 0 and "Save" to 1; tools already in the left area
            // end up after this block.
            int iStartingIndex = 0;
            foreach (string strToolName in commonToolNames)
            {
                if (this.ApplicationMenu.Tools.Exists(strToolName))
                {
                    this.ApplicationMenu.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.InsertTool(iStartingIndex, strToolName);
                    iStartingIndex++;
                }
            }
            //Retrieve most recently used files and update ribbon UI
            UpdateRecentFileMenuList();
        }
        /// <summary>
        /// Adds most recently used file names in ribbon application UI
        /// </summary>
        private void UpdateRecentFileMenuList()
        {
            // Without a list tool keyed "MRUList" the method returns before changing anything.
            string MRUListName = "MRUList";
            ListTool mru = null;
            if (this.ApplicationMenu.Tools.Exists(MRUListName))
            {
                mru = (ListTool)this.ApplicationMenu.Tools[MRUListName];
            }
            if (mru == null)
            {
                return;
            }
            // Old entries are removed first so that repeated calls, from AddApplicationUI and from
            // each Restore event, rebuild the list rather than append duplicates.
            if (mru.ListToolItems != null)
            {
                mru.ListToolItems.Clear();
            }
            ArrayList recentList = DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList.ObtainRecentDocumentList();

            // A null list leaves the menu empty, since it was already cleared above.
            if (recentList == null)
            {
                return;
            }
            // At most 10 entries are shown; MaxItemsToDisplay is set to 10 even when fewer files
            // exist, and the loop bound is lowered to the real count, e.g. 4 files give 4 entries.
            int limit = 10;
            mru.MaxItemsToDisplay = limit;
            int recentListCount = recentList.Count;
            //iterate to lesser number between total list count and how many items should we display
            //because there might be instances where total list count is less than display limit.
            if (recentListCount < limit)
            {
                limit = recentListCount;
            }
            // Each entry uses the full path as its key and shows only the file name behind a
            // numbered access key.
            for (int fileCount = 0; fileCount < limit; fileCount++)
            {
                string filelocation = recentList[fileCount].ToString();
                int val = fileCount + 1;
                // Entries 1 to 9 get the ampersand before the whole number, e.g. entry 3 for
                // "C:\a\part.x" shows "&3 part.x".
                if (val <= 9)
                {
                    string iValue = val.ToString();
                    string filename = "&" + iValue + " " + Path.GetFileName(filelocation);
                    mru.ListToolItems.Insert(fileCount, filelocation, filename);
                }
                else
                {
                    // Because the limit is 10, only entry 10 reaches this branch: "10" becomes
                    // "1&0", so its access key is 0.
                    string iValue = val.ToString();
                    iValue = iValue.Insert(1, "&");
                    string filename = iValue + " " + Path.GetFileName(filelocation);
                    mru.ListToolItems.Insert(fileCount, filelocation, filename);
                }
            }
            recentList.Clear();
            recentList = null;
        }
        void IAppInterface.AddDocument(IDocument document)
        {
            base.AddDocument(document);
        }

        public void SetApplicationSettings()
        {
            //Do nothing here
        }

        /// <summary>
        /// The match is exact and case-sensitive: "xpress" gives Viewer, "Ex3DStarter" gives
        /// Creator, and any other value, null included, falls to CreatorEditor.
        /// </summary>
        public ApplicationCategory GetApplicationCategory()
        {
            switch (this.GetProductCategory())
            {
                case "xpress":
                    return ApplicationCategory.Viewer;
                case "Ex3DStarter":
                    return ApplicationCategory.Creator;
                default:
                    return ApplicationCategory.CreatorEditor;
            }
        }

        /// <summary>
        /// Returns null rather than a path.
        /// </summary>
        public string GetCommonSettingsFile()
        {
            return null;
        }

        /// <summary>
        /// Appends the build date unchanged: with an update URL "U" and build date "D" the result
        /// is "U?build=D".
        /// </summary>
        public string GetWhatIsNewUrl()
        {
            string urlvalue = this.GetUpdateListUrl();
            urlvalue += "?build=";
            urlvalue += this.GetApplicationBuildDate();
            return urlvalue;
        }

        /// <summary>
        /// Intentionally empty; no settings are refreshed here.
        /// </summary>
        public void UpdateSettings()
        {
        }

        string IAppInterface.GetApplicationMasterXmlUrlPath()
        {
            return base.GetApplicationMasterXmlUrlPath();
        }

        string IAppInterface.GetApplicationStateInfoXmlUrlPath()
        {
            return base.GetApplicationStateInfoXmlUrlPath();
        }

        string IAppInterface.GetApplicationLicenseUrlPath()
        {
            return base.GetApplicationLicenseUrlPath();
        }

        string IAppInterface.GetApplicationLogo()
        {
            return base.GetApplicationLogo();
        }

        string IAppInterface.GetApplicationIcon()
        {
            return base.GetApplicationIcon();
        }

        string IAppInterface.GetApplicationName()
        {
            return base.GetApplicationName();
        }

        string IAppInterface.GetApplicationTitle()
        {
            return base.GetApplicationTitle();
        }

        string IAppInterface.GetApplicationVersion()
        {
            string version = base.GetApplicationVersion();
            return version;
        }

        string IAppInterface.GetApplicationYearofRelease()
        {
            return base.GetApplicationYearofRelease();
        }

        DRARINIX.EnSuiteUIUtility.ThemeName IAppInterface.GetApplicationThemeName()
        {
            return base.GetApplicationThemeName();
        }

        string IAppInterface.ShowPreviewPane()
        {
            return base.ShowPreviewPane();
        }

        int IAppInterface.ViewFile(string[] filelocation, bool HideViewDoc, ArrayList ViewStates)
        {
            return base.ViewFile(filelocation, HideViewDoc, ViewStates);
        }

        DRARINIX.EnSuiteUIUtility.IDocument IAppInterface.CreateDocument(short iParam, object[] parameters)
        {
            return base.CreateDocument(iParam, parameters);
        }

        DRARINIX.EnSuiteUIUtility.IDocument IAppInterface.CreateDocument(DRARINIX.EnSuiteUIUtility.IFileFormatProcessor processor)
        {
            return base.CreateDocument(processor);
        }

        System.Collections.ArrayList IAppInterface.GetDocumentsList()
        {
            return base.GetDocumentsList();
        }

        void IAppInterface.SetActiveDocument(DRARINIX.EnSuiteUIUtility.IDocument doc)
        {
            base.SetActiveDocument(doc);
        }

        bool IAppInterface.IsDocumentOpened(string DocPath, ArrayList docInstances)
        {
            return base.IsDocumentOpened(DocPath, docInstances);
        }

        string IAppInterface.GetApplicationBuildDate()
        {
            return base.GetApplicationBuildDate();
        }

        string IAppInterface.GetApplicationHelpUrlPath()
        {
            return base.GetApplicationHelpUrlPath();
        }

        string IAppInterface.GetApplicationExtensions()
        {
            return base.GetApplicationExtensions();
        }

        System.Windows.Forms.ImageList IAppInterface.GetAppDocsImageList()
        {
            return base.GetAppDocsImageList();
        }

        System.Drawing.Image IAppInterface.GetAppImageFromResource(string resourceName)
        {
            return base.GetAppImageFromResource(resourceName);
        }

        System.Windows.Forms.ImageList IAppInterface.GetInfrastructureImageList()
        {
            return base.GetInfrastructureImageList();
        }

        FormClosingEventHandler IAppInterface.ApplicationExit
        {
            get { return base.ApplicationExit; }
        }

        EventHandler IAppInterface.NotifyAppOnDoubleClick
        {
            get { return base.NotifyAppOnDoubleClick; }
        }

        void IAppInterface.InfrastructureItemsToolClick(object sender, ToolClickEventArgs e)
        {
            base.InfrastructureItemsToolClick(sender, e);
        }

        void IAppInterface.ApplicationItemsToolClick(object sender, ToolClickEventArgs e)
        {
            base.ApplicationItemsToolClick(sender, e);
        }

        XmlDocument IAppInterface.GetApplicationExtnObject()
        {
            return base.GetApplicationExtnObject();
        }

        string IAppInterface.GetApplicationDocuments()
        {
            return base.GetApplicationDocuments();
        }

        void IAppInterface.ShowCustomSettingsUI(string helpFile, string[] headerNames, bool useCommonSettings)
        {
            base.ShowCustomSettingsUI(helpFile, headerNames, useCommonSettings);
        }

        UltraToolbarsManager IAppInterface.ApplicationMenu
        {
            get { return base.ApplicationMenu; }
        }

        APPLICATIONINVOCATION IAppInterface.AppInvokationMethod
        {
            get { return base.AppInvokationMethod; }
        }

        DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType IAppInterface.GetApplicationLicensing()
        {
            return base.GetApplicationLicensing();
        }

        string IAppInterface.GetApplicationSettingsFile()
        {
            return base.GetApplicationSettingsFile();
        }

        string IAppInterface.GetUpdateListUrl()
        {
            return base.GetUpdateListUrl();
        }
        bool IAppInterface.ValidateFile(string filename)
        {
            return base.ValidateFile(filename);
        }

        string IAppInterface.GetApplicationLicenseMoveUrlPath()
        {
            return base.GetApplicationLicenseMoveUrlPath();
        }

        string IAppInterface.GetApplicationFeaturesUrlPath()
        {
            return base.GetApplicationFeaturesUrlPath();
        }

        string IAppInterface.GetSupportUrlPath()
        {
            return base.GetSupportUrlPath();
        }
        string IAppInterface.GetCompanyNameSalesEmail()
        {
            return base.GetCompanyNameSalesEmail();
        }

        void IAppInterface.UpdateApplicationMenuItems()
        {
            base.UpdateApplicationMenuItems();
        }
        void IAppInterface.AddRecentlyusedToolstoToolbarManager(short rbonFile)
        {
            base.AddRecentlyusedToolstoToolbarManager(rbonFile);
        }

        void IAppInterface.ForceExit()
        {
            base.ForceExit();
        }

        XmlDocument IAppInterface.CreateApplicationLocalXml()
        {
            return base.CreateApplicationLocalXml();
        }

        /// <summary>
        /// The array is passed by ref, so the base call can hand the caller a different array.
        /// </summary>
        bool IAppInterface.GetKeyStrings(ref string[] sValue)
        {
            return base.GetKeyStrings(ref sValue);
        }

        bool IAppInterface.ClearKeyStrings()
        {
            return base.ClearKeyStrings();
        }

        bool IAppInterface.GetWorkOfflineStatus(int[] workValue)
        {
            return base.GetWorkOfflineStatus(workValue);
        }

        #region IsessionAppInterface Members

        void IsessionAppInterface.PostLoginAction(string userName)
        {
            base.PostLoginAction(userName);
        }

        void IsessionAppInterface.PostLogoffAction(string userName)
        {
            base.PostLogoffAction(userName);
        }

        bool IAppInterface.IsFullScreenMode
        {
            get
            {
                return base.IsFullScreenMode;
            }
        }

        /// <summary>
        /// Returns the same list instance unchanged, so searched files are not filtered for this
        /// application.
        /// </summary>
        public System.Collections.ArrayList FilterSearchFileList(System.Collections.ArrayList searchedFolderFileList)
        {
            return searchedFolderFileList;
        }

        /// <summary>
        /// Returns null, so this application supplies no panes.
        /// </summary>
        public System.Collections.ArrayList GetApplicationPanes()
        {
            return null;
        }

        /// <summary>
        /// The empty override replaces the base DPI check, and the base version never runs for this
        /// application because nothing here calls it.
        /// </summary>
        protected override void CheckDPISettingofCurrentUser()
        {
        }

        bool IAppInterface.IsSecureConnectionRequired()
        {
            return base.IsSecureConnectionRequired();
        }

        int IAppInterface.GetRemainingNumberofDays()
        {
            return base.GetRemainingNumberofDays();
        }

        #endregion
        #endregion
    }
}
