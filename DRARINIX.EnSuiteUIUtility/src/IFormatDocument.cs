using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;


namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Interface implemented by all (.3de,.igs,.step, stl,etc.) CAD formats
    /// </summary>
    public interface IFormatDocument
    {
        DOCUMENTSTATE DocumentState { get; set; }
        string SourceFileName { get; set; }
        IFeatureUI ActiveFeature { get; set; }
        IDocument ParentDocument { get; set; }
        void ResetFeature();
        /// <summary>
        /// SaveAsFileName is passed by ref, so the saved path may differ from the one requested.
        /// </summary>
        bool SaveAs(ref string SaveAsFileName, string SelectedVersion, string SelectedFileType);

        bool UpdateParentDocument();

        void SaveFiles(ArrayList inputList, ArrayList outputList);

        /// <summary>
        /// argList is an untyped object array; its count and element types must match what the
        /// named feature expects.
        /// </summary>
        void ProcessFeature(string assemblyDll, string assemblyName, ToolBase tool, object[] argList);

        IDisplayControlBase GetDisplayControl();

        //Common Properties
        void FileProperties();

        //Updated document tools based on active doc and feature commands available.
        void UpdateDocumentTools();

        //Update the active feature UI window
        void UpdateActiveFeatureWindow(bool IsactiveDoc);
    }
}
