using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Remoting object through which a second start of the product passes its command line to the
    /// instance already running.
    /// </summary>
    public class SingleInstanceProxy : MarshalByRefObject
    {
        private static IApplicationUI m_AppUI = null;

        public static IApplicationUI ApplicationUI
        {
            get { return m_AppUI; }
            set { m_AppUI = value; }
        }

        public void ProcessCommandLineArgs(string strCmdLine, bool bAppisRunning, ref bool bShowAppUI)
        {
            if (m_AppUI != null)
                m_AppUI.ProcessCommandLineArgs(strCmdLine, bAppisRunning, ref bShowAppUI);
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
