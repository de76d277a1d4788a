using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The ole32 property storage of a structured storage file. Only the first vtable slot,
    /// ReadMultiple, is used here.
    /// </summary>
    [ComImport, Guid("00000138-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyStorage
    {
        [PreserveSig]
        int ReadMultiple(
            uint cpspec,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] PROPSPEC[] rgpspec,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] VARIANTARG[] rgpropvar);
    }
}
