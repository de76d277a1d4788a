// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// CAD document named in SupportedDocuments (3D, 2D, tessellation, point cloud ...). It
    /// shows the file plainly and keeps the model and document state the interfaces carry; there is
    /// no geometry, so the tree, bounding box and pick state are empty.
    /// </summary>
    public class CADDocument : FileDocument, ICADDocument
    {
        private short m_DocType;
        private int m_ModelNumber = -1;
        private string m_ModelName;
        private bool m_QuickViewMode;
        private int m_PickFilter;

        /// <summary>
        /// Created by the shell with the format processor that has read the file.
        /// </summary>
        public CADDocument(IFileFormatProcessor fileFormat)
            : base(((FileFormatBase)fileFormat).InputFile, fileFormat.DocumentState)
        {
            m_DocType = fileFormat.GetDocumentType();
            CADDOCUMENTSUBTYPE = ((FileFormatBase)fileFormat).FileInformation.eCadDocSubType;
            CADFormatProcessor processor = fileFormat as CADFormatProcessor;
            if (processor != null)
                ShowProcessedFile(processor);
            else
                ShowOwnFile(fileFormat.ModelNumber, fileFormat.ModelName);
        }

        /// <summary>
        /// Created by the shell with the file name and state when no format processor handles the file.
        /// </summary>
        public CADDocument(string fileName, DOCUMENTSTATE docState)
            : base(fileName, StateForFile(fileName, docState))
        {
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, info);
            m_DocType = info.eDocType;
            CADDOCUMENTSUBTYPE = info.eCadDocSubType;
            ShowOwnFile(0, null);
        }

        internal void ShowProcessedFile(CADFormatProcessor processor)
        {
            m_ModelNumber = processor.ModelNumber;
            m_ModelName = processor.ModelName;
            ShowFile(processor.Models, m_ModelNumber, processor.FileText, processor.FileSize);
        }

        private void ShowOwnFile(int modelNumber, string modelName)
        {
            ShowSourceFile(modelNumber);
            m_ModelNumber = (modelNumber >= 0 && modelNumber < Models.Count) ? modelNumber : 0;
            m_ModelName = !string.IsNullOrEmpty(modelName) ? modelName : (Models.Count > 0 ? (string)Models[m_ModelNumber] : null);
        }

        public override short GetDocumentType()
        {
            return m_DocType;
        }

        #region ICADDocument
        public void GetAssemblyChildPartFiles(out ArrayList PartFilesList)
        {
            PartFilesList = new ArrayList();
        }

        public bool IsAssembly()
        {
            return false;
        }

        public IEntityTree GetDocumentTree()
        {
            return null;
        }

        public int GetPickFilter()
        {
            return m_PickFilter;
        }

        public void SetPickFilter(int pickFilter)
        {
            m_PickFilter = pickFilter;
        }

        public void AddPickFilter(int pickFilter)
        {
            m_PickFilter |= pickFilter;
        }

        public void RemovePickFilter(int pickFilter)
        {
            m_PickFilter &= ~pickFilter;
        }

        public void ResetPickFilter()
        {
            m_PickFilter = 0;
        }

        public int GetModelNumber(ref string modelName)
        {
            modelName = m_ModelName;
            return m_ModelNumber;
        }

        public int ModelNumber
        {
            get { return m_ModelNumber; }
            set
            {
                m_ModelNumber = value;
                SelectModel(value);
            }
        }

        public string ModelName
        {
            get { return m_ModelName; }
            set { m_ModelName = value; }
        }

        public bool QuickViewMode
        {
            get { return m_QuickViewMode; }
            set { m_QuickViewMode = value; }
        }

        public bool HasTransparentEntities
        {
            get { return false; }
        }

        public bool GetEntitySelState(EntityBit entity)
        {
            return false;
        }

        public CCEUNITS GetDocumentDisplayUnit()
        {
            return (CCEUNITS)CADSettings.m_CADSettings.units.defaultUnitIdx;
        }

        public CCEANGULARUNITS GetDocumentAngularDisplayUnit()
        {
            return CCEANGULARUNITS.DEGREE;
        }

        public string GetDocumentDisplayUnitAsString()
        {
            return GeneralUtility.ConvertDRARINIXUnitToString(GetDocumentDisplayUnit());
        }

        public string GetDocumentDisplayAngularUnitAsString()
        {
            return "degree";
        }

        public int GetDocumentPrecession()
        {
            return CADSettings.m_CADSettings.units.decimalPoint;
        }

        public double GetDisplayConverFactor()
        {
            return 1.0;
        }

        public double GetAngularDisplayConverFactor()
        {
            return 1.0;
        }

        public Box3D GetDocumentBoundingBox()
        {
            return new Box3D();
        }

        /// <summary>
        /// Saves a picture of the document view (its text as shown, drawn at the view's size); the
        /// format follows the file extension (PNG otherwise).
        /// </summary>
        public void SaveAsImageFile(string SaveAsFileName)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    DrawLines(graphics, new Rectangle(4, 4, bitmap.Width - 8, bitmap.Height - 8), GetViewLines(), 0);
                }
                ImageFormat format = ImageFormat.Png;
                switch (Path.GetExtension(SaveAsFileName).ToLowerInvariant())
                {
                    case ".bmp": format = ImageFormat.Bmp; break;
                    case ".jpg":
                    case ".jpeg": format = ImageFormat.Jpeg; break;
                    case ".gif": format = ImageFormat.Gif; break;
                    case ".tif":
                    case ".tiff": format = ImageFormat.Tiff; break;
                }
                bitmap.Save(SaveAsFileName, format);
            }
        }

        public string GetCADFileFormat()
        {
            return FileType;
        }

        public void StopGLRefresh(bool bStop)
        {
        }

        public bool IsDocumentInCoreProfileMode()
        {
            return false;
        }
        #endregion
    }
}
