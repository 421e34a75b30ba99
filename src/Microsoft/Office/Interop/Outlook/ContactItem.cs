using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    /// <summary>
    /// A contact of the contacts folder; it adds nothing to _ContactItem.
    /// </summary>
    [Guid("00063021-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface ContactItem : _ContactItem
    {
    }
    #endregion
}
