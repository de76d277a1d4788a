// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTabs / UltraWinTabControl: a tab control with designer pages and shared controls), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { Default, None, Tab, HeaderArea }
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked }
    public enum TabLayoutStyle { Default, SingleRowAutoSize, SingleRowFixed, MultiRowAutoSize, MultiRowFixedWidth }
    public enum TabSizing { Default, AutoSize, Fixed, Justified }
    public enum TabStyle { Default, Flat, OneNoteTab, VisualStudio, Office2007Ribbon }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, VisioOffice, Wizard, Office2007Ribbon }

    public partial class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
        {
            PreviousSelectedTab = previousSelectedTab;
            Tab = tab;
        }

        public UltraTab PreviousSelectedTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public partial class UltraTab
    {
        private UltraTabPageControl tabPage;
        private string text;

        public UltraTab()
        {
        }

        public UltraTab(string key, string text)
        {
            Key = key;
            this.text = text;
        }

        public string Key { get; set; }
        public object Tag { get; set; }
        public UltraTabControl TabControl { get; internal set; }
        public int Index { get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); } }

        public string Text
        {
            get { return text ?? Key ?? string.Empty; }
            set
            {
                text = value;
                if (TabControl != null)
                {
                    TabControl.Invalidate();
                }
            }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null)
                {
                    value.Tab = this;
                }
            }
        }
    }

    public partial class UltraTabsCollection : IEnumerable
    {
        private readonly List<UltraTab> tabs = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return tabs.Count; } }
        public UltraTab this[int index] { get { return tabs[index]; } }

        public UltraTab this[string key]
        {
            get { return KeyedItems.Get(tabs, tab => tab.Key, key); }
        }

        public bool Exists(string key)
        {
            return KeyedItems.Find(tabs, tab => tab.Key, key) != null;
        }

        public int IndexOf(UltraTab tab)
        {
            return tabs.IndexOf(tab);
        }

        public void Add(UltraTab tab)
        {
            tab.TabControl = owner;
            tabs.Add(tab);
            owner.OnTabsChanged();
        }

        public void AddRange(UltraTab[] range)
        {
            foreach (UltraTab tab in range)
            {
                tab.TabControl = owner;
                tabs.Add(tab);
            }
            owner.OnTabsChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return tabs.GetEnumerator();
        }
    }

    /// <summary>The container of one tab's controls.</summary>
    public partial class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Holds controls shown on every page.</summary>
    public partial class UltraTabSharedControlsPage : UltraTabPageControl
    {
        internal readonly List<Control> Shared = new List<Control>();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!Shared.Contains(e.Control))
            {
                Shared.Add(e.Control);
            }
        }
    }

    /// <summary>A tab control: header strip (hidden in Wizard style) and one visible page.</summary>
    public partial class UltraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 22;
        private AppearanceBase appearance;
        private UltraTab selectedTab;
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTabControlStyle style;
        private bool selectionRaised;
        private readonly List<Rectangle> headerBounds = new List<Rectangle>();

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            TabPageMargins = new Margins();
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public UltraTabsCollection Tabs { get; private set; }
        public Margins TabPageMargins { get; private set; }
        /// <summary>
        /// In this stub TabLayoutStyle and UseAppStyling are only stored. OnPaint always lays the
        /// headers out in one row of auto-sized tabs, unlike Infragistics, which lays them out by
        /// TabLayoutStyle.
        /// </summary>
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public UltraTab ActiveTab { get { return selectedTab; } }

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, delegate { AppearanceHelper.Apply(this, appearance); Invalidate(); }); }
        }

        public UltraTabControlStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ArrangePages();
                Invalidate();
            }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set
            {
                sharedControlsPage = value;
                if (value != null && value.Parent != this)
                {
                    Controls.Add(value);
                }
                ArrangePages();
            }
        }

        public Control.ControlCollection SharedControls
        {
            get
            {
                if (sharedControlsPage == null)
                {
                    SharedControlsPage = new UltraTabSharedControlsPage();
                }
                return sharedControlsPage.Controls;
            }
        }

        public UltraTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab)
                {
                    ArrangePages();
                    return;
                }
                UltraTab previous = selectedTab;
                selectedTab = value;
                ArrangePages();
                Invalidate();
                RaiseSelectedTabChanged(previous);
            }
        }

        private void RaiseSelectedTabChanged(UltraTab previous)
        {
            selectionRaised = true;
            if (SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new SelectedTabChangedEventArgs(previous, selectedTab));
            }
        }

        /// <summary>The wizard styles (Wizard, and VisioOffice of the wizard dialogs, whose pages are designed as large as the control) show no headers.</summary>
        private bool ShowHeaders { get { return style != UltraTabControlStyle.Wizard && style != UltraTabControlStyle.VisioOffice; } }

        private Rectangle PageBounds
        {
            get
            {
                if (!ShowHeaders)
                {
                    return ClientRectangle;
                }
                return new Rectangle(1, HeaderHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 2));
            }
        }

        internal void OnTabsChanged()
        {
            if (selectedTab == null && Tabs.Count > 0)
            {
                selectedTab = Tabs[0];
            }
            ArrangePages();
            Invalidate();
        }

        /// <summary>Shows the selected tab's page in the client area (and the shared controls on it); hides the others.</summary>
        private void ArrangePages()
        {
            Rectangle bounds = PageBounds;
            UltraTabPageControl selectedPage = selectedTab == null ? null : selectedTab.TabPage;
            foreach (Control child in Controls)
            {
                UltraTabPageControl page = child as UltraTabPageControl;
                if (page == null)
                {
                    continue;
                }
                if (page == selectedPage)
                {
                    page.Bounds = bounds;
                    page.Visible = true;
                }
                else if (page is UltraTabSharedControlsPage)
                {
                    page.Bounds = bounds;
                    page.Visible = selectedPage == null;
                }
                else
                {
                    page.Visible = false;
                }
            }
            if (sharedControlsPage == null)
            {
                return;
            }
            Control host = (Control)selectedPage ?? sharedControlsPage;
            foreach (Control shared in sharedControlsPage.Shared)
            {
                if (shared.Parent != host && !shared.IsDisposed)
                {
                    shared.Parent = host;
                }
                shared.BringToFront();
            }
            if (selectedPage != null)
            {
                selectedPage.BringToFront();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabPageControl)
            {
                e.Control.Visible = false;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle bounds = PageBounds;
            foreach (Control child in Controls)
            {
                if (child is UltraTabPageControl && child.Visible)
                {
                    child.Bounds = bounds;
                }
            }
        }

        /// <summary>The tab selected while the control is built is announced once, as it is shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ArrangePages();
            if (!selectionRaised && selectedTab != null)
            {
                RaiseSelectedTabChanged(null);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            headerBounds.Clear();
            if (!ShowHeaders)
            {
                return;
            }
            Graphics g = e.Graphics;
            int x = 2;
            foreach (UltraTab tab in Tabs)
            {
                Size size = TextRenderer.MeasureText(tab.Text, Font);
                Rectangle r = new Rectangle(x, 2, size.Width + 16, HeaderHeight - 1);
                headerBounds.Add(r);
                bool selected = tab == selectedTab;
                if (selected)
                {
                    r = new Rectangle(r.X, 0, r.Width, HeaderHeight + 1);
                    g.FillRectangle(SystemBrushes.Window, r);
                }
                else
                {
                    g.FillRectangle(SystemBrushes.Control, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(g, tab.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                x += r.Width;
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight, Width - 1, Height - HeaderHeight - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < headerBounds.Count && i < Tabs.Count; i++)
            {
                if (headerBounds[i].Contains(e.Location))
                {
                    SelectedTab = Tabs[i];
                    return;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ArrangePages();
        }
    }
}
