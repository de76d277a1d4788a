using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// Update Software, Add/Remove Components and the update check at start, through the shell's own code against the
    /// local update server (stubs/UpdateServer on 127.0.0.1:8731), from the installed-state record of the product that the
    /// build ships (installertemp\Express3D, state 1).
    /// </summary>
    [Collection("App")]
    public class UpdateTests : IDisposable
    {
        private const BindingFlags Inst = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly AppFixture fixture;
        private readonly string m_record = Path.Combine(Application.StartupPath, "installertemp", "Express3D");
        private readonly HashSet<string> m_before;
        private static readonly string ServerFolder = Environment.GetEnvironmentVariable("UPDATE_DIR")
            ?? Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", "stubs", "UpdateServer"));

        public UpdateTests(AppFixture fixture)
        {
            this.fixture = fixture;
            m_before = new HashSet<string>(ProgramFolderEntries());
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "update"));
        }

        /// <summary>Closes the update windows and takes away what the test and the code left in the program folder.</summary>
        public void Dispose()
        {
            fixture.SetLicenceValid(false);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is UpdateDocument || f is DRARINIXUpdateWizard)
                    f.Close();
            }
            foreach (string path in ProgramFolderEntries())
            {
                if (m_before.Contains(path))
                    continue;
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.Delete(path);
            }
        }

        [Fact]
        public void UpdateSoftware_FindsSampleUpdate_DownloadsItAndLeavesItToInstallAtExit()
        {
            fixture.SetLicenceValid(true);
            List<string> available = new List<string>();
            Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL)
                    Click(w, "drarinixButtonNext");
                else if (tab == (int)UPDATE_TABINDEX.UPDATE_AVAILABLE)
                {
                    available.AddRange(Texts(w));
                    Click(w, "drarinixButtonNext");
                }
                else if (tab != (int)UPDATE_TABINDEX.UPDATE_CONNECTION)
                {
                    available.Add("tab " + tab + ": " + string.Join(" | ", Texts(w)));
                    w.Close();
                }
            });

            Tool("Update Software");
            timer.Dispose();
            UpdateDocument doc;
            string shown = WaitForUpdateDocument("Install now", out doc);

            Assert.Contains("Update is available for the installed Express3D components.", available);
            Assert.NotNull(doc);
            // BITS (COM) cannot be created here: the code's WebClient path downloads the package from the local server.
            Assert.Contains("Download is completed successfully.", shown);
            Assert.Equal(File.ReadAllBytes(Path.Combine(ServerFolder, "Express3DUpdate_2.msi")),
                File.ReadAllBytes(Path.Combine(Application.StartupPath, "Update", "Express3DUpdate_2.msi")));
            // Install at exit keeps the download list, and the exit hands it to the installer it starts.
            string installerXml = ((ApplicationBase)fixture.App).GetInstallerXMLFile();
            Click(doc, "drarinixButtonDownload");
            string list = File.ReadAllText(installerXml);
            Assert.Contains("<DRARINIX_InstallProceed>Yes</DRARINIX_InstallProceed>", list);
            Assert.Contains("Express3DUpdate_2.msi", list);
            try
            {
                typeof(DocumentManagerForm).GetMethod("Application_ApplicationExit", Inst).Invoke(fixture.Shell, new object[] { null, EventArgs.Empty });

                // The shell found the installer it started (by name, in its folder) and gave it the list over remoting.
                Assert.NotEmpty(System.Diagnostics.Process.GetProcessesByName("DRARINIXInstall"));
                string log = File.ReadAllText(Path.Combine(Application.StartupPath, "DRARINIXInstall.log"));
                Assert.Contains("install details: " + installerXml + " update=False app=Express3D", log);
            }
            finally
            {
                foreach (System.Diagnostics.Process p in Installers())
                {
                    p.Kill();
                    p.WaitForExit(5000);
                }
            }
        }

        [Fact]
        public void UpdateSoftware_PackageMissingOnServer_DownloadFailsAndStaysPending_ResumedOnceItIsBack()
        {
            string package = Path.Combine(ServerFolder, "Express3DUpdate_2.msi");
            string installerXml = ((ApplicationBase)fixture.App).GetInstallerXMLFile();
            File.Move(package, package + ".away");
            fixture.SetLicenceValid(true);
            Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL || tab == (int)UPDATE_TABINDEX.UPDATE_AVAILABLE)
                    Click(w, "drarinixButtonNext");
                else if (tab != (int)UPDATE_TABINDEX.UPDATE_CONNECTION)
                    w.Close();
            });
            string shown;
            UpdateDocument doc;
            try
            {
                Tool("Update Software");
                shown = WaitForUpdateDocument("Unknown error", out doc);
                Press(doc, "Close");
            }
            finally
            {
                timer.Dispose();
                File.Move(package + ".away", package);
            }

            // The server answers 404: the document says so and offers only Close; the download list stays pending.
            Assert.Contains("Unknown error occured during Update.", shown);
            Assert.Contains("Close", shown);
            Assert.DoesNotContain("Install now", shown);
            Assert.Contains("<DRARINIX_InstallProceed>No</DRARINIX_InstallProceed>", File.ReadAllText(installerXml));

            // With the package back, the Update tool offers to resume the pending download; Yes brings it down.
            List<string> offered = new List<string>();
            timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                offered.Add("tab " + tab);
                offered.AddRange(Texts(w));
                if (tab == (int)UPDATE_TABINDEX.UPDATE_RESUME)
                    Press(w, "Yes");
                else
                    w.Close();
            });
            Tool("Update Software");
            timer.Dispose();
            shown = WaitForUpdateDocument("Download is completed successfully.", out doc);

            Assert.Contains("tab " + (int)UPDATE_TABINDEX.UPDATE_RESUME, offered);
            Assert.Contains("Download is completed successfully.", shown);
            Assert.True(((Button)AppFixture.FindControl(doc, c => c is Button && c.Text == "Install now")).Enabled);
            Assert.Equal(File.ReadAllBytes(package), File.ReadAllBytes(Path.Combine(Application.StartupPath, "Update", "Express3DUpdate_2.msi")));
            Assert.Contains("<DRARINIX_InstallProceed>Yes</DRARINIX_InstallProceed>", File.ReadAllText(installerXml));
        }

        [Fact]
        public void AddRemoveComponents_AddsSampleFilesAndTranslators_ExportThenRuns_ThenRemovesThem()
        {
            ApplicationBase app = (ApplicationBase)fixture.App;
            List<string> seen = new List<string>();
            string shown;
            AddWithoutPendingUpdate(delegate
            {
                // Add: Sample Files and CAD Translators ticked in the list; the wizard hands the download to the update
                // document, and Proceed, enabled once the download is over, installs what came down.
                AddRemoveThroughWizard(true, seen, "Sample Files", "CAD Translators");
                UpdateDocument added;
                shown = WaitForUpdateDocument("Download is completed successfully.", out added);
                Assert.Contains("Sample Files False", seen);
                Assert.Contains("CAD Translators False", seen);
                Assert.Contains("Proceed", shown);
                Press(added, "Proceed");
            });

            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Sample Files", "readme.txt")));
            Assert.True(GeneralUtility.CheckComponentInstallStatus("Sample Files"));
            Assert.True(GeneralUtility.CheckComponentInstallStatus("CAD Translators"));
            Assert.False(File.Exists(app.GetAddInstallerXMLFile()));
            // Export, which needs the translators, now asks for the files to export and opens the batch document on them.
            string model = Path.Combine(Path.GetTempPath(), "e3d-export.stp");
            File.WriteAllText(model, "ISO-10303-21;\nHEADER;\nENDSEC;\nDATA;\n#1=PRODUCT('EXPORT','EXPORT','',(#2));\nENDSEC;\nEND-ISO-10303-21;\n");
            List<string> export = AppFixture.AnswerNextWindow(f => AppFixture.ChooseFile(f, model));
            Tool("Export");
            Assert.Contains("Export", export);
            Assert.DoesNotContain(export, t => t.Contains("Components Missing"));
            Control batch = fixture.Shell.MdiChildren.Single(f => f is IDocument && ((IDocument)f).GetDocumentType() == DOCUMENTTYPE.BATCH);
            Assert.Contains(model, ((ListBox)AppFixture.FindControl(batch, c => c is ListBox)).Items.Cast<object>().Select(o => o.ToString()));
            CloseOpenDocuments();
            File.Delete(model);

            // Remove: both unticked; the update document offers Proceed, which uninstalls them.
            seen.Clear();
            AddRemoveThroughWizard(false, seen, "Sample Files", "CAD Translators");
            UpdateDocument doc;
            shown = WaitForUpdateDocument("Proceed", out doc);
            Assert.Contains("Sample Files True", seen);
            Assert.Contains("CAD Translators True", seen);
            Assert.True(File.Exists(app.GetUninstallerXMLFile()));
            Press(doc, "Proceed");

            Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "Sample Files")));
            Assert.False(GeneralUtility.CheckComponentInstallStatus("Sample Files"));
            Assert.False(GeneralUtility.CheckComponentInstallStatus("CAD Translators"));
            Assert.False(File.Exists(app.GetUninstallerXMLFile()));
        }

        [Fact]
        public void AddRemoveComponents_InstallCustomComponent_AddsTheVendorsComponent_ThenListedAndRemoved()
        {
            ApplicationBase app = (ApplicationBase)fixture.App;
            List<string> listed = new List<string>();
            string pressed = null;
            AddWithoutPendingUpdate(delegate
            {
                // Install Custom Component(s) with the file the vendor sends: its component is added to the list,
                // ticked, and the wizard goes on to the download; Proceed installs it.
                Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
                {
                    if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL)
                        Click(w, "drarinixButtonNext");
                    else if (tab == (int)UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST)
                    {
                        listed.AddRange(ComponentList(w).Items.Cast<ListViewItem>().Select(i => i.Text));
                        pressed = PressInstallCustomComponent(w, Path.Combine(ServerFolder, "VendorSamples.escomp"), null);
                    }
                    else if (tab != (int)UPDATE_TABINDEX.UPDATE_CONNECTION)
                        w.Close();
                });
                Tool("Add/Remove Components");
                timer.Dispose();
                UpdateDocument added;
                WaitForUpdateDocument("Download is completed successfully.", out added);
                Press(added, "Proceed");
            });

            Assert.Equal("CCInstButton", pressed);
            // A custom component is not offered before it is installed.
            Assert.Contains("Sample Files", listed);
            Assert.DoesNotContain("Vendor Samples", listed);
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Vendor Samples", "readme.txt")));
            Assert.True(GeneralUtility.CheckComponentInstallStatus("Vendor Samples"));

            // Installed, it is in the list, ticked; unticked, Proceed removes it.
            List<string> seen = new List<string>();
            AddRemoveThroughWizard(false, seen, "Vendor Samples");
            UpdateDocument doc;
            WaitForUpdateDocument("Proceed", out doc);
            Assert.Contains("Vendor Samples True", seen);
            Press(doc, "Proceed");
            Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "Vendor Samples")));
            Assert.False(GeneralUtility.CheckComponentInstallStatus("Vendor Samples"));
            Assert.False(File.Exists(app.GetUninstallerXMLFile()));
        }

        [Fact]
        public void AddRemoveComponents_CustomComponentFile_IsReadAndItsUnknownComponentRefused()
        {
            fixture.SetLicenceValid(true);
            // A custom component file (.escomp) is its XML with every byte shifted up by 40.
            string file = Path.Combine(Application.StartupPath, "extra.escomp");
            File.WriteAllBytes(file, System.Text.Encoding.ASCII.GetBytes(
                "<?xml-ccecomponents version=\"1.0\"?><DRARINIX_List><MGR_Component>Extra Tools</MGR_Component></DRARINIX_List>")
                .Select(b => (byte)(b + 40)).ToArray());
            List<string> error = null;
            Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL)
                    Click(w, "drarinixButtonNext");
                else if (tab == (int)UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST)
                {
                    // The error window that follows the file's choice is closed.
                    PressInstallCustomComponent(w, file, () => error = AppFixture.AnswerNextWindow(e => e.Close()));
                    w.Close();
                }
                else if (tab != (int)UPDATE_TABINDEX.UPDATE_CONNECTION)
                    w.Close();
            });
            Tool("Add/Remove Components");
            timer.Dispose();

            // Read and parsed: the component it names is not one of the product's custom components.
            Assert.Contains(error, t => t.Contains("\"Extra Tools \" component(s) are not valid for"));
            Assert.Empty(Application.OpenForms.OfType<UpdateDocument>());
        }

        [Fact]
        public void UpdateCheckAtStart_RefusesWhileLicenceInvalid_FindsUpdateOnceValid()
        {
            MethodInfo run = typeof(DocumentManagerForm).GetMethod("RunAutoUpdate", Inst);

            fixture.SetLicenceValid(false);
            Assert.Equal(UPDATE_MESSAGE.UPDATE_LICENSE_NOTAVALIABLE, (UPDATE_MESSAGE)run.Invoke(fixture.Shell, null));

            fixture.SetLicenceValid(true);
            UPDATE_MESSAGE found = (UPDATE_MESSAGE)run.Invoke(fixture.Shell, null);
            Assert.Contains(found, new[] { UPDATE_MESSAGE.UPDATE_AVAILABLE, UPDATE_MESSAGE.UPDATE_FULLY_AUTOMATIC, UPDATE_MESSAGE.UPDATE_NOTIFY });
        }

        [Fact]
        public void UpdateCheckAtStart_PendingInstallation_IsOfferedForResume()
        {
            GeneralSettings.UpdateState setting = DRARINIXSettings.CommonSettings.updateState;
            DRARINIXSettings.CommonSettings.updateState = DRARINIXSettings.UpdateState.NOTIFY;
            File.WriteAllText(((ApplicationBase)fixture.App).GetInstallerXMLFile(),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><DRARINIX_LIST><DRARINIX_InstallProceed>No</DRARINIX_InstallProceed></DRARINIX_LIST>");
            fixture.SetLicenceValid(true);

            UPDATE_MESSAGE found;
            try
            {
                found = (UPDATE_MESSAGE)typeof(DocumentManagerForm).GetMethod("RunAutoUpdate", Inst).Invoke(fixture.Shell, null);
            }
            finally
            {
                DRARINIXSettings.CommonSettings.updateState = setting;
            }

            // The pending installation (DRARINIX_InstallProceed No) replaces the notification of the update found.
            Assert.Equal(UPDATE_MESSAGE.UPDATE_RESUME, found);
        }

        [Fact]
        public void UpdateSoftware_StateListDownloadFails_WizardOffersOnlyClose()
        {
            XmlNode info = (XmlNode)typeof(ApplicationBase).GetField("m_pAppInfoNode", Inst).GetValue(fixture.App);
            // The state list is missing on the server (404); the shell reads StateInfoXMLURL or StateInfoXMLURL_X64.
            XmlNode[] stateUrls = { info.SelectSingleNode("StateInfoXMLURL"), info.SelectSingleNode("StateInfoXMLURL_X64") };
            string[] urls = stateUrls.Select(n => n.InnerText).ToArray();
            foreach (XmlNode n in stateUrls)
                n.InnerText = n.InnerText.Replace("StateInfo.xml", "Missing.xml");
            fixture.SetLicenceValid(true);
            List<string> seen = new List<string>();
            Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL)
                    Click(w, "drarinixButtonNext");
                else
                    seen.Add("tab " + tab);
            });
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                DRARINIXUpdateWizard w = Application.OpenForms.OfType<DRARINIXUpdateWizard>().FirstOrDefault(f => f.Visible);
                // Closed once the wizard's own driver has seen the connecting tab (both timers tick every 100 ms).
                if (w != null && Texts(w).Contains("Close") && w.drarinixTabControl1.SelectedTab.Index == (int)UPDATE_TABINDEX.UPDATE_CONNECTION
                    && seen.Contains("tab " + (int)UPDATE_TABINDEX.UPDATE_CONNECTION))
                {
                    closer.Stop();
                    seen.AddRange(Texts(w));
                    w.Close();
                }
            };
            closer.Start();
            try
            {
                Tool("Update Software");
            }
            finally
            {
                timer.Dispose();
                closer.Dispose();
                stateUrls[0].InnerText = urls[0];
                stateUrls[1].InnerText = urls[1];
            }

            // The check ends in an error: the wizard stays on the connecting tab with Close, and never offers the update.
            Assert.Equal(new[] { "tab " + (int)UPDATE_TABINDEX.UPDATE_CONNECTION }, seen.Where(t => t.StartsWith("tab ")));
            Assert.Contains("Close", seen);
            Assert.DoesNotContain("Update is available for the installed Express3D components.", seen);
        }

        [Fact]
        public void CommandLineInstall_IsRefusedWithoutAuthorisedCpuId()
        {
            fixture.SetLicenceValid(true);
            List<string> shown = AppFixture.AnswerNextWindow(f => f.Close());
            // The worker's completion comes back on the window thread, as in the program.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string component;
            try
            {
                Assert.Equal(0, fixture.App.SetAddRemoveComponentArgs("-install Sample Files -ABCDEF0123"));
                component = WaitFor(() => shown.Count > 0 ? fixture.App.GetCustomComponentName() : null, s => s == "");
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                fixture.App.bIsAppFromCompInstallCmdLine = false;
                fixture.App.ClearCustomComponentArgs();
            }

            // The licence component gives no CPU ID here, so no authorised list can match; no wizard opens.
            Assert.Contains(shown, t => t.Contains("sample files is not authorised to be installed on this computer"));
            Assert.Equal("", component);
            Assert.Empty(Application.OpenForms.OfType<DRARINIXUpdateWizard>());
        }

        #region Helpers

        /// <summary>What the program folder and its installertemp (where an install keeps its packages) hold.</summary>
        private static IEnumerable<string> ProgramFolderEntries()
        {
            return Directory.GetFileSystemEntries(Application.StartupPath)
                .Concat(Directory.GetFileSystemEntries(Path.Combine(Application.StartupPath, "installertemp"))).ToList();
        }

        /// <summary>The installer processes run from the program folder's DRARINIXInstall.exe (the ones the tests start).</summary>
        private static List<System.Diagnostics.Process> Installers()
        {
            string installer = Path.Combine(Application.StartupPath, "DRARINIXInstall.exe");
            return System.Diagnostics.Process.GetProcesses().Where(delegate (System.Diagnostics.Process p)
            {
                try
                {
                    return File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Contains(installer);
                }
                catch (IOException)
                {
                    return false;
                }
            }).ToList();
        }

        /// <summary>A click on a ribbon tool, as the ribbon makes it: both handlers bound to the manager run.</summary>
        private void Tool(string key)
        {
            UltraToolbarsManager manager = fixture.App.ApplicationMenu;
            typeof(UltraToolbarsManager).GetMethod("PerformToolClick", Inst).Invoke(manager, new object[] { manager.Tools[key], null });
        }

        /// <summary>Presses the window's button with the text as the user does (nothing happens while it is disabled).</summary>
        private static void Press(Control window, string text)
        {
            ((Button)AppFixture.FindControl(window, c => c is Button && c.Text == text)).PerformClick();
        }

        /// <summary>Acts on the update wizard (modal) each time its tab changes, on the test's thread.</summary>
        private static Timer DriveWizard(Action<DRARINIXUpdateWizard, int> onTab)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            int lastTab = -1;
            DateTime end = DateTime.Now.AddSeconds(20);
            timer.Tick += delegate
            {
                DRARINIXUpdateWizard w = Application.OpenForms.OfType<DRARINIXUpdateWizard>().FirstOrDefault(f => f.Visible);
                if (w == null)
                    return;
                int tab = w.drarinixTabControl1.SelectedTab.Index;
                if (DateTime.Now > end)
                    w.Close();
                else if (tab != lastTab)
                {
                    lastTab = tab;
                    onTab(w, tab);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs an add with the documents closed and the licence valid. An add waits for the pending update of an
        /// installed component (state 1 of the product against 2 on the server); with the product's record away while
        /// the add runs there is none.
        /// </summary>
        private void AddWithoutPendingUpdate(Action add)
        {
            CloseOpenDocuments();
            File.Move(m_record, m_record + ".away");
            fixture.SetLicenceValid(true);
            try
            {
                add();
            }
            finally
            {
                File.Move(m_record + ".away", m_record);
            }
        }

        private static ListView ComponentList(DRARINIXUpdateWizard w)
        {
            return (ListView)typeof(DRARINIXUpdateWizard).GetField("ccecompaddremoveListView", Inst).GetValue(w);
        }

        /// <summary>
        /// Presses Install Custom Component(s) where it shows on its page (what lies at the button's centre, whose name
        /// is returned) and chooses the file in the open dialog it shows; beforeOpen runs as the dialog is answered.
        /// </summary>
        private static string PressInstallCustomComponent(DRARINIXUpdateWizard w, string file, Action beforeOpen)
        {
            AppFixture.AnswerNextWindow(f =>
            {
                if (beforeOpen != null)
                    beforeOpen();
                AppFixture.ChooseFile(f, file);
            });
            Control button = (Control)typeof(DRARINIXUpdateWizard).GetField("CCInstButton", Inst).GetValue(w);
            Control atCentre = button.Parent.GetChildAtPoint(new System.Drawing.Point(button.Left + button.Width / 2, button.Top + button.Height / 2));
            if (atCentre is Button)
                ((Button)atCentre).PerformClick();
            return atCentre == null ? null : atCentre.Name;
        }

        /// <summary>Waits until the update document shows the text; returns its texts.</summary>
        private static string WaitForUpdateDocument(string text, out UpdateDocument doc)
        {
            UpdateDocument found = null;
            string shown = WaitFor(delegate
            {
                found = Application.OpenForms.OfType<UpdateDocument>().FirstOrDefault();
                return found == null ? null : string.Join(" | ", Texts(found));
            }, s => s.Contains(text));
            doc = found;
            return shown;
        }

        /// <summary>
        /// Add/Remove Components through the wizard: Next on its first tab, the named components in the list ticked or
        /// unticked (their names and former ticks go in the log), Next; any other tab is logged and closed.
        /// </summary>
        private void AddRemoveThroughWizard(bool tick, List<string> seen, params string[] names)
        {
            Timer timer = DriveWizard(delegate (DRARINIXUpdateWizard w, int tab)
            {
                if (tab == (int)UPDATE_TABINDEX.UPDATE_MANUAL)
                    Click(w, "drarinixButtonNext");
                else if (tab == (int)UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST)
                {
                    foreach (ListViewItem item in ComponentList(w).Items.Cast<ListViewItem>().Where(i => names.Contains(i.Text)))
                    {
                        seen.Add(item.Text + " " + item.Checked);
                        item.Checked = tick;
                    }
                    Click(w, "drarinixButtonNext");
                }
                else if (tab != (int)UPDATE_TABINDEX.UPDATE_CONNECTION)
                {
                    seen.AddRange(Texts(w));
                    w.Close();
                }
            });
            Tool("Add/Remove Components");
            timer.Dispose();
        }

        private static string WaitFor(Func<string> read, Func<string, bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            string value = null;
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                value = read();
                if (value != null && done(value))
                    break;
                System.Threading.Thread.Sleep(50);
            }
            return value ?? "";
        }

        /// <summary>Presses the window's button by its name, as the user does.</summary>
        private static void Click(Form w, string name)
        {
            ((Button)AppFixture.FindControl(w, c => c.Name == name)).PerformClick();
        }

        private static List<string> Texts(Control c)
        {
            List<string> l = new List<string>();
            if (c.Visible && !string.IsNullOrEmpty(c.Text))
                l.Add(c.Text);
            foreach (Control child in c.Controls)
                l.AddRange(Texts(child));
            return l;
        }

        #endregion

        /// <summary>
        /// Add/Remove proceeds only with every document closed (UpdateDocument.CheckForDocumentsOpened): documents that
        /// other tests left open are closed, answering No to their save questions.
        /// </summary>
        private void CloseOpenDocuments()
        {
            foreach (Form document in fixture.Shell.MdiChildren)
            {
                if (document is UpdateDocument || document is IStartupDocument)
                    continue;
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                Timer answer = new Timer();
                answer.Interval = 100;
                answer.Tick += delegate
                {
                    foreach (Form window in Application.OpenForms.Cast<Form>().ToList())
                        if (!before.Contains(window) && window.Visible && window.Modal)
                            window.DialogResult = DialogResult.No;
                };
                answer.Start();
                document.Close();
                answer.Dispose();
            }
        }
    }
}
