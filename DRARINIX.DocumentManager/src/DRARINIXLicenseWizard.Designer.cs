namespace DRARINIX.DocumentManager
{
    partial class DRARINIXLicenseWizard
    {
        /// <summary>
        /// Creates the wizard pages (tab index = page number - 1) and the controls of each page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel10 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel10 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel11 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel11 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel13 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel13 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab1Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab1Label3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab3Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab4Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab5RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab5Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab6Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab7Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab7Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8Label5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8Label3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab8Label4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8Button1 = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixTab9RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab9Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab10Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab11Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab11Label7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab12Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab12RichTextBox1 = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixTab13Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab13Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel10 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel11 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel13 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTitleLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab8LinkLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab9LinkLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab11LinkLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel14 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel14 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel14 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab14LinkLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab14Label4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14Label6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14Label5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab14Label7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab15RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTabHeaderLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label10 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16Label5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab16TelEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTab16CompanyEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTab16EmailEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTab16NameEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab17Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab17Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl18 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab18RichTextBox1 = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixTab18Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab19RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab19Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl20 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel20 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab20LinkLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab20RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab20Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel20 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel20 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl21 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab21Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl22 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel22 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab22Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel22 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel22 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl23 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel23 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab23RichTextBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixTab23Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel23 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel23 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl24 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl25 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl26 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl27 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl28 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl29 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl30 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl31 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl32 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel24 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab24Label7 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab24ExpiredDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab24Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab24Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel24 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel24 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab24CheckBox = new DRARINIX.DRARINIXControls.DRARINIXCheckBox();
            this.drarinixTabContentLabel25 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab25RichTextBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixTabHeaderLabel25 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel25 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab25Label6 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab25Label5 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel26 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab26Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab26Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel26 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel26 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab27RegIDEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTabContentLabel27 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab27Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel27 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel27 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel28 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab28ExpireDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab28Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel28 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel28 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel29 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab29Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab29Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel29 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel29 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel30 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab30Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab30Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel30 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel30 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab30RegIDEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTabContentLabel31 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31ExpiredDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31Label3 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31Label4 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel31 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel31 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab31RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTabContentLabel32 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab32Label2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab32Label1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel32 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel32 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab4RegistrationIDLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixThreadLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixThreadLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl33 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel33 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel113 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel115 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel33 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel33 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl34 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel108 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel34 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel129 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel34 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel34 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl35 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel35 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab35ExpireDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel142 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel35 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel35 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl36 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel36 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab36ExpireDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel159 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel36 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel36 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl37 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel37 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel170 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel171 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel172 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel173 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel174 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel37 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel37 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl38 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl39 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel38 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab38RichTextBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixLabel183 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel184 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel186 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel38 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel38 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabContentLabel39 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel39 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel39 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl40 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel40 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab40NotifyErrorLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel40 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel40 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl41 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel41 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTab41RadioButton = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixTab41ExpiredDateLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel219 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixTabHeaderLabel41 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel41 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl42 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixTabContentLabel42 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixCloseLicenseButton = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixLicNotifyLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLicenseMoveTermsLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLicenseLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixRegistrationIDEditBox = new DRARINIX.DRARINIXControls.DRARINIXEditBox();
            this.drarinixTab16ComboBox = new DRARINIX.DRARINIXControls.DRARINIXComboBox();
            this.drarinixTab25ComboBox = new DRARINIX.DRARINIXControls.DRARINIXComboBox();
            this.ultraTabPageControl43 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixContentLabel43 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixHeaderLabel43 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel43 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl44 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixRichTextBox1 = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixHeaderLabel44 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel44 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl45 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel27 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel26 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixRegIDLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixEMailIDLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLinkLabel7 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLabel31 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel30 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel33 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel32 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixButton2 = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixButton1 = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixLabel37 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel42 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel43 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel49 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixButton3 = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixLabel50 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel44 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixResolveLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixReasonLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel56 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel45 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixRadioButton1 = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.ultraTabPageControl46 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixRadioButton2 = new DRARINIX.DRARINIXControls.DRARINIXRadioButton();
            this.drarinixLabel52 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel53 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel54 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel46 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl47 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel34 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLabel48 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel94 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel95 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel96 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel47 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl48 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl49 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLabel97 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel102 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel103 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel48 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel100 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixRequestCompletedLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLabel104 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.drarinixTitleLabel49 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ultraTabPageControl50 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixLinkLabel33 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel35 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel39 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel32 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel31 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel30 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel29 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel40 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel28 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel27 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel26 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel25 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel24 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel23 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel22 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel21 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel20 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel19 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel5 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel41 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel36 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel18 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel17 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel16 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel15 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel42 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel3 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel14 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel9 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel13 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel12 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel43 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel11 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel10 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel1 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel8 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel6 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel37 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel38 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabelTab2 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabelTab15 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel44 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel45 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.drarinixTab4LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab6LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab10LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab11LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab12LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab12noteLinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab16LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab18LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.ccelicTab21LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab22LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab24LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLinkLabel46 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab25noteLinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab28LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab29LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab30LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab33LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab30LinkLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab34LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab35LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab36LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab41LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab43LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab44LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixTab47LinkLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.lblPostDateRId = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.ccelblMLStatus = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixLinkLabel4 = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            this.drarinixLabel2 = new DRARINIX.DRARINIXControls.DRARINIXLabel();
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab18 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab24 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab25 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab26 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab27 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab29 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab30 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab31 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab32 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab33 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab34 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab35 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab36 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab37 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab38 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab39 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab40 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab41 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab42 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab43 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab44 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab45 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab46 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab47 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab48 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab49 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab50 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // drarinixButtonFinish, drarinixButtonPrev, drarinixButtonNext
            // 
            this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
            this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
            this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
            // 
            // drarinixTabControl1
            // 
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl11);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl12);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl13);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl14);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl15);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl16);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl17);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl18);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl19);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl20);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl21);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl22);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl23);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl24);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl25);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl26);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl27);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl28);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl29);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl30);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl31);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl32);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl33);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl34);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl35);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl36);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl37);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl38);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl39);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl40);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl41);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl42);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl43);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl44);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl45);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl46);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl47);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl48);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl49);
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl50);
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Product Registration";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Confirm License Installation";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "License Renew";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Invalid Registration ID";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Invalid Registration ID Trouble Shooting 1";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Invalid Registration ID Trouble Shooting 2";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Request Completed For Additional Info";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "License Move";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "License Move Case 1 Invalid Registration ID";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "License Move Case 1 Forgot Registration ID";
            ultraTab11.TabPage = this.ultraTabPageControl11;
            ultraTab11.Text = "License Move Case 2";
            ultraTab12.TabPage = this.ultraTabPageControl12;
            ultraTab12.Text = "License Move Case 3";
            ultraTab13.TabPage = this.ultraTabPageControl13;
            ultraTab13.Text = "Confirm Request For License Move";
            ultraTab14.TabPage = this.ultraTabPageControl14;
            ultraTab14.Text = "New Or Existing User";
            ultraTab15.TabPage = this.ultraTabPageControl15;
            ultraTab15.Text = "Quote And Contact";
            ultraTab16.TabPage = this.ultraTabPageControl16;
            ultraTab16.Text = "Request For Quote";
            ultraTab17.TabPage = this.ultraTabPageControl17;
            ultraTab17.Text = "Request Completed For Pricing Quote";
            ultraTab18.TabPage = this.ultraTabPageControl18;
            ultraTab18.Text = "Product Info Request";
            ultraTab19.TabPage = this.ultraTabPageControl19;
            ultraTab19.Text = "Existing Customer";
            ultraTab20.TabPage = this.ultraTabPageControl20;
            ultraTab20.Text = "License Move Case 1";
            ultraTab21.TabPage = this.ultraTabPageControl21;
            ultraTab21.Text = "Subscription Not Found";
            ultraTab22.TabPage = this.ultraTabPageControl22;
            ultraTab22.Text = "Subscription Released";
            ultraTab23.TabPage = this.ultraTabPageControl23;
            ultraTab23.Text = "Subscription Active License Issue";
            ultraTab24.TabPage = this.ultraTabPageControl24;
            ultraTab24.Text = "Interim License Expired";
            ultraTab25.TabPage = this.ultraTabPageControl25;
            ultraTab25.Text = "Interim License Expired Mail";
            ultraTab26.TabPage = this.ultraTabPageControl26;
            ultraTab26.Text = "Request Completed For Payment Details";
            ultraTab27.TabPage = this.ultraTabPageControl27;
            ultraTab27.Text = "Interim Product Registration";
            ultraTab28.TabPage = this.ultraTabPageControl28;
            ultraTab28.Text = "Active Subscription License";
            ultraTab29.TabPage = this.ultraTabPageControl29;
            ultraTab29.Text = "Release Request Info";
            ultraTab30.TabPage = this.ultraTabPageControl30;
            ultraTab30.Text = "Release Confirmation";
            ultraTab31.TabPage = this.ultraTabPageControl31;
            ultraTab31.Text = "Subscription License Expired";
            ultraTab32.TabPage = this.ultraTabPageControl32;
            ultraTab32.Text = "Sub Renewal Request Completed";
            ultraTab33.TabPage = this.ultraTabPageControl33;
            ultraTab33.Text = "License";
            ultraTab34.TabPage = this.ultraTabPageControl34;
            ultraTab34.Text = "Tamper Key Support Request";
            ultraTab35.TabPage = this.ultraTabPageControl35;
            ultraTab35.Text = "Active Demo License";
            ultraTab36.TabPage = this.ultraTabPageControl36;
            ultraTab36.Text = "Active Interim License";
            ultraTab37.TabPage = this.ultraTabPageControl37;
            ultraTab37.Text = "Connection Failure";
            ultraTab38.TabPage = this.ultraTabPageControl38;
            ultraTab38.Text = "Email Information";
            ultraTab39.TabPage = this.ultraTabPageControl39;
            ultraTab39.Text = "License Notification";
            ultraTab40.TabPage = this.ultraTabPageControl40;
            ultraTab40.Text = "Notify Error";
            ultraTab41.TabPage = this.ultraTabPageControl41;
            ultraTab41.Text = "Demo License Expired";
            ultraTab42.TabPage = this.ultraTabPageControl42;
            ultraTab42.Text = "License Move Terms";
            ultraTab43.TabPage = this.ultraTabPageControl43;
            ultraTab43.Text = "Subscription Active";
            ultraTab44.TabPage = this.ultraTabPageControl44;
            ultraTab44.Text = "Temp E-Mail Information";
            ultraTab45.TabPage = this.ultraTabPageControl45;
            ultraTab45.Text = "License";
            ultraTab46.TabPage = this.ultraTabPageControl46;
            ultraTab46.Text = "License Notification";
            ultraTab47.TabPage = this.ultraTabPageControl47;
            ultraTab47.Text = "Time Tampered Page";
            ultraTab48.TabPage = this.ultraTabPageControl48;
            ultraTab48.Text = "Tamper Key Fixed";
            ultraTab49.TabPage = this.ultraTabPageControl49;
            ultraTab49.Text = "Request Completed For Trouble Shoot";
            ultraTab50.TabPage = this.ultraTabPageControl50;
            ultraTab50.Text = "License";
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
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17,
            ultraTab18,
            ultraTab19,
            ultraTab20,
            ultraTab21,
            ultraTab22,
            ultraTab23,
            ultraTab24,
            ultraTab25,
            ultraTab26,
            ultraTab27,
            ultraTab28,
            ultraTab29,
            ultraTab30,
            ultraTab31,
            ultraTab32,
            ultraTab33,
            ultraTab34,
            ultraTab35,
            ultraTab36,
            ultraTab37,
            ultraTab38,
            ultraTab39,
            ultraTab40,
            ultraTab41,
            ultraTab42,
            ultraTab43,
            ultraTab44,
            ultraTab45,
            ultraTab46,
            ultraTab47,
            ultraTab48,
            ultraTab49,
            ultraTab50});
            this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabContentLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTab1Label1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTab1Label3);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixThreadLabel1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixRegistrationIDEditBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixButton2);
            this.ultraTabPageControl1.Controls.Add(this.drarinixButton1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixLinkLabel33);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel1
            // 
            this.drarinixTabContentLabel1.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel1.Name = "drarinixTabContentLabel1";
            this.drarinixTabContentLabel1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel1
            // 
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab1Label1
            // 
            this.drarinixTab1Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab1Label1.Name = "drarinixTab1Label1";
            this.drarinixTab1Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab1Label3
            // 
            this.drarinixTab1Label3.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab1Label3.Name = "drarinixTab1Label3";
            this.drarinixTab1Label3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel1
            // 
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixThreadLabel1
            // 
            this.drarinixThreadLabel1.Location = new System.Drawing.Point(10, 171);
            this.drarinixThreadLabel1.Name = "drarinixThreadLabel1";
            this.drarinixThreadLabel1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixRegistrationIDEditBox
            // 
            this.drarinixRegistrationIDEditBox.Location = new System.Drawing.Point(10, 195);
            this.drarinixRegistrationIDEditBox.Name = "drarinixRegistrationIDEditBox";
            this.drarinixRegistrationIDEditBox.Size = new System.Drawing.Size(350, 21);
            this.drarinixRegistrationIDEditBox.TextChanged += new System.EventHandler(this.drarinixRegistrationIDEditBox_ValueChanged);
            this.drarinixRegistrationIDEditBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixRegistrationIDEditBox_KeyPress);
            // 
            // drarinixButton2
            // 
            this.drarinixButton2.Location = new System.Drawing.Point(10, 220);
            this.drarinixButton2.Name = "drarinixButton2";
            this.drarinixButton2.Size = new System.Drawing.Size(150, 23);
            this.drarinixButton2.Text = "Existing Customer";
            this.drarinixButton2.Click += new System.EventHandler(this.drarinixButton2_Click);
            // 
            // drarinixButton1
            // 
            this.drarinixButton1.Location = new System.Drawing.Point(10, 247);
            this.drarinixButton1.Name = "drarinixButton1";
            this.drarinixButton1.Size = new System.Drawing.Size(150, 23);
            this.drarinixButton1.Text = "New Customer";
            this.drarinixButton1.Click += new System.EventHandler(this.drarinixButton1_Click);
            // 
            // drarinixLinkLabel33
            // 
            this.drarinixLinkLabel33.Location = new System.Drawing.Point(10, 274);
            this.drarinixLinkLabel33.Name = "drarinixLinkLabel33";
            this.drarinixLinkLabel33.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel33.Value = "";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.drarinixTabContentLabel2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixTabHeaderLabel2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixTitleLabel2);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabel36);
            this.ultraTabPageControl2.Controls.Add(this.drarinixLinkLabelTab2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel2
            // 
            this.drarinixTabContentLabel2.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel2.Name = "drarinixTabContentLabel2";
            this.drarinixTabContentLabel2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel2
            // 
            this.drarinixTabHeaderLabel2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel2.Name = "drarinixTabHeaderLabel2";
            this.drarinixTabHeaderLabel2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel2
            // 
            this.drarinixTitleLabel2.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel2.Name = "drarinixTitleLabel2";
            this.drarinixTitleLabel2.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(1, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel36
            // 
            this.drarinixLinkLabel36.Location = new System.Drawing.Point(10, 123);
            this.drarinixLinkLabel36.Name = "drarinixLinkLabel36";
            this.drarinixLinkLabel36.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel36.Value = "";
            // 
            // drarinixLinkLabelTab2
            // 
            this.drarinixLinkLabelTab2.Location = new System.Drawing.Point(10, 161);
            this.drarinixLinkLabelTab2.Name = "drarinixLinkLabelTab2";
            this.drarinixLinkLabelTab2.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabelTab2.Value = "";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabContentLabel3);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTabHeaderLabel3);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTab3Label1);
            this.ultraTabPageControl3.Controls.Add(this.drarinixTitleLabel3);
            this.ultraTabPageControl3.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl3.Controls.Add(this.drarinixLinkLabel35);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel3
            // 
            this.drarinixTabContentLabel3.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel3.Name = "drarinixTabContentLabel3";
            this.drarinixTabContentLabel3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel3
            // 
            this.drarinixTabHeaderLabel3.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel3.Name = "drarinixTabHeaderLabel3";
            this.drarinixTabHeaderLabel3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab3Label1
            // 
            this.drarinixTab3Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab3Label1.Name = "drarinixTab3Label1";
            this.drarinixTab3Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel3
            // 
            this.drarinixTitleLabel3.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel3.Name = "drarinixTitleLabel3";
            this.drarinixTitleLabel3.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(1, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel35
            // 
            this.drarinixLinkLabel35.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel35.Name = "drarinixLinkLabel35";
            this.drarinixLinkLabel35.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel35.Value = "";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.drarinixTabContentLabel4);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTabHeaderLabel4);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab4Label1);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTitleLabel4);
            this.ultraTabPageControl4.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab4RegistrationIDLabel);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel42);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel43);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel49);
            this.ultraTabPageControl4.Controls.Add(this.drarinixButton3);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLabel50);
            this.ultraTabPageControl4.Controls.Add(this.drarinixLinkLabel18);
            this.ultraTabPageControl4.Controls.Add(this.drarinixTab4LinkLabel);
            this.ultraTabPageControl4.Controls.Add(this.lblPostDateRId);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel4
            // 
            this.drarinixTabContentLabel4.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel4.Name = "drarinixTabContentLabel4";
            this.drarinixTabContentLabel4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel4
            // 
            this.drarinixTabHeaderLabel4.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel4.Name = "drarinixTabHeaderLabel4";
            this.drarinixTabHeaderLabel4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab4Label1
            // 
            this.drarinixTab4Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab4Label1.Name = "drarinixTab4Label1";
            this.drarinixTab4Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel4
            // 
            this.drarinixTitleLabel4.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel4.Name = "drarinixTitleLabel4";
            this.drarinixTitleLabel4.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(1, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTab4RegistrationIDLabel
            // 
            this.drarinixTab4RegistrationIDLabel.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab4RegistrationIDLabel.Name = "drarinixTab4RegistrationIDLabel";
            this.drarinixTab4RegistrationIDLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel42
            // 
            this.drarinixLabel42.Location = new System.Drawing.Point(10, 171);
            this.drarinixLabel42.Name = "drarinixLabel42";
            this.drarinixLabel42.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel43
            // 
            this.drarinixLabel43.Location = new System.Drawing.Point(10, 195);
            this.drarinixLabel43.Name = "drarinixLabel43";
            this.drarinixLabel43.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel49
            // 
            this.drarinixLabel49.Location = new System.Drawing.Point(10, 219);
            this.drarinixLabel49.Name = "drarinixLabel49";
            this.drarinixLabel49.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixButton3
            // 
            this.drarinixButton3.Location = new System.Drawing.Point(10, 243);
            this.drarinixButton3.Name = "drarinixButton3";
            this.drarinixButton3.Size = new System.Drawing.Size(150, 23);
            this.drarinixButton3.Text = "Next >>";
            this.drarinixButton3.Click += new System.EventHandler(this.drarinixButton3_Click);
            // 
            // drarinixLabel50
            // 
            this.drarinixLabel50.Location = new System.Drawing.Point(10, 270);
            this.drarinixLabel50.Name = "drarinixLabel50";
            this.drarinixLabel50.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel18
            // 
            this.drarinixLinkLabel18.Location = new System.Drawing.Point(10, 294);
            this.drarinixLinkLabel18.Name = "drarinixLinkLabel18";
            this.drarinixLinkLabel18.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel18.Value = "";
            // 
            // drarinixTab4LinkLabel
            // 
            this.drarinixTab4LinkLabel.Location = new System.Drawing.Point(10, 332);
            this.drarinixTab4LinkLabel.Name = "drarinixTab4LinkLabel";
            this.drarinixTab4LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab4LinkLabel.Value = "";
            // 
            // lblPostDateRId
            // 
            this.lblPostDateRId.Location = new System.Drawing.Point(10, 370);
            this.lblPostDateRId.Name = "lblPostDateRId";
            this.lblPostDateRId.Size = new System.Drawing.Size(350, 20);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.drarinixTabContentLabel5);
            this.ultraTabPageControl5.Controls.Add(this.drarinixTabHeaderLabel5);
            this.ultraTabPageControl5.Controls.Add(this.drarinixTab5RadioButton);
            this.ultraTabPageControl5.Controls.Add(this.drarinixTab5Label1);
            this.ultraTabPageControl5.Controls.Add(this.drarinixTitleLabel5);
            this.ultraTabPageControl5.Controls.Add(this.pictureBox5);
            this.ultraTabPageControl5.Controls.Add(this.drarinixLinkLabel39);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel5
            // 
            this.drarinixTabContentLabel5.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel5.Name = "drarinixTabContentLabel5";
            this.drarinixTabContentLabel5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel5
            // 
            this.drarinixTabHeaderLabel5.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel5.Name = "drarinixTabHeaderLabel5";
            this.drarinixTabHeaderLabel5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab5RadioButton
            // 
            this.drarinixTab5RadioButton.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab5RadioButton.Name = "drarinixTab5RadioButton";
            this.drarinixTab5RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab5RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab5RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab5Label1
            // 
            this.drarinixTab5Label1.Location = new System.Drawing.Point(10, 167);
            this.drarinixTab5Label1.Name = "drarinixTab5Label1";
            this.drarinixTab5Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel5
            // 
            this.drarinixTitleLabel5.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel5.Name = "drarinixTitleLabel5";
            this.drarinixTitleLabel5.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(1, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel39
            // 
            this.drarinixLinkLabel39.Location = new System.Drawing.Point(10, 191);
            this.drarinixLinkLabel39.Name = "drarinixLinkLabel39";
            this.drarinixLinkLabel39.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel39.Value = "";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.drarinixTabContentLabel6);
            this.ultraTabPageControl6.Controls.Add(this.drarinixTabHeaderLabel6);
            this.ultraTabPageControl6.Controls.Add(this.drarinixTab6Label1);
            this.ultraTabPageControl6.Controls.Add(this.drarinixTitleLabel6);
            this.ultraTabPageControl6.Controls.Add(this.pictureBox6);
            this.ultraTabPageControl6.Controls.Add(this.drarinixLinkLabel17);
            this.ultraTabPageControl6.Controls.Add(this.drarinixTab6LinkLabel);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel6
            // 
            this.drarinixTabContentLabel6.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel6.Name = "drarinixTabContentLabel6";
            this.drarinixTabContentLabel6.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel6
            // 
            this.drarinixTabHeaderLabel6.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel6.Name = "drarinixTabHeaderLabel6";
            this.drarinixTabHeaderLabel6.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab6Label1
            // 
            this.drarinixTab6Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab6Label1.Name = "drarinixTab6Label1";
            this.drarinixTab6Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel6
            // 
            this.drarinixTitleLabel6.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel6.Name = "drarinixTitleLabel6";
            this.drarinixTitleLabel6.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(1, 7);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel17
            // 
            this.drarinixLinkLabel17.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel17.Name = "drarinixLinkLabel17";
            this.drarinixLinkLabel17.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel17.Value = "";
            // 
            // drarinixTab6LinkLabel
            // 
            this.drarinixTab6LinkLabel.Location = new System.Drawing.Point(10, 185);
            this.drarinixTab6LinkLabel.Name = "drarinixTab6LinkLabel";
            this.drarinixTab6LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab6LinkLabel.Value = "";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.drarinixTabContentLabel7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixTabHeaderLabel7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixTab7Label2);
            this.ultraTabPageControl7.Controls.Add(this.drarinixTab7Label1);
            this.ultraTabPageControl7.Controls.Add(this.drarinixTitleLabel7);
            this.ultraTabPageControl7.Controls.Add(this.pictureBox7);
            this.ultraTabPageControl7.Controls.Add(this.drarinixLinkLabel32);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel7
            // 
            this.drarinixTabContentLabel7.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel7.Name = "drarinixTabContentLabel7";
            this.drarinixTabContentLabel7.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel7
            // 
            this.drarinixTabHeaderLabel7.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel7.Name = "drarinixTabHeaderLabel7";
            this.drarinixTabHeaderLabel7.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab7Label2
            // 
            this.drarinixTab7Label2.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab7Label2.Name = "drarinixTab7Label2";
            this.drarinixTab7Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab7Label1
            // 
            this.drarinixTab7Label1.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab7Label1.Name = "drarinixTab7Label1";
            this.drarinixTab7Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel7
            // 
            this.drarinixTitleLabel7.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel7.Name = "drarinixTitleLabel7";
            this.drarinixTitleLabel7.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(1, 7);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel32
            // 
            this.drarinixLinkLabel32.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel32.Name = "drarinixLinkLabel32";
            this.drarinixLinkLabel32.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel32.Value = "";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.drarinixTabContentLabel8);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTabHeaderLabel8);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Label5);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Label3);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Label2);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Label1);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8RadioButton);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Label4);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8Button1);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTitleLabel8);
            this.ultraTabPageControl8.Controls.Add(this.drarinixTab8LinkLabel1);
            this.ultraTabPageControl8.Controls.Add(this.pictureBox8);
            this.ultraTabPageControl8.Controls.Add(this.drarinixLinkLabel16);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel8
            // 
            this.drarinixTabContentLabel8.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel8.Name = "drarinixTabContentLabel8";
            this.drarinixTabContentLabel8.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel8
            // 
            this.drarinixTabHeaderLabel8.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel8.Name = "drarinixTabHeaderLabel8";
            this.drarinixTabHeaderLabel8.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8Label5
            // 
            this.drarinixTab8Label5.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab8Label5.Name = "drarinixTab8Label5";
            this.drarinixTab8Label5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8Label3
            // 
            this.drarinixTab8Label3.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab8Label3.Name = "drarinixTab8Label3";
            this.drarinixTab8Label3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8Label2
            // 
            this.drarinixTab8Label2.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab8Label2.Name = "drarinixTab8Label2";
            this.drarinixTab8Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8Label1
            // 
            this.drarinixTab8Label1.Location = new System.Drawing.Point(10, 195);
            this.drarinixTab8Label1.Name = "drarinixTab8Label1";
            this.drarinixTab8Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8RadioButton
            // 
            this.drarinixTab8RadioButton.Location = new System.Drawing.Point(10, 219);
            this.drarinixTab8RadioButton.Name = "drarinixTab8RadioButton";
            this.drarinixTab8RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab8RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab8RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab8Label4
            // 
            this.drarinixTab8Label4.Location = new System.Drawing.Point(10, 263);
            this.drarinixTab8Label4.Name = "drarinixTab8Label4";
            this.drarinixTab8Label4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab8Button1
            // 
            this.drarinixTab8Button1.Location = new System.Drawing.Point(10, 287);
            this.drarinixTab8Button1.Name = "drarinixTab8Button1";
            this.drarinixTab8Button1.Size = new System.Drawing.Size(150, 23);
            this.drarinixTab8Button1.Text = "License Move Terms";
            this.drarinixTab8Button1.Click += new System.EventHandler(this.drarinixTab8Button1_Click);
            // 
            // drarinixTitleLabel8
            // 
            this.drarinixTitleLabel8.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel8.Name = "drarinixTitleLabel8";
            this.drarinixTitleLabel8.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab8LinkLabel1
            // 
            this.drarinixTab8LinkLabel1.Location = new System.Drawing.Point(10, 314);
            this.drarinixTab8LinkLabel1.Name = "drarinixTab8LinkLabel1";
            this.drarinixTab8LinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab8LinkLabel1.Value = "";
            this.drarinixTab8LinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixTab5LinkLabel1_LinkClicked);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(1, 7);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel16
            // 
            this.drarinixLinkLabel16.Location = new System.Drawing.Point(10, 352);
            this.drarinixLinkLabel16.Name = "drarinixLinkLabel16";
            this.drarinixLinkLabel16.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel16.Value = "";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.drarinixTabContentLabel9);
            this.ultraTabPageControl9.Controls.Add(this.drarinixTabHeaderLabel9);
            this.ultraTabPageControl9.Controls.Add(this.drarinixTab9RadioButton);
            this.ultraTabPageControl9.Controls.Add(this.drarinixTab9Label1);
            this.ultraTabPageControl9.Controls.Add(this.drarinixTitleLabel9);
            this.ultraTabPageControl9.Controls.Add(this.drarinixTab9LinkLabel1);
            this.ultraTabPageControl9.Controls.Add(this.pictureBox9);
            this.ultraTabPageControl9.Controls.Add(this.drarinixLinkLabel15);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel9
            // 
            this.drarinixTabContentLabel9.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel9.Name = "drarinixTabContentLabel9";
            this.drarinixTabContentLabel9.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel9
            // 
            this.drarinixTabHeaderLabel9.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel9.Name = "drarinixTabHeaderLabel9";
            this.drarinixTabHeaderLabel9.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab9RadioButton
            // 
            this.drarinixTab9RadioButton.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab9RadioButton.Name = "drarinixTab9RadioButton";
            this.drarinixTab9RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab9RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab9RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab9Label1
            // 
            this.drarinixTab9Label1.Location = new System.Drawing.Point(10, 167);
            this.drarinixTab9Label1.Name = "drarinixTab9Label1";
            this.drarinixTab9Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel9
            // 
            this.drarinixTitleLabel9.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel9.Name = "drarinixTitleLabel9";
            this.drarinixTitleLabel9.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab9LinkLabel1
            // 
            this.drarinixTab9LinkLabel1.Location = new System.Drawing.Point(10, 191);
            this.drarinixTab9LinkLabel1.Name = "drarinixTab9LinkLabel1";
            this.drarinixTab9LinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab9LinkLabel1.Value = "";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(1, 7);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel15
            // 
            this.drarinixLinkLabel15.Location = new System.Drawing.Point(10, 229);
            this.drarinixLinkLabel15.Name = "drarinixLinkLabel15";
            this.drarinixLinkLabel15.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel15.Value = "";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.drarinixTabContentLabel10);
            this.ultraTabPageControl10.Controls.Add(this.drarinixTabHeaderLabel10);
            this.ultraTabPageControl10.Controls.Add(this.drarinixTab10Label1);
            this.ultraTabPageControl10.Controls.Add(this.drarinixTitleLabel10);
            this.ultraTabPageControl10.Controls.Add(this.pictureBox10);
            this.ultraTabPageControl10.Controls.Add(this.drarinixLinkLabel42);
            this.ultraTabPageControl10.Controls.Add(this.drarinixTab10LinkLabel);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel10
            // 
            this.drarinixTabContentLabel10.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel10.Name = "drarinixTabContentLabel10";
            this.drarinixTabContentLabel10.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel10
            // 
            this.drarinixTabHeaderLabel10.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel10.Name = "drarinixTabHeaderLabel10";
            this.drarinixTabHeaderLabel10.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab10Label1
            // 
            this.drarinixTab10Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab10Label1.Name = "drarinixTab10Label1";
            this.drarinixTab10Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel10
            // 
            this.drarinixTitleLabel10.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel10.Name = "drarinixTitleLabel10";
            this.drarinixTitleLabel10.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(1, 7);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel42
            // 
            this.drarinixLinkLabel42.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel42.Name = "drarinixLinkLabel42";
            this.drarinixLinkLabel42.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel42.Value = "";
            // 
            // drarinixTab10LinkLabel
            // 
            this.drarinixTab10LinkLabel.Location = new System.Drawing.Point(10, 185);
            this.drarinixTab10LinkLabel.Name = "drarinixTab10LinkLabel";
            this.drarinixTab10LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab10LinkLabel.Value = "";
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.drarinixTabContentLabel11);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTabHeaderLabel11);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTab11Label1);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTab11Label7);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTitleLabel11);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTab11LinkLabel1);
            this.ultraTabPageControl11.Controls.Add(this.pictureBox11);
            this.ultraTabPageControl11.Controls.Add(this.drarinixLinkLabel3);
            this.ultraTabPageControl11.Controls.Add(this.drarinixTab11LinkLabel);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel11
            // 
            this.drarinixTabContentLabel11.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel11.Name = "drarinixTabContentLabel11";
            this.drarinixTabContentLabel11.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel11
            // 
            this.drarinixTabHeaderLabel11.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel11.Name = "drarinixTabHeaderLabel11";
            this.drarinixTabHeaderLabel11.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab11Label1
            // 
            this.drarinixTab11Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab11Label1.Name = "drarinixTab11Label1";
            this.drarinixTab11Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab11Label7
            // 
            this.drarinixTab11Label7.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab11Label7.Name = "drarinixTab11Label7";
            this.drarinixTab11Label7.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel11
            // 
            this.drarinixTitleLabel11.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel11.Name = "drarinixTitleLabel11";
            this.drarinixTitleLabel11.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab11LinkLabel1
            // 
            this.drarinixTab11LinkLabel1.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab11LinkLabel1.Name = "drarinixTab11LinkLabel1";
            this.drarinixTab11LinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab11LinkLabel1.Value = "";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(1, 7);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel3
            // 
            this.drarinixLinkLabel3.Location = new System.Drawing.Point(10, 209);
            this.drarinixLinkLabel3.Name = "drarinixLinkLabel3";
            this.drarinixLinkLabel3.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel3.Value = "";
            // 
            // drarinixTab11LinkLabel
            // 
            this.drarinixTab11LinkLabel.Location = new System.Drawing.Point(10, 247);
            this.drarinixTab11LinkLabel.Name = "drarinixTab11LinkLabel";
            this.drarinixTab11LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab11LinkLabel.Value = "";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.drarinixTabContentLabel12);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTabHeaderLabel12);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTab12Label1);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTab12RichTextBox1);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTitleLabel12);
            this.ultraTabPageControl12.Controls.Add(this.pictureBox12);
            this.ultraTabPageControl12.Controls.Add(this.drarinixLinkLabel14);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTab12LinkLabel);
            this.ultraTabPageControl12.Controls.Add(this.drarinixTab12noteLinkLabel);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel12
            // 
            this.drarinixTabContentLabel12.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel12.Name = "drarinixTabContentLabel12";
            this.drarinixTabContentLabel12.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel12
            // 
            this.drarinixTabHeaderLabel12.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel12.Name = "drarinixTabHeaderLabel12";
            this.drarinixTabHeaderLabel12.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab12Label1
            // 
            this.drarinixTab12Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab12Label1.Name = "drarinixTab12Label1";
            this.drarinixTab12Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab12RichTextBox1
            // 
            this.drarinixTab12RichTextBox1.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab12RichTextBox1.Name = "drarinixTab12RichTextBox1";
            this.drarinixTab12RichTextBox1.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixTitleLabel12
            // 
            this.drarinixTitleLabel12.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel12.Name = "drarinixTitleLabel12";
            this.drarinixTitleLabel12.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(1, 7);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel14
            // 
            this.drarinixLinkLabel14.Location = new System.Drawing.Point(10, 211);
            this.drarinixLinkLabel14.Name = "drarinixLinkLabel14";
            this.drarinixLinkLabel14.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel14.Value = "";
            // 
            // drarinixTab12LinkLabel
            // 
            this.drarinixTab12LinkLabel.Location = new System.Drawing.Point(10, 249);
            this.drarinixTab12LinkLabel.Name = "drarinixTab12LinkLabel";
            this.drarinixTab12LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab12LinkLabel.Value = "";
            // 
            // drarinixTab12noteLinkLabel
            // 
            this.drarinixTab12noteLinkLabel.Location = new System.Drawing.Point(10, 287);
            this.drarinixTab12noteLinkLabel.Name = "drarinixTab12noteLinkLabel";
            this.drarinixTab12noteLinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab12noteLinkLabel.Value = "";
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.drarinixTabContentLabel13);
            this.ultraTabPageControl13.Controls.Add(this.drarinixTabHeaderLabel13);
            this.ultraTabPageControl13.Controls.Add(this.drarinixTab13Label2);
            this.ultraTabPageControl13.Controls.Add(this.drarinixTab13Label1);
            this.ultraTabPageControl13.Controls.Add(this.drarinixTitleLabel13);
            this.ultraTabPageControl13.Controls.Add(this.pictureBox13);
            this.ultraTabPageControl13.Controls.Add(this.drarinixLinkLabel31);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel13
            // 
            this.drarinixTabContentLabel13.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel13.Name = "drarinixTabContentLabel13";
            this.drarinixTabContentLabel13.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel13
            // 
            this.drarinixTabHeaderLabel13.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel13.Name = "drarinixTabHeaderLabel13";
            this.drarinixTabHeaderLabel13.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab13Label2
            // 
            this.drarinixTab13Label2.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab13Label2.Name = "drarinixTab13Label2";
            this.drarinixTab13Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab13Label1
            // 
            this.drarinixTab13Label1.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab13Label1.Name = "drarinixTab13Label1";
            this.drarinixTab13Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTitleLabel13
            // 
            this.drarinixTitleLabel13.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel13.Name = "drarinixTitleLabel13";
            this.drarinixTitleLabel13.Size = new System.Drawing.Size(300, 45);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(1, 7);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixLinkLabel31
            // 
            this.drarinixLinkLabel31.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel31.Name = "drarinixLinkLabel31";
            this.drarinixLinkLabel31.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel31.Value = "";
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.drarinixTabContentLabel14);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTabHeaderLabel14);
            this.ultraTabPageControl14.Controls.Add(this.pictureBox14);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTitleLabel14);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label2);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label1);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14RadioButton);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14LinkLabel2);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label4);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label6);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label5);
            this.ultraTabPageControl14.Controls.Add(this.drarinixTab14Label7);
            this.ultraTabPageControl14.Controls.Add(this.drarinixLinkLabel9);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel14
            // 
            this.drarinixTabContentLabel14.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel14.Name = "drarinixTabContentLabel14";
            this.drarinixTabContentLabel14.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel14
            // 
            this.drarinixTabHeaderLabel14.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabHeaderLabel14.Name = "drarinixTabHeaderLabel14";
            this.drarinixTabHeaderLabel14.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(1, 7);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel14
            // 
            this.drarinixTitleLabel14.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel14.Name = "drarinixTitleLabel14";
            this.drarinixTitleLabel14.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab14Label2
            // 
            this.drarinixTab14Label2.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab14Label2.Name = "drarinixTab14Label2";
            this.drarinixTab14Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab14Label1
            // 
            this.drarinixTab14Label1.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab14Label1.Name = "drarinixTab14Label1";
            this.drarinixTab14Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab14RadioButton
            // 
            this.drarinixTab14RadioButton.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab14RadioButton.Name = "drarinixTab14RadioButton";
            this.drarinixTab14RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab14RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab14RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab14LinkLabel2
            // 
            this.drarinixTab14LinkLabel2.Location = new System.Drawing.Point(10, 215);
            this.drarinixTab14LinkLabel2.Name = "drarinixTab14LinkLabel2";
            this.drarinixTab14LinkLabel2.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab14LinkLabel2.Value = "";
            // 
            // drarinixTab14Label4
            // 
            this.drarinixTab14Label4.Location = new System.Drawing.Point(10, 253);
            this.drarinixTab14Label4.Name = "drarinixTab14Label4";
            this.drarinixTab14Label4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab14Label6
            // 
            this.drarinixTab14Label6.Location = new System.Drawing.Point(10, 277);
            this.drarinixTab14Label6.Name = "drarinixTab14Label6";
            this.drarinixTab14Label6.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab14Label5
            // 
            this.drarinixTab14Label5.Location = new System.Drawing.Point(10, 301);
            this.drarinixTab14Label5.Name = "drarinixTab14Label5";
            this.drarinixTab14Label5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab14Label7
            // 
            this.drarinixTab14Label7.Location = new System.Drawing.Point(10, 325);
            this.drarinixTab14Label7.Name = "drarinixTab14Label7";
            this.drarinixTab14Label7.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel9
            // 
            this.drarinixLinkLabel9.Location = new System.Drawing.Point(10, 349);
            this.drarinixLinkLabel9.Name = "drarinixLinkLabel9";
            this.drarinixLinkLabel9.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel9.Value = "";
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.drarinixTabContentLabel15);
            this.ultraTabPageControl15.Controls.Add(this.drarinixTab15RadioButton);
            this.ultraTabPageControl15.Controls.Add(this.drarinixTabHeaderLabel15);
            this.ultraTabPageControl15.Controls.Add(this.pictureBox15);
            this.ultraTabPageControl15.Controls.Add(this.drarinixTitleLabel15);
            this.ultraTabPageControl15.Controls.Add(this.drarinixLinkLabel13);
            this.ultraTabPageControl15.Controls.Add(this.drarinixLinkLabelTab15);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel15
            // 
            this.drarinixTabContentLabel15.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel15.Name = "drarinixTabContentLabel15";
            this.drarinixTabContentLabel15.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab15RadioButton
            // 
            this.drarinixTab15RadioButton.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab15RadioButton.Name = "drarinixTab15RadioButton";
            this.drarinixTab15RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab15RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab15RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTabHeaderLabel15
            // 
            this.drarinixTabHeaderLabel15.Location = new System.Drawing.Point(10, 143);
            this.drarinixTabHeaderLabel15.Name = "drarinixTabHeaderLabel15";
            this.drarinixTabHeaderLabel15.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(1, 7);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel15
            // 
            this.drarinixTitleLabel15.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel15.Name = "drarinixTitleLabel15";
            this.drarinixTitleLabel15.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel13
            // 
            this.drarinixLinkLabel13.Location = new System.Drawing.Point(10, 167);
            this.drarinixLinkLabel13.Name = "drarinixLinkLabel13";
            this.drarinixLinkLabel13.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel13.Value = "";
            // 
            // drarinixLinkLabelTab15
            // 
            this.drarinixLinkLabelTab15.Location = new System.Drawing.Point(10, 205);
            this.drarinixLinkLabelTab15.Name = "drarinixLinkLabelTab15";
            this.drarinixLinkLabelTab15.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabelTab15.Value = "";
            this.drarinixLinkLabelTab15.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixTab15LinkLabel1_LinkClicked);
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.drarinixTabContentLabel16);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label1);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTabHeaderLabel16);
            this.ultraTabPageControl16.Controls.Add(this.pictureBox16);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTitleLabel16);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label3);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label4);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label2);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label10);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label6);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16Label5);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16TelEditBox);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16CompanyEditBox);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16EmailEditBox);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16NameEditBox);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16ComboBox);
            this.ultraTabPageControl16.Controls.Add(this.drarinixLinkLabel12);
            this.ultraTabPageControl16.Controls.Add(this.drarinixTab16LinkLabel);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel16
            // 
            this.drarinixTabContentLabel16.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel16.Name = "drarinixTabContentLabel16";
            this.drarinixTabContentLabel16.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label1
            // 
            this.drarinixTab16Label1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab16Label1.Name = "drarinixTab16Label1";
            this.drarinixTab16Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel16
            // 
            this.drarinixTabHeaderLabel16.Location = new System.Drawing.Point(10, 123);
            this.drarinixTabHeaderLabel16.Name = "drarinixTabHeaderLabel16";
            this.drarinixTabHeaderLabel16.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(1, 7);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel16
            // 
            this.drarinixTitleLabel16.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel16.Name = "drarinixTitleLabel16";
            this.drarinixTitleLabel16.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab16Label3
            // 
            this.drarinixTab16Label3.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab16Label3.Name = "drarinixTab16Label3";
            this.drarinixTab16Label3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label4
            // 
            this.drarinixTab16Label4.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab16Label4.Name = "drarinixTab16Label4";
            this.drarinixTab16Label4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label2
            // 
            this.drarinixTab16Label2.Location = new System.Drawing.Point(10, 195);
            this.drarinixTab16Label2.Name = "drarinixTab16Label2";
            this.drarinixTab16Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label10
            // 
            this.drarinixTab16Label10.Location = new System.Drawing.Point(10, 219);
            this.drarinixTab16Label10.Name = "drarinixTab16Label10";
            this.drarinixTab16Label10.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label6
            // 
            this.drarinixTab16Label6.Location = new System.Drawing.Point(10, 243);
            this.drarinixTab16Label6.Name = "drarinixTab16Label6";
            this.drarinixTab16Label6.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16Label5
            // 
            this.drarinixTab16Label5.Location = new System.Drawing.Point(10, 267);
            this.drarinixTab16Label5.Name = "drarinixTab16Label5";
            this.drarinixTab16Label5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab16TelEditBox
            // 
            this.drarinixTab16TelEditBox.Location = new System.Drawing.Point(10, 291);
            this.drarinixTab16TelEditBox.Name = "drarinixTab16TelEditBox";
            this.drarinixTab16TelEditBox.Size = new System.Drawing.Size(350, 21);
            // 
            // drarinixTab16CompanyEditBox
            // 
            this.drarinixTab16CompanyEditBox.Location = new System.Drawing.Point(10, 316);
            this.drarinixTab16CompanyEditBox.Name = "drarinixTab16CompanyEditBox";
            this.drarinixTab16CompanyEditBox.Size = new System.Drawing.Size(350, 21);
            // 
            // drarinixTab16EmailEditBox
            // 
            this.drarinixTab16EmailEditBox.Location = new System.Drawing.Point(10, 341);
            this.drarinixTab16EmailEditBox.Name = "drarinixTab16EmailEditBox";
            this.drarinixTab16EmailEditBox.Size = new System.Drawing.Size(350, 21);
            // 
            // drarinixTab16NameEditBox
            // 
            this.drarinixTab16NameEditBox.Location = new System.Drawing.Point(10, 366);
            this.drarinixTab16NameEditBox.Name = "drarinixTab16NameEditBox";
            this.drarinixTab16NameEditBox.Size = new System.Drawing.Size(350, 21);
            // 
            // drarinixTab16ComboBox
            // 
            this.drarinixTab16ComboBox.Location = new System.Drawing.Point(10, 391);
            this.drarinixTab16ComboBox.Name = "drarinixTab16ComboBox";
            this.drarinixTab16ComboBox.Size = new System.Drawing.Size(350, 21);
            this.drarinixTab16ComboBox.Items.Add("1 Year", "1 Year");
            this.drarinixTab16ComboBox.Items.Add("2 Years", "2 Years");
            this.drarinixTab16ComboBox.Items.Add("3 Years", "3 Years");
            this.drarinixTab16ComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab16ComboBox_KeyPress);
            // 
            // drarinixLinkLabel12
            // 
            this.drarinixLinkLabel12.Location = new System.Drawing.Point(10, 416);
            this.drarinixLinkLabel12.Name = "drarinixLinkLabel12";
            this.drarinixLinkLabel12.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel12.Value = "";
            // 
            // drarinixTab16LinkLabel
            // 
            this.drarinixTab16LinkLabel.Location = new System.Drawing.Point(10, 454);
            this.drarinixTab16LinkLabel.Name = "drarinixTab16LinkLabel";
            this.drarinixTab16LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab16LinkLabel.Value = "";
            // 
            // ultraTabPageControl17
            // 
            this.ultraTabPageControl17.Controls.Add(this.drarinixTabContentLabel17);
            this.ultraTabPageControl17.Controls.Add(this.drarinixTab17Label2);
            this.ultraTabPageControl17.Controls.Add(this.drarinixTab17Label1);
            this.ultraTabPageControl17.Controls.Add(this.drarinixTabHeaderLabel17);
            this.ultraTabPageControl17.Controls.Add(this.pictureBox17);
            this.ultraTabPageControl17.Controls.Add(this.drarinixTitleLabel17);
            this.ultraTabPageControl17.Controls.Add(this.drarinixLinkLabel30);
            this.ultraTabPageControl17.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            this.ultraTabPageControl17.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel17
            // 
            this.drarinixTabContentLabel17.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel17.Name = "drarinixTabContentLabel17";
            this.drarinixTabContentLabel17.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab17Label2
            // 
            this.drarinixTab17Label2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab17Label2.Name = "drarinixTab17Label2";
            this.drarinixTab17Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab17Label1
            // 
            this.drarinixTab17Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab17Label1.Name = "drarinixTab17Label1";
            this.drarinixTab17Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel17
            // 
            this.drarinixTabHeaderLabel17.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel17.Name = "drarinixTabHeaderLabel17";
            this.drarinixTabHeaderLabel17.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(1, 7);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel17
            // 
            this.drarinixTitleLabel17.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel17.Name = "drarinixTitleLabel17";
            this.drarinixTitleLabel17.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel30
            // 
            this.drarinixLinkLabel30.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel30.Name = "drarinixLinkLabel30";
            this.drarinixLinkLabel30.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel30.Value = "";
            // 
            // ultraTabPageControl18
            // 
            this.ultraTabPageControl18.Controls.Add(this.drarinixTabContentLabel18);
            this.ultraTabPageControl18.Controls.Add(this.drarinixTab18RichTextBox1);
            this.ultraTabPageControl18.Controls.Add(this.drarinixTab18Label1);
            this.ultraTabPageControl18.Controls.Add(this.drarinixTabHeaderLabel18);
            this.ultraTabPageControl18.Controls.Add(this.pictureBox18);
            this.ultraTabPageControl18.Controls.Add(this.drarinixTitleLabel18);
            this.ultraTabPageControl18.Controls.Add(this.drarinixLinkLabel43);
            this.ultraTabPageControl18.Controls.Add(this.drarinixTab18LinkLabel);
            this.ultraTabPageControl18.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel18
            // 
            this.drarinixTabContentLabel18.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel18.Name = "drarinixTabContentLabel18";
            this.drarinixTabContentLabel18.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab18RichTextBox1
            // 
            this.drarinixTab18RichTextBox1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab18RichTextBox1.Name = "drarinixTab18RichTextBox1";
            this.drarinixTab18RichTextBox1.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixTab18Label1
            // 
            this.drarinixTab18Label1.Location = new System.Drawing.Point(10, 163);
            this.drarinixTab18Label1.Name = "drarinixTab18Label1";
            this.drarinixTab18Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel18
            // 
            this.drarinixTabHeaderLabel18.Location = new System.Drawing.Point(10, 187);
            this.drarinixTabHeaderLabel18.Name = "drarinixTabHeaderLabel18";
            this.drarinixTabHeaderLabel18.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(1, 7);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel18
            // 
            this.drarinixTitleLabel18.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel18.Name = "drarinixTitleLabel18";
            this.drarinixTitleLabel18.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel43
            // 
            this.drarinixLinkLabel43.Location = new System.Drawing.Point(10, 211);
            this.drarinixLinkLabel43.Name = "drarinixLinkLabel43";
            this.drarinixLinkLabel43.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel43.Value = "";
            // 
            // drarinixTab18LinkLabel
            // 
            this.drarinixTab18LinkLabel.Location = new System.Drawing.Point(10, 249);
            this.drarinixTab18LinkLabel.Name = "drarinixTab18LinkLabel";
            this.drarinixTab18LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab18LinkLabel.Value = "";
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Controls.Add(this.drarinixTabContentLabel19);
            this.ultraTabPageControl19.Controls.Add(this.drarinixTab19RadioButton);
            this.ultraTabPageControl19.Controls.Add(this.drarinixTab19Label1);
            this.ultraTabPageControl19.Controls.Add(this.drarinixTabHeaderLabel19);
            this.ultraTabPageControl19.Controls.Add(this.pictureBox19);
            this.ultraTabPageControl19.Controls.Add(this.drarinixTitleLabel19);
            this.ultraTabPageControl19.Controls.Add(this.drarinixLinkLabel29);
            this.ultraTabPageControl19.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            this.ultraTabPageControl19.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel19
            // 
            this.drarinixTabContentLabel19.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel19.Name = "drarinixTabContentLabel19";
            this.drarinixTabContentLabel19.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab19RadioButton
            // 
            this.drarinixTab19RadioButton.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab19RadioButton.Name = "drarinixTab19RadioButton";
            this.drarinixTab19RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab19RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab19RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab19Label1
            // 
            this.drarinixTab19Label1.Location = new System.Drawing.Point(10, 143);
            this.drarinixTab19Label1.Name = "drarinixTab19Label1";
            this.drarinixTab19Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel19
            // 
            this.drarinixTabHeaderLabel19.Location = new System.Drawing.Point(10, 167);
            this.drarinixTabHeaderLabel19.Name = "drarinixTabHeaderLabel19";
            this.drarinixTabHeaderLabel19.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(1, 7);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel19
            // 
            this.drarinixTitleLabel19.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel19.Name = "drarinixTitleLabel19";
            this.drarinixTitleLabel19.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel29
            // 
            this.drarinixLinkLabel29.Location = new System.Drawing.Point(10, 191);
            this.drarinixLinkLabel29.Name = "drarinixLinkLabel29";
            this.drarinixLinkLabel29.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel29.Value = "";
            // 
            // ultraTabPageControl20
            // 
            this.ultraTabPageControl20.Controls.Add(this.drarinixTabContentLabel20);
            this.ultraTabPageControl20.Controls.Add(this.drarinixTab20LinkLabel1);
            this.ultraTabPageControl20.Controls.Add(this.drarinixTab20RadioButton);
            this.ultraTabPageControl20.Controls.Add(this.drarinixTab20Label1);
            this.ultraTabPageControl20.Controls.Add(this.drarinixTabHeaderLabel20);
            this.ultraTabPageControl20.Controls.Add(this.pictureBox20);
            this.ultraTabPageControl20.Controls.Add(this.drarinixTitleLabel20);
            this.ultraTabPageControl20.Controls.Add(this.drarinixLinkLabel11);
            this.ultraTabPageControl20.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            this.ultraTabPageControl20.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel20
            // 
            this.drarinixTabContentLabel20.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel20.Name = "drarinixTabContentLabel20";
            this.drarinixTabContentLabel20.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab20LinkLabel1
            // 
            this.drarinixTab20LinkLabel1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab20LinkLabel1.Name = "drarinixTab20LinkLabel1";
            this.drarinixTab20LinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab20LinkLabel1.Value = "";
            // 
            // drarinixTab20RadioButton
            // 
            this.drarinixTab20RadioButton.Location = new System.Drawing.Point(10, 137);
            this.drarinixTab20RadioButton.Name = "drarinixTab20RadioButton";
            this.drarinixTab20RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab20RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab20RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab20Label1
            // 
            this.drarinixTab20Label1.Location = new System.Drawing.Point(10, 181);
            this.drarinixTab20Label1.Name = "drarinixTab20Label1";
            this.drarinixTab20Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel20
            // 
            this.drarinixTabHeaderLabel20.Location = new System.Drawing.Point(10, 205);
            this.drarinixTabHeaderLabel20.Name = "drarinixTabHeaderLabel20";
            this.drarinixTabHeaderLabel20.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(1, 7);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel20
            // 
            this.drarinixTitleLabel20.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel20.Name = "drarinixTitleLabel20";
            this.drarinixTitleLabel20.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel11
            // 
            this.drarinixLinkLabel11.Location = new System.Drawing.Point(10, 229);
            this.drarinixLinkLabel11.Name = "drarinixLinkLabel11";
            this.drarinixLinkLabel11.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel11.Value = "";
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.drarinixTabContentLabel21);
            this.ultraTabPageControl21.Controls.Add(this.drarinixTab21Label1);
            this.ultraTabPageControl21.Controls.Add(this.drarinixTabHeaderLabel21);
            this.ultraTabPageControl21.Controls.Add(this.pictureBox21);
            this.ultraTabPageControl21.Controls.Add(this.drarinixTitleLabel21);
            this.ultraTabPageControl21.Controls.Add(this.drarinixLinkLabel10);
            this.ultraTabPageControl21.Controls.Add(this.ccelicTab21LinkLabel);
            this.ultraTabPageControl21.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel21
            // 
            this.drarinixTabContentLabel21.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel21.Name = "drarinixTabContentLabel21";
            this.drarinixTabContentLabel21.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab21Label1
            // 
            this.drarinixTab21Label1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab21Label1.Name = "drarinixTab21Label1";
            this.drarinixTab21Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel21
            // 
            this.drarinixTabHeaderLabel21.Location = new System.Drawing.Point(10, 123);
            this.drarinixTabHeaderLabel21.Name = "drarinixTabHeaderLabel21";
            this.drarinixTabHeaderLabel21.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox21
            // 
            this.pictureBox21.Location = new System.Drawing.Point(1, 7);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel21
            // 
            this.drarinixTitleLabel21.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel21.Name = "drarinixTitleLabel21";
            this.drarinixTitleLabel21.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel10
            // 
            this.drarinixLinkLabel10.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel10.Name = "drarinixLinkLabel10";
            this.drarinixLinkLabel10.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel10.Value = "";
            // 
            // ccelicTab21LinkLabel
            // 
            this.ccelicTab21LinkLabel.Location = new System.Drawing.Point(10, 185);
            this.ccelicTab21LinkLabel.Name = "ccelicTab21LinkLabel";
            this.ccelicTab21LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.ccelicTab21LinkLabel.Value = "";
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.drarinixTabContentLabel22);
            this.ultraTabPageControl22.Controls.Add(this.drarinixTab22Label1);
            this.ultraTabPageControl22.Controls.Add(this.drarinixTabHeaderLabel22);
            this.ultraTabPageControl22.Controls.Add(this.pictureBox22);
            this.ultraTabPageControl22.Controls.Add(this.drarinixTitleLabel22);
            this.ultraTabPageControl22.Controls.Add(this.drarinixLinkLabel1);
            this.ultraTabPageControl22.Controls.Add(this.drarinixTab22LinkLabel);
            this.ultraTabPageControl22.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel22
            // 
            this.drarinixTabContentLabel22.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel22.Name = "drarinixTabContentLabel22";
            this.drarinixTabContentLabel22.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab22Label1
            // 
            this.drarinixTab22Label1.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab22Label1.Name = "drarinixTab22Label1";
            this.drarinixTab22Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel22
            // 
            this.drarinixTabHeaderLabel22.Location = new System.Drawing.Point(10, 123);
            this.drarinixTabHeaderLabel22.Name = "drarinixTabHeaderLabel22";
            this.drarinixTabHeaderLabel22.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(1, 7);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel22
            // 
            this.drarinixTitleLabel22.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel22.Name = "drarinixTitleLabel22";
            this.drarinixTitleLabel22.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel1
            // 
            this.drarinixLinkLabel1.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel1.Name = "drarinixLinkLabel1";
            this.drarinixLinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel1.Value = "";
            // 
            // drarinixTab22LinkLabel
            // 
            this.drarinixTab22LinkLabel.Location = new System.Drawing.Point(10, 185);
            this.drarinixTab22LinkLabel.Name = "drarinixTab22LinkLabel";
            this.drarinixTab22LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab22LinkLabel.Value = "";
            // 
            // ultraTabPageControl23
            // 
            this.ultraTabPageControl23.Controls.Add(this.drarinixTabContentLabel23);
            this.ultraTabPageControl23.Controls.Add(this.drarinixTab23RichTextBox);
            this.ultraTabPageControl23.Controls.Add(this.drarinixTab23Label1);
            this.ultraTabPageControl23.Controls.Add(this.drarinixTabHeaderLabel23);
            this.ultraTabPageControl23.Controls.Add(this.pictureBox23);
            this.ultraTabPageControl23.Controls.Add(this.drarinixTitleLabel23);
            this.ultraTabPageControl23.Controls.Add(this.drarinixLinkLabel40);
            this.ultraTabPageControl23.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            this.ultraTabPageControl23.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel23
            // 
            this.drarinixTabContentLabel23.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel23.Name = "drarinixTabContentLabel23";
            this.drarinixTabContentLabel23.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab23RichTextBox
            // 
            this.drarinixTab23RichTextBox.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab23RichTextBox.Name = "drarinixTab23RichTextBox";
            this.drarinixTab23RichTextBox.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixTab23Label1
            // 
            this.drarinixTab23Label1.Location = new System.Drawing.Point(10, 163);
            this.drarinixTab23Label1.Name = "drarinixTab23Label1";
            this.drarinixTab23Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel23
            // 
            this.drarinixTabHeaderLabel23.Location = new System.Drawing.Point(10, 187);
            this.drarinixTabHeaderLabel23.Name = "drarinixTabHeaderLabel23";
            this.drarinixTabHeaderLabel23.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(1, 7);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel23
            // 
            this.drarinixTitleLabel23.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel23.Name = "drarinixTitleLabel23";
            this.drarinixTitleLabel23.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel40
            // 
            this.drarinixLinkLabel40.Location = new System.Drawing.Point(10, 211);
            this.drarinixLinkLabel40.Name = "drarinixLinkLabel40";
            this.drarinixLinkLabel40.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel40.Value = "";
            // 
            // ultraTabPageControl24
            // 
            this.ultraTabPageControl24.Controls.Add(this.drarinixTabContentLabel24);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24Label7);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24ExpiredDateLabel);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24Label2);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24Label1);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTabHeaderLabel24);
            this.ultraTabPageControl24.Controls.Add(this.pictureBox24);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTitleLabel24);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24CheckBox);
            this.ultraTabPageControl24.Controls.Add(this.drarinixLinkLabel8);
            this.ultraTabPageControl24.Controls.Add(this.drarinixTab24LinkLabel);
            this.ultraTabPageControl24.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl24.Name = "ultraTabPageControl24";
            this.ultraTabPageControl24.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel24
            // 
            this.drarinixTabContentLabel24.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel24.Name = "drarinixTabContentLabel24";
            this.drarinixTabContentLabel24.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab24Label7
            // 
            this.drarinixTab24Label7.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab24Label7.Name = "drarinixTab24Label7";
            this.drarinixTab24Label7.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab24ExpiredDateLabel
            // 
            this.drarinixTab24ExpiredDateLabel.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab24ExpiredDateLabel.Name = "drarinixTab24ExpiredDateLabel";
            this.drarinixTab24ExpiredDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab24Label2
            // 
            this.drarinixTab24Label2.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab24Label2.Name = "drarinixTab24Label2";
            this.drarinixTab24Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab24Label1
            // 
            this.drarinixTab24Label1.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab24Label1.Name = "drarinixTab24Label1";
            this.drarinixTab24Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel24
            // 
            this.drarinixTabHeaderLabel24.Location = new System.Drawing.Point(10, 195);
            this.drarinixTabHeaderLabel24.Name = "drarinixTabHeaderLabel24";
            this.drarinixTabHeaderLabel24.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(1, 7);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel24
            // 
            this.drarinixTitleLabel24.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel24.Name = "drarinixTitleLabel24";
            this.drarinixTitleLabel24.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab24CheckBox
            // 
            this.drarinixTab24CheckBox.Location = new System.Drawing.Point(10, 219);
            this.drarinixTab24CheckBox.Name = "drarinixTab24CheckBox";
            this.drarinixTab24CheckBox.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel8
            // 
            this.drarinixLinkLabel8.Location = new System.Drawing.Point(10, 243);
            this.drarinixLinkLabel8.Name = "drarinixLinkLabel8";
            this.drarinixLinkLabel8.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel8.Value = "";
            // 
            // drarinixTab24LinkLabel
            // 
            this.drarinixTab24LinkLabel.Location = new System.Drawing.Point(10, 281);
            this.drarinixTab24LinkLabel.Name = "drarinixTab24LinkLabel";
            this.drarinixTab24LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab24LinkLabel.Value = "";
            // 
            // ultraTabPageControl25
            // 
            this.ultraTabPageControl25.Controls.Add(this.drarinixTabContentLabel25);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTab25RichTextBox);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTabHeaderLabel25);
            this.ultraTabPageControl25.Controls.Add(this.pictureBox25);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTitleLabel25);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTab25Label6);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTab25Label5);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTab25ComboBox);
            this.ultraTabPageControl25.Controls.Add(this.drarinixLinkLabel6);
            this.ultraTabPageControl25.Controls.Add(this.drarinixTab25noteLinkLabel);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel25
            // 
            this.drarinixTabContentLabel25.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel25.Name = "drarinixTabContentLabel25";
            this.drarinixTabContentLabel25.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab25RichTextBox
            // 
            this.drarinixTab25RichTextBox.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab25RichTextBox.Name = "drarinixTab25RichTextBox";
            this.drarinixTab25RichTextBox.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixTabHeaderLabel25
            // 
            this.drarinixTabHeaderLabel25.Location = new System.Drawing.Point(10, 163);
            this.drarinixTabHeaderLabel25.Name = "drarinixTabHeaderLabel25";
            this.drarinixTabHeaderLabel25.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox25
            // 
            this.pictureBox25.Location = new System.Drawing.Point(1, 7);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel25
            // 
            this.drarinixTitleLabel25.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel25.Name = "drarinixTitleLabel25";
            this.drarinixTitleLabel25.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab25Label6
            // 
            this.drarinixTab25Label6.Location = new System.Drawing.Point(10, 187);
            this.drarinixTab25Label6.Name = "drarinixTab25Label6";
            this.drarinixTab25Label6.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab25Label5
            // 
            this.drarinixTab25Label5.Location = new System.Drawing.Point(10, 211);
            this.drarinixTab25Label5.Name = "drarinixTab25Label5";
            this.drarinixTab25Label5.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab25ComboBox
            // 
            this.drarinixTab25ComboBox.Location = new System.Drawing.Point(10, 235);
            this.drarinixTab25ComboBox.Name = "drarinixTab25ComboBox";
            this.drarinixTab25ComboBox.Size = new System.Drawing.Size(350, 21);
            this.drarinixTab25ComboBox.Items.Add("1 Year", "1 Year");
            this.drarinixTab25ComboBox.Items.Add("2 Years", "2 Years");
            this.drarinixTab25ComboBox.Items.Add("3 Years", "3 Years");
            this.drarinixTab25ComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab25ComboBox_KeyPress);
            // 
            // drarinixLinkLabel6
            // 
            this.drarinixLinkLabel6.Location = new System.Drawing.Point(10, 260);
            this.drarinixLinkLabel6.Name = "drarinixLinkLabel6";
            this.drarinixLinkLabel6.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel6.Value = "";
            // 
            // drarinixTab25noteLinkLabel
            // 
            this.drarinixTab25noteLinkLabel.Location = new System.Drawing.Point(10, 298);
            this.drarinixTab25noteLinkLabel.Name = "drarinixTab25noteLinkLabel";
            this.drarinixTab25noteLinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab25noteLinkLabel.Value = "";
            // 
            // ultraTabPageControl26
            // 
            this.ultraTabPageControl26.Controls.Add(this.drarinixTabContentLabel26);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTab26Label2);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTab26Label1);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTabHeaderLabel26);
            this.ultraTabPageControl26.Controls.Add(this.pictureBox26);
            this.ultraTabPageControl26.Controls.Add(this.drarinixTitleLabel26);
            this.ultraTabPageControl26.Controls.Add(this.drarinixLinkLabel28);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel26
            // 
            this.drarinixTabContentLabel26.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel26.Name = "drarinixTabContentLabel26";
            this.drarinixTabContentLabel26.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab26Label2
            // 
            this.drarinixTab26Label2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab26Label2.Name = "drarinixTab26Label2";
            this.drarinixTab26Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab26Label1
            // 
            this.drarinixTab26Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab26Label1.Name = "drarinixTab26Label1";
            this.drarinixTab26Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel26
            // 
            this.drarinixTabHeaderLabel26.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel26.Name = "drarinixTabHeaderLabel26";
            this.drarinixTabHeaderLabel26.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(1, 7);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel26
            // 
            this.drarinixTitleLabel26.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel26.Name = "drarinixTitleLabel26";
            this.drarinixTitleLabel26.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel28
            // 
            this.drarinixLinkLabel28.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel28.Name = "drarinixLinkLabel28";
            this.drarinixLinkLabel28.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel28.Value = "";
            // 
            // ultraTabPageControl27
            // 
            this.ultraTabPageControl27.Controls.Add(this.drarinixTab27RegIDEditBox);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTabContentLabel27);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTab27Label1);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTabHeaderLabel27);
            this.ultraTabPageControl27.Controls.Add(this.pictureBox27);
            this.ultraTabPageControl27.Controls.Add(this.drarinixTitleLabel27);
            this.ultraTabPageControl27.Controls.Add(this.drarinixThreadLabel2);
            this.ultraTabPageControl27.Controls.Add(this.drarinixLinkLabel27);
            this.ultraTabPageControl27.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl27.Name = "ultraTabPageControl27";
            this.ultraTabPageControl27.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTab27RegIDEditBox
            // 
            this.drarinixTab27RegIDEditBox.Location = new System.Drawing.Point(10, 75);
            this.drarinixTab27RegIDEditBox.Name = "drarinixTab27RegIDEditBox";
            this.drarinixTab27RegIDEditBox.Size = new System.Drawing.Size(350, 21);
            this.drarinixTab27RegIDEditBox.TextChanged += new System.EventHandler(this.drarinixTab27RegIDEditBox_ValueChanged);
            this.drarinixTab27RegIDEditBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drarinixTab27RegIDEditBox_KeyPress);
            this.drarinixTab27RegIDEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drarinixTab27RegIDEditBox_KeyDown);
            // 
            // drarinixTabContentLabel27
            // 
            this.drarinixTabContentLabel27.Location = new System.Drawing.Point(10, 100);
            this.drarinixTabContentLabel27.Name = "drarinixTabContentLabel27";
            this.drarinixTabContentLabel27.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab27Label1
            // 
            this.drarinixTab27Label1.Location = new System.Drawing.Point(10, 124);
            this.drarinixTab27Label1.Name = "drarinixTab27Label1";
            this.drarinixTab27Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel27
            // 
            this.drarinixTabHeaderLabel27.Location = new System.Drawing.Point(10, 148);
            this.drarinixTabHeaderLabel27.Name = "drarinixTabHeaderLabel27";
            this.drarinixTabHeaderLabel27.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(1, 7);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel27
            // 
            this.drarinixTitleLabel27.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel27.Name = "drarinixTitleLabel27";
            this.drarinixTitleLabel27.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixThreadLabel2
            // 
            this.drarinixThreadLabel2.Location = new System.Drawing.Point(10, 172);
            this.drarinixThreadLabel2.Name = "drarinixThreadLabel2";
            this.drarinixThreadLabel2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel27
            // 
            this.drarinixLinkLabel27.Location = new System.Drawing.Point(10, 196);
            this.drarinixLinkLabel27.Name = "drarinixLinkLabel27";
            this.drarinixLinkLabel27.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel27.Value = "";
            // 
            // ultraTabPageControl28
            // 
            this.ultraTabPageControl28.Controls.Add(this.drarinixTabContentLabel28);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTab28ExpireDateLabel);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTab28Label1);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTabHeaderLabel28);
            this.ultraTabPageControl28.Controls.Add(this.pictureBox28);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTitleLabel28);
            this.ultraTabPageControl28.Controls.Add(this.drarinixLinkLabel37);
            this.ultraTabPageControl28.Controls.Add(this.drarinixTab28LinkLabel);
            this.ultraTabPageControl28.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl28.Name = "ultraTabPageControl28";
            this.ultraTabPageControl28.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel28
            // 
            this.drarinixTabContentLabel28.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel28.Name = "drarinixTabContentLabel28";
            this.drarinixTabContentLabel28.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab28ExpireDateLabel
            // 
            this.drarinixTab28ExpireDateLabel.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab28ExpireDateLabel.Name = "drarinixTab28ExpireDateLabel";
            this.drarinixTab28ExpireDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab28Label1
            // 
            this.drarinixTab28Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab28Label1.Name = "drarinixTab28Label1";
            this.drarinixTab28Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel28
            // 
            this.drarinixTabHeaderLabel28.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel28.Name = "drarinixTabHeaderLabel28";
            this.drarinixTabHeaderLabel28.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(1, 7);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel28
            // 
            this.drarinixTitleLabel28.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel28.Name = "drarinixTitleLabel28";
            this.drarinixTitleLabel28.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel37
            // 
            this.drarinixLinkLabel37.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel37.Name = "drarinixLinkLabel37";
            this.drarinixLinkLabel37.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel37.Value = "";
            // 
            // drarinixTab28LinkLabel
            // 
            this.drarinixTab28LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab28LinkLabel.Name = "drarinixTab28LinkLabel";
            this.drarinixTab28LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab28LinkLabel.Value = "";
            // 
            // ultraTabPageControl29
            // 
            this.ultraTabPageControl29.Controls.Add(this.drarinixTabContentLabel29);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTab29Label2);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTab29Label1);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTabHeaderLabel29);
            this.ultraTabPageControl29.Controls.Add(this.pictureBox29);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTitleLabel29);
            this.ultraTabPageControl29.Controls.Add(this.drarinixLinkLabel38);
            this.ultraTabPageControl29.Controls.Add(this.drarinixTab29LinkLabel);
            this.ultraTabPageControl29.Controls.Add(this.ccelblMLStatus);
            this.ultraTabPageControl29.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl29.Name = "ultraTabPageControl29";
            this.ultraTabPageControl29.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel29
            // 
            this.drarinixTabContentLabel29.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel29.Name = "drarinixTabContentLabel29";
            this.drarinixTabContentLabel29.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab29Label2
            // 
            this.drarinixTab29Label2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab29Label2.Name = "drarinixTab29Label2";
            this.drarinixTab29Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab29Label1
            // 
            this.drarinixTab29Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab29Label1.Name = "drarinixTab29Label1";
            this.drarinixTab29Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel29
            // 
            this.drarinixTabHeaderLabel29.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel29.Name = "drarinixTabHeaderLabel29";
            this.drarinixTabHeaderLabel29.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(1, 7);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel29
            // 
            this.drarinixTitleLabel29.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel29.Name = "drarinixTitleLabel29";
            this.drarinixTitleLabel29.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel38
            // 
            this.drarinixLinkLabel38.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel38.Name = "drarinixLinkLabel38";
            this.drarinixLinkLabel38.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel38.Value = "";
            // 
            // drarinixTab29LinkLabel
            // 
            this.drarinixTab29LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab29LinkLabel.Name = "drarinixTab29LinkLabel";
            this.drarinixTab29LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab29LinkLabel.Value = "";
            // 
            // ccelblMLStatus
            // 
            this.ccelblMLStatus.Location = new System.Drawing.Point(10, 247);
            this.ccelblMLStatus.Name = "ccelblMLStatus";
            this.ccelblMLStatus.Size = new System.Drawing.Size(350, 20);
            // 
            // ultraTabPageControl30
            // 
            this.ultraTabPageControl30.Controls.Add(this.drarinixTabContentLabel30);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30Label2);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30Label1);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTabHeaderLabel30);
            this.ultraTabPageControl30.Controls.Add(this.pictureBox30);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTitleLabel30);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30RegIDEditBox);
            this.ultraTabPageControl30.Controls.Add(this.drarinixRegIDLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixEMailIDLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixLinkLabel44);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30LinkLabel);
            this.ultraTabPageControl30.Controls.Add(this.drarinixTab30LinkLabel2);
            this.ultraTabPageControl30.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl30.Name = "ultraTabPageControl30";
            this.ultraTabPageControl30.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel30
            // 
            this.drarinixTabContentLabel30.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel30.Name = "drarinixTabContentLabel30";
            this.drarinixTabContentLabel30.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab30Label2
            // 
            this.drarinixTab30Label2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab30Label2.Name = "drarinixTab30Label2";
            this.drarinixTab30Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab30Label1
            // 
            this.drarinixTab30Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab30Label1.Name = "drarinixTab30Label1";
            this.drarinixTab30Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel30
            // 
            this.drarinixTabHeaderLabel30.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel30.Name = "drarinixTabHeaderLabel30";
            this.drarinixTabHeaderLabel30.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(1, 7);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel30
            // 
            this.drarinixTitleLabel30.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel30.Name = "drarinixTitleLabel30";
            this.drarinixTitleLabel30.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab30RegIDEditBox
            // 
            this.drarinixTab30RegIDEditBox.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab30RegIDEditBox.Name = "drarinixTab30RegIDEditBox";
            this.drarinixTab30RegIDEditBox.Size = new System.Drawing.Size(350, 21);
            // 
            // drarinixRegIDLabel
            // 
            this.drarinixRegIDLabel.Location = new System.Drawing.Point(10, 196);
            this.drarinixRegIDLabel.Name = "drarinixRegIDLabel";
            this.drarinixRegIDLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixEMailIDLabel
            // 
            this.drarinixEMailIDLabel.Location = new System.Drawing.Point(10, 220);
            this.drarinixEMailIDLabel.Name = "drarinixEMailIDLabel";
            this.drarinixEMailIDLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel44
            // 
            this.drarinixLinkLabel44.Location = new System.Drawing.Point(10, 244);
            this.drarinixLinkLabel44.Name = "drarinixLinkLabel44";
            this.drarinixLinkLabel44.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel44.Value = "";
            // 
            // drarinixTab30LinkLabel
            // 
            this.drarinixTab30LinkLabel.Location = new System.Drawing.Point(10, 282);
            this.drarinixTab30LinkLabel.Name = "drarinixTab30LinkLabel";
            this.drarinixTab30LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab30LinkLabel.Value = "";
            // 
            // drarinixTab30LinkLabel2
            // 
            this.drarinixTab30LinkLabel2.Location = new System.Drawing.Point(10, 320);
            this.drarinixTab30LinkLabel2.Name = "drarinixTab30LinkLabel2";
            this.drarinixTab30LinkLabel2.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab30LinkLabel2.Value = "";
            // 
            // ultraTabPageControl31
            // 
            this.ultraTabPageControl31.Controls.Add(this.drarinixTabContentLabel31);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31ExpiredDateLabel);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31Label3);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31Label4);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31Label2);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31Label1);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTabHeaderLabel31);
            this.ultraTabPageControl31.Controls.Add(this.pictureBox31);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTitleLabel31);
            this.ultraTabPageControl31.Controls.Add(this.drarinixTab31RadioButton);
            this.ultraTabPageControl31.Controls.Add(this.drarinixLinkLabel26);
            this.ultraTabPageControl31.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl31.Name = "ultraTabPageControl31";
            this.ultraTabPageControl31.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel31
            // 
            this.drarinixTabContentLabel31.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel31.Name = "drarinixTabContentLabel31";
            this.drarinixTabContentLabel31.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab31ExpiredDateLabel
            // 
            this.drarinixTab31ExpiredDateLabel.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab31ExpiredDateLabel.Name = "drarinixTab31ExpiredDateLabel";
            this.drarinixTab31ExpiredDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab31Label3
            // 
            this.drarinixTab31Label3.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab31Label3.Name = "drarinixTab31Label3";
            this.drarinixTab31Label3.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab31Label4
            // 
            this.drarinixTab31Label4.Location = new System.Drawing.Point(10, 147);
            this.drarinixTab31Label4.Name = "drarinixTab31Label4";
            this.drarinixTab31Label4.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab31Label2
            // 
            this.drarinixTab31Label2.Location = new System.Drawing.Point(10, 171);
            this.drarinixTab31Label2.Name = "drarinixTab31Label2";
            this.drarinixTab31Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab31Label1
            // 
            this.drarinixTab31Label1.Location = new System.Drawing.Point(10, 195);
            this.drarinixTab31Label1.Name = "drarinixTab31Label1";
            this.drarinixTab31Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel31
            // 
            this.drarinixTabHeaderLabel31.Location = new System.Drawing.Point(10, 219);
            this.drarinixTabHeaderLabel31.Name = "drarinixTabHeaderLabel31";
            this.drarinixTabHeaderLabel31.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(1, 7);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel31
            // 
            this.drarinixTitleLabel31.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel31.Name = "drarinixTitleLabel31";
            this.drarinixTitleLabel31.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab31RadioButton
            // 
            this.drarinixTab31RadioButton.Location = new System.Drawing.Point(10, 243);
            this.drarinixTab31RadioButton.Name = "drarinixTab31RadioButton";
            this.drarinixTab31RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab31RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab31RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixLinkLabel26
            // 
            this.drarinixLinkLabel26.Location = new System.Drawing.Point(10, 287);
            this.drarinixLinkLabel26.Name = "drarinixLinkLabel26";
            this.drarinixLinkLabel26.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel26.Value = "";
            // 
            // ultraTabPageControl32
            // 
            this.ultraTabPageControl32.Controls.Add(this.drarinixTabContentLabel32);
            this.ultraTabPageControl32.Controls.Add(this.drarinixTab32Label2);
            this.ultraTabPageControl32.Controls.Add(this.drarinixTab32Label1);
            this.ultraTabPageControl32.Controls.Add(this.drarinixTabHeaderLabel32);
            this.ultraTabPageControl32.Controls.Add(this.pictureBox32);
            this.ultraTabPageControl32.Controls.Add(this.drarinixTitleLabel32);
            this.ultraTabPageControl32.Controls.Add(this.drarinixLinkLabel25);
            this.ultraTabPageControl32.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl32.Name = "ultraTabPageControl32";
            this.ultraTabPageControl32.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel32
            // 
            this.drarinixTabContentLabel32.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel32.Name = "drarinixTabContentLabel32";
            this.drarinixTabContentLabel32.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab32Label2
            // 
            this.drarinixTab32Label2.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab32Label2.Name = "drarinixTab32Label2";
            this.drarinixTab32Label2.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab32Label1
            // 
            this.drarinixTab32Label1.Location = new System.Drawing.Point(10, 123);
            this.drarinixTab32Label1.Name = "drarinixTab32Label1";
            this.drarinixTab32Label1.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel32
            // 
            this.drarinixTabHeaderLabel32.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel32.Name = "drarinixTabHeaderLabel32";
            this.drarinixTabHeaderLabel32.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(1, 7);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel32
            // 
            this.drarinixTitleLabel32.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel32.Name = "drarinixTitleLabel32";
            this.drarinixTitleLabel32.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel25
            // 
            this.drarinixLinkLabel25.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel25.Name = "drarinixLinkLabel25";
            this.drarinixLinkLabel25.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel25.Value = "";
            // 
            // ultraTabPageControl33
            // 
            this.ultraTabPageControl33.Controls.Add(this.drarinixTabContentLabel33);
            this.ultraTabPageControl33.Controls.Add(this.drarinixLabel113);
            this.ultraTabPageControl33.Controls.Add(this.drarinixLabel115);
            this.ultraTabPageControl33.Controls.Add(this.drarinixTabHeaderLabel33);
            this.ultraTabPageControl33.Controls.Add(this.pictureBox33);
            this.ultraTabPageControl33.Controls.Add(this.drarinixTitleLabel33);
            this.ultraTabPageControl33.Controls.Add(this.drarinixLinkLabel45);
            this.ultraTabPageControl33.Controls.Add(this.drarinixTab33LinkLabel);
            this.ultraTabPageControl33.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl33.Name = "ultraTabPageControl33";
            this.ultraTabPageControl33.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel33
            // 
            this.drarinixTabContentLabel33.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel33.Name = "drarinixTabContentLabel33";
            this.drarinixTabContentLabel33.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel113
            // 
            this.drarinixLabel113.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel113.Name = "drarinixLabel113";
            this.drarinixLabel113.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel115
            // 
            this.drarinixLabel115.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel115.Name = "drarinixLabel115";
            this.drarinixLabel115.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel33
            // 
            this.drarinixTabHeaderLabel33.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel33.Name = "drarinixTabHeaderLabel33";
            this.drarinixTabHeaderLabel33.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(1, 7);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel33
            // 
            this.drarinixTitleLabel33.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel33.Name = "drarinixTitleLabel33";
            this.drarinixTitleLabel33.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel45
            // 
            this.drarinixLinkLabel45.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel45.Name = "drarinixLinkLabel45";
            this.drarinixLinkLabel45.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel45.Value = "";
            // 
            // drarinixTab33LinkLabel
            // 
            this.drarinixTab33LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab33LinkLabel.Name = "drarinixTab33LinkLabel";
            this.drarinixTab33LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab33LinkLabel.Value = "";
            // 
            // ultraTabPageControl34
            // 
            this.ultraTabPageControl34.Controls.Add(this.drarinixLabel108);
            this.ultraTabPageControl34.Controls.Add(this.drarinixTabContentLabel34);
            this.ultraTabPageControl34.Controls.Add(this.drarinixLabel129);
            this.ultraTabPageControl34.Controls.Add(this.drarinixTabHeaderLabel34);
            this.ultraTabPageControl34.Controls.Add(this.pictureBox34);
            this.ultraTabPageControl34.Controls.Add(this.drarinixTitleLabel34);
            this.ultraTabPageControl34.Controls.Add(this.ultraFormattedLinkLabel1);
            this.ultraTabPageControl34.Controls.Add(this.drarinixTab34LinkLabel);
            this.ultraTabPageControl34.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl34.Name = "ultraTabPageControl34";
            this.ultraTabPageControl34.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLabel108
            // 
            this.drarinixLabel108.Location = new System.Drawing.Point(10, 75);
            this.drarinixLabel108.Name = "drarinixLabel108";
            this.drarinixLabel108.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabContentLabel34
            // 
            this.drarinixTabContentLabel34.Location = new System.Drawing.Point(10, 99);
            this.drarinixTabContentLabel34.Name = "drarinixTabContentLabel34";
            this.drarinixTabContentLabel34.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel129
            // 
            this.drarinixLabel129.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel129.Name = "drarinixLabel129";
            this.drarinixLabel129.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel34
            // 
            this.drarinixTabHeaderLabel34.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel34.Name = "drarinixTabHeaderLabel34";
            this.drarinixTabHeaderLabel34.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(1, 7);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel34
            // 
            this.drarinixTitleLabel34.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel34.Name = "drarinixTitleLabel34";
            this.drarinixTitleLabel34.Size = new System.Drawing.Size(300, 45);
            // 
            // ultraFormattedLinkLabel1
            // 
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(10, 171);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(350, 34);
            this.ultraFormattedLinkLabel1.Value = "";
            // 
            // drarinixTab34LinkLabel
            // 
            this.drarinixTab34LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab34LinkLabel.Name = "drarinixTab34LinkLabel";
            this.drarinixTab34LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab34LinkLabel.Value = "";
            // 
            // ultraTabPageControl35
            // 
            this.ultraTabPageControl35.Controls.Add(this.drarinixTabContentLabel35);
            this.ultraTabPageControl35.Controls.Add(this.drarinixTab35ExpireDateLabel);
            this.ultraTabPageControl35.Controls.Add(this.drarinixLabel142);
            this.ultraTabPageControl35.Controls.Add(this.drarinixTabHeaderLabel35);
            this.ultraTabPageControl35.Controls.Add(this.pictureBox35);
            this.ultraTabPageControl35.Controls.Add(this.drarinixTitleLabel35);
            this.ultraTabPageControl35.Controls.Add(this.ultraFormattedLinkLabel2);
            this.ultraTabPageControl35.Controls.Add(this.drarinixTab35LinkLabel);
            this.ultraTabPageControl35.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl35.Name = "ultraTabPageControl35";
            this.ultraTabPageControl35.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel35
            // 
            this.drarinixTabContentLabel35.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel35.Name = "drarinixTabContentLabel35";
            this.drarinixTabContentLabel35.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab35ExpireDateLabel
            // 
            this.drarinixTab35ExpireDateLabel.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab35ExpireDateLabel.Name = "drarinixTab35ExpireDateLabel";
            this.drarinixTab35ExpireDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel142
            // 
            this.drarinixLabel142.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel142.Name = "drarinixLabel142";
            this.drarinixLabel142.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel35
            // 
            this.drarinixTabHeaderLabel35.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel35.Name = "drarinixTabHeaderLabel35";
            this.drarinixTabHeaderLabel35.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(1, 7);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel35
            // 
            this.drarinixTitleLabel35.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel35.Name = "drarinixTitleLabel35";
            this.drarinixTitleLabel35.Size = new System.Drawing.Size(300, 45);
            // 
            // ultraFormattedLinkLabel2
            // 
            this.ultraFormattedLinkLabel2.Location = new System.Drawing.Point(10, 171);
            this.ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            this.ultraFormattedLinkLabel2.Size = new System.Drawing.Size(350, 34);
            this.ultraFormattedLinkLabel2.Value = "";
            // 
            // drarinixTab35LinkLabel
            // 
            this.drarinixTab35LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab35LinkLabel.Name = "drarinixTab35LinkLabel";
            this.drarinixTab35LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab35LinkLabel.Value = "";
            // 
            // ultraTabPageControl36
            // 
            this.ultraTabPageControl36.Controls.Add(this.drarinixTabContentLabel36);
            this.ultraTabPageControl36.Controls.Add(this.drarinixTab36ExpireDateLabel);
            this.ultraTabPageControl36.Controls.Add(this.drarinixLabel159);
            this.ultraTabPageControl36.Controls.Add(this.drarinixTabHeaderLabel36);
            this.ultraTabPageControl36.Controls.Add(this.pictureBox36);
            this.ultraTabPageControl36.Controls.Add(this.drarinixTitleLabel36);
            this.ultraTabPageControl36.Controls.Add(this.drarinixLinkLabel46);
            this.ultraTabPageControl36.Controls.Add(this.drarinixTab36LinkLabel);
            this.ultraTabPageControl36.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl36.Name = "ultraTabPageControl36";
            this.ultraTabPageControl36.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel36
            // 
            this.drarinixTabContentLabel36.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel36.Name = "drarinixTabContentLabel36";
            this.drarinixTabContentLabel36.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab36ExpireDateLabel
            // 
            this.drarinixTab36ExpireDateLabel.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab36ExpireDateLabel.Name = "drarinixTab36ExpireDateLabel";
            this.drarinixTab36ExpireDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel159
            // 
            this.drarinixLabel159.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel159.Name = "drarinixLabel159";
            this.drarinixLabel159.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel36
            // 
            this.drarinixTabHeaderLabel36.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel36.Name = "drarinixTabHeaderLabel36";
            this.drarinixTabHeaderLabel36.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(1, 7);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel36
            // 
            this.drarinixTitleLabel36.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel36.Name = "drarinixTitleLabel36";
            this.drarinixTitleLabel36.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel46
            // 
            this.drarinixLinkLabel46.Location = new System.Drawing.Point(10, 171);
            this.drarinixLinkLabel46.Name = "drarinixLinkLabel46";
            this.drarinixLinkLabel46.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel46.Value = "";
            // 
            // drarinixTab36LinkLabel
            // 
            this.drarinixTab36LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab36LinkLabel.Name = "drarinixTab36LinkLabel";
            this.drarinixTab36LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab36LinkLabel.Value = "";
            // 
            // ultraTabPageControl37
            // 
            this.ultraTabPageControl37.Controls.Add(this.drarinixTabContentLabel37);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLabel170);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLabel171);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLabel172);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLabel173);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLabel174);
            this.ultraTabPageControl37.Controls.Add(this.drarinixTabHeaderLabel37);
            this.ultraTabPageControl37.Controls.Add(this.pictureBox37);
            this.ultraTabPageControl37.Controls.Add(this.drarinixTitleLabel37);
            this.ultraTabPageControl37.Controls.Add(this.drarinixLinkLabel24);
            this.ultraTabPageControl37.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl37.Name = "ultraTabPageControl37";
            this.ultraTabPageControl37.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel37
            // 
            this.drarinixTabContentLabel37.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel37.Name = "drarinixTabContentLabel37";
            this.drarinixTabContentLabel37.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel170
            // 
            this.drarinixLabel170.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel170.Name = "drarinixLabel170";
            this.drarinixLabel170.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel171
            // 
            this.drarinixLabel171.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel171.Name = "drarinixLabel171";
            this.drarinixLabel171.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel172
            // 
            this.drarinixLabel172.Location = new System.Drawing.Point(10, 147);
            this.drarinixLabel172.Name = "drarinixLabel172";
            this.drarinixLabel172.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel173
            // 
            this.drarinixLabel173.Location = new System.Drawing.Point(10, 171);
            this.drarinixLabel173.Name = "drarinixLabel173";
            this.drarinixLabel173.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel174
            // 
            this.drarinixLabel174.Location = new System.Drawing.Point(10, 195);
            this.drarinixLabel174.Name = "drarinixLabel174";
            this.drarinixLabel174.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel37
            // 
            this.drarinixTabHeaderLabel37.Location = new System.Drawing.Point(10, 219);
            this.drarinixTabHeaderLabel37.Name = "drarinixTabHeaderLabel37";
            this.drarinixTabHeaderLabel37.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(1, 7);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel37
            // 
            this.drarinixTitleLabel37.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel37.Name = "drarinixTitleLabel37";
            this.drarinixTitleLabel37.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel24
            // 
            this.drarinixLinkLabel24.Location = new System.Drawing.Point(10, 243);
            this.drarinixLinkLabel24.Name = "drarinixLinkLabel24";
            this.drarinixLinkLabel24.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel24.Value = "";
            // 
            // ultraTabPageControl38
            // 
            this.ultraTabPageControl38.Controls.Add(this.drarinixTabContentLabel38);
            this.ultraTabPageControl38.Controls.Add(this.drarinixTab38RichTextBox);
            this.ultraTabPageControl38.Controls.Add(this.drarinixLabel186);
            this.ultraTabPageControl38.Controls.Add(this.drarinixTabHeaderLabel38);
            this.ultraTabPageControl38.Controls.Add(this.pictureBox38);
            this.ultraTabPageControl38.Controls.Add(this.drarinixTitleLabel38);
            this.ultraTabPageControl38.Controls.Add(this.drarinixLinkLabel23);
            this.ultraTabPageControl38.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl38.Name = "ultraTabPageControl38";
            this.ultraTabPageControl38.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel38
            // 
            this.drarinixTabContentLabel38.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel38.Name = "drarinixTabContentLabel38";
            this.drarinixTabContentLabel38.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab38RichTextBox
            // 
            this.drarinixTab38RichTextBox.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab38RichTextBox.Name = "drarinixTab38RichTextBox";
            this.drarinixTab38RichTextBox.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixLabel186
            // 
            this.drarinixLabel186.Location = new System.Drawing.Point(10, 163);
            this.drarinixLabel186.Name = "drarinixLabel186";
            this.drarinixLabel186.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel38
            // 
            this.drarinixTabHeaderLabel38.Location = new System.Drawing.Point(10, 187);
            this.drarinixTabHeaderLabel38.Name = "drarinixTabHeaderLabel38";
            this.drarinixTabHeaderLabel38.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(1, 7);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel38
            // 
            this.drarinixTitleLabel38.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel38.Name = "drarinixTitleLabel38";
            this.drarinixTitleLabel38.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel23
            // 
            this.drarinixLinkLabel23.Location = new System.Drawing.Point(10, 211);
            this.drarinixLinkLabel23.Name = "drarinixLinkLabel23";
            this.drarinixLinkLabel23.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel23.Value = "";
            // 
            // ultraTabPageControl39
            // 
            this.ultraTabPageControl39.Controls.Add(this.drarinixLabel183);
            this.ultraTabPageControl39.Controls.Add(this.drarinixLabel184);
            this.ultraTabPageControl39.Controls.Add(this.drarinixTabContentLabel39);
            this.ultraTabPageControl39.Controls.Add(this.drarinixTabHeaderLabel39);
            this.ultraTabPageControl39.Controls.Add(this.pictureBox39);
            this.ultraTabPageControl39.Controls.Add(this.drarinixTitleLabel39);
            this.ultraTabPageControl39.Controls.Add(this.drarinixLicNotifyLabel);
            this.ultraTabPageControl39.Controls.Add(this.drarinixRadioButton1);
            this.ultraTabPageControl39.Controls.Add(this.drarinixLinkLabel22);
            this.ultraTabPageControl39.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl39.Name = "ultraTabPageControl39";
            this.ultraTabPageControl39.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLabel183
            // 
            this.drarinixLabel183.Location = new System.Drawing.Point(10, 75);
            this.drarinixLabel183.Name = "drarinixLabel183";
            this.drarinixLabel183.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel184
            // 
            this.drarinixLabel184.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel184.Name = "drarinixLabel184";
            this.drarinixLabel184.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabContentLabel39
            // 
            this.drarinixTabContentLabel39.Location = new System.Drawing.Point(10, 123);
            this.drarinixTabContentLabel39.Name = "drarinixTabContentLabel39";
            this.drarinixTabContentLabel39.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel39
            // 
            this.drarinixTabHeaderLabel39.Location = new System.Drawing.Point(10, 147);
            this.drarinixTabHeaderLabel39.Name = "drarinixTabHeaderLabel39";
            this.drarinixTabHeaderLabel39.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(1, 7);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel39
            // 
            this.drarinixTitleLabel39.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel39.Name = "drarinixTitleLabel39";
            this.drarinixTitleLabel39.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLicNotifyLabel
            // 
            this.drarinixLicNotifyLabel.Location = new System.Drawing.Point(10, 171);
            this.drarinixLicNotifyLabel.Name = "drarinixLicNotifyLabel";
            this.drarinixLicNotifyLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixRadioButton1
            // 
            this.drarinixRadioButton1.Location = new System.Drawing.Point(10, 195);
            this.drarinixRadioButton1.Name = "drarinixRadioButton1";
            this.drarinixRadioButton1.Size = new System.Drawing.Size(350, 40);
            this.drarinixRadioButton1.Items.Add(0, "Option 1");
            this.drarinixRadioButton1.Items.Add(1, "Option 2");
            this.drarinixRadioButton1.ValueChanged += new System.EventHandler(this.drarinixRadioButton1_ValueChanged);
            // 
            // drarinixLinkLabel22
            // 
            this.drarinixLinkLabel22.Location = new System.Drawing.Point(10, 239);
            this.drarinixLinkLabel22.Name = "drarinixLinkLabel22";
            this.drarinixLinkLabel22.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel22.Value = "";
            // 
            // ultraTabPageControl40
            // 
            this.ultraTabPageControl40.Controls.Add(this.drarinixTabContentLabel40);
            this.ultraTabPageControl40.Controls.Add(this.drarinixTab40NotifyErrorLabel19);
            this.ultraTabPageControl40.Controls.Add(this.drarinixTabHeaderLabel40);
            this.ultraTabPageControl40.Controls.Add(this.pictureBox40);
            this.ultraTabPageControl40.Controls.Add(this.drarinixTitleLabel40);
            this.ultraTabPageControl40.Controls.Add(this.drarinixLinkLabel21);
            this.ultraTabPageControl40.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl40.Name = "ultraTabPageControl40";
            this.ultraTabPageControl40.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel40
            // 
            this.drarinixTabContentLabel40.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel40.Name = "drarinixTabContentLabel40";
            this.drarinixTabContentLabel40.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab40NotifyErrorLabel19
            // 
            this.drarinixTab40NotifyErrorLabel19.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab40NotifyErrorLabel19.Name = "drarinixTab40NotifyErrorLabel19";
            this.drarinixTab40NotifyErrorLabel19.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel40
            // 
            this.drarinixTabHeaderLabel40.Location = new System.Drawing.Point(10, 123);
            this.drarinixTabHeaderLabel40.Name = "drarinixTabHeaderLabel40";
            this.drarinixTabHeaderLabel40.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(1, 7);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel40
            // 
            this.drarinixTitleLabel40.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel40.Name = "drarinixTitleLabel40";
            this.drarinixTitleLabel40.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel21
            // 
            this.drarinixLinkLabel21.Location = new System.Drawing.Point(10, 147);
            this.drarinixLinkLabel21.Name = "drarinixLinkLabel21";
            this.drarinixLinkLabel21.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel21.Value = "";
            // 
            // ultraTabPageControl41
            // 
            this.ultraTabPageControl41.Controls.Add(this.drarinixTabContentLabel41);
            this.ultraTabPageControl41.Controls.Add(this.drarinixTab41RadioButton);
            this.ultraTabPageControl41.Controls.Add(this.drarinixTab41ExpiredDateLabel);
            this.ultraTabPageControl41.Controls.Add(this.drarinixLabel219);
            this.ultraTabPageControl41.Controls.Add(this.drarinixTabHeaderLabel41);
            this.ultraTabPageControl41.Controls.Add(this.pictureBox41);
            this.ultraTabPageControl41.Controls.Add(this.drarinixTitleLabel41);
            this.ultraTabPageControl41.Controls.Add(this.drarinixTab41LinkLabel);
            this.ultraTabPageControl41.Controls.Add(this.drarinixLinkLabel4);
            this.ultraTabPageControl41.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl41.Name = "ultraTabPageControl41";
            this.ultraTabPageControl41.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel41
            // 
            this.drarinixTabContentLabel41.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel41.Name = "drarinixTabContentLabel41";
            this.drarinixTabContentLabel41.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab41RadioButton
            // 
            this.drarinixTab41RadioButton.Location = new System.Drawing.Point(10, 99);
            this.drarinixTab41RadioButton.Name = "drarinixTab41RadioButton";
            this.drarinixTab41RadioButton.Size = new System.Drawing.Size(350, 40);
            this.drarinixTab41RadioButton.Items.Add(0, "Option 1");
            this.drarinixTab41RadioButton.Items.Add(1, "Option 2");
            // 
            // drarinixTab41ExpiredDateLabel
            // 
            this.drarinixTab41ExpiredDateLabel.Location = new System.Drawing.Point(10, 143);
            this.drarinixTab41ExpiredDateLabel.Name = "drarinixTab41ExpiredDateLabel";
            this.drarinixTab41ExpiredDateLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel219
            // 
            this.drarinixLabel219.Location = new System.Drawing.Point(10, 167);
            this.drarinixLabel219.Name = "drarinixLabel219";
            this.drarinixLabel219.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTabHeaderLabel41
            // 
            this.drarinixTabHeaderLabel41.Location = new System.Drawing.Point(10, 191);
            this.drarinixTabHeaderLabel41.Name = "drarinixTabHeaderLabel41";
            this.drarinixTabHeaderLabel41.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(1, 7);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel41
            // 
            this.drarinixTitleLabel41.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel41.Name = "drarinixTitleLabel41";
            this.drarinixTitleLabel41.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab41LinkLabel
            // 
            this.drarinixTab41LinkLabel.Location = new System.Drawing.Point(10, 215);
            this.drarinixTab41LinkLabel.Name = "drarinixTab41LinkLabel";
            this.drarinixTab41LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab41LinkLabel.Value = "";
            // 
            // drarinixLinkLabel4
            // 
            this.drarinixLinkLabel4.Location = new System.Drawing.Point(10, 253);
            this.drarinixLinkLabel4.Name = "drarinixLinkLabel4";
            this.drarinixLinkLabel4.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel4.Value = "";
            // 
            // ultraTabPageControl42
            // 
            this.ultraTabPageControl42.Controls.Add(this.drarinixTabContentLabel42);
            this.ultraTabPageControl42.Controls.Add(this.drarinixCloseLicenseButton);
            this.ultraTabPageControl42.Controls.Add(this.drarinixLicenseMoveTermsLabel);
            this.ultraTabPageControl42.Controls.Add(this.drarinixLicenseLabel);
            this.ultraTabPageControl42.Controls.Add(this.drarinixLinkLabel20);
            this.ultraTabPageControl42.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl42.Name = "ultraTabPageControl42";
            this.ultraTabPageControl42.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixTabContentLabel42
            // 
            this.drarinixTabContentLabel42.Location = new System.Drawing.Point(10, 75);
            this.drarinixTabContentLabel42.Name = "drarinixTabContentLabel42";
            this.drarinixTabContentLabel42.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixCloseLicenseButton
            // 
            this.drarinixCloseLicenseButton.Location = new System.Drawing.Point(10, 99);
            this.drarinixCloseLicenseButton.Name = "drarinixCloseLicenseButton";
            this.drarinixCloseLicenseButton.Size = new System.Drawing.Size(150, 23);
            this.drarinixCloseLicenseButton.Text = "Close";
            this.drarinixCloseLicenseButton.Click += new System.EventHandler(this.drarinixCloseLicenseButton_Click);
            // 
            // drarinixLicenseMoveTermsLabel
            // 
            this.drarinixLicenseMoveTermsLabel.Location = new System.Drawing.Point(10, 126);
            this.drarinixLicenseMoveTermsLabel.Name = "drarinixLicenseMoveTermsLabel";
            this.drarinixLicenseMoveTermsLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLicenseLabel
            // 
            this.drarinixLicenseLabel.Location = new System.Drawing.Point(10, 150);
            this.drarinixLicenseLabel.Name = "drarinixLicenseLabel";
            this.drarinixLicenseLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel20
            // 
            this.drarinixLinkLabel20.Location = new System.Drawing.Point(10, 174);
            this.drarinixLinkLabel20.Name = "drarinixLinkLabel20";
            this.drarinixLinkLabel20.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel20.Value = "";
            // 
            // ultraTabPageControl43
            // 
            this.ultraTabPageControl43.Controls.Add(this.drarinixContentLabel43);
            this.ultraTabPageControl43.Controls.Add(this.drarinixLabel15);
            this.ultraTabPageControl43.Controls.Add(this.drarinixLabel16);
            this.ultraTabPageControl43.Controls.Add(this.drarinixLabel17);
            this.ultraTabPageControl43.Controls.Add(this.drarinixLabel18);
            this.ultraTabPageControl43.Controls.Add(this.drarinixHeaderLabel43);
            this.ultraTabPageControl43.Controls.Add(this.pictureBox43);
            this.ultraTabPageControl43.Controls.Add(this.drarinixTitleLabel43);
            this.ultraTabPageControl43.Controls.Add(this.drarinixTab43LinkLabel);
            this.ultraTabPageControl43.Controls.Add(this.drarinixLabel2);
            this.ultraTabPageControl43.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl43.Name = "ultraTabPageControl43";
            this.ultraTabPageControl43.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixContentLabel43
            // 
            this.drarinixContentLabel43.Location = new System.Drawing.Point(10, 75);
            this.drarinixContentLabel43.Name = "drarinixContentLabel43";
            this.drarinixContentLabel43.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel15
            // 
            this.drarinixLabel15.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel15.Name = "drarinixLabel15";
            this.drarinixLabel15.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel16
            // 
            this.drarinixLabel16.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel16.Name = "drarinixLabel16";
            this.drarinixLabel16.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel17
            // 
            this.drarinixLabel17.Location = new System.Drawing.Point(10, 147);
            this.drarinixLabel17.Name = "drarinixLabel17";
            this.drarinixLabel17.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel18
            // 
            this.drarinixLabel18.Location = new System.Drawing.Point(10, 171);
            this.drarinixLabel18.Name = "drarinixLabel18";
            this.drarinixLabel18.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixHeaderLabel43
            // 
            this.drarinixHeaderLabel43.Location = new System.Drawing.Point(10, 195);
            this.drarinixHeaderLabel43.Name = "drarinixHeaderLabel43";
            this.drarinixHeaderLabel43.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(1, 7);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel43
            // 
            this.drarinixTitleLabel43.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel43.Name = "drarinixTitleLabel43";
            this.drarinixTitleLabel43.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab43LinkLabel
            // 
            this.drarinixTab43LinkLabel.Location = new System.Drawing.Point(10, 219);
            this.drarinixTab43LinkLabel.Name = "drarinixTab43LinkLabel";
            this.drarinixTab43LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab43LinkLabel.Value = "";
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Location = new System.Drawing.Point(10, 257);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(350, 20);
            // 
            // ultraTabPageControl44
            // 
            this.ultraTabPageControl44.Controls.Add(this.drarinixLabel8);
            this.ultraTabPageControl44.Controls.Add(this.drarinixRichTextBox1);
            this.ultraTabPageControl44.Controls.Add(this.drarinixLabel12);
            this.ultraTabPageControl44.Controls.Add(this.drarinixHeaderLabel44);
            this.ultraTabPageControl44.Controls.Add(this.pictureBox44);
            this.ultraTabPageControl44.Controls.Add(this.drarinixTitleLabel44);
            this.ultraTabPageControl44.Controls.Add(this.drarinixLabel21);
            this.ultraTabPageControl44.Controls.Add(this.drarinixTab44LinkLabel);
            this.ultraTabPageControl44.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl44.Name = "ultraTabPageControl44";
            this.ultraTabPageControl44.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLabel8
            // 
            this.drarinixLabel8.Location = new System.Drawing.Point(10, 75);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixRichTextBox1
            // 
            this.drarinixRichTextBox1.Location = new System.Drawing.Point(10, 99);
            this.drarinixRichTextBox1.Name = "drarinixRichTextBox1";
            this.drarinixRichTextBox1.Size = new System.Drawing.Size(350, 60);
            // 
            // drarinixLabel12
            // 
            this.drarinixLabel12.Location = new System.Drawing.Point(10, 163);
            this.drarinixLabel12.Name = "drarinixLabel12";
            this.drarinixLabel12.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixHeaderLabel44
            // 
            this.drarinixHeaderLabel44.Location = new System.Drawing.Point(10, 187);
            this.drarinixHeaderLabel44.Name = "drarinixHeaderLabel44";
            this.drarinixHeaderLabel44.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(1, 7);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel44
            // 
            this.drarinixTitleLabel44.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel44.Name = "drarinixTitleLabel44";
            this.drarinixTitleLabel44.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLabel21
            // 
            this.drarinixLabel21.Location = new System.Drawing.Point(10, 211);
            this.drarinixLabel21.Name = "drarinixLabel21";
            this.drarinixLabel21.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixTab44LinkLabel
            // 
            this.drarinixTab44LinkLabel.Location = new System.Drawing.Point(10, 235);
            this.drarinixTab44LinkLabel.Name = "drarinixTab44LinkLabel";
            this.drarinixTab44LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab44LinkLabel.Value = "";
            // 
            // ultraTabPageControl45
            // 
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel27);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel26);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLinkLabel7);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel31);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel30);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel33);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel32);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel37);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel44);
            this.ultraTabPageControl45.Controls.Add(this.drarinixResolveLabel);
            this.ultraTabPageControl45.Controls.Add(this.drarinixReasonLabel);
            this.ultraTabPageControl45.Controls.Add(this.drarinixLabel56);
            this.ultraTabPageControl45.Controls.Add(this.pictureBox42);
            this.ultraTabPageControl45.Controls.Add(this.drarinixTitleLabel45);
            this.ultraTabPageControl45.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl45.Name = "ultraTabPageControl45";
            this.ultraTabPageControl45.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLabel27
            // 
            this.drarinixLabel27.Location = new System.Drawing.Point(10, 75);
            this.drarinixLabel27.Name = "drarinixLabel27";
            this.drarinixLabel27.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel26
            // 
            this.drarinixLabel26.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel26.Name = "drarinixLabel26";
            this.drarinixLabel26.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLinkLabel7
            // 
            this.drarinixLinkLabel7.Location = new System.Drawing.Point(10, 123);
            this.drarinixLinkLabel7.Name = "drarinixLinkLabel7";
            this.drarinixLinkLabel7.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel7.Value = "";
            this.drarinixLinkLabel7.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.drarinixLinkLabel7_LinkClicked);
            // 
            // drarinixLabel31
            // 
            this.drarinixLabel31.Location = new System.Drawing.Point(10, 161);
            this.drarinixLabel31.Name = "drarinixLabel31";
            this.drarinixLabel31.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel30
            // 
            this.drarinixLabel30.Location = new System.Drawing.Point(10, 185);
            this.drarinixLabel30.Name = "drarinixLabel30";
            this.drarinixLabel30.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel33
            // 
            this.drarinixLabel33.Location = new System.Drawing.Point(10, 209);
            this.drarinixLabel33.Name = "drarinixLabel33";
            this.drarinixLabel33.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel32
            // 
            this.drarinixLabel32.Location = new System.Drawing.Point(10, 233);
            this.drarinixLabel32.Name = "drarinixLabel32";
            this.drarinixLabel32.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel37
            // 
            this.drarinixLabel37.Location = new System.Drawing.Point(10, 257);
            this.drarinixLabel37.Name = "drarinixLabel37";
            this.drarinixLabel37.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel44
            // 
            this.drarinixLabel44.Location = new System.Drawing.Point(10, 281);
            this.drarinixLabel44.Name = "drarinixLabel44";
            this.drarinixLabel44.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixResolveLabel
            // 
            this.drarinixResolveLabel.Location = new System.Drawing.Point(10, 305);
            this.drarinixResolveLabel.Name = "drarinixResolveLabel";
            this.drarinixResolveLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixReasonLabel
            // 
            this.drarinixReasonLabel.Location = new System.Drawing.Point(10, 329);
            this.drarinixReasonLabel.Name = "drarinixReasonLabel";
            this.drarinixReasonLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel56
            // 
            this.drarinixLabel56.Location = new System.Drawing.Point(10, 353);
            this.drarinixLabel56.Name = "drarinixLabel56";
            this.drarinixLabel56.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox42
            // 
            this.pictureBox42.Location = new System.Drawing.Point(1, 7);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel45
            // 
            this.drarinixTitleLabel45.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel45.Name = "drarinixTitleLabel45";
            this.drarinixTitleLabel45.Size = new System.Drawing.Size(300, 45);
            // 
            // ultraTabPageControl46
            // 
            this.ultraTabPageControl46.Controls.Add(this.drarinixRadioButton2);
            this.ultraTabPageControl46.Controls.Add(this.drarinixLabel52);
            this.ultraTabPageControl46.Controls.Add(this.drarinixLabel53);
            this.ultraTabPageControl46.Controls.Add(this.drarinixLabel54);
            this.ultraTabPageControl46.Controls.Add(this.pictureBox45);
            this.ultraTabPageControl46.Controls.Add(this.drarinixTitleLabel46);
            this.ultraTabPageControl46.Controls.Add(this.drarinixLinkLabel19);
            this.ultraTabPageControl46.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl46.Name = "ultraTabPageControl46";
            this.ultraTabPageControl46.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixRadioButton2
            // 
            this.drarinixRadioButton2.Location = new System.Drawing.Point(10, 75);
            this.drarinixRadioButton2.Name = "drarinixRadioButton2";
            this.drarinixRadioButton2.Size = new System.Drawing.Size(350, 40);
            this.drarinixRadioButton2.Items.Add(0, "Option 1");
            this.drarinixRadioButton2.Items.Add(1, "Option 2");
            this.drarinixRadioButton2.ValueChanged += new System.EventHandler(this.drarinixRadioButton2_ValueChanged);
            // 
            // drarinixLabel52
            // 
            this.drarinixLabel52.Location = new System.Drawing.Point(10, 119);
            this.drarinixLabel52.Name = "drarinixLabel52";
            this.drarinixLabel52.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel53
            // 
            this.drarinixLabel53.Location = new System.Drawing.Point(10, 143);
            this.drarinixLabel53.Name = "drarinixLabel53";
            this.drarinixLabel53.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel54
            // 
            this.drarinixLabel54.Location = new System.Drawing.Point(10, 167);
            this.drarinixLabel54.Name = "drarinixLabel54";
            this.drarinixLabel54.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(1, 7);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel46
            // 
            this.drarinixTitleLabel46.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel46.Name = "drarinixTitleLabel46";
            this.drarinixTitleLabel46.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel19
            // 
            this.drarinixLinkLabel19.Location = new System.Drawing.Point(10, 191);
            this.drarinixLinkLabel19.Name = "drarinixLinkLabel19";
            this.drarinixLinkLabel19.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel19.Value = "";
            // 
            // ultraTabPageControl47
            // 
            this.ultraTabPageControl47.Controls.Add(this.drarinixLinkLabel34);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel48);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel94);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel95);
            this.ultraTabPageControl47.Controls.Add(this.drarinixLabel96);
            this.ultraTabPageControl47.Controls.Add(this.pictureBox46);
            this.ultraTabPageControl47.Controls.Add(this.drarinixTitleLabel47);
            this.ultraTabPageControl47.Controls.Add(this.drarinixTab47LinkLabel);
            this.ultraTabPageControl47.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl47.Name = "ultraTabPageControl47";
            this.ultraTabPageControl47.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLinkLabel34
            // 
            this.drarinixLinkLabel34.Location = new System.Drawing.Point(10, 75);
            this.drarinixLinkLabel34.Name = "drarinixLinkLabel34";
            this.drarinixLinkLabel34.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel34.Value = "";
            // 
            // drarinixLabel48
            // 
            this.drarinixLabel48.Location = new System.Drawing.Point(10, 113);
            this.drarinixLabel48.Name = "drarinixLabel48";
            this.drarinixLabel48.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel94
            // 
            this.drarinixLabel94.Location = new System.Drawing.Point(10, 137);
            this.drarinixLabel94.Name = "drarinixLabel94";
            this.drarinixLabel94.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel95
            // 
            this.drarinixLabel95.Location = new System.Drawing.Point(10, 161);
            this.drarinixLabel95.Name = "drarinixLabel95";
            this.drarinixLabel95.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel96
            // 
            this.drarinixLabel96.Location = new System.Drawing.Point(10, 185);
            this.drarinixLabel96.Name = "drarinixLabel96";
            this.drarinixLabel96.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(1, 7);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel47
            // 
            this.drarinixTitleLabel47.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel47.Name = "drarinixTitleLabel47";
            this.drarinixTitleLabel47.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixTab47LinkLabel
            // 
            this.drarinixTab47LinkLabel.Location = new System.Drawing.Point(10, 209);
            this.drarinixTab47LinkLabel.Name = "drarinixTab47LinkLabel";
            this.drarinixTab47LinkLabel.Size = new System.Drawing.Size(350, 34);
            this.drarinixTab47LinkLabel.Value = "";
            // 
            // ultraTabPageControl48
            // 
            this.ultraTabPageControl48.Controls.Add(this.pictureBox47);
            this.ultraTabPageControl48.Controls.Add(this.drarinixTitleLabel48);
            this.ultraTabPageControl48.Controls.Add(this.drarinixLinkLabel5);
            this.ultraTabPageControl48.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl48.Name = "ultraTabPageControl48";
            this.ultraTabPageControl48.Size = new System.Drawing.Size(369, 320);
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(1, 7);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel48
            // 
            this.drarinixTitleLabel48.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel48.Name = "drarinixTitleLabel48";
            this.drarinixTitleLabel48.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel5
            // 
            this.drarinixLinkLabel5.Location = new System.Drawing.Point(10, 75);
            this.drarinixLinkLabel5.Name = "drarinixLinkLabel5";
            this.drarinixLinkLabel5.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel5.Value = "";
            // 
            // ultraTabPageControl49
            // 
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel97);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel102);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel103);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel100);
            this.ultraTabPageControl49.Controls.Add(this.drarinixRequestCompletedLabel);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLabel104);
            this.ultraTabPageControl49.Controls.Add(this.pictureBox48);
            this.ultraTabPageControl49.Controls.Add(this.drarinixTitleLabel49);
            this.ultraTabPageControl49.Controls.Add(this.drarinixLinkLabel41);
            this.ultraTabPageControl49.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl49.Name = "ultraTabPageControl49";
            this.ultraTabPageControl49.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLabel97
            // 
            this.drarinixLabel97.Location = new System.Drawing.Point(10, 75);
            this.drarinixLabel97.Name = "drarinixLabel97";
            this.drarinixLabel97.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel102
            // 
            this.drarinixLabel102.Location = new System.Drawing.Point(10, 99);
            this.drarinixLabel102.Name = "drarinixLabel102";
            this.drarinixLabel102.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel103
            // 
            this.drarinixLabel103.Location = new System.Drawing.Point(10, 123);
            this.drarinixLabel103.Name = "drarinixLabel103";
            this.drarinixLabel103.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel100
            // 
            this.drarinixLabel100.Location = new System.Drawing.Point(10, 147);
            this.drarinixLabel100.Name = "drarinixLabel100";
            this.drarinixLabel100.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixRequestCompletedLabel
            // 
            this.drarinixRequestCompletedLabel.Location = new System.Drawing.Point(10, 171);
            this.drarinixRequestCompletedLabel.Name = "drarinixRequestCompletedLabel";
            this.drarinixRequestCompletedLabel.Size = new System.Drawing.Size(350, 20);
            // 
            // drarinixLabel104
            // 
            this.drarinixLabel104.Location = new System.Drawing.Point(10, 195);
            this.drarinixLabel104.Name = "drarinixLabel104";
            this.drarinixLabel104.Size = new System.Drawing.Size(350, 20);
            // 
            // pictureBox48
            // 
            this.pictureBox48.Location = new System.Drawing.Point(1, 7);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(60, 60);
            // 
            // drarinixTitleLabel49
            // 
            this.drarinixTitleLabel49.Location = new System.Drawing.Point(66, 15);
            this.drarinixTitleLabel49.Name = "drarinixTitleLabel49";
            this.drarinixTitleLabel49.Size = new System.Drawing.Size(300, 45);
            // 
            // drarinixLinkLabel41
            // 
            this.drarinixLinkLabel41.Location = new System.Drawing.Point(10, 219);
            this.drarinixLinkLabel41.Name = "drarinixLinkLabel41";
            this.drarinixLinkLabel41.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel41.Value = "";
            // 
            // ultraTabPageControl50
            // 
            this.ultraTabPageControl50.Controls.Add(this.drarinixLinkLabel2);
            this.ultraTabPageControl50.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl50.Name = "ultraTabPageControl50";
            this.ultraTabPageControl50.Size = new System.Drawing.Size(369, 320);
            // 
            // drarinixLinkLabel2
            // 
            this.drarinixLinkLabel2.Location = new System.Drawing.Point(10, 75);
            this.drarinixLinkLabel2.Name = "drarinixLinkLabel2";
            this.drarinixLinkLabel2.Size = new System.Drawing.Size(350, 34);
            this.drarinixLinkLabel2.Value = "";
            // 
            // DRARINIXLicenseWizard
            // 
            this.Name = "DRARINIXLicenseWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EnSuite License";
            this.Activated += new System.EventHandler(this.DRARINIXLicenseWizard_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
