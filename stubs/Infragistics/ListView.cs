// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinListView), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType { Default, None, Single, Extended }
    public enum UltraListViewStyle { List, Details, Icons, Thumbnails, Tiles }

    public partial class UltraListViewSubItem
    {
        public object Value { get; set; }
    }

    public partial class UltraListViewSubItemColumn
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public partial class UltraListViewItem
    {
        private AppearanceBase appearance;
        private bool enabled = true;
        internal UltraListView Owner;
        internal readonly ListViewItem Inner = new ListViewItem();

        /// <summary>
        /// The subItems argument is ignored in this stub, while Infragistics fills the item's
        /// sub-items from it.
        /// </summary>
        public UltraListViewItem(object value, UltraListViewSubItem[] subItems)
        {
            Inner.Tag = this;
            Value = value;
        }

        /// <summary>
        /// Only the string form of the assigned value is kept, with null becoming an empty string,
        /// so the getter returns that string; the Infragistics item returns the object that was
        /// assigned.
        /// </summary>
        public object Value
        {
            get { return Inner.Text; }
            set { Inner.Text = value == null ? string.Empty : value.ToString(); }
        }

        public string Text { get { return Inner.Text; } }
        public string Key { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// A disabled item is only greyed out in this stub and can still be selected in the inner
        /// list, although OnInnerSelectionChanged leaves it out of SelectedItems; Infragistics does
        /// not let the user select a disabled item.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Inner.ForeColor = value ? SystemColors.WindowText : SystemColors.GrayText;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { ApplyAppearance(); };
                }
                return (Appearance)appearance;
            }
        }

        internal void ApplyAppearance()
        {
            if (appearance == null)
            {
                return;
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                Inner.ForeColor = appearance.ForeColor;
            }
            if (!appearance.BackColor.IsEmpty)
            {
                Inner.BackColor = appearance.BackColor;
            }
            if (Owner != null)
            {
                Inner.ImageIndex = Owner.ImageIndexFor(appearance.Image);
            }
        }
    }

    public partial class UltraListViewItemsCollection : IEnumerable
    {
        private readonly UltraListView owner;
        private readonly List<UltraListViewItem> items = new List<UltraListViewItem>();

        internal UltraListViewItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }
        public UltraListViewItem this[int index] { get { return items[index]; } }

        public void Add(UltraListViewItem item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.Inner.Items.Add(item.Inner);
            item.ApplyAppearance();
        }

        public UltraListViewItem Add(string key, object value)
        {
            UltraListViewItem item = new UltraListViewItem(value, null);
            item.Key = key;
            Add(item);
            return item;
        }

        public void Clear()
        {
            items.Clear();
            owner.Inner.Items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public partial class UltraListViewSelectedItemsCollection : IEnumerable
    {
        private readonly List<UltraListViewItem> items;
        private readonly UltraListView owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner, List<UltraListViewItem> items)
        {
            this.owner = owner;
            this.items = items;
        }

        public int Count { get { return items.Count; } }
        public UltraListViewItem this[int index] { get { return items[index]; } }

        public void Clear()
        {
            if (owner != null)
            {
                owner.Inner.SelectedItems.Clear();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public partial class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    public partial class UltraListViewItemSettings
    {
        internal UltraListView Owner;
        private SelectionType selectionType;

        public DefaultableBoolean AllowEdit { get; set; }
        public Appearance Appearance { get; set; }
        public bool HideSelection { get { return Owner.Inner.HideSelection; } set { Owner.Inner.HideSelection = value; } }
        public bool HotTracking { get { return Owner.Inner.HotTracking; } set { Owner.Inner.HotTracking = value; } }
        public Appearance HotTrackingAppearance { get; set; }

        /// <summary>
        /// With None, the inner list still selects items in this stub, and OnInnerSelectionChanged
        /// only keeps them out of SelectedItems, whereas Infragistics allows no selection at all.
        /// </summary>
        public SelectionType SelectionType
        {
            get { return selectionType; }
            set
            {
                selectionType = value;
                Owner.Inner.MultiSelect = value == SelectionType.Extended || value == SelectionType.Default;
            }
        }
    }

    public partial class UltraListViewDetailsSettings
    {
        /// <summary>
        /// These details settings are only stored and change nothing in this stub, so columns
        /// cannot be moved, sized or sorted through them as they can in Infragistics.
        /// </summary>
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnSizing { get; set; }
        public bool AllowColumnSorting { get; set; }
        public UIElementBorderStyle ColumnHeaderBorderStyle { get; set; }
        public bool ColumnsShowSortIndicators { get; set; }
        public bool SubItemColumnsVisibleByDefault { get; set; }
    }

    public partial class UltraListViewListSettings
    {
        internal UltraListView Owner;

        public bool MultiColumn { get; set; }

        public Size ImageSize
        {
            get { return Owner.Images.ImageSize; }
            set
            {
                if (value.Width > 0 && value.Height > 0)
                {
                    Owner.Images.ImageSize = value;
                }
            }
        }
    }

    /// <summary>A list of items, shown through a plain ListView.</summary>
    public partial class UltraListView : Control, ISupportInitialize
    {
        internal readonly ListView Inner = new ListView();
        internal readonly ImageList Images = new ImageList();
        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();
        private readonly List<UltraListViewItem> selected = new List<UltraListViewItem>();
        private UltraListViewStyle view;
        private UIElementBorderStyle borderStyle;

        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this, selected);
            ItemSettings = new UltraListViewItemSettings { Owner = this };
            ViewSettingsList = new UltraListViewListSettings { Owner = this };
            ViewSettingsDetails = new UltraListViewDetailsSettings();
            ScrollBarLook = new ScrollBarLook();
            Images.ColorDepth = ColorDepth.Depth32Bit;
            Images.ImageSize = new Size(16, 16);
            Inner.SmallImageList = Images;
            Inner.LargeImageList = Images;
            Inner.View = System.Windows.Forms.View.List;
            Inner.FullRowSelect = true;
            Inner.Dock = DockStyle.Fill;
            Inner.SelectedIndexChanged += OnInnerSelectionChanged;
            Inner.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(Translate(e)); };
            Inner.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(Translate(e)); };
            Inner.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(Translate(e)); };
            Inner.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(Translate(e)); };
            Inner.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            Inner.Click += delegate { OnClick(EventArgs.Empty); };
            Inner.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            Inner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(Inner);
        }

        public UltraListViewItemsCollection Items { get; private set; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
        public UltraListViewItemSettings ItemSettings { get; private set; }
        public UltraListViewListSettings ViewSettingsList { get; private set; }
        public UltraListViewDetailsSettings ViewSettingsDetails { get; private set; }
        public ScrollBarLook ScrollBarLook { get; private set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }
        public bool ShowGroups { get { return Inner.ShowGroups; } set { Inner.ShowGroups = value; } }

        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Inner.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Icons, Thumbnails and Tiles all map to the plain large-icon view in this stub, while
        /// Infragistics draws each of these styles differently.
        /// </summary>
        public UltraListViewStyle View
        {
            get { return view; }
            set
            {
                view = value;
                Inner.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details
                    : value == UltraListViewStyle.List ? System.Windows.Forms.View.List : System.Windows.Forms.View.LargeIcon;
                if (value == UltraListViewStyle.Details && Inner.Columns.Count == 0)
                {
                    Inner.Columns.Add(string.Empty, -2);
                }
            }
        }

        public UltraListViewItem ActiveItem
        {
            get { return Inner.FocusedItem == null ? null : Inner.FocusedItem.Tag as UltraListViewItem; }
        }

        public UltraListViewItem ItemFromPoint(Point point)
        {
            ListViewItem item = Inner.GetItemAt(point.X - Inner.Left, point.Y - Inner.Top);
            return item == null ? null : item.Tag as UltraListViewItem;
        }

        internal int ImageIndexFor(object image)
        {
            Image resolved = AppearanceHelper.ResolveImage(image, Images);
            if (resolved == null)
            {
                return -1;
            }
            int index;
            if (!imageIndexes.TryGetValue(resolved, out index))
            {
                Images.Images.Add(resolved);
                index = Images.Images.Count - 1;
                imageIndexes[resolved] = index;
            }
            return index;
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Inner.Left, e.Y + Inner.Top, e.Delta);
        }

        private void OnInnerSelectionChanged(object sender, EventArgs e)
        {
            selected.Clear();
            foreach (ListViewItem item in Inner.SelectedItems)
            {
                UltraListViewItem owner = item.Tag as UltraListViewItem;
                if (owner != null && owner.Enabled && ItemSettings.SelectionType != SelectionType.None)
                {
                    selected.Add(owner);
                }
            }
            if (ItemSelectionChanged != null)
            {
                ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(SelectedItems));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
