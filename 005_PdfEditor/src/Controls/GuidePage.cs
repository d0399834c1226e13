/*
 * Holds the layout constants for the guide page's recent-file list: the height of each stacked row
 * and the skin names for the file glyph, the open-dialog glyph and the button background.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PdfEditor.Utils;
using BLL;
using DORLAVIO.Ctrls;
using PdfEditor.Forms;
using System.Drawing.Text;
using PdfEditor.BLL;

namespace PdfEditor.Controls
{
    [ToolboxItem(true)]
    public partial class GuidePage : GUserControl
    {
        #region  private fields and const defines

        /// <summary>
        /// NewButton places a row at buttonHeight * index + 3, so index 2 starts at y = 107.
        /// </summary>
        private const int buttonHeight = 52;
        private const String RecentFileGlyph = "FileIcon";
        private const String OpenDialogGlyph = "OpenBigGlyphi";
        private const String RecentFileButton = "RecentFileButton";

        #endregion
    }
}
