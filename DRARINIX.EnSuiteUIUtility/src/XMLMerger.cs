/*
 * Keeps a local XML component catalog in step with a master catalog and turns the differences into
 * ordered download lists of SUpdateDetails. SetSourceFiles stores both paths, and each of the
 * three check methods starts with MergeFiles(false), which either folds master's DRARINIX_List
 * children into the local file or copies master over it. Each check then reloads both files from
 * disk into the shared document fields. CheckUpdateBasic only compares build numbers. CheckUpdate
 * and GetFirstTimeInstallationComponentList build lists of components and missing prerequisites,
 * sorted by state or order number and deduplicated by download URL.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	/// Across calls only the two file paths and the download folder persist. The two XmlDocument
	/// fields are overwritten by whichever method runs, so each method works only on the documents
	/// it loaded itself.
	/// </summary>
	internal sealed class XMLMerger 
	{
		/// <summary>
		/// Set only by SetSourceFiles and null until then. File.Exists(null) returns false, so
		/// before that call every check reports UPDATE_MASTERXML_NOT_FOUND.
		/// </summary>
		private string m_strLocalXMLFile;
		private string m_strMasterXMLFile;

		/// <summary>
		/// Replaced by a fresh XmlDocument in each loading method. GetPrerequisitesUpdateList edits
		/// nodes of m_localDocument, which GetDownloadComponentsList then saves.
		/// </summary>
		private XmlDocument m_localDocument;
		private XmlDocument m_masterDocument;

		/// <summary>
		/// Joined with each URL's file name to form local download paths. With the empty default,
		/// Path.Combine returns the bare file name, which is a path relative to the current
		/// directory.
		/// </summary>
		private string m_DownloadFolderPath;

		public XMLMerger()
		{
			m_DownloadFolderPath = "";
		}

		public XMLMerger(string DownloadFolderPath)
		{
			m_DownloadFolderPath = DownloadFolderPath;
		}

		/// <summary>
		/// Saves the master document, as loaded, over the local path, creating or overwriting the
		/// file. Any exception, for instance no write access, becomes false, which callers report
		/// as UPDATE_LOCALXML_WRITE_ACCESS_DENIED. m_masterDocument must already be loaded.
		/// </summary>
		private bool CopyMasterFileToLocalFile()
		{
			try
			{
				m_masterDocument.Save(m_strLocalXMLFile);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Finds installed components whose master build number is higher, then lists the files of
		/// every state step above each such component's current state. It also collects the
		/// prerequisites those components and the "Base" group still need. Entries are added to
		/// componentsList in ascending state order, with prerequisites in front. Prerequisites
		/// found on the machine are marked installed in the local document, which is then saved.
		/// </summary>
		private UPDATE_MESSAGE GetDownloadComponentsList(ref ArrayList componentsList)
		{
			if (!File.Exists(m_strMasterXMLFile))
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			m_masterDocument = new XmlDocument();

			try
			{
				m_masterDocument.Load(m_strMasterXMLFile);
			}
			catch
			{
				// A parse error is reported the same way as a missing file.
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}


			XmlElement rootMasterNode = m_masterDocument.DocumentElement;

			if(rootMasterNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
			}

			if (!File.Exists(m_strLocalXMLFile))
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_NOT_FOUND;
			}

			m_localDocument = new XmlDocument();

			try
			{
				m_localDocument.Load(m_strLocalXMLFile);
			}
			catch
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_NOT_FOUND;
			}

			XmlElement rootLocalNode = m_localDocument.DocumentElement;

			if(m_localDocument == null)
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_ERROR;
			}

			// SelectSingleNode on the document with a bare name matches only the root element, so
			// the local root must be DRARINIX_List.
			XmlNode localMainNode = m_localDocument.SelectSingleNode("DRARINIX_List");
			
			if(localMainNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_ERROR;
			}

			XmlNode masterMainNode = m_masterDocument.SelectSingleNode("DRARINIX_List");
			
			if(masterMainNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
			}

			// Shared by every GetPrerequisitesUpdateList call below. A prerequisite named by
			// several components, or by a component and "Base", is therefore listed once, matched
			// by URL.
			ArrayList prerequisitesDownloadList = new ArrayList();
			
			XmlNodeList localMainNodeList = localMainNode.ChildNodes;

			for(int iLocalMgrNodeCounter = 0; iLocalMgrNodeCounter < localMainNodeList.Count; iLocalMgrNodeCounter++)
			{
				XmlNode localChildNode = (XmlNode)localMainNodeList[iLocalMgrNodeCounter];

				// Only component entries are considered; MGR_StateInfo, MGR_PrerequisitesList and
				// any other children are skipped.
				if(localChildNode.Name != "DRARINIX_MGR")
					continue;

				XmlAttributeCollection localMgrAttributes = localChildNode.Attributes;

				if(localMgrAttributes.Count <= 0)
					continue;

				XmlNode localChildNodeInstallStatus = localChildNode.SelectSingleNode("MGR_Identifier/MGR_InstallStatus");

				if(localChildNodeInstallStatus == null)
					continue;
		
				// Components not installed locally are not offered as updates. Any status other
				// than "No" counts as installed, including unexpected text.
				if(localChildNodeInstallStatus.InnerText=="No")
					continue;

				XmlNode localChildNodeBuildNumberNode = localChildNode.SelectSingleNode("MGR_Identifier/MGR_BuildNumber");
				
				if(localChildNodeBuildNumberNode == null)
					continue;

				// Convert.ToUInt32 throws FormatException on non-numeric text and
				// OverflowException on negative values; nothing in this method catches either.
				UInt32 localChildNodeBuildNumber = Convert.ToUInt32(localChildNodeBuildNumberNode.InnerText);

				bool masterBuildNumberChanged = false;

				XmlNodeList masterMainNodeList = masterMainNode.ChildNodes;

				for(int iMasterMgrNodeCounter = 0; iMasterMgrNodeCounter < masterMainNodeList.Count; iMasterMgrNodeCounter++)
				{
					XmlNode masterChildNode = (XmlNode)masterMainNodeList[iMasterMgrNodeCounter];

					if(masterChildNode.Name != "DRARINIX_MGR")
						continue;

					XmlAttributeCollection masterMgrAttributes = masterChildNode.Attributes;

					if(masterMgrAttributes.Count <= 0)
						continue;

					// Components are matched on their first attribute only, by both name and
					// value, so attribute order in the XML matters.
					if(masterMgrAttributes[0].Name != localMgrAttributes[0].Name)
						continue;
					
					if(masterMgrAttributes[0].Value != localMgrAttributes[0].Value)
						continue;


					XmlNode masterChildNodeBuildNumberNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_BuildNumber");

					if(masterChildNodeBuildNumberNode == null)
						continue;

					UInt32 masterChildNodeBuildNumber = Convert.ToUInt32(masterChildNodeBuildNumberNode.InnerText);

					// Only a strictly higher master build counts. For example, local 120 and
					// master 121 triggers an update, while master 120 leaves
					// masterBuildNumberChanged false.
					if(masterChildNodeBuildNumber > localChildNodeBuildNumber)
					{
						masterBuildNumberChanged = true;
						break;
					}
				}

				if(!masterBuildNumberChanged)
					continue;


				// The local MGR_State is the step the installed component has reached; step lists
				// numbered above it are what remains to download.
				XmlNode localChildNodeBuildStateNode = localChildNode.SelectSingleNode("MGR_Identifier/MGR_State");
				
				if(localChildNodeBuildStateNode == null)
					continue;

				UInt32 localChildNodeBuildState = Convert.ToUInt32(localChildNodeBuildStateNode.InnerText);

				// Step lists are read from the local document, whose MGR_StateInfo MergeFiles has
				// just replaced with master's content. They hang off the DRARINIX_List root, not
				// off the component.
				XmlNodeList localMgrStateInfoNodeList = localMainNode.SelectNodes("MGR_StateInfo/MGR_CompList");

				for(int iStateInfoNodeCounter = 0; iStateInfoNodeCounter < localMgrStateInfoNodeList.Count; iStateInfoNodeCounter++)
				{
					XmlNodeList localMgrCompListNodes = localMgrStateInfoNodeList[iStateInfoNodeCounter].ChildNodes;

					XmlAttributeCollection stateInfoNodeAttributes = localMgrStateInfoNodeList[iStateInfoNodeCounter].Attributes;

					if(stateInfoNodeAttributes.Count <= 0)
						continue;

					// The step number must sit in the list's first attribute, named "No"; lists
					// without it are ignored.
					if(stateInfoNodeAttributes[0].Name != "No")
						continue;
					
					UInt32 localStateInfoNumber = Convert.ToUInt32(stateInfoNodeAttributes[0].Value);
					
					// Steps at or below the current state are done. For example, state 2 with
					// lists No=2, 3 and 4 keeps 3 and 4, giving one entry each for this component.
					if(localStateInfoNumber <= localChildNodeBuildState)
						continue;

					for(int iCompListNodeIndex = 0; iCompListNodeIndex<localMgrCompListNodes.Count; iCompListNodeIndex++)
					{
						XmlAttributeCollection compListNodeAtributes = localMgrCompListNodes[iCompListNodeIndex].Attributes;

						if(compListNodeAtributes.Count <= 0)
							continue;

						if(compListNodeAtributes[0].Name !=	 "ID")
							continue;

						// Within a step list, only entries whose first attribute is ID and equals
						// the component's identifier describe this component's file.
						if(compListNodeAtributes[0].Value != localMgrAttributes[0].Value)
							continue;


						// MGR_DownloadURL, MGR_Size, MGR_CommandLineOptions, MGR_AdminInstall and
						// MGR_Restart are read below without null checks, so they must exist, and
						// the numeric ones must parse. MGR_AuxiliaryFiles is optional.
						XmlNode downloadURLNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_DownloadURL");

						XmlNode sizeNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_Size");

						XmlNode commandLineOptionNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_CommandLineOptions");

						XmlNode adminInstallNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_AdminInstall");

						XmlNode restartNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_Restart");

						XmlNode auxilaryFilesNode = localMgrCompListNodes[iCompListNodeIndex].SelectSingleNode("MGR_AuxiliaryFiles");

						SUpdateDetails structUpdateDetails = new SUpdateDetails();

						structUpdateDetails.m_strDownloadURL = downloadURLNode.InnerText;
					
						// The step number becomes the sort key for the ordered insert into
						// componentsList.
						structUpdateDetails.m_uiStateNumber = localStateInfoNumber;
					
						structUpdateDetails.m_dSize = Convert.ToDouble(sizeNode.InnerText);

						structUpdateDetails.m_CommandLineOptions = commandLineOptionNode.InnerText;
					
						structUpdateDetails.m_IsAdminRightsRequired = Convert.ToInt32(adminInstallNode.InnerText);
					
						structUpdateDetails.m_RestartRequired = Convert.ToUInt32(restartNode.InnerText);
						
						// Path.GetFileName keeps the text after the last slash, so a URL ending in
						// /setup/app.msi gives app.msi. Two URLs with the same final name map to
						// the same download path.
						string downloadedfileName = Path.GetFileName(structUpdateDetails.m_strDownloadURL);

						structUpdateDetails.m_DownloadedFilePath = Path.Combine(m_DownloadFolderPath, downloadedfileName);

						structUpdateDetails.m_HighlightsList = new ArrayList();

						if(auxilaryFilesNode != null)
						{
							// Each MGR_File becomes an auxiliary download. Its first attribute,
							// whatever its name, is parsed as the file type, and 1 is used when it
							// has none. Files without MGR_DownloadURL are skipped.
							XmlNodeList auxilaryFilesList = auxilaryFilesNode.SelectNodes("MGR_File");

							for(int iHighlightNode = 0; iHighlightNode < auxilaryFilesList.Count; iHighlightNode++)
							{
								SHighlightsDetails highlightsDetail = new SHighlightsDetails();

								XmlAttributeCollection highlightsAttributes = auxilaryFilesList[iHighlightNode].Attributes;

								if(highlightsAttributes.Count > 0)
								{
									highlightsDetail.m_FileType = Convert.ToInt32(highlightsAttributes[0].Value);
								}
								else
								{
									highlightsDetail.m_FileType = 1;
								}

								XmlNode highlightsNode = auxilaryFilesList[iHighlightNode].SelectSingleNode("MGR_DownloadURL");

								if(highlightsNode == null)
									continue;

								highlightsDetail.m_HighlightsURLPath = highlightsNode.InnerText;
				                
								string highlightsfileName = Path.GetFileName(highlightsDetail.m_HighlightsURLPath);

								highlightsDetail.m_DownloadedHighlightsPath = Path.Combine(m_DownloadFolderPath, highlightsfileName);

								structUpdateDetails.m_HighlightsList.Add(highlightsDetail);
							}
						}
                        
						// Called before the duplicate check, so this component's prerequisites are
						// gathered even when its own entry is then dropped as a duplicate.
						GetPrerequisitesUpdateList(localMgrAttributes[0].Value, ref localMainNode, ref prerequisitesDownloadList);

                         
						// Every break in this block leaves the comp-list loop, so each step list
						// contributes at most one entry for this component.
						if(componentsList.Count == 0)
						{
							componentsList.Add(structUpdateDetails);
							break;
						}
						
						int listIndex = 0;
						bool compAlreadyAdded = false;

						for(listIndex = 0; listIndex < componentsList.Count; listIndex++)
						{
							// URLs are compared case-insensitively because the third argument is
							// true.
							if(String.Compare(((SUpdateDetails)componentsList[listIndex]).m_strDownloadURL, 
																structUpdateDetails.m_strDownloadURL, true) == 0)
							{
								compAlreadyAdded = true;
								break;
							}
						}

						if(compAlreadyAdded)
							break;

						
						// Ordered insert: the entry goes before the first existing entry with a
						// larger state number, or at the end. For example, states [2, 5] plus 3
						// give [2, 3, 5], and [2, 5] plus another 5 give [2, 5, 5], with the new
						// entry after the equal one.
						for(listIndex = 0; listIndex < componentsList.Count; listIndex++)
						{
							SUpdateDetails tempStruct = (SUpdateDetails)componentsList[listIndex];
							
							if(localStateInfoNumber < tempStruct.m_uiStateNumber)
							{
								componentsList.Insert(listIndex, structUpdateDetails);
								break;
							}

							if(listIndex == componentsList.Count-1)
							{
								componentsList.Add(structUpdateDetails);
								break;
							}
						}
						break;
					}                    
				}
			}

			
			// "Base" prerequisites are collected only when some component needs updating. The
			// whole prerequisite list, already sorted by MGR_Order, is then placed ahead of the
			// components.
			if(componentsList.Count > 0)
			{
				GetPrerequisitesUpdateList("Base", ref localMainNode, ref prerequisitesDownloadList);
				componentsList.InsertRange(0, prerequisitesDownloadList);
			}
			
			// Persists any MGR_InstallStatus values that GetPrerequisitesUpdateList changed to
			// "Yes". This save is outside a try block, so a write failure reaches the caller as an
			// exception.
			m_localDocument.Save(m_strLocalXMLFile);

			if(componentsList.Count > 0)
			{
				return UPDATE_MESSAGE.UPDATE_AVAILABLE;
			}

			// UPDATE_LATEST here means no installed component has a newer master build; the local
			// file has still been saved.
			return UPDATE_MESSAGE.UPDATE_LATEST;
		}
  
		/// <summary>
		/// Adds every prerequisite from the MGR_Prerequisites groups whose first attribute equals
		/// ComponentName, unless it is marked installed or found on this machine. Detected ones get
		/// MGR_InstallStatus set to "Yes" in the local document, so later calls skip them. The list
		/// stays ascending by MGR_Order and unique by URL, ignoring case.
		/// </summary>
		private void GetPrerequisitesUpdateList(string ComponentName, ref XmlNode LocalRootNode, ref ArrayList PrerequisitesDownloadList)
		{
			XmlNodeList localPrereqListNodeList = LocalRootNode.SelectNodes("MGR_PrerequisitesList/MGR_Prerequisites");
	
			for(int iLocalPrereqListCounter = 0; iLocalPrereqListCounter < localPrereqListNodeList.Count; iLocalPrereqListCounter++)
			{
				// Each MGR_Prerequisites element must carry at least one attribute; its first
				// value names the component, or "Base".
				if(localPrereqListNodeList[iLocalPrereqListCounter].Attributes[0].Value != ComponentName)
					continue;

				// Every child of the group is treated as a prerequisite and must contain
				// MGR_Identifier/MGR_InstallStatus, which is read without a null check.
				XmlNodeList localPrereqNodeList = localPrereqListNodeList[iLocalPrereqListCounter].ChildNodes;

				for(int iLocalPrereqChildNodeCounter = 0; iLocalPrereqChildNodeCounter < localPrereqNodeList.Count; iLocalPrereqChildNodeCounter++)
				{
					XmlNode localPrereqChildNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_InstallStatus");

					if(localPrereqChildNode.InnerText=="Yes")
						continue;

					XmlNode prereqChildNodeLocationNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Location");
					
					// These five identifier fields are needed to test for an installed copy. An
					// entry lacking any of them is skipped entirely: it is neither detected nor
					// queued for download.
					if(prereqChildNodeLocationNode == null)
						continue;
			
					XmlNode prereqChildNodeFileNameNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_FileName");
					
					if(prereqChildNodeFileNameNode == null)
						continue;
						
					XmlNode prereqChildNodeRelativePathNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_RelativePath");
					
					if(prereqChildNodeRelativePathNode == null)
						continue;
			
					XmlNode prereqChildNodeVersionInfoNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Version");

					if(prereqChildNodeVersionInfoNode == null)
						continue;
						
					XmlNode CheckCurrentVersionOnlyNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_CheckCurrentVersionOnly");
					
					if(CheckCurrentVersionOnlyNode == null)
						continue;


					SUpdateDetails structUpdateDetails = new SUpdateDetails();
					bool installationDone = false;

					string strEnumString = prereqChildNodeLocationNode.InnerText;
					string strFileName = prereqChildNodeFileNameNode.InnerText;
					string strRelativePath = prereqChildNodeRelativePathNode.InnerText;
					string strVersionInfo = prereqChildNodeVersionInfoNode.InnerText;

					// Empty location and file name leave no file to inspect. Only an entry whose
					// first attribute is DotNetFrameWork is then checked against the running
					// runtime; any other such entry keeps installationDone false and is queued.
					if(strEnumString == "" && strFileName == "")
					{
						if(localPrereqNodeList[iLocalPrereqChildNodeCounter].Attributes[0].Value == "DotNetFrameWork")
						{
							// Parts not present stay 0 in the new array, so "2.0" becomes 2,0,0,0.
							// The version must have at most four numeric parts.
							string[] splitVersionInfo = strVersionInfo.Split('.');
							int[] piVersionNoArray = new int[4];

							for(int i=0; i<splitVersionInfo.Length; i++)
							{
								piVersionNoArray[i] = Convert.ToInt32(splitVersionInfo[i]);
							}

							// Environment.Version is the version of the common language runtime
							// this process runs on, not a list of every runtime installed.
							Version dotNetFrameWorkVersion = Environment.Version;
							
							if(CheckCurrentVersionOnlyNode.InnerText == "1")
							{
								if(piVersionNoArray[0] == dotNetFrameWorkVersion.Major &&
									piVersionNoArray[1] == dotNetFrameWorkVersion.Minor)
								{
									if(piVersionNoArray[2] == 0 && piVersionNoArray[3] == 0)
									{
										installationDone = true;
									}
									else if(piVersionNoArray[2] == dotNetFrameWorkVersion.Build && piVersionNoArray[3] == 0)
									{
										installationDone = true;
									}
									else if(piVersionNoArray[2] == dotNetFrameWorkVersion.Build && piVersionNoArray[3] == dotNetFrameWorkVersion.Revision)
									{
										installationDone = true;
									}
								}
							}
							else
							{
								// Minimum mode accepts a runtime whose major.minor.build is at
								// least the required one. For example, with required 2.0.50727.100
								// and runtime 2.0.50727.42, major and minor are equal and build
								// 50727 >= 50727, so it passes.
								if(dotNetFrameWorkVersion.Major > piVersionNoArray[0])
								{
									installationDone = true;
								}


								if(dotNetFrameWorkVersion.Major == piVersionNoArray[0] &&
									dotNetFrameWorkVersion.Minor > piVersionNoArray[1])
								{
									installationDone = true;
								}


								if(dotNetFrameWorkVersion.Major == piVersionNoArray[0] &&
									dotNetFrameWorkVersion.Minor == piVersionNoArray[1] &&
									dotNetFrameWorkVersion.Build >= piVersionNoArray[2])
								{
									installationDone = true;
								}

								if(dotNetFrameWorkVersion.Major == piVersionNoArray[0] &&
									dotNetFrameWorkVersion.Minor == piVersionNoArray[1] &&
									dotNetFrameWorkVersion.Build == piVersionNoArray[2] &&
									dotNetFrameWorkVersion.Revision >= piVersionNoArray[3])
								{
									installationDone = true;
								}
							}


							if(installationDone)
							{
								// Written into the local document only; the change reaches disk
								// when GetDownloadComponentsList saves.
								localPrereqChildNode.InnerText = "Yes";
							}
						}
					}
					else if(CheckPrerequisitesInstallation(strEnumString, strFileName, strRelativePath, strVersionInfo, Convert.ToInt32(CheckCurrentVersionOnlyNode.InnerText)))
					{
						// The file was found on disk with an acceptable product version, so it is
						// marked installed and not downloaded. MGR_CheckCurrentVersionOnly must be
						// numeric text, since it is converted before that call.
						installationDone = true;
						localPrereqChildNode.InnerText = "Yes";
					}
					else
					{
						installationDone = false;
					}

					if(!installationDone)
					{
						// Download details are needed only for missing prerequisites, and an entry
						// lacking any of them is left out of the list. MGR_DownloadURL sits
						// directly under the prerequisite; the rest are under MGR_Identifier.
						XmlNode prereqChildNodeCommandLineOptions = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_CommandLineOptions");
					
						if(prereqChildNodeCommandLineOptions == null)
							continue;

						XmlNode prereqChildNodeFileDownloadURLNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_DownloadURL");
					
						if(prereqChildNodeFileDownloadURLNode == null)
							continue;
			
						XmlNode prereqChildNodeSizeNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Size");
					
						if(prereqChildNodeSizeNode == null)
							continue;

						XmlNode prereqChildNodeAdminInstallNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_AdminInstall");
					
						if(prereqChildNodeAdminInstallNode == null)
							continue;

						XmlNode prereqChildNodeRestartNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Restart");
					
						if(prereqChildNodeRestartNode == null)
							continue;

						XmlNode prereqChildNodeOrderNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Order");
					
						if(prereqChildNodeOrderNode == null)
							continue;


						structUpdateDetails.m_IsPrerequisite = true;
						
						structUpdateDetails.m_CommandLineOptions = prereqChildNodeCommandLineOptions.InnerText;
						structUpdateDetails.m_strDownloadURL = prereqChildNodeFileDownloadURLNode.InnerText;

						string downloadedfileName = Path.GetFileName(structUpdateDetails.m_strDownloadURL);

						structUpdateDetails.m_DownloadedFilePath = Path.Combine(m_DownloadFolderPath, downloadedfileName);

						structUpdateDetails.m_dSize = Convert.ToDouble(prereqChildNodeSizeNode.InnerText);
						structUpdateDetails.m_IsAdminRightsRequired = Convert.ToInt32(prereqChildNodeAdminInstallNode.InnerText);
						structUpdateDetails.m_RestartRequired = Convert.ToUInt32(prereqChildNodeRestartNode.InnerText);
						// MGR_Order goes into the same field a component uses for its state
						// number, so the ordered insert below sorts prerequisites by it.
						structUpdateDetails.m_uiStateNumber = Convert.ToUInt32(prereqChildNodeOrderNode.InnerText);

						structUpdateDetails.m_HighlightsList = new ArrayList();

						XmlNode prereqChildNodeAuxilaryFilesNode = localPrereqNodeList[iLocalPrereqChildNodeCounter].SelectSingleNode("MGR_AuxiliaryFiles");

						if(prereqChildNodeAuxilaryFilesNode != null)
						{
							XmlNodeList auxilaryFilesList = prereqChildNodeAuxilaryFilesNode.SelectNodes("MGR_File");

							for(int iHighlightNode = 0; iHighlightNode < auxilaryFilesList.Count; iHighlightNode++)
							{
								SHighlightsDetails highlightsDetail = new SHighlightsDetails();

								XmlAttributeCollection highlightsAttributes = auxilaryFilesList[iHighlightNode].Attributes;

								if(highlightsAttributes.Count > 0)
								{
									highlightsDetail.m_FileType = Convert.ToInt32(highlightsAttributes[0].Value);
								}
								else
								{
									highlightsDetail.m_FileType = 1;
								}

								XmlNode highlightsNode = auxilaryFilesList[iHighlightNode].SelectSingleNode("MGR_DownloadURL");

								if(highlightsNode == null)
									continue;

								highlightsDetail.m_HighlightsURLPath = highlightsNode.InnerText;

								string highlightsfileName = Path.GetFileName(highlightsDetail.m_HighlightsURLPath);

								highlightsDetail.m_DownloadedHighlightsPath = Path.Combine(m_DownloadFolderPath, highlightsfileName);

								structUpdateDetails.m_HighlightsList.Add(highlightsDetail);
							}
						}

						// Unlike the component loop, continue here moves on to the next
						// prerequisite, so one group can add several entries.
						if(PrerequisitesDownloadList.Count == 0)
						{
							PrerequisitesDownloadList.Add(structUpdateDetails);
							continue;
						}

						int listIndex = 0;
						bool compAlreadyAdded = false;

						// An entry is skipped when its URL, ignoring case, is already present from
						// this or an earlier call.
						for(listIndex = 0; listIndex < PrerequisitesDownloadList.Count; listIndex++)
						{
							if(String.Compare(((SUpdateDetails)PrerequisitesDownloadList[listIndex]).m_strDownloadURL, 
								structUpdateDetails.m_strDownloadURL, true) == 0)
							{
								compAlreadyAdded = true;
								break;
							}
						}

						if(compAlreadyAdded)
							continue;


						// Inserted before the first entry with a larger order number, or at the
						// end. For example, orders [1, 3] plus 2 give [1, 2, 3].
						for(listIndex = 0; listIndex < PrerequisitesDownloadList.Count; listIndex++)
						{
							SUpdateDetails tempStruct = (SUpdateDetails)PrerequisitesDownloadList[listIndex];
							
							if(structUpdateDetails.m_uiStateNumber < tempStruct.m_uiStateNumber)
							{
								PrerequisitesDownloadList.Insert(listIndex, structUpdateDetails);
								break;
							}

							if(listIndex == PrerequisitesDownloadList.Count-1)
							{
								PrerequisitesDownloadList.Add(structUpdateDetails);
								break;
							}
						}


					}
				}    
			}

		}

		/// <summary>
		/// For each requested ID, looks in master for a DRARINIX_MGR whose install status is "No"
		/// and whose first attribute value equals the ID, and adds its download details. The list
		/// may already hold entries from GetDownloadComponentsList; new ones are merged in by state
		/// number with the same URL deduplication. The local file must exist but is not read.
		/// </summary>
		private UPDATE_MESSAGE GetUpdateDetailsOfComponents(ArrayList objComponentIDArrayList, ref ArrayList objUpdateDetailsArrayList)
		{
			// An empty ID list is reported before any file is touched.
			if(objComponentIDArrayList.Count <= 0)
			{
				return UPDATE_MESSAGE.UPDATE_NO_COMPONENT_LIST;
			}

			if (!File.Exists(m_strMasterXMLFile))
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			m_masterDocument = new XmlDocument();

			try
			{
				m_masterDocument.Load(m_strMasterXMLFile);
			}
			catch
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			XmlElement rootMasterNode = m_masterDocument.DocumentElement;

			if(rootMasterNode == null)
			{
				// Here an empty master root is reported as not found, whereas the other loaders
				// report it as an error.
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			if (!File.Exists(m_strLocalXMLFile))
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_NOT_FOUND;
			}

			XmlNode masterMainNode = m_masterDocument.SelectSingleNode("DRARINIX_List");
			
			if(masterMainNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
			}

			// Every element of objComponentIDArrayList must be a string; foreach casts each one
			// and throws InvalidCastException otherwise.
			foreach(string strComponentID in objComponentIDArrayList)
			{
				XmlNodeList masterMainNodeList = masterMainNode.ChildNodes;

				for(int iMasterMgrNodeCounter = 0; iMasterMgrNodeCounter < masterMainNodeList.Count; iMasterMgrNodeCounter++)
				{
					XmlNode masterChildNode = (XmlNode)masterMainNodeList[iMasterMgrNodeCounter];

					if(masterChildNode.Name != "DRARINIX_MGR")
						continue;

					XmlAttributeCollection masterMgrAttributes = masterChildNode.Attributes;

					if(masterMgrAttributes.Count <= 0)
						continue;

					XmlNode masterInstalledNodeStateNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_InstallStatus");

					if(masterInstalledNodeStateNode==null)
						continue;
			
					// Only entries whose master status is "No" qualify. Matching uses the first
					// attribute's value, whatever its name.
					if(masterInstalledNodeStateNode.InnerText!="No")
						continue;

					if(masterMgrAttributes[0].Value != strComponentID)
						continue;

					
					XmlNode masterChildNodeDownloadURLNode = masterChildNode.SelectSingleNode("MGR_DownloadURL");

					if(masterChildNodeDownloadURLNode == null)
						continue;

					SUpdateDetails structUpdateDetails = new SUpdateDetails();

					structUpdateDetails.m_strDownloadURL = masterChildNodeDownloadURLNode.InnerText;



					XmlNode masterChildNodeAuxilaryFilesNode = masterChildNode.SelectSingleNode("MGR_AuxiliaryFiles");

					// When MGR_AuxiliaryFiles is absent, a new empty element that is never
					// attached to the document is used. The loop below then runs zero times and
					// the highlights list stays empty.
					if(masterChildNodeAuxilaryFilesNode == null)
						masterChildNodeAuxilaryFilesNode = m_masterDocument.CreateElement("MGR_AuxiliaryFiles");

					XmlNodeList auxilaryFilesList = masterChildNodeAuxilaryFilesNode.SelectNodes("MGR_File");

					structUpdateDetails.m_HighlightsList = new ArrayList();

					for(int iHighlightNode = 0; iHighlightNode < auxilaryFilesList.Count; iHighlightNode++)
					{
						SHighlightsDetails highlightsDetail = new SHighlightsDetails();

						XmlAttributeCollection highlightsAttributes = auxilaryFilesList[iHighlightNode].Attributes;

						if(highlightsAttributes.Count > 0)
						{
							highlightsDetail.m_FileType = Convert.ToInt32(highlightsAttributes[0].Value);
						}
						else
						{
							highlightsDetail.m_FileType = 1;
						}

						XmlNode highlightsNode = auxilaryFilesList[iHighlightNode].SelectSingleNode("MGR_DownloadURL");

						if(highlightsNode == null)
							continue;

						highlightsDetail.m_HighlightsURLPath = highlightsNode.InnerText;
				                
						string highlightsfileName = Path.GetFileName(highlightsDetail.m_HighlightsURLPath);

						highlightsDetail.m_DownloadedHighlightsPath = Path.Combine(m_DownloadFolderPath, highlightsfileName);

						structUpdateDetails.m_HighlightsList.Add(highlightsDetail);
					}



					// A missing MGR_State gives state 0, which sorts the entry ahead of any with a
					// positive number. Missing size, options, admin or restart nodes leave those
					// fields at their defaults.
					XmlNode masterChildNodeStateNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_State");
					

					if(masterChildNodeStateNode != null)
					{
						structUpdateDetails.m_uiStateNumber = Convert.ToUInt32(masterChildNodeStateNode.InnerText);
					}
					else
					{
						structUpdateDetails.m_uiStateNumber = 0;
					}



					XmlNode masterChildNodeSizeNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_Size");
					
					if(masterChildNodeSizeNode != null)
					{
						structUpdateDetails.m_dSize = Convert.ToDouble(masterChildNodeSizeNode.InnerText);
					}


					XmlNode masterChildNodeCommandLineOptionsNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_CommandLineOptions");
					
					if(masterChildNodeCommandLineOptionsNode != null)
					{
						structUpdateDetails.m_CommandLineOptions = masterChildNodeCommandLineOptionsNode.InnerText;
					}



					XmlNode masterChildNodeAdminInstallNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_AdminInstall");
					
					if(masterChildNodeAdminInstallNode != null)
					{
						structUpdateDetails.m_IsAdminRightsRequired = Convert.ToInt32(masterChildNodeAdminInstallNode.InnerText);
					}


					XmlNode masterChildNodeRestartNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_Restart");
					
					if(masterChildNodeRestartNode != null)
					{
						structUpdateDetails.m_RestartRequired = Convert.ToUInt32(masterChildNodeRestartNode.InnerText);
					}


					string downloadedfileName = Path.GetFileName(structUpdateDetails.m_strDownloadURL);

					structUpdateDetails.m_DownloadedFilePath = Path.Combine(m_DownloadFolderPath, downloadedfileName);


						
					// An empty list takes the entry directly, and continue keeps scanning master
					// for further matches of the same ID.
					if(objUpdateDetailsArrayList.Count == 0)
					{
						objUpdateDetailsArrayList.Add(structUpdateDetails);
						continue;
					}


					int listIndex = 0;
					bool compAlreadyAdded = false;

					for(listIndex = 0; listIndex < objUpdateDetailsArrayList.Count; listIndex++)
					{
						if(String.Compare(((SUpdateDetails)objUpdateDetailsArrayList[listIndex]).m_strDownloadURL, 
							structUpdateDetails.m_strDownloadURL, true) == 0)
						{
							compAlreadyAdded = true;
							break;
						}
					}

					// On a duplicate URL, break ends the master scan for this ID and moves on to
					// the next requested ID.
					if(compAlreadyAdded)
						break;

						
					// Uses the same ordered insert as the other lists, so new entries interleave
					// by number with the prerequisites and updates already present. For example,
					// [prerequisite order 1, update state 3] plus state 0 puts the new entry
					// first.
					for(listIndex = 0; listIndex < objUpdateDetailsArrayList.Count; listIndex++)
					{
						SUpdateDetails tempStruct = (SUpdateDetails)objUpdateDetailsArrayList[listIndex];
							
						if(structUpdateDetails.m_uiStateNumber < tempStruct.m_uiStateNumber)
						{
							objUpdateDetailsArrayList.Insert(listIndex, structUpdateDetails);
							break;
						}

						if(listIndex == objUpdateDetailsArrayList.Count-1)
						{
							objUpdateDetailsArrayList.Add(structUpdateDetails);
							break;
						}
					}
				} 
			}
			
			// The result counts entries from earlier passes too: UPDATE_LATEST only when the list
			// is still empty.
			if(objUpdateDetailsArrayList.Count <= 0)
			{
				return UPDATE_MESSAGE.UPDATE_LATEST;
			}

			return UPDATE_MESSAGE.UPDATE_AVAILABLE;
		}

		/// <summary>
		/// Both paths must be non-empty, or the call changes nothing. A null argument throws
		/// NullReferenceException on Length. Must run before any check.
		/// </summary>
		public void SetSourceFiles(string strMasterFile, string strLocalFile)
		{
			if(strMasterFile.Length > 0 && strLocalFile.Length > 0)
			{
				m_strLocalXMLFile = strLocalFile;
				m_strMasterXMLFile = strMasterFile;
			}
		}

		/// <summary>
		/// Brings the local catalog up to date with master and saves it. A missing or unparsable
		/// local file, or one without a DRARINIX_List root, is replaced by a copy of master.
		/// Otherwise each child of master's root is matched to a local child by element name, and
		/// components and prerequisite groups also by first attribute. Matched nodes are updated
		/// and unmatched ones added. bMergeCase true overwrites every matched component that has a
		/// status; the callers here pass false.
		/// </summary>
		public UPDATE_MESSAGE MergeFiles(bool bMergeCase)
		{
			if (!File.Exists(m_strMasterXMLFile))
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			// Both documents start fresh on each call, so nothing carries over from earlier calls.
			m_localDocument = new XmlDocument();
			m_masterDocument = new XmlDocument();

			try
			{
				m_masterDocument.Load(m_strMasterXMLFile);
			}
			catch
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
			}

			XmlElement rootMasterNode = m_masterDocument.DocumentElement;

			if(rootMasterNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
			}

			if (!File.Exists(m_strLocalXMLFile))
			{
				// A missing local file counts as a successful merge once master has been copied
				// over it.
				if(CopyMasterFileToLocalFile())
				{
					return UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS;
				}
				else
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_WRITE_ACCESS_DENIED;
				}
			}

			try
			{
				m_localDocument.Load(m_strLocalXMLFile);
			}
			catch
			{
				if(CopyMasterFileToLocalFile())
				{
					return UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS;
				}
				else
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_WRITE_ACCESS_DENIED;
				}
			}

			XmlElement rootLocalNode = m_localDocument.DocumentElement;

			if(m_localDocument == null)
			{
				if(CopyMasterFileToLocalFile())
				{
					return UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS;
				}
				else
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_WRITE_ACCESS_DENIED;
				}
			}

			XmlNode masterMainNode = m_masterDocument.SelectSingleNode("DRARINIX_List");
			
			if(masterMainNode == null)
			{
				return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
			}

			// Master children are processed in document order. Each pass scans the local children
			// for a counterpart and stops at the first match.
			XmlNodeList masterNodesList = masterMainNode.ChildNodes;

			for(int iMasterNodeCounter = 0; iMasterNodeCounter < masterNodesList.Count; iMasterNodeCounter++)
			{
				bool bAddNodeCase = true;

				// Looked up on every pass. If the local root is not DRARINIX_List, the local file
				// is overwritten with master and the merge ends there.
				XmlNode localMainNode = m_localDocument.SelectSingleNode("DRARINIX_List");
				
				if(localMainNode == null)
				{
					if(CopyMasterFileToLocalFile())
					{
						return UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS;
					}
					else
					{
						return UPDATE_MESSAGE.UPDATE_LOCALXML_WRITE_ACCESS_DENIED;
					}
				}

				XmlNodeList localNodesList = localMainNode.ChildNodes;

				XmlNode masterChildNode = (XmlNode)masterNodesList[iMasterNodeCounter];

				for(int iLocalNodeCounter = 0; iLocalNodeCounter < localNodesList.Count; iLocalNodeCounter++)
				{
					XmlNode localChildNode = (XmlNode)localNodesList[iLocalNodeCounter];
					
					// The format version is never overwritten; an existing local one is kept as
					// is.
					if(masterChildNode.Name == "DRARINIX_CFGFormatVersion" &&
						localChildNode.Name == "DRARINIX_CFGFormatVersion")
					{	
						bAddNodeCase = false;
						break;
					}

					
					if(masterChildNode.Name == "DRARINIX_MGR" && localChildNode.Name == "DRARINIX_MGR")
					{
						XmlAttributeCollection masterMgrAttributes = masterChildNode.Attributes;
						XmlAttributeCollection localMgrAttributes = localChildNode.Attributes;

						// A master component without attributes aborts the whole merge with an
						// error before anything is saved. A local component without attributes is
						// simply passed over.
						if(masterMgrAttributes.Count <= 0)
						{
							return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
						}
						
						if(localMgrAttributes.Count <= 0)
							continue;

						if(masterMgrAttributes[0].Name != localMgrAttributes[0].Name)
							continue;
						
						if(masterMgrAttributes[0].Value != localMgrAttributes[0].Value)
							continue;

						XmlNode localInstallationStatusNode = localChildNode.SelectSingleNode("MGR_Identifier/MGR_InstallStatus");


						// A matched local component is refreshed from master when its status is
						// "No" or bMergeCase is true. With false, an installed one keeps its local
						// data, including its old build number, for the update checks. One without
						// MGR_InstallStatus is never refreshed.
						if(localInstallationStatusNode != null &&
							((localInstallationStatusNode.InnerText=="No" && !bMergeCase) ||
							bMergeCase))
						{
							// CloneNode(false) on an element copies its name and attributes but no
							// children. The local attributes are therefore kept, and the content
							// becomes master's inner XML.
							XmlNode cloneNode = localChildNode.CloneNode(false);
							cloneNode.InnerXml = masterChildNode.InnerXml;
							localMainNode.ReplaceChild(cloneNode, localChildNode);
						}

						bAddNodeCase = false;
						break;
					}


					// The step lists are always taken wholesale from master, overwriting the
					// content of the first local MGR_StateInfo.
					if(masterChildNode.Name == "MGR_StateInfo" && 
						localChildNode.Name == "MGR_StateInfo")
					{
						bAddNodeCase = false;

						XmlNode cloneNode = localChildNode.CloneNode(false);
						cloneNode.InnerXml = masterChildNode.InnerXml;
						localMainNode.ReplaceChild(cloneNode, localChildNode);
					
						break;
					}


					if(masterChildNode.Name == "MGR_PrerequisitesList" && 
						localChildNode.Name == "MGR_PrerequisitesList")
					{
						bAddNodeCase = false;

						// Groups and the prerequisites inside them are both matched by the name
						// and value of their first attribute.
						XmlNodeList masterPrereqListNodes = masterChildNode.SelectNodes("MGR_Prerequisites");

						for(int iMasterPrereqListCounter=0; iMasterPrereqListCounter< masterPrereqListNodes.Count; iMasterPrereqListCounter++)
						{
							bool addPrereqListNodeCase = true;

							XmlAttributeCollection masterPrereqListAttributes = masterPrereqListNodes[iMasterPrereqListCounter].Attributes;

							if(masterPrereqListAttributes.Count <= 0)
								continue;
							

							XmlNodeList localPrereqListNodes = localChildNode.SelectNodes("MGR_Prerequisites");

							for(int iLocalPrereqListCounter=0; iLocalPrereqListCounter< localPrereqListNodes.Count; iLocalPrereqListCounter++)
							{
								XmlAttributeCollection localPrereqListAttributes = localPrereqListNodes[iLocalPrereqListCounter].Attributes;

								if(localPrereqListAttributes.Count <= 0)
									continue;

								if(masterPrereqListAttributes[0].Name != localPrereqListAttributes[0].Name)
									continue;
								
								if(masterPrereqListAttributes[0].Value != localPrereqListAttributes[0].Value)
									continue;

								addPrereqListNodeCase = false;

								XmlNodeList masterPrereqNodeList = masterPrereqListNodes[iMasterPrereqListCounter].SelectNodes("MGR_Prereq");

								for(int iMasterPrereqNodeCounter = 0; iMasterPrereqNodeCounter < masterPrereqNodeList.Count; iMasterPrereqNodeCounter++)
								{
									bool addNodeCase = true;

									XmlAttributeCollection masterPrereqNodeChildNodes = masterPrereqNodeList[iMasterPrereqNodeCounter].Attributes;

									if(masterPrereqNodeChildNodes.Count <= 0)
										continue;
									

									XmlNodeList localPrereqNodeList = localPrereqListNodes[iLocalPrereqListCounter].SelectNodes("MGR_Prereq");

									for(int iLocalPrereqNodeCounter = 0; iLocalPrereqNodeCounter < localPrereqNodeList.Count; iLocalPrereqNodeCounter++)
									{
										XmlAttributeCollection localPrereqNodeChildNodes = localPrereqNodeList[iLocalPrereqNodeCounter].Attributes;

										if(localPrereqNodeChildNodes.Count <= 0)
											continue;

										if(masterPrereqNodeChildNodes[0].Name != localPrereqNodeChildNodes[0].Name)
											continue;
										
										if(masterPrereqNodeChildNodes[0].Value != localPrereqNodeChildNodes[0].Value)
											continue;

										addNodeCase = false;

										XmlNode localInstallationStatus = localPrereqNodeList[iLocalPrereqNodeCounter].SelectSingleNode("MGR_Identifier/MGR_InstallStatus");

										// A matched local prerequisite without MGR_InstallStatus
										// is left unchanged.
										if(localInstallationStatus == null)
											break;

										bool bUpdatePrereqs = false;

										if(localInstallationStatus.InnerText == "Yes")
										{
											XmlNode masterPrereqVersionInfo = masterPrereqNodeList[iMasterPrereqNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Version");
											XmlNode localPrereqVersionInfo = localPrereqNodeList[iLocalPrereqNodeCounter].SelectSingleNode("MGR_Identifier/MGR_Version");

											string[] masterVersionInfo = (masterPrereqVersionInfo.InnerText).Split('.');
											string[] localVersionInfo = (localPrereqVersionInfo.InnerText).Split('.');

											int[] masterVersionArray = new int[4];
											int[] localVersionArray = new int[4];

											for(int i=0; i<masterVersionInfo.Length; i++)
											{
												masterVersionArray[i] = Convert.ToInt32(masterVersionInfo[i]);
											}

											for(int i=0; i<localVersionInfo.Length; i++)
											{
												localVersionArray[i] = Convert.ToInt32(localVersionInfo[i]);
											}

											if (masterVersionArray[0] > localVersionArray[0])
											{
												bUpdatePrereqs = true;
											}
											else if (masterVersionArray[0] == localVersionArray[0] && masterVersionArray[1] > localVersionArray[1])
											{
												bUpdatePrereqs = true;
											}
											else if (masterVersionArray[0] == localVersionArray[0] && masterVersionArray[1] == localVersionArray[1] &&
												masterVersionArray[2] > localVersionArray[2])
											{
												bUpdatePrereqs = true;
											}
											else if (masterVersionArray[0] == localVersionArray[0] && masterVersionArray[1] == localVersionArray[1] &&
												masterVersionArray[2] == localVersionArray[2] && masterVersionArray[3] > localVersionArray[3])
											{
												bUpdatePrereqs = true;
											}
										}
										else
										{
											bUpdatePrereqs = true;
										}

										if (!bUpdatePrereqs)
											break;

										// The replacement element copies only master's first
										// attribute; any further attributes are not carried over.
										XmlElement cloneElelement = m_localDocument.CreateElement(masterPrereqNodeList[iMasterPrereqNodeCounter].Name);
										cloneElelement.SetAttribute(masterPrereqNodeChildNodes[0].Name, masterPrereqNodeChildNodes[0].Value);
										cloneElelement.InnerXml = masterPrereqNodeList[iMasterPrereqNodeCounter].InnerXml;
										localPrereqListNodes[iLocalPrereqListCounter].ReplaceChild(cloneElelement, localPrereqNodeList[iLocalPrereqNodeCounter]);
										break;
									}

									// A master prerequisite with no counterpart in the local group
									// is appended to that group.
									if(addNodeCase)
									{
										XmlElement cloneElelement = m_localDocument.CreateElement(masterPrereqNodeList[iMasterPrereqNodeCounter].Name);
										cloneElelement.SetAttribute(masterPrereqNodeChildNodes[0].Name, masterPrereqNodeChildNodes[0].Value);
										cloneElelement.InnerXml = masterPrereqNodeList[iMasterPrereqNodeCounter].InnerXml;
										localPrereqListNodes[iLocalPrereqListCounter].AppendChild(cloneElelement);
									}
								}

								break;
							}

							// A whole master group with no local counterpart is appended to the
							// local MGR_PrerequisitesList.
							if(addPrereqListNodeCase)
							{
								XmlElement cloneElelement = m_localDocument.CreateElement(masterPrereqListNodes[iMasterPrereqListCounter].Name);
								cloneElelement.SetAttribute(masterPrereqListAttributes[0].Name, masterPrereqListAttributes[0].Value);
								cloneElelement.InnerXml = masterPrereqListNodes[iMasterPrereqListCounter].InnerXml;
								localChildNode.AppendChild(cloneElelement);
							}
						}

						break;
					}
				}
				
				// No local counterpart was found. Master children with any other name, such as
				// comments, match none of the cases below and are not copied.
				if(bAddNodeCase)
				{
					// A missing format version is put first in the local root.
					if(masterChildNode.Name == "DRARINIX_CFGFormatVersion")
					{
						XmlNode cloneNode = m_localDocument.CreateNode(XmlNodeType.Element, masterChildNode.Name, "");
						cloneNode.InnerText = masterChildNode.InnerText;
						localMainNode.PrependChild(cloneNode);
					}
						
					// A new component is inserted before the local child at its master index. When
					// that index is past the end, XmlNodeList returns null, and InsertBefore with
					// a null reference appends.
					if(masterChildNode.Name == "DRARINIX_MGR")
					{
						XmlAttributeCollection masterMgrAttributes = masterChildNode.Attributes;
						XmlElement cloneElelement = m_localDocument.CreateElement(masterChildNode.Name);
						cloneElelement.SetAttribute(masterMgrAttributes[0].Name, masterMgrAttributes[0].Value);
						cloneElelement.InnerXml = masterChildNode.InnerXml;
						localMainNode.InsertBefore(cloneElelement, localNodesList[iMasterNodeCounter]);
					}

					if(masterChildNode.Name == "MGR_StateInfo")
					{
						XmlNode cloneNode = m_localDocument.CreateNode(XmlNodeType.Element, masterChildNode.Name, "");
						cloneNode.InnerXml = masterChildNode.InnerXml;
						localMainNode.AppendChild(cloneNode);
					}

					if(masterChildNode.Name == "MGR_PrerequisitesList")
					{
						XmlNode cloneNode = m_localDocument.CreateNode(XmlNodeType.Element, masterChildNode.Name, "");
						cloneNode.InnerXml = masterChildNode.InnerXml;
						localMainNode.AppendChild(cloneNode);
					}
				}
			}

			try
			{
				// Saved only after every master child is processed. An error return inside the
				// loop leaves the file on disk as it was.
				m_localDocument.Save(m_strLocalXMLFile);
			}
			catch
			{
				return UPDATE_MESSAGE.UPDATE_LOCALXML_WRITE_ACCESS_DENIED;
			}

			return UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS;
		}

		/// <summary>
		/// Resolves EnumString to a folder: the keywords CommonProgramFiles, ProgramFiles, System
		/// and InstallationFolder, or any other text used as a path itself. It appends RelativePath
		/// and FileName and returns true only when that file exists and its product version meets
		/// VersionInfoString. An empty EnumString gives an empty folder and so false.
		/// </summary>
		private bool CheckPrerequisitesInstallation(string EnumString, string FileName, string RelativePath, string VersionInfoString, int CheckCurrentVersionOnly)
		{

			string strInstallationFolderPath = "";

			if(EnumString == "CommonProgramFiles")
			{
				strInstallationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
			}
			else if(EnumString == "ProgramFiles")
			{
				strInstallationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			}
			else if(EnumString == "System")
			{
				strInstallationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
			}
			else if(EnumString == "InstallationFolder")
			{
				// Application.StartupPath is the folder of the running executable.
				strInstallationFolderPath = Application.StartupPath;
			}
			else
			{
				strInstallationFolderPath = EnumString;
			}


			if(strInstallationFolderPath.Length > 0)
			{
				if(RelativePath.Length > 0)
				{
					strInstallationFolderPath = Path.Combine(strInstallationFolderPath, RelativePath);
				}

				string strFilePath = Path.Combine(strInstallationFolderPath, FileName);

				if(File.Exists(strFilePath))
				{
					// Parsed as in the runtime check: up to four numeric parts, with parts not
					// present left at 0.
					string[] splitVersionInfo = VersionInfoString.Split('.');
					int[] piVersionNoArray = new int[4];

					for(int i=0; i<splitVersionInfo.Length; i++)
					{
						piVersionNoArray[i] = Convert.ToInt32(splitVersionInfo[i]);
					}

					FileVersionInfo localFileInfo;

					try
					{
						// A failure to read the file's version information counts as not
						// installed.
						localFileInfo = FileVersionInfo.GetVersionInfo(strFilePath);
					}
					catch
					{
						return false;
					}

					if(CheckCurrentVersionOnly == 1)
					{
						if(piVersionNoArray[0] == localFileInfo.ProductMajorPart &&
							piVersionNoArray[1] == localFileInfo.ProductMinorPart)
						{
							if(piVersionNoArray[2] == 0 && piVersionNoArray[3] == 0)
							{
								return true;
							}
							else if(piVersionNoArray[2] == localFileInfo.ProductBuildPart && piVersionNoArray[3] == 0)
							{
								return true;
							}
							else if(piVersionNoArray[2] == localFileInfo.ProductBuildPart && piVersionNoArray[3]
								== localFileInfo.ProductPrivatePart)
							{
								return true;
							}
						}
					}
					else
					{
						if(localFileInfo.ProductMajorPart > piVersionNoArray[0])
						{
							return true;
						}


						if(localFileInfo.ProductMajorPart == piVersionNoArray[0] &&
							localFileInfo.ProductMinorPart > piVersionNoArray[1])
						{
							return true;
						}


						if(localFileInfo.ProductMajorPart == piVersionNoArray[0] &&
							localFileInfo.ProductMinorPart == piVersionNoArray[1]
							&& localFileInfo.ProductBuildPart >= piVersionNoArray[2])
						{
							return true;
						}

						if(localFileInfo.ProductMajorPart == piVersionNoArray[0] &&
							localFileInfo.ProductMinorPart == piVersionNoArray[1] &&
							localFileInfo.ProductBuildPart == piVersionNoArray[2] &&
							localFileInfo.ProductPrivatePart >= piVersionNoArray[3])
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Merges, reloads both files, and returns UPDATE_AVAILABLE as soon as one installed local
		/// component has a higher build number in master. It builds no list and writes nothing
		/// after the merge. A merge failure is returned unchanged, and a successful merge with
		/// nothing newer gives UPDATE_LATEST.
		/// </summary>
		public UPDATE_MESSAGE CheckUpdateBasic()
		{
			UPDATE_MESSAGE um = MergeFiles(false);
			if (um == UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS)
			{
				if (!File.Exists(m_strMasterXMLFile))
				{
					return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
				}

				m_masterDocument = new XmlDocument();

				try
				{
					m_masterDocument.Load(m_strMasterXMLFile);
				}
				catch
				{
					return UPDATE_MESSAGE.UPDATE_MASTERXML_NOT_FOUND;
				}


				XmlElement rootMasterNode = m_masterDocument.DocumentElement;

				if(rootMasterNode == null)
				{
					return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
				}

				if (!File.Exists(m_strLocalXMLFile))
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_NOT_FOUND;
				}

				m_localDocument = new XmlDocument();

				try
				{
					m_localDocument.Load(m_strLocalXMLFile);
				}
				catch
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_NOT_FOUND;
				}

				XmlElement rootLocalNode = m_localDocument.DocumentElement;

				if(m_localDocument == null)
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_ERROR;
				}

				XmlNode localMainNode = m_localDocument.SelectSingleNode("DRARINIX_List");
			
				if(localMainNode == null)
				{
					return UPDATE_MESSAGE.UPDATE_LOCALXML_ERROR;
				}

				XmlNode masterMainNode = m_masterDocument.SelectSingleNode("DRARINIX_List");
			
				if(masterMainNode == null)
				{
					return UPDATE_MESSAGE.UPDATE_MASTERXML_ERROR;
				}
			
				XmlNodeList localMainNodeList = localMainNode.ChildNodes;

				// Uses the same selection as GetDownloadComponentsList: status not "No", build
				// number present, match on first attribute name and value, strictly greater master
				// build.
				for(int iLocalMgrNodeCounter = 0; iLocalMgrNodeCounter < localMainNodeList.Count; iLocalMgrNodeCounter++)
				{
					XmlNode localChildNode = (XmlNode)localMainNodeList[iLocalMgrNodeCounter];

					if(localChildNode.Name != "DRARINIX_MGR")
						continue;

					XmlAttributeCollection localMgrAttributes = localChildNode.Attributes;

					if(localMgrAttributes.Count <= 0)
						continue;

					XmlNode localChildNodeInstallStatus = localChildNode.SelectSingleNode("MGR_Identifier/MGR_InstallStatus");

					if(localChildNodeInstallStatus == null)
						continue;
		
					if(localChildNodeInstallStatus.InnerText=="No")
						continue;

					XmlNode localChildNodeBuildNumberNode = localChildNode.SelectSingleNode("MGR_Identifier/MGR_BuildNumber");
				
					if(localChildNodeBuildNumberNode == null)
						continue;

					UInt32 localChildNodeBuildNumber = Convert.ToUInt32(localChildNodeBuildNumberNode.InnerText);

					XmlNodeList masterMainNodeList = masterMainNode.ChildNodes;

					for(int iMasterMgrNodeCounter = 0; iMasterMgrNodeCounter < masterMainNodeList.Count; iMasterMgrNodeCounter++)
					{
						XmlNode masterChildNode = (XmlNode)masterMainNodeList[iMasterMgrNodeCounter];

						if(masterChildNode.Name != "DRARINIX_MGR")
							continue;

						XmlAttributeCollection masterMgrAttributes = masterChildNode.Attributes;

						if(masterMgrAttributes.Count <= 0)
							continue;

						if(masterMgrAttributes[0].Name != localMgrAttributes[0].Name)
							continue;
					
						if(masterMgrAttributes[0].Value != localMgrAttributes[0].Value)
							continue;


						XmlNode masterChildNodeBuildNumberNode = masterChildNode.SelectSingleNode("MGR_Identifier/MGR_BuildNumber");

						if(masterChildNodeBuildNumberNode == null)
							continue;

						UInt32 masterChildNodeBuildNumber = Convert.ToUInt32(masterChildNodeBuildNumberNode.InnerText);

						if(masterChildNodeBuildNumber > localChildNodeBuildNumber)
						{
							return UPDATE_MESSAGE.UPDATE_AVAILABLE;
						}
					}
				}   
			}
			return um == UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS ? UPDATE_MESSAGE.UPDATE_LATEST : um;
		}

		/// <summary>
		/// Merges, then builds the update list. Any merge failure is returned as is, and the list
		/// is left untouched.
		/// </summary>
		public UPDATE_MESSAGE CheckUpdate(ref ArrayList componenentsList)
		{
			UPDATE_MESSAGE um = MergeFiles(false);
			
			if (um == UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS)
			{
				return GetDownloadComponentsList(ref componenentsList);
			}

			return um;
		}

		/// <summary>
		/// Builds the update list for installed components, then adds master details for the
		/// requested, not yet installed IDs to the same list. The second pass runs only after a
		/// normal result from the first, and an error from either pass is returned.
		/// </summary>
		public UPDATE_MESSAGE GetFirstTimeInstallationComponentList(ArrayList objComponentIDArrayList, ref ArrayList componenentsList)
		{
			UPDATE_MESSAGE um = MergeFiles(false);
			if (um == UPDATE_MESSAGE.UPDATE_MERGE_SUCCESS)
			{
				um = GetDownloadComponentsList(ref componenentsList);

				if(um == UPDATE_MESSAGE.UPDATE_LATEST || um == UPDATE_MESSAGE.UPDATE_AVAILABLE || um == UPDATE_MESSAGE.UPDATE_IDLE)
				{
					um = GetUpdateDetailsOfComponents(objComponentIDArrayList, ref componenentsList);
				}
			}
			return um;			
		}
	}
}
