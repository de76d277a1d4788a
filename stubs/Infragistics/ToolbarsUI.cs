// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars: ribbon, menus and shortcuts on screen), written for this project.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsManager
    {
        /// <summary>
        /// Turns the toolbar model into standard WinForms controls: the Top dock area builds ribbon
        /// buttons and tab headers from the Ribbon, and popup tools, the application menu, list
        /// tools and the MDI window list become ContextMenuStrip items through FillMenu. Rebuilds
        /// are batched: RequestRebuild sets a pending flag and posts a single Rebuild with
        /// BeginInvoke, and an area without a window handle waits for OnHandleCreated instead. The
        /// first non-null DockWithinContainer adds an application-wide message filter that turns
        /// key-down messages into ProcessShortcut calls, and Dispose removes it. A shortcut fires
        /// only for keys sent to the container form or one of its MDI children, and the first
        /// enabled, visible tool with that shortcut runs.
        /// </summary>
        private ContainerControl dockWithinContainer;
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private ShortcutFilter shortcutFilter;

        public ContainerControl DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                dockWithinContainer = value;
                if (value != null && shortcutFilter == null)
                {
                    shortcutFilter = new ShortcutFilter(this);
                    Application.AddMessageFilter(shortcutFilter);
                }
            }
        }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
            {
                dockAreas.Add(area);
            }
            area.RequestRebuild();
        }

        internal void RequestRefresh()
        {
            foreach (UltraToolbarsDockArea area in dockAreas)
            {
                area.RequestRebuild();
            }
        }

        /// <summary>Opens the root PopupMenuTool with this key at the cursor.</summary>
        public void ShowPopup(string key)
        {
            PopupMenuTool popup = Tools.Find(key) as PopupMenuTool;
            if (popup == null)
            {
                return;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            FillMenu(menu.Items, popup.Tools);
            menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(Cursor.Position);
        }

        internal Image ResolveToolImage(ToolBase tool, bool large)
        {
            SharedProps props = tool.SharedProps;
            AppearancesHolder first = large ? props.AppearancesLarge : props.AppearancesSmall;
            AppearancesHolder second = large ? props.AppearancesSmall : props.AppearancesLarge;
            Image image = first.HasAppearance ? ResolveImage(first.Appearance.Image, large) : null;
            if (image == null && second.HasAppearance)
            {
                image = ResolveImage(second.Appearance.Image, !large);
            }
            return image;
        }

        private Image ResolveImage(object image, bool large)
        {
            return AppearanceHelper.ResolveImage(image, large ? ImageListLarge : ImageListSmall)
                ?? AppearanceHelper.ResolveImage(image, large ? ImageListSmall : ImageListLarge);
        }

        internal static bool IsShown(ToolBase tool)
        {
            return tool.SharedProps.Visible && tool.InstanceProps.Visible != DefaultableBoolean.False;
        }

        /// <summary>Adds menu items for the tools: buttons, state buttons, sub-menus, labels, list items and the MDI window list.</summary>
        internal void FillMenu(ToolStripItemCollection items, ToolsCollectionBase tools)
        {
            foreach (ToolBase tool in tools)
            {
                if (!IsShown(tool))
                {
                    continue;
                }
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0 && !(items[items.Count - 1] is ToolStripSeparator))
                {
                    items.Add(new ToolStripSeparator());
                }
                ToolBase current = tool;
                string caption = tool.CaptionResolved;
                Image image = ResolveToolImage(tool, false);
                if (tool is LabelTool)
                {
                    ToolStripLabel label = new ToolStripLabel(caption);
                    label.Font = new Font(label.Font, FontStyle.Bold);
                    items.Add(label);
                }
                else if (tool is ListTool)
                {
                    ListTool list = (ListTool)tool;
                    int count = 0;
                    foreach (ListToolItem listItem in list.ListToolItems)
                    {
                        if (list.MaxItemsToDisplay > 0 && count++ >= list.MaxItemsToDisplay)
                        {
                            break;
                        }
                        ListToolItem currentItem = listItem;
                        ToolStripMenuItem entry = new ToolStripMenuItem(listItem.Text);
                        entry.ToolTipText = listItem.Key;
                        entry.Enabled = tool.SharedProps.Enabled;
                        entry.Click += delegate { PerformToolClick(current, currentItem); };
                        items.Add(entry);
                    }
                }
                else if (tool is MdiWindowListTool)
                {
                    Form form = dockWithinContainer as Form;
                    if (form != null)
                    {
                        foreach (Form child in form.MdiChildren)
                        {
                            Form target = child;
                            ToolStripMenuItem entry = new ToolStripMenuItem(child.Text);
                            entry.Checked = child == form.ActiveMdiChild;
                            entry.Click += delegate { target.Activate(); };
                            items.Add(entry);
                        }
                    }
                }
                else if (tool is PopupMenuTool)
                {
                    PopupMenuTool popup = (PopupMenuTool)tool;
                    ToolStripMenuItem entry = new ToolStripMenuItem(caption, image);
                    entry.Enabled = tool.SharedProps.Enabled;
                    entry.DropDownItems.Add(new ToolStripMenuItem(string.Empty));
                    entry.DropDownOpening += delegate
                    {
                        entry.DropDownItems.Clear();
                        FillMenu(entry.DropDownItems, popup.Tools);
                    };
                    items.Add(entry);
                }
                else
                {
                    ToolStripMenuItem entry = new ToolStripMenuItem(caption, image);
                    entry.Enabled = tool.SharedProps.Enabled;
                    entry.ShortcutKeys = ValidShortcut(tool.SharedProps.Shortcut);
                    StateButtonTool state = tool as StateButtonTool;
                    if (state != null)
                    {
                        entry.Checked = state.Checked;
                    }
                    entry.Click += delegate { PerformToolClick(current, null); };
                    items.Add(entry);
                }
            }
        }

        private static Keys ValidShortcut(Shortcut shortcut)
        {
            Keys keys = (Keys)shortcut;
            return ToolStripManager.IsValidShortcut(keys) ? keys : Keys.None;
        }

        /// <summary>Runs the tool whose shortcut matches the key, when the key goes to the container form or one of its MDI children.</summary>
        internal bool ProcessShortcut(Keys keys, IntPtr handle)
        {
            Form form = dockWithinContainer as Form;
            if (form == null || !visible || keys == Keys.None)
            {
                return false;
            }
            Control target = Control.FromChildHandle(handle);
            Form targetForm = target == null ? null : target.FindForm();
            if (targetForm != form && (targetForm == null || targetForm.MdiParent != form))
            {
                return false;
            }
            foreach (ToolBase tool in Tools)
            {
                if (tool.SharedProps.Shortcut != Shortcut.None && (Keys)tool.SharedProps.Shortcut == keys
                    && tool.SharedProps.Enabled && tool.SharedProps.Visible)
                {
                    PerformToolClick(tool, null);
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && shortcutFilter != null)
            {
                Application.RemoveMessageFilter(shortcutFilter);
                shortcutFilter = null;
            }
            base.Dispose(disposing);
        }

        private sealed class ShortcutFilter : IMessageFilter
        {
            private readonly UltraToolbarsManager manager;

            internal ShortcutFilter(UltraToolbarsManager manager)
            {
                this.manager = manager;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x100 && m.Msg != 0x104)
                {
                    return false;
                }
                Keys keys = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
                return manager.ProcessShortcut(keys, m.HWnd);
            }
        }
    }

    /// <summary>A dock area of the form; the Top area shows the ribbon, the others stay empty.</summary>
    public partial class UltraToolbarsDockArea : Control
    {
        private const int TabRowHeight = 26;
        private const int GroupRowHeight = 96;
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;
        private bool rebuildPending;

        public UltraToolbarsDockArea()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                RequestRebuild();
            }
        }

        public int InitialResizeAreaExtent { get; set; }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                if (value != null)
                {
                    value.RegisterDockArea(this);
                }
            }
        }

        private bool ShowsRibbon { get { return dockedPosition == DockedPosition.Top && toolbarsManager != null; } }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Left and Right areas are cut to zero width, Bottom to zero height, and the Top area
            // is held at the ribbon's height, so toolbars docked at the sides or bottom are never
            // shown, unlike the library, whose dock areas size themselves to the toolbars docked
            // in them.
            if (dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right)
            {
                width = 0;
            }
            else if (dockedPosition == DockedPosition.Bottom)
            {
                height = 0;
            }
            else if (ShowsRibbon)
            {
                height = TabRowHeight + GroupRowHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        internal void RequestRebuild()
        {
            if (!ShowsRibbon)
            {
                return;
            }
            bool show = toolbarsManager.Visible && toolbarsManager.Ribbon.Visible;
            if (Visible != show)
            {
                Visible = show;
            }
            if (!IsHandleCreated)
            {
                rebuildPending = true;
                return;
            }
            if (rebuildPending)
            {
                return;
            }
            rebuildPending = true;
            BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (ShowsRibbon)
            {
                Rebuild();
                BeginInvoke((MethodInvoker)RaiseControlsInFront);
            }
        }

        /// <summary>
        /// Once the form is shown, the controls it keeps in front of the ribbon (the licence panel, the search box) are
        /// raised again in their order: Mono leaves the ribbon's window over those brought to front before they were shown.
        /// </summary>
        private void RaiseControlsInFront()
        {
            if (Parent == null || IsDisposed)
            {
                return;
            }
            Control[] front = new Control[Parent.Controls.GetChildIndex(this)];
            for (int i = 0; i < front.Length; i++)
            {
                front[i] = Parent.Controls[i];
            }
            for (int i = front.Length - 1; i >= 0; i--)
            {
                front[i].BringToFront();
            }
        }

        /// <summary>Recreates the ribbon controls from the model: tab row (application menu, quick access tools, tabs) and the selected tab's groups.</summary>
        private void Rebuild()
        {
            rebuildPending = false;
            if (!ShowsRibbon || IsDisposed)
            {
                return;
            }
            UltraToolbarsManager manager = toolbarsManager;
            Ribbon ribbon = manager.Ribbon;
            Visible = manager.Visible && ribbon.Visible;
            Height = TabRowHeight + GroupRowHeight;
            SuspendLayout();
            while (Controls.Count > 0)
            {
                Control old = Controls[0];
                Controls.RemoveAt(0);
                old.Dispose();
            }

            FlowLayoutPanel groupRow = new FlowLayoutPanel();
            groupRow.Dock = DockStyle.Fill;
            groupRow.WrapContents = false;
            groupRow.Padding = new Padding(2);
            groupRow.BackColor = SystemColors.ControlLightLight;
            RibbonTab selected = ribbon.SelectedTab;
            if (selected != null)
            {
                foreach (RibbonGroup group in selected.Groups)
                {
                    if (group.Visible)
                    {
                        groupRow.Controls.Add(new RibbonGroupPanel(manager, group));
                    }
                }
            }
            Controls.Add(groupRow);

            FlowLayoutPanel tabRow = new FlowLayoutPanel();
            tabRow.Dock = DockStyle.Top;
            tabRow.Height = TabRowHeight;
            tabRow.WrapContents = false;
            tabRow.Padding = new Padding(2, 1, 2, 0);
            Button appMenu = new Button();
            appMenu.Text = "File";
            appMenu.FlatStyle = FlatStyle.Flat;
            appMenu.BackColor = SystemColors.Highlight;
            appMenu.ForeColor = SystemColors.HighlightText;
            appMenu.Size = new Size(56, TabRowHeight - 3);
            appMenu.Margin = new Padding(0, 0, 4, 0);
            appMenu.Click += delegate { ShowApplicationMenu(appMenu); };
            tabRow.Controls.Add(appMenu);
            if (ribbon.QuickAccessToolbar.Visible)
            {
                foreach (ToolBase tool in ribbon.QuickAccessToolbar.Tools)
                {
                    if (UltraToolbarsManager.IsShown(tool))
                    {
                        Button quick = RibbonGroupPanel.CreateButton(manager, tool, false, true);
                        quick.Height = TabRowHeight - 3;
                        tabRow.Controls.Add(quick);
                    }
                }
            }
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                RibbonTab target = tab;
                Button header = new Button();
                header.Text = tab.Caption;
                header.AutoSize = true;
                header.Height = TabRowHeight - 3;
                header.FlatStyle = FlatStyle.Flat;
                header.FlatAppearance.BorderSize = tab == selected ? 1 : 0;
                header.BackColor = tab == selected ? SystemColors.ControlLightLight : SystemColors.Control;
                header.Margin = new Padding(1, 0, 1, 0);
                header.Click += delegate { ribbon.SelectedTab = target; };
                tabRow.Controls.Add(header);
            }
            Controls.Add(tabRow);
            ResumeLayout(true);
        }

        private void ShowApplicationMenu(Control owner)
        {
            ApplicationMenu menu = toolbarsManager.Ribbon.ApplicationMenu;
            ContextMenuStrip strip = new ContextMenuStrip();
            toolbarsManager.FillMenu(strip.Items, menu.ToolAreaLeft.Tools);
            if (menu.ToolAreaRight.Tools.Count > 0)
            {
                strip.Items.Add(new ToolStripSeparator());
                toolbarsManager.FillMenu(strip.Items, menu.ToolAreaRight.Tools);
            }
            if (menu.FooterToolbar.Tools.Count > 0)
            {
                strip.Items.Add(new ToolStripSeparator());
                toolbarsManager.FillMenu(strip.Items, menu.FooterToolbar.Tools);
            }
            strip.Closed += delegate { strip.BeginInvoke((MethodInvoker)strip.Dispose); };
            strip.Show(owner, new Point(0, owner.Height));
        }
    }

    /// <summary>One ribbon group: its tools as buttons and the caption below.</summary>
    internal sealed class RibbonGroupPanel : Panel
    {
        private const int CaptionHeight = 16;
        private static readonly ToolTip ToolTips = new ToolTip();
        private readonly RibbonGroup group;

        internal RibbonGroupPanel(UltraToolbarsManager manager, RibbonGroup group)
        {
            this.group = group;
            bool large = group.PreferredToolSize == RibbonToolSize.Large;
            FlowLayoutPanel tools = new FlowLayoutPanel();
            tools.FlowDirection = large ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            tools.WrapContents = !large;
            tools.Location = new Point(2, 2);
            tools.Height = 90 - CaptionHeight - 6;
            tools.AutoSize = large;
            foreach (ToolBase tool in group.Tools)
            {
                if (!UltraToolbarsManager.IsShown(tool))
                {
                    continue;
                }
                tools.Controls.Add(tool is LabelTool ? (Control)new Label { Text = tool.CaptionResolved, AutoSize = true } : CreateButton(manager, tool, large, false));
            }
            if (!large)
            {
                int width = 0;
                int column = 0;
                int y = 0;
                foreach (Control c in tools.Controls)
                {
                    if (y + c.Height > tools.Height)
                    {
                        width += column;
                        column = 0;
                        y = 0;
                    }
                    column = Math.Max(column, c.Width + c.Margin.Horizontal);
                    y += c.Height + c.Margin.Vertical;
                }
                tools.Width = Math.Max(40, width + column);
            }
            Controls.Add(tools);
            Size toolsSize = large ? tools.PreferredSize : tools.Size;
            int captionWidth = TextRenderer.MeasureText(group.Caption, Font).Width + 8;
            Size = new Size(Math.Max(toolsSize.Width, captionWidth) + 4, 90);
            tools.Height = 90 - CaptionHeight - 6;
            Margin = new Padding(2, 0, 2, 0);
        }

        internal static Button CreateButton(UltraToolbarsManager manager, ToolBase tool, bool large, bool imageOnly)
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Enabled = tool.SharedProps.Enabled;
            string caption = tool.CaptionResolved;
            Image image = manager.ResolveToolImage(tool, large);
            if (image != null)
            {
                int side = large ? 32 : 16;
                button.Image = image.Width == side && image.Height == side ? image : new Bitmap(image, side, side);
            }
            if (!imageOnly || image == null)
            {
                button.Text = caption;
            }
            ToolTips.SetToolTip(button, caption.Replace("&", string.Empty));
            if (large)
            {
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.Size = new Size(Math.Max(48, TextRenderer.MeasureText(caption, button.Font).Width + 10), 66);
            }
            else
            {
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.AutoSize = true;
                button.Height = 22;
            }
            StateButtonTool state = tool as StateButtonTool;
            if (state != null && state.Checked)
            {
                button.BackColor = SystemColors.GradientActiveCaption;
            }
            PopupMenuTool popup = tool as PopupMenuTool;
            if (popup != null)
            {
                button.Text += " \u25BE";
                button.Click += delegate
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    manager.FillMenu(menu.Items, popup.Tools);
                    menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
                    menu.Show(button, new Point(0, button.Height));
                };
            }
            else
            {
                button.Click += delegate { manager.PerformToolClick(tool, null); };
            }
            button.Margin = new Padding(1);
            return button;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            Rectangle caption = new Rectangle(1, Height - CaptionHeight - 1, Width - 2, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, caption);
            TextRenderer.DrawText(e.Graphics, group.Caption, Font, caption, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
