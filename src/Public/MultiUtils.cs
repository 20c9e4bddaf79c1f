/*
 * Holds application-wide constants and static helpers. It maps user IDs to XM IDs by a fixed
 * offset, formats integer versions as dotted strings, and translates synchronization states into
 * colors, descriptions and the next state after a UI edit or move. getObjColor combines
 * configuration flags with the main form's offline flag to decide which stores' per-store status
 * entries count toward an object's display color.
 */
using System;
using System.Collections.Generic;
using velveTo.Entity;
using System.Drawing;
using velveTo.Enum;
using velveTo.Public;
using System.Windows.Forms;

namespace velveTo.Public
{
    class MultiUtils
    {
        public static string allNoteWithoutTag = "所有无标签的记事";

        public static int Used_HotNumberKey = 7;

        public static int min_msg_interval = 1;

        public static String Hotkey_prefix = "DorbeVoHotKey_";

        public static int UserNameMinLength = 3;

        /// <summary>
        /// Fixed offset, so getXMIDByID and getIDByXMID are exact inverses: 100 maps to 13679 and
        /// back. Arithmetic is unchecked by default, so IDs near int.MaxValue wrap around.
        /// </summary>
        private static int XMID_addValue = 13579;

        public static int NoteItemTextMaxLength = 200;

        public static int MenuTextMaxLength = 40;

        public static int TitleTextMaxLength = 60;

        public static int CommRemote_Interval = 3000;

        public static int ProcessLocalMsg_Interval = 1000;

        public static int IconBlink_Interval = 300;

        public static String DEFAULT_Server_URL = "http://www.bookmarkhub.example/";

        public static String ServicePage_URL = "xmportal/DorbeVoServicesPortal.asmx";

        /// <summary>
        /// Length of the per-store status arrays scanned in getObjColor. Index 0 is the remote
        /// store, and the other indexes are matched against Store_ID values.
        /// </summary>
        public static int STORE_COUNT = 4;

        public static String CONFIG_FILE = "dorbevo.conf";

        public static String FAQ_FILE = "常见问题.txt";

        public static String SimpleHelp_FILE = "简明攻略.rtf";

        public static String LICENCE_FILE = "使用条款.txt";

        public static int MAX_URL_LENGTH = 2048;

        public static int MAX_PARA_LENGTH = 255;

        public static String DEFAULT_FOLDER_NAME = "新建文件夹";

        public static String DEFAULT_FRIENDGROUP_NAME = "我的好友分组";

        public static String DEFAULT_RSSGROUP_NAME = "默认RSS频道组";

        public static int getXMIDByID(int userID)
        {
            return userID + XMID_addValue;
        }

        public static int getIDByXMID(int XMID)
        {
            return XMID - XMID_addValue;
        }

        /// <summary>
        /// 将int型的version转变为1.0.0格式的string型
        /// </summary>
        public static String generateVersionString(int version)
        {
            String version_string = version.ToString();

            // Pads to at least three digits so both inserts below have room. For example, 5
            // becomes 005 and 0 becomes 000.
            if (version_string.Length == 1)
                version_string = "00" + version_string;
            else if (version_string.Length == 2)
                version_string = "0" + version_string;

            // The last digit becomes the third part and the digit before it the second part.
            // Everything left is the first part: 123 gives 1.2.3, 5 gives 0.0.5, and 1234 gives
            // 12.3.4.
            version_string = version_string.Insert(version_string.Length - 1, ".");
            version_string = version_string.Insert(version_string.Length - 3, ".");

            return version_string;
        }

        /// <summary>
        /// Deleted has no case here, so it falls to yellow along with any unrecognised value.
        /// </summary>
        public static Color getColorByStatus(Syn_status status)
        {
            switch (status)
            {
                case Syn_status.Synchronized: return Color.Black;
                case Syn_status.Need_New: return Color.Green;
                case Syn_status.Need_Update: return Color.Blue;
                case Syn_status.Need_Delete: return Color.Gray;
                default: return Color.Yellow;
            }
            
        }

