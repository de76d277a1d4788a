/*
 * Extends the rich text box with a grey placeholder and a three-value alignment property. The
 * placeholder is painted over the control after each WM_PAINT. The text-change and focus overrides
 * invalidate the control, so the next repaint adds or removes the placeholder as the box empties,
 * fills, gains or loses focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Rich text box with its own alignment enum and a NullText drawn in grey while the box is
    /// empty and has no focus.
    /// </summary>
    public class DRARINIXRichTextBox : RichTextBox
    {
        public enum TextAlign
        {
            Left,
            Center,
            Right
        }

        private const int WM_PAINT = 0x000F;
        private string m_nullText = string.Empty;

        public string NullText
        {
            get { return m_nullText; }
            set
            {
                // Null is stored as empty, so the Length test in WndProc never meets null;
                // Invalidate repaints with the new text.
                m_nullText = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>
        /// This hides the base property with new, so code holding the control as a plain
        /// RichTextBox still sees HorizontalAlignment. Any base value other than Center or Right
        /// reads back as Left.
        /// </summary>
        public new TextAlign SelectionAlignment
        {
            get
            {
                switch (base.SelectionAlignment)
                {
                    case HorizontalAlignment.Center:
                        return TextAlign.Center;
                    case HorizontalAlignment.Right:
                        return TextAlign.Right;
                    default:
                        return TextAlign.Left;
                }
            }
            set
            {
                switch (value)
                {
                    case TextAlign.Center:
                        base.SelectionAlignment = HorizontalAlignment.Center;
                        break;
                    case TextAlign.Right:
                        base.SelectionAlignment = HorizontalAlignment.Right;
                        break;
                    default:
                        base.SelectionAlignment = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Drawing after base.WndProc puts the placeholder on top of the control's own
            // painting. All four conditions must hold, so focus or any text hides it.
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && m_nullText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    // The text is inset by one pixel on each side and wrapped at word breaks
                    // within the control.
                    TextRenderer.DrawText(g, m_nullText, Font, new Rectangle(1, 1, Width - 2, Height - 2),
                        SystemColors.GrayText, TextFormatFlags.WordBreak);
                }
            }
        }
    }
}
