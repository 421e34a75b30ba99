/*
 * Declares the minimal Outlook namespace COM interface, which has two calls: GetDefaultFolder,
 * which returns the MAPIFolder for a given folder type, and Logon.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using MyComTypes = System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    [Guid("00063002-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _NameSpace
    {
        [DispId(8459)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetDefaultFolder([In] OlDefaultFolders FolderType);

        /// <summary>
        /// Each of the four arguments is marked Optional and marshalled as a VARIANT, so callers
        /// may leave any of them out.
        /// </summary>
        [DispId(8453)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Logon([In][Optional][MarshalAs(UnmanagedType.Struct)] object Profile, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowDialog, [In][Optional][MarshalAs(UnmanagedType.Struct)] object NewSession);
    }
    #endregion
}
