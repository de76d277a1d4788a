namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	/// Describes one supported file type; call Clear before reusing an instance.
	/// </summary>
	public class FILEINFO
	{
		public FORMATTYPE fType;
		public string eFileType;
		public short eDocType = DOCUMENTTYPE.UNKNOWN;
		public CADDOCSUBTYPE eCadDocSubType = CADDOCSUBTYPE.CAD;
		public string fileExtName;
		public System.Collections.ArrayList fileExtList = new System.Collections.ArrayList();


		// ''This string is used for specifying which icon is to be used with each Native file with respect to
		// ''different applications
		// ''Here, each string conatains the icon for different native application extentions
		public string strIcon;

        public void Clear()
        {
			fType = FORMATTYPE.CAD3D;
			eDocType = DOCUMENTTYPE.UNKNOWN;
			eFileType = null;
			eCadDocSubType = CADDOCSUBTYPE.CAD;
			fileExtName = null;
			// Emptied in place rather than replaced, so any other holder of this same list also
			// sees it empty.
			fileExtList.Clear();
			strIcon = null;
        }
	}
}
