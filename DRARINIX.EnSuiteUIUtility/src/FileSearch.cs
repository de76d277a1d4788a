using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;


namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	/// Collects full paths of files under a folder that match wildcard filters and extensions. It
	/// checks Stop_Search between steps and calls Application.DoEvents, so a form stays responsive
	/// and can cancel a long scan.
	/// </summary>
	public class FileSearch
	{
        private ArrayList m_WildCardSearchFilters;
        private ArrayList Extensions;
        private ArrayList ComPareExtensions;
        private bool m_Stop_Search = false;
        private bool m_Recursive = false;
        /// <summary>
        /// Unique paths across the whole scan, including earlier ScanFile calls, since nothing
        /// resets it.
        /// </summary>
        private ArrayList m_FinalSearchedFileList = new ArrayList();
        /// <summary>
        /// Holds only the current folder's matches when a handler is attached; without one it keeps
        /// growing like the final list.
        /// </summary>
        public ArrayList m_SearchedFolderFileList = new ArrayList();
        private string m_SearchPath = "";

        public event UserFilterEvnt UserFileterFun;

        public FileSearch(string path, string searchPattern, ArrayList extensions, bool recursive)
        {
            // Both copies are taken before FindWildCardFilters runs, because it removes entries
            // from the passed list itself; these keep the full set.
            Extensions =new ArrayList(extensions);
            ComPareExtensions =new ArrayList(extensions);

            m_Recursive = recursive;
            m_SearchPath = path;
            // Any extension named in the pattern is removed from the caller's extensions list
            // here.
            FindWildCardFilters(searchPattern,extensions);

        }

        public ArrayList SearchedFileList
        {
            get
            {
                return m_FinalSearchedFileList;
            }
        }
        //Setter for the stop search flag
        public bool Stop_Search
        {
            set
            {
                m_Stop_Search = value;
            }
        }


        // User interface function for searching the files 
        public bool ScanFile()
        {
            // Always returns true; the results are in SearchedFileList and in the event.
            getFiles(m_SearchPath);
            return true;
        }
        
        //private function for finding WildCard search patterns
        //
        private bool FindWildCardFilters(string WildCardSearchPatern)
        {

            m_WildCardSearchFilters = new ArrayList();

            string [] splitArray=WildCardSearchPatern.Split(new char[]{' ',','});
            for (int i = 0; i < splitArray.Length; i++)
            {
                splitArray[i] = splitArray[i].Trim();
                m_WildCardSearchFilters.Add(splitArray[i]);
            }

            return true;

        }

        private bool FindWildCardFilters(string WildCardSearchPatern, ArrayList FileExt)
        {
            // Only the exact text "*.*" takes this path. It nulls Extensions, so getFiles then
            // accepts every file without an extension check.
            if (WildCardSearchPatern == "*.*")
            {
                Extensions.Clear();
                Extensions = null;
                ComPareExtensions.Clear();
                ComPareExtensions = null;
                m_WildCardSearchFilters = new ArrayList();
                m_WildCardSearchFilters.Add(WildCardSearchPatern);
                return true;
            }


            ArrayList fileList = new ArrayList();
            m_WildCardSearchFilters=new ArrayList();
            // Consecutive separators, as in "a*, b*", yield an empty entry, and the loop below
            // turns it into "." plus each extension.
            string [] splitArray=WildCardSearchPatern.Split(new char[]{' ',','});
            for (int i = 0; i < splitArray.Length; i++)
            {
                if (m_Stop_Search)
                {
                    return false;
                }
                splitArray[i]=splitArray[i].Trim();
                int dotIndex=splitArray[i].LastIndexOf('.');

                // Requires a dot after the first character, so ".dwg" counts as having no
                // extension. For example, "part*" with {dwg, dxf} becomes "part*.dwg" and
                // "part*.dxf", while "part*.dwg" is kept as it is.
                if (dotIndex > 0)
                {
                    // ArrayList.Remove compares ordinally, so a list entry is dropped only if it
                    // is stored in lowercase.
                    string temp = splitArray[i].Substring(dotIndex+1).ToLower();
                    //Remove the same search file type from the Extensions array
                    FileExt.Remove(temp);
                    fileList.Add(splitArray[i]);
                }
                else
                {
                    //Append each of the extensions if no extension is found 

                    foreach (string ext in FileExt)
                    {
                        string temp = splitArray[i] + "." + ext;
                        fileList.Add(temp);
                    }
                }
                Application.DoEvents();
            }

            m_WildCardSearchFilters = new ArrayList(fileList);
            // An extension that no filter covers still gets "*.ext". With "part*.dwg" and {dwg,
            // dxf}, the list becomes "part*.dwg" and "*.dxf", so every dxf file in the folder is
            // found. Coverage is a substring test, so "dw" would count as covered by "part*.dwg".
            foreach (string ext in FileExt)
            {
                if (m_Stop_Search)
                {
                    return false;
                }
                bool Matched = false;
                foreach (string filter in fileList)
                {
                    if (filter.Contains(ext))
                    {
                        Matched = true;
                        break;
                    }
                }
                if (!Matched)
                {
                    string temp = "*." + ext;
                    if (!m_WildCardSearchFilters.Contains((temp.ToLower())))
                    {
                        m_WildCardSearchFilters.Add(temp);
                    }
                }
                Application.DoEvents();

            }
            return true;
        }
      
        /// <summary>
        /// Returns false on every path; results go only to the lists and the event.
        /// </summary>
        private bool getFiles(string Path)
        {
            Application.DoEvents();
            ArrayList al = new ArrayList();
            if (this.m_Stop_Search)
            {
                return false;
            }
        	
            //Try to Create Directory Object
            System.IO.DirectoryInfo the_DirectoryInfo = new System.IO.DirectoryInfo(Path);
            System.IO.FileInfo[] fiFilesInDirectory = null;

            //If Directory Doesn't Exist then return 
            if (!the_DirectoryInfo.Exists)
            {
                return false; 
            }
			
			// An IO failure such as access denied ends this folder's file pass silently. The event
			// and the subfolder walk still run.
			try
            {

                // Get All Files in Seleted Folder matching the wildcard filters

                foreach (string ext in m_WildCardSearchFilters)
                {
                    if (m_Stop_Search)
                    {
                        return false;
                    }
                    //Try To Get all Files in the current Directory and store it in fiFilesInDirectory object of System.IO.FileInfo Type
                    fiFilesInDirectory = the_DirectoryInfo.GetFiles(ext);

                    //If the found file count is greater than 0
                    if (fiFilesInDirectory.Length > 0)
                        al.AddRange(fiFilesInDirectory);

                    Application.DoEvents();
                }
                // A file matched by several filters appears in al more than once. The Contains
                // check below adds it only once.
                foreach (System.IO.FileInfo curFile in al)
                {
                    Application.DoEvents();
                    if (m_Stop_Search)
                    {
                        return false;
                    }
                    // Extensions is null only after a "*.*" pattern.
                    if (Extensions == null)
                    {
                        if (!m_FinalSearchedFileList.Contains(curFile.FullName))
                        {
                            m_FinalSearchedFileList.Add(curFile.FullName);
                            m_SearchedFolderFileList.Add(curFile.FullName);
                        }
                    }
                    else
                    {
                        if (checkFile(curFile.Extension))
                        {
                            //Add the file name to the Search list if that is not present in the search name list
                            if (!m_FinalSearchedFileList.Contains(curFile.FullName))
                            {
                                m_FinalSearchedFileList.Add(curFile.FullName);
                                m_SearchedFolderFileList.Add(curFile.FullName);
                            }
                        }
                    }                    
				}

			}
			catch 
			{
			}

            // The handler receives this folder's new matches in the same list object, which is
            // cleared right after the call, so the handler must copy anything it keeps.
            if (UserFileterFun != null && m_SearchedFolderFileList.Count>0)
            {
                UserFileterFun(m_SearchedFolderFileList);
                m_SearchedFolderFileList.Clear();
            }

            fiFilesInDirectory = null;
            al = null;
			
			//Stop here unless files in subfolders are to be checked

            if (m_Stop_Search)
            {
                return false;
            }
			if(!m_Recursive)
			{
                return false;
			}

			//If Criteria Specified is to get files with files with searched files in subfolders
			//Loop through Each Directory Object and again get all the files matching the search
			//criteria


            try
            {
                // An exception here, including one thrown by the handler in a deeper folder, stops
                // the walk of the remaining subfolders at this level.
                foreach (System.IO.DirectoryInfo SubDirectory in the_DirectoryInfo.GetDirectories())
                {
                    if (m_Stop_Search)
                    {
                        return false;
                    }
                    //Build the SubPath Path by apending the Subfolder Name
                    string subPath = SubDirectory.FullName;

                    //Recursive Function Call on Every Subfolder
					getFiles(subPath);
                   	 
					
                    Application.DoEvents();
                }

            }
            catch
            {
            }

            the_DirectoryInfo = null;

            Application.DoEvents();
			return false;
		}
      
        //private function for checking the file extension against the compare extensions
        private bool checkFile(string strExtension)
        {
            if (this.m_Stop_Search)
            {
                return false;
            }

            // A "*" entry anywhere in the list accepts every extension.
            if (ComPareExtensions.Contains("*"))
            {
                return true;
            }

            // match starts true and is cleared by any hit, so the method returns true if at least
            // one entry matches. For example, ".dwg" against {"dwg", "dxf"} gives true.
            bool match = true;
            for (int i=0; i < ComPareExtensions.Count ; i++)
            {
                if (m_Stop_Search)
                {
                    return false;
                }

                if (this.IsExtensionMatched(ComPareExtensions[i].ToString(), strExtension))
                {
					match = false;
                }
                Application.DoEvents();
            }

			if(match)
				return false;
			return true;
		}

        //Method to check 2 extentions or file masks if they match
        //
        public bool IsExtensionMatched (string ext1, string ext2)
        {
            bool ret = false;

            //Make sure both strings start with a dot
            string one = ext1;
            // Adding the dot makes "dwg" and ".DWG" compare equal, since the comparison below
            // ignores case.
            if (!one.StartsWith("."))
            {
                one = "." + ext1;
            }
            string other = ext2;
            if (!other.StartsWith("."))
            {
                other = "." + ext2;
            }
            if (one.Contains("*"))
            {
                //Find index of the character

                int index = one.IndexOf("*");
                // After the dot is prefixed, index is at least 1. A bare "*" becomes ".*", is cut
                // to ".", and so matches any extension.
                if (index > 0)
                {
                    if (index < one.Length)
                    {
                        one = one.Remove(index);
                    }
                    // For "ab*", both strings are cut to 3 characters, so ".abcd" becomes ".ab"
                    // and matches. A shorter ".a" is kept whole and does not match.
                    if (index < other.Length)
                    {
                        other = other.Remove(index);
                    }
                }
            }

            //Both strings are cut at the wildcard position, so abc* will match abcdef

            if (String.Compare(one, other,true) == 0)
            {
                ret = true;
            }

            return ret;
        }

    }
}
