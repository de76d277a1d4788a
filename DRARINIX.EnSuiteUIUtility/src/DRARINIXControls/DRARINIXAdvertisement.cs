/*
 * Hosts a browser control that fills the pane and shows the page at Url; its scroll bars, context
 * menu and drag-and-drop are switched off, and Url reads and writes the browser's own address
 * directly.
 */
using System;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Side pane that shows the advertisement web page given by Url.
    /// </summary>
    public class DRARINIXAdvertisement : UserControl
    {
        private readonly WebBrowser m_browser;

        public DRARINIXAdvertisement()
        {
            m_browser = new WebBrowser();
            m_browser.Dock = DockStyle.Fill;
            m_browser.ScrollBarsEnabled = false;
            m_browser.IsWebBrowserContextMenuEnabled = false;
            m_browser.AllowWebBrowserDrop = false;
            this.Controls.Add(m_browser);
            this.Text = "Advertisement";
        }

        public Uri Url
        {
            get { return m_browser.Url; }
            set { m_browser.Url = value; }
        }
    }
}
