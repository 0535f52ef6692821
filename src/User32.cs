/*
 * Declares the Win32 SetWindowPos call and its SWP flags, for moving or reordering a window
 * without resizing or activating it.
 */
using System;
using System.Runtime.InteropServices;

namespace SolriRo
{
    public static class User32
    {
        [Flags]
        public enum SWP : uint
        {
            NOSIZE = 0x1,
            NOMOVE = 0x2,
            NOACTIVATE = 0x10
        }

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SWP uFlags);
    }
}
