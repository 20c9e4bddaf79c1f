using System;
using System.Xml;

namespace XMUtils.Utils
{
    /// <summary>
    /// Reads and writes the text of child elements.
    /// </summary>
    public static class XmlUtil
    {
        public static string getNodeValue(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? "" : child.InnerText;
        }

        /// <summary>
        /// Gives null when the (prefixed) child is missing.
        /// </summary>
        public static string getNodeValue(XmlNode node, string name, XmlNamespaceManager nsmgr)
        {
            XmlNode child = node.SelectSingleNode(name, nsmgr);
            return child == null ? null : child.InnerText;
        }

        /// <summary>
        /// Gives DateTime.MinValue when the child is missing or not a date.
        /// </summary>
        public static DateTime getNodeValueAsDateTime(XmlNode node, string name)
        {
            DateTime value;
            if (DateTime.TryParse(getNodeValue(node, name), out value))
                return value;
            return DateTime.MinValue;
        }

        public static bool getNodeValueAsBoolean(XmlNode node, string name)
        {
            bool value;
            return bool.TryParse(getNodeValue(node, name), out value) && value;
        }

        public static XmlElement createXmlElement(XmlDocument doc, string name, string text)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = text == null ? "" : text;
            return element;
        }
    }
}
