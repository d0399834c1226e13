/*
 * Reads the recently opened files from XML: each /HistoryFileList/HistoryFiles/HistoryFile node
 * contributes its FilePath text and parsed OpenTime as a HistoryFile, appended in document order.
 * One bad entry makes Load discard every entry and return an empty list.
 */
using System;
using Microsoft.Win32;
using System.Xml;

namespace PdfEditor.BLL.Configs
{
    public class RawLoadHistoryFileList
    {
        XmlRawLoad rawLoad;

        public RawLoadHistoryFileList(String file)
        {
            this.rawLoad = new XmlRawLoad(file);
        }

        public HistoryFileList Load()
        {
            HistoryFileList list = new HistoryFileList();
            try
            {
                foreach (XmlNode node in this.rawLoad.Root.SelectNodes("/HistoryFileList/HistoryFiles/HistoryFile"))
                {
                    String strFilePath = node.SelectSingleNode("FilePath").InnerText;
                    // DateTime.Parse uses the current culture, and a missing FilePath or OpenTime
                    // child throws NullReferenceException; either failure empties the whole list.
                    DateTime dateTime = DateTime.Parse(node.SelectSingleNode("OpenTime").InnerText);
                    HistoryFile item = new HistoryFile(strFilePath, dateTime);
                    list.HistoryFiles.Add(item);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("RawLoadHistoryFileList_error:" + e.StackTrace);
                list = new HistoryFileList();
            }
            return list;
        }

    }
}
