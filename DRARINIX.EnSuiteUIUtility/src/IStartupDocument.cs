namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void OpenNewDocument(string fileName, bool isQuickView);

    /// <summary>
    /// The start page document: it asks the shell to open files picked on it.
    /// </summary>
    public interface IStartupDocument
    {
        event OpenNewDocument openNewDocument;
        void UpdateProductInfoList();
    }
}
