using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using velveTo.Controllers;
using velveTo.Enum;
using velveTo.MemEntity;
using obbeRa;
using obbeRa.Enums;

namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
        #region Delegate
        /// <summary>
        /// Each delegate in this region gives a method signature that can go through Control.Invoke
        /// or BeginInvoke, so work on a background thread can hand a form or control update to the
        /// UI thread that owns the handle.
        /// </summary>
        private delegate void ExportNotesHandler(List<PrivateNote> notes);

        private delegate void displayHtmlInBrowserHandler(WebBrowser browser, string html);

        private delegate void forcedDisconnectHandler(DisconnectReason reason);

        private delegate void hideProcessDlgHandler();

        private delegate void initPrivateBookmarkTabHandler();

        private delegate void refreshFriendListHandler(FriendGroup[] friendGroups);

        private delegate void refreshFriendSharedBookmarksHandler(Bookmark[] bookmarks);

        private delegate void refreshFriendTopicsHandler(Topic[] topics);

        /// <summary>
        /// The year and month say which period the per-entry counts in noteCount belong to.
        /// </summary>
        private delegate void refreshNoteCountHandler(int year, int month, long[] noteCount);

        private delegate void refreshNoteListHandler(PrivateNote[] notes);

        private delegate void refreshNoteTagListHandler(PrivateNoteTag[] tags);

        /// <summary>
        /// The RSS tree node is passed along with the feed data so the UI thread updates that exact
        /// node.
        /// </summary>
        private delegate void refreshRssListHandler(TreeNode rssNode, MemRss memRss);

        private delegate void refreshRssNavTreeHandler(RssGroup[] myRssGroups, RssGroup[] pubRssGroups);

        private delegate void setBackgroundBusyHandler(bool busy);

        private delegate void setBlinkIconHandler(bool enable, bool online);

        private delegate void setListViewItemTextHandler(ListViewItem item, string text);

        private delegate void setTreeNodeTextHandler(TreeNode node, string text);

        /// <summary>
        /// needAlarm lets the caller choose whether a shown message also raises an alert.
        /// </summary>
        private delegate void showMsgInChatFormHandler(FrmChat frmChat, obbeRa.Message msg, bool needAlarm);

        private delegate void showProcessDlgHandler();

        private delegate void updateFriendIconHandler(Dictionary<int, Display_Status> friend_statuses);

        private delegate void updatePrivateFolderTreeHandler();

        private delegate void updateProcessInfoHandler(string info);

        private delegate void updateShowAllBookmarksMenuHandler();
        #endregion
    }
}
