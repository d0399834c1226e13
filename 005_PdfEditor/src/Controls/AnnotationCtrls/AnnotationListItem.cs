/*
 * Shows one markup annotation as a list row: an icon chosen by type, the author, page number, last
 * modified time and text. The text normally sits in a label. Double-clicking swaps in a text box,
 * and when that box loses focus, changed text is written to the page through ModifyAnnot before
 * the label comes back. The item's height follows the text box as text changes. When the text is
 * taller than maxRows + 2 lines, a check box appears that collapses the label to maxRows lines or
 * expands it to full height. Whether the box accepts edits follows the project's comment
 * permission.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BLL;
using PdfEditor.Base;
using PdfEditor.BLL;
using DORLAVIO.Ctrls;
using nsPDFEditor_CLR;

namespace PdfEditor.Controls.AnnotationCtrls
{
    [ToolboxItem(true)]
    public partial class AnnotationListItem : GCustomListItem
    {
        /// <summary>
        /// Lines kept visible when the text is collapsed; the expand box appears only once the text
        /// box is taller than maxRows + 2 font lines.
        /// </summary>
        static readonly int maxRows = 5;
        int pageNum;
        ClrMarkupAnnot annot;

        /// <summary>
        /// Size returned by CalcControlSize in the last TextChanged; only its height is used.
        /// </summary>
        Size newSize = Size.Empty;
        DateTime modifyTime = DateTime.MinValue;

        #region Fields
        /// <summary>
        /// 注释类型
        /// </summary>
        public ClrAnnotTypesEnum AnnotType
        {
            get
            {
                return this.annot.Type;
            }
        }
        /// <summary>
        /// 包含的注释
        /// </summary>
        public ClrMarkupAnnot Annot
        {
            get
            {
                return this.annot;
            }
            set
            {
                // Assigning the same annotation again does nothing. A null value is stored but
                // leaves every display field as it was.
                if (value != this.annot)
                {
                    this.annot = value;
                    if (this.annot == null)
                        return;
                    switch (this.annot.Type)
                    {
                        case ClrAnnotTypesEnum.Underline:
                        case ClrAnnotTypesEnum.Squiggly:
                            this.IconSkinName = "IconUnderline";
                            break;
                        case ClrAnnotTypesEnum.Square:
                            this.IconSkinName = "IconSquare";
                            break;
                        case ClrAnnotTypesEnum.Circle:
                            this.IconSkinName = "IconCircle";
                            break;
                        case ClrAnnotTypesEnum.Text:
                            this.IconSkinName = "IconText";
                            break;
                        case ClrAnnotTypesEnum.Highlight:
                            this.IconSkinName = "IconHighlight";
                            break;
                        case ClrAnnotTypesEnum.StrikeOut:
                            this.IconSkinName = "IconStrikeOut";
                            break;
                        case ClrAnnotTypesEnum.FreeText:
                            this.IconSkinName = "IconFreeText";
                            break;
                        case ClrAnnotTypesEnum.Ink:
                            this.IconSkinName = "IconInk";
                            break;
                        // Line annotations take their icon from the intent; any intent other than
                        // arrow or dimension throws.
                        case ClrAnnotTypesEnum.Line:
                            {
                                switch ((this.annot as ClrLineAnnot).Intent)
                                {
                                    case ClrLineIntentEnum.LineArrow:
                                        this.IconSkinName = "IconArrow";
                                        break;
                                    case ClrLineIntentEnum.LineDimension:
                                        this.IconSkinName = "IconLine";
                                        break;
                                    default:
                                        throw new ArgumentException("(annot as ClrLineAnnot).Intent");
                                }
                            }
                            break;
                        case ClrAnnotTypesEnum.PolyLine:
                            this.IconSkinName = "IconPolyLine";
                            break;
                        // PolygonCloud and unknown polygon intents throw, as unsupported types do
                        // below. When any of these throws, the field already holds the new
                        // annotation but the display fields are not updated.
                        case ClrAnnotTypesEnum.Polygon:
                            {
                                switch ((this.annot as ClrPolyAnnot).Intent)
                                {
                                    case ClrPolyIntentEnum.Polygon:
                                        this.IconSkinName = "IconPoly";
                                        break;
                                    case ClrPolyIntentEnum.Cloud:
                                        this.IconSkinName = "IconCloud";
                                        break;
                                    case ClrPolyIntentEnum.PolygonCloud:
                                    default:
                                        throw new ArgumentException("(annot as ClrPolyAnnot).It");
                                }
                            }
                            break;
                        default:
                            Trace.Write("Annotation Unknow Type--" + this.annot.Type);
                            throw new ArgumentOutOfRangeException("AnnotationType");
                    }
                    this.Author = this.annot.Author;
                    // Needs a parent page; the page number is shown after the localized page
                    // prefix.
                    this.PageNum = Convert.ToInt32(this.annot.ParentPage.PageNumber);
                    if (this.annot != null)
                        this.ModifyTime = ClrConvertTools.timet2DateTime(this.annot.ModifiedDate);
                    // When the text differs, assigning it fires TextChanged on the text box, which
                    // resizes the item to fit.
                    this.AnnotationTxt = this.MarkupAnnotContents;
                }
            }
        }
        /// <summary>
        /// 是否开启文字部分伸展
        /// </summary>
        public bool isExpanded
        {
            get
            {
                return this.cbExpandTxt.Checked;
            }
            set
            {
                // Ignored while the expand box is hidden. Changing Checked runs ExpandAllText
                // through the CheckedChanged handler.
                if (this.cbExpandTxt.Visible && value != this.cbExpandTxt.Checked)
                    this.cbExpandTxt.Checked = value;
            }
        }
        /// <summary>
        /// 获取或设置Item上icon的皮肤名
        /// </summary>
        public string IconSkinName
        {
            get
            {
                return this.imgShape.SkinName;
            }
            private set
            {
                this.imgShape.SkinName = value;
            }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get
            {
                return this.btnAuthor.Text;
            }
            private set
            {
                this.btnAuthor.Text = value;
                this.btnAuthor.ToolTip = value;
            }
        }
        /// <summary>
        /// 所在页码
        /// </summary>
        public int PageNum
        {
            get
            {
                return this.pageNum;
            }
            private set
            {
                this.lblPageNum.Text = String.Format("{0} {1}",CommonLanguages.AnnotPageInfo,value);
                this.pageNum = value;
            }
        }
        /// <summary>
        /// 最后修改日期（本地时间）
        /// </summary>
        public DateTime ModifyTime
        {
            get
            {
                return this.modifyTime;
            }
            private set
            {
                this.lblDateTime.Text = Common.Utils.CommonTools.DateToLocalString(value);
                this.modifyTime = value;
            }
        }
        /// <summary>
        /// 注释文本
        /// </summary>
        public string AnnotationTxt
        {
            get
            {
                return this.txtContent.Text;
            }
            private set
            {
                // Keeps the text box and label in step. An unchanged value skips the write, so
                // TextChanged does not resize the item again.
                if (value != txtContent.Text)
                {
                    this.txtContent.Text = value;
                    this.lblShowContent.Text = value;
                }
            }
        }
        string MarkupAnnotContents
        {
            get
            {
                // Annotations with a popup are read and written through the
                // ClrMarkupAnnotWithPopup type; all others go through the base ClrMarkupAnnot.
                if (this.annot is ClrMarkupAnnotWithPopup)
                    return (this.annot as ClrMarkupAnnotWithPopup).Contents;
                return this.annot.Contents;
            }
            set
            {
                if (this.annot is ClrMarkupAnnotWithPopup)
                {
                    (this.annot as ClrMarkupAnnotWithPopup).Contents = value;
                    return;
                }
                this.annot.Contents = value;
            }
        }
        #endregion

        #region Ctor
        public AnnotationListItem(ClrMarkupAnnot annotation)
        {
            // The controls must exist before Annot is assigned, because its setter writes into
            // them.
            this.Init();
            this.Annot = annotation;
            // Editing is allowed only when the current project permits comments; the handler below
            // re-reads this each time NeedOwnerPwdChanged fires.
            this.txtContent.EditMode = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
            EditorProj.CurrentEditProj.NeedOwnerPwdChanged += new EventHandler(CurrentEditProj_NeedOwnerPwdChanged);
        }

        void CurrentEditProj_NeedOwnerPwdChanged(object sender, EventArgs e)
        {
            this.txtContent.EditMode = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
        }
        
        void Init()
        {
            this.InitializeComponent();

            this.txtContent.LostFocus += new EventHandler(txtContent_LostFocus);
        }
        #endregion

        #region Override
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Starts the item in display mode: the label copies the text box, and the expand box
            // is shown or hidden by text height.
            this.EndEditEx();
        }
        #endregion

        #region Behavior
        void txtContent_LostFocus(object sender, EventArgs e)
        {
            // Writes back only while the annotation still has a page and the project is loaded;
            // otherwise the text box stays visible and nothing is saved.
            if (this.annot != null && this.annot.ParentPage != null
                && EditorProj.CurrentEditProj.Loaded)
            {
                // Wraps the native annotation so its content and date can be set; a
                // ClrConvertTools instance is supplied when the wrapper has none.
                Annotation _annot = Annotation.FromClrAnnotation(this.annot);
                String _text = this.txtContent.Text;
                if (_annot.ClrConvertTools == null)
                    _annot.ClrConvertTools = new ClrConvertTools();
                // Unchanged text leaves the annotation and its date alone. Changed text gets the
                // current local time and is passed to the page as both the old and the new
                // annotation, together with the document's annotation notifier.
                if (_annot.Content != _text)
                {
                    _annot.Content = _text;
                    _annot.ModifiedDate = DateTime.Now;
                    this.annot.ParentPage.ModifyAnnot(_annot.ClrAnnotation, 
                        _annot.ClrAnnotation,EditorProj.CurrentEditProj.Document.AnnotationMgr.NotifyObj);
                }
                this.EndEditEx();
            }
        }
        void txtContent_TextChanged(object sender, EventArgs e)
        {
            // The item is resized before the box because the difference uses the old box height.
            // Example: a box 21 high that needs 36 grows the item from 86 to 101, then the box
            // becomes 36.
            this.newSize = this.txtContent.CalcControlSize(this.txtContent.Size);
            this.Height += newSize.Height - this.txtContent.Height;

            this.txtContent.Height = newSize.Height;

            // The parent is invalidated so it repaints with the new height.
            if (base.Parent != null)
            {
                base.Parent.Invalidate();
            }
        }
        
        void AnnotationListItem_SizeChanged(object sender, EventArgs e)
        {

        }
        void lblShowContent_DoubleClick(object sender, EventArgs e)
        {
            this.BeginEditEx();
        }
        void cbExpandTxt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbExpandTxt.Checked)
                this.ExpandAllText(true);
            else
                this.ExpandAllText(false);
        }
        #endregion
        #region 辅助方法
        void BeginEditEx()
        {
            // Must come before the swap below, because ExpandAllText ends by showing the label and
            // hiding the text box.
            if (this.cbExpandTxt.Visible)
                this.cbExpandTxt.Checked = true; 
            this.lblShowContent.Visible = false;
            this.txtContent.Visible = true;
            this.txtContent.Focus();
            // Places the caret after the last character.
            this.txtContent.SelectionStart = this.txtContent.Text.Length;
        }
        void EndEditEx()
        {
            // With a 15-pixel font, the text box must be taller than 105 pixels for the expand box
            // to show.
            this.cbExpandTxt.Visible = this.txtContent.Height > this.txtContent.Font.Height * (maxRows+2) ? true : false;
            this.lblShowContent.Size = this.txtContent.Size;
            this.lblShowContent.Location = this.txtContent.Location;
            this.lblShowContent.Text = this.txtContent.Text;
            // Empty text shows the localized prompt and leaves the annotation untouched. Any other
            // text that differs from the annotation is written straight into its Contents, with no
            // ModifyAnnot call and no new date.
            if (String.IsNullOrEmpty(this.lblShowContent.Text))
                this.lblShowContent.Text = CommonLanguages.ClickToNoteInfo;
            else if (this.MarkupAnnotContents != this.lblShowContent.Text)
                this.MarkupAnnotContents = this.lblShowContent.Text;
            this.txtContent.Visible = false;
            this.lblShowContent.Visible = true;
        }
        void ExpandAllText(bool expandAllTxt)
        {
            if (expandAllTxt)
            {
                // Expanding: the label takes the full text box size, and the item grows by the
                // height gained.
                int temp = this.lblShowContent.Height;
                this.lblShowContent.Size = this.txtContent.Size;
                this.Height += this.lblShowContent.Height - temp;
            }
            else
            {
                // Collapsing: the label keeps the box width but only maxRows lines. For example, a
                // font height of 15 gives 75, so a 120-pixel label shrinks the item by 45.
                int temp = this.lblShowContent.Font.Height * AnnotationListItem.maxRows;
                int item = this.lblShowContent.Height;
                this.lblShowContent.Size = new System.Drawing.Size(this.txtContent.Width, temp);
                this.Height -= item - temp;
            }
            if (this.Parent != null)
            {
                this.Parent.Invalidate();
            }
            // Same label refresh as EndEditEx, but it leaves the annotation and the expand box
            // alone.
            this.lblShowContent.Location = this.txtContent.Location;
            this.lblShowContent.Text = this.txtContent.Text;
            if (String.IsNullOrEmpty(this.lblShowContent.Text))
                this.lblShowContent.Text = CommonLanguages.ClickToNoteInfo;
            this.txtContent.Visible = false;
            this.lblShowContent.Visible = true;
        }
        #endregion
    }
}
