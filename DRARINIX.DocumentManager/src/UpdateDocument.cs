/*
 * Runs a component download or add/remove job through a DRARINIXUpdate object and shows its
 * progress, highlight images and final install choices in one MDI document. The constructors
 * choose the installer XML file, banner image and title from the add/remove switch and the update
 * type. OnLoad then creates the update component, subscribes to its four events and starts or
 * resumes the download for that type. The progress, completion and job events update the bar, the
 * message box and the two buttons, and the button captions hold the state that the click handlers
 * and the closing handler read. Two timers cycle highlight images every four seconds and finish
 * the uninstall set-up after two ticks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.DRARINIXControls;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    #region Update document definition
    /// <summary>
    /// Document hosted by the main application through IDocument. GetDocumentType reports UPDATE,
    /// which CheckForDocumentsOpened skips when it looks for other open documents. Most of the
    /// download state lives in the fields below, and the captions of the two buttons decide what
    /// their clicks and the closing handler do.
    /// </summary>
    public sealed class UpdateDocument : DRARINIX.EnSuiteUIUtility.DocumentBase, DRARINIX.EnSuiteUIUtility.IDocument
    {

        /// <summary>
        /// Components to download, passed to DownloadUpdates. OnLoad and the closing handler read
        /// its items as SUpdateDetails. Only the second constructor fills it, and only for AUTO,
        /// MANUAL, MAJOR and FIX_COMPONENTS. The resume paths replace it with an empty list.
        /// </summary>
        ArrayList m_UpdateList = null;              // list of DRARINIX.EnSuiteUIUtility.SFileDetails items
        /// <summary>
        /// Image list passed to DownloadUpdates together with m_UpdateList. DownloadLatestMsis
        /// replaces it with an empty list, so the fix path downloads no highlight images.
        /// </summary>
        ArrayList m_ImageDownloadList = null;       // list of enumeration type indicating what are the images (splash/resume.project) to be updated

        /// <summary>
        /// Created in OnLoad. The closing handler returns at once while this is still null.
        /// </summary>
        DRARINIX.EnSuiteUIUtility.DRARINIXUpdate UpdateComponent = null;
        /// <summary>
        /// Set only by UpdateComponent_JobRetreived. The Resume click and the closing handler use
        /// it to tell a running job from a download that never got a job.
        /// </summary>
        bool m_JobCreatedFlag = false;              // Flag to indicate whether download job has been created or not.
        /// <summary>
        /// Zero-based index of the file being downloaded, taken from progress events.
        /// HighlightsTimer_Tick also uses it as the key into m_HighlightsFilesList.
        /// </summary>
        int m_CurrentFileIndex = 0;                 // indicate the index of file i.e. being downloaded.
        /// <summary>
        /// False until the "Downloading"/"Resuming" line for the current file has been written. It
        /// is reset when a file completes, so each file gets one start line.
        /// </summary>
        bool m_DownloadStartFlag = false;           // Flag to indicate whether the file download has been started or not.
        int m_TotalNumberOfFiles = 0;               // indicates total number of files to be downloaded.
        /// <summary>
        /// Once true, the update-mode closing handler closes without asking the user anything.
        /// </summary>
        bool m_DownloadCompletedFlag = false;       // Flag to indicate whether the file download has been completed successfully or not.

        string m_ApplicationName = null;            // Holds the applcation name which is passed through document invocation during add/remove/update

        /// <summary>
        /// Add/remove mode uses the add-installer file and update mode uses the installer file. The
        /// RESUME path reads it, the Install now path writes it, and add/remove closing deletes it.
        /// </summary>
        string m_strInstallerXMLFilePath;           // holds the current installer file path
        /// <summary>
        /// When this file exists, OnLoad starts the uninstall timer and Proceed first checks for
        /// open documents. Add/remove closing deletes it.
        /// </summary>
        string m_strUninstallXMLFilePath = "";      // holds the current uninstall file path

        string m_DefaultUpdateImagePath = null;     // Panel image path
        /// <summary>
        /// The caller passes one of these values boxed as the first constructor argument. OnLoad's
        /// switch has no case for UNKNOWN or ADDREMOVE, so for those no download starts.
        /// </summary>
        public enum UPDATE_TYPE { AUTO_UPDATE = 0, MANUAL_UPDATE, FIRST_TIME_INSTALL_UPDATE, RESUME_UPDATE, ERROR_UPDATE, UNKNOWN, ADDREMOVE, MAJOR_UPDATE, FIX_COMPONENTS };

        /// <summary>
        /// Stays UNKNOWN when the update-case argument is null.
        /// </summary>
        UPDATE_TYPE m_enumUpdateType = UPDATE_TYPE.UNKNOWN;
        /// <summary>
        /// Set from the image list count, or in RESUME mode from the sum of highlight files read
        /// from the XML.
        /// </summary>
        int m_ImageCount;                       // holds total image count which are to be downloaded
        /// <summary>
        /// Ticks every 4 s while downloading to swap the banner image to the current component's
        /// highlight.
        /// </summary>
        System.Windows.Forms.Timer m_HighlightsTimer = null;   // to show this particular image periodically
        /// <summary>
        /// Number of uninstall timer ticks seen. It is reset to 0 before the timer is enabled, so
        /// set-up completes on the second tick.
        /// </summary>
        int m_TimerCount = 0;                          // to keep track of count of timer calls
        System.Windows.Forms.Timer m_UninstallTimer = null;    // to show progress during setting up the existing components for uninstall

        /// <summary>
        /// Held as IAppInterface, and cast back to ApplicationBase in the closing handler for the
        /// command-line major-update fields.
        /// </summary>
        DRARINIX.EnSuiteUIUtility.IAppInterface m_pMainApp = null;
        int m_CurrentImageIndex;
        /// <summary>
        /// Highlight files for each component, keyed by component index. OnLoad builds it from
        /// m_UpdateList, or from the installer XML on resume. Loops over it assume keys 0..Count-1.
        /// </summary>
        Dictionary<int, ArrayList> m_HighlightsFilesList = null;
        /// <summary>
        /// 1 selects add/remove mode (captions, files, closing clean-up). Any other value selects
        /// update mode.
        /// </summary>
        int m_isAddRemove;
        /// <summary>
        /// Number of files whose completion line has been written. SetMissingFileStatusMessage
        /// fills the gap between it and m_CurrentFileIndex.
        /// </summary>
        int m_FileCounter;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1;
        private DRARINIX.DRARINIXControls.DRARINIXGroupBox drarinixGroupBox2;
        private System.Windows.Forms.Panel panel2;
        private DRARINIX.DRARINIXControls.DRARINIXRichTextBox drarinixUpdateProgressRichEditBox;
        private DRARINIX.DRARINIXControls.DRARINIXButton drarinixButtonDownload;
        private System.Windows.Forms.Panel panel3;
        private DRARINIX.DRARINIXControls.DRARINIXLabel drarinixThreadLabel;
        private DRARINIX.DRARINIXControls.DRARINIXProgressBar drarinixProgressBar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRARINIX.DRARINIXControls.DRARINIXButton drarinixButtonPause;
        private DRARINIX.DRARINIXControls.DRARINIXLinkLabel drarinixInstallStatusLabel;
        /// <summary>
        /// Set only by the Cancel/Close/Install at exit button. In a command-line major update it
        /// makes the closing handler delete the downloaded files. The Proceed path closes with it
        /// false, so those files are kept for installation.
        /// </summary>
        bool m_CancelFlag;

        #region Constructors
        /// <summary>
        /// Builds only the designer controls and sets none of the update state. The constructors
        /// below are the ones that prepare a working document.
        /// </summary>
        public UpdateDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. InitializeUIDocument sets m_enumUpdateType first, which the chained
        /// constructor checks. The mode-specific paths are chosen next, and the timers are created
        /// but left disabled until OnLoad.
        /// </summary>
        public UpdateDocument(Object UpdateCase, int isAddRemove, ApplicationBase m_MainApp)
        {
            InitializeComponent();
            InitializeUIDocument(UpdateCase, m_MainApp.GetApplicationName(), m_MainApp.GetApplicationMasterXmlUrlPath());
            InitializeStyle();
            m_DownloadCompletedFlag = false;
            m_JobCreatedFlag = false;
            m_CurrentFileIndex = 0;
            m_TotalNumberOfFiles = 0;
            m_DownloadStartFlag = false;
            m_strUninstallXMLFilePath = m_MainApp.GetUninstallerXMLFile();
            string filePath = "";
            m_isAddRemove = isAddRemove;

            m_pMainApp = m_MainApp as DRARINIX.EnSuiteUIUtility.IAppInterface;
            // Only the value 1 selects add/remove. For example, 0 or 2 both take the update branch
            // with the normal installer file and banner.
            if (m_isAddRemove == 1)
            {
                DocumentName = "Add/Remove";
                filePath = m_MainApp.GetAddInstallerXMLFile();
                m_strInstallerXMLFilePath = filePath;
                m_DefaultUpdateImagePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Images\AddComponents.gif");
            }
            else
            {
                DocumentName = "Update";
                filePath = m_MainApp.GetInstallerXMLFile();
                m_strInstallerXMLFilePath = filePath;
                m_DefaultUpdateImagePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Images\EnSuiteUpdate.gif");
            }
            // A missing banner file leaves the picture box unchanged, because SetUpdatePanelImage
            // checks File.Exists.
            SetUpdatePanelImage(m_DefaultUpdateImagePath);

            // UpdateDocument_Closing runs for every close, including the ones started by the
            // button handlers.
            this.Closing += new System.ComponentModel.CancelEventHandler(UpdateDocument_Closing);

            m_CurrentImageIndex = -1;

            // Highlights timer: 4000 ms per tick. OnLoad enables it only when there are highlight
            // lists.
            m_HighlightsTimer = new System.Windows.Forms.Timer();
            m_HighlightsTimer.Interval = 4000; // 4 Seconds
            m_HighlightsTimer.Tick += new EventHandler(HighlightsTimer_Tick);

            // Uninstall timer: 1000 ms per tick. Because completion happens on the second tick,
            // the set-up message stays for about two seconds.
            m_UninstallTimer = new System.Windows.Forms.Timer();
            m_UninstallTimer.Interval = 1000; // 1 Second
            m_UninstallTimer.Tick += new EventHandler(m_UninstallTimer_Tick);
            m_ImageCount = 0;
            // Puts the application name into the install hint, but the label stays hidden until
            // the download or uninstall set-up finishes.
            ChangeLinkLabelsText();
            ShowInstallStatusLabel = false;
        }

        /// <summary>
        /// Runs the three-argument constructor first, so m_enumUpdateType is already known. It
        /// takes the image and component lists only for the four types that download a given list.
        /// For the others both lists stay null.
        /// </summary>
        public UpdateDocument(Object UpdateCase, Object imageArrayList, Object ArrayList, int isAddRemove, ApplicationBase m_MainApp)
            : this(UpdateCase, isAddRemove, m_MainApp)
        {
            m_pMainApp = m_MainApp as DRARINIX.EnSuiteUIUtility.IAppInterface;
            if ((m_enumUpdateType == UPDATE_TYPE.AUTO_UPDATE) || (m_enumUpdateType == UPDATE_TYPE.MANUAL_UPDATE)
                    || (m_enumUpdateType == UPDATE_TYPE.MAJOR_UPDATE) || (m_enumUpdateType == UPDATE_TYPE.FIX_COMPONENTS))
            {
                m_ImageDownloadList = imageArrayList as System.Collections.ArrayList;
                m_UpdateList = ArrayList as System.Collections.ArrayList;
            }
        }
        #endregion

        /// <summary>
        /// The title is set from the update type. The application name is kept for the update
        /// component and the label texts. UpdateCase must box an UPDATE_TYPE value (or its
        /// underlying int), or the unboxing cast throws InvalidCastException.
        /// </summary>
        private void InitializeUIDocument(Object UpdateCase, Object ApplicationName, Object MasterXMLURLPath)
        {
            if (ApplicationName != null)
            {
                m_ApplicationName = ApplicationName as string;
            }

            if (UpdateCase != null)
            {
                m_enumUpdateType = (UPDATE_TYPE)UpdateCase;
                // MAJOR_UPDATE, UNKNOWN and ADDREMOVE have no case here, so they keep the designer
                // title "Update".
                switch (m_enumUpdateType)
                {
                    case UPDATE_TYPE.AUTO_UPDATE: { this.Text = "Auto Update"; break; }
                    case UPDATE_TYPE.FIRST_TIME_INSTALL_UPDATE: { this.Text = "Component Installation"; break; }
                    case UPDATE_TYPE.MANUAL_UPDATE: { this.Text = "Update"; break; }
                    case UPDATE_TYPE.RESUME_UPDATE: { this.Text = "Update"; break; }                        
                    case UPDATE_TYPE.ERROR_UPDATE: { this.Text = "Update Error"; break; }
                    case UPDATE_TYPE.FIX_COMPONENTS: { this.Text = "Update"; break; }
                }
            }
        }

        /// <summary>
        /// Double buffering with all painting in WM_PAINT limits flicker while the banner image and
        /// progress text change often.
        /// </summary>
        private void InitializeStyle()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        #region Overriding IDocument interface properties
        /// <summary>
        /// The UPDATE type makes CheckForDocumentsOpened ignore this document.
        /// </summary>
        public short GetDocumentType()
        {
            return DRARINIX.EnSuiteUIUtility.DOCUMENTTYPE.UPDATE;
        }
        /// <summary>
        /// No tool strip for this document.
        /// </summary>
        public ToolStrip[] GetToolStrip()
        {
            return null;
        }

        /// <summary>
        /// Returns the icon path only if the file exists under the startup folder, and otherwise
        /// null.
        /// </summary>
        public string GetIcon()
        {
            string strFile = System.Windows.Forms.Application.StartupPath + @"\Images\UpdateDoc.ico";
            if (File.Exists(strFile))
            {
                return strFile;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Control events
        /// <summary>
        /// Handles the right-hand button whatever its caption (Cancel, Close or Install at exit).
        /// It always writes "No" into DRARINIX_UpdateCase before closing. The closing handler then
        /// decides whether to prompt, cancel or clean up. If the installer file is gone, it closes
        /// without touching XML.
        /// </summary>
        private void drarinixButtonDownload_Click(object sender, System.EventArgs e)
        {
            m_CancelFlag = true;
            if (!File.Exists(m_strInstallerXMLFilePath))
            {
                this.Close();
                return;
            }

            // Check whether the closing of the window is manual update or major update
            // if it is a major update then set the auto_update node to false so that update is not executed on the next start 
            // of the application
            XmlDocument doc = new XmlDocument();
            // Load throws on a missing or malformed file, and nothing here catches it. The
            // existence check above covers only the missing case.
            doc.Load(m_strInstallerXMLFilePath);
            System.Xml.XmlNode docNode = doc.DocumentElement;
            XmlNode childNode = docNode.SelectSingleNode("DRARINIX_UpdateCase");
            if (childNode != null)
            {
                childNode.InnerText = "No";
            }
            // Saved even when the DRARINIX_UpdateCase node is absent, which rewrites the file
            // unchanged.
            doc.Save(m_strInstallerXMLFilePath);
            doc = null;
            this.Close();
        }

        /// <summary>
        /// The first tick only moves m_TimerCount from 0 to 1. The second tick fills the bar,
        /// reports completion and disables the timer. So with Interval 1000 the set-up ends about
        /// two seconds after OnLoad enabled it.
        /// </summary>
        void m_UninstallTimer_Tick(object sender, EventArgs e)
        {
            if (m_TimerCount == 1)
            {
                drarinixProgressBar.Value = drarinixProgressBar.Maximum;
                SetUpdateMessage("Uninstall environment setting is completed successfully.");
                m_UninstallTimer.Enabled = false;

                // With no components queued, OnLoad started no download, so this tick does what
                // UpdateComponent_DownloadOverEvent does on success: completed flag, install
                // captions and hint label.
                if (m_UpdateList.Count <= 0)
                {
                    m_DownloadCompletedFlag = true;
                    drarinixButtonDownload.Enabled = true;
                    ChangeButtonAndLabelText();
                    SetLabelTextVisibility(drarinixInstallStatusLabel, true);
                    // Pause was disabled in OnLoad and no JobRetreived arrives without a download,
                    // so it is enabled here with its new Proceed or Install now caption.
                    drarinixButtonPause.Enabled = true;
                    Refresh();
                    // Called after Refresh so the pop-up comes after the completion line is
                    // painted.
                    SetUpdateOverMessageText();                   // This message should be shown after showing previously downloaded messages
                }
            }
            else
            {
                m_TimerCount++;
            }
        }
        /// <summary>
        /// Shows the first highlight of the component at m_CurrentFileIndex, or the default banner
        /// when that entry's URL path is empty. Any exception (no entry for that key, an empty
        /// list, a bad cast or an unreadable image) is swallowed, and the banner stays as it was
        /// until the next tick.
        /// </summary>
        void HighlightsTimer_Tick(object sender, System.EventArgs e)
        {
            if (m_HighlightsFilesList.Count <= 0)
            {
                return;
            }

            try
            {
                ArrayList pList = m_HighlightsFilesList[m_CurrentFileIndex];
                if (((DRARINIX.EnSuiteUIUtility.SHighlightsDetails)pList[0]).m_HighlightsURLPath != "")
                {
                    SetUpdatePanelImage(((DRARINIX.EnSuiteUIUtility.SHighlightsDetails)pList[0]).m_DownloadedHighlightsPath);
                }
                else
                {
                    SetUpdatePanelImage(m_DefaultUpdateImagePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function is called to set the update over message text
        /// </summary>
        private void SetUpdateOverMessageText()
        {
            // The pop-up appears only when this document has an MDI parent and another child is
            // active. When the document is in front, the user already sees the new buttons. Only
            // the window name in the text and title differs by mode.
            if (m_isAddRemove == 1)
            {
                if (this.MdiParent != null)
                {
                    if (this.MdiParent.ActiveMdiChild != this)
                    {
                        string infoMsg = "Download is completed successfully. To proceed with installation, please select the appropriate option in 'Add/Remove' window.";
                        DRARINIX.DRARINIXControls.GeneralUI.ActivateInfoMsgWnd(null, "Add/Remove", "Download completed", infoMsg);
                    }
                }
            }
            else
            {
                if (this.MdiParent != null)
                {
                    if (this.MdiParent.ActiveMdiChild != this)
                    {
                        string msg = "Download is completed successfully. To proceed with installation, please select the appropriate option in 'Update' window.";
                        DRARINIX.DRARINIXControls.GeneralUI.ActivateInfoMsgWnd(null, "Update", "Download completed", msg);
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set the progress message to the document.
        /// </summary>
        /// <param name="updateMsg"></param>
        private void SetUpdateMessage(string updateMsg)
        {
            // A null message is dropped, so nothing is appended.
            if (updateMsg == null)
                return;

            // Off the UI thread, the call is marshalled with a synchronous Invoke and re-enters
            // this method on the UI thread. That lets UpdateComponent event handlers call it from
            // any thread.
            if (this.drarinixUpdateProgressRichEditBox.InvokeRequired)
            {
                SetUpdateMsgCallback d = new SetUpdateMsgCallback(SetUpdateMessage);
                this.Invoke(d, new object[] { updateMsg });
            }
            else
            {
                // Each message goes on a new line. A message that itself starts with "\n", like
                // the download error line, leaves a blank line before it.
                if (this.drarinixUpdateProgressRichEditBox.Text.Length > 0)
                {
                    this.drarinixUpdateProgressRichEditBox.Text = this.drarinixUpdateProgressRichEditBox.Text + "\n" + updateMsg;
                }
                else
                {
                    this.drarinixUpdateProgressRichEditBox.Text = updateMsg;
                }
            }
        }

        /// <summary>
        /// Delegate function for message box to support multithreading calls.
        /// </summary>
        /// <param name="strMsg"></param>
        private delegate void SetUpdateMsgCallback(string strMsg);

        /// <summary>
        /// Delegate function for set panel enable status to support multithreading calls.
        /// </summary>
        /// <param name="objPanel"></param>
        /// <param name="bStatus"></param>
        private delegate void SetPanelEnableStatusCallback(Panel objPanel, bool bStatus);

        /// <summary>
        /// This function is used to enable or disable the given panel.
        /// </summary>
        /// <param name="objPanel"></param>
        /// <param name="bStatus"></param>
        private void SetPanelEnableStatus(Panel objPanel, bool bStatus)
        {

            // Same marshalling pattern as SetUpdateMessage, applied to a panel's Enabled flag.
            if (objPanel.InvokeRequired)
            {

                SetPanelEnableStatusCallback d = new SetPanelEnableStatusCallback(SetPanelEnableStatus);

                this.Invoke(d, new object[] { objPanel, bStatus });
            }
            else
            {
                objPanel.Enabled = bStatus;
            }
        }

        /// <summary>
        /// This function is used to set the progress value for the progressbar.
        /// </summary>
        /// <param name="nCurrentValue"></param>
        /// <param name="nMaximumValue"></param>
        private void SetProgress(int nCurrentValue, int nMaximumValue)
        {
            // Marshals to the UI thread like the other setters. Maximum is assigned before Value,
            // so the value is applied against the new range. For example, 500 of 1000 arrives
            // after an earlier maximum of 100.
            if (this.drarinixProgressBar.InvokeRequired)
            {
                SetProgressBarCallback d = new SetProgressBarCallback(SetProgress);
                this.Invoke(d, new object[] { nCurrentValue, nMaximumValue });
            }
            else
            {
                drarinixProgressBar.Maximum = nMaximumValue;
                drarinixProgressBar.Value = nCurrentValue;
            }
        }

        /// <summary>
        /// Delegate function for progressbar to support multithreading calls.
        /// </summary>
        /// <param name="nCurrentValue"></param>
        /// <param name="nMaximumValue"></param>
        private delegate void SetProgressBarCallback(int nCurrentValue, int nMaximumValue);

        /// <summary>
        /// This function is used to set the given button text.
        /// </summary>
        /// <param name="objButton"></param>
        /// <param name="strButtonText"></param>
        private void SetButtonText(DRARINIXButton objButton, string strButtonText)
        {
            // A null caption is ignored. Otherwise the caption is set on the UI thread, which
            // matters because other methods dispatch on these texts.
            if (strButtonText == null)
                return;

            if (objButton.InvokeRequired)
            {
                SetButtonTextCallback d = new SetButtonTextCallback(SetButtonText);
                this.Invoke(d, new object[] { objButton, strButtonText });
            }
            else
            {
                objButton.Text = strButtonText;
            }
        }
        /// <summary>
        /// Delegate function for button text to support multithreading calls.
        /// </summary>
        /// <param name="objButton"></param>
        /// <param name="strButtonText"></param>
        private delegate void SetButtonTextCallback(DRARINIXButton objButton, string strButtonText);

        /// <summary>
        /// This function is used to set the given panel visibility.
        /// </summary>
        /// <param name="objPanel"></param>
        /// <param name="bVisibility"></param>
        private void SetPanelVisibility(Panel objPanel, bool bVisibility)
        {
            // Marshals the Visible change to the UI thread. The closing handler uses it to hide
            // both panels before the form goes away.
            if (objPanel.InvokeRequired)
            {
                SetPanelVisibilituCallback d = new SetPanelVisibilituCallback(SetPanelVisibility);
                this.Invoke(d, new object[] { objPanel, bVisibility });
            }
            else
            {
                objPanel.Visible = bVisibility;
            }
        }
        /// <summary>
        /// Delegate function for panel visibility to support multithreading calls.
        /// </summary>
        /// <param name="objPanel"></param>
        /// <param name="bVisibility"></param>
        private delegate void SetPanelVisibilituCallback(Panel objPanel, bool bVisibility);
        /// <summary>
        /// This function is used to set the label text visiblity
        /// </summary>
        /// <param name="labelControl"></param>
        /// <param name="bVisibility"></param>
        private void SetLabelTextVisibility(DRARINIXLinkLabel labelControl, bool bVisibility)
        {
            // Marshals the Visible change of the link label to the UI thread. It is called when
            // the download or uninstall set-up completes to reveal the install hint.
            if (labelControl.InvokeRequired)
            {
                SetLabelTextVisibilityCallback d = new SetLabelTextVisibilityCallback(SetLabelTextVisibility);
                this.Invoke(d, new object[] { labelControl, bVisibility });
            }
            else
            {
                labelControl.Visible = bVisibility;
            }
        }
        /// <summary>
        /// delegate function for the label text visiblity to support multithreading calls
        /// </summary>
        /// <param name="objLabel"></param>
        /// <param name="bVisibility"></param>
        private delegate void SetLabelTextVisibilityCallback(DRARINIXLinkLabel objLabel, bool bVisibility);

        /// <summary>
        /// This function is used to set the update panelimage
        /// </summary>
        /// <param name="m_updatePanelImagePath"></param>
        private void SetUpdatePanelImage(string m_updatePanelImagePath)
        {
            // A null path clears the image. An existing file replaces it. A path to a missing file
            // leaves the current image as it is. The old image is disposed only after the new one
            // is assigned, so the box never draws a disposed image. Disposing also releases the
            // file lock that Image.FromFile holds.
            if (m_updatePanelImagePath != null)
            {
                if (File.Exists(m_updatePanelImagePath))
                {
                    System.Drawing.Image oldImage = this.pictureBox1.Image;
                    this.pictureBox1.Image = System.Drawing.Image.FromFile(m_updatePanelImagePath);
                    if (oldImage != null)
                        oldImage.Dispose();
                }
            }
            else
            {
                System.Drawing.Image oldImage = this.pictureBox1.Image;
                this.pictureBox1.Image = null;
                if (oldImage != null)
                    oldImage.Dispose();
            }
        }

        /// <summary>
        /// This function is called to set the link labels text
        /// </summary>
        private void ChangeLinkLabelsText()
        {
            // Builds the install hint with the application name. If the name is null, string
            // concatenation just leaves it out.
            string strText = "Click <b>Install now</b> to install the downloaded components now.<BR/>Click <b>Install at exit</b> to install the downloaded components at " + m_ApplicationName + " exit.";
            drarinixInstallStatusLabel.Value = strText;
        }
        /// <summary>
        /// This function is called to check whther any documents are opened or not.
        /// </summary>
        /// <returns></returns>
        private bool CheckForDocumentsOpened()
        {
            // Returns true on the first document that is visible, or that is not a Form, and whose
            // type is not STARTUP, BROWSER or UPDATE. Hidden forms are skipped. A null document
            // list means false.
            bool bDocFlag = false;
            ArrayList pTabList = this.MainApplication.GetDocumentsList();
            if (pTabList != null)
            {
                for (int i = 0; i < pTabList.Count; i++)
                {
                    IDocument objDoc = (IDocument)pTabList[i];
                    short nDocType = objDoc.GetDocumentType();
                    Form objForm = objDoc as Form;
                    //Check for all documents except startup and websearch document
                    if ((objForm == null) || (objForm.Visible))
                    {
                        if ((nDocType != DOCUMENTTYPE.STARTUP) && (nDocType != DOCUMENTTYPE.BROWSER) && (nDocType != DOCUMENTTYPE.UPDATE))
                        {
                            bDocFlag = true;
                            break;
                        }
                    }
                }
            }
            return bDocFlag;
        }

        /// <summary>
        /// This function is called to change the button and label text based on the update option.
        /// </summary>
        private void ChangeButtonAndLabelText()
        {
            // Switches the two buttons into their final roles. The new captions are what
            // drarinixButtonPause_Click and the closing handler compare against. Add/remove mode:
            // Download→Cancel and Pause→Proceed. Update mode: Install at exit and Install now.
            if (m_isAddRemove == 1)
            {
                SetButtonText(this.drarinixButtonDownload, "Cancel");
                SetButtonText(drarinixButtonPause, "Proceed");
                drarinixInstallStatusLabel.Value = "Click <b>Proceed</b> to install/uninstall the components now.<BR/>Click <b>Cancel</b> to cancel the install/uninstall process.";
            }
            else
            {
                // Shown again because the FIX_COMPONENTS path hides this button in OnLoad.
                this.drarinixButtonPause.Show();
                SetButtonText(this.drarinixButtonDownload, "Install at exit");
                SetButtonText(drarinixButtonPause, "Install now");
                string strText = "Click <b>Install now</b> to install the downloaded components now.<BR/>Click <b>Install at exit</b> to install the downloaded components at " + m_ApplicationName + " exit.";
                drarinixInstallStatusLabel.Value = strText;
            }

        }
        /// <summary>
        /// This function is called to get the major update components information.
        /// </summary>
        private void DownloadLatestMsis()
        {
            // Do not give Highlight images for major update
            m_ImageDownloadList = new ArrayList();

            // Reverse works in place, so m_UpdateList keeps the reversed order for the rest of the
            // document, including the closing clean-up loop.
            m_UpdateList.Reverse();

            // The third argument is true here, while every other DownloadUpdates call in this
            // document passes false. Any result other than UPDATE_COMPONENTS means no download
            // runs, so the highlights stop and the button becomes Close.
            DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE updtMsg = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, true);

            if (updtMsg != DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE.UPDATE_COMPONENTS)
            {
                m_HighlightsTimer.Enabled = false;
                drarinixButtonDownload.Text = "Close";
            }
        }
        #endregion

        #region Overriding the DRARINIXBaseForm functions
        /// <summary>
        /// The dictionary is created before any path reads it. In RESUME mode the component is
        /// built with true and the highlight lists come back from the installer XML. Events are
        /// subscribed before any download starts, and the switch then starts the work for the
        /// update type.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_HighlightsFilesList = new Dictionary<int, ArrayList>();
            if (m_enumUpdateType == UPDATE_TYPE.RESUME_UPDATE)
            {
                UpdateComponent = new DRARINIX.EnSuiteUIUtility.DRARINIXUpdate(m_ApplicationName, m_strInstallerXMLFilePath, true);

                XmlDocument doc = new XmlDocument();
                doc.Load(m_strInstallerXMLFilePath);

                System.Xml.XmlNode docNode = doc.DocumentElement;
                // Each DRARINIX_Files node becomes one entry. Its first attribute gives the
                // dictionary key. Each child gives a file type from its first attribute and a
                // downloaded path from its first child's text. A repeated key makes Dictionary.Add
                // throw ArgumentException, and a missing attribute or child throws as well.
                System.Xml.XmlNodeList FoldersList = docNode.SelectNodes("DRARINIX_AuxillaryFiles/DRARINIX_Files");

                for (int i = 0; i < FoldersList.Count; i++)
                {
                    ArrayList Files = new ArrayList();
                    System.Xml.XmlNodeList FilesList = FoldersList[i].ChildNodes;
                    for (int j = 0; j < FilesList.Count; j++)
                    {
                        DRARINIX.EnSuiteUIUtility.SHighlightsDetails tmp_Details = new DRARINIX.EnSuiteUIUtility.SHighlightsDetails();
                        tmp_Details.m_FileType = Convert.ToInt32(FilesList[j].Attributes[0].Value);
                        tmp_Details.m_DownloadedHighlightsPath = FilesList[j].ChildNodes[0].InnerText;
                        Files.Add(tmp_Details);
                    }
                    XmlAttributeCollection xmlAttributeCollection = FoldersList[i].Attributes;
                    int index = Convert.ToInt32(xmlAttributeCollection[0].Value);
                    m_HighlightsFilesList.Add(index, Files);
                }
            }
            else
            {
                UpdateComponent = new DRARINIX.EnSuiteUIUtility.DRARINIXUpdate(m_ApplicationName, m_strInstallerXMLFilePath, false);
            }
            // Subscribed before any DownloadUpdates call below, so the first progress, connection
            // and job events already reach these handlers.
            UpdateComponent.ServerConnectionEvent += new DRARINIX.EnSuiteUIUtility.ServerConnectionEvent(UpdateComponent_ServerConnectionEvent);
            UpdateComponent.DownloadProgressEvent += new DRARINIX.EnSuiteUIUtility.DownloadProgressEvent(UpdateComponent_DownloadProgressEvent);
            UpdateComponent.DownloadOverEvent += new DRARINIX.EnSuiteUIUtility.DownloadOverEvent(UpdateComponent_DownloadOverEvent);
            UpdateComponent.JobRetreived += new DRARINIX.EnSuiteUIUtility.JobRetreived(UpdateComponent_JobRetreived);
            // Pause stays disabled until UpdateComponent_JobRetreived reports a job that can be
            // paused.
            drarinixButtonPause.Enabled = false;
            drarinixProgressBar.Enabled = true;

            switch (m_enumUpdateType)
            {
                case UPDATE_TYPE.AUTO_UPDATE:
                case UPDATE_TYPE.MANUAL_UPDATE: // This happens in case of new components to be installed and/or components to update.
                case UPDATE_TYPE.MAJOR_UPDATE:
                    {
                        // The uninstall set-up runs on its own timer, next to any download started
                        // below. Whichever finishes last leaves its messages at the end.
                        if (File.Exists(m_strUninstallXMLFilePath))
                        {
                            SetUpdateMessage("Setting up the enviornment to remove components ...");
                            m_TimerCount = 0;
                            m_UninstallTimer.Enabled = true;
                        }
                        if (m_UpdateList.Count > 0)
                        {
                            // In case of uninstall, dont set the message to downloading updates as updation has not yet begun
                            SetUpdateMessage("Downloading updated components ...");
                            // Setting up the image downloaded list to the files download list
                            // This has to be done in this function as ShowDocument is called after a delay and
                            // highlight image downloading was before the delay.
                            for (int i = 0; i < m_UpdateList.Count; i++)
                            {
                                // Keys follow list order 0..n-1, matching the zero-based file
                                // index from progress events. For example, the third component's
                                // highlights sit under key 2 and show while file 2 downloads.
                                m_HighlightsFilesList.Add(i, ((DRARINIX.EnSuiteUIUtility.SUpdateDetails)m_UpdateList[i]).m_HighlightsList);
                            }
                            if (m_HighlightsFilesList.Count > 0)
                            {
                                m_HighlightsTimer.Enabled = true;
                            }

                            m_ImageCount = m_ImageDownloadList.Count;
                            // Any result other than UPDATE_COMPONENTS means nothing is being
                            // downloaded, so the highlights stop and the right button is
                            // relabelled Close.
                            DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE updtMsg = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, false);
                            if (updtMsg != DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE.UPDATE_COMPONENTS)
                            {
                                m_HighlightsTimer.Enabled = false;
                                drarinixButtonDownload.Text = "Close";
                            }
                        }
                        break;
                    }
                case UPDATE_TYPE.RESUME_UPDATE:
                    {
                        SetUpdateMessage("Resuming download of updated components ...");
                        if (m_HighlightsFilesList.Count > 0)
                        {
                            m_HighlightsTimer.Enabled = true;
                        }

                        // The loop reads keys 0..Count-1, so the XML folder indices must be
                        // contiguous from 0, or the lookup throws KeyNotFoundException. Example:
                        // two folders with 2 and 3 files give 5 images and 2 components for
                        // SetImageAndCompCount.
                        int totalImages = 0;
                        for (int i = 0; i < m_HighlightsFilesList.Count; i++)
                        {
                            totalImages += m_HighlightsFilesList[i].Count;
                        }
                        m_ImageCount = totalImages;
                        UpdateComponent.SetImageAndCompCount(totalImages, m_HighlightsFilesList.Count);
                        // An empty component list is passed. The component was built in resume
                        // mode from the installer XML, and the image list is whatever the
                        // constructor stored (null for RESUME).
                        m_UpdateList = new ArrayList();
                        DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE updtMsg = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, false);
                        if (updtMsg != DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE.UPDATE_COMPONENTS)
                        {
                            m_HighlightsTimer.Enabled = false;
                            drarinixButtonDownload.Text = "Close";
                        }
                        
                        
                        
                        break;
                    }
                // Starts nothing. The only button is relabelled Close, and closing returns early
                // because no job was created.
                case UPDATE_TYPE.ERROR_UPDATE:
                    {
                        SetButtonText(drarinixButtonDownload, "Close");
                        break;
                    }
                // Both timers stay off and Pause is hidden, so the only action is the right
                // button. ChangeButtonAndLabelText shows Pause again after a successful download.
                case UPDATE_TYPE.FIX_COMPONENTS:
                    {
                        m_HighlightsTimer.Enabled = false;
                        m_UninstallTimer.Enabled = false;
                        this.drarinixButtonPause.Hide();
                        DownloadLatestMsis();
                        break;
                    }
            }
        }
        /// <summary>
        /// May be raised after the download started. It marks that a job exists, so Resume and
        /// closing act on the job, and it enables the Pause button.
        /// </summary>
        void UpdateComponent_JobRetreived()
        {
            m_JobCreatedFlag = true;
            drarinixButtonPause.Enabled = true;
        }
        /// <summary>
        /// Collects SourceFileName of every open IFormatDocument and appends them under a new
        /// DRARINIX_DOCUMENTS element in the installer XML. It also sets DRARINIX_UpdateCase to
        /// "Yes" unless this is a major update. A second call would append a second
        /// DRARINIX_DOCUMENTS element. It returns without writing if the file is missing.
        /// </summary>
        void WriteOpenedDocumentsListToInstallerXMLFile()
        {
            if (!File.Exists(m_strInstallerXMLFilePath))
            {
                return;
            }
            ArrayList tmpList = new ArrayList();
            ArrayList pTabList = base.MainApplication.GetDocumentsList();
            foreach (DRARINIX.EnSuiteUIUtility.IDocument pDoc in pTabList)
            {
                DRARINIX.EnSuiteUIUtility.IFormatDocument pFormat = pDoc as DRARINIX.EnSuiteUIUtility.IFormatDocument;
                if (pFormat != null)
                {
                    tmpList.Add(pFormat.SourceFileName);
                }
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(m_strInstallerXMLFilePath);
            XmlNode docNode = doc.DocumentElement;
            if (m_enumUpdateType != UPDATE_TYPE.MAJOR_UPDATE)
            {
                XmlNode childNode = docNode.SelectSingleNode("DRARINIX_UpdateCase");
                if (childNode != null)
                {
                    childNode.InnerText = "Yes";
                }
            }
            // A new element is appended on each call. Existing DRARINIX_DOCUMENTS nodes are not
            // removed.
            XmlNode nodeTemp = doc.CreateElement("DRARINIX_DOCUMENTS");
            System.Xml.XmlNode node = docNode.AppendChild(nodeTemp);
            foreach (string docName in tmpList)
            {
                System.Xml.XmlNode nodeChild = doc.CreateNode(
                    System.Xml.XmlNodeType.Element, "DRARINIX_DOC", "");

                nodeChild.InnerText = docName;
                node.AppendChild(nodeChild);
            }
            doc.Save(m_strInstallerXMLFilePath);
            doc = null;
            tmpList.Clear();
            tmpList = null;
        }

        /// <summary>
        /// On success the highlights stop, the bar is filled and the install captions appear. The
        /// default banner is shown before the highlight files are deleted, so the picture box no
        /// longer holds a downloaded file open. Failed deletions are ignored. On failure, Pause
        /// becomes Resume and the other button Close, so the Resume click resumes the existing job.
        /// </summary>
        void UpdateComponent_DownloadOverEvent(bool bSuccessFlag, string ErrorMessageString)
        {
            if (bSuccessFlag == true)
            {
                m_HighlightsTimer.Enabled = false;
                // Filled here because the progress handler drops events whose file index has
                // reached the total, so the last value shown may be below the maximum.
                drarinixProgressBar.Value = drarinixProgressBar.Maximum;
                SetUpdateMessage("Download is completed successfully.");
                m_DownloadCompletedFlag = true;
                ChangeButtonAndLabelText();
                SetLabelTextVisibility(drarinixInstallStatusLabel, true);
                Refresh();
                SetUpdateOverMessageText();
                SetUpdatePanelImage(m_DefaultUpdateImagePath);

                for (int i = 0; i < m_HighlightsFilesList.Count; i++)
                {
                    ArrayList pList = m_HighlightsFilesList[i];
                    foreach (DRARINIX.EnSuiteUIUtility.SHighlightsDetails filePath in pList)
                    {
                        try
                        {
                            if (System.IO.File.Exists(filePath.m_DownloadedHighlightsPath))
                            {
                                System.IO.File.Delete(filePath.m_DownloadedHighlightsPath);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                this.drarinixButtonPause.Text = "Resume";
                drarinixButtonDownload.Text = "Close";
                SetUpdateMessage("\nError occured during download.");
                SetUpdateMessage("Network connection is not available. Please contact your system administrator to restore it.");
                SetUpdateMessage("Click Resume to continue download after the network connection is restored.");
            }
        }
        /// <summary>
        /// Returns at once when OnLoad never created the update component. Add/remove mode always
        /// cleans up and closes. Update mode closes silently when no job exists or the download
        /// finished. Otherwise it pauses a running job, asks through UpdateNotification, and either
        /// cancels or resumes and keeps the window open.
        /// </summary>
        private void UpdateDocument_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (UpdateComponent == null)
                return;

            m_HighlightsTimer.Enabled = false;
            // Clearing first disposes the current image and releases its file, and the default
            // banner is then loaded fresh.
            SetUpdatePanelImage(null);
            SetUpdatePanelImage(m_DefaultUpdateImagePath);

            // Add/remove closing: if the main application was started from the command line for a
            // major update and the user cancelled, the temp file and downloaded files are deleted.
            // Then the command-line arguments are cleared, the app options are re-initialised,
            // both installer XML files are deleted, and the job status is set with false.
            if (m_isAddRemove == 1)
            {
                //In case of update from cmd line, the update application was invokded for major update and the add/rmove
                //window was opened from splas screen
                if (((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate)
                {
                    if (this.m_CancelFlag)
                    {
                        //Delete the custom component msi file temp folder
                        string tempPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + @"\installertemp", ((ApplicationBase)m_pMainApp).GetCustomComponentName().Replace(" ", ""));
                        try
                        {
                            if (System.IO.File.Exists(tempPath))
                                System.IO.File.Delete(tempPath);

                            for (int i = 0; i < m_UpdateList.Count; i++)
                            {
                                if (System.IO.File.Exists(((DRARINIX.EnSuiteUIUtility.SUpdateDetails)m_UpdateList[i]).m_DownloadedFilePath))
                                {
                                    System.IO.File.Delete(((DRARINIX.EnSuiteUIUtility.SUpdateDetails)m_UpdateList[i]).m_DownloadedFilePath);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    ((ApplicationBase)m_pMainApp).ClearCustomComponentArgs();
                    ((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate = false;
                }
                //Reinitializing the app options so the
                //main menu enable options can reflect the state with recent install status
                ((ApplicationBase)MainApplication).ReInitializeAppOptions();

                if (File.Exists(m_strInstallerXMLFilePath))
                {
                    try
                    {
                        File.Delete(m_strInstallerXMLFilePath);
                    }
                    catch
                    {
                    }
                }
                if (File.Exists(m_strUninstallXMLFilePath))
                {
                    try
                    {
                        File.Delete(m_strUninstallXMLFilePath);
                    }
                    catch
                    {
                    }
                }
                // Called whether or not a download ran in this mode.
                UpdateComponent.ChangeDownloadJobStatus(false);
            }
            else
            {
                // With no job, or with a completed download, there is nothing to pause or cancel,
                // so the window closes without a prompt.
                if (!m_JobCreatedFlag)
                {
                    return;
                }
                if (m_DownloadCompletedFlag)
                {
                    return;
                }

                // A download is running only while the captions are Cancel and not Resume. It is
                // paused here, the same call the Pause click makes, so it stays paused while the
                // dialog is open.
                if (drarinixButtonDownload.Text.Equals("Cancel"))
                {
                    if (!drarinixButtonPause.Text.Equals("Resume"))
                    {
                        UpdateComponent.ChangeDownloadJobStatus(true);
                    }
                }


                if (m_enumUpdateType != UPDATE_TYPE.FIX_COMPONENTS)
                {
                    // The dialog gets the integer 1 followed by the application name, when there
                    // is one.
                    ArrayList paramList = new ArrayList();
                    paramList.Add((int)1);
                    if (m_ApplicationName != null)
                    {
                        paramList.Add(m_ApplicationName);
                    }
                    UpdateNotification dlg = new UpdateNotification(paramList);
                    dlg.ShowDialog(this);

                    // OK closes the window. Selection 1 also calls CancelUpdate, and both panels
                    // are hidden first. Any other result resumes a job paused above and sets
                    // e.Cancel, which keeps the document open.
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        if (dlg.GetUserSelection() == 1)
                        {
                            UpdateComponent.CancelUpdate();
                        }  
                        this.SetPanelVisibility(panel2, false);
                        this.SetPanelVisibility(panel3, false);
                    }
                    else
                    {
                        if (drarinixButtonDownload.Text.Equals("Cancel"))
                        {
                            if (!drarinixButtonPause.Text.Equals("Resume"))
                            {
                                UpdateComponent.ChangeDownloadJobStatus(false);
                            }
                        }
                        e.Cancel = true;
                    }
                }
                else
                {
                    // uninstall must be cancelled since installer file not being deleted.
                    UpdateComponent.CancelUpdate();
                    this.SetPanelVisibility(panel2, false);
                    this.SetPanelVisibility(panel3, false);
                }
            }
        }
        /// <summary>
        /// Events with zero total files, or with a file index at or past the total, are dropped,
        /// including the bar update. For a fresh 5-file download: file 0 writes "Downloading 1 of
        /// 5". File 1 then writes "Download 1 of 5 is completed" and clears the start flag. The
        /// next file 1 event writes "Downloading 2 of 5". A first event for file 2 writes "Resuming
        /// download 3 of 5".
        /// </summary>
        void UpdateComponent_DownloadProgressEvent(long lCurrentValue, long lMaximumValue, long lCurrentFile, long lTotalFiles)
        {
            if (lTotalFiles == 0)
            {
                return;
            }
            if (lCurrentFile >= lTotalFiles)
            {
                return;
            }

            m_TotalNumberOfFiles = (int)lTotalFiles;
            if (!m_DownloadStartFlag && m_CurrentFileIndex < lCurrentFile)
            {
                m_CurrentImageIndex = -1;
                m_CurrentFileIndex = (int)lCurrentFile;
                m_DownloadStartFlag = true;
                SetUpdateMessage(string.Format("Resuming download {0,3} of {1,3} file(s)", (m_CurrentFileIndex + 1), m_TotalNumberOfFiles));
            }
            else if (!m_DownloadStartFlag && m_CurrentFileIndex == lCurrentFile)
            {
                m_CurrentImageIndex = -1;
                m_DownloadStartFlag = true;
                SetMissingFileStatusMessage();
                SetUpdateMessage(string.Format("Downloading {0,3} of {1,3} file(s)", (m_CurrentFileIndex + 1), m_TotalNumberOfFiles));
            }
            else if (m_CurrentFileIndex < lCurrentFile)
            {
                SetUpdateMessage(string.Format("Download {0,3} of {1,3} file(s) is completed.", (m_CurrentFileIndex + 1), m_TotalNumberOfFiles));
                m_CurrentFileIndex = (int)lCurrentFile;
                m_DownloadStartFlag = false;
                m_CurrentImageIndex = -1;
                m_FileCounter++;
            }
            // The long values are cast to int, so the bar range must fit in an int.
            SetProgress((int)lCurrentValue, (int)lMaximumValue);
        }

        /// <summary>
        /// Runs only before a file's start line. If m_CurrentFileIndex has run ahead of
        /// m_FileCounter, a start and a completion line are written for each skipped number.
        /// Example: counter 1 and index 4 produce lines for 2 and 3. The numbers are printed as the
        /// loop's i without the +1 used elsewhere.
        /// </summary>
        private void SetMissingFileStatusMessage()
        {
            if (this.m_CurrentFileIndex > this.m_FileCounter)
            {
                for (int i = m_FileCounter + 1; i < m_CurrentFileIndex; i++)
                {
                    SetUpdateMessage(string.Format("Downloading {0,3} of {1,3} file(s)", i, m_TotalNumberOfFiles));
                    SetUpdateMessage(string.Format("Download {0,3} of {1,3} file(s) is completed.", i, m_TotalNumberOfFiles));
                }
            }
        }
        /// <summary>
        /// Connection messages from the component go straight into the progress text.
        /// </summary>
        void UpdateComponent_ServerConnectionEvent(string strConnectionMessage)
        {
            SetUpdateMessage(strConnectionMessage);
        }
        #endregion

        /// <summary>
        /// The action depends on the button's current caption. Pause pauses the job. Install now
        /// records the open documents and force-exits the application. Proceed runs the add/remove
        /// installation and closes. Resume either starts a resume download or resumes the existing
        /// job. Any path that leaves bDonwloadFlag false, including Install now and Proceed,
        /// relabels the other button Close at the end.
        /// </summary>
        private void drarinixButtonPause_Click(object sender, System.EventArgs e)
        {
            if (UpdateComponent != null)
            {
                bool bDonwloadFlag = false;
                if (this.drarinixButtonPause.Text == "Pause")
                {
                    bDonwloadFlag = UpdateComponent.ChangeDownloadJobStatus(true);
                    this.drarinixButtonPause.Text = "Resume";
                }
                else if (this.drarinixButtonPause.Text == "Install now")
                {
                    WriteOpenedDocumentsListToInstallerXMLFile();
                    this.Hide();                    
                    base.MainApplication.ForceExit();
                }                
                else if (this.drarinixButtonPause.Text == "Proceed")
                {
                    // The open-documents check applies only when an uninstall file exists.
                    // Installation alone can go ahead with other documents open.
                    if ((this.m_strUninstallXMLFilePath != string.Empty) && File.Exists(m_strUninstallXMLFilePath))
                    {
                        if (CheckForDocumentsOpened())
                        {
                            string StatusMsg = "To Add/Remove Components, Close all doucments";
                            DRARINIX.DRARINIXControls.GeneralUI.ActivateInfoMsgWnd(this, "Add/Remove Components", "Close All Documents", StatusMsg);
                            return;
                        }
                    }
                    // Both buttons are disabled around StartInstallation so neither can be clicked
                    // again during it, and they are re-enabled before the document closes.
                    drarinixButtonPause.Enabled = false;
                    drarinixButtonDownload.Enabled = false;
                    AddRemoveProgressDlg addremove = new AddRemoveProgressDlg(m_ApplicationName, m_strInstallerXMLFilePath, m_strUninstallXMLFilePath, this.MainApplication);
                    addremove.StartInstallation(this);
                    drarinixButtonPause.Enabled = true;
                    drarinixButtonDownload.Enabled = true;
                    this.Close();
                }
                else if (this.drarinixButtonPause.Text == "Resume")
                {
                    // Without a reported job there is nothing to resume, so a new DownloadUpdates
                    // call runs with the resume flag set and an empty component list. It returns
                    // early, so the Close relabel below does not run.
                    if (!m_JobCreatedFlag)
                    {
                        SetUpdateMessage("Resuming download of updated components ...");
                        drarinixButtonDownload.Text = "Cancel";
                        m_UpdateList = new ArrayList();
                        UpdateComponent.SetResumeDownloadFlag(true);
                        DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE updtMsg = UpdateComponent.DownloadUpdates(m_ImageDownloadList, m_UpdateList, false);
                        if (updtMsg != DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE.UPDATE_COMPONENTS)
                        {
                            drarinixButtonDownload.Text = "Close";
                        }                        
                        return;
                    }
                    if (this.drarinixButtonDownload.Text == "Close")
                    {
                        this.drarinixButtonDownload.Text = "Cancel";
                    }
                    // Resumes the existing job. A false result falls through to the relabel below.
                    bDonwloadFlag = UpdateComponent.ChangeDownloadJobStatus(false);
                    this.drarinixButtonPause.Text = "Pause";
                }
                if (!bDonwloadFlag)
                {
                    drarinixButtonDownload.Text = "Close";
                }
            }
        }
        /// <summary>
        /// This interface function is called to reset the notifications from the main application.
        /// </summary>
        public void ResetNotifications()
        {
        }

        /// <summary>
        /// Write-only switch for the install hint label. The constructor sets it to false, and
        /// completion shows the label again through SetLabelTextVisibility.
        /// </summary>
        bool ShowInstallStatusLabel
        {
            set { drarinixInstallStatusLabel.Visible = value; }
        }

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ModuleDocument Designer generated code

        /// <summary>
        /// Designer layout. The starting captions Pause and Cancel are the initial states that the
        /// click and closing handlers compare against. The label's fixed default text is replaced
        /// by ChangeLinkLabelsText in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.drarinixGroupBox2 = new DRARINIX.DRARINIXControls.DRARINIXGroupBox();
            this.drarinixProgressBar = new DRARINIX.DRARINIXControls.DRARINIXProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.drarinixButtonPause = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.drarinixButtonDownload = new DRARINIX.DRARINIXControls.DRARINIXButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.drarinixThreadLabel = new DRARINIX.DRARINIXControls.DRARINIXLabel();
            this.drarinixUpdateProgressRichEditBox = new DRARINIX.DRARINIXControls.DRARINIXRichTextBox();
            this.drarinixInstallStatusLabel = new DRARINIX.DRARINIXControls.DRARINIXLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).BeginInit();
            this.drarinixGroupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixGroupBox2
            // 
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.drarinixGroupBox2.Appearance = appearance1;
            this.drarinixGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            appearance2.BorderColor = System.Drawing.Color.DimGray;
            this.drarinixGroupBox2.ContentAreaAppearance = appearance2;
            this.drarinixGroupBox2.Controls.Add(this.drarinixProgressBar);
            this.drarinixGroupBox2.Controls.Add(this.panel2);
            this.drarinixGroupBox2.Location = new System.Drawing.Point(7, 6);
            this.drarinixGroupBox2.Name = "drarinixGroupBox2";
            this.drarinixGroupBox2.Size = new System.Drawing.Size(635, 504);
            this.drarinixGroupBox2.TabIndex = 1;
            // 
            // drarinixProgressBar
            // 
            this.drarinixProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.drarinixProgressBar.Location = new System.Drawing.Point(17, 393);
            this.drarinixProgressBar.Name = "drarinixProgressBar";
            this.drarinixProgressBar.Size = new System.Drawing.Size(601, 19);
            this.drarinixProgressBar.TabIndex = 78;
            this.drarinixProgressBar.Text = "[Formatted]";
            this.drarinixProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.drarinixInstallStatusLabel);
            this.panel2.Controls.Add(this.drarinixButtonPause);
            this.panel2.Controls.Add(this.drarinixButtonDownload);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.drarinixThreadLabel);
            this.panel2.Controls.Add(this.drarinixUpdateProgressRichEditBox);
            this.panel2.Location = new System.Drawing.Point(13, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(608, 474);
            this.panel2.TabIndex = 35;
            // 
            // drarinixButtonPause
            // 
            appearance5.FontData.Name = "Arial";
            this.drarinixButtonPause.Appearance = appearance5;
            this.drarinixButtonPause.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.drarinixButtonPause.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.drarinixButtonPause.Location = new System.Drawing.Point(4, 440);
            this.drarinixButtonPause.Name = "drarinixButtonPause";
            this.drarinixButtonPause.Size = new System.Drawing.Size(96, 24);
            this.drarinixButtonPause.TabIndex = 79;
            this.drarinixButtonPause.Text = "Pause";
            this.drarinixButtonPause.Click += new System.EventHandler(this.drarinixButtonPause_Click);
            // 
            // drarinixButtonDownload
            // 
            appearance6.FontData.Name = "Arial";
            this.drarinixButtonDownload.Appearance = appearance6;
            this.drarinixButtonDownload.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.drarinixButtonDownload.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.drarinixButtonDownload.Location = new System.Drawing.Point(508, 440);
            this.drarinixButtonDownload.Name = "drarinixButtonDownload";
            this.drarinixButtonDownload.Size = new System.Drawing.Size(96, 24);
            this.drarinixButtonDownload.TabIndex = 78;
            this.drarinixButtonDownload.Text = "Cancel";
            this.drarinixButtonDownload.Click += new System.EventHandler(this.drarinixButtonDownload_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Location = new System.Drawing.Point(4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(600, 125);
            this.panel3.TabIndex = 71;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 125);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // drarinixThreadLabel
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Arial";
            appearance3.TextVAlignAsString = "Middle";
            this.drarinixThreadLabel.Appearance = appearance3;
            this.drarinixThreadLabel.Font = new System.Drawing.Font("Arial Black", 9.75F);
            this.drarinixThreadLabel.Location = new System.Drawing.Point(3, 132);
            this.drarinixThreadLabel.Name = "drarinixThreadLabel";
            this.drarinixThreadLabel.Size = new System.Drawing.Size(600, 15);
            this.drarinixThreadLabel.TabIndex = 60;
            this.drarinixThreadLabel.Text = "Progress:";
            this.drarinixThreadLabel.UseAppStyling = false;
            // 
            // drarinixUpdateProgressRichEditBox
            // 
            this.drarinixUpdateProgressRichEditBox.BackColor = System.Drawing.Color.White;
            this.drarinixUpdateProgressRichEditBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.drarinixUpdateProgressRichEditBox.DetectUrls = false;
            this.drarinixUpdateProgressRichEditBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.drarinixUpdateProgressRichEditBox.HideSelection = false;
            this.drarinixUpdateProgressRichEditBox.Location = new System.Drawing.Point(4, 150);
            this.drarinixUpdateProgressRichEditBox.Name = "drarinixUpdateProgressRichEditBox";
            this.drarinixUpdateProgressRichEditBox.ReadOnly = true;
            this.drarinixUpdateProgressRichEditBox.Size = new System.Drawing.Size(600, 200);
            this.drarinixUpdateProgressRichEditBox.TabIndex = 0;
            this.drarinixUpdateProgressRichEditBox.TabStop = false;
            this.drarinixUpdateProgressRichEditBox.Text = "";
            // 
            // drarinixInstallStatusLabel
            // 
            appearance4.FontData.Name = "Arial";
            appearance4.TextVAlignAsString = "Middle";
            this.drarinixInstallStatusLabel.Appearance = appearance4;
            this.drarinixInstallStatusLabel.Location = new System.Drawing.Point(4, 402);
            this.drarinixInstallStatusLabel.Name = "drarinixInstallStatusLabel";
            this.drarinixInstallStatusLabel.Padding = new System.Drawing.Size(0, 0);
            this.drarinixInstallStatusLabel.Size = new System.Drawing.Size(594, 30);
            this.drarinixInstallStatusLabel.TabIndex = 80;
            this.drarinixInstallStatusLabel.TabStop = true;
            this.drarinixInstallStatusLabel.Value = "Click <b>Install now</b> to install the downloaded components now.<BR/>Click <b>I" +
                "nstall at exit</b> to install the downloaded components at EnSuite exit.";
            // 
            // UpdateDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Controls.Add(this.drarinixGroupBox2);
            this.Name = "UpdateDocument";
            this.Text = "Update";
            ((System.ComponentModel.ISupportInitialize)(this.drarinixGroupBox2)).EndInit();
            this.drarinixGroupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
