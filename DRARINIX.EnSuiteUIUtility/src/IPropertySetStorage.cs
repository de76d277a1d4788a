/*
 * Declares the COM property set storage interface under its standard interface GUID, for creating
 * and opening property sets inside structured storage.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace DRARINIX.EnSuiteUIUtility
{
         /// <summary>
         /// With ComImport and an IUnknown-based interface, the declaration order of methods must
         /// match the native vtable, so Create has to stay ahead of Open.
         /// </summary>
         [ComImport, Guid("0000013A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IPropertySetStorage
        {
            [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", MessageId = "0#", Justification = "Not needed this is part of the structure definition from COM")]
            uint /*HRESULT*/ Create
                (
                [In, MarshalAs(UnmanagedType.Struct)] 
                ref Guid rfmtid,
                [In]  IntPtr pclsid,
                [In]  Int32 grfFlags,
                [In]  STGM grfMode,
                [MarshalAs(UnmanagedType.IUnknown)]
                out object propertyStorage
                );

            [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", MessageId = "0#", Justification = "Not needed this is part of the structure definition from COM")]
            Int32 Open
                (
                [In, MarshalAs(UnmanagedType.Struct)] 
                ref Guid rfmtid,
                [In] STGM grfMode,
                [MarshalAs(UnmanagedType.IUnknown)]
                out object propertyStorage
                );

        }
    
}
