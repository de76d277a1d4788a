/*
 * Lets the user choose which product components to add or remove, and supports the update wizard's
 * other pages. UpdateAddRemoveComplist fills the check-box list view from m_ComponentList, one row
 * per entry. The ItemChecked handler ticks or unticks the dependents of a row.
 * GetModifiedAddRemoveComponentList then copies the ticks back into each entry's AddRemove flag,
 * which relies on rows and entries sharing the same index. CCInstButton_Click reads a chosen
 * component file, filters its names against m_ComponentList and the master list from
 * ObjUpdateManager, and appends the matches to both lists before moving to the next page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.DRARINIXControls;
using System.IO;
using System.Xml;
using System.Threading;
using System.Security.Principal;
using DRARINIX.EnSuiteUIUtility;
using System.Diagnostics;

namespace DRARINIX.DocumentManager
{
    public partial class DRARINIXUpdateWizard : DRARINIXTabbedForm
    {
        #region Labels
      
        //This function is used for setting the app name dynamically
        private void ChangeLabelText(object obj)
        {
            // The product name is put in place of every case-sensitive "EnSuite" in a label's Text
            // or in a link label's Value. Any other object is left unchanged.
            DRARINIXLabel objDRARINIXLabel = obj as DRARINIXLabel;
            if (objDRARINIXLabel != null)
            {
                string strInstallLicense = objDRARINIXLabel.Text;
                string strInstallLicenseChanged = strInstallLicense.Replace("EnSuite", productName);
                objDRARINIXLabel.Text = strInstallLicenseChanged;
                return;
            }
            // This branch is reached only when obj is not a DRARINIXLabel, because the label
            // branch returns.
            DRARINIXControls.DRARINIXLinkLabel objLicenseTermslinkLabel = obj as DRARINIXControls.DRARINIXLinkLabel;
            if (objLicenseTermslinkLabel != null)
            {
                string strInstallLicenseLink;
                strInstallLicenseLink = objLicenseTermslinkLabel.Value.ToString();
                string strInstallLicenseLinkChanged = strInstallLicenseLink.Replace("EnSuite", productName);
                objLicenseTermslinkLabel.Value = strInstallLicenseLinkChanged;
            }
        }

  
        #endregion

        #region Events

        /// <summary>
        /// Update Available Label
        /// </summary>
        private void drarinixUpdateAvailableContinueLabel_Paint(object sender, PaintEventArgs e)
        {
            // The error provider is reset on every repaint, so it always shows the label's current
            // text with the parentheses removed. For example, "(Continue)" becomes "Continue".
            updateErrorProvider.SetError(drarinixUpdateAvailableContinueLabel,drarinixUpdateAvailableContinueLabel.Text.Replace("(","").Replace(")",""));
        }
   
        #region AddRemove ListView
        /// <summary>
        /// This function adds the EnSuite components with there size to list view
        /// </summary>
        private void UpdateAddRemoveComplist()
        {
            // Row i is built from entry i, so row and entry indexes match.
            // GetModifiedAddRemoveComponentList depends on that. A row is ticked when its
            // component is already installed, and its second column shows the size.
            for (int i = 0; i < m_ComponentList.Count; i++)
            {
                ListViewItem item = new ListViewItem(((UpdateManager.CompoententsList)m_ComponentList[i]).ComponentName);
                item.Checked = ((UpdateManager.CompoententsList)m_ComponentList[i]).IsInstalled;
                item.SubItems.Add(((UpdateManager.CompoententsList)m_ComponentList[i]).Size.ToString());
                // The handler is detached around Add so that adding a pre-ticked row does not run
                // ccecompaddremoveListView_ItemChecked and change the ticks of that component's
                // dependents.
                ccecompaddremoveListView.ItemChecked -= new ItemCheckedEventHandler(ccecompaddremoveListView_ItemChecked);
                ccecompaddremoveListView.Items.Add(item);
                ccecompaddremoveListView.ItemChecked += new ItemCheckedEventHandler(ccecompaddremoveListView_ItemChecked);
            }
        }

        /// <summary>
        /// This function stores the Add/remove selected/unselected components
        /// </summary>
        private void GetModifiedAddRemoveComponentList()
        {
            // This assumes list view row i still describes m_ComponentList entry i.
            // CCInstButton_Click keeps that true by appending to both lists together.
            ListView.ListViewItemCollection listviewitems = ccecompaddremoveListView.Items;
            for (int i = 0; i < listviewitems.Count; i++)
            {
                UpdateManager.CompoententsList OCompList = new UpdateManager.CompoententsList();
                OCompList = (UpdateManager.CompoententsList)m_ComponentList[i];
                // A change is recorded only where the tick differs from the installed state:
                // ticked but not installed gives 1, and unticked but installed gives 2. Rows that
                // match their state keep whatever AddRemove they already had.
                if (listviewitems[i].Checked == true && ((UpdateManager.CompoententsList)m_ComponentList[i]).IsInstalled == false)
                    OCompList.AddRemove = 1; // add or install
                else if (listviewitems[i].Checked == false && ((UpdateManager.CompoententsList)m_ComponentList[i]).IsInstalled == true)
                    OCompList.AddRemove = 2; // remove or uninstall
                else
                    continue;
                // The updated entry is written back at the same index, so the order of
                // m_ComponentList does not change.
                m_ComponentList.RemoveAt(i);
                m_ComponentList.Insert(i, OCompList);
            }
        }

        //This function gets the selected component and its associated components for an update
        private void GetCustomComponentWithDependentsDetails()
        {
            // Every entry is scanned, not only the first match, so several entries that share the
            // selected name are each handled.
            for (int i = 0; i < m_ComponentList.Count; i++)
            {
                UpdateManager.CompoententsList OCompList = new UpdateManager.CompoententsList();
                OCompList = (UpdateManager.CompoententsList)m_ComponentList[i];
                // The selected name is compared without regard to case. Dependent names further
                // down are compared exactly.
                if (CustomCompName.ToLower() == OCompList.ComponentName.ToString().ToLower())
                {
                    // An installed component is left alone, and so are its dependents.
                    if (OCompList.IsInstalled == false)
                    {
                        OCompList.AddRemove = 1;
                        m_ComponentList.RemoveAt(i);
                        m_ComponentList.Insert(i, OCompList);

                        // The outer loop runs once per dependent name, and each pass handles only
                        // the entries with that name.
                        for (int j = 0; j < OCompList.AddDependentList.Count; j++)
                        {
                            for (int k = 0; k < m_ComponentList.Count; k++)
                            {
                                UpdateManager.CompoententsList OCompList1 = new UpdateManager.CompoententsList();
                                OCompList1 = (UpdateManager.CompoententsList)m_ComponentList[k];
                                // object.Equals compares the dependent name with the entry name
                                // exactly, including case.
                                if (object.Equals(OCompList.AddDependentList[j], OCompList1.ComponentName))
                                {
                                    // Installed dependents are skipped, so their size is not
                                    // counted.
                                    if (OCompList1.IsInstalled == false)
                                    {
                                        OCompList1.AddRemove = 1;
                                        // The size is kept as a running total, and
                                        // SetFileSizeAndTime gets each new total. For example, a
                                        // component of 100 with uninstalled dependents of 40 and
                                        // 60 causes calls with 140 and then 200.
                                        OCompList.Size = OCompList.Size + OCompList1.Size;
                                        SetFileSizeAndTime(OCompList.Size);
                                        m_ComponentList.RemoveAt(k);
                                        m_ComponentList.Insert(k, OCompList1);
                                      
                                    }
                                    
                                }
                            }// end inner loop (Select dependent componets) 
                        }//end of loop for dependent componets
                    }// if end (check component is installed or not)
                }//if end (components check with recent version)
            }//Base loop end (base/selected component)
        }
      
        #endregion

        /// <summary>
        /// This function checks user account type
        /// </summary>
        private bool IsUserAdmin()
        {
            // The policy is applied to the whole application domain, so Thread.CurrentPrincipal
            // becomes a WindowsPrincipal for the current Windows user. That is what makes the cast
            // on the next line possible.
            AppDomain domain = Thread.GetDomain();
            
            domain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

            WindowsPrincipal objWindowsPrincipal =(WindowsPrincipal) Thread.CurrentPrincipal;
            try
            {
                // Any exception thrown by the role check is treated as not being an administrator.
                if (objWindowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
       
        //This function checks the OS of the users system
        private bool IsOpSysWinXP()
        {
            // Only the major version is checked. Windows XP reports 5.1, so it returns true. Vista
            // and later report 6 or more, so they return false.
            OperatingSystem info = Environment.OSVersion;
            int vsta = info.Version.Major;
            if (vsta < 6)
                return true;
            else
                return false;
        }


        /// <summary>
        /// This function checks and selects the dependent components
        /// </summary>
        private void CheckForDependency(ArrayList dependentDetails, bool IsChecked)
        {
            // Each name is matched exactly against the row text, and only the first matching row
            // is changed. Names that have no row are ignored.
            for (int depidx = 0, count = dependentDetails.Count; depidx < count; depidx++)
            {
                for (int j = 0; j < ccecompaddremoveListView.Items.Count; j++)
                {
                    if (ccecompaddremoveListView.Items[j].Text == dependentDetails[depidx].ToString())
                    {
                        // Setting Checked can raise ItemChecked again for the dependent row. In
                        // that case the dependents of that row are handled in turn, so the change
                        // can spread down a chain.
                        ccecompaddremoveListView.Items[j].Checked = IsChecked;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When a row is ticked, the components in its AddDependentList are ticked. When a row is
        /// unticked, the components in its RemoveDependentList are unticked. Only the first entry
        /// with the row's exact name is used.
        /// </summary>
        private void ccecompaddremoveListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item == null) return;

            string strCompname = e.Item.Text;
            if (strCompname == string.Empty) return;

            for (int i = 0; i < m_ComponentList.Count; i++)
            {
               
                if (((UpdateManager.CompoententsList)m_ComponentList[i]).ComponentName == strCompname)
                {
                    if (e.Item.Checked == true)
                    {
                        CheckForDependency(((UpdateManager.CompoententsList)m_ComponentList[i]).AddDependentList, true);
                    }
                    else
                    {
                        CheckForDependency(((UpdateManager.CompoententsList)m_ComponentList[i]).RemoveDependentList, false);
                    }
                    return;
                }

            }
        }

    
        //While clicking the "Download or Browse" button from update available page
        //this method is being called.
        private void drarinixBtnDownload_Click(object sender, EventArgs e)
        {
            // The master list is stored at Update\master.xml under the application start-up
            // folder.
            string sourceFilePath = Path.Combine(Application.StartupPath + "\\Update", "master.xml");
            
            // Any existing copy is deleted first, so an older master list is not loaded if the
            // download brings nothing new.
            DeleteFile(sourceFilePath);
            DownloaderHTTP httpDownloader = new DownloaderHTTP(sourceFilePath, m_strMasterURLPath);
            httpDownloader.StartDownload();
            
            XmlDocument xDoc = new XmlDocument();
            // With no resolver set, external DTDs and entities referred to by the downloaded XML
            // are not fetched.
            xDoc.XmlResolver = null;
            xDoc.Load(sourceFilePath);
            XmlNodeList mgr_Nodes_List = xDoc.SelectNodes("DRARINIX_List/DRARINIX_MGR");

            string strUrl = "";
            // Entries are read in document order, and reading stops at the first entry whose
            // category is not BASE. So the package link is the first MGR_FULLPACK found among the
            // leading BASE entries. For example, [BASE without a package, BASE with a package,
            // PATCH] gives the second entry's link, while [PATCH, BASE] gives none.
            for (int i = 0; i < mgr_Nodes_List.Count; i++)
            {
                // Get the category of the entry
                XmlNode mgr_Category = mgr_Nodes_List[i].SelectSingleNode("MGR_Category");

                // Exit the loop if the entry is not a base version
                if (mgr_Category.InnerText != "BASE") break;

                // Get the base version URL
                XmlNode mgr_FULLPACK = mgr_Nodes_List[i].SelectSingleNode("MGR_FULLPACK");
                if (mgr_FULLPACK != null)
                {
                    strUrl = mgr_Nodes_List[i].SelectSingleNode("MGR_FULLPACK").InnerText;
                    break;
                }
            }
            Uri packageUri;
            // The address is opened only if it is an absolute http or https URI. An empty or
            // relative value ends the click without doing anything.
            if (!Uri.TryCreate(strUrl, UriKind.Absolute, out packageUri) ||
                (packageUri.Scheme != Uri.UriSchemeHttp && packageUri.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }
            try
            {
                // The URL is passed to the shell to open, and any failure to start it is ignored.
                Process.Start(packageUri.AbsoluteUri);
            }
            catch
            {

            }
        }

        //while clicking the add component button added this method is invoked
        private void CCInstButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            string fileName = null;
            ArrayList componentsnames = new ArrayList();
            ArrayList validcomponents = new ArrayList();
            fileDialog.Title = "File Open dialog";
            fileDialog.Filter = "Installation file (*.escomp)|*.escomp|All files (*.*)|*.*";

            DialogResult result = fileDialog.ShowDialog();
            // The file name is read whatever the dialog result is. Cancelling leaves it empty, so
            // the next check returns.
            fileName = fileDialog.FileName;
            string strSelectedFileName = Path.GetFileName(fileName);

            if (fileName.Length <= 0) return;

            string strXMLContent = null;
            try
            {
                FileStream fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fStream.CanRead == true)
                {
                    // Only the first 80 bytes are read to check the header. Each byte has 40
                    // subtracted before it is turned into a character, the same change that is
                    // applied to the whole file further down.
                    byte[] array = new byte[80];
                    fStream.Read(array, 0, 80);
                    char[] str = new char[80];
                    for (int sh = 0; sh < array.GetLength(0); sh++)
                    {
                        str[sh] = (char)(array[sh] - 40);
                    }

                    string strHeader = new string(str);
                    // Both markers must appear in the converted header, compared in lower case. If
                    // either is missing, the file is rejected before the rest of it is read.
                    if (strHeader.ToLower().Contains("xml-ccecomponents")==false || strHeader.ToLower().Contains("<drarinix_list>")==false)
                    {
                        GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", strSelectedFileName + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                        array = null;
                        str = null;
                        fStream.Close();
                        return;
                    }
                    
                    // The stream is rewound so that the whole file, header included, is read and
                    // converted into the XML text.
                    fStream.Position = 0;
                    int lengt = (int)fStream.Length;
                    array = new byte[lengt];
                    fStream.Read(array, 0, lengt);
                    str = new char[lengt];
                    for (int sh = 0; sh < array.GetLength(0); sh++)
                    {
                        str[sh] = (char)(array[sh] - 40);
                    }

                    strXMLContent = new string(str);
                    if (array != null) array = null;
                    if (str != null) str = null;
                }
                else
                {
                    GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", strSelectedFileName + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                    strXMLContent = null;
                }
                fStream.Close();

                if (strXMLContent.Length <= 0) return;
                
                // Process the file content to get the selected component list
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(strXMLContent);

                // Every non-empty MGR_Component directly under DRARINIX_List becomes a requested
                // component name. Empty elements are skipped.
                XmlNodeList addComponentNodeList = xDoc.SelectNodes("DRARINIX_List/MGR_Component");
                for (int count = 0; count < addComponentNodeList.Count; count++)
                {
                    if (addComponentNodeList[count].InnerText.Length > 0)
                    {
                        componentsnames.Add(addComponentNodeList[count].InnerText);
                    }
                }
            }
            catch
            {
                // An exception anywhere in reading or parsing, including malformed XML, shows the
                // same invalid-file message and ends the click.
                GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid File", strSelectedFileName + " is not a valid installation file. Please select a valid installation file received from your software vendor.");
                componentsnames.Clear();
                strXMLContent = null;
                return;
            }

            if (componentsnames.Count <= 0) return;

            // validcomponents starts as a copy of all requested names. Names already present in
            // m_ComponentList are removed from it further down.
            validcomponents = (ArrayList)componentsnames.Clone();
            if (result == DialogResult.OK)
            {
                ArrayList invalidComponents = new ArrayList();
                for (int i = 0; i < componentsnames.Count; i++)
                {
                    for (int j = 0; j < m_ComponentList.Count; j++)
                    {
                        // A match is any m_ComponentList entry with the same name, ignoring case,
                        // whether or not it is installed.
                        if (((UpdateManager.CompoententsList)m_ComponentList[j]).ComponentName.ToLower() == componentsnames[i].ToString().ToLower())
                        {
                            validcomponents.Remove(componentsnames[i]);
                            invalidComponents.Add(componentsnames[i]);
                        }
                    }
                }

                if (invalidComponents.Count > 0)
                {
                    string strInvalidComponents = "";
                    for (int i = 0; i < invalidComponents.Count; i++)
                    {
                        if (strInvalidComponents.Length > 0)
                        {
                            strInvalidComponents += ", " + (string)invalidComponents[i];
                        }
                        else
                        {
                            strInvalidComponents = (string)invalidComponents[i];
                        }
                    }
                    // The click stops only when every requested name is already listed. For
                    // example, a file naming A and B, where only A is listed, goes on with B alone
                    // and shows no message.
                    if (componentsnames.Count == invalidComponents.Count)
                    {
                        GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Component Already Installed", "'" + strInvalidComponents + "' component(s) are already installed in this computer.");
                        validcomponents.Clear();
                        componentsnames.Clear();
                        invalidComponents.Clear();
                        return;
                    }
                }
                invalidComponents.Clear();

            }
            else
            {
                return;
            }


            ArrayList objMasterComList = new ArrayList();
            ArrayList componentnotExisit = new ArrayList();
            ArrayList componentExisit = new ArrayList();

            // Each remaining name is looked up in the full list of custom components returned by
            // the update manager.
            objMasterComList = ObjUpdateManager.GetCompleteCustCompInfo();

            for (int i = 0; i < validcomponents.Count; i++)
            {
                bool exist = false;
                for (int j = 0; j < objMasterComList.Count; j++)
                {
                    // Every master entry whose name matches without regard to case is collected. A
                    // name with no match is reported as not valid for this product.
                    if (((UpdateManager.CompoententsList)objMasterComList[j]).ComponentName.ToLower() == validcomponents[i].ToString().ToLower())
                    {
                        componentExisit.Add(objMasterComList[j]);
                        exist = true;
                    }
                }
                if (exist == false) componentnotExisit.Add(validcomponents[i]);
              
            }
            string strNotExisitComponents = null;
            if (componentnotExisit.Count > 0)
            {
                for (int i = 0; i < componentnotExisit.Count; i++)
                {
                    if (i == 0)
                    {
                        strNotExisitComponents = (string)componentnotExisit[i];
                    }
                    else
                    {
                        strNotExisitComponents += ", " + (string)componentnotExisit[i];
                    }
                }
            }

            if (componentnotExisit.Count > 0)
            {
                // If no remaining name is known to the master list, an error is shown and nothing
                // is added.
                if (validcomponents.Count == componentnotExisit.Count)
                {
                    GeneralUI.ActivateErrorMsgWnd(this, "Add Component", "Invalid Component", "\"" + strNotExisitComponents + " \" component(s) are not valid for " + productName);
                    componentnotExisit.Clear();
                    componentsnames.Clear();
                    validcomponents.Clear();
                    return;
                }
                else
                {
                    string msg = "The selected installation file contains some valid and invalid components.<br/><br/>";
                    msg += "Valid components found: ";
                    for (int i = 0; i < componentExisit.Count; i++)
                    {
                        if (i == 0)
                        {
                            msg += ((UpdateManager.CompoententsList)componentExisit[i]).ComponentName;
                        }
                        else
                        {
                            msg += ", " + ((UpdateManager.CompoententsList)componentExisit[i]).ComponentName;
                        }
                    }

                    msg += "<br/>Invalid components found: ";
                    for (int i = 0; i < componentnotExisit.Count; i++)
                    {
                        if (i == 0)
                        {
                            msg += (string)componentnotExisit[i];
                        }
                        else
                        {
                            msg += ", " + (string)componentnotExisit[i];
                        }
                    }

                    msg += "<br/><br/>";
                    msg += "Click 'Yes' to proceed with installation of valid components<br/>";
                    msg += "Click 'No' to cancel";

                    // With a mix of known and unknown names, the user chooses between going on
                    // with the known ones and cancelling. Answering No adds nothing.
                    DialogResult ansYes = GeneralUI.ActivateErrorMsgWndWithYesNo(this, "Add Component", "Invalid Component(s)", msg);
                    if (ansYes == DialogResult.No)
                    {
                        componentnotExisit.Clear();
                        componentsnames.Clear();
                        validcomponents.Clear();
                        return;
                    }
                }
            }

            if (componentExisit.Count > 0)
            {
                for (int i = 0; i < componentExisit.Count; i++)
                {
                    // Each entry is appended to m_ComponentList and to the list view together,
                    // which keeps their indexes matching. The handler stays attached here, so
                    // ticking the new row can also tick its dependents.
                    m_ComponentList.Add(componentExisit[i]);
                    ListViewItem item = new ListViewItem(((UpdateManager.CompoententsList)componentExisit[i]).ComponentName);
                    item.Checked = true;
                    item.SubItems.Add(((UpdateManager.CompoententsList)componentExisit[i]).Size.ToString());
                    ccecompaddremoveListView.Items.Add(item);
                }
            }
         
            componentnotExisit.Clear();
            componentsnames.Clear();
            validcomponents.Clear();
            objMasterComList.Clear();
            componentExisit.Clear();

            // After the components are added, the wizard moves straight to its next page.
            drarinixButtonNext.PerformClick();
        }

        /// <summary>
        /// Delete Files if major update fails
        /// </summary>
        private void ClearFilesForMajorUpdateFails()
        {
            //For Major Update fails
            if (((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate == true)
            {
                // The temporary file is named after the custom component with its spaces removed.
                // For example, "My Component" becomes installertemp\MyComponent.
                string AppName = ((ApplicationBase)m_pMainApp).GetCustomComponentName();
                string sourceFilePath = Path.Combine(Application.StartupPath + "\\installertemp", AppName.Replace(" ",""));
                if (File.Exists(sourceFilePath) == true)
                {
                    File.Delete(sourceFilePath);
                }

                ((ApplicationBase)m_pMainApp).IsAppFromCmdLineForMajUpdate = false;

            }    
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer. The base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
