/*
 * COM enumerator over file objects, bound by the IID in its Guid; its methods map to vtable slots
 * in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    [Guid("CA51E165-C365-424C-8D41-24AAA4FF3C40"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBackgroundCopyFiles
    {
        /// <summary>
        /// Check pceltFetched rather than waiting for an exception to detect the end.
        /// </summary>
        void Next(uint celt, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyFile rgelt, out uint pceltFetched);

        void Skip(uint celt);
        void Reset();
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyFiles ppenum);
        void GetCount(out uint puCount);
    }
}
