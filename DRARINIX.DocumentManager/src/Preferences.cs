/*
 * Builds an options dialog from a list of settings objects. One of the two
 * CreateApplicationSettingsUI overloads, called after construction, pulls tab pages from each
 * ISettings object's settings UI into the inner tab control. Depending on the overload, it then
 * adds either a Restore page or a single restore button. ArrSaveSettings keeps that list so the
 * Next button, relabelled Confirm, can pass it to the settings event, and the dialog closes with
 * OK only when the handler returns true. License-page checks and every restore action go through
 * the owning DocumentManagerForm, so Owner should be set before the settings UI is built; the
 * license type from the ApplicationBase constructor decides whether the Update page appears.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win.UltraWinTabControl;
using DRARINIX.EnSuiteUIUtility;
using System.Reflection;
using DRARINIX.DRARINIXControls;
using System.IO;
namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Receives the whole settings list; returning true is what lets the Confirm button close the
    /// dialog with OK.
    /// </summary>
    public delegate bool SaveSettings(ArrayList objsettingsui);
    public partial class Preferences : DRARINIXTabbedForm
    {
        /// <summary>
        /// Backing delegate for the settings event; the Confirm click invokes it directly.
        /// </summary>
        SaveSettings h;
      private ArrayList ArrSaveSettings;
      /// <summary>
      /// Set only by the ApplicationBase constructor; with the parameterless constructor it keeps
      /// the enum's default value.
      /// </summary>
      ApplicationBase.LicenseMechanism m_LicType;
        /// <summary>
        /// To get the save settings event
        /// </summary>
        public event SaveSettings settings
        {
            // Lock-free subscribe: combines the handler list read from h with value and stores the
            // result only if h still holds that list, otherwise it retries with the newer list, so
            // concurrent subscriptions are not lost.
            add
            {
                SaveSettings h1 = h;
                SaveSettings h2;
                do
                {
                    h2 = h1;
                    SaveSettings h3 = (SaveSettings)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange<SaveSettings>(ref h, h3, h2);
                }
                while (h1 != h2);
            }
            // Same compare-and-retry loop as add, removing value instead of combining it.
            remove
            {
                SaveSettings h1 = h;
                SaveSettings h2;
                do
                {
                    h2 = h1;
                    SaveSettings h3 = (SaveSettings)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange<SaveSettings>(ref h, h3, h2);
                }
                while (h1 != h2);
            }
        }
        public Preferences()
        {
            InitializeComponent();
            // The designer-built Restore page starts hidden; CreateApplicationSettingsUI attaches
            // it to the inner tab control only when a restore page is requested.
            this.ultraTabPageControl3.Hide();
        }

        /// <summary>
        /// Constructor that will take the application base from the Core
        /// </summary>
        public Preferences(ApplicationBase m_MainApp)
            : this()
        {
            // this() has already run InitializeComponent, so the controls exist before the license
            // type is read.
            this.m_LicType = m_MainApp.GetApplicationLicenseType();
        }
        #region UIEvents
        private void drarinixTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The first overload keys the restore tab by the designer tab text "Restore", so this
            // branch only applies when that tab was added.
            string tabKey = "Restore";
            if (this.drarinixTabControl2.Tabs.Exists(tabKey))
            {
                // On the Restore tab there is nothing to confirm, so Next is hidden and Enter
                // closes the form; on any other tab Enter confirms.
                if (drarinixTabControl2.SelectedTab == this.drarinixTabControl2.Tabs[tabKey])
                {
                    this.drarinixButtonNext.Visible = false;
                    base.AcceptButton = this.drarinixButtonFinish;
                }
                else
                {
                    this.drarinixButtonNext.Visible = true;
                    base.AcceptButton = this.drarinixButtonNext;
                }
            }
            // The title follows the selected tab's key, e.g. key "Update" gives "Update Settings".
            if (e.Tab != null && e.Tab.Key != string.Empty)
                drarinixTitleLabel1.Text = e.Tab.Key + " Settings";
        }

        #endregion
        /// <summary>
        /// To hide the Back button
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Repurposes the base wizard buttons: Back has no role here, Next acts as Confirm and
            // Finish as Close.
            drarinixButtonPrev.Hide();
            this.drarinixButtonNext.Text = "Confirm";
            this.drarinixButtonFinish.Text = "Close";
            base.OnLoad(e);
        }

        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
        }

        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            // Nothing is saved until a CreateApplicationSettingsUI overload has stored the list; a
            // false return from the handler keeps the dialog open.
            if (ArrSaveSettings != null)
            {
                bool bret = h(ArrSaveSettings);
                if (bret)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            // Closes without invoking the settings handler, so changes are not passed on.
            this.Close();
        }

        /// <summary>
        /// CreateApplicationSettingsUI Method
        /// </summary>
        /// <param name="SettingsUIInterfaces">The Settings Data that has to be binded to the UI</param>
        public void CreateApplicationSettingsUI(ArrayList SettingsUIInterfaces, bool bShowRestorePage)
        {
            // Kept for the Confirm click and for the single restore button of the other overload.
            this.ArrSaveSettings = SettingsUIInterfaces;
            foreach (object Data in SettingsUIInterfaces)
            {
                ISettingsUI SettingsUI = null;
                SettingsUI = (Data as ISettings).GetSettingsUI();
                // A false status skips this object's pages, but it still gets a restore row when
                // the restore page is requested.
                bool bShowUI = (Data as ISettings).GetShowUIStatus();
                if (SettingsUI != null)
                {
                    if (bShowUI)
                    {
                        ArrayList TabPages = SettingsUI.GetSettingsPages();

                        if (TabPages != null)
                        {
                            for (int i = 0; i < TabPages.Count; i++)
                            {
                                UltraTabPageControl tabPageControl = TabPages[i] as UltraTabPageControl;
                                // Under the STARTER license the Update page is skipped and never
                                // added as a tab.
                                if (m_LicType == ApplicationBase.LicenseMechanism.STARTER && tabPageControl.Tab.Key == "Update")//ENSWEB-273
                                {
                                    bShowUI = false;
                                    continue;
                                }
                                // If the owner does not support license changes, the License page
                                // is removed from the returned list and i steps back. Example:
                                // pages [General, License, Update], License removed at 1, i
                                // returns to 0 and then 1, reaching Update.
                                if (tabPageControl.Tab.Key == "License")
                                {
                                    DocumentManagerForm DocumentMgrForm = this.Owner as DocumentManagerForm;
                                    if (DocumentMgrForm != null)
                                    {
                                        if (!DocumentMgrForm.IsLicenseChangeOptionsSupported())
                                        {
                                            TabPages.RemoveAt(i);
                                            i--;
                                            continue;
                                        }
                                        else
                                        {
                                            // The License page controls stay enabled only if every
                                            // non-null open document is a startup or help
                                            // document; an empty list leaves them enabled.
                                            ArrayList lstDocuments = DocumentMgrForm.GetDocumentsList();
                                            bool isEnabled = true;
                                            foreach (object o in lstDocuments)
                                            {
                                                IDocument obDocument = (IDocument)o;
                                                if (obDocument != null)
                                                {
                                                    short obDT = obDocument.GetDocumentType();
                                                    if (obDT != DOCUMENTTYPE.STARTUP && obDT != DOCUMENTTYPE.HELP)
                                                    {
                                                        isEnabled = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            foreach (Control control in tabPageControl.Controls)
                                            {
                                                control.Enabled = isEnabled;
                                            }
                                        }
                                    }
                                }
                                // Key and text are both copied from the page's own tab key, which
                                // SelectedTabChanged uses for the title.
                                UltraTab newTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
                                newTab.Key = newTab.Text = tabPageControl.Tab.Key;
                                newTab.TabPage = tabPageControl;
                                this.drarinixTabControl2.Controls.Add(newTab.TabPage);
                                this.drarinixTabControl2.Tabs.AddRange(new UltraTab[] { newTab });
                            }
                        }
                    }
                }
                // Adds one restore row per settings object, labelled with its settings file name.
                if (bShowRestorePage)
                {
                    AddOptionsToResetList((Data as ISettings).GetSettingsFileName(), this.Owner);
                }
            }
            // The Restore tab is appended last, and only when at least one other tab was added.
            if (bShowRestorePage && this.drarinixTabControl2.Tabs != null && this.drarinixTabControl2.Tabs.Count > 0)
            {
                UltraTab newTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
                newTab.Text = this.ultraTabPageControl3.Tab.Text;
                newTab.Key = this.ultraTabPageControl3.Tab.Text;
                newTab.TabPage = this.ultraTabPageControl3;
                this.drarinixTabControl2.Controls.Add(newTab.TabPage);
                this.drarinixTabControl2.Tabs.Add(newTab);
            }
        }
        /// <summary>
        /// CreateApplicationSettingsUI Method
        /// </summary>
        /// <param name="SettingsUIInterfaces">The Settings Data that has to be binded to the UI</param>
        /// <param name="tabs">Options want to appear</param>
        public void CreateApplicationSettingsUI(ArrayList SettingsUIInterfaces, string[] tabs, bool bShowRestoreOption)
        {
            // Only pages whose key matches an entry in tabs are added; instead of a Restore page,
            // this overload shows the single restore button.
            this.ArrSaveSettings = SettingsUIInterfaces;
            foreach (object Data in SettingsUIInterfaces)
            {
                
                ISettingsUI SettingsUI = null;
                SettingsUI = (Data as ISettings).GetSettingsUI();

                if (SettingsUI != null)
                {
                    ArrayList TabPages = SettingsUI.GetSettingsPages();

                    if (TabPages != null)
                    {
                        for (int i = 0; i < TabPages.Count; i++)
                        {
                            UltraTabPageControl tabPageControl = TabPages[i] as UltraTabPageControl;
                            foreach (string tab in tabs)
                            {
                                if (tabPageControl.Tab.Key.Equals(tab))
                                {
                                    UltraTab newTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
                                    // The title and picture follow the last matching page. The
                                    // image is the embedded resource named after the title plus
                                    // ".png", and the current picture stays when no such resource
                                    // is found.
                                    drarinixTitleLabel1.Text = tabPageControl.Tab.Key + "Settings";
                                    newTab.Text = tabPageControl.Tab.Key;
                                    newTab.Key = tabPageControl.Tab.Key;
                                    newTab.TabPage = tabPageControl;
                                    Assembly m_ExecAssembly = Assembly.GetExecutingAssembly();
                                    string imageResourceName = GeneralUtility.GetManifestResourceName(m_ExecAssembly, this.drarinixTitleLabel1.Text + ".png");
                                    if (!string.IsNullOrEmpty(imageResourceName))
                                    {
                                        Stream m_SplashImageStream = m_ExecAssembly.GetManifestResourceStream(imageResourceName);
                                        this.pictureBox1.Image = System.Drawing.Image.FromStream(m_SplashImageStream);
                                    }
                                    if (bShowRestoreOption)
                                    {
                                        this.drarinixRestoreSpecificSettingsButton.Visible = true;
                                    }
                                    this.drarinixTabControl2.Controls.Add(newTab.TabPage);
                                    this.drarinixTabControl2.Tabs.AddRange(new UltraTab[] { newTab });
                                }
                            }
                        }
                        // Runs after each settings object's pages, so the final style reflects the
                        // total tab count. One tab uses Wizard style; two tabs select the second.
                        if (drarinixTabControl2.Tabs.Count == 1)
                            drarinixTabControl2.Style = UltraTabControlStyle.Wizard;
                        else if (drarinixTabControl2.Tabs.Count == 2)
                        {
                            drarinixTabControl2.Style = UltraTabControlStyle.Default;
                            drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowAutoSize;
                            drarinixTabControl2.SelectedTab = drarinixTabControl2.Tabs[1];
                        }
                        else
                        {
                            drarinixTabControl2.Style = UltraTabControlStyle.Default;
                            drarinixTabControl2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowAutoSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the default application name inside the current title, so call it after the
        /// title is set. It does nothing when the title is empty, lacks that name, or appName
        /// equals it.
        /// </summary>
        public void ChangeApplicationName(string appName)
        {
            string applicationsettings = drarinixTitleLabel1.Text;
            string strData = "EnSuite";
            if (!string.IsNullOrEmpty(applicationsettings) && applicationsettings.Contains(strData) && appName != strData)
                drarinixTitleLabel1.Text = applicationsettings.Replace(strData, appName);
        }
        /// <summary>
        /// The row holds the option text and the owner in Tag. The second column hosts a Restore
        /// button whose Tag is the row, linking a click back to both.
        /// </summary>
        private void AddOptionsToResetList(string option, object owner)
        {
            ListViewItem item = new ListViewItem(option);
            item.Tag = owner;
            this.drarinixResetListView.Items.Add(item);
            DRARINIXControlListViewSubItem listViewItem = new DRARINIXControlListViewSubItem();
            DRARINIXButton resetButton = new DRARINIXButton();
            resetButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            resetButton.Click += new System.EventHandler(restoreButton_Click);
            resetButton.ShowFocusRect = false;
            resetButton.Text = "Restore";
            resetButton.Tag = item;
            item.SubItems.Add(listViewItem);
            this.drarinixResetListView.AddControlToSubItem(resetButton, listViewItem);
        }
        /// <summary>
        /// Follows button Tag to the row, and row Tag to the owner, then restores the option named
        /// by the row text; rows created without a DocumentManagerForm owner do nothing.
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            DRARINIXButton resetButton = (DRARINIXButton)sender;
            ListViewItem selectedItem = resetButton.Tag as ListViewItem;
            if (selectedItem != null)
            {
                DocumentManagerForm docManager = selectedItem.Tag as DocumentManagerForm;
                if (docManager != null)
                    docManager.RestoreOption(selectedItem.Text);
            }
            // Focus moves to the Close button after a restore.
            this.drarinixButtonFinish.Focus();
        }
        private void drarinixRestoreSpecificSettingsButton_Click(object sender, EventArgs e)
        {
            // Only the first settings object in the list is restored, after a Yes/No confirmation
            // naming its settings file.
            ISettings settingData = this.ArrSaveSettings[0] as ISettings;
            string setting = string.Empty;
            if (settingData != null)
                setting = settingData.GetSettingsFileName();
            string message = "This would reset all " + setting + " settings to default values. Do you want to proceed?";
            DialogResult response = MessageBox.Show(message, "Restore All", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (response == DialogResult.Yes)
                (this.Owner as DocumentManagerForm).RestoreOption(setting);
        }
        private void drarinixRestoreAllButton_Click(object sender, EventArgs e)
        {
            // The button stays disabled while both restore calls run and is re-enabled after they
            // return.
            this.drarinixRestoreAllButton.Enabled = false;
            DocumentManagerForm docManager = this.Owner as DocumentManagerForm;
            docManager.RestoreAllSettings();
            docManager.RestoreRecentToolsToolBar();
            this.drarinixRestoreAllButton.Enabled = true;
        }
        private void drarinixResetListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Both columns are pinned to their designer widths (326 and 65); cancelling the change
            // prevents any resize.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = 326;
            }
            else if (e.ColumnIndex == 1)
            {
                e.Cancel = true;
                e.NewWidth = 65;
            }
        }
    }
}
