/*
 * Declares the minimal Outlook application COM interface, which exposes only GetNamespace: the
 * method takes its type name marshalled as a BSTR and returns a NameSpace interface through
 * dispatch ID 272.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MyComTypes = System.Runtime.InteropServices.ComTypes;


namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    [Guid("00063001-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Application
    {
        [DispId(272)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DebuggerHidden]
        NameSpace GetNamespace([In][MarshalAs(UnmanagedType.BStr)] string Type);
    }
    #endregion
}
