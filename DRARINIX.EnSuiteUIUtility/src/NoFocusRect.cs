using Infragistics.Win;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// This class hides the dotted line appearance in the cell area of the ultragrid.
    /// </summary>
    public class NoFocusRect : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only the focus-drawing phase is intercepted; every other phase draws normally.
            return DrawPhase.BeforeDrawFocus;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Returning true marks the phase as handled, so the default focus rectangle is never
            // drawn.
            return true;
        }
    }
}
