namespace DRARINIX.EnSuiteUIUtility
{
    using System;
    using System.Xml;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;

    /// <summary>
    ///		This filedialog creates/opens the XML file that contains the all the filter information
    /// </summary>
    public class FileDialogs
    {
        #region Internal class for XmlNode access
        private class cXmlNode
        {
            public cXmlNode(XmlNode node)
            {
                this._Node = node;
            }

            /// <summary>
            /// _Index picks which of the matching child elements is read. Callers set Index before
            /// reading repeated elements such as Extension or Version.
            /// </summary>
            public string GetNodeFilterName(string sNode)
            {
                string Name = null;
                this._NodeList = this._Node.SelectNodes(sNode);
                if (this._NodeList.Count != 0)
                    Name = this._NodeList[this._Index].InnerText;
                return Name;
            }

            //private function to get the attribute from the node
            public string GetNodeFilterIdentifier(string sNode)
            {
                string Name = null;
                this._NodeList = this._Node.SelectNodes(sNode);
                if (this._NodeList.Count != 0)
                    Name = this._NodeList[this._Index].Attributes[0].Value;
                return Name;
            }

            #region public Accessors
            public string NodeName
            {
                get
                {
                    // Single-valued accessors reset _Index to 0, so a prior loop over extensions
                    // cannot make them read a later sibling.
                    this._Index = 0;
                    this._Name = GetNodeFilterName("Name");
                    return this._Name;
                }
            }
            public int ExtensionCount
            {
                get
                {
                    this._NodeList = this._Node.SelectNodes("Extension");
                    return this._NodeList.Count;
                }
            }
            public string ExtensionName
            {
                get
                {
                    this._Name = GetNodeFilterName("Extension");
                    return this._Name;
                }
            }
            public int VersionCount
            {
                get
                {
                    this._NodeList = this._Node.SelectNodes("Version");
                    return this._NodeList.Count;
                }
            }
            public string VersionName
            {
                get
                {
                    this._Name = GetNodeFilterName("Version");
                    return this._Name;
                }
            }
            public string VersionIdentifier
            {
                get
                {
                    this._Name = GetNodeFilterIdentifier("Version");
                    return this._Name;
                }
            }
            public string QuickView
            {
                get
                {
                    this._Name = GetNodeFilterName("QUICKVIEW");
                    return this._Name;
                }
            }
            public string DefaultVersionName
            {
                get
                {
                    this._Name = GetNodeFilterName("DefaultVersion");
                    return this._Name;
                }
            }
            public string ModeName
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("MODE");
                    return this._Name;
                }
            }
            public short DocType
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("DOCTYPE");
                    // Convert.ToInt16 returns 0 for a null string, so a filter without DOCTYPE
                    // reads as document type 0. Non-numeric text throws FormatException.
                    this._Type = Convert.ToInt16(this._Name);
                    return this._Type;
                }
            }
            public CADDOCSUBTYPE DocSubType
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("DOCSUBTYPE");
                    // A missing DOCSUBTYPE converts to 0; the subtype filter below treats 0 as
                    // unspecified.
                    return (CADDOCSUBTYPE)Convert.ToInt32(this._Name);
                }
            }
            public FORMATTYPE FormatType
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("FORMATTYPE");
                    return (FORMATTYPE)Convert.ToInt32(this._Name);
                }
            }
            /// <summary>
            /// This returns every WRITEDOCSUBTYPE value as a string, in document order.
            /// </summary>
            public ArrayList WriteDocSubType
            {
                get
                {
                    ArrayList SubTypeList = new ArrayList();
                    this._NodeList = this._Node.SelectNodes("WRITEDOCSUBTYPE");
                    for (int i = 0; i < this._NodeList.Count; i++)
                    {
                        SubTypeList.Add(this._NodeList[i].InnerText);
                    }
                    return SubTypeList;
                }
            }
            public string FileType
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("FILETYPE");
                    return this._Name;
                }
            }
            public int Index
            {
                set
                {
                    this._Index = value;
                }
            }
            public string SupportedType
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("SUPPORTED");
                    return this._Name;
                }
            }
            public string Icon
            {
                get
                {
                    this._Index = 0;
                    this._Name = GetNodeFilterName("Icon");
                    return this._Name;
                }
            }
            #endregion
            private XmlNode _Node;
            private XmlNodeList _NodeList;
            private int _Index;
            private string _Name;
            private short _Type;
        }
        #endregion

        private static XmlDocument extXmlDocument;
        private static ArrayList m_filterList;
        private static IAppInterface m_MainApp;

        /// <summary>
		///		This property gets or sets the Xml document of external extentions, if any
		/// </summary>
		public static XmlDocument ExtXmlDocument
		{
			get
			{
				return FileDialogs.extXmlDocument;
			}
			set
			{
				FileDialogs.extXmlDocument = value;
			}
        }
        /// <summary>
		///		This property gets or sets the filter list
		/// </summary>
		public static ArrayList FilterList
		{
			get
			{
				return m_filterList;
			}
			set
			{
				m_filterList = value;
			}
		}

		/// <summary>
		///		This method loads the filter nodes from the Xml document of external extentions.
		/// </summary>
		/// <returns>the list of filter nodes, or null if no document is set</returns>
        public static XmlNodeList LoadAndObtainNodeFilter()
		{
            XmlNodeList filterList = null;

			if (extXmlDocument != null)
			{
                string strXPath = "/ExtentionFilters/Filter";

                // The XPath is absolute, so calling it on DocumentElement still selects Filter
                // elements under the ExtentionFilters root.
                filterList = extXmlDocument.DocumentElement.SelectNodes(strXPath);
			}

			return filterList;

		}


        /// <summary>
        ///		This method finds the file name for export and displays the export filter in file dialog and returns the chosen filter.
        /// </summary>
        /// <param name="dlgTitle">Dialog Title to be displayed.</param>
        /// <param name="currentFilter">currently chosen filter</param>
        /// <returns>the array of selected file names</returns>
        public static string [] GetExportFileNames(string dlgTitle, ref string currentFilter)
        {
            string [] sFileNameList = null;

            string filter = null;
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();

            ArrayList dlgFilterList = new ArrayList();


            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
            if (nodeFilter != null)
            {
                for (int i = 0; i < nodeFilter.Count; i++)
                {
                    XmlNode sNode = nodeFilter[i].SelectSingleNode("Name");
                    XmlNode sDocType = nodeFilter[i].SelectSingleNode("DOCTYPE");
                    XmlNode sDocSubType = nodeFilter[i].SelectSingleNode("DOCSUBTYPE");
                    XmlNode sMode = nodeFilter[i].SelectSingleNode("MODE");

                    // This reads DOCTYPE, MODE and DOCSUBTYPE without null checks, so every Filter
                    // node must have all three elements.
                    if ((sDocType.InnerText == "0") && (sMode.InnerText != "WRITE") && (sDocSubType.InnerText == "2"))
                    {
                        dlgFilterList.Add(sNode.InnerText);

                        cXmlNode node = new cXmlNode(nodeFilter.Item(i));

                        string strDlgFilter = node.NodeName + "|";
                        int iEachListExtensionCount = node.ExtensionCount;
                        for (int j = 0; j < iEachListExtensionCount; ++j)
                        {
                            node.Index = j;
                            strDlgFilter += "*." + node.ExtensionName;
                            if (j != (iEachListExtensionCount - 1))
                                strDlgFilter += ";";
                        }
                        strDlgFilter += "|";
                        filter += strDlgFilter;
                    }
                }
            }

            // Each entry ends in "|", so the final divider is removed to leave a valid
            // "name|pattern|name|pattern" string. A null filter skips this and gives the dialog no
            // filters.
            if (filter != null)
            {
                string strFilter = filter;
                int iFilterDividerIndex = strFilter.LastIndexOf('|');
                if (iFilterDividerIndex == (filter.Length - 1))
                    filter = strFilter.Remove(iFilterDividerIndex, 1);
            }
          
            fileDialog.Filter = filter;

            fileDialog.Multiselect = true;

            if (!string.IsNullOrEmpty(dlgTitle))
                fileDialog.Title = dlgTitle;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                sFileNameList = fileDialog.FileNames;
                // FilterIndex is 1-based and dlgFilterList holds one name per filter pair, in the
                // same order they were appended to the filter string. Picking the second pair
                // gives dlgFilterList[1].
                currentFilter = dlgFilterList[fileDialog.FilterIndex - 1].ToString();
            }

            if (dlgFilterList != null)
            {
                dlgFilterList.Clear();
                dlgFilterList = null;
            }

            fileDialog.Dispose();
            fileDialog = null;

            return sFileNameList;
        }

		/// <summary>
		///		This method finds the file name either by opening or saving in a dialog based on the choice you made
		/// </summary>
		/// <param name="option">choose between Save or Open</param>
		/// <param name="defaultSaveFileName">Default File name if you choose Save</param>
		/// <returns>the selected file name</returns>
		public static string GetFileName(FILEDIALOGOPTION option)
		{
			return GetFileName(option, null);
		}

		public static string GetFileName(FILEDIALOGOPTION option, 
			string defaultSaveFileName)
		{
			return GetFileName(option, defaultSaveFileName, null);
		}

		/// <summary>
		///		This method finds the file name either by opening or saving in a dialog based on the choice you made
		/// </summary>
		/// <param name="option">choose between Save or Open</param>
		/// <param name="defaultSaveFileName">Default File name if you choose Save</param>
		/// <param name="dlgTitle">Dialog Title to be displayed.</param>
		/// <returns>the selected file name</returns>
		public static string GetFileName(FILEDIALOGOPTION option, 
					string defaultSaveFileName, string dlgTitle)
		{
			System.Windows.Forms.FileDialog fileDialog = null;

			string sFileName = null;
			ArrayList dlgFilterList = new ArrayList();

			switch (option)
			{
				case FILEDIALOGOPTION.OPEN:
				{
					fileDialog = new System.Windows.Forms.OpenFileDialog(); 
				}
					break;
				case FILEDIALOGOPTION.SAVE:
				{
					fileDialog = new System.Windows.Forms.SaveFileDialog();
					// Only the save dialog is pre-filled with a name. Any other option value
					// leaves fileDialog null, and the title line below would then throw.
					fileDialog.FileName = defaultSaveFileName;
				}
					break;
			}

			if (!string.IsNullOrEmpty(dlgTitle))
				fileDialog.Title = dlgTitle;

			// The filter comes from FilterList when it is set, even for OPEN. A caller that set it
			// for its own dialog (Save, the compare's browse) may have left it set.
			fileDialog.Filter = GetDlgFilter(option, ref dlgFilterList);
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				sFileName = fileDialog.FileName;
			}

			// FilterIndex is 1-based in Windows Forms, so 1 is subtracted to index dlgFilterList.
			// This runs even after Cancel; sFileName is then null and the callee returns without
			// change.
			if (option == FILEDIALOGOPTION.SAVE)
				GetModifiedFileName(fileDialog.FilterIndex - 1, dlgFilterList, ref sFileName);


			if (dlgFilterList != null)
			{
				dlgFilterList.Clear();
				dlgFilterList = null;
			}

			fileDialog.Dispose();
			fileDialog = null;

			return sFileName;
		}

        /// <summary>
        /// Retrieve File Name from Save As FileDialog
        /// </summary>
        /// <param name="defaultSaveFileName"></param>
        /// <returns></returns>
        public static string GetFileName(string defaultSaveFileName, ref string sVersionType, ref int iFilterIndex)
        {
            string sFileName = null;
            ArrayList dlgFilterList = new ArrayList();

            CustomizedSaveAsFileDialog fileDialog = new CustomizedSaveAsFileDialog(MainApp);
            fileDialog.FileName = defaultSaveFileName;
            fileDialog.SelectedIndexofCustomCombobox = 0;
            fileDialog.Filter = GetDlgFilter(FILEDIALOGOPTION.SAVE, ref dlgFilterList);

            if (!string.IsNullOrEmpty(fileDialog.Filter))
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    sFileName = fileDialog.FileName;
                    sVersionType = fileDialog.SelectedVersionIdentifier;
                    iFilterIndex = fileDialog.FilterIndex;
                }

                // FilterIndex is passed here as it stands, without the "- 1" the two-argument
                // overload applies. With FilterIndex 2 this looks up dlgFilterList[2], the third
                // entry.
                GetModifiedFileName(fileDialog.FilterIndex, dlgFilterList, ref sFileName);

                if (dlgFilterList != null)
                {
                    dlgFilterList.Clear();
                    dlgFilterList = null;
                }

                return sFileName;
            }
            // MainApp is cleared only when there is no filter to show; the successful path keeps
            // it.
            MainApp = null;
            return null;
        }

        /// <summary>
        ///		This method finds out the missing comopnent and displays the file open dialog with proper filters
        /// </summary>
        /// <param name="strRootName">Root part</param>
        /// <param name="strCompName">Component part</param>
        /// <returns>the missing component file</returns>
        public static string GetMissingComponentFileName(string strCompName,
			string strRootName)
		{
			string strFileName = null;

			FILEINFO compInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(strCompName, compInfo);
			// Both the component and the root must resolve to a known file type, or no dialog is
			// shown.
			if (string.IsNullOrEmpty(compInfo.eFileType))
				return null;

			FILEINFO rootInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(strRootName, rootInfo);
			if (string.IsNullOrEmpty(rootInfo.eFileType))
				return null;

			string strFilter = GetMissingComponentDialogFilter(compInfo.eFileType); 

			// A second filter group for the root's type is added only when it differs from the
			// component's type.
			if (compInfo.eFileType.CompareTo(rootInfo.eFileType) != 0)
			{
				string strFilter1 = GetMissingComponentDialogFilter(rootInfo.eFileType); 
				if (strFilter1 != null)
					strFilter += "|" + strFilter1;
			}

			if (strFilter != null)
			{
				System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
				fileDialog.Filter = strFilter;
				fileDialog.InitialDirectory = Path.GetDirectoryName(strRootName);
				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					strFileName = fileDialog.FileName;
				}
			}
			return strFileName;
		}

		/// <summary>
		///		This method gives you the proper format of dialog filter.
		/// </summary>
		/// <param name="fileType">file format name to look in to XML file</param>
		/// <returns>proper filter in the format of .NET</returns>
		private static string GetMissingComponentDialogFilter(string fileType)
		{
			if (fileType == null)
				return null;
			
			string filter = null;
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter != null)
			{
				for (int i = 0; i < nodeFilter.Count; i++)
				{
					cXmlNode node = new cXmlNode(nodeFilter.Item(i));
					var mode = node.ModeName;
					// ModeName must exist on every node here, as ToLower on null throws. The two
					// drawing formats are excluded from this dialog by display name.
					if ((node.FileType == fileType) && (mode.ToLower() != "write") && (node.NodeName != "ProE / Creo Drawing Files (*.drw)" && node.NodeName != "SolidWorks Drawing Files (*.slddrw)"))
					{
                        string strDlgFilter = node.NodeName + "|";
                        int iEachListExtensionCount = node.ExtensionCount;
						for (int j = 0; j < iEachListExtensionCount; ++j)
						{
							node.Index = j;
							strDlgFilter += "*." + node.ExtensionName;
							if (j != (iEachListExtensionCount - 1))
								strDlgFilter += ";";
						}
						strDlgFilter += "|";
						filter += strDlgFilter;
					}
				}
			}

			if (filter != null)
			{
				string str = filter;
                int index = str.LastIndexOf('|');
				if (index == (filter.Length - 1))
					filter = str.Remove(index, 1);
			}

			return filter;
		}

		/// <summary>
		///		This method gives you the proper format of dialog filter list.
		/// </summary>
		/// <param name="option">option to get open or save mode </param>
		/// <param name="dlgFilterList">list of filters displayed in the dialog</param>
		/// <returns>proper filter in the format of .NET</returns>
		public static string GetDlgFilter(FILEDIALOGOPTION option, ref ArrayList dlgFilterList)
		{
			string inputFilter = null;

			// A non-null FilterList takes precedence over the catalogue. Its entries must already
			// carry their trailing "|" and are copied into dlgFilterList for extension lookup.
			if (FilterList != null)
			{
				foreach (System.Object obj in FilterList)
					inputFilter += obj.ToString();

				dlgFilterList = (ArrayList) FilterList.Clone();
			}

			if (inputFilter != null)
			{
				string str = inputFilter;
                int index = str.LastIndexOf('|');
				if (index == (inputFilter.Length - 1))
					inputFilter = str.Remove(index, 1);
			}
			else
			{
                // "All files" is added only for OPEN and comes first, so FilterIndex 1 means all
                // files in an open dialog.
                if (option == FILEDIALOGOPTION.OPEN)
                    inputFilter += "All files (*.*)|*.*|";

				XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
				if (nodeFilter != null)
				{
					for (int i = 0; i < nodeFilter.Count; i++)
					{
						cXmlNode node = new cXmlNode(nodeFilter.Item(i));

						string strMode = node.ModeName;
						// SUPPORTED must exist on every node, because Equals on a null name
						// throws.
						if (node.SupportedType.Equals("NO"))
							continue;

						if ((option == FILEDIALOGOPTION.OPEN) && (strMode == "WRITE"))
							continue;
						else if ((option == FILEDIALOGOPTION.SAVE) && ((strMode == "READ")))
							continue;

						string strDlgFilter = node.NodeName + "|";
						int iEachListExtensionCount = node.ExtensionCount;
						for (int j = 0; j < iEachListExtensionCount; ++j)
						{
							node.Index = j;
							strDlgFilter += "*." + node.ExtensionName;
							if (j != (iEachListExtensionCount - 1))
								strDlgFilter += ";";
						}
						strDlgFilter += "|";
						inputFilter += strDlgFilter;
						if (option == FILEDIALOGOPTION.SAVE)
						{
							// In catalogue mode, dlgFilterList is filled only for SAVE. It stays
							// aligned with the dialog's filter pairs because no "All files" entry
							// precedes it.
							dlgFilterList.Add(strDlgFilter);

						}
					}
				}
				if (inputFilter != null)
				{
					string str = inputFilter;
                    int index = str.LastIndexOf('|');
					if (index == (inputFilter.Length - 1))
						inputFilter = str.Remove(index, 1);
				}
			}

			return inputFilter;
		}

		/// <summary>
		///		This method modifies the file name with the proper extension, depending upon the filter selected 
		/// </summary>
		/// <param name="filterIndex">filter index you selected</param>
		/// <param name="dlgFilterList">list of filter names, displayed in dialog</param>
		/// <param name="sFileName">the modified file name</param>
		private static void GetModifiedFileName(int filterIndex, ArrayList dlgFilterList, ref string sFileName)
		{
			if (filterIndex < 0)
				return;

			if (string.IsNullOrEmpty(sFileName))
				return;

			if (dlgFilterList == null || dlgFilterList.Count <= filterIndex)
				return;

			GetModifiedFileName(dlgFilterList[filterIndex].ToString(), ref sFileName);

		}

		private static void GetModifiedFileName(string fullName, ref string fileName)
		{
            int filterDividerIndex = fullName.IndexOf('|');

			// The part before the first "|" is the display name, which is looked up again to get
			// its extensions. An entry with no "|" makes Remove(-1) throw.
			ArrayList fileTypeNameExtList = GetFilterExtensions(fullName.Remove(filterDividerIndex), FILEDIALOGOPTION.SAVE);
			if (fileTypeNameExtList == null)
				return;

			if (fileTypeNameExtList.Count == 0)
				return;

			bool bExtensionFound = false;

            int iFileExtensionIndex = fileName.LastIndexOf('.');
			// A dot at index 0 counts as no extension, so ".prt" becomes ".prt.<ext>".
			if (iFileExtensionIndex > 0)
			{
				string extName = null;

				extName = fileName.Remove(0, iFileExtensionIndex + 1).ToLower();

				foreach (System.Object obj in fileTypeNameExtList)
				{
					if ((((string)obj).ToLower()).Equals(extName))
					{
						bExtensionFound = true;
						break;
					}
				}
			}
			if (bExtensionFound.Equals(false))
			{
				// With no matching extension, the first extension listed for the filter is
				// appended. For example, "part" with extensions "stp;step" becomes "part.stp".
				string strAddExtName = "." + fileTypeNameExtList[0].ToString();
				fileName = fileName + strAddExtName;
			}
		}


        //*******************Exposed API***************/
        public static FILEINFO GetFileInfoFromFileType(string sFilterType)
        {
            FILEINFO inFileInfo = new FILEINFO();
            if (sFilterType != null)
            {
                XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
                if (nodeFilter != null)
                {
                    for (int i = 0; i < nodeFilter.Count; i++)
                    {
                        cXmlNode node = new cXmlNode(nodeFilter.Item(i));
                        if (node.SupportedType.Equals("NO"))
                            continue;
                        // Matching is by display name and case-sensitive. Unsupported entries are
                        // skipped even when the name matches.
                        if (string.Compare(sFilterType, node.NodeName) == 0)
                        {
                            GetDocTypeAndExtensionsFromXMLNode(node, inFileInfo);
                            break;
                        }
                    }
                }
            }
            return inFileInfo;
        }

        //*******************Exposed API***************/
        public static void GetDoctypeFiletypeAndExtensions(string sFileName, FILEINFO inFileInfo, bool? bIsReadMode = default(bool?))
        {
            if (sFileName == null || sFileName == string.Empty)
                return;

            string sExtension = sFileName;
            int iFileDivider = sFileName.LastIndexOf('.');
            if (iFileDivider == -1)
            {
                return;
            }
            sExtension = sExtension.Remove(0, iFileDivider + 1);
            string sExtensionLower = sExtension.ToLower();

            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
            if (nodeFilter != null)
            {
                bool bExtensionFound = false;
                for (int i = 0; i < nodeFilter.Count; i++)
                {
                    cXmlNode node = new cXmlNode(nodeFilter.Item(i));
                    if (node.SupportedType.Equals("NO"))
                        continue;

                    // Write-only formats are skipped only when read mode is requested explicitly;
                    // null or false searches all formats.
                    if (bIsReadMode != null && bIsReadMode == true && string.Compare(node.ModeName, "WRITE", true) == 0)
                        continue;

                    int iEachListExtensionCount = node.ExtensionCount;
                    for (int j = 0; j < iEachListExtensionCount; ++j)
                    {
                        node.Index = j;
                        if (node.ExtensionName.ToLower() == sExtensionLower)
                        {
                            bExtensionFound = true;
                        	break;
                        }
                    }
                    if (bExtensionFound == true)
                    {
                        GetDocTypeAndExtensionsFromXMLNode(node, inFileInfo);
                        break;
                    }
                }

                // An extension match is not final for these three types because they share the prt
                // and asm extensions. The header check in FindFileType_Ug_Proe_or_SE decides
                // instead.
                if (bExtensionFound == false || inFileInfo.eFileType == "UNIGRAPHICS" || inFileInfo.eFileType == "ProENGINEER"
                    || inFileInfo.eFileType == "SOLIDEDGE")
                {
                    // This checks sExtensionLower, not the file type. A ProENGINEER match on drw
                    // keeps the plain extension result.
                    if (bExtensionFound == false || sExtensionLower == "prt" || sExtensionLower == "asm")
                    {
                        FindFileType_Ug_Proe_or_SE(sFileName, sExtensionLower, nodeFilter, inFileInfo);
                    }
                }
            }
        }

        public static void FindFileType_Ug_Proe_or_SE(string sFileName, string sFileExt, XmlNodeList nodeFilter, FILEINFO inFileInfo)
        {
            cXmlNode XUgFilter = null;
            cXmlNode XPrEnFilter = null;
            cXmlNode XSEFilter = null;

            bool bIsUgFilter = false;
            bool bIsPrEnFilter = false;
            bool bIsSEFilter = false;
            bool bIsProESTLFile = false;

            // The result is reset first, so every early return below leaves FILEINFO with UNKNOWN
            // and a null file type.
            inFileInfo.eDocType = DOCUMENTTYPE.UNKNOWN;
            inFileInfo.eFileType = null;

            int iIndex = sFileName.LastIndexOf('\\');
            string sFName = sFileName.Remove(0, iIndex + 1);
            // IndexOf finds the first dot, so "a.prt.3" gives "prt.3". Contains("prt") then still
            // matches versioned names.
            int DotIndex = sFName.IndexOf('.');
            string sExt = sFName.Remove(0, (DotIndex + 1));
            for (int i = 0; i < nodeFilter.Count; i++)
            {
                cXmlNode tempNode = new cXmlNode(nodeFilter.Item(i));
                if (tempNode.FileType != null)
                {
                    string sFileType = tempNode.FileType;
                    if ((sFileType.ToLower() == "proengineer") && (tempNode.SupportedType.Equals("YES")))
                    {
                        bIsPrEnFilter = true;

                        for (int j = 0; j < tempNode.ExtensionCount; j++)
                        {
                            tempNode.Index = j;
                            if (sExt.ToLower().Contains("prt") && tempNode.ExtensionName.Equals("prt"))
                            {
                                XPrEnFilter = tempNode;
                                break;
                            }
                            else if (sExt.ToLower().Contains("asm") && tempNode.ExtensionName.Equals("asm"))
                            {
                                XPrEnFilter = tempNode;
                                break;
                            }
                            else if (sExt.ToLower().Contains("drw") && tempNode.ExtensionName.Equals("drw"))
                            {
                                XPrEnFilter = tempNode;
                                break;
                            }
                        }
                    }
                    if ((sFileType.ToLower() == "unigraphics") && (tempNode.SupportedType.Equals("YES")))
                    {
                        bIsUgFilter = true;
                        XUgFilter = tempNode;
                    }
                    if ((sFileType.ToLower() == "solidedge") && (tempNode.SupportedType.Equals("YES")))
                    {
                        bIsSEFilter = true;
                        for (int j = 0; j < tempNode.ExtensionCount; j++)
                        {
                            tempNode.Index = j;
                            if (sExt.ToLower().Contains("asm") && tempNode.ExtensionName.Equals("asm"))
                            {
                                XSEFilter = tempNode;
                                break;
                            }
                        }
                    }

                    // The loop exits early only when all three nodes are found. With only some
                    // matches, later filter nodes can still overwrite XUgFilter.
                    if (XPrEnFilter != null && XUgFilter != null && XSEFilter != null)
                        break;
                }
            }

            if (bIsUgFilter == false && bIsPrEnFilter == false && bIsSEFilter == false)
                return;

            // A ProENGINEER filter without a matching prt, asm or drw extension stops resolution,
            // even for files that could be NX or SolidEdge.
            if (bIsPrEnFilter == true && XPrEnFilter == null)
                return;



			// The header decides between ProENGINEER and the other formats. A file that cannot be
			// opened counts as not ProENGINEER.
			if (IsProEngineerFile(sFileName, ref bIsProESTLFile) == true)
			{
				if (bIsPrEnFilter == true)
				{
					GetDocTypeAndExtensionsFromXMLNode(XPrEnFilter, inFileInfo);
					return;
				}
			}
			else //Ug(Part and Asm files), SolidEdge(Part File) and contains *.prt, *.asm or *.hsf Extensions
			{
				// Only prt is resolved to the NX filter and only asm to the SolidEdge filter; any
				// other extension leaves the reset UNKNOWN result.
				if (bIsUgFilter == true && sFileExt.ToLower() == "prt")
                {
                    GetDocTypeAndExtensionsFromXMLNode(XUgFilter, inFileInfo);
                }
                if (sFileExt.ToLower() == "asm")
                {
                    if (bIsSEFilter == true)
                    {
                       GetDocTypeAndExtensionsFromXMLNode(XSEFilter, inFileInfo);
                    }
                }
                return;
			}
        }

        private static void GetDocTypeAndExtensionsFromXMLNode(cXmlNode _node, FILEINFO inFileInfo)
        {
            inFileInfo.eDocType = _node.DocType;
            inFileInfo.eFileType = _node.FileType;
            inFileInfo.eCadDocSubType = _node.DocSubType;
            inFileInfo.fType = _node.FormatType;
            inFileInfo.fileExtName = _node.NodeName;
            inFileInfo.strIcon = _node.Icon;
            //Important to clear the extensions for UG/PROE/SE
            inFileInfo.fileExtList.Clear();

            for (int i = 0; i < _node.ExtensionCount; i++)
            {
                _node.Index = i;
                inFileInfo.fileExtList.Add(_node.ExtensionName);

            }
        }
        /// <summary>
        /// To distinguish between PROE and NX PART and Assembly Files
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="IsPartFile"></param>
        /// <returns></returns>
        public static bool IsProEngineerFile(string FileName, ref bool IsPartFile)
        {
            bool bOpened = true;
            FileStream myFile = null;
            try
            {
                // FileShare.Read lets other readers keep the file open. Any open failure is
                // reported as "not ProENGINEER" rather than thrown.
                myFile = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch
            {
                bOpened = false;
            }
            if (bOpened.Equals(false))
                return false;

            if (myFile.CanRead)
            {
                // Only the first 15 bytes are inspected, and each byte is widened to a char one by
                // one, with no text decoding. A shorter file leaves trailing zero chars, which do
                // not affect Contains.
                byte[] arbyteRead = new byte[15];
                myFile.Read(arbyteRead, 0, 15);
                char[] charData = new char[15];
                for (int i = 0; i < arbyteRead.GetLength(0); i++)
                {
                    charData[i] = (char)arbyteRead[i];
                }


                string sData = new string(charData);
                // IsPartFile is left unchanged when neither PART nor ASSEMBLY appears; callers
                // seed it with false.
                if (sData.Contains("#UGC"))
                {
                    if (sData.Contains("PART"))
                    {
                        IsPartFile = true;
                    }
                    if (sData.Contains("ASSEMBLY"))
                    {
                        IsPartFile = false;
                    }
                    myFile.Close();
                    return true;
                }
            }
            myFile.Close();
            return false;
        }
        /// <summary>
		///		This method finds the filters that are supported for quickview/tessellation 
		/// </summary>
		/// <returns>ArrayList containing all the proper filter in the format of .NET</returns>
		public static ArrayList GetQuickviewSupportedAndTessFormtsDlgFilterList()
		{
			XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
                return null;

			ArrayList tempFilterList = new ArrayList();
            ArrayList OpenFilterList = new ArrayList();
            ArrayList fileTypeList = new ArrayList();

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string strMode = node.ModeName;
				if (strMode == "WRITE")
					continue;
				short docType = node.DocType;
                string  quickview = node.QuickView;
				if ((docType == DOCUMENTTYPE.CAD3D && quickview == "YES") || (docType == DOCUMENTTYPE.TESSELATION))
				{
					tempFilterList.Add(node.NodeName);
				}
			}

			CombineFilterNameAndExtension(tempFilterList, FILEDIALOGOPTION.OPEN, fileTypeList, ref OpenFilterList);

			if (tempFilterList != null)
			{
				tempFilterList.Clear();
				tempFilterList = null;
			}

			if (fileTypeList != null)
			{
				fileTypeList.Clear();
				fileTypeList = null;
            }

            return OpenFilterList;
        }

		/// <summary>
		///		This method returns true if the input file is supports quickview 
		/// </summary>
		/// <returns>True if the input file is supports quickview,otherwise false </returns>
		public static bool IsQuickViewModeSupported(string sInputFileName)
		{
			string strInputFilter = GetInputFileFilterName(sInputFileName);

			if( string.IsNullOrEmpty(strInputFilter))
				return false;

            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
				return false;

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string strMode = node.ModeName;
				if (strMode == "WRITE")
					continue;
				string strFilterName = node.NodeName;
				if (strFilterName == strInputFilter)
				{
					short docType = node.DocType;
					string quickview = node.QuickView;

					if ((docType == DOCUMENTTYPE.CAD3D && quickview == "YES") || (docType == DOCUMENTTYPE.TESSELATION))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		///		This method gets the supported filters from XML, based on the source document type and open or save.
		/// </summary>
		/// <param name="docType">document type</param>
		/// <param name="opt">fiilter mode</param>
		/// <returns>proper filter list based on docType and fiilter mode</returns>
		public static ArrayList GetSupportedFilterList(short docType, FILEDIALOGOPTION opt)
		{
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter == null)
				return null;

			string mode = null;

			switch (opt)
			{
				case FILEDIALOGOPTION.OPEN:
				{
					// Mode holds the mode to exclude, so open dialogs drop write-only entries and
					// save dialogs drop read-only ones.
					mode = "WRITE";
					break;
				}
				case FILEDIALOGOPTION.SAVE:
				{
					mode = "READ";
					break;
				}
			}

			ArrayList filterList = new ArrayList();

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				short xmlDocType = node.DocType;
				string strMode = node.ModeName;
				if (xmlDocType == docType && strMode != mode)
				{
					filterList.Add(node.NodeName);
				}
			}
			return filterList;
		}

		/// <summary>
		///		This method gets the ext names based on the filter name
		/// </summary>
		/// <param name="filterName">filter name</param>
		/// <returns>extension array list associated with the filter</returns>
		public static ArrayList GetFilterExtensions(string filterName, FILEDIALOGOPTION opt)
		{
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter == null)
				return null;

			string mode = null;

			switch (opt)
			{
				case FILEDIALOGOPTION.OPEN:
				{
					mode = "WRITE";
					break;
				}
				case FILEDIALOGOPTION.SAVE:
				{
					mode = "READ";
					break;
				}
			}


			ArrayList filterExtensions = new ArrayList();

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFilterName = node.NodeName;
				string strMode = node.ModeName;
				if (xmlFilterName == filterName && strMode != mode )
				{
					int iEachListExtensionCount = node.ExtensionCount;
					for (int j = 0; j < iEachListExtensionCount; ++j)
					{
						node.Index = j;
						string extName = node.ExtensionName;
						filterExtensions.Add(extName);
					}
					break;
				}
			}
			return filterExtensions;
		}

		/// <summary>
		///		This method gets the file type based on the filter name
		/// </summary>
		/// <param name="filterName">filter name</param>
		/// <returns>file type associated with the filter</returns>
		public static string GetFilterFileType(string filterName)
		{
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter == null)
				return null;

			string fileType = null;

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFilterName = node.NodeName;
				if (xmlFilterName == filterName)
				{
					fileType = node.FileType;
					break;
				}
			}
			return fileType;
		}

		/// <summary>
		///		This method gets the filter name from file type
		/// </summary>
		/// <param name="sFileType">file type</param>
		/// <returns>filter name associated with the filter</returns>
		public static string GetFilterNameFromFileType(string sFileType)
		{
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter == null)
				return null;

			string sFilterName = null;

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);

				if (node.FileType == sFileType)
				{
					sFilterName = node.NodeName;
					break;
				}
			}
			return sFilterName;
		}

		/// <summary>
		///		This method gets CombineFilterNameAndExtension List based on supported filter list
		/// </summary>
		/// <param name="docArrayList">document type list</param>
		/// <param name="FileTypeList">list of supported file types</param>
		/// <param name="opt">fiilter mode</param>
		/// <returns>filter list based on supported filter list</returns>
		public static ArrayList GetFilterListFromFileType(ArrayList docArrayList,
			ArrayList FileTypeList, FILEDIALOGOPTION opt)
		{
			ArrayList excludedFileTypeList = new ArrayList();

			foreach (short docType in docArrayList)
			{
				ArrayList tempFilterList = new ArrayList();
				ArrayList filterList = GetSupportedFilterList(docType, opt);

				for (int j = 0; j < filterList.Count; j++)
				{
					string strFileType = GetFilterFileType(filterList[j].ToString());

					if (! FileTypeList.Contains(strFileType))
					{
						excludedFileTypeList.Add(strFileType);
					}
				}
			}

			return GetModifiedDlgFilterList(docArrayList, null, opt, excludedFileTypeList);
		}

		/// <summary>
		///		This method gets the supported filters right now, used for laod and save.
		/// </summary>
		/// <param name="docType">document type</param>
		/// <param name="opt">Open or Save mode</param>
		/// <returns>proper filter list based on docType and mode</returns>
		public static ArrayList GetSupportedFilterList(short docType, CADDOCSUBTYPE DocSubType, FILEDIALOGOPTION opt)
        {
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
            if (nodeFilter == null)
                return null;

            string mode = null;

			switch (opt)
			{
				case FILEDIALOGOPTION.OPEN:
				{
					mode = "WRITE";
					break;
				}
				case FILEDIALOGOPTION.SAVE:
				{
					mode = "READ";
					break;
				}
			}

			ArrayList filterList = new ArrayList();
			// Saving document type 1 always offers only the 3D PDF filter, regardless of the
			// catalogue.
			if (docType == 1 && opt == FILEDIALOGOPTION.SAVE)
			{
				filterList.Add("Acrobat 3D PDF Files (*.pdf)");
				return filterList;
			}
			//For ESPublish, as we no need to open but only to save and hence currently used in import/export dialog
			//Its making more conditions.
			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				short xmlDocType = node.DocType;
				string strMode = node.ModeName;
				if ((docType == DOCUMENTTYPE.IMAGE) && (xmlDocType == docType) && (strMode != mode))
				{
					filterList.Add(node.NodeName);
				}
				else if ((docType == DOCUMENTTYPE.ESPUBLISH) && (xmlDocType == docType) && (strMode != mode))
				{
					filterList.Add(node.NodeName);
				}
				//For Format, as we no need to open but only to save and hence currently used in import/export dialog
				else if ((docType == DOCUMENTTYPE.FORMAT)  && (xmlDocType == docType) && (strMode != mode))
				{
					filterList.Add(node.NodeName);
				}
				else if ((docType != DOCUMENTTYPE.IMAGE) && (docType != DOCUMENTTYPE.ESPUBLISH) && (docType != DOCUMENTTYPE.FORMAT))
				{
					ArrayList subtypes = node.WriteDocSubType;
					for (int i = 0; i < subtypes.Count; i++)
					{
						string sSubType = (string)subtypes[i];
						if ((((int)DocSubType).ToString() == sSubType) && (strMode != mode))
						{
							switch (DocSubType)
							{
								case CADDOCSUBTYPE.TESSELATION:
								{
									// Tessellation targets accept nodes whose own subtype is
									// tessellation or unspecified (0); continue moves to the next
									// subtype value.
									if (((node.DocSubType != CADDOCSUBTYPE.TESSELATION) && ((int)node.DocSubType != 0)))//0 - unspecified subtype.. consider it as a valid file
										continue;
								}
									break;
								case CADDOCSUBTYPE.CLOUD:
								{
									filterList.Add(node.NodeName);
									// CLOUD adds the node here and continue skips the shared Add
									// below, so it is added once per matching subtype value.
									continue;
								}
							}
							filterList.Add(node.NodeName);
						}
					}
				}
			}
			return filterList;
		}

		/// <summary>
		///		This method CombineFilterNameAndExtension for an open or save dialog
		/// </summary>
		/// <param name="filterList">array list containing supported filter names</param>
		/// <param name="opt">Open or Save mode</param>
		/// <param name="fileTypeList">file type list</param>
		/// <returns>CombineFilterNameAndExtension supported filter</returns>
		private static void CombineFilterNameAndExtension(ArrayList filterList, FILEDIALOGOPTION opt, 
					ArrayList fileTypeList, ref ArrayList CombinedFilterList)
		{
			for (int i = 0; i < filterList.Count; i++)
			{
				bool IsOkayToAddFilter = false;
				string filter = null;
				string filterName = filterList[i].ToString();
	
				string fileType = GetFilterFileType(filterName);
				ArrayList fileTypeExtensions = GetFilterExtensions(filterName, opt);
				string extFilter = null;
                
                //if the caller has not send any file types then the user needs all the file formats
                if (fileTypeList.Count != 0)
                {
                    //skip product extentions, if it is excluded
                    if (!fileTypeList.Contains(fileType))
                        IsOkayToAddFilter = true;
                }
                else
                    IsOkayToAddFilter = true;

                if (IsOkayToAddFilter == true)
				{
					for (int j = 0; j < fileTypeExtensions.Count; j++)
					{
						string fileTypeExt = fileTypeExtensions[j].ToString();
						extFilter += "*." + fileTypeExt;
						if (j != (fileTypeExtensions.Count - 1))
							extFilter += ";";
					}
					// The "|" separator is added only when the entry is not the last in
					// filterList. If the last name is excluded, the previous entry keeps its
					// trailing "|".
					filter += filterName + "|" + extFilter;
					if (i != (filterList.Count - 1))
						filter += "|";

					CombinedFilterList.Add(filter);
				}

			}
		}

        /// <summary>
		///		This method CombineFilterNameAndExtension for an open or save dialog
		/// </summary>
		/// <param name="filterList">array list containing supported filter names</param>
		/// <param name="opt">Open or Save mode</param>
		/// <param name="fileTypeList">file type list</param>
		/// <returns>CombineFilterNameAndExtension supported filter</returns>
		private static void CombineFilterNameAndExtension(ArrayList filterList, FILEDIALOGOPTION opt,
					ArrayList fileTypeList, ref Dictionary<string, string> CombinedFilterList)
        {
            for (int i = 0; i < filterList.Count; i++)
            {
                bool IsOkayToAddFilter = false;
                string filter = null;
                string filterName = filterList[i].ToString();

                string fileType = string.Empty;
                fileType = GetFilterFileType(filterName);
                ArrayList fileTypeExtensions = GetFilterExtensions(filterName, opt);
                string extFilter = null;

                //if the caller has not send any file types then the user needs all the file formats
                if (fileTypeList.Count != 0)
                {
                    //skip product extentions, if it is excluded
                    if (!fileTypeList.Contains(fileType))
                        IsOkayToAddFilter = true;
                }
                else
                    IsOkayToAddFilter = true;

                if (IsOkayToAddFilter == true)
                {
                    for (int j = 0; j < fileTypeExtensions.Count; j++)
                    {
                        string fileTypeExt = fileTypeExtensions[j].ToString();
                        extFilter += "*." + fileTypeExt;
                        if (j != (fileTypeExtensions.Count - 1))
                            extFilter += ";";
                    }
                    filter += filterName + "|" + extFilter;
                    if (i != (filterList.Count - 1))
                        filter += "|";
                    if (fileType == null)
                        fileType = string.Empty;
                    // Dictionary.Add throws on a duplicate key. Each filter string must therefore
                    // be unique within one call, and across document types when merged by
                    // GetModifiedDlgFilterList.
                    CombinedFilterList.Add(filter, fileType);
                }

            }
        }

        private static Dictionary<string, string> GetDlgFilterList(short docType, CADDOCSUBTYPE DocSubType,  ArrayList fileTypeList,
            FILEDIALOGOPTION opt)
        {
            Dictionary<string, string> dlgFilterList = new Dictionary<string, string>();
            CombineFilterNameAndExtension(GetSupportedFilterList(docType, DocSubType, opt), opt, fileTypeList, ref dlgFilterList);
            return dlgFilterList;
        }
        /// <summary>
        ///		This method gets the proper filter list based on the input list of documents
        /// </summary>
        /// <param name="DocTypeList">active document list</param>
        /// <param name="opt">Open or Save mode</param>
        /// <returns>complete list of dialog filter list</returns>
        public static Dictionary<string, string> GetModifiedDlgFilterList(ArrayList DocTypeList, CADDOCSUBTYPE DocSubType, string InputFileType, FILEDIALOGOPTION opt)
        {
            Dictionary<string, string> dlgFilterList = new Dictionary<string, string>();
            ArrayList fileTypelist = new ArrayList();
            // fileTypelist is always empty here, so no file type is excluded. InputFileType does
            // not take part in the result.
            foreach (short docType in DocTypeList)
            {
                Dictionary<string, string> tempFilterList = GetDlgFilterList(docType, DocSubType, fileTypelist, opt);
                if(tempFilterList!=null)
                        {
                    foreach (System.Object obj in new ArrayList(tempFilterList.Keys))
                    {
                        string key = obj.ToString();
                        // Keys from different document types go into one dictionary, so the same
                        // filter string appearing for two types throws here.
                        dlgFilterList.Add(key, tempFilterList[key].ToString());
                    }
                }
          }
            return dlgFilterList;
        }

        /// <summary>
		///		This method gets the proper filter list based on the input files, 
		///		second option gives the extra functionality to remove one filename
		/// </summary>
		/// <param name="docArrayList">active document list</param>
		/// <param name="removeFileNameList">list of filenames to remove</param>
		/// <param name="opt">Open or Save mode</param>
		/// <returns>complete list of dialog filter list</returns>
		public static ArrayList GetModifiedDlgFilterList(ArrayList docArrayList,
			ArrayList removeFileNameList, FILEDIALOGOPTION opt)
		{
			ArrayList fileTypelist = new ArrayList();
			if (removeFileNameList != null)
			{
				foreach (System.Object obj in removeFileNameList)
				{
					string fileName = obj.ToString();

					FILEINFO inFileInfo = new FILEINFO();
                    FileDialogs.GetDoctypeFiletypeAndExtensions(fileName, inFileInfo);

					fileTypelist.Add(inFileInfo.eFileType);
				}
			}
			return GetModifiedDlgFilterList(docArrayList, removeFileNameList, opt, fileTypelist);
		}

        public static ArrayList GetModifiedDlgFilterList(ArrayList docArrayList, ArrayList removeFileNameList,
            FILEDIALOGOPTION opt, ArrayList fileTypeList)
        {
            ArrayList dlgFilterList = new ArrayList();
            for (int i = 0; i < docArrayList.Count; i++)
            {
                ArrayList tempFilterList = GetDlgFilterList((short)docArrayList[i], fileTypeList, opt);
                // Every list except the last gets a trailing "|" on its final entry. The combined
                // entries then join into one valid filter string across document types.
                if (docArrayList.Count > 1 && i < docArrayList.Count - 1 && tempFilterList.Count > 0)
                {
                    // A document type with no filters is skipped here, and an entry that already
                    // ends in "|" is left as it is.
                    string LastDlgFilter = tempFilterList[tempFilterList.Count - 1].ToString();
                    if (!LastDlgFilter.EndsWith("|"))
                        LastDlgFilter += "|";
                    tempFilterList.RemoveAt(tempFilterList.Count - 1);
                    tempFilterList.Add(LastDlgFilter);
                }
                for (int j = 0; j < tempFilterList.Count; j++)
                {
                    dlgFilterList.Add(tempFilterList[j]);
                }
            }
            return dlgFilterList;
        }

        /// <summary>
		///		This method gets the proper filter list based on docType
		/// </summary>
		/// <param name="docType">active document type</param>
		/// <param name="opt">Open or Save mode</param>
		/// <param name="fileTypeList">file type list</param>
		/// <returns>Order list of dialog filter list</returns>
		private static ArrayList GetDlgFilterList(short docType, ArrayList fileTypeList, FILEDIALOGOPTION opt)
		{
			ArrayList dlgFilterList = new ArrayList();
			ArrayList filterList = GetSupportedFilterList(docType, opt);
            CombineFilterNameAndExtension(filterList, opt, fileTypeList, ref dlgFilterList);
			return dlgFilterList;
		}

       

        /// <summary>
        ///		This method finds the versions associated with the filter
        /// </summary>
        /// <param name="filterName">filter to which we want versions</param>
        /// <returns>list of versions</returns>
        public static  Dictionary<string, string> GetFilterVersions(string filterName)
		{
            Dictionary<string, string> versionList = new Dictionary<string, string>();
			XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
                return null;

			foreach (System.Object obj in nodeFilter)
			{
                cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFilterName = node.NodeName;
				if (xmlFilterName == filterName)
				{
					int iEachListVersionCount = node.VersionCount;
					for (int j = 0; j < iEachListVersionCount; ++j)
					{
						node.Index = j;
						string versionName = node.VersionName;
                        string versionIdentifier = node.VersionIdentifier;
                        // Dictionary.Add throws if a filter lists the same version name twice.
                        versionList.Add(versionName,versionIdentifier);
					}
				}
			}
			return versionList;
		}

		/// <summary>
		///		This method gives the version identifier based on file type and version
		/// </summary>
		/// <param name="fileType">file type to which we want the version</param>
		/// <param name="version">version name</param>
		/// <returns>version identifier, or -1 if not found</returns>
		public static int GetVersionIdentifier(string fileType, string version)
		{
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
				return -1;

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFileType = node.FileType;
				if (xmlFileType == fileType)
				{
					int iEachListVersionCount = node.VersionCount;
					for (int j = 0; j < iEachListVersionCount; ++j)
					{
						node.Index = j;
						string versionName = node.VersionName;
						if (versionName == version)
							return Convert.ToInt32(node.VersionIdentifier);
					}
				}
			}
			return -1;
		}
        /// <summary>
		///		This method finds the default version associated with the filter
		/// </summary>
		/// <param name="filterName">filter to which we want versions</param>
		/// <returns>default version</returns>
		public static string GetDefaultVersion(string filterName)
        {
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
				return null;

			string defaultVersion = null;
			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFilterName = node.NodeName;
				if (xmlFilterName == filterName)
				{
					// No break here, so the last filter with this name wins.
					defaultVersion = node.DefaultVersionName;
                }
			}
			return defaultVersion;
		}

		

		/// <summary>
		///		This method finds out whether Quickview mode is supported by the given filtername
		/// </summary>
		/// <param name="filterName">input filter name</param>
		/// <returns>Supports quickview or not</returns>
		public static bool GetQuickViewMode(string filterName)
		{
			bool bSupportQuickView = false;
            XmlNodeList nodeFilter = LoadAndObtainNodeFilter();

			if (nodeFilter == null)
				return bSupportQuickView;

			foreach (System.Object obj in nodeFilter)
			{
				cXmlNode node = new cXmlNode((XmlNode)obj);
				string xmlFilterName = node.NodeName;
				if (xmlFilterName == filterName)
				{
					if (node.QuickView == null)
					{
						bSupportQuickView = false;
						break;
					}

					if (node.QuickView.ToLower().Equals("yes"))
					{
						bSupportQuickView = true;
						break;
					}
					else if (node.QuickView.ToLower().Equals("no"))
					{
						bSupportQuickView = false;
						break;
					}
				}
			}
			return bSupportQuickView;
		}

		/// <summary>
		///		This method removes the invalid filepath and returns the valid filepath
		///		The file path in tlk cant have some of the characters(example - backslashes),
		///		hence we need to remove that.
		/// </summary>
		/// <param name="inputfilepath">filepath from which we wish to remove the invalid characters.</param>
		/// <returns>the output file path without invalid characters</returns>
		public static string RemoveInvalidCharactersInFilePath(string inputfilepath)
		{
			if (string.IsNullOrEmpty(inputfilepath))
				return null;

            string filteredPath = "";
			// Each backslash-separated segment is cleaned separately, and the separators are put
			// back between segments. An empty segment becomes null and adds nothing.
			string[] subdirs = inputfilepath.Split('\\');

            int index = 0;

			foreach (string subdir in subdirs)
			{
				index++;
                filteredPath += RemoveInvalidCharacters(subdir);
                if (index != subdirs.Length)
                    filteredPath += "\\";
			}

            return filteredPath;
		}


		/// <summary>
		///		This method removes the invalid characters in input filename and returns the valid filename
		///		The file path in tlk cant have some of the characters(example - backslashes),
		///		hence we need to remove that.
		/// </summary>
		/// <param name="inputFileName">filename from which we wish to remove the invalid characters.</param>
		/// <returns>the output filename without invalid characters</returns>
		public static string RemoveInvalidCharacters(string inputFileName)
		{
			if (string.IsNullOrEmpty(inputFileName))
				return null;

			string outputName = inputFileName;

			int iBackSlashIndex = outputName.LastIndexOf('\\');
			if (iBackSlashIndex != -1)
                outputName = outputName.Remove(0, iBackSlashIndex + 1);

			// Trim all invalid characters
			foreach (char c in System.IO.Path.GetInvalidPathChars())
			{
				if (outputName.Contains(c.ToString()))
                    outputName = outputName.Replace(c, '_');
			}

            // Characters from GetInvalidPathChars are replaced first; "*" is then replaced
            // separately with "_".
            if (outputName.Contains("*"))
                outputName = outputName.Replace('*', '_');

			if (iBackSlashIndex != -1)
                outputName = inputFileName.Remove(iBackSlashIndex + 1) + outputName;

			return outputName;
		}

		/// <summary>
		///		This method gets the file name without its extension
		/// </summary>
		/// <param name="sourceFileName">filename from which we wish to remove the invalid characters.</param>
		/// <returns>the default file name for saving</returns>
		public static string GetDefaultSaveFileName(string sourceFileName)
		{
			string defaultSaveFileName = "";

			if (string.IsNullOrEmpty(sourceFileName))
				return defaultSaveFileName;

			sourceFileName = RemoveInvalidCharacters(sourceFileName);

			string sFileName = Path.GetFileName(sourceFileName);
			if (string.IsNullOrEmpty(sFileName))
				return defaultSaveFileName;

			FILEINFO inFileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(sourceFileName, inFileInfo);

			int iFirstDotIndex = -1;

			defaultSaveFileName = sFileName;

			string extName = "";
			for (int i = 0; i < inFileInfo.fileExtList.Count; i++)
			{
				extName = "." + inFileInfo.fileExtList[i].ToString().ToLower();
				// A known extension found after position 0 marks where to cut, so "a.b.stp" gives
				// "a.b". If none matches, the cut falls at the first dot, and "a.b.x" gives "a".
				iFirstDotIndex = defaultSaveFileName.ToLower().IndexOf(extName);
				if (iFirstDotIndex > 0)
					break;
			}

			if (iFirstDotIndex < 0)
				iFirstDotIndex = defaultSaveFileName.IndexOf('.');

			if (iFirstDotIndex > 0)
				defaultSaveFileName = defaultSaveFileName.Remove(iFirstDotIndex);

			if (inFileInfo.fileExtList != null)
			{
				inFileInfo.fileExtList.Clear();
				inFileInfo.fileExtList = null;
			}

			return defaultSaveFileName;
		}

		public static string GetInputFileFilterName(string filePath)
		{
			//First check for file existence
			if (!File.Exists(filePath))
                return null;

			string retFilterName = null;

			//Get The file extension from the filePath
			string strExt = System.IO.Path.GetExtension(filePath).Replace(".", "").ToLower();

			//Get the File Filter for prt and asm Extensions
			//based on the Type of file (Ug or Proe or SE)
			FILEINFO fileInfoTemp = new FILEINFO();
			FileDialogs.GetDoctypeFiletypeAndExtensions(filePath, fileInfoTemp);
			if ((string.Compare(fileInfoTemp.eFileType, "ProENGINEER") == 0)
				&& fileInfoTemp.fileExtList != null && fileInfoTemp.fileExtList.Count > 0)//Proe
			{
				// For ProENGINEER, the first catalogue extension replaces the real one, so
				// versioned names such as "x.prt.3" can still match.
				strExt = fileInfoTemp.fileExtList[0] as string;
			}


			XmlNodeList nodeFilter = LoadAndObtainNodeFilter();
			if (nodeFilter != null)
			{
				bool bExtensionFound = false;

				for (int i = 0; i < nodeFilter.Count; i++)
				{
					cXmlNode node = new cXmlNode(nodeFilter.Item(i));

					int iEachListExtensionCount = node.ExtensionCount;
					for (int j = 0; j < iEachListExtensionCount; ++j)
					{
						node.Index = j;
						string sExt = node.ExtensionName.ToLower();

						if (sExt == strExt)
						{
							bExtensionFound = true;

							if (sExt == "prt")
							{
								bool IsProESTL = false;
                                if (IsProEngineerFile(filePath, ref IsProESTL) == true)
									retFilterName = node.NodeName;
								else
                                    retFilterName = "NX Files (*.prt)";
							}
							else                   //Asm
							{
                                retFilterName = node.NodeName;
							}

							if (sExt == "asm")//SE
							{
								bool IsProESTL = false;
								if (IsProEngineerFile(filePath, ref IsProESTL) == true)
									retFilterName = node.NodeName;
								else
                                    retFilterName = "SolidEdge Files (*.par;*.asm;*.psm;*.pwd)";
							}
							break;
						}
					}
					if (bExtensionFound == true)
						break;
				}
			}
			return retFilterName;
		}

        public static IAppInterface MainApp
        {
            set
            {
                m_MainApp = value;
            }
            get
            {
                return m_MainApp;
            }
        }

        /// <summary>
        /// Get the Last accessed file Icon name
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFileIconName(string filePath)
        {
            FILEINFO fileInfoTemp = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(filePath, fileInfoTemp);

            string icon = fileInfoTemp.strIcon;
            fileInfoTemp.Clear();

            return icon;
        }

        /// <summary>
        /// Fetch the Icon name for a given file types
        /// This method is specific for Enview UI
        /// Caller should call MainApp.MainApp.GetFilePathForFileIcon to 
        /// get the complete path
        /// </summary>
        /// <param name="filetype"></param>
        /// <returns>Icon Name</returns>
        public static string GetFileIconNameFromFileType(string filetype, string fileName)
        {
            string sIconName = null;
            XmlNodeList nodeFilters = LoadAndObtainNodeFilter();
            if (nodeFilters == null)
                return null;
            for (int i = 0; i < nodeFilters.Count; i++)
            {
                XmlNode xnode = nodeFilters.Item(i);
                cXmlNode node = new cXmlNode(xnode);
                if (node.FileType == filetype)
                {
                    sIconName = GetFileIconFromAttribute(xnode, fileName);
                    if (!string.IsNullOrEmpty(sIconName))
                        break;
                    sIconName = node.Icon;
                    break;
                }
            }
            return sIconName;
        }

        /// <summary>
        /// Get icon availabe in extension tag of xml
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="fileName"></param>
        /// <returns>Icon Name of particular File Extension</returns>
        private static string GetFileIconFromAttribute(XmlNode Node, string fileName)
        {
            int index = fileName.IndexOf(".");
            // This takes everything after the first dot, so "a.b.prt" gives "b.prt". The match is
            // case-sensitive against the Extension text.
            string sExtension = fileName.Substring(index + 1);
            XmlNodeList versionNodeFilter = Node.SelectNodes("Extension");
            string icon = null;
            // Icon attributes are checked only when a filter has more than one extension;
            // otherwise the filter-level Icon is used.
            if (versionNodeFilter.Count > 1)
            {
                for (int j = 0; j < versionNodeFilter.Count; ++j)
                {
                    XmlNode vnode = versionNodeFilter.Item(j);
                    if (sExtension == vnode.InnerText)
                    {
                        XmlAttribute attribute = vnode.Attributes["icon"];
                        if (attribute != null)
                        {
                            icon = attribute.Value;
                            break;
                        }
                    }
                }
            }
            return icon;
        }

        #region Save as Functions

        /// <summary>
        /// Uses custom save as file dialog, Load xml, create combined filter list and 
        /// return the Modified Output File
        /// </summary>
        /// <param name="InputFileName"></param>
        /// <param name="SubType"></param>
        /// <param name="IsAssembly"></param>
        /// <param name="saveFileName"></param>
        /// <param name="SelVersion"></param>
        /// <param name="SelFilterText"></param>
        /// <param name="docType"></param>
        /// <returns>true - when valid filename was selected, false - file naem not selected</returns>
        public static bool GetFileNameFromSaveAsFileDialog(string InputFileName, CADDOCSUBTYPE SubType, bool IsAssembly,
      ref string saveFileName, ref string SelVersion, ref string SelFilterText, short  docType)
        {
            FILEINFO inFileInfo = new FILEINFO();
            FileDialogs.GetDoctypeFiletypeAndExtensions(InputFileName, inFileInfo);

            ArrayList DocTypeList = new ArrayList();
            // A negative docType means the caller gave none, and the list falls back to CAD3D.
            if (docType >= 0)
                DocTypeList.Add(docType);
            else
                DocTypeList.Add(DOCUMENTTYPE.CAD3D);

            Dictionary<string, string> dlgFilterList = GetModifiedDlgFilterList(DocTypeList, SubType, inFileInfo.eFileType, FILEDIALOGOPTION.SAVE);
            ArrayList Keys = new ArrayList(dlgFilterList.Keys);
            ArrayList FilterTypeValues = new ArrayList(dlgFilterList.Values);

            if (Keys != null && Keys.Count > 0)
            {
                if (IsAssembly)
                {
                    for (int index = 0; index < Keys.Count; index++)
                    {
                        // After RemoveAt the next entry moves into this index and the loop then
                        // increments past it, so two adjacent "xyz" entries leave the second one
                        // in place.
                        if ((Keys[index] as string).Contains("xyz"))
                        {
                            Keys.RemoveAt(index);
                            FilterTypeValues.RemoveAt(index);
                        }
                        else if ((Keys[index] as string).Contains("|*.sldprt;*.sldasm|"))
                            Keys[index] = (Keys[index] as string).Replace("|*.sldprt;*.sldasm|", "|*.sldasm;*.sldprt|");
                        else if ((Keys[index] as string).Contains("|*.CATPart;*.CATProduct|"))
                            Keys[index] = (Keys[index] as string).Replace("|*.CATPart;*.CATProduct|", "|*.CATProduct;*.CATPart|");
                    }
                }
                int selInd = -1;
                // Storing the keys in FilterList makes GetDlgFilter use them as-is instead of
                // reading the catalogue. FilterList is cleared again once each dialog closes.
                FilterList = Keys;

                string strDefaultTargetFileName = GetDefaultSaveFileName(InputFileName);
                bool Continue_Save = true;
                // The loop reopens the dialog until a name passes the check or the user cancels.
                while (Continue_Save == true)
                {
                    FilterList = Keys;
                    saveFileName = GetFileName(strDefaultTargetFileName, ref SelVersion, ref selInd);
                    FilterList = null;
                    if (saveFileName == null)
                    {
                        return false;
                    }

                    FILEINFO outFileInfo = new FILEINFO();
                    FileDialogs.GetDoctypeFiletypeAndExtensions(saveFileName, outFileInfo);
                    // For these two file types a path is accepted only if every character encodes
                    // to one UTF-8 byte. Any non-ASCII character makes the byte count exceed the
                    // length and reopens the dialog with an empty default name.
                    if (outFileInfo.eFileType == "CATIAV5" || outFileInfo.eFileType == "CGR")
                    {
                        System.Text.Encoding enc = System.Text.Encoding.UTF8;
                        int bytes = enc.GetBytes(saveFileName).Length;
                        if (bytes != saveFileName.Length)
                        {
                            MessageBox.Show("File name or file path contains invalid characters. Either change the file name or the output directory",
                                "Invalid File Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            strDefaultTargetFileName = "";
                        }
                        else
                        {
                            Continue_Save = false;
                        }
                    }
                    else
                    {
                        Continue_Save = false;
                    }

                }
                // selInd is the 1-based FilterIndex written by the dialog call above, yet it
                // indexes the 0-based value list directly. It starts at -1 and is only written
                // when the dialog returns OK. Cancel returns null first, so this line is never
                // reached with -1.
                SelFilterText = FilterTypeValues[selInd].ToString();
                return true;
            }


            return false;
        }

        #endregion
    }


}
