/*
 * Declares a single call, GetNewIndex, that returns an integer index.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEUniformIndex
    {
        #region INTERFACE METHOD
        int GetNewIndex();
        #endregion
    }
}
