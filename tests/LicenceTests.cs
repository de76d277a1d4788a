/*
 * Runs the shell's licence, session-login and account jobs through their own code and checks that
 * each ends refused. Tests set the licence type with WithLicenceType, click a toolbar tool or menu
 * item, and answer the windows that appear, in order, with Chain. Chain sets up one
 * AppFixture.AnswerNextWindow handler at a time and logs each window as type name and selected
 * tab, so the whole page sequence is checked by one assertion. Private controls are reached
 * through FieldOrNull, which also searches base types. Shared static state (LicTypeSelected,
 * m_SessionID, the licence flag, the passport URL setting) is restored in finally blocks so that
 * later tests in the "App" collection start from the same state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// Licence, session-login and account jobs of the shell (DRARINIX.DocumentManager) run through their own code against the stand-ins:
    /// the licence component (stubs/DRARINIXSafe) and the sign-in service (stubs/LocalServices on 127.0.0.1:8731), which
    /// refuse everything. No key, RegID or session that passes is made; the licence status is set only by the tests' own
    /// call (AppFixture.SetLicenceValid) where a job sits behind the gate.
    /// </summary>
    [Collection("App")]
    public class LicenceTests
    {
        /// <summary>
        /// Used with DeclaredOnly in FieldOrNull, so that each class in the hierarchy is searched
        /// separately for private fields.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private readonly AppFixture fixture;

        public LicenceTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        #region Subscription licence (licence wizard driven by the licence component)

        [Fact]
        public void Install_LicenceWizard_RegIdPageThenInvalidRegIdPage_StaysInvalid()
        {
            WithLicenceType(GeneralSettings.LicenseType.SUBSCRIPTION, delegate
            {
                List<string> pages = new List<string>();
                // Two answers: the first drives the licence wizard, the second closes the window
                // that opens afterwards.
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // RegID entry page: a RegID is typed and sent with Next; the component refuses it.
                        Field<Control>(f, "drarinixRegistrationIDEditBox").Text = "1234";
                        // Next submits the RegID; the tab shown after the refusal is logged right
                        // away.
                        Click(f, "drarinixButtonNext");
                        pages.Add("after Next: " + SelectedTab(f));
                        Click(f, "drarinixButtonFinish");
                    },
                    // The check over all licences that follows the refusal shows the RegID page again.
                    Close);

                // Goes through the shell's tool handler as the toolbar would.
                ToolClick("Install");

                // A zero means every answer was used, i.e. exactly as many windows opened as were
                // expected; a leftover answer means a window never appeared.
                Assert.Equal(0, left[0]);
                // Next logs each window when it opens, and the answer adds its own lines
                // afterwards: window 1 gives "DRARINIXLicenseWizard:0", the answer adds "after
                // Next: 3", and window 2 gives the last entry.
                Assert.Equal(new[] { "DRARINIXLicenseWizard:0", "after Next: 3", "DRARINIXLicenseWizard:0" }, pages.ToArray());
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        [Fact]
        public void Install_LicenceWizard_ExistingThenNewCustomer_ReachRefusalPage_ButtonsInsideWindow()
        {
            WithLicenceType(GeneralSettings.LicenseType.SUBSCRIPTION, delegate
            {
                List<string> pages = new List<string>();
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // drarinixButton2 is the existing-customer choice and drarinixButton1 the
                        // new-customer one; Prev returns to the first page between the two.
                        Click(f, "drarinixButton2");
                        pages.Add("after Existing: " + SelectedTab(f));
                        Click(f, "drarinixButtonPrev");
                        Click(f, "drarinixButton1");
                        pages.Add("after New: " + SelectedTab(f));
                        // The refusal page's row (Back, Close) lies inside the window.
                        foreach (string button in new[] { "drarinixButtonPrev", "drarinixButtonFinish" })
                            pages.Add(button + " inside: " + f.ClientRectangle.Contains(Field<Control>(f, button).Bounds));
                        Click(f, "drarinixButtonFinish");
                    },
                    Close);

                ToolClick("Install");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLicenseWizard:0", "after Existing: 3", "after New: 3",
                    "drarinixButtonPrev inside: True", "drarinixButtonFinish inside: True", "DRARINIXLicenseWizard:0" }, pages.ToArray());
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        [Fact]
        public void Info_LicenceWizard_ShowsRegIdPage_StaysInvalid()
        {
            WithLicenceType(GeneralSettings.LicenseType.SUBSCRIPTION, delegate
            {
                List<string> pages = new List<string>();
                // The licence information asked of the component, then the check over all licences: both find none.
                int[] left = Chain(pages, Close, Close);

                ToolClick("Info");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLicenseWizard:0", "DRARINIXLicenseWizard:0" }, pages.ToArray());
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        [Fact]
        public void MoveLicense_NothingToMove_FollowUpCheckShowsRegIdPage_StaysInvalid()
        {
            WithLicenceType(GeneralSettings.LicenseType.SUBSCRIPTION, delegate
            {
                List<string> pages = new List<string>();
                // The component has no licence to move (no page); the check over all licences that follows shows the RegID page.
                int[] left = Chain(pages, Close);

                ToolClick("Move License");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLicenseWizard:0" }, pages.ToArray());
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        #endregion

        #region Licence mode and work offline

        [Fact]
        public void SwitchMode_ToSubscription_StoredInLicenseSettings_ThenSubscriptionCheckRefuses()
        {
            // Starts in session mode so that the switch really changes the stored type.
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // Chooses subscription and confirms; the three windows that follow are
                        // closed in turn.
                        Field<RadioButton>(f, "m_SubscriptionRadioButton").Checked = true;
                        Click(f, "m_OkButton");
                    },
                    // The session logoff checks the local licence (RegID page); the licence is then enabled again in the new
                    // mode: the component's RegID page, then the check over all licences.
                    Close, Close, Close);

                ToolClick("Switch Mode");

                Assert.Equal(0, left[0]);
                // The mode window has no tab control, so it is logged with "-".
                Assert.Equal(new[] { "DRARINIXLicenseMechanism:-", "DRARINIXLicenseWizard:0", "DRARINIXLicenseWizard:0", "DRARINIXLicenseWizard:0" }, pages.ToArray());
                // The in-memory setting now holds the new type.
                Assert.Equal((int)GeneralSettings.LicenseType.SUBSCRIPTION, LicenseSettings.m_LicSettings.licensetype.LicTypeSelected);
                Assert.False(fixture.App.CheckAppLicense_Status());

                // The choice is written to the licence settings file as the shell saves its settings modules.
                LicenseSettings settings = null;
                // Finds the licence settings module among the shell's settings modules; if none
                // were found, settings would stay null and the next line would fail the test.
                foreach (object o in Field<System.Collections.ArrayList>(fixture.Shell, "m_SettingsUIInterfaces"))
                    if (o is LicenseSettings)
                        settings = (LicenseSettings)o;
                settings.SaveSettings();
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // The path of the settings XML is read from a private static field, so the file
                // written is the one the shell itself uses.
                doc.Load((string)typeof(LicenseSettings).GetField("m_LicsettingXmlFile", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                Assert.Equal(((int)GeneralSettings.LicenseType.SUBSCRIPTION).ToString(), doc.DocumentElement.SelectSingleNode("LicenseTypeSelected").InnerText);
                // WithLicenceType restores only the in-memory value, so the saved file is put back
                // to session mode here as well.
                LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.SESSION;
                settings.SaveSettings();
            });
        }

        [Fact]
        public void WorkOffline_NotLoggedIn_BorrowRefused_ThenLoginAsked_NoBorrowFile()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                // -1 cannot be a maximum the form reports, so if the form is never read the
                // assertion on maxDays fails.
                decimal maxDays = -1;
                // Log order: pages[0] is the mechanism window, pages[1] the message box as logged
                // by Next, pages[2] the text its answer adds, and pages[3] the login wizard.
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // The longest borrow comes from the session service, which allows none.
                        maxDays = Field<NumericUpDown>(f, "m_BorrowDaysUpDown").Maximum;
                        // OK asks for the borrow, which the service refuses; Cancel then leaves
                        // the window.
                        Click(f, "m_OkButton");
                        Click(f, "m_CancelButton");
                    },
                    delegate (Form f)
                    {
                        // Mono's message box draws its text itself; it keeps it in a field.
                        pages.Add(f.Text + "|" + (FieldOrNull(f, "msgbox_text") ?? string.Join("|", Texts(f).ToArray())));
                        f.Close();
                    },
                    // Still online without a licence: the shell asks for the session login.
                    Close);

                // Session mode offers the tool (the product allows borrowing).
                fixture.Shell.UpdateLicenseTypeMenus();
                Assert.True(fixture.Shell.m_toolbarsManager.Tools["Work Offline"].SharedProps.Visible);
                ToolClick("Work Offline");

                Assert.Equal(0, left[0]);
                Assert.Equal("DRARINIXLicenseMechanism:-", pages[0]);
                Assert.Contains("Log in to the server licence before working offline.", pages[2]);
                Assert.Equal("DRARINIXLoginWizard:0", pages[3]);
                Assert.Equal(1m, maxDays);
                // A refused borrow leaves neither an offline status nor a borrow file.
                Assert.False(fixture.App.GetWorkOfflineStatus());
                Assert.False(System.IO.File.Exists(fixture.App.GetWorkOfflineFilePath()));
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        #endregion

        #region Session login

        [Fact]
        public void Login_RefusedByService_ShowsLoginFailedPage_StaysInvalid()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                string failure = null, button = null;
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // Read before any click, while the first page is still shown.
                        button = Field<Control>(f, "drarinixButtonNext").Text;
                        Field<Control>(f, "loginEditBox").Text = "someone@example.com";
                        Field<Control>(f, "passwordEditBox").Text = "not-a-password";
                        Click(f, "drarinixButtonNext");
                        // Logged right after the click, while the worker thread has not answered
                        // yet.
                        pages.Add("after Login: " + SelectedTab(f));
                        // The login runs on a worker thread; the page changes when the service has answered.
                        WhenTab(f, 2, delegate
                        {
                            pages.Add("answered: " + SelectedTab(f));
                            failure = Field<Control>(f, "loginFailedLabel").Text;
                            Click(f, "drarinixButtonFinish");
                        });
                    });

                Click(fixture.Shell, "LoginToolStripMenuItem");

                Assert.Equal(0, left[0]);
                // The wizard moves from the login page to tab 1 while waiting and to tab 2 once
                // the service has answered.
                Assert.Equal(new[] { "DRARINIXLoginWizard:0", "after Login: 1", "answered: 2" }, pages.ToArray());
                // The first page's own button reads Login.
                Assert.Equal("Login", button);
                Assert.Equal("The sign-in service is not available.", failure);
                Assert.False(fixture.App.CheckAppLicense_Status());
                // No key and an empty session ID: the failed login leaves no session behind.
                Assert.Null(fixture.App.GetSessionLicObject().GetKeyString());
                Assert.Equal("", DRARINIXLoginWizard.m_SessionID);
            });
        }

        [Fact]
        public void Logoff_ResetsLicence_TrayLogoffDisabledWithoutSession()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                // Opens the gate first so that LogOff has a valid licence to reset.
                fixture.SetLicenceValid(true);

                fixture.App.LogOff();

                Assert.False(fixture.App.CheckAppLicense_Status());
                Assert.Null(fixture.App.GetSessionLicObject().GetKeyString());
                // The tray Log off item is off once there is no session.
                Assert.False(Field<ToolStripMenuItem>(fixture.Shell, "LogoffToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void ChangePassword_RefusedByService_ShowsNotUpdatedMessage()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                string status = null;
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        Field<Control>(f, "oldPasswordEditBox").Text = "Old1pass!";
                        Field<Control>(f, "newPasswordEditBox").Text = "New2pass!";
                        Field<Control>(f, "confirmNewPasswordEditBox").Text = "New2pass!";
                        Click(f, "drarinixButtonNext");
                        status = Field<Control>(f, "statusLabel").Text;
                        pages.Add("after Save: " + SelectedTab(f));
                        Click(f, "drarinixButtonFinish");
                    });

                // The session entry as the session check leaves it (the password change has no caller in the shell).
                DRARINIXSessionLicenseEntry entry = fixture.App.GetSessionLicObject();
                // Gives the entry the application object the session check would give it, so the
                // password change can run.
                entry.SetApplicationObject(fixture.App);
                // The call returns true even though the service refuses the change.
                Assert.True(entry.ModifySessionLicensePassword());

                Assert.Equal(0, left[0]);
                // The wizard opens on tab 6 and stays there after Save.
                Assert.Equal(new[] { "DRARINIXLoginWizard:6", "after Save: 6" }, pages.ToArray());
                Assert.Equal("New password could not be updated in database due to error in changing the password.", status);
            });
        }

        [Fact]
        public void ForgotPassword_RefusedByService_StaysOnPageWithServiceAnswer()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                string status = null;
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // Calls the link's handler directly with null sender and arguments, which
                        // skips the need to click a link label.
                        f.GetType().GetMethod("forgetPasswordLinkLabel_LinkClicked", Inst).Invoke(f, new object[] { null, null });
                        Field<Control>(f, "emailIDEditBox").Text = "someone@example.com";
                        Click(f, "drarinixButtonNext");
                        status = Field<Control>(f, "statusLabel").Text;
                        pages.Add("after Submit: " + SelectedTab(f));
                        // Close on the forgot-password page goes back to the login page, Close there ends the wizard.
                        Click(f, "drarinixButtonFinish");
                        pages.Add("after Close: " + SelectedTab(f));
                        // This second Finish, on the login page, ends the wizard.
                        Click(f, "drarinixButtonFinish");
                    });

                Click(fixture.Shell, "LoginToolStripMenuItem");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLoginWizard:0", "after Submit: 7", "after Close: 0" }, pages.ToArray());
                Assert.Equal("The sign-in service is not available.", status);
                Assert.False(fixture.App.CheckAppLicense_Status());
            });
        }

        [Fact]
        public void SupportEmail_FromLoginWizard_SentPageThenMailWritten_StaysInvalid()
        {
            // The mail is searched for in MAIL_DIR after the wizard has closed.
            string mailDir = Environment.GetEnvironmentVariable("MAIL_DIR");
            Assert.False(string.IsNullOrEmpty(mailDir), "MAIL_DIR names the mail folder of the local services");
            // One second earlier than now, so a mail whose write time is rounded down is still
            // counted.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // A unique text, so that only the mail from this run matches.
            string content = "Cannot log in " + Guid.NewGuid().ToString("N");
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        Click(f, "helpButton");
                        // The help button opens the troubleshooting page; the two Next clicks then
                        // submit the text and send it.
                        pages.Add("help: " + SelectedTab(f));
                        Field<Control>(f, "troubleshootRichTextBox").Text = content;
                        Click(f, "drarinixButtonNext");
                        pages.Add("content: " + SelectedTab(f));
                        Click(f, "drarinixButtonNext");
                        pages.Add("sent: " + SelectedTab(f));
                        Click(f, "drarinixButtonFinish");
                    });

                Click(fixture.Shell, "LoginToolStripMenuItem");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLoginWizard:0", "help: 3", "content: 4", "sent: 5" }, pages.ToArray());
                Assert.False(fixture.App.CheckAppLicense_Status());
            });

            string mail = null;
            // Scans every recent .eml for the unique text; if several matched, the last one read
            // would be kept.
            foreach (string file in System.IO.Directory.GetFiles(mailDir, "*.eml"))
            {
                if (System.IO.File.GetLastWriteTime(file) >= start && System.IO.File.ReadAllText(file).Contains(content))
                    mail = System.IO.File.ReadAllText(file);
            }
            Assert.NotNull(mail);
            Assert.Contains("Subject: Express3D Login Troubleshoot", mail);
            // The mail goes to the company support address the application reports.
            Assert.Contains("To: " + fixture.App.GetCompanySupportEmail(), mail);
        }

        /// <summary>With the e-mail service out of reach (nothing listens at its address), the wizard shows its error page,
        /// not the sent page.</summary>
        [Fact]
        public void SupportEmail_ServiceUnreachable_ErrorPageInsteadOfSent()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                List<string> pages = new List<string>();
                int[] left = Chain(pages,
                    delegate (Form f)
                    {
                        // Replaces the wizard's mail service proxy with one aimed at port 1 on
                        // loopback before anything is sent.
                        typeof(DRARINIXLoginWizard).GetField("m_DRARINIXEmailPassportObj", Inst).SetValue(f,
                            new DRARINIX.EnSuiteUIUtility.DRARINIXLabsEmailWebReference.DRARINIX_Email { Url = "http://127.0.0.1:1/Email.asmx" });
                        Click(f, "helpButton");
                        Field<Control>(f, "troubleshootRichTextBox").Text = "Cannot log in";
                        Click(f, "drarinixButtonNext");
                        Click(f, "drarinixButtonNext");
                        pages.Add("after send: " + SelectedTab(f) + " " + Field<Control>(f, "errorHeaderLabel").Text);
                        Click(f, "drarinixButtonFinish");
                    });

                Click(fixture.Shell, "LoginToolStripMenuItem");

                Assert.Equal(0, left[0]);
                // The wizard ends on tab 8 with the "Email Failed" header instead of the sent
                // page.
                Assert.Equal(new[] { "DRARINIXLoginWizard:0", "after send: 8 Email Failed" }, pages.ToArray());
            });
        }

        [Fact]
        public void SessionTimer_RefusedCheckCountsAFailure_NoSessionStopsTheTimer()
        {
            // Built directly, without showing it, so its session check can be invoked by
            // reflection.
            DRARINIXLoginWizard wizard = new DRARINIXLoginWizard(fixture.App);
            MethodInfo check = typeof(DRARINIXLoginWizard).GetMethod("IsSessionValidForProduct", Inst);
            FieldInfo timer = typeof(DRARINIXLoginWizard).GetField("ServiceTimer", Inst);
            try
            {
                // The check needs the product details that the login would set.
                wizard.SetProductInfo("Express3D", fixture.App.GetProductCode(), "1.0", fixture.App.GetApplicationBuildDate());
                // A timer that does not fire by itself; the test runs its callback.
                timer.SetValue(wizard, new System.Threading.Timer(delegate { }, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite));

                // A session ID the service does not know: the check is refused once, which is counted (the second in a
                // row would end the program).
                DRARINIXLoginWizard.m_SessionID = "unknown-session";
                // The check is called the way the timer would call it, with a null state.
                check.Invoke(wizard, new object[] { null });
                Assert.Equal(2, Field<int>(wizard, "CallBackFailureCount"));
                // A single refusal keeps the timer.
                Assert.NotNull(timer.GetValue(wizard));

                // Without a session the timer is stopped and dropped.
                DRARINIXLoginWizard.m_SessionID = "";
                check.Invoke(wizard, new object[] { null });
                Assert.Null(timer.GetValue(wizard));
            }
            finally
            {
                // Clears the static session ID even on failure, so other tests start without a
                // session.
                DRARINIXLoginWizard.m_SessionID = "";
                wizard.Dispose();
            }
        }

        [Fact]
        public void ManageUsers_BehindGate_LoginAskedNothingOpened_ThenOnePageOnly()
        {
            WithLicenceType(GeneralSettings.LicenseType.SESSION, delegate
            {
                // The pages opened by the tool are recognised by this URL in their Tag.
                string url = fixture.App.GetManageUsersUrl();
                List<string> pages = new List<string>();
                // Behind a closed gate the tool shows the login wizard, which is closed, and opens
                // no page.
                int[] left = Chain(pages, Close);

                ToolClick("Manage Users");

                Assert.Equal(0, left[0]);
                Assert.Equal(new[] { "DRARINIXLoginWizard:0" }, pages.ToArray());
                Assert.Equal(0, ManageUsersPages(url).Count);

                // Behind the gate (opened by the test's own call) the page opens once; a second click shows the same page.
                fixture.SetLicenceValid(true);
                ToolClick("Manage Users");
                // The second click must not open a second page.
                ToolClick("Manage Users");

                List<Form> open = ManageUsersPages(url);
                Assert.Equal(1, open.Count);
                Assert.Same(open[0], fixture.App.GetActiveDocument());
                // Logging off closes the page as well.
                fixture.Shell.SessionLicenseLogoff();
                Assert.Equal(0, ManageUsersPages(url).Count);
            });
        }

        /// <summary>
        /// Every open document whose Tag's string equals the URL.
        /// </summary>
        private List<Form> ManageUsersPages(string url)
        {
            List<Form> pages = new List<Form>();
            foreach (object doc in fixture.Shell.GetDocumentsList())
                if (((Form)doc).Tag != null && ((Form)doc).Tag.ToString() == url)
                    pages.Add((Form)doc);
            return pages;
        }

        #endregion

        #region Starter edition

        [Fact]
        public void Starter_ConnectionCheckedThenAuthorisationPageShown_StaysInvalid()
        {
            // The test expects this environment variable to be unset.
            Assert.Null(Environment.GetEnvironmentVariable("CCETESTAPPSTLIC"));
            DRARINIXLicenseCheck check = new DRARINIXLicenseCheck(fixture.App, fixture.App);
            List<string> pages = new List<string>();
            string title = null;
            int[] left = Chain(pages, delegate (Form f)
            {
                title = f.Text;
                f.Close();
            });

            // The starter branch of AuthenticateLicense: the connection check, then the authorisation page.
            Assert.Equal(0, check.CheckNetConnection(0));
            // Runs the private starter validation directly, which shows the authorisation window.
            typeof(DRARINIXLicenseCheck).GetMethod("ValidateStarterLicense", Inst).Invoke(check, null);

            Assert.Equal(0, left[0]);
            // The authorisation window has no tab control, so it is logged with "-".
            Assert.Equal(new[] { "DRARINIXAppsLab:-" }, pages.ToArray());
            // The title is compared exactly, including its double space.
            Assert.Equal("Express3D  Login", title);
            Assert.False(check.CheckLicenseStatus());
        }

        #endregion

        #region No server listening

        [Fact]
        public void NoSignInServer_StarterConnectionCheckFails_NoAuthorisationPage()
        {
            // Points the sign-in address at a loopback port where nothing listens.
            WithPassportUrl("http://127.0.0.1:" + ClosedPort() + "/EnsuitePassport.asmx", delegate
            {
                DRARINIXLicenseCheck check = new DRARINIXLicenseCheck(fixture.App, fixture.App);
                List<string> pages = new List<string>();
                List<string> texts = null;
                int[] left = Chain(pages, delegate (Form f)
                {
                    texts = Texts(f);
                    f.Close();
                });

                // The starter branch goes on to the authorisation page only when this answers 0.
                Assert.Equal(-1, check.CheckNetConnection(0));

                Assert.Equal(0, left[0]);
                // Exactly one window, and not the authorisation window: the connection message
                // instead.
                Assert.Single(pages);
                Assert.DoesNotContain("DRARINIXAppsLab", pages[0]);
                Assert.Contains(texts, t => t.Contains("Internet connection is not available"));
                Assert.False(check.CheckLicenseStatus());
            });
        }

        [Fact]
        public void WorkOffline_BorrowRefusedByService_IsNotActivated()
        {
            // The session service's answer decides: a refused borrow must not count as a borrowed licence.
            Assert.False(fixture.Shell.ActivateBorrow(3));
        }

        [Fact]
        public void NoSignInServer_BorrowFails_SessionCheckDropsLicence()
        {
            WithPassportUrl("http://127.0.0.1:" + ClosedPort() + "/EnsuitePassport.asmx", delegate
            {
                // Both borrow and return fail when the service cannot be reached.
                Assert.False(fixture.Shell.ActivateBorrow(3));
                Assert.False(fixture.Shell.DeActivateBorrow());

                DRARINIXLoginWizard wizard = new DRARINIXLoginWizard(fixture.App);
                try
                {
                    wizard.SetProductInfo("Express3D", fixture.App.GetProductCode(), "1.0", fixture.App.GetApplicationBuildDate());
                    // A timer that never fires, so only the direct call below runs the check.
                    typeof(DRARINIXLoginWizard).GetField("ServiceTimer", Inst).SetValue(wizard,
                        new System.Threading.Timer(delegate { }, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite));
                    // The gate is opened so that the check's effect on it can be seen.
                    fixture.SetLicenceValid(true);
                    DRARINIXLoginWizard.m_SessionID = "unknown-session";

                    typeof(DRARINIXLoginWizard).GetMethod("IsSessionValidForProduct", Inst).Invoke(wizard, new object[] { null });

                    // With the service unreachable, the check closes the licence gate.
                    Assert.False(fixture.App.CheckAppLicense_Status());
                }
                finally
                {
                    // Restores the session ID and the gate even if an assertion fails.
                    DRARINIXLoginWizard.m_SessionID = "";
                    fixture.SetLicenceValid(false);
                    wizard.Dispose();
                }
            });
        }

        #endregion

        #region Helpers

        /// <summary>Runs a job with the sign-in service's address (DocumentManager's setting) pointing elsewhere.</summary>
        private static void WithPassportUrl(string url, Action job)
        {
            // Settings.Default is the shared settings instance, so the change is seen by every
            // object that reads the address.
            DRARINIX.DocumentManager.Properties.Settings settings = DRARINIX.DocumentManager.Properties.Settings.Default;
            string saved = settings.DocumentManager_DRARINIX_EnSuitePassport_EnsuitePassport;
            settings["DocumentManager_DRARINIX_EnSuitePassport_EnsuitePassport"] = url;
            try
            {
                job();
            }
            finally
            {
                // Put back in finally, so a failing job cannot leave later tests pointing at a
                // closed port.
                settings["DocumentManager_DRARINIX_EnSuitePassport_EnsuitePassport"] = saved;
            }
        }

        /// <summary>
        /// Binding port 0 lets the system choose a free loopback port; stopping the listener leaves
        /// that port with nothing listening, and the number is returned.
        /// </summary>
        private static int ClosedPort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs a job with the licence type the shell reads (LicenseSettings), restored afterwards.</summary>
        private void WithLicenceType(GeneralSettings.LicenseType type, Action job)
        {
            // The current type is saved so that it can be restored whatever the job does.
            int saved = LicenseSettings.m_LicSettings.licensetype.LicTypeSelected;
            try
            {
                // The licence objects as the start makes them (RunApplication), in the product's default session mode.
                if (ApplicationBase.GetLicenseEntryObject() == null)
                    fixture.App.InitLicSettings();
                // The type is set after the licence objects exist, so their creation cannot
                // overwrite it.
                LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)type;
                job();
            }
            finally
            {
                LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = saved;
                // The gate is shut as well, since several jobs open it.
                fixture.SetLicenceValid(false);
            }
        }

        private void ToolClick(string key)
        {
            // Calls the shell's own handler directly with new click arguments; other handlers on
            // the manager's event do not run.
            UltraToolbarsManager manager = fixture.Shell.m_toolbarsManager;
            fixture.Shell.toolbarsManager_ToolClick(manager, new ToolClickEventArgs(manager.Tools[key], null));
        }

        /// <summary>
        /// Answers the windows that open one after the other, in order, each with its answer; each window is logged as
        /// "type:selected tab". Returns the number of answers not used yet (read it after the call that opens the windows).
        /// </summary>
        private static int[] Chain(List<string> log, params Action<Form>[] answers)
        {
            // A one-element array, so that every nested handler decrements the same count and the
            // caller reads it later through the returned reference.
            int[] left = { answers.Length };
            // Only the first handler is set up now; each one sets up the next when its window
            // opens.
            Next(log, answers, 0, left);
            return left;
        }

        private static void Next(List<string> log, Action<Form>[] answers, int i, int[] left)
        {
            AppFixture.AnswerNextWindow(delegate (Form f)
            {
                // Counts the window as answered before anything else, so the count is right even
                // if the answer throws.
                left[0]--;
                log.Add(f.GetType().Name + ":" + SelectedTab(f));
                // The next handler is set up before this answer runs, because the answer's clicks
                // may show the next window at once; e.g. with Chain(log, A, B), window 1 drops
                // left to 1, sets up B and then runs A.
                if (i + 1 < answers.Length)
                    Next(log, answers, i + 1, left);
                // Every answer is expected to close its window, since each window is modal.
                answers[i](f);
            });
        }

        private static void Close(Form f)
        {
            // The wizards' Finish button is their Close button.
            Click(f, "drarinixButtonFinish");
        }

        /// <summary>Calls the action once the wizard shows the tab (polled on the UI thread).</summary>
        private static void WhenTab(Form f, int tab, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so the action can touch the wizard's
            // controls.
            Timer timer = new Timer();
            timer.Interval = 100;
            DateTime until = DateTime.Now.AddSeconds(20);
            timer.Tick += delegate
            {
                // After 20 seconds the action runs anyway, so the wizard still closes and the test
                // fails on its assertions instead of hanging.
                if (SelectedTab(f) == tab.ToString() || DateTime.Now > until)
                {
                    // Stopped and disposed before the action, so that the action runs only once.
                    timer.Stop();
                    timer.Dispose();
                    action();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Unlike a joined string, each non-empty text stays a separate entry, collected
        /// depth-first.
        /// </summary>
        private static List<string> Texts(Control c)
        {
            List<string> texts = new List<string>();
            if (!string.IsNullOrEmpty(c.Text))
                texts.Add(c.Text);
            foreach (Control child in c.Controls)
                texts.AddRange(Texts(child));
            return texts;
        }

        private static string SelectedTab(Form f)
        {
            UltraTabControl tabs = FieldOrNull(f, "drarinixTabControl1") as UltraTabControl;
            // "-" when the form has no such tab control or no tab selected; otherwise the selected
            // tab's index as text.
            return tabs == null || tabs.SelectedTab == null ? "-" : tabs.SelectedTab.Index.ToString();
        }

        private static void Click(object owner, string field)
        {
            // Menu and toolbar items are clicked as ToolStripItems and anything else as a Button;
            // a missing field gives null, and the cast then fails.
            object c = FieldOrNull(owner, field);
            if (c is ToolStripItem)
                ((ToolStripItem)c).PerformClick();
            else
                ((Button)c).PerformClick();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)FieldOrNull(owner, name);
        }

        private static object FieldOrNull(object owner, string name)
        {
            // Walks from the runtime type up through its base types, one declaring type at a time,
            // so private fields of base classes are found; the most derived declaration wins and
            // null means no field by that name.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, Inst | BindingFlags.DeclaredOnly);
                if (fi != null)
                    return fi.GetValue(owner);
            }
            return null;
        }

        #endregion
    }
}
