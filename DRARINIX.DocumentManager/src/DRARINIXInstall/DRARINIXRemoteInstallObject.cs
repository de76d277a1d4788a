using System;

namespace DRARINIXInstall
{
    /// <summary>
    /// Status values returned by DRARINIXRemoteInstallObject.IsRemoteInstallerReady.
    /// </summary>
    public enum REMOTE_STATUS
    {
        RSTATUS_SRVR_READY = 0
    }

    /// <summary>
    /// .NET Remoting contract of the separate installer program DRARINIXInstall.exe. The application
    /// obtains it with Activator.GetObject (tcp://localhost:port/...); the calls run in the installer
    /// process, which serves an object of this type (or of a type derived from it).
    /// </summary>
    public class DRARINIXRemoteInstallObject : MarshalByRefObject
    {
        public virtual int IsRemoteInstallerReady()
        {
            throw new NotSupportedException("Served by DRARINIXInstall.exe.");
        }

        public virtual void SetInstallDetails(string strInstallerXMLFile, bool bUpdateCase, string strApplicationName, string strApplicationPath)
        {
            throw new NotSupportedException("Served by DRARINIXInstall.exe.");
        }

        public virtual void StartInstallation()
        {
            throw new NotSupportedException("Served by DRARINIXInstall.exe.");
        }

        public virtual bool IsInstallerBusy()
        {
            throw new NotSupportedException("Served by DRARINIXInstall.exe.");
        }

        public virtual void KillInstaller()
        {
            throw new NotSupportedException("Served by DRARINIXInstall.exe.");
        }
    }
}
