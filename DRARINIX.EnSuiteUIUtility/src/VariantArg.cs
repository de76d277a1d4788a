/*
 * Mirrors the native VARIANTARG so managed code can read or fill a variant in place. vt tags which
 * member of the overlapping value region is meaningful, and every value field, by value or by
 * pointer, begins at the same offset.
 */
using System;
using System.Runtime.InteropServices;
namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Layout: vt at 0, three reserved words, and the value union at 8; the union holds two pointers,
    /// so the size is 16 bytes in a 32-bit process and 24 bytes in a 64-bit process.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct VARIANTARG
    {


        /// <summary>
        /// vt decides which of the overlapping fields below holds the value; reading any other
        /// field reinterprets the same bytes.
        /// </summary>
        [FieldOffset(0)]
        public UInt16 vt;

        /// <summary>
        /// The three reserved words fill offsets 2 to 7 so that the value region starts at 8.
        /// </summary>
        [FieldOffset(2)]
        public UInt16 wReserved1;

        [FieldOffset(4)]
        public UInt16 wReserved2;

        [FieldOffset(6)]
        public UInt16 wReserved3;

        /// <summary>
        /// All fields at offset 8 overlap. On a little-endian machine, setting lVal to 1 after
        /// llVal was 0 makes llVal read 1.
        /// </summary>
        [FieldOffset(8)]
        public Int64 llVal;

        [FieldOffset(8)]
        public Int32 lVal;

        [FieldOffset(8)]
        public Byte bVal;

        [FieldOffset(8)]
        public Int16 iVal;

        [FieldOffset(8)]
        public Single fltVal;

        [FieldOffset(8)]
        public Double dblVal;

        /// <summary>
        /// This follows the COM VARIANT_BOOL convention, where true is -1 (0xFFFF), not 1.
        /// </summary>
        [FieldOffset(8)]
        public Int16 boolVal;

        [FieldOffset(8)]
        public Int32 scode;

        /// <summary>
        /// An OLE Automation date held as a double; DateTime.FromOADate and ToOADate convert it.
        /// </summary>
        [FieldOffset(8)]
        public Double date;

        /// <summary>
        /// The pointer fields require the assembly to be compiled with unsafe code enabled. A BSTR
        /// pointer addresses the UTF-16 characters, with the length stored just before them, so
        /// Marshal.PtrToStringBSTR reads it.
        /// </summary>
        [FieldOffset(8)]
        public unsafe UInt16* bstrVal;

        [FieldOffset(8)]
        public unsafe Byte* pbVal;

        [FieldOffset(8)]
        public unsafe Int16* piVal;

        [FieldOffset(8)]
        public unsafe Int32* plVal;

        [FieldOffset(8)]
        public unsafe Int64* pllVal;

        [FieldOffset(8)]
        public unsafe Single* pfltVal;

        [FieldOffset(8)]
        public unsafe Double* pdblVal;

        [FieldOffset(8)]
        public unsafe Int16* pboolVal;

        [FieldOffset(8)]
        public unsafe Int32* pscode;

        [FieldOffset(8)]
        public unsafe Double* pdate;

        [FieldOffset(8)]
        public unsafe SByte* pbstrVal;

        [FieldOffset(8)]
        public unsafe VARIANTARG* pvarVal;

        /// <summary>
        /// A generic pointer for by-reference variants; the target type is whatever vt indicates.
        /// </summary>
        [FieldOffset(8)]
        public unsafe void* byref;

        [FieldOffset(8)]
        public SByte cVal;

        [FieldOffset(8)]
        public UInt16 uiVal;

        [FieldOffset(8)]
        public UInt32 ulVal;

        [FieldOffset(8)]
        public UInt64 ullVal;

        [FieldOffset(8)]
        public Int32 intVal;

        [FieldOffset(8)]
        public UInt32 uintVal;

        [FieldOffset(8)]
        public unsafe SByte* pcVal;

        [FieldOffset(8)]
        public unsafe UInt16* puiVal;

        [FieldOffset(8)]
        public unsafe UInt32* pulVal;

        [FieldOffset(8)]
        public unsafe UInt64* pullVal;

        [FieldOffset(8)]
        public unsafe Int32* pintVal;

        [FieldOffset(8)]
        public unsafe UInt32* puintVal;

        [FieldOffset(8)]
        public unsafe void* pvRecord;

        /// <summary>
        /// A private overlay of two pointers at offset 8; being the largest member, it sets the
        /// size of the value region.
        /// </summary>
        [FieldOffset(8)]
        private BRECORD record;

        [StructLayout(LayoutKind.Sequential)]
        private struct BRECORD
        {
            public IntPtr pvRecord;
            public IntPtr pRecInfo;
        }

    }
}
