/*
 * Shows a login dialog that loads an application's authorization page in an embedded browser and
 * watches for a redirect to a response page. When that page is reached, the user details and
 * remaining-file count from its query string are stored in GeneralUtility. The caller's callback
 * is then told the keys are valid, and the active form is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using System.Web;

namespace DRARINIX.DocumentManager
{
    public delegate void UpdateDRARINIXLabsProductStatus(DRARINIXLicenseCheck.LICENSE_STATUS Value);

    public partial class DRARINIXAppsLab : Form
    {
        #region Feilds
        IAppInterface m_MainApp;
        String AppName;
        String AppBuilNo;
        String AppVersion;
        String AppAuthoUrl;
        UpdateDRARINIXLabsProductStatus AppsLicUpdate;
        #endregion

        #region Constructor

        public DRARINIXAppsLab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AppInfo, when not empty, must hold at least four strings in this order: name, build
        /// number, version and authorization URL. An empty list leaves all four null, so no page is
        /// loaded and the title is not changed.
        /// </summary>
        public DRARINIXAppsLab(IAppInterface mainApp, UpdateDRARINIXLabsProductStatus Value, System.Collections.ArrayList AppInfo)
        {
            InitializeComponent();
            m_MainApp = mainApp;
            AppsLicUpdate = Value;

            if (AppInfo.Count > 0)
            {
                AppName = (string)AppInfo[0];
                AppBuilNo = (string)AppInfo[1];
                AppVersion = (string)AppInfo[2];
                AppAuthoUrl = (string)AppInfo[3];
            }

            String strAppIconPath = m_MainApp.GetApplicationIcon();
            if ((strAppIconPath.Length > 0) && (System.IO.File.Exists((strAppIconPath))))
                {
                    System.Drawing.Icon appIcon = new System.Drawing.Icon(strAppIconPath);
                    this.Icon = appIcon;
                }

            if (!String.IsNullOrEmpty(AppName))
            {
                this.Text = AppName + "  Login";
            }
        }
        #endregion

        #region Event handlers

        private void DRARINIXAppsLab_Load(object sender, EventArgs e)
        {

            // A missing URL or about:blank leaves the browser blank, and a URL that fails to parse
            // is ignored in the same way.
            if (String.IsNullOrEmpty(this.AppAuthoUrl))
            {
                return;
            }

            if (this.AppAuthoUrl.Equals(@"about:blank"))
            {
                return;
            }
            
            try
            {
                this.webBrowser1.Navigate(new Uri(AppAuthoUrl));
            }
            catch (UriFormatException)
            {
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

            String strResponsePath = @"DRARINIXResponse.aspx";

            // The response page name is matched case-insensitively anywhere in the URL, so
            // ".../drarinixresponse.aspx?EmailID=..." matches.
            if (e.Url.ToString().ToLower().Contains(strResponsePath.ToLower()))
            {

                String strQuery = e.Url.Query;

                if (!String.IsNullOrEmpty(strQuery))
                {
                    GeneralUtility.LabsUSerEmail = HttpUtility.ParseQueryString(strQuery).Get("EmailID");
                    GeneralUtility.LabsUserFName = HttpUtility.ParseQueryString(strQuery).Get("FirstName");
                    GeneralUtility.LabsUserLName = HttpUtility.ParseQueryString(strQuery).Get("LastName");
                    // A missing numRemainingFiles key gives null, which Convert.ToInt32 turns into
                    // 0; missing name or email keys are stored as null.
                    GeneralUtility.SetNumofFilesLeft(Convert.ToInt32( HttpUtility.ParseQueryString(strQuery).Get("numRemainingFiles")));
                }

                // The status is reported as valid even when the query string is empty.
                this.AppsLicUpdate(DRARINIXLicenseCheck.LICENSE_STATUS.ValidKeys);
                Form.ActiveForm.Close();
            }
        }

        #endregion
    }

}
