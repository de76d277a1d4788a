using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Express3D
{
    /// <summary>
    /// Start of the viewer: builds the product on the shell and runs the main window.
    /// </summary>
    static class Program
    {
        /// <summary>The channel of this machine on which the first start offers SingleEntry's proxy.</summary>
        private const string ProxyPort = "DRARINIX.Express3D";

        [STAThread]
        static void Main(string[] args)
        {
            string cmdLine = string.Join(" ", args);
            try
            {
                // A later start hands its command line to the running one, which opens the file, and ends.
                bool show = true;
                ((SingleInstanceProxy)Activator.GetObject(SingleEntry.GetType(), "ipc://" + ProxyPort + "/" + SingleEntry.GetType().Name)).ProcessCommandLineArgs(cmdLine, false, ref show);
                return;
            }
            catch (RemotingException)
            {
                // No start runs yet: this is the first.
            }
            // Seven key-info entries without a licence key, then the product category of the
            // viewer tier (Express3DClass.GetApplicationCategory).
            object[] appInfo = { "", "", "", "", "", "", "", "xpress" };
            Express3DClass app = new Express3DClass(appInfo);
            OfferToLaterStarts(app);
            Express3DForm form = app.GetApplicationUI() as Express3DForm;
            if (form != null && args.Length > 0)
            {
                // The whole command line is one file name, or a component's -install / -uninstall
                // command. It is acted on once the main window runs, after the licence objects exist.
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

        /// <summary>
        /// The first start offers SingleEntry's proxy, with the product's UI behind it, to the later starts.
        /// </summary>
        static void OfferToLaterStarts(Express3DClass app)
        {
            ChannelServices.RegisterChannel(new IpcChannel(ProxyPort), false);
            RemotingConfiguration.RegisterWellKnownServiceType(SingleEntry.GetType(), SingleEntry.GetType().Name, WellKnownObjectMode.Singleton);
            SingleInstanceProxy.ApplicationUI = SingleEntry.GetSingleInstanceEnforcer(app);
        }
    }
}
