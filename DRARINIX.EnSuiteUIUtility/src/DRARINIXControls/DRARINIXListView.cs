namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// List view used by the start page.
    /// </summary>
    public class DRARINIXListView : Infragistics.Win.UltraWinListView.UltraListView
    {
    }
}
