namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Push button used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXButton : Infragistics.Win.Misc.UltraButton
    {
    }
}
