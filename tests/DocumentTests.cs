using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// The document jobs of the shell (open, recent list, drop, command line, zip, save, save as, print, properties,
    /// full screen, close, tab groups) on small files the tests make, through the tools as a click runs them.
    /// </summary>
    [Collection("App")]
    public class DocumentTests : IDisposable
    {
        private readonly AppFixture fixture;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "e3d-doc-" + Guid.NewGuid().ToString("N"));
        // The installed-state record of the "CAD Viewers" component that the build ships, where the installer leaves it:
        // <program folder>\installertemp\<name without spaces>.
        private readonly string viewersRecord = Path.Combine(Path.Combine(Application.StartupPath, "installertemp"), "CADViewers");

        public DocumentTests(AppFixture fixture)
        {
            this.fixture = fixture;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            CloseAll();
            fixture.SetLicenceValid(false);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private ApplicationBase App
        {
            get { return fixture.App; }
        }

        private string MakeStl(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "solid part\n facet normal 0 0 1\n  outer loop\n   vertex 0 0 0\n   vertex 1 0 0\n   vertex 0 1 0\n  endloop\n endfacet\nendsolid part\n");
            return path;
        }

        /// <summary>A click on a tool as the ribbon makes it: both handlers bound to the manager run.</summary>
        private void Click(string key, ListToolItem item = null)
        {
            UltraToolbarsManager manager = App.ApplicationMenu;
            Assert.True(manager.Tools.Exists(key), "tool " + key);
            typeof(UltraToolbarsManager).GetMethod("PerformToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(manager, new object[] { manager.Tools[key], item });
            Application.DoEvents();
        }

        private List<IFormatDocument> OpenDocuments()
        {
            List<IFormatDocument> docs = new List<IFormatDocument>();
            foreach (IDocument doc in App.GetDocumentsList())
                if (doc is IFormatDocument)
                    docs.Add((IFormatDocument)doc);
            return docs;
        }

        private IFormatDocument DocumentOf(string path)
        {
            foreach (IFormatDocument doc in OpenDocuments())
                if (doc.SourceFileName == path)
                    return doc;
            return null;
        }

        private void CloseAll()
        {
            foreach (IFormatDocument doc in OpenDocuments())
                ((Form)doc).Close();
            Application.DoEvents();
        }

        /// <summary>Types the path into the file dialog's name box and presses its OK button.</summary>
        private static void AnswerFileDialog(Form dialog, string path)
        {
            List<TextBox> boxes = new List<TextBox>();
            foreach (Control c in dialog.Controls)
                if (c is TextBox)
                    boxes.Add((TextBox)c);
            boxes[1].Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static Control Find(Control window, Type type)
        {
            foreach (Control c in All(window))
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        private static IEnumerable<Control> All(Control window)
        {
            foreach (Control c in window.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        /// <summary>Presses the first button with this text in the window (or any of its controls).</summary>
        private static bool PressButton(Control window, string text)
        {
            foreach (Control c in window.Controls)
            {
                Button b = c as Button;
                if (b != null && b.Visible && b.Text.Replace("&", "") == text)
                {
                    b.PerformClick();
                    return true;
                }
                if (PressButton(c, text))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Answers the windows that open next, one after the other, in this order, and returns the texts each showed
        /// (through AppFixture.AnswerNextWindow; the answers left over are dropped when the test ends).
        /// </summary>
        private static List<List<string>> AnswerWindows(params Action<Form>[] answers)
        {
            List<List<string>> seen = new List<List<string>>();
            Chain(answers, 0, seen);
            return seen;
        }

        private static void Chain(Action<Form>[] answers, int index, List<List<string>> seen)
        {
            if (index >= answers.Length)
                return;
            seen.Add(AppFixture.AnswerNextWindow(delegate (Form f)
            {
                Chain(answers, index + 1, seen);
                answers[index](f);
            }));
        }

        [Fact]
        public void Open_ToolWithDialog_OpensTheFileAsATab()
        {
            string stl = MakeStl("cube.stl");
            fixture.SetLicenceValid(true);
            List<List<string>> seen = AnswerWindows(f => AnswerFileDialog(f, stl));
            Click("Open");
            Assert.Contains("Open", seen[0]);
            IFormatDocument doc = DocumentOf(stl);
            Assert.NotNull(doc);
            Assert.Same(doc, App.GetActiveDocument());
            // Each tab shows its file's name; the title names the active one.
            IFormatDocument other = OpenThroughTool(MakeStl("wedge.stl"));
            Assert.Equal("cube.stl", Tabs.TabFromForm((Form)doc).Text);
            Assert.Equal("wedge.stl", Tabs.TabFromForm((Form)other).Text);
            Assert.EndsWith("[wedge.stl]", Shell.Text);
        }

        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager Tabs
        {
            get { return (Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager)Field(Shell, "ultraTabbedMdiManager1"); }
        }

        private DocumentManagerForm Shell
        {
            get { return fixture.Shell; }
        }

        private void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            Application.DoEvents();
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private IFormatDocument OpenThroughTool(string path)
        {
            AnswerWindows(f => AnswerFileDialog(f, path));
            Click("Open");
            return DocumentOf(path);
        }

        [Fact]
        public void Open_GateClosed_IsRefused()
        {
            string stl = MakeStl("refused.stl");
            fixture.SetLicenceValid(false);
            List<List<string>> seen = AnswerWindows(f => f.Close());
            Click("Open");
            Assert.Null(DocumentOf(stl));
            Assert.DoesNotContain("Open", seen.Count > 0 ? seen[0] : new List<string>());
        }

        [Fact]
        public void Open_CancelledDialog_OpensNothing()
        {
            fixture.SetLicenceValid(true);
            int before = OpenDocuments().Count;
            AnswerWindows(f => ((Button)f.CancelButton).PerformClick());
            Click("Open");
            Assert.Equal(before, OpenDocuments().Count);
        }

        [Fact]
        public void Open_UnknownExtension_IsReportedUnsupported()
        {
            string odd = Path.Combine(folder, "notes.qqq");
            File.WriteAllText(odd, "not a model");
            fixture.SetLicenceValid(true);
            List<List<string>> seen = AnswerWindows(f => AnswerFileDialog(f, odd), f => PressButton(f, "OK"));
            Click("Open");
            Assert.Null(DocumentOf(odd));
            Assert.Contains("Unsupported File", seen[1]);
        }

        [Fact]
        public void Open_SamePathAlreadyOpen_ActivatesTheOpenDocument()
        {
            string a = MakeStl("a.stl");
            string b = MakeStl("b.stl");
            fixture.SetLicenceValid(true);
            IFormatDocument docA = OpenThroughTool(a);
            OpenThroughTool(b);
            int count = OpenDocuments().Count;
            OpenThroughTool(a);
            Assert.Equal(count, OpenDocuments().Count);
            Assert.Same(docA, App.GetActiveDocument());
        }

        [Fact]
        public void Open_WithoutViewerComponent_IsRefusedWithComponentsMissing()
        {
            string stl = MakeStl("nocomp.stl");
            File.Move(viewersRecord, viewersRecord + ".away");
            fixture.SetLicenceValid(true);
            List<List<string>> seen = AnswerWindows(f => AnswerFileDialog(f, stl), f => PressButton(f, "OK"));
            try
            {
                Click("Open");
            }
            finally
            {
                File.Move(viewersRecord + ".away", viewersRecord);
            }
            Assert.Null(DocumentOf(stl));
            Assert.Contains("Components Missing", seen[1]);
        }

        [Fact]
        public void SaveAs_WritesTheModelUnderAnotherName()
        {
            string stl = MakeStl("orig.stl");
            string copy = Path.Combine(folder, "copy.stl");
            fixture.SetLicenceValid(true);
            Assert.NotNull(OpenThroughTool(stl));
            List<List<string>> seen = AnswerWindows(f => AnswerFileDialog(f, copy));
            Click("Save As");
            Assert.Contains("Save As", seen[0]);
            Assert.True(File.Exists(copy));
            Assert.Equal(File.ReadAllText(stl), File.ReadAllText(copy));
        }

        [Fact]
        public void Save_WritesAnExistingDocumentToItsFile()
        {
            string stl = MakeStl("save.stl");
            fixture.SetLicenceValid(true);
            IFormatDocument doc = OpenThroughTool(stl);
            Click("Save");
            Assert.Equal(stl, doc.SourceFileName);
            Assert.Equal(DOCUMENTSTATE.NONE, doc.DocumentState);
            Assert.Contains(stl, GeneralSettings.RecentFileList.ObtainRecentDocumentList().ToArray());
        }

        /// <summary>A save whose write fails (the file's folder is gone) keeps the document modified: its changes are not
        /// taken as saved.</summary>
        [Fact]
        public void Save_WriteFails_DocumentStaysModified()
        {
            string sub = Path.Combine(folder, "gone");
            Directory.CreateDirectory(sub);
            string stl = Path.Combine(sub, "lost.stl");
            File.Copy(MakeStl("lost.stl"), stl);
            fixture.SetLicenceValid(true);
            IFormatDocument doc = OpenThroughTool(stl);
            // The stand-in viewer has no editing: the change is made as an edit in the viewer would make it.
            doc.DocumentState = DOCUMENTSTATE.MODIFIED;
            Directory.Delete(sub, true);
            List<List<string>> seen = AnswerWindows(f => f.Close());
            Click("Save");
            Assert.Contains("lost.stl", seen[0]);
            Assert.Equal(DOCUMENTSTATE.MODIFIED, doc.DocumentState);
            doc.DocumentState = DOCUMENTSTATE.NONE;
        }

        [Fact]
        public void PrintDocument_RunsUpToThePrintCall()
        {
            string stl = MakeStl("print.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            Assert.True(App.ApplicationMenu.Tools["Print Document"].SharedProps.Enabled);
            // No printer here: the stand-in's PrintDocument.Print() is reached and its printer error is shown.
            List<List<string>> seen = AnswerWindows(f => f.Close());
            Click("Print Document");
            Assert.Contains("print.stl", seen[0]);
        }

        [Fact]
        public void FileProperties_ShowsTheFileOfTheActiveDocument()
        {
            string stl = MakeStl("props.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            List<List<string>> seen = AnswerWindows(f => f.Close());
            Click("File Properties");
            Assert.Contains("props.stl - Properties", seen[0]);
        }

        [Fact]
        public void FullScreen_F11EntersAndEscLeaves()
        {
            string stl = MakeStl("full.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            Invoke(Shell, "DocumentManagerForm_KeyDown", Shell, new KeyEventArgs(Keys.F11));
            Assert.True((bool)Field(Shell, "bFullScreenMode"));
            Assert.Equal(FormBorderStyle.None, Shell.FormBorderStyle);
            Invoke(Shell, "DocumentManagerForm_KeyDown", Shell, new KeyEventArgs(Keys.Escape));
            Assert.False((bool)Field(Shell, "bFullScreenMode"));
            Assert.NotEqual(FormBorderStyle.None, Shell.FormBorderStyle);
        }

        [Fact]
        public void Close_CloseToolAndTabClose_RemoveTheDocuments()
        {
            string a = MakeStl("c1.stl");
            string b = MakeStl("c2.stl");
            string c = MakeStl("c3.stl");
            fixture.SetLicenceValid(true);
            // Nothing else (the start page) stays open: the tab closed last below is the last one.
            foreach (Form page in Shell.MdiChildren)
                page.Close();
            OpenThroughTool(a);
            OpenThroughTool(b);
            OpenThroughTool(c);
            // A right click on the first tab, not the active one, opens the tab menu for it: its Close (the menu's first
            // item) closes that file. The window fills the screen, where the clicks reach its tabs.
            OnFullScreen(delegate
            {
                Control strip = AppFixture.FindControl(Shell, s => s.GetType().Name == "MdiTabStrip");
                System.Drawing.Point onTab = strip.PointToScreen(new System.Drawing.Point(12, strip.Height / 2));
                AppFixture.XdoTool("mousemove " + onTab.X + " " + onTab.Y + " click 3");
                AppFixture.XdoTool("mousemove " + (onTab.X + 20) + " " + (onTab.Y + 12) + " click 1");
            });
            Assert.Null(DocumentOf(a));
            Assert.NotNull(DocumentOf(c));
            // The tab beside the closed one is active: the Close tool closes it.
            Click("Close");
            Assert.Null(DocumentOf(b));
            Assert.NotNull(DocumentOf(c));
            // The tab's own close (the x on the tab) closes the form the same way; with the last tab closed the title
            // names no document, also where the shell's TabClosed handler is not attached yet, as at the program's start
            // (the shell attaches it as the closing form's Closed event empties its list).
            FieldInfo closed = Tabs.GetType().GetField("TabClosed", BindingFlags.Instance | BindingFlags.NonPublic);
            closed.SetValue(Tabs, Delegate.RemoveAll((Delegate)closed.GetValue(Tabs),
                Delegate.CreateDelegate(closed.FieldType, Shell, "ultraTabbedMdiManager1_TabClosed")));
            Tabs.TabFromForm((Form)DocumentOf(c)).Close();
            Application.DoEvents();
            Assert.Null(DocumentOf(c));
            Assert.DoesNotContain("[", Shell.Text);
        }

        [Fact]
        public void RecentList_ApplicationMenuReopensAClosedFile()
        {
            string stl = MakeStl("recent.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            CloseAll();
            Assert.Null(DocumentOf(stl));
            ListTool mru = (ListTool)App.ApplicationMenu.Tools["MRUList"];
            ListToolItem item = null;
            foreach (ListToolItem i in mru.ListToolItems)
                if (i.Key == stl)
                    item = i;
            Assert.NotNull(item);
            Click("MRUList", item);
            Assert.NotNull(DocumentOf(stl));
        }

        [Fact]
        public void RecentList_StartPageReopensAClosedFile()
        {
            string stl = MakeStl("start.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            CloseAll();
            Click("Start Page");
            StartupDocumentBase start = null;
            foreach (IDocument d in App.GetDocumentsList())
                if (d is StartupDocumentBase)
                    start = (StartupDocumentBase)d;
            Assert.NotNull(start);
            Infragistics.Win.UltraWinListView.UltraListView list = (Infragistics.Win.UltraWinListView.UltraListView)Field(start, "drarinixRecentFilesListView");
            Infragistics.Win.UltraWinListView.UltraListViewItem item = null;
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem i in list.Items)
                if (i.Key == stl)
                    item = i;
            Assert.NotNull(item);
            // The item gets the focus as a click on it gives it, then Enter opens it.
            ListViewItem shown = (ListViewItem)Field(item, "Inner");
            shown.ListView.FocusedItem = shown;
            Invoke(start, "drarinixRecentFilesListView_KeyDown", list, new KeyEventArgs(Keys.Enter));
            Assert.NotNull(DocumentOf(stl));
            start.Close();
        }

        [Fact]
        public void DragDrop_OnTheMainWindow_OpensTheFiles()
        {
            string a = MakeStl("d1.stl");
            string b = MakeStl("d2.stl");
            fixture.SetLicenceValid(true);
            DataObject data = new DataObject(DataFormats.FileDrop, new string[] { a, b });
            DragEventArgs enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Invoke(Shell, "DocumentManagerForm_DragEnter", Shell, enter);
            Assert.Equal(DragDropEffects.All, enter.Effect);
            Invoke(Shell, "DocumentManagerForm_DragDrop", Shell, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            Assert.NotNull(DocumentOf(a));
            Assert.NotNull(DocumentOf(b));
        }

        [Fact]
        public void CommandLine_FirstInstanceOpensTheQuotedPath()
        {
            string stl = MakeStl("cmd line.stl");
            fixture.SetLicenceValid(true);
            bool show = true;
            fixture.ProductForm.ProcessCommandLineArgs("  \"" + stl + "\" ", false, ref show);
            Application.DoEvents();
            Assert.NotNull(DocumentOf(stl));
        }

        [Fact]
        public void CommandLine_SecondInstanceHandsThePathToTheRunningOne()
        {
            string stl = MakeStl("handoff.stl");
            fixture.SetLicenceValid(true);
            bool show = true;
            // A second instance with no running window to find drops the request (there is one process here).
            fixture.ProductForm.ProcessCommandLineArgs("\"" + stl + "\"", true, ref show);
            Application.DoEvents();
            Assert.Null(DocumentOf(stl));
            // The running instance's side: the message with the path as OpenFile sends it (WM_COPYDATA's data).
            GeneralUtility.COPYDATASTRUCT data = new GeneralUtility.COPYDATASTRUCT();
            data.lpData = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(stl);
            data.cbData = (stl.Length + 1) * 2;
            IntPtr lParam = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(data));
            System.Runtime.InteropServices.Marshal.StructureToPtr(data, lParam, false);
            Message m = Message.Create(Shell.Handle, GeneralUtility.WM_CMDLINE_FILE_NAME, IntPtr.Zero, lParam);
            object[] args = { m };
            typeof(DocumentManagerForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Shell, args);
            Application.DoEvents();
            Assert.NotNull(DocumentOf(stl));
        }

        [Fact]
        public void CommandLine_SecondStartHandsItsFileToTheRunningWindowAndEnds()
        {
            string stl = MakeStl("second start.stl");
            fixture.SetLicenceValid(true);
            System.Diagnostics.Process second = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "DRARINIX.Express3D.exe \"" + stl + "\"") { UseShellExecute = false });
            // The running window opens the file once the call has returned to the second start.
            for (int i = 0; i < 400 && DocumentOf(stl) == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            bool ended = second.WaitForExit(5000);
            if (!ended)
                second.Kill();
            Assert.True(ended);
            Assert.NotNull(DocumentOf(stl));
        }

        [Fact]
        public void Zip_OpensTheChosenModelFromTheArchive()
        {
            string inner = Path.Combine(folder, "zipsrc");
            Directory.CreateDirectory(inner);
            File.WriteAllText(Path.Combine(inner, "inzip.stl"), "solid z\nendsolid z\n");
            File.WriteAllText(Path.Combine(inner, "readme.txt"), "text");
            string zip = Path.Combine(folder, "models" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".zip");
            System.IO.Compression.ZipFile.CreateFromDirectory(inner, zip);
            fixture.SetLicenceValid(true);
            List<List<string>> seen = AnswerWindows(f => AnswerFileDialog(f, zip), f =>
            {
                CheckedListBox models = (CheckedListBox)Find(f, typeof(CheckedListBox));
                for (int i = 0; i < models.Items.Count; i++)
                    models.SetItemChecked(i, models.Items[i].ToString().EndsWith("inzip.stl"));
                PressButton(f, "OK");
            });
            Click("Open");
            Assert.Contains("Select the models to open", seen[1]);
            Assert.Contains(OpenDocuments(), d => Path.GetFileName(d.SourceFileName) == "inzip.stl");
        }

        [Fact]
        public void TabGroups_SwitchWindowsEnabledAndNewGroupKeepsTheTab()
        {
            string a = MakeStl("t1.stl");
            string b = MakeStl("t2.stl");
            fixture.SetLicenceValid(true);
            // Mono puts a new MDI child at its next cascade point only where the MDI area is large enough to hold three.
            OnFullScreen(delegate
            {
                OpenThroughTool(a);
                OpenThroughTool(b);
                Assert.True(App.ApplicationMenu.Tools["Switch Windows"].SharedProps.Enabled);
                Assert.Equal(1, Tabs.TabGroups.Count);
                Form first = (Form)OpenDocuments().Find(d => d.SourceFileName == a), second = Shell.ActiveMdiChild;
                // The active tab goes into a second group beside the first, stays active, and comes back; then below.
                Click("New Vertical Tab Group");
                Assert.Equal(2, Tabs.TabGroups.Count);
                Assert.Equal(b, ((IFormatDocument)Tabs.ActiveTab.Form).SourceFileName);
                Assert.True(second.Left >= first.Right, "not beside");
                Click("Move to Previous Tab Group");
                Assert.Equal(1, Tabs.TabGroups.Count);
                Assert.Equal(first.Bounds, second.Bounds);
                Click("New Horizontal Tab Group");
                Assert.True(second.Top >= first.Bottom, "not below");
                // Made a second time, the group is laid out again: its document lies in its bounds on screen.
                Click("Move to Previous Tab Group");
                Click("New Horizontal Tab Group");
                Assert.True(second.PointToScreen(System.Drawing.Point.Empty).Y >= first.PointToScreen(System.Drawing.Point.Empty).Y + first.Height, "not below on screen");
                // A file opened while two groups are shown lands as a tab in the first group.
                Form third = (Form)OpenThroughTool(MakeStl("t3.stl"));
                Assert.Same(Tabs.TabGroups[0], Tabs.TabFromForm(third).TabGroup);
                Assert.Equal(first.Bounds, third.Bounds);
            });
        }

        /// <summary>Runs the steps with the main window filling the screen, as the user has it, and puts it back after.</summary>
        private void OnFullScreen(Action steps)
        {
            System.Drawing.Rectangle shellBounds = Shell.Bounds;
            Shell.Bounds = Screen.PrimaryScreen.WorkingArea;
            try
            {
                steps();
            }
            finally
            {
                Shell.Bounds = shellBounds;
            }
        }

        [Fact]
        public void StartPage_GroupCaption_ShownOnItsHeaderColour()
        {
            Click("Start Page");
            DRARINIX.DRARINIXControls.DRARINIXGroupBox box = ((StartupDocumentBase)Shell.ActiveMdiChild).drarinixRecentFilesGroupBox;
            box.Refresh();
            Application.DoEvents();
            // What the screen shows at the right end of the caption row.
            using (System.Drawing.Bitmap shown = new System.Drawing.Bitmap(1, 1))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(shown))
                    g.CopyFromScreen(box.PointToScreen(new System.Drawing.Point(box.Width - 6, 4)), System.Drawing.Point.Empty, shown.Size);
                Assert.Equal(box.HeaderAppearance.BackColor.ToArgb(), shown.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void OpenFileLocation_ExplorerStandInShowsTheFolder()
        {
            string stl = MakeStl("loc.stl");
            fixture.SetLicenceValid(true);
            OpenThroughTool(stl);
            // The program folder's Explorer stand-in hands the folder to the desktop's opener (xdg-open): here one
            // that notes what it is given.
            string bin = Path.Combine(folder, "bin");
            Directory.CreateDirectory(bin);
            string noted = Path.Combine(folder, "opened.txt");
            string opener = Path.Combine(bin, "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$@\" > '" + noted + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                Click("Open file location");
                for (int i = 0; i < 50 && (!File.Exists(noted) || new FileInfo(noted).Length == 0); i++)
                    System.Threading.Thread.Sleep(100);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            Assert.Equal(folder, File.ReadAllText(noted).Trim());
        }

        [Fact]
        public void FreeOpen_PlainDialog_OpensTheFile()
        {
            string stl = MakeStl("free.stl");
            fixture.SetLicenceValid(true);
            // The plain dialog is the platform's own OpenFileDialog.
            AnswerWindows(f => AppFixture.ChooseFile(f, stl));
            Click("FreeOpen");
            Assert.NotNull(DocumentOf(stl));
        }
    }
}
