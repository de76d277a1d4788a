/*
 * Contract for linking to a PLM server: connect with credentials, list documents and their
 * children as tables, download a document, and disconnect.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface IPLMLink
    {
        int  ConnectToPLM(string ServerPath,string UserId,string Pwd,string DBName);
        int DisConnectPLM();
        System.Data.DataTable  GetDocumentsList(System.Collections.ArrayList Columns);
        string  GetDocument(string Downloadpath,bool bProcessDependents,string DocName,string DocId,string MiscAttrib1,string MiscAttrib2);
        System.Data.DataTable GetChildren(string Parent, System.Collections.ArrayList Columns);
        /// <summary>
        /// These three callbacks are set-only, so the caller hands in delegates that the
        /// implementation invokes to report status, progress and download completion.
        /// </summary>
        SetStatusMessage StatusMsg { set; }
        SetProgressMessage ProgressMsg { set; }
        SetProgressMessage DownloadCompleteMsg { set; }
    }

}