        /// <summary>
        /// A pending create stays a create, so the server still receives a new object. A
        /// synchronized object becomes a pending update so the edit is sent on the next sync.
        /// Objects marked for deletion or already deleted throw instead.
        /// </summary>
        public static Syn_status newStatusAfterUIModify(Syn_status oldStatus)
        {
            switch (oldStatus)
            {
                case Syn_status.Need_New: return Syn_status.Need_New;
                case Syn_status.Need_Update: return Syn_status.Need_Update;
                case Syn_status.Synchronized: return Syn_status.Need_Update;
                case Syn_status.Need_Delete: throw new Exception("不能修改已经标志为删除的对象！");
                case Syn_status.Deleted: throw new Exception("不能修改已经删除的对象！");
                default: throw new Exception("不能识别的状态变动！");
            }
        }

        /// <summary>
        /// Same transitions as newStatusAfterUIModify, with messages about moving instead of
        /// modifying.
        /// </summary>
        public static Syn_status newStatusAfterUIMove(Syn_status oldStatus)
        {
            switch (oldStatus)
            {
                case Syn_status.Need_New: return Syn_status.Need_New;
                case Syn_status.Need_Update: return Syn_status.Need_Update;
                case Syn_status.Synchronized: return Syn_status.Need_Update;
                case Syn_status.Need_Delete: throw new Exception("不能移动已经标志为删除的对象！");
                case Syn_status.Deleted: throw new Exception("不能移动已经删除的对象！");
                default: throw new Exception("不能识别的状态变动！");
            }
        }

        public static String getStatusDesc(Syn_status status)
        {
            switch (status)
            {
                case Syn_status.Synchronized: return "已更新";
                case Syn_status.Need_New: return "待新建";
                case Syn_status.Need_Update: return "待更新";
                case Syn_status.Need_Delete: return "待删除";
                case Syn_status.Deleted: return "已删除";
                default: return "错误";
            }
        }

        /// <summary>
        /// Colors a folder or bookmark by its pending sync state, looking only at enabled stores.
        /// Stores are scanned in index order and the first match wins. If store 0 is Need_New and
        /// store 2 is Need_Delete, the result is blue, not gray. Objects of other types, or with
        /// nothing pending, are black.
        /// </summary>
        public static Color getObjColor(Object obj)
        {
            if (obj == null)
                return Color.Black;

            // 设置中勾选的当前浏览器，需要在其中被检查到
            List<int> browsersToCheck = new List<int>();
            if (Configuration.useIE)
                browsersToCheck.Add((int)Store_ID.IE);
            if (Configuration.useFirefox)
                browsersToCheck.Add((int)Store_ID.Firefox);
            if (Configuration.useChrome)
                browsersToCheck.Add((int)Store_ID.Chrome);
            // Index 0 stands for the remote store, counted only when the form is online and remote
            // sync is enabled.
            if (!Program.frmMain.m_isOffLineUse && Configuration.useRemote)
                browsersToCheck.Add(0);

            // Exact type comparison, so a subclass of MemPriFolder or MemBookmark falls through to
            // black.
            if (obj.GetType() == typeof(MemPriFolder))
            {
                MemPriFolder priFolder = (MemPriFolder)obj;

                for (int i = 0; i < STORE_COUNT; i++)
                {
                    if (browsersToCheck.Contains(i))
                    {
                        if (priFolder.status[i] == Syn_status.Need_Delete)
                            return Color.Gray;

                        if (priFolder.status[i] == Syn_status.Need_New ||
                            priFolder.status[i] == Syn_status.Need_Update)
                            return Color.Blue;
                    }
                }
            }
            else if (obj.GetType() == typeof(MemBookmark))
            {
                MemBookmark bookmark = (MemBookmark)obj;

                for (int i = 0; i < STORE_COUNT; i++)
                {
                    if (browsersToCheck.Contains(i))
                    {
                        if (bookmark.status[i] == Syn_status.Need_Delete)
                            return Color.Gray;

                        if (bookmark.status[i] == Syn_status.Need_New ||
                            bookmark.status[i] == Syn_status.Need_Update)
                            return Color.Blue;
                    }
                }
            }

            return Color.Black;
        }

        /// <summary>
        /// Counts 2 and 5 give 文件夹：2，书签：5.
        /// </summary>
        public static String generateProcessInfo(int count_folder, int count_bookmark)
        {
            return "文件夹：" + count_folder.ToString() + "，书签：" + count_bookmark.ToString();
        }

    }
}
