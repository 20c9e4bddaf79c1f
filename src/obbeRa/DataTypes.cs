using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace obbeRa
{
    // The service's data types, as wsdl.exe writes them for the proxy in DorbeVoServicesPortal.asmx.cs.

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    [XmlRoot(Namespace = "http://www.dorbevo.example/", IsNullable = false)]
    public class XMSoapHeader : SoapHeader
    {
        /// <summary>
        /// XmlSerializer uses these field names as the XML element names, so renaming any field
        /// here or in the classes below changes the wire format the service expects.
        /// </summary>
        public string username;
        public string password;
        public string clientVersion;
        public string key;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class User
    {
        public int id;
        public string name;
        public string passwd;
        public string nick;
        public string remark;
        public string status;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class PrivateFolder
    {
        public int id;
        /// <summary>
        /// IsNullable makes a null pid serialize as an element marked xsi:nil rather than being
        /// left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? pid;
        public int uid;
        public string name;
        public string remark;
        /// <summary>
        /// Nested subFolders and bookmarks make a whole folder tree travel as one XML document. A
        /// null array is omitted rather than sent empty.
        /// </summary>
        public PrivateFolder[] subFolders;
        public Bookmark[] bookmarks;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class Bookmark
    {
        public int id;
        /// <summary>
        /// A null privatefid is sent as an element marked xsi:nil, as with pid.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? privatefid;
        public int uid;
        public string name;
        public string url;
        public string remark;
        /// <summary>
        /// share travels as an integer, not a boolean.
        /// </summary>
        public int share;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class FriendGroup
    {
        public int id;
        public int uid;
        public string name;
        public FriendInfo[] friendInfos;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class FriendInfo
    {
        public int id;
        public int uid;
        public int friend_id;
        public int group_id;
        public string remark;
        public User friend;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class Message
    {
        public int id;
        public int type;
        public int sender_id;
        public int target_id;
        public User sender;
        public string content;
        /// <summary>
        /// The timezone offset written for create_time depends on DateTime.Kind. An Unspecified
        /// value goes out without an offset.
        /// </summary>
        public DateTime create_time;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class PrivateNote
    {
        public int id;
        public int uid;
        public string title;
        public string text;
        public DateTime create_time;
        public PrivateNoteTag[] tags;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class PrivateNoteTag
    {
        public int id;
        public int uid;
        public string name;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class RssGroup
    {
        public int id;
        public int uid;
        public string name;
        public Rss[] rsses;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class Rss
    {
        public int id;
        public int gid;
        public string name;
        public string url;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public class Topic
    {
        public int id;
        public int uid;
        public string text;
        public DateTime create_time;
    }

    /// <summary>
    /// Member names are written as the XML text, so offline and online must match the service's
    /// values exactly.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.dorbevo.example/")]
    public enum Display_Status
    {
        offline,
        online,
    }
}
