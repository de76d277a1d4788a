/*
 * Declares saving the document as an image under a given file name.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface IImageDocument
    {
        #region InterfaceMethod
        void SaveAsImageFile(string SaveAsFileName);
        #endregion
    }
}
