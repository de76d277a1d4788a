// Stand-in for the Windows Installer program msiexec.exe: "/i <package>" installs, "/x <package>" removes, through msi.dll (under Mono the stand-in libmsi_stub.so).
using System;
using System.Runtime.InteropServices;

namespace MsiExec
{
    internal static class Program
    {
        [DllImport("libmsi_stub.so")]
        private static extern uint MsiInstallProduct(string product, string commandLine);

        private static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i++)
            {
                string option = args[i].ToLowerInvariant();
                if (option == "/x" || option == "/i")
                {
                    return (int)MsiInstallProduct(args[i + 1], option == "/x" ? "REMOVE=ALL" : "");
                }
            }
            return 1639; // ERROR_INVALID_COMMAND_LINE
        }
    }
}
