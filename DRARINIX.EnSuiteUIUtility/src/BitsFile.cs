using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Represents a file to be transferred.
    /// </summary>
    public class BitsFile : IDisposable
    {
        #region Field(s)
        /// <summary>
        /// Wraps one COM file object. Getters report COM failures to the parent job and return a
        /// fallback value.
        /// </summary>
        IBackgroundCopyFile file;
        FileProgress progress;
        bool disposed = false;
        BitsJob job;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BitsFile"/> class using the
        /// specified BITS job and instance of <see cref="IBackgroundCopyFile"/> interface.
        /// </summary>
        /// <param name="job">The parent job.</param>
        /// <param name="file">The <see cref="IBackgroundCopyFile"/> object.</param>
        internal BitsFile(BitsJob job, IBackgroundCopyFile file)
        {
            if (file == null)
                throw new ArgumentNullException("IBackgroundCopyFile");
            this.file = file;
            this.job = job;
        }

        /// <summary>
        /// Gets the local file name for the file object.
        /// </summary>
        public string LocalName
        {
            get
            {
                string localName = String.Empty;
                try
                {
                    file.GetLocalName(out localName);
                }
                catch(COMException excep)
                {
                    job.PublishException(excep);
                }
                // Stays empty if the COM call fails.
                return localName;
            }
        }

        /// <summary>
        /// Gets the remote file name for the file object.
        /// </summary>
        public string RemoteName
        {
            get
            {
                string remoteName = String.Empty;
                try
                {
                    file.GetRemoteName(out remoteName);
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                // Stays empty if the COM call fails.
                return remoteName;
            }
        }

        /// <summary>
        /// Gets the current progress information for the file.
        /// </summary>
        public FileProgress Progress
        {
            get
            {
                // Progress is read on each access. If a read fails, or after disposal, the last
                // snapshot read (or null if none) is returned.
                if (file != null)
                {
                    try
                    {
                        _BG_FILE_PROGRESS tempProgress;
                        file.GetProgress(out tempProgress);
                        progress = new FileProgress(tempProgress);
                    }
                    catch (COMException excep)
                    {
                        job.PublishException(excep);
                    }
                }
                return progress;
            }
        }

        /// <summary>
        /// Releases the unmanaged and stack resources used by the <see cref="BitsFile"/>
        /// and optionally releases the managed resources.
        /// </summary>
        public void Dispose()
        {
            //Dispose object passing true.
            this.Dispose(true);
            // No finalizer is declared here, so this matters only to derived types that add one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the reference to the COM object, and repeated calls do nothing more. After
        /// disposal, LocalName and RemoteName must not be used, because file is null; Progress
        /// returns the last snapshot read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                //If disposing equals true, dispose all managed
                //and unmanaged resources.
                if (disposing)
                {
                    //Dispose unmanaged resources.
                    file = null;
                }
            }
            disposed = true;
        }
    }
}
