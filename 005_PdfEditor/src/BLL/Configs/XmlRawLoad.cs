/*
 * Loads an XML file once and answers XPath lookups against it, returning the first match's inner
 * text or a caller-supplied default when nothing matches.
 */
using System.Xml;

namespace PdfEditor.BLL.Configs
{
    /// <summary>
    /// xml载入类
    /// </summary>
    public class XmlRawLoad
    {
        private XmlDocument document;

        public XmlRawLoad(string filePath)
        {
            document = new XmlDocument();
            // With the resolver cleared, loading does not fetch external resources such as DTDs or
            // entities the file refers to.
            document.XmlResolver = null;
            document.Load(filePath);
        }

        public XmlNode Root { get { return document.DocumentElement; } }

        public string GetInnerText(string xpath)
        {
            // Uses "" as the default, so an empty element and a missing one give the same result.
            return GetInnerText(xpath, "");
        }

        public string GetInnerText(string xpath, string defaultVal)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            if (node == null)
                return defaultVal;

            return node.InnerText;
        }
    }
}
