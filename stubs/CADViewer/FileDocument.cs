// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// A file document shown plainly: its name, size, format, the models found and its text where
    /// it is text. Saves a copy through SaveAs, prints the view, and hosts a feature pane.
    /// </summary>
    public abstract class FileDocument : FormatDocumentBase, IDocument, IFormatDocument, IPrintableDocument
    {
        private Panel m_ViewPanel;
        private Label m_InfoLabel;
        private ListBox m_ModelList;
        private TextBox m_TextBox;
        private ArrayList m_Models = new ArrayList();
        private string m_FileType;
        private long m_FileSize;
        private string[] m_PrintLines;
        private int m_PrintLine;

        protected FileDocument(string fileName, DOCUMENTSTATE docState)
            : base(fileName, docState)
        {
            BuildView();
        }

        /// <summary>
        /// The shell passes NEW for every file it opens without a format processor; a file already
        /// on disk is kept as EXISTING so that closing it never offers to delete it.
        /// </summary>
        protected static DOCUMENTSTATE StateForFile(string fileName, DOCUMENTSTATE docState)
        {
            if (docState == DOCUMENTSTATE.NEW && File.Exists(fileName))
                return DOCUMENTSTATE.EXISTING;
            return docState;
        }

        #region IDocument
        public abstract short GetDocumentType();

        /// <summary>
        /// The shell's last step before it shows the document: a document that has read its file on disk
        /// matches it (NONE), which puts the file on the recent-files list.
        /// </summary>
        bool IDocument.PreProcessDocument()
        {
            if (DocumentState == DOCUMENTSTATE.EXISTING)
                DocumentState = DOCUMENTSTATE.NONE;
            return true;
        }

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\" + GetType().Name + ".ico";
        }
        #endregion

        #region View
        private void BuildView()
        {
            m_ViewPanel = new Panel();
            m_ViewPanel.Dock = DockStyle.Fill;

            m_InfoLabel = new Label();
            m_InfoLabel.Dock = DockStyle.Top;
            m_InfoLabel.AutoSize = false;
            m_InfoLabel.Height = 56;
            m_InfoLabel.Padding = new Padding(4);

            m_ModelList = new ListBox();
            m_ModelList.Dock = DockStyle.Left;
            m_ModelList.Width = 200;
            m_ModelList.IntegralHeight = false;
            // Mono's list box, once laid out lower than one item, scrolls past its last item and
            // then throws as it paints: it is kept at least two items high.
            m_ModelList.MinimumSize = new Size(0, 2 * m_ModelList.ItemHeight);

            m_TextBox = new TextBox();
            m_TextBox.Dock = DockStyle.Fill;
            m_TextBox.Multiline = true;
            m_TextBox.ReadOnly = true;
            m_TextBox.WordWrap = false;
            m_TextBox.ScrollBars = ScrollBars.Both;
            m_TextBox.BackColor = SystemColors.Window;
            m_TextBox.Font = new Font(FontFamily.GenericMonospace, 9F);

            // Docking runs from the last control added, so the label takes the top, the list the
            // left side and the text the rest.
            m_ViewPanel.Controls.Add(m_TextBox);
            m_ViewPanel.Controls.Add(m_ModelList);
            m_ViewPanel.Controls.Add(m_InfoLabel);
            this.Controls.Add(m_ViewPanel);
        }

        /// <summary>
        /// Shows the file as read: models (selecting modelNumber), text (null for a binary or
        /// missing file) and size.
        /// </summary>
        protected void ShowFile(ArrayList models, int modelNumber, string text, long size)
        {
            FILEINFO info = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(SourceFileName, info);
            m_FileType = string.IsNullOrEmpty(info.eFileType) ? Path.GetExtension(SourceFileName).TrimStart('.').ToUpperInvariant() : info.eFileType;
            m_FileSize = size;

            m_Models = new ArrayList(models);
            m_ModelList.Items.Clear();
            foreach (object model in m_Models)
                m_ModelList.Items.Add(model);
            if (modelNumber >= 0 && modelNumber < m_ModelList.Items.Count)
                m_ModelList.SelectedIndex = modelNumber;

            m_InfoLabel.Text = SourceFileName + Environment.NewLine +
                "Size: " + PlainFile.FormatSize(size) + "    Format: " + m_FileType + "    Models: " + m_Models.Count +
                (text != null && size > PlainFile.MaxTextBytes ? "    (text: first " + PlainFile.FormatSize(PlainFile.MaxTextBytes) + " shown)" : "");

            if (text != null)
                m_TextBox.Text = text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", Environment.NewLine);
            else if (File.Exists(SourceFileName))
                m_TextBox.Text = "(binary file: no text to show)";
            else
                m_TextBox.Text = "(new document: nothing saved yet)";
        }

        /// <summary>
        /// Reads the document's own file plainly and shows it.
        /// </summary>
        protected void ShowSourceFile(int modelNumber)
        {
            ArrayList models = new ArrayList();
            string text = PlainFile.ReadText(SourceFileName);
            if (File.Exists(SourceFileName))
                PlainFile.FindModels(SourceFileName, text, models);
            ShowFile(models, modelNumber, text, PlainFile.GetSize(SourceFileName));
        }

        protected ArrayList Models
        {
            get { return m_Models; }
        }

        protected string FileType
        {
            get { return m_FileType; }
        }

        protected void SelectModel(int modelNumber)
        {
            if (modelNumber >= 0 && modelNumber < m_ModelList.Items.Count)
                m_ModelList.SelectedIndex = modelNumber;
        }
        #endregion

        #region IFormatDocument
        /// <summary>
        /// Saves a copy of the source file under the chosen name (no translation: the CAD kernel is
        /// not part of this build). A new document with no file yet is saved as an empty file.
        /// </summary>
        bool IFormatDocument.SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType)
        {
            if (string.IsNullOrEmpty(SaveAsFileName))
                return false;
            try
            {
                if (File.Exists(SourceFileName))
                {
                    StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                    if (!string.Equals(Path.GetFullPath(SourceFileName), Path.GetFullPath(SaveAsFileName), comparison))
                        File.Copy(SourceFileName, SaveAsFileName, true);
                }
                else
                {
                    File.WriteAllBytes(SaveAsFileName, new byte[0]);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(this, ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        void IFormatDocument.FileProperties()
        {
            string text = "File: " + SourceFileName + Environment.NewLine +
                "Format: " + m_FileType + Environment.NewLine +
                "Size: " + PlainFile.FormatSize(PlainFile.GetSize(SourceFileName)) + Environment.NewLine;
            if (File.Exists(SourceFileName))
            {
                FileInfo fileInfo = new FileInfo(SourceFileName);
                text += "Created: " + fileInfo.CreationTime + Environment.NewLine +
                    "Modified: " + fileInfo.LastWriteTime + Environment.NewLine +
                    "Read-only: " + (fileInfo.IsReadOnly ? "Yes" : "No") + Environment.NewLine;
            }
            text += "Models: " + m_Models.Count;
            foreach (object model in m_Models)
                text += Environment.NewLine + "    " + model;
            MessageBox.Show(this, text, DocumentName + " - Properties", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void UpdateDocumentTools()
        {
        }

        void IFormatDocument.ResetFeature()
        {
            CloseFeaturePane();
        }

        public override void SetFeature(IFeatureUI mEvents)
        {
            CloseFeaturePane();
            base.SetFeature(mEvents);
        }

        /// <summary>
        /// The feature pane is docked on the right of the view.
        /// </summary>
        public override void ShowFeature()
        {
            Control pane = ActiveFeature as Control;
            if (pane != null && !this.Controls.Contains(pane))
            {
                pane.Dock = DockStyle.Right;
                this.Controls.Add(pane);
            }
        }

        protected override void SetFeatureTitleAndImage(string FeatureName)
        {
            StandInFeature pane = ActiveFeature as StandInFeature;
            if (pane != null)
                pane.SetFeatureName(FeatureName);
        }

        /// <summary>
        /// Ends the active feature, removes its pane and unchecks its ribbon tool.
        /// </summary>
        private void CloseFeaturePane()
        {
            IFeatureUI feature = ActiveFeature;
            StateButtonTool tool = FeatureTool;
            base.ResetFeature();
            FeatureTool = null;
            if (feature != null)
            {
                feature.End();
                Control pane = feature as Control;
                if (pane != null)
                {
                    this.Controls.Remove(pane);
                    pane.Dispose();
                }
            }
            if (tool != null && tool.Checked)
                tool.Checked = false;
        }
        #endregion

        #region IPrintableDocument
        /// <summary>
        /// Prints the view (file line, models, text) on the default printer.
        /// </summary>
        public void PrintDocument()
        {
            m_PrintLines = GetViewLines();
            m_PrintLine = 0;

            using (System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument())
            {
                printDocument.DocumentName = DocumentName;
                printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
                try
                {
                    printDocument.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            m_PrintLine = DrawLines(e.Graphics, e.MarginBounds, m_PrintLines, m_PrintLine);
            e.HasMorePages = m_PrintLine < m_PrintLines.Length;
        }

        /// <summary>
        /// The view as lines of text: the file line, the models and the text.
        /// </summary>
        protected string[] GetViewLines()
        {
            ArrayList lines = new ArrayList();
            lines.AddRange(m_InfoLabel.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));
            lines.Add("");
            foreach (object model in m_Models)
                lines.Add("Model: " + model);
            lines.Add("");
            lines.AddRange(m_TextBox.Lines);
            return (string[])lines.ToArray(typeof(string));
        }

        /// <summary>
        /// Draws lines from index on while they fit in bounds; returns the index of the next line.
        /// </summary>
        protected int DrawLines(Graphics graphics, Rectangle bounds, string[] lines, int index)
        {
            Font font = m_TextBox.Font;
            float lineHeight = font.GetHeight(graphics);
            float y = bounds.Top;
            while (index < lines.Length && y + lineHeight <= bounds.Bottom)
            {
                graphics.DrawString(lines[index], font, Brushes.Black, bounds.Left, y);
                y += lineHeight;
                index++;
            }
            return index;
        }
        #endregion
    }
}
