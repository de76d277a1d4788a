using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// The message windows of the applications. Each takes the owner (may be null), the window
    /// title, a short caption shown in bold and the message. Messages may carry the simple
    /// markup the callers use (line breaks, bold, non-breaking spaces); it is shown as plain text.
    /// </summary>
    public static class GeneralUI
    {
        /// <summary>Makes the form a fixed dialog of this client size, centred on its owner and kept out of the task bar.</summary>
        public static void SetDialogStyle(Form form, int width, int height)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new System.Drawing.Size(width, height);
        }

        public static void ActivateErrorMsgWnd(IWin32Window owner, string title, string caption, string message)
        {
            Show(owner, title, caption, message, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.Error);
        }

        public static void ActivateWarningMsgWnd(IWin32Window owner, string title, string caption, string message)
        {
            Show(owner, title, caption, message, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.Warning);
        }

        public static void ActivateInfoMsgWnd(IWin32Window owner, string title, string caption, string message)
        {
            Show(owner, title, caption, message, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.Information);
        }

        /// <summary>
        /// Information window with an optional "do not show again" check box; checkBoxClicked
        /// tells whether the user ticked it.
        /// </summary>
        public static void ActivateInfoMsgWnd(IWin32Window owner, string title, string caption, string message, bool showCheckBox, out bool checkBoxClicked)
        {
            using (DRARINIXMessageWindow window = CreateWindow(caption, message))
            {
                window.ShowCheckBox = showCheckBox;
                window.Display(owner, title, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.Information);
                checkBoxClicked = showCheckBox && window.CheckBoxChecked;
            }
        }

        /// <summary>
        /// Error window with OK and Cancel; returns OK or Cancel.
        /// </summary>
        public static DialogResult ActivateErrorMsgWndWithOkCancel(IWin32Window owner, string title, string caption, string message)
        {
            return Show(owner, title, caption, message, DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.Error);
        }

        /// <summary>
        /// Error window with Yes and No; returns Yes or No.
        /// </summary>
        public static DialogResult ActivateErrorMsgWndWithYesNo(IWin32Window owner, string title, string caption, string message)
        {
            return Show(owner, title, caption, message, DRARINIXMessageWindow.DynaWindowButtons.YESNO, DRARINIXMessageWindow.DynaWindowIcon.Error);
        }

        private static DialogResult Show(IWin32Window owner, string title, string caption, string message,
            DRARINIXMessageWindow.DynaWindowButtons buttons, DRARINIXMessageWindow.DynaWindowIcon icon)
        {
            using (DRARINIXMessageWindow window = CreateWindow(caption, message))
            {
                window.Display(owner, title, buttons, icon);
                return window.DialogResult;
            }
        }

        private static DRARINIXMessageWindow CreateWindow(string caption, string message)
        {
            DRARINIXMessageWindow window = new DRARINIXMessageWindow();
            window.Caption = caption;
            window.Message = ToPlainText(message);
            return window;
        }

        private static string ToPlainText(string message)
        {
            if (string.IsNullOrEmpty(message))
                return string.Empty;

            string text = Regex.Replace(message, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</?[a-zA-Z][^>]*>", string.Empty);
            return text.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }
    }
}
