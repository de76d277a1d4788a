/*
 * Callback type that reports an upload problem as a single string.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public   delegate void UploadProblemEvent(string str);


}
