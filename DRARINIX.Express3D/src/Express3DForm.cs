/*
 * Handles the main window's file and tool commands, plus files named on the command line, for the
 * 3D viewer application. Toolbar clicks reach ApplicationItems_ToolClick, which checks the license
 * and then dispatches by tool key to helpers. These helpers show file dialogs or create documents
 * through the object returned by GetApplicationObject. All file opens lead to OpenNewDocument,
 * which checks the license again and calls ViewFile. A command line goes through
 * ProcessCommandLineArgs to OpenFile. OpenFile either opens the file in this process or sends the
 * path to an already running window with SendMessage and a COPYDATASTRUCT. The form also supplies
 * icons from an image list and from embedded resources.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;
using Infragistics.Win.UltraWinToolbars;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace DRARINIX.Express3D
{
    /// <summary>
    /// Serves as the application's main form; the IApplicationUI members shown here are the ones
    /// other objects call for icons, command lines and file launches.
    /// </summary>
    public class Express3DForm : ApplicationBaseForm, IApplicationUI
    {
        /// <summary>
        /// Returns once the running window has taken the file that a second instance hands to it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref GeneralUtility.COPYDATASTRUCT lParam);
        /// <summary>
        /// Only FileOpenNormalMode has an explicit value (0); each later member counts up by one,
        /// so UnDefined is 7.
        /// </summary>
        private enum CommandLineOption
        {
            FileOpenNormalMode = 0,
            FileOpenQuickMode,
            FileTranslation,
            FilePrint,
            SaveAsImage,
            FileComparision,
            UserDefinedFeature,
            UnDefined,
        }
        //Added for the Application  Icon Image List  Component
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the 60 toolbar images, keyed 0 to 59 by file name in InitializeComponent; it
        /// belongs to the components container, so it is disposed along with it.
        /// </summary>
        private System.Windows.Forms.ImageList eSDocsImagesList;

        private bool  bfileIsProcessing = false;
        ArrayList cmdLineFilesInQue = new ArrayList();
        #region Express3D Constructor  and  Controls Intialization
        /// <summary>
        /// Method Name      : Express3DForm
        /// Description      : Default Constructor
        /// Arguments        : None
        /// Return Values    : ...
        /// </summary>
        public Express3DForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Make Required Variable Declarations  
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Express3DForm));
            this.eSDocsImagesList = new System.Windows.Forms.ImageList(this.components);

            this.SuspendLayout();
            // 
            // eSDocsImagesList
            // 
            this.eSDocsImagesList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("eSDocsImagesList.ImageStream")));
            this.eSDocsImagesList.TransparentColor = System.Drawing.Color.Transparent;
            this.eSDocsImagesList.Images.SetKeyName(0, "Annotations.png");
            this.eSDocsImagesList.Images.SetKeyName(1, "Apply Material.png");
            this.eSDocsImagesList.Images.SetKeyName(2, "Assembly Interference.png");
            this.eSDocsImagesList.Images.SetKeyName(3, "Assembly Relations.png");
            this.eSDocsImagesList.Images.SetKeyName(4, "Batch Conversion.png");
            this.eSDocsImagesList.Images.SetKeyName(5, "BOM.png");
            this.eSDocsImagesList.Images.SetKeyName(6, "Bounding Box.png");
            this.eSDocsImagesList.Images.SetKeyName(7, "Compare Parts.png");
            this.eSDocsImagesList.Images.SetKeyName(8, "Component Transformations.png");
            this.eSDocsImagesList.Images.SetKeyName(9, "Cope And Drag.png");
            this.eSDocsImagesList.Images.SetKeyName(10, "Create Datum Entity.png");
            this.eSDocsImagesList.Images.SetKeyName(11, "Delete Features.png");
            this.eSDocsImagesList.Images.SetKeyName(12, "Draft Analysis.png");
            this.eSDocsImagesList.Images.SetKeyName(13, "Explode Assembly.png");
            this.eSDocsImagesList.Images.SetKeyName(14, "Feature Info.png");
            this.eSDocsImagesList.Images.SetKeyName(15, "Flatten Assembly.png");
            this.eSDocsImagesList.Images.SetKeyName(16, "Geometric Info.png");
            this.eSDocsImagesList.Images.SetKeyName(17, "Insert Component.png");
            this.eSDocsImagesList.Images.SetKeyName(18, "InsertPictureBox.png");
            this.eSDocsImagesList.Images.SetKeyName(19, "InsertTextBox.png");
            this.eSDocsImagesList.Images.SetKeyName(20, "Measure Features.png");
            this.eSDocsImagesList.Images.SetKeyName(21, "New Publish Document.png");
            this.eSDocsImagesList.Images.SetKeyName(22, "New.png");
            this.eSDocsImagesList.Images.SetKeyName(23, "Product Information.png");
            this.eSDocsImagesList.Images.SetKeyName(24, "Search Features.png");
            this.eSDocsImagesList.Images.SetKeyName(25, "Shrink Wrap.png");
            this.eSDocsImagesList.Images.SetKeyName(26, "Thicken Face.png");
            this.eSDocsImagesList.Images.SetKeyName(27, "Undercut Analysis.png");
            this.eSDocsImagesList.Images.SetKeyName(28, "Open.png");
            this.eSDocsImagesList.Images.SetKeyName(29, "Print Document.gif");
            this.eSDocsImagesList.Images.SetKeyName(30, "Save As.png");
            this.eSDocsImagesList.Images.SetKeyName(31, "Save.png");
            this.eSDocsImagesList.Images.SetKeyName(32, "Search.png");
            this.eSDocsImagesList.Images.SetKeyName(33, "Send.png");
            this.eSDocsImagesList.Images.SetKeyName(34, "Export.png");
            this.eSDocsImagesList.Images.SetKeyName(35, "Change Appearances.png");
            this.eSDocsImagesList.Images.SetKeyName(36, "Foot Print.png");
            this.eSDocsImagesList.Images.SetKeyName(37, "SpatialAnalysis.jpg");
            this.eSDocsImagesList.Images.SetKeyName(38, "Metadata.png");
            this.eSDocsImagesList.Images.SetKeyName(39, "GoBackward.png");
            this.eSDocsImagesList.Images.SetKeyName(40, "GoForward.png");
            this.eSDocsImagesList.Images.SetKeyName(41, "Refresh.png");
            this.eSDocsImagesList.Images.SetKeyName(42, "Stop.png");

            this.eSDocsImagesList.Images.SetKeyName(43, "Bounding Box_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(44, "Foot Print_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(45, "Geometric Info_X3D.PNG");
            this.eSDocsImagesList.Images.SetKeyName(46, "Measure Features_X3D.png");
            this.eSDocsImagesList.Images.SetKeyName(47, "ChamferInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(48, "DraftInfo.png");

            this.eSDocsImagesList.Images.SetKeyName(49, "HoleInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(50, "Length_Radius.png");
            this.eSDocsImagesList.Images.SetKeyName(51, "Search Fillet.png");
            this.eSDocsImagesList.Images.SetKeyName(52, "Search Holes.png");
            this.eSDocsImagesList.Images.SetKeyName(53, "FilletInfo.png");
            this.eSDocsImagesList.Images.SetKeyName(54, "Favorites.png");
            this.eSDocsImagesList.Images.SetKeyName(55, "WallThickness.png");
            this.eSDocsImagesList.Images.SetKeyName(56, "Volume_Weight.png");
            this.eSDocsImagesList.Images.SetKeyName(57, "Delete Faces.png");
            this.eSDocsImagesList.Images.SetKeyName(58, "Delete Fillets.png");
            this.eSDocsImagesList.Images.SetKeyName(59, "Delete Holes.png");

            //
            // Express3DForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 273);
            this.Name = "Express3DForm";
            this.Text = "Express3DForm";

            this.ResumeLayout(false);
        }
        //Dispose the container
        protected override void Dispose(bool disposing)
        {
            // The container, and with it the image list, is released only on explicit disposal;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion  Express3D Constructor  and  Controls Intialization

        #region "EventHandlers"

        #region "File"
        private void OpenClick()
        {
            string fileName = null;
            // This custom dialog adds an option button; its IsQuickView value decides the open
            // mode passed on at the end.
            OpenFileDialogwithOptionButton openfileExplore = new OpenFileDialogwithOptionButton(GetApplicationObject());
            ArrayList filterList = null;
            // Clears the static FilterList before GetDlgFilter builds the filter string for the
            // open dialog.
            FileDialogs.FilterList = null;
            openfileExplore.Filter = FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref filterList);
            DialogResult result = openfileExplore.ShowDialog();
            if (result == DialogResult.OK)
            {
                fileName = openfileExplore.FileName;
            }
            if (fileName != null)
            {
                IDocument activeDoc = (((ApplicationBase)GetApplicationObject()).GetActiveDocument());
                // Redraws the active document, or the whole application when nothing is open,
                // before the new file is loaded.
                if (activeDoc != null)
                    ((DocumentBase)activeDoc).RefreshDocumentArea();
                else
                {
                    ((Express3DClass)GetApplicationObject()).RefreshApplication();
                }
                OpenNewDocument(fileName, openfileExplore.IsQuickView);
            }
        }

        private void OpenNewDocument(string saveFileName, bool isQuickView)
        {
            // If the license check fails, EnableLicense gets one chance; if that also fails, the
            // method returns without any message.
            if (! (GetApplicationObject() as Express3DClass).CheckAppLicense_Status())
            {
                if (!(GetApplicationObject() as Express3DClass).EnableLicense())
                {
                    return;
                }
            }
            ArrayList unsupportedFileArray = new ArrayList();
            Express3DClass eSDocsObject = GetApplicationObject() as Express3DClass;
            // ViewFile returns how many files opened and adds any rejected names to
            // unsupportedFileArray.
            int fileOpenCnt = eSDocsObject.ViewFile(new string[] { saveFileName }, isQuickView, unsupportedFileArray);
            int unsupportedFileCnt = unsupportedFileArray.Count;
            unsupportedFileArray.Clear();
            unsupportedFileArray = null;
            // The error appears only when nothing opened and at least one file was unsupported.
            // For a single unsupported file the count is 0 and the list holds 1, so the message
            // shows; a count of 0 with an empty list shows nothing.
            if ((fileOpenCnt == 0) && (unsupportedFileCnt > 0))
            {
                string header = "Unsupported File";
                string message = "Some/All of the files selected are not supported for this operation";
                GeneralUI.ActivateErrorMsgWnd(null, "File Open", header, message);
            }
        }

        private void BatchClick()
        {
            // Batch conversion needs the "CAD Translators" component; without it the user sees the
            // missing-components message instead.
            bool isComponentInstalled = GeneralUtility.CheckComponentInstallStatus("CAD Translators");
            if (isComponentInstalled == true)
            {
                short docType = DOCUMENTTYPE.BATCH;
                IDocument document = null;
                // No init data is passed, so the batch document starts without preset files.
                document = GetApplicationObject().CreateDocument(docType, null);
                if (document != null)
                {
                    ((Express3DClass)GetApplicationObject()).AddDocument(document);
                }
            }
            else
                Batch_ExportErrorMessage();
        }
        private void ExportClick()
        {
            bool isComponentInstalled = GeneralUtility.CheckComponentInstallStatus("CAD Translators");
            if (isComponentInstalled == true)
            {
                string defOutputDir = null;
                string[] filesToExport = FileDialogs.GetExportFileNames("Export", ref defOutputDir);
                // Cancelling or choosing no files or no output folder skips document creation
                // without any message.
                if (filesToExport != null && filesToExport.Length > 0 && defOutputDir != null)
                {
                    // The file list and output folder are handed over as a two-element array, in
                    // that order.
                    object[] initFileInfo = { filesToExport, defOutputDir };
                    short docType = DOCUMENTTYPE.BATCH;
                    IDocument document = null;
                    document = GetApplicationObject().CreateDocument(docType, initFileInfo);
                    if (document != null)
                    {
                        (GetApplicationObject() as Express3DClass).AddDocument(document);
                    }
                }
            }
            else
                Batch_ExportErrorMessage();
        }
        private void Batch_ExportErrorMessage()
        {
            string header = "Components Missing";

            // The text uses br tags for line breaks and a bold span for the menu path, and it is
            // passed to the error window as written.
            StringBuilder temp = new StringBuilder();
            temp.Append("This operation could not be performed, as it needs some components to be installed. ");
            temp.Append("Following are the components required for this operation.<br/><br/>");
            temp.Append("     * CAD Translators<br/>");
            temp.Append("<br/><br/><br/><br/>");
            temp.Append("Note: To Add the components use <span style=\"font-weight:bold;\">Configure -> Add/Remove Components</span> menu.");

            GeneralUI.ActivateErrorMsgWnd(null, "Batch Conversion", header, temp.ToString());
        }


        /*Publish Work Starts*/
        private void CreateNewPubDocument()
        {
            //Always create new document
            string fileName = System.IO.Path.GetTempPath() + "Untitled.ESPUB";
            // Only the temp path is named here; nothing writes the file before CreateDocument
            // receives it with state NEW.
            object[] fileInfo = { fileName, DOCUMENTSTATE.NEW };
            IDocument newDocument = ((ApplicationBase)GetApplicationObject()).CreateDocument(DOCUMENTTYPE.ESPUBLISH, fileInfo);

            if (newDocument != null)
            {
                ((ApplicationBase)GetApplicationObject()).AddDocument(newDocument);
            }
        }
        /*Publish Work Ends*/

        private void CreateNewES3DDocument()
        {
            // The fixed temp name is reused every time, so any leftover file from an earlier run
            // is deleted first.
            string fileName = System.IO.Path.GetTempPath() + "New.ES3D";

            if (File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);
            }

            ApplicationBase appObj = ((ApplicationBase)GetApplicationObject());
            // The format processor is chosen from fileName, so the .ES3D extension decides which
            // processor builds the document.
            IFileFormatProcessor formatProcessor = appObj.CreateFormatProcessor(fileName);
            IDocument document = appObj.CreateDocument(formatProcessor);
            if (document != null)
            {
                ((IFormatDocument)document).DocumentState = DOCUMENTSTATE.NEW;
                ((FormatDocumentBase)document).CADDOCUMENTSUBTYPE = ((FileFormatBase)formatProcessor).FileInformation.eCadDocSubType;
                // State and subtype are set before ProcessNewEs3DFile fills the document; the
                // document goes by ref, so the processor may replace it.
                formatProcessor.ProcessNewEs3DFile(ref document);
                ((Express3DClass)appObj).AddDocument(document);
                ((DocumentBase)document).RefreshDocumentArea();
                // The temp file is removed once the document has been added and drawn; if creation
                // fails, the application is refreshed instead and the file is left alone.
                System.IO.File.Delete(fileName);
            }
            else
            {
                ((Express3DClass)appObj).RefreshApplication();
            }
        }

        #endregion "File"

        #region "Tools"
        private void ProductInformationClick()
        {
            short docType = DOCUMENTTYPE.PRODUCTINFO;
            IDocument document = null;
            // A PRODUCTINFO document needs no init data and is added only if creation succeeds.
            document = GetApplicationObject().CreateDocument(docType, null);
            if (document != null)
            {
                (GetApplicationObject() as Express3DClass).AddDocument(document);
            }
        }

        /// <summary>
        /// Method Name      : ShowProductInformationTool()
        /// Description      : Reads the operating system version
        /// Arguments        : None
        /// Return Values    : void
        /// </summary>
        private void ShowProductInformationTool()
        {
            OperatingSystem OSInfo = System.Environment.OSVersion;
            int OSVerMajor = OSInfo.Version.Major;
        }
        #endregion "Tools"

        #region "Requests from Other Objects"


        public override void ApplicationItems_ToolClick(object sender, ToolClickEventArgs e)
        {
            // When the license check fails, every tool key is ignored and nothing runs.
            if (!(this.GetApplicationObject() as ApplicationBase).CheckAppLicense_Status())
            {
                return;
            }
            switch (e.Tool.Key)
            {
                case "Open":
                    OpenClick();
                    break;
                case "FreeOpen":
                    FreeOpenClick();
                    break;

                case "New":
                    CreateNewES3DDocument();
                    break;
                case "Send":
                    ((ApplicationBase)GetApplicationObject()).SendEmail();
                    break;

                case "Export":
                    {
                        bool bDemoVersion = ((ApplicationBase)GetApplicationObject()).IsDemoVersion();
                        // In the demo version the break leaves the switch, so ExportClick is never
                        // reached.
                        if (bDemoVersion)
                        {
                            GeneralUI.ActivateErrorMsgWnd(this, "Export", "Demo Version", "This is a demo version, this operation is not allowed.");
                            break;
                        }
                    }
                    ExportClick();
                    break;
                case "Batch Conversion":
                    {
                        bool bisLicensed = true;
                        // This key opens the commercial-product dialog with the licensed flag set
                        // to true.
                        Show_Available_In_CommercialProductDlg("Batch Translation", bisLicensed);
                    }
                    break;
                case "New Publish Document":
                    CreateNewPubDocument();
                    break;

                case "Product Information":
                    ProductInformationClick();
                    break;
                case "MRUList":
                    {
                        // For the recent-files list, the selected item's Key is the full path, and
                        // it always opens in normal mode.
                        ListTool mruList = (ListTool)e.Tool;
                        if (mruList != null && mruList.SelectedItem != null)
                        {
                            string fileName = mruList.SelectedItem.Key;
                            OpenNewDocument(fileName, false);
                        }
                    }
                    break;
                // Any tool key not listed here is ignored.
                default:
                    break;
            }
        }
        private void Show_Available_In_CommercialProductDlg(string strInvoker, bool bIsLicensed)
        {
            ApplicationBase appbase = this.GetApplicationObject() as ApplicationBase;
            string strAppName = appbase.GetApplicationName();
            string strCompanySalesEmail = appbase.GetCompanyNameSalesEmail();
            // The dialog is titled with the application name and told the sales address;
            // WindowWrapper makes the main window its owner, so it stays modal over it.
            DRARINIXLabsRestrictSaveAsDialog drarinixLabsAppDoNotSupNewFeature = new DRARINIXLabsRestrictSaveAsDialog(strInvoker, bIsLicensed);
            IntPtr wndHandle = appbase.GetMainWindowHandle();
            drarinixLabsAppDoNotSupNewFeature.SetAppName_SalesEmail(strAppName, strCompanySalesEmail);
            drarinixLabsAppDoNotSupNewFeature.Text = strAppName;
            drarinixLabsAppDoNotSupNewFeature.ShowDialog(new WindowWrapper(wndHandle));
        }

        private void FreeOpenClick()
        {
            string fileName = null;
            // A plain system dialog has no quick-view option, so the open mode is worked out from
            // the file's type below.
            OpenFileDialog openfileExplore = new OpenFileDialog();
            ArrayList filterList = null;
            FileDialogs.FilterList = null;
            openfileExplore.Filter = FileDialogs.GetDlgFilter(FILEDIALOGOPTION.OPEN, ref filterList);
            DialogResult result = openfileExplore.ShowDialog();
            if (result == DialogResult.OK)
            {
                fileName = openfileExplore.FileName;
            }
            if (fileName != null)
            {
                IDocument activeDoc = (((ApplicationBase)GetApplicationObject()).GetActiveDocument());
                if (activeDoc != null)
                    ((DocumentBase)activeDoc).RefreshDocumentArea();
                else
                {
                    ((Express3DClass)GetApplicationObject()).RefreshApplication();
                }
                FILEINFO fileInfo = new FILEINFO();
                // Fills fileInfo from the file name; only a TESSELATION document type switches
                // quick view on.
                FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, fileInfo);
                bool quickViewFlag = false;
                if (fileInfo.eDocType == DOCUMENTTYPE.TESSELATION)
                {
                    quickViewFlag = true;
                }
                OpenNewDocument(fileName, quickViewFlag);
            }
        }
        public ImageList GetIconImageList()
        {
            if (eSDocsImagesList != null)
                return eSDocsImagesList;
            else
                return null;
        }

        /// <summary>
        /// Returns the first manifest resource whose name contains ImageName, in the order
        /// GetManifestResourceNames lists them, or null if none matches. The match is a
        /// case-sensitive substring, so a short name can match a longer resource name.
        /// </summary>
        public Image GetIconFromResource(string ImageName)
        {
            // Get all resources
            string[] names = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames();

            // Iterate over the resources looking for a matching name
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i].Contains(ImageName))
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(names[i]));
            }
            return null;
        }

        /// <summary>
        /// Does nothing for an empty name. When bAppisRunning is false, it closes the splash window
        /// and opens the file here, passing the name as given. When it is true, it strips the
        /// quotes and sends the path to the running instance. If no running window is found,
        /// nothing happens.
        /// </summary>
        public void OpenFile(string strFormattedName, bool isQuickView, bool bAppisRunning) //Basically a Launch or Open Document
        {
            if (strFormattedName.Length != 0)
            {

                if (isQuickView)
                {
                    string inptfileFilterName = FileDialogs.GetInputFileFilterName(strFormattedName);
                    bool isQuickViewsupported = FileDialogs.GetQuickViewMode(inptfileFilterName);
                    // For a format without quick view, the user can choose normal mode (Yes) or
                    // cancel the open (No returns).
                    if (!isQuickViewsupported)
                    {
                        DialogResult userResponce = DialogResult.None;
                        userResponce = GeneralUI.ActivateErrorMsgWndWithYesNo(this, "File Open", "File Open Error", "Quick view is not supported for this format,want to open in Normal mode?");
                        if (userResponce == DialogResult.Yes)
                            isQuickView = false;
                        else
                            return;
                    }
                }


                if (bAppisRunning == false)
                {
                    // Close the splash window right here ...
                    (this.GetApplicationObject() as ApplicationBase).CloseSplashWindow();
                    OpenNewDocument(strFormattedName, isQuickView);
                }
                else
                {

                    IntPtr wnd = GeneralUtility.GetRunningAppWndHandle();
                    if (wnd != IntPtr.Zero)
                    {
                        string path = GetTrimmedFileName(strFormattedName);
                        if (path != null)
                        {
                            // The quick-view flag goes in dwData as 0 or 1, and the path in the data
                            // that Windows copies for the receiving window to read.
                            GeneralUtility.COPYDATASTRUCT data = new GeneralUtility.COPYDATASTRUCT();
                            data.dwData = (IntPtr)Convert.ToInt16(isQuickView);
                            // The byte count is two per UTF-16 character plus the terminator; a
                            // 9-character path gives (9 + 1) * 2 = 20.
                            data.cbData = (path.Length + 1) * 2;
                            data.lpData = Marshal.StringToHGlobalUni(path);
                            SendMessage(wnd, GeneralUtility.WM_CMDLINE_FILE_NAME, IntPtr.Zero, ref data);
                            // SendMessage only returns after the receiver has handled the message,
                            // so the unmanaged copy can be freed right away.
                            Marshal.FreeHGlobal(data.lpData);
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Drops one leading quote and then one trailing quote if present; for example, "C:\a.ES3D"
        /// in quotes becomes C:\a.ES3D. A name with only a leading quote loses just that quote, and
        /// unquoted names are returned unchanged. An empty string throws at Substring.
        /// </summary>
        public string GetTrimmedFileName(string strFileName)
        {
            string trimmedFileName = null;
            if (strFileName.Substring(0, 1) == "\"")
            {              
                trimmedFileName = strFileName.Remove(0, 1);
                int FileNamelength = trimmedFileName.Length;
                if (trimmedFileName.Substring(FileNamelength - 1, 1) == "\"")
                {
                    trimmedFileName = trimmedFileName.Remove(FileNamelength - 1, 1);
                }
            }
            else
            {
                trimmedFileName = strFileName;
            }
            return trimmedFileName;
        }
        public void ProcessCommandLineArgs(string strCmdLine, bool bAppisRunning, ref bool bShowAppUI)
        {
            try
            {
                // An empty or all-blank command line makes Substring throw; the catch below
                // absorbs it.
                strCmdLine = strCmdLine.Trim();
                string trimmedcmdLineFilename = null;
                if (strCmdLine.Substring(0, 1) == "\"")
                {
                    trimmedcmdLineFilename = GetTrimmedFileName(strCmdLine);
                }
                else
                {
                    trimmedcmdLineFilename = strCmdLine;
                }
                // Only a path that exists goes further. A file already open in some document, with
                // SourceFileName equal by exact, case-sensitive comparison, is not opened again.
                // Opens from the command line are always in normal mode.
                if (File.Exists(trimmedcmdLineFilename))
                {
                    IDocument document = GetCurrentDocuement(trimmedcmdLineFilename);
                    if (document == null)
                    {
                        OpenFile(trimmedcmdLineFilename, false, bAppisRunning);
                    }
                }
            }

            catch
            {
                // Any exception clears the shared command-line output name instead of propagating.
                GeneralUtility.cmdLnTransOpFileName = string.Empty;
            }

        }

        private IDocument GetCurrentDocuement(string fileName)
        {
            IDocument document = null;
            ArrayList documents = new ArrayList();
            documents = GetApplicationObject().GetDocumentsList();
            if (documents.Count > 0)
            {
                foreach (IDocument tempDoc in documents)
                {
                    IFormatDocument tempfmtDoc = tempDoc as IFormatDocument;
                    // Documents that are not IFormatDocument have no source file and are skipped;
                    // the first match wins.
                    if (((tempfmtDoc != null) && (tempfmtDoc.SourceFileName == fileName)))
                    {
                        document = tempDoc;
                        break;
                    }
                }
            }
            return document;
        }
        public void SetAppInvocationType(int appType)
        {
            // Negative values are ignored; Enum.Parse accepts a numeric string, so a value with no
            // named APPLICATIONINVOCATION member is stored as that number.
            if (appType >= 0)
                (this.GetApplicationObject() as ApplicationBase).SetApplicationMode = (APPLICATIONINVOCATION)Enum.Parse(typeof(APPLICATIONINVOCATION), appType.ToString(), true);
        }
        #endregion "Requests from Other Objects"
        #endregion "EventHandlers"
    }
}
