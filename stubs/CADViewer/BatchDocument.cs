// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Batch / export document (DOCUMENTTYPE.BATCH): lists the files and the target the shell
    /// passed. Translating them needs the CAD translators, which are not part of this build.
    /// </summary>
    public class BatchDocument : DocumentBase, IDocument
    {
        private Label m_TargetLabel;
        private ListBox m_FileList;

        public BatchDocument()
            : this(new string[0], null)
        {
        }

        /// <summary>
        /// Export: the chosen files and the second value the shell passes (named an output folder there).
        /// </summary>
        public BatchDocument(string[] files, string outputDir)
        {
            m_FileList = new ListBox();
            m_FileList.Dock = DockStyle.Fill;
            m_FileList.IntegralHeight = false;
            m_FileList.Items.AddRange(files);

            m_TargetLabel = new Label();
            m_TargetLabel.Dock = DockStyle.Top;
            m_TargetLabel.AutoSize = false;
            m_TargetLabel.Height = 56;
            m_TargetLabel.Padding = new Padding(4);
            m_TargetLabel.Text = "Files: " + files.Length + "    Output: " + (outputDir ?? "(none)") + System.Environment.NewLine +
                "Translation needs the CAD translators, which are not part of this build; the files are listed only.";

            this.Controls.Add(m_FileList);
            this.Controls.Add(m_TargetLabel);
            DocumentName = files.Length > 0 ? "Export" : "Batch Conversion";
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.BATCH;
        }

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\" + GetType().Name + ".ico";
        }
    }
}
