/*
 * Shows one of three licence pages: licence information, a choice between the local (subscription)
 * and the server (session) mode, or borrowing and returning a session licence for offline work.
 * The constructor builds only the controls of the requested page, OnLoad then bounds the borrow
 * period, and the OK handler applies the choice for that same page. The static m_MaintEndDate is
 * shared state: it is shown on the information page and becomes the first entry of the offline
 * borrow record.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Licence mechanism dialog: licence information, switching between the local (subscription)
    /// and the server (session) licence, and working offline with a borrowed session licence.
    /// The page shown is chosen by the TabIndex given to the constructor.
    /// </summary>
    public class DRARINIXLicenseMechanism : Form
    {
        /// <summary>
        /// Selects the page; the same value picks the controls built in the constructor and the
        /// branch taken in the OK handler.
        /// </summary>
        public enum TabIndex
        {
            DRARINIX_LICENSEINFO,
            DRARINIX_SWITCHMODE,
            DRARINIX_WORKOFFLINE
        }

        /// <summary>
        /// Maintenance end date of the session licence, set by the login wizard from the passport
        /// service reply.
        /// </summary>
        public static string m_MaintEndDate = "";

        private ApplicationBase m_App;
        private TabIndex m_TabIndex;
        private Label m_MessageLabel;
        private RadioButton m_SubscriptionRadioButton;
        private RadioButton m_SessionRadioButton;
        private NumericUpDown m_BorrowDaysUpDown;
        private Button m_OkButton;
        private Button m_CancelButton;

        public DRARINIXLicenseMechanism(string appName, IAppInterface pMainApp, TabIndex tabIndex)
        {
            // pMainApp must be an ApplicationBase, because the as cast gives null otherwise and
            // every page calls m_App.
            m_App = pMainApp as ApplicationBase;
            m_TabIndex = tabIndex;

            this.Text = appName;
            GeneralUI.SetDialogStyle(this, 400, 200);

            m_MessageLabel = new Label();
            m_MessageLabel.Location = new Point(12, 12);
            m_MessageLabel.Size = new Size(376, 60);
            this.Controls.Add(m_MessageLabel);

            m_OkButton = new Button();
            m_OkButton.Text = "OK";
            m_OkButton.Location = new Point(232, 165);
            m_OkButton.Click += new EventHandler(m_OkButton_Click);
            this.Controls.Add(m_OkButton);

            m_CancelButton = new Button();
            m_CancelButton.Text = "Cancel";
            m_CancelButton.Location = new Point(313, 165);
            m_CancelButton.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_CancelButton);
            this.AcceptButton = m_OkButton;
            this.CancelButton = m_CancelButton;

            // Only the chosen page's controls are created, so the fields of the other pages stay
            // null; OnLoad and the OK handler test that null to know the page state.
            switch (tabIndex)
            {
                case TabIndex.DRARINIX_LICENSEINFO:
                    // The maintenance line is added only when m_MaintEndDate is not empty, and
                    // Cancel is hidden because OK just closes this page.
                    m_MessageLabel.Text = "Licence type: " + m_App.GetApplicationLicensing().ToString() +
                        (m_MaintEndDate != "" ? "\nMaintenance end date: " + m_MaintEndDate : "");
                    m_CancelButton.Hide();
                    break;
                case TabIndex.DRARINIX_SWITCHMODE:
                    m_MessageLabel.Text = "Select the licence mode of " + appName + ".";
                    m_SubscriptionRadioButton = new RadioButton();
                    m_SubscriptionRadioButton.Text = "Local licence (subscription)";
                    m_SubscriptionRadioButton.Location = new Point(24, 80);
                    m_SubscriptionRadioButton.Size = new Size(350, 24);
                    m_SessionRadioButton = new RadioButton();
                    m_SessionRadioButton.Text = "Server licence (session)";
                    m_SessionRadioButton.Location = new Point(24, 110);
                    m_SessionRadioButton.Size = new Size(350, 24);
                    // Any licensing value other than SUBSCRIPTION preselects the session option.
                    if (m_App.GetApplicationLicensing() == GeneralSettings.LicenseType.SUBSCRIPTION)
                        m_SubscriptionRadioButton.Checked = true;
                    else
                        m_SessionRadioButton.Checked = true;
                    this.Controls.Add(m_SubscriptionRadioButton);
                    this.Controls.Add(m_SessionRadioButton);
                    break;
                case TabIndex.DRARINIX_WORKOFFLINE:
                    // When already offline no up-down is created, and its null field later tells
                    // the OK handler to return the licence.
                    if (m_App.GetWorkOfflineStatus())
                    {
                        m_MessageLabel.Text = "You are working offline. Click OK to return the borrowed licence and work online.";
                    }
                    else
                    {
                        m_MessageLabel.Text = "Borrow the session licence to work offline. Number of days:";
                        m_BorrowDaysUpDown = new NumericUpDown();
                        m_BorrowDaysUpDown.Location = new Point(24, 80);
                        // The upper bound is set in OnLoad.
                        m_BorrowDaysUpDown.Minimum = 1;
                        this.Controls.Add(m_BorrowDaysUpDown);
                    }
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The maximum borrow period comes from the passport service, so it is read only when
            // the dialog is shown.
            if (m_BorrowDaysUpDown != null)
            {
                int maxDays = m_App.GetMaxBorrowingdays();
                // Math.Max keeps the range at least 1..1, so a reply of 0 or -5 still allows
                // exactly a one-day borrow.
                m_BorrowDaysUpDown.Maximum = Math.Max(1, maxDays);
            }
        }

        private void m_OkButton_Click(object sender, EventArgs e)
        {
            switch (m_TabIndex)
            {
                case TabIndex.DRARINIX_SWITCHMODE:
                    // Only stores the selection in the shared licence settings; this handler does
                    // no switching itself.
                    LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = m_SubscriptionRadioButton.Checked ?
                        (int)GeneralSettings.LicenseType.SUBSCRIPTION : (int)GeneralSettings.LicenseType.SESSION;
                    break;
                case TabIndex.DRARINIX_WORKOFFLINE:
                    // A null up-down means the dialog opened while offline, so the borrowed
                    // licence is returned, the offline status call is made with 1 and the menu
                    // text goes back to Work Offline.
                    if (m_BorrowDaysUpDown == null)
                    {
                        m_App.DeActivateBorrowedLicense();
                        m_App.GetWorkOfflineStatus(1);
                        m_App.ChangeWorkOfflineMenuItems("Work Offline");
                        break;
                    }
                    // A licence can be borrowed only from a session that is logged in.
                    if (DRARINIXLoginWizard.m_SessionID == "")
                    {
                        MessageBox.Show(this, "Log in to the server licence before working offline.", this.Text);
                        // Returning without setting DialogResult keeps the dialog open so the user
                        // can retry.
                        return;
                    }
                    int days = (int)m_BorrowDaysUpDown.Value;
                    if (!m_App.ActivateBorrowLicense(days))
                    {
                        MessageBox.Show(this, "The licence could not be borrowed.", this.Text);
                        return;
                    }
                    // The start date is the current time passed through ConvertLocalTimeToEST and
                    // parsed back into a DateTime.
                    DateTime startDate = Convert.ToDateTime(m_App.ConvertLocalTimeToEST(DateTime.Now));
                    // The record order is maintenance end date, converted start date, converted
                    // start date plus days, and local now plus days; for a 7-day borrow both end
                    // dates are 7 days after their starts.
                    ArrayList borrowInfo = new ArrayList();
                    borrowInfo.Add(m_MaintEndDate);
                    borrowInfo.Add(startDate.ToString());
                    borrowInfo.Add(startDate.AddDays(days).ToString());
                    borrowInfo.Add(DateTime.Now.AddDays(days).ToString());
                    m_App.WriteWorkOfflineInfoToXml(borrowInfo);
                    m_App.ChangeWorkOfflineMenuItems("Work Online");
                    break;
            }
            // Only the success paths reach this line, so an OK result tells the caller that the
            // page's action was applied.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
