namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Set of option buttons; CheckedIndex gives the chosen one.
    /// </summary>
    public class DRARINIXRadioButton : Infragistics.Win.UltraWinEditors.UltraOptionSet
    {
    }
}
