/*
 * Refreshes one feed node of the main form on a worker thread: it loads the saved items and shows
 * them, then downloads the feed from the Rss url in the node's Tag and merges in items whose
 * titles are not yet stored. New items get locked and opened set to False and go to the front;
 * then unlocked items are removed from the end until the count fits
 * Configuration.Max_RssItemsToSave. The list is redrawn and saved only when something was added or
 * removed, and the main form's busy flag, set at the start, is cleared before returning.
 */
using System;
using obbeRa;
using System.Windows.Forms;
using velveTo.Helper;
using velveTo.MemEntity;
using System.Xml;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Threads
{
    class Thread_loadRssData
    {
        private TreeNode _rssNode;

        public Thread_loadRssData(TreeNode rssNode)
        {
            _rssNode = rssNode;
        }

        public void run()
        {
            if (_rssNode == null)
                return;
            Program.frmMain.setBackgroundBusy(true);
            try
            {
                //基准时间，低于该时间的主题将被忽略
                DateTime baseTime = DateTime.MinValue;            

                //当前操作的节点
                Rss optNodeRss = (Rss)_rssNode.Tag;

                //本地数据
                MemRss memRss = new MemRss(optNodeRss.id);
                // With no saved file the root stays empty, so the first refresh treats every
                // downloaded item as new.
                memRss.loadFromLocal();
                XmlElement localRoot = memRss._xmldoc.DocumentElement;

                //显示旧的rss
                Program.frmMain.refreshRssList(_rssNode, memRss);

                bool somethingChanged = false;

                //保存新的主题
                //创建文档
                XmlDocument servxmldoc = new XmlDocument();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are parsed, but with XmlResolver null no external DTD or entity is fetched.
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(optNodeRss.url, readerSettings))
                {
                    servxmldoc.Load(reader);
                }
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(servxmldoc.NameTable);
                // Feeds from one particular host carry a source link in their own namespace,
                // registered under the prefix fs for the lookup below.
                if (optNodeRss.url.ToLower().Contains("feed.feedsky.com"))
                {
                    nsmgr.AddNamespace("fs", "http://www.feedsky.com/namespace/feed");
                }
                XmlElement servRoot = servxmldoc.DocumentElement;
                // A document without rss/channel throws here and ends in the catch block; the
                // channel title is copied onto the local root as an attribute.
                XmlNode channelNode = servxmldoc.SelectSingleNode("rss").SelectSingleNode("channel");
                localRoot.SetAttribute("title", XmlUtil.getNodeValue(channelNode, "title"));
                XmlNodeList itemNodes = servRoot.SelectNodes("/rss/channel/item");

                //将新主题插入本地文档
                for (int i = itemNodes.Count - 1; i >= 0; i--)
                {
                    // Items are walked from last to first and each new one is inserted at the
                    // front, so new items keep feed order ahead of older stored ones; e.g. feed
                    // order A, B, C inserts C, then B, then A, leaving A, B, C first.
                    XmlNode node = itemNodes[i];
                    // With baseTime at DateTime.MinValue, only an item whose parsed pubDate equals
                    // MinValue is skipped.
                    DateTime time = (XmlUtil.getNodeValueAsDateTime(node, "pubDate"));
                    //只有新的主题才加入本地xml文档的主题列表
                    if (time.CompareTo(baseTime) > 0)
                    {
                        // Duplicates are found by exact title match against every stored item, so
                        // an item whose title has changed is stored again.
                        bool isFind = false;
                        foreach (XmlNode ln in localRoot.ChildNodes)
                        {
                            string newTitle = XmlUtil.getNodeValue(node, "title");
                            string localTitle = XmlUtil.getNodeValue(ln, "title");
                            if (newTitle == localTitle)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind == false)
                        {
                            //创建一个新节点，并插到最前面
                            XmlNode newNode = memRss._xmldoc.CreateElement("item");
                            // InsertAfter with a null reference node inserts the node at the start
                            // of the child list.
                            localRoot.InsertAfter(newNode, null);

                            //标题
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "title", XmlUtil.getNodeValue(node, "title")));

                            //链接
                            string origin = null;
                            if (optNodeRss.url.ToLower().Contains("feed.feedsky.com"))
                            {
                                origin = XmlUtil.getNodeValue(node, "fs:srclink", nsmgr);
                            }
                            if (origin == null)
                            {
                                origin = XmlUtil.getNodeValue(node, "link");
                            }
                            if (!origin.ToLower().StartsWith("http"))
                            {
                                origin = "http://" + origin;
                            }
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "link", origin));

                            //作者
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "author", XmlUtil.getNodeValue(node, "author")));

                            //分类
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "category", XmlUtil.getNodeValue(node, "category")));

                            //日期
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "pubDate", XmlUtil.getNodeValue(node, "pubDate")));

                            //概述
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "description", XmlUtil.getNodeValue(node, "description")));

                            //未锁定
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "locked", "False"));

                            //未打开
                            newNode.AppendChild(XmlUtil.createXmlElement(memRss._xmldoc, "opened", "False"));

                            //标记改变过
                            if (somethingChanged == false)
                                somethingChanged = true;
                        }
                    }
                }



                //删除节点
                //获取总条目数量
                int itemCount = localRoot.ChildNodes.Count;
                //超出允许条目数的节点数量
                int delItemCount = itemCount - Configuration.Max_RssItemsToSave;
                // delItemCount is how far the list exceeds the limit, e.g. 55 items with a limit
                // of 50 removes the last 5 unlocked items; walking backwards keeps the remaining
                // indices valid after each RemoveChild.
                for (int i = localRoot.ChildNodes.Count - 1; i >= 0; i--)
                {
                    if (delItemCount <= 0)
                        break;
                    if (!XmlUtil.getNodeValueAsBoolean(localRoot.ChildNodes[i], "locked"))
                    {
                        localRoot.RemoveChild(localRoot.ChildNodes[i]);
                        delItemCount--;
                        if (somethingChanged == false)
                            somethingChanged = true;
                    }

                }
                // Stays above zero only when too few unlocked items exist; the method then returns
                // without redrawing or saving.
                if (delItemCount > 0)
                {
                    MessageBox.Show("当前Rss源的条目已经达到最大量，且所有条目都被锁定，无法读入新条目。请取消一些条目的锁定后重试");
                    Program.frmMain.setBackgroundBusy(false);
                    return;
                }

                //如果有改变
                if (somethingChanged == true)
                {
                    //重新显示
                    Program.frmMain.refreshRssList(_rssNode, memRss);

                    //将memRss保存到文件
                    memRss.saveToLocal();
                }
            }
            catch (Exception e)
            {
                // Network, parse and file errors all end here and are only logged; the busy flag
                // is still cleared below.
                Logger.log(e.Message);
            }
            Program.frmMain.setBackgroundBusy(false);
        }
        
    }
}
