// Stand-in for the maker's installer program DRARINIXInstall.exe: serves DRARINIXRemoteInstallObject on tcp://localhost:8678 and installs downloaded packages into the program folder.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Threading;
using System.Xml;

namespace DRARINIXInstall
{
    /// <summary>
    /// Started by the application at exit (DocumentManagerForm.Commands.cs StartDRARINIXInstaller) with
    /// "installer xml" True|False "application name" "application path". It serves the remoting
    /// object under tcp://localhost:8678/CCEFWInstaller and /CADCAM-E; after SetInstallDetails and
    /// StartInstallation it waits for the application to end, installs each pending component of the
    /// installer XML (DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP) and starts the application again.
    /// Under Mono it runs again under its own name (RunUnderOwnName), so that the application finds it
    /// by name; a run started with arguments that gets no call within ContactWaitSeconds still installs
    /// from its arguments. Installing: a .zip is unpacked into the program folder; a .msi goes to
    /// MsiInstallProduct (msi.dll, under Mono the stand-in libmsi_stub.so) and, being a zip archive
    /// in the stand-in package format, is unpacked into the program folder too. Each package is
    /// kept in installertemp, the component's record installertemp\&lt;name without spaces&gt; is
    /// written when the package brought none, DRARINIX_STATUS becomes Success (Failed for a package
    /// it cannot install) and DRARINIX_InstallationCount goes up by one. A second instance (port
    /// taken) exits at once; a run without arguments that gets no call exits after IdleExitSeconds;
    /// after installing it waits LingerSeconds for KillInstaller, then ends.
    /// </summary>
    internal static class InstallerProgram
    {
        public const int Port = 8678;
        private const int ContactWaitSeconds = 20;
        private const int IdleExitSeconds = 120;
        private const int LingerSeconds = 15;
        private const string RuntimeVariable = "DRARINIXINSTALL_RUNTIME";
        private static Thread s_Worker;
        private static Timer s_KillTimer;

        internal static readonly object Sync = new object();
        internal static readonly ManualResetEvent Contacted = new ManualResetEvent(false);
        internal static string InstallerXmlFile;
        internal static bool UpdateCase;
        internal static string ApplicationName;
        internal static string ApplicationPath;
        internal static bool Busy;
        internal static bool Started;

        [DllImport("msi.dll")]
        private static extern uint MsiSetInternalUI(int uiLevel, IntPtr window);

        [DllImport("msi.dll")]
        private static extern uint MsiInstallProduct(string product, string commandLine);

        private static int Main(string[] args)
        {
            if (RunUnderOwnName(args))
            {
                return 0;
            }
            if (args.Length >= 1)
            {
                InstallerXmlFile = args[0];
            }
            if (args.Length >= 2)
            {
                bool.TryParse(args[1], out UpdateCase);
            }
            if (args.Length >= 3)
            {
                ApplicationName = args[2];
            }
            if (args.Length >= 4)
            {
                ApplicationPath = args[3];
            }

            try
            {
                ChannelServices.RegisterChannel(new TcpChannel(Port), false);
            }
            catch (Exception ex)
            {
                // Another installer holds the port: it does the work.
                Log("port " + Port + " not available, exiting: " + ex.Message);
                return 1;
            }
            RemotingServices.Marshal(new RemoteInstaller(), "CCEFWInstaller");
            RemotingServices.Marshal(new RemoteInstaller(), "CADCAM-E");
            Log("DRARINIXInstall stand-in ready on tcp://localhost:" + Port + "/CCEFWInstaller (args: " + string.Join(" | ", args) + ")");

            // Wait for StartInstallation; without a call, a run with arguments installs on its own.
            bool withArguments = !string.IsNullOrEmpty(InstallerXmlFile);
            if (!Contacted.WaitOne((withArguments ? ContactWaitSeconds : IdleExitSeconds) * 1000))
            {
                lock (Sync)
                {
                    if (withArguments && !Started)
                    {
                        Log("no call from the application; installing from the command line");
                        StartInstallationThread();
                    }
                }
            }
            Thread worker = s_Worker;
            if (worker != null)
            {
                worker.Join();
                // A restarted application may still ask for KillInstaller.
                Thread.Sleep(LingerSeconds * 1000);
            }
            Log("exiting");
            return 0;
        }

