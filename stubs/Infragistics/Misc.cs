// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc: buttons, label, group box, popup container), written for this project.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, None, Rectangular, Etched }
    public enum GroupBoxViewStyle { Default, Office2003, Office2007 }
    public enum SplitButtonDisplayStyle { Normal, DropDownButtonOnly }

    /// <summary>Common base of the buttons: a plain Button with appearance settings.</summary>
    public partial class UltraButtonBase : Button
    {
        private AppearanceBase appearance;
        private bool acceptsFocus = true;

        public UltraButtonBase()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, OnAppearanceChanged); }
        }

        /// <summary>
        /// In this stub these settings are only stored and change nothing about how the button
        /// looks or behaves, unlike Infragistics, where they drive its drawing and hot tracking.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; }
        public Appearance PressedAppearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }

        public bool AcceptsFocus
        {
            get { return acceptsFocus; }
            set
            {
                acceptsFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null)
            {
                return;
            }
            AppearanceHelper.Apply(this, appearance);
            Image image = AppearanceHelper.ResolveImage(appearance.Image, ImageList);
            if (image != null && !ImageSize.IsEmpty && image.Size != ImageSize)
            {
                image = new Bitmap(image, ImageSize);
            }
            Image = image;
            TextAlign = appearance.TextAlign(ContentAlignment.MiddleCenter);
        }
    }

    public partial class UltraButton : UltraButtonBase
    {
    }

    /// <summary>A button that drops down the control of an UltraPopupControlContainer.</summary>
    public partial class UltraDropDownButton : UltraButtonBase
    {
        public event CancelEventHandler DroppingDown;
        public event EventHandler ClosedUp;

        public object PopupItemProvider { get; set; }
        public string PopupItemKey { get; set; }
        public DefaultableBoolean RightAlignPopup { get; set; }
        public SplitButtonDisplayStyle Style { get; set; }

        public bool IsDroppedDown
        {
            get
            {
                UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
                return container != null && container.IsOpen;
            }
        }

        public void CloseUp()
        {
            UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
            if (container != null)
            {
                container.Close();
            }
        }

        /// <summary>
        /// This stub ignores Style: a click anywhere on the button opens or closes the popup. In
        /// Infragistics, the Normal style is a split button whose main part raises Click and whose
        /// arrow part drops down.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (IsDroppedDown)
            {
                CloseUp();
                return;
            }
            UltraPopupControlContainer container = PopupItemProvider as UltraPopupControlContainer;
            if (container == null)
            {
                return;
            }
            CancelEventArgs args = new CancelEventArgs();
            if (DroppingDown != null)
            {
                DroppingDown(this, args);
            }
            if (args.Cancel)
            {
                return;
            }
            container.Show(this, RightAlignPopup == DefaultableBoolean.True, OnClosedUp);
        }

        private void OnClosedUp()
        {
            if (ClosedUp != null)
            {
                ClosedUp(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Holds a control shown as a drop-down.</summary>
    public partial class UltraPopupControlContainer : Component
    {
        private ToolStripDropDown dropDown;
        private Action closed;

        public UltraPopupControlContainer()
        {
        }

        public UltraPopupControlContainer(IContainer container)
        {
            ComponentHelper.AddTo(container, this);
        }

        public Control PopupControl { get; set; }

        internal bool IsOpen { get { return dropDown != null && dropDown.Visible; } }

        internal void Show(Control owner, bool rightAlign, Action onClosed)
        {
            if (PopupControl == null)
            {
                return;
            }
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown();
                dropDown.Padding = Padding.Empty;
                Size size = PopupControl.Size;
                ToolStripControlHost host = new ToolStripControlHost(PopupControl);
                host.AutoSize = false;
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.Size = size;
                dropDown.Items.Add(host);
                dropDown.Closed += delegate
                {
                    Action handler = closed;
                    closed = null;
                    if (handler != null)
                    {
                        handler();
                    }
                };
            }
            closed = onClosed;
            // The control moves into the drop-down from wherever the designer put it: it fills the drop-down.
            PopupControl.Location = Point.Empty;
            PopupControl.Visible = true;
            int x = rightAlign ? owner.Width - dropDown.PreferredSize.Width : 0;
            dropDown.Show(owner, new Point(x, owner.Height));
        }

        public void Close()
        {
            if (dropDown != null && dropDown.Visible)
            {
                dropDown.Close();
            }
        }
    }

    public partial class UltraLabel : Label
    {
        private AppearanceBase appearance;

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, OnAppearanceChanged); }
        }

        /// <summary>
        /// In this stub the two border styles are only stored and no border is drawn from them,
        /// unlike Infragistics, which draws the label's borders from these settings.
        /// </summary>
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public bool UseAppStyling { get; set; }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null)
            {
                return;
            }
            AppearanceHelper.Apply(this, appearance);
            Image = AppearanceHelper.ResolveImage(appearance.Image, ImageList);
            TextAlign = appearance.TextAlign(ContentAlignment.TopLeft);
        }
    }

    public partial class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private AppearanceBase appearance;
        private AppearanceBase contentAreaAppearance;
        private AppearanceBase headerAppearance;

        /// <summary>
        /// In this stub the Appearance, ContentAreaAppearance and HeaderAppearance getters return
        /// null until a value is assigned, unlike Infragistics, whose appearance getters create an
        /// Appearance object on first read.
        /// </summary>
        public Appearance Appearance
        {
            get { return (Appearance)appearance; }
            set { AppearanceHelper.Track(this, ref appearance, value, OnAppearanceChanged); }
        }

        public Appearance ContentAreaAppearance
        {
            get { return (Appearance)contentAreaAppearance; }
            set { AppearanceHelper.Track(this, ref contentAreaAppearance, value, OnAppearanceChanged); }
        }

        public Appearance HeaderAppearance
        {
            get { return (Appearance)headerAppearance; }
            set { AppearanceHelper.Track(this, ref headerAppearance, value, OnAppearanceChanged); }
        }

        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public bool WrapText { get; set; }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            AppearanceHelper.Apply(this, appearance);
            AppearanceHelper.Apply(this, contentAreaAppearance);
            if (headerAppearance != null && !headerAppearance.ForeColor.IsEmpty)
            {
                ForeColor = headerAppearance.ForeColor;
            }
            Invalidate();
        }

        /// <summary>The caption on a band of the header appearance's back colour, across the top.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (headerAppearance == null || headerAppearance.BackColor.IsEmpty)
            {
                return;
            }
            Font font = headerAppearance.FontData.IsSet ? headerAppearance.FontData.Resolve(Font) : Font;
            Rectangle header = new Rectangle(0, 0, Width, font.Height + 4);
            using (Brush back = new SolidBrush(headerAppearance.BackColor))
            {
                e.Graphics.FillRectangle(back, header);
            }
            header.Inflate(-4, 0);
            TextRenderer.DrawText(e.Graphics, Text, font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
