/*
 * Declares settable owner form, application, document state, mode and model identity, plus file
 * processing, preview path lookup, format and document type queries and clearing.
 */
using System.Windows.Forms;
// Base interface for all .3De  processing modules.
namespace DRARINIX.EnSuiteUIUtility
{
    public interface IFileFormatProcessor
    {
        Form Owner { get; set; }
        IAppInterface Application { get; set; }
        DOCUMENTSTATE DocumentState { get; set; }
        DOCUMENTMODE DocumentMode { get; set; }
        int ModelNumber { get; set; }
        string ModelName { get; set; }
        bool ProcessFile();

        string GetPreviewImgPath(string InFilePath);

        FORMATTYPE GetFormatType();
        short GetDocumentType();
        void Clear();

        /// <summary>
        /// activeDoc is passed by ref, so the call may replace the caller's document reference.
        /// </summary>
        void ProcessNewEs3DFile(ref IDocument activeDoc);

        IDocument PreviousDocument { get; set; }
    }
}
