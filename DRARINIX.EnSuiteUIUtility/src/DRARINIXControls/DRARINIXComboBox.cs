namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Drop-down combo used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXComboBox : Infragistics.Win.UltraWinEditors.UltraComboEditor
    {
    }
}
