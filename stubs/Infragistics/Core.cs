// Stand-in for the Infragistics WinForms suite (core types of Infragistics.Shared / Infragistics.Win), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    /// <summary>Describes a property change; the trigger is the innermost change.</summary>
    public partial class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            Source = source;
            PropId = propId;
            Trigger = trigger;
        }

        public object Source { get; private set; }
        public object PropId { get; private set; }
        public PropChangeInfo Trigger { get; private set; }

        public PropChangeInfo FindTrigger(object source)
        {
            PropChangeInfo info = this;
            while (info.Trigger != null && (source == null || info.Source != source))
            {
                info = info.Trigger;
            }
            return info;
        }
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum ButtonDisplayStyle { Default, Always, Never, OnMouseEnter }
    [Flags]
    public enum DrawPhase { None = 0, BeforeDrawFocus = 1 }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, VerticalWithGlassBottom50 }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum Office2010ColorScheme { Blue, Silver, Black }
    public enum RelativePosition { Before, After }
    public enum UIElementBorderStyle { Default, None, Solid, Etched, Rounded1Etched, Rounded4 }
    public enum UIElementButtonStyle { Default, Button, Borderless, Flat, FlatBorderless, WindowsVistaButton, WindowsXPCommandButton }

    public struct UIElementDrawParams
    {
    }

    /// <summary>
    /// Nothing in this stub asks a draw filter for phases or calls DrawElement, so an
    /// implementation never runs. The library's controls call the filter they are given while
    /// painting each element.
    /// </summary>
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public partial class Office2010ColorTable
    {
        /// <summary>
        /// The scheme is only stored here and recolours nothing. In the library, the Office 2010
        /// colour table supplies the colours of controls drawn in the chosen scheme.
        /// </summary>
        public static Office2010ColorScheme ColorScheme { get; set; }
    }

    public partial class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(Infragistics.Shared.PropChangeInfo changeInfo)
        {
            ChangeInfo = changeInfo;
        }

        public Infragistics.Shared.PropChangeInfo ChangeInfo { get; private set; }
    }

    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

    /// <summary>Font settings of an appearance; unset values keep the control's font.</summary>
    public partial class FontData
    {
        internal event EventHandler Changed;
        private DefaultableBoolean bold, italic, strikeout, underline;
        private string name;
        private float sizeInPoints;

        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }
        public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; OnChanged(); } }
        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }
        public string Name { get { return name; } set { name = value; OnChanged(); } }
        public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }
        public string BoldAsString { set { Bold = Parse(value); } }
        public string ItalicAsString { set { Italic = Parse(value); } }
        public string StrikeoutAsString { set { Strikeout = Parse(value); } }
        public string UnderlineAsString { set { Underline = Parse(value); } }

        private static DefaultableBoolean Parse(string value)
        {
            DefaultableBoolean result;
            return Enum.TryParse(value, true, out result) ? result : DefaultableBoolean.Default;
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        internal bool IsSet
        {
            get
            {
                return bold != DefaultableBoolean.Default || italic != DefaultableBoolean.Default
                    || strikeout != DefaultableBoolean.Default || underline != DefaultableBoolean.Default
                    || !string.IsNullOrEmpty(name) || sizeInPoints > 0;
            }
        }

        internal Font Resolve(Font baseFont)
        {
            if (!IsSet || baseFont == null)
            {
                return baseFont;
            }
            FontStyle style = baseFont.Style;
            style = Apply(style, FontStyle.Bold, bold);
            style = Apply(style, FontStyle.Italic, italic);
            style = Apply(style, FontStyle.Strikeout, strikeout);
            style = Apply(style, FontStyle.Underline, underline);
            try
            {
                return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name,
                    sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return baseFont;
            }
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True)
            {
                return style | flag;
            }
            if (value == DefaultableBoolean.False)
            {
                return style & ~flag;
            }
            return style;
        }
    }

    /// <summary>Property bag of colours, font, image and alignment.</summary>
    public partial class AppearanceBase
    {
        internal event EventHandler Changed;
        private Color backColor, backColor2, foreColor, foreColorDisabled, borderColor, borderColor2, borderColor3DBase;
        private object image;
        private Image imageBackground;
        private FontData fontData;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Color BorderColor2 { get { return borderColor2; } set { borderColor2 = value; OnChanged(); } }
        public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; OnChanged(); } }
        public Cursor Cursor { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; OnChanged(); } }
        /// <summary>An Image, or an int index / string key into the owner's image list.</summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; OnChanged(); } }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { set { HAlign h; if (Enum.TryParse(value, true, out h)) { TextHAlign = h; OnChanged(); } } }
        public string TextVAlignAsString { set { VAlign v; if (Enum.TryParse(value, true, out v)) { TextVAlign = v; OnChanged(); } } }

        public FontData FontData
        {
            get
            {
                if (fontData == null)
                {
                    fontData = new FontData();
                    fontData.Changed += delegate { OnChanged(); };
                }
                return fontData;
            }
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        internal ContentAlignment TextAlign(ContentAlignment fallback)
        {
            if (TextHAlign == HAlign.Default && TextVAlign == VAlign.Default)
            {
                return fallback;
            }
            int col = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : TextHAlign == HAlign.Left ? 0 : ColumnOf(fallback);
            int row = TextVAlign == VAlign.Middle ? 1 : TextVAlign == VAlign.Bottom ? 2 : TextVAlign == VAlign.Top ? 0 : RowOf(fallback);
            return (ContentAlignment)((1 << col) << (row * 4));
        }

        private static int ColumnOf(ContentAlignment a)
        {
            int v = (int)a;
            while (v > 4)
            {
                v >>= 4;
            }
            return v == 1 ? 0 : v == 2 ? 1 : 2;
        }

        private static int RowOf(ContentAlignment a)
        {
            int v = (int)a;
            return v < 0x10 ? 0 : v < 0x100 ? 1 : 2;
        }
    }

    public partial class Appearance : AppearanceBase
    {
    }

    /// <summary>Helpers that apply appearances to plain Windows Forms controls.</summary>
    internal static class AppearanceHelper
    {
        internal static Image ResolveImage(object image, ImageList list)
        {
            if (image is Image)
            {
                return (Image)image;
            }
            if (image is Icon)
            {
                return ((Icon)image).ToBitmap();
            }
            if (list == null || image == null)
            {
                return null;
            }
            if (image is int)
            {
                int index = (int)image;
                return index >= 0 && index < list.Images.Count ? list.Images[index] : null;
            }
            string key = image as string;
            return key != null && list.Images.ContainsKey(key) ? list.Images[key] : null;
        }

        /// <summary>
        /// This method applies only BackColor, ForeColor, the font, Cursor and ImageBackground to a
        /// plain control. It leaves out BackColor2, the gradient, the border colours, Image and the
        /// alignments, unlike the library's controls, which paint gradients and borders from their
        /// appearance. An empty colour or an unset font keeps the control's own value.
        /// </summary>
        internal static void Apply(Control control, AppearanceBase appearance)
        {
            if (control == null || appearance == null)
            {
                return;
            }
            if (!appearance.BackColor.IsEmpty)
            {
                try
                {
                    control.BackColor = appearance.BackColor;
                }
                catch (ArgumentException)
                {
                    // Transparent colours are refused by some controls.
                }
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                control.ForeColor = appearance.ForeColor;
            }
            if (appearance.FontData.IsSet)
            {
                control.Font = appearance.FontData.Resolve(control.Font);
            }
            if (appearance.Cursor != null)
            {
                control.Cursor = appearance.Cursor;
            }
            if (appearance.ImageBackground != null)
            {
                control.BackgroundImage = appearance.ImageBackground;
            }
        }

        /// <summary>The appearance in field; on first use a new one, set through the owner's property.</summary>
        internal static AppearanceBase OrNew(AppearanceBase field, Action<Appearance> set)
        {
            if (field != null)
            {
                return field;
            }
            Appearance made = new Appearance();
            set(made);
            return made;
        }

        internal static void Track(object owner, ref AppearanceBase field, AppearanceBase value, EventHandler handler)
        {
            if (field != null)
            {
                field.Changed -= handler;
            }
            field = value;
            if (field != null)
            {
                field.Changed += handler;
            }
            handler(owner, EventArgs.Empty);
        }
    }

    /// <summary>Lookup by key shared by the keyed collections (case ignored unless told otherwise).</summary>
    internal static class KeyedItems
    {
        internal static T Find<T>(IEnumerable<T> items, Func<T, string> keyOf, string key, StringComparison comparison = StringComparison.OrdinalIgnoreCase)
            where T : class
        {
            foreach (T item in items)
            {
                if (string.Equals(keyOf(item), key, comparison))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>As Find; a missing key is an error.</summary>
        internal static T Get<T>(IEnumerable<T> items, Func<T, string> keyOf, string key, StringComparison comparison = StringComparison.OrdinalIgnoreCase)
            where T : class
        {
            T item = Find(items, keyOf, key, comparison);
            if (item == null)
            {
                throw new ArgumentException("Key not found: " + key);
            }
            return item;
        }
    }

    internal static class ComponentHelper
    {
        /// <summary>Joins the component to the designer's container, if any.</summary>
        internal static void AddTo(IContainer container, IComponent component)
        {
            if (container != null)
            {
                container.Add(component);
            }
        }
    }

    /// <summary>Tab page margins; only serialization is set by the designer.</summary>
    public partial class Margins
    {
        public bool ForceSerialization { get; set; }
    }

    public partial class ValueListItem
    {
        private Appearance appearance;

        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public ValueList ValueList { get; internal set; }
        public object Tag { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString());
        }
    }

    public partial class ValueListItemsCollection : IEnumerable
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly ValueList owner;
        internal event EventHandler Changed;

        internal ValueListItemsCollection(ValueList owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public ValueListItem Add(ValueListItem item)
        {
            item.ValueList = owner;
            items.Add(item);
            OnChanged();
            return item;
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public int IndexOf(ValueListItem item)
        {
            return items.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public partial class ValueList
    {
        public ValueList()
        {
            ValueListItems = new ValueListItemsCollection(this);
        }

        public ValueListItemsCollection ValueListItems { get; private set; }
        public int ItemHeight { get; set; }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in ValueListItems)
            {
                if (Equals(item.DataValue, dataValue))
                {
                    return item;
                }
            }
            return null;
        }
    }
}

namespace Infragistics.Win.Printing
{
    /// <summary>Placeholder: the project imports this namespace but uses nothing from it.</summary>
    public partial class UltraPrintPreviewDialog : Form
    {
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2007 }

    public partial class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }
    }
}
