/*
 * Two parameterless callback types, one for storing and one for setting document properties.
 */
namespace DRARINIX.EnSuiteUIUtility
{
   public  delegate void StoreDocumentProperties();
   public  delegate void SetDocumentProperties();
}
