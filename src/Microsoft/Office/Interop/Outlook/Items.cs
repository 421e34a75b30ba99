using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    /// <summary>
    /// The collection of a folder's items; it adds nothing to _Items.
    /// </summary>
    [Guid("00063041-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Items : _Items
    {
    }
    #endregion
}
