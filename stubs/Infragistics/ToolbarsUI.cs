// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars: ribbon and menus on screen), written for this project.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsManager
    {
        private ContainerControl dockWithinContainer;
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();

        public ContainerControl DockWithinContainer
        {
            get { return dockWithinContainer; }
            set { dockWithinContainer = value; }
        }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
            {
                dockAreas.Add(area);
            }
        }

        internal void RequestRefresh()
        {
        }

        public void ShowPopup(string key)
        {
        }
    }

    public partial class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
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
    }
}
