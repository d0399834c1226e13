using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Common
{
    /// <summary>
    /// Keeps one running copy of the program: the first launch takes a named mutex, later launches
    /// hand their arguments to the first one's window with WM_COPYDATA.
    /// </summary>
    public static class SingletonUtil
    {
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Held for the life of the process, so the name stays taken until it exits.
        /// </summary>
        private static Mutex mutex;

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// True only for the first process that asks for this name.
        /// </summary>
        public static bool AllowCreateMutex(string mutexName)
        {
            bool createdNew;
            Mutex created = new Mutex(true, mutexName, out createdNew);
            if (createdNew)
            {
                mutex = created;
            }
            else
            {
                created.Close();
            }
            return createdNew;
        }
    }

    /// <summary>
    /// The Win32 COPYDATASTRUCT; lpData is a UTF-16 string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CopyData
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpData;
    }
}
