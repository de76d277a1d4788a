namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Progress bar used by the update and add/remove windows.
    /// </summary>
    public class DRARINIXProgressBar : Infragistics.Win.UltraWinProgressBar.UltraProgressBar
    {
    }
}
