/*
 * Part of DRARINIXUpdateWizard that declares two delegate types and the UpdateManagerList
 * structure, which groups one application's update settings: its name, URLs, installer and
 * uninstaller XML paths, download folder and resume flag.
 */
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Summary description for DRARINIXUpdateWizard.
	/// </summary>
	public partial class DRARINIXUpdateWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm
	{
		/// <summary>
		/// Callback signature carrying a menu name and the status to apply to it.
		/// </summary>
		public delegate void ChangeUpdateMenuItemStatus (string menuName,bool bMenuStatus);

		private delegate void SetTextMessage(string TextMessage);

		public struct UpdateManagerList
		{
			public string strApplicationName;
			public string strMasterURLPath;
			public string strStateInfoURLPath;
			public string strInstallerXMLFilePath;
			public string strUninstallerXMLFilePath;
			public string strDownloadPath;
			public bool IsDownloadResume;
			public string AppSupportMailID;
			public string CompSalesMailID;
            public bool bAppFromCmdLineForMajUpdate;
		}
	}
}
