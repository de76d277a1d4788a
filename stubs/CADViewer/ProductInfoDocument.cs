// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Product information page (DOCUMENTTYPE.PRODUCTINFO): what the application reports about
    /// itself and the system it runs on.
    /// </summary>
    public class ProductInfoDocument : DocumentBase, IDocument
    {
        private TextBox m_InfoBox;

        public ProductInfoDocument()
        {
            m_InfoBox = new TextBox();
            m_InfoBox.Dock = DockStyle.Fill;
            m_InfoBox.Multiline = true;
            m_InfoBox.ReadOnly = true;
            m_InfoBox.BackColor = SystemColors.Window;
            this.Controls.Add(m_InfoBox);
            DocumentName = "Product Information";
        }

        /// <summary>
        /// The shell sets MainApplication after construction, so the text is filled when the page loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string text = "";
            if (MainApplication != null)
            {
                text += "Product: " + MainApplication.GetApplicationName() + Environment.NewLine +
                    "Version: " + MainApplication.GetApplicationVersion() + Environment.NewLine +
                    "Year of release: " + MainApplication.GetApplicationYearofRelease() + Environment.NewLine +
                    "Build date: " + MainApplication.GetApplicationBuildDate() + Environment.NewLine;
            }
            text += "Operating system: " + Environment.OSVersion + Environment.NewLine +
                ".NET runtime: " + Environment.Version + Environment.NewLine +
                "64-bit process: " + (Environment.Is64BitProcess ? "Yes" : "No");
            m_InfoBox.Text = text;
        }

        public short GetDocumentType()
        {
            return DOCUMENTTYPE.PRODUCTINFO;
        }

        public string GetIcon()
        {
            return Application.StartupPath + "\\images\\" + GetType().Name + ".ico";
        }
    }
}
