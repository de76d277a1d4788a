using System;
using System.Threading;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Remoting object through which a second start of the product passes its command line to the
    /// instance already running.
    /// </summary>
    public class SingleInstanceProxy : MarshalByRefObject
    {
        private static IApplicationUI m_AppUI = null;
        private static SynchronizationContext m_UIContext = null;

        /// <summary>
        /// Set on the UI thread: a command line handed over by another start runs there, after the call has
        /// returned to that start (a dialog it opens does not hold the start up).
        /// </summary>
        public static IApplicationUI ApplicationUI
        {
            get { return m_AppUI; }
            set { m_AppUI = value; m_UIContext = SynchronizationContext.Current; }
        }

        public void ProcessCommandLineArgs(string strCmdLine, bool bAppisRunning, ref bool bShowAppUI)
        {
            bool showAppUI = bShowAppUI;
            SendOrPostCallback process = delegate
            {
                if (m_AppUI != null)
                    m_AppUI.ProcessCommandLineArgs(strCmdLine, bAppisRunning, ref showAppUI);
            };
            if (m_UIContext != null)
                m_UIContext.Post(process, null);
            else
                process(null);
        }

        public void OpenFile(string strFormattedName, bool isQuickView, bool bAppisRunning)
        {
            if (m_AppUI != null)
                m_AppUI.OpenFile(strFormattedName, isQuickView, bAppisRunning);
        }

        public void SetAppInvocationType(int appType)
        {
            if (m_AppUI != null)
                m_AppUI.SetAppInvocationType(appType);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
