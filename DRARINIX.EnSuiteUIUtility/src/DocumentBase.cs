/*
 * A Windows Forms base class for documents hosted by the main application. The constructor wires
 * up the document: outside a process named "devenv" it runs a security check, sets the icon,
 * attaches the Closed, Load and Disposed handlers, and adds the ribbon save and restore delegates
 * to SetDocProperty and StoreDocProperty. RememberDocumentProperties stores the key of the
 * selected ribbon tab, and SetDocumentProperties selects it again later. On close, the document
 * detaches from its parent document; on dispose, it drops its references.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Infragistics.Win.UltraWinToolbars;


namespace DRARINIX.EnSuiteUIUtility
{
    public class DocumentBase : Form
    {
        #region Private Member Functions
        private bool bShowInNewTab;		//new document will be opened in a new active tab in main ptt.
        private bool bIsActiveTab;        //This Document is currently active.
        private IAppInterface m_pMainApp;
        private IDocument m_parentDocument;
        private ArrayList m_currentChildDocument;
        private string ribbontab;
        private string m_documentName;              // Document name 
        public SetDocumentProperties SetDocProperty;
        public StoreDocumentProperties StoreDocProperty;
        #endregion

        #region DocumentBase: Public Interface Functions
        public string DocumentName
        {
            get { return m_documentName; }
            set { m_documentName = value;
                // The caption is rebuilt on every assignment, so a rename changes the shown title
                // at once; the field is set first because TruncatedText reads DocumentName.
                this.Text = TruncatedText;
            }
        }

        protected string TruncatedText
        {
            get
            {
                // Names within MaxTabNameLength are shown unchanged; longer ones go to
                // GetModifiedTabName with the document type and, for an IFormatDocument, its
                // source file name, or with UNKNOWN and null when this form is not an IDocument.
                if (DocumentName.Length <= GeneralUtility.MaxTabNameLength) 
                    return DocumentName;

                short nDocType = DOCUMENTTYPE.UNKNOWN;
                string strSourceFileName = null;
                IDocument doc = this as IDocument;
                if (doc != null)
                {
                    nDocType = doc.GetDocumentType();

                    if (doc is IFormatDocument)
                    {
                        strSourceFileName = (doc as IFormatDocument).SourceFileName;
                    }
                }
                return GeneralUtility.GetModifiedTabName(DocumentName, nDocType, strSourceFileName);
            }
        }

        /// <summary>
        /// for subclasses to implement
        /// by default, all document types use this standard version
        /// </summary>
        public SetDocumentProperties SetProperty
        {
            get
            {
                // Each read builds a new delegate bound to this instance's private
                // SetDocumentProperties; the constructor adds it to SetDocProperty.
                return new SetDocumentProperties(SetDocumentProperties);
            }
        }
        /// <summary>
        /// for subclasses to implement
        /// </summary>
        public StoreDocumentProperties StoreProperty
        {
            get
            {
                return new StoreDocumentProperties(RememberDocumentProperties);
            }
        }

        public DocumentBase()
        {
            InitializeComponent();
            // Inside a process named "devenv" the constructor stops after InitializeComponent, so
            // no handlers are attached and SetDocProperty and StoreDocProperty stay null.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                {
                    // Check our dll is instantiated from the right application.
                    Assembly objCurrentAssembly = Assembly.GetExecutingAssembly();
                    // The calling assembly is the one whose code invoked this constructor, usually
                    // a derived document's constructor; both assemblies go to
                    // DRARINIXSecurityCheck.
                    Assembly objCallingAssembly = Assembly.GetCallingAssembly();
                    GeneralUtility.DRARINIXSecurityCheck(objCurrentAssembly, objCallingAssembly);
                }
                IDocument idoc = this as IDocument;
                if (idoc != null)
                {
                    string strPath = idoc.GetIcon();
                    // The default form icon is kept unless GetIcon names a file that exists.
                    if (File.Exists(strPath))
                    {
                        Icon icon = new Icon(strPath);
                        if (icon != null)
                            Icon = icon;
                    }
                }

                this.Closed += new EventHandler(this.Document_Closed);
                this.Load += new EventHandler(DocumentBase_Load);
                this.Disposed += new EventHandler(DocumentBase_Disposed);
                // The public delegates are combined with +=, so any handlers assigned before this
                // point are kept and the ribbon handlers run after them.
                SetDocProperty += SetProperty;
                StoreDocProperty += StoreProperty;
            }
        }

        public virtual void FormClosingMethod(object sender, FormClosingEventArgs e)
        {
            // Stub function can be reimplemented though.
        }

        void Document_Closed(object sender, EventArgs e)
        {
            // [EnSuite-Bugs] 3840 Memory Leak
            if (this.ParentDocument != null)
            {
                // A parent form that is already disposed only has its link cleared; there is no
                // child-list removal, activation or refresh.
                if ((this.ParentDocument as Form).IsDisposed)
                {
                    this.ParentDocument = null;
                    return;
                }
                DocumentBase pParentdoc = this.ParentDocument as DocumentBase;

                if (pParentdoc != null)
                {
                    // The closed document is removed from the parent's child list only when that
                    // list exists and is non-empty; activating the parent also needs a
                    // DocumentBase parent, while RefreshDisplay runs for any IDocument parent.
                    ArrayList al = pParentdoc.CurrentChildDocuments;
                    if (al != null && al.Count > 0)
                    {
                        al.Remove(this);
                        //Freeing the references.
                    }
                    this.MainApplication.SetActiveDocument(this.ParentDocument);
                }

                this.ParentDocument.RefreshDisplay();
                this.ParentDocument = null;
            }
        }

        void DocumentBase_Disposed(object sender, EventArgs e)
        {
            // References to the parent, the children and the application are dropped, and then a
            // full collection is forced and the thread waits for pending finalizers on every
            // dispose.
            this.m_parentDocument = null;
            m_currentChildDocument = null;
            m_pMainApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        void DocumentBase_Load(object sender, EventArgs e)
        {

        }

        public bool ShowInNewTab
        {
            get { return bShowInNewTab; }
            set { bShowInNewTab = value; }
        }

        public bool IsActiveTab
        {
            get { return bIsActiveTab; }
            set { bIsActiveTab = value; }
        }

        public IAppInterface MainApplication
        {
            get { return m_pMainApp; }
            set { m_pMainApp = value; }
        }

        public void AddDocument(IDocument pDoc)
        {
            MainApplication.AddDocument(pDoc);
        }

        public void InitializeDocumentProperties()
        {
        }

        private void SetDocumentProperties()
        {
           // ribbontab is set only by RememberDocumentProperties, so before the first store the
           // "Home" tab is selected.
           if (ribbontab != null)
            {
                    MainApplication.ApplicationMenu.Ribbon.SelectedTab = MainApplication.ApplicationMenu.Ribbon.Tabs[ribbontab];
                    // The lookup by key may leave no tab selected, so BringIntoView is called only
                    // on a non-null selection.
                    if (MainApplication.ApplicationMenu.Ribbon.SelectedTab != null)
                    {
                        MainApplication.ApplicationMenu.Ribbon.SelectedTab.BringIntoView();
                    }
            }
            else
                MainApplication.ApplicationMenu.Ribbon.SelectedTab = MainApplication.ApplicationMenu.Ribbon.Tabs["Home"];
        }

        public void ClearDocumentProperties()
        {
        }

        private void RememberDocumentProperties()
        {
            // When there is no application or no selected tab, the earlier stored key is kept
            // unchanged.
            if (MainApplication != null && MainApplication.ApplicationMenu.Ribbon.SelectedTab != null)
            {
                ribbontab = MainApplication.ApplicationMenu.Ribbon.SelectedTab.Key; 
            }
        }

        public void AttachCallBackFunction()
        {
        }

        public void DetactCallBackFunction()
        {
        }

        public void RefreshDocumentArea()
        {
            this.Refresh();
        }

        public bool ShowDocument()
        {
            this.Show();
            return true;
        }

        public IDocument ParentDocument
        {
            get { return m_parentDocument; }
            set { m_parentDocument = value; }
        }

        public void RefreshDisplay()
        {
            this.Refresh();
        }

        public ArrayList CurrentChildDocuments
        {
            get { return m_currentChildDocument; }
            set { m_currentChildDocument = value; }
        }

        public bool UpdateParentDocument()
        {
            return false;
        }

        public bool PreProcessDocument()
        {
           return true;
        }

        public virtual void CloseDocument()
        {
            // Close raises Closed first, so Document_Closed detaches from the parent while the
            // references still exist; Dispose then raises Disposed, which clears them.
            this.Close();
            this.Dispose();

        }
        #endregion

        #region Design Specific Member Funcitons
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

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DocumentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Name = "DocumentBase";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "DocumentBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
