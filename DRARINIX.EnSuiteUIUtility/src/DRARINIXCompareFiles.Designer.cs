namespace DRARINIX.EnSuiteUIUtility
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;

    /// <summary>
    /// Wizard to compare files.
    /// </summary>
    public class DRARINIXCompareFiles : DRARINIXTabbedForm
    {
        #region DataMembers
        /// <summary>
        /// Source document name.
        /// </summary>
        private string m_sSrcDocName;

        /// <summary>
        /// Second document name.
        /// </summary>
        private string m_sSecDocName;

        /// <summary>
        /// List of open documents.
        /// </summary>
        private List<IDocument> m_OpenedDocList;

        /// <summary>
        /// Tab page holding the compare controls.
        /// </summary>
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;

        /// <summary>
        /// Shared tab header label.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel drarinixTabHeaderLabel1;

        /// <summary>
        /// Group box of the file to compare with.
        /// </summary>
        protected Infragistics.Win.Misc.UltraGroupBox drarinixCompareTargetFileGroupBox;

        /// <summary>
        /// Drop down button to pick the file to compare with from open documents.
        /// </summary>
        protected Infragistics.Win.Misc.UltraDropDownButton compareTargetFileDropDownButton;

        /// <summary>
        /// Browse button of the file to compare with.
        /// </summary>
        protected Infragistics.Win.Misc.UltraButton drarinixCompareTargetFileBrowseBtn;

        /// <summary>
        /// Text box of the file to compare with.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor drarinixCompareTargetFileEditBox;

        /// <summary>
        /// List view of open documents.
        /// </summary>
        protected Infragistics.Win.UltraWinListView.UltraListView drarinixCompareListView;

        /// <summary>
        /// Popup container hosting the list view.
        /// </summary>
        protected Infragistics.Win.Misc.UltraPopupControlContainer popupControlContainer;

        /// <summary>
        /// Group box of the reference file.
        /// </summary>
        protected Infragistics.Win.Misc.UltraGroupBox drarinixCompareSourceFileGroupBox;

        /// <summary>
        /// Drop down button to pick the reference file from open documents.
        /// </summary>
        protected Infragistics.Win.Misc.UltraDropDownButton compareSourceFileDropDownButton;

        /// <summary>
        /// Browse button of the reference file.
        /// </summary>
        protected Infragistics.Win.Misc.UltraButton drarinixCompareSourceFileBrowseBtn;

        /// <summary>
        /// Text box of the reference file.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor drarinixCompareSourceFileEditBox;

        /// <summary>
        /// Reference file description label.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel drarinixLabel8;

        /// <summary>
        /// Title label.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel drarinixTitleLabel1;

        /// <summary>
        /// Title picture.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets document name.
        /// </summary>
        public string FIRSTDOC
        {
            get
            {
                return this.m_sSrcDocName;
            }

            set
            {
                this.m_sSrcDocName = value;
            }
        }

        /// <summary>
        /// Gets the model no of first document opened for compare.
        /// </summary>        
        public int FIRSTDOCMODELNO
        {
            get
            {
                int iModelNo = -1;
                string[] fileInfo = this.drarinixCompareSourceFileEditBox.Tag as string[];
                if (fileInfo != null && fileInfo.GetLength(0) > 1)
                {
                    iModelNo = Convert.ToInt32(fileInfo[1]);
                }

                return iModelNo;
            }
        }

        /// <summary>
        /// Gets the document name.
        /// </summary>        
        public string SECONDDOC
        {
            get
            {
                return this.m_sSecDocName;
            }

            set
            {
                this.m_sSecDocName = value;
            }
        }

        /// <summary>
        /// Gets the model no of document to be opened for compare.
        /// </summary>        
        public int SECONDDOCMODELNO
        {
            get
            {
                int iModelNo = -1;
                string[] fileInfo = this.drarinixCompareTargetFileEditBox.Tag as string[];
                if (fileInfo != null && fileInfo.GetLength(0) > 1)
                {
                    iModelNo = Convert.ToInt32(fileInfo[1]);
                }

                return iModelNo;
            }
        }

        /// <summary>
        /// Gets opened doc list.
        /// </summary>
        protected List<IDocument> OPENEDDOCS
        {
            get
            {
                return this.m_OpenedDocList;
            }

            set
            {
                this.m_OpenedDocList = value;
            }
        }

        /// <summary>
        /// Document status.
        /// </summary>
        protected enum DOCSTATE
        {
            /// <summary>
            /// None of object loaded.
            /// </summary>
            NOT_LOADED = 0,

            /// <summary>
            /// Part document is loaded.
            /// </summary>
            LOADED_PART = 1,

            /// <summary>
            /// Assembly document is loaded.
            /// </summary>
            LOADED_ASSEMBLY = 2
        }
        #endregion


        #region Public Methods
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DRARINIXCompareFiles"/> class.
        /// </summary>
        public DRARINIXCompareFiles()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DRARINIXCompareFiles"/> class.
        /// </summary>
        /// <param name="openedDocList">Opened doc list.</param>
        public DRARINIXCompareFiles(List<IDocument> openedDocList)
        {
            this.InitializeComponent();
            this.m_OpenedDocList = openedDocList;
        }
        #endregion
        #endregion

        /// <summary>
        /// Validates the input file type.
        /// </summary>
        /// <param name="strFileName">File Name.</param>
        /// <returns>true if file type is part or assembly.</returns>
        private bool ValidateFileType(string strFileName)
        {
            FILEINFO fileinfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(strFileName, fileinfo);

            if (fileinfo.eDocType != DOCUMENTTYPE.CAD3D && fileinfo.eDocType != DOCUMENTTYPE.POINTCLOUD && fileinfo.eDocType != DOCUMENTTYPE.TESSELATION)
            {
                MessageBox.Show(this, "Invalid File - Selected file is not supported for this operation.", "Model Compare");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the source document sub type.
        /// </summary>
        /// <param name="fileName">file name.</param>
        /// <returns>CADDOCSUBTYPE.</returns>
        private CADDOCSUBTYPE GetSourceDocSubType(string fileName)
        {
            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, fileInfo);
            return fileInfo.eCadDocSubType;
        }

        /// <summary>
        /// Hanlder to handle events when active tab is changed in tab control.
        /// </summary>
        /// <param name="sender">tab control object.</param>
        /// <param name="e">event args.</param>
        protected override void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Index == 0)
            {
                this.drarinixButtonNext.Visible = true;
                if (!string.IsNullOrEmpty(this.m_sSrcDocName) && !string.IsNullOrEmpty(this.m_sSecDocName))
                {
                    this.drarinixButtonNext.Enabled = true;
                }

                this.drarinixButtonNext.Text = "OK";
                this.drarinixButtonNext.DialogResult = DialogResult.OK;
                this.drarinixButtonFinish.Text = "Cancel";
                this.drarinixButtonFinish.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Handler to handle once clicked on Browse button a valid file name should be copied into text field.
        /// </summary>
        /// <param name="sender">Browse Button.</param>
        /// <param name="e">Type of event handler.</param>
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            string curButtonName = (sender as Infragistics.Win.Misc.UltraButton).Name;
            switch (curButtonName)
            {
                case "drarinixCompareSourceFileBrowseBtn":
                    {
                        System.Collections.ArrayList fileTypes = new System.Collections.ArrayList();
                        fileTypes.Add((short)DOCUMENTTYPE.CAD3D);
                        fileTypes.Add((short)DOCUMENTTYPE.TESSELATION);
                        fileTypes.Add((short)DOCUMENTTYPE.POINTCLOUD);
                        System.Collections.ArrayList filterList = FileDialogs.GetModifiedDlgFilterList(fileTypes, null, FILEDIALOGOPTION.OPEN);
                        filterList.Insert(0, "All files (*.*)|*.*|");
                        FileDialogs.FilterList = filterList;
                        string openFileName = FileDialogs.GetFileName(FILEDIALOGOPTION.OPEN);
                        if (openFileName == null)
                        {
                            return;
                        }

                        if (!ValidateFileType(openFileName))
                        {
                            return;
                        }

                        this.drarinixCompareSourceFileEditBox.Text = openFileName;
                        this.drarinixCompareSourceFileEditBox.Tag = new string[2] { openFileName, "-1" };
                        this.drarinixCompareTargetFileBrowseBtn.Enabled = true;
                        this.drarinixCompareTargetFileBrowseBtn.Focus();
                    }

                    break;
                case "drarinixCompareTargetFileBrowseBtn":
                    {
                        System.Collections.ArrayList fileTypes = new System.Collections.ArrayList();
                        fileTypes.Add((short)DOCUMENTTYPE.CAD3D);
                        fileTypes.Add((short)DOCUMENTTYPE.TESSELATION);
                        fileTypes.Add((short)DOCUMENTTYPE.POINTCLOUD);
                        System.Collections.ArrayList filterNames = new System.Collections.ArrayList();
                        if (this.GetSourceDocSubType(this.drarinixCompareSourceFileEditBox.Text) == CADDOCSUBTYPE.TESSELATION)
                        {
                            filterNames.Add("CLOUD");
                            fileTypes.Remove((short)DOCUMENTTYPE.POINTCLOUD);
                        }

                        if (this.GetSourceDocSubType(this.drarinixCompareSourceFileEditBox.Text) == CADDOCSUBTYPE.CLOUD)
                        {
                            filterNames.Add("CLOUD");
                            filterNames.Add("STL");
                            filterNames.Add("JT");
                            filterNames.Add("CGR");
                            filterNames.Add("INVENTOR");
                            filterNames.Add("SOLIDEDGE");
                            fileTypes.Remove((short)DOCUMENTTYPE.TESSELATION);
                            fileTypes.Remove((short)DOCUMENTTYPE.POINTCLOUD);
                        }

                        System.Collections.ArrayList filterList = FileDialogs.GetModifiedDlgFilterList(fileTypes, null, FILEDIALOGOPTION.OPEN, filterNames);
                        filterList.Insert(0, "All files (*.*)|*.*|");
                        FileDialogs.FilterList = filterList;
                        string openFileName = FileDialogs.GetFileName(FILEDIALOGOPTION.OPEN);
                        if (openFileName == null)
                        {
                            return;
                        }

                        if (!ValidateFileType(openFileName))
                        {
                            return;
                        }

                        this.drarinixCompareTargetFileEditBox.Text = openFileName;
                        this.drarinixCompareTargetFileEditBox.Tag = new string[2] { openFileName, "-1" };
                    }

                    break;
                default:
                    break;
            }

            if (this.drarinixCompareSourceFileEditBox.Text.Length > 0 && this.drarinixCompareTargetFileEditBox.Text.Length > 0)
            {
                this.drarinixButtonNext.Enabled = true;
                this.AcceptButton = this.drarinixButtonNext;
                this.drarinixButtonNext.Focus();
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }

        /// <summary>
        /// On text change event handler to show file name.
        /// </summary>
        /// <param name="sender">drarinixCompareSourceFileEditBox.</param>
        /// <param name="e">TextChanged event.</param>
        private void drarinixCompareSourceFileEditBox_TextChanged(object sender, EventArgs e)
        {
            this.m_sSrcDocName = this.drarinixCompareSourceFileEditBox.Text;
        }

        /// <summary>
        /// On text change event handler to show file name.
        /// </summary>
        /// <param name="sender">drarinixCompareTargetFileEditBox.</param>
        /// <param name="e">TextChanged event.</param>
        private void drarinixCompareTargetFileEditBox_TextChanged(object sender, EventArgs e)
        {
            this.m_sSecDocName = this.drarinixCompareTargetFileEditBox.Text;
        }

        /// <summary>
        /// Handler to fill up dropped down with list of open docs.
        /// </summary>
        /// <param name="sender">DropDownButton.</param>
        /// <param name="e">Drop down event.</param>
        protected void DropDownButton_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Infragistics.Win.Misc.UltraDropDownButton button = sender as Infragistics.Win.Misc.UltraDropDownButton;
            List<IDocument> docs = new List<IDocument>();
            docs = this.GetSupportedDocList();
            this.drarinixCompareListView.Items.Clear();
            if (docs.Count < 1)
            {
                return;
            }
            
            DOCSTATE iIsSourceAssembly = DRARINIXCompareFiles.DOCSTATE.NOT_LOADED;
            string strSrcFileName = string.Empty;
            bool bNeedToDisable = false;
            if (this.drarinixCompareSourceFileEditBox.Text != string.Empty)
            {
                bNeedToDisable = true;
            }

            switch (button.Name)
            {
                case "compareSourceFileDropDownButton":
                    strSrcFileName = this.drarinixCompareTargetFileEditBox.Text;

                    // Find whether the other selected doc is an assembly.
                    iIsSourceAssembly = this.IsSourceDocAssembly(this.m_sSecDocName, docs);
                    bNeedToDisable = false;
                    break;
                case "compareTargetFileDropDownButton":
                    strSrcFileName = this.drarinixCompareSourceFileEditBox.Text;

                    // Find whether the other selected doc is an assembly.
                    iIsSourceAssembly = this.IsSourceDocAssembly(this.m_sSrcDocName, docs);
                    break;
                default:
                    break;
            }

            CADDOCSUBTYPE l_dMainDocSubType = this.GetSourceDocSubType(strSrcFileName);
            foreach (FormatDocumentBase doc in docs)
            {
                if (doc.SourceFileName == strSrcFileName && (doc as ICADDocument).ModelNumber == this.FIRSTDOCMODELNO)
                {
                    docs.Remove(doc as IDocument);
                    break;
                }
            }

            this.SetDocumentsList(docs, bNeedToDisable, iIsSourceAssembly, l_dMainDocSubType);
        }

        /// <summary>
        /// Initializes controls which require initialization.
        /// </summary>
        public void InitializeControls()
        {
            this.drarinixButtonPrev.Enabled = false;
            this.drarinixButtonPrev.Visible = false;
            this.drarinixButtonNext.Enabled = false;
            this.drarinixButtonNext.Visible = false;
            this.drarinixButtonNext.Text = "OK";
            this.drarinixButtonFinish.Text = "Cancel";
            if (this.m_OpenedDocList != null && this.m_OpenedDocList.Count < 1)
            {
                this.compareTargetFileDropDownButton.Enabled = false;
                this.compareSourceFileDropDownButton.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the Next button and closes the popup once a single item is selected.
        /// </summary>
        /// <param name="sender">List view.</param>
        /// <param name="e">Event params.</param>
        private void drarinixCompareListView_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            this.SetNextButtonEnableStatus();
            if (e.SelectedItems.Count == 1)
            {
                this.popupControlContainer.Close();
            }
        }

        /// <summary>
        /// Mouse up handler to close the popup once an item is selected.
        /// </summary>
        /// <param name="sender"> control.</param>
        /// <param name="e">Args.</param>
        private void drarinixCompareListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && sender is UltraListView && this.drarinixCompareListView.SelectedItems.Count > 0)
            {
                if (this.compareSourceFileDropDownButton.IsDroppedDown)
                {
                    this.popupControlContainer.Close();
                }
                else if (this.compareTargetFileDropDownButton.IsDroppedDown)
                {
                    this.popupControlContainer.Close();
                }
            }
        }

        /// <summary>
        /// Makes the reference file browse button the accept button and focuses it.
        /// </summary>
        protected void DisableListView()
        {
            this.AcceptButton = this.drarinixCompareSourceFileBrowseBtn;
            this.drarinixCompareSourceFileBrowseBtn.Focus();
        }

        /// <summary>
        /// This function Enables or disables the NEXT button based on the item selection.
        /// </summary>
        protected void SetNextButtonEnableStatus()
        {
            if (this.drarinixCompareListView.SelectedItems != null && this.drarinixCompareListView.SelectedItems.Count > 0)
            {
                this.drarinixButtonNext.Enabled = true;
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }

        /// <summary>
        /// Drop-down list view close handler to copy the selected item to corresponsing text box.
        /// </summary>
        /// <param name="sender"> Drop-down button.</param>
        /// <param name="e">Args.</param>
        private void DropDownButton_ClosedUp(object sender, EventArgs e)
        {
            switch ((sender as Infragistics.Win.Misc.UltraDropDownButton).Tag.ToString())
            {
                case "Reference File":
                    if (this.compareTargetFileDropDownButton.IsDroppedDown)
                    {
                        this.compareTargetFileDropDownButton.CloseUp();
                    }

                    if (this.drarinixCompareListView.SelectedItems.Count > 0)
                    {
                        string[] l_dFileInfo = (string[])this.drarinixCompareListView.SelectedItems[0].Tag;
                        this.drarinixCompareSourceFileEditBox.Text = l_dFileInfo[0];
                        this.drarinixCompareSourceFileEditBox.Tag = l_dFileInfo;
                        this.m_sSrcDocName = this.drarinixCompareSourceFileEditBox.Text;
                    }

                    if (System.IO.File.Exists(this.drarinixCompareSourceFileEditBox.Text))
                    {
                        this.drarinixCompareTargetFileBrowseBtn.Enabled = true;
                    }

                    break;
                case "Target File":
                    if (this.compareSourceFileDropDownButton.IsDroppedDown)
                    {
                        this.compareSourceFileDropDownButton.CloseUp();
                    }

                    if (this.drarinixCompareListView.SelectedItems.Count > 0)
                    {
                        string[] l_dFileInfo = (string[])this.drarinixCompareListView.SelectedItems[0].Tag;
                        this.drarinixCompareTargetFileEditBox.Text = l_dFileInfo[0];
                        this.drarinixCompareTargetFileEditBox.Tag = l_dFileInfo;
                        this.m_sSecDocName = l_dFileInfo[0];
                    }

                    break;
            }

            if (this.drarinixCompareSourceFileEditBox.Text.Length > 0 && this.drarinixCompareTargetFileEditBox.Text.Length > 0)
            {
                this.drarinixButtonNext.Enabled = true;
                this.AcceptButton = this.drarinixButtonNext;
                this.drarinixButtonNext.Focus();
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }
        #region Event Handlers
        /// <summary>
        /// Event Handler to handle clicking events on Next Button.
        /// </summary>
        /// <param name="sender">Next button.</param>
        /// <param name="e">Event details.</param>
        protected override void drarinixButtonNext_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event Handler to handle clicking events on Finish Button.
        /// </summary>
        /// <param name="sender">Finish button.</param>
        /// <param name="e">Event details.</param>
        protected override void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Gets the selected target file.
        /// </summary>
        /// <param name="modelNumber">ID of assembly any.</param>
        /// <returns>returns selected file path.</returns>        
        protected string GetSelectedTargetFile(ref int modelNumber)
        {
            string strFilePath = null;
            try
            {
                if (this.drarinixCompareListView.Enabled.Equals(true))
                {
                    if (this.drarinixCompareTargetFileEditBox.Text != string.Empty)
                    {
                        strFilePath = this.drarinixCompareTargetFileEditBox.Text;
                    }

                    if (this.drarinixCompareTargetFileEditBox.Tag != null)
                    {
                        string[] fileNModel = (string[])this.drarinixCompareTargetFileEditBox.Tag;
                        strFilePath = fileNModel[0];
                        modelNumber = Convert.ToInt32(fileNModel[1]);
                    }
                }
            }
            catch
            {
            }

            return strFilePath;
        }

        /// <summary>
        /// Gets whether the open document of the given file is loaded as part or assembly.
        /// </summary>
        /// <param name="cmprFileName">Ref File Path.</param>
        /// <param name="documentsList">Document List.</param>        
        /// <returns>returns selected file assembly status.</returns>        
        private DOCSTATE IsSourceDocAssembly(string cmprFileName, List<IDocument> documentsList)
        {
            DRARINIXCompareFiles.DOCSTATE iIsSourceAssembly = DRARINIXCompareFiles.DOCSTATE.NOT_LOADED;

            foreach (IDocument doc in documentsList)
            {
                if (doc is ICADDocument)
                {
                    string strDocName = doc.DocumentName;
                    string strSrcFileName = ((doc as IFormatDocument).SourceFileName);
                    if (cmprFileName == strSrcFileName)
                    {
                        iIsSourceAssembly = (doc as ICADDocument).IsAssembly() ? DRARINIXCompareFiles.DOCSTATE.LOADED_ASSEMBLY : DRARINIXCompareFiles.DOCSTATE.LOADED_PART;
                        break;
                    }
                }
            }

            return iIsSourceAssembly;
        }

        /// <summary>
        /// sets the document in the List
        /// </summary>
        /// <param name="documentsList">document</param>
        /// <param name="bNeedToDisable">sets the bool.</param>
        /// <param name="iIsSourceAssembly">sets the Docstate.</param>
        /// <param name="l_dMainDocSubType">Doc Type.</param>
        protected void SetDocumentsList(List<IDocument> documentsList, bool bNeedToDisable, DOCSTATE iIsSourceAssembly, CADDOCSUBTYPE l_dMainDocSubType)
        {
            foreach (IDocument doc in documentsList)
            {
                string strDocName = doc.DocumentName;
                string strSrcFileName = (doc as IFormatDocument).SourceFileName;
                DOCSTATE iIsBeingCompairedAssembly = DRARINIXCompareFiles.DOCSTATE.NOT_LOADED;
                if (doc is ICADDocument && doc is ICADDocument)
                {
                    iIsBeingCompairedAssembly = (doc as ICADDocument).IsAssembly() ? DRARINIXCompareFiles.DOCSTATE.LOADED_ASSEMBLY : DRARINIXCompareFiles.DOCSTATE.LOADED_PART;
                }

                CADDOCSUBTYPE l_dDocSubType = (doc as FormatDocumentBase).CADDOCUMENTSUBTYPE;
                string modelName = (doc as ICADDocument).ModelName;
                int modelNumber = (doc as ICADDocument).ModelNumber;
                if (!string.IsNullOrEmpty(modelName))
                {
                    strDocName += " - Model: " + modelName;
                }

                UltraListViewItem item = new UltraListViewItem(strDocName, (UltraListViewSubItem[])null);
                item.Tag = new string[2] { strSrcFileName, modelNumber.ToString() };
                System.Drawing.Bitmap icon = DRARINIXUtilities.IconFromFileExtension(strSrcFileName);
                item.Appearance.Image = icon != null ? icon : null;
                this.drarinixCompareListView.Items.Add(item);

                if (bNeedToDisable)
                {
                    bool bOptionsNeedsToDisable = false;
                    if (iIsSourceAssembly == DRARINIXCompareFiles.DOCSTATE.NOT_LOADED)
                    {
                        bOptionsNeedsToDisable = false;
                    }
                    else if (iIsSourceAssembly == DRARINIXCompareFiles.DOCSTATE.LOADED_PART)
                    {
                        if (iIsBeingCompairedAssembly == DRARINIXCompareFiles.DOCSTATE.LOADED_ASSEMBLY)
                        {
                            bOptionsNeedsToDisable = true;
                        }
                        else
                        {
                            bOptionsNeedsToDisable = false;
                        }
                    }
                    else
                    {
                        if (iIsBeingCompairedAssembly == DRARINIXCompareFiles.DOCSTATE.LOADED_PART)
                        {
                            bOptionsNeedsToDisable = true;
                        }
                        else
                        {
                            bOptionsNeedsToDisable = false;
                        }
                    }

                    if ((l_dMainDocSubType == CADDOCSUBTYPE.CLOUD && (l_dDocSubType == CADDOCSUBTYPE.CLOUD || l_dDocSubType == CADDOCSUBTYPE.TESSELATION))
                        || (l_dMainDocSubType == CADDOCSUBTYPE.TESSELATION && l_dDocSubType == CADDOCSUBTYPE.CLOUD) || bOptionsNeedsToDisable)
                    {
                        item.Enabled = false;
                    }
                }
            }

            int itemCount = this.drarinixCompareListView.Items.Count;
            int enabledItems = 0;
            if (itemCount > 0)
            {
                for (int cnt = 0; cnt < itemCount; cnt++)
                {
                    if (this.drarinixCompareListView.Items[cnt].Enabled)
                    {
                        enabledItems++;
                    }
                }

                if (enabledItems > 0)
                {
                    this.AcceptButton = this.drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                }
            }
        }

        /// <summary>
        /// Gets the supported doc list from the exitings docs list.
        /// </summary>
        /// <returns>Supported docs only</returns>
        protected List<IDocument> GetSupportedDocList()
        {
            List<IDocument> docs = new List<IDocument>();
            if (this.m_OpenedDocList != null)
            {
                foreach (IDocument doc in this.m_OpenedDocList)
                {
                    short type = doc.GetDocumentType();
                    if (type == DOCUMENTTYPE.CAD3D || type == DOCUMENTTYPE.TESSELATION || type == DOCUMENTTYPE.POINTCLOUD)
                    {
                        docs.Add(doc);
                    }
                }
            }

            return docs;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXCompareFiles));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.drarinixCompareTargetFileGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.compareTargetFileDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.popupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.drarinixCompareListView = new Infragistics.Win.UltraWinListView.UltraListView();
            this.drarinixCompareTargetFileBrowseBtn = new Infragistics.Win.Misc.UltraButton();
            this.drarinixCompareTargetFileEditBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.drarinixTabHeaderLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.drarinixCompareSourceFileGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.compareSourceFileDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.drarinixCompareSourceFileBrowseBtn = new Infragistics.Win.Misc.UltraButton();
            this.drarinixCompareSourceFileEditBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.drarinixLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.drarinixTitleLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.drarinixTabControl1).BeginInit();
            this.drarinixTabControl1.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareTargetFileGroupBox).BeginInit();
            this.drarinixCompareTargetFileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareListView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareTargetFileEditBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareSourceFileGroupBox).BeginInit();
            this.drarinixCompareSourceFileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareSourceFileEditBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();

            // drarinixLabel1
            this.drarinixLabel1.Location = new System.Drawing.Point(0, 323);
            this.drarinixLabel1.Size = new System.Drawing.Size(534, 50);

            // drarinixButtonNext
            this.drarinixButtonNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.drarinixButtonNext.TabIndex = 0;

            // drarinixButtonFinish
            this.drarinixButtonFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.drarinixButtonFinish.TabIndex = 1;

            // drarinixTabControl1
            this.drarinixTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.drarinixTabControl1.Location = new System.Drawing.Point(75, 0);
            this.drarinixTabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.drarinixTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] { this.drarinixTabHeaderLabel1 });
            this.drarinixTabControl1.Size = new System.Drawing.Size(458, 320);
            this.drarinixTabControl1.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.drarinixTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1 });
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.drarinixTabControl1.Controls.SetChildIndex(this.ultraTabSharedControlsPage1, 0);

            // ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Controls.Add(this.drarinixTabHeaderLabel1);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(458, 320);

            // drarinixButtonPrev
            this.drarinixButtonPrev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.drarinixButtonPrev.TabIndex = 2;

            // ultraTabPageControl1
            this.ultraTabPageControl1.Controls.Add(this.drarinixCompareSourceFileGroupBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixTitleLabel1);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.drarinixCompareTargetFileGroupBox);
            this.ultraTabPageControl1.Controls.Add(this.drarinixCompareListView);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(458, 320);

            // drarinixCompareTargetFileGroupBox
            this.drarinixCompareTargetFileGroupBox.Controls.Add(this.compareTargetFileDropDownButton);
            this.drarinixCompareTargetFileGroupBox.Controls.Add(this.drarinixCompareTargetFileBrowseBtn);
            this.drarinixCompareTargetFileGroupBox.Controls.Add(this.drarinixCompareTargetFileEditBox);
            this.drarinixCompareTargetFileGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixCompareTargetFileGroupBox.HeaderAppearance = appearance1;
            this.drarinixCompareTargetFileGroupBox.Location = new System.Drawing.Point(15, 203);
            this.drarinixCompareTargetFileGroupBox.Name = "drarinixCompareTargetFileGroupBox";
            this.drarinixCompareTargetFileGroupBox.Size = new System.Drawing.Size(431, 85);
            this.drarinixCompareTargetFileGroupBox.TabIndex = 11;
            this.drarinixCompareTargetFileGroupBox.Text = "Compare with";
            this.drarinixCompareTargetFileGroupBox.WrapText = false;

            // compareTargetFileDropDownButton
            appearance2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(207, 207, 207);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(136, 136, 136);
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.compareTargetFileDropDownButton.Appearance = appearance2;
            this.compareTargetFileDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.compareTargetFileDropDownButton.Location = new System.Drawing.Point(294, 50);
            this.compareTargetFileDropDownButton.Name = "compareTargetFileDropDownButton";
            this.compareTargetFileDropDownButton.PopupItemKey = "drarinixCompareListView";
            this.compareTargetFileDropDownButton.PopupItemProvider = this.popupControlContainer;
            this.compareTargetFileDropDownButton.RightAlignPopup = Infragistics.Win.DefaultableBoolean.True;
            this.compareTargetFileDropDownButton.ShowFocusRect = false;
            this.compareTargetFileDropDownButton.ShowOutline = false;
            this.compareTargetFileDropDownButton.Size = new System.Drawing.Size(126, 22);
            this.compareTargetFileDropDownButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.compareTargetFileDropDownButton.TabIndex = 3;
            this.compareTargetFileDropDownButton.Tag = "Target File";
            this.compareTargetFileDropDownButton.Text = "Select from Open list";
            this.compareTargetFileDropDownButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.compareTargetFileDropDownButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.compareTargetFileDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.compareTargetFileDropDownButton.DroppingDown += new System.ComponentModel.CancelEventHandler(this.DropDownButton_DroppingDown);
            this.compareTargetFileDropDownButton.ClosedUp += new System.EventHandler(this.DropDownButton_ClosedUp);

            // popupControlContainer
            this.popupControlContainer.PopupControl = this.drarinixCompareListView;

            // drarinixCompareListView
            this.drarinixCompareListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.drarinixCompareListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.drarinixCompareListView.Location = new System.Drawing.Point(-14, 244);
            this.drarinixCompareListView.Margin = new System.Windows.Forms.Padding(0);
            this.drarinixCompareListView.Name = "drarinixCompareListView";
            this.drarinixCompareListView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.drarinixCompareListView.ShowGroups = false;
            this.drarinixCompareListView.Size = new System.Drawing.Size(249, 92);
            this.drarinixCompareListView.TabIndex = 10;
            this.drarinixCompareListView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixCompareListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.drarinixCompareListView.ViewSettingsDetails.AllowColumnMoving = false;
            this.drarinixCompareListView.ViewSettingsDetails.AllowColumnSizing = false;
            this.drarinixCompareListView.ViewSettingsDetails.AllowColumnSorting = false;
            this.drarinixCompareListView.ViewSettingsDetails.ColumnHeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixCompareListView.ViewSettingsDetails.ColumnsShowSortIndicators = false;
            this.drarinixCompareListView.ViewSettingsDetails.SubItemColumnsVisibleByDefault = false;
            this.drarinixCompareListView.ViewSettingsList.MultiColumn = false;
            this.drarinixCompareListView.Visible = false;
            this.drarinixCompareListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.drarinixCompareListView_MouseUp);
            this.drarinixCompareListView.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.drarinixCompareListView_ItemSelectionChanged);

            // drarinixCompareTargetFileBrowseBtn
            appearance3.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(207, 207, 207);
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance3.BorderColor3DBase = System.Drawing.Color.FromArgb(136, 136, 136);
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.drarinixCompareTargetFileBrowseBtn.Appearance = appearance3;
            this.drarinixCompareTargetFileBrowseBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.drarinixCompareTargetFileBrowseBtn.Location = new System.Drawing.Point(223, 50);
            this.drarinixCompareTargetFileBrowseBtn.Name = "drarinixCompareTargetFileBrowseBtn";
            this.drarinixCompareTargetFileBrowseBtn.ShowFocusRect = false;
            this.drarinixCompareTargetFileBrowseBtn.ShowOutline = false;
            this.drarinixCompareTargetFileBrowseBtn.Size = new System.Drawing.Size(61, 22);
            this.drarinixCompareTargetFileBrowseBtn.TabIndex = 2;
            this.drarinixCompareTargetFileBrowseBtn.Text = "Browse...";
            this.drarinixCompareTargetFileBrowseBtn.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixCompareTargetFileBrowseBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixCompareTargetFileBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);

            // drarinixCompareTargetFileEditBox
            appearance4.BackColor = System.Drawing.Color.White;
            this.drarinixCompareTargetFileEditBox.Appearance = appearance4;
            this.drarinixCompareTargetFileEditBox.Location = new System.Drawing.Point(10, 19);
            this.drarinixCompareTargetFileEditBox.Name = "drarinixCompareTargetFileEditBox";
            this.drarinixCompareTargetFileEditBox.ReadOnly = true;
            this.drarinixCompareTargetFileEditBox.Size = new System.Drawing.Size(410, 21);
            this.drarinixCompareTargetFileEditBox.TabIndex = 1;
            this.drarinixCompareTargetFileEditBox.TextChanged += new System.EventHandler(this.drarinixCompareTargetFileEditBox_TextChanged);

            // drarinixTabHeaderLabel1
            this.drarinixTabHeaderLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.drarinixTabHeaderLabel1.Location = new System.Drawing.Point(0, 0);
            this.drarinixTabHeaderLabel1.Name = "drarinixTabHeaderLabel1";
            this.drarinixTabHeaderLabel1.Size = new System.Drawing.Size(458, 75);
            this.drarinixTabHeaderLabel1.TabIndex = 7;

            // drarinixCompareSourceFileGroupBox
            this.drarinixCompareSourceFileGroupBox.Controls.Add(this.compareSourceFileDropDownButton);
            this.drarinixCompareSourceFileGroupBox.Controls.Add(this.drarinixCompareSourceFileBrowseBtn);
            this.drarinixCompareSourceFileGroupBox.Controls.Add(this.drarinixCompareSourceFileEditBox);
            this.drarinixCompareSourceFileGroupBox.Controls.Add(this.drarinixLabel8);
            this.drarinixCompareSourceFileGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.drarinixCompareSourceFileGroupBox.HeaderAppearance = appearance5;
            this.drarinixCompareSourceFileGroupBox.Location = new System.Drawing.Point(15, 88);
            this.drarinixCompareSourceFileGroupBox.Name = "drarinixCompareSourceFileGroupBox";
            this.drarinixCompareSourceFileGroupBox.Size = new System.Drawing.Size(431, 108);
            this.drarinixCompareSourceFileGroupBox.TabIndex = 14;
            this.drarinixCompareSourceFileGroupBox.Text = "Reference file";
            this.drarinixCompareSourceFileGroupBox.WrapText = false;

            // compareSourceFileDropDownButton
            appearance6.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(207, 207, 207);
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance6.BorderColor3DBase = System.Drawing.Color.FromArgb(136, 136, 136);
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.compareSourceFileDropDownButton.Appearance = appearance6;
            this.compareSourceFileDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.compareSourceFileDropDownButton.Location = new System.Drawing.Point(294, 75);
            this.compareSourceFileDropDownButton.Name = "compareSourceFileDropDownButton";
            this.compareSourceFileDropDownButton.PopupItemKey = "drarinixCompareListView";
            this.compareSourceFileDropDownButton.PopupItemProvider = this.popupControlContainer;
            this.compareSourceFileDropDownButton.RightAlignPopup = Infragistics.Win.DefaultableBoolean.True;
            this.compareSourceFileDropDownButton.ShowFocusRect = false;
            this.compareSourceFileDropDownButton.ShowOutline = false;
            this.compareSourceFileDropDownButton.Size = new System.Drawing.Size(126, 22);
            this.compareSourceFileDropDownButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.compareSourceFileDropDownButton.TabIndex = 3;
            this.compareSourceFileDropDownButton.Tag = "Reference File";
            this.compareSourceFileDropDownButton.Text = "Select from Open list";
            this.compareSourceFileDropDownButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.compareSourceFileDropDownButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.compareSourceFileDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.compareSourceFileDropDownButton.DroppingDown += new System.ComponentModel.CancelEventHandler(this.DropDownButton_DroppingDown);
            this.compareSourceFileDropDownButton.ClosedUp += new System.EventHandler(this.DropDownButton_ClosedUp);

            // drarinixCompareSourceFileBrowseBtn
            appearance7.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(207, 207, 207);
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassBottom50;
            appearance7.BorderColor3DBase = System.Drawing.Color.FromArgb(136, 136, 136);
            appearance7.ForeColor = System.Drawing.Color.Black;
            this.drarinixCompareSourceFileBrowseBtn.Appearance = appearance7;
            this.drarinixCompareSourceFileBrowseBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.drarinixCompareSourceFileBrowseBtn.Location = new System.Drawing.Point(223, 75);
            this.drarinixCompareSourceFileBrowseBtn.Name = "drarinixCompareSourceFileBrowseBtn";
            this.drarinixCompareSourceFileBrowseBtn.ShowFocusRect = false;
            this.drarinixCompareSourceFileBrowseBtn.ShowOutline = false;
            this.drarinixCompareSourceFileBrowseBtn.Size = new System.Drawing.Size(61, 22);
            this.drarinixCompareSourceFileBrowseBtn.TabIndex = 2;
            this.drarinixCompareSourceFileBrowseBtn.Text = "Browse...";
            this.drarinixCompareSourceFileBrowseBtn.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixCompareSourceFileBrowseBtn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixCompareSourceFileBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);

            // drarinixCompareSourceFileEditBox
            appearance8.BackColor = System.Drawing.Color.White;
            this.drarinixCompareSourceFileEditBox.Appearance = appearance8;
            this.drarinixCompareSourceFileEditBox.Location = new System.Drawing.Point(10, 43);
            this.drarinixCompareSourceFileEditBox.Name = "drarinixCompareSourceFileEditBox";
            this.drarinixCompareSourceFileEditBox.ReadOnly = true;
            this.drarinixCompareSourceFileEditBox.Size = new System.Drawing.Size(410, 21);
            this.drarinixCompareSourceFileEditBox.TabIndex = 1;
            this.drarinixCompareSourceFileEditBox.TextChanged += new System.EventHandler(this.drarinixCompareSourceFileEditBox_TextChanged);

            // drarinixLabel8
            this.drarinixLabel8.Location = new System.Drawing.Point(10, 19);
            this.drarinixLabel8.Name = "drarinixLabel8";
            this.drarinixLabel8.Size = new System.Drawing.Size(394, 18);
            this.drarinixLabel8.TabIndex = 0;
            this.drarinixLabel8.Text = "Choose old version file as reference file for comparing it with its new version.";

            // drarinixTitleLabel1
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.DimGray;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.drarinixTitleLabel1.Appearance = appearance9;
            this.drarinixTitleLabel1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixTitleLabel1.Location = new System.Drawing.Point(64, 16);
            this.drarinixTitleLabel1.Name = "drarinixTitleLabel1";
            this.drarinixTitleLabel1.Size = new System.Drawing.Size(391, 45);
            this.drarinixTitleLabel1.TabIndex = 13;
            this.drarinixTitleLabel1.Text = "Model Compare";
            this.drarinixTitleLabel1.UseAppStyling = false;

            // pictureBox1
            this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(2, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;

            // DRARINIXCompareFiles
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 373);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "DRARINIXCompareFiles";
            ((System.ComponentModel.ISupportInitialize)this.drarinixTabControl1).EndInit();
            this.drarinixTabControl1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareTargetFileGroupBox).EndInit();
            this.drarinixCompareTargetFileGroupBox.ResumeLayout(false);
            this.drarinixCompareTargetFileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareListView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareTargetFileEditBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareSourceFileGroupBox).EndInit();
            this.drarinixCompareSourceFileGroupBox.ResumeLayout(false);
            this.drarinixCompareSourceFileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.drarinixCompareSourceFileEditBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
