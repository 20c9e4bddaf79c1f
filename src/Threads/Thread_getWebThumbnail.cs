using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using XMUtils.Utils;
using velveTo.Entity;
using velveTo.Public;

namespace velveTo.Threads
{
    /// <summary>
    /// One of the m_thdSub_getWebThumbnails workers. Worker _index of N takes bookmark rows
    /// _index, _index + N, ... of lv_bookmark, and gives each row a snapshot of its site as the
    /// large icon. Snapshots are kept as Snap\&lt;md5 of url&gt;.jpg beside the executable, so they
    /// can be reused in later runs.
    /// </summary>
    class Thread_getWebThumbnail
    {
        private int _index;
        private bool _reuseOldSnap;
        private int _width;
        private int _height;
        private int _browserWidth;
        private int _browserHeight;

        private delegate List<ListViewItem> getBookmarkItemsHandler();
        private delegate void setItemImageHandler(ListViewItem lvi, Image snap);

        public Thread_getWebThumbnail(int index, bool reuseOldSnap, int width, int height, int browserWidth, int browserHeight)
        {
            _index = index;
            _reuseOldSnap = reuseOldSnap;
            _width = width;
            _height = height;
            _browserWidth = browserWidth;
            _browserHeight = browserHeight;
        }

        public void loading()
        {
            List<ListViewItem> items = (List<ListViewItem>)Program.frmMain.Invoke(new getBookmarkItemsHandler(getBookmarkItems));
            int threadCount = Program.frmMain.m_thdSub_getWebThumbnails.Length;
            for (int i = _index; i < items.Count; i += threadCount)
            {
                try
                {
                    MemBookmark mb = (MemBookmark)items[i].Tag;
                    if (mb.siteThumbnail_path == null)
                    {
                        mb.siteThumbnail_path = Path.Combine(Path.Combine(Application.StartupPath, "Snap"), EncryptHelper.MD5Hex(mb._data.url) + ".jpg");
                    }
                    Image snap;
                    if (_reuseOldSnap && File.Exists(mb.siteThumbnail_path))
                    {
                        // A copy is taken so the file is not held open, and a later refresh can
                        // overwrite it.
                        using (Image saved = Image.FromFile(mb.siteThumbnail_path))
                        {
                            snap = new Bitmap(saved);
                        }
                    }
                    else
                    {
                        using (Bitmap page = renderPage(mb._data.url))
                        {
                            snap = new Bitmap(page, _width, _height);
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(mb.siteThumbnail_path));
                        snap.Save(mb.siteThumbnail_path, ImageFormat.Jpeg);
                    }
                    Program.frmMain.Invoke(new setItemImageHandler(setItemImage), new object[] { items[i], snap });
                }
                catch (Exception ex)
                {
                    Logger.log(ex.Message);
                }
            }
        }

        private List<ListViewItem> getBookmarkItems()
        {
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem lvi in Program.frmMain.lv_bookmark.Items)
            {
                if (lvi.Tag is MemBookmark)
                {
                    items.Add(lvi);
                }
            }
            return items;
        }

        private void setItemImage(ListViewItem lvi, Image snap)
        {
            Program.frmMain.imageList_large.Images.Add(snap);
            lvi.ImageIndex = Program.frmMain.imageList_large.Images.Count - 1;
        }

        /// <summary>
        /// WebBrowser is an ActiveX control and needs an STA thread. startRefreshSnap starts these
        /// workers without SetApartmentState, so each page is rendered on its own STA thread, which
        /// this worker waits for.
        /// </summary>
        private Bitmap renderPage(string url)
        {
            Bitmap page = null;
            Exception error = null;
            Thread staThread = new Thread(delegate ()
            {
                try
                {
                    page = doRenderPage(url);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            staThread.SetApartmentState(ApartmentState.STA);
            staThread.IsBackground = true;
            staThread.Start();
            staThread.Join();
            if (error != null)
            {
                throw error;
            }
            return page;
        }

        private Bitmap doRenderPage(string url)
        {
            using (WebBrowser wb = new WebBrowser())
            {
                bool completed = false;
                wb.ScrollBarsEnabled = false;
                wb.ScriptErrorsSuppressed = true;
                wb.Size = new Size(_browserWidth, _browserHeight);
                // Frames raise DocumentCompleted too; only the top document ends the wait.
                wb.DocumentCompleted += delegate (object sender, WebBrowserDocumentCompletedEventArgs e)
                {
                    if (e.Url == wb.Url)
                    {
                        completed = true;
                    }
                };
                wb.Navigate(url);
                DateTime deadline = DateTime.Now.AddSeconds(Configuration.LoadSiteMaxTime);
                while (!completed && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Mono's WebBrowser draws nothing, so under Mono the snapshot comes out blank
                // (white); on Windows this is the rendered page.
                Bitmap page = new Bitmap(_browserWidth, _browserHeight);
                wb.DrawToBitmap(page, new Rectangle(0, 0, _browserWidth, _browserHeight));
                return page;
            }
        }
    }
}
