using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Xunit;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.Express3D;

namespace DRARINIX.Tests
{
    /// <summary>
    /// Rules of the shell (DRARINIX.DocumentManager) that run without the main window: the update check (master list against
    /// state list), the work-offline borrow file and its expiry, and the session login without a server.
    /// </summary>
    public class DocumentManagerRuleTests : IDisposable
    {
        private const BindingFlags Inst = BindingFlags.NonPublic | BindingFlags.Instance;
        private const string ProductCode = "T003RULES";

        private readonly string m_dir;

        public DocumentManagerRuleTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own empty temp
            // folder.
            m_dir = Path.Combine(Path.GetTempPath(), "t003-rules-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // A file still held open must not fail the test during cleanup.
            try { Directory.Delete(m_dir, true); } catch { }
        }

        #region Update manager

        /// <summary>
        /// Master state is 2. Installed state 1 is below it, so one package is offered. Installed
        /// state 2 equals it, so nothing is offered and the answer is "latest".
        /// </summary>
        [Theory]
        [InlineData(1, UPDATE_MESSAGE.UPDATE_AVAILABLE, 1)]
        [InlineData(2, UPDATE_MESSAGE.UPDATE_LATEST, 0)]
        public void UpdateCheck_OffersLaterStatePackages_OnlyWhileInstalledStateIsBelowMaster(int installedState, UPDATE_MESSAGE expected, int expectedCount)
        {
            // The random suffix keeps the installed-state record apart from other runs, because
            // the record lives beside the program rather than in the temp folder.
            string comp = "T003Viewer" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The URLs name port 1, where nothing listens; the check called below works from
            // master.xml and stateinfo.xml written to the download folder.
            UpdateManager um = NewUpdateManager("http://127.0.0.1:1/Master.xml", "http://127.0.0.1:1/StateInfo.xml");
            File.WriteAllText(Path.Combine(m_dir, "master.xml"), MasterXml(comp, true));
            File.WriteAllText(Path.Combine(m_dir, "stateinfo.xml"), StateInfoXml(comp));
            // The installed-state record sits where the code looks for it: <program folder>\installertemp\<name>.
            string record = (string)typeof(UpdateManager).GetMethod("GetLocalInstallerFilePathForComp", Inst).Invoke(um, new object[] { comp });
            // Remember whether this test made installertemp, so cleanup removes only what it
            // created.
            bool newFolder = !Directory.Exists(Path.GetDirectoryName(record));
            Directory.CreateDirectory(Path.GetDirectoryName(record));
            File.WriteAllText(record, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DRARINIX_List><State>" + installedState + "</State></DRARINIX_List>");
            try
            {
                // The private step is called directly, so the local list that IsUpdateAvailable
                // would be given is set here.
                typeof(UpdateManager).GetField("m_LocalXMLDocument", Inst).SetValue(um, LocalXml(comp, false));
                object[] args = { new ArrayList(), false };
                object ret = typeof(UpdateManager).GetMethod("GetInstalledComponentDetails", Inst).Invoke(um, args);
                // The call fills the list passed in args[0].
                ArrayList list = (ArrayList)args[0];

                Assert.Equal(expected, (UPDATE_MESSAGE)ret);
                Assert.Equal(expectedCount, list.Count);
                if (expectedCount > 0)
                {
                    // Only the list of state 2 is above the installed state 1: its package and its highlight image.
                    SUpdateDetails d = (SUpdateDetails)list[0];
                    Assert.Equal(comp, d.m_ComponentName);
                    // The package URL comes from the state-2 list, not the state-1 one.
                    Assert.Equal("http://127.0.0.1:1/update/" + comp + "_2.msi", d.m_strDownloadURL);
                    Assert.Equal(2u, d.m_uiStateNumber);
                    // The download path is the download folder plus the file name of the URL.
                    Assert.Equal(Path.Combine(m_dir, comp + "_2.msi"), d.m_DownloadedFilePath);
                    Assert.Single(d.m_HighlightsList);
                }
            }
            finally
            {
                // The record sits outside the temp folder, so it is removed here even when an
                // assertion fails.
                File.Delete(record);
                if (newFolder)
                    Directory.Delete(Path.GetDirectoryName(record));
            }
        }

        [Fact]
        public void AddRemoveList_HoldsOptionalComponents_AndIsEmptiedWhenMasterLacksOne()
        {
            string comp = "T003Viewer";
            UpdateManager um = NewUpdateManager("http://127.0.0.1:1/Master.xml", "http://127.0.0.1:1/StateInfo.xml");
            string message = null;
            // The message stays null while every optional component of the local list is on the
            // server.
            um.ServerConnectionEventUpdateManager += delegate (string s) { message = s; };
            MethodInfo getList = typeof(UpdateManager).GetMethod("GetListOfComponents", Inst);

            File.WriteAllText(Path.Combine(m_dir, "master.xml"), MasterXml(comp, true));
            object[] args = { new ArrayList(), LocalXml(comp, true), "" };
            getList.Invoke(um, args);
            ArrayList list = (ArrayList)args[0];
            // The BASE component is never offered for add/remove; the optional one is, as not installed.
            Assert.Single(list);
            UpdateManager.CompoententsList c = (UpdateManager.CompoententsList)list[0];
            Assert.Equal("T003 Samples", c.ComponentName);
            Assert.False(c.IsInstalled);
            Assert.Null(message);

            // With the optional component gone from the master list, the whole list is emptied,
            // not just that entry, and the message names the missing one.
            File.WriteAllText(Path.Combine(m_dir, "master.xml"), MasterXml(comp, false));
            args = new object[] { new ArrayList(), LocalXml(comp, true), "" };
            getList.Invoke(um, args);
            Assert.Empty((ArrayList)args[0]);
            Assert.Contains("T003 Samples is/are not available for download in server", message);
        }

        [Fact]
        public void UpdateCheck_ServerDown_ReportsErrorAndOffersNothing()
        {
            // A just-freed port refuses the connection at once, so the check fails fast instead of
            // waiting for a timeout.
            int port = ClosedPort();
            UpdateManager um = NewUpdateManager("http://127.0.0.1:" + port + "/update/Master.xml", "http://127.0.0.1:" + port + "/update/StateInfo.xml");
            ArrayList list = null;

            // The list goes in null and must come back as an empty list, not null.
            UPDATE_MESSAGE ret = um.IsUpdateAvailable(LocalXml("T003Viewer", false), ref list);

            Assert.Equal(UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR, ret);
            Assert.Empty(list);
        }

        [Fact]
        public void UpdateCheck_MissingOrMalformedMasterList_OffersNothing()
        {
            UpdateManager um = NewUpdateManager("http://127.0.0.1:1/Master.xml", "http://127.0.0.1:1/StateInfo.xml");
            typeof(UpdateManager).GetField("m_LocalXMLDocument", Inst).SetValue(um, LocalXml("T003Viewer", false));
            MethodInfo check = typeof(UpdateManager).GetMethod("GetInstalledComponentDetails", Inst);

            // No master.xml has been written yet, which gives the local-XML error code.
            object[] args = { new ArrayList(), false };
            Assert.Equal(UPDATE_MESSAGE.UPDATE_LOCALXML_ERROR, (UPDATE_MESSAGE)check.Invoke(um, args));
            Assert.Empty((ArrayList)args[0]);

            // A truncated master list is not turned into an error code: the XmlException escapes,
            // wrapped by Invoke.
            File.WriteAllText(Path.Combine(m_dir, "master.xml"), "<DRARINIX_List><DRARINIX_MGR Type=\"T003Viewer\">");
            args = new object[] { new ArrayList(), false };
            TargetInvocationException ex = Assert.Throws<TargetInvocationException>(() => check.Invoke(um, args));
            Assert.IsType<XmlException>(ex.InnerException);
            Assert.Empty((ArrayList)args[0]);
        }

        #endregion

        #region Work offline (borrow file)

        [Fact]
        public void BorrowFile_WrittenShifted_ReadsBackTheFourDates()
        {
            WithForm(delegate (Express3DClass app, DocumentManagerForm form)
            {
                ArrayList info = BorrowInfo(DateTime.Now.AddDays(3));

                Assert.True(form.WriteWorkOfflineInfoToXml(info));

                // Each byte of the borrow file is stored shifted by 40, so its first byte '<' (60)
                // is written as 100.
                byte[] raw = File.ReadAllBytes(app.GetWorkOfflineFilePath());
                Assert.DoesNotContain("DRARINIX_List", Encoding.ASCII.GetString(raw));
                Assert.Equal((byte)('<' + 40), raw[0]);
                ArrayList back = new ArrayList();
                // 0 means the file was read and all four dates came back in order.
                Assert.Equal(0, form.TraverseWorkOfflineInfoXml(ref back));
                Assert.Equal(info.ToArray(), back.ToArray());
                Assert.True(app.GetWorkOfflineStatus());
            });
        }

        [Fact]
        public void BorrowFile_MissingOrNotShifted_IsRefused()
        {
            WithForm(delegate (Express3DClass app, DocumentManagerForm form)
            {
                ArrayList back = new ArrayList();
                // -1 is the answer when the file is missing; WithForm deleted it beforehand.
                Assert.Equal(-1, form.TraverseWorkOfflineInfoXml(ref back));

                // The same content without the byte shift is taken as tampered with.
                Directory.CreateDirectory(Path.GetDirectoryName(app.GetWorkOfflineFilePath()));
                File.WriteAllText(app.GetWorkOfflineFilePath(),
                    "<?xml-cceborrow version=\"1.0\" encoding = \"utf-8\"?><DRARINIX_List><LICEXPDATE>x</LICEXPDATE><STARTDATE>x</STARTDATE>"
                    + "<ENDDATE>x</ENDDATE><LOCALENDDATE>x</LOCALENDDATE></DRARINIX_List>");
                Assert.Equal(-2, form.TraverseWorkOfflineInfoXml(ref back));
                Assert.Empty(back);
            });
        }

        [Theory]
        [InlineData(-2, false)]
        [InlineData(5, true)]
        public void BorrowExpiryCheck_ReturnsExpiredBorrow_KeepsCurrentOne(int endInDays, bool kept)
        {
            WithForm(delegate (Express3DClass app, DocumentManagerForm form)
            {
                // An end date 2 days past must remove the borrow file, and one 5 days ahead must
                // keep it.
                Assert.True(form.WriteWorkOfflineInfoToXml(BorrowInfo(DateTime.Now.AddDays(endInDays))));

                form.CheckforWorkofflineExpiry();

                Assert.Equal(kept, File.Exists(app.GetWorkOfflineFilePath()));
            });
        }

        #endregion

        #region Session licence

        [Fact]
        public void SessionLogin_NoServerListening_FailsAndStaysInvalid()
        {
            WithForm(delegate (Express3DClass app, DocumentManagerForm form)
            {
                // Nothing listens on this port, so the login call cannot reach the passport
                // service.
                string url = "http://127.0.0.1:" + ClosedPort() + "/EnsuitePassport.asmx";
                DRARINIXSessionLicenseEntry entry = new DRARINIXSessionLicenseEntry(
                    new object[] { "", ProductCode, "", "1.0" }, null, "Express3D", "", "http://127.0.0.1:1/license/");
                entry.SetApplicationObject(app);

                // The login step of the session entry, as its wizard runs it.
                DRARINIXLoginWizard wizard = new DRARINIXLoginWizard(app);
                try
                {
                    wizard.SetProductInfo("Express3D", ProductCode, "1.0", "20260101");
                    wizard.SetApplicationObject();
                    var passport = (DRARINIX.DocumentManager.DRARINIX_EnSuitePassport.EnsuitePassport)
                        typeof(DRARINIXLoginWizard).GetField("m_EnsuitePassportObj", Inst).GetValue(wizard);
                    passport.Url = url;

                    // -2 is the code for a login that could not reach the service.
                    int code = (int)typeof(DRARINIXLoginWizard).GetMethod("ValidateLoginDetails", Inst)
                        .Invoke(wizard, new object[] { "user@example.invalid", "secret" });
                    object[] result = new object[4];

                    Assert.Equal(-2, code);
                    Assert.False(wizard.IsValidUser(ref result));
                    Assert.True(string.IsNullOrEmpty(result[1] as string));
                }
                finally
                {
                    wizard.Dispose();
                }

                // The entry never logged in, so there is nothing to log off, no key, and the
                // static session ID stays empty.
                Assert.False(entry.LogOffApplication());
                Assert.Null(entry.GetKeyString());
                Assert.Equal("", DRARINIXLoginWizard.m_SessionID);
            });
        }

        #endregion

        #region Helpers

        private UpdateManager NewUpdateManager(string masterUrl, string stateUrl)
        {
            // One entry with its uninstaller file in the temp folder, so nothing is written
            // outside it.
            DRARINIXUpdateWizard.UpdateManagerList ml = new DRARINIXUpdateWizard.UpdateManagerList();
            ml.strApplicationName = "Express3D";
            ml.strMasterURLPath = masterUrl;
            ml.strStateInfoURLPath = stateUrl;
            ml.strUninstallerXMLFilePath = Path.Combine(m_dir, "uninstaller.xml");
            ml.strDownloadPath = m_dir;
            ml.AppSupportMailID = "support@127.0.0.1";
            ml.CompSalesMailID = "sales@127.0.0.1";
            ArrayList a = new ArrayList();
            a.Add(ml);
            return new UpdateManager(a);
        }

        /// <summary>
        /// BASE component at state 2; the optional samples entry is included only when withSamples
        /// is true.
        /// </summary>
        private static string MasterXml(string comp, bool withSamples)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><DRARINIX_List>"
                + "<DRARINIX_MGR Type=\"" + comp + "\"><MGR_Category>BASE</MGR_Category><MGR_State>2</MGR_State><MGR_Size>0.01</MGR_Size>"
                + "<MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_AdminInstall>0</MGR_AdminInstall><MGR_Restart>0</MGR_Restart>"
                + "<MGR_DownloadURL>http://127.0.0.1:1/update/" + comp + "_2.msi</MGR_DownloadURL></DRARINIX_MGR>"
                + (withSamples
                    ? "<DRARINIX_MGR Type=\"T003 Samples\"><MGR_Category>OPTIONAL</MGR_Category><MGR_State>1</MGR_State><MGR_Size>0.01</MGR_Size>"
                      + "<MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_AdminInstall>0</MGR_AdminInstall><MGR_Restart>0</MGR_Restart>"
                      + "<MGR_DownloadURL>http://127.0.0.1:1/update/Samples.zip</MGR_DownloadURL></DRARINIX_MGR>"
                    : "")
                + "</DRARINIX_List>";
        }

