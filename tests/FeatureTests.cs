/*
 * Drives the running application's ribbon from xUnit tests. Each test writes small ISO 10303-21
 * (STEP) model files into a private temporary folder, opens them, clicks a ribbon tool by key, and
 * then inspects the documents, panes and dialogs that result. The constructor records which
 * documents are already open and opens the licence gate. Dispose closes only the documents opened
 * since then, answering No to the save prompt of new ones, shuts the gate and deletes the folder.
 * Dialogs are answered through AppFixture.AnswerNextWindow, which is set up before the click that
 * shows the window, because that window appears while the click is still running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// The ribbon's feature tools, application tools, Compare, Export, Batch Conversion, New,
    /// New Publish Document, Product Information, Send and Search, each clicked as the ribbon clicks it
    /// (both handlers of the shared toolbars manager run) with the licence gate opened by the test.
    /// </summary>
    [Collection("App")]
    public class FeatureTests : IDisposable
    {
        /// <summary>
        /// Instance members of any visibility, so that private fields and the toolbars manager's
        /// non-public PerformToolClick can be reached by reflection.
        /// </summary>
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly AppFixture fixture;
        /// <summary>
        /// A new folder for each test instance (xUnit builds one instance per test), so the files
        /// of one test never meet another's; the "N" format gives 32 hex digits with no dashes.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "e3d-features-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Documents open before the test; NewDocuments and Dispose treat everything not in this
        /// list as opened by the test.
        /// </summary>
        private readonly List<IDocument> m_before = new List<IDocument>();

        public FeatureTests(AppFixture fixture)
        {
            this.fixture = fixture;
            // Created before any Model call, since File.WriteAllText does not create missing
            // folders.
            Directory.CreateDirectory(m_dir);
            foreach (IDocument doc in fixture.App.GetDocumentsList())
                m_before.Add(doc);
            // Keeps tools that sit behind the licence check runnable for the whole test; Dispose
            // shuts the gate again so the next test starts refused.
            fixture.SetLicenceValid(true);
        }

        public void Dispose()
        {
            // Only documents added during the test are closed; those already open at construction
            // stay for the other tests of the collection.
            foreach (IDocument doc in fixture.App.GetDocumentsList())
            {
                if (m_before.Contains(doc))
                    continue;
                IFormatDocument formatDoc = doc as IFormatDocument;
                // A new document asks whether to save it: No.
                if (formatDoc != null && formatDoc.DocumentState == DOCUMENTSTATE.NEW)
                    AppFixture.AnswerNextWindow(f => f.DialogResult = DialogResult.No);
                ((Form)doc).Close();
            }
            // Lets the closes and any posted messages finish before the gate is shut and the
            // folder removed.
            Application.DoEvents();
            fixture.SetLicenceValid(false);
            // A folder that cannot be deleted, for example because a file in it is still open, is
            // ignored so cleanup cannot fail a test that passed.
            try { Directory.Delete(m_dir, true); } catch { }
        }

        #region Helpers

        /// <summary>A click on a ribbon tool, as the ribbon makes it.</summary>
        private void Click(string key)
        {
            // ApplicationMenu is the shared toolbars manager; invoking its PerformToolClick raises
            // its ToolClick event, so every attached handler runs as on a real click, not just one
            // chosen handler.
            UltraToolbarsManager manager = fixture.App.ApplicationMenu;
            // Checked first so that an unknown key fails with the key's name instead of an error
            // from the Tools indexer.
            Assert.True(manager.Tools.Exists(key), "no tool " + key);
            try
            {
                typeof(UltraToolbarsManager).GetMethod("PerformToolClick", Inst).Invoke(manager, new object[] { manager.Tools[key], null });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so that the test reports it rather than the
                // reflection wrapper.
                throw e.InnerException;
            }
            // Processes the messages the click posted (layout, deferred closes, new tabs) before
            // the caller asserts on the result.
            Application.DoEvents();
        }

        /// <summary>
        /// Writes a one-entity STEP file whose product id and name are both the product argument;
        /// e.g. Model("bracket.stp", "BRACKET") writes m_dir/bracket.stp containing
        /// #1=PRODUCT('BRACKET','BRACKET','',(#2)). The name may hold a subfolder, which must
        /// already exist.
        /// </summary>
        private string Model(string name, string product)
        {
            string file = Path.Combine(m_dir, name);
            File.WriteAllText(file, "ISO-10303-21;\nHEADER;\nENDSEC;\nDATA;\n#1=PRODUCT('" + product + "','" + product + "','',(#2));\nENDSEC;\nEND-ISO-10303-21;\n");
            return file;
        }

        private IFormatDocument Open(string file)
        {
            // Opens through the application's own file-viewing call, then requires that the active
            // document is this file, so that later clicks act on the right tab.
            fixture.App.ViewFile(new string[] { file }, false, new ArrayList());
            Application.DoEvents();
            IFormatDocument doc = fixture.App.GetActiveDocument() as IFormatDocument;
            Assert.NotNull(doc);
            Assert.Equal(file, doc.SourceFileName);
            return doc;
        }

        /// <summary>
        /// The documents opened since construction, in the order the application lists them.
        /// </summary>
        private List<IDocument> NewDocuments()
        {
            List<IDocument> docs = new List<IDocument>();
            foreach (IDocument doc in fixture.App.GetDocumentsList())
            {
                if (!m_before.Contains(doc))
                    docs.Add(doc);
            }
            return docs;
        }

        /// <summary>
        /// Joins the Text of the control and all of its descendants depth-first with newlines, null
        /// taken as empty; e.g. a pane "P" holding a label "Model: X" gives "P\nModel: X", so one
        /// Contains searches everything shown.
        /// </summary>
        private static string Texts(Control control)
        {
            string text = control.Text ?? "";
            foreach (Control child in control.Controls)
                text += "\n" + Texts(child);
            return text;
        }

        /// <summary>
        /// Looks only at fields visible on the runtime type through GetField; a missing name ends
        /// in a NullReferenceException and a wrong T in an InvalidCastException, both of which fail
        /// the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Inst).GetValue(owner);
        }

        #endregion

        #region Feature and application tools

        [Fact]
        public void FeatureTool_OpensPaneNamingFeatureAndModel_ClosedThroughResetFeature()
        {
            IFormatDocument doc = Open(Model("bracket.stp", "BRACKET"));

            // A feature tool: on success the active document gets an ActiveFeature that is also a
            // control hosted inside the document.
            Click("Measure Features");

            IFeatureUI feature = ((FormatDocumentBase)doc).ActiveFeature;
            // Checked by full type name, as a string, rather than by a type reference.
            Assert.Equal("DRARINIX.CADViewer.StandInFeature", feature.GetType().FullName);
            Assert.Same(doc, feature.Document);
            Control pane = (Control)feature;
            // The pane must be a direct child of the document form, not a separate window.
            Assert.Contains(pane, ((Control)doc).Controls.Cast<Control>());
            string shown = Texts(pane);
            Assert.Contains("Measure Features", shown);
            Assert.Contains("Model: BRACKET", shown);

            // The pane's Close button ends the feature through the document's ResetFeature.
            ((Button)AppFixture.FindControl(pane, c => c is Button && c.Text == "Close")).PerformClick();
            Application.DoEvents();
            // Both checks together show that the feature really ended: a pane that was only hidden
            // would keep ActiveFeature set and stay undisposed.
            Assert.Null(((FormatDocumentBase)doc).ActiveFeature);
            Assert.True(pane.IsDisposed);
        }

        [Fact]
        public void ApplicationTool_RunsAppFeatureOnActiveDocument()
        {
            IFormatDocument doc = Open(Model("housing.stp", "HOUSING"));

            // Set up before the click, because the application tool shows its window during Click;
            // seen collects that window's strings, and the answer then closes it.
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            Click("Metadata");

            Assert.Contains("Metadata", seen);
            // Both the document name and the model's product name must appear, which ties the
            // tool's output to the active document and not to some other one.
            Assert.Contains(seen, t => t.Contains("Document: " + ((IDocument)doc).DocumentName) && t.Contains("Model: HOUSING"));
        }

        #endregion

        #region Compare

        [Fact]
        public void Compare_ChosenInDialog_OpensComparePaneOnFirstFileWithSecondFile()
        {
            // Two models with different product names, so their bytes differ; the second one
            // opened is the active document when Compare starts.
            string first = Model("left.stp", "LEFT");
            string second = Model("right.stp", "RIGHT");
            IFormatDocument firstDoc = Open(first);
            Open(second);
            // With a page that is not a CAD document active, Compare asks for the two files.
            Click("Product Information");

            // The first file is browsed to, the second picked from the dialog's "Select from Open list", then the
            // dialog's own OK button is pressed.
            List<string> seen = AppFixture.AnswerNextWindow(f =>
            {
                // A nested answer, set up before Browse is clicked, handles the file chooser that
                // the Browse button opens and picks the first file.
                AppFixture.AnswerNextWindow(d => AppFixture.ChooseFile(d, first));
                Field<Button>(f, "drarinixCompareSourceFileBrowseBtn").PerformClick();
                PickFromOpenList(f, "compareTargetFileDropDownButton", second);
                Button ok = Field<Button>(f, "drarinixButtonNext");
                // PerformClick does nothing on a button that cannot be selected, so a hidden or
                // disabled OK would otherwise pass silently and only fail later.
                Assert.True(ok.Visible && ok.Enabled && ok.Text == "OK", "no OK button");
                ok.PerformClick();
            });
            // This click shows the dialog answered above; its answer runs before Click returns.
            Click("Compare Parts");

            Assert.NotEmpty(seen);
            // The pane belongs to the first file's document, which becomes active again even
            // though the second was opened last.
            object pane = ((FormatDocumentBase)firstDoc).ActiveFeature;
            Assert.Equal("DRARINIX.CCECADFeatures.DRARINIXCompareDialog", pane.GetType().FullName);
            Assert.Same(firstDoc, fixture.App.GetActiveDocument());
            string shown = Texts((Control)pane);
            Assert.Contains("File: " + first, shown);
            Assert.Contains("File: " + second, shown);
            // LEFT and RIGHT give different file contents, so the byte comparison reports a
            // difference.
            Assert.Contains("Same bytes: No", shown);
        }

        /// <summary>Drops the list down and clicks the row of the file, which must show inside the drop-down.</summary>
        private static void PickFromOpenList(Form dialog, string dropDownButton, string file)
        {
            // Drops the list down and lets it lay out before its rows are read.
            Field<Button>(dialog, dropDownButton).PerformClick();
            Application.DoEvents();
            // The list view is the first child of the dialog's list control.
            ListView list = (ListView)Field<Control>(dialog, "drarinixCompareListView").Controls[0];
            // Single requires exactly one row whose text starts with the file name, e.g.
            // "right.stp"; no match or two matches throw and fail the test.
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(Path.GetFileName(file)));
            // The list's grandparent is taken as the drop-down container whose visible area is
            // checked.
            Control dropDown = list.Parent.Parent;
            // Compared in screen coordinates, so a row that is clipped by, or lies outside, the
            // drop-down fails even though it exists in Items.
            Assert.True(dropDown.RectangleToScreen(dropDown.ClientRectangle).Contains(list.RectangleToScreen(row.Bounds)), "row not shown");
            // Selecting the row is the pick; no mouse click is sent.
            row.Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void Compare_OnActiveCADDocument_OpensComparePaneOnIt()
        {
            IFormatDocument doc = Open(Model("gear.stp", "GEAR"));

            // With a CAD document active no file dialog is answered: the pane opens on that
            // document straight away.
            Click("Compare Parts");

            object pane = ((FormatDocumentBase)doc).ActiveFeature;
            Assert.Equal("DRARINIX.CCECADFeatures.DRARINIXCompareDialog", pane.GetType().FullName);
            // Carriage returns are removed because label text may break lines with CRLF while
            // Texts joins with "\n" only.
            Assert.Contains("Second:\n(not chosen)", Texts((Control)pane).Replace("\r", ""));
        }

        [Fact]
        public void Compare_WithOnlyUnsupportedDocumentsOpen_OffersNoneAndComparesNothing()
        {
            // After this the only document the test opened is a publishing document, which the
            // Compare dialog does not offer.
            Click("New Publish Document");
            IFormatDocument pub = (IFormatDocument)fixture.App.GetActiveDocument();
            Assert.Equal(DOCUMENTTYPE.ESPUBLISH, ((IDocument)pub).GetDocumentType());

            // Both start true so that the assertions fail if the dialog never appears and the
            // answer never runs.
            bool sourceOffered = true, targetOffered = true;
            AppFixture.AnswerNextWindow(f =>
            {
                sourceOffered = Field<Control>(f, "compareSourceFileDropDownButton").Enabled;
                targetOffered = Field<Control>(f, "compareTargetFileDropDownButton").Enabled;
                f.Close();
            });
            Click("Compare Parts");

            Assert.False(sourceOffered);
            Assert.False(targetOffered);
            // Nothing compared: no pane on the publishing document and no extra document besides
            // it.
            Assert.Null(((FormatDocumentBase)pub).ActiveFeature);
            Assert.Single(NewDocuments());
        }

        #endregion

        #region Export, Batch Conversion, New, New Publish Document, Product Information

        [Fact]
        public void Export_WithoutTranslators_SaysComponentsMissing()
        {
            // Closing the message is the whole answer; seen keeps its strings for the check below.
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            Click("Export");

            // Either wording counts as the missing-translator message.
            Assert.Contains(seen, t => t.Contains("Components Missing") || t.Contains("CAD Translators"));
            Assert.Empty(NewDocuments());
        }

        [Fact]
        public void BatchConversion_ShowsCommercialProductDialog()
        {
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            Click("Batch Conversion");

            // One string of the dialog must equal the product name exactly, and another must
            // mention batch translation.
            Assert.Contains("Express3D", seen);
            Assert.Contains(seen, t => t.Contains("Batch Translation"));
            Assert.Empty(NewDocuments());
        }

        [Fact]
        public void New_OpensNewES3DModelTab()
        {
            Click("New");

            IFormatDocument doc = (IFormatDocument)Assert.Single(NewDocuments());
            Assert.Equal(DOCUMENTSTATE.NEW, doc.DocumentState);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "New.ES3D"), doc.SourceFileName);
            Assert.Equal("New", ((ICADDocument)doc).ModelName);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "New.ES3D")));
        }

        [Fact]
        public void NewPublishDocument_OpensUntitledESPUBTab()
        {
            Click("New Publish Document");

            IFormatDocument doc = (IFormatDocument)Assert.Single(NewDocuments());
            Assert.Equal(DOCUMENTTYPE.ESPUBLISH, ((IDocument)doc).GetDocumentType());
            Assert.Equal(Path.Combine(Path.GetTempPath(), "Untitled.ESPUB"), doc.SourceFileName);
            // The new publishing tab also becomes the active document.
            Assert.Same(doc, fixture.App.GetActiveDocument());
        }

        [Fact]
        public void ProductInformation_OpensProductInfoPage()
        {
            Click("Product Information");

            IDocument doc = Assert.Single(NewDocuments());
            Assert.Equal(DOCUMENTTYPE.PRODUCTINFO, doc.GetDocumentType());
            // The page is searched through all its nested control texts.
            Assert.Contains("Product: Express3D", Texts((Control)doc));
        }

        #endregion

        #region Send

        [Fact]
        public void Send_MailsTheOpenFilesThroughTheEmailService()
        {
            // MAIL_DIR is the folder where the mail service writes .eml files; without it the test
            // stops here with a clear message.
            string mailDir = Environment.GetEnvironmentVariable("MAIL_DIR");
            Assert.False(string.IsNullOrEmpty(mailDir), "MAIL_DIR is not set");
            Directory.CreateDirectory(mailDir);
            // Mails already present are excluded so the test can find the one it caused by set
            // difference.
            string[] mailsBefore = Directory.GetFiles(mailDir, "*.eml");
            string file = Model("sendme.stp", "SENDME");
            Open(file);

            List<string> listed = new List<string>();
            // The answer reads each listed file with its tick state, fills in the recipient and
            // presses send, all before Click("Send") returns.
            AppFixture.AnswerNextWindow(f =>
            {
                foreach (ListViewItem item in ((ListView)AppFixture.FindControl(f, c => c is ListView)).Items)
                    listed.Add(item.Text + (item.Checked ? " (ticked)" : ""));
                AppFixture.FindControl(f, c => c.Name == "toBox").Text = "colleague@example.com";
                ((Button)AppFixture.FindControl(f, c => c.Name == "sendButton")).PerformClick();
            });
            Click("Send");

            // Exactly one row, for the single open file, ticked by default: "sendme.stp (ticked)".
            Assert.Equal(new[] { "sendme.stp (ticked)" }, listed);
            // Exactly one new .eml may appear; its attachments are stored in a sibling folder
            // named after the mail plus ".attachments".
            string mail = Assert.Single(Directory.GetFiles(mailDir, "*.eml").Except(mailsBefore));
            try
            {
                string text = File.ReadAllText(mail);
                Assert.Contains("X-Operation: drarinix_SendEmail_Plain_Attach", text);
                Assert.Contains("To: colleague@example.com", text);
                Assert.Contains("From: test.user@example.com", text);
                // The attachment must be byte-for-byte the model file.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(mail + ".attachments", "sendme.stp")));
            }
            finally
            {
                // Removes the mail and its attachments even when an assertion fails, so MAIL_DIR
                // does not grow between runs.
                File.Delete(mail);
                Directory.Delete(mail + ".attachments", true);
            }
        }

        [Fact]
        public void Send_WithNoFileOnDisk_ShowsErrorPage()
        {
            // A new publishing document is a format document whose file is not on disk yet.
            Click("New Publish Document");

            // The publishing document has no file on disk, so there is nothing that Send can
            // attach.
            List<string> seen = AppFixture.AnswerNextWindow(f => f.Close());
            Click("Send");

            Assert.Contains("There are no files opened that are supported for this operation", seen);
        }

        #endregion

        #region Search

        /// <summary>
        /// Opens exactly one Search page, fills its folder, pattern and extension boxes through
        /// their private fields, and starts the search; the page is returned as object because it
        /// is only read by reflection.
        /// </summary>
        private object StartSearch(string folders, string pattern, string extensions)
        {
            Click("Search");
            IDocument search = Assert.Single(NewDocuments());
            Assert.Equal(DOCUMENTTYPE.SEARCH, search.GetDocumentType());
            Field<TextBox>(search, "m_FoldersBox").Text = folders;
            Field<TextBox>(search, "m_PatternBox").Text = pattern;
            Field<TextBox>(search, "m_ExtensionsBox").Text = extensions;
            Field<Button>(search, "m_SearchButton").PerformClick();
            return search;
        }

        [Fact]
        public void Search_FindsFileByPatternAndExtension_AndOpensIt()
        {
            // Three files isolate each filter: parts/pump_housing.stp matches both pattern and
            // extension, parts/pump_cover.igs only the pattern, valve.stp only the extension, so a
            // single hit proves both filters apply and subfolders are searched.
            string sub = Path.Combine(m_dir, "parts");
            Directory.CreateDirectory(sub);
            string found = Model(Path.Combine("parts", "pump_housing.stp"), "PUMP");
            Model(Path.Combine("parts", "pump_cover.igs"), "COVER");
            Model("valve.stp", "VALVE");

            // The extension is given without a dot.
            object search = StartSearch(m_dir, "pump*", "stp");

            ListBox results = Field<ListBox>(search, "m_ResultList");
            // Each result item is the full path of the file found.
            Assert.Equal(new object[] { found }, results.Items.Cast<object>().ToArray());
            // A result must be selected before Open acts on it.
            results.SelectedIndex = 0;
            Field<Button>(search, "m_OpenButton").PerformClick();
            Application.DoEvents();
            IFormatDocument opened = fixture.App.GetActiveDocument() as IFormatDocument;
            Assert.NotNull(opened);
            Assert.Equal(found, opened.SourceFileName);
        }

        [Fact]
        public void Search_WithNoMatch_ListsNothing()
        {
            // This file matches the extension but not the pattern.
            Model("valve.stp", "VALVE");

            object search = StartSearch(m_dir, "pump*", "stp");

            Assert.Empty(Field<ListBox>(search, "m_ResultList").Items);
            Assert.Equal("0 file(s) found.", Field<Label>(search, "m_StatusLabel").Text);
            // Only the Search page itself was opened; no file was opened for a search with no
            // results.
            Assert.Single(NewDocuments());
        }

        #endregion
    }
}
