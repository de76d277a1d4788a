namespace DRARINIX.DocumentManager
{
    partial class DRARINIXLoginWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region local member variables
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel2;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixTitleLabel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel3;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel6;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel8;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel7;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel10;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel12;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel11;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox passwordEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox loginEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel13;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel14;
        private DRARINIX.DRARINIXControls.DRARINIXButton helpButton;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel InternetSettingsLinkLabel;
        private DRARINIX.DRARINIXControls.DRARINIXLabel loadingLabel;
        private DRARINIX.DRARINIXControls.DRARINIXLabel validatingLabel;
        private System.Windows.Forms.PictureBox loadingPictureBox;
        private System.Windows.Forms.PictureBox validatingPictureBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel loginFailedLabel;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel15;
        private DRARINIX.DRARINIXControls.DRARINIXLabel validatingFailedLabel;
        private System.Windows.Forms.PictureBox loadingFailedPictureBox;
        private System.Windows.Forms.PictureBox validatingFailedPictureBox;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel6;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel5;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel4;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel7;
        private DRARINIX.DRARINIXControls.DRARINIXRichTextBox troubleshootRichTextBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixTab23Label1;
        private DRARINIX.DRARINIXControls.DRARINIXRichTextBox emailInfoRichTextBox;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel9;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel18;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel17;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox confirmNewPasswordEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel23;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel22;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox oldPasswordEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox loginNameEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel20;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel21;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel19;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel16;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.PictureBox CheckingInternetsettingspictureBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel CheckinternetsettingsLabel;
        private System.Windows.Forms.PictureBox CheckInternetsettingsFailedpictureBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel CheckinternetsettingsfailedcceLabel;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel24;
        private System.Windows.Forms.PictureBox pictureBox8;
        private DRARINIX.DRARINIXControls.DRARINIXEditBox emailIDEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixLabel25;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel forgetPasswordLinkLabel;
        private System.Windows.Forms.Panel thawtePanel;
        private DRARINIX.DRARINIXControls.DRARINIXToolTip toolTip;
        private DRARINIX.DRARINIXControls.DRARINIXLabel statusLabel;
        public DRARINIX.DRARINIXControls.DRARINIXEditBox newPasswordEditBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private DRARINIX.DRARINIXControls.DRARINIXLabel errorHeaderLabel;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixErrorMessage;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixTab7contentLabel;
        #endregion

        #region windows forms designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method to Initialize the components used by this form
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXLoginWizard));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.thawtePanel = new System.Windows.Forms.Panel();
            this.forgetPasswordLinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTitleLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.helpButton = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.passwordEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.loginEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixLabel13 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel14 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CheckingInternetsettingspictureBox = new System.Windows.Forms.PictureBox();
            this.CheckinternetsettingsLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.loadingLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.validatingLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            this.validatingPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CheckInternetsettingsFailedpictureBox = new System.Windows.Forms.PictureBox();
            this.CheckinternetsettingsfailedcceLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLinkLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.loginFailedLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.validatingFailedLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.loadingFailedPictureBox = new System.Windows.Forms.PictureBox();
            this.validatingFailedPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.troubleshootRichTextBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixTab23Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.emailInfoRichTextBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel10 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel11 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTab7contentLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.confirmNewPasswordEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixLabel23 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.newPasswordEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixLabel22 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.oldPasswordEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.loginNameEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixLabel20 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.drarinixLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLabel24 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.emailIDEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixLabel25 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixErrorMessage = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.errorHeaderLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.InternetSettingsLinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.toolTip = new DRARINIX.DRARINIXControls.DRARINIXToolTip();
            this.statusLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckingInternetsettingspictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.drarinixLabel3.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckInternetsettingsFailedpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingFailedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingFailedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.drarinixLabel6.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.drarinixLabel8.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.drarinixLabel10.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.drarinixLabel12.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmNewPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oldPasswordEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginNameEditBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.drarinixLabel19.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailIDEditBox)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            // 
            // drarinixButtonPrev
            // 
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            // 
            // drarinixButtonNext
            // 
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTabControl1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixTabControl1.Appearance = appearance1;
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Login";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Login Progress";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Login Failed";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Troubleshoot";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Email Information";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Request Send";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Change Password";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Forgot Password";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "Error";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "tab2";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl7, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl10, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl9, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl8, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl6, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);
            // 
            // drarinixLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel1.Appearance = appearance2;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.thawtePanel);
            this.ultraTabPageControl1.Controls.Add(this.forgetPasswordLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel4);
            this.ultraTabPageControl1.Controls.Add(this.helpButton);
            this.ultraTabPageControl1.Controls.Add(this.passwordEditBox);
            this.ultraTabPageControl1.Controls.Add(this.loginEditBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel13);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel14);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);
            // 
            // thawtePanel
            // 
            this.thawtePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("thawtePanel.BackgroundImage")));
            this.thawtePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.thawtePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.thawtePanel.Location = new System.Drawing.Point(290, 11);
            this.thawtePanel.Name = "thawtePanel";
            this.thawtePanel.Size = new System.Drawing.Size(200, 45);
            this.thawtePanel.TabIndex = 45;
            this.thawtePanel.Click += new System.EventHandler(this.thawtePanel_Click);
            // 
            // forgetPasswordLinkLabel
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.forgetPasswordLinkLabel.Appearance = appearance5;
            this.forgetPasswordLinkLabel.Location = new System.Drawing.Point(111, 142);
            this.forgetPasswordLinkLabel.Name = "forgetPasswordLinkLabel";
            this.forgetPasswordLinkLabel.Size = new System.Drawing.Size(131, 17);
            this.forgetPasswordLinkLabel.TabIndex = 44;
            this.forgetPasswordLinkLabel.TabStop = true;
            this.forgetPasswordLinkLabel.UseAppStyling = false;
            this.forgetPasswordLinkLabel.Value = "<p style=\"text-align:Left;\"><span style=\"font-weight:normal; text-decoration:none; " +
    "font-size:8pt;\"><a href=\"\">Forgot Password</a></span></p>";
            this.forgetPasswordLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.forgetPasswordLinkLabel_LinkClicked);
            // 
            // drarinixTitleLabel4
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.DimGray;
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel4.Appearance = appearance4;
            this.drarinixTitleLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel4.Location = new System.Drawing.Point(99, 12);
            this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
            this.drarinixTitleLabel4.Size = new System.Drawing.Size(347, 45);
            this.drarinixTitleLabel4.TabIndex = 12;
            this.drarinixTitleLabel4.Text = "Login";
            this.drarinixTitleLabel4.UseAppStyling = false;
            // 
            // helpButton
            // 
            appearance3.Image = resources.GetObject("appearance4.Image");
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.helpButton.Appearance = appearance3;
            this.helpButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpButton.Location = new System.Drawing.Point(386, 90);
            this.helpButton.Name = "helpButton";
            this.helpButton.ShowFocusRect = false;
            this.helpButton.Size = new System.Drawing.Size(21, 21);
            this.helpButton.TabIndex = 39;
            this.helpButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.helpButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // passwordEditBox
            // 
            this.passwordEditBox.IsNumeric = false;
            this.passwordEditBox.Location = new System.Drawing.Point(111, 115);
            this.passwordEditBox.Name = "passwordEditBox";
            this.passwordEditBox.NullText = "Enter Password";
            appearance6.ForeColor = System.Drawing.Color.Silver;
            this.passwordEditBox.NullTextAppearance = appearance6;
            this.passwordEditBox.PasswordChar = '*';
            this.passwordEditBox.Size = new System.Drawing.Size(271, 21);
            this.passwordEditBox.TabIndex = 36;
            this.passwordEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordEditBox_KeyDown);
            // 
            // loginEditBox
            // 
            this.loginEditBox.IsNumeric = false;
            this.loginEditBox.Location = new System.Drawing.Point(111, 90);
            this.loginEditBox.Name = "loginEditBox";
            this.loginEditBox.NullText = "Enter Login Name";
            appearance7.ForeColor = System.Drawing.Color.Silver;
            this.loginEditBox.NullTextAppearance = appearance7;
            this.loginEditBox.Size = new System.Drawing.Size(271, 21);
            this.loginEditBox.TabIndex = 35;
            // 
            // drarinixLabel13
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextVAlignAsString = "Middle";
            this.drarinixLabel13.Appearance = appearance8;
            this.drarinixLabel13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel13.Location = new System.Drawing.Point(37, 115);
            this.drarinixLabel13.Name = "drarinixLabel13";
            this.drarinixLabel13.Size = new System.Drawing.Size(68, 20);
            this.drarinixLabel13.TabIndex = 38;
            this.drarinixLabel13.Text = "Password";
            this.drarinixLabel13.UseAppStyling = false;
            // 
            // drarinixLabel14
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixLabel14.Appearance = appearance9;
            this.drarinixLabel14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel14.Location = new System.Drawing.Point(37, 90);
            this.drarinixLabel14.Name = "drarinixLabel14";
            this.drarinixLabel14.Size = new System.Drawing.Size(68, 20);
            this.drarinixLabel14.TabIndex = 37;
            this.drarinixLabel14.Text = "Login Name";
            this.drarinixLabel14.UseAppStyling = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(25, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 60);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel2.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel2.TabIndex = 13;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.CheckingInternetsettingspictureBox);
            this.ultraTabPageControl2.Controls.Add(this.CheckinternetsettingsLabel);
            this.ultraTabPageControl2.Controls.Add(this.loadingLabel);
            this.ultraTabPageControl2.Controls.Add(this.validatingLabel);
            this.ultraTabPageControl2.Controls.Add(this.loadingPictureBox);
            this.ultraTabPageControl2.Controls.Add(this.validatingPictureBox);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLabel3);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(458, 320);
            // 
            // CheckingInternetsettingspictureBox
            // 
            this.CheckingInternetsettingspictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CheckingInternetsettingspictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckingInternetsettingspictureBox.Image")));
            this.CheckingInternetsettingspictureBox.Location = new System.Drawing.Point(37, 69);
            this.CheckingInternetsettingspictureBox.Name = "CheckingInternetsettingspictureBox";
            this.CheckingInternetsettingspictureBox.Size = new System.Drawing.Size(20, 20);
            this.CheckingInternetsettingspictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CheckingInternetsettingspictureBox.TabIndex = 43;
            this.CheckingInternetsettingspictureBox.TabStop = false;
            // 
            // CheckinternetsettingsLabel
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.TextVAlignAsString = "Middle";
            this.CheckinternetsettingsLabel.Appearance = appearance10;
            this.CheckinternetsettingsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckinternetsettingsLabel.Location = new System.Drawing.Point(65, 69);
            this.CheckinternetsettingsLabel.Name = "CheckinternetsettingsLabel";
            this.CheckinternetsettingsLabel.Size = new System.Drawing.Size(301, 20);
            this.CheckinternetsettingsLabel.TabIndex = 42;
            this.CheckinternetsettingsLabel.Text = "Checking Internet Settings";
            this.CheckinternetsettingsLabel.UseAppStyling = false;
            // 
            // loadingLabel
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextVAlignAsString = "Middle";
            this.loadingLabel.Appearance = appearance11;
            this.loadingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.Location = new System.Drawing.Point(65, 120);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(301, 20);
            this.loadingLabel.TabIndex = 41;
            this.loadingLabel.Text = "Loading Powerlink";
            this.loadingLabel.UseAppStyling = false;
            // 
            // validatingLabel
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.TextVAlignAsString = "Middle";
            this.validatingLabel.Appearance = appearance12;
            this.validatingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.validatingLabel.Location = new System.Drawing.Point(65, 95);
            this.validatingLabel.Name = "validatingLabel";
            this.validatingLabel.Size = new System.Drawing.Size(301, 20);
            this.validatingLabel.TabIndex = 40;
            this.validatingLabel.Text = "Validating login";
            this.validatingLabel.UseAppStyling = false;
            // 
            // loadingPictureBox
            // 
            this.loadingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loadingPictureBox.Image")));
            this.loadingPictureBox.Location = new System.Drawing.Point(37, 120);
            this.loadingPictureBox.Name = "loadingPictureBox";
            this.loadingPictureBox.Size = new System.Drawing.Size(20, 20);
            this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingPictureBox.TabIndex = 39;
            this.loadingPictureBox.TabStop = false;
            // 
            // validatingPictureBox
            // 
            this.validatingPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.validatingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("validatingPictureBox.Image")));
            this.validatingPictureBox.Location = new System.Drawing.Point(37, 95);
            this.validatingPictureBox.Name = "validatingPictureBox";
            this.validatingPictureBox.Size = new System.Drawing.Size(20, 20);
            this.validatingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.validatingPictureBox.TabIndex = 38;
            this.validatingPictureBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(25, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Controls.Add(this.drarinixLabel4);
            this.drarinixLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel3.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel3.TabIndex = 35;
            // 
            // drarinixLabel4
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.DimGray;
            appearance13.TextVAlignAsString = "Middle";
            this.drarinixLabel4.Appearance = appearance13;
            this.drarinixLabel4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel4.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel4.Name = "drarinixLabel4";
            this.drarinixLabel4.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel4.TabIndex = 12;
            this.drarinixLabel4.Text = "Login Progress";
            this.drarinixLabel4.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.CheckInternetsettingsFailedpictureBox);
            this.ultraTabPageControl3.Controls.Add(this.CheckinternetsettingsfailedcceLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel6);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel5);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl3.Controls.Add(this.loginFailedLabel);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel15);
            this.ultraTabPageControl3.Controls.Add(this.validatingFailedLabel);
            this.ultraTabPageControl3.Controls.Add(this.loadingFailedPictureBox);
            this.ultraTabPageControl3.Controls.Add(this.validatingFailedPictureBox);
            this.ultraTabPageControl3.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLabel6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(458, 320);
            // 
            // CheckInternetsettingsFailedpictureBox
            // 
            this.CheckInternetsettingsFailedpictureBox.BackColor = System.Drawing.Color.Transparent;
            this.CheckInternetsettingsFailedpictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CheckInternetsettingsFailedpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckInternetsettingsFailedpictureBox.Image")));
            this.CheckInternetsettingsFailedpictureBox.Location = new System.Drawing.Point(37, 69);
            this.CheckInternetsettingsFailedpictureBox.Name = "CheckInternetsettingsFailedpictureBox";
            this.CheckInternetsettingsFailedpictureBox.Size = new System.Drawing.Size(20, 20);
            this.CheckInternetsettingsFailedpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CheckInternetsettingsFailedpictureBox.TabIndex = 52;
            this.CheckInternetsettingsFailedpictureBox.TabStop = false;
            // 
            // CheckinternetsettingsfailedcceLabel
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextVAlignAsString = "Middle";
            this.CheckinternetsettingsfailedcceLabel.Appearance = appearance14;
            this.CheckinternetsettingsfailedcceLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckinternetsettingsfailedcceLabel.Location = new System.Drawing.Point(65, 69);
            this.CheckinternetsettingsfailedcceLabel.Name = "CheckinternetsettingsfailedcceLabel";
            this.CheckinternetsettingsfailedcceLabel.Size = new System.Drawing.Size(301, 20);
            this.CheckinternetsettingsfailedcceLabel.TabIndex = 51;
            this.CheckinternetsettingsfailedcceLabel.Text = "Checking Internet Settings";
            this.CheckinternetsettingsfailedcceLabel.UseAppStyling = false;
            // 
            // drarinixLinkLabel6
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel6.Appearance = appearance15;
            this.drarinixLinkLabel6.Location = new System.Drawing.Point(37, 249);
            this.drarinixLinkLabel6.Name = "drarinixLinkLabel6";
            this.drarinixLinkLabel6.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel6.TabIndex = 50;
            this.drarinixLinkLabel6.TabStop = true;
            this.drarinixLinkLabel6.UseAppStyling = false;
            this.drarinixLinkLabel6.Value = "Click <span style=\"font-weight:bold;\">Cancel</span> to quit<br/>";
            // 
            // drarinixLinkLabel5
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel5.Appearance = appearance16;
            this.drarinixLinkLabel5.Location = new System.Drawing.Point(37, 233);
            this.drarinixLinkLabel5.Name = "drarinixLinkLabel5";
            this.drarinixLinkLabel5.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel5.TabIndex = 49;
            this.drarinixLinkLabel5.TabStop = true;
            this.drarinixLinkLabel5.UseAppStyling = false;
            this.drarinixLinkLabel5.Value = "Click <span style=\"font-weight:bold;\">Next</span> for login help<br/>";
            // 
            // drarinixLinkLabel4
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel4.Appearance = appearance17;
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(37, 216);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel4.TabIndex = 48;
            this.drarinixLinkLabel4.TabStop = true;
            this.drarinixLinkLabel4.UseAppStyling = false;
            this.drarinixLinkLabel4.Value = "Click <span style=\"font-weight:bold;\">Back</span> to enter correct login<br/>";
            // 
            // loginFailedLabel
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.TextVAlignAsString = "Middle";
            this.loginFailedLabel.Appearance = appearance18;
            this.loginFailedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loginFailedLabel.Location = new System.Drawing.Point(37, 146);
            this.loginFailedLabel.Name = "loginFailedLabel";
            this.loginFailedLabel.Size = new System.Drawing.Size(407, 65);
            this.loginFailedLabel.TabIndex = 46;
            this.loginFailedLabel.Text = "Login name is incorrect";
            this.loginFailedLabel.UseAppStyling = false;
            // 
            // drarinixLabel15
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.TextVAlignAsString = "Middle";
            this.drarinixLabel15.Appearance = appearance19;
            this.drarinixLabel15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel15.Location = new System.Drawing.Point(65, 120);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(301, 20);
            this.drarinixLabel15.TabIndex = 45;
            this.drarinixLabel15.Text = "Loading Powerlink";
            this.drarinixLabel15.UseAppStyling = false;
            // 
            // validatingFailedLabel
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.TextVAlignAsString = "Middle";
            this.validatingFailedLabel.Appearance = appearance20;
            this.validatingFailedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.validatingFailedLabel.Location = new System.Drawing.Point(65, 95);
            this.validatingFailedLabel.Name = "validatingFailedLabel";
            this.validatingFailedLabel.Size = new System.Drawing.Size(301, 20);
            this.validatingFailedLabel.TabIndex = 44;
            this.validatingFailedLabel.Text = "Validating login";
            this.validatingFailedLabel.UseAppStyling = false;
            // 
            // loadingFailedPictureBox
            // 
            this.loadingFailedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.loadingFailedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loadingFailedPictureBox.Image")));
            this.loadingFailedPictureBox.Location = new System.Drawing.Point(37, 120);
            this.loadingFailedPictureBox.Name = "loadingFailedPictureBox";
            this.loadingFailedPictureBox.Size = new System.Drawing.Size(20, 20);
            this.loadingFailedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingFailedPictureBox.TabIndex = 43;
            this.loadingFailedPictureBox.TabStop = false;
            // 
            // validatingFailedPictureBox
            // 
            this.validatingFailedPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.validatingFailedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("validatingFailedPictureBox.Image")));
            this.validatingFailedPictureBox.Location = new System.Drawing.Point(37, 95);
            this.validatingFailedPictureBox.Name = "validatingFailedPictureBox";
            this.validatingFailedPictureBox.Size = new System.Drawing.Size(20, 20);
            this.validatingFailedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.validatingFailedPictureBox.TabIndex = 42;
            this.validatingFailedPictureBox.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(25, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            // 
            // drarinixLabel6
            // 
            this.drarinixLabel6.Controls.Add(this.drarinixLabel5);
            this.drarinixLabel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel6.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel6.Name = "drarinixLabel6";
            this.drarinixLabel6.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel6.TabIndex = 38;
            // 
            // drarinixLabel5
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.ForeColor = System.Drawing.Color.DimGray;
            appearance23.TextVAlignAsString = "Middle";
            this.drarinixLabel5.Appearance = appearance23;
            this.drarinixLabel5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel5.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel5.Name = "drarinixLabel5";
            this.drarinixLabel5.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel5.TabIndex = 12;
            this.drarinixLabel5.Text = "Login Failed";
            this.drarinixLabel5.UseAppStyling = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel7);
            this.ultraTabPageControl4.Controls.Add(this.troubleshootRichTextBox);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab23Label1);
            this.ultraTabPageControl4.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel8);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel7
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel7.Appearance = appearance21;
            this.drarinixLinkLabel7.Location = new System.Drawing.Point(37, 242);
            this.drarinixLinkLabel7.Name = "drarinixLinkLabel7";
            this.drarinixLinkLabel7.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel7.TabIndex = 51;
            this.drarinixLinkLabel7.TabStop = true;
            this.drarinixLinkLabel7.UseAppStyling = false;
            this.drarinixLinkLabel7.Value = "Click <span style=\"font-weight:bold;\">Next</span> to format email to be sent to C" +
    "CE<br/>";
            // 
            // troubleshootRichTextBox
            // 
            this.troubleshootRichTextBox.Location = new System.Drawing.Point(37, 103);
            this.troubleshootRichTextBox.Name = "troubleshootRichTextBox";
            this.troubleshootRichTextBox.NullText = "";
            this.troubleshootRichTextBox.SelectionAlignment = DRARINIX.DRARINIXControls.DRARINIXRichTextBox.TextAlign.Left;
            this.troubleshootRichTextBox.Size = new System.Drawing.Size(409, 133);
            this.troubleshootRichTextBox.TabIndex = 45;
            this.troubleshootRichTextBox.Text = "";
            // 
            // drarinixTab23Label1
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.TextVAlignAsString = "Middle";
            this.drarinixTab23Label1.Appearance = appearance22;
            this.drarinixTab23Label1.Location = new System.Drawing.Point(37, 83);
            this.drarinixTab23Label1.Name = "drarinixTab23Label1";
            this.drarinixTab23Label1.Size = new System.Drawing.Size(211, 17);
            this.drarinixTab23Label1.TabIndex = 44;
            this.drarinixTab23Label1.Text = "Please enter problem description here:";
            this.drarinixTab23Label1.UseAppStyling = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(25, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Controls.Add(this.drarinixLabel7);
            this.drarinixLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel8.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel8.TabIndex = 41;
            // 
            // drarinixLabel7
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.ForeColor = System.Drawing.Color.DimGray;
            appearance24.TextVAlignAsString = "Middle";
            this.drarinixLabel7.Appearance = appearance24;
            this.drarinixLabel7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel7.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel7.Name = "drarinixLabel7";
            this.drarinixLabel7.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel7.TabIndex = 12;
            this.drarinixLabel7.Text = "Troubleshoot";
            this.drarinixLabel7.UseAppStyling = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixLinkLabel9);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel18);
            this.ultraTabPageControl5.Controls.Add(this.emailInfoRichTextBox);
            this.ultraTabPageControl5.Controls.Add(this.pictureBox5);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLabel10);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel9
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel9.Appearance = appearance25;
            this.drarinixLinkLabel9.Location = new System.Drawing.Point(37, 222);
            this.drarinixLinkLabel9.Name = "drarinixLinkLabel9";
            this.drarinixLinkLabel9.Size = new System.Drawing.Size(234, 14);
            this.drarinixLinkLabel9.TabIndex = 52;
            this.drarinixLinkLabel9.TabStop = true;
            this.drarinixLinkLabel9.UseAppStyling = false;
            this.drarinixLinkLabel9.Value = "Click <span style=\"font-weight:bold;\">Next</span> to send the above information to" +
    " us<br/>";
            // 
            // drarinixLabel18
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.TextVAlignAsString = "Middle";
            this.drarinixLabel18.Appearance = appearance26;
            this.drarinixLabel18.Location = new System.Drawing.Point(37, 240);
            this.drarinixLabel18.Name = "drarinixLabel18";
            this.drarinixLabel18.Size = new System.Drawing.Size(248, 13);
            this.drarinixLabel18.TabIndex = 49;
            this.drarinixLabel18.Text = "(This process could take 1 to 2 business days)";
            this.drarinixLabel18.UseAppStyling = false;
            // 
            // emailInfoRichTextBox
            // 
            this.emailInfoRichTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailInfoRichTextBox.Location = new System.Drawing.Point(37, 83);
            this.emailInfoRichTextBox.Name = "emailInfoRichTextBox";
            this.emailInfoRichTextBox.NullText = "";
            this.emailInfoRichTextBox.ReadOnly = true;
            this.emailInfoRichTextBox.SelectionAlignment = DRARINIX.DRARINIXControls.DRARINIXRichTextBox.TextAlign.Left;
            this.emailInfoRichTextBox.Size = new System.Drawing.Size(409, 133);
            this.emailInfoRichTextBox.TabIndex = 47;
            this.emailInfoRichTextBox.Text = "";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(25, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 60);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 43;
            this.pictureBox5.TabStop = false;
            // 
            // drarinixLabel10
            // 
            this.drarinixLabel10.Controls.Add(this.drarinixLabel9);
            this.drarinixLabel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel10.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel10.Name = "drarinixLabel10";
            this.drarinixLabel10.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel10.TabIndex = 41;
            // 
            // drarinixLabel9
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.ForeColor = System.Drawing.Color.DimGray;
            appearance27.TextVAlignAsString = "Middle";
            this.drarinixLabel9.Appearance = appearance27;
            this.drarinixLabel9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel9.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel9.Name = "drarinixLabel9";
            this.drarinixLabel9.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel9.TabIndex = 12;
            this.drarinixLabel9.Text = "Email Information";
            this.drarinixLabel9.UseAppStyling = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel17);
            this.ultraTabPageControl6.Controls.Add(this.pictureBox6);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLabel12);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLabel17
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextVAlignAsString = "Middle";
            this.drarinixLabel17.Appearance = appearance28;
            this.drarinixLabel17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel17.Location = new System.Drawing.Point(37, 132);
            this.drarinixLabel17.Name = "drarinixLabel17";
            this.drarinixLabel17.Size = new System.Drawing.Size(409, 55);
            this.drarinixLabel17.TabIndex = 50;
            this.drarinixLabel17.Text = "Information requested has been successfully sent to support department.\r\nYou will" +
    " receive response from our support department in 1 to 2 business days.";
            this.drarinixLabel17.UseAppStyling = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(25, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(60, 60);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 43;
            this.pictureBox6.TabStop = false;
            // 
            // drarinixLabel12
            // 
            this.drarinixLabel12.Controls.Add(this.drarinixLabel11);
            this.drarinixLabel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel12.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel12.TabIndex = 41;
            // 
            // drarinixLabel11
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.ForeColor = System.Drawing.Color.DimGray;
            appearance29.TextVAlignAsString = "Middle";
            this.drarinixLabel11.Appearance = appearance29;
            this.drarinixLabel11.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel11.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel11.Name = "drarinixLabel11";
            this.drarinixLabel11.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel11.TabIndex = 12;
            this.drarinixLabel11.Text = "Request Sent";
            this.drarinixLabel11.UseAppStyling = false;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.drarinixTab7contentLabel);
            this.ultraTabPageControl7.Controls.Add(this.confirmNewPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel23);
            this.ultraTabPageControl7.Controls.Add(this.newPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel22);
            this.ultraTabPageControl7.Controls.Add(this.oldPasswordEditBox);
            this.ultraTabPageControl7.Controls.Add(this.loginNameEditBox);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel20);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl7.Controls.Add(this.pictureBox7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLabel19);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixTab7contentLabel
            // 
            appearance46.FontData.BoldAsString = "False";
            appearance46.FontData.ItalicAsString = "False";
            appearance46.FontData.Name = "Microsoft Sans Serif";
            appearance46.FontData.SizeInPoints = 8.25F;
            appearance46.FontData.StrikeoutAsString = "False";
            appearance46.FontData.UnderlineAsString = "False";
            this.drarinixTab7contentLabel.Appearance = appearance46;
            this.drarinixTab7contentLabel.Location = new System.Drawing.Point(35, 192);
            this.drarinixTab7contentLabel.Name = "drarinixTab7contentLabel";
            this.drarinixTab7contentLabel.Size = new System.Drawing.Size(331, 111);
            this.drarinixTab7contentLabel.TabIndex = 54;
            this.drarinixTab7contentLabel.TabStop = true;
            this.drarinixTab7contentLabel.Value = resources.GetString("drarinixTab7contentLabel.Value");
            // 
            // confirmNewPasswordEditBox
            // 
            this.confirmNewPasswordEditBox.IsNumeric = false;
            this.confirmNewPasswordEditBox.Location = new System.Drawing.Point(164, 160);
            this.confirmNewPasswordEditBox.MaxLength = 15;
            this.confirmNewPasswordEditBox.Name = "confirmNewPasswordEditBox";
            this.confirmNewPasswordEditBox.NullText = "Retype New Password";
            appearance30.ForeColor = System.Drawing.Color.Silver;
            this.confirmNewPasswordEditBox.NullTextAppearance = appearance30;
            this.confirmNewPasswordEditBox.PasswordChar = '*';
            this.confirmNewPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.confirmNewPasswordEditBox.TabIndex = 3;
            // 
            // drarinixLabel23
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.TextVAlignAsString = "Middle";
            this.drarinixLabel23.Appearance = appearance31;
            this.drarinixLabel23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel23.Location = new System.Drawing.Point(35, 160);
            this.drarinixLabel23.Name = "drarinixLabel23";
            this.drarinixLabel23.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel23.TabIndex = 53;
            this.drarinixLabel23.Text = "Confirm New Password";
            this.drarinixLabel23.UseAppStyling = false;
            // 
            // newPasswordEditBox
            // 
            this.newPasswordEditBox.IsNumeric = false;
            this.newPasswordEditBox.Location = new System.Drawing.Point(164, 134);
            this.newPasswordEditBox.MaxLength = 15;
            this.newPasswordEditBox.Name = "newPasswordEditBox";
            this.newPasswordEditBox.NullText = "Type New Password";
            appearance32.ForeColor = System.Drawing.Color.Silver;
            this.newPasswordEditBox.NullTextAppearance = appearance32;
            this.newPasswordEditBox.PasswordChar = '*';
            this.newPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.newPasswordEditBox.TabIndex = 2;
            // 
            // drarinixLabel22
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.TextVAlignAsString = "Middle";
            this.drarinixLabel22.Appearance = appearance33;
            this.drarinixLabel22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel22.Location = new System.Drawing.Point(35, 134);
            this.drarinixLabel22.Name = "drarinixLabel22";
            this.drarinixLabel22.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel22.TabIndex = 51;
            this.drarinixLabel22.Text = "New Password";
            this.drarinixLabel22.UseAppStyling = false;
            // 
            // oldPasswordEditBox
            // 
            this.oldPasswordEditBox.IsNumeric = false;
            this.oldPasswordEditBox.Location = new System.Drawing.Point(164, 108);
            this.oldPasswordEditBox.Name = "oldPasswordEditBox";
            this.oldPasswordEditBox.NullText = "Type Old Password";
            appearance34.ForeColor = System.Drawing.Color.Silver;
            this.oldPasswordEditBox.NullTextAppearance = appearance34;
            this.oldPasswordEditBox.PasswordChar = '*';
            this.oldPasswordEditBox.Size = new System.Drawing.Size(271, 21);
            this.oldPasswordEditBox.TabIndex = 1;
            // 
            // loginNameEditBox
            // 
            this.loginNameEditBox.IsNumeric = false;
            this.loginNameEditBox.Location = new System.Drawing.Point(164, 82);
            this.loginNameEditBox.Name = "loginNameEditBox";
            appearance35.ForeColor = System.Drawing.Color.Silver;
            this.loginNameEditBox.NullTextAppearance = appearance35;
            this.loginNameEditBox.ReadOnly = true;
            this.loginNameEditBox.Size = new System.Drawing.Size(271, 21);
            this.loginNameEditBox.TabIndex = 0;
            // 
            // drarinixLabel20
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.TextVAlignAsString = "Middle";
            this.drarinixLabel20.Appearance = appearance36;
            this.drarinixLabel20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel20.Location = new System.Drawing.Point(35, 108);
            this.drarinixLabel20.Name = "drarinixLabel20";
            this.drarinixLabel20.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel20.TabIndex = 49;
            this.drarinixLabel20.Text = "Old Password";
            this.drarinixLabel20.UseAppStyling = false;
            // 
            // drarinixLabel21
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.TextVAlignAsString = "Middle";
            this.drarinixLabel21.Appearance = appearance37;
            this.drarinixLabel21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel21.Location = new System.Drawing.Point(35, 82);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(123, 20);
            this.drarinixLabel21.TabIndex = 48;
            this.drarinixLabel21.Text = "Login Name";
            this.drarinixLabel21.UseAppStyling = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(25, 3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(60, 60);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 45;
            this.pictureBox7.TabStop = false;
            // 
            // drarinixLabel19
            // 
            this.drarinixLabel19.Controls.Add(this.drarinixLabel16);
            this.drarinixLabel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixLabel19.Location = new System.Drawing.Point(0, 0);
            this.drarinixLabel19.Name = "drarinixLabel19";
            this.drarinixLabel19.Size = new System.Drawing.Size(458, 75);
            this.drarinixLabel19.TabIndex = 44;
            // 
            // drarinixLabel16
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.ForeColor = System.Drawing.Color.DimGray;
            appearance38.TextVAlignAsString = "Middle";
            this.drarinixLabel16.Appearance = appearance38;
            this.drarinixLabel16.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel16.Location = new System.Drawing.Point(99, 12);
            this.drarinixLabel16.Name = "drarinixLabel16";
            this.drarinixLabel16.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel16.TabIndex = 12;
            this.drarinixLabel16.Text = "Change Password";
            this.drarinixLabel16.UseAppStyling = false;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel24);
            this.ultraTabPageControl8.Controls.Add(this.pictureBox8);
            this.ultraTabPageControl8.Controls.Add(this.emailIDEditBox);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLabel25);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixLinkLabel2
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLinkLabel2.Appearance = appearance47;
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(35, 137);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(394, 91);
            this.drarinixLinkLabel2.TabIndex = 53;
            this.drarinixLinkLabel2.TabStop = true;
            this.drarinixLinkLabel2.UseAppStyling = false;
            this.drarinixLinkLabel2.Value = resources.GetString("drarinixLinkLabel2.Value");
            // 
            // drarinixLabel24
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.TextVAlignAsString = "Middle";
            this.drarinixLabel24.Appearance = appearance39;
            this.drarinixLabel24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel24.Location = new System.Drawing.Point(35, 90);
            this.drarinixLabel24.Name = "drarinixLabel24";
            this.drarinixLabel24.Size = new System.Drawing.Size(48, 20);
            this.drarinixLabel24.TabIndex = 52;
            this.drarinixLabel24.Text = "Email ID";
            this.drarinixLabel24.UseAppStyling = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(25, 3);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(60, 60);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 51;
            this.pictureBox8.TabStop = false;
            // 
            // emailIDEditBox
            // 
            this.emailIDEditBox.IsNumeric = false;
            this.emailIDEditBox.Location = new System.Drawing.Point(97, 90);
            this.emailIDEditBox.Name = "emailIDEditBox";
            this.emailIDEditBox.NullText = "Enter your Email ID";
            appearance40.ForeColor = System.Drawing.Color.Silver;
            this.emailIDEditBox.NullTextAppearance = appearance40;
            this.emailIDEditBox.Size = new System.Drawing.Size(332, 21);
            this.emailIDEditBox.TabIndex = 49;
            // 
            // drarinixLabel25
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.ForeColor = System.Drawing.Color.DimGray;
            appearance41.TextVAlignAsString = "Middle";
            this.drarinixLabel25.Appearance = appearance41;
            this.drarinixLabel25.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel25.Location = new System.Drawing.Point(97, 12);
            this.drarinixLabel25.Name = "drarinixLabel25";
            this.drarinixLabel25.Size = new System.Drawing.Size(347, 45);
            this.drarinixLabel25.TabIndex = 50;
            this.drarinixLabel25.Text = "Forgot Password";
            this.drarinixLabel25.UseAppStyling = false;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.drarinixErrorMessage);
            this.ultraTabPageControl9.Controls.Add(this.pictureBox9);
            this.ultraTabPageControl9.Controls.Add(this.errorHeaderLabel);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(458, 320);
            // 
            // drarinixErrorMessage
            // 
            appearance42.FontData.Name = "Arial";
            appearance42.FontData.SizeInPoints = 8.25F;
            appearance42.TextHAlignAsString = "Left";
            appearance42.TextVAlignAsString = "Middle";
            this.drarinixErrorMessage.Appearance = appearance42;
            this.drarinixErrorMessage.Location = new System.Drawing.Point(25, 69);
            this.drarinixErrorMessage.Name = "drarinixErrorMessage";
            this.drarinixErrorMessage.Size = new System.Drawing.Size(422, 150);
            this.drarinixErrorMessage.TabIndex = 54;
            this.drarinixErrorMessage.TabStop = true;
            this.drarinixErrorMessage.Value = "Error Message";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(25, 3);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(60, 60);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox9.TabIndex = 53;
            this.pictureBox9.TabStop = false;
            // 
            // errorHeaderLabel
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.ForeColor = System.Drawing.Color.DimGray;
            appearance43.TextVAlignAsString = "Middle";
            this.errorHeaderLabel.Appearance = appearance43;
            this.errorHeaderLabel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorHeaderLabel.Location = new System.Drawing.Point(97, 12);
            this.errorHeaderLabel.Name = "errorHeaderLabel";
            this.errorHeaderLabel.Size = new System.Drawing.Size(347, 45);
            this.errorHeaderLabel.TabIndex = 52;
            this.errorHeaderLabel.Text = "Error Message";
            this.errorHeaderLabel.UseAppStyling = false;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(458, 320);
            // 
            // InternetSettingsLinkLabel
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            this.InternetSettingsLinkLabel.Appearance = appearance45;
            this.InternetSettingsLinkLabel.Location = new System.Drawing.Point(390, 281);
            this.InternetSettingsLinkLabel.Name = "InternetSettingsLinkLabel";
            this.InternetSettingsLinkLabel.Size = new System.Drawing.Size(131, 17);
            this.InternetSettingsLinkLabel.TabIndex = 40;
            this.InternetSettingsLinkLabel.TabStop = true;
            this.InternetSettingsLinkLabel.UseAppStyling = false;
            this.InternetSettingsLinkLabel.Value = "<p style=\"text-align:Right;\"><span style=\"font-weight:normal; text-decoration:none" +
    "; font-size:8pt;\"><a href=\"\">Internet Settings</a></span></p>";
            this.InternetSettingsLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.InternetSettingsLinkLabel_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.ContainingControl = this;
            // 
            // statusLabel
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.ForeColor = System.Drawing.Color.Red;
            appearance44.TextVAlignAsString = "Middle";
            this.statusLabel.Appearance = appearance44;
            this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(112, 309);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(410, 26);
            this.statusLabel.TabIndex = 48;
            this.statusLabel.UseAppStyling = false;
            // 
            // DRARINIXLoginWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.InternetSettingsLinkLabel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXLoginWizard";
            this.ShowIcon = false;
            this.ShowSeperator = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login Wizard";
            this.Controls.SetChildIndex(this.drarinixTabControl1, 0);
            this.Controls.SetChildIndex(this.drarinixLabel1, 0);
            this.Controls.SetChildIndex(this.drarinixButtonNext, 0);
            this.Controls.SetChildIndex(this.drarinixButtonPrev, 0);
            this.Controls.SetChildIndex(this.drarinixButtonFinish, 0);
            this.Controls.SetChildIndex(this.InternetSettingsLinkLabel, 0);
            this.Controls.SetChildIndex(this.statusLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckingInternetsettingspictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.drarinixLabel3.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckInternetsettingsFailedpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingFailedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validatingFailedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.drarinixLabel6.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.drarinixLabel8.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.drarinixLabel10.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.drarinixLabel12.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmNewPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oldPasswordEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginNameEditBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.drarinixLabel19.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailIDEditBox)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 

    }
}
