/*
 * Marks a document that prints itself through a single parameterless call.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface IPrintableDocument { void PrintDocument(); }
}
