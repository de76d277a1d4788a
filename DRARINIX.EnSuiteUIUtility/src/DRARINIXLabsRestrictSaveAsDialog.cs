/*
 * Shows a notice on a five-tab wizard form, either a purchase prompt or a prompt about remaining
 * files, and the constructor picks the starting tab. Every tab change goes through one handler,
 * which rewrites the shared header, the image and the Next/Prev/Finish buttons, so what a button
 * does depends on the active tab key. The constructors that take a message type or a feature name
 * rebuild the purchase and compare links once, by adding user details to the markup the designer
 * set. On UserEnterText the Next click handler sends the typed request and then moves to
 * Confirmation or Failed, depending on the send result. SetAppName_SalesEmail fills the recipient
 * and the subject, so it has to run before that click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Free-edition notice dialog built on the tabbed wizard form. Each tab key ("Information",
    /// "UserEnterText", "Confirmation", "Failed", "FilesCountInfo") drives the header, image and
    /// the caption, visibility and result of the shared Next/Prev/Finish buttons.
    /// </summary>
    public class DRARINIXLabsRestrictSaveAsDialog : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm
    {
        /// <summary>
        /// Recipient address for the request. It stays null until SetAppName_SalesEmail runs, and
        /// it is passed straight to the send call.
        /// </summary>
        private string m_SalesEmailID;
        /// <summary>
        /// Application name placed into the e-mail subject. It is also null until
        /// SetAppName_SalesEmail runs.
        /// </summary>
        private string m_appName;

        /// <summary>
        /// Container for designer components. Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTextEditor UserMailBodyTextEditor;
        private UltraLabel SendEmailLabel;
        private UltraLabel ultraLabel2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraLabel MainHeaderLabel;
        private PictureBox MainImagePicbox;
        private UltraTextEditor UserMailIDTextEditor;
        private UltraLabel UserMailLabel;
        private UltraLabel ContactNoLabel;
        private UltraTextEditor ContactNumberEditor;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel2;
        private UltraFormattedLinkLabel Comparelinklabel;
        private UltraFormattedLinkLabel EmailLinkLabel;
        private UltraFormattedLinkLabel PurchaseOnlineLinkLabel;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraButton cancelBtn;
        private UltraButton ProceedBtn;
        private Panel LicenceMessagepanel;
        private Panel BtnPanel;
        private Label Messagelabel;
        private Label limitedPurchaseLabel;
        private Label purchaseLabel;
        
        /// <summary>
        /// Constructor for the designer. No tab is selected in code, and both link labels keep
        /// their designer markup with no query values.
        /// </summary>
        public DRARINIXLabsRestrictSaveAsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows either the remaining-files prompt or a purchase notice for an unsupported feature.
        /// The feature name passed to the link builders also becomes the FeatName query value.
        /// </summary>
        public DRARINIXLabsRestrictSaveAsDialog(LabS_APP_INFO_MSG_TYPE msgType)
        {
            // InitializeComponent has to run first, because it creates the labels and tabs used
            // below and wires the tab-change handler that the SelectedTab assignments trigger.
            InitializeComponent();
            // Both feature cases below replace this label's default monthly-limit text.
            // REMAINING_FILES_COUNT leaves it on the Information page, which is then never shown.
            limitedPurchaseLabel.Visible = true;
            purchaseLabel.Visible = false;
            // Information is selected first so every message type starts on the purchase page.
            // Only REMAINING_FILES_COUNT moves on to FilesCountInfo.
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["Information"];
            // A message type with no case here stays on Information and shows the monthly-limit
            // text. The links then keep the designer URLs with no query values.
            switch (msgType)
            {
                case LabS_APP_INFO_MSG_TYPE.REMAINING_FILES_COUNT:
                    // Selecting this tab runs the tab-change handler, which sets the Yes/No
                    // captions and shows Messagelabel.
                    this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["FilesCountInfo"];
                    // The count is read once, when the dialog is built. It is not refreshed while
                    // the dialog stays open.
                    Messagelabel.Text = "You can view " +
                                            GeneralUtility.GetNumofFilesLeft() +
                                            " more file(s) for this calendar month.\nClick Yes to continue with this file.\nClick No to cancel.";
                    break;
                case LabS_APP_INFO_MSG_TYPE.EXPORT_FROM_CHILD_DOCUMENT:
                    limitedPurchaseLabel.Text = "Exporting from a child document is not supported in this software.\r\nThis functionality is available in our commercial product(s).";
                    // Each link builder searches the label's current Value for its base URL. A
                    // second call would find that base URL again inside the already extended link
                    // and add the query a second time, so call each builder once per dialog.
                    PreParePurchaseLinkLabel("Export from child document");
                    PrePareCompareLinkLabel("Export from child document");
                    break;
                case LabS_APP_INFO_MSG_TYPE.DRAG_DROP_MULTIPLE_FILES:
                    limitedPurchaseLabel.Text = "Drag and drop of multiple files is not supported in this software.\r\nThis functionality is available in our commercial product(s).";
                    PreParePurchaseLinkLabel("Multifile drag and drop");
                    PrePareCompareLinkLabel("Multifile drag and drop");
                    break;
            }
        }

        /// <summary>
        /// A licensed item gets a message naming the feature. An unlicensed item with no files left
        /// gets the monthly-limit message.
        /// </summary>
        public DRARINIXLabsRestrictSaveAsDialog(string strFeatName, bool bIsLicenseditem)
        {
            InitializeComponent();
            // The Information case in the tab handler hides Next and renames Finish to Close.
            // Close keeps the designer DialogResult of Cancel, so this is the result the dialog
            // returns.
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["Information"];
            if(bIsLicenseditem)
            {
                limitedPurchaseLabel.Visible = false;
                purchaseLabel.Visible = true;
                purchaseLabel.Text = "\"" + strFeatName + "\" is available in our commercial product(s)."; 
            }
            else if(!bIsLicenseditem && GeneralUtility.GetNumofFilesLeft() <= 0)
            {
                limitedPurchaseLabel.Visible = true;
                purchaseLabel.Visible = false;
            }
            PreParePurchaseLinkLabel(strFeatName);
            PrePareCompareLinkLabel(strFeatName);
        }

        /// <summary>
        /// Adds the user's e-mail, names and the feature to the purchase link. The link stays as
        /// markup inside the label's Value.
        /// </summary>
        private void PreParePurchaseLinkLabel(String strFeatName)
        {
            // Value holds markup text: a span that wraps an anchor whose href is the base URL
            // below.
            String strLnkVal = PurchaseOnlineLinkLabel.Value as string;

            String strSite = "http://www.vendor.example/productpurchase.aspx";
            // Example: with e-mail a, names F and L and feature X, strFinal becomes the base URL
            // followed by "?EMailID=a&amp;FirstName=F&amp;LastName=L&amp;FeatName=X". The markup
            // parser reads each "&amp;" as a single '&'.
            String strProd = "?EMailID=" + GeneralUtility.LabsUSerEmail;
            // The separator is written as "&amp;" because Value is parsed as markup, where a bare
            // '&' would begin an entity.
            strProd += "&amp;FirstName=" + GeneralUtility.LabsUserFName;
            strProd += "&amp;LastName=" + GeneralUtility.LabsUserLName;
            strProd += "&amp;FeatName=" + strFeatName;
            String strFinal = strSite + strProd;

            // This only changes anything if the current Value contains strSite exactly as written
            // here. If the designer URL and this literal drift apart, the link is left unchanged
            // and no error is raised.
            strLnkVal = strLnkVal.Replace(strSite, strFinal);
            // The result has to be written back, because string.Replace returns a new string and
            // leaves the label's Value unchanged.
            PurchaseOnlineLinkLabel.Value = strLnkVal;
        }

        /// <summary>
        /// Builds the comparison link with the same query and the same exact-match Replace rule as
        /// the purchase link.
        /// </summary>
        private void PrePareCompareLinkLabel(String strFeatName)
        {
            // Same steps as PreParePurchaseLinkLabel, applied to the comparison label's own base
            // URL. If the query format changes, change both builders together.
            String strLnkVal = Comparelinklabel.Value as string;

            String strSite = "http://www.vendor.example/products/ensuite2/ensuite-demo-request.aspx";
            String strProd = "?EMailID=" + GeneralUtility.LabsUSerEmail;
            strProd += "&amp;FirstName=" + GeneralUtility.LabsUserFName;
            strProd += "&amp;LastName=" + GeneralUtility.LabsUserLName;
            strProd += "&amp;FeatName=" + strFeatName;
            String strFinal = strSite + strProd;

            strLnkVal = strLnkVal.Replace(strSite, strFinal);
            Comparelinklabel.Value = strLnkVal;
        }

        /// <summary>
        /// Every tab sets the button states it needs, because earlier tabs leave captions and
        /// DialogResult values behind.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged_1(object sender, SelectedTabChangedEventArgs e)
        {
            // Keys are compared exactly and are case-sensitive. For a key with no case here, the
            // buttons keep whatever the previous tab set.
            switch (e.Tab.Key)
            {
                case "Information" :
                    {
                        // Prev is not changed here. It stays hidden because of its designer
                        // setting.
                        this.drarinixButtonNext.Visible = false;
                        this.drarinixButtonFinish.Text = "Close";
                        this.MainHeaderLabel.Text = "Purchase Commercial Product";
                        this.MainImagePicbox.Image = global::DRARINIX.EnSuiteUIUtility.Properties.Resources.Purchase;
                        break;
                    }
                case "UserEnterText":
                    {
                        // The form's own DialogResult is cleared so clicking Send does not close
                        // the dialog. The Click handler chooses the next tab instead.
                        this.drarinixButtonPrev.Visible = false;
                        this.drarinixButtonNext.Text = "Send";
                        this.drarinixButtonNext.Visible = true;
                        // Send starts out enabled only if both required fields already hold text.
                        this.SetNextButtonEnabledStatus();
                        this.drarinixButtonNext.DialogResult = DialogResult.None;
                        this.drarinixButtonFinish.Text = "Cancel";
                        this.MainHeaderLabel.Text = "Product Information Request";
                        this.MainImagePicbox.Image = global::DRARINIX.EnSuiteUIUtility.Properties.Resources.Email;
                        break;
                    }
                case "Confirmation":
                    {
                        // Next and Prev are both hidden, so the only way out is Close. It still
                        // carries the Finish button's designer result of Cancel.
                        this.drarinixButtonFinish.Text = "Close";
                        this.drarinixButtonNext.Visible = false;
                        this.drarinixButtonPrev.Visible = false;
                        this.MainHeaderLabel.Text = "Request successfully sent";
                        this.MainImagePicbox.Image = global::DRARINIX.EnSuiteUIUtility.Properties.Resources.Success;
                        break;
                    }
                case "Failed":
                    {
                        // On this tab Next acts as "<< Back". Its DialogResult is still None from
                        // UserEnterText, so it returns to the form without closing.
                        this.drarinixButtonNext.Enabled = true;
                        this.drarinixButtonNext.Visible = true;
                        this.drarinixButtonNext.Text = "<< Back";
                        this.drarinixButtonFinish.Text = "Close";
                        this.drarinixButtonPrev.Visible = false;
                        this.MainHeaderLabel.Text = "Failed to send your request";
                        this.MainImagePicbox.Image = global::DRARINIX.EnSuiteUIUtility.Properties.Resources.Failed;
                        break;
                    }
                case "FilesCountInfo":
                    {
                        // drarinixLabel1 is the strip along the bottom of the form. It is hidden
                        // here, and no other case makes it visible again.
                        this.Messagelabel.Visible = true;
                        this.drarinixLabel1.Visible = false;
                        this.drarinixButtonPrev.Visible = false;
                        this.drarinixButtonFinish.Text = "No";
                        // Next keeps its designer DialogResult of OK, because this path never
                        // visits UserEnterText. So "Yes" closes with OK, and "No" (Finish) closes
                        // with Cancel.
                        this.drarinixButtonNext.Enabled = true;
                        this.drarinixButtonNext.Text = "Yes";
                        this.drarinixButtonNext.Visible = true;
                        this.MainImagePicbox.Visible = true;
                        this.MainHeaderLabel.Visible = true;
                        this.drarinixButtonFinish.Visible = true;
                        this.MainHeaderLabel.Text = "Available File Count";
                        this.MainImagePicbox.Image = global::DRARINIX.EnSuiteUIUtility.Properties.Resources.Information;
                        // Focus goes to "Yes", so pressing Enter continues with the file.
                        this.drarinixButtonNext.Select();
                        break;
                    }
            }
        }

        /// <summary>
        /// The message body and the sender address are both required. The contact number is
        /// optional and does not affect this check.
        /// </summary>
        private void SetNextButtonEnabledStatus()
        {
            // Only null or empty text counts as missing, so text made only of whitespace enables
            // Send.
            if (!String.IsNullOrEmpty(UserMailBodyTextEditor.Text) &&
                !String.IsNullOrEmpty(UserMailIDTextEditor.Text))
            {
                this.drarinixButtonNext.Enabled = true;
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }


        /// <summary>
        /// Must be called before the user clicks Send. The values become the recipient and part of
        /// the subject.
        /// </summary>
        public void SetAppName_SalesEmail(String appname, String SalesEmailID)
        {
            m_SalesEmailID = SalesEmailID;
            m_appName = appname;
        }

        /// <summary>
        /// Only UserEnterText and Failed take action here. On other tabs Next either is hidden or
        /// closes the form through its DialogResult.
        /// </summary>
        private void drarinixButtonNext_Click_1(object sender, EventArgs e)
        {
            // The active tab's key decides what Next does: it sends on UserEnterText and goes back
            // on Failed. On other keys the handler does nothing, and any close comes from the
            // button's DialogResult.
            switch (this.drarinixTabControl1.ActiveTab.Key)
            {
                case "UserEnterText":
                    {
                        // Example: body "Hi" with contact "123" becomes "Hi\nContact Number: 123".
                        // If the contact field is empty, the body is sent exactly as typed.
                        String mailbody = this.UserMailBodyTextEditor.Text;
                        // The contact number is added to the body only when one was entered.
                        if (!String.IsNullOrEmpty(this.ContactNumberEditor.Text))
                        {
                            mailbody += "\nContact Number: " + this.ContactNumberEditor.Text;
                        }

                        // The arguments are the recipient from SetAppName_SalesEmail, the address
                        // the user typed as sender, an empty third argument, a subject built from
                        // m_appName, and the body. The handler waits for the bool result before it
                        // changes tab.
                        bool ret = EMail.SendEmailToDRARINIX(m_SalesEmailID,
                            this.UserMailIDTextEditor.Text, "", "Product information request by " + m_appName + " user", mailbody);
                        // A false result from the send call leads to the Failed tab, where the
                        // user can go back and keep the typed text.
                        if (ret)
                        {
                            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["Confirmation"];
                        }
                        else
                        {
                            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["Failed"];
                        }
                        break;
                    }
                case "Failed":
                    {
                        // Going back runs the UserEnterText setup again. That setup re-checks
                        // whether Send is enabled against the text that was kept, and keeps Next's
                        // DialogResult at None.
                        this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs["UserEnterText"];
                        break;
                    }
            }
            return;
        }
        
        private void Comparelinklabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Re-evaluates Send whenever the body changes.
        /// </summary>
        private void UserMailTextEditor_TextChanged(object sender, EventArgs e)
        {
            this.SetNextButtonEnabledStatus();
        }

        /// <summary>
        /// Re-evaluates Send whenever the address changes.
        /// </summary>
        private void UserMailIDTextEditor_TextChanged(object sender, EventArgs e)
        {
            this.SetNextButtonEnabledStatus();
        }

        /// <summary>
        /// Releases the components container, if one exists, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds five tab pages whose keys the rest of the class uses by name,
        /// and shares the header label and the image across all of them. It also wires the Next
        /// click, the tab-change handler and the text-change handlers. Next starts disabled,
        /// captioned OK, with DialogResult OK; Finish starts with Cancel. The anchor URLs in the
        /// purchase and compare labels must match the literals in the two link builders.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLabsRestrictSaveAsDialog));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance infragisticsAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.EmailLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.PurchaseOnlineLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.purchaseLabel = new System.Windows.Forms.Label();
            this.limitedPurchaseLabel = new System.Windows.Forms.Label();
            this.Comparelinklabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ContactNumberEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ContactNoLabel = new Infragistics.Win.Misc.UltraLabel();
            this.UserMailIDTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UserMailLabel = new Infragistics.Win.Misc.UltraLabel();
            this.SendEmailLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.UserMailBodyTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraFormattedLinkLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.LicenceMessagepanel = new System.Windows.Forms.Panel();
            this.Messagelabel = new System.Windows.Forms.Label();
            this.BtnPanel = new System.Windows.Forms.Panel();
            this.cancelBtn = new Infragistics.Win.Misc.UltraButton();
            this.ProceedBtn = new Infragistics.Win.Misc.UltraButton();
            this.MainHeaderLabel = new Infragistics.Win.Misc.UltraLabel();
            this.MainImagePicbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.drarinixTabControl1).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContactNumberEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserMailIDTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserMailBodyTextEditor)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.LicenceMessagepanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainImagePicbox)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 323);
            this.drarinixLabel1.Size = new System.Drawing.Size(534, 50);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.drarinixButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.drarinixButtonNext.Enabled = false;
            this.drarinixButtonNext.Text = "OK";
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click_1);
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.drarinixButtonFinish.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.drarinixButtonFinish.Text = "Cancel";
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.MainHeaderLabel,
            this.MainImagePicbox});
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "Information";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.Key = "UserEnterText";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.Key = "Confirmation";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            ultraTab4.Key = "Failed";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "tab4";
            ultraTab5.Key = "FilesCountInfo";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "tab5";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged_1);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.MainHeaderLabel);
            this.ultraTabSharedControlsPage1.Controls.Add(this.MainImagePicbox);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);

            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.EmailLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.PurchaseOnlineLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.Comparelinklabel);
            this.ultraTabPageControl1.Controls.Add(this.purchaseLabel);
            this.ultraTabPageControl1.Controls.Add(this.limitedPurchaseLabel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Visible = false;

            // 
            // EmailLinkLabel
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Segoe UI";
            appearance1.FontData.SizeInPoints = 9F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.EmailLinkLabel.Appearance = appearance1;
            this.EmailLinkLabel.Location = new System.Drawing.Point(19, 228);
            this.EmailLinkLabel.Name = "EmailLinkLabel";
            this.EmailLinkLabel.Size = new System.Drawing.Size(426, 62);
            this.EmailLinkLabel.TabIndex = 13;
            this.EmailLinkLabel.TabStop = true;
            this.EmailLinkLabel.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
            this.EmailLinkLabel.Value = resources.GetString("EmailLinkLabel.Value");

            // 
            // PurchaseOnlineLinkLabel
            // 
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.ItalicAsString = "False";
            appearance2.FontData.Name = "Segoe UI";
            appearance2.FontData.SizeInPoints = 9F;
            appearance2.FontData.StrikeoutAsString = "False";
            appearance2.FontData.UnderlineAsString = "False";
            this.PurchaseOnlineLinkLabel.Appearance = appearance2;
            this.PurchaseOnlineLinkLabel.Location = new System.Drawing.Point(19, 195);
            this.PurchaseOnlineLinkLabel.Name = "PurchaseOnlineLinkLabel";
            this.PurchaseOnlineLinkLabel.Size = new System.Drawing.Size(426, 24);
            this.PurchaseOnlineLinkLabel.TabIndex = 12;
            this.PurchaseOnlineLinkLabel.TabStop = true;
            this.PurchaseOnlineLinkLabel.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
            this.PurchaseOnlineLinkLabel.Value = "<span style=\"font-family:Segoe UI; font-size:+1pt;\">To purchase it online, click <" +
                "a href=\"http://www.vendor.example/productpurchase.aspx\">here.</a><br/></span>";

            // 
            // Comparelinklabel
            // 
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "False";
            appearance3.FontData.Name = "Segoe UI";
            appearance3.FontData.SizeInPoints = 9F;
            appearance3.FontData.StrikeoutAsString = "False";
            appearance3.FontData.UnderlineAsString = "False";
            this.Comparelinklabel.Appearance = appearance3;
            this.Comparelinklabel.Location = new System.Drawing.Point(19, 157);
            this.Comparelinklabel.Name = "Comparelinklabel";
            this.Comparelinklabel.Size = new System.Drawing.Size(426, 20);
            this.Comparelinklabel.TabIndex = 9;
            this.Comparelinklabel.TabStop = true;
            this.Comparelinklabel.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
            this.Comparelinklabel.Value = "<span style=\"font-family:Segoe UI; font-size:+1pt;\">To compare the products, clic" +
                "k <a href=\"http://www.vendor.example/products/ensuite2/ensuite-demo-request.aspx\">h" +
                "ere.</a><br/><br/></span>";
            this.Comparelinklabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.Comparelinklabel_LinkClicked);

            //purchase ignore label
            this.purchaseLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.purchaseLabel.ForeColor = System.Drawing.Color.Black;
            this.purchaseLabel.Location = new System.Drawing.Point(19, 113);
            this.purchaseLabel.Name = "purchaseLabel";
            this.purchaseLabel.Size = new System.Drawing.Size(426, 34);
            this.purchaseLabel.TabIndex = 14;
            this.purchaseLabel.Text = "This functionality is available in our commercial product(s).";
            this.purchaseLabel.Visible = false;

            // limited purchase ignore label
            this.limitedPurchaseLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.limitedPurchaseLabel.ForeColor = System.Drawing.Color.Black;
            this.limitedPurchaseLabel.Location = new System.Drawing.Point(19, 93);
            this.limitedPurchaseLabel.Name = "limitedPurchaseLabel";
            this.limitedPurchaseLabel.Size = new System.Drawing.Size(426, 47);
            this.limitedPurchaseLabel.TabIndex = 15;
            this.limitedPurchaseLabel.Text = "You have already viewed the maximum number of files allowed for this calendar month. For unlimited usage, check our commercial product(s).";
            this.limitedPurchaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.limitedPurchaseLabel.Visible = false;

            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ContactNumberEditor);
            this.ultraTabPageControl2.Controls.Add(this.ContactNoLabel);
            this.ultraTabPageControl2.Controls.Add(this.UserMailIDTextEditor);
            this.ultraTabPageControl2.Controls.Add(this.UserMailLabel);
            this.ultraTabPageControl2.Controls.Add(this.SendEmailLabel);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl2.Controls.Add(this.UserMailBodyTextEditor);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // ContactNumberEditor
            // 
            this.ContactNumberEditor.Location = new System.Drawing.Point(109, 269);
            this.ContactNumberEditor.Name = "ContactNumberEditor";
            this.ContactNumberEditor.NullText = "Please enter your telephone number";
            appearance4.ForeColor = System.Drawing.Color.Silver;
            appearance4.ForeColorDisabled = System.Drawing.Color.Silver;
            this.ContactNumberEditor.NullTextAppearance = appearance4;
            this.ContactNumberEditor.Size = new System.Drawing.Size(251, 21);
            this.ContactNumberEditor.TabIndex = 14;
            // 
            // ContactNoLabel
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.ContactNoLabel.Appearance = appearance5;
            this.ContactNoLabel.Location = new System.Drawing.Point(15, 268);
            this.ContactNoLabel.Name = "ContactNoLabel";
            this.ContactNoLabel.Size = new System.Drawing.Size(90, 25);
            this.ContactNoLabel.TabIndex = 13;
            this.ContactNoLabel.Text = "Contact number:";
            // 
            // UserMailIDTextEditor
            // 
            this.UserMailIDTextEditor.Location = new System.Drawing.Point(109, 241);
            this.UserMailIDTextEditor.Name = "UserMailIDTextEditor";
            this.UserMailIDTextEditor.NullText = "Please enter your e-mail ID";
            appearance6.ForeColor = System.Drawing.Color.Silver;
            appearance6.ForeColorDisabled = System.Drawing.Color.Silver;
            this.UserMailIDTextEditor.NullTextAppearance = appearance6;
            this.UserMailIDTextEditor.Size = new System.Drawing.Size(251, 21);
            this.UserMailIDTextEditor.TabIndex = 12;
            this.UserMailIDTextEditor.TextChanged += new System.EventHandler(this.UserMailIDTextEditor_TextChanged);
            // 
            // UserMailLabel
            // 
            infragisticsAppearance1.TextVAlignAsString = "Middle";
            this.UserMailLabel.Appearance = infragisticsAppearance1;
            this.UserMailLabel.Location = new System.Drawing.Point(15, 237);
            this.UserMailLabel.Name = "UserMailLabel";
            this.UserMailLabel.Size = new System.Drawing.Size(90, 25);
            this.UserMailLabel.TabIndex = 11;
            this.UserMailLabel.Text = "Your e-mail ID:";
            // 
            // SendEmailLabel
            // 
            appearance7.FontData.Name = "Segoe UI";
            appearance7.FontData.SizeInPoints = 9F;
            this.SendEmailLabel.Appearance = appearance7;
            this.SendEmailLabel.Location = new System.Drawing.Point(15, 300);
            this.SendEmailLabel.Name = "SendEmailLabel";
            this.SendEmailLabel.Size = new System.Drawing.Size(428, 18);
            this.SendEmailLabel.TabIndex = 10;
            this.SendEmailLabel.Text = "Click “Send” to e-mail the above request to DRARINIX sales.";
            // 
            // ultraLabel2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BackColor2 = System.Drawing.Color.Transparent;
            appearance8.FontData.Name = "Segoe UI";
            appearance8.FontData.SizeInPoints = 9F;
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance8;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.Location = new System.Drawing.Point(15, 83);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(404, 20);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Please provide additional information regarding your request.";
            // 
            // UserMailBodyTextEditor
            // 
            this.UserMailBodyTextEditor.Location = new System.Drawing.Point(15, 107);
            this.UserMailBodyTextEditor.Multiline = true;
            this.UserMailBodyTextEditor.Name = "UserMailBodyTextEditor";
            this.UserMailBodyTextEditor.Size = new System.Drawing.Size(428, 126);
            this.UserMailBodyTextEditor.TabIndex = 8;
            this.UserMailBodyTextEditor.TextChanged += new System.EventHandler(this.UserMailTextEditor_TextChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraFormattedLinkLabel2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // ultraFormattedLinkLabel2
            // 
            appearance9.FontData.BoldAsString = "False";
            appearance9.FontData.ItalicAsString = "False";
            appearance9.FontData.Name = "Microsoft Sans Serif";
            appearance9.FontData.SizeInPoints = 9F;
            appearance9.FontData.StrikeoutAsString = "False";
            appearance9.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel2.Appearance = appearance9;
            this.ultraFormattedLinkLabel2.Location = new System.Drawing.Point(17, 122);
            this.ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            this.ultraFormattedLinkLabel2.Size = new System.Drawing.Size(428, 94);
            this.ultraFormattedLinkLabel2.TabIndex = 9;
            this.ultraFormattedLinkLabel2.TabStop = true;
            this.ultraFormattedLinkLabel2.Value = resources.GetString("ultraFormattedLinkLabel2.Value");
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraFormattedLinkLabel1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance10.FontData.BoldAsString = "False";
            appearance10.FontData.ItalicAsString = "False";
            appearance10.FontData.Name = "Segoe UI";
            appearance10.FontData.SizeInPoints = 9F;
            appearance10.FontData.StrikeoutAsString = "False";
            appearance10.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel1.Appearance = appearance10;
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(16, 94);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(430, 164);
            this.ultraFormattedLinkLabel1.TabIndex = 9;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = resources.GetString("ultraFormattedLinkLabel1.Value");
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.LicenceMessagepanel);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // LicenceMessagepanel
            // 
            this.LicenceMessagepanel.AutoSize = true;
            this.LicenceMessagepanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LicenceMessagepanel.Controls.Add(this.Messagelabel);
            this.LicenceMessagepanel.Controls.Add(this.BtnPanel);
            this.LicenceMessagepanel.Location = new System.Drawing.Point(35, 150);
            this.LicenceMessagepanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.LicenceMessagepanel.Name = "LicenceMessagepanel";
            this.LicenceMessagepanel.Size = new System.Drawing.Size(383, 110);
            this.LicenceMessagepanel.TabIndex = 14;
            // 
            // Messagelabel
            // 
            this.Messagelabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Messagelabel.Location = new System.Drawing.Point(0, 0);
            this.Messagelabel.Name = "Messagelabel";
            this.Messagelabel.Size = new System.Drawing.Size(380, 51);
            this.Messagelabel.TabIndex = 15;
            this.Messagelabel.Text = "You are left with viewing 10 more file(s) for this calendar month. Would you like" +
                " to proceed with this file?";
            this.Messagelabel.Visible = false;
            // 
            // BtnPanel
            // 
            this.BtnPanel.AutoSize = true;
            this.BtnPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnPanel.Controls.Add(this.cancelBtn);
            this.BtnPanel.Controls.Add(this.ProceedBtn);
            this.BtnPanel.Location = new System.Drawing.Point(185, 77);
            this.BtnPanel.Name = "BtnPanel";
            this.BtnPanel.Size = new System.Drawing.Size(161, 30);
            this.BtnPanel.TabIndex = 14;
            this.BtnPanel.Visible = false;
            // 
            // cancelBtn
            // 
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(159)))));
            this.cancelBtn.Appearance = appearance11;
            this.cancelBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.cancelBtn.HotTrackAppearance = appearance12;
            this.cancelBtn.Location = new System.Drawing.Point(83, 3);
            this.cancelBtn.Name = "cancelBtn";
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.cancelBtn.PressedAppearance = appearance13;
            this.cancelBtn.ShowFocusRect = false;
            this.cancelBtn.ShowOutline = false;
            this.cancelBtn.Size = new System.Drawing.Size(75, 24);
            this.cancelBtn.TabIndex = 13;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.cancelBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // ProceedBtn
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(159)))));
            this.ProceedBtn.Appearance = appearance14;
            this.ProceedBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ProceedBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ProceedBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            appearance15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.ProceedBtn.HotTrackAppearance = appearance15;
            this.ProceedBtn.Location = new System.Drawing.Point(3, 3);
            this.ProceedBtn.Name = "ProceedBtn";
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.ProceedBtn.PressedAppearance = appearance16;
            this.ProceedBtn.ShowFocusRect = false;
            this.ProceedBtn.ShowOutline = false;
            this.ProceedBtn.Size = new System.Drawing.Size(75, 24);
            this.ProceedBtn.TabIndex = 12;
            this.ProceedBtn.Text = "Proceed";
            this.ProceedBtn.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ProceedBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // MainHeaderLabel
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.FontData.Name = "Segoe UI Symbol";
            appearance17.ForeColor = System.Drawing.Color.DimGray;
            appearance17.TextVAlignAsString = "Middle";
            this.MainHeaderLabel.Appearance = appearance17;
            this.MainHeaderLabel.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold);
            this.MainHeaderLabel.Location = new System.Drawing.Point(82, 16);
            this.MainHeaderLabel.Name = "MainHeaderLabel";
            this.MainHeaderLabel.Size = new System.Drawing.Size(373, 55);
            this.MainHeaderLabel.TabIndex = 8;
            this.MainHeaderLabel.Text = "Purchase Commercial Product";
            // 
            // MainImagePicbox
            // 
            this.MainImagePicbox.Image = ((System.Drawing.Image)(resources.GetObject("MainImagePicbox.Image")));
            this.MainImagePicbox.Location = new System.Drawing.Point(16, 12);
            this.MainImagePicbox.Name = "MainImagePicbox";
            this.MainImagePicbox.Size = new System.Drawing.Size(60, 60);
            this.MainImagePicbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.MainImagePicbox.TabIndex = 7;
            this.MainImagePicbox.TabStop = false;
            // 
            // DRARINIXLabsRestrictSaveAsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXLabsRestrictSaveAsDialog";
            this.Text = "EnSuite";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContactNumberEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserMailIDTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserMailBodyTextEditor)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.LicenceMessagepanel.ResumeLayout(false);
            this.LicenceMessagepanel.PerformLayout();
            this.BtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainImagePicbox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
