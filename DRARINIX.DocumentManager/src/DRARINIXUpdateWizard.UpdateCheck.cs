/*
 * Drives the software update and add/remove wizard. It sets the wizard's wording for each mode,
 * moves between tabs from the Next, Prev and Finish buttons, and asks ObjUpdateManager to check
 * for work. It then hands off either to a background download worker or to an update document. The
 * methods share m_UpdateList, m_UpdateType, m_UpdateMessage, DownloadList and m_iIsAddRemove. The
 * check methods fill m_UpdateList before Next reaches a download step. CheckMsiExists can switch
 * m_UpdateType to FIX_COMPONENTS, and StartDownloadThread reads that value to skip the worker and
 * leave the wizard open on the fix tab.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml;
using System.Drawing;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Security.Principal;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;

using Infragistics.Win.UltraWinGrid;

using DRARINIX.EnSuiteUIUtility;

using DRARINIX.DRARINIXControls;

namespace DRARINIX.DocumentManager
{
    public partial class DRARINIXUpdateWizard : DRARINIXTabbedForm
    {

        /// <summary>
        /// Only the values 1 (add/remove wording) and 2 (update wording) change anything; any other
        /// value leaves every label as it is.
        /// </summary>
        public void SetLabelText(int UpdateOption)
        {            
            if (UpdateOption == 1)
            {
                addorremoveUpdaterequestTabAdminNoteLinkLbl.Visible = true;
                // The same AddRemove image goes into three picture boxes, so every tab that shows
                // one matches the add/remove mode.
                pictureBox5.Image = DRARINIX.DocumentManager.Properties.Resources.AddRemove;
                pictureBox1.Image = DRARINIX.DocumentManager.Properties.Resources.AddRemove;
                pictureBox6.Image = DRARINIX.DocumentManager.Properties.Resources.AddRemove;
                this.Text = "Add/Remove Components";
                this.drarinixLabel12.Text = "Add/Remove Components";
                this.drarinixTitleLabel1.Text = "Add/Remove Components";
                this.drarinixLabel15.Text = "Add/Remove Request";
                this.drarinixLinkLabel3.Value = "Update process is already running. Add/Remove components can be activated only after the current process is completed!<BR/><BR/><BR/>To complete the Update process";
                this.drarinixLinkLabel4.Value = "Click Configure->Update Software to complete the update process";

                this.drarinixUpdateRequestLabel.Text = "EnSuite will connect to server and check for latest available components.";
                this.drarinixLinkLabel7.Value = "Click <b>Next</b> to continue Add/Remove process.<BR/><BR/>Click<b> Cancel</b> to quit Add/Remove process.";
                this.InstallCustCompLinkLabel.Value = "<i>To install custom component(s), click 'Install Custom Component(s)' and browse installation file received from your software vendor</i>";
                this.drarinixLinkLabel8.Value = "Click <b>Next</b> to continue Add/Remove.<BR/><BR/>Click<b> Cancel</b> to quit Add/Remove process.";
            }
            else if (UpdateOption == 2)
            {
                // This branch does not touch the picture boxes, the admin note link visibility or
                // InstallCustCompLinkLabel, so whatever option 1 set on them stays in place.
                this.Text = "Update";
                this.drarinixTitleLabel1.Text = "Update Request";
                this.drarinixLabel12.Text = "Update";
                this.drarinixLabel15.Text = "Update";
                this.drarinixLinkLabel3.Value = "Update process is already running. New Update can be activated only after the current process is completed!<BR/><BR/><BR/>To complete the Update process";
                this.drarinixLinkLabel4.Value = "Exit EnSuite application and make sure system is NOT logged OFF/shut down until installation is completed";

                this.drarinixUpdateRequestLabel.Text = "Update will connect to server and check latest updates of installed EnSuite components.";
                this.drarinixLinkLabel7.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
                this.drarinixLinkLabel8.Value = "Click <b>Next</b> to continue Update process.<BR/><BR/>Click<b> Cancel</b> to quit Update process.";
            }
        }

        /// <summary>
        /// Like the other setters below, a null argument returns early and keeps the current label
        /// text rather than clearing it.
        /// </summary>
        public void SetUpdateRequestText(string WindowMessageText)
        {
            if( WindowMessageText == null )
                return;
            drarinixUpdateRequestLabel.Text = WindowMessageText;
        }

        public void SetAutoUpdateRequestText(string WindowMessageText)
        {
            if( WindowMessageText == null )
                return;
            drarinixAutoUpdateLabel.Text = WindowMessageText;
        }

        public void SetResumeUpdateText(string WindowMessageText)
        {
            if (WindowMessageText == null)
                return;
            drarinixResumeUpdateLabel.Text = WindowMessageText;
        }
        public void SetServerConnectionText(string WindowMessageText)
        {
            if (WindowMessageText == null)
                return;
            // This is the only setter in this file that checks InvokeRequired, so it is the one
            // that can be called from a worker thread. The others assume they run on the UI
            // thread.
            if (this.drarinixServerConnectionLabel.InvokeRequired)
            {                
                SetTextMessage callback = new SetTextMessage(SetServerConnectionText);
                DRARINIXUpdateWizard.SetTextMessage d = callback;
                object[] inputPara = new object[] { WindowMessageText };
                // Control.Invoke runs this same method again on the thread that owns the label and
                // blocks until it finishes; on that second call InvokeRequired is false and the
                // text is assigned directly.
                this.Invoke(d, inputPara);
            }
            else
            {
                drarinixServerConnectionLabel.Text = WindowMessageText;
            }
        }

        public void SetUpdateAvailableText(string WindowMessageText)
        {
            if( WindowMessageText != null )
                drarinixUpdateAvailableLabel.Text = WindowMessageText;
        }

        /// <summary>
        /// The size is written to two controls, a label and a second display field, so both stay in
        /// step.
        /// </summary>
        public void SetUpdateDownloadSizeText(string downloadSize)
        {
            if ( downloadSize != null )
            {
                drarinixDownloadSizeLabel.Text = downloadSize;
                drarinixDownloadSize.Text = downloadSize;
            }
        }

        public void SetUpdateDownloadTimeText(string downloadTime)
        {
            if( downloadTime != null )
            {
                drarinixDownloadTimeLabel.Text = downloadTime;
                drarinixDownloadTime.Text = downloadTime;
            }
        }

        public void SetUpdateLatestText(string WindowMessageText)
        {
            if( WindowMessageText != null )
                drarinixUpdateLatestlinkLabel.Text = WindowMessageText;
        }

        public void SetImageDownloadText(string imageDownloadText)
        {
            if( imageDownloadText == null )
                return;

            drarinixImageDownloadLabel.Text = imageDownloadText;
        }

        /// <summary>
        /// Returns the download job id stored in the installer XML file. The result is Guid.Empty
        /// when the file is missing, has no root or DRARINIX_DownloadGUID node, the node is empty,
        /// or its text is not a valid Guid. Callers treat Guid.Empty as "no job to cancel".
        /// </summary>
        private Guid GetJobGuidFromInstallerXmlFile()
        {
            if (File.Exists(m_strInstallerXMLFilePath))
            {
                XmlDocument myDoc = new XmlDocument();
                myDoc.Load(m_strInstallerXMLFilePath);
                XmlElement root = myDoc.DocumentElement;
                if (root != null)
                {
                    XmlNode jobGuidNode = root.SelectSingleNode("DRARINIX_DownloadGUID");
                    if (jobGuidNode != null)
                    {
                        string jobGuidString = jobGuidNode.InnerText;
                        if (jobGuidString.Length > 0)
                        {
                            try
                            {
                                Guid jobGuid = new Guid(jobGuidString);
                                return jobGuid;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Rounds the size to one decimal and estimates download time at 4 to 8 seconds per MB,
        /// rounded up to whole minutes. Example: 12.34 becomes 12.3; 12.3*4/60 = 0.82 rounds up to
        /// 1 and 12.3*8/60 = 1.64 rounds up to 2, giving "12.3 MB" and "1 - 2 MIN.".
        /// </summary>
        private void SetFileSizeAndTime(double dTotalDownloadSize)
        {                                                
            dTotalDownloadSize = Math.Round(dTotalDownloadSize, 1);
                       
            double downloadTimeStart = dTotalDownloadSize * 4 / (60);
            double downloadTimeEnd = dTotalDownloadSize * 8 / (60);

            downloadTimeStart = Math.Ceiling(downloadTimeStart);
            downloadTimeEnd = Math.Ceiling(downloadTimeEnd);
            // These branches keep the range at least one minute long. A size of 0 gives start 0,
            // which becomes "1 - 2". A size of 7.5 gives 0.5 and 1.0, both rounding up to 1, so
            // the end is raised to give "1 - 2".
            if (downloadTimeStart == 0)
            {
                ++downloadTimeStart;
                downloadTimeEnd = downloadTimeStart + 1;
            }
            else if (downloadTimeStart == downloadTimeEnd)
            {
                ++downloadTimeEnd;
            }
            
            // double.ToString uses the current culture, so the decimal separator in the size text
            // follows the user's regional settings.
            string downloadSize = dTotalDownloadSize.ToString();            

            downloadSize = downloadSize + " MB";

            string downloadTime = downloadTimeStart.ToString();            
            downloadTime = downloadTime + " - " + downloadTimeEnd.ToString() + " MIN.";

            SetUpdateDownloadSizeText(downloadSize);
            SetUpdateDownloadTimeText(downloadTime);
        }

        /// <summary>
        /// The UPDATE_IDLE start value is always overwritten. The manager gets a fresh local
        /// application XML each call, and m_ComponentList is passed by ref, so the manager may
        /// refill or replace the wizard's list.
        /// </summary>
        public UPDATE_MESSAGE_NEW CheckForAddRemoveComp()
        {
            UPDATE_MESSAGE_NEW ret = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            ret = ObjUpdateManager.CollectComponentsDetailsForAddRemove(m_pMainApp.CreateApplicationLocalXml(), ref m_ComponentList,CustomCompName);
            return ret;
        }

        public UPDATE_MESSAGE_NEW CheckUpdate_New()
        {
            UPDATE_MESSAGE_NEW ret = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            // m_UpdateList is passed by ref here, so this call decides the list that the later
            // download and disclaimer steps read.
            ret = ObjUpdateManager.IsUpdateAvailable(m_pMainApp.CreateApplicationLocalXml(), ref m_UpdateList);
            return ret;
        }

        public UPDATE_MESSAGE_NEW GetDetailListOfComponentForAddRemove()
        {
            UPDATE_MESSAGE_NEW ret = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
            // Both lists are passed by ref. After this call m_UpdateList holds what the add/remove
            // selection needs, and the Next handler checks the returned UPDATE_AVAILABLE to block
            // add/remove.
            ret = ObjUpdateManager.GetDetailsOfAddRemoveComponents(m_pMainApp.CreateApplicationLocalXml(), ref m_ComponentList, ref m_UpdateList);
            return ret; 
        }

        /// <summary>
        /// Runs the package diagnostics only when all of these hold: the release year string is
        /// "2015", this is not a major update, there is no uninstaller XML file, and IsOpSysWinXP
        /// returns true. Diagnostics can flip m_UpdateType to FIX_COMPONENTS, and that value then
        /// stops the download worker below.
        /// </summary>
        public UPDATE_MESSAGE_NEW StartDownloadThread()
        {
            if ((m_pMainApp as ApplicationBase).GetApplicationYearofRelease() == "2015")
                if (!(m_UpdateType == UPDATE_TYPE.MAJOR_UPDATE) && !(File.Exists(m_strUninstallerXMLFilePath)))
                {
                    if (IsOpSysWinXP())
                    {
                        // Next is disabled before the diagnostics run, and it stays disabled even
                        // when the command-line major update flag skips them.
                        this.drarinixButtonNext.Enabled = false;
                        if (!((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
                        {
                            Diagnostics();
                        }
                    }
                }           
            // When the diagnostics switched to FIX_COMPONENTS, the wizard stays open on the fix
            // tab and no worker is created.
            if (m_UpdateType != UPDATE_TYPE.FIX_COMPONENTS)
            {
                // The form is closed before the worker starts, so the download itself runs in the
                // DoWork handler on a BackgroundWorker thread-pool thread, not inside the wizard
                // dialog.
                this.Close();
                DownloadWorker = new BackgroundWorker();
                DownloadWorker.DoWork += new DoWorkEventHandler(DownloadWorker_DoWork);
                DownloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadWorker_RunWorkerCompleted);
                // Required for the DownloadWorker.CancelAsync call in the Finish handler;
                // BackgroundWorker throws InvalidOperationException on CancelAsync when
                // cancellation is not supported.
                DownloadWorker.WorkerSupportsCancellation = true;
                DownloadWorker.RunWorkerAsync();                 
            }          
            // Returns m_UpdateMessage, which CheckMsiExists sets to UPDATE_FIXCOMPONENTS when the
            // diagnostics found a problem; otherwise it is whatever value the field already held.
            return m_UpdateMessage;
        }

        public void SetUpdateAvailableContinueText( string updateAvailableContinueText )
        {
            if (updateAvailableContinueText == null)
                return;
            // A leading space is added before the text is shown.
            this.drarinixUpdateAvailableContinueLabel.Text = " " + updateAvailableContinueText;
        }

        /// <summary>
        /// When several entries carry a notify URL, the last one in m_UpdateList wins, and
        /// IsOfflineUpdate is taken from that same entry: offline when it has no download URL. The
        /// Next handler then does nothing on this tab.
        /// </summary>
        public void LoadMajorUpdateNotifyMsgTab()
        {
            string notifyMsgURL = "";
            foreach (SUpdateDetails sUpdate in m_UpdateList)
            {   
                if (sUpdate.m_MajorupdateNotifyURL != "")
                {
                    notifyMsgURL = sUpdate.m_MajorupdateNotifyURL;
                    if (string.IsNullOrEmpty(sUpdate.m_strDownloadURL))
                        IsOfflineUpdate = true;
                    else
                        IsOfflineUpdate = false;
                }
            }
            // With no URL found, the browser keeps its current page and IsOfflineUpdate keeps its
            // earlier value, but the notification tab is still selected.
            if (!string.IsNullOrEmpty(notifyMsgURL))
            {
                NewsWebBrowser.Url = new Uri(notifyMsgURL);
            }
            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG];
            
        }

        /// <summary>
        /// The steps run in this order: installed component names from the local XML, then the
        /// master list narrowed to those names, then a check of their packages. An empty result,
        /// for example after a failed master download, skips the package check.
        /// </summary>
        private void Diagnostics()
        {     
            ArrayList listCompnts = GetListOfInstalledCompnts();            
            ArrayList msiFilesInstalled = GetMSIFileNameOfInstalledCompnts(listCompnts);
            if (msiFilesInstalled.Count > 0)                              
            CheckMsiExists(msiFilesInstalled);                                    
        }

        /// <summary>
        /// The result holds only names for which CheckComponentInstallStatus returns true. A name
        /// that appears in two nodes is added twice.
        /// </summary>
        private ArrayList GetListOfInstalledCompnts()
        {
            ArrayList listComponentsList = new ArrayList();
            XmlDocument xmlDoc = (m_pMainApp as ApplicationBase).CreateApplicationLocalXml();
            XmlNodeList xmlComponentList = xmlDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");
            
            string managerName = "";

            // The component name is the first attribute of each DRARINIX_MGR node, whatever that
            // attribute is named. Reordering attributes in the XML changes which value is read.
            // Nodes without attributes or with an empty first value are skipped.
            for (int i = 0; i < xmlComponentList.Count; ++i)
            {
                XmlAttributeCollection AttribColl = xmlComponentList[i].Attributes;
                if (AttribColl != null)
                {
                    if (AttribColl.Count > 0)
                    {
                        managerName = AttribColl[0].Value;
                        if (managerName != "")
                        {
                            listComponentsList.Add(managerName);                            
                        }
                    }
                }
            }
            
            ArrayList ComponentsInstalled = new ArrayList();

            // This second pass filters the names from the XML down to those reported installed on
            // this machine.
            foreach (string strComponentName in listComponentsList)
            {
                if (EnSuiteUIUtility.GeneralUtility.CheckComponentInstallStatus(strComponentName))
                {
                    ComponentsInstalled.Add(strComponentName);                    
                }  
            }

            return ComponentsInstalled;
        }

        /// <summary>
        /// Downloads the master component list and keeps one SUpdateDetails entry per installed
        /// component. Components whose download URL ends in .zip are kept with only a name and URL.
        /// Any other component is kept only when the local XML gives it a non-empty product ID,
        /// which CheckMsiExists needs to query Windows Installer.
        /// </summary>
        private ArrayList GetMSIFileNameOfInstalledCompnts(ArrayList ComponentsInstalled)
        {
            ArrayList msiList = new ArrayList();          
            XmlDocument masterFile = new XmlDocument();
            // With XmlResolver set to null, XmlDocument.Load resolves no external DTDs or entities
            // referenced by the downloaded file.
            masterFile.XmlResolver = null;
            string masterFileURL = (m_pMainApp as ApplicationBase).GetApplicationMasterXmlUrlPath();
            // The master file goes to StartupPath\Update\master.xml. An old copy is deleted first
            // so a failed download cannot leave a stale file to be loaded, and the file is deleted
            // again once it has been read.
            string masterFilename = Path.Combine(Application.StartupPath + "\\Update", "master.xml");
            
           //check if this file is already exist delete it.
            DeleteFile(masterFilename);

            // Download master file
            DownloaderHTTP DWLoad = new DownloaderHTTP(masterFilename, masterFileURL);
            // Any result other than UPDATE_DOWNLOAD_OVER is treated as failure, and the empty list
            // is returned before the file is loaded.
            if ( DWLoad.StartDownload() != UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER )
            {
                return msiList;
            }

            masterFile.Load(masterFilename);
            XmlNodeList xmlComponentList = masterFile.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            string managerName = "";

            for (int i = 0; i < xmlComponentList.Count; i++)
            {
                XmlAttributeCollection AttribColl = xmlComponentList[i].Attributes;
                if (AttribColl != null)
                {
                    if (AttribColl.Count > 0)
                    {
                        managerName = AttribColl[0].Value;
                    }
                }
                if (managerName != "")
                {
                    if (ComponentsInstalled.Contains(managerName))
                    {
                        string downloadURL = xmlComponentList[i].SelectSingleNode("MGR_DownloadURL").InnerText;
                        SUpdateDetails sComponentDetails;
                        sComponentDetails = new SUpdateDetails();
                        sComponentDetails.m_ComponentName = managerName;
                        sComponentDetails.m_strDownloadURL = downloadURL;
                        //Check the file extn is .zip
                        string fileExtension = Path.GetExtension(downloadURL);
                        // The extension test ignores case, so a URL ending in "comp.ZIP" counts as
                        // a zip and is listed without a product ID lookup.
                        if (string.Compare(fileExtension, ".zip", true) == 0)
                        {   
                            msiList.Add(sComponentDetails);
                        }
                        else
                        {
                            // Each call rebuilds the local application XML, so the XML is built
                            // once per non-zip installed component.
                            string productID = GetProductIDByCompName(sComponentDetails.m_ComponentName);
                            sComponentDetails.m_ProductID = productID;
                            if (sComponentDetails.m_ProductID != "")
                                msiList.Add(sComponentDetails);
                        }
                    }
                }
                // Resetting the name here means a following node with no attributes yields "" and
                // is skipped instead of reusing the previous node's name.
                managerName = "";
            }

            DeleteFile(masterFilename);
            return msiList;
        }

        /// <summary>
        /// Looks for each component's package in StartupPath\InstallerTemp under the file name
        /// taken from its download URL. A component is flagged when the file is missing, when an
        /// MSI cannot be opened, or when its product ID cannot be opened as an installed product. A
        /// zip that is present counts as fine.
        /// </summary>
        private void CheckMsiExists(ArrayList MsifilePath)
        {
            string strTempDir = Application.StartupPath + "\\InstallerTemp\\";
            IntPtr hInstall = new IntPtr();

            ArrayList list = new ArrayList();

            for (int i = 0; i < MsifilePath.Count; ++i)
            {               
                    // Only the last segment of the download URL is used, so two components whose
                    // URLs end in the same file name map to the same local file.
                    string strPackageFileName = strTempDir + Path.GetFileName(((SUpdateDetails)MsifilePath[i]).m_strDownloadURL);

                    if (File.Exists(strPackageFileName))
                    {
                        string fileExtension = Path.GetExtension(strPackageFileName);
                        if (string.Compare(fileExtension, ".zip", true) != 0)
                        {
                            try
                            {
                                int ui_level = 2; // INSTALLUILEVEL_NONE
                                int errorSuccess = 0;

                                // The UI level is set to none before the package is opened, so
                                // Windows Installer shows no dialogs of its own during these
                                // checks.
                                MsiSetInternalUI(ui_level, System.IntPtr.Zero);

                                int nResult =
                                    MsiOpenPackage(strPackageFileName, out hInstall);

                                // Windows Installer calls return 0 (ERROR_SUCCESS) on success. The
                                // package handle is closed before the same hInstall variable is
                                // reused for the product query.
                                if (nResult == errorSuccess)
                                {
                                    MsiCloseHandle(hInstall);
                                    int nRetInstalled =
                                    MsiOpenProduct(((SUpdateDetails)MsifilePath[i]).m_ProductID, out hInstall);

                                    // Any non-zero result from MsiOpenProduct flags the component.
                                    if (nRetInstalled != errorSuccess)
                                    {
                                        list.Add(MsifilePath[i]);
                                    }
                                    MsiCloseHandle(hInstall);
                                }
                                else
                                {
                                    // A package file that exists but cannot be opened is also
                                    // flagged.
                                    list.Add(MsifilePath[i]);
                                    MsiCloseHandle(hInstall);
                                }
                            }
                            catch (Exception)
                            {
                                // An exception only closes the handle; the component is not
                                // flagged.
                                MsiCloseHandle(hInstall);
                            }
                        }
                    }
                    else
                    {
                        list.Add(MsifilePath[i]);
                    }
            }

            if (list.Count > 0)
            {
                // The whole input list, not just the flagged entries, becomes m_UpdateList, so
                // every installed MSI component is passed on to the fix step. The flagged list is
                // used only for its count.
                m_UpdateList = MsifilePath;
                drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS_WIN7];
                m_UpdateType = UPDATE_TYPE.FIX_COMPONENTS;
                m_UpdateMessage = UPDATE_MESSAGE_NEW.UPDATE_FIXCOMPONENTS;
            }
        }

        /// <summary>
        /// This only records the starting tab in m_InitialTabIndex; this call selects no tab and
        /// shows nothing.
        /// </summary>
        public void LoadFixComponentsDialog()
        {                 
                m_InitialTabIndex = UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS;                                   
        }

        /// <summary>
        /// Returns the MGR_PID text of the first node whose first attribute equals the name. It
        /// returns "" when that node has no MGR_PID or an empty one, and also when no node matches.
        /// </summary>
        private string GetProductIDByCompName(string ComponentName)
        {
            XmlDocument xmlDoc = (m_pMainApp as ApplicationBase).CreateApplicationLocalXml();
            XmlNodeList xmlComponentList = xmlDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");         
            string managerName = "";

            for (int i = 0; i < xmlComponentList.Count; ++i)
            {
                XmlAttributeCollection AttribColl = xmlComponentList[i].Attributes;
                if (AttribColl != null)
                {
                    if (AttribColl.Count > 0)
                    {
                        managerName = AttribColl[0].Value;
                        // Matching is an exact, case-sensitive string comparison, and the first
                        // match returns even when its product ID is empty.
                        if (managerName == ComponentName)
                        {
                            XmlNode productIDNode = xmlComponentList[i].SelectSingleNode("MGR_PID");
                            if ((productIDNode != null) && (!productIDNode.InnerText.Equals("")))
                            {
                                return productIDNode.InnerText;
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                }
            }
            return "";
        }

        private void DeleteFile(string Filename)
        {
            if (File.Exists(Filename))
                File.Delete(Filename);
        }

        /// <summary>
        /// Builds the update document from the wizard's shared fields. When the application returns
        /// a document, it adds it, activates it and shows it as a Form, so any document created for
        /// the UPDATE type must be a Form or the cast throws.
        /// </summary>
        private void CreateUpdateDocument()
        {  
            // Finish is disabled first so it cannot be pressed again while the document is being
            // created.
            drarinixButtonFinish.Enabled = false;

            //To ensure that update wizard resets before show always.
            this.Close();
            
            short updateDocType = EnSuiteUIUtility.DOCUMENTTYPE.UPDATE;
            
            IDocument newUpdateDocument = null;

            // The five parameters are positional: update type, download list, update list, the
            // add/remove flag, and the application. The update document reads them in this order,
            // and the resume path in drarinixButtonPrev_Click builds the same array.
            object[] docCreateParams = new object[5];

            docCreateParams[0] = m_UpdateType;
            docCreateParams[1] = DownloadList;
            docCreateParams[2] = m_UpdateList;
            docCreateParams[3] = m_iIsAddRemove;
            docCreateParams[4] = (ApplicationBase)m_pMainApp;

            // A null result skips adding, showing and menu changes, but the custom component
            // arguments below are still cleared.
            newUpdateDocument = m_pMainApp.CreateDocument(updateDocType, docCreateParams);

            if (newUpdateDocument != null)
            {
                m_pMainApp.AddDocument(newUpdateDocument);
                m_pMainApp.SetActiveDocument(newUpdateDocument);

                Form updateForm = (Form)newUpdateDocument;
                updateForm.Show();

                // fnAppMenuEnable is optional; when it is set, both wizard menu entries are
                // disabled by their text labels.
                if (fnAppMenuEnable != null)
                {
                    fnAppMenuEnable("Update Software", false);
                    fnAppMenuEnable("Add/Remove Components", false);
                }               
            }
            // Custom component arguments are kept when the application was started from the
            // command line for a major update, and cleared otherwise.
            if (!((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
            {
                ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
            }
        }

        /// <summary>
        /// Joins the disclaimer text of every entry in m_UpdateList that names a disclaimer
        /// resource, and shows the result in the disclaimer box as a side effect. Example: one
        /// entry with resource text "X" and one with no disclaimer file gives "X" and returns true.
        /// </summary>
        private bool IsDisclaimerRequired()
        {
            bool ret = false;
            string disclaimerText = null;

            for (int i = 0; i < m_UpdateList.Count; ++i)
            {
                SUpdateDetails infoStruct = (SUpdateDetails)m_UpdateList[i];
                if (infoStruct.m_DisclaimerFile.Length > 0)
                {
                    StreamReader fileStream = LoadDisclaimerTextFile(infoStruct.m_DisclaimerFile);
                    if (fileStream != null)
                    {
                        // Adding a string to a null string in C# treats null as empty, so the
                        // first disclaimer needs no special start value.
                        disclaimerText += fileStream.ReadToEnd();
                    }
                }
            }

            // Still null when no entry had a disclaimer or every resource failed to load, in which
            // case the text box is left untouched.
            if (disclaimerText != null && disclaimerText.Length > 0)
            {
                ret = true;
                drarinixDisclaimerRichTextBox.Text = disclaimerText;
            }

            return ret;
        }

        /// <summary>
        /// Reads the disclaimer from the application assembly's embedded resources. When the
        /// resource is not found, GetManifestResourceStream returns null, the StreamReader
        /// constructor throws, and the catch turns that into a null result.
        /// </summary>
        private StreamReader LoadDisclaimerTextFile(string FileName)
        {
            StreamReader tsr = null;
            Assembly appAssembly = (m_pMainApp as ApplicationBase).pAssembly;
            string textFileName = "";

            try
            {
                textFileName = EnSuiteUIUtility.GeneralUtility.GetManifestResourceName(appAssembly, FileName);
                tsr = new StreamReader(appAssembly.GetManifestResourceStream(textFileName));
                return tsr;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Only the resume tab reacts to Prev. On every other tab the button does nothing.
        /// </summary>
        private void drarinixButtonPrev_Click(object sender, EventArgs e)
        {
            UPDATE_TABINDEX currentTab = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;           
                switch (currentTab)
                {
                    // Prev on the resume tab continues the pending update. It closes the wizard
                    // and builds an update document from the same five positional parameters as
                    // CreateUpdateDocument.
                    case UPDATE_TABINDEX.UPDATE_RESUME:
                        {   
                            this.Close();
                            this.DialogResult = DialogResult.OK;
                            
                            short updateDocType = EnSuiteUIUtility.DOCUMENTTYPE.UPDATE;
                            object[] docCreateParams = new object[5];

                            docCreateParams[0] = m_UpdateType;
                            docCreateParams[1] = DownloadList;
                            docCreateParams[2] = m_UpdateList;
                            docCreateParams[3] = m_iIsAddRemove;
                            docCreateParams[4] = (ApplicationBase)m_pMainApp;

                            IDocument resumeUpdateDoc = null;
                            resumeUpdateDoc = m_pMainApp.CreateDocument(updateDocType, docCreateParams);
                            if (resumeUpdateDoc != null)
                            {
                                // Unlike CreateUpdateDocument, the resumed document is added but
                                // not made active or shown here, and custom component arguments
                                // are not cleared.
                                m_pMainApp.AddDocument(resumeUpdateDoc);

                                if (fnAppMenuEnable != null)
                                {
                                    fnAppMenuEnable("Update Software", false);
                                    fnAppMenuEnable("Add/Remove Components", false);
                                }   
                            }
                            return;
                        }
                    default:
                        break;
                }           
        }

        /// <summary>
        /// Each case reads the tab that is currently shown and either moves to the next tab, starts
        /// the download, shows a blocking message on the single-message tab, or closes the wizard.
        /// </summary>
        private void drarinixButtonNext_Click(object sender, EventArgs e)
        {
            UPDATE_TABINDEX currentTab = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch(currentTab)
            {
                case UPDATE_TABINDEX.UPDATE_MANUAL:
                case UPDATE_TABINDEX.UPDATE_AUTO:
                    // The manual and auto start tabs both lead to the server connection tab.
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_CONNECTION];                   
                    break;
                case UPDATE_TABINDEX.UPDATE_RESUME:
                    // Next on the resume tab discards the pending update and starts a new manual
                    // check. The saved job is cancelled by its Guid, and the installer XML is
                    // deleted so the resume state is gone.
                    m_UpdateType = UPDATE_TYPE.MANUAL_UPDATE;
                    Guid jobGuidToCancel = GetJobGuidFromInstallerXmlFile();
                    // Guid.Empty means no usable job id was stored, so nothing is cancelled, but
                    // the installer XML is still deleted below.
                    if (jobGuidToCancel != Guid.Empty)
                    {
                        DRARINIX.EnSuiteUIUtility.DRARINIXUpdate.CancelJobUsingGuid(jobGuidToCancel);
                    }
                    if (File.Exists(m_strInstallerXMLFilePath))
                    {
                        File.Delete(m_strInstallerXMLFilePath);
                    }
                    drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_CONNECTION];                   
                    break;
                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                    StartDownloadThread();
                    break;
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                    // With nothing to update and no uninstaller XML, Next does nothing and the
                    // wizard stays on this tab.
                    if ((m_UpdateList.Count > 0) || (File.Exists(m_strUninstallerXMLFilePath)))
                    {
                        StartDownloadThread();
                        return;
                    }                              
                    break;

                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                case UPDATE_TABINDEX.UPDATE_DISCLAIMER:
                    string strTemp = "";
                    UPDATE_MESSAGE_NEW findwhetheNewComponentsAvailable = UPDATE_MESSAGE_NEW.UPDATE_IDLE;
                    // Coming back from the disclaimer tab skips the list rebuild and the checks,
                    // so accepting the disclaimer goes straight to the admin check and the
                    // download.
                    if (currentTab != UPDATE_TABINDEX.UPDATE_DISCLAIMER)
                    {
                        GetModifiedAddRemoveComponentList();

                        findwhetheNewComponentsAvailable = GetDetailListOfComponentForAddRemove();

                        // Add/remove is blocked while updates for installed components are
                        // pending. The message goes to the single-message tab and custom component
                        // arguments are cleared.
                        if (findwhetheNewComponentsAvailable == UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE)
                        {
                            m_bIsShowNext = false;
                            strTemp = "Updates are avaliable for the installed components. Update before proceding to Add/Remove components. To update click Configure->Update Software.";
                            SetUpdateLatestText(strTemp);
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE];
                            ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                            return;
                        }
                        // When any selected component carries a disclaimer, the user must pass the
                        // disclaimer tab first; Next there re-enters this case with the checks
                        // skipped.
                        if (IsDisclaimerRequired())
                        {
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_DISCLAIMER];
                            return;
                        }
                    }
                   
                    // With nothing to download and nothing to uninstall, the wizard simply closes.
                    if ((m_UpdateList.Count <= 0) && (!File.Exists(m_strUninstallerXMLFilePath)))
                    {
                        this.Close();
                        return;
                    }                                                
                                                                            
                    // Only administrators start the download. Non-admin users get a message, the
                    // major update files are cleared and the custom arguments are reset.
                    if (IsUserAdmin())
                    {   
                        if ((m_UpdateList.Count > 0) || (File.Exists(m_strUninstallerXMLFilePath)))
                        {
                            StartDownloadThread();
                            return;
                        }                       
                        return;
                    }
                    else
                    {
                        // The wording depends on IsOpSysWinXP: when it returns false the message
                        // explains Run as administrator with the product name and year, otherwise
                        // it says to contact the system administrator.
                        if (!IsOpSysWinXP())
                        {
                            ClearFilesForMajorUpdateFails();
                            m_bIsShowNext = false;

                            strTemp = "This operation requires ADMINISTRATOR rights. Please login as administrator user and right click '"
                                +((ApplicationBase)m_pMainApp).GetApplicationName()+" "+((ApplicationBase)m_pMainApp).GetApplicationYearofRelease()+"' icon on your desktop and select 'Run as administrator'";
                            SetUpdateLatestText(strTemp);
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE];
                            ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                            return;                            
                        }
                        else
                        {
                            ClearFilesForMajorUpdateFails();
                            m_bIsShowNext = false;
                            strTemp = "This operation requires administrator privileges. Please contact your system administrator.";
                            SetUpdateLatestText(strTemp);
                            drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE];
                            ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                            return;                            
                        }
                    }

                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                    // IsOfflineUpdate is set by LoadMajorUpdateNotifyMsgTab; when it is true, Next
                    // on this tab does nothing.
                    if (IsOfflineUpdate)
                    {
                        return;
                    }
                    // The type is set before StartDownloadThread, so the 2015 package diagnostics,
                    // which require a non-major update, are skipped.
                    m_UpdateType = UPDATE_TYPE.MAJOR_UPDATE;
                    if (IsUserAdmin())
                    {
                        StartDownloadThread();
                        return;
                    }
                    // Unlike the add/remove branch, this non-admin path neither clears the major
                    // update files nor the custom component arguments.
                    if (!IsOpSysWinXP())
                    {
                        m_bIsShowNext = false;
                        strTemp = "This operation requires ADMINISTRATOR rights. Please login as administrator user and right click '"
                            + ((ApplicationBase)m_pMainApp).GetApplicationName() + " " + ((ApplicationBase)m_pMainApp).GetApplicationYearofRelease() + "' icon on your desktop and select 'Run as administrator'";
                        SetUpdateLatestText(strTemp);
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE];
                        return;
                    }
                    else
                    {
                        m_bIsShowNext = false;
                        strTemp = "This update requires administrator privileges. Please login as administrator to update the software.";
                        SetUpdateLatestText(strTemp);
                        drarinixTabControl1.SelectedTab = drarinixTabControl1.Tabs[(int)UPDATE_TABINDEX.UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE];
                        return;
                    }
                        
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                
                        // The fix step downloads nothing new: DownloadList is emptied, the
                        // add/remove flag is 0, and the update document gets m_UpdateList as set
                        // by CheckMsiExists.
                        m_UpdateType = UPDATE_TYPE.FIX_COMPONENTS;
                        DownloadList = new ArrayList();
                        m_iIsAddRemove = 0;
                        this.Close();
                        CreateUpdateDocument();
                        break;
               
                default:
                    break;
            }
        }
       
        /// <summary>
        /// Finish works as the wizard's cancel/close button, and what it cancels depends on the tab
        /// that is shown.
        /// </summary>
        private void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            UPDATE_TABINDEX currentTab = (UPDATE_TABINDEX)drarinixTabControl1.SelectedTab.Index;
            switch (currentTab)
            {
                case UPDATE_TABINDEX.UPDATE_CONNECTION:
                    // Both the background check worker and the manager's update are cancelled so
                    // no check keeps running after the wizard closes.
                    UpdateCheckWorker.CancelAsync();
                    ObjUpdateManager.CancelUpdate();
                    this.Close();
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case UPDATE_TABINDEX.UPDATE_IMAGE_DOWNLOAD:
                    // This relies on WorkerSupportsCancellation having been set when
                    // StartDownloadThread created the worker.
                    this.DownloadWorker.CancelAsync();
                    this.Close();
                    this.DialogResult = DialogResult.Cancel;
                    break;

                case UPDATE_TABINDEX.UPDATE_MANUAL:
                case UPDATE_TABINDEX.UPDATE_AUTO:
                case UPDATE_TABINDEX.UPDATE_RESUME:
                case UPDATE_TABINDEX.UPDATE_AVAILABLE:
                case UPDATE_TABINDEX.UPDATE_LATEST_OR_FORCE_UPDATE:
                case UPDATE_TABINDEX.UPDATE_PREREQUISITE:
                case UPDATE_TABINDEX.UPDATE_SESSON_ERROR:
                case UPDATE_TABINDEX.UPDATE_MAJOR_NOTIFICATION_MSG:
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS_WIN7:
                    // Tabs that only show information close with OK and cancel nothing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;

                case UPDATE_TABINDEX.UPDATE_ADD_REMOVE_COMP_LIST:
                case UPDATE_TABINDEX.UPDATE_ADD_CUSTOMCOMPONENT:
                case UPDATE_TABINDEX.UPDATE_DISCLAIMER:
                    // Leaving add/remove cancels the manager's work, clears major update files and
                    // resets custom component arguments, so a later run starts clean.
                    ObjUpdateManager.CancelUpdate();
                    ClearFilesForMajorUpdateFails();
                    ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                    this.Close();
                    this.DialogResult = DialogResult.Cancel;
                    break;
                // These tabs close without setting DialogResult.
                case UPDATE_TABINDEX.UPDATE_FIX_COMPONENTS:
                 case UPDATE_TABINDEX.UPDATE_ADMIN_RIGHTS_REQUIRED:
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Relabels seven controls through ChangeLabelText when the product name is neither null
        /// nor "EnSuite".
        /// </summary>
        private void ChangeApplicationName()
        {
            //Change Ensuite to appropreite product name...
            if (productName == null)
            {
                return;
            }
            if (productName == "EnSuite")
            {
                return;
            }
            ChangeLabelText(drarinixUpdateRequestLabel);
            ChangeLabelText(drarinixAutoUpdateLabel);
            ChangeLabelText(drarinixUpdateAvailableLabel);
            ChangeLabelText(drarinixUpdateLatestlinkLabel);
            ChangeLabelText(drarinixLinkLabel4);
            ChangeLabelText(drarinixLinkLabel10);
            ChangeLabelText(drarinixNonAdminLbl);
        }
    }
}
