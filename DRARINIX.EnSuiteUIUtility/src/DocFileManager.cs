using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    public class DocFileManager
    {
        #region DocFile:DllImports
        [System.Runtime.InteropServices.DllImport("ole32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int StgIsStorageFile(string fileName);

        /*
         * Creates a new root storage object using the File Based implementation
         * of the IStorage interface
         */
        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        static extern int StgCreateStorageEx(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pwcsName,
            STGM grfMode,
            uint stgfmt, // enum
            uint grfAttrs,        // must be zero
            IntPtr reserved1,     // must be zero
            IntPtr reserved2,     // reserved; must be zero
            [System.Runtime.InteropServices.In] ref Guid riid,  // Desired interface
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppObjectOpen);  // Pointer to returned interface

        /*
         * Retrieves a pointer to the requested interface
         * to the original root storage of the Compound Document
         */
        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        static extern int StgOpenStorageEx(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
            string pwcsName,
            STGM grfMode,
            uint stgfmt,
            uint grfAttrs,        // must be zero
            IntPtr reserved1,     // must be zero
            IntPtr reserved2,     // reserved; must be zero
            [System.Runtime.InteropServices.In] ref Guid riid,  // Desired interface
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppObjectOpen);  // Pointer to returned interface

        /*
         * Creates a new root storage object for compound document 
         */
        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        static extern int StgCreateDocfile (
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName,        // pointer to root file wcsName
              STGM grfMode,                     // save options
              uint reserved,                    // reserved; must be zero
              out IStorage ppstgOpen);                // pointer to root storage object

        #endregion DocFile:DllImports

        #region DocFile:Interface IEnumSTATSTG
        [System.Runtime.InteropServices.ComImport,
       System.Runtime.InteropServices.Guid("0000000d-0000-0000-c000-000000000046"),
       System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        interface IEnumSTATSTG
        {
            int Next(uint celt, out System.Runtime.InteropServices.STATSTG rgelt, out uint pceltFetched);
            int RemoteNext(uint celt, out System.Runtime.InteropServices.STATSTG rgelt, out uint pceltFetched);
            int Skip(uint celt);
            int Reset();
            int Clone(out IEnumSTATSTG ppenum);
        }
        #endregion DocFile:Interface IEnumSTATSTG

        #region DocFile:Interface IStorage
        [System.Runtime.InteropServices.ComImport,
         System.Runtime.InteropServices.Guid("0000000b-0000-0000-C000-000000000046"),
         System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        interface IStorage
        {
            /*Creates and opens a stream object with the specified name
             * contained in this storage object.
             */
            int CreateStream(

                string pwcsName,        //name of the new stream

                uint grfMode,     //access mode to open the stream

                uint reserved1,   //reserved: must be zero

                uint reserved2,   //reserved: must be zero

                out IStream ppstm);  //new stream object

            /*Opens and returns a pointer to the requested stream.*/
            int OpenStream(

                string pwcsName,    //name of the stream

                IntPtr reserved1,

                uint grfMode,   //access

                uint reserved2,

                out IStream ppstm);  //stream object returned

            /* Creates and opens a new storage object for compound files */
            void CreateStorage(

                string pwcsName,

                uint grfMode,   //access

                uint reserved1,

                uint reserved2,

                out IStorage ppstg);

            /* Opens an existinng storage with the given name */
            int OpenStorage(

                string pwcsName,            //name of the storage object

                IStorage pstgPriority,      //pointer to a parent

                uint grfMode,             //access


                IntPtr snbExclude,          //indicating pointer to a SNB

                uint reserved,            // must be zero

                out IStorage ppstg);  //pointer to a variable that receives 

            /* Copies entire storage or specified elements of a storage
             *  into another storage object 
             */
            void CopyTo(
                uint ciidExclude,               //length of arra

                Guid rgiidExclude,              //If not null,array of nterface IDs to exclude

                IntPtr snbExclude,              //If not null, pointer to a SNB

                IStorage pstgDest);             //destination storage



            /* transfers elements of one storage object to another */
            void MoveElementTo(

                string pwcsName,

                IStorage pstgDest, //storage object

                string pwcsNewName, //new name of the element in destination stroage

                uint grfFlags);             // Specifies the type of move



            void Commit(uint grfCommitFlags); //Indicates how changes are to be committed


            void Revert(); //Discards all changes made to since the last commit operation


            /* Enumerates the elements contained in this storage object */
            void EnumElements(

                uint reserved1,     //reserved: must be zero

                IntPtr reserved2,   // Must be zero

                uint reserved3,     //Must be zero
                out IEnumSTATSTG ppenum);

            /*Deletes the specified storage or stream element from
             * this storage element */
            void DestroyElement(  //The element to be deleted
                 string pwcsName);

            /*Renames the specified element */
            void RenameElement(

                string pwcsOldName, //The element to be renamed

                string pwcsNewName);


            /*Assigns the specified class identifier to this storage object*/
            void SetClass(Guid clsid);



            void SetStateBits(

                uint grfStateBits, //Specifies which dwords of the state bits are to be overwritten

                uint grfMask);


            /* to get attributes of a member in a storage object */

            void Stat(
                out System.Runtime.InteropServices.STATSTG pstatstg,
                uint grfStatFlag);

        }

        #endregion DocFile:Interface IStorage

        #region DocFile:Interface IStream 
        [System.Runtime.InteropServices.ComImport,
 System.Runtime.InteropServices.Guid("0000000c-0000-0000-C000-000000000046"),
 System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        interface IStream
        {
            /*Reads a specified number of bytes from the stream
             * object into memory starting at the current seek
             * pointer*/
            void Read(

               [System.Runtime.InteropServices.MarshalAs(
               System.Runtime.InteropServices.UnmanagedType.LPArray, 
                        SizeParamIndex = 1), 
                        System.Runtime.InteropServices.Out] 
                        byte[] pv,

                uint cb,  //Number of bytes to read


                out int pcbRead);  //Actual number of bytes read

            /* Writes a specified number of bytes
             * into the stream object starting
             * at the current seek pointer*/
            void Write(
                [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.LPArray,
                   SizeParamIndex = 1)]
                byte[] pv,

                uint cb,    //Number of bytes to write

                out uint pcbWritten); //The actual number of bytes sotreg object

            /*Changes the seek pointer to anew location
             relative to the beginning of the strea,
             to the end of the stream, or to the curent
             seek pointer */
            void Seek(

                long dlibMove,

                uint dwOrigin, //value specifying an origin

                out long plibNewPosition); // new position of B from the origin

            /* Changes the sie of the stream object */
            void SetSize(
                long libNewSize);

            /*Copies a specified number of bytes
             from the current seek pointer in the source stream
             to the curent seek pointer in the destination strem */
            void CopyTo(

                IStream pstm, //target stream for the copy operation

                long cb, //number of bytes copied into the destination value

                out long pcbRead, // actual number of bytes read from the 'source'

                out long pcbWritten); // actual number of bytes writeen to the dest.

            /* ensures that any changes the stream object are written
             * to its parent storage object.Applies only to the 
               streams that are open in transactioned mode */
            void Commit(uint grfCommitFlags);

            void Revert();

            /*Reserves a rnage of bytes in the stream object */
            void LockRegion(
                long libOffset, //specifies the byte offset for the begingining of the reange

                long cb,        //length in bytes of the stream object

                uint dwLockType);

            /* Removes the access restriction previously placed on
             * a rnage of bytes */

            void UnlockRegion(

                    long libOffset, //specifies byte offset for the start of the restricted range

                    long cb,        //length in bytes of the stream object

                    uint dwLockType);

            /* Retrieves STATSTG structure for this stream object */
            void Stat(

                out System.Runtime.InteropServices.STATSTG pstatstg,
                uint grfStatFlag);

            /*Creates a new stream that refers to the same bytes
             * as the original stream.But has its own seek pointer*/
            void Clone(out IStream ppstm);
        }
        #endregion DocFile:Interface IStream 

        // Files types by extension
        enum ESFILETYPE
        {
            EsNone,
            EsImage,
            Es3D,
            EsPub
        };

        //Function : Saves the Folder structure @ folderLoc as objName file   
        public static bool SaveAsProjectFile(string objName, string folderLoc)
        {
            Guid guid = new Guid("0000000b-0000-0000-C000-000000000046");

            IntPtr reserved1 = IntPtr.Zero;
            IntPtr reserved2 = IntPtr.Zero;

            // Creates a project file only
            object unkDocFileRoot = null;
            int iStatus = 0;

            // Returns the IStorage interface pointer 
            try
            {
                iStatus = StgCreateStorageEx(objName,
                                             STGM.READWRITE | STGM.SHARE_EXCLUSIVE | STGM.CREATE,
                                             0, 0, reserved1, reserved2,
                                             ref guid,
                                             out unkDocFileRoot);
            }
            catch
            {
                return false;
            }

            if (iStatus != 0)
            {
                return false;
            }
            IStorage spStorage = (IStorage)unkDocFileRoot;
            bool bTraversed = TraverseProjectFolder(spStorage, folderLoc);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(unkDocFileRoot);
            unkDocFileRoot = null;
            if (!bTraversed)
                return false;
            
            return true;
        }

        // Unpack a given project file
        /// <summary>
        /// Reads given project info and generates the project folder @outputLocation.
        /// </summary>
        /// <param name="projectFile">Input project file.</param>
        /// <param name="outputLocation">Output folder, project will be dissected here.</param>
        public static void DissectProject(string projectFile,
            string outputLocation, ref string outputFolder)
        {
            ESFILETYPE fileType = GetEsFileType(projectFile);
            if (fileType == ESFILETYPE.EsNone)
            {
                return;
            }
            if (StgIsStorageFile(projectFile) != 0)
                return;

            Guid guid = new Guid("0000000b-0000-0000-C000-000000000046");

            IntPtr reserved = IntPtr.Zero;
            IntPtr reserved2 = IntPtr.Zero;
            object unkDocFileRoot = null;
            int iStatus = 0;

            try
            {
                iStatus = StgOpenStorageEx(projectFile,
                                           STGM.SHARE_DENY_WRITE,
                                           0, 0, reserved, reserved2, ref guid, out unkDocFileRoot);
            }
            catch
            {
                return;
            }
            if (iStatus != 0)
                return;
            //***** Check for Schema stream
           
            IStorage spRoot = (IStorage)unkDocFileRoot;
            bool bSchema = false;
            Dictionary<string, string> AttachStreamFileMap = null;
            switch (fileType)
            {
                case ESFILETYPE.EsImage:
                    Directory.CreateDirectory(outputLocation);
                    bSchema = CheckSchemaAvailability(spRoot);
                    DissectProject(spRoot, outputLocation, AttachStreamFileMap, bSchema);
                    //OutputFile will not hold name of Object folder
                    //So find that out
                    outputFolder = FindImageObjectFolder(outputLocation);
                    break;    
                case ESFILETYPE.EsPub:
                case ESFILETYPE.Es3D:
                    Directory.CreateDirectory(outputLocation);
                    bSchema = CheckSchemaAvailability(spRoot);
                    DissectProject(spRoot, outputLocation, AttachStreamFileMap, bSchema);
                    outputFolder = outputLocation;
                    break;
                default:
                    break;
            }
            
            System.Runtime.InteropServices.Marshal.ReleaseComObject(unkDocFileRoot);
            unkDocFileRoot = null;
        }

        //Function: Checks whether the given storage holds an element named with "Schema".
        private static bool CheckSchemaAvailability(IStorage spStorage)
        {
            IntPtr reserved = IntPtr.Zero;
            IEnumSTATSTG enumSubStorage;
            spStorage.EnumElements(0, reserved, 0, out enumSubStorage);

            if (enumSubStorage != null)
            {
                System.Runtime.InteropServices.STATSTG subObjStat;
                uint fetched = 0;
                enumSubStorage.Next(1, out subObjStat, out fetched);

                while (fetched != 0)
                {
                    //Image object parse need it
                    if (subObjStat.pwcsName.Contains("Schema"))
                    {
                        return true;
                    }
                    enumSubStorage.Next(1, out subObjStat, out fetched);

                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(enumSubStorage);
                enumSubStorage = null;
            }

            return false;
        }
        /// <summary>
        /// Checks if a Image object folder created from Schema stream is available at @outputFile.
        /// If yes, return that. Requrement: Schema data type must be available.
        /// </summary>
        /// <param name="outputFile"></param>
        /// <returns></returns>
        static private string FindImageObjectFolder(string outputFile)
        {
            DirectoryInfo inpDir = new DirectoryInfo(outputFile);
            DirectoryInfo[] subFolders = inpDir.GetDirectories(); //Document folder
            for (int folderIndex = 0; folderIndex < subFolders.Length; folderIndex++)
            {
                DirectoryInfo folderInfo = subFolders[folderIndex];
                string foundFolder = FindImageObjectFolder(outputFile + "\\" + folderInfo.Name);
                if (foundFolder != null)
                    return foundFolder;
            }
            FileInfo[] Files = inpDir.GetFiles();
            foreach (FileInfo fileInfo in Files)
            {
                if (String.Compare(Path.GetExtension(fileInfo.Name), ".bmp") == 0)
                {
                    //Found the image dir, outputFilder is the right place
                    return outputFile;
                }
            }
            return null;
        }
        /// <summary>
        /// Writes the storages and streams of the given storage as folders and files under OutputFile
        /// </summary>
        /// <param name="spSubObjectStorage"></param>
        /// <param name="OutputFile"></param>
        /// <param name="AttachStreamFileMap"></param>
        private static void DissectProject(IStorage spSubObjectStorage, string OutputFile,
            Dictionary<string, string> AttachStreamFileMap, bool IsSchema)
        {
            IntPtr reserved = IntPtr.Zero;
            IEnumSTATSTG enumSubStorage;
            spSubObjectStorage.EnumElements(0, reserved, 0, out enumSubStorage);
            if (enumSubStorage != null)
            {
                System.Runtime.InteropServices.STATSTG subObjStat;
                uint fetched = 0;
                enumSubStorage.Next(1, out subObjStat, out  fetched);

                while (fetched > 0)
                {
                    switch (subObjStat.type)
                    {
                        case 1: //Storage
                            {
                                IStorage spRetStg = null;
                                IStorage spLowStg = null;
                                int retVal = spSubObjectStorage.OpenStorage(subObjStat.pwcsName,
                                    spRetStg, 16,
                                    reserved, 0, out spLowStg);
                                if (retVal == 0)
                                {
                                    if (spLowStg != null)
                                    {
                                        string outputLocation = OutputFile + @"\" + subObjStat.pwcsName;
                                        Directory.CreateDirectory(outputLocation);
                                        if (String.Compare(subObjStat.pwcsName, "Attach") == 0)
                                        {
                                            AttachStreamFileMap = new Dictionary<string, string>();
                                            AttachStreamFileMap.Add("Attach.xml", "Attach.xml");
                                            FillStreamFileMap(spLowStg, outputLocation, IsSchema,
                                                ref AttachStreamFileMap);
                                        }
                                        DissectProject(spLowStg, outputLocation, AttachStreamFileMap, IsSchema);
                                    }
                                }
                            }
                            break;
                        case 2: //Stream
                            {
                                IStream stream;
                                int retVal = spSubObjectStorage.OpenStream(subObjStat.pwcsName, reserved,
                                    16, //Read access mode
                                    0, out stream);
                                string Startupname = null;
                                if (retVal == 0)
                                {
                                    if (stream != null)
                                    {
                                        string outputLocation = "";
                                        if (IsSchema)
                                            if (AttachStreamFileMap != null && AttachStreamFileMap.Count > 0)
                                                outputLocation = OutputFile + @"\" + Path.GetFileName(AttachStreamFileMap[subObjStat.pwcsName]);
                                            else
                                                outputLocation = OutputFile + @"\" + subObjStat.pwcsName;
                                        else
                                        {
                                            string extension = "";
                                            if (subObjStat.pwcsName.Contains("Geom"))
                                            {
                                                extension = ".x_b";
                                            }
                                            else if (subObjStat.pwcsName.Contains("Image"))
                                            { 
                                                extension = ".bmp";
                                            }
                                            else
                                            {
                                                extension = ".xml";
                                            }

                                            outputLocation = OutputFile + @"\" + subObjStat.pwcsName +extension;
                                        }
                                        CreateFileFromStream(stream, outputLocation, ref Startupname);
                                    }
                                }
                            }
                            break;
                        default:
                            break;

                    }
                    //***** Obtain next member
                    enumSubStorage.Next(1, out subObjStat, out fetched);

                }
                if (AttachStreamFileMap != null)
                {
                    AttachStreamFileMap.Clear();
                    AttachStreamFileMap = null;
                }
            }
        }

        private static void FillStreamFileMap(IStorage spSubObjectStorage, string OutputFile, bool IsSchema,
            ref Dictionary<string, string> AttachStreamFileMap)
        {
            IntPtr reserved = IntPtr.Zero;
            IEnumSTATSTG enumSubStorage;
            spSubObjectStorage.EnumElements(0, reserved, 0, out enumSubStorage);
            if (enumSubStorage != null)
            {
                System.Runtime.InteropServices.STATSTG subObjStat;
                uint fetched = 0;
                enumSubStorage.Next(1, out subObjStat, out  fetched);

                while (fetched > 0)
                {
                    if (subObjStat.type == 2 && //Stream
                        String.Compare(subObjStat.pwcsName, "Attach.xml") == 0)
                    {
                        XmlDocument attachDocument = new XmlDocument();
                        IStream stream;
                        int retVal = spSubObjectStorage.OpenStream(subObjStat.pwcsName, reserved,
                            16, //Read access mode
                            0, out stream);
                        string Startupname = null;
                        if (retVal == 0)
                        {
                            if (stream != null)
                            {
                                string outputLocation = "";
                                if (IsSchema)
                                    outputLocation = OutputFile + @"\" + subObjStat.pwcsName;
                                else
                                {
                                    string extension = "";
                                    if (subObjStat.pwcsName.Contains("Geom"))
                                    {
                                        extension = ".x_b";
                                    }
                                    else if (subObjStat.pwcsName.Contains("Image"))
                                    {
                                        extension = ".bmp";
                                    }
                                    else
                                    {
                                        extension = ".xml";
                                    }

                                    outputLocation = OutputFile + @"\" + subObjStat.pwcsName +
                                                     extension;
                                }
                                CreateFileFromStream(stream, outputLocation, ref Startupname);
                                attachDocument.Load(outputLocation);
                                File.Delete(outputLocation);
                            }
                        }
                        CollectStreamFromAttach(attachDocument, ref AttachStreamFileMap, true);
                        return;
                    }
                    enumSubStorage.Next(1, out subObjStat, out fetched);
                }
            }
        }
        /// <summary>
        /// Identify ES file type
        /// </summary>
        /// <param name="projectFile"></param>
        /// <returns></returns>
        private static ESFILETYPE GetEsFileType(string projectFile)
        {

            ESFILETYPE fileType = ESFILETYPE.EsNone;

            if (projectFile != null)
            {
                string temp;
                temp = Path.GetExtension(projectFile);
                switch (temp.ToLower())
                {
                    case ".esimg":
                        fileType = ESFILETYPE.EsImage;
                        break;
                    case ".es3d":
                        fileType = ESFILETYPE.Es3D;
                        break;
                    case ".espub":
                        fileType = ESFILETYPE.EsPub;
                        break;
                    default:
                        break;
                }
            }
            return fileType;
        }
        /// <summary>
        /// Traverses all Folders and creates all Docfile streams and storages(Corresponding to folders)
        /// and stream files on the given sotrage
        /// </summary>
        /// <param name="spStorage"></param>
        /// <param name="folderLoc"></param>
        private static bool TraverseProjectFolder(IStorage spStorage, string folderLoc)
        {
            //**** Create the corresponding docfile streams and storages for all folders
            DirectoryInfo inpDir = new DirectoryInfo(folderLoc);
            DirectoryInfo[] subFolders = inpDir.GetDirectories();

            for (int folderIndex = 0; folderIndex < subFolders.Length; folderIndex++)
            {
                DirectoryInfo folderInfo = subFolders[folderIndex];
                //Create storage for this folder
                IStorage stg;
                string pScopedName = folderInfo.Name;
                spStorage.CreateStorage(pScopedName,
                                        (uint) (STGM.READWRITE | STGM.SHARE_EXCLUSIVE | STGM.CREATE),
                                        0, 0, out stg);
                //call the same function to identify the new folder that grows with files !!!
                bool bSubTraversed = TraverseProjectFolder(stg, folderInfo.FullName);

                System.Runtime.InteropServices.Marshal.ReleaseComObject(stg);
                stg = null;
                if (!bSubTraversed)
                    return false;

            }

            //Following corresponding to the Attach folder !!
            Dictionary<string, string> StreamFileMap = null;
            if (String.Compare(inpDir.Name, "Attach") == 0)
            {
                StreamFileMap = new Dictionary<string, string>();
                FileInfo[] Files = inpDir.GetFiles();
                foreach (FileInfo fileInfo in Files)
                {
                    if (String.Compare(fileInfo.Name, "Attach.xml") == 0)
                    {
                        string outputLocation = fileInfo.DirectoryName + @"\" + fileInfo.Name;

                        //Create stream map
                        XmlDocument attachDocument = new XmlDocument();
                        attachDocument.Load(outputLocation);
                        StreamFileMap.Add(Path.GetFileName(outputLocation), "Attach.xml");
                        CollectStreamFromAttach(attachDocument, ref StreamFileMap, false);
                        break;
                    }
                }


            }
            //Then create the corresponding stream files for every file under the Subfolders of the doc folder!!!
            FileInfo[] ReadFiles = inpDir.GetFiles(); // All files

            foreach (FileInfo fileInfo in ReadFiles)
            {
                string fileName = fileInfo.DirectoryName + @"\" + fileInfo.Name;
                //Dont create stream file for the hidden files
                FileAttributes attrib = File.GetAttributes(fileName);

                if ((attrib & FileAttributes.Hidden) != FileAttributes.Hidden)
                {
                    string streamName = "";
                    if (StreamFileMap != null && StreamFileMap.Count > 0)
                    {
                        // A file that Attach.xml does not list gets no stream: the project is read back by that list.
                        if (!StreamFileMap.TryGetValue(Path.GetFileName(fileName), out streamName))
                            continue;
                    }
                    else
                    {
                        streamName = Path.GetFileName(fileName);
                    }

                    if (!CreateStreamFromFile(spStorage, streamName, fileName))
                        return false;
                }
            }
            return true;
        }

        private static void CollectStreamFromAttach(XmlDocument attachDocumet, 
            ref Dictionary<string, string> StreamFileMap, bool IsDissect)
        {
            if (attachDocumet != null)
            {
                //Extract file name from Attche folder
                XmlNode attFilesNode =
                    attachDocumet.SelectSingleNode("Attachments/AttachedFiles");
                if (attFilesNode != null)
                {
                    XmlNodeList attachmentList = attFilesNode.SelectNodes("AttachFile");
                    for (int attFileIndex = 0; attFileIndex < attachmentList.Count;
                         attFileIndex++)
                    {
                        XmlAttributeCollection attribCollection = attachmentList[attFileIndex].Attributes;
                        if(IsDissect)
                            StreamFileMap.Add( attribCollection[0].Value, 
                                attribCollection[1].Value);
                        else 
                            StreamFileMap.Add(attribCollection[1].Value, 
                                attribCollection[0].Value);
                    }
                }
            }
        }
        /// <summary>
        /// Creates a stream with streamName on a given filesystem storage spStorage to have 
        /// the contents of inputFile
        /// </summary>
        /// <param name="spStorage"></param>
        /// <param name="streamName"></param>
        /// <param name="inputFile"></param>
        private static bool CreateStreamFromFile(IStorage spStorage, string streamName, string inputFile)
        {
            IStream spStream;
            //Create a stream named within the folder opened earlier
            spStorage.CreateStream(streamName, (uint)(STGM.CREATE | STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out spStream);
            try
            {
                //Read a file from the folder, read its data
                FileStream fs = new FileStream(inputFile,
                    FileMode.Open);
                
                string extension = Path.GetExtension(inputFile);
                System.Text.Encoding currentEncoding = System.Text.Encoding.Default; 
                if(extension.ToLower()==".xml")
                {
                    currentEncoding = System.Text.Encoding.UTF8;
                }
                StreamReader sr = new StreamReader(fs, currentEncoding);
                String content = sr.ReadToEnd();
                sr.Close();
                fs.Close();
                byte[] lData = currentEncoding.GetBytes(content);
                //Write a file data to the created stream
                uint pcbWritten;
                spStream.Write(lData, (uint) lData.Length, out pcbWritten);
                lData = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(spStream);

            }
            catch
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(spStream);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a file from an IStream
        /// </summary>
        /// <param name="spStream"></param>
        /// <param name="outputFile"></param>
        private static bool CreateFileFromStream(IStream spStream, string outputFile,
            ref string startUpObjName)
        {
            try
            {
                //***** Create an output file
                FileStream objFStream =
                    File.Create(outputFile);
                //***** Get Stream size and read the stream
                System.Runtime.InteropServices.STATSTG pstatstg;
                spStream.Stat(out pstatstg, 0);
                long size = pstatstg.cbSize;
                byte[] Inbuffer = new byte[size];
                int bytes_read;
                spStream.Read(Inbuffer, (uint)size, out bytes_read);
                //***** Write the contants of the stream to the output file
                objFStream.Write(Inbuffer, 0, bytes_read);
                Inbuffer = null;
                objFStream.Close();

                if (Path.GetFileNameWithoutExtension(outputFile).Equals("Startup"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(outputFile);
                    if (doc != null)
                    {
                        XmlElement root = doc.DocumentElement;
                        string xpath = @"/Startup";
                        XmlNode startupNode = root.SelectSingleNode(xpath);
                        if (startupNode != null)
                        {
                            XmlNode startupObjName = startupNode.SelectSingleNode("StartupObject");
                            if (startupObjName != null)
                            {
                                startUpObjName = startupObjName.InnerText;
                            }
                        }
                    }
                    doc = null;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(spStream);
            }
            catch
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(spStream);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates and returns the Schema XML file
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetSchemaXmlFile()
        {
            XmlDocument xmlSchema = new XmlDocument();

            XmlProcessingInstruction decl;
            string xpiVal = @"version=""1.0"" ""encoding = ""utf-8""";
            decl = xmlSchema.CreateProcessingInstruction("xml-stylesheet", xpiVal);
            xmlSchema.AppendChild(decl);

            XmlElement root;
            root = xmlSchema.CreateElement("Schema");
            root.SetAttribute("formatVersion", "1.0");
            //Schema is the parent/root node of xml
            xmlSchema.AppendChild(root);

            XmlElement documentRoot = xmlSchema.DocumentElement;
            // Create Application node.
            XmlNode applicationNode = xmlSchema.CreateNode(XmlNodeType.Element, "Application", "");
            applicationNode.InnerXml = "<Name>EnSuite</Name><BuildNo>20090320</BuildNo>";
            documentRoot.AppendChild(applicationNode);

            // Create format version node
            XmlNode formatNode = xmlSchema.CreateNode(XmlNodeType.Element, "FormatVersion", "");
            formatNode.InnerXml = "<Major>" + GeneralUtility.m_MajorEsImageFormatVersion.ToString() +
                                  "</Major><Minor>" + GeneralUtility.m_MinorEsImageFormatVersion.ToString() + "</Minor>";
            documentRoot.AppendChild(formatNode);

            // Create Modeler version.
            XmlNode modeler = xmlSchema.CreateNode(XmlNodeType.Element, "ModelerVersion", "");
            modeler.InnerXml = "<Name></Name><Version></Version>";
            documentRoot.AppendChild(modeler);

            return xmlSchema;
        }
    }
}
