/*
 * Reads document properties from a file's OLE property sets into a MetaData value. The constructor
 * sets the MetaData strings to empty and keeps the path. FindFileSummaryInformation opens the file
 * as structured storage, reads seven strings from the summary information set and then three from
 * the document summary set, and releases the COM objects through ReleaseComObjects before
 * returning. Call FindFileSummaryInformation before reading SummaryInfo, or SummaryInfo holds only
 * the strings the constructor set.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    public class FileMetaDataInfo
    {
        #region "Class Definition"

        /// <summary>
        /// Filled by the constructor and FindFileSummaryInformation, and returned by SummaryInfo.
        /// </summary>
        private MetaData m_FileMetaInfo;
        /// <summary>
        /// Format IDs of the two property sets that FindFileSummaryInformation opens: summary
        /// information first, then document summary information.
        /// </summary>
        private static string FmtID_SummaryInformation = "F29F85E0-4FF9-1068-AB91-08002B27B3D9";
        private static string FmtID_DocSummaryInformation = "D5CDD502-2E9C-101B-9397-08002B2CF9AE";
        /// <summary>
        /// Passed to StgOpenStorageEx so the opened file comes back as an IPropertySetStorage.
        /// </summary>
        private static string IID_IPropertySetStorage = "0000013A-0000-0000-C000-000000000046"; 
        private string FileName;

        /// <summary>
        /// Stores the path without opening the file, so a bad path only shows up later as a false
        /// return from FindFileSummaryInformation.
        /// </summary>
        public FileMetaDataInfo(string FileName)
        {
            m_FileMetaInfo.Title = "";
            m_FileMetaInfo.Title = "";
            m_FileMetaInfo.Subject = "";
            m_FileMetaInfo.Author = "";
            m_FileMetaInfo.Comments= "";
            m_FileMetaInfo.Category= "";
            m_FileMetaInfo.KeyWords = "";
            m_FileMetaInfo.Company = "";
            m_FileMetaInfo.Manger = "";
            m_FileMetaInfo.RevisionNumber= "";
            m_FileMetaInfo.LastAuthor = "";
            this.FileName = FileName;
        }

        #endregion

        #region "Public Properties"
        /// <summary>
        /// Readonly property Summary Information of the Metadata
        /// </summary>
        public MetaData SummaryInfo
        {
            get
            {
                return m_FileMetaInfo;
            }
        }

        
        #region "Public functions definition"
        
        /// <summary>
        /// Function to get Information property set storage object and Summary Property set storage object
        /// </summary>
        public unsafe bool FindFileSummaryInformation()
        {

            // Returns false if the file cannot be opened or the summary set cannot be opened or
            // read. Once the seven summary strings are stored, a document summary step that throws
            // returns true and one that gives a non-zero HRESULT returns false, and either way the
            // summary strings stay assigned.
            Guid iid_IPropertySetStorage = new Guid(IID_IPropertySetStorage);
            IntPtr reserved1 = IntPtr.Zero;
            IntPtr reserved2 = IntPtr.Zero;
            object ppObjectOpen = null;

            int hr = 0;
            try
            {
                // SHARE_EXCLUSIVE denies sharing, so a conflicting open handle makes hr non-zero;
                // an exception from the call is also turned into false.
                hr = StgOpenStorageEx(FileName, STGM.SHARE_EXCLUSIVE, 4, 0, reserved1, reserved2, ref iid_IPropertySetStorage, out ppObjectOpen); // 4 = STGFMT_ANY
            }
            catch
            {
                return false;
            }
            if (hr != 0)
            {
                return false;
            }

            // The same set-storage object opens both property sets, so it stays alive until the
            // second set is finished.
            IPropertySetStorage oIPropertySetStorage = (IPropertySetStorage)ppObjectOpen;
            IPropertyStorage oIPropertyStorage;

            object ppPropertyStorage = null;
            Guid FmtID = new Guid(FmtID_SummaryInformation);
            hr = 0;
            try
            {
                hr = oIPropertySetStorage.Open(ref FmtID, STGM.SHARE_EXCLUSIVE, out ppPropertyStorage);
            }
            catch 
            {
                // ReleaseComObjects skips nulls, so ppPropertyStorage may still be unset here.
                ReleaseComObjects(ppPropertyStorage, ppObjectOpen);
                ppObjectOpen = null;
                oIPropertySetStorage = null;
                return false;
            }
            if (hr != 0)
            {
                ReleaseComObjects(ppPropertyStorage, ppObjectOpen);
                return false;
            }

            oIPropertyStorage = (IPropertyStorage)ppPropertyStorage;


            // ulKind 1 is PRSPEC_PROPID, so each entry selects a property by numeric ID; the index
            // order fixes which retValues slot feeds which MetaData field below.
            PROPSPEC[] prspec = new PROPSPEC[7];

            prspec[0].propid = 2;//PIDSI_TITLE;
            prspec[0].ulKind = 1;

            prspec[1].propid = 3;//PIDSI_SUBJECT;
            prspec[1].ulKind = 1;

            prspec[2].propid = 4;//PIDSI_AUTHOR;
            prspec[2].ulKind = 1;

            prspec[3].propid = 5;//PIDSI_KEYWORDS;
            prspec[3].ulKind = 1;

            prspec[4].propid = 6;//PIDSI_COMMENTS;
            prspec[4].ulKind = 1;

            prspec[5].propid = 9;//PIDSI_REVNUMBER;
            prspec[5].ulKind = 1;

            prspec[6].propid = 8;//PIDSI_LASTAUTHOR;
            prspec[6].ulKind = 1;

            VARIANTARG[] retValues = new VARIANTARG[7];
            retValues.Initialize();
            hr = 0;

            try
            {
                // ReadMultiple gives S_FALSE (1) when none of the seven properties exist, which
                // the hr != 0 check below treats as failure.
                hr = oIPropertyStorage.ReadMultiple(7, prspec, retValues);
            }
            catch 
            {
                ReleaseComObjects(ppPropertyStorage, ppObjectOpen);
                oIPropertyStorage = null;
                prspec = null;
                retValues = null;
                return false;
            }
            if (hr != 0)
            {
                ReleaseComObjects(ppPropertyStorage, ppObjectOpen);
                oIPropertyStorage = null;
                prspec = null;
                retValues = null;
                return false;
            }

            // Each value is taken from pbstrVal as a null-terminated ANSI string (VT_LPSTR).
            m_FileMetaInfo.Title = new string(retValues[0].pbstrVal);
            m_FileMetaInfo.Subject = new string(retValues[1].pbstrVal);
            m_FileMetaInfo.Author = new string(retValues[2].pbstrVal);
            m_FileMetaInfo.KeyWords = new string(retValues[3].pbstrVal);
            m_FileMetaInfo.Comments = new string(retValues[4].pbstrVal);
            m_FileMetaInfo.RevisionNumber = new string(retValues[5].pbstrVal);
            m_FileMetaInfo.LastAuthor = new string(retValues[6].pbstrVal);


            retValues = null;
            prspec = null;
            // Only the summary property storage is released here, because oIPropertySetStorage,
            // backed by ppObjectOpen, still opens the second set.
            ReleaseComObjects(ppPropertyStorage);

            //Document Summary Information starts

            object ppPropertyStorage1 = null;
            Guid FmtID1 = new Guid(FmtID_DocSummaryInformation);
            hr = 0;
            try
            {
                hr = oIPropertySetStorage.Open(ref FmtID1, STGM.SHARE_EXCLUSIVE, out ppPropertyStorage1);
            }
            catch 
            {
                ReleaseComObjects(ppPropertyStorage1, ppObjectOpen);
                oIPropertySetStorage = null;
                // Reached only when Open throws; the summary strings read above remain set.
                return true;
            }
            if (hr != 0)
            {
                ReleaseComObjects(ppPropertyStorage1, ppObjectOpen);
                return false;
            }

            IPropertyStorage oIPropertyStorage2 = (IPropertyStorage)ppPropertyStorage1;

            PROPSPEC[] prspec4 = new PROPSPEC[3];

            prspec4[0].propid = 2; //PIDDSI_CATEGORY;
            prspec4[0].ulKind = 1;

            prspec4[1].propid = 15; //PIDDSI_COMPANY;
            prspec4[1].ulKind = 1;

            prspec4[2].propid = 14; //PIDDSI_MANAGER;
            prspec4[2].ulKind = 1;

            VARIANTARG[] retValues4 = new VARIANTARG[3];


            hr = 0;
            try
            {
                hr = oIPropertyStorage2.ReadMultiple(3, prspec4, retValues4);
            }
            catch 
            {
                ReleaseComObjects(ppPropertyStorage1, ppObjectOpen);
                oIPropertyStorage2 = null;
                retValues4 = null;
                prspec4 = null;
                return true;
            }

            if (hr != 0)
            {
                ReleaseComObjects(ppPropertyStorage1, ppObjectOpen);
                oIPropertyStorage2 = null;
                retValues4 = null;
                prspec4 = null;
                return false;
            }

            // Slots 0, 1 and 2 follow the prspec4 order: category, company, manager.
            m_FileMetaInfo.Category = new string(retValues4[0].pbstrVal);
            m_FileMetaInfo.Company = new string(retValues4[1].pbstrVal);
            m_FileMetaInfo.Manger = new string(retValues4[2].pbstrVal);

            retValues4 = null;
            // Releases the document summary storage and the object opened first.
            ReleaseComObjects(ppPropertyStorage1, ppObjectOpen);

            return true;



        }

        #endregion

        #region "Import of DLL functions"
        [DllImport("ole32.dll")]
        static extern int StgOpenStorageEx([MarshalAs(UnmanagedType.LPWStr)]string pwcsName, DRARINIX.EnSuiteUIUtility.STGM grfMode, UInt32 stgfmt, UInt32 grfAttrs, IntPtr reserved12, IntPtr reserved2, [In] ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen);
        [DllImport("ole32.dll")]
        unsafe static extern int FreePropVariantArray([In] int NoEl, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] VARIANTARG* vat);

        /// <summary>
        /// Skips nulls and non-COM objects and decrements each COM wrapper's reference count once
        /// per argument, so passing the same object twice decrements it twice.
        /// </summary>
        private static void ReleaseComObjects(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o != null && Marshal.IsComObject(o))
                    Marshal.ReleaseComObject(o);
            }
        }

        #endregion

        #endregion
    }
}
