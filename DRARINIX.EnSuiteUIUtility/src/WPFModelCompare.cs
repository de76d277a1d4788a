/*
 * Runs a WinForms dialog that hosts a WPF panel for choosing two models to compare, a source and a
 * target. Each can be picked from a file dialog or from a popup list of documents that are already
 * open. InitializeComponent takes the panel's controls into fields and hooks their events. Each
 * text box then holds the chosen file in Text and a string array {file name, model number} in Tag,
 * which the model-number properties and GetSelectedTargetFile read back. Opening a list keeps only
 * supported documents and drops the one already chosen on the other side. For the target list it
 * also greys out entries that cannot be paired with the source, and the OK button is enabled only
 * once both sides hold a file.
 */
#region using statements

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;

#endregion

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Dialog form whose visible content is the hosted WPFCompareFiles control; the base form
    /// supplies basePanel and the Prev, Next and Finish buttons that this class relabels per tab.
    /// </summary>
    public class WPFModelCompare : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm2
    {
        string m_sSrcDocName;  // Full filename with path.
        string m_sSecDocName;  // Full filename with path.
        /// <summary>
        /// Documents open in the application, given by the non-default constructor;
        /// GetSupportedDocList filters them, and InitializeControls uses an empty list to disable
        /// the open-list buttons. Left null by the default constructor, which leaves both list
        /// popups empty.
        /// </summary>
        List<IDocument> m_OpenedDocList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Load state of a document compared by file name against the open documents: absent, open
        /// as a part, or open as an assembly. SetDocumentsList uses it to stop a part being paired
        /// with an assembly.
        /// </summary>
        protected enum DOCSTATE
        {
            NOT_LOADED = 0,
            LOADED_PART,
            LOADED_ASSEMBLY
        }

        #region properties

        /// <summary>
        /// The setter only writes the field; any later edit of srcFileTxtBox replaces it through
        /// SrcFileTxtBox_TextChanged.
        /// </summary>
        public string FIRSTDOC
        {
            get
            {
                return m_sSrcDocName;
            }
            set
            {
                m_sSrcDocName = value;
            }
        }
        /// <summary>
        /// Reads the model number from element 1 of srcFileTxtBox.Tag. Gives -1 when the Tag is
        /// null or has fewer than two entries, and also for files picked by browsing, whose Tag
        /// stores "-1".
        /// </summary>
        public int FIRSTDOCMODELNO
        {
            get
            {
                int iModelNo = -1;
                // The cast assumes any non-null Tag is a string array, which holds for every Tag
                // that BrowseBtn_Click and CompareListView_SelectionChanged assign.
                string[] arrTag = (string[])srcFileTxtBox.Tag;

                if (arrTag != null)
                {
                    if (arrTag.GetLength(0) > 1)
                    {
                        iModelNo = Convert.ToInt32(arrTag[1]);
                    }
                }
                return iModelNo;
            }
        }
        /// <summary>
        /// Like FIRSTDOC, the setter is overwritten whenever targFileTxtBox text changes.
        /// </summary>
        public string SECONDDOC
        {
            get
            {
                return m_sSecDocName;
            }
            set
            {
                m_sSecDocName = value;
            }
        }
        /// <summary>
        /// Same rule as FIRSTDOCMODELNO, but reads targFileTxtBox.Tag.
        /// </summary>
        public int SECONDDOCMODELNO
        {
            get
            {
                int iModelNo = -1;
                string[] arrTag = (string[])targFileTxtBox.Tag;

                if (arrTag != null)
                {
                    if (arrTag.GetLength(0) > 1)
                    {
                        iModelNo = Convert.ToInt32(arrTag[1]);
                    }
                }
                return iModelNo;
            }
        }

        protected List<IDocument> OPENEDDOCS
        {
            get
            {
                return m_OpenedDocList;
            }
            set
            {
                m_OpenedDocList = value;
            }
        }
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public WPFModelCompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Non default constructor
        /// </summary>
        public WPFModelCompare(List<IDocument> openedDocList)
        {
            InitializeComponent();
            // Without this list GetSupportedDocList returns an empty list, so neither open-list
            // popup shows anything.
            m_OpenedDocList = openedDocList;
        }

        /// <summary>
        /// Validates the type of the file selected by the user to compare
        /// </summary>
        private bool ValidateFileType(string strFileName)
        {
            // Fills fileInfo from the file name; only the document type is checked. This check is
            // needed because both browse dialogs put an "All files" filter first, so any file can
            // be chosen.
            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(strFileName, fileInfo);
            if (fileInfo.eDocType != DOCUMENTTYPE.CAD3D && fileInfo.eDocType != DOCUMENTTYPE.POINTCLOUD && fileInfo.eDocType != DOCUMENTTYPE.TESSELATION)
            {
                System.Windows.Forms.MessageBox.Show(this, "Invalid File - Selected file is not supported for this operation.", "Model Compare");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns CADDOCSUBTYPE for the tesselated source document.
        /// If it is not found, then returns CADDOCSUBTYPE.NONE
        /// </summary>
        private CADDOCSUBTYPE GetSourceDocSubType(string fileName)
        {
            // Works on any file name, not only tessellated ones; the target browse dialog and
            // OpenListBtn_Click use it to read the subtype of the file on the other side.
            FILEINFO fileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, fileInfo);
            return fileInfo.eCadDocSubType;
        }


        /// <summary>
        /// Sets up the base form's buttons for the selected tab. On tabs 0 and 1, Next becomes OK
        /// and Finish becomes Cancel, each with a matching DialogResult. On tab 2 only a Close
        /// button is left.
        /// </summary>
        protected virtual void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    this.drarinixButtonNext.Visible = true;
                    // OK gets focus only when both file names are set; otherwise focus goes to
                    // Cancel. The enabled state is not cleared here, so it keeps whatever
                    // BrowseBtn_Click or SetNextButtonEnableStatus last set.
                    if (!string.IsNullOrEmpty(m_sSrcDocName) && !string.IsNullOrEmpty(m_sSecDocName))
                    {
                        drarinixButtonNext.Enabled = true;
                        drarinixButtonNext.Focus();
                    }
                    else
                    {
                        drarinixButtonFinish.Focus();
                    }
                    this.drarinixButtonNext.Text = "OK";
                    this.drarinixButtonNext.DialogResult = DialogResult.OK;
                    this.drarinixButtonFinish.Text = "Cancel";
                    this.drarinixButtonFinish.DialogResult = DialogResult.Cancel;
                    break;
                case 1:
                    this.drarinixButtonPrev.Visible = false;
                    this.drarinixButtonNext.Text = "OK";
                    this.drarinixButtonNext.DialogResult = DialogResult.OK;
                    this.drarinixButtonFinish.Text = "Cancel";
                    this.drarinixButtonFinish.DialogResult = DialogResult.Cancel;
                    this.drarinixButtonNext.Focus(); //Bug#:73149  Focus was not on OK button
                    break;
                case 2:
                    this.drarinixButtonPrev.Visible = false;
                    this.drarinixButtonNext.Visible = false;
                    this.drarinixButtonFinish.Visible = true;
                    this.drarinixButtonFinish.Text = "Close";
                    // Redraws the label on the results tab before focus moves to Close.
                    this.drarinixLabel1.Refresh(); //#71731
                    this.drarinixButtonFinish.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles both browse buttons, told apart by the Name that InitializeComponent assigns.
        /// Any open list popup is closed first, so it cannot stay over the file dialog.
        /// </summary>
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            HideOpenedDocsListPopup();

            string strBtnName = (sender as System.Windows.Controls.Button).Name;
            switch (strBtnName)
            {
                // The source may be any supported type; a cancelled dialog returns null and leaves
                // the current choice unchanged.
                case "SourceBrowseButton":
                    {
                        ArrayList newFilterList = new ArrayList();
                        short iDocType = 0;
                        iDocType = DOCUMENTTYPE.CAD3D;
                        newFilterList.Add(iDocType);
                        iDocType = DOCUMENTTYPE.TESSELATION;
                        newFilterList.Add(iDocType);
                        iDocType = DOCUMENTTYPE.POINTCLOUD;
                        newFilterList.Add(iDocType);

                        ArrayList fileDialogFilter = FileDialogs.GetModifiedDlgFilterList(newFilterList, null, FILEDIALOGOPTION.OPEN);
                        // Puts "All files" first in the filter list, which is why ValidateFileType
                        // must check the result afterwards.
                        fileDialogFilter.Insert(0, "All files (*.*)|*.*|");
                        FileDialogs.FilterList = fileDialogFilter;

                        string strFilename = FileDialogs.GetFileName(FILEDIALOGOPTION.OPEN);
                        if (strFilename == null)
                        {
                            return;
                        }
                        if (!ValidateFileType(strFilename))
                        {
                            return;
                        }

                        this.srcFileTxtBox.Text = strFilename;
                        // A browsed file has no model chosen, so the model number stored in Tag is
                        // "-1".
                        srcFileTxtBox.Tag = new string[2] { strFilename, "-1" };
                        // The target browse button becomes enabled only after a source file is
                        // accepted.
                        this.targBrowseBtn.IsEnabled = true;
                        targBrowseBtn.Focus(); // 67784
                    }
                    break;

                // The target filter depends on the source file's subtype. With a tessellated
                // source the point-cloud type is removed and "CLOUD" is passed in arBigList. With
                // a cloud source both the tessellation and point-cloud types are removed and six
                // names are passed. With any other source all three types stay.
                case "TargetBrowseButton":
                    {
                        ArrayList newFilterList = new ArrayList();
                        short iDocType = 0;
                        iDocType = DOCUMENTTYPE.CAD3D;
                        newFilterList.Add(iDocType);
                        iDocType = DOCUMENTTYPE.TESSELATION;
                        newFilterList.Add(iDocType);
                        iDocType = DOCUMENTTYPE.POINTCLOUD;
                        newFilterList.Add(iDocType);

                        ArrayList arBigList = new ArrayList();
                        if (GetSourceDocSubType(srcFileTxtBox.Text) == CADDOCSUBTYPE.TESSELATION)
                        {
                            arBigList.Add("CLOUD");
                            newFilterList.Remove(DOCUMENTTYPE.POINTCLOUD);
                        }
                        if (GetSourceDocSubType(srcFileTxtBox.Text) == CADDOCSUBTYPE.CLOUD)
                        {
                            arBigList.Add("CLOUD");
                            arBigList.Add("STL");
                            arBigList.Add("JT");
                            arBigList.Add("CGR");
                            arBigList.Add("INVENTOR");
                            arBigList.Add("SOLIDEDGE");
                            newFilterList.Remove(DOCUMENTTYPE.TESSELATION);
                            newFilterList.Remove(DOCUMENTTYPE.POINTCLOUD);
                        }
                        ArrayList fileDialogFilter = FileDialogs.GetModifiedDlgFilterList(newFilterList, null, FILEDIALOGOPTION.OPEN, arBigList);
                        fileDialogFilter.Insert(0, "All files (*.*)|*.*|");
                        FileDialogs.FilterList = fileDialogFilter;
                        string strFilename = null;
                        strFilename = FileDialogs.GetFileName(FILEDIALOGOPTION.OPEN);

                        if (strFilename == null)
                        {
                            return;
                        }
                        if (!ValidateFileType(strFilename))
                        {
                            return;
                        }
                        this.targFileTxtBox.Text = strFilename;
                        targFileTxtBox.Tag = new string[2] { strFilename, "-1" };
                    }
                    break;
                default:
                    break;
            }
            // Runs after either branch, including after a cancelled dialog. OK is enabled, made
            // the form's AcceptButton and given focus only when both text boxes hold text.
            if (srcFileTxtBox.Text.Length > 0 && targFileTxtBox.Text.Length > 0)
            {
                this.drarinixButtonNext.Enabled = true;
                this.AcceptButton = this.drarinixButtonNext; //79349#43
                drarinixButtonNext.Focus(); // #69243
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }

        private void SrcFileTxtBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Keeps FIRSTDOC in step with the text box, whether the text was typed, browsed or
            // chosen from the list.
            m_sSrcDocName = srcFileTxtBox.Text;
        }

        private void TargFileTxtBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            m_sSecDocName = targFileTxtBox.Text;
        }

        /// <summary>
        /// Toggles the open-documents popup under the clicked list button. Before showing it,
        /// rebuilds compareListView from the supported open documents, leaving out the document
        /// already chosen on the other side.
        /// </summary>
        private void OpenListBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Controls.Button btnSelected = sender as System.Windows.Controls.Button;

            List<IDocument> l_documentsList = new List<IDocument>();
            l_documentsList = GetSupportedDocList();
            compareListView.Items.Clear();
            // compareListView is shared by both popups. It is detached from both here because a
            // WPF element can have only one parent, so the popup about to open can take it as
            // Child.
            srcPopup.Child = null;
            targPopup.Child = null;

            // With no supported documents open, the method returns here: the list stays empty and
            // no popup opens.
            if (l_documentsList.Count < 1)
            {
                return;
            }

            DOCSTATE iSourceAssembly = (int)DOCSTATE.NOT_LOADED;
            string strOtherFileName = "";
            bool bNeedToDisable = false;
            // Entries can be disabled only for the target list. The source branch below resets
            // this flag, so the source list always shows every entry enabled.
            if (srcFileTxtBox.Text != "") // No need to do the updation again if text box already filled with source document
                bNeedToDisable = true;


            switch (btnSelected.Name)
            {
                case "srcOpenListBtn":
                    strOtherFileName = targFileTxtBox.Text;
                    // Takes the load state of the file named on the other side, looked up by file
                    // name in the supported documents.
                    iSourceAssembly = IsSourceDocAssembly(this.m_sSecDocName, l_documentsList);
                    bNeedToDisable = false;
                    break;
                case "targOpenListBtn":
                    strOtherFileName = srcFileTxtBox.Text;
                    iSourceAssembly = IsSourceDocAssembly(this.m_sSrcDocName, l_documentsList);
                    break;
            }

            CADDOCSUBTYPE lMainDocSubType = GetSourceDocSubType(strOtherFileName);
            // To verify if file already exists in destination location in memory               
            foreach (FormatDocumentBase doc in l_documentsList)
            {
                // Removes the first document that matches the other side's file and
                // FIRSTDOCMODELNO. The break is required, because changing a List while a foreach
                // is still walking it throws. GetSupportedDocList built this list fresh, so
                // m_OpenedDocList is untouched.
                if ((doc.SourceFileName == strOtherFileName) && ((doc as ICADDocument).ModelNumber == FIRSTDOCMODELNO))
                {
                    l_documentsList.Remove(doc as IDocument);
                    break;
                }
            }
            SetDocumentsList(l_documentsList, bNeedToDisable, iSourceAssembly, lMainDocSubType);

            // 79389-#39
            if (btnSelected.Name == "srcOpenListBtn")
            {
                // Clicking the same button again while its popup is open closes it instead.
                if (srcPopup.IsOpen == false)
                {
                    {
                        // Turn open.
                        this.srcPopup.Width = 275.0;
                        this.srcPopup.Height = 95;
                        this.srcPopup.Child = this.compareListView;
                        // Shifts the 275-wide popup 138 units to the left of its placement target.
                        srcPopup.HorizontalOffset = -138; // Bug#75445
                        this.srcPopup.VerticalOffset = 5;
                        // StaysOpen true keeps the popup open when the user clicks elsewhere; it
                        // is closed by a second click, mouse leave, lost focus or a selection.
                        srcPopup.StaysOpen = true;
                        this.srcPopup.IsOpen = true;
                    }
                }
                else
                {
                    // Turn closed.
                    srcPopup.StaysOpen = false;
                    this.srcPopup.IsOpen = false;
                }
            }
            else
            {
                if (targPopup.IsOpen == false)
                {
                    {
                        // Turn open.
                        this.targPopup.Width = 275.0;
                        this.targPopup.Height = 95;
                        this.targPopup.Child = this.compareListView;
                        targPopup.HorizontalOffset = -138; // Bug#75445
                        this.targPopup.VerticalOffset = 5;
                        targPopup.StaysOpen = true;
                        this.targPopup.IsOpen = true;
                    }
                }
                else
                {
                    // Turn closed.
                    targPopup.StaysOpen = false;
                    this.targPopup.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Sets the starting button state: Prev and Next are hidden and disabled, and the labels
        /// are OK and Cancel. When an opened-document list exists but is empty, both open-list
        /// buttons are disabled and their arrows turned grey. A null list leaves them enabled.
        /// </summary>
        public void InitializeControls()
        {
            this.drarinixButtonPrev.Enabled = false;
            this.drarinixButtonPrev.Visible = false;
            this.drarinixButtonNext.Enabled = false;
            this.drarinixButtonNext.Visible = false;
            this.drarinixButtonNext.Text = "OK";
            this.drarinixButtonFinish.Text = "Cancel";
            //--#61946 to disable open list button if no document available in memory
            if (m_OpenedDocList != null) // 75228 - #32 #35
            {
                if (m_OpenedDocList.Count < 1)
                {
                    targOpenListBtn.IsEnabled = false;
                    srcOpenListBtn.IsEnabled = false;
                    targArrow.Fill = System.Windows.Media.Brushes.Gray;
                    srcArrow.Fill = System.Windows.Media.Brushes.Gray;
                }
            }
        }

        /// <summary>
        /// Copies the chosen entry into the text box of the side whose popup currently holds the
        /// list. This relies on the popup's Tag reading "srcPopup" or "targPopup". The whole string
        /// array is copied into Tag, so the model number travels with the file name.
        /// </summary>
        private void CompareListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Popup currPopup = compareListView.Parent as Popup;  // 75228 - #35 // 75254 - #38

            System.Windows.Controls.ListViewItem listItem = compareListView.SelectedItem as System.Windows.Controls.ListViewItem;

            if (listItem != null)
            {
                switch (currPopup.Tag.ToString())
                {
                    case "srcPopup":
                        string[] arrayStr1 = (string[])listItem.Tag;
                        srcFileTxtBox.Text = arrayStr1[0];
                        srcFileTxtBox.Tag = arrayStr1;  // 75445
                        break;
                    case "targPopup":
                        string[] arrayStr2 = (string[])listItem.Tag;
                        targFileTxtBox.Text = arrayStr2[0];
                        targFileTxtBox.Tag = arrayStr2;  // 75445
                        break;
                }
            }

            // Runs even when the selection became empty, so OK follows the current list state.
            SetNextButtonEnableStatus();

            // Hide the pop up once any document selected  142575
            if (compareListView.SelectedItems.Count == 1)  // 75254 - #39
            {
                // Closes the popup once exactly one entry is selected.
                currPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Disables the ListView Control
        /// </summary>
        protected void DisableListView()
        {
            // Only moves keyboard focus to the source browse button.
            srcBrowseBtn.Focus(); // 75228 - 24
        }

        /// <summary>
        /// Sets the Status for Next Button
        /// </summary>
        protected void SetNextButtonEnableStatus()
        {
            if (compareListView.SelectedItems != null && compareListView.SelectedItems.Count > 0 && !string.IsNullOrEmpty(srcFileTxtBox.Text) && !string.IsNullOrEmpty(targFileTxtBox.Text)) // 14490 #30
            {
                this.drarinixButtonNext.Enabled = true;
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
            }
        }
        
        #region PopUp Methods

        /// <summary>
        /// Closes whichever popup the mouse leaves. StaysOpen is cleared first so the popup does
        /// not remain pinned open.
        /// </summary>
        private void Popup_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            (sender as Popup).StaysOpen = false;
            (sender as Popup).IsOpen = false;
        }

        private void OpenListBtn_LostFocus(object sender, RoutedEventArgs e)
        {
            HideOpenedDocsListPopup();
        }
        /// <summary>
        /// Closes both popups. Calling it when they are already closed has no effect.
        /// </summary>
        private void HideOpenedDocsListPopup()
        {
            this.srcPopup.StaysOpen = false;
            this.srcPopup.IsOpen = false;
            this.targPopup.StaysOpen = false;
            this.targPopup.IsOpen = false;
        }
        #endregion

        /// <summary>
        /// Does nothing; the OK result comes from the DialogResult that TabControl_SelectionChanged
        /// sets on the button.
        /// </summary>
        protected override void drarinixButtonNext_Click(object sender, EventArgs e)
        {
        }

        protected override void drarinixButtonFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the target file only while compareListView is enabled; otherwise it returns null
        /// and modelNumber is left unchanged. Tag wins over Text, and Tag element 1 gives the model
        /// number ("-1" for browsed files). Any exception is swallowed, and the name found so far
        /// is returned.
        /// </summary>
        protected string GetSelectedTargetFile(ref int modelNumber)
        {
            string strDocName = null;
            try
            {
                if (compareListView.IsEnabled)
                {
                    if (targFileTxtBox.Text != "")
                    {
                        strDocName = targFileTxtBox.Text;
                    }
                    if (targFileTxtBox.Tag != null)
                    {
                        string[] strArray = (string[])targFileTxtBox.Tag;
                        strDocName = strArray[0];
                        modelNumber = Convert.ToInt32(strArray[1]);
                    }
                }
            }
            catch
            {
                // Do nothing.
            }
            return strDocName;
        }

        /// <summary>
        /// Looks up the first CAD document whose SourceFileName equals cmprFileName and reports
        /// whether it is open as an assembly or a part. A null or empty name, or no match, gives
        /// NOT_LOADED.
        /// </summary>
        private DOCSTATE IsSourceDocAssembly(string cmprFileName, List<IDocument> documentsList)
        {
            // The int cast is a constant zero, which C# converts implicitly to the enum.
            DOCSTATE iIsAssembly = (int)DOCSTATE.NOT_LOADED; // not present in EnSu
            foreach (IDocument l_doc in documentsList)
            {
                if (l_doc is ICADDocument)
                {
                    string strDocName = l_doc.DocumentName;
                    string strSourceFileName = (l_doc as IFormatDocument).SourceFileName;
                    if (cmprFileName == strSourceFileName)
                    {
                        iIsAssembly = (((l_doc as ICADDocument).IsAssembly()) ? (DOCSTATE.LOADED_ASSEMBLY) : (DOCSTATE.LOADED_PART));
                        break;
                    }
                }
            }

            return iIsAssembly;
        }

        /// <summary>
        /// Fills compareListView with one item per document. Each item shows the document name,
        /// plus " - Model: name" when the model has a name, and its Tag holds {source file name,
        /// model number}. When bNeedToDisable is set, items that cannot be paired with the other
        /// side's document are added but disabled.
        /// </summary>
        protected void SetDocumentsList(List<IDocument> documentsList, bool bNeedToDisable, DOCSTATE iIsSourceAssembly, CADDOCSUBTYPE l_dMainDocSubType)
        {
            foreach (IDocument l_doc in documentsList)
            {
                string strDocName = l_doc.DocumentName;
                string strSourceFileName = (l_doc as IFormatDocument).SourceFileName;
                DOCSTATE iAssembly = DOCSTATE.NOT_LOADED; // not present in EnSuite 
                if ((l_doc is ICADDocument))
                {
                    if (l_doc is ICADDocument)
                    {
                        iAssembly = (((l_doc as ICADDocument).IsAssembly()) ? (DOCSTATE.LOADED_ASSEMBLY) : (DOCSTATE.LOADED_PART));
                    }
                }
                CADDOCSUBTYPE l_dSubType = (l_doc as FormatDocumentBase).CADDOCUMENTSUBTYPE;
                string strModelName = (l_doc as ICADDocument).ModelName;
                int iModelNumber = (l_doc as ICADDocument).ModelNumber;
                // Append the model name only if there is one
                if (!string.IsNullOrEmpty(strModelName))
                {
                    strDocName = strDocName + " - Model: " + strModelName;
                }

                System.Windows.Controls.ListViewItem item = new System.Windows.Controls.ListViewItem();
                item.Content = strDocName;

                string[] arrString = new string[2];
                arrString[0] = strSourceFileName;
                arrString[1] = iModelNumber.ToString();
                item.Tag = arrString;
                compareListView.Items.Add(item);

                if (bNeedToDisable == true)
                {
                    bool bDisable = false;
                    // Load-state rule: with the other document loaded as a part, assemblies are
                    // disabled; loaded as an assembly, parts are disabled; not loaded, nothing is
                    // disabled here.
                    if (iIsSourceAssembly == DOCSTATE.NOT_LOADED)
                    {
                        bDisable = false;
                    }
                    else
                        if (iIsSourceAssembly == DOCSTATE.LOADED_PART)
                        {
                            if (iAssembly == DOCSTATE.LOADED_ASSEMBLY)
                            {
                                bDisable = true;
                            }
                            else
                            {
                                bDisable = false;
                            }
                        }
                        else
                        {
                            if (iAssembly == DOCSTATE.LOADED_PART)
                            {
                                bDisable = true;
                            }
                            else
                            {
                                bDisable = false;
                            }
                        }
                    // && binds tighter than ||, so this has three alternatives. A cloud main
                    // document disables cloud and tessellation items, and a tessellated main
                    // document disables cloud items. For example, a cloud main document and a
                    // tessellation item gives true on the first alternative. The third alternative
                    // is the load-state result.
                    if ((l_dMainDocSubType == CADDOCSUBTYPE.CLOUD) && (l_dSubType == CADDOCSUBTYPE.CLOUD || l_dSubType == CADDOCSUBTYPE.TESSELATION) || ((l_dMainDocSubType == CADDOCSUBTYPE.TESSELATION) && (l_dSubType == CADDOCSUBTYPE.CLOUD)) || bDisable == true)
                    {
                        item.IsEnabled = false;
                    }
                }
            }
            // 61412 #3
            int iCount = compareListView.Items.Count;
            // Counts enabled items. Only if at least one exists does OK become the AcceptButton
            // and get focus, so Enter cannot confirm a list where every item is disabled.
            int iCnt = 0;
            if (iCount > 0)
            {
                foreach (System.Windows.Controls.ListViewItem l_lvItem in compareListView.Items)
                {
                    if (l_lvItem.IsEnabled == true)
                    {
                        iCnt++;
                    }
                }
                if (iCnt > 0)
                {
                    this.AcceptButton = this.drarinixButtonNext; //79349#43
                    drarinixButtonNext.Focus();
                }
            }
        }

        /// <summary>
        /// Returns a new list holding only the open documents of type CAD3D, TESSELATION or
        /// POINTCLOUD, in their original order. A null m_OpenedDocList gives an empty list.
        /// </summary>
        protected List<IDocument> GetSupportedDocList()
        {
            List<IDocument> documentsList = new List<IDocument>();
            if (m_OpenedDocList != null)
            {
                foreach (IDocument l_doc in m_OpenedDocList)
                {
                    short lDocType = l_doc.GetDocumentType();
                    if (lDocType == DOCUMENTTYPE.CAD3D)
                    {
                        documentsList.Add(l_doc);
                    }
                    else if (lDocType == DOCUMENTTYPE.TESSELATION)
                    {
                        documentsList.Add(l_doc);
                    }
                    else if (lDocType == DOCUMENTTYPE.POINTCLOUD)
                    {
                        documentsList.Add(l_doc);
                    }
                }
            }
            return documentsList;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal. Components are released only on an explicit Dispose, and
            // the base form always cleans up afterwards.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Added by UI team for this Class

        /// <summary>
        /// Fields for the hosted WPF panel and its controls. All are assigned in
        /// InitializeComponent, and most point at elements the panel already owns.
        /// </summary>
        public System.Windows.Forms.Integration.ElementHost elementHost1;
        public WPFCompareFiles wpfCompareFiles1;
        public System.Windows.Controls.TabControl tabControl;
        public System.Windows.Controls.GroupBox srcFileGroupBox;
        public System.Windows.Controls.GroupBox targFileGroupBox;
        public System.Windows.Controls.TextBox srcFileTxtBox;
        public System.Windows.Controls.TextBox targFileTxtBox;
        public System.Windows.Controls.Button srcBrowseBtn;
        public System.Windows.Controls.Button targBrowseBtn;
        public System.Windows.Controls.Button srcOpenListBtn;
        public System.Windows.Controls.Button targOpenListBtn;
        public System.Windows.Controls.Primitives.Popup srcPopup;
        public System.Windows.Controls.Primitives.Popup targPopup;
        public System.Windows.Controls.ListView compareListView;
        public System.Windows.Shapes.Path srcArrow;
        public System.Windows.Shapes.Path targArrow;
        public System.Windows.Controls.RadioButton geomWithGeomRadBtn;
        public System.Windows.Controls.RadioButton geomWithPointsRadBtn;
        public System.Windows.Controls.GroupBox pointDensityGrpBox;
        public System.Windows.Controls.RadioButton coarseRadBtn;
        public System.Windows.Controls.RadioButton mediumRadBtn;
        public System.Windows.Controls.RadioButton fineRadBtn;
        public System.Windows.Controls.Label problemLbl;
        public System.Windows.Controls.Label titleLabel3;

        /// <summary>
        /// Places the WPF panel in basePanel through an ElementHost docked to fill it, then points
        /// each field at the panel's own element and attaches the handlers. Both browse buttons
        /// share one Click handler and both list buttons another, so the Names set here are what
        /// those handlers switch on. compareListView is the only control kept as a new instance
        /// built here rather than taken from the panel. It belongs to neither popup until
        /// OpenListBtn_Click makes it one popup's Child.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfCompareFiles1 = new WPFCompareFiles();
            this.srcPopup = new System.Windows.Controls.Primitives.Popup();
            this.targPopup = new System.Windows.Controls.Primitives.Popup();
            this.compareListView = new System.Windows.Controls.ListView();
            this.srcArrow = new System.Windows.Shapes.Path();
            this.targArrow = new System.Windows.Shapes.Path();
            this.geomWithGeomRadBtn = new System.Windows.Controls.RadioButton();
            this.geomWithPointsRadBtn = new System.Windows.Controls.RadioButton();
            this.pointDensityGrpBox = new System.Windows.Controls.GroupBox();
            this.coarseRadBtn = new System.Windows.Controls.RadioButton();
            this.mediumRadBtn = new System.Windows.Controls.RadioButton();
            this.fineRadBtn = new System.Windows.Controls.RadioButton();
            this.problemLbl = new System.Windows.Controls.Label();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(458, 320);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfCompareFiles1;
            this.basePanel.Controls.Add(this.elementHost1);
            // 
            // tabControl 
            // 
            this.tabControl = this.wpfCompareFiles1.tabControl;
            this.tabControl.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.TabControl_SelectionChanged);
            // 
            // srcFileGroupBox
            // 
            this.srcFileGroupBox = this.wpfCompareFiles1.srcFileGroupBox;
            // 
            // targFileGroupBox
            // 
            this.targFileGroupBox = this.wpfCompareFiles1.targFileGroupBox;
            // 
            // srcFileTxtBox
            // 
            this.srcFileTxtBox = this.wpfCompareFiles1.srcFileTxtBox;
            this.srcFileTxtBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.SrcFileTxtBox_TextChanged);
            // 
            // targFileTxtBox
            // 
            this.targFileTxtBox = this.wpfCompareFiles1.targFileTxtBox;
            this.targFileTxtBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TargFileTxtBox_TextChanged);
            // 
            // srcBrowseBtn
            // 
            this.srcBrowseBtn = this.wpfCompareFiles1.srcBrowseBtn;
            this.srcBrowseBtn.Name = "SourceBrowseButton";
            this.srcBrowseBtn.Click += new System.Windows.RoutedEventHandler(this.BrowseBtn_Click);
            // 
            // targBrowseBtn
            // 
            this.targBrowseBtn = this.wpfCompareFiles1.targBrowseBtn;
            this.targBrowseBtn.Name = "TargetBrowseButton";
            this.targBrowseBtn.Click += new System.Windows.RoutedEventHandler(this.BrowseBtn_Click);
            // 
            // srcOpenListBtn
            // 
            this.srcOpenListBtn = this.wpfCompareFiles1.srcOpenListBtn;
            this.srcOpenListBtn.Name = "srcOpenListBtn";
            this.srcOpenListBtn.Click += new System.Windows.RoutedEventHandler(this.OpenListBtn_Click);
            this.srcOpenListBtn.LostFocus += new System.Windows.RoutedEventHandler(this.OpenListBtn_LostFocus);
            // 
            // targOpenListBtn
            // 
            this.targOpenListBtn = this.wpfCompareFiles1.targOpenListBtn;
            this.targOpenListBtn.Name = "targOpenListBtn";
            this.targOpenListBtn.Click += new System.Windows.RoutedEventHandler(this.OpenListBtn_Click);
            this.targOpenListBtn.LostFocus += new System.Windows.RoutedEventHandler(this.OpenListBtn_LostFocus);
            // 
            // srcPopup
            // 
            this.srcPopup = this.wpfCompareFiles1.srcPopup;
            this.srcPopup.MouseLeave += new System.Windows.Input.MouseEventHandler(this.Popup_MouseLeave);
            // 
            // targPopup
            // 
            this.targPopup = this.wpfCompareFiles1.targPopup;
            this.targPopup.MouseLeave += new System.Windows.Input.MouseEventHandler(this.Popup_MouseLeave);
            // 
            // compareListView
            // 
            this.compareListView.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CompareListView_SelectionChanged);
            // 
            // srcArrow
            // 
            this.srcArrow = this.wpfCompareFiles1.srcArrow;
            // 
            // targArrow
            // 
            this.targArrow = this.wpfCompareFiles1.targArrow;
            // 
            // geomWithGeomRadBtn
            // 
            this.geomWithGeomRadBtn = this.wpfCompareFiles1.geomWithGeomRadBtn;
            this.geomWithGeomRadBtn.Name = "CompareWithGeometry";
            // 
            // geomWithPointsRadBtn
            // 
            this.geomWithPointsRadBtn = this.wpfCompareFiles1.geomWithPointsRadBtn;
            this.geomWithPointsRadBtn.Name = "CompareWithPoints";
            // 
            // pointDensityGrpBox
            // 
            this.pointDensityGrpBox = this.wpfCompareFiles1.pointDensityGrpBox;
            // 
            // coarseRadBtn
            // 
            this.coarseRadBtn = this.wpfCompareFiles1.coarseRadBtn;
            // 
            // mediumRadBtn
            // 
            this.mediumRadBtn = this.wpfCompareFiles1.mediumRadBtn;
            // 
            // fineRadBtn
            // 
            this.fineRadBtn = this.wpfCompareFiles1.fineRadBtn;
            // 
            // problemLbl
            // 
            this.problemLbl = this.wpfCompareFiles1.problemLbl;
            // 
            // titleLabel3
            // 
            this.titleLabel3 = this.wpfCompareFiles1.titleLabel3;
            // 
            // WPFModelCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(600, 373);
            this.Location = new System.Drawing.Point(0, 0);

            this.Name = "WPFModelCompare";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
