using System;
using System.Runtime.InteropServices;

namespace DevelopersToolbox.Util
{
    /// <summary>
    /// The program's P/Invoke wrappers over Windows' user32.dll. Handles are kept in an int, as
    /// the callers keep them.
    /// </summary>
    public class User32
    {
        [DllImport("user32.dll")]
        public static extern int GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern int GetWindowDC(int hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(int hWnd, int hDC);
    }
}
