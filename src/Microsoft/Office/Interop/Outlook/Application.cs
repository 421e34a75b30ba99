using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    /// <summary>
    /// The interface of the Outlook application object that GetContacts creates; it adds
    /// nothing to _Application.
    /// </summary>
    [Guid("00063001-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Application : _Application
    {
    }
    #endregion
}
