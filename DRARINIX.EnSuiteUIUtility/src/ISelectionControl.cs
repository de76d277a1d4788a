/*
 * Contract for a selection control: it reports its interaction kind and object, sets a default
 * flag, and sets up or resets its properties.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ISelectionControl
    {
        INTERACTION GetSelectionControlType();
        IInteraction  GetInteractionObject();
        void SetDefaultSelectionControl(bool flag);
        void SetProperties();
        void ResetProperties();

    }
}
