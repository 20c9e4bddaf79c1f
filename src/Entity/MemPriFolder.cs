/*
 * Represents a private folder as a node in an in-memory tree, holding child folders, bookmarks, a
 * parent link, a per-store sync status array and per-browser identifiers.
 */
using System.Collections.Generic;
using velveTo.Public;
using obbeRa;
using velveTo.Enum;

namespace velveTo.Entity
{
    public class MemPriFolder
    {
        public PrivateFolder data { get; set; }

        public List<MemPriFolder> subFolders { get; set; }
        public List<MemBookmark> bookmarks { get; set; }
        public MemPriFolder parent { get; set; }

        public Syn_status[] status = new Syn_status[MultiUtils.STORE_COUNT];

        //IE
        public string IE_fullName { get; set; }

        //FireFox
        public int Firefox_innerID { get; set; }

        //Chrome
        public List<string> Chrome_traceRoute { get; set; }


        /// <summary>
        /// Creates empty child lists so callers can add to them at once; data is not set here and
        /// stays null until assigned, and Firefox_innerID starts at -1 rather than 0.
        /// </summary>
        public MemPriFolder(MemPriFolder initParent)
        {
            subFolders = new List<MemPriFolder>();
            bookmarks = new List<MemBookmark>();

            IE_fullName = null;
            Firefox_innerID = -1;
            Chrome_traceRoute = null;

            parent = initParent;
        }
    }
}