        /// <summary>
        /// Under Mono a process bears the name of the runtime's file (mono-sgen), so the application's
        /// Process.GetProcessesByName("DRARINIXInstall") would not see this program. The first run starts
        /// the program again through a copy of the runtime named DRARINIXInstall in this folder (the name
        /// and folder the application looks for) and ends; the original runtime is passed on for restarting
        /// the application.
        /// </summary>
        private static bool RunUnderOwnName(string[] args)
        {
            string runtime = Process.GetCurrentProcess().MainModule.FileName;
            if (Type.GetType("Mono.Runtime") == null || Path.GetFileNameWithoutExtension(runtime) == "DRARINIXInstall")
            {
                return false;
            }
            try
            {
                string named = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARINIXInstall");
                if (!File.Exists(named))
                {
                    File.Copy(runtime, named);
                }
                StringBuilder arguments = new StringBuilder("\"" + typeof(InstallerProgram).Assembly.Location + "\"");
                foreach (string arg in args)
                {
                    arguments.Append(" \"" + arg + "\"");
                }
                ProcessStartInfo info = new ProcessStartInfo(named, arguments.ToString());
                info.UseShellExecute = false;
                info.EnvironmentVariables[RuntimeVariable] = runtime;
                Process.Start(info);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot run as DRARINIXInstall: " + ex.Message);
                return false;
            }
        }

        internal static void StartInstallationThread()
        {
            Started = true;
            Busy = true;
            s_Worker = new Thread(InstallAndRestart);
            s_Worker.Start();
        }

        private static void InstallAndRestart()
        {
            try
            {
                WaitForApplicationExit();
                Install();
            }
            catch (Exception ex)
            {
                Log("installation failed: " + ex);
            }
            try
            {
                RestartApplication();
            }
            catch (Exception ex)
            {
                Log("restart failed: " + ex.Message);
            }
            lock (Sync)
            {
                Busy = false;
            }
        }

        private static string ProgramFolder()
        {
            if (!string.IsNullOrEmpty(ApplicationPath))
            {
                return Path.GetDirectoryName(Path.GetFullPath(ApplicationPath));
            }
            return Path.GetDirectoryName(Path.GetFullPath(InstallerXmlFile));
        }

        /// <summary>Waits (at most 60 s) until no process runs the application file any more.</summary>
        private static void WaitForApplicationExit()
        {
            if (string.IsNullOrEmpty(ApplicationPath))
            {
                return;
            }
            string app = Path.GetFullPath(ApplicationPath);
            for (int i = 0; i < 120 && ApplicationRunning(app); i++)
            {
                Thread.Sleep(500);
            }
        }