        /// <summary>
        /// State lists 1 and 2 for the component; only state 2 carries an auxiliary (highlight)
        /// file.
        /// </summary>
        private static string StateInfoXml(string comp)
        {
            string c = "<MGR_Size>0.01</MGR_Size><MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_AdminInstall>0</MGR_AdminInstall><MGR_Restart>0</MGR_Restart>";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><MGR_StateInfo>"
                + "<MGR_CompList State=\"1\"><MGR_COMP Type=\"" + comp + "\"><MGR_DownloadURL>http://127.0.0.1:1/update/" + comp + "_1.msi</MGR_DownloadURL>" + c + "</MGR_COMP></MGR_CompList>"
                + "<MGR_CompList State=\"2\"><MGR_COMP Type=\"" + comp + "\"><MGR_DownloadURL>http://127.0.0.1:1/update/" + comp + "_2.msi</MGR_DownloadURL>" + c
                + "<MGR_AuxiliaryFiles><MGR_File Type=\"1\"><MGR_DownloadURL>http://127.0.0.1:1/update/Highlights_2.png</MGR_DownloadURL></MGR_File></MGR_AuxiliaryFiles>"
                + "</MGR_COMP></MGR_CompList></MGR_StateInfo>";
        }

        /// <summary>
        /// The local list has no state; the installed state comes from the record file.
        /// </summary>
        private static XmlDocument LocalXml(string comp, bool withSamples)
        {
            string c = "<MGR_Size>0.01</MGR_Size><MGR_CommandLineOptions></MGR_CommandLineOptions><MGR_Restart>0</MGR_Restart>"
                + "<MGR_AddDependents></MGR_AddDependents><MGR_RemoveDependents></MGR_RemoveDependents>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DRARINIX_List><DRARINIX_MGR Type=\"" + comp + "\"><MGR_Category>BASE</MGR_Category>" + c + "</DRARINIX_MGR>"
                + (withSamples ? "<DRARINIX_MGR Type=\"T003 Samples\"><MGR_Category>OPTIONAL</MGR_Category>" + c + "</DRARINIX_MGR>" : "")
                + "</DRARINIX_List>");
            return doc;
        }

