using System.Windows.Forms;

namespace TTT.IO
{
    public static class IO
    {
        /// <summary>
        /// Lets the user pick an existing file. Returns its path, or "" when the dialog is
        /// cancelled.
        /// </summary>
        public static string BrowseForFile(string title, string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
                return "";
            }
        }
    }
}
