/*
 * Runs a login wizard dialog whose pages sit in one tab control, with the Next, Prev and Finish
 * button handlers and SelectedTabChanged moving between them by the CCEPASSPORT_TABINDEX values.
 * Selecting the validating page starts a worker thread that runs Login, which calls the passport
 * web service through ValidateLoginDetails and updates the progress icons and labels through
 * Invoke-marshalling helpers. On success the dialog closes with OK; on failure it moves to the
 * failed page. The caller then reads the user, session and key strings through IsValidUser. Other
 * pages send a troubleshooting email, change a password, request a forgotten password, or show an
 * error page that returns to the page saved in previousTabIndex.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using DRARINIX.DRARINIXControls;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using System.Threading;
using DRARINIX_EmailWebReference = DRARINIX.EnSuiteUIUtility.DRARINIXLabsEmailWebReference;
namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// A class that provides the implementation for the login wizard.
    /// </summary>
    public partial class DRARINIXLoginWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm
    {
         #region Enumerations

        /// <summary>
        /// Enumeration that defines the tab index mapping in the Login Wizard
        /// </summary>
        internal enum CCEPASSPORT_TABINDEX
        {
            /// <summary>
            /// The order of these values must match the order of the tabs added in
            /// InitializeComponent, because each value is cast to an int and used as an index into
            /// drarinixTabControl1.Tabs. Login is 0, Validating is 1, and so on up to Error at 8.
            /// Inserting a value or reordering the tabs will open the wrong page.
            /// </summary>
            CCEPASSPORT_LOGIN,
            CCEPASSPORT_VALIDATING,
            CCEPASSPORT_INVALIDLOGIN,
            CCEPASSPORT_EMAILCONTENT,
            CCEPASSPORT_EMAIL,
            CCEPASSPORT_EMAILSUCCESSFUL,
            CCEPASSPORT_CHANGEPASSWORD,
            CCEPASSPORT_FORGOTPASSWORD,
            CCEPASSPORT_ERROR
        }

        /// <summary>
        /// State passed to the three Set...Image helpers, which choose the Ok, Fail or InProgress
        /// bitmap from it.
        /// </summary>
        private enum STATUS
        {
            Ok,
            Fail,
            Progress
        }

        #endregion //Enumerations

        #region LocalMemberVariables
        /// <summary>
        /// Static, so it is shared by every wizard instance and read by the session timer callback.
        /// Both constructors and each successful login overwrite it, and an empty value makes the
        /// timer callback stop itself.
        /// </summary>
        internal static string m_SessionID = "";
        private string m_appName = "EnSuite";
        /// <summary>
        /// Replaced only by SetProductLoginUrlPath, and only when that method gets a non-empty
        /// value.
        /// </summary>
        private string m_appLoginPath = "http://www.vendor.example/EnsuiteDesign2/OnlineHelp/Goto.aspx?page=En_EnsuiteLicense.htm";

        /// <summary>
        /// Passport web service client used for login, borrow checks, password change, forgot
        /// password and session checks. It is created in InitializeDRARINIXLoginWizard and created
        /// again on Prev from the failed or troubleshoot page.
        /// </summary>
        private DRARINIX_EnSuitePassport.EnsuitePassport m_EnsuitePassportObj;
        /// <summary>
        /// Email service client, created lazily by SendEmailToDRARINIX and dropped on Prev so the
        /// next send builds a fresh one.
        /// </summary>
        private DRARINIX_EmailWebReference.DRARINIX_Email m_DRARINIXEmailPassportObj;
        /// <summary>
        /// Login outcome: 0 means validated, -1 rejected, -2 a connection failure. It starts at -1,
        /// so IsValidUser reports false until a login succeeds.
        /// </summary>
        private int m_IsValidUser;
        /// <summary>
        /// Problem text copied from the troubleshoot box on Next; GetEmailBody writes it into the
        /// message.
        /// </summary>
        private string m_EMailString;

        private string m_UserName;
        /// <summary>
        /// Recipient of the troubleshooting email, taken from the application's company support
        /// address at start-up.
        /// </summary>
        private string m_ToAddress;
        /// <summary>
        /// Set only by SetProductName or SetProductInfo. If neither runs, it is null, and string
        /// concatenation turns it into an empty subject line in the preview.
        /// </summary>
        private string m_Subject;
        /// <summary>
        /// Two key strings from a successful login, filled only when a CPUID was found. A null
        /// value makes IsValidUser return empty strings in slots 2 and 3.
        /// </summary>
        private string[] m_strArrayKeyStrings = null;

        private string m_ProductCode;
        private string m_ProductBuild;
        private string m_ProductVersion;
        private IAppInterface m_appInterface;

        /// <summary>
        /// Counts consecutive failed session checks starting from 1. The second failure in a row
        /// ends the session, and a success resets it to 1.
        /// </summary>
        private int CallBackFailureCount = 1;
        /// <summary>
        /// Tab index that the Error page's OK button returns to. The handlers that open the Error
        /// page set it before they switch.
        /// </summary>
        private int previousTabIndex = -1;
        /// <summary>
        /// Periodic session check, created at most once by InvokeSessionTimer and set to null when
        /// the callback finds no session to check.
        /// </summary>
        private System.Threading.Timer ServiceTimer;
        /// <summary>
        /// Set when the borrow check reports the license is borrowed by another computer. The
        /// failed page then hides navigation and offers only OK.
        /// </summary>
        private bool bWorkOffflineFailed = false;
        #endregion //LocalMemberVariables

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        internal DRARINIXLoginWizard(IAppInterface appInterface)
        {
            // The interface must be stored before InitializeDRARINIXLoginWizard runs, because that
            // method calls it for the secure-connection option and the support address.
            m_appInterface = appInterface;
            InitializeDRARINIXLoginWizard();
        }

        /// <summary>
        /// Constructor that takes username, sessionKey and wizard step type for opening in a particular step.
        /// </summary>
        /// <param name="userName">Login name to be logged out</param>
        /// <param name="sessionID">SessionID of the login</param>
        /// <param name="TabIndexNumber">Wizard step type that has to be oppened</param>
        internal DRARINIXLoginWizard(string userName, string sessionID, CCEPASSPORT_TABINDEX TabIndexNumber, IAppInterface appInterface)
        {
            m_appInterface = appInterface;
            InitializeDRARINIXLoginWizard();
            // m_UserName was already filled from the profile inside InitializeDRARINIXLoginWizard.
            // This overwrites it with the caller's user, so the assignment must stay after that
            // call.
            m_UserName =  userName;
            m_SessionID = sessionID;
            // Only CHANGEPASSWORD opens a page other than Login. Every other value, including
            // VALIDATING, opens the Login page, so this constructor can never start a login thread
            // directly.
            switch (TabIndexNumber)
            {
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD:
                    // If the tab index if greater than zero then directly change the wizard's index to appropriate tab page.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD];
                    break;
                default:
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN];
                    break;
            }
            
        }

        /// <summary>
        /// Shared setup for both constructors: builds the controls, creates the service client, and
        /// resets all per-login state.
        /// </summary>
        private void InitializeDRARINIXLoginWizard()
        {
            // Must come first, because the lines below write to loginEditBox, which
            // InitializeComponent creates.
            InitializeComponent();
            m_EnsuitePassportObj = new DRARINIX_EnSuitePassport.EnsuitePassport();
            
            // Overriding webservice url to https if option is set 
            if (m_appInterface.IsSecureConnectionRequired())
            {
                m_EnsuitePassportObj.Url = m_EnsuitePassportObj.Url.ToLower().Replace("http://", "https://");
            }

            bWorkOffflineFailed = false;
            m_IsValidUser = -1;
            m_appName = "EnSuite";
            m_EMailString = "";
            m_UserName = DRARINIXSettings.ProfileSettings.userEmail;
            // Cast to ApplicationBase, so the interface passed to the constructor is expected to
            // be that type.
            m_ToAddress = ((m_appInterface as ApplicationBase).GetCompanySupportEmail());
            m_ProductCode = "";
            m_ProductBuild = "";
            m_ProductVersion = "";
            m_strArrayKeyStrings = null;

            //Populate with last login username.
            String sLoginName = LicenseSettings.m_LicSettings.lastlogin.LastUser;
            // Prefers the last user saved after a successful CPUID login. If that is empty, the
            // profile email fills the box instead.
            if (sLoginName != "")
            {
                loginEditBox.Text = sLoginName;
            }
            else
            {
                loginEditBox.Text = DRARINIXSettings.ProfileSettings.userEmail;
            }
        }
        #endregion //Constructors

        #region Event Handlers      
        /// <summary>
        /// event handler called when the help button is clicked.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void helpButton_Click(object sender, EventArgs e)
        {
            // Goes straight from the Login page to the troubleshoot page without trying a login
            // first.
            statusLabel.Text = string.Empty;
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT];
        }

        #endregion //Events & Handlers

        #region Public Methods
        /// <summary>
        /// Method to set various product related information, usage is optional
        /// </summary>
        /// <param name="sAppName"></param>
        /// <param name="sProductCode"></param>
        /// <param name="sProductVersion"></param>
        /// <param name="sProductBuild"></param>
        internal void SetProductInfo(string sAppName,string sProductCode,string sProductVersion,string sProductBuild)
        {
            // An empty app name keeps the current name, which starts as "EnSuite". The subject is
            // rebuilt either way.
            if (!string.IsNullOrEmpty(sAppName))
            {
                m_appName = sAppName;
            }

            // The subject follows the app name, so calling this after SetProductName replaces that
            // subject too.
            m_Subject = m_appName + " Login Troubleshoot"; 

            // Product code, version and build are stored as given, even when null or empty. They
            // are sent with the BorrowLogin and Login calls and used in the session check.
            m_ProductCode = sProductCode;
            m_ProductVersion = sProductVersion;
            m_ProductBuild = sProductBuild;
        }

        private void SetLoginNameText(string loginName)
        {
            loginNameEditBox.Text = loginName;
        }

        private void SetLoginFailureText(string failureText)
        {
            loginFailedLabel.Text = failureText;
        }

        /// <summary>
        /// Method to set the product name
        /// </summary>
        /// <param name="appName">product name</param>
        internal void SetProductName(string appName)
        {
            // Same name and subject logic as SetProductInfo, without touching the product fields.
            // It must be called before the form loads for the title to change, since OnLoad reads
            // m_appName once.
            if (!string.IsNullOrEmpty(appName))
            {
                m_appName = appName;
            }

            m_Subject = m_appName + " Login Troubleshoot"; 
        }

        /// <summary>
        /// Method to set the wizard icon from the given icon file
        /// </summary>
        /// <param name="appIconPath">path of the icon file</param>
        /// 
        internal void SetProductIconPath(string appIconPath)
        {
            // A null or empty path, or a file that does not exist, leaves the current icon in
            // place.
            if (appIconPath == null || appIconPath.Length < 1)
                return;

            if (File.Exists(appIconPath))
            {
                System.Drawing.Icon iconObject = new System.Drawing.Icon(appIconPath);
                this.Icon = iconObject;
            }
            return;
        }

        /// <summary>
        /// Method to set path (e.g. web url) of specific product to support login
        /// </summary>
        /// <param name="licenseUrlPath">product login path</param>
        internal void SetProductLoginUrlPath(string licenseUrlPath)
        {
            // Null or empty input keeps the current login path.
            if (!string.IsNullOrEmpty(licenseUrlPath))
            {
                m_appLoginPath = licenseUrlPath;
            }
        }

        /// <summary>
        /// Method to set login name string into login name text control
        /// </summary>
        /// <param name="loginName">login name string</param>
        internal void SetLoginNameString(string loginName)
        {
            // Overwrites whatever InitializeDRARINIXLoginWizard put in the box from the saved last
            // user or profile email.
            loginEditBox.Text = loginName;
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Each outcome is written to both the progress page and the failed page, so the failed
        /// page shows the same state if the wizard moves there.
        /// </summary>
        private void SetCheckingInternetValidatingImage(STATUS eStatus)
        {
            switch (eStatus)
            {
                case STATUS.Ok:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.Ok);
                    SetPictureBoxImage(CheckInternetsettingsFailedpictureBox, Properties.Resources.Ok);
                    break;
                case STATUS.Fail:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.Fail);
                    SetPictureBoxImage(CheckInternetsettingsFailedpictureBox, Properties.Resources.Fail);
                    SetLabelMessage(CheckinternetsettingsLabel, "Internet setting failed");
                    SetLabelMessage(CheckinternetsettingsfailedcceLabel, "Internet setting failed");
                    break;
                // Progress changes only the progress page, which is the page visible while Login
                // runs.
                case STATUS.Progress:
                    SetPictureBoxImage(CheckingInternetsettingspictureBox, Properties.Resources.InProgress);
                    break;
            } 
        }

        /// <summary>
        /// Ok and Fail update both pages' validation icons. Fail also rewrites both validation
        /// labels. Prev resets only the progress page label.
        /// </summary>
        private void SetLoginValidatingImage(STATUS eStatus)
        {
            switch (eStatus)
            {
                case STATUS.Ok:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.Ok);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Ok);
                    SetLabelMessage(validatingLabel, "Login validated successfully");
                    break;
                case STATUS.Fail:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.Fail);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Fail);
                    SetLabelMessage(validatingLabel, "Failed to login");
                    SetLabelMessage(validatingFailedLabel, "Failed to login");
                    break;
                case STATUS.Progress:
                    SetPictureBoxImage(validatingPictureBox, Properties.Resources.InProgress);
                    break;
            }
        }


        /// <summary>
        /// Called from the worker thread in Login. Like the other image helpers, it relies on
        /// SetPictureBoxImage to marshal to the UI thread.
        /// </summary>
        private void SetLoadingApplicationImage(STATUS eStatus)
        {
            switch (eStatus)
            {
                case STATUS.Ok:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.Ok);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Ok);
                    break;
                case STATUS.Fail:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.Fail);
                    SetPictureBoxImage(validatingFailedPictureBox, Properties.Resources.Fail);
                    break;
                case STATUS.Progress:
                    SetPictureBoxImage(loadingPictureBox, Properties.Resources.InProgress);
                    break;
            }
        }

        private void ChangeLinkLabelsText()
        {
            string linkMsg = @"For more information on " + m_appName + @" login, click <a href=""" + m_appLoginPath + @"""" + ">here</a>";
        }

        /// <summary>
        /// Runs from OnLoad, so it uses the app name set before the form was shown. A null name
        /// leaves the designer texts in place.
        /// </summary>
        private void ChangeApplicationName()
        {
            if (m_appName == null)
                return;

            this.Text = m_appName + " Login Wizard";

            loadingLabel.Text = "Loading " + m_appName;
            drarinixLabel15.Text = "Loading " + m_appName;

            // Modify the product specific text in weblinks.
            ChangeLinkLabelsText();
        }

         /// <summary>
        /// Changing the Applicaiton Object
        /// 
        /// This is to remove the Loading... in case the license mechanism is set to BOTH
        /// This should not be displayed in case of BOTH
        /// </summary>
        internal void SetApplicationObject()
        {
            // With the BOTH license mechanism, the "loading" row is hidden on the progress and
            // failed pages. The caller must invoke this after construction for it to apply.
            if ((m_appInterface as ApplicationBase).GetApplicationLicenseType() == ApplicationBase.LicenseMechanism.BOTH)
            {
                loadingPictureBox.Visible  = false;
                loadingFailedPictureBox.Visible = false;

                loadingLabel.Visible = false;
                drarinixLabel15.Visible = false;
            }
        }

        /// <summary>
        /// Method that validates the login details and updates the progress images accordingly.
        /// </summary>
        private void Login()
        {
            // Runs on the worker thread started when the validating page is selected. The sleeps
            // only pace the icon changes so each step stays visible.
            SetCheckingInternetValidatingImage(STATUS.Progress);
            Thread.Sleep(1000);

            // Blocking web service call. On -2 from the duplicate-login prompt path, it may show a
            // dialog on the UI thread through ShowErrorMessage.
            int isUserValidated = ValidateLoginDetails(loginEditBox.Text, passwordEditBox.Text);

            try
            {
                switch (isUserValidated)
                {
                    // 0: every step is marked Ok, then the dialog closes with DialogResult.OK so
                    // the caller can read IsValidUser.
                    case 0:
                        {
                            SetCheckingInternetValidatingImage(STATUS.Ok);
                            SetLoginValidatingImage(STATUS.Progress);
                            Thread.Sleep(1000);
                            SetLoginValidatingImage(STATUS.Ok);
                            SetLoadingApplicationImage(STATUS.Progress);
                            Thread.Sleep(1000);
                            CloseWizard();
                            break;
                        }
                    // -1: internet is shown Ok but validation and loading fail, then the failed
                    // page opens. ValidateLoginDetails has already put the reason in
                    // loginFailedLabel.
                    case -1:
                        {
                            SetCheckingInternetValidatingImage(STATUS.Ok);
                            SetLoginValidatingImage(STATUS.Progress);
                            Thread.Sleep(500);
                            SetLoginValidatingImage(STATUS.Fail);
                            SetLoadingApplicationImage(STATUS.Fail);
                            Thread.Sleep(500);
                            ChangeTab();
                            break;
                        }
                    // -2: a connection failure, so the internet step is shown failed as well. A
                    // return value outside 0, -1 and -2 leaves the progress page as it is.
                    case -2:
                        {
                            SetCheckingInternetValidatingImage(STATUS.Fail);
                            SetLoginValidatingImage(STATUS.Fail);
                            SetLoadingApplicationImage(STATUS.Fail);
                            Thread.Sleep(500);
                            ChangeTab();
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        private delegate void CloseWizardDelegate();
        /// <summary>
        /// Called from the worker thread, so it re-enters itself on the UI thread through Invoke
        /// before setting OK and closing.
        /// </summary>
        private void CloseWizard()
        {
            if (this.InvokeRequired)
            {
                CloseWizardDelegate d = new CloseWizardDelegate(CloseWizard);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private delegate void ChangeTabIndex();

        /// <summary>
        /// Only ever opens the failed-login page. It checks InvokeRequired on the tab control but
        /// invokes through the form.
        /// </summary>
        private void ChangeTab()
        {
            if (this.drarinixTabControl1.InvokeRequired)
            {
                ChangeTabIndex d = new ChangeTabIndex(ChangeTab);
                this.Invoke(d, new object[] { });
            }
            else
            {
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN];
            }
        }
        
        private delegate void SetLabelTextCallback(DRARINIXLabel LabelToModify, string LabelString);
        /// <summary>
        /// A null text is ignored. An empty string is still written, which is how a successful
        /// login blanks loginFailedLabel.
        /// </summary>
        private void SetLabelMessage(DRARINIXLabel LabelToModify, string labelText)
        {
            if (labelText == null)
                return;

            if (LabelToModify.InvokeRequired)
            {
                SetLabelTextCallback d = new SetLabelTextCallback(SetLabelMessage);
                this.Invoke(d, new object[] { LabelToModify, labelText });
            }
            else
            {
                LabelToModify.Text = labelText;
            }
        }

        private delegate void SetPictureBoxImageCallback(PictureBox PictureBoxToModify, System.Drawing.Bitmap Image);
        /// <summary>
        /// A null bitmap is ignored. SizeMode is reset to CenterImage so each icon is drawn
        /// unscaled in the 20x20 box.
        /// </summary>
        private void SetPictureBoxImage(PictureBox PictureBoxToModify, System.Drawing.Bitmap Image)
        {
            if (Image == null)
                return;

            if (PictureBoxToModify.InvokeRequired)
            {
                SetPictureBoxImageCallback d = new SetPictureBoxImageCallback(SetPictureBoxImage);
                this.Invoke(d, new object[] { PictureBoxToModify, Image });
            }
            else
            {
                PictureBoxToModify.SizeMode = PictureBoxSizeMode.CenterImage;
                PictureBoxToModify.Image = Image;
            }
        }

        /// <summary>
        /// Method to construct the e-mail to be sent to the DRARINIX
        /// </summary>
        /// <returns></returns>
        private string GetEmailString()
        {
            // This is the preview shown on the Email tab. It adds From, To and Subject header
            // lines in front of the body. Only GetEmailBody is actually sent by
            // SendEmailToDRARINIX.
            StringBuilder TroubleShootEmailString = new StringBuilder(null);

            // Each header line ends with "\n", and the subject is followed by two "\n\r" pairs
            // before the body.
            TroubleShootEmailString.Append("From    : " + m_UserName + "\n");
            TroubleShootEmailString.Append("To       : " + m_ToAddress + "\n");
            TroubleShootEmailString.Append("Subject : " + m_Subject + "\n\r" + "\n\r");

            TroubleShootEmailString.Append(GetEmailBody());
            return TroubleShootEmailString.ToString();
        }

        /// <summary>
        /// Method to construct the e-mail body content
        /// </summary>
        /// <returns></returns>
        private string GetEmailBody()
        {
            // The body mixes the user's problem text with the profile fields. m_EMailString is
            // empty unless Next was pressed on the troubleshoot page.
            StringBuilder TroubleShootEmailString = new StringBuilder(null);
            TroubleShootEmailString.Append("Hello Support,\n\r");
            TroubleShootEmailString.Append("Body\t\t: " + m_EMailString + "\n\r" + "\n\r");

            TroubleShootEmailString.Append("User Profile:\n\r");
            TroubleShootEmailString.Append("User Name\t: " + DRARINIXSettings.ProfileSettings.userName + "\n");
            TroubleShootEmailString.Append("Email\t\t: " + DRARINIXSettings.ProfileSettings.userEmail + "\n");
            TroubleShootEmailString.Append("Company\t: " + DRARINIXSettings.ProfileSettings.userCompanyName + "\n");
            TroubleShootEmailString.Append("Address1\t: " + DRARINIXSettings.ProfileSettings.userAddress1 + "\n");
            TroubleShootEmailString.Append("Address2\t: " + DRARINIXSettings.ProfileSettings.userAddress2 + "\n");
            TroubleShootEmailString.Append("Address3\t: " + DRARINIXSettings.ProfileSettings.userAddress3 + "\n");
            TroubleShootEmailString.Append("Phone Number: " + DRARINIXSettings.ProfileSettings.userPhoneNumber + "\n\r");

            TroubleShootEmailString.Append("Thank you\n");
            TroubleShootEmailString.Append(DRARINIXSettings.ProfileSettings.userName);
            return TroubleShootEmailString.ToString();
        }
       
        /// <summary>
        /// Writes directly with no Invoke, so callers must be on the UI thread. Every handler that
        /// uses it is a UI event.
        /// </summary>
        private void ShowStatusErrorMessage(string errorMessage)
        {
            statusLabel.Text = errorMessage;
        }


        /// <summary>
        /// Method to display errorMessage to the user.
        /// </summary>
        /// <param name="errorMessage">string to be displayed as an error to the user.</param>
        /// <returns>the button selected by the user</returns>
        private delegate DialogResult ShowErrorMessageCallback(string errorMessage);
        /// <summary>
        /// Called from the worker thread during login. Invoke runs it on the UI thread and passes
        /// the user's choice back as the return value.
        /// </summary>
        private DialogResult ShowErrorMessage(string errorMessage)
        {
            if (this.InvokeRequired)
            {
                ShowErrorMessageCallback d = new ShowErrorMessageCallback(ShowErrorMessage);
                return (DialogResult)this.Invoke(d, new object[] { errorMessage });
            }
            // The wizard is made fully transparent while the OK/Cancel message is up. OK makes it
            // visible again; any other choice closes the wizard.
            this.Opacity = 0;
            DialogResult userResult = GeneralUI.ActivateErrorMsgWndWithOkCancel(this, m_appName, "Login Failed", errorMessage);
            if (userResult == DialogResult.OK)
            {
                this.Opacity = 1;
            }
            else
            {
                this.Close();
            }
            return userResult;
        }

        /// <summary>
        /// Method for the Service Timer
        /// </summary>
        /// <param name="Args">Object Param</param>
        private void IsSessionValidForProduct(Object Args)
        {         
            // Timer callback on a thread pool thread. It stops and clears the timer for trial
            // licensing or when no session id exists, so trial users are never checked.
            if ((m_appInterface as ApplicationBase).GetApplicationLicensing() == GeneralSettings.LicenseType.Trial || m_SessionID=="")
            {
                ServiceTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                m_SessionID = "";
                ServiceTimer = null;
                return;
            }

            try
            {
                // Asks the service whether this user's session is still valid for the product
                // code.
                bool success = m_EnsuitePassportObj.IsSessionValidForProduct(m_UserName, m_SessionID, m_ProductCode);
                if (!success)
                {
                    // Trace: the count starts at 1, the first false result raises it to 2, and the
                    // next false result reaches the else branch. So two consecutive failures,
                    // about 120 seconds apart, end the application.
                    if (CallBackFailureCount < 2)
                    {
                        CallBackFailureCount++;
                    }
                    else
                    {
                        // The timer is stopped before the message is shown, so the callback cannot
                        // fire again while the message waits for the user.
                        ServiceTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                        string errMsg = "Your session has expired. " + m_appName + " will exit now. Please save all your documents that need to be saved before application closes.";
                        GeneralUI.ActivateErrorMsgWndWithOkCancel(null, this.m_appName, "Error Message", errMsg);
                        (m_appInterface as ApplicationBase).ClearKeyStrings();
                        ApplicationBase.GetLicenseCheckObject().ResetLicStatus();
                        (m_appInterface as ApplicationBase).ForceExit();
                    }
                }
                else
                {
                    CallBackFailureCount = 1;
                }
            }
            catch (Exception)
            {
                // Remove Status of License.
                (m_appInterface as ApplicationBase).ClearKeyStrings();
                // After an exception the license state is cleared, but the timer is not stopped,
                // so the check runs again on the next period.
                ApplicationBase.GetLicenseCheckObject().ResetLicStatus();
            }
        }
    
        /// <summary>
        /// Method to Invoke Session Timer
        /// </summary>
        private void InvokeSessionTimer()
        {
            // Creates the timer only once per wizard, so repeated successful logins do not stack
            // callbacks.
            if (ServiceTimer == null)
            {
                // First check after 10 seconds, then every 120 seconds.
                ServiceTimer = new System.Threading.Timer(IsSessionValidForProduct, null, 10000, 120000);
            }
        }
        #endregion //PrivateMethods

        #region Event Handlers

        /// <summary>
        /// The base load runs first, then the title and loading labels take the current app name.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChangeApplicationName();
        }


        /// <summary>
        /// event handler called when the next button is clicked.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            // The status line is cleared on every press, so a message shows only the latest
            // validation result.
            statusLabel.Text = string.Empty;
            
            // Relies on the tab order matching CCEPASSPORT_TABINDEX. Pages with no case here, such
            // as VALIDATING, ignore Next.
            CCEPASSPORT_TABINDEX tabIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch (tabIndex)
            {
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN:

                    //validate the email and password strings for non-zero values
                    if (loginEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the login name");
                        loginEditBox.Focus();
                        return;
                    }
                    if (passwordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the password");
                        passwordEditBox.Focus();
                        return;
                    }

                    // The user name is captured here, before validation starts, so the worker
                    // thread and the email sender read the typed name.
                    m_UserName = loginEditBox.Text;
                    // display the validating tab
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_VALIDATING];
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
                    // display the Troubleshoot screen
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT];
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT:
                    // validate the email content string
                    if (troubleshootRichTextBox.TextLength == 0)
                    {
                        ShowStatusErrorMessage("Please type the email content");
                        troubleshootRichTextBox.Focus();
                        return;
                    }
                    // Stored before the page change, because selecting the email page calls
                    // GetEmailString, which reads this field.
                    m_EMailString = troubleshootRichTextBox.Text;
                    // display the email content tab
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL];
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:
                    //display the successful delivery of emails tab
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILSUCCESSFUL];
                    // The tab is switched to "sent" before the send call. If the send fails,
                    // SendEmailToDRARINIX opens the Error tab instead.
                    SendEmailToDRARINIX();
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD:
                    // The checks run in order: old present, new present, new differs from old,
                    // confirm present, strength, and finally new equals confirm. The first failure
                    // sets the message and focus and stops.
                    if (oldPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the old password");
                        oldPasswordEditBox.Focus();
                        return;
                    }
                    if (newPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the new password");
                        newPasswordEditBox.Focus();
                        return;
                    }
                    if (newPasswordEditBox.Text == oldPasswordEditBox.Text)
                    {
                        ShowStatusErrorMessage("Old password and new password are same. Please type a different new password");
                        newPasswordEditBox.Focus();
                        return;
                    }
                    if (confirmNewPasswordEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please type the confirm new password");
                        confirmNewPasswordEditBox.Focus();
                        return;
                    }

                    // IF New Password is WEAK then return without changing the Password.
                    if (CheckForStrongPassword(newPasswordEditBox.Text) == false)
                    {
                        // A weak password turns the guidance text on this page red and leaves the
                        // password unchanged. No status message is shown.
                        drarinixTab7contentLabel.Appearance.ForeColor = System.Drawing.Color.Red;
                        
                        //do not allow
                        return;
                    }

                    string sOldPassword = oldPasswordEditBox.Text;
                    string sNewPassword = newPasswordEditBox.Text;
                    string sConfirmNewPassword = confirmNewPasswordEditBox.Text;

                    // The match check comes after the strength check, so a strong new password
                    // with a mistyped confirmation reports the mismatch.
                    if (sNewPassword == sConfirmNewPassword)
                    {
                        // Codes come from ChangePassword: 0 closes the wizard, -1 means a wrong
                        // old password, and anything else, including -2 for a network failure,
                        // gets the generic update-failed message.
                        int retValue = ChangePassword(sOldPassword, sNewPassword, 0);
                        switch (retValue)
                        {
                            case 0:
                                this.Close();
                                break;
                            case -1:
                                ShowStatusErrorMessage("Old password is wrong, please enter the correct password.");
                                oldPasswordEditBox.Focus();
                                break;
                            default:
                                ShowStatusErrorMessage("New password could not be updated in database due to error in changing the password.");
                                newPasswordEditBox.Focus();
                                break;
                        }
                    }
                    else
                    {
                        ShowStatusErrorMessage("New password and confirm new password do not match. Please retype them.");
                        confirmNewPasswordEditBox.Focus();
                    }
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD:
                    // An empty box is reported before the format check by
                    // GeneralUtility.ValidateEmailID.
                    if (emailIDEditBox.Text.Length == 0)
                    {
                        ShowStatusErrorMessage("Please enter your Email ID");
                        emailIDEditBox.Focus();
                        return;
                    }
                    if (GeneralUtility.ValidateEmailID(emailIDEditBox.Text) == false)
                    {
                        ShowStatusErrorMessage("Please try again using valid Email ID");
                        emailIDEditBox.Focus();
                        return;
                    }

                    try
                    {
                        string email = emailIDEditBox.Text;
                        
                        // Send mail telling the username and password
                        string result = m_EnsuitePassportObj.ForgotPassword(email,m_appName);
                                               
                        // The server's reply is shown as the status message, whether it reports
                        // success or failure.
                        ShowStatusErrorMessage(result);
                        emailIDEditBox.Focus();

                        // Success is recognised only by an exact match with this sentence, built
                        // from the typed address. Any other wording leaves the user on this page.
                        if (result.Equals("Your password has been sent to '" + email +  "'"))
                        {
                            loginEditBox.Text = email;
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN];
                        }
                    }
                    catch (Exception ex)
                    {
                        // Builds the same reason list as ValidateLoginDetails, based on the
                        // exception type. A 404 WebException and a SoapException also set
                        // m_IsValidUser to -1.
                        String errorMessage = "Unable to connect to the server" + "\n\r\n\r" + "Possible Reasons \n\r";

                        if (ex.GetType() == typeof(System.Net.WebException))
                        {
                            if (ex.Message.Contains("HTTP status 404: Not Found"))
                            {
                                m_IsValidUser = -1;
                                errorMessage += "      - Server is down. Try again after sometime\n\r";
                            }
                            else
                            {
                                errorMessage += "      - You are not connected to the Internet\n\r" +
                                                "      - Your Proxy information is wrong\n\r" +
                                                "      - Firewall protecton may be enabled\n\r";
                            }
                        }
                        else if (ex.GetType() == typeof(System.Web.Services.Protocols.SoapException))
                        {
                            m_IsValidUser = -1;
                            errorMessage += "      - Problem with the Server, Please try again after some time. If this problem continues contact technical " + "Support";
                        }
                        else
                        {
                            errorMessage += "      - You are not connected to the Internet.\n\r" +
                                            "      - Firewall protection may be enabled\n\r";
                        }
                        // Saves the Forgot Password page so OK on the Error page comes back here.
                        previousTabIndex = drarinixTabControl1.SelectedTab.Index;
                        errorHeaderLabel.Text = "Login Failed";
                        drarinixErrorMessage.Value = errorMessage;
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR];
                    }
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR:
                    // Returns to whichever page opened the Error page, either Forgot Password or
                    // the email preview.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[previousTabIndex];
                    break;
            }        
        }

        /// <summary>
        /// A password passes only if it has at least 6 characters, no whitespace, and at least one
        /// digit, one lowercase letter, one uppercase letter and one non-alphanumeric character. So
        /// "Abc12!" passes, "abc12!" fails for lack of an uppercase letter, and "Ab 12!" fails on
        /// the space. Null input throws inside the try and returns false.
        /// </summary>
        private bool CheckForStrongPassword(string password)
        {
            bool bEligiblePassword = false;
            try
            {
                #region ComplexPasswordRULE3

                //Minimum  length of 6 characters.
                if (password.Length >= 6)
                {
                    //Letter AND Number, CAN BE special - but no spaces
                    bool bDigit = false;
                    bool Letter = false;
                    bool LetterLower = false;
                    bool LetterUpper = false;
                    bool Nonalphanumeric = false;
                    foreach (Char c in password)
                    {
                        if (Char.IsWhiteSpace(c) == true)
                        {
                            return false;
                        }
                        if (Char.IsDigit(c) == true)
                        {
                            bDigit = true;
                        }
                        if (Char.IsLetter(c) == true)
                        {
                            Letter = true;

                            if (Char.IsLower(c) == true)
                            {
                                LetterLower = true;
                            }
                            if (Char.IsUpper(c) == true)
                            {
                                LetterUpper = true;
                            }
                        }

                        // \W does not match underscore, so "|_" counts it as a special character
                        // too; "Abcd1_" passes.
                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(c.ToString(), @"\W|_");
                        if (match.Success == true)
                        {
                            Nonalphanumeric = true;
                        }
                    }

                    // All four flags must be set. Letter is implied by either case flag, so in
                    // practice the case flags decide.
                    if (Letter == true && bDigit == true)
                    {
                        if (LetterLower == true)
                        {
                            if (LetterUpper == true)
                            {
                                if (Nonalphanumeric == true)
                                {
                                    bEligiblePassword = true;
                                }
                            }
                        }
                    }
                }
                #endregion ComplexPasswordRULE3
            }
            catch (System.Exception)
            {
                // Any exception, such as a null password, counts as not strong.
                bEligiblePassword = false;
            }
            return bEligiblePassword;
        }


        /// <summary>
        /// Prev acts only on the failed, troubleshoot and email pages. Elsewhere it only clears the
        /// status line.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
            statusLabel.Text = string.Empty;
            CCEPASSPORT_TABINDEX tabIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;

            switch (tabIndex)
            {
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT:
                    // Clearing the Web Service Objects in case of BACK button.
                    m_EnsuitePassportObj = null;
                    m_DRARINIXEmailPassportObj = null;
                    // A new client replaces the old one before the next attempt. The email client
                    // is dropped so the next send creates a fresh one.
                    m_EnsuitePassportObj = new DRARINIX_EnSuitePassport.EnsuitePassport();

                    // Overriding webservice url to https if option is set 
                    if (m_appInterface.IsSecureConnectionRequired())
                    {
                        m_EnsuitePassportObj.Url = m_EnsuitePassportObj.Url.ToLower().Replace("http://", "https://");
                    }
                   
                    // Resets the progress page labels that an earlier failed attempt changed. The
                    // icons are not reset here.
                    SetLabelMessage(CheckinternetsettingsLabel, "Checking internet settings");
                    SetLabelMessage(CheckinternetsettingsfailedcceLabel, "Checking internet settings");
                    SetLabelMessage(validatingLabel, "Validating login");
                    
                    // go back to the login tab page.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN];
                    break;
                // From the email preview, Prev returns to the problem text box, where the text is
                // still there.
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:
                    // if the current tab index is email box tab, switch to E-mail content tab.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILCONTENT];
                    break;
            }
        }


        /// <summary>
        /// Finish has three roles. On Forgot Password it returns to Login without closing. After an
        /// email is sent it closes with OK. Anywhere else it closes with Cancel.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            statusLabel.Text = string.Empty;

            // Copies the typed email into the login box, so a user who got a reminder can log in
            // with that address.
            if (drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD])
            {                
                // Updating LoginBox text with EmailID text box value.
                loginEditBox.Text = emailIDEditBox.Text;
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN];
                return;
            }
            else if (drarinixTabControl1.SelectedTab == drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILSUCCESSFUL])
            {
                // if the current tab index is "email success" tab, on clicking the "Next" would throw wizard into a infernal mode,
                // hence the dialog should be closed here
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // if the current tab index is any other tab than the email success tab, do normal.
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// event handler called when the selected tab is changed in the control.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">selected tab info object</param>
        private void drarinixTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            //Set the location of the previous button.
            this.drarinixButtonPrev.Location = new System.Drawing.Point(this.drarinixButtonPrev.Location.X, this.drarinixButtonNext.Location.Y);
            //Enable the finish and next buttons
            CCEPASSPORT_TABINDEX tabIndex = (CCEPASSPORT_TABINDEX)drarinixTabControl1.SelectedTab.Index;

            // Every page change first restores the default button state and texts, then the switch
            // below changes them for the new page. Next's Visible is not part of this reset; among
            // the cases only Error sets it back to true.
            drarinixButtonFinish.Enabled = true;
            drarinixButtonNext.Enabled = true;
            //Show the previous button if it is already hidden
            drarinixButtonPrev.Visible = true;
            drarinixButtonFinish.Text = "Close";
            drarinixButtonNext.Text = "Next >>";
            drarinixButtonPrev.Text = "<< Prev";
            InternetSettingsLinkLabel.Visible = true;
           
            switch (tabIndex)
            {
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_LOGIN:
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Login";
                    // The password box is emptied each time Login is shown, so returning from a
                    // failed attempt means typing the password again.
                    passwordEditBox.Text = "";
                    break;
                
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_VALIDATING:
                    //Disable the finish and next buttons
                    drarinixButtonFinish.Enabled = false;
                    drarinixButtonNext.Enabled = false;
                    //Hide the previous button if it is already shown
                    drarinixButtonPrev.Visible = false;
                    // Login runs off the UI thread so the progress page can repaint. All its UI
                    // updates go through the Invoke helpers.
                    ThreadStart ts = new ThreadStart(Login);
                    Thread t = new Thread(ts);
                    t.Start();
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAILSUCCESSFUL:
                    // disabling the hide button and next button so that the user will not go back to any other tab
                    // however enabling the finish button so that the wizard can be cancelled now.
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Visible = false;
                    drarinixButtonFinish.Text = "Finish";
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL:
                    // The preview is rebuilt each time the page is shown, so it reflects the
                    // latest problem text.
                    emailInfoRichTextBox.Text = GetEmailString();
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD:
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Save";
                    drarinixButtonFinish.Text = "Cancel";
                    // Shows the user name from the constructor or the last Login-page entry. The
                    // box is read-only in the designer.
                    loginNameEditBox.Text = m_UserName;

                    //For settings grouping - no INTERNET SETTINGS
                    InternetSettingsLinkLabel.Visible = false;
                    break;
                case CCEPASSPORT_TABINDEX.CCEPASSPORT_INVALIDLOGIN:
                    // After a borrowed-license failure, only OK is offered, together with the
                    // Finish button, which closes with Cancel.
                    if (bWorkOffflineFailed == true)
                    {
                        drarinixButtonPrev.Visible = false;
                        drarinixButtonNext.Visible = false;
                        drarinixButtonFinish.Text = "OK";
                        InternetSettingsLinkLabel.Visible = false;

                        drarinixLinkLabel4.Visible = false;
                        drarinixLinkLabel5.Visible = false;
                        drarinixLinkLabel6.Visible = false;

                    }
                    else
                    {
                        drarinixButtonPrev.Text = @"<< Back";
                        drarinixButtonFinish.Text = @"Cancel";
                    }
                    break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD:
                    // Prefills the address from the login name, which pairs with the success check
                    // in the Next handler.
                    emailIDEditBox.Text = loginEditBox.Text;
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Text = "Submit";
                    drarinixButtonFinish.Text = "Cancel";
                    break;

                case CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR:
                    // dont show the prev button so that this screen is exited,
                    // enable the next button with OK text.
                    drarinixButtonPrev.Visible = false;
                    drarinixButtonNext.Visible = true;
                    drarinixButtonNext.Enabled = true;
                    drarinixButtonNext.Text = "OK";
                    drarinixButtonFinish.Text = "Cancel";
                    break;
            }
        }
        #endregion //Event Handlers
      
        /// <summary>
        /// Returns the same value it stores in m_IsValidUser, and writes the failure reason to
        /// loginFailedLabel. A borrow check runs first and can stop with -1. Then a CPUID or
        /// product-code login runs, a duplicate-session prompt may follow, and the final error code
        /// is mapped to 0 or -1. Exceptions outside the borrow step map to -2, or to -1 for a 404
        /// WebException or a SoapException.
        /// </summary>
        private int ValidateLoginDetails(string userName, string password)
        {
            string sError = "";
            
            try
            {
                // Proxy settings are applied before any service call in this method.
                SetProxySettings();

                bool bGenSecProviderFound = true;
                string sCPUID = "";
                try
                {
                    // Dongle related changes....
                    //Initialize dongle related processing.
                    sCPUID = DRARINIXSafeUtility.GetCPUIDFromCCESAFE();
                    // A null or empty CPUID, or any exception while reading it, switches the later
                    // login to LoginWithPCode. In that case the key strings stay null.
                    if (sCPUID == null || sCPUID.Length <= 0)
                    {
                        bGenSecProviderFound = false;
                    }
                }
                catch (System.Exception)
               {
                   bGenSecProviderFound = false;
               }

                DataSet ds = null;
                try
                {
                    //Borrow login access
                    String sPCName = Environment.MachineName.ToString();
                    // The machine name is sent so the service can compare it with where a license
                    // was borrowed.
                    ds = m_EnsuitePassportObj.BorrowLogin(userName, password, m_appName, m_ProductCode, sPCName, m_ProductBuild);

                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        string borrowReturnCode = ds.Tables[0].Rows[0]["ErrorCode"].ToString();

                        // Borrow codes -1 and -3 end the login with -1. Other codes, an empty
                        // result, or any exception in this block, including one from parsing
                        // BorrowEndDate, fall through to the normal login below.
                        if (borrowReturnCode == "-1" || borrowReturnCode == "-3")
                        {
                            m_IsValidUser = -1;
                            if (borrowReturnCode == "-3")
                            {
                                String sBorrowPCname = ds.Tables[0].Rows[0]["PCName"].ToString();
                                String sStopBorrowDate = ds.Tables[0].Rows[0]["BorrowEndDate"].ToString();
                                DateTime dtBorrowDateTime = Convert.ToDateTime(sStopBorrowDate);

                                sError = "'" + userName + "' borrowed license from '" + sBorrowPCname + "' computer. Borrowed license is valid upto '" + dtBorrowDateTime.ToString("MMM dd, yyyy") +
                                    "'.\nPlease submit borrowed license on the same computer to use this login in.";
                                if (sBorrowPCname == "" || sStopBorrowDate == "")
                                {
                                    sError = "'" + userName + "' borrowed license from other computer. Please submit borrowed license on the same computer to use this login.";
                                }
                                // Makes the failed page show only OK, because retrying from this
                                // computer cannot succeed until the borrowed license is returned.
                                bWorkOffflineFailed = true;
                            }
                            else if (borrowReturnCode == "-1")
                            {
                                String sErrorMessage = ds.Tables[0].Rows[0]["ErrorMessage"].ToString();
                                if (sErrorMessage.Length > 0)
                                {
                                    sError = sErrorMessage;
                                }
                                else
                                {
                                    sError = "Login name or password is incorrect";
                                }
                            }

                            SetLabelMessage(loginFailedLabel, sError);
                            return m_IsValidUser;
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                //Proceed to normal login...
                if (bGenSecProviderFound == true)
                {
                    // The CPUID path also passes the product version and a fixed flag of 1. The
                    // product-code path sends neither.
                    ds = m_EnsuitePassportObj.LoginWithCPUID(userName, password, m_appName, m_ProductCode, m_ProductVersion, sCPUID, 1);
                }
                else
                {
                    ds = m_EnsuitePassportObj.LoginWithPCode(userName, password, m_appName, m_ProductCode);
                }

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string ErrorCode = ds.Tables[0].Rows[0]["ErrorCode"].ToString();

                    DialogResult dlgResult = DialogResult.OK;
                    // Session id and maintenance end date are stored before the error code is
                    // checked, so even a failed reply overwrites them.
                    m_SessionID = ds.Tables[0].Rows[0]["SessionID"].ToString();
                    DRARINIXLicenseMechanism.m_MaintEndDate = ds.Tables[0].Rows[0]["Maintenance_Enddate"].ToString();


                    // -2 means the user is logged in elsewhere. The user is asked, through
                    // ShowErrorMessage on the UI thread, whether to take over that session.
                    if (ErrorCode == "-2")
                    {
                        dlgResult = DialogResult.None;
                        sError = "<br/><br/><br/><br/><br/>'" + userName + "' is already logged in a different computer or your last session was not closed properly. <br/><br/><br/><br/><br/><br/>Click <b>OK</b> to log off the session used in a different computer and log in this computer. Your unsaved data in another computer may be lost. <br/><br/>Click<b> Cancel</b> if you wish not to disturb the session in another computer.";
                        dlgResult = ShowErrorMessage(sError);

                        if (dlgResult == DialogResult.OK)
                        {
                            // OK forces a plain Login. Its code, session and maintenance date
                            // replace the first reply's values. The key strings later still come
                            // from the first reply in ds.
                            DataSet dsLogin = m_EnsuitePassportObj.Login(userName, password, m_appName);
                            if (dsLogin != null && dsLogin.Tables.Count > 0 && dsLogin.Tables[0].Rows.Count > 0)
                            {
                                ErrorCode = dsLogin.Tables[0].Rows[0]["ErrorCode"].ToString();
                                m_SessionID = dsLogin.Tables[0].Rows[0]["SessionID"].ToString();
                                DRARINIXLicenseMechanism.m_MaintEndDate = dsLogin.Tables[0].Rows[0]["Maintenance_Enddate"].ToString();
                            }
                        }
                        else
                        {
                            // Cancel has closed the wizard (ShowErrorMessage, on the UI thread); -1 is returned.
                            m_IsValidUser = -1;
                            return m_IsValidUser;
                        }
                    }

                    // The code here is the forced login's code when a takeover happened, or the
                    // first reply's code otherwise.
                    switch (ErrorCode)
                    {
                        case "0":
                            // Key strings and the saved last user are written only on the CPUID
                            // path. A product-code login succeeds with no key strings.
                            if (bGenSecProviderFound == true)
                            {
                                m_strArrayKeyStrings = new string[2];
                                m_strArrayKeyStrings[0] = ds.Tables[0].Rows[0]["string1"].ToString();
                                m_strArrayKeyStrings[1] = ds.Tables[0].Rows[0]["string2"].ToString();
                                //Save last login in registry.
                                LicenseSettings.m_LicSettings.lastlogin.LastUser = userName;
                            }

                            // Starting a separate thread only if the application not supporting multi login mode..
                            if (m_EnsuitePassportObj.IsAppSupportsMultipleLogin(m_ProductCode) == false)
                            {
                                // Session polling starts only for products that do not allow
                                // multiple logins.
                                InvokeSessionTimer();
                            }
                            m_IsValidUser = 0;
                            break;
                        // Still -2 after the takeover path, so the service's message is shown and
                        // the key strings are cleared.
                        case "-2":
                            // will be here only in cases of multiple login disabled applications
                            sError = ds.Tables[0].Rows[0]["ErrorMessage"].ToString(); 
                            m_strArrayKeyStrings = null;
                            m_IsValidUser = -1;
                            break;
                        default:
                            
                            string sErrorMessage = ds.Tables[0].Rows[0]["ErrorMessage"].ToString();
                            if (sErrorMessage.Length > 0)
                            {
                                sError = sErrorMessage;
                            }
                            else
                            {
                                sError = "Login name or password is incorrect";
                            }

                            m_IsValidUser = -1;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Defaults to -2, which Login shows as an internet failure. The 404 and SOAP
                // branches below lower it to -1.
                m_IsValidUser = -2;
                sError += "Unable to connect to the server" + "\n\r\n\r" + "Possible Reasons \n\r";

                if (ex.GetType() == typeof(System.Net.WebException))
                {
                    if (ex.Message.Contains("HTTP status 404: Not Found"))
                    {
                        // A 404 is treated as a server-side rejection, so Login shows internet as
                        // Ok.
                        m_IsValidUser = -1;
                        sError += "      - Server is down. Try again after sometime\n\r";
                    }
                    else
                    {
                        sError += "      - You are not connected to the Internet\n\r" +
                                  "      - Your Proxy information is wrong\n\r" +
                                  "      - Firewall protecton may be enabled\n\r";
                    }
                }
                else if (ex.GetType() == typeof(System.Web.Services.Protocols.SoapException))
                {
                    m_IsValidUser = -1;
                    sError += "      - Problem with the Server, Please try again after some time. If this problem continues contact technical " + "Support";
                }
                else
                {
                    sError += "      - You are not connected to the Internet.\n\r" +
                              "      - Firewall protection may be enabled\n\r";
                }
            }

            // On success sError is empty, so this blanks the failed-page label.
            SetLabelMessage(loginFailedLabel, sError);
            return m_IsValidUser;
        }

        /// <summary>
        /// Method to send e-mail to DRARINIX server with the provided information from the user.
        /// </summary>
        private void SendEmailToDRARINIX()
        {
            try
            {
                // Created once and reused across sends until Prev drops it.
                if (m_DRARINIXEmailPassportObj == null)
                {
                    m_DRARINIXEmailPassportObj = new DRARINIX_EmailWebReference.DRARINIX_Email();
                }

                // Runs after the client is created, so the proxy settings reach the new email
                // client as well.
                SetProxySettings();

                // Sends only the body from GetEmailBody. The third argument is passed as an empty
                // string.
                m_DRARINIXEmailPassportObj.drarinix_SendEmail_Plain(
                    m_ToAddress,
                    m_UserName,
                    "",
                    m_Subject,
                    GetEmailBody());
            }
            catch (System.Exception)
            {
                // The Email Successful page is already showing when this runs. On failure, this
                // opens the Error page with a return to the email preview.
                previousTabIndex = (int)CCEPASSPORT_TABINDEX.CCEPASSPORT_EMAIL;
                errorHeaderLabel.Text = "Email Failed";
                drarinixErrorMessage.Value = "Unable to send the email to the server" + "\n\r\n\r" + "Possible Reasons \n\r" +
                                             "      - You are not connected to the Internet\n\r" +
                                             "      - Your Proxy information is wrong\n\r" +
                                             "      - Firewall protecton may be enabled\n\r";
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_ERROR];
            }
        }
        /// <summary>
        /// Method to issue call to webserver to change the given password to new one for the login name
        /// </summary>
        /// <param name="oldPassword">old password</param>
        /// <param name="newPassword">new password</param>
        /// <param name="expiryPeriod">expiry date to be set</param>
        /// <returns></returns>
        private int ChangePassword(string oldPassword, string newPassword, int expiryPeriod)
        {
            // Starts at -2 so that any exception, including a missing or non-numeric first element
            // in the reply, reports as a network or other failure.
            int nRetCode = -2;      // Network or other problems...
            try
            {
                SetProxySettings();
                string[] nRet = m_EnsuitePassportObj.ChangePassword(m_SessionID, m_UserName, oldPassword, newPassword, expiryPeriod);
                // Only the first element of the returned array is read, as the result code.
                nRetCode = Convert.ToInt32(nRet[0]);
            }
            catch (System.Exception)
            {
                nRetCode = -2;
            }
            return nRetCode;
        }

        //This method is used to assign the proxy settings(if they exist in the client machine in General settings)
        private void SetProxySettings()
        {
            // Applies the proxy to whichever service clients exist at the moment, so a client
            // created later needs another call.
            if (m_EnsuitePassportObj != null)
            {
                ApplicationUtility.SetProxyInformation(m_EnsuitePassportObj);
            }

            if (m_DRARINIXEmailPassportObj != null)
            {
                ApplicationUtility.SetProxyInformation(m_DRARINIXEmailPassportObj);
            }
        }

        /// <summary>
        /// This member function returns the login result: user name, session id and key strings.
        /// </summary>
        /// <returns>This method returns if the user has been validated or not</returns>
        internal bool IsValidUser(ref Object[] resultArray)
        {
            // Saving the Return Array.
            resultArray[0] = m_UserName;
            // The caller must pass an array with at least four slots: user, session id and two key
            // strings. Slots 2 and 3 get empty strings when there are no key strings.
            resultArray[1] = m_SessionID;
            if (m_strArrayKeyStrings != null)
            {
                resultArray[2] = m_strArrayKeyStrings[0];
                resultArray[3] = m_strArrayKeyStrings[1];
            }
            else
            {
                resultArray[2] = "";
                resultArray[3] = "";
            }

            // Only 0 counts as valid. Both -1 and -2 return false.
            if (m_IsValidUser == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void passwordEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same Next logic, including the empty-field checks
            // on the Login page.
            if (e.KeyCode == Keys.Return)
            {
                drarinixButtonNext_Click(drarinixButtonNext, e);
            }
        }

        private void InternetSettingsLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Show the General settings UI with the Internet tab
            String[] tabArray = new String[1];
            // Opens the general settings UI on its Internet tab. Nothing happens if no application
            // interface was given.
            tabArray[0] = "Internet";

            if (m_appInterface != null)
            {
                (m_appInterface as ApplicationBase).ShowCustomSettingsUI("General Settings", tabArray, false);
            }
        }

        /// <summary>
        /// Opens the Forgot Password page. Its SelectedTabChanged case copies the login name into
        /// the email box.
        /// </summary>
        private void forgetPasswordLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // go to the forgot navigation..
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)CCEPASSPORT_TABINDEX.CCEPASSPORT_FORGOTPASSWORD];
        }

        private void thawtePanel_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address through the shell's default handler.
            System.Diagnostics.Process.Start("https://www.vendor.example/PLXG/thawte.html");

        }

    }
}
