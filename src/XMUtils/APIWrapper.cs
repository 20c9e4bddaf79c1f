using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XMUtils.Utils
{
    /// <summary>
    /// The Win32 calls the program makes. Off Windows, velveTo.exe.config maps these DLLs to the
    /// stand-in library built from stubs/win32.
    /// </summary>
    public static class APIWrapper
    {
        public const int SW_NORMAL = 1;

        /// <summary>
        /// retVal must have room for size characters, counting the terminating null. The return
        /// value is the count copied, without the null.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// cmdShow takes an SW_ value such as SW_NORMAL. Win32 returns a value above 31 on success.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int WinExec(string cmdLine, int cmdShow);

        [DllImport("user32")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The same string returns the same message id to every process in the session. Win32
        /// returns 0 on failure.
        /// </summary>
        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string msg);

        [DllImport("comctl32")]
        public static extern void InitCommonControls();

        /// <summary>
        /// Drag order is BeginDrag, DragEnter, DragMove on each mouse move, DragLeave, then
        /// EndDrag.
        /// </summary>
        [DllImport("comctl32")]
        public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [DllImport("comctl32")]
        public static extern void ImageList_EndDrag();

        [DllImport("comctl32")]
        public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

        [DllImport("comctl32")]
        public static extern bool ImageList_DragMove(int x, int y);

        [DllImport("comctl32")]
        public static extern bool ImageList_DragShowNolock(bool fShow);

        [DllImport("comctl32")]
        public static extern bool ImageList_DragLeave(IntPtr hwndLock);

        /// <summary>
        /// pData.cbSize must be set to Marshal.SizeOf(typeof(APPBARDATA)) before the call.
        /// </summary>
        [DllImport("shell32")]
        public static extern uint SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        /// <summary>
        /// Field order must stay left, top, right, bottom to match the Win32 RECT layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Sequential layout plus IntPtr for hWnd and lParam keep this struct the Win32 size on
        /// both 32-bit and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        /// <summary>
        /// These values go in as dwMessage to SHAppBarMessage.
        /// </summary>
        public enum ABMsg
        {
            ABM_NEW = 0,
            ABM_REMOVE = 1
        }

        public enum ABNotify
        {
            /// <summary>
            /// This code arrives as the wParam of the callback message registered through ABM_NEW.
            /// </summary>
            ABN_FULLSCREENAPP = 2
        }
    }
}
