/*
 * Tests the main window's own jobs: settings pages, tool search, the About window, help and
 * support pages, window position, the tray menu and the start page. Toolbar tools are run by
 * calling the window's click handler directly. Private fields and methods are reached through
 * reflection, and some typing and clicking goes through xdotool. Every test shares one main window
 * and static settings through the "App" fixture, so a test that changes the licence or a setting
 * puts it back. Answers for dialogs are queued with AnswerNextWindow before the step that opens
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>The shell's own jobs: settings, help pages, tool search, About, window position, tray.</summary>
    [Collection("App")]
    public class ShellJobTests
    {
        /// <summary>
        /// Includes NonPublic so Field and GetMethod can reach private members; it holds only
        /// instance members, so statics are not found.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly AppFixture fixture;

        public ShellJobTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Looks the tool up by key and calls the toolbar click handler as a user click would, with
        /// no toolbar interaction.
        /// </summary>
        private void Click(string key)
        {
            ToolBase tool = fixture.Shell.m_toolbarsManager.Tools[key];
            fixture.Shell.toolbarsManager_ToolClick(fixture.Shell.m_toolbarsManager, new ToolClickEventArgs(tool, null));
        }

        private T Field<T>(object owner, string name)
        {
            // A wrong field name gives a null reference from GetField, and a wrong type gives an
            // invalid cast.
            return (T)owner.GetType().GetField(name, Inst).GetValue(owner);
        }

        private static Control Find(Control parent, string name)
        {
            // Searches depth first and returns the first match in Controls order, checking a child
            // before its descendants; returns null if nothing matches. Dotted names are compared
            // as whole literal strings.
            foreach (Control child in parent.Controls)
            {
                if (child.Name == name)
                    return child;
                Control found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private List<string> DocumentTexts()
        {
            List<string> texts = new List<string>();
            foreach (object doc in fixture.Shell.GetDocumentsList())
                texts.Add(doc.GetType().Name + ":" + ((Form)doc).Tag);
            return texts;
        }

        [Fact]
        public void Settings_ChangedOnItsPageSavedReadBackThenRestored()
        {
            List<string> tabs = new List<string>();
            // The answer is registered before Click so it is in place when the Preferences window
            // opens.
            AppFixture.AnswerNextWindow(f =>
            {
                Preferences prefs = (Preferences)f;
                foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(prefs, "drarinixTabControl2").Tabs)
                    tabs.Add(tab.Key);
                ((CheckBox)Find(prefs, "m_LoadSettings.loadCADSettings.Solids")).Checked = false;
                ((Button)Find(prefs, "drarinixButtonNext")).PerformClick();
            });
            Click("Option");

            Assert.Equal(new[] { "Load", "CAD", "Batch", "Graphics", "Restore" }, tabs);
            // Solids is set to true in memory first, so a false after the read can only have come
            // from the saved file.
            LoadSettings.m_LoadSettings.loadCADSettings.Solids = true;
            LoadSettings.ReadLoadSettingXmlFile();
            Assert.False(LoadSettings.m_LoadSettings.loadCADSettings.Solids);

            // Restoring the Load page must bring Solids back to true, which also resets the shared
            // setting for later tests.
            fixture.Shell.RestoreOption("Load");
            Assert.True(LoadSettings.m_LoadSettings.loadCADSettings.Solids);
        }

        [Fact]
        public void Settings_NotANumberConfirmed_RefusedWithMessageNamingTheField_ProgramStays()
        {
            // The current value is kept to show that the refused input is never stored.
            int saved = CADSettings.m_CADSettings.units.decimalPoint;
            List<string> message = null;
            bool stayedOpen = false;
            AppFixture.AnswerNextWindow(f =>
            {
                Find(f, "m_CADSettings.units.decimalPoint").Text = "abc";
                // This nested answer is registered before Next so it catches the message the
                // refused value raises; it returns the texts that window showed.
                message = AppFixture.AnswerNextWindow(m => m.Close());
                ((Button)Field<Control>(f, "drarinixButtonNext")).PerformClick();
                // Read after the refused Next: the dialog must still be open before Finish closes
                // it.
                stayedOpen = f.Visible;
                ((Button)Field<Control>(f, "drarinixButtonFinish")).PerformClick();
            });
            Click("Option");

            Assert.Contains(message, t => t.Contains("\"abc\" is not a valid value for m_CADSettings.units.decimalPoint"));
            Assert.True(stayedOpen);
            Assert.Equal(saved, CADSettings.m_CADSettings.units.decimalPoint);
            Assert.True(fixture.Shell.Visible);
        }

        [Fact]
        public void Settings_CorruptFileIsRebuiltFromItsResource()
        {
            // Selects the Load entry of the application settings; it is what the LoadSettings
            // constructor receives.
            XmlNode node = ((ApplicationBase)fixture.App).GetApplicationSettingsDoc().SelectSingleNode("/ApplicationSettings/Settings[Name='Load']");
            string file = GeneralUtility.GetApplicationDataPath(fixture.App.GetApplicationName(), "LoadSettings.xml");
            // Truncated XML, so reading the file cannot parse it.
            File.WriteAllText(file, "<LoadSettings><Solids>No</Sol");

            new LoadSettings(fixture.App.GetApplicationName(), fixture.App.GetApplicationCategory(), node).ReadSettings();

            // The file is parsed again to show it now holds the rebuilt content, with Solids set
            // to Yes.
            Assert.Equal("Yes", new XmlDocument { InnerXml = File.ReadAllText(file) }.DocumentElement.SelectSingleNode("Solids").InnerText);
            Assert.True(LoadSettings.m_LoadSettings.loadCADSettings.Solids);
        }

        /// <summary>Types the text into the search box as the keyboard does (X key events through xdotool).</summary>
        private UltraComboEditor TypeInSearchBox(string text)
        {
            UltraComboEditor combo = Field<UltraComboEditor>(fixture.Shell, "HowDoIComboBox");
            Assert.True(combo.Visible);
            combo.Focus();
            // Lets the focus change take effect before any keys are sent.
            Application.DoEvents();
            // The pointer rests on the box: without a window manager, X gives the keys to the window under the pointer.
            System.Drawing.Point box = combo.PointToScreen(new System.Drawing.Point(combo.Width / 3, combo.Height / 2));
            // Waits 30 ms between keys so each key event is handled in turn.
            AppFixture.XdoTool("mousemove " + box.X + " " + box.Y + " type --delay 30 " + text);
            return combo;
        }

        [Fact]
        public void ToolSearch_TypedKeywordStaysAndListsTheTool_ChoosingItRunsIt()
        {
            fixture.SetLicenceValid(true);
            UltraComboEditor combo = TypeInSearchBox("export");
            Assert.Equal("export", combo.Text);
            // Exactly one item must match the keyword.
            Assert.Equal(new[] { "Export CAD files to another format" }, combo.Items.Cast<object>().Select(i => i.ToString()));

            // A click on the item in the drop-down list: Export runs and asks for the CAD Translators it needs.
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            // Points just under the box at the first list item. For example, with Height 20 and
            // ItemHeight 16, y is 20 + 8 + 2 = 30 from the box's top.
            System.Drawing.Point item = combo.PointToScreen(new System.Drawing.Point(combo.Width / 3, combo.Height + combo.ItemHeight / 2 + 2));
            AppFixture.XdoTool("mousemove " + item.X + " " + item.Y + " click 1");
            fixture.SetLicenceValid(false);
            Assert.Contains(seen, t => t.Contains("CAD Translators"));
            // Once the tool has run, the box's text and selection are cleared.
            Assert.Equal(string.Empty, combo.Text);
            Assert.Null(combo.SelectedItem);
        }

        [Fact]
        public void ToolSearch_UnknownToolNameFindsNothing()
        {
            UltraComboEditor combo = TypeInSearchBox("zzqx");
            Assert.Equal("zzqx", combo.Text);
            Assert.Empty(combo.Items);
            // Empties the shared box so later tests start from a blank search.
            combo.Text = string.Empty;
        }
            [Fact]
        public void About_ShowsTheProductData()
        {
            // Registered before the click; seen collects the texts the About window shows.
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            Click("About");
            Assert.Contains("About Express3D", seen);
            Assert.Contains("Express3D  2026", seen);
            Assert.Contains("Build  20260101", seen);
            Assert.Contains("DRARINIX", seen);
        }

        [Fact]
        public void HelpAndSupport_OpenTheirWebDocumentsWithTheProductUrls()
        {
            Click("Documentation");
            Click("Support Request");
            List<string> urls = new List<string>();
            // Only web documents have a SourceURL; other open documents are skipped.
            foreach (object doc in fixture.Shell.GetDocumentsList())
                if (doc is IWebDocument)
                    urls.Add((doc as IWebDocument).SourceURL);
            Assert.Contains("http://127.0.0.1:8731/help/index.html", urls);
            // The support URL must carry a query string that includes the user's name.
            Assert.Contains(urls, u => u.StartsWith("http://127.0.0.1:8731/support/index.html?") && u.Contains("Test User"));
            // The pages the local service sends (the help page names the request it was given).
            Assert.Contains(PageTexts(), t => t.StartsWith("Help\r\nThis is the local help page.") && t.EndsWith("Requested: /help/index.html"));
            Assert.Contains(PageTexts(), t => t.StartsWith("Support\r\nThis is the local support page."));
        }

        /// <summary>The texts the open web documents show, once their pages have come.</summary>
        private List<string> PageTexts()
        {
            List<string> texts = new List<string>();
            foreach (object doc in fixture.Shell.GetDocumentsList())
            {
                // Takes the web document's first multiline TextBox; First throws if there is none.
                // Other documents get null and are skipped.
                TextBox page = doc is IWebDocument ? ((Control)doc).Controls.OfType<TextBox>().First(t => t.Multiline) : null;
                // Pumps events for at most 100 × 50 ms = 5 s until the page text arrives.
                for (int i = 0; page != null && i < 100 && page.Text.Length == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // A page that is still empty after the wait is added as an empty string.
                if (page != null)
                    texts.Add(page.Text);
            }
            return texts;
        }

        [Fact]
        public void ManageUsers_OpensItsPageOnceTheLicenceIsValid()
        {
            // Every step after this sits in try/finally, so the licence goes back to invalid even
            // when an assert fails.
            fixture.SetLicenceValid(true);
            try
            {
                Click("Manage Users");
                Assert.Contains(DocumentTexts(), t => t.Contains("manageusers"));
                Assert.Contains(PageTexts(), t => t.Contains("The sign-in and licence service is not available on this computer."));
            }
            finally
            {
                fixture.SetLicenceValid(false);
            }
        }

        [Fact]
        public void WindowPosition_SavedAndLoadedAgainAtTheNextStart()
        {
            DocumentManagerForm shell = fixture.Shell;
            // The window must be Normal, or SetBounds would not set the bounds being saved.
            shell.WindowState = FormWindowState.Normal;
            shell.SetBounds(40, 30, 900, 700);
            shell.SavePosition();
            // Moves the window elsewhere so only LoadPosition can bring back the saved bounds.
            shell.SetBounds(0, 0, 800, 600);

            // LoadPosition is private and takes no arguments, so it is called through reflection.
            typeof(DocumentManagerForm).GetMethod("LoadPosition", Inst).Invoke(shell, null);
            Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 700), shell.Bounds);
        }

        /// <summary>
        /// Without a window manager (Xvfb) Mono does not apply Minimized/Maximized, so the state changes themselves are
        /// not seen here; the tray's menu and its state rule for the normal window are.
        /// </summary>
        [Fact]
        public void Tray_MenuHasTheWindowCommandsAndDisablesRestoreForTheNormalWindow()
        {
            DocumentManagerForm shell = fixture.Shell;
            ContextMenuStrip menu = Field<ContextMenuStrip>(shell, "contextMenuStrip1");
            // The tray icon must use this same menu instance.
            Assert.Same(menu, Field<NotifyIcon>(shell, "notifyIcon1").ContextMenuStrip);
            Assert.Equal(new[] { "Restore", "Minimize", "Maximize" }, menu.Items.Cast<ToolStripItem>().Take(3).Select(i => i.Text));
            // The exit item must be the last entry in the menu.
            Assert.Same(Field<ToolStripMenuItem>(shell, "exitEnSuiteToolStripMenuItem"), menu.Items[menu.Items.Count - 1]);

            // Puts the window in the normal state that the Opening handler checks.
            shell.RestoreApplication();
            // Calls the Opening handler directly with a new CancelEventArgs, as the menu does when
            // it opens.
            typeof(DocumentManagerForm).GetMethod("contextMenuStrip1_Opening", Inst).Invoke(shell, new object[] { menu, new System.ComponentModel.CancelEventArgs() });
            // For a normal window, Restore is disabled while Minimize and Maximize stay enabled.
            Assert.Equal(new[] { false, true, true }, menu.Items.Cast<ToolStripItem>().Take(3).Select(i => i.Enabled));
        }

        [Fact]
        public void StartPage_ListsTheRecentFiles()
        {
            // The "N" Guid format gives 32 hex digits with no hyphens, so each run gets a new file
            // name.
            string file = Path.Combine(Path.GetTempPath(), "w11-recent-" + Guid.NewGuid().ToString("N") + ".stp");
            // Writes the file so the recent list gets a path that exists.
            File.WriteAllText(file, "ISO-10303-21;");
            GeneralSettings.RecentFileList.UpdateFileList(file, UPDATEFILELIST.INSERT, null);
            Click("Start Page");
            StartupDocumentBase start = null;
            foreach (object doc in fixture.Shell.GetDocumentsList())
                if (doc is StartupDocumentBase)
                    start = (StartupDocumentBase)doc;
            Infragistics.Win.UltraWinListView.UltraListView list = Field<Infragistics.Win.UltraWinListView.UltraListView>(start, "drarinixRecentFilesListView");
            // Items are keyed by the full file path.
            Assert.Contains(list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>(), i => i.Key == file);
        }
    }
}
