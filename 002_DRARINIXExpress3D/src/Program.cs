using System;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Express3D
{
    /// <summary>
    /// Start of the viewer: builds the product on the shell and runs the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Seven key-info entries without a licence key, then the product category of the
            // viewer tier (Express3DClass.GetApplicationCategory).
            object[] appInfo = { "", "", "", "", "", "", "", "xpress" };
            Express3DClass app = new Express3DClass(appInfo);
            Express3DForm form = app.GetApplicationUI() as Express3DForm;
            if (form != null && args.Length > 0)
            {
                // The whole command line is one file name, or a component's -install / -uninstall
                // command. It is acted on once the main window runs, after the licence objects exist.
                string cmdLine = string.Join(" ", args);
                bool componentCommand = cmdLine.Trim().StartsWith("-");
                if (!componentCommand)
                    form.SetAppInvocationType((int)APPLICATIONINVOCATION.COMMANDLINE);
                EventHandler openOnIdle = null;
                openOnIdle = delegate
                {
                    Application.Idle -= openOnIdle;
                    bool showAppUI = true;
                    if (componentCommand)
                        app.SetAddRemoveComponentArgs(cmdLine);
                    else
                        form.ProcessCommandLineArgs(cmdLine, false, ref showAppUI);
                };
                Application.Idle += openOnIdle;
            }
            app.RunApplication();
        }
    }
}
