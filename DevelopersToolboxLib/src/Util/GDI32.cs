using System;
using System.Runtime.InteropServices;

namespace DevelopersToolbox.Util
{
    /// <summary>
    /// The program's P/Invoke wrappers over Windows' gdi32.dll. Handles are kept in an int, as
    /// the callers keep them.
    /// </summary>
    public class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern int CreateCompatibleDC(int hDC);

        [DllImport("gdi32.dll")]
        public static extern int CreateCompatibleBitmap(int hDC, int width, int height);

        [DllImport("gdi32.dll")]
        public static extern int SelectObject(int hDC, int hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(int hDestDC, int x, int y, int width, int height, int hSrcDC, int xSrc, int ySrc, int rop);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(int hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(int hObject);
    }
}
