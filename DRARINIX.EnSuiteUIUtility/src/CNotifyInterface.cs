/*
 * Relays BITS job callbacks to the DRARINIXUpdate passed in: a finished or failed job ends the
 * download with a status message, and each change reports byte and file progress.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public class CNotifyInterface : IBackgroundCopyCallback
	{
		DRARINIXUpdate m_objUpdate;

		public CNotifyInterface(DRARINIXUpdate objUpdate)
		{
			m_objUpdate = objUpdate;
		}

		public void JobTransferred(IBackgroundCopyJob pJob)
		{
			// Complete commits the transferred files to their final names; BITS keeps them as
			// temporary files until this call.
			pJob.Complete();

			m_objUpdate.DownloadOver(UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER);
		}

		public void JobError(IBackgroundCopyJob pJob, IBackgroundCopyError pError)
		{
			m_objUpdate.DownloadOver(UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR);
		}

		public void JobModification(IBackgroundCopyJob pJob, uint dwReserved)
		{
			_BG_JOB_PROGRESS obgProgress;

			pJob.GetProgress(out obgProgress);

			m_objUpdate.SetProgressValues(
										(long)obgProgress.BytesTransferred,
										(long)obgProgress.BytesTotal,
										obgProgress.FilesTransferred,
										obgProgress.FilesTotal);
		}
	}
}
