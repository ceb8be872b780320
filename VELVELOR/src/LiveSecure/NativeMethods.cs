/*
 * Declares kernel32 MoveFileEx, taking the MoveFileFlags enum, and user32 ExitWindowsEx;
 * MoveFileEx keeps its last-error code for checking failures.
 */
using System.Security;
using System.Runtime.InteropServices;

namespace LiveSecure
{
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        [DllImport("user32.dll")]
        public static extern int ExitWindowsEx(int uFlags, int dwReason);
    }
}
