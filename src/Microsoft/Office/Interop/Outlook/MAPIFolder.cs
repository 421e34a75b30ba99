/*
 * Declares a minimal COM interface for an Outlook folder, identified by its GUID, that exposes
 * only the folder's Items collection through dispatch ID 12544. TypeIdentifier marks the interface
 * as type-equivalent to the matching interop type.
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
    [Guid("00063006-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface MAPIFolder
    {
        [DispId(12544)]
        Items Items
        {
            [DispId(12544)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DebuggerHidden]
            get;
        }
    }
    #endregion
}
