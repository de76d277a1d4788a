/*
 * COM enumerator over job objects, bound by the IID in its Guid; its methods map to vtable slots
 * in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    [Guid("1af4f612-3b71-466f-8f58-7b6f73ac57ad"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBackgroundCopyJobs
    {
        /// <summary>
        /// Check pceltFetched rather than waiting for an exception to detect the end.
        /// </summary>
        void Next(uint celt, [MarshalAs(UnmanagedType.Interface)]out IBackgroundCopyJob rgelt, out uint pceltFetched);

        void Skip(uint celt);
        void Reset();
        void Clone([MarshalAs(UnmanagedType.Interface)]out IEnumBackgroundCopyJobs ppenum);
        void GetCount(out uint puCount);
    }
}
