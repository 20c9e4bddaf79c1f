using System;
using System.IO;
using System.Windows.Forms;

namespace XMUtils.Utils
{
    /// <summary>
    /// Appends time-stamped lines to a log file beside the exe.
    /// </summary>
    public static class Logger
    {
        private static readonly object locker = new object();

        public static void log(string text)
        {
            // The lock keeps concurrent callers from colliding on the same file.
            lock (locker)
            {
                // An IOException, such as a file locked by another process, silently drops the
                // line. Other exceptions, like UnauthorizedAccessException, still propagate.
                try
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "velveTo.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
