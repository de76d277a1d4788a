/*
 * Builds an open dialog on CustomizedFileDialog whose one custom control is a quick-view check
 * box; once the dialog has closed, IsQuickView reports whether the user checked it.
 */
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Open dialog with an extra option to open the file in quick view.
    /// </summary>
    public class OpenFileDialogwithOptionButton : CustomizedFileDialog
    {
        private IAppInterface m_pMainApp = null;
        private CheckBox m_QuickViewCheckBox;

        public OpenFileDialogwithOptionButton(IAppInterface appInterface)
        {
            m_pMainApp = appInterface;
            SetFileDialogOption = FILEDIALOGOPTION.OPEN;
            Title = "Open";
            SetCustomLabelText = "Option:";
            m_QuickViewCheckBox = new CheckBox();
            m_QuickViewCheckBox.Name = "quickViewCheckBox";
            m_QuickViewCheckBox.Text = "Open in &quick view";
            CustomControl = new Control[] { m_QuickViewCheckBox };
        }

        /// <summary>
        /// Reads the box directly, so before the dialog is shown this is false, as a new CheckBox
        /// starts unchecked.
        /// </summary>
        public bool IsQuickView
        {
            get { return m_QuickViewCheckBox.Checked; }
        }
    }
}
