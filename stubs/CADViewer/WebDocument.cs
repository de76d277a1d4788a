// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Web document without a browser engine (Mono has none): the URL is shown above the page's text, which is
    /// fetched through the proxy of the settings, as the code's downloads fetch.
    /// </summary>
    public abstract class WebDocument : DocumentBase, IDocument, IWebDocument
    {
        private string m_SourceURL;
        private TextBox m_UrlBox;
        private TextBox m_PageBox;

        protected WebDocument(string url, string title)
        {
            m_UrlBox = new TextBox();
            m_UrlBox.Dock = DockStyle.Top;
            m_UrlBox.ReadOnly = true;
            m_PageBox = new TextBox();
            m_PageBox.Dock = DockStyle.Fill;
            m_PageBox.Multiline = true;
            m_PageBox.ReadOnly = true;
            m_PageBox.ScrollBars = ScrollBars.Vertical;
            this.Controls.Add(m_PageBox);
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
        /// Shows path and fetches its page; a null titleName keeps the current title.
        /// </summary>
        public void OpenURL(String path, String titleName)
        {
            m_SourceURL = path;
            m_UrlBox.Text = path;
            m_PageBox.Text = "";
            if (titleName != null)
                DocumentName = titleName;
            if (string.IsNullOrEmpty(path))
                return;
            WebClient client = new WebClient();
            if (DRARINIXSettings.ProxySettings.IsProxyServer && DRARINIXSettings.ProxySettings.ProxyAddress.Length > 0)
            {
                int port = DRARINIXSettings.ProxySettings.Proxyport.Length > 0 ? Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport) : 80;
                WebProxy proxy = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, port);
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth)
                    proxy.UseDefaultCredentials = true;
                else
                    proxy.Credentials = new NetworkCredential(DRARINIXSettings.ProxySettings.ProxyUserName, DRARINIXSettings.ProxySettings.ProxyPassword, DRARINIXSettings.ProxySettings.ProxyDomain);
                client.Proxy = proxy;
            }
            client.Encoding = System.Text.Encoding.UTF8;
            client.DownloadStringCompleted += delegate (object sender, DownloadStringCompletedEventArgs e)
            {
                // A page asked for earlier than the one now shown is dropped.
                if (m_SourceURL == path && !IsDisposed)
                    m_PageBox.Text = e.Error != null ? "The page could not be fetched: " + e.Error.Message : PageText(e.Result);
                client.Dispose();
            };
            try
            {
                client.DownloadStringAsync(new Uri(path));
            }
            catch (UriFormatException ex)
            {
                m_PageBox.Text = "The page could not be fetched: " + ex.Message;
            }
        }

        /// <summary>
        /// The text of an HTML page's body: title, scripts and styles dropped, a line for each block, entities decoded.
        /// </summary>
        private static string PageText(string html)
        {
            string text = Regex.Replace(html, @"<(title|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(br|p|div|h\d|li|tr)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            return Regex.Replace(text.Trim(), @"\s*\r\n\s*", "\r\n");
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
