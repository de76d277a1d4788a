using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A BITS job as seen by its file, file list, error and credential wrappers. COM failures in
    /// those wrappers are handed to PublishException, which raises ExceptionOccurred.
    /// </summary>
    public class BitsJob
    {
        private IBackgroundCopyJob job;
        private COMException lastException;

        public event EventHandler<BitsJobExceptionEventArgs> ExceptionOccurred;

        internal BitsJob(IBackgroundCopyJob job)
        {
            if (job == null)
                throw new ArgumentNullException("IBackgroundCopyJob");
            this.job = job;
        }

        /// <summary>
        /// The last COM failure reported for this job, or null.
        /// </summary>
        public COMException LastException
        {
            get { return lastException; }
        }

        internal void PublishException(COMException exception)
        {
            lastException = exception;
            if (ExceptionOccurred != null)
                ExceptionOccurred(this, new BitsJobExceptionEventArgs(exception));
        }
    }

    public class BitsJobExceptionEventArgs : EventArgs
    {
        private COMException exception;

        public BitsJobExceptionEventArgs(COMException exception)
        {
            this.exception = exception;
        }

        public COMException Exception
        {
            get { return exception; }
        }
    }

    /// <summary>
    /// Progress of one file of a job.
    /// </summary>
    public class FileProgress
    {
        private _BG_FILE_PROGRESS progress;

        internal FileProgress(_BG_FILE_PROGRESS progress)
        {
            this.progress = progress;
        }

        public ulong BytesTotal
        {
            get { return progress.BytesTotal; }
        }

        public ulong BytesTransferred
        {
            get { return progress.BytesTransferred; }
        }

        public bool Completed
        {
            get { return progress.Completed != 0; }
        }
    }

    /// <summary>
    /// Where a job error happened; same values as BG_ERROR_CONTEXT.
    /// </summary>
    public enum ErrorContext
    {
        None = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_NONE,
        UnknownError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_UNKNOWN,
        GeneralQueueManagerError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_GENERAL_QUEUE_MANAGER,
        QueueManagerNotificationError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_QUEUE_MANAGER_NOTIFICATION,
        LocalFileError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_LOCAL_FILE,
        RemoteFileError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_REMOTE_FILE,
        GeneralTransportError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_GENERAL_TRANSPORT,
        RemoteApplicationError = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_REMOTE_APPLICATION
    }

    /// <summary>
    /// Same values as BG_AUTH_SCHEME.
    /// </summary>
    public enum AuthenticationScheme
    {
        Basic = BG_AUTH_SCHEME.BG_AUTH_SCHEME_BASIC,
        Digest = BG_AUTH_SCHEME.BG_AUTH_SCHEME_DIGEST,
        Ntlm = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NTLM,
        Negotiate = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NEGOTIATE,
        Passport = BG_AUTH_SCHEME.BG_AUTH_SCHEME_PASSPORT
    }

    /// <summary>
    /// Same values as BG_AUTH_TARGET.
    /// </summary>
    public enum AuthenticationTarget
    {
        Server = BG_AUTH_TARGET.BG_AUTH_TARGET_SERVER,
        Proxy = BG_AUTH_TARGET.BG_AUTH_TARGET_PROXY
    }
}
