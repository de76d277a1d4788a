namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Tool tip manager for the controls of a form.
    /// </summary>
    public class DRARINIXToolTip : Infragistics.Win.UltraWinToolTip.UltraToolTipManager
    {
        public DRARINIXToolTip()
        {
        }

        public DRARINIXToolTip(System.ComponentModel.IContainer container)
            : base(container)
        {
        }
    }
}
