/*
 * Keeps the recently opened files list as a lazily loaded singleton that is saved as XML to the
 * configured history path. Entries are sorted newest first by OpenTime and trimmed to the
 * configured recent-list length. Insert, Remove and Clear each save the whole list and raise
 * HistoryFileChanged, and Refresh does the same only when trimming removes something.
 * GetTopHistoryFiles returns at most the five newest entries.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using Common.Utils;
using System.Reflection;
using PdfEditor.BLL.Configs;
using BLL.TraceProfiles;

namespace PdfEditor.BLL
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class HistoryFileList
    {
        /// <summary>
        /// The display limit for GetTopHistoryFiles, separate from the stored maximum, which comes
        /// from configuration.
        /// </summary>
        private const int ViewHistoryCount = 5;
        private static string HistoryFilePath = AppSetting.HistoryDataFile;

        private List<HistoryFile> historyFiles;

        private static HistoryFileList instance;

        /// <summary>
        /// Read from Config on every access, so a changed setting applies at the next Insert or
        /// Refresh.
        /// </summary>
        private int HistoryMaxConut{get{return Config.Instance.general.RecentListCount;}}

        public event EventHandler HistoryFileChanged;

        /// <summary>
        /// The first access reads the history file from disk. Later accesses reuse the same object.
        /// </summary>
        public static HistoryFileList Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Load(HistoryFilePath);
                }
                return instance;
            }
        }

        /// <summary>
        /// 历史记录列表
        /// </summary>
        public List<HistoryFile> HistoryFiles
        {
            get
            {
                if (historyFiles == null)
                {
                    historyFiles = new List<HistoryFile>();
                }
                return historyFiles;
            }
            set { historyFiles = value; }
        }
        /// <summary>
        /// Sorts in place first, so the stored order changes too. Example: with 3 entries it
        /// returns all 3, and with 8 entries it returns the 5 newest.
        /// </summary>
        public List<HistoryFile> GetTopHistoryFiles()
        {
            List<HistoryFile> getFiles = new List<HistoryFile>();
            this.Sort();
            int getCount;
            if (ViewHistoryCount > HistoryFiles.Count)
            {
                getCount = HistoryFiles.Count;
            }
            else
            {
                getCount = ViewHistoryCount;
            }
            for (int i = 0; i < getCount; i++)
            {
                getFiles.Add(HistoryFiles[i]);
            }
            return getFiles;
        }
        private void Sort()
        {
            // Descending comparison puts the newest OpenTime first. List.Sort is not stable, so
            // entries with equal times may swap places.
            HistoryFiles.Sort(delegate(HistoryFile file1, HistoryFile file2)
                {
                    if (file1.OpenTime > file2.OpenTime)
                        return -1;
                    else if (file1.OpenTime < file2.OpenTime)
                        return 1;
                    return 0;
                }
           );
        }
        //添加已知文件路径记录
        public void Insert(string pdfFileName)
        {
            // Any earlier entry with exactly the same path string is dropped, so each path appears
            // once with its latest open time.
            HistoryFiles.RemoveAll(delegate(HistoryFile item) { return item.FilePath == pdfFileName; });
            HistoryFiles.Add(new HistoryFile(pdfFileName, DateTime.Now));
            this.Sort();
            // After sorting, the oldest entries are at the end. With a maximum of 10 and 12
            // entries, RemoveRange(10, 2) drops the two oldest.
            if (HistoryFiles.Count > HistoryMaxConut)
            {
                HistoryFiles.RemoveRange(HistoryMaxConut, HistoryFiles.Count - HistoryMaxConut);
            }
            FilesChanged();
        }
        public void Refresh()
        {
            this.Sort();
            int maxConut = HistoryMaxConut;
            // Only saves and notifies when entries were actually removed, e.g. after the
            // configured maximum was lowered.
            if (HistoryFiles.Count > maxConut)
            {
                HistoryFiles.RemoveRange(maxConut, HistoryFiles.Count - maxConut);
                FilesChanged();
            }
        }
        //清空历史记录
        public void Clear()
        {
            HistoryFiles.Clear();
            FilesChanged();
        }
        //移除指定文件的历史记录
        public void Remove(string pdfFileName)
        {
            HistoryFiles.RemoveAll(delegate(HistoryFile item) { return item.FilePath == pdfFileName; });
            FilesChanged();
        }
        /// <summary>
        /// Every change is written to disk before subscribers are told, so handlers that reload see
        /// the saved state. The event args are null.
        /// </summary>
        private void FilesChanged()
        {
            Save();
            if (HistoryFileChanged != null)
            {
                this.HistoryFileChanged(this, null);
            }
        }

        private static HistoryFileList Load(string fileName)
        {
            TraceTimer.Snap("HistoryFileList:LoadStart", Program.StartupTimerTrace);
            HistoryFileList rtn = new HistoryFileList();
            // A missing file gives an empty list, and the first change then creates the file.
            if (File.Exists(fileName))
            {
                rtn = new RawLoadHistoryFileList(fileName).Load();
            }
            TraceTimer.Snap("HistoryFileList:LoadEnd", Program.StartupTimerTrace);
            return rtn;
        }

        private void Save()
        {
            XmlHelper.Save<HistoryFileList>(HistoryFilePath, this);
        }
    }

    public class HistoryFile
    {
        public HistoryFile()
        {
        }

        public HistoryFile(string filePath, DateTime addTime)
        {
            this.FilePath = filePath;
            this.OpenTime = addTime;
        }

        public string FilePath { get; set; }

        /// <summary>
        /// Not written to the XML, because it is always derived from FilePath.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get { return Path.GetFileName(FilePath); }
        }


        public DateTime OpenTime { get; set; }


    }
}
