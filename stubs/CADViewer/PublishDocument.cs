// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Publishing (.ESPUB) document, new (Untitled.ESPUB in the temp folder) or opened; shown plainly.
    /// </summary>
    public class PublishDocument : FileDocument
    {
        public PublishDocument(string fileName, DOCUMENTSTATE docState)
            : base(fileName, StateForFile(fileName, docState))
        {
            ShowSourceFile(0);
        }

        public override short GetDocumentType()
        {
            return DOCUMENTTYPE.ESPUBLISH;
        }
    }
}
