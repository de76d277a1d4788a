using System;
using System.Runtime.InteropServices;
namespace DRARINIX.EnSuiteUIUtility
{    
    /// <summary>
    /// Native PROPSPEC: ulKind selects whether the pointer-aligned union after it holds a numeric propid or a
    /// string pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PROPSPEC
    {
        public int ulKind;
        public int propid
        {
            get { return unchecked((int)lpwstr.ToInt64()); }
            set { lpwstr = new IntPtr(value); }
        }
        /// <summary>
        /// Overlaps propid; read only the member that ulKind selects.
        /// </summary>
        public IntPtr lpwstr;
    }
    /// <summary>
    /// Values equal the standard summary information identifiers; 7 is not listed here.
    /// </summary>
    [Flags]
    public enum PID_SUM_INFO //  predefined property identifiers for document summary properties
    {
         TITLE = 0x00000002,
         SUBJECT = 0x00000003,
         AUTHOR = 0x00000004,
         KEYWORDS = 0x00000005,
         COMMENTS = 0x00000006,
         LASTAUTHOR = 0x00000008,
         REVISIONUMBER = 0x00000009
    }
    /// <summary>
    /// These identifiers live in a different property set, so CATEGORY (2) can equal TITLE (2)
    /// without conflict.
    /// </summary>
    [Flags]
    public enum PID_DOC_SUM_INFO //  predefined property identifiers for document summary properties
    {
          CATEGORY = 0x00000002,
          MANAGER  = 0x0000000E,
          COMPANY = 0x0000000F,
    }   
    
    /// <summary>
    /// Values equal the standard storage format constants used when opening storage.
    /// </summary>
    [Flags]
    public enum STGFMT : uint
    {
        STORAGE   = 0x00000000,
        FILE      = 0x00000003,
        ANY       = 0x00000004,
        DOCFILE   = 0x00000005
    }
    
    


    
   


}
