/*
 * Callback type for selection changes that receives a single path string.
 */
namespace DRARINIX.EnSuiteUIUtility
{
      public delegate void SelectionChangedHandler(string path);

    
}
