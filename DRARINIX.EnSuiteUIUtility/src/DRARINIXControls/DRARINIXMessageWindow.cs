using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Base message window: an icon and a bold caption at the top, a content area, and a row of
    /// buttons at the bottom. GeneralUI puts a message text in the content area; derived windows
    /// put their own controls in ContentPanel. Display shows the window modally and leaves the
    /// button pressed in DialogResult.
    /// </summary>
    public class DRARINIXMessageWindow : Form
    {
        public enum DynaWindowButtons
        {
            OK,
            OkButton,
            OKCANCEL,
            YESNO
        }

        public enum DynaWindowIcon
        {
            APPICON,
            FILEMGR,
            Information,
            Warning,
            Error,
            Question
        }

        private readonly PictureBox m_iconBox;
        private readonly Label m_captionLabel;
        private readonly Label m_messageLabel;
        private readonly Panel m_contentPanel;
        private readonly FlowLayoutPanel m_buttonPanel;
        private readonly CheckBox m_checkBox;

        public DRARINIXMessageWindow()
        {
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            GeneralUI.SetDialogStyle(this, 420, 190);

            m_iconBox = new PictureBox();
            m_iconBox.Location = new Point(12, 12);
            m_iconBox.Size = new Size(32, 32);
            m_iconBox.SizeMode = PictureBoxSizeMode.Zoom;

            m_captionLabel = new Label();
            m_captionLabel.Location = new Point(54, 12);
            m_captionLabel.Size = new Size(354, 32);
            m_captionLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_captionLabel.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            m_captionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            m_contentPanel = new Panel();
            m_contentPanel.Location = new Point(54, 50);
            m_contentPanel.Size = new Size(354, 72);
            m_contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            m_messageLabel = new Label();
            m_messageLabel.Dock = DockStyle.Fill;
            m_messageLabel.Visible = false;
            m_contentPanel.Controls.Add(m_messageLabel);

            m_checkBox = new CheckBox();
            m_checkBox.Text = "Do not show this message again";
            m_checkBox.AutoSize = true;
            m_checkBox.Location = new Point(12, 128);
            m_checkBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_checkBox.Visible = false;

            m_buttonPanel = new FlowLayoutPanel();
            m_buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            m_buttonPanel.Dock = DockStyle.Bottom;
            m_buttonPanel.Height = 40;
            m_buttonPanel.Padding = new Padding(6);

            this.Controls.Add(m_iconBox);
            this.Controls.Add(m_captionLabel);
            this.Controls.Add(m_contentPanel);
            this.Controls.Add(m_checkBox);
            this.Controls.Add(m_buttonPanel);
        }

        /// <summary>
        /// Area for the content of derived windows, between the caption and the buttons.
        /// </summary>
        protected Panel ContentPanel
        {
            get { return m_contentPanel; }
        }

        /// <summary>
        /// Bold text next to the icon.
        /// </summary>
        public string Caption
        {
            get { return m_captionLabel.Text; }
            set { m_captionLabel.Text = value; }
        }

        /// <summary>
        /// Plain message shown in the content area.
        /// </summary>
        public string Message
        {
            get { return m_messageLabel.Text; }
            set
            {
                m_messageLabel.Text = value;
                m_messageLabel.Visible = true;
                // Longer messages make the window taller, up to a limit.
                Size needed = TextRenderer.MeasureText(value ?? string.Empty, m_messageLabel.Font,
                    new Size(m_contentPanel.Width, int.MaxValue), TextFormatFlags.WordBreak);
                int grow = Math.Min(Math.Max(needed.Height - m_contentPanel.Height, 0), 400);
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + grow);
            }
        }

        /// <summary>
        /// Shows or hides the "do not show again" check box.
        /// </summary>
        public bool ShowCheckBox
        {
            get { return m_checkBox.Visible; }
            set { m_checkBox.Visible = value; }
        }

        public bool CheckBoxChecked
        {
            get { return m_checkBox.Checked; }
        }

        /// <summary>
        /// Sets the title, buttons and icon and shows the window modally over owner (which may be
        /// null). The pressed button is left in DialogResult; closing the window without a button
        /// gives Cancel (No for Yes/No windows, OK when OK is the only button).
        /// </summary>
        public void Display(IWin32Window owner, string title, DynaWindowButtons buttons, DynaWindowIcon icon)
        {
            this.Text = title;
            SetButtons(buttons);
            m_iconBox.Image = GetIconImage(icon);

            if (owner == null)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(owner);
            }

            // Closing a Yes/No window without a button counts as No.
            if (buttons == DynaWindowButtons.YESNO && this.DialogResult == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.No;
            }
        }

        private void SetButtons(DynaWindowButtons buttons)
        {
            m_buttonPanel.Controls.Clear();
            switch (buttons)
            {
                case DynaWindowButtons.OKCANCEL:
                    {
                        Button cancel = AddButton("Cancel", DialogResult.Cancel);
                        Button ok = AddButton("OK", DialogResult.OK);
                        this.AcceptButton = ok;
                        this.CancelButton = cancel;
                        break;
                    }
                case DynaWindowButtons.YESNO:
                    {
                        Button no = AddButton("No", DialogResult.No);
                        Button yes = AddButton("Yes", DialogResult.Yes);
                        this.AcceptButton = yes;
                        this.CancelButton = no;
                        break;
                    }
                default:
                    {
                        Button ok = AddButton("OK", DialogResult.OK);
                        this.AcceptButton = ok;
                        this.CancelButton = ok;
                        break;
                    }
            }
        }

        private Button AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(80, 24);
            button.DialogResult = result;
            m_buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// APPICON uses the icon of this window (the application icon unless one was set), and
        /// FILEMGR the icon of the application itself.
        /// </summary>
        private Image GetIconImage(DynaWindowIcon icon)
        {
            switch (icon)
            {
                case DynaWindowIcon.APPICON:
                    return this.Icon != null ? this.Icon.ToBitmap() : SystemIcons.Application.ToBitmap();
                case DynaWindowIcon.FILEMGR:
                    return SystemIcons.Application.ToBitmap();
                case DynaWindowIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case DynaWindowIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case DynaWindowIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                default:
                    return SystemIcons.Information.ToBitmap();
            }
        }
    }
}
