/*
 * Base wizard form: InitializeComponent builds the Prev, Next and Finish buttons, two labels and a
 * white content panel, and wires each button's Click to a virtual handler that derived screens
 * override. The caption properties read and write the Text of the form or of a button, so they
 * need InitializeComponent to have run. Escape takes one path: ProcessDialogKey catches it and
 * calls the KeyDown handler, which raises EscapePressed, sets DialogResult to Cancel and closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Base for wizard screens. Derived screens give the buttons behaviour by overriding the three
    /// click handlers.
    /// </summary>
    public class DRARINIXTabbedForm2 : Form
    {
        /// <summary>
        /// The signature matches KeyDown, so the handler can pass its own sender and arguments
        /// straight on to listeners.
        /// </summary>
        public delegate void EscapeHandler(object sender, KeyEventArgs e);
        public event EscapeHandler EscapePressed;
        /// <summary>
        /// Assigned only in the constructor, from the DPI in effect when the form is created.
        /// </summary>
        private double aspectRatio;
        /// <summary>
        /// Backs ShowSeperator and starts as true.
        /// </summary>
        private bool mIsSeperator = true;

        public DRARINIXTabbedForm2()
        {
            // Must run first, because the handlers attached below and the caption properties use
            // the controls it creates.
            InitializeComponent();
            // DpiX is a float, so this divides in floating point. For example, 144 DPI gives 1.5
            // and 96 DPI gives 1.0.
            this.aspectRatio = this.CreateGraphics().DpiX / 96;
            // Lets the form's KeyDown see Escape before the focused child control handles it.
            this.KeyPreview = true;
            this.Disposed += DRARINIXTabbedForm2_Disposed;
            this.KeyDown += DRARINIXTabbedForm2_KeyDown;
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WizardText
        {
            // Passes straight through to Form.Text, so setting it replaces the default "Compare"
            // caption.
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so captions change only from code at run
        /// time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NextText
        {
            get { return drarinixButtonNext.Text; }
            set { drarinixButtonNext.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PrevText
        {
            get { return drarinixButtonPrev.Text; }
            set { drarinixButtonPrev.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FinishText
        {
            get { return drarinixButtonFinish.Text; }
            set { drarinixButtonFinish.Text = value; }
        }

        public bool ShowSeperator
        {
            get { return this.mIsSeperator; }
            set
            {
                this.mIsSeperator = value;
                // Repaint so the new value shows at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Empty by default, so a button does nothing until a derived screen overrides its handler.
        /// </summary>
        protected virtual void drarinixButtonPrev_Click(object sender, EventArgs e) { }
        protected virtual void drarinixButtonNext_Click(object sender, EventArgs e) { }
        protected virtual void drarinixButtonFinish_Click(object sender, EventArgs e) { }
        private void DRARINIXTabbedForm2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Listeners run before DialogResult is set and the form closes, so they still see
                // an open form.
                if (this.EscapePressed != null)
                    this.EscapePressed(sender, e);
                // ShowDialog callers see Cancel as the result, and Close also ends a form shown
                // without ShowDialog.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape goes to the same handler as KeyDown, before the cancel button can take it.
            if (keyData == Keys.Escape)
            {
                // The form itself is the sender here. Returning true marks Escape as handled, so
                // the base class never passes it to CancelButton.
                DRARINIXTabbedForm2_KeyDown(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        private void DRARINIXTabbedForm2_Disposed(object sender, EventArgs e)
        {
            // Blocks the disposing thread until a full collection and all pending finalizers have
            // finished.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the check keeps Dispose from touching
            // null.
            if (disposing && (this.components != null))
            { this.components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The buttons are 80 wide at x 332, 420 and 508 with 8 px gaps, so the last ends at 588,
        /// leaving 12 px inside the 600 px client width. Their bottom-right anchoring keeps that
        /// offset if the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.drarinixButtonPrev = new Button();
            this.drarinixButtonNext = new Button();
            this.drarinixButtonFinish = new Button();
            this.drarinixLabel1 = new Label();
            this.WelvifenLbl = new Label();
            this.basePanel = new Panel();
            this.SuspendLayout();
            //
            // drarinixButtonPrev
            //
            this.drarinixButtonPrev.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            this.drarinixButtonPrev.BackColor = SystemColors.Control;
            this.drarinixButtonPrev.FlatStyle = FlatStyle.Flat;
            this.drarinixButtonPrev.Location = new Point(332, 336);
            this.drarinixButtonPrev.Name = "drarinixButtonPrev";
            this.drarinixButtonPrev.Size = new Size(80, 24);
            this.drarinixButtonPrev.TabIndex = 4;
            this.drarinixButtonPrev.Text = "<< Prev";
            this.drarinixButtonPrev.UseVisualStyleBackColor = false;
            this.drarinixButtonPrev.Click += drarinixButtonPrev_Click;
            //
            // drarinixButtonNext
            //
            this.drarinixButtonNext.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            this.drarinixButtonNext.BackColor = System.Drawing.Color.LightGray;
            this.drarinixButtonNext.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.drarinixButtonNext.FlatAppearance.MouseOverBackColor = SystemColors.GradientActiveCaption;
            this.drarinixButtonNext.FlatStyle = FlatStyle.Flat;
            this.drarinixButtonNext.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixButtonNext.Location = new Point(420, 336);
            this.drarinixButtonNext.Name = "drarinixButtonNext";
            this.drarinixButtonNext.Size = new Size(80, 24);
            this.drarinixButtonNext.TabIndex = 5;
            this.drarinixButtonNext.Text = "Next >>";
            this.drarinixButtonNext.UseVisualStyleBackColor = false;
            this.drarinixButtonNext.Click += drarinixButtonNext_Click;
            //
            // drarinixButtonFinish
            //
            this.drarinixButtonFinish.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            this.drarinixButtonFinish.BackColor = System.Drawing.Color.LightGray;
            this.drarinixButtonFinish.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.drarinixButtonFinish.FlatAppearance.MouseOverBackColor = SystemColors.GradientActiveCaption;
            this.drarinixButtonFinish.FlatStyle = FlatStyle.Flat;
            this.drarinixButtonFinish.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixButtonFinish.Location = new Point(508, 336);
            this.drarinixButtonFinish.Name = "drarinixButtonFinish";
            this.drarinixButtonFinish.Size = new Size(80, 24);
            this.drarinixButtonFinish.TabIndex = 6;
            this.drarinixButtonFinish.Text = "Close";
            this.drarinixButtonFinish.UseVisualStyleBackColor = false;
            this.drarinixButtonFinish.Click += drarinixButtonFinish_Click;
            //
            // drarinixLabel1
            //
            this.drarinixLabel1.BackColor = System.Drawing.Color.Transparent;
            this.drarinixLabel1.Dock = DockStyle.Bottom;
            this.drarinixLabel1.Location = new Point(0, 311);
            this.drarinixLabel1.Name = "drarinixLabel1";
            this.drarinixLabel1.Size = new Size(522, 50);
            this.drarinixLabel1.TabIndex = 1;
            //
            // WelvifenLbl
            //
            this.WelvifenLbl.BackColor = System.Drawing.Color.Transparent;
            this.WelvifenLbl.Dock = DockStyle.Left;
            this.WelvifenLbl.Location = new Point(0, 0);
            this.WelvifenLbl.Name = "WelvifenLbl";
            this.WelvifenLbl.Size = new Size(81, 373);
            this.WelvifenLbl.TabIndex = 0;
            //
            // basePanel
            //
            this.basePanel.BackColor = Color.White;
            this.basePanel.Location = new Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new Size(600, 320);
            this.basePanel.TabIndex = 0;

            //
            // DRARINIXTabbedForm2
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(600, 353);
            this.ControlBox = false;
            this.Controls.Add(this.drarinixButtonFinish);
            this.Controls.Add(this.drarinixButtonNext);
            this.Controls.Add(this.drarinixButtonPrev);
            this.Controls.Add(this.drarinixLabel1);
            this.Controls.Add(this.basePanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.CancelButton = this.drarinixButtonFinish;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRARINIXTabbedForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Compare";
            this.ResumeLayout(false);
        }

        private IContainer components;
        /// <summary>
        /// Protected, so derived screens can reach the buttons directly.
        /// </summary>
        protected Button drarinixButtonPrev;
        protected Button drarinixButtonNext;
        protected Button drarinixButtonFinish;
        /// <summary>
        /// Public, so code outside the form can set these labels and the panel directly.
        /// </summary>
        public Label drarinixLabel1;
        public Label WelvifenLbl;
        public Panel basePanel;
    }
}
