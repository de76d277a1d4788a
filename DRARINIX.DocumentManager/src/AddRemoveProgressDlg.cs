/*
 * Runs queued component removals and installations for the application inside a small progress
 * window that stays on top. It reads two XML lists, processing the uninstaller list first and then
 * the installer list, and hands each pending .msi or .zip entry to MSIClassUpDateManager together
 * with the shared progress bar. After each successful package, that entry's status in its XML list
 * is rewritten to "Success", so reading the list again skips it. A failed package shows a warning,
 * deletes both XML lists and stops the run; otherwise both lists are deleted at the end. The
 * public constructor must run before StartInstallation so the paths and labels are set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using SInstallDetails = DRARINIX.DocumentManager.UpdateManager.SInstallDetails;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Component Installer Dialog Box.
	/// </summary>
    internal sealed class AddRemoveProgressDlg : Form
    {
        #region members
        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private DRARINIX.DRARINIXControls.DRARINIXProgressBar drarinixProgressBar;
        private Label drarinixLabel1;
        private Label drarinixLabel2;
        private Label drarinixLabel3;
        /// <summary>
        /// Path of the XML list of components to install; deleted when the run ends or when a
        /// package fails.
        /// </summary>
        private string m_strInstallerFilePath = "";
        private string m_strAppName = "";
        /// <summary>
        /// Path of the XML list of components to remove; processed before the install list and
        /// deleted along with it.
        /// </summary>
        private string m_strUninstallerXML = "";
        private IntPtr m_ParentWinHandle;

        /// <summary>
        /// Host application; ThreadInstallProduct and ShowWarningMesssage cast it to
        /// ApplicationBase, so at runtime it must be one or those casts throw InvalidCastException.
        /// </summary>
        private DRARINIX.EnSuiteUIUtility.IAppInterface m_pMainApp;
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the controls and hooks the progress bar's ValueChanged event; it is reached only
        /// through the public constructor's this() call, so every instance has this wiring before
        /// its fields are assigned.
        /// </summary>
        private AddRemoveProgressDlg()
        {
            InitializeComponent();
            this.drarinixProgressBar.ValueChanged += new EventHandler(drarinixProgressBar_ValueChanged);
        }

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public AddRemoveProgressDlg(string AppName, string sAddInstallerXMLFilePath, string sUninstallerXMLFilePath, DRARINIX.EnSuiteUIUtility.IAppInterface MainApp) : this()
        {

            m_strInstallerFilePath = sAddInstallerXMLFilePath;
            m_strUninstallerXML = sUninstallerXMLFilePath;
            m_strAppName = AppName;
            m_pMainApp = MainApp;
            // Must come after m_strAppName is assigned, because it copies that name into the
            // labels.
            SetApplicationName();            
        }
        #endregion

        /// <summary>
        /// Starts the installation
        /// </summary>
        public void StartInstallation(System.Windows.Forms.Form parent)
        {
            // The whole removal and installation run executes here on the caller's thread, so this
            // call returns only after the lists are processed or a failure stops the run; Owner is
            // assigned only afterwards.
            this.ThreadInstallProduct();
            this.Owner =  parent;
        }

		public void UninstallComponents()
		{

		}

        /// <summary>
        /// Getting the downloaded xml file path and component name
        /// and saving it in an arraylist for installing the products.
        /// </summary>
        /// <param name="xmlFilePath"></param>
        /// <param name="fileArrayList"></param>
        /// <returns></returns>
        private bool ReadInstallerXMLFile(string xmlFilePath, out ArrayList fileArrayList)
        {
            // The list is created before any check, so callers always get a non-null list, which
            // is empty when the file is missing or nothing qualifies; a malformed file makes Load
            // throw to the caller.
            fileArrayList = new ArrayList();
            if (System.IO.File.Exists(xmlFilePath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(xmlFilePath);

                XmlElement xmlRootElement = xmldoc.DocumentElement;
                if (xmlRootElement != null)
                {
                    XmlNodeList xmlCompNodeList = xmldoc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
                    if (xmlCompNodeList != null)
                    {
                        for (int i = 0; i < xmlCompNodeList.Count; i++)
                        {
                            XmlNode xmlCompNode = xmlCompNodeList[i];
                            XmlNode xmlStatus = xmlCompNode.SelectSingleNode("DRARINIX_STATUS");
                            // Entries with no status element, or with status "Success", are
                            // skipped, so only pending components are returned; this lets a rerun
                            // resume after the last package that succeeded.
                            if (xmlStatus == null || xmlStatus.InnerText == "Success")
                            {
                                continue;
                            }

                            XmlNode xmlComponentName = xmlCompNode.SelectSingleNode("DRARINIX_COMPONENT_NAME");
                            if (xmlComponentName != null)
                            {
                                XmlNode xmlInstallationFilePath = xmlCompNode.SelectSingleNode("DRARINIX_PATH");
                                if (xmlInstallationFilePath != null)
                                {
                                    // An entry is kept only when its installer file exists on disk
                                    // and it has command-line and restart elements, even empty
                                    // ones; otherwise it is dropped silently.
                                    if (File.Exists(xmlInstallationFilePath.InnerText))
                                    {
                                        XmlNode xmlCommandLine = xmlCompNode.SelectSingleNode("DRARINIX_CommandLineOptions");
                                        if (xmlCommandLine != null)
                                        {
                                            XmlNode xmlRestart = xmlCompNode.SelectSingleNode("DRARINIX_Restart");
                                            if (xmlRestart != null)
                                            {
                                                SInstallDetails structInstallDetails = new SInstallDetails();
                                                structInstallDetails.ComponentName = xmlComponentName.InnerText;
                                                structInstallDetails.m_InstallationFilePath = xmlInstallationFilePath.InnerText;
                                                structInstallDetails.m_CommandLineOptions = xmlCommandLine.InnerText;
                                                // A blank or whitespace restart value becomes 0;
                                                // otherwise the text is parsed, e.g. "1" gives 1,
                                                // and non-numeric text makes Convert.ToUInt32 throw
                                                // FormatException.
                                                if (xmlRestart.InnerText.Trim() != "")
                                                {
                                                    structInstallDetails.m_RestartRequired = Convert.ToUInt32(xmlRestart.InnerText);
                                                }
                                                else
                                                {
                                                    structInstallDetails.m_RestartRequired = 0;
                                                }
                                                fileArrayList.Add(structInstallDetails);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // True only when at least one pending component was found; this gates each processing
            // loop in ThreadInstallProduct.
            if (fileArrayList.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the component whose DRARINIX_PATH text equals the given installer path and saves
        /// the file at once, stopping at the first match; returns false when the file or a matching
        /// path is missing.
        /// </summary>
        private bool ModifyInstallationStatusOfProdut(string strInstallationPackPath, string strXMLFilePath)
        {
            bool bSetStatus = false;
            if (File.Exists(strXMLFilePath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(strXMLFilePath);

                XmlElement xmlRootElement = xmldoc.DocumentElement;
                if (xmlRootElement != null)
                {
                    XmlNodeList xmlCompNodeList = xmldoc.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP/DRARINIX_PATH");
                    if (xmlCompNodeList != null)
                    {
                        for (int i = 0; i < xmlCompNodeList.Count; i++)
                        {
                            XmlNode xmlCompNodePath = xmlCompNodeList[i];
                            if (xmlCompNodePath != null && xmlCompNodePath.InnerText == strInstallationPackPath)
                            {
                                // The element directly after DRARINIX_PATH is treated as the
                                // status element, so the XML must put the status right after the
                                // path for the intended node to change.
                                XmlNode xmlStatusNode = xmlCompNodePath.NextSibling;
                                xmlStatusNode.InnerText = "Success";
                                xmldoc.Save(strXMLFilePath);
                                bSetStatus = true;
                                break;
                            }

                        }
                    }
                }
            }
            return bSetStatus;
        }

        #region Delete Installation file methods For Add Comp
        /// <summary>
        /// This method deletes unnecessary files. For Add Comp.
        /// </summary>
        private void DeleteHighlightImageFiles()
        {
            string strImgExt;
            string strUpdateDir;
            string[] strFilesInDir;
            // Looks in the Update folder under the startup directory; Directory.GetFiles throws
            // DirectoryNotFoundException if that folder does not exist.
            strUpdateDir = System.IO.Path.Combine(Application.StartupPath, "Update");
            strFilesInDir = Directory.GetFiles(strUpdateDir);
            foreach (string strFile in strFilesInDir)
            {
                // The extension is lower-cased first, so e.g. "Banner.JPG" matches ".jpg" and is
                // removed; a file that cannot be deleted is skipped without stopping the loop.
                strImgExt = Path.GetExtension(strFile).ToLower();
                if ((strImgExt == ".jpg") || (strImgExt == ".gif") || (strImgExt == ".png") || (strImgExt == ".tiff") || (strImgExt == ".jpeg"))
                {
                    try
                    {
                        File.Delete(strFile);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// After this runs, ReadInstallerXMLFile finds neither file and returns false for both
        /// lists.
        /// </summary>
        private void DeleteInstallerXMlFiles()
        {            
            if (File.Exists(m_strInstallerFilePath))
            {
                File.Delete(m_strInstallerFilePath);
            }

            if (File.Exists(m_strUninstallerXML))
            {
                File.Delete(m_strUninstallerXML);
            }
        }

        private void DeleteComponentTextFile(string sFileName)
        {
            string sTempDir = "";
            // Spaces are stripped from the component name to form the file name, e.g. "Image
            // Tools" becomes installertemp\ImageTools under the startup directory; no extension is
            // added.
            sFileName = sFileName.Replace(" ", "");
            sTempDir = Path.Combine(Application.StartupPath + "\\installertemp", sFileName);
            if (File.Exists(sTempDir))
            {
                File.Delete(sTempDir);
            }
        }

        #endregion

        /// <summary>
        /// Gets the installation details and calls the method
        /// for installing the products according to their file.
        /// </summary>
        private int ThreadInstallProduct()
        {
            // Waits one second before any work starts, then clears leftover image files from the
            // Update folder.
            Thread.Sleep(1000);
            DeleteHighlightImageFiles();
            ArrayList fileArrayList;
            // Declared outside the loops so that after installing it still holds the last entry
            // read, whose name the completion message shows.
            SInstallDetails structInstallDetails = new SInstallDetails();

            //Unistall Components
            if (ReadInstallerXMLFile(m_strUninstallerXML, out fileArrayList))
            {
                int i = 0;
                // j is the total number of entries and i the current index; both go to
                // MSIClassUpDateManager together with the shared progress bar.
                int j = fileArrayList.Count;
                for (i = 0; i < fileArrayList.Count; i++)
                {
                    // In the removal loop the one-second pause comes only between packages, not
                    // before the first one.
                    if (i > 0)
                    {
                        Thread.Sleep(1000);
                    }
                    structInstallDetails = (SInstallDetails)fileArrayList[i];
                    string fileExt = Path.GetExtension(structInstallDetails.m_InstallationFilePath);
                    // Only .msi and .zip entries are processed, compared case-insensitively; an
                    // entry with any other extension is skipped and its status is left unchanged.
                    if (fileExt.ToLower() == ".msi" || fileExt.ToLower() == ".zip")
                    {
                        // Passing false here, and true in the install loop, is what tells
                        // InstallProduct whether the package is being removed or installed.
                        int retStatus = InstallMSIPacks(structInstallDetails, i, j, m_strUninstallerXML, false);
                        if (retStatus == (int)SW_MESSAGE.SW_NO_ERROR)
                        {
                            // After a successful removal, the component's text file in
                            // installertemp is deleted.
                            DeleteComponentTextFile(structInstallDetails.ComponentName);
                        }
                        else if (retStatus == (int)SW_MESSAGE.SW_COMPONENT_INSTALLATION_FAILURE)
                        {
                            // A failed removal deletes both lists and ends the run before any
                            // installation starts; SW_NO_ERROR is returned on this path as well.
                            DeleteInstallerXMlFiles();
                            return (int)SW_MESSAGE.SW_NO_ERROR;
                        }
                    }
                }
            }

            //Install Components
            fileArrayList = null;
            if (ReadInstallerXMLFile(m_strInstallerFilePath, out fileArrayList))
            {
                int i = 0;
                int j = fileArrayList.Count;
                for (i = 0; i < fileArrayList.Count; i++)
                {
                    // Unlike the removal loop, every installation, including the first, is
                    // preceded by a one-second pause.
                    Thread.Sleep(1000);
                    structInstallDetails = (SInstallDetails)fileArrayList[i];
                    string fileExt = Path.GetExtension(structInstallDetails.m_InstallationFilePath);
                    if (fileExt.ToLower() == ".msi" || fileExt.ToLower() == ".zip")
                    {
                        // A failed installation deletes both lists and ends the run, and later
                        // packages in the list are not attempted.
                        int retStatus = InstallMSIPacks(structInstallDetails, i, j, m_strInstallerFilePath, true);
                        if (retStatus == (int)SW_MESSAGE.SW_COMPONENT_INSTALLATION_FAILURE)
                        {
                            DeleteInstallerXMlFiles();
                            return (int)SW_MESSAGE.SW_NO_ERROR;
                        }
                    }
				}
                // Only when the application was started from the component-install command line:
                // reports the list's last entry as installed, then asks the host to exit.
                if (fileArrayList.Count > 0 && ((ApplicationBase)(object)m_pMainApp).bIsAppFromCompInstallCmdLine)
                {
                    DRARINIX.DRARINIXControls.GeneralUI.ActivateInfoMsgWnd(this, "Add/Remove Components", "Add Component", "'" + structInstallDetails.ComponentName + "' installed successfully. Click 'OK' to close " + m_strAppName + ".");
                    ((ApplicationBase)(object)m_pMainApp).ExitApplication();
                }
			}

            // On the normal path both lists are deleted, whether or not either list contained
            // entries.
            if (File.Exists(m_strInstallerFilePath))
            {
                File.Delete(m_strInstallerFilePath);
            }
            if (File.Exists(m_strUninstallerXML))
            {
                File.Delete(m_strUninstallerXML);
            }
            
            return (int)SW_MESSAGE.SW_NO_ERROR;
        }

		private void ShowWarningMesssage()
		{
			// The message box is owned by this dialog and uses the application name as its
			// caption; it is shown both for a false result and for an exception during a package.
			MessageBox.Show(this, m_strAppName + " will exit now due to fatal error in Add/Remove Components. To continue working with the product, restart " +  m_strAppName + ".\n\r\n\rIf the problem persists, please contact technical support at" + ((ApplicationBase)(object)m_pMainApp).GetCompanySupportEmail() + "\n\r", m_strAppName); 
		}

        #region install MSI Packs
        /// <summary>This function activates the msi installation process.</summary>
        /// <remarks>This function has the logic that decides which type of file is
        /// loaded and which category of software installer is used to handles the
        /// installation of the file.</remarks>
        /// <param name="InstallDetails">Contains the path of the file with installation logic.</param>
        /// <param name="xmlfilePath">.</param>
        /// <returns></returns>
		private int InstallMSIPacks(SInstallDetails InstallDetails, int i, int nTotalInstallationFiles, string xmlfilePath, bool isAddRemove)
		{
			// The manager receives the progress bar by reference, along with the entry, its index
			// and the total count.
			MSIClassUpDateManager pObject = new MSIClassUpDateManager(ref drarinixProgressBar, InstallDetails, i, nTotalInstallationFiles);
			
            try
			{
                bool bSetStatus = pObject.InstallProduct(isAddRemove);
				if (bSetStatus == true)
				{
					//Modify the xml file by changing the Install Status to "Success" for the current component
					ModifyInstallationStatusOfProdut(InstallDetails.m_InstallationFilePath, xmlfilePath);
				}
				else
				{
					ShowWarningMesssage();
					return (int)SW_MESSAGE.SW_COMPONENT_INSTALLATION_FAILURE;
                }
			}
			catch(Exception ex)
			{
				// The installer path, exception type and message are appended to InstallError.log
				// in the startup directory; after that come the same warning and failure code as
				// for a false result.
				FileStream errorFileStream = new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
				StreamWriter errorFileReadFileStreamWriter = new StreamWriter(errorFileStream);
				if(errorFileReadFileStreamWriter != null)
				{
					errorFileReadFileStreamWriter.Write("\n\rException occured in InstallProduct of " + InstallDetails.m_InstallationFilePath + "\n\r");
					errorFileReadFileStreamWriter.Write("\n\r" + ex.GetType().ToString() + "\n\r");
					errorFileReadFileStreamWriter.Write("\n\r" + ex.Message + "\n\r");
					errorFileReadFileStreamWriter.Close();
				}
				ShowWarningMesssage();
				return (int)SW_MESSAGE.SW_COMPONENT_INSTALLATION_FAILURE;
			}
			return (int)SW_MESSAGE.SW_NO_ERROR;
        }
        #endregion

        private void pObject_ProgressEventUpdateManager(int ProgressValue)
        {
        }

        /// <summary>
        /// Shows the application name on the labels.
        /// </summary>
        private void SetApplicationName()
        {
            // Puts the name in the large header label and builds the status line beneath it; when
            // the name is null, both labels are left as they are.
            if (m_strAppName != null)
            {
                drarinixLabel1.Text = m_strAppName;
				drarinixLabel2.Text = "Installing " + m_strAppName + " components. Please wait ...";
            }
        }

        #region Background Work
        /// <summary>
        /// The thread calls this method from background for the installation. 
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Stores as the worker's result the same status code that the synchronous path
            // returns.
            e.Result = ThreadInstallProduct();
        }
        /// <summary>
        /// The method gets  called when the Progress is Changed
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// This method gets called after the thread is completed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion
        private delegate void ProgressValueChangeDelegate(int progressValue);
        /// <summary>
        /// Can be called from any thread: off the UI thread it calls itself again through Invoke,
        /// which blocks until the UI thread has set the value.
        /// </summary>
        private void ChangeProgressBarValue(int progressValue)
        {
            if (this.drarinixProgressBar.InvokeRequired)
            {
                ProgressValueChangeDelegate objMethod = new ProgressValueChangeDelegate(ChangeProgressBarValue);
                this.Invoke(objMethod, new object[] { progressValue });
            }
            else
            {
                this.drarinixProgressBar.Value = progressValue;
            }
        }

        private void drarinixProgressBar_ValueChanged(object sender, EventArgs e)
        {
            // Refresh repaints the whole form immediately instead of waiting for the message loop,
            // which matters while the UI thread is busy running the installation synchronously.
            this.Refresh();
        }
        /// <summary>
        /// Disposes the designer components only for an explicit dispose, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer code to setup the component 
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.drarinixLabel1 = new System.Windows.Forms.Label();
            this.drarinixLabel2 = new System.Windows.Forms.Label();
            this.drarinixLabel3 = new System.Windows.Forms.Label();
            this.drarinixProgressBar = new DRARINIX.DRARINIXControls.DRARINIXProgressBar();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // drarinixLabel1
            // 
            this.drarinixLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.drarinixLabel1.Location = new System.Drawing.Point(8, 6);
            this.drarinixLabel1.Name = "drarinixLabel1";
            this.drarinixLabel1.Size = new System.Drawing.Size(383, 32);
            this.drarinixLabel1.TabIndex = 0;
            // 
            // drarinixLabel2
            // 
            this.drarinixLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel2.Location = new System.Drawing.Point(12, 45);
            this.drarinixLabel2.Name = "drarinixLabel2";
            this.drarinixLabel2.Size = new System.Drawing.Size(342, 17);
            this.drarinixLabel2.TabIndex = 0;
            // 
            // drarinixLabel3
            // 
            this.drarinixLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixLabel3.Location = new System.Drawing.Point(12, 69);
            this.drarinixLabel3.Name = "drarinixLabel3";
            this.drarinixLabel3.Size = new System.Drawing.Size(242, 17);
            this.drarinixLabel3.TabIndex = 0;
            this.drarinixLabel3.Text = "Installation progress:";
            // 
            // drarinixProgressBar
            // 
            this.drarinixProgressBar.Location = new System.Drawing.Point(12, 93);
            this.drarinixProgressBar.Name = "drarinixProgressBar";
            this.drarinixProgressBar.Size = new System.Drawing.Size(376, 20);
            this.drarinixProgressBar.TabIndex = 0;
            // 
            // AddRemoveProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 123);
            this.ControlBox = false;
            this.Controls.Add(this.drarinixProgressBar);
            this.Controls.Add(this.drarinixLabel3);
            this.Controls.Add(this.drarinixLabel2);
            this.Controls.Add(this.drarinixLabel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRemoveProgressDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Installer";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion


    }
}
