/*
 * Exposes a feature's pick callbacks for selection, validation, mouse move and mouse up.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADFeature
    {
        OnPickSelected pickProperty { get; }
        OnPickValidate PickValidate { get; }
        OnPickMouseMove pickMouseMoveProperty { get; }
        OnPickMouseUp pickMouseUpProperty { get; }
    }
}
