/*
 * Builds a file-menu page: a left column of buttons and separator images, and a page control on
 * the right holding one page per tab button. Callers add or insert glyph buttons (commands wired
 * to the caller's handler), tab buttons (each creating a page of type T in the page control) and
 * splits, then call RefreshLayout to stack the column. Each button's Tag is a FileItemData, and
 * for tab buttons its DataObject is the page, which is how the selection methods find pages.
 * Checking a tab button activates its page, reloads it and sizes the scroll area to fit both
 * column and page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PdfEditor.Forms.GARNOVO;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class FileTabPanel : GUserControl
    {
        #region Fields (8)

        /// <summary>
        /// Vertical gap RefreshLayout puts before each left-column item.
        /// </summary>
        private const int SpaceV = 2;
        /// <summary>
        /// Horizontal inset of glyph buttons and splits from the column's left edge.
        /// </summary>
        private const int SpaceH = 3;
        /// <summary>
        /// Also added as slack to both scroll-area dimensions in btn_CheckedChanged.
        /// </summary>
        private const int ButtonMarginLeft = 20;//按钮外边距左
        /// <summary>
        /// With the 192-pixel column, glyph buttons come out 192 - 6 - 5 = 181 wide and tab buttons
        /// 187.
        /// </summary>
        private const int BackSkinSpace = 5;//背景白色9格-5
        private const int GlyphButtonHeight = 30;
        private const int TabButtonHeight = 36;
        private const int SplitHeight = 2;
        private const int GlyphButtonFontSize = 8;
        private const int TabButtonFontSize = 9;
        private const string GlphButtonSkin = "FileButton";
        private const string TabButtonSkin = "FileTabButton";
        private const string SplitImage = "FileSplitImage";
        /// <summary>
        /// Sum of the left items' heights, set by RefreshLayout and zero until it runs; it is the
        /// column's part of the minimum scroll height.
        /// </summary>
        private int leftMininumHeight = 0;
        FontFamily defaultFontFamily;
        /// <summary>
        /// Maps caller keys to the buttons created for them; split images are not entered.
        /// </summary>
        private Dictionary<string, GControl> dicGControls;

        #endregion Fields

        #region Constructors (1)

        public FileTabPanel()
        {
            // Read before InitializeComponent and used for every button created afterwards.
            defaultFontFamily = PdfEditorUtil.GetDefaultFontFamily();
            InitializeComponent();
            this.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
               | AnchorStyles.Left)
               | AnchorStyles.Right))));
            dicGControls = new Dictionary<string, GControl>();
        }

        #endregion Constructors

        #region Properties (1)

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers can look buttons up by key.
        /// </summary>
        public Dictionary<string, GControl> DicGControls
        {
            get { return dicGControls; }
        }
        #endregion Properties

        #region Methods (14)

        // Public Methods (7) 

        public void AddGlyphButton(string text, string glyph, EventHandler evntHandler, string keyName)
        {
            // Using the current item count as index appends, so items appear in call order.
            InsertGlyphButton(pnlLeft.GControls.Count, text, glyph, evntHandler, keyName);
        }

        /// <summary>
        /// Only X is set; Y stays 0 until RefreshLayout places the item.
        /// </summary>
        public void InsertGlyphButton(int index, string text, string glyph, EventHandler evntHandler, string keyName)
        {
            GButton button = new GButton()
            {
                Text = text,
                GlyphSkin = glyph,
                Size = new Size(this.pnlLeft.Width - SpaceH * 2 - BackSkinSpace, GlyphButtonHeight),
                Location = new Point() { X = SpaceH },
                ContentLayout = ContentAlignment.MiddleLeft,
                Padding = new Padding(17, 0, 0, 0),
                BackgroundSkin = GlphButtonSkin,
                TabStop = false,
                Font = new Font(defaultFontFamily, this.Font.Size), //字体设置
            };
            // The caller's handler is the button's only action; glyph buttons get no
            // CheckedChanged handler, so they never switch pages.
            button.Click += evntHandler;
            // DataObject stays null here, so the SelectFileTab and SetFileTabData searches skip
            // glyph buttons.
            button.Tag = new FileItemData();
            pnlLeft.GControls.Insert(index, button);
            // Keys must be unique: Dictionary.Add throws on a repeated key, and by then the button
            // is already in the column.
            dicGControls.Add(keyName, button);
        }

        /// <summary>
        /// T must be a GControl page with a parameterless constructor because the page is created
        /// by InsertTabButton.
        /// </summary>
        public void AddTabButton<T>(string buttonText, object objectData, string keyName) where T : GControl, IFileTabControl, new()
        {
            this.InsertTabButton<T>(pnlLeft.GControls.Count, buttonText, objectData, keyName);
        }

        public void InsertTabButton<T>(int index, string buttonText, object objectData, string keyName) where T : GControl, IFileTabControl, new()
        {
            // Tab buttons are full column width minus BackSkinSpace, with a font one point larger
            // than glyph buttons.
            GButton tabButton = new GButton()
            {
                Text = buttonText,
                Size = new Size(pnlLeft.Width - BackSkinSpace, TabButtonHeight),
                ContentLayout = ContentAlignment.MiddleLeft,
                Padding = new Padding(ButtonMarginLeft, 0, 0, 0),
                BackgroundSkin = TabButtonSkin,
                AutoCheck = true,
                TabStop = false,
                Font = new Font(defaultFontFamily, this.Font.Size + 1),
            };
            // A click only sets Checked; the page switch itself lives in the CheckedChanged
            // handler, shared with the code paths that set Checked.
            tabButton.Click += new EventHandler(btnTabControl_Click);
            tabButton.CheckedChanged += new EventHandler(btn_CheckedChanged);
            this.pnlLeft.GControls.Insert(index, tabButton);

            // The page receives its data before being added to the page control.
            T control = new T() { DataObject = objectData };
            // The selection methods and btn_CheckedChanged all follow this Tag from button to
            // page.
            tabButton.Tag = new FileItemData() { DataObject = control };//绑定数据
            pageControl.Pages.Add(control);
            dicGControls.Add(keyName, tabButton);
        }

        public void AddSplit()
        {
            InsertSplit(pnlLeft.GControls.Count);
        }

        /// <summary>
        /// Splits are the column width minus 11, e.g. 192 gives 181, the same as glyph buttons.
        /// </summary>
        public void InsertSplit(int index)
        {
            GImage split = new GImage()
            {
                SkinName = SplitImage,
                Size = new Size(pnlLeft.Width - SpaceH * 2 - 5, SplitHeight),
                Location = new Point() { X = SpaceH }
            };
            pnlLeft.GControls.Insert(index, split);
        }

        /// <summary>
        /// Restacks every left item in its current order: item i gets Y = (i + 1) * SpaceV plus the
        /// heights above it, e.g. a 30-high glyph button then a 36-high tab land at Y = 2 and Y = 4
        /// + 30 = 34.
        /// </summary>
        public void RefreshLayout()
        {
            int locationY = 0;
            for (int i = 0; i < pnlLeft.GControls.Count; i++)
            {
                GControl control = pnlLeft.GControls[i];
                control.Location = new Point() { X = control.Location.X, Y = (i + 1) * SpaceV + locationY };
                locationY += control.Height;
            }
            // The stored height excludes the SpaceV gaps.
            leftMininumHeight = locationY;
        }

        /// <summary>
        /// Unchecks glyph and tab buttons alike; btn_CheckedChanged acts only on checking, so the
        /// active page stays as it is.
        /// </summary>
        public void ClearSelect()
        {
            foreach (var control in pnlLeft.GControls)
            {
                GButton button = control as GButton;
                if (button != null)
                {
                    button.Checked = false;
                }
            }
        }

        /// <summary>
        /// Checks the first tab button, in column order, whose page is a T; does nothing when none
        /// matches.
        /// </summary>
        public void SelectFileTab<T>() where T : class, IFileTabControl
        {
            foreach (var control in pnlLeft.GControls)
            {
                GButton button = control as GButton;
                if (button != null && button.Tag is FileItemData)
                {
                    T tabControl = (button.Tag as FileItemData).DataObject as T;
                    if (tabControl != null)
                    {
                        button.Checked = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same search, but the data is set on the page before the button is checked, so the Reload
        /// run on checking sees it.
        /// </summary>
        public void SelectFileTab<T>(object data) where T : class, IFileTabControl
        {
            foreach (var control in pnlLeft.GControls)
            {
                GButton button = control as GButton;
                if (button != null && button.Tag is FileItemData)
                {
                    T tabControl = (button.Tag as FileItemData).DataObject as T;
                    if (tabControl != null)
                    {
                        tabControl.DataObject = data;
                        button.Checked = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets data on the first page of type T without selecting it, and returns that page, or
        /// null when none matches.
        /// </summary>
        public T SetFileTabData<T>(object data) where T : class, IFileTabControl
        {
            foreach (var control in pnlLeft.GControls)
            {
                GButton button = control as GButton;
                if (button != null && button.Tag is FileItemData)
                {
                    T tabControl = (button.Tag as FileItemData).DataObject as T;
                    if (tabControl != null)
                    {
                        tabControl.DataObject = data;
                        return tabControl;
                    }
                }
            }
            return null;
        }

        // Private Methods (2) 
        private void btnTabControl_Click(object sender, EventArgs e)
        {
            // Clicking never unchecks a tab; unchecking happens only from code such as
            // ClearSelect.
            GButton tabButton = sender as GButton;
            tabButton.Checked = true;
        }

        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            GButton tabButton = sender as GButton;
            // Redraws on both checking and unchecking; the rest runs only when the button becomes
            // checked.
            tabButton.Refresh();
            if (tabButton.Checked && tabButton.Tag is FileItemData)
            {
                GControl control = (tabButton.Tag as FileItemData).DataObject as GControl;
                // Called on every tab check with the file type derived from the page object,
                // before the page null check.
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", UEBaseData.GetFileType((tabButton.Tag as FileItemData).DataObject));
                if (control != null)
                {
                    // The page is shown first, then reloaded, so FileRecent, for example, rebuilds
                    // its list each time it appears.
                    pageControl.ActivePage = control;
                    IFileTabControl tabControl = control as IFileTabControl;
                    tabControl.Reload();
                    // Width is column plus page plus 20, height the taller of column and page plus
                    // 20; FileRecent's 222 by 165 gives 192 + 222 + 20 = 434 wide and
                    // max(leftMininumHeight, 165) + 20 high.
                    this.AutoScrollMinSize = new Size(pnlLeft.Width + tabControl.PageMininumSize.Width + ButtonMarginLeft, Math.Max(leftMininumHeight, tabControl.PageMininumSize.Height) + ButtonMarginLeft);
                }
            }
        }
        #endregion Methods
    }

    /// <summary>
    /// Tag payload linking a left-column button to its page; DataObject is null for glyph buttons.
    /// </summary>
    public class FileItemData
    {
        public object DataObject { get; set; }
    }
}
