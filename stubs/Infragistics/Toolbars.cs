// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars: tools model, ribbon model, manager), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Models the toolbar manager's tools, toolbars and ribbon as plain in-memory objects. Root
    /// tools sit in the manager's Tools collection, and placed instances reach their root by
    /// matching key through Root, so caption, enabled state, checked state, menu contents and list
    /// items are read from the root whenever one exists. Collections get their manager through a
    /// delegate, which lets a toolbar, group or menu be built before it is attached. Setters that
    /// change what is shown call RequestRefresh on the manager once one is reachable. The
    /// ToolClick, PropertyChanged, ToolbarModified and BeforeToolbarListDropdown events fire only
    /// while EventManager leaves them enabled.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum LabelMenuDisplayStyle { Default, Normal, FirstToolInGroupBold }
    public enum PropertyIds { SupportingClassObj, Enabled, Visible, Caption, Checked }
    public enum RibbonGroupToolLayoutDirection { Vertical, Horizontal, LeftToRight }
    public enum RibbonToolSize { Default, Normal, ImageOnly, Large }
    public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText }
    public enum ToolbarChangeType { Display, Hide }
    public enum ToolbarEventIds { ToolClick, BeforeToolbarListDropdown, ToolbarModified, PropertyChanged }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, Office2007, Office2010 }

    public partial class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, object listToolItem)
        {
            Tool = tool;
            ListToolItem = listToolItem as ListToolItem;
        }

        public ToolBase Tool { get; private set; }
        public ListToolItem ListToolItem { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public partial class BeforeToolbarListDropdownEventArgs : CancelEventArgs
    {
        public BeforeToolbarListDropdownEventArgs(ToolBase tool)
        {
            Tool = tool;
            ShowQuickAccessToolbarAddRemoveMenuItem = true;
        }

        public ToolBase Tool { get; private set; }
        public bool ShowQuickAccessToolbarAddRemoveMenuItem { get; set; }
    }

    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

    public partial class ToolbarModifiedEventArgs : EventArgs
    {
        public ToolbarModifiedEventArgs(UltraToolbar toolbar, ToolbarChangeType changeType)
        {
            Toolbar = toolbar;
            ToolbarChangeType = changeType;
        }

        public UltraToolbar Toolbar { get; private set; }
        public ToolbarChangeType ToolbarChangeType { get; private set; }
    }

    public delegate void ToolbarModifiedEventHandler(object sender, ToolbarModifiedEventArgs e);

    /// <summary>An appearance slot (small or large) of a tool's shared properties.</summary>
    public partial class AppearancesHolder
    {
        private readonly SharedProps owner;
        private AppearanceBase appearance;

        internal AppearancesHolder(SharedProps owner)
        {
            this.owner = owner;
        }

        internal bool HasAppearance { get { return appearance != null; } }

        public AppearanceBase Appearance
        {
            get { return AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, OnChanged); }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            owner.OnChanged();
        }
    }

    /// <summary>Properties shared by every instance of a tool (held by the root tool).</summary>
    public partial class SharedProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true;
        private bool visible = true;

        internal SharedProps(ToolBase owner)
        {
            this.owner = owner;
            AppearancesSmall = new AppearancesHolder(this);
            AppearancesLarge = new AppearancesHolder(this);
            ShowInCustomizer = true;
        }

        public ToolBase RootTool { get { return owner; } }
        public AppearancesHolder AppearancesSmall { get; private set; }
        public AppearancesHolder AppearancesLarge { get; private set; }
        public Shortcut Shortcut { get; set; }
        public bool ShowInCustomizer { get; set; }
        public string ToolTipText { get; set; }

        private ToolDisplayStyle displayStyle;

        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set
            {
                displayStyle = value;
                OnChanged();
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                OnChanged();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                OnChanged();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                {
                    return;
                }
                enabled = value;
                OnChanged();
                UltraToolbarsManager manager = owner.Manager;
                if (manager != null)
                {
                    manager.OnPropertyChanged(new Infragistics.Shared.PropChangeInfo(this, PropertyIds.SupportingClassObj, null));
                }
            }
        }

        internal void OnChanged()
        {
            UltraToolbarsManager manager = owner.Manager;
            if (manager != null)
            {
                manager.RequestRefresh();
            }
        }
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public partial class InstanceProps
    {
        private readonly ToolBase owner;
        private DefaultableBoolean visible;
        private bool isFirstInGroup;

        internal InstanceProps(ToolBase owner)
        {
            this.owner = owner;
        }

        public DefaultableBoolean Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                owner.OnChanged();
            }
        }

        public bool IsFirstInGroup
        {
            get { return isFirstInGroup; }
            set
            {
                isFirstInGroup = value;
                owner.OnChanged();
            }
        }

        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
    }

    /// <summary>A tool. Root tools live in the manager's Tools; instances are placements that share the root's SharedProps by key.</summary>
    public abstract partial class ToolBase
    {
        private readonly SharedProps sharedProps;

        protected ToolBase(string key)
        {
            Key = key;
            sharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps(this);
        }

        public string Key { get; private set; }
        public object Tag { get; set; }
        public string CustomizedCaption { get; set; }
        public InstanceProps InstanceProps { get; private set; }
        public SharedProps SharedPropsInternal { get { return sharedProps; } }

        public SharedProps SharedProps
        {
            get
            {
                ToolBase root = Root;
                return root == null ? sharedProps : root.sharedProps;
            }
        }

        public string CaptionResolved
        {
            get { return CustomizedCaption ?? SharedProps.Caption ?? Key; }
        }

        public bool IsRootTool { get { return ParentCollection is RootToolsCollection; } }

        internal ToolsCollectionBase ParentCollection { get; set; }

        internal UltraToolbarsManager Manager
        {
            get { return ParentCollection == null ? null : ParentCollection.Manager; }
        }

        /// <summary>The root tool with this key (this tool when it is the root), or null.</summary>
        internal ToolBase Root
        {
            get
            {
                if (IsRootTool)
                {
                    return this;
                }
                UltraToolbarsManager manager = Manager;
                return manager == null ? null : manager.Tools.Find(Key);
            }
        }

        internal ToolBase RootOrSelf { get { return Root ?? this; } }

        internal virtual ToolBase CreateInstance()
        {
            return (ToolBase)Activator.CreateInstance(GetType(), Key);
        }

        internal void OnChanged()
        {
            UltraToolbarsManager manager = Manager;
            if (manager != null)
            {
                manager.RequestRefresh();
            }
        }
    }

    public partial class ButtonTool : ToolBase
    {
        public ButtonTool(string key)
            : base(key)
        {
        }
    }

    public partial class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key)
            : base(key)
        {
        }

        /// <summary>Shared by all instances (kept on the root tool). Setting it in code raises no ToolClick.</summary>
        public bool Checked
        {
            get
            {
                StateButtonTool root = RootOrSelf as StateButtonTool;
                return root == null ? isChecked : root.isChecked;
            }
            // Assigning Checked here only flips the flag on the root and asks for a refresh,
            // unlike Infragistics, where setting Checked on a StateButtonTool in code also raises
            // ToolClick; code that depends on that event firing, or that turns it off through
            // EventManager around such assignments, behaves differently against this stub.
            set
            {
                StateButtonTool root = RootOrSelf as StateButtonTool ?? this;
                if (root.isChecked != value)
                {
                    root.isChecked = value;
                    OnChanged();
                }
            }
        }
    }

    public partial class LabelTool : ToolBase
    {
        public LabelTool(string key)
            : base(key)
        {
        }
    }

    public partial class PopupRibbonGroupTool : ToolBase
    {
        public PopupRibbonGroupTool(string key)
            : base(key)
        {
        }
    }

    public partial class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key)
            : base(key)
        {
        }
    }

    public partial class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;
        private bool isChecked;

        public PopupMenuTool(string key)
            : base(key)
        {
            tools = new ToolsCollection(delegate { return Manager; });
        }

        /// <summary>The menu's tools; an instance shows the root tool's menu.</summary>
        public ToolsCollection Tools
        {
            get
            {
                PopupMenuTool root = Root as PopupMenuTool;
                return root == null || root == this || root.tools.Count == 0 && tools.Count > 0 ? tools : root.tools;
            }
        }

        public bool Checked
        {
            get
            {
                PopupMenuTool root = RootOrSelf as PopupMenuTool ?? this;
                return root.isChecked;
            }
            set
            {
                PopupMenuTool root = RootOrSelf as PopupMenuTool ?? this;
                root.isChecked = value;
                OnChanged();
            }
        }
    }

    public partial class ListToolItem
    {
        public ListToolItem(string key, string text, bool isChecked)
        {
            Key = key;
            Text = text;
            Checked = isChecked;
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public bool Checked { get; set; }
        public object Tag { get; set; }
    }

    public partial class ListToolItemsCollection : IEnumerable
    {
        private readonly List<ListToolItem> items = new List<ListToolItem>();
        private readonly ListTool owner;

        internal ListToolItemsCollection(ListTool owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }
        public ListToolItem this[int index] { get { return items[index]; } }

        public ListToolItem Insert(int index, string key, string text)
        {
            ListToolItem item = new ListToolItem(key, text, false);
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), item);
            owner.OnChanged();
            return item;
        }

        public ListToolItem Add(string key, string text)
        {
            return Insert(items.Count, key, text);
        }

        public void Clear()
        {
            items.Clear();
            owner.OnChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public partial class ListTool : ToolBase
    {
        private readonly ListToolItemsCollection items;
        private ListToolItem selectedItem;

        public ListTool(string key)
            : base(key)
        {
            items = new ListToolItemsCollection(this);
            DisplayCheckmark = true;
        }

        public bool DisplayCheckmark { get; set; }
        public int MaxItemsToDisplay { get; set; }

        /// <summary>The items; an instance shows the root tool's items.</summary>
        public ListToolItemsCollection ListToolItems
        {
            get
            {
                ListTool root = RootOrSelf as ListTool ?? this;
                return root.items;
            }
        }

        public ListToolItem SelectedItem
        {
            get { return selectedItem; }
            internal set
            {
                selectedItem = value;
                ListTool root = RootOrSelf as ListTool;
                if (root != null)
                {
                    root.selectedItem = value;
                }
            }
        }
    }

    /// <summary>Tools keyed by key.</summary>
    public partial class ToolsCollectionBase : IEnumerable
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly Func<UltraToolbarsManager> manager;

        internal ToolsCollectionBase(Func<UltraToolbarsManager> manager)
        {
            this.manager = manager;
        }

        internal UltraToolbarsManager Manager { get { return manager(); } }

        public int Count { get { return tools.Count; } }

        public ToolBase this[string key]
        {
            get { return KeyedItems.Get(tools, tool => tool.Key, key); }
        }

        public ToolBase this[int index] { get { return tools[index]; } }

        public ToolBase GetItem(int index)
        {
            return tools[index];
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        internal ToolBase Find(string key)
        {
            return KeyedItems.Find(tools, tool => tool.Key, key);
        }

        public int IndexOf(ToolBase tool)
        {
            return tools.IndexOf(tool);
        }

        internal void InsertInternal(int index, ToolBase tool)
        {
            tool.ParentCollection = this;
            tools.Insert(Math.Max(0, Math.Min(index, tools.Count)), tool);
            Changed();
        }

        internal void RemoveInternal(ToolBase tool)
        {
            if (tools.Remove(tool))
            {
                tool.ParentCollection = null;
                Changed();
            }
        }

        internal void ClearInternal()
        {
            foreach (ToolBase tool in tools)
            {
                tool.ParentCollection = null;
            }
            tools.Clear();
            Changed();
        }

        internal void Changed()
        {
            UltraToolbarsManager m = Manager;
            if (m != null)
            {
                m.RequestRefresh();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return tools.GetEnumerator();
        }
    }

    /// <summary>The manager's root tools.</summary>
    public partial class RootToolsCollection : ToolsCollectionBase
    {
        internal RootToolsCollection(UltraToolbarsManager manager)
            : base(delegate { return manager; })
        {
        }

        public void Add(ToolBase tool)
        {
            if (Exists(tool.Key))
            {
                throw new ArgumentException("A tool with this key already exists: " + tool.Key);
            }
            InsertInternal(Count, tool);
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        public void Remove(ToolBase tool)
        {
            RemoveInternal(tool);
        }
    }

    /// <summary>Tool instances placed in a group, menu, toolbar or menu area.</summary>
    public partial class ToolsCollection : ToolsCollectionBase
    {
        internal ToolsCollection(Func<UltraToolbarsManager> manager)
            : base(manager)
        {
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                InsertInternal(Count, tool);
            }
        }

        /// <summary>Places a new instance of the root tool with this key.</summary>
        public ToolBase AddTool(string key)
        {
            return InsertTool(Count, key);
        }

        public ToolBase InsertTool(int index, string key)
        {
            UltraToolbarsManager manager = Manager;
            ToolBase root = manager == null ? null : manager.Tools.Find(key);
            if (root == null)
            {
                throw new ArgumentException("No root tool with key: " + key);
            }
            ToolBase instance = root.CreateInstance();
            InsertInternal(index, instance);
            return instance;
        }

        public void Remove(ToolBase tool)
        {
            RemoveInternal(tool);
        }

        public void Clear()
        {
            ClearInternal();
        }
    }

    public partial class UltraToolbar
    {
        private bool visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(delegate { return Manager; });
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        internal UltraToolbarsManager Manager { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (Manager != null)
                {
                    Manager.OnToolbarModified(new ToolbarModifiedEventArgs(this, value ? ToolbarChangeType.Display : ToolbarChangeType.Hide));
                }
            }
        }
    }

    public partial class UltraToolbarsCollection : IEnumerable
    {
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal UltraToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public int Count { get { return toolbars.Count; } }

        public UltraToolbar this[string key]
        {
            get { return KeyedItems.Get(toolbars, toolbar => toolbar.Key, key); }
        }

        public bool Exists(string key)
        {
            return KeyedItems.Find(toolbars, toolbar => toolbar.Key, key) != null;
        }

        public void Add(UltraToolbar toolbar)
        {
            toolbar.Manager = manager;
            toolbars.Add(toolbar);
        }

        public void Remove(UltraToolbar toolbar)
        {
            toolbars.Remove(toolbar);
        }

        public IEnumerator GetEnumerator()
        {
            return toolbars.GetEnumerator();
        }
    }

    public partial class EventManager
    {
        private readonly Dictionary<ToolbarEventIds, bool> disabled = new Dictionary<ToolbarEventIds, bool>();

        public void SetEnabled(ToolbarEventIds eventId, bool enabled)
        {
            disabled[eventId] = !enabled;
        }

        public bool IsEnabled(ToolbarEventIds eventId)
        {
            bool off;
            return !disabled.TryGetValue(eventId, out off) || !off;
        }
    }

    public partial class RibbonGroupSettings
    {
        public Appearance Appearance { get; set; }
        public DefaultableBoolean CanCollapse { get; set; }
        public Appearance CaptionAppearance { get; set; }
        public Appearance HotTrackCaptionAppearance { get; set; }
        public Appearance HotTrackGroupAppearance { get; set; }
        public Appearance ToolAppearance { get; set; }
    }

    public partial class RibbonTabSettings
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public Appearance ClientAreaAppearance { get; set; }
        public Appearance SelectedTabItemAppearance { get; set; }
        public Appearance TabItemAppearance { get; set; }
    }

    public partial class RibbonGroup
    {
        private string caption;
        private bool visible = true;

        public RibbonGroup(string key)
        {
            Key = key;
            Tools = new ToolsCollection(delegate { return Manager; });
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        public RibbonTab Tab { get; internal set; }
        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }
        public RibbonToolSize PreferredToolSize { get; set; }

        internal UltraToolbarsManager Manager { get { return Tab == null ? null : Tab.Manager; } }

        public string Caption
        {
            get { return caption ?? Key; }
            set
            {
                caption = value;
                Refresh();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Refresh();
            }
        }

        private void Refresh()
        {
            if (Manager != null)
            {
                Manager.RequestRefresh();
            }
        }
    }

    public partial class RibbonGroupCollection : IEnumerable
    {
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();
        private readonly RibbonTab owner;

        internal RibbonGroupCollection(RibbonTab owner)
        {
            this.owner = owner;
        }

        public int Count { get { return groups.Count; } }
        public RibbonGroup this[int index] { get { return groups[index]; } }

        public RibbonGroup this[string key]
        {
            get { return KeyedItems.Get(groups, group => group.Key, key); }
        }

        private RibbonGroup Find(string key)
        {
            return KeyedItems.Find(groups, group => group.Key, key);
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        public void Add(RibbonGroup group)
        {
            group.Tab = owner;
            groups.Add(group);
            owner.Refresh();
        }

        public RibbonGroup Add(string key)
        {
            RibbonGroup group = new RibbonGroup(key);
            Add(group);
            return group;
        }

        public void AddRange(RibbonGroup[] range)
        {
            foreach (RibbonGroup group in range)
            {
                Add(group);
            }
        }

        public void Remove(string key)
        {
            RibbonGroup group = Find(key);
            if (group != null)
            {
                groups.Remove(group);
                group.Tab = null;
                owner.Refresh();
            }
        }

        public void Clear()
        {
            foreach (RibbonGroup group in groups)
            {
                group.Tab = null;
            }
            groups.Clear();
            owner.Refresh();
        }

        public IEnumerator GetEnumerator()
        {
            return groups.GetEnumerator();
        }
    }

    public partial class RibbonTab
    {
        private string caption;

        public RibbonTab(string key)
        {
            Key = key;
            Groups = new RibbonGroupCollection(this);
            Settings = new RibbonTabSettings();
        }

        public string Key { get; private set; }
        public RibbonGroupCollection Groups { get; private set; }
        public RibbonTabSettings Settings { get; private set; }
        public Ribbon Ribbon { get; internal set; }
        public int Index { get { return Ribbon == null ? -1 : Ribbon.Tabs.IndexOf(this); } }

        internal UltraToolbarsManager Manager { get { return Ribbon == null ? null : Ribbon.Manager; } }

        /// <summary>Shows the key where no caption was given.</summary>
        public string Caption
        {
            get { return caption ?? Key; }
            set
            {
                caption = value;
                Refresh();
            }
        }

        public void BringIntoView()
        {
            Refresh();
        }

        internal void Refresh()
        {
            if (Manager != null)
            {
                Manager.RequestRefresh();
            }
        }
    }

    public partial class RibbonTabCollection : IEnumerable
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();
        private readonly Ribbon owner;

        internal RibbonTabCollection(Ribbon owner)
        {
            this.owner = owner;
        }

        public int Count { get { return tabs.Count; } }
        public RibbonTab this[int index] { get { return tabs[index]; } }

        public RibbonTab this[string key]
        {
            get { return KeyedItems.Get(tabs, tab => tab.Key, key); }
        }

        private RibbonTab Find(string key)
        {
            return KeyedItems.Find(tabs, tab => tab.Key, key);
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        public bool Contains(RibbonTab tab)
        {
            return tabs.Contains(tab);
        }

        public int IndexOf(RibbonTab tab)
        {
            return tabs.IndexOf(tab);
        }

        public void Add(RibbonTab tab)
        {
            Insert(tabs.Count, tab);
        }

        public void AddRange(RibbonTab[] range)
        {
            foreach (RibbonTab tab in range)
            {
                Add(tab);
            }
        }

        public void Insert(int index, RibbonTab tab)
        {
            tab.Ribbon = owner;
            tabs.Insert(Math.Max(0, Math.Min(index, tabs.Count)), tab);
            owner.Refresh();
        }

        public void Remove(string key)
        {
            RibbonTab tab = Find(key);
            if (tab != null)
            {
                tabs.Remove(tab);
                tab.Ribbon = null;
                if (owner.SelectedTab == tab)
                {
                    owner.SelectedTab = null;
                }
                owner.Refresh();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return tabs.GetEnumerator();
        }
    }

    public partial class ApplicationMenuAreaSettings
    {
        public LabelMenuDisplayStyle LabelDisplayStyle { get; set; }
        public DefaultableBoolean ShowIconArea { get; set; }
    }

    public partial class ApplicationMenuArea
    {
        internal ApplicationMenuArea(Func<UltraToolbarsManager> manager)
        {
            Tools = new ToolsCollection(manager);
            Settings = new ApplicationMenuAreaSettings();
        }

        public ToolsCollection Tools { get; private set; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public ApplicationMenuAreaSettings Settings { get; private set; }
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
    }

    public partial class ApplicationMenuFooterToolbar
    {
        internal ApplicationMenuFooterToolbar(Func<UltraToolbarsManager> manager)
        {
            Tools = new ToolsCollection(manager);
        }

        public ToolsCollection Tools { get; private set; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
    }

    public partial class ApplicationMenu
    {
        internal ApplicationMenu(Func<UltraToolbarsManager> manager)
        {
            ToolAreaLeft = new ApplicationMenuArea(manager);
            ToolAreaRight = new ApplicationMenuArea(manager);
            FooterToolbar = new ApplicationMenuFooterToolbar(manager);
        }

        public ApplicationMenuArea ToolAreaLeft { get; private set; }
        public ApplicationMenuArea ToolAreaRight { get; private set; }
        public ApplicationMenuFooterToolbar FooterToolbar { get; private set; }
    }

    public partial class QuickAccessToolbarSettings
    {
        public Appearance Appearance { get; set; }
        public Appearance BottomAreaAppearance { get; set; }
        public Appearance ToolAppearance { get; set; }
        public Appearance TopAreaAppearance { get; set; }
    }

    public partial class QuickAccessToolbar
    {
        private readonly Ribbon owner;
        private bool visible = true;

        internal QuickAccessToolbar(Ribbon owner)
        {
            this.owner = owner;
            Tools = new ToolsCollection(delegate { return owner.Manager; });
            ContextMenuTools = new ToolsCollection(delegate { return owner.Manager; });
            Settings = new QuickAccessToolbarSettings();
        }

        public ToolsCollection Tools { get; private set; }
        public ToolsCollection ContextMenuTools { get; private set; }
        public QuickAccessToolbarSettings Settings { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                owner.Refresh();
            }
        }
    }

    public partial class Ribbon
    {
        private RibbonTab selectedTab;
        private bool visible;

        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            Tabs = new RibbonTabCollection(this);
            ApplicationMenu = new ApplicationMenu(delegate { return Manager; });
            QuickAccessToolbar = new QuickAccessToolbar(this);
            GroupSettings = new RibbonGroupSettings();
            TabSettings = new RibbonTabSettings();
        }

        internal UltraToolbarsManager Manager { get; private set; }
        public RibbonTabCollection Tabs { get; private set; }
        public RibbonTabCollection NonInheritedRibbonTabs { get { return Tabs; } }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public QuickAccessToolbar QuickAccessToolbar { get; private set; }
        public RibbonGroupSettings GroupSettings { get; private set; }
        public RibbonTabSettings TabSettings { get; private set; }
        public Appearance CaptionAreaActiveAppearance { get; set; }
        public Appearance CaptionAreaAppearance { get; set; }
        public Appearance TabAreaAppearance { get; set; }
        public UIElementBorderStyle GroupBorderStyle { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Refresh();
            }
        }

        public RibbonTab SelectedTab
        {
            get
            {
                if (selectedTab == null || !Tabs.Contains(selectedTab))
                {
                    selectedTab = Tabs.Count > 0 ? Tabs[0] : null;
                }
                return selectedTab;
            }
            set
            {
                selectedTab = value;
                Refresh();
            }
        }

        internal void Refresh()
        {
            Manager.RequestRefresh();
        }
    }

    /// <summary>Owns the tools and the ribbon; the Top UltraToolbarsDockArea shows them.</summary>
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        private bool visible = true;

        public event ToolClickEventHandler ToolClick;
        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;
        public event PropertyChangedEventHandler PropertyChanged;
        public event ToolbarModifiedEventHandler ToolbarModified;

        public UltraToolbarsManager()
        {
            Tools = new RootToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            Ribbon = new Ribbon(this);
            EventManager = new EventManager();
        }

        public UltraToolbarsManager(IContainer container)
            : this()
        {
            ComponentHelper.AddTo(container, this);
        }

        public RootToolsCollection Tools { get; private set; }
        public UltraToolbarsCollection Toolbars { get; private set; }
        public Ribbon Ribbon { get; private set; }
        public EventManager EventManager { get; private set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public bool AutoGenerateKeyTips { get; set; }
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public bool IsGlassSupported { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        /// <summary>Child-form managers are not merged by this stand-in.</summary>
        public UltraToolbarsManager ActiveMdiChildManager { get { return null; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                RequestRefresh();
            }
        }

        /// <summary>
        /// The body is empty, so the stream is never read and the tools, toolbars and ribbon stay
        /// exactly as they were, unlike Infragistics, where LoadFromXml restores a saved toolbar
        /// layout from the stream.
        /// </summary>
        public void LoadFromXml(Stream stream)
        {
        }

        /// <summary>
        /// The body is empty, so nothing is written to the stream and saveUserCustomizations is
        /// ignored, unlike Infragistics, where SaveAsXml writes the current toolbar layout out as
        /// XML.
        /// </summary>
        public void SaveAsXml(Stream stream, bool saveUserCustomizations)
        {
        }

        internal void OnPropertyChanged(Infragistics.Shared.PropChangeInfo info)
        {
            if (PropertyChanged != null && EventManager.IsEnabled(ToolbarEventIds.PropertyChanged))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        internal void OnToolbarModified(ToolbarModifiedEventArgs e)
        {
            if (ToolbarModified != null && EventManager.IsEnabled(ToolbarEventIds.ToolbarModified))
            {
                ToolbarModified(this, e);
            }
        }

        internal void OnBeforeToolbarListDropdown(BeforeToolbarListDropdownEventArgs e)
        {
            if (BeforeToolbarListDropdown != null && EventManager.IsEnabled(ToolbarEventIds.BeforeToolbarListDropdown))
            {
                BeforeToolbarListDropdown(this, e);
            }
        }

        /// <summary>A click from the UI: state tools toggle first, list tools select the item, then ToolClick.</summary>
        internal void PerformToolClick(ToolBase tool, ListToolItem item)
        {
            if (!tool.SharedProps.Enabled)
            {
                return;
            }
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
            {
                state.Checked = !state.Checked;
            }
            ListTool list = tool as ListTool;
            if (list != null)
            {
                list.SelectedItem = item;
            }
            if (ToolClick != null && EventManager.IsEnabled(ToolbarEventIds.ToolClick))
            {
                ToolClick(this, new ToolClickEventArgs(tool, item));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RequestRefresh();
        }
    }
}
