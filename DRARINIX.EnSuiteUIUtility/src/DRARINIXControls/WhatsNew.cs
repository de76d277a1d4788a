using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Shows the "what's new" page of the current version in a browser, with an optional
    /// "do not show again" check box.
    /// </summary>
    public class WhatsNew : DRARINIXMessageWindow
    {
        private WebBrowser m_browser;

        public WhatsNew()
        {
            this.ClientSize = new Size(640, 480);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowCheckBox = true;
        }

        /// <summary>
        /// True when the user ticked "do not show again".
        /// </summary>
        public bool IsChecked
        {
            get { return CheckBoxChecked; }
        }

        public void SetShowAgainCheckBoxVisibility(bool visible)
        {
            this.ShowCheckBox = visible;
        }

        public void SetUpdatedVersionWebBrowserURL(Uri url)
        {
            if (m_browser == null)
            {
                m_browser = new WebBrowser();
                m_browser.Dock = DockStyle.Fill;
                ContentPanel.Controls.Add(m_browser);
            }
            m_browser.Url = url;
        }
    }
}
