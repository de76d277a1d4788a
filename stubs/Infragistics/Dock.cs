// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinDock: side panes docked in a WindowDockingArea), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionButtonAlignment { Left, Right }
    public enum Location { Top, Bottom, Left, Right }
    public enum PaneDoubleClickAction { Default, None, AutoHide, ToggleDockState, Close }

    public partial class PaneEventArgs : EventArgs
    {
        public DockableControlPane Pane { get; internal set; }
    }

    public delegate void PaneEventHandler(object sender, PaneEventArgs e);

    public partial class PaneButtonEventArgs : PaneEventArgs
    {
    }

    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    public partial class PanesEventArgs : EventArgs
    {
    }

    public delegate void PanesEventHandler(object sender, PanesEventArgs e);

    public partial class PaneSettings
    {
        /// <summary>
        /// These flags are only stored and nothing in this stub reads them. In the library they
        /// decide whether the user may close, drag, pin or resize a pane and whether its caption
        /// shows.
        /// </summary>
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public partial class DefaultPaneSettings : PaneSettings
    {
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public PaneDoubleClickAction DoubleClickAction { get; set; }
        public int TabWidth { get; set; }
    }

    public partial class DockAreaGroupSettings
    {
        public Appearance TabAreaAppearance { get; set; }
        public Location TabLocation { get; set; }
        public TabSizing TabSizing { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public partial class NavigatorSettings
    {
        public bool Enabled { get; set; }
    }

    /// <summary>The docked area at the side of the host (holds the pane windows).</summary>
    public partial class WindowDockingArea : Control
    {
        /// <summary>
        /// Callers pass -1 to keep the current height, so a negative height is swapped for Height
        /// before the base call.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Callers pass -1 for "keep the height".
            base.SetBoundsCore(x, y, width, height < 0 ? Height : height, specified);
        }

        /// <summary>
        /// Visible panes share the height equally and the last one takes the rest. At height 100
        /// with three visible windows, they get 33, 33 and 34. SplitterBarWidth is not used here,
        /// unlike the library, where splitters let the user resize panes.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int count = 0;
            foreach (Control child in Controls)
            {
                if (child.Visible)
                {
                    count++;
                }
            }
            int y = 0;
            int index = 0;
            foreach (Control child in Controls)
            {
                if (!child.Visible)
                {
                    continue;
                }
                index++;
                int height = index == count ? Height - y : Height / count;
                child.SetBounds(0, y, Width, height);
                y += height;
            }
        }
    }

    /// <summary>The window that holds one pane control inside a WindowDockingArea.</summary>
    public partial class DockableWindow : Control
    {
    }

    public partial class DockableControlPane
    {
        internal DockableControlPane(Control control, DockableWindow window)
        {
            Control = control;
            Window = window;
            Settings = new PaneSettings();
            Pinned = true;
        }

        public Control Control { get; private set; }
        internal DockableWindow Window { get; private set; }
        public PaneSettings Settings { get; private set; }
        /// <summary>
        /// Pinned is only stored here. Setting it to false collapses nothing, unlike the library,
        /// where an unpinned pane auto-hides to a tab at the edge.
        /// </summary>
        public bool Pinned { get; set; }
        public bool IsInView { get { return Control.Visible; } }
    }

    public partial class DockableControlPanesCollection : IEnumerable
    {
        private readonly List<DockableControlPane> panes = new List<DockableControlPane>();

        public int Count { get { return panes.Count; } }

        public DockableControlPane this[Control control]
        {
            get
            {
                foreach (DockableControlPane pane in panes)
                {
                    if (pane.Control == control)
                    {
                        return pane;
                    }
                }
                return null;
            }
        }

        internal void Add(DockableControlPane pane)
        {
            panes.Add(pane);
        }

        public IEnumerator GetEnumerator()
        {
            return panes.GetEnumerator();
        }
    }

    /// <summary>Docks pane controls at the left of the host control.</summary>
    public partial class UltraDockManager : Component, ISupportInitialize
    {
        private WindowDockingArea area;
        private bool visible = true;

        /// <summary>
        /// This stub never raises these events, since it draws no pane buttons or splitters and
        /// never changes a dock state. The library raises them after those user actions.
        /// </summary>
        public event PaneButtonEventHandler AfterPaneButtonClick;
        public event PanesEventHandler AfterSplitterDrag;
        public event PaneEventHandler AfterToggleDockState;

        public UltraDockManager()
        {
            ControlPanes = new DockableControlPanesCollection();
            DefaultPaneSettings = new DefaultPaneSettings();
            DefaultGroupSettings = new DockAreaGroupSettings();
            NavigatorSettings = new NavigatorSettings();
        }

        public UltraDockManager(IContainer container)
            : this()
        {
            ComponentHelper.AddTo(container, this);
        }

        public DockableControlPanesCollection ControlPanes { get; private set; }
        public DefaultPaneSettings DefaultPaneSettings { get; private set; }
        public DockAreaGroupSettings DefaultGroupSettings { get; private set; }
        public NavigatorSettings NavigatorSettings { get; private set; }
        public Control HostControl { get; set; }
        public CaptionButtonAlignment CaptionButtonAlignment { get; set; }
        public UIElementButtonStyle CaptionButtonStyle { get; set; }
        public bool CompressUnpinnedTabs { get; set; }
        public Size ImageSizeCaption { get; set; }
        public bool ShowCloseButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool ShowPinButton { get; set; }
        public int SplitterBarWidth { get; set; }
        public Appearance UnpinnedTabAreaAppearance { get; set; }
        public bool UseDefaultContextMenus { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (area != null)
                {
                    area.Visible = value;
                }
            }
        }

        /// <summary>Docks the control as a pane: control → DockableWindow → WindowDockingArea → host.</summary>
        public DockableControlPane AddPane(Control control)
        {
            // Every pane goes into one area docked at the left, 230 pixels wide. Nothing here
            // reads the AllowDock and AllowFloating settings, unlike the library, which can dock
            // panes on any side or float them.
            if (area == null)
            {
                area = new WindowDockingArea();
                area.Dock = DockStyle.Left;
                area.Width = 230;
                area.Visible = visible;
                if (HostControl != null)
                {
                    HostControl.Controls.Add(area);
                    HostControl.Controls.SetChildIndex(area, 0);
                    foreach (Control child in HostControl.Controls)
                    {
                        if (child is Infragistics.Win.UltraWinTabbedMdi.MdiTabStrip)
                        {
                            HostControl.Controls.SetChildIndex(child, 0);
                            break;
                        }
                    }
                }
            }
            DockableWindow window = new DockableWindow();
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);
            area.Controls.Add(window);
            DockableControlPane pane = new DockableControlPane(control, window);
            ControlPanes.Add(pane);
            return pane;
        }

        public ArrayList GetPanes()
        {
            ArrayList list = new ArrayList();
            foreach (DockableControlPane pane in ControlPanes)
            {
                list.Add(pane.Control);
            }
            return list;
        }

        public void FlyIn(bool animate)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public partial class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public partial class UltraProgressBar : ProgressBar
    {
        public event EventHandler ValueChanged;

        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }

        public new int Value
        {
            get { return base.Value; }
            set
            {
                int clamped = Math.Max(Minimum, Math.Min(Maximum, value));
                if (clamped == base.Value)
                {
                    return;
                }
                base.Value = clamped;
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public partial class UltraToolTipManager : Component
    {
        public UltraToolTipManager()
        {
        }

        public UltraToolTipManager(IContainer container)
        {
            ComponentHelper.AddTo(container, this);
        }

        public Control ContainingControl { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : Control
    {
    }
}
