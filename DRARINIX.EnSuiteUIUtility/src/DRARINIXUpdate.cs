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
        public event DownloadProgressEvent DownloadProgressEvent;
        public event DownloadOverEvent DownloadOverEvent;
        public event ServerConnectionEvent ServerConnectionEvent;
        public event JobRetreived JobRetreived;
        public event WebClientJobDownloadProgress WebClientJobDownloadEvent;
        private bool m_bCancelled;
        private UPDATE_MESSAGE m_enumDownloadFileMsg;
        private string m_strApplicationName;
        private string m_strDownloadFolderPath;
        private IBackgroundCopyJob2 m_pCopyJob2;
        private IBackgroundCopyJob2 m_pImageJob;
        private IBackgroundCopyJob2 m_pCompJob;
        private ArrayList m_downloadPackList;
        private ArrayList m_downloadImageList;
        private bool m_IsDownloadResume;
        private string m_strInstallerXMLFilePath;
        private bool m_bProceedComponentDownload;
        private static long m_CurrentFile;
        private long m_TotalFile;
        private int m_ImageCount;
        private int m_CompCount;
        private long m_ByteTransferred;
        private long m_BytesTotal;
        private long m_ImageDownloadSize;
        private bool FixComponent;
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
        public DRARINIXUpdate(string strApplicationName, string strInstallerXMLFilePath, bool IsDownloadResume) : this(strApplicationName)
        {
            this.m_IsDownloadResume = IsDownloadResume;
            this.m_strInstallerXMLFilePath = strInstallerXMLFilePath;
        }
        public void SetImageAndCompCount(int imageCount, int compCount)
        {
            this.m_CompCount = compCount;
            this.m_ImageCount = imageCount;
        }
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
        public void CancelUpdate()
        {
            this.ServerConnectionEvent = null;
            try
            {
                this.m_bCancelled = true;
                if (this.m_pCopyJob2 != null)
                {
                    this.m_pCopyJob2.Cancel();
                }
            }
            catch
            {
            }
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
        public UPDATE_MESSAGE DownloadUpdates(ArrayList objImageDownloadList, ArrayList objDownloadArrayList, bool FixBadComponents)
        {
            UPDATE_MESSAGE msg = UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            if (!this.m_IsDownloadResume)
            {
                this.m_bProceedComponentDownload = true;
                this.m_TotalFile = objDownloadArrayList.Count + objImageDownloadList.Count;
                if (objDownloadArrayList.Count <= 0)
                {
                    return UPDATE_MESSAGE.UPDATE_NO_DOWNLOAD_LIST;
                }
                this.m_downloadImageList.Clear();
                foreach (string str in objImageDownloadList)
                {
                    if (!this.m_downloadImageList.Contains(str))
                    {
                        this.m_downloadImageList.Add(str);
                    }
                    else
                    {
                        this.m_TotalFile--;
                    }
                }
                this.m_downloadPackList.Clear();
                foreach (SUpdateDetails details in objDownloadArrayList)
                {
                    int num2 = 0;
                    foreach (object obj2 in this.m_downloadPackList)
                    {
                        if (((SUpdateDetails)obj2).m_strDownloadURL.ToLower() == details.m_strDownloadURL.ToLower())
                        {
                            num2 = 1;
                            break;
                        }
                    }
                    if (num2 <= 0)
                    {
                        this.m_downloadPackList.Add(details);
                    }
                    else
                    {
                        this.m_TotalFile--;
                    }
                }
                this.FixComponent = FixBadComponents;
                bool bitsAvailable = IsBITSAvailable();
                IBackgroundCopyJob2 tempBITSJob = null;
                if (bitsAvailable && this.m_downloadImageList.Count > 0)
                {
                    ArrayList list2 = new ArrayList();
                    for (int i = 0; i < this.m_downloadImageList.Count; i++)
                    {
                        list2.Add(Path.Combine(this.m_strDownloadFolderPath, Path.GetFileName(this.m_downloadImageList[i].ToString())));
                    }
                    msg = this.CreateBITSJob(this.m_downloadImageList, list2, ref tempBITSJob);
                    if (msg != UPDATE_MESSAGE.UPDATE_JOBCREATED)
                    {
                        return msg;
                    }
                    this.m_pImageJob = tempBITSJob;
                    tempBITSJob = null;
                }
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
                        bUpdateCase = Convert.ToBoolean(((SUpdateDetails)this.m_downloadPackList[j]).m_RestartRequired);
                    }
                    else
                    {
                        m_strDownloadURL.Add(((SUpdateDetails)this.m_downloadPackList[j]).m_strDownloadURL);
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
                msg = this.CreateBITSJob(m_strDownloadURL, m_DownloadedFilePath, ref tempBITSJob);
                if (msg == UPDATE_MESSAGE.UPDATE_JOBCREATED)
                {
                    this.m_pCompJob = tempBITSJob;
                    tempBITSJob = null;
                    Guid empty = Guid.Empty;
                    Guid guid2 = Guid.Empty;
                    this.m_pCompJob.GetId(out empty);
                    if (this.m_pImageJob != null)
                    {
                        this.m_pImageJob.GetId(out guid2);
                    }
                    if (!this.FixComponent)
                    {
                        this.WriteDownloadListInInstallerXMLFile(bUpdateCase, empty, guid2);
                    }
                    else
                    {
                        string strInstallerXMLFilePath = Path.Combine(Application.StartupPath, this.m_strInstallerXMLFilePath);
                        this.WriteDownloadListInFixComponentXMLFile(strInstallerXMLFilePath, bUpdateCase);
                    }
                    if (this.m_pImageJob != null)
                    {
                        msg = this.BITSDownload(this.m_pImageJob);
                        return msg;
                    }
                    this.ChangeImageInstallationStatusInXML();
                    msg = this.BITSDownload(this.m_pCompJob);
                    this.m_bProceedComponentDownload = false;
                }
                return msg;
            }
            this.m_TotalFile = this.m_ImageCount + this.m_CompCount;
            m_CurrentFile = 0L;
            if (!IsBITSAvailable())
            {
                // No BITS job to resume: the packages the installer XML lists come down as in a fresh download.
                XmlDocument pending = new XmlDocument();
                pending.Load(this.m_strInstallerXMLFilePath);
                ArrayList urls = new ArrayList();
                ArrayList paths = new ArrayList();
                foreach (XmlNode comp in pending.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP"))
                {
                    urls.Add(comp.SelectSingleNode("DRARINIX_DownloadURL").InnerText);
                    paths.Add(comp.SelectSingleNode("DRARINIX_PATH").InnerText);
                }
                return this.DownloadUsingWebClient(urls, paths);
            }
            if (this.IsDownloadImageOver())
            {
                this.m_bProceedComponentDownload = false;
                if (this.m_pCompJob == null)
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                msg = this.BITSDownload(this.m_pCompJob);
            }
            else
            {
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
            UPDATE_MESSAGE msg = UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER;
            if (this.m_downloadImageList.Count > 0)
            {
                msg = this.DownloadFiles(this.m_downloadImageList);
            }
            string downloadFolder = this.m_strDownloadFolderPath;
            for (int i = 0; (i < packageURLs.Count) && (msg == UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER); i++)
            {
                this.m_strDownloadFolderPath = Path.GetDirectoryName(packagePaths[i].ToString());
                msg = this.DownloadFiles(new ArrayList { packageURLs[i] });
            }
            this.m_strDownloadFolderPath = downloadFolder;
            if (msg != UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER)
            {
                return msg;
            }
            this.ChangeImageInstallationStatusInXML();
            this.m_bProceedComponentDownload = false;
            if (this.JobRetreived != null)
            {
                this.JobRetreived();
            }
            SynchronizationContext.Current.Post(delegate { this.DownloadOver(msg); }, null);
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_STARTED;
        }
        private bool IsDownloadImageOver()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlElement documentElement = document.DocumentElement;
                Guid guid;
                IBackgroundCopyJob2 tempBITSJob = null;
                XmlNode node = documentElement.SelectSingleNode("DRARINIX_DownloadGUID");
                guid = new Guid(node.InnerText);
                this.GetBITSJobUsingGuid(guid, ref tempBITSJob);
                this.m_pCompJob = tempBITSJob;
                tempBITSJob = null;
                XmlNode node2 = documentElement.SelectSingleNode("DRARINIX_ImageDownloadGUID");
                if (node2.Attributes[0].Value == "Yes")
                {
                    return true;
                }
                Guid guid2 = new Guid(node2.InnerText);
                this.GetBITSJobUsingGuid(guid2, ref tempBITSJob);
                this.m_pImageJob = tempBITSJob;
                return false;
            }
            return false;
        }
        private void ChangeImageInstallationStatusInXML()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlNode node = document.DocumentElement.SelectSingleNode("DRARINIX_ImageDownloadGUID");
                if (node != null)
                {
                    ((XmlElement)node).SetAttribute("IsDownloadOver", "Yes");
                }
                document.Save(this.m_strInstallerXMLFilePath);
            }
        }
        private void WriteDownloadListInInstallerXMLFile(bool bUpdateCase, Guid JobGuid, Guid ImageGuid)
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                File.Delete(this.m_strInstallerXMLFilePath);
            }
            XmlDocument document = new XmlDocument();
            XmlNode newChild = document.AppendChild(document.CreateElement("DRARINIX_LIST"));
            newChild.AppendChild(document.CreateNode("element", "DRARINIX_CFGFormatVersion", "")).InnerXml = "1.0";
            newChild.AppendChild(document.CreateNode("element", "DRARINIX_InstallProceed", "")).InnerXml = "No";
            newChild.AppendChild(document.CreateNode("element", "DRARINIX_SelfRestart", "")).InnerXml = "No";
            newChild.AppendChild(document.CreateNode("element", "DRARINIX_DownloadGUID", "")).InnerXml = JobGuid.ToString();
            XmlElement node = (XmlElement)document.CreateNode("element", "DRARINIX_ImageDownloadGUID", "");
            node.InnerXml = ImageGuid.ToString();
            node.SetAttribute("IsDownloadOver", "No");
            newChild.AppendChild(node);
            XmlNode node3 = document.CreateNode("element", "DRARINIX_UpdateCase", "");
            if (bUpdateCase)
            {
                node3.InnerXml = "Yes";
            }
            else
            {
                node3.InnerXml = "No";
            }
            newChild.AppendChild(node3);
            XmlNode node4 = document.CreateNode("element", "DRARINIX_InstallationCount", "");
            node4.InnerXml = "0";
            newChild.AppendChild(node4);
            XmlNode node5 = document.CreateElement("DRARINIX_COMPONENTS");
            XmlNode node6 = newChild.AppendChild(node5);
            XmlNode node7 = newChild.AppendChild((XmlNode)document.CreateElement("DRARINIX_AuxillaryFiles"));
            for (int i = 0; i < this.m_downloadPackList.Count; i++)
            {
                SUpdateDetails details = (SUpdateDetails)this.m_downloadPackList[i];
                XmlNode node8 = document.CreateElement("DRARINIX_COMP");
                XmlNode node9 = node6.AppendChild(node8);
                XmlNode node10 = document.CreateNode("element", "DRARINIX_COMPONENT_NAME", "");
                node10.InnerXml = details.m_ComponentName;
                node9.AppendChild(node10);
                XmlNode node11 = document.CreateNode("element", "DRARINIX_PATH", "");
                node11.InnerXml = details.m_DownloadedFilePath;
                node9.AppendChild(node11);
                node9.AppendChild(document.CreateNode("element", "DRARINIX_DownloadURL", "")).InnerXml = details.m_strDownloadURL;
                XmlNode node12 = document.CreateNode("element", "DRARINIX_STATUS", "");
                node12.InnerXml = "Not Installed";
                node9.AppendChild(node12);
                XmlNode node13 = document.CreateNode("element", "DRARINIX_CommandLineOptions", "");
                node13.InnerXml = details.m_CommandLineOptions;
                node9.AppendChild(node13);
                XmlNode node14 = document.CreateNode("element", "DRARINIX_Restart", "");
                node14.InnerXml = details.m_RestartRequired.ToString();
                node9.AppendChild(node14);
                XmlNode node15 = document.CreateNode("element", "DRARINIX_FixCompNode", "");
                node15.InnerXml = "0";
                node9.AppendChild(node15);
                XmlElement element2 = document.CreateElement("DRARINIX_Files");
                element2.SetAttribute("Index", i.ToString());
                XmlNode node16 = node7.AppendChild(element2);
                foreach (SHighlightsDetails details2 in details.m_HighlightsList)
                {
                    XmlElement e = document.CreateElement("DRARINIX_File");
                    e.SetAttribute("Type", (details2.m_FileType).ToString());
                    XmlNode node17 = node16.AppendChild(e);
                    XmlNode node18 = document.CreateNode("element", "DRARINIX_Path", "");
                    node18.InnerXml = details2.m_DownloadedHighlightsPath;
                    node18 = node17.AppendChild(node18);
                }
                document.Save(this.m_strInstallerXMLFilePath);
            }
        }
        private void WriteDownloadListInFixComponentXMLFile(string m_FixComponentXMLFilePath, bool bUpdateCase)
        {
            if (File.Exists(m_FixComponentXMLFilePath))
            {
                File.Delete(m_FixComponentXMLFilePath);
            }
            string str = "";
            string str2 = "";
            XmlDocument document = new XmlDocument();
            XmlNode newChild = document.AppendChild(document.CreateElement("DRARINIX_LIST"));
            XmlNode node2 = document.CreateNode("element", "DRARINIX_CFGFormatVersion", "");
            node2.InnerXml = "1.0";
            newChild.AppendChild(node2);
            XmlNode node3 = document.CreateNode("element", "DRARINIX_InstallProceed", "");
            node3.InnerXml = "No";
            newChild.AppendChild(node3);
            XmlNode node4 = document.CreateNode("element", "DRARINIX_SelfRestart", "");
            node4.InnerXml = "No";
            newChild.AppendChild(node4);
            XmlNode node5 = document.CreateNode("element", "DRARINIX_UpdateCase", "");
            if (bUpdateCase)
            {
                node5.InnerXml = "Yes";
            }
            else
            {
                node5.InnerXml = "No";
            }
            newChild.AppendChild(node5);
            XmlNode node6 = document.CreateNode("element", "DRARINIX_InstallationCount", "");
            node6.InnerXml = "0";
            newChild.AppendChild(node6);
            XmlNode node7 = document.CreateElement("DRARINIX_COMPONENTS");
            XmlNode node8 = newChild.AppendChild(node7);
            for (int i = 0; i < this.m_downloadPackList.Count; i++)
            {
                SUpdateDetails details = (SUpdateDetails)this.m_downloadPackList[i];
                str = details.m_ComponentName;
                str2 = Application.StartupPath + @"\Update\" + Path.GetFileName(details.m_strDownloadURL);
                XmlNode node9 = document.CreateElement("DRARINIX_COMP");
                XmlNode node10 = node8.AppendChild(node9);
                XmlNode node11 = document.CreateNode("element", "DRARINIX_COMPONENT_NAME", "");
                node11.InnerXml = str;
                node10.AppendChild(node11);
                XmlNode node13 = document.CreateNode("element", "DRARINIX_DOWNLOADPATH", "");
                node13.InnerXml = str2;
                node10.AppendChild(node13);
                XmlNode node14 = document.CreateNode("element", "DRARINIX_PATH", "");
                string str3 = Path.Combine(Application.StartupPath, "InstallerTemp");
                node14.InnerXml = Path.Combine(str3, Path.GetFileName(details.m_strDownloadURL));
                node10.AppendChild(node14);
                XmlNode node15 = document.CreateNode("element", "DRARINIX_STATUS", "");
                node15.InnerXml = "Not Installed";
                node10.AppendChild(node15);
                XmlNode node16 = document.CreateNode("element", "DRARINIX_CommandLineOptions", "");
                node16.InnerXml = "REMOVE=ALL";
                node10.AppendChild(node16);
                XmlNode node17 = document.CreateNode("element", "DRARINIX_Restart", "");
                node17.InnerXml = "0";
                node10.AppendChild(node17);
                XmlNode node12 = document.CreateNode("element", "DRARINIX_FixCompNode", "");
                node12.InnerXml = "1";
                node10.AppendChild(node12);
                XmlNode node18 = document.CreateNode("element", "DRARINIX_PID", "");
                node18.InnerXml = details.m_ProductID;
                node10.AppendChild(node18);
            }
            document.Save(m_FixComponentXMLFilePath);
        }
        private void ChangeInstallProceedStatus()
        {
            if (File.Exists(this.m_strInstallerXMLFilePath))
            {
                XmlDocument document = new XmlDocument();
                document.Load(this.m_strInstallerXMLFilePath);
                XmlNode node = document.DocumentElement.SelectSingleNode("DRARINIX_InstallProceed");
                if (node != null)
                {
                    node.InnerText = "Yes";
                    document.Save(this.m_strInstallerXMLFilePath);
                }
            }
        }
        public bool ChangeDownloadJobStatus(bool bJobStatus)
        {
            bool flag;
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
                    flag = true;

                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                return false;
            }
            return flag;
        }
        private UPDATE_MESSAGE BITSDownload(IBackgroundCopyJob2 pCopyJob)
        {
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
                    string str2 = "Network error occured during Update.\n";
                    str2 = str2 + "Possible reasons:\n";
                    str2 = str2 + "   - Internet connection is not available.\n";
                    if (DRARINIXSettings.ProxySettings.IsProxyServer)
                    {
                        str2 = str2 + "   - Proxy information is wrong.\n";
                    }
                    else
                    {
                        str2 = str2 + "   - Proxy information is not available.\n";
                    }
                    str2 = str2 + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(str2);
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
                    string str3 = "Network error occured during Update.\n";
                    str3 = str3 + "Possible reason:\n";
                    str3 = str3 + "   - Internet connection is not available.\n";
                    str3 = str3 + "   - Proxy information is not available.\n";
                    str3 = str3 + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(str3);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
            }
            ServiceControllerEx ex = new ServiceControllerEx("BITS");
            if (!ex.IsServiceStarted() && !ex.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string str4 = "Update error occured.\n";
                    str4 = str4 + "Could not start BITS service.\n";
                    str4 = str4 + "Possible reasons:\n";
                    str4 = str4 + "    - You do not have access rights to start BITS service.\n";
                    str4 = str4 + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(str4);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            this.m_pCopyJob2 = pCopyJob;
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
                            string str5 = DRARINIXSettings.ProxySettings.ProxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                            {
                                str5 = str5 + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                            }
                            pCredentials.Credentials.Basic.UserName = str5;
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
        private UPDATE_MESSAGE CreateBITSJob(ArrayList m_strDownloadURL, ArrayList m_DownloadedFilePath, ref IBackgroundCopyJob2 tempBITSJob)
        {
            IBackgroundCopyManager manager;
            Guid guid;
            try
            {
                manager = new BackgroundCopyManager();
            }
            catch
            {
                if (this.ServerConnectionEvent != null)
                {
                    string str = "Update error occured.\n";
                    str = str + "Possible reasons:\n";
                    str = str + "    - Required version of BITS is not available in your machine.\n";
                    str = str + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(str);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            IBackgroundCopyJob job2 = null;
            manager.CreateJob("EnSuite-Updater", BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out guid, out job2);
            tempBITSJob = (IBackgroundCopyJob2)job2;
            tempBITSJob.SetPriority(BG_JOB_PRIORITY.BG_JOB_PRIORITY_HIGH);
            CNotifyInterface notifyInterface = new CNotifyInterface(this);
            BG_JOB_NOTIFICATION_TYPE new_notify_flags = 0;
            new_notify_flags = BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_TRANSFERRED | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_ERROR | BG_JOB_NOTIFICATION_TYPE.BG_NOTIFY_JOB_MODIFICATION;
            try
            {
                tempBITSJob.SetNotifyFlags(new_notify_flags);
                tempBITSJob.SetNotifyInterface(notifyInterface);
            }
            catch (Exception)
            {
                if (this.ServerConnectionEvent != null)
                {
                    string str2 = "Update error occured.\n";
                    str2 = str2 + "Could not start BITS service.\n";
                    str2 = str2 + "Possible reason:\n";
                    str2 = str2 + "    - Application is launched using run as administrator mode.\n\n";
                    str2 = str2 + "To proceed with the update, please close the application and launch it without using run as administrator option.\n";
                    this.ServerConnectionEvent(str2);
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
                        string str3 = DRARINIXSettings.ProxySettings.ProxyUserName;
                        if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                        {
                            str3 = str3 + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                        }
                        pCredentials.Credentials.Basic.UserName = str3;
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
            for (int i = 0; i < m_strDownloadURL.Count; i++)
            {
                tempBITSJob.AddFile(m_strDownloadURL[i].ToString(), m_DownloadedFilePath[i].ToString());
            }
            return UPDATE_MESSAGE.UPDATE_JOBCREATED;
        }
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
                    string str = "Update error occured.\n";
                    str = str + "Possible reasons:\n";
                    str = str + "    - Required version of BITS is not available in your machine.\n";
                    str = str + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(str);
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
                    string str2 = "\nError occured during download.\n";
                    str2 = str2 + "Download job expired.\n";
                    str2 = str2 + "Could not resume download.\n";
                    this.ServerConnectionEvent(str2);
                }
                return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
            }
            pCopyJob2 = (IBackgroundCopyJob2)job;
            return UPDATE_MESSAGE.UPDATE_JOBCREATED;
        }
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
        private UPDATE_MESSAGE DownloadFilesUsingBITS()
        {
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
                    string str2 = "Network error occured during Update.\n";
                    str2 = str2 + "Possible reasons:\n";
                    str2 = str2 + "   - Internet connection is not available.\n";
                    if (DRARINIXSettings.ProxySettings.IsProxyServer)
                    {
                        str2 = str2 + "   - Proxy information is wrong.\n";
                    }
                    else
                    {
                        str2 = str2 + "   - Proxy information is not available.\n";
                    }
                    str2 = str2 + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(str2);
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
                    string str3 = "Network error occured during Update.\n";
                    str3 = str3 + "Possible reason:\n";
                    str3 = str3 + "   - Internet connection is not available.\n";
                    str3 = str3 + "   - Proxy information is not available.\n";
                    str3 = str3 + "Please contact your system administrator to fix it.";
                    this.ServerConnectionEvent(str3);
                    return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
            }
            ServiceControllerEx ex = new ServiceControllerEx("BITS");
            if (!ex.IsServiceStarted() && !ex.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string str4 = "Update error occured.\n";
                    str4 = str4 + "Could not start BITS service.\n";
                    str4 = str4 + "Possible reasons:\n";
                    str4 = str4 + "    - You do not have access rights to start BITS service.\n";
                    str4 = str4 + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(str4);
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
                    string str5 = "Update error occured.\n";
                    str5 = str5 + "Possible reasons:\n";
                    str5 = str5 + "    - Required version of BITS is not available in your machine.\n";
                    str5 = str5 + "    - Please contact your system administrator to install it.";
                    this.ServerConnectionEvent(str5);
                }
                return UPDATE_MESSAGE.UPDATE_BITS_NOT_STARTED;
            }
            Guid guid;
            IBackgroundCopyJob job2 = null;
            if (this.m_IsDownloadResume)
            {
                Guid guid2;
                XmlDocument document = new XmlDocument();
                try
                {
                    document.Load(this.m_strInstallerXMLFilePath);
                }
                catch
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                XmlNode node = document.DocumentElement.SelectSingleNode("DRARINIX_DownloadGUID");
                if (node == null)
                {
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                string str6 = node.InnerText;
                try
                {
                    guid2 = new Guid(str6.ToString());
                }
                catch
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string str7 = "\nError occured during download.\n";
                        str7 = str7 + "Download job expired.\n";
                        str7 = str7 + "Could not resume download.\n";
                        this.ServerConnectionEvent(str7);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                try
                {
                    manager.GetJob(ref guid2, out job2);
                }
                catch
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string str8 = "\nError occured during download.\n";
                        str8 = str8 + "Download job expired.\n";
                        str8 = str8 + "Could not resume download.\n";
                        this.ServerConnectionEvent(str8);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                if (job2 == null)
                {
                    if (this.ServerConnectionEvent != null)
                    {
                        if (File.Exists(this.m_strInstallerXMLFilePath))
                        {
                            File.Delete(this.m_strInstallerXMLFilePath);
                        }
                        string str9 = "\nError occured during download.\n";
                        str9 = str9 + "Download job expired.\n";
                        str9 = str9 + "Could not resume download.\n";
                        this.ServerConnectionEvent(str9);
                    }
                    return UPDATE_MESSAGE.UPDATE_RESUME_FAILED;
                }
                this.m_pCopyJob2 = (IBackgroundCopyJob2)job2;
            }
            else
            {
                manager.CreateJob("EnSuite-Updater", BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out guid, out job2);
                this.m_pCopyJob2 = (IBackgroundCopyJob2)job2;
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
                            string str10 = DRARINIXSettings.ProxySettings.ProxyUserName;
                            if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                            {
                                str10 = str10 + "@" + DRARINIXSettings.ProxySettings.ProxyDomain;
                            }
                            pCredentials.Credentials.Basic.UserName = str10;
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
                foreach (SUpdateDetails details in this.m_downloadPackList)
                {
                    this.m_pCopyJob2.AddFile(details.m_strDownloadURL, details.m_DownloadedFilePath);
                }
                Guid guid3 = new Guid();
                this.m_pCopyJob2.GetId(out guid3);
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
        public void DownloadOver(UPDATE_MESSAGE updateMsg)
        {
            this.m_enumDownloadFileMsg = updateMsg;
            if (this.DownloadOverEvent != null)
            {
                if (updateMsg != UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER)
                {
                    this.DownloadOverEvent(false, "Error Occured.");
                }
                else if (this.m_bProceedComponentDownload)
                {
                    this.m_bProceedComponentDownload = false;
                    this.ChangeImageInstallationStatusInXML();
                    UPDATE_MESSAGE update_message = this.BITSDownload(this.m_pCompJob);
                }
                else
                {
                    this.ChangeInstallProceedStatus();
                    Thread.Sleep(1000);
                    StreamWriter writer = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Create, FileAccess.Write));
                    writer.Write("\n\r\n\r---------------------------------------------------------------------------\n\r");
                    writer.Write("\n\r                         Installation Log File                             \n\r");
                    writer.Write("\n\r---------------------------------------------------------------------------\n\r\n\r");
                    writer.Close();
                    this.DownloadOverEvent(true, "Success");
                }
            }
        }
        public void SetProgressValues(long lBytesTransferred, long lBytesTotal, long lCurrentFile, long lTotalFiles)
        {
            if (this.m_bProceedComponentDownload)
            {
                DRARINIXUpdate.m_CurrentFile = lCurrentFile;
                this.m_ByteTransferred = lBytesTransferred;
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
                DRARINIXUpdate.m_CurrentFile = this.m_downloadImageList.Count + lCurrentFile;
                if (lBytesTotal != -1L)
                {
                    this.m_BytesTotal = lBytesTotal + this.m_ImageDownloadSize;
                }
                this.m_ByteTransferred = this.m_ImageDownloadSize + lBytesTransferred;
            }
            else
            {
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
        public UPDATE_MESSAGE DownloadFiles(ArrayList DownloadList)
        {
            ServiceControllerEx ex;
            string currentDirectory;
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
                    string str2 = "Download list is not available. Please try update after some time.";
                    this.ServerConnectionEvent(str2);
                }
                return UPDATE_MESSAGE.UPDATE_NO_DOWNLOAD_LIST;
            }
            ex = new ServiceControllerEx("WebClient");
            if (!ex.IsServiceStarted() && !ex.StartService())
            {
                if (this.ServerConnectionEvent != null)
                {
                    string str3 = "Update error occured.\n";
                    str3 = str3 + "Could not start WebClient service.\n";
                    str3 = str3 + "Possible reasons:\n";
                    str3 = str3 + "    - You do not have access rights to start WebClient service.\n";
                    str3 = str3 + "    - Please contact your system administrator to enable it.";
                    this.ServerConnectionEvent(str3);
                }
                return UPDATE_MESSAGE.UPDATE_WEBCLIENT_NOT_STARTED;
            }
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
                int num2 = 0;
                foreach (string str4 in DownloadList)
                {
                    if (this.WebClientJobDownloadEvent != null)
                    {
                        this.WebClientJobDownloadEvent(num2, DownloadList.Count);
                    }
                    string fileName = Path.GetFileName(str4);
                    client.DownloadFile(str4, fileName);
                    num2++;
                }
            }
            catch (WebException exception)
            {
                Environment.CurrentDirectory = currentDirectory;
                switch (exception.Status)
                {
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
                            string str2 = "Unknown error occured during Update.\n" + "Try Update after some time.";
                            this.ServerConnectionEvent(str2);
                        }
                        break;

                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        if (this.ServerConnectionEvent != null)
                        {
                            string str3 = "Network error occured during Update.\n";
                            str3 = str3 + "Possible reason:\n";
                            str3 = str3 + "   - Internet connection is not available.\n";
                            str3 = str3 + "   - Proxy information is not available.\n";
                            str3 = str3 + "Please contact your system administrator to fix it.";
                            this.ServerConnectionEvent(str3);
                        }
                        return UPDATE_MESSAGE.UPDATE_PROXY_INFORMATION_WRONG;
                }
                return UPDATE_MESSAGE.UPDATE_UNKNOWN_ERROR;
            }
            client.Dispose();
            client = null;
            Environment.CurrentDirectory = currentDirectory;
            return UPDATE_MESSAGE.UPDATE_DOWNLOAD_OVER;
        }
    }
}
