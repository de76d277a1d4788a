// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Web document on the Windows Forms WebBrowser. The URL is always shown above the page, so
    /// where the runtime cannot render pages (Mono) the document still opens with its URL.
    /// </summary>
    public abstract class WebDocument : DocumentBase, IDocument, IWebDocument
    {
        private string m_SourceURL;
        private TextBox m_UrlBox;
        private WebBrowser m_Browser;

        protected WebDocument(string url, string title)
        {
            m_UrlBox = new TextBox();
            m_UrlBox.Dock = DockStyle.Top;
            m_UrlBox.ReadOnly = true;
            try
            {
                m_Browser = new WebBrowser();
                m_Browser.Dock = DockStyle.Fill;
                this.Controls.Add(m_Browser);
            }
            catch (Exception)
            {
                // No browser engine in this runtime: the URL line alone is shown.
                m_Browser = null;
            }
            this.Controls.Add(m_UrlBox);
            OpenURL(url, title ?? url);
        }

        #region IDocument
        public abstract short GetDocumentType();

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\WebDoc.ico";
        }
        #endregion

        #region IWebDocument
        public string SourceURL
        {
            get { return m_SourceURL; }
            set { m_SourceURL = value; }
        }

        /// <summary>
        /// Shows path; a null titleName keeps the current title.
        /// </summary>
        public void OpenURL(String path, String titleName)
        {
            m_SourceURL = path;
            m_UrlBox.Text = path;
            if (titleName != null)
                DocumentName = titleName;
            if (m_Browser != null && !string.IsNullOrEmpty(path))
            {
                try
                {
                    m_Browser.Navigate(path);
                }
                catch (Exception)
                {
                    // The page cannot be rendered here; the URL stays shown.
                }
            }
        }

        public bool CheckForSaveInRecentPages(string sURL)
        {
            return false;
        }

        public bool ShowNavigateRibbonGroup
        {
            get { return false; }
        }
        #endregion
    }

    /// <summary>
    /// Online help (DOCUMENTTYPE.HELP): URL, title and the shell's third flag (kept as ShowInNewTab).
    /// </summary>
    public class HelpDocument : WebDocument
    {
        public HelpDocument(string url, string title, bool showInNewTab)
            : base(url, title)
        {
            ShowInNewTab = showInNewTab;
        }

        public override short GetDocumentType()
        {
            return DOCUMENTTYPE.HELP;
        }
    }

    /// <summary>
    /// Support request page (DOCUMENTTYPE.SUPPORT).
    /// </summary>
    public class SupportDocument : WebDocument
    {
        public SupportDocument(string url, string title, bool showInNewTab)
            : base(url, title)
        {
            ShowInNewTab = showInNewTab;
        }

        public override short GetDocumentType()
        {
            return DOCUMENTTYPE.SUPPORT;
        }
    }

    /// <summary>
    /// Web page opened from a link (DOCUMENTTYPE.BROWSER).
    /// </summary>
    public class BrowserDocument : WebDocument
    {
        public BrowserDocument(string url)
            : base(url, url)
        {
        }

        public override short GetDocumentType()
        {
            return DOCUMENTTYPE.BROWSER;
        }
    }
}
