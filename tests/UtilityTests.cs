/*
 * Exercises the utility library through xUnit tests: vector and box geometry, file search, zipping
 * and unzipping, settings files, file dialog filters and the application profile reader. Each test
 * builds its inputs in a fresh temp folder made by the constructor, and Dispose removes that
 * folder. The constructor also points XDG_CONFIG_HOME at that folder, so settings files are
 * written there and not in the user's own configuration. Several tested classes keep state in
 * statics, so the settings and dialog tests set those statics first and reset them afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using Xunit;

namespace DRARINIX.Tests
{
    /// <summary>
    /// Runs alone: the settings tests point the application data folder ($XDG_CONFIG_HOME under Mono) at a temp
    /// folder, and several of the classes keep their state in statics.
    /// </summary>
    [CollectionDefinition("UtilityTests", DisableParallelization = true)]
    public class UtilityTestsCollection
    {
    }

    /// <summary>
    /// xUnit makes a new instance of this class for every test, so the constructor and Dispose wrap
    /// each test on its own.
    /// </summary>
    [Collection("UtilityTests")]
    public class UtilityTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance that holds every file a test writes; Dispose deletes
        /// it recursively.
        /// </summary>
        private readonly string m_Temp;
        /// <summary>
        /// The caller's value, which may be null, kept so Dispose can restore it after the
        /// override.
        /// </summary>
        private readonly string m_OldConfigHome;

        public UtilityTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets a distinct
            // folder name.
            m_Temp = Path.Combine(Path.GetTempPath(), "t001_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Temp);
            m_OldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Settings code that asks for the application data path now resolves under this test's
            // temp folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_Temp, "appdata"));
        }

        public void Dispose()
        {
            // Setting the variable back to null removes it, so a process that had no
            // XDG_CONFIG_HOME is left without one.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_OldConfigHome);
            // Only IOException is swallowed, so a file still held open does not fail a test that
            // has already passed; other exceptions still surface.
            try { Directory.Delete(m_Temp, true); } catch (IOException) { }
        }

        /// <summary>
        /// Writes text to a path under the temp folder and returns the full path; the relative part
        /// may name subfolders with '/'.
        /// </summary>
        private string WriteFile(string relative, string text)
        {
            string path = Path.Combine(m_Temp, relative);
            // Creates any missing parent folders first, so callers can pass nested paths such as
            // "zipin/alpha.txt".
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        // ---------------------------------------------------------------- geometry

        [Fact]
        public void Geometry_AreaVolumeAndIntersections()
        {
            // The origin and the three unit axis points, reused as both points and directions
            // below.
            double[] o = { 0, 0, 0 }, x = { 1, 0, 0 }, y = { 0, 1, 0 }, z = { 0, 0, 1 };
            Assert.Equal(0.5, MathUtility.AreaOfTriangle(o, x, y), 10);
            // The same triangle given as one flat array of nine coordinates, three per vertex.
            Assert.Equal(0.5, MathUtility.AreaOfTriangle(new double[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }), 10);
            Assert.Equal(1.0 / 6.0, MathUtility.VolumeOfTetrahedron(o, x, y, z), 10);
            // With the three axes in the order y, x, z the triple product is -1, so the signed
            // volume is -1/6 where the ordered x, y, z gives +1/6.
            Assert.Equal(-1.0 / 6.0, MathUtility.VolumeOfTetrahedronWithSign(y, x, z), 10);

            // Line along x through the origin meets the line along y through (2,-3,0) at x = 2, y-param = 3.
            double a = 0, b = 0;
            // Tracing the expected parameters: (2,-3,0) + 3·(0,1,0) = (2,0,0) = 0 + 2·(1,0,0), so
            // a = 2 and b = 3.
            Assert.Equal(1, MathUtility.IntersectLineWithLine(o, x, new double[] { 2, -3, 0 }, y, ref a, ref b));
            Assert.Equal(2.0, a, 8);
            Assert.Equal(3.0, b, 8);
            // The return code separates three cases: 1 for a meeting point, 0 for parallel lines,
            // -1 for skew lines.
            Assert.Equal(0, MathUtility.IntersectLineWithLine(o, x, y, x, ref a, ref b));                          // parallel
            Assert.Equal(-1, MathUtility.IntersectLineWithLine(o, x, new double[] { 0, 0, 5 }, y, ref a, ref b));  // skew

            // Line along z from the origin hits the plane z = 4 at parameter 4; a line in the plane's direction never does.
            Assert.Equal(1, MathUtility.IntersectLineWithPlane(o, z, new double[] { 1, 1, 4 }, z, ref a));
            Assert.Equal(4.0, a, 8);
            // A direction perpendicular to the plane normal gives -1 here, where
            // IntersectLineWithLine uses 0 for parallel lines.
            Assert.Equal(-1, MathUtility.IntersectLineWithPlane(o, x, new double[] { 1, 1, 4 }, z, ref a));

            // The expected value is ((5,5,2) - (0,0,4))·(0,0,3) / 3 = -6 / 3 = -2, so the normal
            // of length 3 is divided out and a point below the plane gives a negative distance.
            Assert.Equal(-2.0, MathUtility.GetMinDistBetweenPointAndPlane(new double[] { 5, 5, 2 }, new double[] { 0, 0, 4 }, new double[] { 0, 0, 3 }, false), 10);
        }

        [Fact]
        public void Geometry_VectorsAndRotation()
        {
            // The * operator on two EsVectors is expected to give the cross product, here x × y =
            // z.
            EsVector cross = new EsVector(1, 0, 0) * new EsVector(0, 1, 0);
            Assert.True(MathUtility.EsVectorIsEqual(cross, new EsVector(0, 0, 1), 1e-12));
            Assert.Equal(5.0, new EsVector(3, 4, 0).GetMagnitude(), 12);
            // The % operator is expected to give the dot product: 1·4 + 2·5 + 3·6 = 32.
            Assert.Equal(32.0, new EsVector(1, 2, 3) % new EsVector(4, 5, 6), 12);

            // (0,3,4) has magnitude 5, so the unit vector is (0, 0.6, 0.8).
            EsUnitVector unit = new EsVector(0, 3, 4).GetUnitVector();
            Assert.Equal(new[] { 0.0, 0.6, 0.8 }, unit.coord.Select(c => Math.Round(c, 12)));
            Assert.True(MathUtility.AreVectorsAntiParallel(unit, unit.GetReversedVector(), 1e-9));
            // A component of 1e-10 still counts as zero, so IsZeroVector compares against a
            // tolerance and not against exact zero.
            Assert.True(new EsVector(1e-10, 0, 0).IsZeroVector());

            double[] p = { 1, 0, 0 };
            // The angle is in degrees: 90 turns (1,0,0) about the z axis to (0,1,0), and the array
            // is overwritten in place.
            MathUtility.RotatePointAboutAxis(90, new double[] { 0, 0, 1 }, ref p);
            // Rounding to 12 places removes the tiny residue that the cosine of 90 degrees leaves
            // in the x component.
            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, p.Select(c => Math.Round(c, 12) + 0.0));

            // perp starts as null, so the method is expected to allocate the result it passes
            // back.
            double[] perp = null;
            Assert.True(MathUtility.GetPerpendicularVector(new double[] { 0, 0, 1 }, ref perp));
            Assert.Equal(0.0, VectorDot(perp, new double[] { 0, 0, 1 }), 12);
            // A zero vector has no perpendicular direction, so the call returns false.
            Assert.False(MathUtility.GetPerpendicularVector(new double[] { 0, 0, 0 }, ref perp));
        }

        /// <summary>
        /// Dot product of the first three components of each array; both arrays must hold at least
        /// three values.
        /// </summary>
        private static double VectorDot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        [Fact]
        public void Box3D_BoundsCornersAndMerge()
        {
            // The box takes the per-axis minimum and maximum of the points: x from -3 to 1, y from
            // 2 to 7, z from -2 to 4.
            Box3D box = new Box3D(new List<EsPoint> { new EsPoint(1, 5, -2), new EsPoint(-3, 2, 4), new EsPoint(0, 7, 0) });
            Assert.Equal(new[] { -3.0, 2.0, -2.0, 1.0, 7.0, 4.0 }, new[] { box.xmin, box.ymin, box.zmin, box.xmax, box.ymax, box.zmax });
            Assert.False(box.IsEmpty);

            // The 8 corners rebuild the same box.
            List<EsPoint> corners = box.GetCorners();
            Assert.Equal(8, corners.Count);
            // All eight corners are distinct because the box has a non-zero extent on every axis.
            Assert.Equal(8, corners.Select(c => Tuple.Create(c.X, c.Y, c.Z)).Distinct().Count());
            Box3D again = new Box3D(corners);
            Assert.Equal(new[] { box.xmin, box.ymin, box.zmin, box.xmax, box.ymax, box.zmax },
                new[] { again.xmin, again.ymin, again.zmin, again.xmax, again.ymax, again.zmax });

            double[] mid = new double[3];
            MathUtility.ComputeBBoxMidPoint(box, ref mid);
            // Each midpoint coordinate is the average of that axis's bounds: (-3+1)/2 = -1,
            // (2+7)/2 = 4.5, (-2+4)/2 = 1.
            Assert.Equal(new[] { -1.0, 4.5, 1.0 }, mid);

            // A reset box is empty and takes the first box merged into it; points widen it.
            Box3D sum = new Box3D();
            Assert.True(sum.IsEmpty);
            sum.Initialize();
            // Initialize leaves the box empty, so the Add that follows takes the other box's
            // bounds as they are.
            Assert.True(sum.IsEmpty);
            sum = Box3D.Add(sum, box);
            // The point (10,0,0) raises xmax from 1 to 10 and lowers ymin from 2 to 0; z is
            // unchanged.
            MathUtility.UpdateBoundingBox(new EsPoint(10, 0, 0), ref sum);
            Assert.Equal(new[] { -3.0, 0.0, -2.0, 10.0, 7.0, 4.0 }, new[] { sum.xmin, sum.ymin, sum.zmin, sum.xmax, sum.ymax, sum.zmax });

            Box3D far = new Box3D(new List<EsPoint> { new EsPoint(20, 20, 20), new EsPoint(21, 21, 21) });
            ArrayList boxes = new ArrayList { new Box3D(box), far };
            Box3D all = MathUtility.GetBoundingBoxFromBoxes(ref boxes);
            // The union takes the lows from the first box and the highs from the far box.
            Assert.Equal(new[] { -3.0, 2.0, -2.0, 21.0, 21.0, 21.0 }, new[] { all.xmin, all.ymin, all.zmin, all.xmax, all.ymax, all.zmax });
            // The half diagonal of the union is sqrt(24² + 19² + 23²) / 2, from extents 21-(-3),
            // 21-2 and 21-(-2); the test only asks that the radius exceed it.
            Assert.True(Box3D.GetSphereRadius(all) > Math.Sqrt(24 * 24 + 19 * 19 + 23 * 23) / 2);
        }

        // ---------------------------------------------------------------- file search

        [Fact]
        public void FileSearch_NoMatchMissingFolderAndStop()
        {
            WriteFile("empty/readme.txt", "x");
            // The folder holds only a .txt file while the extension list asks for "stp", so
            // nothing matches.
            FileSearch none = new FileSearch(Path.Combine(m_Temp, "empty"), "*", new ArrayList { "stp" }, true);
            none.ScanFile();
            Assert.Empty(none.SearchedFileList);

            FileSearch missing = new FileSearch(Path.Combine(m_Temp, "nowhere"), "*.*", new ArrayList(), true);
            // A folder that does not exist still makes ScanFile return true, with an empty result
            // list.
            Assert.True(missing.ScanFile());
            Assert.Empty(missing.SearchedFileList);

            FileSearch stopped = new FileSearch(Path.Combine(m_Temp, "empty"), "*.*", new ArrayList(), true);
            // Setting the stop flag before the scan starts is expected to make the scan collect
            // nothing.
            stopped.Stop_Search = true;
            stopped.ScanFile();
            Assert.Empty(stopped.SearchedFileList);
        }

        private static string[] Names(ArrayList paths)
        {
            // File names without their folders, sorted by ordinal comparison so the order does not
            // depend on culture.
            return paths.Cast<string>().Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        // ---------------------------------------------------------------- zip

        [Fact]
        public void ZipApi_ZipsFilesThatReadBack()
        {
            string a = WriteFile("zipin/alpha.txt", "alpha text");
            string b = WriteFile("zipin/beta.bin", new string('b', 5000));
            string zipPath = Path.Combine(m_Temp, "t001_out.zip");

            // The one-minute margin on each side allows for the coarse two-second time stamps that
            // zip entries store.
            DateTime before = DateTime.Now.AddMinutes(-1);
            // The third path does not exist; the assertions below expect it to be skipped while
            // the zip is still written.
            string result = new ZipApi(zipPath).ZipFiles(new ArrayList { a, b, Path.Combine(m_Temp, "zipin/missing.txt") });
            Assert.Equal(zipPath, result);

            using (ZipArchive archive = ZipFile.OpenRead(zipPath))
            {
                // The entries are stored under their bare file names, with no folder part.
                Assert.Equal(new[] { "alpha.txt", "beta.bin" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
                ZipArchiveEntry entry = archive.GetEntry("alpha.txt");
                using (StreamReader reader = new StreamReader(entry.Open()))
                    Assert.Equal("alpha text", reader.ReadToEnd());
                // The stamp is the time of zipping, and the entry carries no stray attributes.
                Assert.InRange(entry.LastWriteTime.DateTime, before, DateTime.Now.AddMinutes(1));
                // Zero external attributes means the entries carry no file-system permission or
                // attribute bits.
                Assert.Equal(0, entry.ExternalAttributes);
            }

            // The program's own unzip puts the files in %TEMP%\<zip name>.
            string outFolder = Path.Combine(Path.GetTempPath(), "t001_out");
            // The unzip target lies outside the test folder, so the finally block removes it on
            // its own.
            try
            {
                Assert.True(new UnZipApi().UnZipFolder(zipPath));
                Assert.Equal("alpha text", File.ReadAllText(Path.Combine(outFolder, "alpha.txt")));
                Assert.Equal(5000, new FileInfo(Path.Combine(outFolder, "beta.bin")).Length);
            }
            finally
            {
                if (Directory.Exists(outFolder)) Directory.Delete(outFolder, true);
            }
        }

        [Fact]
        public void ZipApi_NewNameAndUnzipOfMissingOrBrokenFile()
        {
            string input = WriteFile("t001_zipname.txt", "x");
            ZipApi zip = new ZipApi();
            // The zip name is the input's file name with a .zip extension, placed in the system
            // temp folder.
            string first = zip.CreateZipFile(input);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "t001_zipname.zip"), first);
            // Occupying that name makes the next call pick the numbered name with the "_1" suffix.
            File.WriteAllText(first, "taken");
            try
            {
                Assert.Equal(Path.Combine(Path.GetTempPath(), "t001_zipname_1.zip"), zip.CreateZipFile(input));
            }
            finally
            {
                // The file sits in the system temp folder and not under m_Temp, so Dispose would
                // not remove it.
                File.Delete(first);
            }

            Assert.False(new UnZipApi().UnZipFolder(Path.Combine(m_Temp, "missing.zip")));
            // A file that is not a valid zip makes the unzip return false and not throw, also when
            // extracting beside the zip.
            Assert.False(new UnZipApi().UnZipFolder(WriteFile("broken.zip", "not a zip"), UnZipApi.EXTRACT_BESIDE_ZIP));
        }

        // ---------------------------------------------------------------- settings

        /// <summary>
        /// A settings node as the product's settings XML has it. The settings DLL is named from the start folder, which
        /// in this test host is the SDK's test host folder, so the path climbs to the root and down to this output.
        /// </summary>
        private static XmlNode SettingsNode(string name, string file)
        {
            // Thirty "../" steps reach the file-system root from any start folder up to that
            // depth, because ".." at the root stays at the root; the trimmed absolute path then
            // continues down from there.
            string dll = string.Concat(Enumerable.Repeat("../", 30)) +
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARINIX.EnSuiteUIUtility.dll").TrimStart('/');
            XmlDocument doc = new XmlDocument();
            // The XML is built by string concatenation, so name and file must not contain
            // characters that XML treats as markup.
            doc.LoadXml("<Settings><Name>" + name + "</Name><DLL>" + dll + "</DLL><FilePath>" + file + "</FilePath>" +
                "<SettingsUI></SettingsUI><UIDLL></UIDLL><ShowUI>NO</ShowUI></Settings>");
            return doc.DocumentElement;
        }

        private static string SettingsPath(string app, string file)
        {
            // Backslashes are turned into forward slashes so a Windows-style separator in the
            // returned path still works on Unix.
            return GeneralUtility.GetApplicationDataPath(app, file).Replace('\\', '/');
        }

        [Fact]
        public void CADSettings_SaveAndReadBack()
        {
            string app = "CadApp";
            // The file made from the default that the settings DLL carries, as at a first start; the first save keeps
            // the change.
            File.Delete(SettingsPath(app, "CADSettings.xml"));
            CADSettings settings = new CADSettings(app, ApplicationCategory.Viewer, SettingsNode("CAD", "CADSettings.xml"));
            settings.ReadSettings();

            CADSettings.m_CADSettings.units.decimalPoint = 5;
            CADSettings.m_CADSettings.TreeViewOnOff.TreeView = false;
            CADSettings.m_CADSettings.BackGroundTopColor = new short[] { 255, 128, 0 };
            settings.SaveSettings();
            // Replacing the static with a fresh struct clears the changed values, so the
            // assertions can only pass if ReadSettings loads them back from the file.
            CADSettings.m_CADSettings = new CADSettings.StructCADSettings();
            settings.ReadSettings();

            Assert.Equal(5, CADSettings.m_CADSettings.units.decimalPoint);
            Assert.False(CADSettings.m_CADSettings.TreeViewOnOff.TreeView);
            Assert.Equal(new short[] { 255, 128, 0 }, CADSettings.m_CADSettings.BackGroundTopColor);
        }

        [Fact]
        public void ProfileSettings_CreatedFromTemplateSavedAndReadBack()
        {
            string uicfg = DRARINIXSettings.GetUICFGpath();
            // The path starting under the temp appdata folder confirms that the XDG_CONFIG_HOME
            // override from the constructor took effect.
            Assert.StartsWith(Path.Combine(m_Temp, "appdata"), uicfg);
            Assert.True(File.Exists(uicfg));

            DRARINIXSettings.ProfileSettings.userName = "Ann Example";
            DRARINIXSettings.ProfileSettings.userEmail = "ann@example.test";
            DRARINIXSettings.ProfileSettings.userCompanyName = "Example Ltd";
            DRARINIXSettings.ProfileSettings.userAddress1 = "1 Road";
            DRARINIXSettings.ProfileSettings.userAddress2 = "";
            DRARINIXSettings.ProfileSettings.userAddress3 = "";
            DRARINIXSettings.ProfileSettings.userPhoneNumber = "123";
            DRARINIXSettings.ProfileSettings.SaveSettings();
            // The fields are cleared after saving so that the following read has to restore them
            // from the file.
            DRARINIXSettings.ProfileSettings.userName = null;
            DRARINIXSettings.ProfileSettings.userEmail = null;
            // The computer name is cleared as well, to show that the read fills it back from the
            // stored PCIdentifier.
            DRARINIXSettings.ProfileSettings.userComputerName = null;

            DRARINIXSettings.ProfileSettings.ReadSettings();
            Assert.Equal("Ann Example", DRARINIXSettings.ProfileSettings.userName);
            Assert.Equal("ann@example.test", DRARINIXSettings.ProfileSettings.userEmail);
            Assert.Equal("Example Ltd", DRARINIXSettings.ProfileSettings.userCompanyName);
            // The empty PCIdentifier of the template is filled with the machine name and kept in the file.
            Assert.Equal(Environment.MachineName, DRARINIXSettings.ProfileSettings.userComputerName);
            XmlDocument doc = new XmlDocument();
            doc.Load(uicfg);
            Assert.Equal(Environment.MachineName, doc.SelectSingleNode("/UICfgDetails/Profile_Settings/PCIdentifier").InnerText);
        }

        [Fact]
        public void GeneralSettings_RecentFilesKeptNewestFirst()
        {
            string file = Path.Combine(m_Temp, "general/GeneralSettings.xml");
            // Points the recent-file and common settings at a file in the test folder; the finally
            // block sets it back to null.
            GeneralSettings.m_SettingsFile = file;
            try
            {
                GeneralSettings.RecentFileList.UpdateFileList("/d/a.stp", UPDATEFILELIST.INSERT, "STEP.png");
                GeneralSettings.RecentFileList.UpdateFileList("/d/b.igs", UPDATEFILELIST.INSERT, null);
                // Inserting "/d/A.stp" replaces the earlier "/d/a.stp" instead of adding a second
                // entry, so paths are matched without regard to case and the newest spelling is
                // kept.
                GeneralSettings.RecentFileList.UpdateFileList("/d/A.stp", UPDATEFILELIST.INSERT, null);
                // Removing b.igs leaves only the A.stp entry in the list.
                GeneralSettings.RecentFileList.UpdateFileList("/d/b.igs", UPDATEFILELIST.REMOVE, null);
                Assert.Equal(new[] { "/d/A.stp" }, GeneralSettings.RecentFileList.ObtainRecentDocumentList().Cast<string>());
                // The lookup by the lower-case path still returns the icon from the first insert,
                // so a later insert with a null icon keeps the stored one.
                Assert.Equal("STEP.png", GeneralSettings.RecentFileList.GetRecentFileIcon("/d/a.stp"));

                GeneralSettings.CommonSettings.ShowStartUpPage = false;
                Assert.False(GeneralSettings.CommonSettings.ShowStartUpPage);

                // A corrupt file reads as empty and is replaced on the next change.
                File.WriteAllText(file, "<GeneralSettings><RecentFiles>");
                Assert.Empty(GeneralSettings.RecentFileList.ObtainRecentDocumentList());
                // When the file cannot be parsed, ShowStartUpPage reads as true again, which is
                // its value when no setting is stored.
                Assert.True(GeneralSettings.CommonSettings.ShowStartUpPage);
                GeneralSettings.RecentFileList.UpdateFileList("/d/c.stl", UPDATEFILELIST.INSERT, null);
                Assert.Equal(new[] { "/d/c.stl" }, GeneralSettings.RecentFileList.ObtainRecentDocumentList().Cast<string>());
            }
            finally
            {
                GeneralSettings.m_SettingsFile = null;
            }
        }

        // ---------------------------------------------------------------- file dialogs

        private const string ExtensionXml =
            "<ExtentionFilters>" +
            "<Filter><Name>STEP Files (*.stp;*.step)</Name><Extension>stp</Extension><Extension>step</Extension><DOCTYPE>0</DOCTYPE>" +
            "<FILETYPE>STEP</FILETYPE><MODE>READWRITE</MODE><SUPPORTED>YES</SUPPORTED><QUICKVIEW>YES</QUICKVIEW><Icon>STEP.png</Icon></Filter>" +
            "<Filter><Name>STL Files (*.stl)</Name><Extension>stl</Extension><DOCTYPE>20</DOCTYPE>" +
            "<FILETYPE>STL</FILETYPE><MODE>READ</MODE><SUPPORTED>YES</SUPPORTED></Filter>" +
            "<Filter><Name>JT Files (*.jt)</Name><Extension>jt</Extension><DOCTYPE>0</DOCTYPE>" +
            "<FILETYPE>JT</FILETYPE><MODE>WRITE</MODE><SUPPORTED>YES</SUPPORTED></Filter>" +
            "<Filter><Name>DWG Files (*.dwg)</Name><Extension>dwg</Extension><DOCTYPE>1</DOCTYPE>" +
            "<FILETYPE>DWG</FILETYPE><MODE>READ</MODE><SUPPORTED>NO</SUPPORTED></Filter>" +
            "<Filter><Name>Pro/E Files (*.prt;*.asm)</Name><Extension>prt</Extension><Extension>asm</Extension><DOCTYPE>0</DOCTYPE>" +
            "<FILETYPE>ProENGINEER</FILETYPE><MODE>READ</MODE><SUPPORTED>YES</SUPPORTED></Filter>" +
            "<Filter><Name>NX Files (*.prt)</Name><Extension>prt</Extension><DOCTYPE>0</DOCTYPE>" +
            "<FILETYPE>UNIGRAPHICS</FILETYPE><MODE>READ</MODE><SUPPORTED>YES</SUPPORTED></Filter>" +
            "</ExtentionFilters>";

        /// <summary>
        /// Installs the test's extension XML as the dialogs' source document.
        /// </summary>
        private static void LoadExtensions()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ExtensionXml);
            FileDialogs.ExtXmlDocument = doc;
            // Clearing FilterList makes the next call rebuild the filters from the new document
            // instead of reusing ones cached by an earlier test.
            FileDialogs.FilterList = null;
        }

        [Fact]
        public void FileDialogs_FilterFromExtensionXml()
        {
            LoadExtensions();
            ArrayList list = new ArrayList();
            // For open, "All files" comes first, followed only by filters whose MODE includes READ
            // and whose SUPPORTED is YES; JT (write only) and DWG (unsupported) are left out.
            Assert.Equal("All files (*.*)|*.*|STEP Files (*.stp;*.step)|*.stp;*.step|STL Files (*.stl)|*.stl|" +
                "Pro/E Files (*.prt;*.asm)|*.prt;*.asm|NX Files (*.prt)|*.prt",
                FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref list));
            // For open, the list passed by ref stays empty.
            Assert.Empty(list);

            Assert.Equal("STEP Files (*.stp;*.step)|*.stp;*.step|JT Files (*.jt)|*.jt",
                FileDialogs.GetDlgFilter(FILEDIALOGOPTION.SAVE, ref list));
            // For save, only the WRITE and READWRITE filters appear, and each is also added to the
            // list with a trailing '|'.
            Assert.Equal(new[] { "STEP Files (*.stp;*.step)|*.stp;*.step|", "JT Files (*.jt)|*.jt|" }, list.Cast<string>());

            // No extension document: only "All files" for open.
            FileDialogs.ExtXmlDocument = null;
            ArrayList none = new ArrayList();
            // With no extension document, open still offers "All files".
            Assert.Equal("All files (*.*)|*.*", FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref none));
        }

        [Fact]
        public void FileDialogs_FileTypeFromExtensionAndHeader()
        {
            LoadExtensions();
            FILEINFO step = new FILEINFO();
            // The extension match ignores case, so ".STEP" finds the STEP filter; DOCTYPE 0 is
            // expected to map to CAD3D.
            FileDialogs.GetDoctypeFiletypeAndExtensions(Path.Combine(m_Temp, "model.STEP"), step);
            Assert.Equal("STEP", step.eFileType);
            Assert.Equal(DOCUMENTTYPE.CAD3D, step.eDocType);
            // All of the matched filter's extensions are returned, in the order the XML lists
            // them.
            Assert.Equal(new[] { "stp", "step" }, step.fileExtList.Cast<string>());

            FILEINFO stl = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions("mesh.stl", stl);
            // DOCTYPE 20 is expected to map to TESSELATION.
            Assert.Equal(DOCUMENTTYPE.TESSELATION, stl.eDocType);

            // Unknown, unsupported and extension-less names stay UNKNOWN.
            foreach (string name in new[] { "notes.xyz", "drawing.dwg", "noextension" })
            {
                FILEINFO info = new FILEINFO();
                FileDialogs.GetDoctypeFiletypeAndExtensions(name, info);
                Assert.Equal(DOCUMENTTYPE.UNKNOWN, info.eDocType);
                // eFileType stays null whenever no supported filter matches.
                Assert.Null(info.eFileType);
            }

            // A .prt is Pro/E when its header says so, NX otherwise.
            string proe = WriteFile("proe.prt", "#UGC:2 PART 1234 rest");
            string nx = WriteFile("nx.prt", "\0\0\0binary part");
            FILEINFO proeInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(proe, proeInfo);
            Assert.Equal("ProENGINEER", proeInfo.eFileType);
            FILEINFO nxInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(nx, nxInfo);
            Assert.Equal("UNIGRAPHICS", nxInfo.eFileType);
        }

        // ---------------------------------------------------------------- application profiles

        /// <summary>
        /// Serves the test's profile and feature XML as the manifest resources of the product assembly.
        /// </summary>
        private sealed class ResourceAssembly : Assembly
        {
            private readonly Dictionary<string, string> m_Resources;
            public ResourceAssembly(Dictionary<string, string> resources) { m_Resources = resources; }
            /// <summary>
            /// Returns the test's resource names in place of the names of an assembly built into
            /// the product.
            /// </summary>
            public override string[] GetManifestResourceNames() { return m_Resources.Keys.ToArray(); }
            public override Stream GetManifestResourceStream(string name)
            {
                string text;
                // A fresh UTF-8 stream is made on every call; unknown or null names return null.
                return (name != null && m_Resources.TryGetValue(name, out text)) ? new MemoryStream(Encoding.UTF8.GetBytes(text)) : null;
            }
        }

        [Fact]
        public void AppProfiles_ReadsProfileAndFeatures()
        {
            string profiles =
                "<APPLICATION><PROFILE Name=\"Viewer\">" +
                "<TOOLBAR Name=\"Standard\" TabName=\"Home\"><FEATURE><ID>101</ID></FEATURE><FEATURE><ID>102</ID></FEATURE></TOOLBAR>" +
                "<DOCUMENT Type=\"0\"><TOOLBAR Name=\"Measure\" TabName=\"Tools\"><FEATURE><ID>201</ID></FEATURE></TOOLBAR></DOCUMENT>" +
                "<DOCUMENT Type=\"20\"><TOOLBAR Name=\"Measure\" TabName=\"Tools\"><FEATURE><ID>201</ID></FEATURE></TOOLBAR></DOCUMENT>" +
                "</PROFILE></APPLICATION>";
            string features =
                "<EsFeatures>" +
                "<FEATURE ID=\"101\"><NAME>Open</NAME><DISPLAYNAME>Open file</DISPLAYNAME><ICON LoadIconFrom=\"APPLICATION\"><SIZE16>Open.png</SIZE16><SIZE24>Open24.png</SIZE24></ICON><ISTREEFEATURETOOL>FALSE</ISTREEFEATURETOOL></FEATURE>" +
                "<FEATURE ID=\"102\"><NAME>Export</NAME><ISLICENSED_FEAT>No</ISLICENSED_FEAT><ISTREEFEATURETOOL>FALSE</ISTREEFEATURETOOL></FEATURE>" +
                "<FEATURE ID=\"201\"><NAME>Distance</NAME><ASSEMBLYNAME>Measure.Distance</ASSEMBLYNAME><ASSEMBLYDLL>Measure.dll</ASSEMBLYDLL><ISTREEFEATURETOOL>TRUE</ISTREEFEATURETOOL></FEATURE>" +
                "</EsFeatures>";
            // The resource names carry a "Product.Resources." prefix while only the bare file
            // names are passed to CreateAppProfileObj below, and the test relies on the lookup
            // still finding them.
            Assembly product = new ResourceAssembly(new Dictionary<string, string>
            {
                { "Product.Resources.TestProfiles.xml", profiles },
                { "Product.Resources.TestFeatures.xml", features },
            });

            // The profile object is one per process: the product's own one (the App collection's) is put back at the end.
            FieldInfo shared = typeof(AppProfiles).GetField("appProfilesObj", BindingFlags.Static | BindingFlags.NonPublic);
            object productProfiles = shared.GetValue(null);
            try
            {
                AppProfiles ap = AppProfiles.CreateAppProfileObj(product, "TestProfiles.xml", "TestFeatures.xml", true);
                // CreateAppProfileObj also stores the new object as the shared instance that
                // GetAppProfileObj returns.
                Assert.Same(ap, AppProfiles.GetAppProfileObj());
                ap.ActiveProfile = "Viewer";
                Assert.Equal(new[] { "Viewer" }, ap.GetApplicationProfiles().Cast<string>());
                Assert.Equal(new[] { new KeyValuePair<string, string>("Standard", "Home") }, ap.GetApplicationToolbars());
                Assert.Equal(new[] { "101", "102" }, ap.GetApplicationTools("Standard").Cast<string>());
                Assert.True(ap.isApplicationTool(101));
                // Feature 201 appears only inside DOCUMENT elements, so it is not an
                // application-level tool.
                Assert.False(ap.isApplicationTool(201));

                ap.ActiveDocType = 20;
                // ActiveDocType 20 selects the DOCUMENT element whose Type is "20" and returns its
                // toolbar with its tab name.
                Assert.Equal(new[] { new KeyValuePair<string, string>("Measure", "Tools") }, ap.GetDocumentToolbars());
                Assert.Equal("201", ap.GetFeatureID("Distance"));
                // Feature 201 appears under both DOCUMENT types 0 and 20, and its document types
                // come back as shorts.
                Assert.Equal(new object[] { (short)0, (short)20 }, ap.GetFeatureDocumentType("201").Cast<object>());

                Assert.Equal("Open file", ap.GetFeatureDisplayName(101));
                Assert.Equal("Open24.png", ap.GetIconOfSize(101, AppProfiles.ICONSIZE.SIZE24));
                Assert.Equal(AppProfiles.LOADICON.APPLICATION, ap.GetIconLoadLocation(101));
                Assert.Equal("Measure.dll", ap.GetAssemblyDll(201));
                Assert.Equal("Measure.Distance", ap.GetAssemblyName(201));
                Assert.True(ap.IsTreeFeatureTool(201));
                Assert.True(ap.IsLicensedFeature(101));
                // Feature 101 has no ISLICENSED_FEAT element and counts as licensed; 102 is not
                // licensed because its element says "No".
                Assert.False(ap.IsLicensedFeature(102));
                // An ID that has no FEATURE entry gives null and not an exception.
                Assert.Null(ap.GetFeatureName(999));
            }
            finally
            {
                // Restores the process-wide profile object, so tests that run after this one see
                // the product's own profiles again.
                shared.SetValue(null, productProfiles);
            }
        }
    }
}
