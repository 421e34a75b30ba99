using System.Runtime.InteropServices;

namespace BRIRINEX.WindowsIntegration
{
    /// <summary>
    /// Sequential layout keeps X then Y as two ints, as the native GetCursorPos expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y) : this()
        {
            X = x;
            Y = y;
        }
    }
}
