/*
 * Downloads update images and installer packages with Windows BITS, or with WebClient when the
 * BITS COM manager can't be created, and records what is pending in an installer XML file so that
 * a later run can resume. DownloadUpdates removes duplicate entries, builds up to two BITS jobs
 * (images and packages), writes their GUIDs to that file and starts the image job first;
 * BITSDownload checks the network and the BITS service before each job is resumed. DownloadOver
 * takes each finished job's result: after the image job it starts the package job, and after the
 * package job it marks the file ready to install and raises DownloadOverEvent. SetProgressValues
 * folds both jobs into one byte and file count, and m_bProceedComponentDownload and
 * m_IsDownloadResume pick the phase in both methods. CancelUpdate cancels the running job and
 * deletes the XML file and the downloaded files.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.ServiceProcess;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml;

    public sealed class DRARINIXUpdate
    {
        /// <summary>
        /// Raised from SetProgressValues with bytes transferred, bytes total, current file number
        /// and total file count, already merged across the image and package phases.
        /// </summary>
        public event DownloadProgressEvent DownloadProgressEvent;
        /// <summary>
        /// Raised from DownloadOver with false on any result other than UPDATE_DOWNLOAD_OVER, and
        /// with true once the package phase is done; the end of the image phase raises nothing.
        /// </summary>
        public event DownloadOverEvent DownloadOverEvent;
        /// <summary>
        /// Receives user-facing text for each failure. Some steps depend on it having a subscriber:
        /// GetBITSJobUsingGuid deletes the installer XML only then, and BITSDownload's two early
        /// proxy returns happen only then. CancelUpdate clears it, so failures after a cancel go
        /// unreported.
        /// </summary>
        public event ServerConnectionEvent ServerConnectionEvent;
        /// <summary>
        /// Raised just before a BITS job is resumed, and by the WebClient path after all files are
        /// on disk.
        /// </summary>
        public event JobRetreived JobRetreived;
        /// <summary>
        /// Raised by DownloadFiles before each file with the zero-based index and the list count;
        /// for three URLs the calls are (0,3), (1,3), (2,3), and none follows the last file.
        /// </summary>
        public event WebClientJobDownloadProgress WebClientJobDownloadEvent;
        /// <summary>
        /// Set by CancelUpdate; BITSDownload and DownloadFilesUsingBITS check it just before
        /// resuming a job and return UPDATE_CANCELLED instead. Only construction sets it back to
        /// false, so an instance stays cancelled.
        /// </summary>
        private bool m_bCancelled;
        /// <summary>
        /// Holds the last result handed to DownloadOver.
        /// </summary>
        private UPDATE_MESSAGE m_enumDownloadFileMsg;
        private string m_strApplicationName;
        /// <summary>
        /// The Update folder under the startup path. DownloadFiles saves into whatever this holds,
        /// so DownloadUsingWebClient points it at each package's target folder for one call and
        /// then restores it.
        /// </summary>
        private string m_strDownloadFolderPath;
        /// <summary>
        /// The job that BITSDownload or DownloadFilesUsingBITS last started; CancelUpdate and
        /// ChangeDownloadJobStatus act on this job only.
        /// </summary>
        private IBackgroundCopyJob2 m_pCopyJob2;
        /// <summary>
        /// BITS job for the image files; null when there are no images. On resume it is taken back
        /// from the GUID stored in the installer XML.
        /// </summary>
        private IBackgroundCopyJob2 m_pImageJob;
        /// <summary>
        /// BITS job for the packages, started by DownloadOver after the image job succeeds, or at
        /// once when there are no images.
        /// </summary>
        private IBackgroundCopyJob2 m_pCompJob;
        /// <summary>
        /// SUpdateDetails entries with duplicate download URLs removed; this order is the order of
        /// DRARINIX_COMP nodes and the Index attribute of DRARINIX_Files in the installer XML.
        /// </summary>
        private ArrayList m_downloadPackList;
        /// <summary>
        /// Image URLs with exact duplicates removed; DownloadUsingWebClient downloads these into
        /// the Update folder.
        /// </summary>
        private ArrayList m_downloadImageList;
        /// <summary>
        /// True when this instance picks up a download recorded by an earlier run; DownloadUpdates
        /// then reads job GUIDs from the XML, and BITSDownload skips the proxy and timeout setup
        /// done when the job was created.
        /// </summary>
        private bool m_IsDownloadResume;
        /// <summary>
        /// Path of the installer XML that lists pending packages and job GUIDs; null with the
        /// one-argument constructor, where the File.Exists checks on it return false.
        /// </summary>
        private string m_strInstallerXMLFilePath;
        /// <summary>
        /// True while the image job is the one running. DownloadOver reads it to decide whether to
        /// start the package job next, and SetProgressValues to decide how to offset counts; it
        /// turns false once the package job has been started.
        /// </summary>
        private bool m_bProceedComponentDownload;
        /// <summary>
        /// Static, so every instance shares one current-file number; each constructor resets it to
        /// zero.
        /// </summary>
        private static long m_CurrentFile;
        /// <summary>
        /// Files expected in this download: images plus packages less duplicates on a fresh run, or
        /// m_ImageCount plus m_CompCount on resume.
        /// </summary>
        private long m_TotalFile;
        /// <summary>
        /// Image and package counts from SetImageAndCompCount, needed on resume, where the lists
        /// are not rebuilt.
        /// </summary>
        private int m_ImageCount;
        private int m_CompCount;
        private long m_ByteTransferred;
        private long m_BytesTotal;
        /// <summary>
        /// Byte size of the image phase, kept from its last known total so the package phase can be
        /// counted on top of it.
        /// </summary>
        private long m_ImageDownloadSize;
        /// <summary>
        /// When set, packages go to the Update folder under their URL's file name and are listed in
        /// the fix-component XML layout instead of the installer layout.
        /// </summary>
        private bool FixComponent;
        /// <summary>
        /// Sets up the Update folder, empty lists, the idle state, no resume and zero counts; the
        /// installer XML path stays null with this constructor.
        /// </summary>
        public DRARINIXUpdate(string strApplicationName)
        {
            this.m_strApplicationName = strApplicationName;
            this.InitializeDRARINIXUpdate();
            this.m_enumDownloadFileMsg = UPDATE_MESSAGE.UPDATE_IDLE;
            this.m_bProceedComponentDownload = true;
            m_CurrentFile = 0L;
            this.m_TotalFile = 0L;
            this.m_ImageCount = 0;
            this.m_CompCount = 0;
            this.m_ImageDownloadSize = 0L;
        }
        /// <summary>
        /// Runs after the chained constructor, whose InitializeDRARINIXUpdate sets
        /// m_IsDownloadResume to false, so the resume flag given here is the one that holds.
        /// </summary>
        public DRARINIXUpdate(string strApplicationName, string strInstallerXMLFilePath, bool IsDownloadResume) : this(strApplicationName)
        {
            this.m_IsDownloadResume = IsDownloadResume;
            this.m_strInstallerXMLFilePath = strInstallerXMLFilePath;
        }
        /// <summary>
        /// Must be called before a resumed DownloadUpdates, which sums these two into m_TotalFile;
        /// SetProgressValues also offsets resumed file numbers by imageCount.
        /// </summary>
        public void SetImageAndCompCount(int imageCount, int compCount)
        {
            this.m_CompCount = compCount;
            this.m_ImageCount = imageCount;
        }
        /// <summary>
        /// Creates the Update folder at construction if it is missing, so the later deletes and
        /// downloads find it.
        /// </summary>
        private void InitializeDRARINIXUpdate()
        {
            this.m_IsDownloadResume = false;
            this.m_strDownloadFolderPath = Path.Combine(Application.StartupPath, "Update");
            if (!Directory.Exists(this.m_strDownloadFolderPath))
            {
                Directory.CreateDirectory(this.m_strDownloadFolderPath);
            }
            this.m_bCancelled = false;
            this.m_downloadPackList = new ArrayList();
            this.m_downloadImageList = new ArrayList();
        }
        /// <summary>
        /// Looks up any BITS job by GUID and cancels it, returning false when GetJob or Cancel
        /// throws or no job is found. Creating the manager sits outside the try, so a failure there
        /// reaches the caller.
        /// </summary>
        public static bool CancelJobUsingGuid(Guid JobGuid)
        {
            IBackgroundCopyManager manager = new BackgroundCopyManager();
            IBackgroundCopyJob job;
            try
            {
                manager.GetJob(ref JobGuid, out job);
                if (job == null)
                {
                    return false;
                }
                job.Cancel();
            }
            catch
            {
                return false;
            }
            return true;
        }
        public void SetResumeDownloadFlag(bool IsResumeDownload)
        {
            this.m_IsDownloadResume = IsResumeDownload;
        }
        /// <summary>
        /// Cancels the running job, then deletes the installer XML and every file directly in the
        /// Update folder; subfolders and their files stay. Errors from the job cancel and from each
        /// file delete are swallowed so the cleanup goes on.
        /// </summary>
        public void CancelUpdate()
        {
            // Drops all subscribers first, so failures that follow the cancel raise no messages.
            this.ServerConnectionEvent = null;
            try
            {
                // Set before the job cancel, so the flag holds even when Cancel throws.
                this.m_bCancelled = true;
                // The job most recently started; during the image phase that is the image job.
                if (this.m_pCopyJob2 != null)
                {
                    this.m_pCopyJob2.Cancel();
                }
            }
            catch
            {
            }
            // This delete is outside any try, so a locked or read-only XML file raises to the
            // caller.
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                File.Delete(this.m_strInstallerXMLFilePath);
            }
            if (Directory.Exists(this.m_strDownloadFolderPath))
            {
                string[] files = Directory.GetFiles(this.m_strDownloadFolderPath, "*.*", SearchOption.TopDirectoryOnly);
                if (files.Length != 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        try
                        {
                            if (File.Exists(files[i]))
                            {
                                File.Delete(files[i]);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a fresh download or resumes one recorded earlier and returns at once with the
        /// start result; the end of the download comes later through DownloadOver. On a fresh run
        /// with BITS both jobs are created and their GUIDs written to the installer XML before
        /// either starts.
        /// </summary>
        public UPDATE_MESSAGE DownloadUpdates(ArrayList objImageDownloadList, ArrayList objDownloadArrayList, bool FixBadComponents)
        {
            UPDATE_MESSAGE msg = UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            if (!this.m_IsDownloadResume)
            {
                this.m_bProceedComponentDownload = true;
                // Counts before duplicates are removed, then subtracts one per duplicate: 3 image
                // URLs with one repeated and 2 distinct packages give 5, then 4.
                this.m_TotalFile = objDownloadArrayList.Count + objImageDownloadList.Count;
                // A fresh run needs at least one package; images alone return
                // UPDATE_NO_DOWNLOAD_LIST before anything is written.
                if (objDownloadArrayList.Count <= 0)
                {
                    return UPDATE_MESSAGE.UPDATE_NO_DOWNLOAD_LIST;
                }
                this.m_downloadImageList.Clear();
                // Image URLs are compared exactly, so two that differ only in letter case both
                // stay.
                foreach (string imageUrl in objImageDownloadList)
                {
                    if (!this.m_downloadImageList.Contains(imageUrl))
                    {
                        this.m_downloadImageList.Add(imageUrl);
                    }
                    else
                    {
                        this.m_TotalFile--;
                    }
                }
                this.m_downloadPackList.Clear();
                foreach (SUpdateDetails details in objDownloadArrayList)
                {
                    int alreadyQueued = 0;
                    // Package URLs are compared ignoring case; the first entry for a URL wins and
                    // later ones are dropped with all their other details.
                    foreach (object queuedPack in this.m_downloadPackList)
                    {
                        if (((SUpdateDetails)queuedPack).m_strDownloadURL.ToLower() == details.m_strDownloadURL.ToLower())
                        {
                            alreadyQueued = 1;
                            break;
                        }
                    }
                    if (alreadyQueued <= 0)
                    {
                        this.m_downloadPackList.Add(details);
                    }
                    else
                    {
                        this.m_TotalFile--;
                    }
                }
                this.FixComponent = FixBadComponents;
                // Decides the whole path: without a BITS manager every file comes down through
                // WebClient, one at a time, within this call.
                bool bitsAvailable = IsBITSAvailable();
                IBackgroundCopyJob2 tempBITSJob = null;
                if (bitsAvailable && this.m_downloadImageList.Count > 0)
                {
                    ArrayList imageFilePaths = new ArrayList();
                    for (int i = 0; i < this.m_downloadImageList.Count; i++)
                    {
                        // Each image goes to the Update folder under its URL's file name.
                        imageFilePaths.Add(Path.Combine(this.m_strDownloadFolderPath, Path.GetFileName(this.m_downloadImageList[i].ToString())));
                    }
                    // On failure the message is returned before any package job or XML file
                    // exists.
                    msg = this.CreateBITSJob(this.m_downloadImageList, imageFilePaths, ref tempBITSJob);
                    if (msg != UPDATE_MESSAGE.UPDATE_JOBCREATED)
                    {
                        return msg;
                    }
                    this.m_pImageJob = tempBITSJob;
                    tempBITSJob = null;
                }
                // Two lists matched by index, as CreateBITSJob and DownloadUsingWebClient need
                // them.
                ArrayList m_strDownloadURL = new ArrayList();
                ArrayList m_DownloadedFilePath = new ArrayList();
                string m_FixComponentXMLFilePath = "";
                bool bUpdateCase = false;
                for (int j = 0; j < this.m_downloadPackList.Count; j++)
                {
                    if (!this.FixComponent)
                    {
                        m_strDownloadURL.Add(((SUpdateDetails)this.m_downloadPackList[j]).m_strDownloadURL);
                        m_DownloadedFilePath.Add(((SUpdateDetails)this.m_downloadPackList[j]).m_DownloadedFilePath);
                        // bUpdateCase ends up as the RestartRequired value of the last package in
                        // the list.
                        bUpdateCase = Convert.ToBoolean(((SUpdateDetails)this.m_downloadPackList[j]).m_RestartRequired);
                    }
                    else
                    {
                        m_strDownloadURL.Add(((SUpdateDetails)this.m_downloadPackList[j]).m_strDownloadURL);
                        // In fix mode the package's own target path is not used; every package
                        // lands in the Update folder under its URL's file name, and the update
                        // case is always Yes.
                        m_FixComponentXMLFilePath = Application.StartupPath + @"\Update\" + Path.GetFileName(((SUpdateDetails)this.m_downloadPackList[j]).m_strDownloadURL);
                        m_DownloadedFilePath.Add(m_FixComponentXMLFilePath);
                        bUpdateCase = true;
                    }
                }
                if (!bitsAvailable)
                {
                    // The list is written before the download, as the BITS path writes it once its job is made: a
                    // download that does not finish stays pending, to be resumed.
                    if (!this.FixComponent)
                    {
                        this.WriteDownloadListInInstallerXMLFile(bUpdateCase, Guid.Empty, Guid.Empty);
                    }
                    else
                    {
                        this.WriteDownloadListInFixComponentXMLFile(Path.Combine(Application.StartupPath, this.m_strInstallerXMLFilePath), bUpdateCase);
                    }
                    return this.DownloadUsingWebClient(m_strDownloadURL, m_DownloadedFilePath);
                }
                // The package job is created even when an image job exists, so both GUIDs can go
                // into the XML before anything starts.
                msg = this.CreateBITSJob(m_strDownloadURL, m_DownloadedFilePath, ref tempBITSJob);
                if (msg == UPDATE_MESSAGE.UPDATE_JOBCREATED)
                {
                    this.m_pCompJob = tempBITSJob;
                    tempBITSJob = null;
                    Guid compJobGuid = Guid.Empty;
                    // Stays Guid.Empty when there is no image job; the XML then holds the empty
                    // GUID, and the marking further down keeps a resume from looking it up.
                    Guid imageJobGuid = Guid.Empty;
                    this.m_pCompJob.GetId(out compJobGuid);
                    if (this.m_pImageJob != null)
                    {
                        this.m_pImageJob.GetId(out imageJobGuid);
                    }
                    if (!this.FixComponent)
                    {
                        this.WriteDownloadListInInstallerXMLFile(bUpdateCase, compJobGuid, imageJobGuid);
                    }
                    else
                    {
                        // Path.Combine returns m_strInstallerXMLFilePath itself when it is
                        // absolute, and otherwise places it under the startup path.
                        string strInstallerXMLFilePath = Path.Combine(Application.StartupPath, this.m_strInstallerXMLFilePath);
                        this.WriteDownloadListInFixComponentXMLFile(strInstallerXMLFilePath, bUpdateCase);
                    }
                    // With images, only the image job starts here; m_bProceedComponentDownload
                    // stays true, so DownloadOver starts m_pCompJob when the image job reports
                    // success.
                    if (this.m_pImageJob != null)
                    {
                        msg = this.BITSDownload(this.m_pImageJob);
                        return msg;
                    }
                    // Without images the image phase counts as done at once, so a later resume
                    // goes straight to the package job.
                    this.ChangeImageInstallationStatusInXML();
                    msg = this.BITSDownload(this.m_pCompJob);
                    // Cleared so that SetProgressValues offsets package progress by the image
                    // count and DownloadOver treats the next success as the end.
                    this.m_bProceedComponentDownload = false;
                }
                return msg;
            }
            // On resume the lists on this instance are not rebuilt, so the totals come from
            // SetImageAndCompCount.
            this.m_TotalFile = this.m_ImageCount + this.m_CompCount;
            m_CurrentFile = 0L;
            if (!IsBITSAvailable())
            {
                // No BITS job to resume: the packages the installer XML lists come down as in a fresh download.
                XmlDocument pending = new XmlDocument();
                // XmlDocument.Load throws when the file is missing or not well-formed, and nothing
                // here catches it.
                pending.Load(this.m_strInstallerXMLFilePath);
                ArrayList urls = new ArrayList();
                ArrayList paths = new ArrayList();
                foreach (XmlNode comp in pending.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP"))
                {
                    urls.Add(comp.SelectSingleNode("DRARINIX_DownloadURL").InnerText);
                    paths.Add(comp.SelectSingleNode("DRARINIX_PATH").InnerText);
                }
                // Unless a fresh run on this instance filled m_downloadImageList, it is empty, so
                // DownloadUsingWebClient fetches only these packages.
                return this.DownloadUsingWebClient(urls, paths);
            }
            // Also loads m_pCompJob, and m_pImageJob when the images are not done, from the GUIDs
            // in the XML.
            if (this.IsDownloadImageOver())
            {
                this.m_bProceedComponentDownload = false;
                if (this.m_pCompJob == null)
                {
                    // A job BITS no longer has leaves the field null, since IsDownloadImageOver
                    // ignores GetBITSJobUsingGuid's result.
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                msg = this.BITSDownload(this.m_pCompJob);
            }
            else
            {
                // Images still pending: restart the image job and leave the package job for
                // DownloadOver, as in a fresh run.
                this.m_bProceedComponentDownload = true;
                if (this.m_pImageJob == null || this.m_pCompJob == null)
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                msg = this.BITSDownload(this.m_pImageJob);
            }
            return msg;
        }
        /// <summary>BITS is Windows COM: where its manager can't be created, the files come down through WebClient.</summary>
        private static bool IsBITSAvailable()
        {
            try
            {
                new BackgroundCopyManager();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Downloads the images and packages with DownloadFiles, each into the folder that BITS would have put it in,
        /// and, as the BITS path does, reports the job (JobRetreived) and then the end of the download after the call
        /// has returned.
        /// </summary>
        private UPDATE_MESSAGE DownloadUsingWebClient(ArrayList packageURLs, ArrayList packagePaths)
        {
            // Starts as success so that with no images the package loop runs; with images, their
            // result gates it.
            UPDATE_MESSAGE msg = UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER;
            if (this.m_downloadImageList.Count > 0)
            {
                msg = this.DownloadFiles(this.m_downloadImageList);
            }
            string downloadFolder = this.m_strDownloadFolderPath;
            // Stops at the first file that does not return UPDATE_DOWNLOAD_OVER; the files after
            // it are not tried.
            for (int i = 0; (i < packageURLs.Count) && (msg == UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER); i++)
            {
                // DownloadFiles saves into m_strDownloadFolderPath under the URL's file name, so
                // pointing the field at the target's folder puts the file there: a URL ending in
                // pkg.msi with a target of C:\App\Temp\a.msi gives C:\App\Temp\pkg.msi.
                this.m_strDownloadFolderPath = Path.GetDirectoryName(packagePaths[i].ToString());
                msg = this.DownloadFiles(new ArrayList { packageURLs[i] });
            }
            // Reached after a failure too, since DownloadFiles returns WebException failures as
            // results instead of throwing.
            this.m_strDownloadFolderPath = downloadFolder;
            if (msg != UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER)
            {
                return msg;
            }
            // Clearing the flag makes the queued DownloadOver take its final branch and mark the
            // XML ready to install.
            this.ChangeImageInstallationStatusInXML();
            this.m_bProceedComponentDownload = false;
            if (this.JobRetreived != null)
            {
                this.JobRetreived();
            }
            // Needs a SynchronizationContext on the calling thread, such as a Windows Forms UI
            // thread; Post queues the call on it.
            SynchronizationContext.Current.Post(delegate { this.DownloadOver(msg); }, null);
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_STARTED;
        }
        /// <summary>
        /// Reads the installer XML, takes back m_pCompJob from DRARINIX_DownloadGUID and returns
        /// true when IsDownloadOver is Yes; otherwise it also takes back m_pImageJob and returns
        /// false. A missing XML file returns false with no job loaded.
        /// </summary>
        private bool IsDownloadImageOver()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlElement documentElement = document.DocumentElement;
                Guid compJobGuid;
                IBackgroundCopyJob2 tempBITSJob = null;
                XmlNode downloadGuidNode = documentElement.SelectSingleNode("DRARINIX_DownloadGUID");
                compJobGuid = new Guid(downloadGuidNode.InnerText);
                this.GetBITSJobUsingGuid(compJobGuid, ref tempBITSJob);
                this.m_pCompJob = tempBITSJob;
                tempBITSJob = null;
                XmlNode imageGuidNode = documentElement.SelectSingleNode("DRARINIX_ImageDownloadGUID");
                // Reads the first attribute by position; WriteDownloadListInInstallerXMLFile gives
                // this element only IsDownloadOver, so position 0 is that attribute.
                if (imageGuidNode.Attributes[0].Value == "Yes")
                {
                    return true;
                }
                Guid imageJobGuid = new Guid(imageGuidNode.InnerText);
                this.GetBITSJobUsingGuid(imageJobGuid, ref tempBITSJob);
                this.m_pImageJob = tempBITSJob;
                return false;
            }
            return false;
        }
        /// <summary>
        /// Sets IsDownloadOver to Yes on the image GUID element; the file is saved even when the
        /// element is absent, as in the fix-component layout.
        /// </summary>
        private void ChangeImageInstallationStatusInXML()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlNode imageGuidNode = document.DocumentElement.SelectSingleNode("DRARINIX_ImageDownloadGUID");
                if (imageGuidNode != null)
                {
                    ((XmlElement)imageGuidNode).SetAttribute("IsDownloadOver", "Yes");
                }
                document.Save(this.m_strInstallerXMLFilePath);
            }
        }
        /// <summary>
        /// Rewrites the installer XML from scratch: fixed header values, both job GUIDs with
        /// IsDownloadOver No, the update case, then one DRARINIX_COMP per package and a matching
        /// DRARINIX_Files entry holding its highlight files.
        /// </summary>
        private void WriteDownloadListInInstallerXMLFile(bool bUpdateCase, Guid JobGuid, Guid ImageGuid)
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                File.Delete(this.m_strInstallerXMLFilePath);
            }
            XmlDocument document = new XmlDocument();
            XmlNode rootNode = document.AppendChild(document.CreateElement("DRARINIX_LIST"));
            rootNode.AppendChild(document.CreateNode("element", "DRARINIX_CFGFormatVersion", "")).InnerXml = "1.0";
            rootNode.AppendChild(document.CreateNode("element", "DRARINIX_InstallProceed", "")).InnerXml = "No";
            rootNode.AppendChild(document.CreateNode("element", "DRARINIX_SelfRestart", "")).InnerXml = "No";
            // Written as Guid.Empty when no job exists yet, as on the WebClient path.
            rootNode.AppendChild(document.CreateNode("element", "DRARINIX_DownloadGUID", "")).InnerXml = JobGuid.ToString();
            XmlElement imageGuidElement = (XmlElement)document.CreateNode("element", "DRARINIX_ImageDownloadGUID", "");
            imageGuidElement.InnerXml = ImageGuid.ToString();
            imageGuidElement.SetAttribute("IsDownloadOver", "No");
            rootNode.AppendChild(imageGuidElement);
            XmlNode updateCaseNode = document.CreateNode("element", "DRARINIX_UpdateCase", "");
            // Yes or No from the caller's flag, which DownloadUpdates takes from the last
            // package's RestartRequired, or sets to true in fix mode.
            if (bUpdateCase)
            {
                updateCaseNode.InnerXml = "Yes";
            }
            else
            {
                updateCaseNode.InnerXml = "No";
            }
            rootNode.AppendChild(updateCaseNode);
            // Each fresh list starts with an installation count of 0 and every component marked
            // Not Installed.
            XmlNode installationCountNode = document.CreateNode("element", "DRARINIX_InstallationCount", "");
            installationCountNode.InnerXml = "0";
            rootNode.AppendChild(installationCountNode);
            XmlNode componentsElement = document.CreateElement("DRARINIX_COMPONENTS");
            XmlNode componentsNode = rootNode.AppendChild(componentsElement);
            // DRARINIX_COMPONENTS and DRARINIX_AuxillaryFiles are siblings; the i-th DRARINIX_COMP
            // pairs with the DRARINIX_Files whose Index is i.
            XmlNode auxiliaryFilesNode = rootNode.AppendChild((XmlNode)document.CreateElement("DRARINIX_AuxillaryFiles"));
            for (int i = 0; i < this.m_downloadPackList.Count; i++)
            {
                SUpdateDetails details = (SUpdateDetails)this.m_downloadPackList[i];
                XmlNode compElement = document.CreateElement("DRARINIX_COMP");
                XmlNode compNode = componentsNode.AppendChild(compElement);
                XmlNode componentNameNode = document.CreateNode("element", "DRARINIX_COMPONENT_NAME", "");
                componentNameNode.InnerXml = details.m_ComponentName;
                compNode.AppendChild(componentNameNode);
                XmlNode pathNode = document.CreateNode("element", "DRARINIX_PATH", "");
                pathNode.InnerXml = details.m_DownloadedFilePath;
                compNode.AppendChild(pathNode);
                compNode.AppendChild(document.CreateNode("element", "DRARINIX_DownloadURL", "")).InnerXml = details.m_strDownloadURL;
                XmlNode statusNode = document.CreateNode("element", "DRARINIX_STATUS", "");
                statusNode.InnerXml = "Not Installed";
                compNode.AppendChild(statusNode);
                XmlNode commandLineOptionsNode = document.CreateNode("element", "DRARINIX_CommandLineOptions", "");
                commandLineOptionsNode.InnerXml = details.m_CommandLineOptions;
                compNode.AppendChild(commandLineOptionsNode);
                XmlNode restartNode = document.CreateNode("element", "DRARINIX_Restart", "");
                // Written in its ToString form; the fix-component layout writes 0 here instead.
                restartNode.InnerXml = details.m_RestartRequired.ToString();
                compNode.AppendChild(restartNode);
                XmlNode fixCompFlagNode = document.CreateNode("element", "DRARINIX_FixCompNode", "");
                // 0 marks a normal package; the fix-component layout writes 1.
                fixCompFlagNode.InnerXml = "0";
                compNode.AppendChild(fixCompFlagNode);
                XmlElement filesElement = document.CreateElement("DRARINIX_Files");
                filesElement.SetAttribute("Index", i.ToString());
                XmlNode filesNode = auxiliaryFilesNode.AppendChild(filesElement);
                // Each highlight becomes a DRARINIX_File with its type as an attribute and its
                // downloaded path as a child element.
                foreach (SHighlightsDetails highlightsDetails in details.m_HighlightsList)
                {
                    XmlElement fileElement = document.CreateElement("DRARINIX_File");
                    fileElement.SetAttribute("Type", (highlightsDetails.m_FileType).ToString());
                    XmlNode fileNode = filesNode.AppendChild(fileElement);
                    XmlNode filePathNode = document.CreateNode("element", "DRARINIX_Path", "");
                    filePathNode.InnerXml = highlightsDetails.m_DownloadedHighlightsPath;
                    filePathNode = fileNode.AppendChild(filePathNode);
                }
                // Saved once per package, so after the loop the file holds every package; with an
                // empty pack list nothing is saved and the old file is already deleted.
                document.Save(this.m_strInstallerXMLFilePath);
            }
        }
        /// <summary>
        /// Writes the fix-component XML: the same header without the GUID elements or auxiliary
        /// files, and for each package a download path in the Update folder, an install path in
        /// InstallerTemp, options REMOVE=ALL, restart 0, fix flag 1 and the product ID.
        /// </summary>
        private void WriteDownloadListInFixComponentXMLFile(string m_FixComponentXMLFilePath, bool bUpdateCase)
        {
            if (File.Exists(m_FixComponentXMLFilePath))
            {
                File.Delete(m_FixComponentXMLFilePath);
            }
            string componentName = "";
            string downloadPath = "";
            XmlDocument document = new XmlDocument();
            XmlNode rootNode = document.AppendChild(document.CreateElement("DRARINIX_LIST"));
            XmlNode formatVersionNode = document.CreateNode("element", "DRARINIX_CFGFormatVersion", "");
            formatVersionNode.InnerXml = "1.0";
            rootNode.AppendChild(formatVersionNode);
            XmlNode installProceedNode = document.CreateNode("element", "DRARINIX_InstallProceed", "");
            installProceedNode.InnerXml = "No";
            rootNode.AppendChild(installProceedNode);
            XmlNode selfRestartNode = document.CreateNode("element", "DRARINIX_SelfRestart", "");
            selfRestartNode.InnerXml = "No";
            rootNode.AppendChild(selfRestartNode);
            XmlNode updateCaseNode = document.CreateNode("element", "DRARINIX_UpdateCase", "");
            if (bUpdateCase)
            {
                updateCaseNode.InnerXml = "Yes";
            }
            else
            {
                updateCaseNode.InnerXml = "No";
            }
            rootNode.AppendChild(updateCaseNode);
            XmlNode installationCountNode = document.CreateNode("element", "DRARINIX_InstallationCount", "");
            installationCountNode.InnerXml = "0";
            rootNode.AppendChild(installationCountNode);
            XmlNode componentsElement = document.CreateElement("DRARINIX_COMPONENTS");
            XmlNode componentsNode = rootNode.AppendChild(componentsElement);
            for (int i = 0; i < this.m_downloadPackList.Count; i++)
            {
                SUpdateDetails details = (SUpdateDetails)this.m_downloadPackList[i];
                componentName = details.m_ComponentName;
                // Matches where DownloadUpdates sends fix packages: the Update folder under the
                // URL's file name.
                downloadPath = Application.StartupPath + @"\Update\" + Path.GetFileName(details.m_strDownloadURL);
                XmlNode compElement = document.CreateElement("DRARINIX_COMP");
                XmlNode compNode = componentsNode.AppendChild(compElement);
                XmlNode componentNameNode = document.CreateNode("element", "DRARINIX_COMPONENT_NAME", "");
                componentNameNode.InnerXml = componentName;
                compNode.AppendChild(componentNameNode);
                XmlNode downloadPathNode = document.CreateNode("element", "DRARINIX_DOWNLOADPATH", "");
                downloadPathNode.InnerXml = downloadPath;
                compNode.AppendChild(downloadPathNode);
                XmlNode pathNode = document.CreateNode("element", "DRARINIX_PATH", "");
                // A second location, InstallerTemp under the startup path, with the same file
                // name; the XML records both.
                string installerTempFolder = Path.Combine(Application.StartupPath, "InstallerTemp");
                pathNode.InnerXml = Path.Combine(installerTempFolder, Path.GetFileName(details.m_strDownloadURL));
                compNode.AppendChild(pathNode);
                XmlNode statusNode = document.CreateNode("element", "DRARINIX_STATUS", "");
                statusNode.InnerXml = "Not Installed";
                compNode.AppendChild(statusNode);
                XmlNode commandLineOptionsNode = document.CreateNode("element", "DRARINIX_CommandLineOptions", "");
                commandLineOptionsNode.InnerXml = "REMOVE=ALL";
                compNode.AppendChild(commandLineOptionsNode);
                XmlNode restartNode = document.CreateNode("element", "DRARINIX_Restart", "");
                restartNode.InnerXml = "0";
                compNode.AppendChild(restartNode);
                XmlNode fixCompFlagNode = document.CreateNode("element", "DRARINIX_FixCompNode", "");
                fixCompFlagNode.InnerXml = "1";
                compNode.AppendChild(fixCompFlagNode);
                XmlNode productIdNode = document.CreateNode("element", "DRARINIX_PID", "");
                productIdNode.InnerXml = details.m_ProductID;
                compNode.AppendChild(productIdNode);
            }
            // Saved once after the loop, so an empty pack list still writes the header and an
            // empty DRARINIX_COMPONENTS.
            document.Save(m_FixComponentXMLFilePath);
        }
        /// <summary>
        /// Sets DRARINIX_InstallProceed to Yes once every package is down; DownloadOver calls it on
        /// its final branch. The file is saved only when the element exists.
        /// </summary>
        private void ChangeInstallProceedStatus()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlNode installProceedNode = document.DocumentElement.SelectSingleNode("DRARINIX_InstallProceed");
                if (installProceedNode != null)
                {
                    installProceedNode.InnerText = "Yes";
                    document.Save(this.m_strInstallerXMLFilePath);
                }
            }
        }
        /// <summary>
        /// true suspends and false resumes the job in m_pCopyJob2; the result is false when no job
        /// has been started or the COM call throws.
        /// </summary>
        public bool ChangeDownloadJobStatus(bool bJobStatus)
        {
            bool statusChanged;
            if (this.m_pCopyJob2 != null)
            {
                try
                {
                    if (bJobStatus)
                    {
                        this.m_pCopyJob2.Suspend();
                    }
                    else
                    {
                        this.m_pCopyJob2.Resume();
                    }
                    statusChanged = true;

                }
                catch
                {
                    statusChanged = false;
                }
            }
            else
            {
                return false;
            }
            return statusChanged;
        }
        /// <summary>
        /// Checks the network with one HTTP request through the configured proxy, makes sure the
        /// BITS service runs, attaches this instance for callbacks, applies proxy credentials on a
        /// fresh run and resumes the given job; UPDATE_DOWNLOAD_STARTED means the transfer has
        /// begun, not ended.
        /// </summary>
        private UPDATE_MESSAGE BITSDownload(IBackgroundCopyJob2 pCopyJob)
        {
            // Any response counts: the request only shows whether the server can be reached
            // through the network and proxy.
            WebRequest request = WebRequest.Create("http://www.update-server.example/ensuite");
            if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
            {
                NetworkCredential credential = new NetworkCredential();
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    credential.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        credential.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        credential.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
                // Port 80 unless a port is set. Convert.ToInt16 throws on text that is not a
                // number or is above 32767, and that exception is not caught here.
                int port = 80;
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    port = Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport);
                }
                WebProxy proxy = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, port);
                proxy.Credentials = credential;
                request.Proxy = proxy;
            }
            // Timeout is in milliseconds, so the check waits up to 10 seconds.
            request.Timeout = 10000;
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException exception)
            {
                // An HTTP error response means some server answered, so this case names the proxy;
                // it returns early only with a subscriber, and otherwise the code below picks the
                // result.
                if ((((exception.Response != null) && exception.Response.GetType().ToString().Equals("System.Net.HttpWebResponse")) && (this.ServerConnectionEvent != null)))
                {
                    string message = "Network error occured during Update.\n";
                    message = message + "Possible reason:\n";
                    message = message + "   - Proxy information is wrong.\n";
                    this.ServerConnectionEvent(message);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                if (this.ServerConnectionEvent != null)
                {
                    string connectionErrorMessage = "Network error occured during Update.\n";
                    connectionErrorMessage = connectionErrorMessage + "Possible reasons:\n";
                    connectionErrorMessage = connectionErrorMessage + "   - Internet connection is not available.\n";
                    if (DRARINIXSettings.ProxySettings.IsProxyServer)
                    {
                        connectionErrorMessage = connectionErrorMessage + "   - Proxy information is wrong.\n";
                    }
                    else
                    {
                        connectionErrorMessage = connectionErrorMessage + "   - Proxy information is not available.\n";
                    }
                    connectionErrorMessage = connectionErrorMessage + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(connectionErrorMessage);
                }
                // The result follows the proxy setting: UPDATE_PROXY_INFORMATION_WRONG when a
                // proxy is configured, UPDATE_NO_INTERNET_CONNECTION otherwise.
                if (DRARINIXSettings.ProxySettings.IsProxyServer)
                {
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                return UPDATE_MESSAGE.UPDATE_NO_INTERNET_CONNECTION;
            }
            if (response.GetType().ToString().Equals("System.Net.HttpWebResponse"))
            {
                response.Close();
            }
            else
            {
                // A response of another type is reported and returned as an error only with a
                // subscriber; without one the code goes on to the service check.
                response.Close();
                if (this.ServerConnectionEvent != null)
                {
                    string responseErrorMessage = "Network error occured during Update.\n";
                    responseErrorMessage = responseErrorMessage + "Possible reason:\n";
                    responseErrorMessage = responseErrorMessage + "   - Internet connection is not available.\n";
                    responseErrorMessage = responseErrorMessage + "   - Proxy information is not available.\n";
                    responseErrorMessage = responseErrorMessage + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(responseErrorMessage);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
            }
            // Unless IsServiceStarted returns true, StartService is tried; only when both fail is
            // UPDATE_BITS_NOT_STARTED returned.
            ServiceControllerEx bitsService = new ServiceControllerEx("BITS");
            if (!bitsService.IsServiceStarted() && !bitsService.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string bitsErrorMessage = "Update error occured.\n";
                    bitsErrorMessage = bitsErrorMessage + "Could not start BITS service.\n";
                    bitsErrorMessage = bitsErrorMessage + "Possible reasons:\n";
                    bitsErrorMessage = bitsErrorMessage + "    - You do not have access rights to start BITS service.\n";
                    bitsErrorMessage = bitsErrorMessage + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(bitsErrorMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            // From here this job is the one CancelUpdate and ChangeDownloadJobStatus act on.
            this.m_pCopyJob2 = pCopyJob;
            // The callback is set here as well as in CreateBITSJob, so a job taken back by GUID on
            // resume reports to this instance.
            CNotifyInterface notifyInterface = new CNotifyInterface(this);
            BG_JOB_NOTIFICATION_TYPE new_notify_flags = 0;
            new_notify_flags = BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_TRANSFERRED | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_ERROR | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_MODIFICATION;
            this.m_pCopyJob2.SetNotifyFlags(new_notify_flags);
            this.m_pCopyJob2.SetNotifyInterface(notifyInterface);
            // On resume the proxy, credential and timeout setup from the job's first run is not
            // repeated.
            if (!this.m_IsDownloadResume)
            {
                if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
                {
                    BG_AUTH_CREDENTIALS pCredentials = new BG_AUTH_CREDENTIALS
                    {
                        Target = BG_AUTH_TARGET.BG_AUTH_TARGET_PROXY
                    };
                    if (!DRARINIXSettings.ProxySettings.UseWindowsAuth)
                    {
                        pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_BASIC;
                        if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                        {
                            string proxyUserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                            {
                                // The domain is appended as user@domain; basic credentials are set
                                // only when a user name is configured.
                                proxyUserName = proxyUserName + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                            }
                            pCredentials.Credentials.Basic.UserName = proxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                            {
                                pCredentials.Credentials.Basic.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                            }
                            this.m_pCopyJob2.SetCredentials(ref pCredentials);
                            // Foreground priority replaces the high priority CreateBITSJob gave
                            // the job, and only when a proxy user name is configured.
                            this.m_pCopyJob2.SetPriority(BG_JOB_PRIORITY.BG_JOB_PRIORITY_FOREGROUND);
                        }
                    }
                    else
                    {
                        // NTLM with null user name and password, so no stored user name or
                        // password is handed to BITS.
                        pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NTLM;
                        pCredentials.Credentials.Basic.UserName = null;
                        pCredentials.Credentials.Basic.Password = null;
                        this.m_pCopyJob2.SetCredentials(ref pCredentials);
                    }
                    // PRECONFIG makes the job use the system's configured proxy rather than
                    // ProxyAddress and the port from the settings.
                    this.m_pCopyJob2.SetProxySettings(BG_JOB_PROXY_USAGE.BG_JOB_PROXY_USAGE_PRECONFIG, null, null);
                }
                // In seconds: BITS puts a job that makes no progress for 10 seconds into the error
                // state.
                this.m_pCopyJob2.SetNoProgressTimeout(10);
                if (this.m_bCancelled)
                {
                    return UPDATE_MESSAGE.UPDATE_CANCELLED;
                }
                if (!Directory.Exists(this.m_strDownloadFolderPath))
                {
                    Directory.CreateDirectory(this.m_strDownloadFolderPath);
                }
            }
            // Checked again for the resume path, which skips the check above.
            if (this.m_bCancelled)
            {
                return UPDATE_MESSAGE.UPDATE_CANCELLED;
            }
            if (this.JobRetreived != null)
            {
                this.JobRetreived();
            }
            // A BITS job is created suspended, so this call begins the transfer; completion
            // arrives later through the notify callback.
            this.m_pCopyJob2.Resume();
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_STARTED;
        }
        /// <summary>
        /// Creates a suspended BITS download job with high priority, callbacks for transferred,
        /// error and modification, the configured proxy settings and a 10-second no-progress
        /// timeout, adds each URL with its local path, and hands the job back through tempBITSJob.
        /// Only BITSDownload starts it.
        /// </summary>
        private UPDATE_MESSAGE CreateBITSJob(ArrayList m_strDownloadURL, ArrayList m_DownloadedFilePath, ref IBackgroundCopyJob2 tempBITSJob)
        {
            IBackgroundCopyManager manager;
            Guid jobGuid;
            try
            {
                manager = new BackgroundCopyManager();
            }
            catch
            {
                if (this.ServerConnectionEvent != null)
                {
                    string bitsMissingMessage = "Update error occured.\n";
                    bitsMissingMessage = bitsMissingMessage + "Possible reasons:\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Required version of BITS is not available in your machine.\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(bitsMissingMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            IBackgroundCopyJob copyJob = null;
            // Every job gets the same display name, so jobs are told apart only by GUID.
            manager.CreateJob("EnSuite-Updater", BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out jobGuid, out copyJob);
            tempBITSJob = (IBackgroundCopyJob2)copyJob;
            tempBITSJob.SetPriority(BG_JOB_PRIORITY.BG_JOB_PRIORITY_HIGH);
            CNotifyInterface notifyInterface = new CNotifyInterface(this);
            BG_JOB_NOTIFICATION_TYPE new_notify_flags = 0;
            new_notify_flags = BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_TRANSFERRED | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_ERROR | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_MODIFICATION;
            // A failure to attach the callback is reported as the run-as-administrator case and
            // returns UPDATE_BITS_NOT_STARTED.
            try
            {
                tempBITSJob.SetNotifyFlags(new_notify_flags);
                tempBITSJob.SetNotifyInterface(notifyInterface);
            }
            catch (Exception)
            {
                if (this.ServerConnectionEvent != null)
                {
                    string notifyErrorMessage = "Update error occured.\n";
                    notifyErrorMessage = notifyErrorMessage + "Could not start BITS service.\n";
                    notifyErrorMessage = notifyErrorMessage + "Possible reason:\n";
                    notifyErrorMessage = notifyErrorMessage + "    - Application is launched using run as administrator mode.\n\n";
                    notifyErrorMessage = notifyErrorMessage + "To proceed with the update, please close the application and launch it without using run as administrator option.\n";
                    this.ServerConnectionEvent(notifyErrorMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
            {
                BG_AUTH_CREDENTIALS pCredentials = new BG_AUTH_CREDENTIALS
                {
                    Target = BG_AUTH_TARGET.BG_AUTH_TARGET_PROXY
                };
                if (!DRARINIXSettings.ProxySettings.UseWindowsAuth)
                {
                    pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_BASIC;
                    if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                    {
                        string proxyUserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                        if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                        {
                            proxyUserName = proxyUserName + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                        }
                        pCredentials.Credentials.Basic.UserName = proxyUserName;
                        if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                        {
                            pCredentials.Credentials.Basic.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                        }
                        tempBITSJob.SetCredentials(ref pCredentials);
                        tempBITSJob.SetPriority(BG_JOB_PRIORITY.BG_JOB_PRIORITY_FOREGROUND);
                    }
                }
                else
                {
                    pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NTLM;
                    pCredentials.Credentials.Basic.UserName = null;
                    pCredentials.Credentials.Basic.Password = null;
                    tempBITSJob.SetCredentials(ref pCredentials);
                }
                tempBITSJob.SetProxySettings(BG_JOB_PROXY_USAGE.BG_JOB_PROXY_USAGE_PRECONFIG, null, null);
            }
            tempBITSJob.SetNoProgressTimeout(10);
            // The two lists are matched by index and must be the same length: the i-th URL goes to
            // the i-th path.
            for (int i = 0; i < m_strDownloadURL.Count; i++)
            {
                tempBITSJob.AddFile(m_strDownloadURL[i].ToString(), m_DownloadedFilePath[i].ToString());
            }
            return UPDATE_MESSAGE.UPDATE_JOBCREATED;
        }
        /// <summary>
        /// Takes back an existing BITS job by GUID into pCopyJob2 and returns UPDATE_JOBCREATED; on
        /// failure pCopyJob2 is left as passed and a resume-failed result comes back.
        /// </summary>
        private UPDATE_MESSAGE GetBITSJobUsingGuid(Guid JobGuid, ref IBackgroundCopyJob2 pCopyJob2)
        {
            IBackgroundCopyManager manager;
            try
            {
                manager = new BackgroundCopyManager();
            }
            catch
            {
                if (this.ServerConnectionEvent != null)
                {
                    string bitsMissingMessage = "Update error occured.\n";
                    bitsMissingMessage = bitsMissingMessage + "Possible reasons:\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Required version of BITS is not available in your machine.\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(bitsMissingMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            IBackgroundCopyJob job = null;
            try
            {
                manager.GetJob(ref JobGuid, out job);
            }
            catch
            {
                // The installer XML is deleted only when someone listens for the message, so with
                // no subscriber the file stays for the next attempt.
                if (this.ServerConnectionEvent != null)
                {
                    if (File.Exists(this.m_strInstallerXMLFilePath))
                    {
                        File.Delete(this.m_strInstallerXMLFilePath);
                    }
                    string message = "\nError occured during download.\n";
                    message = message + "Download job expired.\n";
                    message = message + "Could not resume download.\n";
                    this.ServerConnectionEvent(message);
                }
                return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
            }
            if (job == null)
            {
                if (this.ServerConnectionEvent != null)
                {
                    if (File.Exists(this.m_strInstallerXMLFilePath))
                    {
                        File.Delete(this.m_strInstallerXMLFilePath);
                    }
                    string jobNotFoundMessage = "\nError occured during download.\n";
                    jobNotFoundMessage = jobNotFoundMessage + "Download job expired.\n";
                    jobNotFoundMessage = jobNotFoundMessage + "Could not resume download.\n";
                    this.ServerConnectionEvent(jobNotFoundMessage);
                }
                return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
            }
            // Only here is the ref set, so callers that pass null keep null on every failure path.
            pCopyJob2 = (IBackgroundCopyJob2)job;
            return UPDATE_MESSAGE.UPDATE_JOBCREATED;
        }
        /// <summary>
        /// Adds a package entry holding only its URL and a target in the Update folder under the
        /// URL's file name, and returns that target.
        /// </summary>
        private string SetDownloadList(string strDownloadURL)
        {
            SUpdateDetails details = new SUpdateDetails
            {
                m_uiStateNumber = 0,
                m_dSize = 0.0,
                m_strDownloadURL = strDownloadURL
            };
            string fileName = Path.GetFileName(strDownloadURL);
            details.m_DownloadedFilePath = Path.Combine(this.m_strDownloadFolderPath, fileName);
            this.m_downloadPackList.Add(details);
            return details.m_DownloadedFilePath;
        }
        /// <summary>
        /// Single-job form of the BITS download: all of m_downloadPackList in one job, or on resume
        /// the job named by DRARINIX_DownloadGUID, with the same network, service and proxy steps
        /// as BITSDownload; the job goes into m_pCopyJob2 and is resumed.
        /// </summary>
        private UPDATE_MESSAGE DownloadFilesUsingBITS()
        {
            // On resume the list may be empty, since the files are already in the job.
            if (!this.m_IsDownloadResume && (this.m_downloadPackList.Count <= 0))
            {
                return UPDATE_MESSAGE.UPDATE_NO_DOWNLOAD_LIST;
            }
            WebRequest request = WebRequest.Create("http://www.update-server.example/ensuite");
            if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
            {
                NetworkCredential credential = new NetworkCredential();
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    credential.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        credential.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        credential.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
                int port = 80;
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    port = Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport);
                }
                WebProxy proxy = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, port);
                proxy.Credentials = credential;
                request.Proxy = proxy;
            }
            request.Timeout = 10000;
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException exception)
            {
                if ((((exception.Response != null) && exception.Response.GetType().ToString().Equals("System.Net.HttpWebResponse")) && (this.ServerConnectionEvent != null)))
                {
                    string message = "Network error occured during Update.\n";
                    message = message + "Possible reason:\n";
                    message = message + "   - Proxy information is wrong.\n";
                    this.ServerConnectionEvent(message);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                if (this.ServerConnectionEvent != null)
                {
                    string connectionErrorMessage = "Network error occured during Update.\n";
                    connectionErrorMessage = connectionErrorMessage + "Possible reasons:\n";
                    connectionErrorMessage = connectionErrorMessage + "   - Internet connection is not available.\n";
                    if (DRARINIXSettings.ProxySettings.IsProxyServer)
                    {
                        connectionErrorMessage = connectionErrorMessage + "   - Proxy information is wrong.\n";
                    }
                    else
                    {
                        connectionErrorMessage = connectionErrorMessage + "   - Proxy information is not available.\n";
                    }
                    connectionErrorMessage = connectionErrorMessage + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(connectionErrorMessage);
                }
                if (DRARINIXSettings.ProxySettings.IsProxyServer)
                {
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                return UPDATE_MESSAGE.UPDATE_NO_INTERNET_CONNECTION;
            }
            if (response.GetType().ToString().Equals("System.Net.HttpWebResponse"))
            {
                response.Close();
            }
            else
            {
                response.Close();
                if (this.ServerConnectionEvent != null)
                {
                    string responseErrorMessage = "Network error occured during Update.\n";
                    responseErrorMessage = responseErrorMessage + "Possible reason:\n";
                    responseErrorMessage = responseErrorMessage + "   - Internet connection is not available.\n";
                    responseErrorMessage = responseErrorMessage + "   - Proxy information is not available.\n";
                    responseErrorMessage = responseErrorMessage + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(responseErrorMessage);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
            }
            ServiceControllerEx bitsService = new ServiceControllerEx("BITS");
            if (!bitsService.IsServiceStarted() && !bitsService.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string bitsErrorMessage = "Update error occured.\n";
                    bitsErrorMessage = bitsErrorMessage + "Could not start BITS service.\n";
                    bitsErrorMessage = bitsErrorMessage + "Possible reasons:\n";
                    bitsErrorMessage = bitsErrorMessage + "    - You do not have access rights to start BITS service.\n";
                    bitsErrorMessage = bitsErrorMessage + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(bitsErrorMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            IBackgroundCopyManager manager;
            try
            {
                manager = new BackgroundCopyManager();
            }
            catch
            {
                if (this.ServerConnectionEvent != null)
                {
                    string bitsMissingMessage = "Update error occured.\n";
                    bitsMissingMessage = bitsMissingMessage + "Possible reasons:\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Required version of BITS is not available in your machine.\n";
                    bitsMissingMessage = bitsMissingMessage + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(bitsMissingMessage);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            Guid createdJobGuid;
            IBackgroundCopyJob copyJob = null;
            // Every failure to read the GUID or find the job returns UPDATE_RESUME_FAILED; the
            // malformed-GUID and job-lookup failures also delete the XML when there is a
            // subscriber.
            if (this.m_IsDownloadResume)
            {
                Guid resumeJobGuid;
                XmlDocument document = new XmlDocument();
                try
                {
                    document.Load(this.m_strInstallerXMLFilePath);
                }
                catch
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                XmlNode downloadGuidNode = document.DocumentElement.SelectSingleNode("DRARINIX_DownloadGUID");
                if (downloadGuidNode == null)
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                string downloadGuidText = downloadGuidNode.InnerText;
                try
                {
                    // new Guid throws on text that is not a GUID, which is caught here as a resume
                    // failure.
                    resumeJobGuid = new Guid(downloadGuidText.ToString());
                }
                catch
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string invalidGuidMessage = "\nError occured during download.\n";
                        invalidGuidMessage = invalidGuidMessage + "Download job expired.\n";
                        invalidGuidMessage = invalidGuidMessage + "Could not resume download.\n";
                        this.ServerConnectionEvent(invalidGuidMessage);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                try
                {
                    manager.GetJob(ref resumeJobGuid, out copyJob);
                }
                catch
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string jobExpiredMessage = "\nError occured during download.\n";
                        jobExpiredMessage = jobExpiredMessage + "Download job expired.\n";
                        jobExpiredMessage = jobExpiredMessage + "Could not resume download.\n";
                        this.ServerConnectionEvent(jobExpiredMessage);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                if (copyJob == null)
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string jobNotFoundMessage = "\nError occured during download.\n";
                        jobNotFoundMessage = jobNotFoundMessage + "Download job expired.\n";
                        jobNotFoundMessage = jobNotFoundMessage + "Could not resume download.\n";
                        this.ServerConnectionEvent(jobNotFoundMessage);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                this.m_pCopyJob2 = (IBackgroundCopyJob2)copyJob;
            }
            else
            {
                // Unlike CreateBITSJob, no priority is set here apart from foreground in the proxy
                // basic-credentials case.
                manager.CreateJob("EnSuite-Updater", BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out createdJobGuid, out copyJob);
                this.m_pCopyJob2 = (IBackgroundCopyJob2)copyJob;
            }
            CNotifyInterface notifyInterface = new CNotifyInterface(this);
            BG_JOB_NOTIFICATION_TYPE new_notify_flags = 0;
            new_notify_flags = BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_TRANSFERRED | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_ERROR | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_MODIFICATION;
            this.m_pCopyJob2.SetNotifyFlags(new_notify_flags);
            this.m_pCopyJob2.SetNotifyInterface(notifyInterface);
            if (!this.m_IsDownloadResume)
            {
                if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
                {
                    BG_AUTH_CREDENTIALS pCredentials = new BG_AUTH_CREDENTIALS
                    {
                        Target = BG_AUTH_TARGET.BG_AUTH_TARGET_PROXY
                    };
                    if (!DRARINIXSettings.ProxySettings.UseWindowsAuth)
                    {
                        pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_BASIC;
                        if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                        {
                            string proxyUserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                            {
                                proxyUserName = proxyUserName + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                            }
                            pCredentials.Credentials.Basic.UserName = proxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                            {
                                pCredentials.Credentials.Basic.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                            }
                            this.m_pCopyJob2.SetCredentials(ref pCredentials);
                            this.m_pCopyJob2.SetPriority(BG_JOB_PRIORITY.BG_JOB_PRIORITY_FOREGROUND);
                        }
                    }
                    else
                    {
                        pCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NTLM;
                        pCredentials.Credentials.Basic.UserName = null;
                        pCredentials.Credentials.Basic.Password = null;
                        this.m_pCopyJob2.SetCredentials(ref pCredentials);
                    }
                    this.m_pCopyJob2.SetProxySettings(BG_JOB_PROXY_USAGE.BG_JOB_PROXY_USAGE_PRECONFIG, null, null);
                }
                this.m_pCopyJob2.SetNoProgressTimeout(10);
                if (this.m_bCancelled)
                {
                    return UPDATE_MESSAGE.UPDATE_CANCELLED;
                }
                if (!Directory.Exists(this.m_strDownloadFolderPath))
                {
                    Directory.CreateDirectory(this.m_strDownloadFolderPath);
                }
                // Files are added only on a fresh run; a resumed job keeps its own file list.
                foreach (SUpdateDetails details in this.m_downloadPackList)
                {
                    this.m_pCopyJob2.AddFile(details.m_strDownloadURL, details.m_DownloadedFilePath);
                }
                Guid copyJobId = new Guid();
                this.m_pCopyJob2.GetId(out copyJobId);
            }
            if (this.m_bCancelled)
            {
                return UPDATE_MESSAGE.UPDATE_CANCELLED;
            }
            if (this.JobRetreived != null)
            {
                this.JobRetreived();
            }
            this.m_pCopyJob2.Resume();
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_STARTED;
        }
        /// <summary>
        /// Receives a finished job's result. Nothing follows without a DownloadOverEvent
        /// subscriber, not even the start of the package job. A failure raises the event with
        /// false; success after the image phase starts the package job; success after the package
        /// phase marks the XML ready, writes a new InstallError.log and raises the event with true.
        /// </summary>
        public void DownloadOver(UPDATE_MESSAGE updateMsg)
        {
            // Stored before the subscriber check, so it is kept even with no subscriber.
            this.m_enumDownloadFileMsg = updateMsg;
            if (this.DownloadOverEvent != null)
            {
                if (updateMsg != UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER)
                {
                    this.DownloadOverEvent(false, "Error Occured.");
                }
                else if (this.m_bProceedComponentDownload)
                {
                    // Cleared before the package job starts, so its progress counts as the package
                    // phase and its success reaches the last branch. The start result from
                    // BITSDownload is not passed on from here.
                    this.m_bProceedComponentDownload = false;
                    this.ChangeImageInstallationStatusInXML();
                    UPDATE_MESSAGE componentDownloadMsg = this.BITSDownload(this.m_pCompJob);
                }
                else
                {
                    this.ChangeInstallProceedStatus();
                    Thread.Sleep(1000);
                    // FileMode.Create empties any existing log, so each successful download starts
                    // it over with just this header.
                    StreamWriter writer = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Create, FileAccess.Write));
                    writer.Write("\n\r\n\r---------------------------------------------------------------------------\n\r");
                    writer.Write("\n\r                         Installation Log File                             \n\r");
                    writer.Write("\n\r---------------------------------------------------------------------------\n\r\n\r");
                    writer.Close();
                    this.DownloadOverEvent(true, "Success");
                }
            }
        }
        /// <summary>
        /// Turns one job's counts into counts for the whole download and raises
        /// DownloadProgressEvent. During the image phase the job's own file number is used; in the
        /// package phase the images are added on top.
        /// </summary>
        public void SetProgressValues(long lBytesTransferred, long lBytesTotal, long lCurrentFile, long lTotalFiles)
        {
            if (this.m_bProceedComponentDownload)
            {
                DRARINIXUpdate.m_CurrentFile = lCurrentFile;
                this.m_ByteTransferred = lBytesTransferred;
                // Neither -1 nor 0 is kept, so the image total survives a callback that does not
                // know it.
                if ((lBytesTotal != -1) && (lBytesTotal != 0L))
                {
                    this.m_ImageDownloadSize = lBytesTotal;
                }
                if (lBytesTotal != -1L)
                {
                    this.m_BytesTotal = 10L * lBytesTotal;
                }
                else
                {
                    this.m_BytesTotal = lBytesTotal;
                }
            }
            else if (!this.m_IsDownloadResume)
            {
                // File numbers carry on from the images: 3 images and package file 2 give 5.
                DRARINIXUpdate.m_CurrentFile = this.m_downloadImageList.Count + lCurrentFile;
                if (lBytesTotal != -1L)
                {
                    // Bytes too: 4,000 image bytes with 1,500 of 10,000 package bytes give 5,500
                    // of 14,000. A total of -1 keeps the previous m_BytesTotal.
                    this.m_BytesTotal = lBytesTotal + this.m_ImageDownloadSize;
                }
                this.m_ByteTransferred = this.m_ImageDownloadSize + lBytesTransferred;
            }
            else
            {
                // m_ImageDownloadSize is zero on a new instance unless an image phase ran on it,
                // so resumed bytes cover the packages only while the file number still adds
                // m_ImageCount.
                DRARINIXUpdate.m_CurrentFile = this.m_ImageCount + lCurrentFile;
                if (this.m_ImageDownloadSize == 0L)
                {
                    this.m_ImageDownloadSize = 0L;
                }
                if (lBytesTotal != -1L)
                {
                    this.m_BytesTotal = lBytesTotal + this.m_ImageDownloadSize;
                }
                this.m_ByteTransferred = this.m_ImageDownloadSize + lBytesTransferred;
            }
            if (this.DownloadProgressEvent != null)
            {
                this.DownloadProgressEvent(this.m_ByteTransferred, this.m_BytesTotal, DRARINIXUpdate.m_CurrentFile, this.m_TotalFile);
            }
        }
        /// <summary>
        /// Downloads each URL in turn with WebClient into m_strDownloadFolderPath under the URL's
        /// file name, after checking the network, a non-empty list and the Windows WebClient
        /// service. Returns UPDATE_DOWNLOAD_OVER when every file succeeds, or a result chosen from
        /// the first WebException's status.
        /// </summary>
        public UPDATE_MESSAGE DownloadFiles(ArrayList DownloadList)
        {
            ServiceControllerEx webClientService;
            string currentDirectory;
            // Only checks that some network connection is up, not that the server can be reached.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string message = "Network connection is not available. Please contact your system administrator to restore it.";
                    this.ServerConnectionEvent(message);
                }
                return UPDATE_MESSAGE.UPDATE_NO_INTERNET_CONNECTION;
            }
            if (DownloadList.Count <= 0)
            {
                if (this.ServerConnectionEvent != null)
                {
                    string noDownloadListMessage = "Download list is not available. Please try update after some time.";
                    this.ServerConnectionEvent(noDownloadListMessage);
                }
                return UPDATE_MESSAGE.UPDATE_NO_DOWNLOAD_LIST;
            }
            // As with BITS, fails only when the service is neither running nor startable.
            webClientService = new ServiceControllerEx("WebClient");
            if (!webClientService.IsServiceStarted() && !webClientService.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string webClientErrorMessage = "Update error occured.\n";
                    webClientErrorMessage = webClientErrorMessage + "Could not start WebClient service.\n";
                    webClientErrorMessage = webClientErrorMessage + "Possible reasons:\n";
                    webClientErrorMessage = webClientErrorMessage + "    - You do not have access rights to start WebClient service.\n";
                    webClientErrorMessage = webClientErrorMessage + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(webClientErrorMessage);
                }
                return UPDATE_MESSAGE.UPDATE_WEBCLIENT_NOT_STARTED;
            }
            // DownloadFile gets a bare file name, so the process current directory is switched to
            // the download folder; this is process-wide and affects every relative path resolved
            // meanwhile.
            currentDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = this.m_strDownloadFolderPath;
            WebClient client = new WebClient();
            if (DRARINIXSettings.ProxySettings.IsProxyServer && (DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0))
            {
                NetworkCredential credential = new NetworkCredential();
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    credential.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        credential.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        credential.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
                int port = 80;
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    port = Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport);
                }
                WebProxy proxy = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, port);
                // Windows authentication uses the current user's default credentials; otherwise
                // the user, domain and password from the settings.
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth)
                {
                    proxy.UseDefaultCredentials = true;
                }
                else
                {
                    proxy.Credentials = credential;
                }
                client.Proxy = proxy;
            }
            try
            {
                int downloadIndex = 0;
                foreach (string downloadUrl in DownloadList)
                {
                    if (this.WebClientJobDownloadEvent != null)
                    {
                        this.WebClientJobDownloadEvent(downloadIndex, DownloadList.Count);
                    }
                    string fileName = Path.GetFileName(downloadUrl);
                    // An existing file with the same name in the folder is overwritten.
                    client.DownloadFile(downloadUrl, fileName);
                    downloadIndex++;
                }
            }
            catch (WebException exception)
            {
                // Restored first, so every return below leaves the current directory as it was.
                Environment.CurrentDirectory = currentDirectory;
                switch (exception.Status)
                {
                    // Connection-level failures map to UPDATE_NO_INTERNET_CONNECTION.
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.SecureChannelFailure:
                    case WebExceptionStatus.KeepAliveFailure:
                    case WebExceptionStatus.CacheEntryNotFound:
                        if (this.ServerConnectionEvent != null)
                        {
                            string message = "Network error occured during Update.\n";
                            message = message + "Possible reasons:\n";
                            message = message + "   - Internet connection is not available.\n";
                            message = message + "   - Unable to connect server.\n";
                            message = message + "Please contact your system administrator to fix it.";
                            this.ServerConnectionEvent(message);
                        }
                        return UPDATE_MESSAGE.UPDATE_NO_INTERNET_CONNECTION;

                    // These statuses only raise a message and fall through to
                    // UPDATE_UNKNOWN_ERROR.
                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ReceiveFailure:
                    case WebExceptionStatus.SendFailure:
                    case WebExceptionStatus.PipelineFailure:
                    case WebExceptionStatus.ProtocolError:
                    case WebExceptionStatus.Timeout:
                    case WebExceptionStatus.UnknownError:
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        if (this.ServerConnectionEvent != null)
                        {
                            string unknownErrorMessage = "Unknown error occured during Update.\n" + "Try Update after some time.";
                            this.ServerConnectionEvent(unknownErrorMessage);
                        }
                        break;

                    // A proxy name that can't be resolved maps to UPDATE_PROXY_INFORMATION_WRONG.
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        if (this.ServerConnectionEvent != null)
                        {
                            string proxyErrorMessage = "Network error occured during Update.\n";
                            proxyErrorMessage = proxyErrorMessage + "Possible reason:\n";
                            proxyErrorMessage = proxyErrorMessage + "   - Internet connection is not available.\n";
                            proxyErrorMessage = proxyErrorMessage + "   - Proxy information is not available.\n";
                            proxyErrorMessage = proxyErrorMessage + "Please contact your system administrator to fix it.";
                            this.ServerConnectionEvent(proxyErrorMessage);
                        }
                        return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                // Also reached by any status not listed above, with no message.
                return UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR;
            }
            client.Dispose();
            client = null;
            Environment.CurrentDirectory = currentDirectory;
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER;
        }
    }
}
