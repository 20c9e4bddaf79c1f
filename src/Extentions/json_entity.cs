/*
 * Maps a bookmark JSON document for Json.NET: a checksum, a version and two root nodes, each a
 * tree of FolderOrUrl nodes that nest through children.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace velveTo.Extentions
{
    /// <summary>
    /// OptIn limits serialization of this class to the members marked JsonProperty.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ChromeBookmark
    {
        [JsonProperty]
        public string checksum { get; set; }

        [JsonProperty]
        public Roots roots { get; set; }

        [JsonProperty]
        public int version { get; set; }
    }

    public class Roots
    {
        [JsonProperty]
        public FolderOrUrl bookmark_bar { get; set; }

        [JsonProperty]
        public FolderOrUrl other { get; set; }
    }

    /// <summary>
    /// One node type carries the fields of both a folder and a link, with children holding nested
    /// nodes recursively.
    /// </summary>
    public class FolderOrUrl
    {
        [JsonProperty]
        public long date_added { get; set; }
        [JsonProperty]
        public long date_modified { get; set; }
        [JsonProperty]
        public int id { get; set; }
        [JsonProperty]
        public string name { get; set; }
        [JsonProperty]
        public string type { get; set; }
        [JsonProperty]
        public string url { get; set; }


        [JsonProperty]
        public List<FolderOrUrl> children { get; set; }
    }
}
