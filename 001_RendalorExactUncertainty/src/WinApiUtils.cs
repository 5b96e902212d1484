using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Win32 declarations used by the window movement tracking.
    /// </summary>
    public static class WinApiUtils
    {
        /// <summary>
        /// The Win32 WINDOWPOS structure that WM_WINDOWPOSCHANGED points to. Position and size are
        /// in physical pixels.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }

        /// <summary>
        /// The Win32 POINT structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT point);

        /// <summary>
        /// Gets the cursor position on the screen in physical pixels, not divided by the display
        /// scaling factor.
        /// </summary>
        public static Point GetMousePosition()
        {
            GetCursorPos(out POINT point);
            return new Point(point.x, point.y);
        }
    }
}
