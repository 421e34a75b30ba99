using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace TTT.WindowsControls
{
    public static class ClipboardHelper
    {
        /// <summary>
        /// Copies the selection of the foreground application with Ctrl+C and returns it ("" when
        /// nothing came within a second). The clipboard's earlier text is put back afterwards.
        /// </summary>
        public static string getGlobalSelectedText()
        {
            string oldText = Clipboard.ContainsText() ? Clipboard.GetText() : null;
            Clipboard.Clear();
            SendKeys.SendWait("^c");
            // Messages are pumped while waiting: the other application taking over the clipboard
            // that was just cleared here sends this thread a message.
            Stopwatch waited = Stopwatch.StartNew();
            while (!Clipboard.ContainsText() && waited.ElapsedMilliseconds < 1000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            string text = Clipboard.GetText();
            if (string.IsNullOrEmpty(oldText))
            {
                Clipboard.Clear();
            }
            else
            {
                Clipboard.SetText(oldText);
            }
            return text;
        }
    }
}
