/*
 * Transfer-job vocabulary: priority, owner and job kind enums, combinable notification flags,
 * records that describe a downloadable update and its highlights, and a callback when jobs are
 * retrieved.
 */
using System;
using System.Windows.Forms;




namespace DRARINIX.EnSuiteUIUtility
{
       /// <summary>
       /// Each value is one more than the previous, giving ForeGround 0, High 1, Normal 2 and Low
       /// 3, so a lower number means a higher priority.
       /// </summary>
       public enum JobPriority
        {
            ForeGround = 0,
            High = (ForeGround + 1),
            Normal = (High + 1),
            Low = (Normal + 1)
        } ;
        public enum JobOwner
        {
            CurrentUser = 0,
            AllUsers = (CurrentUser + 1)
        }
        /// <summary>
        /// The chained additions give Download 0, Upload 1, UploadReply 2 and Unknown 3.
        /// </summary>
        public enum JobType
        {
            Download = 0,
            Upload = (Download + 1),
            UploadReply = (Upload + 1),
            Unknown = (UploadReply + 1)
        };
        /// <summary>
        /// Each member is a distinct bit, so they combine: JobTransferred | JobErrorOccured equals
        /// 3. Test membership with &amp; or HasFlag.
        /// </summary>
        [Flags]
        public enum NotificationFlags
        {
            JobTransferred = 0x0001,
            JobErrorOccured = 0x0002,
            NotificationDisabled = 0x0004,
            JobModified = 0x0008
        }
          
        public struct SHighlightsDetails
        {
            public string m_DownloadedHighlightsPath;
            public int m_FileType;
            public string m_HighlightsURLPath;
        }

        
        /// <summary>
        /// This is a struct, so assignment copies the fields, but m_HighlightsList is a reference,
        /// and every copy shares the same list object.
        /// </summary>
        public struct SUpdateDetails
        {
            public string m_ComponentName;
            public string m_CommandLineOptions;
            public string m_DownloadedFilePath;
            public double m_dSize;
            /// <summary>
            /// An untyped ArrayList, so nothing checks the type of its elements; readers must cast
            /// each item.
            /// </summary>
            public System.Collections.ArrayList m_HighlightsList;
            public int m_IsAdminRightsRequired;
            public bool m_IsPrerequisite;
            public uint m_RestartRequired;
            public string m_strDownloadURL;
            public uint m_uiStateNumber;
            public string m_MajorupdateNotifyURL;
            public string m_ProductID;
			public string m_DisclaimerFile;
            public uint m_uiCompStateNumber; // state number
        }

        
        public delegate void JobRetreived();     
}
