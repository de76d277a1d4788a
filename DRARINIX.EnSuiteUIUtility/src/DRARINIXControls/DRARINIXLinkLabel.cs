namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Link label whose Value holds the formatted text with the links.
    /// </summary>
    public class DRARINIXLinkLabel : Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel
    {
    }
}
