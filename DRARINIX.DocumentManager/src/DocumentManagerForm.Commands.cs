/*
 * Runs the document manager's menu and toolbar commands, plus its exit-time and settings work.
 * Toolbar property changes re-skin a tool's icon from one of four sources, depending on the icon
 * id kept in the tool's Tag. Save, Save As, Close, Print and Properties act on the active
 * document. In demo mode Save As writes into a throwaway temp folder, which is deleted after the
 * result is opened. On application exit a licence logoff may run, then an installer XML either
 * launches an external installer and hands it work over a .NET remoting TCP proxy, or triggers
 * cleanup of finished update files. InitApplicationSettings fills m_SettingsUIInterfaces from DLLs
 * listed in the settings XML, so it must run before ShowSettingsUI or ShowCustomSettingsUI, which
 * hand that list to the Preferences dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using DRARINIX.DRARINIXControls;
using DRARINIX.EnSuiteUIUtility;
using System.Xml;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Main document manger window
	/// </summary>
	internal partial class DocumentManagerForm : Form
	{
		#region ToolManager Event Handlers

		/// <summary>
		/// If the ToolInstances of SaveAsTool is changed, new class object will be created and assigned to the tag of the tool instance
		/// When the class object is assigned, check the tool's icon load from property and load the corresponding icon
		/// </summary>
		/// <param name="sender">Tools manager</param>
		/// <param name="e"></param>
		private void m_toolbarsManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
		{
			// FindTrigger gives the change that started this notification. Only a
			// SupportingClassObj change raised by a tool's SharedProps is handled; every other
			// property change is ignored.
			Infragistics.Shared.PropChangeInfo pci = e.ChangeInfo.FindTrigger(null);
			if (pci.PropId is Infragistics.Win.UltraWinToolbars.PropertyIds && ((Infragistics.Win.UltraWinToolbars.PropertyIds)pci.PropId == Infragistics.Win.UltraWinToolbars.PropertyIds.SupportingClassObj))
			{
				Infragistics.Win.UltraWinToolbars.SharedProps spSender = pci.Source as Infragistics.Win.UltraWinToolbars.SharedProps;
				if (spSender != null)
				{
					Infragistics.Win.UltraWinToolbars.ToolBase t = spSender.RootTool;
					// Tools that are not in the manager's Tools collection by key are left alone.
					if (!m_toolbarsManager.Tools.Exists(t.Key))
					{
						return;
					}
					// The Tag holds an int icon id, and a null Tag leaves the appearance as it is.
					// The int cast throws if the Tag holds any other type.
					if (m_toolbarsManager.Tools[t.Key].Tag != null)
					{
						int iconId = (int)m_toolbarsManager.Tools[t.Key].Tag;
						// The 24-pixel reference name is looked up once. It serves as an
						// image-list key or a resource name, depending on the load location.
						string sCmdIconReferenceName = AppProfiles.GetAppProfileObj().GetIconOfSize(iconId, AppProfiles.ICONSIZE.SIZE24);
						// Enabled tools get black text and the plain image; disabled tools get
						// gray text and the image after GetDisabledImage. A load location outside
						// these four cases changes nothing.
						switch (AppProfiles.GetAppProfileObj().GetIconLoadLocation(iconId))
						{
							//load from app images
							case AppProfiles.LOADICON.APPLICATION:
								ImageList ilApp = ((ApplicationBase)m_pMainApp).GetAppDocsImageList();
								if (t.SharedProps.Enabled)
								{
									t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
									// The image is replaced only when the name is set and the
									// application image list holds it; otherwise the tool keeps
									// its previous image.
									if (sCmdIconReferenceName != null && ilApp.Images[sCmdIconReferenceName] != null)
										t.SharedProps.AppearancesSmall.Appearance.Image = ilApp.Images[sCmdIconReferenceName];
								}
								else
								{
									t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
									// When the lookup finds no image, the tool keeps its text
									// colour change but not a new image.
									Image disabledImg = ilApp.Images[sCmdIconReferenceName];
									if (disabledImg != null)
									{
										disabledImg = GetDisabledImage(disabledImg);
										t.SharedProps.AppearancesSmall.Appearance.Image = disabledImg;
									}
								}
								break;

							//load dll from path
							case AppProfiles.LOADICON.APPLICATION_RESOURCE:
								if (t.SharedProps.Enabled)
								{
									t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
									if (sCmdIconReferenceName != null)
										t.SharedProps.AppearancesSmall.Appearance.Image = ((ApplicationBase)m_pMainApp).GetAppImageFromResource(sCmdIconReferenceName);
								}
								else
								{
									t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
									// The resource lookup result is checked for null, so a missing
									// resource leaves the old image in place.
									Image disabledImg = ((ApplicationBase)m_pMainApp).GetAppImageFromResource(sCmdIconReferenceName);
									if (disabledImg != null)
									{
										disabledImg = GetDisabledImage(disabledImg);
										t.SharedProps.AppearancesSmall.Appearance.Image = disabledImg;
									}
								}
								break;

							//load from drive
							case AppProfiles.LOADICON.DISC:
								// The action URL of the icon is treated as a path relative to the
								// startup folder. For example, "icons\a.png" becomes StartupPath +
								// "\icons\a.png". If that file does not exist, nothing changes,
								// not even the text colour.
								string sIconPath = AppProfiles.GetAppProfileObj().GetActionUrl(iconId);

								sIconPath = Application.StartupPath + "\\" + sIconPath;
								if (File.Exists(sIconPath))
								{
									if (t.SharedProps.Enabled)
									{
										t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
										// Image.FromFile keeps the file open for as long as the
										// returned Image lives.
										t.SharedProps.AppearancesSmall.Appearance.Image = Image.FromFile(sIconPath);
									}
									else
									{
										t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
										Image disabledImg = GetDisabledImage(Image.FromFile(sIconPath));
										t.SharedProps.AppearancesSmall.Appearance.Image = disabledImg;
									}
								}
								break;

							//load with standard images
							case AppProfiles.LOADICON.INFRASTRUCTURE:
								// This branch uses the form's own docMgrImageList. Unlike the
								// APPLICATION branch, the text colour changes only when an image
								// is actually found.
								if (t.SharedProps.Enabled)
								{
									if (sCmdIconReferenceName != null && docMgrImageList.Images[sCmdIconReferenceName] != null)
									{
										t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;
										t.SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images[sCmdIconReferenceName];
									}
								}
								else
								{
									Image disabledImg = docMgrImageList.Images[sCmdIconReferenceName];
									if (disabledImg != null)
									{
										disabledImg = GetDisabledImage(disabledImg);
										t.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
										t.SharedProps.AppearancesSmall.Appearance.Image = disabledImg;
									}
								}
								break;
						}
					}
				}
			}
		}

		private void SaveClick()
		{
			// Documents that are not FormatDocumentBase are silently ignored.
			FormatDocumentBase fd = GetActiveDocument() as FormatDocumentBase;
			if (fd != null)
			{
				fd.SaveClicked();
			}
		}

		
		private void SaveAsClick()
		{
			FormatDocumentBase fd = GetActiveDocument() as FormatDocumentBase;
			if (fd != null)
			{
				string tempFilePath = null;
				// In demo mode the save goes to a new folder with a random 40-character name under
				// the user temp path. The shared auto-open flag is forced on so that the result is
				// opened below rather than only listed as recent. Outside demo mode tempFilePath
				// stays null.
				bool isDemoVersion = IsDemoVersion();
				if (isDemoVersion == true)
				{
					tempFilePath = System.IO.Path.GetTempPath() + GetRandomFileName();
					Directory.CreateDirectory(tempFilePath);
					DRARINIX.EnSuiteUIUtility.BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs = true;
				}

				// The returned path is null or empty when nothing was saved; the file type is read
				// separately and refreshes the CAD structure.
				string strFilePath = fd.SaveAsClicked(tempFilePath);
				string strFileType = fd.GetSelectedSaveAsFileType();

                if (strFileType != null)
                {
                    FillSaveASCADFileStructure(strFileType);
                }

				//  NOTE: In demo mode, as saved file is saved to a temporary folder, file will never be available for view. Following code
				//  is to avoid invalid view file for demo version.
				if (isDemoVersion == true)
				{
					// The null/empty test comes before ToLower, and Path.GetExtension(null)
					// returns null, so the short-circuit keeps ToLower from running on null. For a
					// PDF result or no result, the temp folder is removed and nothing is opened.
					string extString = Path.GetExtension(strFilePath);
					if (String.IsNullOrEmpty(strFilePath) || (extString.ToLower() == ".pdf"))
					{
						DeleteDirectoryAndFiles(tempFilePath);
						return;
					}
				}

				// Only a file that exists on disk is acted on. With auto-open it is viewed through
				// the main application as a one-element list and unsupported entries are
				// discarded; otherwise it is recorded in the recent file list as FILE_SAVED.
				if ((strFilePath == null) == false)
				{
					if (File.Exists(strFilePath) == true)
					{						
						if(DRARINIX.EnSuiteUIUtility.BatchSettings.m_BatchSettings.autoOpenFileSaveAs.SaveAs == true)
						{
							string[] filePath = new string[1];
							filePath[0] = strFilePath;
							ArrayList alFilesNotSupported = new ArrayList();
							((ApplicationBase)m_pMainApp).ViewFile(filePath, false, alFilesNotSupported);
							filePath = null;
							alFilesNotSupported.Clear();
							alFilesNotSupported = null;
						}
						else
						{
							DRARINIX.EnSuiteUIUtility.GeneralSettings.RecentFileList.UpdateFileList(strFilePath, 
								DRARINIX.EnSuiteUIUtility.UPDATEFILELIST.FILE_SAVED, null);
						}
					}
				}

				//  NOTE: Deletes the file saved in the temporary directory and deletes the directory after opening the save file in the
				//  application.
				if (isDemoVersion == true)
				{
					// Deletion runs after ViewFile has returned, and the message then tells the
					// user that the file is not kept on disk.
					DeleteDirectoryAndFiles(tempFilePath);

					string localAppName = ((DocumentBase)fd).MainApplication.GetApplicationName();
					MessageBox.Show("Translation completed. The translated file is opened in " + localAppName + ".\nThis is a demo version, the translated file will not be saved on to the disk.", localAppName);
				}
			}
		}

        private void FillSaveASCADFileStructure(string strSaveAsFileType)
        {
            // Variant type codes collapse to their base format after upper-casing. For example,
            // "stlb" becomes "STLB" and then "STL", "JTV" becomes "JT", and "igs" passes through
            // as "IGS".
            string strExtension = strSaveAsFileType.ToUpper();
            string strNewExtension = "";

            if ((strExtension == "JTG") || (strExtension == "JTV"))
            {
                strNewExtension = "JT";
            }
            else if ((strExtension == "STLB") || (strExtension == "STLT"))
            {
                strNewExtension = "STL";
            }
            else
            {
                strNewExtension = strExtension;
            }

            //  NOTE: ESCAD file format structure is filled when new file is loaded or when save as is invoked.
            m_pCADFileFormat.FillESCADFileCntStructForViewAndSaveAS(strNewExtension, false, false);
        }

		private string GetRandomFileName()
		{
			// Forty characters are drawn from this glyph set, and the result is used as a folder
			// name under the temp path.
			string glyphs = "123abcdefghijklmnopqrstuvwxyz976ABCDEFGHIJKLMNOPQRSTUV458WXYZ";
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.Random rand = new Random();
			for (int i = 0; i < 40; i++)
			{
				char c = glyphs[rand.Next(0, glyphs.Length - 1)];
				sb.Append(c);
			}
			return sb.ToString();
		}

		//  NOTE: In demo mode, as saved file is saved to a temporary folder, no need to call Save As from console for further steps.
		// Hence we are deleting the saved directory to avoid space availability issues.
		private void DeleteDirectoryAndFiles(string strDirectory)
		{
			// Directory.GetFiles throws if the folder is gone, so this must run on an existing
			// folder. Only top-level files are removed, and the non-recursive Directory.Delete
			// throws IOException if any subfolder remains.
			string[] filePaths = Directory.GetFiles(strDirectory);
			foreach (string filePath in filePaths)
			{
				if (File.Exists(filePath) == true)
				{
					File.Delete(filePath);
				}
			}
			if (Directory.Exists(strDirectory) == true)
			{
				Directory.Delete(strDirectory);
			}
		}
				

		/// <summary>
		/// Event handler
		/// </summary>
		private void OpenDocument(string saveFileName, bool isQuickView)
		{
			// EnableLicense is called only when the status check fails, because of short-circuit
			// evaluation. If both fail, the open is dropped without any message.
			ApplicationBase appMngr = m_pMainApp as ApplicationBase;
			if (appMngr.CheckAppLicense_Status() == false && appMngr.EnableLicense() == false)
			{
				return;
			}
			ArrayList fileArrayList = new ArrayList();

			// A non-zero result takes precedence and shows the licence message. With a zero
			// result, any entry that ViewFile added to fileArrayList produces the unsupported-file
			// message instead.
			int iOpenResult = m_pMainApp.ViewFile(new string[] { saveFileName }, isQuickView, fileArrayList);
			int fileCount = fileArrayList.Count;
			fileArrayList.Clear();
			fileArrayList = null;
			if (iOpenResult != 0)
			{
				string caption = "File Open Failed";
				string message = "File could not be opened as no active licenses could be found.";
				DRARINIX.DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(null, "File Open", caption, message);
			}
			else if (fileCount > 0)
			{
				string caption = "Unsupported File";
				string message = "Some/All of the files selected are not supported for this operation";
				DRARINIX.DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(null, "File Open", caption, message);
			}
		}

		private void StartUpPageClick()
		{
			// m_aDocumentList maps documents (keys) to type codes (values). The position of
			// STARTUP among the values is used to index the keys, which relies on Keys and Values
			// enumerating in matching order.
			ArrayList aListType = new ArrayList(m_aDocumentList.Values);
			int nIndex = aListType.IndexOf(DOCUMENTTYPE.STARTUP);
			if (nIndex == -1)
			{
				// If no startup page exists, one is created and the search is repeated, so the
				// document added by ShowStartupDocumentPage can be found.
				ShowStartupDocumentPage();		
				aListType = new ArrayList(m_aDocumentList.Values);
				nIndex = aListType.IndexOf(DOCUMENTTYPE.STARTUP);
			}

			ArrayList aDocs = new ArrayList(m_aDocumentList.Keys);
			IDocument doc = aDocs[nIndex] as IDocument; ;
			
			SetActiveDocument(doc);
			aDocs.Clear();
			aDocs = null;
		}

		/// <summary>
		/// Shows the startup page on the document manager
		/// </summary>
		private void ShowStartupDocumentPage()
		{
			short documentType = DOCUMENTTYPE.STARTUP;
			IDocument document = null;

            // The startup page is created with no arguments. Its openNewDocument event is wired to
            // OpenDocument, so files opened from that page pass through the same licence check and
            // error messages.
            document = m_pMainApp.CreateDocument(documentType, null);
			if (document != null)
			{
				m_pMainApp.AddDocument(document);              
                (document as StartupDocumentBase).openNewDocument +=
                    new OpenNewDocument(OpenDocument);
			}
		}

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			// A close cancelled elsewhere (for example, an unsaved new file prompt) stops
			// everything below, so neither logoff nor installer work happens.
			if (e != null)
			{
				System.ComponentModel.CancelEventArgs args = e as System.ComponentModel.CancelEventArgs;
				if (args != null)
				{
                    //Closing of the document manager is cancelled if cancel flag is set. This ensures that user gets the warning prompt to save if
                    //the file is newly created and has not been saved.
					if (args.Cancel == true)
					{                       
						return;
					}
				}
			}

            // Metered network licences log the session off and clear the key string before any
            // installer handling.
            if (((m_pMainApp as ApplicationBase).GetApplicationLicensing()) == 
				DRARINIX.EnSuiteUIUtility.GeneralSettings.LicenseType.LICENSEMETEREDNET)	
			{
				((ApplicationBase)m_pMainApp).GetSessionLicObject().LogOffApplication();
				((ApplicationBase)m_pMainApp).GetSessionLicObject().ClearKeyString();
			}
            
            string sInstallerFileName = (m_pMainApp as ApplicationBase).GetInstallerXMLFile();
			// The installer XML name is resolved against the startup folder; when no such file
			// exists, exit processing ends after the licence step.
			string strInstallerXMLFile = Path.Combine(Application.StartupPath, sInstallerFileName);
			
			if (File.Exists(strInstallerXMLFile))
			{
				XmlDocument xmlInstallerDom = new XmlDocument();
				// With a null XmlResolver, Load does not fetch external DTDs or entities
				// referenced by the file.
				xmlInstallerDom.XmlResolver = null;
				xmlInstallerDom.Load(strInstallerXMLFile);
				XmlElement root = xmlInstallerDom.DocumentElement;
				if (root != null)
				{				
					// The installer runs only when DRARINIX_InstallProceed is exactly "Yes". A
					// missing node or any other text ends exit processing here.
					XmlNode rootInstallFlag = xmlInstallerDom.DocumentElement.SelectSingleNode("DRARINIX_InstallProceed");
					if (rootInstallFlag == null)
					{
						return;
					}
					else
					{
						if (rootInstallFlag.InnerText != "Yes")
						{
							return;
						}
					}
					
					// The count path starts from the document node. A missing count node or
					// non-numeric text throws here, since no catch covers this part.
					XmlNode installCountNode = xmlInstallerDom.SelectSingleNode("DRARINIX_LIST/DRARINIX_InstallationCount");
					string strInstallCount = installCountNode.InnerText;
					int iInstallCount = Convert.ToInt32(strInstallCount);
					
					// A count of 1 or less means the install is still pending and the installer is
					// launched. A higher count means it has finished, and the XML and downloaded
					// update files are deleted.
					if (iInstallCount <= 1)		//invoke installer
					{
						ArrayList ResourcesFileArrayList = new ArrayList(); //template files added and the file is deleted by the installer						
						bool bInstallerUpdate;
						// The launch happens only when ReadInstallerXMLFile finds at least one
						// pending component file that exists.
						if (ReadInstallerXMLFile(strInstallerXMLFile, out ResourcesFileArrayList, out bInstallerUpdate))
						{
							// If a remoting channel registered in this process already uses the
							// installer's port, exit processing stops.
							if (!CheckPortAvailabilityForUse(8678))
							{
								//Another installer might already be in progress; give it a chance to complete the installation
								return;
							}
							// There are two passes at most. Once an installer process is seen, the
							// method returns after polling whether or not the handoff worked, so
							// the second pass runs only when no process ever appeared.
							for (int i = 0; i < 2; i++)
							{
								if (!IsDRARINIXInstallerRunning())
								{
									StartDRARINIXInstaller(strInstallerXMLFile, bInstallerUpdate);
								}
								if (IsDRARINIXInstallerRunning())
								{
									//Create client object for remoting
									DRARINIXInstall.DRARINIXRemoteInstallObject objClient = (DRARINIXInstall.DRARINIXRemoteInstallObject)Activator.GetObject(typeof(DRARINIXInstall.DRARINIXRemoteInstallObject), "tcp://localhost:8678/CCEFWInstaller");
									int iRemoteStatus = -1;
									if (objClient != null)
									{
										// The wait is 3 s, then up to five polls 2 s apart, so at
										// most 3 + 5 × 2 = 13 s before giving up. Any exception
										// from a poll is swallowed and counts as not ready.
										System.Threading.Thread.Sleep(3000);
										for (int iCounter = 0; iCounter < 5; iCounter++)
										{
											//Check for remote installer status
											System.Threading.Thread.Sleep(2000);
											try
											{
												iRemoteStatus = objClient.IsRemoteInstallerReady();
												if (iRemoteStatus == (int)DRARINIXInstall.REMOTE_STATUS.RSTATUS_SRVR_READY)
												{
													//If remote installer is ready, set parameter and start installation
													objClient.SetInstallDetails(strInstallerXMLFile, bInstallerUpdate, m_pMainApp.GetApplicationName(), Application.ExecutablePath);
													objClient.StartInstallation();
													return;			//Application launching will be take care by Installer
												}
											}
											catch
											{
											}
										}
									}
									return;
								}
							}
							return;
						}
					}
					else
					{
						//Installation completed. Delete files
						try
						{
							// The XML is deleted first. Each update file is deleted in its own
							// try, so one locked file does not stop the rest. Subfolders of Update
							// are not touched.
							File.Delete(strInstallerXMLFile);
							string DownloadPath = Path.Combine( Application.StartupPath,  "Update");
							if (Directory.Exists(DownloadPath))
							{
								string[] files = Directory.GetFiles(DownloadPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
								if (files.Length > 0)
								{
									for (int counter = 0; counter < files.Length; counter++)
									{
										try
										{
											if (File.Exists(files[counter]))
											{
												File.Delete(files[counter]);
											}
										}
										catch
										{
										}
									}
								}
							}
						}
						catch
						{
						}
						
					}
				}
			}
		}

		/// <summary>
		/// Event handler
		/// </summary>
		private void SearchClick()
		{
			short documentType = DOCUMENTTYPE.SEARCH;
			// The search document is created with its caption as the only creation argument.
			IDocument document = (m_pMainApp as ApplicationBase).CreateDocument(documentType, new object[] { "Search Files" });
			if (document != null)
			{
				(m_pMainApp as ApplicationBase).AddDocument(document);
			}
			
		}

		/// <summary>
		/// Event handler
		/// </summary>
		private void CloseClick()
		{
			IDocument document = GetActiveDocument();
			if (document != null)
			{
				(document as DocumentBase).Close();
			}
		}

		private void PrintDocumentClick()
		{
            // Documents that do not implement IPrintableDocument are ignored.
            IPrintableDocument document = GetActiveDocument() as IPrintableDocument;
			if (document != null)
			{
				document.PrintDocument();
			}
		}

		private void PropertiesClick()
		{
            // Only IFormatDocument implementations show file properties; others are ignored.
            IFormatDocument document = GetActiveDocument() as IFormatDocument;
			if (document != null)
			{
				document.FileProperties();
			}
		}
		#endregion

		/// <summary>
		/// Check whether DRARINIX installer executable is running currently
		/// </summary>
		/// <returns></returns>
		private bool IsDRARINIXInstallerRunning()
		{
			// Detection is by process name only. Any process named DRARINIXInstall counts as the
			// installer.
			Process[] processes = Process.GetProcessesByName("DRARINIXInstall");
			// Any matching process, however many there are, makes the result true.
			if (processes.Length > 0)
			{
				processes = null;
				return true;
			}
			return false;
		}
		
		private bool StartDRARINIXInstaller(string strInstallerXMLFilePath, bool bUpdateCase)
		{
			// The installer executable must sit in the startup folder; if it is absent, the method
			// returns false without logging.
			string executablePath = Path.Combine(Application.StartupPath, "DRARINIXInstall.exe");
			
			if (File.Exists(executablePath) == true)
			{
				StringBuilder sbNewArguments = new StringBuilder(300);
				// The arguments are the quoted XML path, the update flag as True or False from
				// bool formatting, then the quoted application name and executable path.
				sbNewArguments.AppendFormat("\"{0}\" {1} \"{2}\" \"{3}\"", strInstallerXMLFilePath, bUpdateCase, m_pMainApp.GetApplicationName(), Application.ExecutablePath);
				ProcessStartInfo processStartInfo = new ProcessStartInfo(executablePath, sbNewArguments.ToString());
				
				try
				{
					Process newDRARINIXInstaller = Process.Start(processStartInfo);
				}
				catch (Exception exc)
				{
					// Launch failures are appended to InstallError.log in the startup folder with
					// the exception type and message. The caller ignores the return value and
					// instead re-checks for the process.
					FileStream fsError = new FileStream(Path.Combine(Application.StartupPath, "InstallError.log"), FileMode.Append, FileAccess.Write);
					StreamWriter swError = new StreamWriter(fsError);
					if (swError != null)
					{
						swError.Write("\n\rFailed to start DRARINIXInstaller executable: " + executablePath + "\n\r");
						swError.Write("\n\r" + exc.GetType().ToString() + "\n\r");
						swError.Write("\n\r" + exc.Message + "\n\r");
						swError.Close();
					}
					return false;
				}
				// The 2-second pause after a successful start gives the new process time to show
				// up before the caller looks for it.
				System.Threading.Thread.Sleep(2000);
				return true;
			}
			return false;
		}
		
		private bool ReadInstallerXMLFile(string strInstallerXMLFile, out ArrayList fileArrayList, out bool bUpdateSchedule)
		{
			// The out values are reset first, so a file with no root yields false, an empty list
			// and no update flag.
			bUpdateSchedule = false;
			fileArrayList = new ArrayList();
			XmlDocument xmlInstallerDom = new XmlDocument();
			xmlInstallerDom.XmlResolver = null;
			xmlInstallerDom.Load(strInstallerXMLFile);
			
			XmlElement root = xmlInstallerDom.DocumentElement;
			if (root != null)
			{
				//Update flag
				XmlNode rootUpdateFlag = xmlInstallerDom.SelectSingleNode("DRARINIX_LIST/DRARINIX_UpdateCase");
				if (rootUpdateFlag != null)
				{
					// The update flag is true only for the exact text "Yes"; a missing node or any
					// other text leaves it false.
					if (rootUpdateFlag.InnerText == "Yes")
					{
						bUpdateSchedule = true;
					}
				}
				XmlNodeList nlComponents = xmlInstallerDom.SelectNodes("DRARINIX_LIST/DRARINIX_COMPONENTS/DRARINIX_COMP");
				if (nlComponents != null)
				{
					for (int nCounter = 0; nCounter < nlComponents.Count; ++nCounter)
					{
						XmlNode nlComp = nlComponents[nCounter];
						XmlNode statSts = nlComp.SelectSingleNode("DRARINIX_STATUS");
						// A component counts as pending when its DRARINIX_STATUS is missing or is
						// not exactly "Success". For example, with three components where one
						// succeeded, one is pending with an existing file and one is pending with
						// a missing file, the list holds one path and the method returns true.
						if ((statSts == null) || (statSts.InnerText != "Success"))
						{
							XmlNode nlFixNode = nlComp.SelectSingleNode("DRARINIX_FixCompNode");
							string fileName = "";
							// When DRARINIX_FixCompNode is "1", the file comes from the download
							// path. Otherwise it comes from DRARINIX_PATH.
							if ((nlFixNode != null) && (nlFixNode.InnerText == "1"))
							{
								// A pending component without the path node chosen for it throws a
								// NullReferenceException here.
								XmlNode nlCompDownPath = nlComp.SelectSingleNode("DRARINIX_DOWNLOADPATH");
								fileName = nlCompDownPath.InnerText;
							}
							else
							{
								XmlNode nlCompPath = nlComp.SelectSingleNode("DRARINIX_PATH");
								fileName = nlCompPath.InnerText;
							}
							if (fileName != "")
							{
								string strFileNameWithPath = fileName;
								// Only files that exist are collected, so pending components whose
								// files are gone do not trigger an install.
								if (File.Exists(strFileNameWithPath))
								{
									fileArrayList.Add(strFileNameWithPath);
								}
							}
						}
					}
				}
			}
			if (fileArrayList.Count > 0)
			{
				return true;
			}
			return false;
		}
		
		private bool CheckPortAvailabilityForUse(int PortNumber)
		{
			//Check Port Number
			//tcp, ipc, http, ipc server, http server.

			IChannel[] reg = ChannelServices.RegisteredChannels;
			bool bAvailable = true;
			for (int cnt = 0; cnt < reg.Length; cnt++)
			{
				ChannelDataStore data = null;
				// A channel is matched by both its name and its concrete type. A channel whose
				// name is not listed, or whose type differs, yields no data and is skipped.
				switch (reg[cnt].ChannelName)
				{
					case "tcp":
						if (reg[cnt] is TcpChannel)
						{
							TcpChannel tcp = (TcpChannel)reg[cnt];
							data = (ChannelDataStore)tcp.ChannelData;
						}
						else if (reg[cnt] is TcpServerChannel)
						{
							TcpServerChannel tcps = (TcpServerChannel)reg[cnt];
							data = (ChannelDataStore)tcps.ChannelData;
						}
						break;
					case "ipc":
						if (reg[cnt] is System.Runtime.Remoting.Channels.Ipc.IpcChannel)
						{
							System.Runtime.Remoting.Channels.Ipc.IpcChannel ipc = (System.Runtime.Remoting.Channels.Ipc.IpcChannel)reg[cnt];
							data = (ChannelDataStore)ipc.ChannelData;
						}
						break;
					case "http":
						if (reg[cnt] is System.Runtime.Remoting.Channels.Http.HttpChannel)
						{
							System.Runtime.Remoting.Channels.Http.HttpChannel http = (System.Runtime.Remoting.Channels.Http.HttpChannel)reg[cnt];
							data = (ChannelDataStore)http.ChannelData;
						}
						break;
					case "ipc server":
						if (reg[cnt] is System.Runtime.Remoting.Channels.Ipc.IpcServerChannel)
						{
							System.Runtime.Remoting.Channels.Ipc.IpcServerChannel ipcs = (System.Runtime.Remoting.Channels.Ipc.IpcServerChannel)reg[cnt];
							data = (ChannelDataStore)ipcs.ChannelData;
						}
						break;
					case "http server":
						if (reg[cnt] is System.Runtime.Remoting.Channels.Http.HttpServerChannel)
						{
							System.Runtime.Remoting.Channels.Http.HttpServerChannel https = (System.Runtime.Remoting.Channels.Http.HttpServerChannel)reg[cnt];
							data = (ChannelDataStore)https.ChannelData;
						}
						break;
				}
				if (data != null)
				{
					// A URI on the requested port makes the result false. The break leaves only
					// the URI loop, and the remaining channels are still scanned without changing
					// the result. A URI that cannot be parsed is shown in a message box and
					// scanning goes on.
					foreach (string uri in data.ChannelUris)
					{
						try
						{
							Uri myUri = new Uri(uri);
							if (myUri.Port == PortNumber)
							{
								bAvailable = false;
								break;

							}
						}
						catch
						{
							MessageBox.Show(uri);
						}
					}
				}
			}
			return bAvailable;
		}

		/// <summary>
		/// Add explorer pane
		/// </summary>
		private void ShowFileExplorer()
		{
			m_ExplorerBar = new DRARINIXExplorerBar(this);
			// Any supported-view setting other than SAVEVIEW limits the explorer to quick view.
			if( (m_pMainApp as ApplicationBase).GetApplicationSupportedViews() != AppSupportedViews.SAVEVIEW )
			{
				m_ExplorerBar.IsQuickViewOnly = true;
			}
			// Both the explorer and the file organizer send their open requests to
			// Document_OpenMultiFiles.
			m_ExplorerBar.documentOpen += new DRARINIXExplorerBar.Document_OpenFile(Document_OpenMultiFiles);
			drarinixControlPane1.AddPane(m_ExplorerBar);
		}

		/// <summary>
		/// Add file organizer pane
		/// </summary>
		private void ShowFileOrganizer()
		{
			m_FileOrganizer = new DRARINIXFileOrganizer();
			// The same SAVEVIEW rule as the explorer decides quick-view-only mode here.
			if((m_pMainApp as ApplicationBase).GetApplicationSupportedViews() != AppSupportedViews.SAVEVIEW)
			{
				m_FileOrganizer.IsQuickViewOnly = true;
			}
			m_FileOrganizer.documentOpen += new DRARINIXFileOrganizer.Document_OpenFile(Document_OpenMultiFiles);
			drarinixControlPane1.AddPane(m_FileOrganizer);
		}

		/// <summary>
		/// Add Advertisement
		/// </summary>
		private void ShowAdvertisement()
		{
			m_Advertisement = new DRARINIXAdvertisement();
			// The advertisement URL must be an absolute URI; otherwise the Uri constructor throws
			// before the pane is added.
			m_Advertisement.Url = new Uri((m_pMainApp as ApplicationBase).GetAdvertisementUrl());
			drarinixControlPane1.AddPane(m_Advertisement);

			drarinixControlPane1.ShowPinButton = false;

			// The advertisement pane is pinned and locked: no dragging, pinning, resizing or
			// caption.
			DockableControlPane dcp = drarinixControlPane1.ControlPanes[m_Advertisement];
			dcp.Pinned = true;
			dcp.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
			dcp.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
			dcp.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
			dcp.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;

			(m_Advertisement.Parent.Parent as WindowDockingArea).Size = new Size(230, -1);
		}

		internal DialogResult ShowSettingsUI()
		{
			// The dialog is built from every loaded settings object. SaveSettings is attached only
			// while the modal dialog is open and detached afterwards, so repeated openings do not
			// stack handlers.
			Preferences settingsUI = new Preferences(m_pMainApp as ApplicationBase);
			settingsUI.Owner = this;
			settingsUI.ChangeApplicationName(m_pMainApp.GetApplicationName());
			bool showRestoreOption = true;
			settingsUI.CreateApplicationSettingsUI(m_SettingsUIInterfaces, showRestoreOption);
			settingsUI.settings += new SaveSettings(SaveSettings);
			DialogResult dResult = settingsUI.ShowDialog();
			settingsUI.settings -= new SaveSettings(SaveSettings);

			// Licence-type menus are refreshed only when the user confirms with OK.
			if (dResult == DialogResult.OK)
			{
				UpdateLicenseTypeMenus();
			}
			return dResult;
		}

		internal void ShowCustomSettingsUI (string strSettingsUI, string []strTab, bool bShowRestoreOption)
		{
			Preferences settingsUI = new Preferences(m_pMainApp as ApplicationBase);
			settingsUI.Owner = this;
            
			ArrayList arrSettingsUI = new ArrayList();
			// Only settings objects whose file name equals strSettingsUI exactly (ordinal,
			// case-sensitive) are shown. The dialog result is not returned.
			foreach(object o in m_SettingsUIInterfaces)
			{
				if((o as ISettings).GetSettingsFileName().Equals(strSettingsUI))
				{
					arrSettingsUI.Add(o);
				}
			}
			
			settingsUI.CreateApplicationSettingsUI(arrSettingsUI, strTab, bShowRestoreOption);
			settingsUI.settings += new SaveSettings(SaveSettings);
			settingsUI.ShowDialog();
			settingsUI.settings -= new SaveSettings(SaveSettings);
		}

		/// <summary>
		/// Reads appSettings.config and creates appropriate objects of classes
		/// </summary>
		internal void InitApplicationSettings()
		{
			// Each child of the settings root must have Assembly and DLL nodes; a missing one
			// throws before any catch. A DLL file that does not exist is skipped silently.
			XmlDocument xmlDom = (m_pMainApp as ApplicationBase).GetApplicationSettingsDoc();
			XmlElement root = xmlDom.DocumentElement;
			XmlNodeList nlSettingsNodes = root.ChildNodes;
			
			// The list is rebuilt on every call, which drops settings objects loaded earlier.
			m_SettingsUIInterfaces = new ArrayList();
			for (int counter = 0; counter < nlSettingsNodes.Count; counter++)
			{
				ISettings aSettings = null;
				string className = null;
				
				XmlNode nlDll = nlSettingsNodes[counter].SelectSingleNode("Assembly");
				className = nlDll.InnerText;
				
				XmlNode nlDllNode = nlSettingsNodes[counter].SelectSingleNode("DLL");
				string strDLL = nlDllNode.InnerText;
				string strDllWithPath = Application.StartupPath + "\\" + strDLL;
				
				if (File.Exists(strDllWithPath))
				{
					try
					{
						Assembly unknownDll = Assembly.LoadFrom(strDllWithPath);
						Type settingsClassType = ApplicationDocument.GetTypeFromDocType(className, unknownDll);
						if (settingsClassType != null)
						{
							// Each settings class is built with the application name, the category
							// and its own XML node. It is added before ReadSettings runs, so it
							// stays in the list even if ReadSettings throws.
							aSettings = Activator.CreateInstance(settingsClassType, new object[] { m_pMainApp.GetApplicationName(), m_pMainApp.GetApplicationCategory(), nlSettingsNodes[counter] }) as ISettings;
							m_SettingsUIInterfaces.Add(aSettings);
							aSettings.ReadSettings();
						}
					}
					catch
					{
						string sCaption = "Component Failure";

						string sApplicationName = m_pMainApp.GetApplicationName();
						string sCompanySupportEmail = (m_pMainApp as ApplicationBase).GetCompanySupportEmail();
						string sMessage = "Loading " + strDLL + " has failed. " + sApplicationName + " will not work properly.\n\nContact Technical Support at " + sCompanySupportEmail + " by sending a snapshot of this message.";
						DRARINIX.DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(null, m_pMainApp.GetApplicationName(), sCaption, sMessage);
						// Any load or construction failure shows the support message and stops the
						// loop, so entries after the failing DLL are not loaded.
						break;
					}
				}
			}
		}
	}
}
