// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// File search page (DOCUMENTTYPE.SEARCH): finds files by name pattern and extension in the
    /// folders given (FileSearch) and opens a found file through the shell's ViewFile.
    /// </summary>
    public class SearchDocument : DocumentBase, IDocument
    {
        private TextBox m_FoldersBox;
        private TextBox m_PatternBox;
        private TextBox m_ExtensionsBox;
        private CheckBox m_SubfoldersCheck;
        private Button m_BrowseButton;
        private Button m_SearchButton;
        private Button m_StopButton;
        private Button m_OpenButton;
        private ListBox m_ResultList;
        private Label m_StatusLabel;
        private FileSearch m_Search;
        private bool m_Stopped;

        public SearchDocument(string title)
        {
            BuildView();
            DocumentName = title;
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.SEARCH;
        }

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\" + GetType().Name + ".ico";
        }

        private void BuildView()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.ColumnCount = 3;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            m_FoldersBox = new TextBox();
            m_FoldersBox.Dock = DockStyle.Fill;
            m_BrowseButton = new Button();
            m_BrowseButton.Text = "Browse...";
            m_BrowseButton.AutoSize = true;
            m_BrowseButton.Click += new EventHandler(BrowseClick);
            AddRow(table, "Look in (folders, separated by ;):", m_FoldersBox, m_BrowseButton);

            m_PatternBox = new TextBox();
            m_PatternBox.Dock = DockStyle.Fill;
            m_PatternBox.Text = "*";
            AddRow(table, "File name:", m_PatternBox, null);

            m_ExtensionsBox = new TextBox();
            m_ExtensionsBox.Dock = DockStyle.Fill;
            m_ExtensionsBox.Text = GetSupportedExtensions();
            AddRow(table, "Extensions (separated by , or space):", m_ExtensionsBox, null);

            m_SubfoldersCheck = new CheckBox();
            m_SubfoldersCheck.Text = "Include subfolders";
            m_SubfoldersCheck.AutoSize = true;
            m_SubfoldersCheck.Checked = true;

            m_SearchButton = new Button();
            m_SearchButton.Text = "Search";
            m_SearchButton.AutoSize = true;
            m_SearchButton.Click += new EventHandler(SearchClick);

            m_StopButton = new Button();
            m_StopButton.Text = "Stop";
            m_StopButton.AutoSize = true;
            m_StopButton.Enabled = false;
            m_StopButton.Click += new EventHandler(StopClick);

            m_OpenButton = new Button();
            m_OpenButton.Text = "Open";
            m_OpenButton.AutoSize = true;
            m_OpenButton.Click += new EventHandler(OpenClick);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            buttons.Controls.Add(m_SubfoldersCheck);
            buttons.Controls.Add(m_SearchButton);
            buttons.Controls.Add(m_StopButton);
            buttons.Controls.Add(m_OpenButton);
            AddRow(table, "", buttons, null);

            m_ResultList = new ListBox();
            m_ResultList.Dock = DockStyle.Fill;
            m_ResultList.IntegralHeight = false;
            m_ResultList.HorizontalScrollbar = true;
            m_ResultList.DoubleClick += new EventHandler(OpenClick);

            m_StatusLabel = new Label();
            m_StatusLabel.Dock = DockStyle.Bottom;
            m_StatusLabel.Height = 22;

            this.Controls.Add(m_ResultList);
            this.Controls.Add(m_StatusLabel);
            this.Controls.Add(table);
        }

        private static void AddRow(TableLayoutPanel table, string label, Control field, Control extra)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.AutoSize = true;
            caption.Anchor = AnchorStyles.Left;
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.Controls.Add(caption, 0, row);
            table.Controls.Add(field, 1, row);
            if (extra != null)
                table.Controls.Add(extra, 2, row);
        }

        /// <summary>
        /// The extensions listed in the application's extension filters, or "*" when none are loaded.
        /// </summary>
        private static string GetSupportedExtensions()
        {
            ArrayList extensions = new ArrayList();
            XmlNodeList filters = FileDialogs.LoadAndObtainNodeFilter();
            if (filters != null)
            {
                foreach (XmlNode filter in filters)
                {
                    foreach (XmlNode extNode in filter.SelectNodes("Extension"))
                    {
                        string ext = extNode.InnerText.Trim().ToLowerInvariant();
                        if (ext.Length > 0 && !extensions.Contains(ext))
                            extensions.Add(ext);
                    }
                }
            }
            if (extensions.Count == 0)
                return "*";
            return string.Join(" ", (string[])extensions.ToArray(typeof(string)));
        }

        private void BrowseClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (m_FoldersBox.Text.Trim().Length > 0)
                        m_FoldersBox.Text = m_FoldersBox.Text.TrimEnd(';', ' ') + ";" + dialog.SelectedPath;
                    else
                        m_FoldersBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void SearchClick(object sender, EventArgs e)
        {
            ArrayList extensions = new ArrayList();
            foreach (string part in m_ExtensionsBox.Text.Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string ext = part.Trim().TrimStart('*').TrimStart('.').ToLowerInvariant();
                if (ext.Length == 0)
                    ext = "*";
                if (!extensions.Contains(ext))
                    extensions.Add(ext);
            }
            if (extensions.Count == 0)
                extensions.Add("*");
            string pattern = m_PatternBox.Text.Trim().Length > 0 ? m_PatternBox.Text.Trim() : "*";

            m_ResultList.Items.Clear();
            m_Stopped = false;
            m_SearchButton.Enabled = false;
            m_StopButton.Enabled = true;
            foreach (string part in m_FoldersBox.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (m_Stopped || IsDisposed)
                    break;
                string folder = part.Trim();
                m_StatusLabel.Text = "Searching " + folder + " ...";
                // FileSearch removes from the list it is given, so each folder gets its own copy.
                m_Search = new FileSearch(folder, pattern, new ArrayList(extensions), m_SubfoldersCheck.Checked);
                m_Search.ScanFile();
                if (IsDisposed)
                    return;
                foreach (string file in m_Search.SearchedFileList)
                {
                    if (!m_ResultList.Items.Contains(file))
                        m_ResultList.Items.Add(file);
                }
            }
            m_Search = null;
            m_SearchButton.Enabled = true;
            m_StopButton.Enabled = false;
            m_StatusLabel.Text = (m_Stopped ? "Stopped. " : "") + m_ResultList.Items.Count + " file(s) found.";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            StopClick(this, EventArgs.Empty);
            base.OnFormClosing(e);
        }

        private void StopClick(object sender, EventArgs e)
        {
            m_Stopped = true;
            if (m_Search != null)
                m_Search.Stop_Search = true;
        }

        /// <summary>
        /// Opens the selected file as a document through the shell (ViewFile).
        /// </summary>
        private void OpenClick(object sender, EventArgs e)
        {
            string file = m_ResultList.SelectedItem as string;
            if (file == null || MainApplication == null)
                return;
            ArrayList unsupported = new ArrayList();
            MainApplication.ViewFile(new string[] { file }, false, unsupported);
            if (unsupported.Count > 0)
                m_StatusLabel.Text = "Not a supported file: " + file;
        }
    }
}