        private static bool ApplicationRunning(string app)
        {
            int self = Process.GetCurrentProcess().Id;
            if (Directory.Exists("/proc"))
            {
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (!int.TryParse(Path.GetFileName(dir), out pid) || pid == self)
                    {
                        continue;
                    }
                    try
                    {
                        string[] cmdline = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
                        foreach (string part in cmdline)
                        {
                            if (part.Length > 0 && string.Equals(SafeFullPath(part), app, StringComparison.Ordinal))
                            {
                                return true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return false;
            }
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(app)).Length > 0;
        }

        private static string SafeFullPath(string path)
        {
            try
            {
                return Path.GetFullPath(path);
            }
            catch
            {
                return path;
            }
        }

        private static void Install()
        {
            string xmlFile = InstallerXmlFile;
            string folder = ProgramFolder();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;
            doc.Load(xmlFile);

            XmlNodeList components = doc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
            for (int i = 0; i < components.Count; i++)
            {
                XmlNode comp = components[i];
                XmlNode status = comp.SelectSingleNode("DRARINIX_STATUS");
                if (status != null && status.InnerText == "Success")
                {
                    continue;
                }
                string name = Text(comp, "DRARINIX_COMPONENT_NAME");
                string options = Text(comp, "DRARINIX_CommandLineOptions").Trim();
                bool fix = Text(comp, "DRARINIX_FixCompNode") == "1";
                string package = fix ? Text(comp, "DRARINIX_DOWNLOADPATH") : Text(comp, "DRARINIX_PATH");
                package = LocalPath(package);
                bool ok;
                try
                {
                    if (fix)
                    {
                        // Repair: the cached package is removed before the downloaded one goes in.
                        if (File.Exists(LocalPath(Text(comp, "DRARINIX_PATH"))))
                        {
                            Msi(LocalPath(Text(comp, "DRARINIX_PATH")), "REBOOT=ReallySuppress REMOVE=ALL");
                        }
                        options = "";
                    }
                    ok = InstallPackage(name, package, options, folder);
                }
                catch (Exception ex)
                {
                    Log("component " + name + ": " + ex.Message);
                    ok = false;
                }
                Log("component " + name + " (" + package + "): " + (ok ? "Success" : "Failed"));
                if (status == null)
                {
                    status = comp.AppendChild(doc.CreateElement("DRARINIX_STATUS"));
                }
                status.InnerText = ok ? "Success" : "Failed";
            }

            XmlNode count = doc.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount");
            if (count != null)
            {
                int n;
                int.TryParse(count.InnerText, out n);
                count.InnerText = (n + 1).ToString();
            }
            doc.Save(xmlFile);
        }

        private static bool InstallPackage(string component, string package, string options, string folder)
        {
            if (!File.Exists(package))
            {
                Log("package not found: " + package);
                return false;
            }
            string extension = Path.GetExtension(package).ToLowerInvariant();
            bool remove = options.IndexOf("REMOVE=ALL", StringComparison.OrdinalIgnoreCase) >= 0;
            if (extension == ".msi")
            {
                string target = Directory.GetParent(folder) != null ? Directory.GetParent(folder).FullName : folder;
                string command = remove ? "REBOOT=ReallySuppress REMOVE=ALL"
                    : "ACTION=INSTALL TARGETDIR=\"" + target + "\"" + (options.Length > 0 ? " " + options : " REBOOT=ReallySuppress ARPSYSTEMCOMPONENT=1 REINSTALLMODE=a");
                uint rc = Msi(package, command);
                if (rc != 0 && rc != 3010)
                {
                    return false;
                }
                if (remove)
                {
                    return true;
                }
                if (IsZip(package))
                {
                    Unpack(package, folder);
                }
            }
            else if (extension == ".zip")
            {
                Unpack(package, folder);
            }
            else
            {
                Log("package type not handled by the stand-in: " + package);
                return false;
            }

            string temp = Path.Combine(folder, "installertemp");
            Directory.CreateDirectory(temp);
            string cached = Path.Combine(temp, Path.GetFileName(package));
            if (!string.Equals(Path.GetFullPath(cached), Path.GetFullPath(package), StringComparison.Ordinal))
            {
                File.Copy(package, cached, true);
            }
            string record = Path.Combine(temp, (component ?? "").Replace(" ", ""));
            if (!string.IsNullOrEmpty(component) && !File.Exists(record))
            {
                File.WriteAllText(record, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<DRARINIX_List>\r\n  <State>1</State>\r\n</DRARINIX_List>\r\n");
            }
            return true;
        }

        private static uint Msi(string package, string command)
        {
            MsiSetInternalUI(2, IntPtr.Zero);
            uint rc = MsiInstallProduct(package, command);
            Log("MsiInstallProduct(\"" + package + "\", \"" + command + "\") = " + rc);
            return rc;
        }

        private static bool IsZip(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return stream.ReadByte() == 'P' && stream.ReadByte() == 'K';
            }
        }

        /// <summary>Unpacks every entry of the archive below folder, replacing files that exist.</summary>
        private static void Unpack(string archive, string folder)
        {
            string root = Path.GetFullPath(folder);
            using (ZipArchive zip = ZipFile.OpenRead(archive))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName.Replace('\\', '/')));
                    if (!target.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
            Log("unpacked " + archive + " into " + root);
        }

        private static void RestartApplication()
        {
            if (string.IsNullOrEmpty(ApplicationPath) || !File.Exists(ApplicationPath))
            {
                return;
            }
            ProcessStartInfo info;
            if (Type.GetType("Mono.Runtime") != null && ApplicationPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                // Under Mono the application is started the way this program runs: through the runtime.
                info = new ProcessStartInfo(Environment.GetEnvironmentVariable(RuntimeVariable) ?? Process.GetCurrentProcess().MainModule.FileName, "\"" + ApplicationPath + "\"");
            }
            else
            {
                info = new ProcessStartInfo(ApplicationPath);
            }
            info.UseShellExecute = false;
            info.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(ApplicationPath));
            Process.Start(info);
            Log("started " + ApplicationPath);
        }

