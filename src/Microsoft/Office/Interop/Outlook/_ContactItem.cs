/*
 * Declares a trimmed Outlook contact COM interface that carries name, company, nickname and
 * several phone number properties, all of them strings. Each accessor repeats its property's
 * dispatch ID, and the strings cross the boundary as BSTRs. Getters convert the returned BSTR to a
 * managed string. Setters pass the value in only, so nothing is copied back. Because the accessors
 * are InternalCall and have no managed bodies, every read or write goes to the underlying COM
 * object.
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
    /// <summary>
    /// The GUID binds this interface to the COM contact item type. With TypeIdentifier, the runtime
    /// can treat it as equivalent to the same type declared in another assembly.
    /// </summary>
    [Guid("00063021-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _ContactItem
    {
        /// <summary>
        /// Second business phone number, under dispatch ID 14875.
        /// </summary>
        string Business2TelephoneNumber
        {
            [DispId(14875)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;

            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14875)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }

        /// <summary>
        /// Unlike the other properties, this one also carries the DispId on the property itself,
        /// and both places use 14856.
        /// </summary>
        [DispId(14856)]
        string BusinessTelephoneNumber
        {

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            [DispId(14856)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            // These setter attributes are listed in a different order than in the other setters,
            // but the order of attributes has no effect on marshalling.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            [DispId(14856)]

            set;
        }

        /// <summary>
        /// Company name, under dispatch ID 14870.
        /// </summary>
        string CompanyName
        {
            [DispId(14870)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;

            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14870)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
        
        /// <summary>
        /// Full name, under dispatch ID 12289, which is the only ID here outside the 148xx and
        /// 149xx range.
        /// </summary>
        string FullName
        {
            [DispId(12289)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;

            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(12289)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }

        /// <summary>
        /// Second home phone number, under dispatch ID 14895, separate from the primary home number
        /// below.
        /// </summary>
        string Home2TelephoneNumber
        {
            [DispId(14895)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;

            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14895)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
        
        /// <summary>
        /// Home phone number, under dispatch ID 14857.
        /// </summary>
        string HomeTelephoneNumber
        {
            [DispId(14857)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;

            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14857)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }

        /// <summary>
        /// Mobile phone number, under dispatch ID 14876.
        /// </summary>
        string MobileTelephoneNumber
        {
            [DispId(14876)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14876)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
        
        /// <summary>
        /// Nickname, under dispatch ID 14927.
        /// </summary>
        string NickName
        {
            [DispId(14927)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14927)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
        
        /// <summary>
        /// Other phone number, under dispatch ID 14879, for numbers that fit none of the named
        /// slots.
        /// </summary>
        string OtherTelephoneNumber
        {
            [DispId(14879)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14879)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
        
        /// <summary>
        /// Primary phone number, under dispatch ID 14874, a separate field from the
        /// category-specific numbers above.
        /// </summary>
        string PrimaryTelephoneNumber
        {
            [DispId(14874)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DebuggerHidden]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(14874)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DebuggerHidden]
            set;
        }
    }

    #endregion
} 
