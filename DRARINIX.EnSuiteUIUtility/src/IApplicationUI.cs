using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The product's main form as the shell and the single-instance launcher see it.
    /// </summary>
    public interface IApplicationUI
    {
        ImageList GetIconImageList();
        Image GetIconFromResource(string ImageName);
        void OpenFile(string strFormattedName, bool isQuickView, bool bAppisRunning);
        void ProcessCommandLineArgs(string strCmdLine, bool bAppisRunning, ref bool bShowAppUI);
        void SetAppInvocationType(int appType);
        string GetTrimmedFileName(string strFileName);
    }
}