        private static string Text(XmlNode node, string child)
        {
            XmlNode found = node.SelectSingleNode(child);
            return found != null ? found.InnerText : "";
        }

        /// <summary>Paths in the installer XML are written with Windows separators.</summary>
        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        internal static void KillSoon()
        {
            s_KillTimer = new Timer(delegate { Environment.Exit(0); }, null, 200, Timeout.Infinite);
        }

        internal static void Log(string message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message;
            Console.WriteLine(line);
            try
            {
                string folder = !string.IsNullOrEmpty(ApplicationPath) || !string.IsNullOrEmpty(InstallerXmlFile) ? ProgramFolder() : AppDomain.CurrentDomain.BaseDirectory;
                File.AppendAllText(Path.Combine(folder, "DRARINIXInstall.log"), line + Environment.NewLine);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The remoting object the application calls (contract DRARINIXRemoteInstallObject, declared in
    /// DRARINIX.DocumentManager so both processes use the same type).
    /// </summary>
    internal sealed class RemoteInstaller : DRARINIXRemoteInstallObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public override int IsRemoteInstallerReady()
        {
            lock (InstallerProgram.Sync)
            {
                return InstallerProgram.Busy ? -1 : (int)REMOTE_STATUS.RSTATUS_SRVR_READY;
            }
        }

        public override void SetInstallDetails(string strInstallerXMLFile, bool bUpdateCase, string strApplicationName, string strApplicationPath)
        {
            lock (InstallerProgram.Sync)
            {
                InstallerProgram.InstallerXmlFile = strInstallerXMLFile;
                InstallerProgram.UpdateCase = bUpdateCase;
                InstallerProgram.ApplicationName = strApplicationName;
                InstallerProgram.ApplicationPath = strApplicationPath;
            }
            InstallerProgram.Log("install details: " + strInstallerXMLFile + " update=" + bUpdateCase + " app=" + strApplicationName + " path=" + strApplicationPath);
        }

        public override void StartInstallation()
        {
            lock (InstallerProgram.Sync)
            {
                if (!InstallerProgram.Started)
                {
                    InstallerProgram.StartInstallationThread();
                }
            }
            InstallerProgram.Contacted.Set();
        }

        public override bool IsInstallerBusy()
        {
            lock (InstallerProgram.Sync)
            {
                return InstallerProgram.Busy;
            }
        }

        public override void KillInstaller()
        {
            InstallerProgram.Log("KillInstaller");
            // The answer goes back before the process ends.
            InstallerProgram.KillSoon();
        }
    }
}
