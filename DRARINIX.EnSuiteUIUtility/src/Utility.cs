/*
 * Reports whether the running process is 32-bit or 64-bit, judged by its pointer width.
 */
using System;

namespace DRARINIX.EnSuiteUIUtility
{
    public sealed class Utility
    {
        /// <summary>
        /// X64Operational has the same value as WIN64, so the two compare equal.
        /// </summary>
        public enum ProcessMode { WIN32, WIN64, X64Operational = WIN64 }

        public static ProcessMode GetCurrentProcessMode()
        {
            int ptrSize = System.IntPtr.Size;
            if (ptrSize == 8)
                return ProcessMode.WIN64;
            else
                return ProcessMode.WIN32;
        }
    }
}
