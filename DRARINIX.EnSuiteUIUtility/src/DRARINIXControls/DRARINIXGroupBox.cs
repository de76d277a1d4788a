namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Group box used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXGroupBox : Infragistics.Win.Misc.UltraGroupBox
    {
    }
}
