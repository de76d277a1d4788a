// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
// The shell loads this type as "DRARINIX.CCECADFeatures.DRARINIXCompareDialog" from "CCECADFeatures.dll"
// (DRARINIX.DocumentManager, DocumentManagerForm.ToolClick.cs CompareFiles), so it keeps that namespace; CADViewer.csproj also places
// the assembly under that file name.
using System;
using System.IO;
using System.Windows.Forms;
using DRARINIX.CADViewer;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// Compare feature: shows the two chosen files (name, size, date) and whether their bytes are
    /// the same. The model comparison itself needs the CAD kernel, which is not part of this build.
    /// </summary>
    public class DRARINIXCompareDialog : StandInFeature
    {
        private IDocument m_FirstDocument;
        private string m_SecondFile;
        private int m_SecondModelNo = -1;

        /// <summary>
        /// Compare started on an active CAD document: the second file is chosen in the pane.
        /// </summary>
        public DRARINIXCompareDialog()
        {
            SetFeatureName("Compare");
            Button chooseButton = new Button();
            chooseButton.Text = "Choose file to compare...";
            chooseButton.Click += new EventHandler(ChooseClick);
            AddButton(chooseButton);
        }

        /// <summary>
        /// Compare started from the compare-files dialog: the first document, then the second file
        /// and its model number as the shell passes them.
        /// </summary>
        public DRARINIXCompareDialog(IDocument firstDocument, string secondFile, int secondModelNo)
            : this()
        {
            m_FirstDocument = firstDocument;
            m_SecondFile = secondFile;
            m_SecondModelNo = secondModelNo;
        }

        private void ChooseClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Compare with";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_SecondFile = dialog.FileName;
                    m_SecondModelNo = -1;
                    UpdateView();
                }
            }
        }

        protected override string Describe()
        {
            IDocument first = Document ?? m_FirstDocument;
            IFormatDocument firstFormat = first as IFormatDocument;
            string firstFile = firstFormat != null ? firstFormat.SourceFileName : null;

            string text = "First:" + Environment.NewLine + DescribeDocument(first) + Environment.NewLine + DescribeFile(firstFile) +
                Environment.NewLine + Environment.NewLine + "Second:" + Environment.NewLine;
            if (string.IsNullOrEmpty(m_SecondFile))
                return text + "(not chosen)";

            text += "File: " + m_SecondFile + (m_SecondModelNo >= 0 ? Environment.NewLine + "Model number: " + m_SecondModelNo : "") +
                Environment.NewLine + DescribeFile(m_SecondFile) + Environment.NewLine + Environment.NewLine;
            if (File.Exists(firstFile) && File.Exists(m_SecondFile))
                text += "Same bytes: " + (SameBytes(firstFile, m_SecondFile) ? "Yes" : "No") + Environment.NewLine;
            return text + "The model comparison needs the CAD kernel, which is not part of this build.";
        }

        private static string DescribeFile(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return "(file not on disk)";
            FileInfo info = new FileInfo(file);
            return "Size: " + info.Length.ToString("N0") + " bytes" + Environment.NewLine + "Modified: " + info.LastWriteTime;
        }

        private static bool SameBytes(string first, string second)
        {
            using (FileStream a = new FileStream(first, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream b = new FileStream(second, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (a.Length != b.Length)
                    return false;
                byte[] bufferA = new byte[65536];
                byte[] bufferB = new byte[65536];
                int read;
                while ((read = a.Read(bufferA, 0, bufferA.Length)) > 0)
                {
                    int readB = 0;
                    while (readB < read)
                    {
                        int n = b.Read(bufferB, readB, read - readB);
                        if (n <= 0)
                            return false;
                        readB += n;
                    }
                    for (int i = 0; i < read; i++)
                    {
                        if (bufferA[i] != bufferB[i])
                            return false;
                    }
                }
            }
            return true;
        }
    }
}
