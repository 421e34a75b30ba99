/*
 * Declares the minimal Outlook items collection as a COM interface. Because it extends
 * IEnumerable, callers can walk it with foreach, and the indexer and Count give them direct
 * access.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MyComTypes = System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    [Guid("00063041-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Items : IEnumerable
    {
        /// <summary>
        /// Dispatch ID 0 marks the default member. The index goes in as a VARIANT, so the
        /// interface's type does not restrict it, and the item comes back as an IDispatch object.
        /// </summary>
        [DispId(0)]
        [DebuggerHidden]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(80)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            [DispId(80)]
            get;
        }
    }
    #endregion
}
