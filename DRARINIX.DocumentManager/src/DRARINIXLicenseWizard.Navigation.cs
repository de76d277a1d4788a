/*
 * Drives a multi-page license wizard in which the host form, not this class, decides which tab
 * follows which. Next, Back, Finish and Escape each record the current page's input into fields,
 * set m_buttonString and raise BtnClick with "Next", "Back" or "Close". The host's handler reads
 * the captured values through the Get methods and moves to a page with SetTabIndex.
 * ChangeButtonsSettings then refreshes the buttons, and it runs again whenever the selected tab
 * changes. The Set methods let the host fill labels, edit boxes and titles before or while pages
 * are shown.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DocumentManager
{
    internal partial class DRARINIXLicenseWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm
    {
        /// <summary>
        /// Makes ShowDialog run the base modal loop only on the first call; every later call only
        /// repaints the form.
        /// </summary>
        private bool IsFirstTimeShow = true;
        /// <summary>
        /// Product name used in the window caption, in the post-dated message and in place of
        /// "EnSuite" in tab titles. SetProductName replaces it only when given a non-empty name.
        /// </summary>
        private string m_appName = "EnSuite";
        /// <summary>
        /// Help page addresses; each keeps this default unless its setter receives a non-empty
        /// string.
        /// </summary>
        private string m_appLicensePath = "http://www.product-help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm";
        private string m_appLicMoveUrlPath = "http://www.product-help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_LicenseMove.htm";
        private string m_appFeatureUrlPath = "http://www.product-help.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_UsingTools.htm";

        /// <summary>
        /// Recorded right after InitializeComponent, so these hold the designer-layout positions of
        /// the Previous, Next and Finish buttons.
        /// </summary>
        System.Drawing.Point prevLoc = new System.Drawing.Point();
        System.Drawing.Point nextLoc = new System.Drawing.Point();
        System.Drawing.Point finishLoc = new System.Drawing.Point();
        /// <summary>
        /// Receives "Next", "Back" or "Close", plus whatever names the page buttons pass through
        /// m_ButtonStep. Every raise calls BtnClick directly, so a handler must be attached before
        /// any button can be pressed, or the call throws NullReferenceException.
        /// </summary>
        public delegate void BtnClickHandler(string strbutton);
        public event BtnClickHandler BtnClick;

        public DRARINIXLicenseWizard()
        {
            // The button locations are read after this call, since before it the controls do not
            // exist yet.
            InitializeComponent();

            prevLoc = drarinixButtonPrev.Location;
            nextLoc = drarinixButtonNext.Location;
            finishLoc = drarinixButtonFinish.Location;
            // The page's own buttons (New/Existing Customer, Next) take the Next button's step: the host is told, then
            // the buttons follow the tab it chose.
            m_ButtonStep = delegate (string button) { BtnClick(button); ChangeButtonsSettings(); };

            // Starting both period combo boxes on their first item means they show a value even if
            // the user never opens them.
            drarinixTab16ComboBox.SelectedIndex = 0;
            drarinixTab25ComboBox.SelectedIndex = 0;
            // Escape closes the wizard the same way Finish does, but it neither disables the
            // buttons nor clears the registration ID boxes.
            this.EscapePressed += new EscapeHandler(DRARINIXLicenseWizard_EscapePressed);
        }

        /// <summary>
        /// Captures the current tab's input, keyed by its zero-based tab index. When a check fails,
        /// the method writes a red message into drarinixLabel1 and returns before BtnClick, so the
        /// host is never told and the tab stays put. For example, Next on tab 11 with only spaces
        /// in the reason box shows the license move prompt and goes no further. Tabs with no case
        /// here just raise "Next".
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            switch (this.drarinixTabControl1.SelectedTab.Index)
            {
                case 0:
                    // Tab 0 marks the request as a registration so the host can tell that path
                    // apart through GetProductRegistrationDialogIndex.
                    m_ProductRegistrationDialogIndex = "Registration";
                    m_NewRegID = this.drarinixRegistrationIDEditBox.Text.ToString();
                    break;
                case 26:
                    m_InterimRegID = this.drarinixTab27RegIDEditBox.Text.ToString();
                    break;
                case 11:
                    // Trim makes a reason made only of spaces or line breaks count as empty.
                    if (this.drarinixTab12RichTextBox1.Text.ToString().Trim().Length < 1)
                    {
                        // The leading spaces only shift the message to the right inside the label.
                        drarinixLabel1.Text = "                              Please enter reason for license move";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                        m_licenseMoveReason = this.drarinixTab12RichTextBox1.Text.ToString();

                    break;
                case 13:
                    // The raw CheckedIndex is stored as it is; the host reads and interprets it
                    // through the matching Get method.
                    m_NewUserIndex = this.drarinixTab14RadioButton.CheckedIndex;
                    break;
                case 14:
                    m_QuoteContactIndex = this.drarinixTab15RadioButton.CheckedIndex;
                    break;
                case 15:
                    m_newUserName = this.drarinixTab16NameEditBox.Text.ToString();
                    m_newUserCompany = this.drarinixTab16CompanyEditBox.Text.ToString();
                    m_newUsermail = this.drarinixTab16EmailEditBox.Text.ToString();
                    m_newUserPhNum = this.drarinixTab16TelEditBox.Text.ToString();
                    string combo = this.drarinixTab16ComboBox.Text.ToString();

                    // Name, company, e-mail and phone must each be non-empty; unlike tab 11 these
                    // are not trimmed, so a single space passes.
                    if (string.IsNullOrEmpty(m_newUserName.ToString()) || string.IsNullOrEmpty(m_newUserCompany.ToString()) || string.IsNullOrEmpty(m_newUsermail.ToString()) || string.IsNullOrEmpty(m_newUserPhNum.ToString()) || string.IsNullOrEmpty(combo.Length.ToString()))
                    {
                        drarinixLabel1.Text = "                              Please check whether all the fields are entered";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    // The period is stored only after the checks pass, so a failed attempt leaves
                    // the previous value in place.
                    m_newUserSubPeriod = this.drarinixTab16ComboBox.Text.ToString();
                    break;
                case 17:
                    if (this.drarinixTab18RichTextBox1.Text.ToString().Trim().Length < 1)
                    {
                        drarinixLabel1.Text = "                              Please enter information regarding your request";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    else
                        m_ProductInfoDetails = this.drarinixTab18RichTextBox1.Text.ToString();
                    break;
                case 4:
                    m_newReleasedIndex = this.drarinixTab5RadioButton.CheckedIndex;
                    break;
                case 7:
                    m_licenseMoveIndex = this.drarinixTab8RadioButton.CheckedIndex;
                    break;
                case 8:
                    m_licenseMoveCase1Index = this.drarinixTab9RadioButton.CheckedIndex;
                    break;
                case 18:
                    m_existingCustomerIndex = this.drarinixTab19RadioButton.CheckedIndex;
                    break;
                case 30:
                    m_subExpiredIndex = this.drarinixTab31RadioButton.CheckedIndex;
                    break;
                case 23:
                    // Only a fully checked box counts as true; Unchecked and Indeterminate both
                    // give false.
                    if (this.drarinixTab24CheckBox.CheckState == CheckState.Checked)
                    {
                        m_bNewRegIDAvaliable = true;
                    }
                    else
                        m_bNewRegIDAvaliable = false;
                    break;
                case 24:
                    string period = this.drarinixTab25ComboBox.Text.ToString();
                    string detail = this.drarinixTab25RichTextBox.Text.ToString();

                    // Both the period and the payment details are required; the raw strings are
                    // checked, so text made only of spaces is accepted.
                    if (string.IsNullOrEmpty(period) || string.IsNullOrEmpty(detail))
                    {
                        drarinixLabel1.Text = "                              Please check whether all the fields are entered";
                        drarinixLabel1.Appearance.ForeColor = Color.Red;
                        return;
                    }
                    m_subPeriod = this.drarinixTab25ComboBox.Text.ToString();
                    m_paymentDetails = this.drarinixTab25RichTextBox.Text.ToString();
                    break;
                case 28:
                    // Refresh paints the status label right away, because BtnClick runs
                    // synchronously and the host's work would otherwise finish before the label
                    // appeared.
                    this.ccelblMLStatus.Visible = true;
                    this.ccelblMLStatus.Refresh();
                    break;
                case 38:
                    // Option 1, or no option chosen (-1), turns notification on; any other index
                    // turns it off. Finish repeats the same rule for tabs 38 and 45.
                    if (this.drarinixRadioButton1.CheckedIndex == 1 || this.drarinixRadioButton1.CheckedIndex == -1)
                        m_bNotifyIndex = true;
                    else
                        m_bNotifyIndex = false;
                    break;
                case 40:
                    m_demoExpiredIndex = this.drarinixTab41RadioButton.CheckedIndex;
                    break;
                case 45:
                    if (this.drarinixRadioButton2.CheckedIndex == 1 || this.drarinixRadioButton2.CheckedIndex == -1)
                        m_bNotifyIndex = true;
                    else
                        m_bNotifyIndex = false;
                    break;
            }
            // m_buttonString is set before the event so the host's handler sees "Next" through
            // GetButtonString. ChangeButtonsSettings runs last so the buttons match whatever tab
            // the handler selected.
            m_buttonString = "Next";
            BtnClick("Next");
            ChangeButtonsSettings();
        }

        /// <summary>
        /// All three buttons are disabled first so a second click cannot fire while the host
        /// handles "Back". Unlike Next, the buttons are refreshed before the event here; if the
        /// host then changes tab, SelectedTabChanged refreshes them again.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;
            m_buttonString = "Back";

            int tabSelectedIndex = this.drarinixTabControl1.SelectedTab.Index;

            // Leaving tab 3 backwards clears both registration ID boxes and their thread labels,
            // so a later visit starts empty.
            if (tabSelectedIndex == 3)
            {
                drarinixThreadLabel1.Text = " ";
                drarinixRegistrationIDEditBox.Text = "";
                drarinixThreadLabel2.Text = " ";
                drarinixTab27RegIDEditBox.Text = "";

            }

            ChangeButtonsSettings();
            BtnClick("Back");
        }

        /// <summary>
        /// The buttons are disabled and never turned back on in this method, because "Close" ends
        /// the wizard's current use.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;
            switch (this.drarinixTabControl1.SelectedTab.Index)
            {
                case 38:
                    if (this.drarinixRadioButton1.CheckedIndex == 1 || this.drarinixRadioButton1.CheckedIndex == -1)
                        m_bNotifyIndex = true;
                    else
                        m_bNotifyIndex = false;
                    break;
                case 45:
                    if (this.drarinixRadioButton2.CheckedIndex == 1 || this.drarinixRadioButton2.CheckedIndex == -1)
                        m_bNotifyIndex = true;
                    else
                        m_bNotifyIndex = false;
                    break;
            }

            // Both registration ID boxes are cleared so the next ShowDialog, which reuses this
            // same form, does not show old IDs.
            if (this.drarinixRegistrationIDEditBox.Text.Length != 0)
                this.drarinixRegistrationIDEditBox.Text = "";
            if (this.drarinixTab27RegIDEditBox.Text.Length != 0)
                this.drarinixTab27RegIDEditBox.Text = "";

            m_buttonString = "Close";
            BtnClick("Close");
        }

        /// <summary>
        /// Escape raises "Close" and nothing else; the buttons stay enabled and the ID boxes keep
        /// their text.
        /// </summary>
        private void DRARINIXLicenseWizard_EscapePressed(object sender, KeyEventArgs e)
        {
            m_buttonString = "Close";
            BtnClick("Close");
        }

        /// <summary>
        /// A null title leaves every label as it is. Replace changes every "EnSuite" in the text,
        /// so "EnSuite License" with m_appName "Foo" becomes "Foo License". Every tab gets the same
        /// string, which is why all title labels are set together.
        /// </summary>
        private void SetTitleText(string titleText)
        {
            if (titleText != null)
            {
                if (titleText.Contains("EnSuite") && m_appName != "EnSuite")
                {
                    titleText = titleText.Replace("EnSuite", m_appName);
                }
                this.drarinixTitleLabel1.Text = titleText;
                this.drarinixTitleLabel2.Text = titleText;
                this.drarinixTitleLabel3.Text = titleText;
                this.drarinixTitleLabel4.Text = titleText;
                this.drarinixTitleLabel5.Text = titleText;
                this.drarinixTitleLabel6.Text = titleText;
                this.drarinixTitleLabel7.Text = titleText;
                this.drarinixTitleLabel8.Text = titleText;
                this.drarinixTitleLabel9.Text = titleText;
                this.drarinixTitleLabel10.Text = titleText;
                this.drarinixTitleLabel11.Text = titleText;
                this.drarinixTitleLabel12.Text = titleText;
                this.drarinixTitleLabel13.Text = titleText;
                this.drarinixTitleLabel14.Text = titleText;
                this.drarinixTitleLabel15.Text = titleText;
                this.drarinixTitleLabel16.Text = titleText;
                this.drarinixTitleLabel17.Text = titleText;
                this.drarinixTitleLabel18.Text = titleText;
                this.drarinixTitleLabel19.Text = titleText;
                this.drarinixTitleLabel20.Text = titleText;
                this.drarinixTitleLabel21.Text = titleText;
                this.drarinixTitleLabel22.Text = titleText;
                this.drarinixTitleLabel23.Text = titleText;
                this.drarinixTitleLabel24.Text = titleText;
                this.drarinixTitleLabel25.Text = titleText;
                this.drarinixTitleLabel26.Text = titleText;
                this.drarinixTitleLabel27.Text = titleText;
                this.drarinixTitleLabel28.Text = titleText;
                this.drarinixTitleLabel29.Text = titleText;
                this.drarinixTitleLabel30.Text = titleText;
                this.drarinixTitleLabel31.Text = titleText;
                this.drarinixTitleLabel32.Text = titleText;
                this.drarinixTitleLabel33.Text = titleText;
                this.drarinixTitleLabel34.Text = titleText;
                this.drarinixTitleLabel35.Text = titleText;
                this.drarinixTitleLabel36.Text = titleText;
                this.drarinixTitleLabel37.Text = titleText;
                this.drarinixTitleLabel38.Text = titleText;
                this.drarinixTitleLabel39.Text = titleText;
                this.drarinixTitleLabel40.Text = titleText;
                this.drarinixTitleLabel41.Text = titleText;

                // There is no drarinixTitleLabel42, so it is skipped here; tab 45 keeps its own
                // title, set through SetFailureTitle.
                this.drarinixTitleLabel43.Text = titleText;
                this.drarinixTitleLabel44.Text = titleText;
                this.drarinixTitleLabel45.Text = titleText;
                this.drarinixTitleLabel46.Text = titleText;
                this.drarinixTitleLabel47.Text = titleText;
                this.drarinixTitleLabel48.Text = titleText;
                this.drarinixTitleLabel49.Text = titleText;
            }
        }

        /// <summary>
        /// Shows the registration ID and its related labels, and hides the post-dated notice.
        /// SendToBack keeps that notice beneath the ID controls; SetPostDatedRIDMsg does the
        /// reverse. A null ID changes nothing.
        /// </summary>
        internal void SetRegistrationID(string m_registrationID)
        {
            if (m_registrationID != null)
            {
                this.drarinixTab4RegistrationIDLabel.Text = m_registrationID;
                this.drarinixTab4Label1.Visible = true;
                this.drarinixTab4RegistrationIDLabel.Visible = true;
                this.drarinixLabel43.Visible = true;
                this.drarinixLabel42.Visible = true;
                this.drarinixLabel49.Visible = true;
                this.lblPostDateRId.Visible = false;
                this.drarinixLabel50.Visible = true;
                this.drarinixButton3.Visible = true;

                this.lblPostDateRId.SendToBack();
            }

        }

        /// <summary>
        /// An empty start date leaves the page alone. Otherwise Convert.ToDateTime parses the date
        /// using the current culture and throws FormatException on text it cannot read. The date
        /// appears twice as abbreviated month, two-digit day and four-digit year, and the notice
        /// replaces the ID controls on the page.
        /// </summary>
        internal void SetPostDatedRIDMsg(string m_registrationID, string RID_StartDate)
        {
            if (RID_StartDate != "")
            {
                DateTime dt_Sdate = Convert.ToDateTime(RID_StartDate);
                string PostDatedMsg;
                PostDatedMsg = "Your subscription order for Registration ID - " + m_registrationID + " begins from " + dt_Sdate.ToString("MMM dd, yyyy") + " date. Please register " + m_appName + " on or after " + dt_Sdate.ToString("MMM dd, yyyy") + ".";
                this.lblPostDateRId.BringToFront();
                this.lblPostDateRId.Text = PostDatedMsg;
                this.lblPostDateRId.Visible = true;

                this.drarinixTab4Label1.Visible = false;
                this.drarinixTab4RegistrationIDLabel.Visible = false;
                this.drarinixLabel43.Visible = false;
                this.drarinixLabel42.Visible = false;
                this.drarinixLabel49.Visible = false;
                this.drarinixLabel50.Visible = false;
                this.drarinixButton3.Visible = false;
            }

        }

        /// <summary>
        /// Null or empty names are ignored so the default product name stays. The three URL setters
        /// below follow the same rule.
        /// </summary>
        public void SetProductName(string appName)
        {
            if (!string.IsNullOrEmpty(appName))
            {
                m_appName = appName;
            }
        }

        public void SetProductLicenseUrlPath(string licenseUrlPath)
        {
            if (!string.IsNullOrEmpty(licenseUrlPath))
            {
                m_appLicensePath = licenseUrlPath;
            }
        }
        public void SetProductLicenseMoveUrlPath(string licenseMoveUrlPath)
        {
            if (!string.IsNullOrEmpty(licenseMoveUrlPath))
            {
                m_appLicMoveUrlPath = licenseMoveUrlPath;
            }
        }
        public void SetProductFeatureUrlPath(string featureUrlPath)
        {
            if (!string.IsNullOrEmpty(featureUrlPath))
            {
                m_appFeatureUrlPath = featureUrlPath;
            }
        }

        private void SetProductVersion(string m_productVersion)
        {
        }

        private void SetBuildDate(string m_buildDate)
        {
        }

        /// <summary>
        /// Reformats the date to "MMM dd, yyyy" before showing it. The tab 28 label gets a "valid
        /// until" prefix, while tabs 35 and 36 show the bare date. Null is ignored, and unparseable
        /// text makes Convert.ToDateTime throw.
        /// </summary>
        internal void SetExpiringDate(string m_expiringDate)
        {
            if (m_expiringDate != null)
            {
                m_expiringDate = Convert.ToDateTime(m_expiringDate).ToString("MMM dd, yyyy");
                this.drarinixTab28ExpireDateLabel.Text = "This license is valid until :" + m_expiringDate.ToString();
                this.drarinixTab35ExpireDateLabel.Text = m_expiringDate;
                this.drarinixTab36ExpireDateLabel.Text = m_expiringDate;
            }
        }

        /// <summary>
        /// Same parsing and format as SetExpiringDate, written to the expired-date labels on tabs
        /// 24, 31 and 41.
        /// </summary>
        internal void SetExpiredDate(string m_expiriedDate)
        {
            if (m_expiriedDate != null)
            {
                m_expiriedDate = Convert.ToDateTime(m_expiriedDate).ToString("MMM dd, yyyy");
                this.drarinixTab24ExpiredDateLabel.Text = m_expiriedDate;
                this.drarinixTab31ExpiredDateLabel.Text = m_expiriedDate;
                this.drarinixTab41ExpiredDateLabel.Text = m_expiriedDate;
            }
        }

        /// <summary>
        /// Puts the new ID both in the tab 30 edit box, where the user can copy it, and in a
        /// read-only label beside the user's e-mail.
        /// </summary>
        internal void SetNewRegID(string newRegID, string userMailID)
        {
            this.drarinixTab30RegIDEditBox.Text = newRegID;
            this.drarinixRegIDLabel.Text = newRegID;
            this.drarinixEMailIDLabel.Text = userMailID;
        }


        /// <summary>
        /// Index 1 and index 2 pick which notification label receives the text; any other index
        /// does nothing.
        /// </summary>
        internal void SetLicenseNotifyString(int index, string labelString)
        {
            switch (index)
            {
                case 1:
                    this.drarinixLicNotifyLabel.Text = labelString;
                    break;
                case 2:
                    this.drarinixLabel53.Text = labelString;
                    break;
            }
        }

        /// <summary>
        /// m_tabIndex is compared with the last index passed in, not with the tab shown now.
        /// Selecting the tab that is already selected does not count as a change, so OnActivated is
        /// called instead to let the page update. An index past the last tab makes Tabs[] throw.
        /// </summary>
        internal void SetTabIndex(int index)
        {
            bool isSameIndex = false;
            if (m_tabIndex == index)
            {
                isSameIndex = true;
            }
            m_tabIndex = index;
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[m_tabIndex];
            if (isSameIndex)
            {
                OnActivated();
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "Next" sets the flag; null or any other value
        /// clears it.
        /// </summary>
        internal void SetNofityErrorinfo(string errorMsg, string isNextReg)
        {
            this.drarinixTab40NotifyErrorLabel19.Text = errorMsg;
            if (isNextReg == "Next")
                m_bIsNextRegInNotifyError = true;
            else
                m_bIsNextRegInNotifyError = false;
        }
        /// <summary>
        /// This overload writes to the request-completed label instead and leaves the flag as it
        /// is.
        /// </summary>
        internal void SetNofityErrorinfo(string errorMsg)
        {
            this.drarinixRequestCompletedLabel.Text = errorMsg;
        }
        public void SetSalesEmailID(string SalesEmailId)
        {
        }
        /// <summary>
        /// The support address goes into two places: the payment help text and the mail-failure
        /// notice.
        /// </summary>
        public void SetSupportEmailID(string SupportEmailId)
        {
            this.drarinixLabel27.Text = "If you are certain that the payment has been made (either by you or by your reseller) and you still do not have the permanent license, please e-mail us at \n" + SupportEmailId + " with your payment info. We will get back to you within 1 to 2 business days.";
            this.drarinixLabel186.Text = "Mail delivery failure, send the information displayed below to " + SupportEmailId;
        }
        /// <summary>
        /// The getters return whatever the Next handler last captured. Values stay after the user
        /// leaves a page, and a page never confirmed still holds its starting value.
        /// </summary>
        internal bool GetNotifyIndex()
        {
            return m_bNotifyIndex;
        }
        internal object GetProductRegistrationDialogIndex()
        {
            return m_ProductRegistrationDialogIndex;
        }

        internal object GetButtonString()
        {
            return m_buttonString;
        }

        internal object GetNewRegID()
        {
            return m_NewRegID;
        }
        internal object GetInterimRegID()
        {
            return m_InterimRegID;
        }
        internal object GetLicenseMoveReason()
        {
            return m_licenseMoveReason;
        }
        internal int GetDemoExpIndex()
        {
            return m_demoExpiredIndex;
        }
        internal int GetNewUserIndex()
        {
            return m_NewUserIndex;
        }
        internal int GetQuoteContactIndex()
        {
            return m_QuoteContactIndex;
        }
        internal object GetNewUserName()
        {
            return m_newUserName;
        }
        internal object GetNewUserCompany()
        {
            return m_newUserCompany;
        }
        internal object GetNewUserMail()
        {
            return m_newUsermail;
        }
        internal object GetNewUserPhNum()
        {
            return m_newUserPhNum;
        }
        internal object GetNewUserSubPeriod()
        {
            return m_newUserSubPeriod;
        }
        internal object GetProductInfoDetails()
        {
            return m_ProductInfoDetails;
        }
        internal int GetNewReleasedIndex()
        {
            return m_newReleasedIndex;
        }
        internal int GetLicenseMoveIndex()
        {
            return m_licenseMoveIndex;
        }
        internal int GetLicenseMoveCase1Index()
        {
            return m_licenseMoveCase1Index;
        }
        internal int GetExistingCustomerIndex()
        {
            return m_existingCustomerIndex;
        }
        internal bool GetNewRegIDAvaliable()
        {
            return m_bNewRegIDAvaliable;
        }
        internal object GetInterimSubPeriod()
        {
            return m_subPeriod;
        }
        internal object GetPaymentDetails()
        {
            return m_paymentDetails;
        }
        internal int GetSubExpiredIndex()
        {
            return m_subExpiredIndex;
        }

        internal void ShowStatusMessage(string statusMessage)
        {
            m_statusMessage = statusMessage;
        }

        internal void SetStatusFlag(bool statusFlag)
        {
            m_bStatusFlag = statusFlag;
        }

        /// <summary>
        /// Pre-fills the tab 15 fields; the Next handler reads them back, so the user can accept
        /// them as they are or edit them.
        /// </summary>
        internal void SetRequestForQuoteDetails(string userName, string userCompanyName, string userEmail, string userPhNumber)
        {
            this.drarinixTab16NameEditBox.Text = userName;
            this.drarinixTab16CompanyEditBox.Text = userCompanyName;
            this.drarinixTab16EmailEditBox.Text = userEmail;
            this.drarinixTab16TelEditBox.Text = userPhNumber;
        }

        internal void SetTempMailInformation(string tempMailString)
        {
            this.drarinixRichTextBox1.Text = tempMailString;
        }

        internal void SetEmailInformation(string eMailInformation)
        {
            this.drarinixTab38RichTextBox.Text = eMailInformation;
        }

        /// <summary>
        /// Marks every typed character as handled, so the combo box text changes only through its
        /// list.
        /// </summary>
        private void KeyPressEventinCombo(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The three failure setters each ignore null, keeping the text already shown.
        /// </summary>
        private void SetFailureTitle(string m_title)
        {
            if (m_title != null)
                this.drarinixTitleLabel45.Text = m_title;
        }
        private void SetFailureReason(string m_reason)
        {
            if (m_reason != null)
                this.drarinixReasonLabel.Text = m_reason;
        }
        private void SetFailureResolve(string m_resolve)
        {
            if (m_resolve != null)
                this.drarinixResolveLabel.Text = m_resolve;
        }
        
        /// <summary>
        /// Modified method for preventing dialog from re-initialized when shown multiple times.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // A later call does not start a new modal loop. It repaints the form and returns the
            // DialogResult left over from before. Any exception is swallowed, and the current
            // DialogResult is returned in its place.
            try
            {
                if (IsFirstTimeShow)
                {
                    IsFirstTimeShow = false;
                    base.ShowDialog();
                }
                else
                {
                    this.Refresh();
                }
                return base.DialogResult;
            }
            catch
            {
                return base.DialogResult;
            }
        }

        /// <summary>
        /// Runs on every tab change. It resets the caption, clears any red message left by a failed
        /// Next, spreads the new tab's text to all title labels and refreshes the buttons.
        /// </summary>
        private void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            this.Text = m_appName + " License ";
            this.drarinixLabel1.Text = string.Empty;
            SetTitleText(e.Tab.Text);
            ChangeButtonsSettings();
        }

        /// <summary>
        /// Both registration ID boxes share one key filter.
        /// </summary>
        private void drarinixRegistrationIDEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEvent(sender, e);
        }

        private void drarinixTab27RegIDEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEvent(sender, e);
        }

        private void KeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber accepts any Unicode number, including digits from other scripts and
            // characters such as '½', not only 0 to 9.
            UInt32 keyValue = e.KeyChar;

            // Only digits and Backspace reach the box, and every other key is swallowed by the
            // final line. The length check reads drarinixTabContentLabel1, not the box that raised
            // the event, so the four-character limit follows that label's text.
            if (Char.IsNumber((Char)keyValue))
            {
                if (drarinixTabContentLabel1.Text.Length >= 4)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                    return;
                }
            }

            if (keyValue == 8)              // Back Key - 8
            {
                e.Handled = false;
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Jumps to tab 41 with all navigation disabled. drarinixCloseLicenseButton_Click returns
        /// to tab 7 and turns the buttons back on.
        /// </summary>
        private void drarinixTab8Button1_Click(object sender, EventArgs e)
        {
            SetTabIndex(41);
            drarinixButtonFinish.Enabled = false;
            drarinixButtonNext.Enabled = false;
            drarinixButtonPrev.Enabled = false;
        }

        /// <summary>
        /// Returning to tab 7 turns all three buttons back on, undoing the lockout set by
        /// drarinixTab8Button1_Click.
        /// </summary>
        private void drarinixCloseLicenseButton_Click(object sender, EventArgs e)
        {
            SetTabIndex(7);
            drarinixButtonFinish.Enabled = true;
            drarinixButtonNext.Enabled = true;
            drarinixButtonPrev.Enabled = true;
        }

        /// <summary>
        /// base.OnLoad runs first so Load handlers finish before the product name is applied and
        /// the buttons are set for the first tab.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChangeApplicationName();
            ChangeButtonsSettings();
        }
    }
}

#pragma warning restore  1591
