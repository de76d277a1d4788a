using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARINIX.DRARINIXControls;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// About box: the application logo, the name and version, the build, the company name and
    /// address, and the "licensed from" line. The caller fills each item and then calls Display.
    /// </summary>
    public class AboutApplication : DRARINIXMessageWindow
    {
        private readonly PictureBox m_logo;
        private readonly Label m_versionLabel;
        private readonly Label m_buildLabel;
        private readonly Label m_companyNameLabel;
        private readonly Label m_companyAddressLabel;
        private readonly Label m_licensedFromLabel;

        public AboutApplication()
        {
            this.ClientSize = new Size(420, 300);

            m_logo = new PictureBox();
            m_logo.Dock = DockStyle.Top;
            m_logo.Height = 60;
            m_logo.SizeMode = PictureBoxSizeMode.Zoom;

            m_versionLabel = CreateLabel(FontStyle.Bold);
            m_buildLabel = CreateLabel(FontStyle.Regular);
            m_companyNameLabel = CreateLabel(FontStyle.Bold);
            m_companyAddressLabel = CreateLabel(FontStyle.Regular);
            m_companyAddressLabel.Height = 48;
            m_licensedFromLabel = CreateLabel(FontStyle.Regular);
            m_licensedFromLabel.Height = 32;
            m_licensedFromLabel.Visible = false;

            // Docked to the top in reverse order, so they read from the logo downwards.
            ContentPanel.Controls.Add(m_licensedFromLabel);
            ContentPanel.Controls.Add(m_companyAddressLabel);
            ContentPanel.Controls.Add(m_companyNameLabel);
            ContentPanel.Controls.Add(m_buildLabel);
            ContentPanel.Controls.Add(m_versionLabel);
            ContentPanel.Controls.Add(m_logo);
        }

        private static Label CreateLabel(FontStyle style)
        {
            Label label = new Label();
            label.Dock = DockStyle.Top;
            label.Height = 18;
            label.Font = new Font("Arial", 8.25f, style, GraphicsUnit.Point);
            return label;
        }

        /// <summary>
        /// Application name and version, e.g. "Express3D  2012".
        /// </summary>
        public string ApplicationVersionInfo
        {
            get { return m_versionLabel.Text; }
            set { m_versionLabel.Text = value; }
        }

        public string BuildInfo
        {
            get { return m_buildLabel.Text; }
            set { m_buildLabel.Text = value; }
        }

        public new string CompanyName
        {
            get { return m_companyNameLabel.Text; }
            set { m_companyNameLabel.Text = value; }
        }

        public string CompanyAddress
        {
            get { return m_companyAddressLabel.Text; }
            set { m_companyAddressLabel.Text = value; }
        }

        /// <summary>
        /// Shows the logo image from the given file; a missing file leaves the logo empty.
        /// </summary>
        public void SetIcon(string imagePath)
        {
            if (!string.IsNullOrEmpty(imagePath) && File.Exists(imagePath))
            {
                m_logo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
            }
        }

        /// <summary>
        /// Shows the "licensed from" line; an empty text hides it.
        /// </summary>
        public void SofwareLicensedFromLbl(string licensedFrom)
        {
            m_licensedFromLabel.Text = licensedFrom;
            m_licensedFromLabel.Visible = !string.IsNullOrEmpty(licensedFrom);
        }
    }
}
