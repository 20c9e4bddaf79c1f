using System;
using System.IO;
using System.Media;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using XMUtils.Utils;

namespace velveTo.Helper
{
    public static class MiscUtil
    {
        /// <summary>
        /// Stops the thread if it still runs, then starts a new background thread on start.
        /// </summary>
        public static Thread startThread(Thread thread, ThreadStart start)
        {
            abortThread(thread);
            Thread newThread = new Thread(start);
            newThread.IsBackground = true;
            newThread.Start();
            return newThread;
        }

        public static void abortThread(Thread thread)
        {
            if (thread != null && thread.IsAlive)
                thread.Abort();
        }

        /// <summary>
        /// Plays a wave file beside the exe without waiting for it.
        /// </summary>
        public static void playSound(string wavFile)
        {
            try
            {
                // Loaded here, so a missing file throws into the catch below: Mono's Play loads on
                // a pool thread, where the exception would end the process.
                SoundPlayer player = new SoundPlayer(Path.Combine(Application.StartupPath, wavFile));
                player.Load();
                player.Play();
            }
            catch (Exception e)
            {
                Logger.log("exception when playing " + wavFile + ": " + e.Message);
            }
        }

        /// <summary>
        /// The text cut to at most length characters, ending in "..." when it was cut.
        /// </summary>
        public static string getLeftSubString(string text, int length)
        {
            if (text == null || text.Length <= length)
                return text;
            return text.Substring(0, length) + "...";
        }

        /// <summary>
        /// An HTML page for one cached RSS item: the linked title, date, author and description.
        /// </summary>
        public static string generateHtmlBodyByChannelItem(XmlNode item)
        {
            return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>"
                + "<h3><a href=\"" + SecurityElement.Escape(XmlUtil.getNodeValue(item, "link")) + "\">" + SecurityElement.Escape(XmlUtil.getNodeValue(item, "title")) + "</a></h3>"
                + "<p>" + SecurityElement.Escape(XmlUtil.getNodeValue(item, "pubDate")) + "&nbsp;&nbsp;" + SecurityElement.Escape(XmlUtil.getNodeValue(item, "author")) + "</p>"
                + "<div>" + XmlUtil.getNodeValue(item, "description") + "</div></body></html>";
        }
    }
}
