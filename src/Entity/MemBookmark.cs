/*
 * Wraps a Bookmark as a node in an in-memory tree, linking it to its parent MemPriFolder and
 * keeping a per-store sync status and per-browser identifiers. The constructor marks each browser
 * identifier as not yet known: null strings and lists, and -1 for Firefox_innerID.
 */
using System.Collections.Generic;
using velveTo.Enum;
using velveTo.Public;
using obbeRa;

namespace velveTo.Entity
{
    public class MemBookmark
    {
        public Bookmark _data;
        
        /// <summary>
        /// 父文件夹
        /// </summary>
        public MemPriFolder parent { get; set; }

        /// <summary>
        /// 在不同浏览器中的状态
        /// </summary>
        public Syn_status[] status = new Syn_status[MultiUtils.STORE_COUNT];

        //IE
        public string IE_fullName { get; set; }

        //FireFox
        public int Firefox_innerID { get; set; }

        //Chrome
        public List<string> Chrome_traceRoute { get; set; }

        //全站缩略图
        public string siteThumbnail_path { get; set; }

        


        public MemBookmark(Bookmark data, MemPriFolder initParent)
        {
            _data = data;

            IE_fullName = null;
            Firefox_innerID = -1;
            Chrome_traceRoute = null;

            siteThumbnail_path = null;

            parent = initParent;
        }
    }
}
