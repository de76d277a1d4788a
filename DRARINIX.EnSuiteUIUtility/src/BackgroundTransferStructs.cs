/*
 * Sequential layouts used in native interop: a remote and local file name pair, per-file and
 * per-job byte progress, and job timestamps.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _BG_FILE_INFO
    {
        /// <summary>
        /// LPWStr marshals the string as a pointer to a null-terminated UTF-16 buffer, so the
        /// struct holds two pointers rather than inline text.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string RemoteName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string LocalName;
    }

    /// <summary>
    /// Pack = 8 keeps the two UInt64 fields 8-aligned, so Completed sits at offset 16 and the
    /// struct pads out to 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _BG_FILE_PROGRESS
    {
        public UInt64 BytesTotal;
        public UInt64 BytesTransferred;
        public Int32 Completed;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _BG_JOB_REPLY_PROGRESS
    {
        public UInt64 BytesTotal;
        public UInt64 BytesTransferred;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _BG_JOB_TIMES
    {
        /// <summary>
        /// Each _FILETIME is two 4-byte halves, so with Pack = 4 these three fields lie back to
        /// back in 24 bytes.
        /// </summary>
        public _FILETIME CreationTime;
        public _FILETIME ModificationTime;
        public _FILETIME TransferCompletionTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _FILETIME
    {
        /// <summary>
        /// Combine the halves as ((ulong)dwHighDateTime &lt;&lt; 32) | dwLowDateTime; for example,
        /// high 1 and low 0 give 4294967296.
        /// </summary>
        public UInt32 dwLowDateTime;
        public UInt32 dwHighDateTime;
    }
}
