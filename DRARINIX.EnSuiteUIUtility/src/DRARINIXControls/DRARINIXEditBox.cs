using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Text editor. With IsNumeric set only digits can be typed; control keys (Backspace and
    /// the clipboard shortcuts) still pass.
    /// </summary>
    public class DRARINIXEditBox : Infragistics.Win.UltraWinEditors.UltraTextEditor
    {
        private bool m_isNumeric = false;

        public bool IsNumeric
        {
            get { return m_isNumeric; }
            set { m_isNumeric = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (m_isNumeric && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
