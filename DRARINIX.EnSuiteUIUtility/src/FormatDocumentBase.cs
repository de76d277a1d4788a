/*
 * Base Windows Forms document that keeps a document's save state and path, asks the user what to
 * do with unsaved work when the form closes, and runs save and save-as. DocumentState drives the
 * title's trailing "*", the recent-file list and menu refreshes, and setting SourceFileName also
 * sets DocumentName. On closing, DisplaySaveWarningDialog shows a save prompt, offers to update
 * the parent document through UpdateParentDocument, or closes without asking, and it detaches
 * child documents along the way. SaveClicked and SaveAsClicked get a target path from FileDialogs,
 * using filters built from the filter XML entries, pass it to the implementing document's SaveAs,
 * and record the result in the recent-file list. The class also hosts one active feature at a
 * time, which ProcessFeature creates from a DLL and links to a toolbar tool.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Infragistics.Win.UltraWinTabControl;
using System.Security;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using System.Collections.Generic;


namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Summary description for formatDocumentBase.
    /// </summary>
    public class FormatDocumentBase : DocumentBase
    {
        #region MEMBERS
        /// <summary>
        /// Starts at NOTSET, so the first assignment through DocumentState, made by the constructor
        /// overloads, updates the title but skips the application menu refresh in the setter.
        /// </summary>
        private DOCUMENTSTATE m_documentState = DOCUMENTSTATE.NOTSET;
        private CADDOCSUBTYPE m_CADDocumentSubType;
        /// <summary>
        /// File type passed to the recent-file list each time the state becomes NONE; only the
        /// three-argument constructor sets it, otherwise it stays null.
        /// </summary>
        private string m_FileType;
        /// <summary>
        /// File type picked in the Save As dialog; only the starter-license path of SaveAsClicked
        /// fills it, and GetSelectedSaveAsFileType returns it.
        /// </summary>
        private string m_SelectedSaveAsFileType;
        /// <summary>
        /// Backing field for SourceFileName, whose setter also derives DocumentName from it.
        /// </summary>
        private string m_SourceFileName;
        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;


        #endregion

        #region CONSTRUCTOR
        public FormatDocumentBase()
        {
            // The check receives this assembly and the one that called the constructor, and it
            // runs before any component is created.
            System.Reflection.Assembly sourceAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.Assembly targetAssembly = System.Reflection.Assembly.GetCallingAssembly();

            GeneralUtility.DRARINIXSecurityCheck(sourceAssembly, targetAssembly);

            InitializeComponent();

            // Without this handler the save and parent-update prompts never run when the form
            // closes; the state stays NOTSET and no source file is set by this overload.
            this.FormClosing += new FormClosingEventHandler(this.FormatDocumentBase_FormClosing);
        }


        /// <summary>
        /// Sub-type passed to the Save As dialog by SaveAsClicked, which switches it to TESSELATION
        /// while an ICADDocument is in quick view mode.
        /// </summary>
        public CADDOCSUBTYPE CADDOCUMENTSUBTYPE
        {
            get { return m_CADDocumentSubType; }
            set { m_CADDocumentSubType = value; }
        }

        public event UpdateToolsAndMenus updateToolsAndMenus;

        #endregion


        #region FORM_EVENTS
        /// <summary>
        /// Shared setup for the overloads that take a file name: the same security check and
        /// component setup as the parameterless constructor, then SourceFileName (which also sets
        /// DocumentName), then the closing handler.
        /// </summary>
        private void InitializeDocument(string fileName)
        {
            System.Reflection.Assembly sourceAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.Assembly targetAssembly = System.Reflection.Assembly.GetCallingAssembly();

            GeneralUtility.DRARINIXSecurityCheck(sourceAssembly, targetAssembly);

            // Required for Windows Form Designer support
            InitializeComponent();
            this.SourceFileName = fileName;
            this.FormClosing += new FormClosingEventHandler(this.FormatDocumentBase_FormClosing);
        }

        #region Construtor overloads
        /// <summary>
        /// DocumentState is assigned after InitializeDocument because the NONE branch of its setter
        /// passes SourceFileName to the recent-file list; since the field starts at NOTSET, this
        /// first assignment does not refresh the application menus.
        /// </summary>
        public FormatDocumentBase(string fileName, DOCUMENTSTATE docState)
        {
            InitializeDocument(fileName);
            this.DocumentState = docState;
        }

        public FormatDocumentBase(string fileName, DOCUMENTSTATE docState, string filetype)
        {
            // m_FileType is stored before DocumentState is set, so that when docState is NONE the
            // recent-file entry already carries this file type.
            this.m_FileType = filetype;
            InitializeDocument(fileName);
            this.DocumentState = docState;
        }
        #endregion

        #region Form Event
        /// <summary>
        /// Decides whether the form may close. With no MainApplication nothing is changed and
        /// closing goes on; otherwise the true result of DisplaySaveWarningDialog becomes e.Cancel
        /// and stops the close.
        /// </summary>
        private void FormatDocumentBase_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if (MainApplication != null)
            {
                if (MainApplication.GetApplicationCategory() == ApplicationCategory.FREEVERSION)
                {

                    // In the free version, 3D CAD, tessellation and point cloud documents close
                    // without any prompt, whatever their state.
                    if ((this as IDocument).GetDocumentType() == DOCUMENTTYPE.CAD3D || (this as IDocument).GetDocumentType() == DOCUMENTTYPE.TESSELATION || (this as IDocument).GetDocumentType() == DOCUMENTTYPE.POINTCLOUD)
                    {
                        e.Cancel = false;
                        return;
                    }
                }
                bool breakFormClosing = DisplaySaveWarningDialog();
                e.Cancel = breakFormClosing;
            }
        }
        #endregion

        #region DisplaySaveWarningDialogMethods

        private bool DisplaySaveWarningDialogNew()
        {
            if (this as IFormatDocument != null)
                return false;

            bool formContainsChildDocument = false;
            bool breakFormClosing = false;

            if (CurrentChildDocuments != null)
            {
                if (CurrentChildDocuments.Count > 0)
                {
                    formContainsChildDocument = true;
                }
            }
            if (formContainsChildDocument)
            {
                breakFormClosing = CheckPropogate(CurrentChildDocuments);
            }

            if (!breakFormClosing)
            {
                switch (this.DocumentState)
                {
                    case DOCUMENTSTATE.NONE:
                        break;
                    case DOCUMENTSTATE.NEW:
                        break;
                    case DOCUMENTSTATE.MODIFIED:
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        private bool CheckPropogate(ArrayList children)
        {
            for (int i = 0; i < children.Count; i++)
            {
                FormatDocumentBase curDoc = children[i] as FormatDocumentBase;
                if (curDoc != null)
                {
                    if (curDoc.CurrentChildDocuments != null && curDoc.CurrentChildDocuments.Count > 0)
                    {
                        return CheckPropogate(curDoc.CurrentChildDocuments);
                    }
                    else
                    {
                        if (curDoc.DocumentState == DOCUMENTSTATE.MODIFIED || curDoc.DocumentState == DOCUMENTSTATE.NEW)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Runs the close-time prompts and returns true when closing must be stopped. It only acts
        /// on forms that implement both IDocument and IFormatDocument; any other form closes at
        /// once. The branch follows DocumentState: NONE closes quietly, while NEW and a top-level
        /// MODIFIED document ask whether to save. A MODIFIED child of another document asks whether
        /// to push its changes to that parent. Cancel in any prompt returns true, and Yes returns
        /// true only when the save or update fails.
        /// </summary>
        private bool DisplaySaveWarningDialog()
        {
            #region doc'n vars
            IDocument curDoc = this as IDocument;
            IFormatDocument curFormatDoc = this as IFormatDocument;
            if (curDoc == null || curFormatDoc == null)
                return false;

            MessageBoxIcon iconBox = MessageBoxIcon.Warning;
            MessageBoxButtons buttBox = MessageBoxButtons.YesNoCancel;
            string messageForWarning = null;
            // The application name is the caption of every prompt below.
            string productName = MainApplication.GetApplicationName();
            string docName = curDoc.DocumentName;
            bool breakFormClosing = false;
            DOCUMENTSTATE docState = this.DocumentState;
            #endregion

            switch (docState)
            {
                #region case none
                // An unmodified document closes without a prompt; each open child is detached by
                // clearing its ParentDocument.
                case DOCUMENTSTATE.NONE:
                    {
                        if (this.CurrentChildDocuments != null && this.CurrentChildDocuments.Count > 0)
                        {
                            for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                            {
                                // Every child entry must implement IFormatDocument, because the
                                // cast result is used without a check.
                                IFormatDocument curChildDoc = this.CurrentChildDocuments[i] as IFormatDocument;
                                curChildDoc.ParentDocument = null;
                                if (curChildDoc.DocumentState == DOCUMENTSTATE.MODIFIED)
                                {
                                    curChildDoc.DocumentState = DOCUMENTSTATE.MODIFIED;
                                }
                            }
                            breakFormClosing = false;
                        }
                    }//case doc state none
                    break;
                #endregion

                #region case new
                // A document that has never been saved. Yes detaches the children and saves
                // through SaveClicked, which shows the save dialog for NEW documents; a null or
                // empty path means the dialog was cancelled or saving failed, so closing is
                // stopped.
                case DOCUMENTSTATE.NEW:
                    {
                        #region doc'n var for new doc
                        bool formContainsChildDocument = false;
                        DialogResult result;
                        #endregion

                        // The document name is added only when known, for example "Do you want to
                        // save the changes to part1 ?".
                        messageForWarning = "Do you want to save the changes ";
                        if (docName != null)
                            messageForWarning += "to " + docName;
                        messageForWarning += " ?";

                        if (this.CurrentChildDocuments != null)
                        {
                            if (this.CurrentChildDocuments.Count > 0)
                                formContainsChildDocument = true;
                        }

                        // YesNoCancel with a warning icon; closing the box with Escape or its
                        // close button returns Cancel, which keeps the form open.
                        result = MessageBox.Show(messageForWarning, productName, buttBox, iconBox);

                        switch (result)
                        {
                            // YES
                            #region Yes
                            case DialogResult.Yes:
                                {
                                    if (formContainsChildDocument)
                                    {
                                        for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                        {
                                            (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                        }
                                    }
                                    breakFormClosing = string.IsNullOrEmpty(SaveClicked());
                                }
                                break;
                            #endregion


                            // NO
                            #region No
                            case DialogResult.No:
                                {
                                    // No still detaches the children, but nothing is saved.
                                    if (formContainsChildDocument)
                                    {
                                        for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                        {
                                            (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                        }
                                    }
                                    // Declining discards the new document: the file at
                                    // SourceFileName is deleted if it exists, and then closing
                                    // goes on.
                                    string fileName = curFormatDoc.SourceFileName;
                                    if (fileName != null && File.Exists(fileName))
                                    {
                                        File.Delete(fileName);
                                    }
                                    breakFormClosing = false;
                                    break;

                                }
                            #endregion

                            //CANCEL
                            #region Cancel
                            case DialogResult.Cancel:
                                {
                                    breakFormClosing = true;
                                }
                                break;
                                #endregion
                        }
                    }
                    break;
                #endregion

                #region case modified
                // A top-level document (no parent) gets the usual save prompt; a document opened
                // from a parent is asked instead whether to update that parent.
                case DOCUMENTSTATE.MODIFIED:
                    {
                        if (this.ParentDocument == null)
                        {
                            bool formContainsChildDocument = false;

                            messageForWarning = "Do you want to save the changes ";
                            if (docName != null)
                                messageForWarning += "to " + docName;
                            messageForWarning += " ?";
                            if (this.CurrentChildDocuments != null)
                            {
                                if (this.CurrentChildDocuments.Count > 0)
                                {
                                    formContainsChildDocument = true;
                                    // The extra note appears only when children are open; they are
                                    // detached on Yes or No and stay attached on Cancel.
                                    messageForWarning += "\n\nNote : One or more components/attachments opened from this document are still open.\n" +
                                                         "If you close this document, you will not be able to update the changes made to the child document(s).";
                                }
                                else
                                {
                                    formContainsChildDocument = false;
                                }
                            }

                            DialogResult result = MessageBox.Show(messageForWarning, productName, buttBox, iconBox);
                            switch (result)
                            {
                                // YES
                                #region YES
                                case DialogResult.Yes:
                                    {
                                        if (formContainsChildDocument)
                                        {
                                            for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                            {
                                                (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                            }
                                        }
                                        // SaveClicked writes over the existing SourceFileName here
                                        // without a dialog, because the state is not NEW.
                                        breakFormClosing = string.IsNullOrEmpty(SaveClicked());
                                        break;
                                    }
                                #endregion


                                // NO
                                #region NO
                                case DialogResult.No:
                                    {
                                        // No detaches the children and closes without saving.
                                        if (formContainsChildDocument)
                                        {
                                            for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                            {
                                                (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                            }
                                        }
                                        breakFormClosing = false;
                                        break;

                                    }
                                #endregion


                                // CANCEL
                                #region CANCEL
                                case DialogResult.Cancel:
                                    {
                                        breakFormClosing = true;
                                        break;
                                    }
                                    #endregion
                            }//ENDSWITCH

                        }
                        else
                        {
                            messageForWarning = "This file has been modified.\nDo you want to update the changes to the parent document ";
                            // The prompt names the parent, for example "...parent document
                            // "assembly1" ?"; ParentDocument is cast to FormatDocumentBase to read
                            // its DocumentName.
                            docName = (this.ParentDocument as FormatDocumentBase).DocumentName;
                            if (docName != null)
                                messageForWarning += "\"" + docName + "\"";
                            messageForWarning += " ?";
                            DialogResult isConfirmed = MessageBox.Show(messageForWarning, productName, buttBox, iconBox);

                            switch (isConfirmed)
                            {
                                //YES
                                case DialogResult.Yes:
                                    {
                                        if (this.CurrentChildDocuments != null && this.CurrentChildDocuments.Count > 0)
                                        {
                                            for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                            {
                                                (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                            }
                                        }
                                        // UpdateParentDocument saves this document and marks the
                                        // parent modified; when the save fails it returns false,
                                        // and closing is stopped.
                                        breakFormClosing = curFormatDoc.UpdateParentDocument() ? false : true;
                                        break;
                                    }

                                //NO
                                case DialogResult.No:
                                    {
                                        if (this.CurrentChildDocuments != null && this.CurrentChildDocuments.Count > 0)
                                        {
                                            for (int i = 0; i < this.CurrentChildDocuments.Count; i++)
                                            {
                                                (this.CurrentChildDocuments[i] as IFormatDocument).ParentDocument = null;
                                            }
                                        }
                                        breakFormClosing = false;
                                        break;
                                    }
                                case DialogResult.Cancel:
                                    {
                                        breakFormClosing = true;
                                        break;
                                    }
                            }
                        }
                        break;
                    }//case MODIFIED//
                    #endregion
            }//switch
            return breakFormClosing;
        }//ENDMETHOD
        #region DisplaySaveWarningMethodsOverloads

        /// <summary>
        /// Saves this document through SaveClicked and, on success, sets the parent's state to
        /// MODIFIED so the parent carries unsaved changes and gets the save prompt when it closes.
        /// Returns false when nothing was saved. ParentDocument must be set and must implement
        /// IFormatDocument.
        /// </summary>
        public bool UpdateParentDocument()
        {
            FormatDocumentBase curDoc = this as FormatDocumentBase;
            if (!string.IsNullOrEmpty(curDoc.SaveClicked()))
            {
                IFormatDocument parentFormatDocument = this.ParentDocument as IFormatDocument;

                if (parentFormatDocument.DocumentState != DOCUMENTSTATE.MODIFIED)
                {
                    parentFormatDocument.DocumentState = DOCUMENTSTATE.MODIFIED;
                }

                return true;
            }
            return false;

        }

        #endregion
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Feature currently hosted by the document; SetFeature replaces it and ResetFeature clears
        /// it.
        /// </summary>
        private IFeatureUI m_curFeature;
        public IFeatureUI ActiveFeature
        {
            get { return m_curFeature; }
            set { m_curFeature = value; }
        }

        /// <summary>
        /// Toolbar button that started ActiveFeature, set in ProcessFeature; null when the tool is
        /// not a StateButtonTool.
        /// </summary>
        private StateButtonTool m_curFeatureTool;
        public StateButtonTool FeatureTool
        {
            get { return m_curFeatureTool; }
            set { m_curFeatureTool = value; }
        }
        /// <summary>
        /// State of the document, shown in the form title: NEW and MODIFIED add a trailing "*", and
        /// NONE removes it and inserts SourceFileName into the recent-file list with m_FileType.
        /// Assigning the current value does nothing, and any other value leaves the title
        /// unchanged.
        /// </summary>
        public DOCUMENTSTATE DocumentState
        {
            get
            {
                return m_documentState;
            }
            set
            {
                DOCUMENTSTATE back = m_documentState;
                if (back != value)
                {
                    Form form = this as Form;
                    switch (value)
                    {
                        case DOCUMENTSTATE.MODIFIED:
                            if (form != null) form.Text = this.TruncatedText + "*";
                            break;
                        case DOCUMENTSTATE.NEW:
                            if (form != null) form.Text = this.TruncatedText + "*";
                            break;
                        case DOCUMENTSTATE.NONE:
                            if (form != null) form.Text = this.TruncatedText;
                            GeneralSettings.RecentFileList_new.UpdateFileList(this.SourceFileName, UPDATEFILELIST.INSERT, m_FileType, false);
                            break;
                    }
                    // The field is written only after the title and recent-file list are handled.
                    // The menu refresh is skipped on the first change away from NOTSET, which the
                    // constructors make.
                    m_documentState = value;
                    if (back != DOCUMENTSTATE.NOTSET)
                        this.MainApplication.UpdateApplicationMenuItems();
                }
            }
        }
        #endregion
        #region LOCAL METHODS
        #region DISPLAY SAVE AS DIALOG
        /// <summary>
        /// Returns the target path for a save or save-as of the given document type, or null when
        /// the dialog is cancelled. Dialog filters come from GetDocumentFilterList. NONE and NEW
        /// documents always get the dialog, with a default name derived from SourceFileName.
        /// </summary>
        public string DisplaySaveAsDialog(string flag, short docType)
        {
            #region Declarations
            string strFilter = null;
            string File = null;
            FileDialogs.FilterList = GetDocumentFilterList(docType);
            #endregion
            switch (this.DocumentState)
            {
                case DOCUMENTSTATE.NONE:
                case DOCUMENTSTATE.NEW:
                    {
                        strFilter = FileDialogs.GetDefaultSaveFileName(this.SourceFileName);
                        File = FileDialogs.GetFileName(FILEDIALOGOPTION.SAVE, strFilter);
                    }
                    break;
                case DOCUMENTSTATE.MODIFIED:
                    // Only the exact flag "save" skips the dialog and reuses SourceFileName; any
                    // other flag opens the dialog.
                    if (flag == "save")
                    {
                        File = this.SourceFileName;
                    }
                    else
                    {
                        strFilter = FileDialogs.GetDefaultSaveFileName(this.SourceFileName);
                        File = FileDialogs.GetFileName(FILEDIALOGOPTION.SAVE, strFilter);
                    }
                    break;
            }
            // A null path means the dialog was cancelled, and the refresh of the document area
            // below is skipped.
            if (File == null) return null;

            string curFileExt;
            System.IO.FileInfo fInfo;
            curFileExt = null;
            fInfo = new System.IO.FileInfo(File);
            if (fInfo != null)
            {
                curFileExt = fInfo.Extension;
            }

            if (curFileExt != null)
            {
                bool sameExt = false;
                string newExt = null;
                int dotIdx = File.LastIndexOf('.');
                if (dotIdx > 0)
                {
                    string oldFileExt = curFileExt.Remove(0, 1);
                    newExt = File.Remove(0, dotIdx + 1);

                    if (string.Compare(oldFileExt, newExt, true) == 0)
                        sameExt = true;
                }

                if (sameExt.Equals(false))
                {
                    File = File + newExt;
                }
            }

            RefreshDocumentArea();
            return File;
        }
        #endregion


        /// <summary>
        /// Builds Windows Forms filter strings from filter XML entries that can be written (MODE
        /// other than READ) and whose DOCTYPE text equals docType. Each entry's Name must contain
        /// '(': a Name of "Step Files (*.stp)" gives "Step Files (*.stp)|*.stp|". Image and publish
        /// types take every matching entry, and other types take only entries that list the
        /// document's own extension. Duplicates are dropped, and the order follows the XML.
        /// </summary>
        public ArrayList GetDocumentFilterList(short docType)
        {
            XmlNodeList myList = FileDialogs.LoadAndObtainNodeFilter();
            ArrayList FilterList = new ArrayList();
            for (int count = 0; count < myList.Count; count++)
            {
                System.Xml.XmlNode node, nodeName2;
                System.Xml.XmlNode nodeDocType2;
                node = myList.Item(count);
                nodeDocType2 = myList[count].SelectSingleNode("DOCTYPE");

                // MODE and DOCTYPE nodes must exist on every entry; DOCTYPE is compared
                // case-sensitively with the decimal text that docType.ToString() produces.
                if (myList[count].SelectSingleNode("MODE").InnerText == "READ")
                    continue;
                else if (string.Compare(nodeDocType2.InnerText, docType.ToString()) != 0)
                    continue;
                else
                {
                    if (docType == DOCUMENTTYPE.IMAGE)
                    {
                        // The same filter string is built for each Extension node, so the Contains
                        // check leaves one filter per entry; an entry with no Extension node adds
                        // nothing.
                        foreach (System.Xml.XmlNode node1 in node.SelectNodes("Extension"))
                        {
                            nodeName2 = myList.Item(count).SelectSingleNode("Name");
                            int fileTypeIndxSt = nodeName2.InnerText.IndexOf('(');
                            string fileTyp = nodeName2.InnerText.Substring(fileTypeIndxSt);
                            char[] charToTrim = { '(', ')' };
                            string newFilter = nodeName2.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                            if (!FilterList.Contains(newFilter))
                                FilterList.Add(newFilter);
                        }
                    }
                    else if (docType == DOCUMENTTYPE.ESPUBLISH)
                    {
                        foreach (System.Xml.XmlNode node1 in node.SelectNodes("Extension"))
                        {
                            nodeName2 = myList.Item(count).SelectSingleNode("Name");
                            int fileTypeIndxSt = nodeName2.InnerText.IndexOf('(');
                            string fileTyp = nodeName2.InnerText.Substring(fileTypeIndxSt);
                            char[] charToTrim = { '(', ')' };
                            string newFilter = nodeName2.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                            if (!FilterList.Contains(newFilter))
                                FilterList.Add(newFilter);
                        }
                    }
                    else if (docType != DOCUMENTTYPE.IMAGE)
                    {
                        // The document's extension is the text after the last '.' of DocumentName,
                        // or the whole name when there is no dot: "part1.STP" gives "STP", which
                        // matches an Extension of "stp" because the comparison ignores case.
                        int dtIndex = this.DocumentName.LastIndexOf('.');
                        string FileType = this.DocumentName.Substring(dtIndex + 1);
                        foreach (System.Xml.XmlNode ExtNode in node.SelectNodes("Extension"))
                        {
                            if (string.Compare(ExtNode.InnerText, FileType, true) == 0)
                            {
                                foreach (System.Xml.XmlNode fileName_Node in node.SelectNodes("Name"))
                                {
                                    int fileTypeIndxSt = fileName_Node.InnerText.IndexOf('(');
                                    string fileTyp = fileName_Node.InnerText.Substring(fileTypeIndxSt);
                                    char[] charToTrim = { '(', ')' };
                                    string newFilter = fileName_Node.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                                    if (!FilterList.Contains(newFilter))
                                        FilterList.Add(newFilter);
                                }
                                // Stops after the first matching extension, so one entry adds its
                                // filters only once.
                                break;
                            }
                        }
                    }
                }
            }//forbracket
            return FilterList;
        }

        /// <summary>
        /// Full path of the document file. Setting it also updates DocumentName; null is not
        /// accepted, because the setter calls LastIndexOf on the value.
        /// </summary>
        public string SourceFileName
        {
            get
            {
                return m_SourceFileName;
            }
            set
            {
                m_SourceFileName = value;
                // DocumentName is the text after the last directory separator of the system (the
                // backslash on Windows), or the whole path when there is none: "C:\\a\\b.dwg" gives
                // "b.dwg", and "b.dwg" (indx -1) gives "b.dwg".
                int indx = m_SourceFileName.LastIndexOf(Path.DirectorySeparatorChar);
                this.DocumentName = m_SourceFileName.Remove(0, indx + 1);
            }
        }

        #region Store all those methods which are overridden by sub-classes
        /// <summary>
        /// Base versions of the save members; SaveClicked and SaveAsClicked call SaveAs through the
        /// IFormatDocument interface, not this method directly.
        /// </summary>
        public bool SaveAs(ref string SelectedFile, string SelVersion, string SelectedFileterText)
        {
            return true;
        }
        public void SaveFiles(ArrayList inputFilesList, ArrayList outputList)
        {
        }

        public void FileProperties()
        {

        }

        /// <summary>
        /// Clears the hosted feature; ProcessFeature stops when it finds ActiveFeature null.
        /// </summary>
        public void ResetFeature()
        {
            m_curFeature = null;
        }

        /// <summary>
        /// Virtual so derived documents can react to a new feature; this base version only stores
        /// it.
        /// </summary>
        public virtual void SetFeature(IFeatureUI mEvents)
        {
            m_curFeature = mEvents;
        }

        /// <summary>
        /// Called by ProcessFeature before ActiveFeature.Initialize; empty in this base class.
        /// </summary>
        public virtual void ShowFeature()
        {
        }

        /// <summary>
        /// Called by ProcessFeature when the feature has a sub-toolbar and its ShowSubToolbar
        /// returns true; empty in this base class.
        /// </summary>
        public virtual void ProcessFeatureSubToolbar(ToolBase tool)
        {
        }

        /// <summary>
        /// Called by ProcessFeature when the feature has a sub-toolbar but its ShowSubToolbar
        /// returns false; empty in this base class.
        /// </summary>
        public virtual void ProcessFeatureWithoutSubToolbar(ToolBase tool)
        {
        }

        /// <summary>
        /// Set the title and image to the ActiveFeature User Control, before docking.
        /// </summary>
        /// <param name="FeatureName"></param>
        protected virtual void SetFeatureTitleAndImage(string FeatureName)
        {

        }
        /// <summary>
        /// Loads a feature from assemblyDll and runs it in this order: store it with its tool, call
        /// ShowFeature, initialize it, and then either route the tool to the sub-toolbar hooks or,
        /// for an undocked feature with a UI, set its title and image from tool.Key. When creation
        /// returns null, an earlier ActiveFeature stays in place and is shown and initialized
        /// again.
        /// </summary>
        public void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList)
        {
            IFeatureUI mEvents = null;
            mEvents = CreateFeature(assemblyDll, assemblyName, argList);

            if (mEvents != null)
            {
                this.SetFeature(mEvents);
                FeatureTool = tool as StateButtonTool;

            }
            // With no new feature and none hosted before, nothing else runs.
            if (ActiveFeature == null)
                return;

            ShowFeature();

            ActiveFeature.Initialize();

            // Checked again so that a feature cleared during ShowFeature or Initialize is not used
            // further.
            if (ActiveFeature == null)
                return;

            // based on flag in ActiveFeature show extra toolbar or not.
            if (ActiveFeature.GetSubToolbar() != null)
            {
                //display merged subtoolbar in dual window
                if (ActiveFeature.ShowSubToolbar())
                    ProcessFeatureSubToolbar(tool);
                else
                    ProcessFeatureWithoutSubToolbar(tool);//should be overridden in each CAD format doc
            }
            else
            {
                //update the ActiveFeature Window with Name & Image when it is not docked.
                if (!ActiveFeature.IsFeatureUIDocked() && ActiveFeature.HasUI())
                    SetFeatureTitleAndImage(tool.Key);
            }
        }

        public void UpdateActiveFeatureWindow(bool IsactiveDoc)
        {

        }


        #endregion

        #region ICommand METHODS
        /// <summary>
        /// Resolves the DLL against the application startup folder, so "Measure.dll" becomes
        /// "&lt;startup&gt;\\Measure.dll", and attaches this form as the feature's document; a null
        /// result is passed on unchanged.
        /// </summary>
        public IFeatureUI CreateFeature(string assemblyDll, string featAssembly, object[] argList)
        {
            IFeatureUI ife = ApplicationFeature.CreateFeature(System.Windows.Forms.Application.StartupPath + "\\" + assemblyDll, featAssembly, argList);
            if (ife != null)
                ife.Document = this as IDocument;
            return ife;
        }//ENDMETHOD

        public IDisplayControlBase GetDisplayControl()
        {
            return null;
        }

        #region SaveClicked

        /// <summary>
        /// Builds the single filter used when saving a NEW document, as a map from filter string to
        /// file type. For image and publish types it is the first writable entry of docType whose
        /// Name pattern contains the current extension. For CAD3D it is the first supported save
        /// filter containing "(*.ES3D)", or null when there is none. For other types it is the
        /// first Name of an entry that lists the document's extension. Except for CAD3D, the map
        /// value is an empty string, and the map can also come back empty.
        /// </summary>
        private Dictionary<string, string> GetDocumentSaveFilterList(short docType, string eFileType)
        {
            Dictionary<string, string> FilterList = new Dictionary<string, string>();
            XmlNodeList myList = FileDialogs.LoadAndObtainNodeFilter();

            // Extension of SourceFileName including its dot, for example ".png", matched without
            // regard to case against bracket text such as "(*.png)".
            string curFilename = System.IO.Path.GetExtension(this.SourceFileName);

            for (int count = 0; count < myList.Count; count++)
            {
                System.Xml.XmlNode node;
                System.Xml.XmlNode nodeDocType2;
                node = myList.Item(count);
                nodeDocType2 = myList[count].SelectSingleNode("DOCTYPE");

                if (myList[count].SelectSingleNode("MODE").InnerText == "READ")
                    continue;
                else if (string.Compare(nodeDocType2.InnerText, docType.ToString()) != 0)
                    continue;
                else
                {
                    if (docType == DOCUMENTTYPE.IMAGE)
                    {
                        foreach (System.Xml.XmlNode node1 in node.SelectNodes("Extension"))
                        {
                            nodeDocType2 = myList[count].SelectSingleNode("Name");
                            int fileTypeIndxSt = nodeDocType2.InnerText.IndexOf('(');
                            string fileTyp = nodeDocType2.InnerText.Substring(fileTypeIndxSt);

                            if (fileTyp.ToLower().Contains(curFilename.ToLower()))
                            {
                                char[] charToTrim = { '(', ')' };
                                string newFilter = nodeDocType2.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                                if (!FilterList.ContainsKey(newFilter))
                                {
                                    FilterList.Add(newFilter, "");
                                    // Returns at the first filter added, so the map never holds
                                    // more than one entry.
                                    return FilterList;
                                }
                            }
                        }
                    }
                    else if (docType == DOCUMENTTYPE.ESPUBLISH)
                    {
                        foreach (System.Xml.XmlNode node1 in node.SelectNodes("Extension"))
                        {
                            nodeDocType2 = myList[count].SelectSingleNode("Name");
                            int fileTypeIndxSt = nodeDocType2.InnerText.IndexOf('(');
                            string fileTyp = nodeDocType2.InnerText.Substring(fileTypeIndxSt);

                            if (fileTyp.ToLower().Contains(curFilename.ToLower()))
                            {
                                char[] charToTrim = { '(', ')' };
                                string newFilter = nodeDocType2.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                                if (!FilterList.ContainsKey(newFilter))
                                {
                                    FilterList.Add(newFilter, "");
                                    return FilterList;
                                }
                            }
                        }
                    }
                    else if (docType == DOCUMENTTYPE.CAD3D) // added for consistent editing of ES3D files.
                    {
                        foreach (object curFilter in FileDialogs.GetSupportedFilterList(docType, FILEDIALOGOPTION.SAVE))
                        {
                            if (curFilter.ToString().Contains("(*.ES3D)"))
                            {
                                // Here "|*.ES3D" is appended as the pattern instead of being taken
                                // from the bracket text as in the other branches, and the map
                                // value is the filter's file type.
                                string newFilter = curFilter.ToString() + "|*.ES3D";

                                if (!FilterList.ContainsKey(newFilter))
                                {
                                    FilterList.Add(newFilter, FileDialogs.GetFilterFileType(curFilter.ToString()));
                                    return FilterList;
                                }
                                break;

                            }
                        }
                        // With no ES3D filter among the supported save filters, the method returns
                        // null rather than an empty map.
                        if (FilterList.Count == 0)
                        {
                            return null;
                        }
                    }
                    else if (docType != DOCUMENTTYPE.IMAGE)
                    {
                        int dtIndex = this.DocumentName.LastIndexOf('.');
                        string FileType = this.DocumentName.Substring(dtIndex + 1);
                        foreach (System.Xml.XmlNode ExtNode in node.SelectNodes("Extension"))
                        {
                            if (string.Compare(ExtNode.InnerText, FileType, true) == 0)
                            {
                                foreach (System.Xml.XmlNode fileName_Node in node.SelectNodes("Name"))
                                {
                                    int fileTypeIndxSt = fileName_Node.InnerText.IndexOf('(');
                                    string fileTyp = fileName_Node.InnerText.Substring(fileTypeIndxSt);
                                    char[] charToTrim = { '(', ')' };
                                    string newFilter = fileName_Node.InnerText + "|" + fileTyp.Trim(charToTrim) + "|";

                                    if (!FilterList.ContainsKey(newFilter))
                                    {
                                        FilterList.Add(newFilter, "");
                                        return FilterList;
                                    }

                                }
                                break;
                            }
                        }
                    }
                }
            }
            return FilterList;
        }

        /// <summary>
        /// Works like DisplaySaveAsDialog, but uses the single filter from
        /// GetDocumentSaveFilterList and also returns, through SelectedFileType, the map value of
        /// the filter chosen. SaveClicked calls it only for NEW documents, so in that case the
        /// dialog branch always runs.
        /// </summary>
        private string DisplaySaveDialog(string flag, short docType, string eFileType, ref string SelectedFileType)
        {
            #region Declarations
            string noExtFileName = null;
            string File = null;
            int FilterIndex = -1;
            Dictionary<string, string> FilterList = GetDocumentSaveFilterList(docType, eFileType);

            // The keys are copied into one ArrayList that is both handed to FileDialogs and
            // indexed by FilterIndex below.
            ArrayList flist = new ArrayList(FilterList.Keys);
            FileDialogs.FilterList = flist;
            #endregion
            switch (this.DocumentState)
            {
                case DOCUMENTSTATE.NONE:
                case DOCUMENTSTATE.NEW:
                    {
                        string defaultFileName = FileDialogs.GetDefaultSaveFileName(this.SourceFileName);
                        FileDialogs.MainApp = MainApplication;
                        File = FileDialogs.GetFileName(defaultFileName, ref noExtFileName, ref FilterIndex);
                    }
                    break;
                case DOCUMENTSTATE.MODIFIED:
                    if (flag == "save")
                    {
                        File = this.SourceFileName;
                    }
                    else
                    {
                        string defaultFileName = FileDialogs.GetDefaultSaveFileName(this.SourceFileName);
                        FileDialogs.MainApp = MainApplication;
                        File = FileDialogs.GetFileName(defaultFileName, ref noExtFileName, ref FilterIndex);
                    }
                    break;
            }
            if (File == null) return null;

            string curFileExt;
            System.IO.FileInfo fInfo;
            curFileExt = null;
            fInfo = new System.IO.FileInfo(File);
            if (fInfo != null)
            {
                curFileExt = fInfo.Extension;
            }

            if (curFileExt != null)
            {
                bool sameExt = false;
                string newExt = null;
                int dotIdx = File.LastIndexOf('.');
                if (dotIdx > 0)
                {
                    string oldFileExt = curFileExt.Remove(0, 1);
                    newExt = File.Remove(0, dotIdx + 1);

                    if (string.Compare(oldFileExt, newExt, true) == 0)
                        sameExt = true;
                }

                if (sameExt.Equals(false))
                {
                    File = File + newExt;
                }
            }

            RefreshDocumentArea();
            // FilterIndex from the dialog selects the filter string, and that string's map value
            // becomes the file type returned to SaveClicked: an empty string, or the ES3D file
            // type for CAD3D.
            string SelectedFont = flist[FilterIndex].ToString();
            SelectedFileType = FilterList[SelectedFont];
            return File;
        }
        /// <summary>
        /// Saves the document and returns the path written, or null when the dialog is cancelled or
        /// SaveAs fails; callers treat null or empty as failure. A NEW document picks its path in
        /// DisplaySaveDialog, and any other state saves over SourceFileName. After saving, a
        /// preview image is captured, SourceFileName takes the new path, the state becomes NONE,
        /// and the file goes into the recent-file list.
        /// </summary>
        public string SaveClicked()
        {
            #region Declarations
            string SelectedFilter = null;
            string FileName = null;
            string SelectedFileType = null;
            #endregion

            #region  Obtain supported file Extension
            FILEINFO OutputFileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(this.SourceFileName, OutputFileInfo);

            // Default file type derived from the source name; for NEW documents DisplaySaveDialog
            // replaces it with the chosen filter's map value.
            SelectedFileType = OutputFileInfo.eFileType;
            #endregion


            if (this.DocumentState == DOCUMENTSTATE.NEW)
            {
                FileName = DisplaySaveDialog("save", OutputFileInfo.eDocType, OutputFileInfo.eFileType, ref SelectedFileType);
            }
            else
            {
                FileName = SourceFileName;
            }//ENDIF new


            if (FileName != null)
            {
                // The interface call reaches the implementing document's SaveAs, which receives
                // FileName by ref.
                if (!(this as IFormatDocument).SaveAs(ref FileName, SelectedFilter, SelectedFileType))
                    return null;
                CaptureImageForRecentFilesList(FileName);

                if (FileName != null && FileName != this.SourceFileName)
                {
                    // Renamed before the state change, so the NONE branch of the DocumentState
                    // setter records the new path in the recent-file list.
                    this.SourceFileName = FileName;
                }
                if (this.DocumentState != DOCUMENTSTATE.NONE)
                {
                    this.DocumentState = DOCUMENTSTATE.NONE;
                }
                if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
                {
                    // A second recent-list insert, with no file type and the last flag true, made
                    // only when the file exists on disk.
                    GeneralSettings.RecentFileList_new.UpdateFileList(FileName, UPDATEFILELIST.INSERT, null, true);
                }
                return FileName;
            }
            else
            {
                return null;
            }
        }
        #region SaveAsClicked

        /// <summary>
        /// Runs Save As and returns the written path, or null when the dialog is cancelled, a
        /// starter license blocks the format, or SaveAs fails. Unlike SaveClicked, it leaves
        /// SourceFileName and DocumentState unchanged.
        /// </summary>
        public string SaveAsClicked(string strSaveFilePath)
        {
            string eFileType = null;

            string sDir = null;

            string sFile = null;

            m_SelectedSaveAsFileType = null;
            // Assemblies tell the dialog that sub-files are involved; documents that are not
            // ICADDocument pass false.
            bool containsSubFiles = (this as ICADDocument is ICADDocument) ? (this as ICADDocument).IsAssembly() : false;

            FileDialogs.MainApp = this.MainApplication;

            // In quick view mode the sub-type is switched to TESSELATION before the dialog opens,
            // and it stays switched afterwards.
            if ((this as ICADDocument) is ICADDocument && (this as ICADDocument).QuickViewMode && CADDOCUMENTSUBTYPE != CADDOCSUBTYPE.TESSELATION)
                CADDOCUMENTSUBTYPE = CADDOCSUBTYPE.TESSELATION;

            short curDoc_type = (this as IDocument).GetDocumentType();
            bool Filter = FileDialogs.GetFileNameFromSaveAsFileDialog(this.SourceFileName, CADDOCUMENTSUBTYPE, containsSubFiles, ref sDir, ref sFile, ref eFileType, curDoc_type);
            // Under a starter license the chosen type is recorded and must pass
            // HandleLabsSaveAsFunctionality; a refusal returns null before anything is written.
            if (Filter && this.MainApplication.GetApplicationLicensing() == GeneralSettings.LicenseType.STARTER_LIC)
            {
                m_SelectedSaveAsFileType = eFileType;
                if (!HandleLabsSaveAsFunctionality(m_SelectedSaveAsFileType))
                {
                    return null;
                }
            }
            // When a folder is given, the chosen file name is kept but moved into it:
            // "C:\\a\\b.stp" with "D:\\out" becomes "D:\\out\\b.stp".
            if (strSaveFilePath != null)
            {
                string fname = Path.GetFileName(sDir);
                sDir = strSaveFilePath + "\\" + fname;
            }
            // sDir holds the full target path, and sFile is passed to SaveAs as its second
            // argument.
            if (sDir != null && Filter)
            {
                RefreshDocumentArea();
                if ((this as IFormatDocument).SaveAs(ref sDir, sFile, eFileType))
                {
                    return sDir;
                }
                else
                    return null;
            }
            else
            {
                return null;
            }
        }
        #endregion


        /// <summary>
        /// Captures a preview of this document and stores it in the recent-file list's image map
        /// under saveFileName.
        /// </summary>
        public void CaptureImageForRecentFilesList(string saveFileName)
        {
            GeneralSettings.RecentFileList_new.UpdateImagesDictionary(GeneralSettings.RecentFileList_new.CaptureImageForRecentFilesList((this as IDocument), saveFileName), saveFileName);
        }

        /// <summary>
        /// Null unless the last SaveAsClicked ran under a starter license and got past the dialog.
        /// </summary>
        public string GetSelectedSaveAsFileType()
        {
            return m_SelectedSaveAsFileType;
        }

        /// <summary>
        /// Decides whether a starter license may export to the file type picked in Save As; true
        /// allows it. The first filter entry whose FILETYPE equals the selection and that has an
        /// ISLICENSED node decides the result. An entry without ISLICENSED is passed over, and when
        /// nothing matches the export is allowed.
        /// </summary>
        private bool HandleLabsSaveAsFunctionality(string SelectedFileterText)
        {
            XmlNodeList myList = FileDialogs.LoadAndObtainNodeFilter();//Currently it got saved in app's path form app's datafilepath.//
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            label11.Text = "To send an email";
            for (int count = 0; count < myList.Count; count++)
            {
                System.Xml.XmlNode nodeFileType = myList[count].SelectSingleNode("FILETYPE");
                if (nodeFileType != null)
                {
                    if (nodeFileType.InnerText == SelectedFileterText)
                    {
                        int indexOf = myList[count].SelectSingleNode("Name").InnerText.IndexOf("(*");
                        // The display name is the Name text before " (*": for "Step Files (*.stp)"
                        // IndexOf gives 11 and Substring(0, 10) gives "Step Files". Name must
                        // contain "(*" at index 1 or later.
                        string selectedDataFilterText = myList[count].SelectSingleNode("Name").InnerText.Substring(0, indexOf - 1);
                        nodeFileType = myList[count].SelectSingleNode("ISLICENSED");
                        if (nodeFileType != null)
                        {
                            string strAppName = this.MainApplication.GetApplicationName();
                            // ISLICENSED "No" (any case) allows export from a document with no
                            // parent; a child document is shown the export-from-child notice and
                            // refused. Any other value shows the restriction dialog with the sales
                            // address and refuses.
                            if (String.Compare("No", nodeFileType.InnerText, true) == 0)
                            {
                                if (this.ParentDocument == null)
                                    break;

                                DRARINIXLabsRestrictSaveAsDialog objDRARINIXLabsRestrictSaveAsDialog = new DRARINIXLabsRestrictSaveAsDialog(LabS_APP_INFO_MSG_TYPE.EXPORT_FROM_CHILD_DOCUMENT);
                                objDRARINIXLabsRestrictSaveAsDialog.Text = strAppName;
                                objDRARINIXLabsRestrictSaveAsDialog.ShowDialog(this);
                                return false;
                            }
                            else
                            {
                                string companyName_Email = this.MainApplication.GetCompanyNameSalesEmail();
                                if (!String.IsNullOrEmpty(selectedDataFilterText))
                                {
                                    // One family of formats gets a fixed display name for the
                                    // dialog title.
                                    if (selectedDataFilterText.Contains("Parasolid"))
                                    {
                                        selectedDataFilterText = "PARASOLID Files";
                                    }
                                }

                                DRARINIXLabsRestrictSaveAsDialog objDRARINIXLabsRestrictSaveAsDialog = new DRARINIXLabsRestrictSaveAsDialog("Export to " + selectedDataFilterText, true);
                                objDRARINIXLabsRestrictSaveAsDialog.SetAppName_SalesEmail(strAppName, companyName_Email);
                                objDRARINIXLabsRestrictSaveAsDialog.Text = strAppName;
                                objDRARINIXLabsRestrictSaveAsDialog.ShowDialog(this);
                                return false;

                            }
                        }
                    }
                }
            }
            return true;
        }


        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Disposes the designer container, when disposing, before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
