/*
 * Adds to the GL4 operations a second render table for the compared document.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADModelCompareGL4Operations : ICADGL4Operations
    {
        #region InterfaceMethod
        ICCEGLDataTable CompareDocumentGLRenderTable { get; set; }
        void SetModelCompareDocumentGLRenderTable(ICCEGLDataTable renderTable);
        #endregion
    }
}
