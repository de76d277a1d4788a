/*
 * Serves as the application's start page. It shows up to four recent files with icons, a product
 * info line, and a checkbox whose inverse is saved to ShowStartUpPage when the form closes. On
 * load, outside the designer, it fills both lists, writes the local component XML file and starts
 * a BackgroundWorker that checks it against the master and state-info URLs; the completion handler
 * may append an update notice and then deletes the file. The recent list is rebuilt whenever
 * RecentFileList.Restore fires, from the constructor's subscription until FormClosed removes it.
 * Clicking or pressing Enter on a recent file raises openNewDocument with the file's full path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.DRARINIXControls;
using DRARINIX.EnSuiteUIUtility;
using DRARINIXInstall;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using System.IO;

namespace DRARINIX.DocumentManager
{
    public partial class StartupDocumentBase : DocumentBase, IDocument, IStartupDocument
    {
        /// <summary>
        /// Raised by both recent-file handlers with the item key, which is the full file path, and
        /// true when the application's default view is tabbed.
        /// </summary>
        public event OpenNewDocument openNewDocument;
        
        public StartupDocumentBase()
        {
            InitializeComponent();
            // The checkbox means "do not open", so it holds the inverse of ShowStartUpPage.
            // FormClosing writes the inverse back, so leaving the box untouched leaves the setting
            // unchanged.
            this.drarinixOpenStartPageCheckBox.Checked = (GeneralSettings.CommonSettings.ShowStartUpPage == true) ? false : true;
            // Rebuilds the recent list whenever the shared recent-file list raises Restore;
            // FormClosed removes this handler so a closed page is no longer updated.
            GeneralSettings.RecentFileList.Restore += new GeneralSettings.RecentFileList.RestoreRecentFilesList(UpdateRecentFilesList);

            this.FormClosed += new FormClosedEventHandler(StartupDocumentBase_FormClosed);
        }

        void StartupDocumentBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate instance still removes the one added in the constructor, because
            // delegates compare equal by target and method.
            GeneralSettings.RecentFileList.Restore -= new GeneralSettings.RecentFileList.RestoreRecentFilesList(UpdateRecentFilesList);
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.STARTUP;
        }

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\WebDoc.ico";
        }

        /// <summary>
        /// Shows at most the first four entries of ObtainRecentDocumentList: with 6 entries
        /// listLimit stays 4, with 2 it drops to 2, and with 0 the list is only cleared. A null
        /// result leaves the current items as they are.
        /// </summary>
        private void UpdateRecentFilesList()
        {
            ArrayList recentFiles = GeneralSettings.RecentFileList.ObtainRecentDocumentList();

            if (recentFiles != null)
            {
                int listLimit = 4;
                this.drarinixRecentFilesListView.Items.Clear();
                int listCount = recentFiles.Count;
                if (listCount < listLimit)
                {
                    listLimit = listCount;
                }

                for (int i = 0; i < listLimit; i++)
                {
                    string fileName = recentFiles[i].ToString();
                    string fileDisplayName = Path.GetFileName(fileName);
                    // The key keeps the full path for opening the document, while the text shows
                    // only the file name, e.g. a\b\plan.xml is shown as plan.xml.
                    drarinixRecentFilesListView.Items.Add(fileName, fileDisplayName);
                    // Overrides the (0, 0) image size set in the designer before an image is given
                    // to the item.
                    drarinixRecentFilesListView.ViewSettingsList.ImageSize = new Size(-1, -1);

                    // Index i is the item just added, because the list was cleared before the
                    // loop.
                    drarinixRecentFilesListView.Items[i].Appearance.Image = GetIconFromFilePath(fileName);

                    drarinixRecentFilesListView.SelectedItems.Clear();
                }

                
                recentFiles.Clear();
                recentFiles = null;
            }
        }

        /// <summary>
        /// To Obtain Icon 
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private System.Drawing.Bitmap GetIconFromFilePath(string filePath)
        {
            // Uses the icon name recorded for the file from the Images folder; if no name is
            // recorded or that image file is missing, the icon is taken from the file's extension
            // instead.
            string icon = GeneralSettings.RecentFileList.GetRecentFileIcon(filePath);
            if (icon != null &&  icon != string.Empty)
            {
                string imagePath = Application.StartupPath + "\\Images\\" + icon;
                if (System.IO.File.Exists(imagePath))
                {
                    Bitmap iconImage = new Bitmap(imagePath);
                    return iconImage;
                }
                else
                    return DRARINIXUtilities.IconFromFileExtension(filePath);
            }
            else
                return DRARINIXUtilities.IconFromFileExtension(filePath);


        }

        /// <summary>
        /// To Update Product Info List based on Parameters
        /// </summary>
        public void UpdateProductInfoList()
        {


            // Leaves exactly one line in the list, e.g. name "N", year "Y" and build "B" give "N Y
            // -  Build B"; the update check may append a second line later.
            string name = this.MainApplication.GetApplicationName();
            string yearOfRelease = this.MainApplication.GetApplicationYearofRelease();
            string buildDate = this.MainApplication.GetApplicationBuildDate();

            this.drarinixProductInfoListView.Items.Clear();
            string label = name + " " + yearOfRelease + " -  Build " + buildDate;
            drarinixProductInfoListView.Items.Add(label, label);

        }

        /// <summary>
        /// Expects local XML path, master URL and state-info URL in that order. A null array or
        /// fewer than three entries returns UPDATE_LOCALXML_NOT_FOUND without reading anything.
        /// Runs on the worker thread, so exceptions from Load or the check reach the completion
        /// handler as e.Error.
        /// </summary>
        private UPDATE_MESSAGE_NEW BasicUpdateCheck(string[] xmlFiles)
        {
            string localFile;
            string masterUrl;
            string stateInfoUrl;
            UPDATE_MESSAGE_NEW updateMessage = UPDATE_MESSAGE_NEW.UPDATE_LOCALXML_NOT_FOUND;
            if ((xmlFiles != null) && (xmlFiles.Length>= 3)) {
                localFile = (string)(xmlFiles[0]);
                masterUrl = (string)(xmlFiles[1]);
                stateInfoUrl = (string)(xmlFiles[2]);
                XmlDocument localXmlDoc = new XmlDocument();
                // With no resolver, loading the local file does not fetch external resources such
                // as a DTD.
                localXmlDoc.XmlResolver = null;
                localXmlDoc.Load(localFile);
                UpdateManager um = new UpdateManager();

                updateMessage = um.CheckUpdateBasic(localXmlDoc, masterUrl, stateInfoUrl);

            }
            return updateMessage;
        }

        /// <summary>
        /// Every failure, such as a locked file or missing rights, is swallowed, so callers at load
        /// and after the check never see an error from this step.
        /// </summary>
        private void DeleteFile()
        {
            try
            {
                string filepath = Application.StartupPath + "\\" + ((ApplicationBase)this.MainApplication).GetLocalComponentDetailsFile();
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only a left click on an actual item opens a document; ItemFromPoint returns null over
        /// empty space, and nothing happens.
        /// </summary>
        private void drarinixRecentFilesListView_MouseDown(object sender, MouseEventArgs e)
        {
            // When a left  click
            //
            if (e.Button == MouseButtons.Left)
            {
                
                UltraListViewItem eSelectedListViewItem = this.drarinixRecentFilesListView.ItemFromPoint(e.Location);

                // When the user has clicked on an item and the item is available for selection
                //
                if (eSelectedListViewItem != null)
                {
                    
                    DefaultView defaultView = ((ApplicationBase)this.MainApplication).GetApplicationDefaultView();

                    bool activateNewTab = false;
                    if (defaultView == DefaultView.TABBEDVIEW)
                    { 
                        activateNewTab = true; 
                    }

                    openNewDocument(eSelectedListViewItem.Key, activateNewTab);
                }
            }
        }


        private void StartupDocumentBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checking "Do not open this page on application start" saves ShowStartUpPage as
            // false.
            GeneralSettings.CommonSettings.ShowStartUpPage = (this.drarinixOpenStartPageCheckBox.Checked) ? false : true; 

        }

        /// <summary>
        /// Banner and application images come from the Images folder under the startup path; a
        /// missing file just leaves the picture box empty.
        /// </summary>
        private void StartupDocumentBase_Load(object sender, EventArgs e)
        {

            // bannerImageName
            string bannerImageName = Application.StartupPath + "\\Images\\" + ((ApplicationBase)this.MainApplication).GetStartUpPageBannerImageName();

            if (System.IO.File.Exists(bannerImageName))
            {
                HeaderpictureBox.Image = Image.FromFile(bannerImageName);
            }
            else
            { 
                HeaderpictureBox.Image = null;
            }

            // System Info
            string systemInfoIconName = Application.StartupPath + "\\Images\\" + ((ApplicationBase)this.MainApplication).GetStartUpApplicationImageName();
            if (System.IO.File.Exists(systemInfoIconName))
            {
                applicationNamePicBox.Image = Image.FromFile(systemInfoIconName);
            }
            else
            {
                applicationNamePicBox.Image = null;
            }

            //  If the application is running run time
            //
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
            {
                UpdateRecentFilesList();
                UpdateProductInfoList();
                // Removes any leftover file before a fresh one is saved at the same path.
                DeleteFile();
                string localXml = Application.StartupPath + "\\" + ((ApplicationBase)this.MainApplication).GetLocalComponentDetailsFile();
                XmlDocument localDoc = this.MainApplication.CreateApplicationLocalXml();
                localDoc.Save(localXml);
                string[] args = new string[3];

                // This order is the one BasicUpdateCheck reads: local file, master URL, state-info
                // URL.
                args.SetValue(localXml, 0);
                args.SetValue(MainApplication.GetApplicationMasterXmlUrlPath(), 1);
                args.SetValue(MainApplication.GetApplicationStateInfoXmlUrlPath(), 2);

                // Use the background worker Thread to do the updation
                //
                BackgroundWorker bgWorkerBasicUpdate = new BackgroundWorker();

                bgWorkerBasicUpdate.DoWork += new DoWorkEventHandler(BasicUpdate_DoWork);
                bgWorkerBasicUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BasicUpdate_RunWorkerCompleted);
                // Started from the UI thread, so RunWorkerCompleted comes back on that thread; the
                // worker is not stored anywhere else.
                bgWorkerBasicUpdate.RunWorkerAsync(args); // Pass Certain Arguments
            }
        }

        /// <summary>
        /// Runs on the UI thread, so adding to the list view here is allowed. If DoWork threw,
        /// e.Result is not read and the check counts as an unknown error. Any result other than the two
        /// "available" values adds nothing. The comparison file is deleted only after the check has
        /// finished, because the worker loads it by path.
        /// </summary>
        private void BasicUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UPDATE_MESSAGE_NEW result = e.Error == null ? (UPDATE_MESSAGE_NEW)e.Result : UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            switch (result)
            {
                case UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE:
                case UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE:
                    string updateMessageAvailable = "Update is available";
                    this.drarinixProductInfoListView.Items.Add(updateMessageAvailable, updateMessageAvailable);
                    break;
                case UPDATE_MESSAGE_NEW.UPDATE_LATEST:
                    break;
                default:
                    break;

            }
            this.drarinixProductInfoListView.SelectedItems.Clear();
            DeleteFile(); // To delete the xml file once used.
            
            
        }

        /// <summary>
        /// e.Argument is the three-string array passed to RunWorkerAsync, and the message stored in
        /// e.Result is what the completion handler reads.
        /// </summary>
        private void BasicUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] xmls = (string[])e.Argument;
            e.Result = BasicUpdateCheck(xmls);
        }

        /// <summary>
        /// Enter opens the active item, which keyboard navigation moves, instead of the item under
        /// the pointer as in MouseDown; the tabbed-view rule is the same.
        /// </summary>
        private void drarinixRecentFilesListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UltraListViewItem eSelectedListViewItem = this.drarinixRecentFilesListView.ActiveItem;

                // When the user has clicked on an item and the item is available for selection
                //
                if (eSelectedListViewItem != null)
                {

                    DefaultView defaultView = ((ApplicationBase)this.MainApplication).GetApplicationDefaultView();

                    bool activateNewTab = false;
                    if (defaultView == DefaultView.TABBEDVIEW)
                    {
                        activateNewTab = true;
                    }

                    openNewDocument(eSelectedListViewItem.Key, activateNewTab);
                }
            }
        }

    

    }
}
