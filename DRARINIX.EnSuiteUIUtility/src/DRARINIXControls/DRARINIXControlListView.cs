using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Sub item that carries a control shown in its cell.
    /// </summary>
    public class DRARINIXControlListViewSubItem : ListViewItem.ListViewSubItem
    {
        private Control m_control;

        public Control Control
        {
            get { return m_control; }
            set { m_control = value; }
        }
    }

    /// <summary>
    /// List view that hosts controls (for example buttons) in the cells of its sub items. Each
    /// hosted control is kept over its cell, less ControlPadding on every side, whenever the
    /// list is painted, scrolled or its columns are resized.
    /// </summary>
    public class DRARINIXControlListView : ListView
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int WM_MOUSEWHEEL = 0x020A;

        private readonly List<DRARINIXControlListViewSubItem> m_subItems = new List<DRARINIXControlListViewSubItem>();
        private int m_controlPadding = 0;

        public int ControlPadding
        {
            get { return m_controlPadding; }
            set
            {
                m_controlPadding = value;
                PositionControls();
            }
        }

        /// <summary>
        /// Shows the control in the cell of the sub item. The sub item must already belong to an
        /// item of this list.
        /// </summary>
        public void AddControlToSubItem(Control control, DRARINIXControlListViewSubItem subItem)
        {
            subItem.Control = control;
            m_subItems.Add(subItem);
            this.Controls.Add(control);
            control.BringToFront();
            PositionControls();
        }

        private ListViewItem FindOwner(ListViewItem.ListViewSubItem subItem)
        {
            foreach (ListViewItem item in Items)
            {
                if (item.SubItems.Contains(subItem))
                    return item;
            }
            return null;
        }

        private void PositionControls()
        {
            if (!IsHandleCreated)
                return;

            for (int i = m_subItems.Count - 1; i >= 0; i--)
            {
                DRARINIXControlListViewSubItem subItem = m_subItems[i];
                Control control = subItem.Control;
                ListViewItem owner = FindOwner(subItem);
                if (owner == null)
                {
                    // The row is gone, so its control goes too.
                    m_subItems.RemoveAt(i);
                    if (control != null)
                    {
                        this.Controls.Remove(control);
                    }
                    continue;
                }
                if (control == null)
                    continue;

                int index = owner.SubItems.IndexOf(subItem);
                Rectangle cell = owner.SubItems[index].Bounds;
                if (index < Columns.Count)
                {
                    // The bounds of a sub item run to the end of the row; the column gives the width.
                    cell.Width = Columns[index].Width;
                }
                cell.Inflate(-m_controlPadding, -m_controlPadding);

                bool inView = View == View.Details && owner.Bounds.Top >= HeaderHeight() && cell.Width > 0 && cell.Height > 0;
                if (inView)
                {
                    if (control.Bounds != cell)
                        control.Bounds = cell;
                    if (!control.Visible)
                        control.Visible = true;
                }
                else if (control.Visible)
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Rows scrolled up under the column header start above the first visible row.
        /// </summary>
        private int HeaderHeight()
        {
            if (HeaderStyle == ColumnHeaderStyle.None || TopItem == null)
                return 0;
            return TopItem.Bounds.Top;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PositionControls();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PositionControls();
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PositionControls();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            PositionControls();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_PAINT:
                case WM_HSCROLL:
                case WM_VSCROLL:
                case WM_MOUSEWHEEL:
                    PositionControls();
                    break;
            }
        }
    }
}
