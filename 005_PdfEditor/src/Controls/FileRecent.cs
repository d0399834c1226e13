/*
 * Shows the recent-documents list as a column of buttons, one per entry in the shared history
 * list, and opens or removes entries on user action. LoadData rebuilds every button from
 * HistoryFileList.Instance.HistoryFiles, both when the host calls Reload and when the history list
 * raises its changed event. A left click opens the path a button's Tag holds, while other clicks
 * only record the button in selectedItem so the context menu items know which entry they act on.
 * Opening goes through the hosting EditorForm, and a missing file instead offers to drop its
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfEditor.BLL;
using PdfEditor.Forms;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class FileRecent : GUserControl, IFileTabControl
    {
        #region Fields (5)

        /// <summary>
        /// Height of each list button and also the vertical step between buttons: index 2 gets Y =
        /// 52 * 2 + 3 = 107.
        /// </summary>
        private const int ButtonHeight = 52;
        /// <summary>
        /// Button last clicked with a non-left mouse button; stays null until then, and the Open
        /// and Remove Item menu handlers do nothing while it is null.
        /// </summary>
        private CustomButton selectedItem = null;

        #endregion Fields

        #region Constructors (1)

        public FileRecent()
        {
            InitializeComponent();
            // Records the designed size (222 by 165) as the minimum page size that the tab panel
            // reads when sizing its scroll area.
            this.PageMininumSize = this.Size;
            // Replaces the designer's English menu captions with localized strings.
            toolStripMenuItemOpen.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemOpen;
            toolStripMenuItemRemoveItem.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemRemoveItem;
            toolStripMenuItemRemoveAll.Text = global::BLL.CommonLanguages.Menu_cmsHistoryItem_toolStripMenuItemRemoveAll;
        }

        #endregion Constructors

        #region Properties (2)

        /// <summary>
        /// Required by IFileTabControl; this control stores the value but never reads it.
        /// </summary>
        public object DataObject { get; set; }

        /// <summary>
        /// Called by the tab panel each time this tab is checked, so the list is rebuilt from the
        /// current history on every activation.
        /// </summary>
        public void Reload()
        {
            LoadData();
        }

        public Size PageMininumSize { get; set; }

        #endregion Properties

        #region Methods (8)

        // Protected Methods (2) 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribes to the process-wide history list; Dispose removes this handler, since the
            // singleton's event would otherwise keep a reference to this control.
            HistoryFileList.Instance.HistoryFileChanged += new EventHandler(Instance_HistoryFileChanged);
            this.toolStripMenuItemOpen.Click += new EventHandler(toolStripMenuItemOpen_Click);
            this.toolStripMenuItemRemoveItem.Click += new EventHandler(toolStripMenuItemRemoveItem_Click);
            this.toolStripMenuItemRemoveAll.Click += new EventHandler(toolStripMenuItemRemoveAll_Click);
        }

        void toolStripMenuItemRemoveAll_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; any answer other than Yes leaves the history untouched.
            if (MsgForm.ShowQuestion(global::BLL.CommonLanguages.RemoveAllHistory) == DialogResult.Yes)
            {
                HistoryFileList.Instance.Clear();
            } 
        }

        void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            if (selectedItem != null)
            {
                // The Tag holds the full file path stored by LoadData.
                OpenFile(selectedItem.Tag as string);
            }
        }

        void toolStripMenuItemRemoveItem_Click(object sender, EventArgs e)
        {
            if (selectedItem != null)
            {
                // Removes by path only; this handler does not touch the buttons, which change only
                // when LoadData runs.
                HistoryFileList.Instance.Remove(selectedItem.Tag as string);
            }
        }

        // Private Methods (5) 

        void Instance_HistoryFileChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Rebuilds from scratch: all old buttons are cleared, then one button per history entry is
        /// added in list order, with layout suspended so the panel lays out once at the end.
        /// </summary>
        private void LoadData()
        {
            this.gFlowLayoutPanel.SuspendLayout();
            this.gFlowLayoutPanel.GControls.Clear();
            List<HistoryFile> listHistoryFile = HistoryFileList.Instance.HistoryFiles;
            for (int i = 0; i < listHistoryFile.Count; i++)
            {
                HistoryFile historyFile = listHistoryFile[i];
                // The comment line is the folder from Path.GetDirectoryName, e.g. C:\Docs\a.pdf
                // gives C:\Docs; the index sets the button's Y position.
                CustomButton newItem = NewButton(historyFile.FileName, Path.GetDirectoryName(historyFile.FilePath), i);
                // The click and menu handlers read the path back from this Tag.
                newItem.Tag = historyFile.FilePath;
                newItem.ToolTip = historyFile.FilePath;
                newItem.ContextMenuStrip = this.cmsHistoryItem;
                // Each rebuild creates fresh buttons, so this handler is attached once per new
                // button.
                newItem.MouseClick += new MouseEventHandler(newItem_MouseClick);
                this.gFlowLayoutPanel.GControls.Add(newItem);
            }
            this.gFlowLayoutPanel.ResumeLayout();
        }

        void newItem_MouseClick(object sender, MouseEventArgs e)
        {
            // Left click opens at once; any other button, including the right click that shows the
            // context menu, only remembers which entry was clicked.
            if (e.Button == MouseButtons.Left)
            {
                string filePath = (sender as GControl).Tag as string;
                OpenFile(filePath);
            }
            else
            {
                selectedItem = sender as CustomButton;
            }
        }

        private void OpenFile(string filePath)
        {
            // An existing file is opened only when this control sits on an EditorForm; on any
            // other form nothing happens.
            if (File.Exists(filePath))
            {
                if (this.FindForm() is EditorForm)
                {
                    EditorForm form = this.FindForm() as EditorForm;
                    // Hides the file panel, then passes the path as a one-element array.
                    form.HideFilePanel();
                    form.OpenFile(new string[] { filePath });
                }
            }
            else
            {
                // A missing path offers to remove the stale entry; answering No keeps it in the
                // list.
                if (MsgForm.ShowQuestion(global::BLL.CommonLanguages.RecentFiles_ClearNotExists) == DialogResult.Yes)
                {
                    HistoryFileList.Instance.Remove(filePath);
                }
            }
        }

        private CustomButton NewButton(string titleText, string comment, int index)
        {
            // Each button is 23 pixels narrower than the flow panel, e.g. a 183-wide panel gives
            // 160-wide buttons.
            return new CustomButton()
            {
                Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))),
                TextAutoEllipsis = true,
                BackgroundSkin = "CustomButton",
                GlyphiSize = new Size(32, 32),
                GlyphiSkin = "FileIcon",
                Location = new Point(0, ButtonHeight * index + 3),
                Size = new Size(gFlowLayoutPanel.Width - 23, ButtonHeight),
                CommentText = comment,
                TitleText = titleText,
                AllowMouseDown = true
            };
        }

        #endregion Methods

        protected override void Dispose(bool disposing)
        {
            // Detaches from the singleton before base disposal, whether or not disposing is true.
            HistoryFileList.Instance.HistoryFileChanged -= new EventHandler(Instance_HistoryFileChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
