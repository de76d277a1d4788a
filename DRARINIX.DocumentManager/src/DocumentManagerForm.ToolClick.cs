/*
 * Drives the document manager form's ribbon: it enables or disables document tools to match the
 * active document, and routes a tool click by its key. Window, help, maintenance, licensing and
 * application-menu keys are handled directly in the click handler. Any other key first passes a
 * license gate and then, through a numeric Tag on the tool, is looked up in the application
 * profile to find an assembly DLL and class name. Document features go to ProcessFeatureTool,
 * which hands them to the active format document; application tools are loaded from a DLL beside
 * the executable and run through IAppFeature, except the compare tool, which CompareFiles routes
 * to a source document it finds or opens through CollectScrCompareDoc. The Work Offline tool's
 * image and caption are set together by ChangeWorkOfflineMenuItems and read back by
 * GetWorkOfflineMenuDisplayName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using DRARINIX.EnSuiteUIUtility;
using System.Reflection;
using System.IO;
using System.Web;

namespace DRARINIX.DocumentManager {
    #region DocumentManagerForm class
    internal partial class DocumentManagerForm : Form {
        #region Public Function

        /// <summary>
        /// Function to change the Work Offline menu item of the application ribbon.
        /// </summary>
        /// <param name="strCaption">Display Name</param>
        public void ChangeWorkOfflineMenuItems(string strCaption)
        {
            //
            // If caption is Work Offline, we need to show Work Offline icon on ribbon
            //
            if (strCaption == "Work Offline")
            {
                // Only the exact, case-sensitive caption "Work Offline" selects the offline image;
                // any other caption, including "work offline" in lower case, gets the online
                // image. The large and small appearances are both set so the icon matches
                // whichever size the ribbon shows.
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesLarge.Appearance.Image = docMgrImageList.Images["Work Offline.png"];
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images["Work Offline.png"];
            }
            else
            {
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesLarge.Appearance.Image = docMgrImageList.Images["Work Online.png"];
                m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images["Work Online.png"];
            }

            //Now update its caption also.
            m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].CustomizedCaption = strCaption;
        }

        /// <summary>
        /// Function to get the Work Offline menu item of the application ribbon.
        /// </summary>
        /// <returns>Display Name</returns>
        public string GetWorkOfflineMenuDisplayName() {
            // CaptionResolved returns the caption actually displayed, so after
            // ChangeWorkOfflineMenuItems has run it gives back the customized caption set there
            // rather than the tool's default caption.
            return m_toolbarsManager.Ribbon.Tabs["Configure"].Groups["License"].Tools["Work Offline"].CaptionResolved;
        }
        #endregion

        #region Private Function
        /// <summary>
        /// A function to update the Ribbon manu items.
        /// </summary>
        internal void UpdateMenuItems() {
            // The active document decides every tool state below; with none, all six document
            // tools are disabled and the method returns early, so the Navigate group visibility
            // further down is left untouched.
            IDocument idoc = GetActiveDocument();
            if (null == idoc) {
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", false);
                //code for the access backstage button panel
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", false);
                
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "DocumentClose", false);

                RemoveRecentToolsToolBar(); //We need to refresh group as per the documents available. TR: 57575
                return;
            }

            #region Update Print and Email related menu items
            //code for the ribbon group
            IPrintableDocument iPrint = idoc as IPrintableDocument;
            // Printing depends only on whether the document implements IPrintableDocument,
            // independent of the format checks that follow.
            if (null == iPrint) {
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", false);
            }
            else {
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Print Document", true);
            }

            // The file type information is derived from the document name alone; only its CAD
            // sub-type is used later, to keep Save disabled for a dirty native CAD file.
            string fileName = idoc.DocumentName;
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, info);
            IFormatDocument iFormat = idoc as IFormatDocument;
            // A document that is not an IFormatDocument cannot be sent, saved, saved under a new
            // name or shown properties, so all four tools are turned off.
            if (null == iFormat) {
                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", false);

                //code for the ribbon group
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                //code for the access backstage button panel
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);

                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);
            }
            else {
                // Send is enabled for any format document, whatever its type or state.
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Send", true);
                // FORMAT-type documents can still be saved but not saved under a new name; every
                // other document type gets Save As.
                if (idoc.GetDocumentType() == DOCUMENTTYPE.FORMAT) {
                    //code for the ribbon group
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", false);
                }
                else {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save As", true);
                }

                // File Properties is turned off here and only turned back on by the switch below
                // for CAD3D, TESSELATION and POINTCLOUD documents, so this line must stay before
                // that switch.
                ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", false);
                // Save rules in order: read-only disables it; a dirty document whose file is a
                // native CAD sub-type also disables it; any other state enables it. For example, a
                // dirty document of a non-native sub-type keeps Save enabled.
                if (iFormat.DocumentState == DOCUMENTSTATE.READONLY) {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                }
                else if ((iFormat.DocumentState == DOCUMENTSTATE.DIRTY) && (info.eCadDocSubType == CADDOCSUBTYPE.NATIVE)) {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", false);
                }
                else {
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "Save", true);
                }
            }
            #endregion Update Print and Email related menu items

            #region Update File Properties menu item
            // The switch has no default, so for any other document type File Properties keeps the
            // disabled state set on both branches above.
            switch (idoc.GetDocumentType()) {
                case short docType when docType == EnSuiteUIUtility.DOCUMENTTYPE.CAD3D
                    || docType == EnSuiteUIUtility.DOCUMENTTYPE.TESSELATION
                    || docType == EnSuiteUIUtility.DOCUMENTTYPE.POINTCLOUD:
                    //code for the ribbon group
                    ToolbarUtility.SetToolEnableState(m_toolbarsManager, "File Properties", true);
                    break;
            }
            #endregion Update File Properties menu item

            #region Update Close related menu items
            // Close is enabled for any active document, format or not.
            ToolbarUtility.SetToolEnableState(m_toolbarsManager, "DocumentClose", true);

            #endregion Update Close related menu items

            #region Manual Download
            // The Navigate group is only ever made visible here, never hidden; it shows when the
            // active document is a web document that asks for the group.
            IWebDocument iWebDoc = idoc as IWebDocument;
            if (null != iWebDoc && iWebDoc.ShowNavigateRibbonGroup)
                this.m_toolbarsManager.Ribbon.Tabs["Home"].Groups["Navigate"].Visible = true;
            #endregion


        }

        #endregion
        #region ToolbarsManager Event
        /// <summary>
        /// Keys are matched exactly and case-sensitively against the ribbon tool keys. Keys not
        /// listed fall into the default branch, which checks the license, runs the known document
        /// commands, and then dispatches a feature through the tool's Tag.
        /// </summary>
        public void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {

            #region Ribbon
            // The cases below call theApp directly without a null check, so they rely on the main
            // application being an ApplicationBase.
            ApplicationBase theApp = m_pMainApp as ApplicationBase;
            switch (e.Tool.Key) {
                #region Ribbon Version
                //Ribbon
                //Home
                #region Close
                case "Close": {
                        // The active tab is closed only if one exists; the window menu is
                        // refreshed either way so it matches the remaining tabs.
                        MdiTab tab = ultraTabbedMdiManager1.ActiveTab;

                        if (null != tab) {
                            tab.Close();
                        }
                        UpdateWindowMenuItem();
                        break;
                    }
                #endregion Close

                #region New Horizontal Group
                case "New Horizontal Tab Group": {
                        MdiTab horGroup = ultraTabbedMdiManager1.ActiveTab;
                        // The manager's orientation decides how tab groups are laid out, so it is
                        // set before the active tab is moved into a new group placed last.
                        ultraTabbedMdiManager1.Orientation = Orientation.Horizontal;
                        horGroup.MoveToNewGroup(MdiTabGroupPosition.Last);
                        UpdateWindowMenuItem();
                        break;
                    }
                #endregion New Horizontal Group

                #region New Vertical Group
                case "New Vertical Tab Group": {
                        MdiTab verGroup = ultraTabbedMdiManager1.ActiveTab;
                        ultraTabbedMdiManager1.Orientation = Orientation.Vertical;
                        verGroup.MoveToNewGroup(MdiTabGroupPosition.Last);
                        UpdateWindowMenuItem();
                        break;
                    }
                #endregion New Vertical Group

                #region Move To Previous Tab Group
                // These unbraced cases share the whole switch's scope, so their local variable
                // names must stay unique across all cases.
                case "Move to Previous Tab Group":
                    MdiTab toPreGrp = ultraTabbedMdiManager1.ActiveTab;
                    toPreGrp.MoveToGroup(MdiTabGroupPosition.Previous);
                    UpdateWindowMenuItem();
                    break;
                #endregion Move To Previous Tab Group

                #region Move To Next Tab Group
                case "Move to Next Tab Group":
                    MdiTab toNextGrp = ultraTabbedMdiManager1.ActiveTab;
                    toNextGrp.MoveToGroup(MdiTabGroupPosition.Next);
                    UpdateWindowMenuItem();
                    break;
                #endregion Move To Next Tab Group

                #region Open file location
                // After Explorer is opened with the source file selected, goto default carries
                // this key on through the license gate and the tag-based dispatch, so a feature
                // bound to this tool's Tag can also run on the same click.
                case "Open file location":
                    IFormatDocument idoc = ultraTabbedMdiManager1.ActiveTab.Form as IFormatDocument;
                    if (null != idoc)
                        Process.Start("Explorer", "/Select,\"" + idoc.SourceFileName + "\"");
                    goto default;
                #endregion Open file location

                #region Help related
                //Help
                case "Documentation":
                    theApp.ShowHelpDocument(null);
                    break;
                // These keys need no action here; breaking keeps them out of the license gate in
                // default.
                case "MDIWindowListTool1":
                    break;
                case "Support Request":
                    // Commercial licensing shows the commercial-product dialog labelled "Support
                    // request"; any other license type opens the online support page.
                    if (theApp.GetApplicationLicensing() == GeneralSettings.LicenseType.COMMERCIAL)
                        Show_Available_In_CommercialProductDlg("Support request", true);
                    else theApp.ShowOnlineSupportPage();
                    break;

                #endregion Help related

                #region Maintenance
                //Maintenance
                case "Update Software":
                    // Both maintenance keys refuse to run in a demo version and otherwise open the
                    // update dialog in the matching mode, passed as the integer value of
                    // UpdateDialogType.
                    if (IsDemoVersion())
                        DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(this, "Update Software", "Demo Version", "This is a demo version, this operation is not allowed.");
                    else
                        UpdateClick((int)UpdateDialogType.UPDATESOFTWARE);
                    break;
                case "Add/Remove Components":
                    if (IsDemoVersion())
                        DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(this, "Update Software", "Demo Version", "This is a demo version, this operation is not allowed.");
                    else
                        UpdateClick((int)UpdateDialogType.ADDREMCOMPONENTS);
                    break;
                // Install does nothing at all when there is no license check object.
                case "Install":  //On the toolbar.
                    //Bug -3889 All Product: When licensing is not required, tool tip on some screens is blank
                    if (ApplicationBase.GetLicenseCheckObject() != null)
                    {
                        //If the mode is not selected in nonIE mode the DRARINIX Authentication window is not opening. 
                        //But it does with IE mode
                        if (theApp.GetApplicationLicensing() == EnSuiteUIUtility.GeneralSettings.LicenseType.NONE)
                        {
                            // With no license type chosen yet, one is selected first and the
                            // license tools refreshed, so that the next test can see a type other
                            // than NONE.
                            theApp.SetLicenseTypeSelected();
                            UpdateLicenseCheckTools();
                        }
                        // The licensing is read again after the selection above; if it is still
                        // NONE, authentication is skipped.
                        if (theApp.GetApplicationLicensing() != EnSuiteUIUtility.GeneralSettings.LicenseType.NONE)
                        {
                            // AuthenticateLicense takes a numeric mode: this handler passes 0
                            // here, 6 for Info and 5 for Move License.
                            ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(0);
                            //Switch mode toolbar is not getting updated without restarting the application
                            //if the DRARINIX authentication is shown with help of install toolbar.
                            //We shall update the licensecheck tools, if not done by DRARINIX_Authentication_window 
                            UpdateLicenseCheckTools(); 

                            // Switch Mode is only made visible when the application supports both
                            // license mechanisms; it is not hidden here otherwise.
                            if (theApp.GetApplicationLicenseType() == ApplicationBase.LicenseMechanism.BOTH)
                            {
                                //Now we need to check whether Simple or commercial mode.
                                ToolbarUtility.SetToolVisibleState(m_toolbarsManager, "Switch Mode", true);
                            }
                        }

                    }
                    break;
                #endregion Maintenance

                #region Configure

                #region Info
                case "Info":
                    // Online trial licensing opens the license dialog on its info tab; other types
                    // go through the license check object, when it exists, in mode 6.
                    if ((theApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.TRIALONLINE) {
                        DRARINIXLicenseMechanism cm = new DRARINIXLicenseMechanism((theApp as ApplicationBase).GetApplicationName(), m_pMainApp,
                            DRARINIXLicenseMechanism.TabIndex.DRARINIX_LICENSEINFO);
                        cm.ShowDialog(this);
                    }
                    else {
                        if (ApplicationBase.GetLicenseCheckObject() != null) {
                            ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(6);
                        }
                    }
                    break;
                #endregion Info

                #region Work Offline
                case "Work Offline":
                    // The dialog opens on its work-offline tab and is modal, so the caption check
                    // below runs only after it closes.
                    DRARINIXLicenseMechanism theDRARINIX_Authentication_window = new
                        DRARINIXLicenseMechanism((theApp as ApplicationBase).GetApplicationName(),
                        (IAppInterface)m_pMainApp, DRARINIXLicenseMechanism.TabIndex.DRARINIX_WORKOFFLINE);

                    theDRARINIX_Authentication_window.ShowDialog(this);
                    string strDisPlayName = (theApp as ApplicationBase).GetWorkOfflineMenuDisplayName();
                    // Lower-casing makes this test case-insensitive; EnableLicense is called only
                    // when the caption contains "work offline" and the offline status is false.
                    if (strDisPlayName.ToLower().Contains("work offline")) {
                        if (!((IAppInterface)m_pMainApp).GetWorkOfflineStatus()) {
                            //Now TRIALONLINE 
                            //user has just gone offline. We need to stop the check timer.
                            (theApp as ApplicationBase).EnableLicense();
                        }
                    }
                    break;
                #endregion Work Offline

                #region Move License

                case "Move License":
                    // The license tools are refreshed even when there is no check object and no
                    // authentication ran.
                    if (ApplicationBase.GetLicenseCheckObject() != null) {
                        ApplicationBase.GetLicenseCheckObject().AuthenticateLicense(5);
                    }
                    UpdateLicenseCheckTools();
                    break;
                #endregion

                #region User Information
                case "User Information": {
                        //Titan-37395 drarinix_wizard window
                        DRARINIXRegistrationWizard theDRARINIX_Registration_window = new DRARINIXRegistrationWizard(
                            1,
                            m_pMainApp.GetApplicationName());
                        // The wizard is given the application data folder before it is shown, and
                        // unlike the other dialogs here it is shown without this form passed as
                        // owner.
                        theDRARINIX_Registration_window.ApplicationDataFolder = (m_pMainApp as ApplicationBase).GetApplicationDataFolder();
                        theDRARINIX_Registration_window.ShowDialog();
                    }
                    break;
                #endregion User Information

                #region About
                case "About": {
                        AboutClick();
                        break;
                    }
                #endregion About

                #region Session License
                case "Session License":
                    break;
                #endregion Session License

                #region Switch Mode
                case "Switch Mode":
                    // The license type is captured before the switch-mode dialog so a change can
                    // be detected after it closes; only a change logs off the session license and
                    // enables licensing again.
                    GeneralSettings.LicenseType currLicType = theApp.GetApplicationLicensing();
                    UpdateLicenseTypeMenus();
                    theApp.ShowSwitchModeDialog();
                    if (currLicType != theApp.GetApplicationLicensing()) {
                        //Titan-192432 Suppressing authentication confirmation message.
                        SessionLicenseLogoff();
                        // Pending window messages from the logoff are processed before licensing
                        // is enabled again.
                        System.Windows.Forms.Application.DoEvents();
                        theApp.EnableLicense();
                    }
                    break;
                #endregion Switch Mode
                #endregion Configure

                #endregion Ribbon Version

                #region Application Button Version
                #region Document Close
                // DocumentClose goes through CloseClick, whereas the ribbon Close key closes the
                // active MDI tab directly.
                case "DocumentClose":
                    CloseClick();
                    break;
                #endregion Document Close

                #region Exit
                case "Exit":
                    // Subscribers are told about the exit with reason ApplicationExitCall and
                    // cancel set to false; ExitApplication is called afterwards whether or not
                    // anyone is subscribed.
                    if (m_pMainApp.ApplicationExit != null) {
                        FormClosingEventArgs closArgs = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                        m_pMainApp.ApplicationExit(this, closArgs);
                    }
                    theApp.ExitApplication();
                    break;
                #endregion Exit

                #region Help
                case "Application Help":
                    theApp.ShowHelpDocument(null);
                    break;
                #endregion Help

                #region Option
                case "Option":
                    theApp.OptionClick();
                    break;
                #endregion Option

                #region Start Page
                case "Start Page":
                    StartUpPageClick();
                    break;
                #endregion Start Page

                #region Other Tools
                case "Other Tools":
                    // Exists guards the lookup by key, so the Tools tab is only selected when the
                    // ribbon has one.
                    if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools")) {
                        m_toolbarsManager.Ribbon.SelectedTab = m_toolbarsManager.Ribbon.Tabs["Tools"];
                    }
                    break;
                #endregion
                #endregion Application Button Version

                #region Dummy Case
                //these are the Navigate Group Commands.These cases are handled at Application level.These cases are put to
                //avoid the default state of switch case creating a fake error msg
                case "GoBackward":
                case "GoForward":
                case "Refresh":
                case "Stop":
                case "WordLink":
                case "ExcelLink":
                    // Breaking here ends the switch before default, so these keys never reach the
                    // license gate or the feature dispatch.
                    break;
                #endregion Dummy Case
                default:
                    // Licensing gate for all other keys: if the status check fails, EnableLicense
                    // is tried, and if that also fails the whole click is dropped.
                    if (!(theApp as ApplicationBase).CheckAppLicense_Status()) {
                        if (!(theApp as ApplicationBase).EnableLicense())
                            return;
                    }
                    #region Changes made to transfer control to feature
                    //Retrieving the object from Key file and checking the 
                    //type (Feature button or State button) and accordingly
                    // calling the DLL specified to loadup the feature dialog
                    switch (e.Tool.Key) {
                        #region search
                        // Known document commands run first; any key, matched here or not, then
                        // continues to the tag-based feature dispatch below.
                        case "Search":
                            SearchClick();
                            break;
                        #endregion search

                        #region Print Document
                        case "Print Document":
                            PrintDocumentClick();
                            break;
                        #endregion

                        #region File Property
                        case "File Properties":
                            PropertiesClick();
                            break;
                        #endregion

                        #region Save Document
                        case "Save":
                            SaveClick();
                            break;
                        #endregion

                        #region Save Document As
                        case "Save As":
                            SaveAsClick();
                            break;
                        #endregion

                        #region Manage Users

                        case "Manage Users": {
                                // The loop matches forms by the Tag set on the Manage Users page
                                // after it is created, so that Tag and the URL compared here must
                                // stay in step. A new page's URL appends the user name, session
                                // ID, application name, a new-user flag and the current time as
                                // text.
                                ArrayList arListDocs = GetDocumentsList();

                                //Titan-184537 Open only a single page for Manage User. Not multiple.
                                foreach (IDocument iDoc in arListDocs) {
                                    if (((Form)iDoc).Tag != null && ((Form)iDoc).Tag.ToString() == (m_pMainApp as ApplicationBase).GetManageUsersUrl()) {
                                        (m_pMainApp as ApplicationBase).SetActiveDocument(iDoc);
                                        // return leaves the whole handler, so the feature dispatch
                                        // below is skipped when an existing page is activated.
                                        return;
                                    }
                                }
                                //Titan-159877 Pass the application name.
                                DRARINIXSessionLicenseEntry theSessionLicObj = (m_pMainApp as ApplicationBase).GetSessionLicObject();

                                (m_pMainApp as ApplicationBase).CreateWebDocument((m_pMainApp as ApplicationBase).GetManageUsersUrl() +
                                    "&usrname=" + theSessionLicObj.m_userID + "&sessid=" + theSessionLicObj.m_sessionID +
                                    "&pname=" + (m_pMainApp as ApplicationBase).GetApplicationName() + "&newuser=true" + "&date=" + DateTime.Now);

                                // TR# 169624 - Setting tag for ManageUsers page
                                IDocument doc = (m_pMainApp as ApplicationBase).GetActiveDocument();
                                ((Form)doc).Tag = (m_pMainApp as ApplicationBase).GetManageUsersUrl();

                            }
                            // After a new page is created and tagged, control continues to the
                            // feature dispatch below.
                            break;

                        #endregion Manage Users

                        default:
                            break;

                    }

                    //this is to run the features
                    if (null != ((ToolsCollectionBase)m_toolbarsManager.Tools)[e.Tool.Key].Tag) {
                        //Titan-182541 if the tag value is negative, then it is not a valid tool to execute.
                        int iValue = (int)((ToolsCollectionBase)m_toolbarsManager.Tools)[e.Tool.Key].Tag;
                        // The Tag holds the feature's index in the application profile and is
                        // unboxed as an int; a negative index stops the dispatch before any
                        // profile lookup.
                        if (iValue < 0) {
                            break;
                        }
                        // The assembly name and DLL come from the same profile entry; under
                        // commercial licensing the feature list is updated before the null check
                        // below, so that update runs even when no assembly is named.
                        string featureAssemblyName = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetAssemblyName(iValue);
                        string featureAssemblyDll = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetAssemblyDll(iValue);

                        //update the feature list for migration codes in the drarinix.app profiles
                        if (theApp.GetApplicationLicensing() == GeneralSettings.LicenseType.COMMERCIAL)
                            GetCADFileFormatObject().FillCADFileFeatStructForSelected(iValue);

                        if (null == featureAssemblyName)
                            break;

                        // Features act on m_OldDocument, not on the active tab's form.
                        IFormatDocument doc = m_OldDocument as IFormatDocument;
                        // Profile entries split into document features, which ProcessFeatureTool
                        // hands to the document, and application tools, which are loaded and run
                        // here.
                        if (!AppProfiles.GetAppProfileObj().isApplicationTool(iValue))
                        {
                            ProcessFeatureTool(doc, featureAssemblyDll, featureAssemblyName, e, iValue);
                        } else {
                            #region Application Tools
                            // Application tools of button type STATE do nothing here; only other
                            // button types are run.
                            if (string.Compare(AppProfiles.GetAppProfileObj().GetButtonType(iValue), "STATE") == 0) {
                                break;
                            } else {
                                
                                    // The tool runs only if the license status check passes or
                                    // authentication with mode 0 succeeds.
                                    if ((theApp as ApplicationBase).CheckAppLicense_Status() ||
                                        (theApp as ApplicationBase).AuthenticateApp_License(0)) {//checks the tool availability for current user

                                        //Jira CEPE-99: Compare is being called from Application Control.
                                        if (featureAssemblyName == "DRARINIX.EnSuiteUIUtility.DRARINIXCompareFiles") {
                                            // The compare class is routed to CompareFiles, which
                                            // uses its own fixed CAD compare DLL and class instead
                                            // of featureAssemblyDll.
                                            CompareFiles(doc, featureAssemblyDll, featureAssemblyName, e, iValue);
                                            break;
                                        }

                                        Assembly asm = null;
                                        // The DLL is looked for only beside the executable; if the
                                        // file is not there, asm stays null and nothing runs.
                                        if (File.Exists(Application.StartupPath + @"\" + featureAssemblyDll)) {
                                            asm = Assembly.LoadFrom(Application.StartupPath + @"\" + featureAssemblyDll);
                                        }
                                        if (asm != null) {
                                            object[] args = null;
                                                // The class is created through its parameterless
                                                // constructor, given the main application interface,
                                                // and then executed.
                                                Type t = asm.GetType(featureAssemblyName);
                                            IAppFeature appFeature = Activator.CreateInstance(t, args) as IAppFeature;
                                            appFeature.IAPPINTERFACE = m_pMainApp;

                                            //Process Application Tools
                                            appFeature.Execute();
                                        }
                                    }

                                

                            }
                            #endregion Application Tools
                        }

                    }
                    break;
                    #endregion Changes made to transfer control to feature
            }
            #endregion Ribbon
        }

        /// <summary>
        /// Resets the document's current feature first, then stops if the click unchecked a state
        /// button, so unchecking only ends the running feature. Under commercial licensing, a
        /// feature the profile marks as licensed shows the commercial-product dialog and unchecks
        /// its button instead of running. Otherwise the document area is refreshed, the
        /// recent-tools group is updated for the active tab's document type, and the document loads
        /// and runs the feature class from the DLL.
        /// </summary>
        private void ProcessFeatureTool(IFormatDocument fDoc, string featureAssemblyDll, string featureAssemblyName, ToolClickEventArgs e, int featID)
        {
            fDoc.ResetFeature();
            StateButtonTool stTool = e.Tool as StateButtonTool;

            // A state button left unchecked by the click means the feature was turned off, and
            // ResetFeature above has already ended it.
            if (null != stTool && false == stTool.Checked) {
                return;
            }
            if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.COMMERCIAL)
            {
                string strFeatName = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetFeatureName(featID);
                if (DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().IsLicensedFeature(featID)) {
                    bool bIsLicensed = true;
                    Show_Available_In_CommercialProductDlg(strFeatName, bIsLicensed);
                    if (e.Tool is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                    {
                        // Unchecking keeps the state button from showing as active for a feature
                        // that did not start.
                        ToolbarUtility.SetToolCheckState(m_toolbarsManager, e.Tool.Key, false);
                    }
                    return;
                }
            }
            object[] objArgs = null;
            
            (m_OldDocument as DRARINIX.EnSuiteUIUtility.DocumentBase).RefreshDocumentArea();
            if(null != ultraTabbedMdiManager1.ActiveTab)
            {
                DRARINIX.EnSuiteUIUtility.IDocument doc = ultraTabbedMdiManager1.ActiveTab.Form as DRARINIX.EnSuiteUIUtility.IDocument;
                //Updated the recent features list of the corresponding doc type when clicked on the features of the customize fav tools button.
                if (m_toolbarsManager.Ribbon.Tabs.Exists("Tools"))
                {
                    // The recent log is written only when favourite-tool customization is off,
                    // compared through its string form "False"; the recent tools group is rebuilt
                    // in both cases.
                    if (DRARINIX.EnSuiteUIUtility.GeneralSettings.CommonSettings.CustomizeFavoriteTools.ToString() == "False")
                    {
                        DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFeaturesList.UpdateRecentlyUsedToolsLog(doc.GetDocumentType(), featID);//update the recent features list...
                    }
                    AddRecentlyusedToolstoToolbarManager(doc.GetDocumentType());
                }
            }
            // objArgs is null here; CompareFiles is the only caller in this handler that passes
            // arguments to ProcessFeature.
            fDoc.ProcessFeature(featureAssemblyDll, featureAssemblyName, e.Tool, objArgs);
        }

        /// <summary>
        /// Shows a modal restriction dialog owned by this form, titled with the application name
        /// and given the application name and sales contact text to display.
        /// </summary>
        private void Show_Available_In_CommercialProductDlg(string strFeatName, bool bIsLicensed)
        {
            //Show_Available_In_CommercialProductDlg
            string l_strAppName = (m_pMainApp as ApplicationBase).GetApplicationName();
            string l_strCompName_SalesEMail = (m_pMainApp as ApplicationBase).GetCompanyNameSalesEmail();
            
            //Show the dialog
            DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog l_objDRARINIXLabsRestrictSaveAsDialog = new DRARINIX.EnSuiteUIUtility.DRARINIXLabsRestrictSaveAsDialog(strFeatName, bIsLicensed);
            l_objDRARINIXLabsRestrictSaveAsDialog.SetAppName_SalesEmail(l_strAppName, l_strCompName_SalesEMail);
            l_objDRARINIXLabsRestrictSaveAsDialog.Text = l_strAppName;
            l_objDRARINIXLabsRestrictSaveAsDialog.ShowDialog(this);
        }

        /// <summary>
        /// For a CAD active document the compare takes the normal feature path with the fixed CAD
        /// compare DLL and class. Otherwise, after the same commercial licensing check as
        /// ProcessFeatureTool, PrepareCompareFiles fills the first file, model number, model name
        /// and active document type from the open documents. The source document is then found or
        /// opened, and the CAD compare feature runs on it with those values as arguments.
        /// </summary>
        private void CompareFiles(DRARINIX.EnSuiteUIUtility.IFormatDocument activeDoc, string featureAssemblyDll, string featureAssemblyName, ToolClickEventArgs e, int featID) {

            #region compare commands

            #region Create DLL and Class name for CAD application
            // These fixed names replace the DLL and class passed in for every compare launch.
            string DRARINIX_ThirrdPartyAppCompare_DLL_CAD = "CCECADFeatures.dll";
            string DRARINIX_ThirrdPartyAppCompare_Class_CAD = "DRARINIX.CCECADFeatures.DRARINIXCompareDialog";
            #endregion Create DLL and Class name for CAD application

            #region We refer CAD discipline Core documents's active doc always.
            // An ICADDocument active document takes the plain feature path and
            // ProcessFeatureTool's own licensing check, so no source document is collected.
            if (activeDoc != null && activeDoc is DRARINIX.EnSuiteUIUtility.ICADDocument) {
                ProcessFeatureTool(activeDoc, DRARINIX_ThirrdPartyAppCompare_DLL_CAD, DRARINIX_ThirrdPartyAppCompare_Class_CAD, e, featID);
                return;
            }
            #endregion We refer CAD discipline Core documents's active doc always.
            
            else {
                //TR: 72191 if the feature is not licensed, then we need to show the commercial dialog.
                if ((m_pMainApp as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.COMMERCIAL)
                {
                    string strFeatName = DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().GetFeatureName(featID);
                    if (DRARINIX.EnSuiteUIUtility.AppProfiles.GetAppProfileObj().IsLicensedFeature(featID)) {
                        bool bIsLicensed = true;
                        Show_Available_In_CommercialProductDlg(strFeatName, bIsLicensed);
                        return;
                    }
                }


                // The ref values start as an empty string and -1 and are read only when
                // PrepareCompareFiles returns true; the document list is cleared and released once
                // they are filled.
                ArrayList documentsList = m_pMainApp.GetDocumentsList();
                // get the supported file details generic
                string l_sFirstFile = "";
                string l_sModelName = "";
                int l_iSrcModelNumber = -1;
                int doctypeActiveDoc = -1;
                bool prepareResult = GeneralUtility.PrepareCompareFiles(documentsList, featureAssemblyName, featureAssemblyDll, ref l_sFirstFile, ref l_iSrcModelNumber, ref l_sModelName, ref doctypeActiveDoc);
                documentsList.Clear();
                documentsList = null;
                if (prepareResult == true) {

                    IDocument l_iDoc2 = null;
                        l_iDoc2 = CollectScrCompareDoc(l_sFirstFile, l_iSrcModelNumber);
                    // If the source document can be neither found nor opened, the compare ends
                    // without a message.
                    if (null == l_iDoc2)
                        return;
                    // The compare feature receives the source document, the model name and the
                    // active document type, in that order.
                    object[] objArgs = new object[3];
                    objArgs[0] = l_iDoc2;
                    objArgs[1] = l_sModelName;
                    objArgs[2] = doctypeActiveDoc;

                    // The feature runs on the source document, not the active one, and only when
                    // the source is a format document.
                    if (l_iDoc2 is DRARINIX.EnSuiteUIUtility.IFormatDocument)
                        (l_iDoc2 as DRARINIX.EnSuiteUIUtility.IFormatDocument).ProcessFeature(DRARINIX_ThirrdPartyAppCompare_DLL_CAD, DRARINIX_ThirrdPartyAppCompare_Class_CAD, e.Tool, objArgs);
                }
            }
            #endregion compare commands
        }

        /// <summary>
        /// Create the Src Compare document
        /// </summary>
        /// <param name="l_sFileName"></param>
        /// <returns></returns>
        private IDocument CreateScrCompareDoc(string l_sFileName) {
            IDocument l_iSrccompare = null;
            bool l_bShowMsg = false;
            // The file is opened through ViewFile with its message flag false, and its result is
            // returned as is.
            l_iSrccompare = DRARINIX.EnSuiteUIUtility.GeneralUtility.ViewFile(m_pMainApp, l_sFileName, l_bShowMsg);
            return l_iSrccompare;
        }

        /// <summary>
        /// Collect the SrcCompare document
        /// </summary>
        /// <param name="l_sFirstFile"></param>
        /// <returns></returns>
        private IDocument CollectScrCompareDoc( string l_sFirstFile, int l_iSrcModelNumber) {
            // Looks first among open documents: if the file is open, IsModelOpened searches them
            // for the given model number. If it finds no matching document the reference stays
            // null, and the file is opened anew through CreateScrCompareDoc.
            IDocument l_iSrccompare = null;
            ArrayList l_arlistOfDocs = new ArrayList();

            //open document
            if (m_pMainApp.IsDocumentOpened(l_sFirstFile, l_arlistOfDocs)) {
                DRARINIX.EnSuiteUIUtility.GeneralUtility.IsModelOpened(l_sFirstFile, l_iSrcModelNumber, l_arlistOfDocs, ref l_iSrccompare);
            }

            //create document
            if (l_iSrccompare == null) {
                l_iSrccompare = CreateScrCompareDoc(l_sFirstFile);
            }
            return l_iSrccompare;
        }

        /// <summary>
        /// Returns the list of documents that supports compare functionality
        /// </summary>
        /// <returns></returns>
        private List<IDocument> GetCompareSupportedDocList() {
            // Keeps the open documents whose type is CAD3D, TESSELATION or POINTCLOUD, in list
            // order; the same three types enable File Properties in UpdateMenuItems.
            ArrayList documentsList = m_pMainApp.GetDocumentsList();
            List<IDocument> l_listDocs = new List<IDocument>();
            short docType;
            foreach (IDocument l_iDoc in documentsList) {
                docType = l_iDoc.GetDocumentType();
                if (docType == DOCUMENTTYPE.CAD3D || docType == DOCUMENTTYPE.TESSELATION || docType == DOCUMENTTYPE.POINTCLOUD) {
                    l_listDocs.Add(l_iDoc);
                }
            }
            return l_listDocs;
        }
        #endregion ToolbarsManager Event
    }
    #endregion
}
