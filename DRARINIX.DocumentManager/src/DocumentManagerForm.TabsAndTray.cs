/*
 * Manages document tabs, the Window menu, the tray icon, window state, the About box and the
 * licence-related tool states for the main form. When a tab is activated, the previous document
 * held in m_OldDocument has its tools and feature windows taken down before the new document's are
 * put up, and m_OldDocument is then set to the new document. The enabled state of the Window-menu
 * commands comes from the nested tab-group tree, which static helpers walk through siblings and
 * parents to find the neighbouring leaf groups. The size, tray and restore handlers share
 * useWndPosition and wndMaxPosition, so a window that was maximized before being minimized comes
 * back maximized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Shared;
using System.Xml;
using System.Drawing.Imaging;



namespace DRARINIX.DocumentManager
{
    internal partial class DocumentManagerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only if at least one listed document exists on disk. files is always
        /// assigned and is an empty array when the XML file is missing, has no root, or none of its
        /// entries exist. A malformed file makes Load throw, and nothing here catches it.
        /// </summary>
        private bool ReadDocumentListFromInstallerXMLFile(out string[] files)
        {
                
            ArrayList arr = new ArrayList();
            arr = new ArrayList();
            string xmlFile = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();

            if (System.IO.File.Exists(xmlFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources that the file refers to, such as a DTD, are
                // not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFile);            
            
                // Get the root of the XML document.
                XmlElement root = xmlDoc.DocumentElement;
                // Verify that the root is not null.
                if (root != null)
                {                    
                    XmlNodeList nodeList;
                    // The path is evaluated from the document node, so it matches only
                    // DRARINIX_DOC elements under a DRARINIX_LIST root and a DRARINIX_DOCUMENTS
                    // child. The inner text of each element is used as a file path.
                    nodeList = xmlDoc.SelectNodes("DRARINIX_LIST/DRARINIX_DOCUMENTS/DRARINIX_DOC");
                    if (null != nodeList)
                    {
                        for (int i = 0; i < nodeList.Count; i++)
                        {
                            XmlNode node = nodeList[i];
                            string file = node.InnerText;
                            // Entries whose file does not exist are dropped without notice. For
                            // example, three DRARINIX_DOC nodes with one missing file give a
                            // two-element result.
                            if (System.IO.File.Exists(file))
                                arr.Add(file);
                        }
                    }
                }
            }

            // Copies the untyped list into the typed out array. The array has the same length as
            // the list, so it is empty when nothing survived the existence check.
            files = new string[arr.Count];
            if (arr.Count > 0)
            {
                for (int i = 0; i < arr.Count; i++)
                {
                    files[i] = (string)arr[i];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs in this order: close the How-do-I drop-down, ignore forms that are not documents,
        /// leave full screen, mark the new tab active, take down the old document's state and
        /// tools, add the new document's tools, then refresh the menus and record the new document
        /// as m_OldDocument.
        /// </summary>
        private void ultraTabbedMdiManager1_TabActivated(object sender, MdiTabEventArgs e)
        {
            // The drop-down is closed only when its Close button is showing, so an already closed
            // combo is left alone.
            if (HowDoIComboBox.ButtonsRight["Close"].Visible)
                HowDoIComboBox.CloseUp();
            IDocument acticveTabForm = ultraTabbedMdiManager1.ActiveTab.Form as IDocument;

            // A non-document form returns before m_OldDocument is touched, so the last real
            // document stays recorded as the previous one.
            if (acticveTabForm == null)
                return;

            ICADDocument cadDocument = acticveTabForm as ICADDocument;

            // Full-screen mode survives a tab switch only when the new tab is a CAD document. Any
            // other document type forces an exit first.
            if (bFullScreenMode && (cadDocument == null))
                ExitFullScreen();

            acticveTabForm.IsActiveTab = true;
            SetTitleText();
            IFormatDocument pOldFormatDocument = m_OldDocument as IFormatDocument;
            // On the first activation m_OldDocument is null, so there is nothing to deactivate or
            // store and this block is skipped.
            if (m_OldDocument != null)
            {
                m_OldDocument.IsActiveTab = false;
                (m_OldDocument as DocumentBase).StoreDocProperty();

                if (pOldFormatDocument != null)
                {
                    RemoveRecentToolsToolBar();
                    // With a single tab group, the old document's feature window is hidden
                    // directly. With several groups, UpdateActiveFeatureInGroups hides the feature
                    // windows of the other tabs in the active tab's group only.
                    if (ultraTabbedMdiManager1.TabGroups.Count == 1)
                        pOldFormatDocument.UpdateActiveFeatureWindow(false);
                    else
                        UpdateActiveFeatureInGroups();
                }
            }

            IFormatDocument newDocumen = acticveTabForm as IFormatDocument;
            if (m_OldDocument != null)
            {
                // The old document's tools are removed from wherever they were placed: from the
                // manager's toolbars when a Tools ribbon tab exists, otherwise from the Home tab.
                if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                    RemoveToolBarsFromManager();
                else
                {
                    RemoveDocBasedToolsFromHomeTab();
                }

                // The Navigate group is hidden whenever the switch comes from a previous document.
                // Nothing in this method shows it again.
                m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = false;               


            }
            if (acticveTabForm != null)
            {
                // Toolbars are chosen by the new document's type. This mirrors the removal step
                // above, so the two have to stay in step.
                AddToolBarsToManager(acticveTabForm.GetDocumentType());

                if (newDocumen != null)
                {
                 
                    // Recently used tools are added only when the Tools tab exists, matching the
                    // branch that removes them.
                    if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                        AddRecentlyusedToolstoToolbarManager(acticveTabForm.GetDocumentType());

                    // Re-checks the ribbon tool that matches the document's current feature tool,
                    // so the ribbon reflects the state of the newly shown document.
                    if ((newDocumen as FormatDocumentBase).FeatureTool != null)
                        ToolbarUtility.SetToolCheckState(m_toolbarsManager, (newDocumen as FormatDocumentBase).FeatureTool.Key, true);

                    // The feature window is shown again only if the document had an active feature
                    // when it was last left.
                    if (newDocumen.ActiveFeature != null)
                        newDocumen.UpdateActiveFeatureWindow(true);
                 
                    newDocumen.UpdateDocumentTools();
                }
                
            }

            (acticveTabForm as DocumentBase).SetDocProperty();
            // The general and Window menus are refreshed after the switch, so their enabled states
            // describe the newly active tab.
            UpdateMenuItems();
            UpdateWindowMenuItem();
            // This must stay the last document update in the method, because the next activation
            // uses this value to take down this document's tools.
            m_OldDocument = acticveTabForm;
            // Activating a tab while the application is minimized brings it back through
            // RestoreApplication, which respects the saved maximized flag.
            if (this.WindowState == FormWindowState.Minimized)
                RestoreApplication();
        }

        /// <summary>
        /// Goes through every group but acts only on tabs in the active tab's group, compared by
        /// index. It hides the feature window of each format document there except the one in the
        /// active tab.
        /// </summary>
        private void UpdateActiveFeatureInGroups()
        {
            foreach (MdiTabGroup tabgrp in ultraTabbedMdiManager1.TabGroups)
            {
                for (int j = 0; j < tabgrp.Tabs.Count; j++)
                {
                    if (tabgrp.Tabs[j] != this.ultraTabbedMdiManager1.ActiveTab && tabgrp.Index == this.ultraTabbedMdiManager1.ActiveTab.TabGroup.Index)
                    {
                        IFormatDocument pFormatDocument = tabgrp.Tabs[j].Form as IFormatDocument;
                        if (pFormatDocument != null)
                            pFormatDocument.UpdateActiveFeatureWindow(false);
                    }
                }
            }
        }

        /// <summary>
        /// The short-circuit means licence authentication with argument 0 is attempted only when
        /// the status check fails. Nothing is opened if both fail.
        /// </summary>
        private void Document_OpenMultiFiles(string[] files)
        {
            if ((this.m_pMainApp as ApplicationBase).CheckAppLicense_Status() || (this.m_pMainApp as ApplicationBase).AuthenticateApp_License(0))
                OpenMultiFiles(files);
        }

        private void Document_OpenMultiFiles(string[] files, bool isQuickView)
        {
            
          if ((this.m_pMainApp as ApplicationBase).CheckAppLicense_Status() || (this.m_pMainApp as ApplicationBase).AuthenticateApp_License(0))
          {
                DefaultView view = (this.m_pMainApp as ApplicationBase).GetApplicationDefaultView();
                // A QuickView default for the application forces quick view on. A caller's true is
                // never turned off by this check.
                if (view == DefaultView.QuickView)
                {
                    isQuickView = true;
                }

                ArrayList files_unsupported = new ArrayList();
                // ViewFile adds any file it cannot handle to files_unsupported. The error window
                // appears only when it returns 0 and at least one file was rejected. Other return
                // values produce no message here.
                int ret = (this.m_pMainApp as ApplicationBase).ViewFile(files, isQuickView, files_unsupported);

                if (ret == 0 && files_unsupported.Count > 0)
                {
                    const string strCaption = "Unsupported File";
                    string strMessage = "Some/All of the files selected are not supported for this operation";
                    DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(null, "File Open", strCaption, strMessage);
                }

            }

        }

         /// <summary>
         /// Builds the About window from strings supplied by the main application, shows it, then
         /// disposes it once Display returns.
         /// </summary>
         private void AboutClick()
        {
            string appName = m_pMainApp.GetApplicationName();
            string appVersion = m_pMainApp.GetApplicationYearofRelease();
            string appBuildDate = m_pMainApp.GetApplicationBuildDate();
            string appIconPath = m_pMainApp.GetApplicationIcon();
            string appaboutLogo = m_pMainApp.GetApplicationLogo();
           
            string title = "About " + appName;
            // Name and year-of-release text are joined with two spaces. The build line is "Build"
            // followed by two spaces and the build-date string.
            string version = appName + "  " + appVersion;
            string build = "Build  " + appBuildDate;

            AboutApplication about = new AboutApplication();
            // The window icon is loaded from the file path the application returns. The separate
            // logo is passed to SetIcon as a string.
            about.Icon = new Icon(appIconPath);
            about.Text = title;
            about.ApplicationVersionInfo = version;
            about.BuildInfo = build;
            about.SetIcon(appaboutLogo);

            ApplicationBase app_base = m_pMainApp as ApplicationBase;  
            about.CompanyName = app_base.GetCompanyName();
            about.CompanyAddress = app_base.GetCompanyAddress();
            about.SofwareLicensedFromLbl(app_base.GetLicensedFromString());


            DRARINIX.DRARINIXControls.DRARINIXMessageWindow.DynaWindowButtons buttons = DRARINIXControls.DRARINIXMessageWindow.DynaWindowButtons.OK;
            DRARINIX.DRARINIXControls.DRARINIXMessageWindow.DynaWindowIcon icon = DRARINIXControls.DRARINIXMessageWindow.DynaWindowIcon.APPICON;
            about.Display(null,title, buttons, icon);

            about.Dispose(); 
        }

         /// <summary>
         /// The tool's enabled state changes only when at least one entry in m_aDocumentList has
         /// the UPDATE document type, compared as a short. Otherwise the call does nothing.
         /// </summary>
         private void ChangeUpdateMenuItemStatus(string menuName, bool bStatusFlag)
         {
             // update the toolbar only if the update document is present
             if (m_aDocumentList.Count > 0 && m_aDocumentList.ContainsValue((short) DOCUMENTTYPE.UPDATE))
                 ToolbarUtility.SetToolEnableState(m_toolbarsManager, menuName, bStatusFlag);
         }
       

        /// <summary>
        /// Double-clicking the tray icon maximizes the window from the minimized or normal state
        /// and restores it to normal from the maximized state. Activate then brings the form to the
        /// front.
        /// </summary>
        private void notifyIcon1_DoubleClick(object Sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else if (WindowState == FormWindowState.Normal)
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else if (WindowState == FormWindowState.Maximized)
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Activate();
        }

        
        /// <summary>
        /// Menu items are addressed by position. From the enabling pattern, item 0 is the restore
        /// command, item 1 minimize and item 2 maximize, and in each state the command for the
        /// current state is disabled. Reordering the menu items would break this mapping.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Normal:
                    contextMenuStrip1.Items[0].Enabled = false;
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = true;
                    break;
                case FormWindowState.Maximized:
                    contextMenuStrip1.Items[0].Enabled = true;
                    contextMenuStrip1.Items[1].Enabled = true;
                    contextMenuStrip1.Items[2].Enabled = false;
                    break;
                case FormWindowState.Minimized:
                    contextMenuStrip1.Items[0].Enabled = true;
                    contextMenuStrip1.Items[1].Enabled = false;
                    contextMenuStrip1.Items[2].Enabled = true;
                    break;
            }
        }

        

        private void exitEnSuiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreApplication();
        }

        private void minimizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimizeApplication();
        }

        private void maximizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaximizeApplication();
        }

        /// <summary>
        /// If the window was maximized before it was minimized (both flags set by the SizeChanged
        /// handler), it returns to maximized and the one-shot flag is cleared. Otherwise it returns
        /// to the normal state.
        /// </summary>
        public void RestoreApplication()
        {            
            if (useWndPosition && wndMaxPosition)
            {
                useWndPosition = false;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        public void MinimizeApplication()
        {
            WindowState = FormWindowState.Minimized;
        }

        public void MaximizeApplication()
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The application's exit handler is detached from FormClosing before Close, so closing
        /// through this path does not run that handler. Removing a handler that is not attached has
        /// no effect.
        /// </summary>
        public void ExitApplication()
        {
            if (m_pMainApp.ApplicationExit != null)
                this.FormClosing -= m_pMainApp.ApplicationExit;
            Close();
        }

        /// <summary>
        /// Normal clears both flags and Maximized sets wndMaxPosition. Minimized only sets
        /// useWndPosition and keeps wndMaxPosition from the state before minimizing. For example,
        /// going from maximized to minimized leaves both true, so RestoreApplication maximizes.
        /// </summary>
        private void DocumentManagerForm_SizeChanged(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Normal:
                    wndMaxPosition = false;
                    useWndPosition = false;
                    break;
                case FormWindowState.Maximized:
                    wndMaxPosition = true;
                    useWndPosition = false;
                    break;
                case FormWindowState.Minimized:
                    useWndPosition = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works out which Window-menu commands apply to the active tab and pushes all six enabled
        /// states to the toolbars manager. With no tab groups everything is disabled. With groups
        /// but no active tab, every flag stays false.
        /// </summary>
        private void UpdateWindowMenuItem()
        {
            bool bCanCreateH = false;
            bool bCanCreateV = false;            
            bool bCanMoveToPrev = false;
            bool bCanMoveToNext = false;
            bool bCanClose = false;

            if (ultraTabbedMdiManager1.TabGroups.Count == 0)
            {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close", bCanClose);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Horizontal Tab Group", bCanCreateH);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Vertical Tab Group", bCanCreateV);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Previous Tab Group", bCanMoveToPrev);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Next Tab Group", bCanMoveToNext);
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Switch Windows", bCanClose);
                return;
            }

            else if (ultraTabbedMdiManager1.ActiveTab != null)
            {
                MdiTab activeTab = ultraTabbedMdiManager1.ActiveTab;
                MdiTabGroup tabGroup = activeTab.TabGroup;

                // Finds the neighbouring leaf groups anywhere in the nested group tree. Move to
                // Previous or Move to Next is possible only when such a group exists.
                MdiTabGroup leafTabGroupPrev = DocumentManagerForm.GetLeafTabGroup(tabGroup, true);
                MdiTabGroup leafTabGroupNext = DocumentManagerForm.GetLeafTabGroup(tabGroup, false);
              
                bCanCreateH = CanCreateHorizontalGroup;
                bCanCreateV = this.CanCreateVerticalGroup;                
                bCanClose = activeTab.SettingsResolved.AllowClose;
                bCanMoveToPrev = leafTabGroupPrev != null;
                bCanMoveToNext = leafTabGroupNext != null;

                // A lone tab can be closed but cannot be split into a new group, because that
                // would leave its own group empty. A group with no tabs allows neither closing nor
                // splitting.
                switch (tabGroup.Tabs.Count)
                {
                    case 0:
                        bCanClose = false;
                        bCanCreateV = false;
                        bCanCreateH = false;
                        break;
                    case 1:
                        bCanClose = true;
                        bCanCreateH = bCanCreateV = false;                      
                        break;
                }

                // Moving a tab or creating a group means dragging across groups, so any drag
                // setting narrower than within-and-across disables all four of those commands.
                if (activeTab.SettingsResolved.AllowDrag != MdiTabDragStyle.WithinAndAcrossGroups)
                {
                    bCanMoveToNext = bCanMoveToPrev = bCanCreateV = bCanCreateH = false;
                }

                // The target group must also accept drops, or moving the tab there is disabled.
                if (bCanMoveToPrev && !leafTabGroupPrev.SettingsResolved.AllowDrop)
                    bCanMoveToPrev = false;

                if (bCanMoveToNext && !leafTabGroupNext.SettingsResolved.AllowDrop)
                    bCanMoveToNext = false;                
            }

            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Close", bCanClose);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Horizontal Tab Group", bCanCreateH);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "New Vertical Tab Group", bCanCreateV);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Previous Tab Group", bCanMoveToPrev);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move to Next Tab Group", bCanMoveToNext);
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Switch Windows", bCanClose);


            
        }

        /// <summary>
        /// True only if the manager can create a group at all and allows horizontal groups. It also
        /// needs one of these: nesting is allowed, the existing layout is already horizontal, or
        /// there is just one group so the orientation can still be chosen.
        /// </summary>
        internal bool CanCreateHorizontalGroup
        {
            get
            {
                // check the Manager's general capacity to create a new tab group
                if (!this.ultraTabbedMdiManager1.CanCreateNewGroup)
                    return false;

                // ensure horizontal tab groups are supported
                if (!this.ultraTabbedMdiManager1.AllowHorizontalTabGroups)
                    return false;

                // if nested tab groups are not supported, check for existing tab groups
                return (this.ultraTabbedMdiManager1.AllowNestedTabGroupsResolved ||
                    this.ultraTabbedMdiManager1.Orientation == Orientation.Horizontal ||
                    this.ultraTabbedMdiManager1.TabGroups.Count == 1);
            }
        }

        /// <summary>
        /// Mirrors CanCreateHorizontalGroup for vertical groups, with the same three alternatives
        /// in the last check.
        /// </summary>
        internal bool CanCreateVerticalGroup
        {
            get
            {
                // check the Manager's general capacity to create a new tab group
                if (!this.ultraTabbedMdiManager1.CanCreateNewGroup)
                    return false;

                // ensure vertical tab groups are supported
                if (!this.ultraTabbedMdiManager1.AllowVerticalTabGroups)
                    return false;

                // if nested tab groups are not supported, check for existing tab groups
                return (this.ultraTabbedMdiManager1.AllowNestedTabGroupsResolved ||
                    this.ultraTabbedMdiManager1.Orientation == Orientation.Vertical ||
                    this.ultraTabbedMdiManager1.TabGroups.Count == 1);
            }
        }

        /// <summary>
        /// Returns the collection that holds the group and its siblings: the parent group's
        /// children, or the manager's top-level groups. Returns null if the group has neither a
        /// parent nor a manager.
        /// </summary>
        private static MdiTabGroupsCollection ParentCollection(MdiTabGroup startTabGroup)
        {
            if (startTabGroup.Parent != null)
                return startTabGroup.Parent.TabGroups;

            if (startTabGroup.Manager != null)
                return startTabGroup.Manager.TabGroups;

            return null;
        }

        /// <summary>
        /// Going forward from a group that has child groups lands on its first leaf descendant.
        /// Going backward never enters the group's own children, since they come after it, so both
        /// backward moves and forward moves from a leaf use the sibling walk.
        /// </summary>
        private static MdiTabGroup GetLeafTabGroup(MdiTabGroup startTabGroup, bool previous)
        {
            // Moved to a helper method so we could call it recursively as necessary.
            if (!previous && startTabGroup.HasTabGroups)
                return DocumentManagerForm.GetFirstLeafTabGroup(startTabGroup.TabGroups);

            return DocumentManagerForm.GetLeafTabGroupHelper(startTabGroup, previous);
        }

        /// <summary>
        /// Example: top-level groups A and B, where B holds B1 and B2. Next from A finds B, which
        /// has children, so the result is B1. Previous from B1 gives index -1, out of range, so the
        /// walk moves up to B, takes index 0 and returns A.
        /// </summary>
        private static MdiTabGroup GetLeafTabGroupHelper(MdiTabGroup startTabGroup, bool previous)
        {
            MdiTabGroupsCollection groups = ParentCollection(startTabGroup);

            int offset = previous ? -1 : 1;
            int nextIndex = startTabGroup.Index + offset;

            // if we are checking previous and we are index 0, then we need to check
            // our parent's previous line
            //
            if (nextIndex >= 0 && nextIndex < groups.Count)
            {
                MdiTabGroup group = groups[nextIndex];

                // if it has no children, we've found it
                if (!group.HasTabGroups)
                    return group;

                if (previous)
                    return DocumentManagerForm.GetLastLeafTabGroup(group.TabGroups);
                else
                    return DocumentManagerForm.GetFirstLeafTabGroup(group.TabGroups);
            }
            else if (startTabGroup.Parent != null)
            {
                // Past either end of the sibling list, the search continues one level up from the
                // parent. At the top level with no parent, the result is null, meaning there is no
                // neighbour.
                return DocumentManagerForm.GetLeafTabGroupHelper(startTabGroup.Parent, previous);
            }

            return null;
        }

        /// <summary>
        /// Follows the first child down until it reaches a group without children. Returns null for
        /// an empty collection.
        /// </summary>
        internal static MdiTabGroup GetFirstLeafTabGroup(MdiTabGroupsCollection tabGroups)
        {
            if (tabGroups.Count == 0)
                return null;

            MdiTabGroup first = tabGroups[0];

            if (first.HasTabGroups)
                return DocumentManagerForm.GetFirstLeafTabGroup(first.TabGroups);

            return first;
        }

        /// <summary>
        /// Same as GetFirstLeafTabGroup but follows the last child at each level.
        /// </summary>
        internal static MdiTabGroup GetLastLeafTabGroup(MdiTabGroupsCollection tabGroups)
        {
            if (tabGroups.Count == 0)
                return null;

            MdiTabGroup last = tabGroups[tabGroups.Count - 1];

            if (last.HasTabGroups)
                return DocumentManagerForm.GetLastLeafTabGroup(last.TabGroups);

            return last;
        }

        /// <summary>
        /// Cancels the built-in tab menu and shows the application's Window popup instead. Open
        /// file location is shown only when the active tab, which may differ from the clicked one,
        /// holds a format document that is not closed and whose source file exists.
        /// </summary>
        private void ultraTabbedMdiManager1_InitializeContextMenu(object sender, MdiTabContextMenuEventArgs e)
        {
            e.Cancel = true;

            IFormatDocument pformatDocument = ultraTabbedMdiManager1.ActiveTab.Form as IFormatDocument;
            m_toolbarsManager.Tools["Open file location"].SharedProps.Visible = false;
            if (pformatDocument != null)
            {
                if (pformatDocument.DocumentState != DOCUMENTSTATE.Close)
                {
                    if (pformatDocument.SourceFileName != null)
                    {
                        if (System.IO.File.Exists(pformatDocument.SourceFileName))
                        {
                            m_toolbarsManager.Tools["Open file location"].SharedProps.Visible = true;
                        }
                    }
                }
            }
            if (e.Tab != null && e.Tab.IsFormEnabled)
            {
                // The MDI window-list tool is hidden around the ShowPopup call and made visible
                // again straight after it.
                ToolBase wndMenu = null;
                string menuKey = "Window";
                string windowTool = "MDIWindowListTool1";
                if (m_toolbarsManager != null && m_toolbarsManager.Tools.Exists(windowTool))
                    wndMenu = m_toolbarsManager.Tools[windowTool];

                if (wndMenu != null)
                    wndMenu.SharedProps.Visible = false;


                if (m_toolbarsManager != null && m_toolbarsManager.Tools.Exists(menuKey))
                {
                    // Enabled states are recomputed just before the popup opens, so they match the
                    // clicked tab's current group layout.
                    UpdateWindowMenuItem();
                    if (m_toolbarsManager.Tools[menuKey] is PopupMenuTool)
                        m_toolbarsManager.ShowPopup(menuKey);
                }

                if (wndMenu != null)
                    wndMenu.SharedProps.Visible = true;
            }
        }

        private void ultraTabbedMdiManager1_TabSelecting(object sender, CancelableMdiTabEventArgs e)
        {
            // Tabs whose form is disabled cannot be selected, because the selection is cancelled.
            if (e.Tab != null && !e.Tab.IsFormEnabled)
                e.Cancel = true;
        }

        /// <summary>
        /// After a tab moves, the feature form of each group's selected document becomes a
        /// top-level window owned by this form. Feature forms of the unselected tabs are put back
        /// inside their document forms. Only features with a UI taller than zero that live in a
        /// separate form are affected.
        /// </summary>
        private void ultraTabbedMdiManager1_TabMoved(object sender, MdiTabEventArgs e)
        {
            foreach (MdiTabGroup tabGroup in ultraTabbedMdiManager1.TabGroups)
            {


                if (tabGroup.Tabs.Count == 0)
                    return;
                for (int j = 0; j < tabGroup.Tabs.Count; j++)
                {
                    if (tabGroup.Tabs[j] == tabGroup.SelectedTab)
                    {
                        IFormatDocument pFormatDocument = tabGroup.SelectedTab.Form as IFormatDocument;
                        if (pFormatDocument != null)
                        {
                            if (pFormatDocument.ActiveFeature != null && pFormatDocument.ActiveFeature.HasUI() && pFormatDocument.ActiveFeature.GetFeatureUIHeight() > 0)
                            {
                                Form form = (pFormatDocument.ActiveFeature as Control).FindForm();
                                if (!(form is IFormatDocument))
                                {
                                    // The parent is cleared before TopLevel is set, because
                                    // WinForms does not allow a top-level form to have a parent.
                                    form.Parent = null;
                                    form.TopLevel = true;
                                    form.Owner = this;
                                }
                            }
                        }
                    }
                    else
                    {
                        IFormatDocument pFormatDocument = tabGroup.Tabs[j].Form as IFormatDocument;
                        if (pFormatDocument != null)
                        {
                            if (pFormatDocument.ActiveFeature != null && pFormatDocument.ActiveFeature.HasUI() && pFormatDocument.ActiveFeature.GetFeatureUIHeight() > 0)
                            {
                                Form form = (pFormatDocument.ActiveFeature as Control).FindForm();
                                if (!(form is IFormatDocument))
                                {
                                    // TopLevel is turned off before a parent is assigned, for the
                                    // same WinForms rule in the other direction.
                                    form.TopLevel = false;
                                    form.Parent = pFormatDocument as Form;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a toolbar is shown or hidden, any state-button tool whose key equals the toolbar's
        /// key is checked or unchecked to match. This happens in the sending manager and in its
        /// active MDI child manager. All other change types return early.
        /// </summary>
        private void toolbarsManager_ToolbarModified(object sender, ToolbarModifiedEventArgs e)
        {
            // ignore events that don't correspond to an add/remove of a toolbar
            bool bShow = true;
            if (e.ToolbarChangeType == ToolbarChangeType.Display)
                bShow = true;
            else if (e.ToolbarChangeType == ToolbarChangeType.Hide)
                bShow = false;
            else // all other change types can be ignored
                return;

            // get the key of the modified toolbar and get the corresponding tool 
            // from the related managers. if the tool exists, set the checked state.
            string toolBarKey = e.Toolbar.Key;

            UltraToolbarsManager mdiParent = null;
            UltraToolbarsManager childManager = null;

            mdiParent = sender as UltraToolbarsManager;

            if (mdiParent != null)
            {
                childManager = mdiParent.ActiveMdiChildManager;
                if (mdiParent.Tools.Exists(toolBarKey))
                {
                    ToolBase toolParent = mdiParent.Tools[toolBarKey];
                    if (toolParent is StateButtonTool)
                        (toolParent as StateButtonTool).Checked = bShow;
                }
            }

            if (childManager != null && childManager.Tools.Exists(toolBarKey))
            {
                ToolBase tool = childManager.Tools[toolBarKey];
                if (tool is StateButtonTool)
                    (tool as StateButtonTool).Checked = bShow;
            }
        }

        /// <summary>
        /// With a valid licence, Install is disabled while Info and Move License are enabled.
        /// Otherwise the three are reversed. Online licensing then hides Install regardless, and
        /// the work-offline tools are updated last.
        /// </summary>
        private void UpdateLicenseCheckTools()
        {
            if (ApplicationBase.GetLicenseCheckObject() != null && ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus() == true)
            {
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Install", false);
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", true);
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move License", true);
            }
                     
            else
            {
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Install", true);
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Move License", false);
            }

            if ((this.m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.Online)
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolBarVisibleState(m_toolbarsManager, "Install", false);
            else
                DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolBarVisibleState(m_toolbarsManager, "Install", true);
            UpdateWorkOfflineLicenseCheckTools();
        }

        public void UpdateWorkOfflineLicenseCheckTools()
        {
            string borrowLicenseType = (this.m_pMainApp as ApplicationBase).GetBorrowLicenseType();

            // Acts only for online licensing with a borrow type string of "1". In all other cases
            // the Work Offline tool is left as it is.
            if ((this.m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.Online && borrowLicenseType == "1")
            {
                // While online, Work Offline is enabled only if the licence check object exists
                // and reports a valid licence.
                if (this.m_pMainApp.GetWorkOfflineStatus() == false)
                {
                    if (ApplicationBase.GetLicenseCheckObject() != null && ApplicationBase.GetLicenseCheckObject().CheckLicenseStatus() == true)
                    {
                        DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", true);
                    }
                    else
                    {
                        DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", false);
                    }
                }
                else
                {
                    // While already offline, the command is relabelled Work Online and kept
                    // enabled, and licence info and user management are disabled.
                    this.ChangeWorkOfflineMenuItems("Work Online");
                    DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Work Offline", true);
                    DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                    DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Info", false);
                    DRARINIX.EnSuiteUIUtility.ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Manage Users", false);
                }
            }
        }
        
    }
}
