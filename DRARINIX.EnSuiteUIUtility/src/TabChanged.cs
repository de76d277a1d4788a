/*
 * Callback type for tab changes that receives an array of strings.
 */
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void TabChangeEventHandler(string[] pVars);
}
