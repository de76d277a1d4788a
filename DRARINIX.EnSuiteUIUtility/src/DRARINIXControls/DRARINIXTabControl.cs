namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Tab control used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXTabControl : Infragistics.Win.UltraWinTabControl.UltraTabControl
    {
    }
}
