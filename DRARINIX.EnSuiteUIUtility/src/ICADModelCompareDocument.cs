/*
 * Lets a compare document report whether it runs in core profile mode.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADModelCompareDocument
    {
        #region InterfaceMethod
        bool IsDocumentInCoreProfileMode();
        #endregion
    }
}
