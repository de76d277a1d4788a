/*
 * Drives the start-up path of ApplicationBase: the licence check, the registration dialogs and the
 * reading and saving of the profile in uicfg.xml. Private members are reached by reflection
 * through the Any flags and the Invoke helper. Modal windows that open during a call are answered
 * by AppFixture.AnswerNextWindow, chained by Answer so that each window gets its own action in
 * turn. Tests that touch uicfg.xml keep its bytes first and put them back in finally through
 * Restore, which also reloads the in-memory profile for the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// The start as Main runs it: ApplicationInfo, the licence check through the DRARINIXSafe stand-in (refused, so the
    /// shell creates no licensed document), and the first-run registration of ApplicationBase.UpdateProfile.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        /// <summary>
        /// Covers static and instance, public and private members, so one flag set serves every
        /// GetMethod and GetField call below.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private readonly AppFixture fixture;

        public StartTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_LicenceRefusedByStandIn_DocumentRefused()
        {
            // LicenseSettings.m_LicSettings is static and shared across tests, so the selected
            // type is kept and restored in finally.
            int stored = LicenseSettings.m_LicSettings.licensetype.LicTypeSelected;
            fixture.SetLicenceValid(false);
            try
            {
                fixture.App.InitLicSettings();
                Assert.False(fixture.App.CheckAppLicense_Status());
                // A static method, so it is invoked with a null target; its private field holds
                // the object the licence check goes through.
                object entry = typeof(ApplicationBase).GetMethod("GetLicenseEntryObject", Any).Invoke(null, null);
                object safe = entry.GetType().GetField("drarinixSafeUtilClassObj", Any).GetValue(entry);
                Assert.Equal("DRARINIXSafe.LicenseEntryClass", safe.GetType().FullName);
                // GetFullPath on both sides makes the comparison independent of how the start path
                // is written.
                Assert.Equal(Path.Combine(Path.GetFullPath(Application.StartupPath), "DRARINIXSafe.dll"), Path.GetFullPath(safe.GetType().Assembly.Location));

                // Switching to SUBSCRIPTION makes the next InitLicSettings open a window, so its
                // answer is registered before that call.
                LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = (int)GeneralSettings.LicenseType.SUBSCRIPTION;
                // Closed through its own Close button, which drops the wizard (the licence tests that follow make it anew).
                List<string> seen = AppFixture.AnswerNextWindow(f => ((Button)f.GetType().GetField("drarinixButtonFinish", Any).GetValue(f)).PerformClick());
                fixture.App.InitLicSettings();
                Assert.Contains("Express3D License", seen);
                Assert.False(fixture.App.CheckAppLicense_Status());

                // With the licence refused, CreateDocument returns null instead of a document.
                Assert.Null(fixture.App.CreateDocument(DOCUMENTTYPE.CAD3D, null));
            }
            finally
            {
                LicenseSettings.m_LicSettings.licensetype.LicTypeSelected = stored;
                fixture.SetLicenceValid(false);
            }
        }

        [Fact]
        public void Registration_SavesProfileToUicfg_ReadBackAtNextStart()
        {
            string uicfg = DRARINIXSettings.GetUICFGpath();
            // The exact bytes are kept so that finally can return the file to its prior state
            // whatever the test wrote.
            byte[] saved = File.ReadAllBytes(uicfg);
            try
            {
                List<string> seen = new List<string>();
                // Two windows in order: the licence page is accepted, then the profile page is
                // filled and confirmed.
                Answer(seen, AcceptLicence, f => FillProfile(f, "Ann Tester", "ann.tester@example.com", true));
                Assert.True((bool)Invoke("ShowRegistrationDialog", uicfg));
                Assert.Contains("I accept the terms of the license agreement", seen);
                Assert.Contains(seen, t => t.Contains("Express3D License Agreement"));
                Assert.Contains("Express3D - User Information", seen);

                Assert.Contains("<Email>ann.tester@example.com</Email>", File.ReadAllText(uicfg));
                // Clearing the in-memory values means the asserts below can only pass if
                // UpdateProfile reads them back from the file.
                DRARINIXSettings.ProfileSettings.userName = null;
                DRARINIXSettings.ProfileSettings.userEmail = null;
                // The next start finds a valid profile: no window, the profile is read from uicfg.xml.
                Assert.True((bool)Invoke("UpdateProfile"));
                Assert.Equal("Ann Tester", DRARINIXSettings.ProfileSettings.userName);
                Assert.Equal("ann.tester@example.com", DRARINIXSettings.ProfileSettings.userEmail);
            }
            finally
            {
                Restore(uicfg, saved);
            }
        }

        /// <summary>The code's own e-mail check: at the start (uicfg.xml) and on the profile page (OK stays off).</summary>
        [Theory]
        [InlineData("ann.tester.example.com")]
        [InlineData("ann@example")]
        public void Registration_EmailWithoutAtOrDot_IsRefused(string email)
        {
            // A unique name keeps this file apart from uicfg.xml; it holds only the Email node
            // that IsValidFile checks.
            string file = Path.Combine(fixture.ConfigHome, "uicfg-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<UICfgDetails><Profile_Settings><Email>" + email + "</Email></Profile_Settings></UICfgDetails>");
            Assert.False((bool)typeof(ApplicationBase).GetMethod("IsValidFile", Any).Invoke(null, new object[] { file }));
            File.Delete(file);

            // The wizard is shown modelessly so its controls are live and FillProfile can read
            // OK's state without clicking.
            using (DRARINIXRegistrationWizard wizard = new DRARINIXRegistrationWizard((int)DRARINIXRegistrationWizard.RegWizTab.DRARINIX_MASTER, "Express3D"))
            {
                wizard.Show();
                Assert.False(FillProfile(wizard, "Ann Tester", email, false));
                // The same wizard enables OK once the address is valid, so the refusal above comes
                // from the address alone.
                Assert.True(FillProfile(wizard, "Ann Tester", "ann.tester@example.com", false));
                wizard.Close();
            }
        }

        /// <summary>An invalid profile at the start shows the registration; cancelling either page makes UpdateProfile
        /// return false (ApplicationBase then exits the program) after its failure message.</summary>
        [Theory]
        [InlineData(false, "License Agreement Failure")]
        [InlineData(true, "Registration Failure")]
        public void Registration_Cancelled_UpdateProfileFails(bool acceptLicence, string message)
        {
            string uicfg = DRARINIXSettings.GetUICFGpath();
            byte[] saved = File.ReadAllBytes(uicfg);
            try
            {
                // Saving an invalid address makes UpdateProfile treat the profile as invalid and
                // open the registration.
                DRARINIXSettings.ProfileSettings.userEmail = "not-an-address";
                DRARINIXSettings.ProfileSettings.SaveSettings();
                List<string> seen = new List<string>();
                // Each Cancel answers one window; when the licence is refused there is no profile
                // page, only the failure message.
                if (acceptLicence)
                    Answer(seen, AcceptLicence, Cancel, Cancel);
                else
                    Answer(seen, Cancel, Cancel);
                Assert.False((bool)Invoke("UpdateProfile"));
                Assert.Contains(message, seen);
                // The invalid address is still on disk, so cancelling saved no profile.
                Assert.Contains("not-an-address", File.ReadAllText(uicfg));
            }
            finally
            {
                Restore(uicfg, saved);
            }
        }

        /// <summary>A profile file that is not XML, or one without an e-mail node, is replaced with the template and the
        /// registration is offered; the profile entered there is saved.</summary>
        [Theory]
        [InlineData("<UICfgDetails><Profile_Settings>")]
        [InlineData("<UICfgDetails><Profile_Settings/></UICfgDetails>")]
        public void Registration_UnreadableProfileFile_OffersRegistration(string content)
        {
            string uicfg = DRARINIXSettings.GetUICFGpath();
            byte[] saved = File.ReadAllBytes(uicfg);
            try
            {
                // Overwrites uicfg.xml with broken or e-mail-less content before UpdateProfile
                // reads it.
                File.WriteAllText(uicfg, content);
                List<string> seen = new List<string>();
                Answer(seen, AcceptLicence, f => FillProfile(f, "Ann Tester", "ann.tester@example.com", true));
                Assert.True((bool)Invoke("UpdateProfile"));
                Assert.Contains("Express3D - User Information", seen);
                Assert.Contains("<Email>ann.tester@example.com</Email>", File.ReadAllText(uicfg));
            }
            finally
            {
                Restore(uicfg, saved);
            }
        }

        private object Invoke(string method, params object[] args)
        {
            // Reflection wraps any exception of the called method in TargetInvocationException, so
            // a failure shows up in that form.
            return typeof(ApplicationBase).GetMethod(method, Any).Invoke(fixture.App, args);
        }

        private static void Restore(string uicfg, byte[] saved)
        {
            File.WriteAllBytes(uicfg, saved);
            // ReadSettings reloads the static ProfileSettings, so later tests see the restored
            // profile and not this test's values.
            DRARINIXSettings.ProfileSettings.ReadSettings();
        }

        /// <summary>Answers the windows that open one after another, each by its own answer.</summary>
        private static void Answer(List<string> seen, params Action<Form>[] answers)
        {
            // Ends the chain: with no answers left, no handler is registered.
            if (answers.Length == 0)
                return;
            AppFixture.AnswerNextWindow(f =>
            {
                // The rest of the queue, e.g. three answers leave two for the windows that follow.
                Action<Form>[] rest = new Action<Form>[answers.Length - 1];
                Array.Copy(answers, 1, rest, 0, rest.Length);
                Collect(f, seen);
                // The next handler is registered before this answer runs, since the answer's click
                // can open the next window at once.
                Answer(seen, rest);
                answers[0](f);
            });
        }

        /// <summary>
        /// Every control's Text is added, empty or hidden ones included, so the asserts can look
        /// for any caption.
        /// </summary>
        private static void Collect(Control control, List<string> seen)
        {
            seen.Add(control.Text);
            foreach (Control child in control.Controls)
                Collect(child, seen);
        }

        private static void AcceptLicence(Form f)
        {
            // Only the form's direct children are searched for the accept radio button.
            foreach (Control c in f.Controls)
                if (c is RadioButton && c.Text.StartsWith("I accept"))
                    ((RadioButton)c).Checked = true;
            Click(f, "OK");
        }

        private static void Cancel(Form f)
        {
            // Message windows with no Cancel button are dismissed through OK instead.
            if (!Click(f, "Cancel"))
                Click(f, "OK");
        }

        /// <summary>Types name and e-mail into the profile page; returns whether OK is then enabled (and clicks it if asked).</summary>
        private static bool FillProfile(Form f, string name, string email, bool clickOk)
        {
            List<TextBox> boxes = new List<TextBox>();
            foreach (Control c in f.Controls)
                if (c is TextBox)
                    boxes.Add((TextBox)c);
            // Text boxes are taken in Controls order: the first gets the name, the second the
            // e-mail; fewer than two throws.
            boxes[0].Text = name;
            boxes[1].Text = email;
            Button ok = Find(f, "OK");
            bool enabled = ok.Enabled;
            if (clickOk)
                ok.PerformClick();
            return enabled;
        }

        private static bool Click(Form f, string text)
        {
            // Returns false when no button has the text, which lets Cancel fall back to OK.
            Button b = Find(f, text);
            if (b == null)
                return false;
            b.PerformClick();
            return true;
        }

        /// <summary>
        /// Depth-first search for a Button whose text matches exactly, with no mnemonic ampersand
        /// removed; null if none.
        /// </summary>
        private static Button Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text)
                    return (Button)c;
                Button inner = Find(c, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
