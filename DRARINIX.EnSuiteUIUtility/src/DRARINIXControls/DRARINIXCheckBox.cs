namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Check box used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXCheckBox : Infragistics.Win.UltraWinEditors.UltraCheckEditor
    {
    }
}
