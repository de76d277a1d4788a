// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTabbedMdi: a tab strip over the MDI children), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabDragStyle { None, WithinGroup, WithinAndAcrossGroups }
    public enum MdiTabGroupPosition { First, Last, Next, Previous }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }

    public partial class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; private set; }
    }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);

    public partial class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; private set; }
    }

    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);

    public partial class MdiTabContextMenuEventArgs : CancelEventArgs
    {
        public MdiTabContextMenuEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; private set; }
    }

    public delegate void MdiTabContextMenuEventHandler(object sender, MdiTabContextMenuEventArgs e);

    public partial class MdiTabSettings
    {
        public Appearance ActiveTabAppearance { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public DefaultableBoolean DisplayFormIcon { get; set; }
        public Appearance HotTrackTabAppearance { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        public Appearance TabAppearance { get; set; }
    }

    public partial class MdiTabSettingsResolved
    {
        private readonly MdiTab tab;

        internal MdiTabSettingsResolved(MdiTab tab)
        {
            this.tab = tab;
        }

        public bool AllowClose
        {
            get
            {
                DefaultableBoolean value = tab.Settings.AllowClose;
                if (value == DefaultableBoolean.Default && tab.Manager != null)
                {
                    value = tab.Manager.TabSettings.AllowClose;
                }
                return value != DefaultableBoolean.False;
            }
        }

        public TabCloseButtonVisibility CloseButtonVisibility
        {
            get
            {
                TabCloseButtonVisibility value = tab.Settings.CloseButtonVisibility;
                if (value == TabCloseButtonVisibility.Default && tab.Manager != null)
                {
                    value = tab.Manager.TabSettings.CloseButtonVisibility;
                }
                return value;
            }
        }

        /// <summary>
        /// In this stub this is a fixed value that ignores every setting, and the strip has no tab
        /// dragging. Infragistics resolves it from the tab and manager settings.
        /// </summary>
        public MdiTabDragStyle AllowDrag { get { return MdiTabDragStyle.WithinAndAcrossGroups; } }
    }

    public partial class MdiTabGroupSettings
    {
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public Appearance TabAreaAppearance { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public partial class MdiTabGroupSettingsResolved
    {
        /// <summary>
        /// This stub always returns true, whatever the settings, unlike Infragistics, which
        /// resolves it from the group settings.
        /// </summary>
        public bool AllowDrop { get { return true; } }
    }

    /// <summary>The tab of one MDI child form.</summary>
    public partial class MdiTab
    {
        internal MdiTab(UltraTabbedMdiManager manager, Form form)
        {
            Manager = manager;
            Form = form;
            Settings = new MdiTabSettings();
            SettingsResolved = new MdiTabSettingsResolved(this);
        }

        internal UltraTabbedMdiManager Manager { get; private set; }
        internal bool Displayed { get; set; }
        public Form Form { get; private set; }
        public MdiTabSettings Settings { get; private set; }
        public MdiTabSettingsResolved SettingsResolved { get; private set; }
        public MdiTabGroup TabGroup { get; internal set; }
        public string ToolTip { get; set; }
        public bool IsFormEnabled { get { return Form != null && Form.Enabled; } }
        public string Text { get { return Form == null ? string.Empty : Form.Text; } }

        public void Close()
        {
            if (Form != null)
            {
                Form.Close();
            }
        }

        /// <summary>Moves the tab to the end of the group before (Previous) or after (Next) its own.</summary>
        public void MoveToGroup(MdiTabGroupPosition position)
        {
            // In this stub First and Last act like Previous, because any position other than Next
            // subtracts one from the index. In Infragistics they move the tab to the first or last
            // group.
            int index = TabGroup.Index + (position == MdiTabGroupPosition.Next ? 1 : -1);
            if (index >= 0 && index < Manager.TabGroups.Count)
            {
                Manager.MoveToGroup(this, Manager.TabGroups[index], -1);
            }
        }

        /// <summary>Moves the tab into a new group after the last one (the shell asks for Last).</summary>
        public void MoveToNewGroup(MdiTabGroupPosition position)
        {
            // This stub ignores the position argument and always places the new group after the
            // last one, unlike Infragistics, which honours First, Last, Next and Previous.
            Manager.MoveToNewGroup(this, Manager.TabGroups[Manager.TabGroups.Count - 1], RelativePosition.After, Manager.Orientation);
        }
    }

    public partial class MdiTabsCollection : IEnumerable
    {
        internal readonly List<MdiTab> List = new List<MdiTab>();

        public int Count { get { return List.Count; } }
        public MdiTab this[int index] { get { return List[index]; } }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public partial class MdiTabGroupsCollection : IEnumerable
    {
        internal readonly List<MdiTabGroup> List = new List<MdiTabGroup>();

        public int Count { get { return List.Count; } }
        public MdiTabGroup this[int index] { get { return List[index]; } }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    /// <summary>A group of tabs; the groups lie side by side or one below the other (none nested).</summary>
    public partial class MdiTabGroup
    {
        internal MdiTabGroup(UltraTabbedMdiManager manager)
        {
            Manager = manager;
            Tabs = new MdiTabsCollection();
            TabGroups = new MdiTabGroupsCollection();
            SettingsResolved = new MdiTabGroupSettingsResolved();
        }

        public UltraTabbedMdiManager Manager { get; private set; }
        public MdiTabsCollection Tabs { get; private set; }
        public MdiTabGroupsCollection TabGroups { get; private set; }
        public MdiTabGroupSettingsResolved SettingsResolved { get; private set; }
        /// <summary>
        /// In this stub Parent is always null and TabGroups is never filled, so groups never nest.
        /// In Infragistics, a nested group reports its parent group.
        /// </summary>
        public MdiTabGroup Parent { get { return null; } }
        public bool HasTabGroups { get { return TabGroups.Count > 0; } }
        public int Index { get { return Manager.TabGroups.List.IndexOf(this); } }
        public MdiTab SelectedTab { get; internal set; }
    }

    /// <summary>Shows one tab per MDI child of MdiParent above the MDI client area.</summary>
    public partial class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private MdiClient mdiClient;
        private MdiTabStrip strip;
        private readonly List<MdiTabStrip> strips = new List<MdiTabStrip>();
        private readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();
        private MdiTab activeTab;

        public event MdiTabEventHandler InitializeTab;
        public event MdiTabEventHandler TabDisplaying;
        public event CancelableMdiTabEventHandler TabSelecting;
        public event MdiTabEventHandler TabActivated;
        public event MdiTabEventHandler TabClosed;
        public event MdiTabEventHandler TabMoved;
        public event MdiTabContextMenuEventHandler InitializeContextMenu;

        public UltraTabbedMdiManager()
        {
            TabGroups = new MdiTabGroupsCollection();
            TabGroupSettings = new MdiTabGroupSettings();
            TabSettings = new MdiTabSettings();
            Orientation = Orientation.Horizontal;
        }

        public UltraTabbedMdiManager(IContainer container)
            : this()
        {
            ComponentHelper.AddTo(container, this);
        }

        public MdiTabGroupsCollection TabGroups { get; private set; }
        public MdiTabGroupSettings TabGroupSettings { get; private set; }
        public MdiTabSettings TabSettings { get; private set; }
        public Orientation Orientation { get; set; }
        /// <summary>
        /// In this stub these properties are only stored. The strips draw with system colours and
        /// the form's plain text, unlike Infragistics, which applies appearances and view styles.
        /// </summary>
        public bool AllowMaximize { get; set; }
        public Appearance Appearance { get; set; }
        public bool UseMnemonics { get; set; }
        public ViewStyle ViewStyle { get; set; }
        /// <summary>
        /// These three values are fixed in this stub, unlike Infragistics, where they follow the
        /// manager's settings.
        /// </summary>
        public bool AllowHorizontalTabGroups { get { return true; } }
        public bool AllowVerticalTabGroups { get { return true; } }
        public bool AllowNestedTabGroupsResolved { get { return false; } }
        public bool CanCreateNewGroup { get { return strip != null; } }
        public MdiTab ActiveTab { get { return activeTab; } }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                if (value != null)
                {
                    Attach();
                }
            }
        }

        public MdiTab TabFromForm(Form form)
        {
            MdiTab tab;
            return form != null && tabs.TryGetValue(form, out tab) ? tab : null;
        }

        /// <summary>Moves the tab into the group at the index (-1: at the end); a group left empty goes.</summary>
        public void MoveToGroup(MdiTab tab, MdiTabGroup group, int index)
        {
            if (tab == null || group == null)
            {
                return;
            }
            MdiTabGroup from = tab.TabGroup;
            int at = from.Tabs.List.IndexOf(tab);
            from.Tabs.List.Remove(tab);
            if (from.SelectedTab == tab)
            {
                from.SelectedTab = from.Tabs.Count > 0 ? from.Tabs[Math.Min(at, from.Tabs.Count - 1)] : null;
            }
            if (from.Tabs.Count == 0 && from != group)
            {
                TabGroups.List.Remove(from);
            }
            List<MdiTab> list = group.Tabs.List;
            list.Insert(index < 0 || index > list.Count ? list.Count : index, tab);
            tab.TabGroup = group;
            group.SelectedTab = tab;
            ArrangeGroups();
            Raise(TabMoved, tab);
            RefreshStrip();
            tab.Form.Activate();
        }

        /// <summary>Makes a new group before or after the given one, laid out in the orientation, and moves the tab into it.</summary>
        public MdiTabGroup MoveToNewGroup(MdiTab tab, MdiTabGroup group, RelativePosition position, Orientation orientation)
        {
            if (tab == null || !TabGroups.List.Contains(group))
            {
                return null;
            }
            MdiTabGroup created = new MdiTabGroup(this);
            TabGroups.List.Insert(group.Index + (position == RelativePosition.After ? 1 : 0), created);
            Orientation = orientation;
            MoveToGroup(tab, created, -1);
            return created;
        }

        private void Attach()
        {
            if (mdiClient != null)
            {
                return;
            }
            foreach (Control control in mdiParent.Controls)
            {
                if (control is MdiClient)
                {
                    mdiClient = (MdiClient)control;
                    break;
                }
            }
            if (mdiClient == null)
            {
                // Mono keeps the MdiClient out of Controls: follow the MDI children as they activate.
                mdiParent.MdiChildActivate += delegate { SyncActive(); };
                return;
            }
            strip = new MdiTabStrip(this, 0);
            mdiParent.Controls.Add(strip);
            mdiParent.Controls.SetChildIndex(strip, 0);
            mdiParent.MdiChildActivate += delegate { SyncActive(); };
            mdiClient.ControlAdded += delegate(object s, ControlEventArgs e) { AddForm(e.Control as Form); };
            mdiClient.ControlRemoved += delegate(object s, ControlEventArgs e) { RemoveForm(e.Control as Form); };
            mdiClient.Resize += delegate { ArrangeGroups(); };
            foreach (Form child in mdiParent.MdiChildren)
            {
                AddForm(child);
            }
        }

        private void AddForm(Form form)
        {
            if (form == null || tabs.ContainsKey(form))
            {
                return;
            }
            if (TabGroups.Count == 0)
            {
                TabGroups.List.Add(new MdiTabGroup(this));
            }
            MdiTab tab = new MdiTab(this, form);
            MdiTabGroup group = TabGroups[0];
            tab.TabGroup = group;
            group.Tabs.List.Add(tab);
            tabs[form] = tab;
            form.TextChanged += delegate { RefreshStrip(); };
            form.EnabledChanged += delegate { RefreshStrip(); };
            form.Disposed += delegate { RemoveForm(form); };
            // Shown, the form is put at Mono's default place for an MDI child: it is laid out in its group again.
            form.Shown += delegate { ArrangeGroups(); };
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            ArrangeGroups();
            Raise(InitializeTab, tab);
            RefreshStrip();
        }

        private void RemoveForm(Form form)
        {
            MdiTab tab = TabFromForm(form);
            if (tab == null)
            {
                return;
            }
            tabs.Remove(form);
            MdiTabGroup group = tab.TabGroup;
            int index = group.Tabs.List.IndexOf(tab);
            group.Tabs.List.Remove(tab);
            if (group.SelectedTab == tab)
            {
                group.SelectedTab = null;
            }
            if (group.Tabs.Count == 0)
            {
                TabGroups.List.Remove(group);
            }
            ArrangeGroups();
            RefreshStrip();
            if (activeTab == tab)
            {
                // The tab beside the closed one in its group, else the selected tab of the first group, becomes active.
                activeTab = null;
                MdiTab next = group.Tabs.Count > 0 ? group.Tabs[Math.Min(index, group.Tabs.Count - 1)]
                    : TabGroups.Count > 0 ? TabGroups[0].SelectedTab ?? TabGroups[0].Tabs[0] : null;
                if (next != null && !mdiParent.IsDisposed && !mdiParent.Disposing)
                {
                    next.Form.Activate();
                    SyncActive();
                }
            }
            // Raised once the closed tab is no longer the active one (the handlers read ActiveTab) and the close has
            // finished: Mono takes a closing child off the MDI client before the form's other Closed handlers run.
            if (mdiParent.IsHandleCreated && !mdiParent.IsDisposed && !mdiParent.Disposing)
            {
                mdiParent.BeginInvoke((MethodInvoker)delegate { Raise(TabClosed, tab); });
            }
            else
            {
                Raise(TabClosed, tab);
            }
        }

        private void SyncActive()
        {
            Form active = mdiParent.ActiveMdiChild;
            if (active != null && mdiClient == null)
            {
                AddForm(active);
            }
            MdiTab tab = TabFromForm(active);
            if (tab == null || tab == activeTab)
            {
                RefreshStrip();
                return;
            }
            activeTab = tab;
            tab.TabGroup.SelectedTab = tab;
            RefreshStrip();
            if (!tab.Displayed)
            {
                // A new tab is displayed as it first becomes the active one (the handlers read the active tab).
                tab.Displayed = true;
                Raise(TabDisplaying, tab);
            }
            Raise(TabActivated, tab);
        }

        /// <summary>
        /// One group fills the MDI client under the docked strip; more groups share it, one below the other
        /// (horizontal) or side by side (vertical), each after the first with its own strip over its top edge.
        /// </summary>
        private void ArrangeGroups()
        {
            if (strip == null)
            {
                return;
            }
            int count = Math.Max(1, TabGroups.Count);
            while (strips.Count < count - 1)
            {
                MdiTabStrip added = new MdiTabStrip(this, strips.Count + 1);
                strips.Add(added);
                mdiParent.Controls.Add(added);
            }
            while (strips.Count > count - 1)
            {
                strips[strips.Count - 1].Dispose();
                strips.RemoveAt(strips.Count - 1);
            }
            Size area = mdiClient.ClientSize;
            bool below = Orientation == Orientation.Horizontal;
            for (int i = 0; i < TabGroups.Count; i++)
            {
                Rectangle r = below ? new Rectangle(0, area.Height * i / count, area.Width, area.Height / count)
                    : new Rectangle(area.Width * i / count, 0, area.Width / count, area.Height);
                if (i > 0)
                {
                    MdiTabStrip groupStrip = strips[i - 1];
                    groupStrip.Bounds = new Rectangle(mdiClient.Left + r.X, mdiClient.Top + r.Y, r.Width, strip.Height);
                    groupStrip.Visible = true;
                    groupStrip.BringToFront();
                    groupStrip.Invalidate();
                    r = new Rectangle(r.X, r.Y + strip.Height, r.Width, r.Height - strip.Height);
                }
                foreach (MdiTab tab in TabGroups[i].Tabs)
                {
                    // Under Mono, Dock None puts back the bounds last set without moving the window: the bounds that the
                    // form has now are set first, so that Bounds = r below moves it.
                    tab.Form.Bounds = tab.Form.Bounds;
                    tab.Form.Dock = count == 1 ? DockStyle.Fill : DockStyle.None;
                    if (count > 1)
                    {
                        tab.Form.Bounds = r;
                    }
                }
            }
        }

        internal void SelectFromStrip(MdiTab tab)
        {
            if (tab == activeTab)
            {
                return;
            }
            CancelableMdiTabEventArgs args = new CancelableMdiTabEventArgs(tab);
            if (TabSelecting != null)
            {
                TabSelecting(this, args);
            }
            if (!args.Cancel)
            {
                tab.Form.Activate();
            }
        }

        /// <summary>
        /// This stub shows no menu itself, and the arguments carry only the tab and Cancel. In
        /// Infragistics the event arguments carry a context menu, which the manager shows unless
        /// the handler cancels.
        /// </summary>
        internal void ContextMenuFromStrip(MdiTab tab)
        {
            MdiTabContextMenuEventArgs args = new MdiTabContextMenuEventArgs(tab);
            if (InitializeContextMenu != null)
            {
                InitializeContextMenu(this, args);
            }
        }

        internal IEnumerable GroupTabs(int group)
        {
            return group < TabGroups.Count ? TabGroups[group].Tabs : new MdiTabsCollection();
        }

        private void RefreshStrip()
        {
            if (strip != null)
            {
                strip.Visible = tabs.Count > 0;
                strip.Invalidate();
                strips.ForEach(s => s.Invalidate());
            }
        }

        private void Raise(MdiTabEventHandler handler, MdiTab tab)
        {
            if (handler != null)
            {
                handler(this, new MdiTabEventArgs(tab));
            }
        }

        public void BeginInit()
        {
        }

        /// <summary>The designer sets MdiParent before IsMdiContainer: attach again once both are set.</summary>
        public void EndInit()
        {
            if (mdiParent != null)
            {
                Attach();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null && !strip.IsDisposed)
            {
                strip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The painted tab strip of one group: the first docked above the MDI client, the others over it.</summary>
    internal sealed class MdiTabStrip : Control
    {
        private readonly UltraTabbedMdiManager manager;
        private readonly int group;
        private readonly List<KeyValuePair<Rectangle, MdiTab>> hits = new List<KeyValuePair<Rectangle, MdiTab>>();
        private Rectangle closeBox;
        private MdiTab closeTab;
        private readonly ToolTip toolTip = new ToolTip();
        private MdiTab toolTipTab;
        private Font boldFont;

        private Font BoldFont
        {
            get
            {
                if (boldFont == null || boldFont.Size != Font.Size)
                {
                    boldFont = new Font(Font, FontStyle.Bold);
                }
                return boldFont;
            }
        }

        internal MdiTabStrip(UltraTabbedMdiManager manager, int group)
        {
            this.manager = manager;
            this.group = group;
            Dock = group == 0 ? DockStyle.Top : DockStyle.None;
            Height = 24;
            Visible = false;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            hits.Clear();
            closeBox = Rectangle.Empty;
            closeTab = null;
            Graphics g = e.Graphics;
            int x = 2;
            foreach (MdiTab tab in manager.GroupTabs(group))
            {
                bool active = tab == manager.ActiveTab;
                string text = tab.Text;
                int width = TextRenderer.MeasureText(text, active ? BoldFont : Font).Width + 16;
                TabCloseButtonVisibility closeVisibility = tab.SettingsResolved.CloseButtonVisibility;
                // In this stub WhenSelectedOrHotTracked acts like WhenSelected, because there is
                // no hot tracking. Only the active tab's close box takes clicks, since closeBox is
                // recorded only when the tab is active. Infragistics also shows the box on a tab
                // under the mouse.
                bool showClose = tab.SettingsResolved.AllowClose && closeVisibility != TabCloseButtonVisibility.Never
                    && (active || closeVisibility == TabCloseButtonVisibility.Always);
                if (showClose)
                {
                    width += 16;
                }
                Rectangle r = new Rectangle(x, active ? 2 : 4, width, Height - (active ? 2 : 4));
                g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                Rectangle textBounds = new Rectangle(r.X + 8, r.Y, r.Width - 16 - (showClose ? 16 : 0), r.Height);
                TextRenderer.DrawText(g, text, active ? BoldFont : Font, textBounds,
                    tab.IsFormEnabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (showClose)
                {
                    Rectangle box = new Rectangle(r.Right - 18, r.Y + (r.Height - 12) / 2, 12, 12);
                    g.DrawLine(SystemPens.ControlDarkDark, box.Left + 2, box.Top + 2, box.Right - 2, box.Bottom - 2);
                    g.DrawLine(SystemPens.ControlDarkDark, box.Right - 2, box.Top + 2, box.Left + 2, box.Bottom - 2);
                    if (active)
                    {
                        closeBox = box;
                        closeTab = tab;
                    }
                }
                hits.Add(new KeyValuePair<Rectangle, MdiTab>(r, tab));
                x += width + 1;
            }
            g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        private MdiTab TabAt(Point p)
        {
            foreach (KeyValuePair<Rectangle, MdiTab> hit in hits)
            {
                if (hit.Key.Contains(p))
                {
                    return hit.Value;
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MdiTab tab = TabAt(e.Location);
            if (tab == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // The clicked tab becomes the active one as its menu opens: the shell's menu acts on the active tab.
                manager.SelectFromStrip(tab);
                manager.ContextMenuFromStrip(tab);
                return;
            }
            if (e.Button == MouseButtons.Left && closeTab == tab && closeBox.Contains(e.Location))
            {
                tab.Close();
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                manager.SelectFromStrip(tab);
            }
            else if (e.Button == MouseButtons.Middle && tab.SettingsResolved.AllowClose)
            {
                tab.Close();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MdiTab tab = TabAt(e.Location);
            if (tab != toolTipTab)
            {
                toolTipTab = tab;
                toolTip.SetToolTip(this, tab == null ? null : tab.ToolTip);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
