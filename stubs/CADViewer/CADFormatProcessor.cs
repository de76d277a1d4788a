// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System.Collections;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Format processor named in SupportedFormats. The shell creates it with the file name, sets
    /// owner, application, state, mode and model, then calls ProcessFile; it reads the file plainly
    /// (size, text, model names) instead of translating it through a CAD kernel.
    /// </summary>
    public class CADFormatProcessor : FileFormatBase, IFileFormatProcessor
    {
        private ArrayList m_Models = new ArrayList();
        private string m_Text;
        private long m_Size;
        private IDocument m_PreviousDocument;

        public CADFormatProcessor(string file) : base(file)
        {
        }

        public ArrayList Models
        {
            get { return m_Models; }
        }

        public string FileText
        {
            get { return m_Text; }
        }

        public long FileSize
        {
            get { return m_Size; }
        }

        public IDocument PreviousDocument
        {
            get { return m_PreviousDocument; }
            set { m_PreviousDocument = value; }
        }

        public bool ProcessFile()
        {
            m_Models.Clear();
            if (!System.IO.File.Exists(InputFile))
                return false;

            m_Size = PlainFile.GetSize(InputFile);
            m_Text = PlainFile.ReadText(InputFile);
            PlainFile.FindModels(InputFile, m_Text, m_Models);

            // -1 (not set by the shell) or a number past the models found selects the first model.
            if (ModelNumber < 0 || ModelNumber >= m_Models.Count)
                ModelNumber = 0;
            if (string.IsNullOrEmpty(ModelName))
                ModelName = (string)m_Models[ModelNumber];
            return true;
        }

        /// <summary>
        /// No renderer, so there is no preview image.
        /// </summary>
        public string GetPreviewImgPath(string InFilePath)
        {
            return null;
        }

        public FORMATTYPE GetFormatType()
        {
            return FileInformation.fType;
        }

        public short GetDocumentType()
        {
            return FileInformation.eDocType;
        }

        /// <summary>
        /// A new .ES3D starts as one empty model; the document is kept as it is.
        /// </summary>
        public void ProcessNewEs3DFile(ref IDocument activeDoc)
        {
            m_Models.Clear();
            m_Text = null;
            m_Size = 0;
            ModelNumber = 0;
            ModelName = System.IO.Path.GetFileNameWithoutExtension(InputFile);
            m_Models.Add(ModelName);

            CADDocument cadDoc = activeDoc as CADDocument;
            if (cadDoc != null)
                cadDoc.ShowProcessedFile(this);
        }
    }
}