        private static ArrayList BorrowInfo(DateTime end)
        {
            ArrayList a = new ArrayList();
            // Order as in the borrow file: licence expiry (a year ahead), start (yesterday), end,
            // and local end. All use the current culture's format.
            a.Add(DateTime.Now.AddYears(1).ToString());
            a.Add(DateTime.Now.AddDays(-1).ToString());
            a.Add(end.ToString());
            a.Add(end.ToString());
            return a;
        }

        private static int ClosedPort()
        {
            // Port 0 lets the system pick a free port, which is released again so that nothing
            // listens on it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The product object as ApplicationBase's constructor fills it (key info, application info from the
        /// product's resources) without its licence and registration steps, and the main form built by its own
        /// constructor (not shown). The borrow file of the test product is removed afterwards.
        /// </summary>
        private static void WithForm(Action<Express3DClass, DocumentManagerForm> body)
        {
            // Skips Express3DClass's constructor, and with it the licence and registration steps.
            Express3DClass app = (Express3DClass)FormatterServices.GetUninitializedObject(typeof(Express3DClass));
            typeof(ApplicationBase).GetField("pAssembly", Inst).SetValue(app, typeof(Express3DClass).Assembly);
            typeof(ApplicationBase).GetMethod("SetKeyInfo", Inst).Invoke(app, new object[] { new object[] { "", ProductCode, "", "", "", "", "", "xpress" } });
            typeof(ApplicationBase).GetMethod("ReadApplicationInfo", Inst).Invoke(app, null);
            FieldInfo owner = typeof(ApplicationBase).GetField("m_pAppOwner", BindingFlags.NonPublic | BindingFlags.Static);
            DocumentManagerForm form = new DocumentManagerForm(app, app);
            // The static owner is set only when empty and is cleared afterwards, so an owner left
            // by other code is kept.
            bool setOwner = owner.GetValue(null) == null;
            if (setOwner)
                owner.SetValue(null, form);
            try
            {
                // A leftover borrow file would change what the test reads.
                File.Delete(app.GetWorkOfflineFilePath());
                body(app, form);
            }
            finally
            {
                if (setOwner)
                    owner.SetValue(null, null);
                File.Delete(app.GetWorkOfflineFilePath());
                form.Dispose();
            }
        }

        #endregion
    }
}
