/*
 * Declares a COM interface bound by the IID in its Guid attribute; being IUnknown-based, its
 * methods map to native vtable slots in declaration order, so reordering them breaks calls.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    [Guid("5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyManager
    {
        void CreateJob(
        [MarshalAs(UnmanagedType.LPWStr)]  string DisplayName,
            BG_JOB_TYPE Type,
        out Guid pJobId,
        [MarshalAs(UnmanagedType.Interface)]out IBackgroundCopyJob ppJob);

        void GetJob(
      ref Guid jobID,
      [MarshalAs(UnmanagedType.Interface)]out IBackgroundCopyJob ppJob);

        void EnumJobs(uint dwFlags,
            [MarshalAs(UnmanagedType.Interface)]out IEnumBackgroundCopyJobs ppenum);

        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from any method here is thrown as an
        /// exception.
        /// </summary>
        void GetErrorDescription(
            [MarshalAs(UnmanagedType.Error)]int hResult, uint LanguageId,
            [MarshalAs(UnmanagedType.LPWStr)]out string pErrorDescription);

    }
}
