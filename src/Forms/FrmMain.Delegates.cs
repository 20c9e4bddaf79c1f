/*
 * Declares private delegate types nested in the partial main form class. Their signatures cover
 * exporting a note list, a bookmark array, a year and month with a count array, two boolean flags,
 * tree-node text, and two parameterless updates.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using velveTo.Enum;
using velveTo.MemEntity;
using obbeRa;

namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
        #region Delegate
        private delegate void ExportNotesHandler(List<PrivateNote> notes);

        private delegate void refreshFriendSharedBookmarksHandler(Bookmark[] bookmarks);

        private delegate void refreshNoteCountHandler(int year, int month, long[] noteCount);

        private delegate void setBlinkIconHandler(bool enable, bool online);

        private delegate void setTreeNodeTextHandler(TreeNode node, string text);

        private delegate void updatePrivateFolderTreeHandler();

        private delegate void updateShowAllBookmarksMenuHandler();
        #endregion
    }
}
