using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.Express3D;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCaseOrderer("DRARINIX.Tests.ByNameOrderer", "DRARINIX.Tests")]
[assembly: TestCollectionOrderer("DRARINIX.Tests.ByNameOrderer", "DRARINIX.Tests")]
[assembly: DRARINIX.Tests.StopAnswers]

namespace DRARINIX.Tests
{
    /// <summary>
    /// Runs the tests in the order of their names: xunit's own order follows a hash that changes with the folder the
    /// tests are built in, and the App collection's tests share one main window.
    /// </summary>
    public sealed class ByNameOrderer : ITestCaseOrderer, ITestCollectionOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.TestClass.Class.Name, StringComparer.Ordinal)
                .ThenBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal).ThenBy(t => t.DisplayName, StringComparer.Ordinal);
        }

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// The product built once per test run as Main builds it (the shell's main form is one per process), with its
    /// settings under a temp folder and a registered profile, so that the first-run registration does not stop it.
    /// The licence stays refused until a test opens the gate by its own call.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "e3d-tests-" + Guid.NewGuid().ToString("N"));
        public readonly Express3DClass App;

        public AppFixture()
        {
            Directory.CreateDirectory(ConfigHome);
            // Mono's file dialog starts on the desktop and refuses a typed path with a message box while that folder
            // does not exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            GeneralUtility.APPDATAFOLDER = "DRARINIX\\Express3D";
            DRARINIXSettings.GetUICFGpath();
            DRARINIXSettings.ProfileSettings.ReadSettings();
            DRARINIXSettings.ProfileSettings.userName = "Test User";
            DRARINIXSettings.ProfileSettings.userEmail = "test.user@example.com";
            DRARINIXSettings.ProfileSettings.SaveSettings();
            App = new Express3DClass(new object[] { "", "", "", "", "", "", "", "xpress" });
            // Main's offer to the later starts (the single-instance proxy).
            typeof(Express3DForm).Assembly.GetType("DRARINIX.Express3D.Program").GetMethod("OfferToLaterStarts", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { App });
            Shell.Show();
            Application.DoEvents();
        }

        internal DocumentManagerForm Shell
        {
            get { return (DocumentManagerForm)typeof(ApplicationBase).GetField("m_pAppOwner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
        }

        public Express3DForm ProductForm
        {
            get { return (Express3DForm)App.GetApplicationUI(); }
        }

        /// <summary>The test's own call that sets the licence status; nothing in the program does this.</summary>
        public void SetLicenceValid(bool valid)
        {
            FieldInfo checkField = typeof(ApplicationBase).GetField("licenseCheckObj", BindingFlags.Static | BindingFlags.NonPublic);
            if (checkField.GetValue(null) == null)
                checkField.SetValue(null, new DRARINIXLicenseCheck(App, App));
            typeof(DRARINIXLicenseCheck).GetField("m_LicenseStatus", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(checkField.GetValue(null), valid ? DRARINIXLicenseCheck.LICENSE_STATUS.ValidKeys : DRARINIXLicenseCheck.LICENSE_STATUS.InvalidKeys);
        }

        /// <summary>
        /// Answers the next window that opens on top of the ones open now (a modal dialog blocks the test's thread, so a
        /// timer on the same thread answers it) and returns the texts it showed; call it right before the call that opens
        /// the window, and read the result after that call returns.
        /// </summary>
        public static System.Collections.Generic.List<string> AnswerNextWindow(Action<Form> answer)
        {
            System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<Form> before = new System.Collections.Generic.List<Form>();
            foreach (Form f in Application.OpenForms)
                before.Add(f);
            Timer timer = new Timer();
            answerTimers.Add(timer);
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!before.Contains(f) && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        CollectTexts(f, seen);
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
            return seen;
        }

        /// <summary>
        /// Answers Mono's own file dialog: the path goes in its file-name box (its one plain drop-down combo box; the
        /// other is the file-type list), then Open.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Control nameBox = FindControl(dialog, c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
            nameBox.Text = path;
            ((Button)FindControl(dialog, c => c is Button && c.Text.Replace("&", "") == "Open")).PerformClick();
        }

        /// <summary>The first control under the parent, at any depth, that matches.</summary>
        public static Control FindControl(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                Control found = match(child) ? child : FindControl(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Runs xdotool (X key and mouse events, as the user's keyboard and mouse make them), then lets the window handle them.</summary>
        public static void XdoTool(string args)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        private static readonly List<Timer> answerTimers = new List<Timer>();

        /// <summary>Stops the answers still waiting when a test ends, so that a window that never came answers nothing later.</summary>
        internal static void StopAnswers()
        {
            foreach (Timer timer in answerTimers)
                timer.Dispose();
            answerTimers.Clear();
        }

        private static void CollectTexts(Control control, System.Collections.Generic.List<string> seen)
        {
            if (!string.IsNullOrEmpty(control.Text))
                seen.Add(control.Text);
            foreach (Control child in control.Controls)
                CollectTexts(child, seen);
        }

        public void Dispose()
        {
            SetLicenceValid(false);
            // The shell stays open for the tests that run after this collection; its Dispose (which touches the X
            // connection) must not run from the finalizer at process exit, where it throws.
            GC.SuppressFinalize(Shell);
        }
    }

    public sealed class StopAnswersAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            AppFixture.StopAnswers();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
