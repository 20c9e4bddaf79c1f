/*
 * Handles the bookmark list (lv_bookmark) and the folder tree (tv_bookmarkNav) on the main form.
 * It sets the right-click menu, edits, adds and deletes entries through MemUtil, and restyles rows
 * from MultiUtils.getObjColor. It also moves the progress dialog onto the UI thread, starts the
 * load and update jobs on m_thdSub_processBookmark, and moves folders and bookmarks by drag and
 * drop. List selection sets selectedObj, which btnUpdate_Click edits. Each ItemDrag handler sets
 * one of dragNode or dragItems and clears the other; the drop handlers read them and then clear
 * both. The drag image runs from ImageList_BeginDrag through DragEnter, DragMove and DragLeave to
 * ImageList_EndDrag.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Newtonsoft.Json;
using obbeRa;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Extentions;
using velveTo.Helper;
using velveTo.Public;
using velveTo.Threads;
using XMUtils.Utils;
namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Sets up the context menu before it opens. Only right clicks act, and only the first
        /// selected row's Tag decides which items are enabled.
        /// </summary>
        private void lvBookmark_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lv_bookmark.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lv_bookmark.SelectedItems[0];
                    // Folder rows can only be deleted; opening in a browser and sharing apply to
                    // bookmarks alone.
                    if (lvi.Tag.GetType() == typeof(MemPriFolder))
                    {
                        mi_openWithIE.Enabled = false;
                        mi_openWithFF.Enabled = false;
                        mi_openWithChrome.Enabled = false;
                        mi_openWithSysDefault.Enabled = false;
                        mi_delInList.Enabled = true;
                        mi_shareBookmark.Enabled = false;
                    }
                    else if (lvi.Tag.GetType() == typeof(MemBookmark))
                    {
                        // Each browser entry is enabled only when Configuration reports that
                        // browser as installed.
                        mi_openWithIE.Enabled = Configuration.ieInstalled;
                        mi_openWithFF.Enabled = Configuration.firefoxInstalled;
                        mi_openWithChrome.Enabled = Configuration.chromeInstalled;
                        mi_openWithSysDefault.Enabled = true;
                        mi_delInList.Enabled = true;
                        mi_shareBookmark.Enabled = true;
                        MemBookmark mb = (MemBookmark)lvi.Tag;
                        // A share value of 0 makes the item offer sharing; any other value makes
                        // it offer to cancel the share. Both texts keep S as the access key.
                        if (mb._data.share == 0)
                        {
                            mi_shareBookmark.Text = "共享书签(&S)";
                        }
                        else
                        {
                            mi_shareBookmark.Text = "取消共享(&S)";
                        }
                    }
                }
                else
                {
                    // With nothing selected, every item acts on nothing, so all are disabled.
                    mi_openWithIE.Enabled = false;
                    mi_openWithFF.Enabled = false;
                    mi_openWithChrome.Enabled = false;
                    mi_openWithSysDefault.Enabled = false;
                    mi_delInList.Enabled = false;
                    mi_shareBookmark.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Only a single selection replaces selectedObj. An empty or multiple selection keeps the
        /// previous object, and btnUpdate_Click still edits that one.
        /// </summary>
        private void lvBookmark_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_bookmark.SelectedItems.Count == 1)
            {
                selectedObj = lv_bookmark.SelectedItems[0];

                displayObjInfo(selectedObj);
            }
        }
        /// <summary>
        /// Saves the name, remark and, for bookmarks, the address from the info panel into
        /// selectedObj. MemUtil is called first, and the on-screen labels change only if it does
        /// not throw.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string name = this.txt_objName.Text.Trim();
            string remark = this.txt_objRemark.Text.Trim();
            if (selectedObj.GetType() == typeof(TreeNode))
            {
                TreeNode tn = (TreeNode)selectedObj;
                // The top tree node has no parent and is never renamed from here.
                if (tn.Parent == null)
                {
                    return;
                }
                // Trimmed input is checked, so a name of only spaces counts as empty.
                if (name == "")
                {
                    MessageBox.Show(LanguageUtil.translate("请输入名称"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                MemPriFolder mf = (MemPriFolder)tn.Tag;
                try
                {
                    MemUtil.modifyFolder(mf, this.txt_objName.Text.Trim(), remark);
                    tn.Text = name;
                    setObjStyle(tn);
                    displayObjInfo(selectedObj);
                    // A successful save also turns off in-place label editing on the tree.
                    tv_bookmarkNav.LabelEdit = false;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(LanguageUtil.translate("修改文件夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (selectedObj.GetType() == typeof(ListViewItem))
            {
                ListViewItem lvi = (ListViewItem)selectedObj;
                if (name == "")
                {
                    MessageBox.Show(LanguageUtil.translate("请输入名称"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Tags that are neither a folder nor a bookmark skip saving, but still reach the
                // restyle and the panel refresh below.
                if (lvi.Tag.GetType() == typeof(MemPriFolder))
                {
                    MemPriFolder mf = (MemPriFolder)lvi.Tag;
                    try
                    {
                        // A folder renamed in the list also has a node in the tree, so both labels
                        // are updated to stay in sync. The node is found by the old name, before
                        // the rename.
                        TreeNode tn = getTreeNodeOfFolder(mf);
                        MemUtil.modifyFolder(mf, name, remark);
                        lvi.Text = name;
                        tn.Text = name;
                        setObjStyle(tn);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(LanguageUtil.translate("修改文件夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (lvi.Tag.GetType() == typeof(MemBookmark))
                {
                    // An address is required only for bookmarks; folders have none.
                    string url = this.txt_url.Text.Trim();
                    if (url == "")
                    {
                        MessageBox.Show(LanguageUtil.translate("请输入书签地址"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    MemBookmark mb = (MemBookmark)lvi.Tag;
                    try
                    {
                        MemUtil.modifyBookmark(mb, name, url, remark);
                        // Column 1 holds the address and column 2 the remark, so the two columns
                        // must stay in this order. A refused edit leaves the row as stored.
                        lvi.Text = name;
                        lvi.SubItems[1].Text = url;
                        lvi.SubItems[2].Text = remark;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(LanguageUtil.translate("修改书签出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Runs after both success and failure, so the row's colour and font follow the
                // stored state either way.
                setObjStyle(lvi);
            }
            // In the tree branch this is a second refresh after the one above; an unknown
            // selectedObj type gets only this refresh.
            displayObjInfo(selectedObj);
        }
        /// <summary>
        /// Empties the root's subfolder and bookmark lists in memory and then rebuilds the tree and
        /// the all-bookmarks menu. No MemUtil call is made here.
        /// </summary>
        private void mi_clearMem_Click(object sender, EventArgs e)
        {
            _memPriFoldersRoot.subFolders.Clear();
            _memPriFoldersRoot.bookmarks.Clear();
            updatePrivateFolderTree();
            updateShowAllBookmarksMenu();
        }
        /// <summary>
        /// Gives a tree node or list row the colour that MultiUtils.getObjColor returns for its
        /// Tag. Grey also gets a struck-through font and any other colour a regular one, both
        /// 9-point NSimSun. Other object types are left unchanged.
        /// </summary>
        public void setObjStyle(object obj)
        {
            if (obj.GetType() == typeof(TreeNode))
            {
                TreeNode tn = (TreeNode)obj;
                Font font = null;
                Color color = MultiUtils.getObjColor(tn.Tag);
                if (color == Color.Gray)
                {
                    font = new Font("NSimSun", 9, FontStyle.Strikeout, GraphicsUnit.Point, 134);
                }
                else
                {
                    font = new Font("NSimSun", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
                }
                tn.ForeColor = color;
                tn.NodeFont = font;
            }
            else if (obj.GetType() == typeof(ListViewItem))
            {
                ListViewItem lvi = (ListViewItem)obj;
                Font font = null;
                Color color = MultiUtils.getObjColor(lvi.Tag);
                if (color == Color.Gray)
                {
                    font = new Font("NSimSun", 9, FontStyle.Strikeout, GraphicsUnit.Point, 134);
                }
                else
                {
                    font = new Font("NSimSun", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
                }
                lvi.ForeColor = color;
                lvi.Font = font;
            }
        }

        /// <summary>
        /// Adds a bookmark to the folder selected in the tree. With no node selected, the bookmark
        /// has no parent, joins no folder's list and appears only as a list row.
        /// </summary>
        private void mi_newBKInList_Click(object sender, EventArgs e)
        {
            MemPriFolder mf = null;
            if (tv_bookmarkNav.SelectedNode != null)
            {
                mf = (MemPriFolder)tv_bookmarkNav.SelectedNode.Tag;
            }

            FrmNewBookmark newBookmarkDlg = new FrmNewBookmark();
            if (newBookmarkDlg.ShowDialog(this) == DialogResult.OK)
            {
                if (mf != null)
                {
                    foreach (MemBookmark exist_mb in mf.bookmarks)
                    {
                        // Names are compared exactly after trimming and only within the target
                        // folder, so "Site" and "site" can both exist.
                        if (exist_mb._data.name == newBookmarkDlg.txt_name.Text.Trim())
                        {
                            MessageBox.Show(LanguageUtil.translate("已经存在同名书签，请重试。"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                Bookmark data = new Bookmark();
                data.name = newBookmarkDlg.txt_name.Text.Trim();
                data.url = newBookmarkDlg.txt_url.Text.Trim();
                // privatefid stays null both without a folder and for a folder whose data is null.
                if (mf == null || mf.data == null)
                {
                    data.privatefid = null;
                }
                else
                {
                    data.privatefid = mf.data.id;
                }
                data.uid = Program.currentUser.id;
                data.remark = "";
                MemBookmark new_mb = null;
                if (mf != null)
                {
                    new_mb = new MemBookmark(data, mf);
                    mf.bookmarks.Add(new_mb);
                }
                else
                {
                    new_mb = new MemBookmark(data, null);
                }
                // Each of the MultiUtils.STORE_COUNT status slots is set to Need_New.
                for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                {
                    new_mb.status[i] = Syn_status.Need_New;
                }
                // The row is added straight to the list instead of reloading the folder.
                ListViewItem lvi = lv_bookmark.Items.Add(new_mb._data.name);
                lvi.ImageIndex = 1;
                lvi.Tag = new_mb;
                this.setObjStyle(lvi);
                // Column 1 holds the address and column 2 the remark, as in the folder listing.
                lvi.SubItems.Add(new_mb._data.url);
                lvi.SubItems.Add(new_mb._data.remark);
                // Refreshes the panel for selectedObj, which is the earlier selection and not this
                // new row.
                displayObjInfo(selectedObj);
            }
        }

        /// <summary>
        /// Deletes every selected row through MemUtil and then restyles it. Rows are not removed
        /// from the list, so a deleted entry stays visible in whatever style getObjColor now gives
        /// it. A MemUtil exception is not caught here.
        /// </summary>
        private void mi_delInList_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems)
            {
                if (lvi.Tag.GetType() == typeof(MemPriFolder))
                {
                    MemPriFolder mf = (MemPriFolder)lvi.Tag;
                    MemUtil.delFolder(mf);
                    TreeNode tn = this.tv_bookmarkNav.SelectedNode;
                    // Finds the folder's tree node among the children of the selected tree node by
                    // comparing Tag references. If no child matches, only the list row is
                    // restyled.
                    foreach (var node in tn.Nodes)
                    {
                        if (((TreeNode)node).Tag == lvi.Tag)
                        {
                            setObjStyle(node);
                            break;
                        }
                    }
                    setObjStyle(lvi);
                }
                else if (lvi.Tag.GetType() == typeof(MemBookmark))
                {
                    MemBookmark mb = (MemBookmark)lvi.Tag;
                    MemUtil.delBookmark(mb);
                    setObjStyle(lvi);
                }
            }
            displayObjInfo(selectedObj);
        }

        public delegate void showProcessDlgHandler();
        /// <summary>
        /// Opens the shared progress window modally. Invoke is synchronous, so a caller on another
        /// thread does not return until the modal dialog has closed.
        /// </summary>
        public void showProcessDlg()
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new showProcessDlgHandler(showProcessDlg), null);
                return;
            }
            if (!frmProcess.Visible)
            {
                frmProcess.ShowDialog(this);
            }
            // Runs after ShowDialog returns, or at once if the dialog was already open, so the
            // next showing starts with empty text.
            frmProcess.txt_processInfo.Text = "";
        }

        public delegate void updateProcessInfoHandler(string info);
        /// <summary>
        /// Puts a status line into the progress window on the UI thread. Text sent while the window
        /// is hidden is dropped.
        /// </summary>
        public void updateProcessInfo(string info)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new updateProcessInfoHandler(updateProcessInfo), new object[] { info });
                return;
            }
            if (frmProcess.Visible)
            {
                frmProcess.txt_processInfo.Text = info;
            }
        }

        public delegate void hideProcessDlgHandler();
        /// <summary>
        /// Closes the progress window on the UI thread; if it is not visible, nothing happens.
        /// </summary>
        public void hideProcessDlg()
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new hideProcessDlgHandler(hideProcessDlg), null);
                return;
            }
            // Setting DialogResult ends the modal ShowDialog started in showProcessDlg (hiding it with
            // Visible = false leaves this window disabled under Mono).
            if (frmProcess.Visible)
            {
                frmProcess.DialogResult = DialogResult.OK;
            }
        }



        /// <summary>
        /// Every load and update button works the same way. It builds a new worker object for one
        /// source, IE here, and hands that object's load or update method to MiscUtil.startThread
        /// together with m_thdSub_processBookmark.
        /// </summary>
        private void btnLoadIE_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateIEBookmarks thread = new Thread_loadUpdateIEBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.load);
        }

        private void btnLoadFF_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateFFBookmarks thread = new Thread_loadUpdateFFBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.load);
        }

        private void btnLoadRemote_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateRemoteBookmarks thread = new Thread_loadUpdateRemoteBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.load);
        }

        /// <summary>
        /// Same source as btnLoadIE_Click, but it hands over update instead of load.
        /// </summary>
        private void btnUpdateIE_Click(object sender, EventArgs e)
        {

            Thread_loadUpdateIEBookmarks thread = new Thread_loadUpdateIEBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.update);
        }

        private void btnUpdateFF_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateFFBookmarks thread = new Thread_loadUpdateFFBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.update);
        }

        private void btnUpdateRemote_Click(object sender, EventArgs e)
        {

            Thread_loadUpdateRemoteBookmarks thread = new Thread_loadUpdateRemoteBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.update);
        }

        /// <summary>
        /// Same pattern for the worker that covers all sources at once.
        /// </summary>
        private void btnLoadAll_ButtonClick(object sender, EventArgs e)
        {
            Thread_loadUpdateAllBookmarks thread = new Thread_loadUpdateAllBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.load);
        }

        private void btnUpdateAll_ButtonClick(object sender, EventArgs e)
        {
            Thread_loadUpdateAllBookmarks thread = new Thread_loadUpdateAllBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.update);

        }

        /// <summary>
        /// Same pattern for Chrome, with load.
        /// </summary>
        private void btnLoadChrome_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateChromeBookmarks thread = new Thread_loadUpdateChromeBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.load);
        }

        /// <summary>
        /// Same pattern for Chrome, with update.
        /// </summary>
        private void btnUpdateChrome_Click(object sender, EventArgs e)
        {
            Thread_loadUpdateChromeBookmarks thread = new Thread_loadUpdateChromeBookmarks();
            MiscUtil.startThread(m_thdSub_processBookmark, thread.update);
        }

        /// <summary>
        /// Insert and Delete in the list trigger the new-bookmark and delete menu items. Any other
        /// key is passed to the form's own OnKeyDown, which raises the form's KeyDown event.
        /// </summary>
        private void lvBookmark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                this.mi_newBKInList.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.mi_delInList.PerformClick();
                return;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// The same key mapping for the tree, creating or deleting a private folder.
        /// </summary>
        private void tvPriFolder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                this.mi_NewPriFolder.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.mi_delPriFolder.PerformClick();
                return;
            }

            base.OnKeyDown(e);
        }

        private void tvPriFolder_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the drag image over the tree and starts timer_for_drag, which scrolls the tree
            // while the cursor is near its edges.
            XMUtils.Utils.APIWrapper.ImageList_DragEnter(this.tv_bookmarkNav.Handle, e.X - this.tv_bookmarkNav.Left, e.Y - this.tv_bookmarkNav.Top);
            this.timer_for_drag.Enabled = true;
        }

        /// <summary>
        /// Starts dragging a tree folder. dragNode is set and dragItems cleared, so
        /// tvPriFolder_DragDrop takes its folder branch. The dragged node is also selected.
        /// </summary>
        private void tvPriFolder_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.dragNode = (TreeNode)e.Item;
            this.dragItems = null;
            this.tv_bookmarkNav.SelectedNode = this.dragNode;
            imageListDrag.Images.Clear();
            // The drag image is the node's width plus the tree indent. For example, a node 80×16
            // with Indent 19 gives a 99×16 bitmap, with the folder icon at x 0 and the text at x
            // 19.
            imageListDrag.ImageSize = new Size(dragNode.Bounds.Size.Width + tv_bookmarkNav.Indent, dragNode.Bounds.Height);
            Bitmap bitmap = new Bitmap(dragNode.Bounds.Width + tv_bookmarkNav.Indent, dragNode.Bounds.Height);
            Graphics graphic = Graphics.FromImage(bitmap);
            graphic.DrawImage(imageList.Images[0], 0, 0);
            SolidBrush brush = new SolidBrush(tv_bookmarkNav.ForeColor);
            graphic.DrawString(dragNode.Text, tv_bookmarkNav.Font, brush, tv_bookmarkNav.Indent, 1.0f);
            brush.Dispose();
            graphic.Dispose();
            imageListDrag.Images.Add(bitmap);
            Point pt = tv_bookmarkNav.PointToClient(Control.MousePosition);
            // The hotspot keeps the cursor where it grabbed the node. With the mouse at x 50 and
            // the node's Left at 40, dragX is 50 + 19 − 40 = 29.
            int dragX = pt.X + tv_bookmarkNav.Indent - dragNode.Bounds.Left;
            int dragY = pt.Y - dragNode.Bounds.Top;
            if (XMUtils.Utils.APIWrapper.ImageList_BeginDrag(imageListDrag.Handle, 0, dragX, dragY))
            {
                // DoDragDrop blocks until the drop or cancel, so EndDrag runs only after the drag
                // is over.
                tv_bookmarkNav.DoDragDrop(bitmap, DragDropEffects.Move);
                XMUtils.Utils.APIWrapper.ImageList_EndDrag();
            }
        }

        private void tvPriFolder_DragOver(object sender, DragEventArgs e)
        {
            // The drag image is moved in tree client coordinates, since e.X and e.Y are screen
            // coordinates.
            Point p = tv_bookmarkNav.PointToClient(new Point(e.X, e.Y));
            XMUtils.Utils.APIWrapper.ImageList_DragMove(p.X, p.Y);

            TreeNode dropNode = this.tv_bookmarkNav.GetNodeAt(this.tv_bookmarkNav.PointToClient(new Point(e.X, e.Y)));
            if (dropNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
            // The node under the cursor is selected as the drop highlight, but only when it
            // changes. The drag image is hidden during that repaint and shown again afterwards.
            if (this.lastDropNode != dropNode)
            {
                XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(false);
                this.tv_bookmarkNav.SelectedNode = dropNode;
                XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(true);
                this.lastDropNode = dropNode;
            }
            // Walks up from the node under the cursor; if any ancestor on the way is dragNode, the
            // drop is refused. For example, dragging A over A/B/C reaches B, whose parent is A, so
            // the effect becomes None. In a drag started from the list, dragNode is null and never
            // matches.
            for (TreeNode tempNode = dropNode; tempNode.Parent != null; tempNode = tempNode.Parent)
            {
                if (tempNode.Parent == this.dragNode)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        private void tvPriFolder_DragDrop(object sender, DragEventArgs e)
        {
            // e.Effect holds the last value set by tvPriFolder_DragOver, so any drop it refused
            // ends here.
            XMUtils.Utils.APIWrapper.ImageList_DragLeave(this.tv_bookmarkNav.Handle);
            if (e.Effect != DragDropEffects.Move)
            {
                return;
            }
            TreeNode targetNode = this.tv_bookmarkNav.GetNodeAt(this.tv_bookmarkNav.PointToClient(new Point(e.X, e.Y)));

            if (this.dragNode != null)
            {
                try
                {
                    // The folder is moved in MemUtil first; the tree node is re-parented and the
                    // target expanded only if that call succeeds.
                    MemUtil.moveFolder((MemPriFolder)dragNode.Tag, (MemPriFolder)(targetNode.Tag));
                    this.dragNode.Remove();
                    targetNode.Nodes.Add(dragNode);
                    targetNode.Expand();
                }
                catch (System.Exception ex)
                {

                    MessageBox.Show(LanguageUtil.translate("移动文件夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else if (this.dragItems != null)
            {
                // Walks the list copy made in lvBookmark_ItemDrag from its end. Removing rows from
                // the ListView does not change that copy.
                for (int i = dragItems.Count - 1; i >= 0; i--)
                {
                    ListViewItem lvi = dragItems[i];
                    if (lvi.Tag.GetType() == typeof(MemPriFolder))
                    {
                        try
                        {
                            // The tree node is looked up before MemUtil.moveFolder runs, and it is
                            // then moved under the target node with the row removed.
                            TreeNode tn = getTreeNodeOfFolder((MemPriFolder)lvi.Tag);
                            MemUtil.moveFolder((MemPriFolder)lvi.Tag, (MemPriFolder)(targetNode.Tag));
                            tn.Remove();
                            targetNode.Nodes.Add(tn);
                            // Each item has its own try, so one failed move shows a message and
                            // leaves the earlier and later items moved.
                            lvi.Remove();
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(LanguageUtil.translate("移动文件夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else if (lvi.Tag.GetType() == typeof(MemBookmark))
                    {
                        try
                        {
                            // A moved bookmark leaves the listed folder, so its row is removed.
                            MemUtil.moveBookmark((MemBookmark)lvi.Tag, (MemPriFolder)(targetNode.Tag));
                            lvi.Remove();
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(LanguageUtil.translate("移动书签出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
            // Clears the drag state and stops scrolling. The selected node was set by
            // tvPriFolder_DragOver to the drop target, so that folder is shown afterwards.
            this.dragNode = null;
            this.dragItems = null;
            this.timer_for_drag.Enabled = false;
            selectFolderNavTreeNode(this.tv_bookmarkNav.SelectedNode);
        }

        private void tvPriFolder_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // During a move, the default cursors are switched off so the ImageList drag image
            // stands in for the move cursor. Other effects, such as None, keep the system cursors.
            if (e.Effect == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;//自定义拖拽鼠标形状
                this.tv_bookmarkNav.Cursor = Cursors.Default;
            }
            else
            {
                e.UseDefaultCursors = true;//系统默认鼠标形状
            }
        }

        /// <summary>
        /// Each tick scrolls the tree by one node while a drag hovers near its top or bottom edge.
        /// No scrolling happens when the cursor is not over a node.
        /// </summary>
        private void timer_for_drag_Tick(object sender, EventArgs e)
        {
            Point pt = this.tv_bookmarkNav.PointToClient(Control.MousePosition);
            TreeNode tn = this.tv_bookmarkNav.GetNodeAt(pt);
            if (tn == null)
            {
                return;
            }
            // The point is taken relative to the tree, so the 30-pixel band is measured from the
            // tree's top and bottom edges.
            if (pt.Y < 30)
            {
                // Near the top, the node above is brought into view. The drag image is hidden
                // around Refresh so the repaint leaves no traces of it.
                if (tn.PrevVisibleNode != null)
                {
                    tn = tn.PrevVisibleNode;
                    XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(false);
                    tn.EnsureVisible();
                    tv_bookmarkNav.Refresh();
                    XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(true);
                }
            }
            else if (pt.Y > this.tv_bookmarkNav.Size.Height - 30)
            {
                if (tn.NextVisibleNode != null)
                {
                    tn = tn.NextVisibleNode;
                    XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(false);
                    tn.EnsureVisible();
                    tv_bookmarkNav.Refresh();
                    XMUtils.Utils.APIWrapper.ImageList_DragShowNolock(true);
                }
            }
        }

        private void tvPriFolder_DragLeave(object sender, EventArgs e)
        {
            // Leaving the tree hides the drag image and stops the scrolling, but keeps dragNode
            // and dragItems for a later drop.
            XMUtils.Utils.APIWrapper.ImageList_DragLeave(this.tv_bookmarkNav.Handle);
            this.timer_for_drag.Enabled = false;

        }


        // List 列表的拖拽事件
        private void lvBookmark_DragDrop(object sender, DragEventArgs e)
        {
            // Drops the dragged rows onto a folder row in the list. A drop on a bookmark row or on
            // empty space does nothing. This handler reads dragItems only, and it neither expands
            // the tree nor reloads the list afterwards.
            XMUtils.Utils.APIWrapper.ImageList_DragLeave(this.lv_bookmark.Handle);
            if (e.Effect != DragDropEffects.Move)
            {
                return;
            }
            Point p = lv_bookmark.PointToClient(new Point(e.X, e.Y));
            ListViewItem lvi = this.lv_bookmark.GetItemAt(p.X, p.Y);
            if (lvi == null || (lvi.Tag.GetType() == typeof(MemBookmark)))
            {
                return;
            }

            for (int i = dragItems.Count - 1; i >= 0; i--)
            {
                ListViewItem item = dragItems[i];
                if (item != null)
                {
                    if (item.Tag.GetType() == typeof(MemPriFolder))
                    {
                        try
                        {
                            // Both tree nodes are looked up before MemUtil.moveFolder. Only after
                            // that call succeeds are the row removed and the dragged node moved
                            // under the target folder's node.
                            TreeNode tnDrag = getTreeNodeOfFolder((MemPriFolder)item.Tag);
                            TreeNode tnTarget = getTreeNodeOfFolder((MemPriFolder)lvi.Tag);
                            MemUtil.moveFolder((MemPriFolder)item.Tag, (MemPriFolder)(lvi.Tag));
                            item.Remove();
                            tnDrag.Remove();
                            tnTarget.Nodes.Add(tnDrag);
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(LanguageUtil.translate("移动文件夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else if (item.Tag.GetType() == typeof(MemBookmark))
                    {
                        try
                        {
                            // A successful move removes the bookmark's row, because it now belongs
                            // to the folder dropped on.
                            MemUtil.moveBookmark((MemBookmark)item.Tag, (MemPriFolder)(lvi.Tag));
                            item.Remove();
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(LanguageUtil.translate("移动书签出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
            // The same reset as at the end of tvPriFolder_DragDrop, without reselecting any tree
            // node.
            this.dragNode = null;
            this.dragItems = null;
            this.timer_for_drag.Enabled = false;
        }

        /// <summary>
        /// Starts dragging the selected list rows, only in Details view. SelectedItems is copied
        /// into dragItems so later row removals cannot change it, and dragNode is cleared so drops
        /// take the list branch.
        /// </summary>
        private void lvBookmark_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.lv_bookmark.View != View.Details)
            {
                return;
            }
            dragItems = new List<ListViewItem>();
            foreach (ListViewItem item in lv_bookmark.SelectedItems)
            {
                dragItems.Add(item);
            }
            dragNode = null;
            imageListDrag.Images.Clear();
            // The image is 255 pixels wide and one row tall. It shows only the first selected row:
            // a folder icon (image 0) or a bookmark icon (image 2), with its text at x 16.
            imageListDrag.ImageSize = new Size(255, dragItems[0].Bounds.Height);
            Bitmap bitmap = new Bitmap(255, dragItems[0].Bounds.Height);
            Graphics graphic = Graphics.FromImage(bitmap);
            if (dragItems[0].Tag.GetType() == typeof(MemPriFolder))
            {
                graphic.DrawImage(imageList.Images[0], 0, 0);
            }
            else if (dragItems[0].Tag.GetType() == typeof(MemBookmark))
            {
                graphic.DrawImage(imageList.Images[2], 0, 0);
            }
            SolidBrush brush = new SolidBrush(lv_bookmark.ForeColor);
            graphic.DrawString(dragItems[0].Text,
                              lv_bookmark.Font,
                              brush,
                              16,
                              1f);
            brush.Dispose();
            graphic.Dispose();
            imageListDrag.Images.Add(bitmap);
            System.Drawing.Point pt = lv_bookmark.PointToClient(Control.MousePosition);
            // The hotspot is the cursor's offset within the first row. A row at Left 0, Top 40,
            // with the mouse at (30, 48), gives (30, 8).
            int dragX = pt.X - dragItems[0].Bounds.Left;
            int dragY = pt.Y - dragItems[0].Bounds.Top;
            if (XMUtils.Utils.APIWrapper.ImageList_BeginDrag(imageListDrag.Handle, 0, dragX, dragY))
            {
                lv_bookmark.DoDragDrop(bitmap, DragDropEffects.Move);
                XMUtils.Utils.APIWrapper.ImageList_EndDrag();
            }
        }

        private void lvBookmark_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the drag image over the list and starts timer_for_drag, the same way
            // tvPriFolder_DragEnter does for the tree.
            XMUtils.Utils.APIWrapper.ImageList_DragEnter(this.lv_bookmark.Handle, e.X - this.lv_bookmark.Left, e.Y - this.lv_bookmark.Top);
            this.timer_for_drag.Enabled = true;
        }
    }
}
