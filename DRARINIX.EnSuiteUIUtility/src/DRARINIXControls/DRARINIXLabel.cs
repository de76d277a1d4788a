namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Label used across the DRARINIX dialogs.
    /// </summary>
    public class DRARINIXLabel : Infragistics.Win.Misc.UltraLabel
    {
    }
}
