namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The values must match Outlook's own, as GetDefaultFolder passes them on unchanged.
    /// </summary>
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }
}
