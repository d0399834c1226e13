using System;
using System.Net;
using System.Xml;

namespace LiveUpdate
{
    /// <summary>
    /// Holds values read from the children of the update XML's root element; elements with other
    /// names are ignored.
    /// </summary>
    public class UpdateResponse
    {
        private UpdateVersionList versionList;
        
        private string exeUrl;
        private string buyUrl;
        private string regKeyCode;
        private string confirm;

        private string newestVersion;
        private string whatsNewHtml;
        public UpdateResponse()
        {
            versionList = new UpdateVersionList();
        }
        public string ExeUrl
        {
            get
            {
                return exeUrl;
            }
        }
        public string BuyUrl
        {
            get
            {
                return buyUrl;
            }
        }
        public string RegKeyCode
        {
            get
            {
                return regKeyCode;
            }
        }
        public string Confirm
        {
            get
            {
                return confirm;
            }
        }
        public UpdateVersionList VersionList
        {
            get
            {
                return versionList;
            }
        }
        /// <summary>
        /// The first listed version counts as the newest, so the XML must list versions newest
        /// first. Returns an empty string when there are none.
        /// </summary>
        public string NewestVersion
        {
            get
            {
                if (versionList.Count > 0)
                {
                    newestVersion = versionList[0].Version;
                    return newestVersion;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Rebuilt on every read: a localized heading, then for each version a heading and one list
        /// item per line of its text. E.g. Text "A\nB" yields two &lt;li&gt; items.
        /// </summary>
        public string WhatsNewHtml
        {
            get
            {
                whatsNewHtml = string.Format("<h5><b>{0:s}</b></h5>", DORLAVIO.Localization.ML.GetText("INF_WhatsNew", global::LiveUpdate.Properties.Resources.INF_WhatsNew));
                string htmlTmp;
                string[] items;
                foreach (UpdateVersionItem versionItem in versionList)
                {
                    htmlTmp = string.Empty;
                    items = versionItem.Text.Split(new Char[] { '\n' });
                    whatsNewHtml += string.Format("<h5>{0:s} {1:s}:</h5>", DORLAVIO.Localization.ML.GetText("INF_UpdateVersion", global::LiveUpdate.Properties.Resources.INF_UpdateVersion), versionItem.Version);
                    foreach (string str in items)
                    {
                        htmlTmp += string.Format("<li>{0:s}</li>", str);
                    }
                    whatsNewHtml += htmlTmp;
                }
                return whatsNewHtml;
            }
        }
        
        /// <summary>
        /// A null node changes nothing. A field whose element is missing keeps its previous value,
        /// but the version list is always rebuilt.
        /// </summary>
        public void Parse(XmlNode xmlNode)
        {
            if (xmlNode == null)
                return;
            XmlNode whatsNewNode = null;
            XmlNode buyWhatsNewNode = null;
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "ExeUrl":
                        exeUrl = node.InnerText;
                        break;
                    case "BuyUrl":
                        buyUrl = node.InnerText;
                        break;
                    // The element name is "RegkeyCode" with a lower-case k, unlike the property
                    // name; matching is case-sensitive.
                    case "RegkeyCode":
                        regKeyCode = node.InnerText;
                        break;
                    case "Confirm":
                        confirm = node.InnerText;
                        break;
                    case "WhatNews":
                        whatsNewNode = node;
                        break;
                    case "BuyWhatNews":
                        buyWhatsNewNode = node;
                        break;
                }
            }
            versionList.Clear();
            // BuyWhatNews is used only when WhatNews exists but has no element children. If
            // WhatNews is absent, neither is loaded.
            if (whatsNewNode!= null && LoadVersions(whatsNewNode) == 0)
            {
                LoadVersions(buyWhatsNewNode);
            }
        }
        /// <summary>
        /// Appends one item per element child and returns the count; text and comment nodes are
        /// skipped. Indexing by i matches only because the list was cleared just before.
        /// </summary>
        private int LoadVersions(XmlNode xmlNode)
        {
            if (xmlNode == null)
                return 0;

            int i = 0;
            UpdateVersionItem item;
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    item = new UpdateVersionItem();
                    versionList.Add(item);
                    versionList[i].Parse(node);
                    i++;
                }
            }
            return i;
        }
        /// <summary>
        /// Clears the strings and versions so data from an earlier check does not survive a failed
        /// one. NewestVersion and WhatsNewHtml are recomputed on read, so they need no reset.
        /// </summary>
        public void Reset()
        {
            exeUrl = string.Empty;
            buyUrl = string.Empty;
            regKeyCode = string.Empty;
            confirm = string.Empty;
            versionList.Clear();
        }
    }

    public class UpdateVersionItem
    {
        private string version;
        private string text;

        public UpdateVersionItem()
        {
        }

        public string Version
        {
            get
            {
                return version;
            }
        }
        public string Text
        {
            get
            {
                return text;
            }
        }
        /// <summary>
        /// A missing Version or Text child leaves that field null; a repeated child overwrites the
        /// earlier value.
        /// </summary>
        public void Parse(XmlNode xmlNode)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Version":
                        this.version = node.InnerText;
                        break;
                    case "Text":
                        this.text = node.InnerText;
                        break;
                }
            }
        }
    }

    public class UpdateVersionList : System.Collections.Generic.List<UpdateVersionItem>
    {
        public UpdateVersionList()
            : base()
        {
        }
    }

    public class CustomWebClient : WebClient
    {
        /// <summary>
        /// Returns the base request unchanged.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest result = base.GetWebRequest(address);
            return result;
        }
    }
}
