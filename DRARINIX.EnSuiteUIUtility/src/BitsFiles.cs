using System;
using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Enumerates through the <see cref="BitsFile"/> objects included in a job.
    /// </summary>
    public class BitsFiles : List<BitsFile>, IDisposable
    {
        #region Field(s)
        /// <summary>
        /// A snapshot of the job's files. It does not follow changes to the job until Refresh runs.
        /// </summary>
        IEnumBackgroundCopyFiles fileList;
        BitsJob job;
        bool disposed = false;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BitsFiles"/> class using an instance of
        /// type <see cref="IEnumBackgroundCopyFiles"/>.
        /// </summary>
        /// <param name="job">The parent job.</param>
        /// <param name="fileList">The instance of type <see cref="IEnumBackgroundCopyFiles"/>.</param>
        internal BitsFiles(BitsJob job, IEnumBackgroundCopyFiles fileList)
        {
            this.fileList = fileList;
            this.job = job;
            Refresh();
        }

        /// <summary>
        /// Rewinds the enumerator and clears the list before refilling, so repeated calls never
        /// duplicate entries. Items are fetched one at a time. A fetch that returns nothing is
        /// skipped, so the list can end up shorter than count.
        /// </summary>
        internal void Refresh()
        {
            uint count;
            IBackgroundCopyFile file;
            uint fetched = 0;
            fileList.Reset();
            Clear();
            fileList.GetCount(out count);
            for (int i = 0; i < count; i++)
            {
                fileList.Next(1, out file, out fetched);
                if (fetched == 1)
                {
                    this.Add(new BitsFile(job, file));
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged and stack resources used by the <see cref="BitsFiles"/>
        /// and optionally releases the managed resources.
        /// </summary>
        public void Dispose()
        {
            //Dispose object passing true.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the enumerator reference is dropped. The BitsFile items stay in the list and are
        /// not disposed here.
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
                    fileList = null;
                }
            }
            disposed = true;
        }
    }
}
