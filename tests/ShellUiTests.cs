using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.DRARINIXControls;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// The shell as a person uses it: the ribbon's on-screen buttons reaching the shell's ToolClick handler, and the
    /// DRARINIXControls windows opened from the code that calls them.
    /// </summary>
    [Collection("App")]
    public class ShellUiTests
    {
        private readonly AppFixture fixture;

        public ShellUiTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Answers, in turn, each window that opens while the test runs (by a click on the button with the given text)
        /// and keeps the texts of each; Dispose stops it, so that a window that never came answers nothing later.
        /// </summary>
        private sealed class WindowAnswers : IDisposable
        {
            public readonly List<List<string>> Seen = new List<List<string>>();
            private readonly List<Form> known = new List<Form>();
            private readonly Timer timer = new Timer();

            public WindowAnswers(params string[] buttons)
            {
                foreach (Form f in Application.OpenForms)
                    known.Add(f);
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (known.Contains(f) || !f.Visible)
                            continue;
                        known.Add(f);
                        List<string> texts = new List<string>();
                        Collect(f, texts);
                        Seen.Add(texts);
                        string text = buttons[Math.Min(Seen.Count, buttons.Length) - 1];
                        Button button = FindButton(f, text);
                        if (button != null)
                            button.PerformClick();
                        else
                            f.Close();
                        return;
                    }
                };
                timer.Start();
            }

            private static void Collect(Control control, List<string> texts)
            {
                if (control.Visible && !string.IsNullOrEmpty(control.Text))
                    texts.Add(control.Text);
                foreach (Control child in control.Controls)
                    Collect(child, texts);
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(40);
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static Button FindButton(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                Button button = child as Button;
                if (button != null && button.Visible && button.Text.Replace("&", "") == text)
                    return button;
                Button inner = FindButton(child, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        private void ClickRibbon(string text)
        {
            Button button = FindButton(fixture.Shell, text);
            Assert.True(button != null, "no ribbon button " + text);
            button.PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Ribbon_WindowTabButtons_CloseTheStartPageTabAndOpenItAgain()
        {
            DocumentManagerForm shell = fixture.Shell;
            ClickRibbon("Window");
            ClickRibbon("Start Page");
            Assert.IsType<StartupDocumentBase>(shell.ActiveMdiChild);

            // "Close" closes the active tab of the tabbed MDI manager; "Start Page" creates the page again. (A page that
            // becomes active brings the Home tab forward.)
            ClickRibbon("Window");
            ClickRibbon("Close");
            Assert.DoesNotContain(shell.MdiChildren, f => f is StartupDocumentBase);
            ClickRibbon("Window");
            ClickRibbon("Start Page");
            Form start = shell.MdiChildren.Single(f => f is StartupDocumentBase);
            Assert.Same(start, shell.ActiveMdiChild);
            ClickRibbon("Home");
        }

        /// <summary>The start page and, after it, the product information page (behind the licence), made active from the ribbon.</summary>
        private Form OpenInfoAfterStartPage()
        {
            fixture.SetLicenceValid(true);
            ClickRibbon("Window");
            ClickRibbon("Start Page");
            ClickRibbon("Home");
            ClickRibbon("Product Information");
            Form info = fixture.Shell.ActiveMdiChild;
            Assert.IsNotType<StartupDocumentBase>(info);
            return info;
        }

        [Fact]
        public void Ribbon_WindowClose_ActivatesARemainingTab()
        {
            DocumentManagerForm shell = fixture.Shell;
            Form info = OpenInfoAfterStartPage();

            ClickRibbon("Window");
            ClickRibbon("Close");

            // The title names the tab now active, and Close acts on it.
            Form active = shell.ActiveMdiChild;
            Assert.NotSame(info, active);
            Assert.EndsWith("[" + active.Text + "]", shell.Text);
            ClickRibbon("Window");
            Assert.True(FindButton(shell, "Close").Enabled);
            fixture.SetLicenceValid(false);
        }

        [Theory]
        [InlineData("Yes", 2)]
        [InlineData("No", 1)]
        public void QuickViewQuestion_AnsweredThroughItsButtons_DecidesWhetherTheOpenGoesOnInNormalMode(string answer, int windows)
        {
            string dir = Path.Combine(Path.GetTempPath(), "w34-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string igs = Path.Combine(dir, "part.igs");
            File.WriteAllText(igs, "x");
            // The normal open is stopped by the missing viewer component: its record is taken away for this test.
            string viewers = Path.Combine(Application.StartupPath, "installertemp", "CADViewers");
            File.Move(viewers, viewers + ".away");
            fixture.SetLicenceValid(true);
            try
            {
                using (WindowAnswers answers = new WindowAnswers(answer, "OK"))
                {
                    // IGES has no quick view: the product asks whether to open it in normal mode.
                    fixture.ProductForm.OpenFile(igs, true, false);
                    Pump();
                    Assert.Contains("Quick view is not supported for this format,want to open in Normal mode?", answers.Seen[0]);
                    // Yes goes on to the normal open, which here reports the CAD viewer component missing; No stops.
                    Assert.Equal(windows, answers.Seen.Count);
                    if (windows == 2)
                        Assert.Contains("Components Missing", answers.Seen[1]);
                }
            }
            finally
            {
                File.Move(viewers + ".away", viewers);
                fixture.SetLicenceValid(false);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExplorerBar_FileChosenInIt_ReachesTheShellsOpenPath()
        {
            string dir = Path.Combine(Path.GetTempPath(), "w34-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a model");
            DocumentManagerForm shell = fixture.Shell;
            fixture.SetLicenceValid(true);
            try
            {
                // The shell's own pane set-up: the explorer's documentOpen goes to Document_OpenMultiFiles.
                typeof(DocumentManagerForm).GetMethod("ShowFileExplorer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell, null);
                DRARINIXExplorerBar explorer = Find<DRARINIXExplorerBar>(shell);
                TreeView tree = Find<TreeView>(explorer);
                ListView files = Find<ListView>(explorer);

                // Walk the folder tree down to the folder, as a person expanding nodes would.
                TreeNode node = tree.Nodes.Cast<TreeNode>().Where(n => dir.StartsWith((string)n.Tag)).OrderBy(n => ((string)n.Tag).Length).Last();
                while ((string)node.Tag != dir)
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => dir.StartsWith((string)n.Tag + Path.DirectorySeparatorChar) || (string)n.Tag == dir);
                }
                tree.SelectedNode = node;
                ListViewItem item = files.Items.Cast<ListViewItem>().Single(i => i.Text == "notes.txt");
                item.Selected = true;

                using (WindowAnswers answers = new WindowAnswers("OK"))
                {
                    files.ContextMenuStrip.Items[0].PerformClick();
                    Pump();
                    // Only a file that exists and was handed on reaches the unsupported-file report of the shell.
                    Assert.Single(answers.Seen);
                    Assert.Contains("Some/All of the files selected are not supported for this operation", answers.Seen[0]);
                }
            }
            finally
            {
                fixture.SetLicenceValid(false);
                Directory.Delete(dir, true);
            }
        }
    }
}
