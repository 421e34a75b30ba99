using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    #region Interfaces
    /// <summary>
    /// The interface that GetNamespace returns; it adds nothing to _NameSpace.
    /// </summary>
    [Guid("00063002-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface NameSpace : _NameSpace
    {
    }
    #endregion
}
