/*
 * Holds one feed's items as an XML document in memory and moves it to and from a file named after
 * the feed id in the current user's RSS folder under the application's UserData directory.
 * Loading, saving and deleting log exceptions instead of raising them, and a missing file on load
 * leaves the empty root document built by the constructor.
 */
using System;
using System.IO;
using velveTo.Helper;
using velveTo.Public;
using System.Windows.Forms;
using System.Xml;
using obbeRa;
using velveTo.Extentions;
using XMUtils.Utils;

namespace velveTo.MemEntity
{
    public class MemRss
    {
        public int _id;
        public XmlDocument _xmldoc;
        
        public MemRss(int id)
        {
            _id = id;
            _xmldoc = new XmlDocument();
            // Starting from an empty root element lets callers append items even when no saved
            // file exists.
            _xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><root/>");
        }

        public void loadFromLocal()
        {
            try {
                FileInfo rssFile = new FileInfo(Application.StartupPath + "\\UserData\\" + MultiUtils.getXMIDByID(Program.currentUser.id) + "\\RSS\\" + this._id.ToString() + ".rss");
                if (rssFile.Exists)
                    _xmldoc.Load(rssFile.FullName);
            } catch (Exception e)
            {
                Logger.log(e.Message);
            }
        }

        public void saveToLocal()
        {
            try {
                // The folder is created on first save; every path here depends on
                // Program.currentUser, so a user must be set before any of these calls.
                DirectoryInfo directory = new DirectoryInfo(Application.StartupPath + "\\UserData\\" + MultiUtils.getXMIDByID(Program.currentUser.id) + "\\RSS\\");
                if (!directory.Exists)
                    directory.Create();
                string path = directory.FullName + "\\" + _id.ToString() + ".rss";
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                XmlWriter xw = XmlWriter.Create(path, settings);
                _xmldoc.WriteTo(xw);
                xw.Flush();
                xw.Close();
            } catch (Exception e)
            {
                Logger.log(e.Message);
            }
        }

        /// <summary>
        /// Static because it needs only the Rss id, not a loaded document.
        /// </summary>
        public static void delLocalFile(Rss rss)
        {
            try {
                FileInfo rssFile = new FileInfo(Application.StartupPath + "\\UserData\\" + MultiUtils.getXMIDByID(Program.currentUser.id) + "\\RSS\\" + rss.id.ToString() + ".rss");
                if (rssFile.Exists)
                    rssFile.Delete();
            } catch (Exception e)
            {
                Logger.log(e.Message);
            }
        }
    }
}
