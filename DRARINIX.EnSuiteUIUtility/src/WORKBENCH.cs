/*
 * Workbench codes numbered 0 to 3, plus a callback that reports web download progress as a current
 * file index and a total.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum WORKBENCH
    {
        NOAPP	= 0x00000000,
	    IFR		= 0x00000001,
	    DM	    = 0x00000002,
	    MCA	    = 0x00000003
    }


}

namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void WebClientJobDownloadProgress(int CurrentFileIndex,int TotalFilesIndex);
    
}
