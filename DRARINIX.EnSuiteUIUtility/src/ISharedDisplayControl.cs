/*
 * Lets a control refresh its shared display controls from a given parent display control.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ISharedDisplayControl
    {
        void UpdateSharedControls(IDisplayControlBase parent);
      
    }
}
