using System;
using System.Runtime.InteropServices;

namespace FenleTro.Classes
{
    /// <summary>
    /// Çalışan diğer kopyanın penceresini öne getirmek için user32 çağrıları.
    /// </summary>
    internal static class PInvokeHelper
    {
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
