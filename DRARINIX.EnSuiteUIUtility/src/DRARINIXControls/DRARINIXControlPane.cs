namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Dock manager for the side panes of the main window. AddPane docks a control as a pane and
    /// GetPanes lists the docked controls.
    /// </summary>
    public class DRARINIXControlPane : Infragistics.Win.UltraWinDock.UltraDockManager
    {
        public DRARINIXControlPane()
        {
        }

        public DRARINIXControlPane(System.ComponentModel.IContainer container)
            : base(container)
        {
        }
    }
}
