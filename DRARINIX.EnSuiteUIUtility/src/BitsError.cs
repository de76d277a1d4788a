using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Contains information about an error for a BITS job or file in a BITS job.
    /// </summary>
    public class BitsError
    {

        #region Field(s)
        /// <summary>
        /// Wraps one COM error object. Every getter catches COMException, passes it to the parent
        /// job, and returns a fallback instead of throwing.
        /// </summary>
        IBackgroundCopyError error;
        BitsJob job;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BitsError"/> class using an instance
        /// of <see cref="IBackgroundCopyError"/> interface.
        /// </summary>
        /// <param name="job">The parent job object.</param>
        /// <param name="error">The <see cref="IBackgroundCopyError"/> object.</param>
        /// <exception cref="ArgumentNullException">Thrown if 'error' is null.</exception>
        internal BitsError(BitsJob job, IBackgroundCopyError error)
        {
            if (error == null)
                throw new ArgumentNullException("IBackgroundCopyError");

            this.error = error;
            this.job = job;
        }

        /// <summary>
        /// Retrieves a description of an error that occurred, localized for the current locale.
        /// </summary>
        public string Description
        {
            get
            {
                String desc = String.Empty;
                try
                {
                    // The current UI culture's LCID picks the language of the text. If the call
                    // fails, an empty string is returned.
                    error.GetErrorDescription(Convert.ToUInt32(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID), out desc);
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                return desc;
            }
        }

        /// <summary>
        /// Retrieves a description of the context of an error that occurred, 
        /// localized for the current locale.
        /// </summary>
        public string ContextDescription
        {

            get
            {
                string desc = String.Empty;
                try
                {
                    // Same locale rule as Description; failure also yields an empty string.
                    error.GetErrorContextDescription(Convert.ToUInt32(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID), out desc);
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                return desc;
            }
        }

        /// <summary>
        /// Retrieves the protocol the job was using when the error occurred.
        /// </summary>
        public string Protocol
        {
            get
            {
                String protocol = String.Empty;
                try
                {
                    error.GetProtocol(out protocol);
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                return protocol;
            }
        }

        /// <summary>
        /// Retrieves the file object associated with the error.
        /// </summary>
        public BitsFile File
        {
            get
            {
                try
                {
                    IBackgroundCopyFile fl;
                    error.GetFile(out fl);
                    return new BitsFile(job, fl);
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                // Returns null, not an empty wrapper, when the file cannot be read, so callers
                // must check for it.
                return null;
            }
        }

        /// <summary>
        /// Retrieves the context in which the error occurred.
        /// </summary>
        public ErrorContext ErrorContext
        {

            get
            {
                try
                {
                    BG_ERROR_CONTEXT errorContext;
                    int lpErrorCode;
                    error.GetError(out errorContext, out lpErrorCode);
                    // The cast relies on ErrorContext having the same numeric values as
                    // BG_ERROR_CONTEXT. A failed call yields UnknownError.
                    return (ErrorContext)errorContext;
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                return ErrorContext.UnknownError;
            }
        }

        /// <summary>
        /// Retrieves the error code that was reported by the COM component when the error occurred.
        /// </summary>
        public int ErrorCode
        {
            get
            {
                BG_ERROR_CONTEXT errorContext;
                // Starts at 0, so a failed call reports 0. The context from this GetError call is
                // discarded.
                int err = 0;
                try
                {
                    error.GetError(out errorContext, out err);
                    return err;
                }
                catch (COMException excep)
                {
                    job.PublishException(excep);
                }
                return err;
            }
        }
    }
}
