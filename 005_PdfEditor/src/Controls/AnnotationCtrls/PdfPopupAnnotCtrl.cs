/*
 * Shows a markup annotation's pop-up note as a draggable, tinted box with the annotation's
 * subject, modified time, author and editable content. The control keeps the text box and the
 * annotation in step in both directions. UpdateAnnotInfo pulls the annotation's fields into the
 * labels and text box on load and on every annotation event from the page. A mouse-down or loss of
 * focus pushes edited text back into Annotation.Content. Dragging the bare background moves the
 * control, and on release its bounds are written into the popup's Rect; each real change raises
 * PopAnnotChanged. The current project's CanComment permission decides whether the text is
 * editable and whether delete is enabled.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Forms;
using System.Diagnostics;
using System.Drawing;

using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Controls;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using SystemBrushes = System.Drawing.SystemBrushes;
using PdfEditor.Controls.AnnotationCtrls;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Rectangle = System.Drawing.Rectangle;
using Control = System.Windows.Forms.Control;
using DORLAVIO.Ctrls;
using BLL;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public partial class PdfPopupAnnotCtrl : GUserControl
    {
        #region 常量
        /// <summary>
        /// Widths come from GetStrLen, where characters with codes 1 to 126 count 1 and all others
        /// count 2, so 20 fits about ten CJK characters or twenty ASCII ones before the subject is
        /// cut.
        /// </summary>
        private const int ShortSubjectMaxLength = 20;
        private const int ShortAuthorMaxLength = 30;
        #endregion

        #region 成员变量
        /// <summary>
        /// Cached from Annotation.PopupAnnot whenever PdfAnnotation changes; OnBoundChanged writes
        /// the dragged bounds into it.
        /// </summary>
        private PdfEditor.Base.PopupAnnotation popupAnnotation;
        private PdfAnnot pdfAnnotation;
        /// <summary>
        /// Control location and screen cursor position taken at the start of a drag; the new
        /// location is the first plus the cursor's offset from the second.
        /// </summary>
        private Point mouseDownLocation = Point.Empty;
        private Point mouseDownCurPos = Point.Empty;
        /// <summary>
        /// True only between a mouse-down on the bare background and the mouse-up that follows it.
        /// </summary>
        private bool isMouseDown;
        private Cursor mouseOverCursor = Cursors.Default;
        private Cursor orgCursor = Cursors.Default;
        #endregion

        #region 构造函数
        /// <summary>
        /// The annotation is set before anything reads Annotation. The subscription to the
        /// project's permission change keeps the text box edit mode in line with CanComment.
        /// </summary>
        public PdfPopupAnnotCtrl(PdfAnnot pdfAnnot)
        {
            InitializeComponent();
            this.PdfAnnotation = pdfAnnot;

            this.tsmMiniSize.Text = CommonLanguages.Menu_cmsOpinions_tsmMiniSize;
            this.tsmDelete.Text = CommonLanguages.Menu_cmsOpinions_tsmDelete;
            this.txtContent.EditMode = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
            EditorProj.CurrentEditProj.NeedOwnerPwdChanged += CurrentEditProj_NeedOwnerPwdChanged;

            {
                // Cursor is inherited by children that set none, so each child resets it to Arrow
                // on entry; otherwise the SizeAll cursor set over the background would carry into
                // the labels, the button and the text box.
                lbAuthor.MouseEnter += label_MosueEnter;

                lbAnnotationName.MouseEnter += label_MosueEnter;

                lbTime.MouseEnter += label_MosueEnter;

                lbOpinions.MouseEnter += label_MosueEnter;

                btnHide.MouseEnter += label_MosueEnter;

                this.txtContent.MouseEnter += label_MosueEnter;
            }
        }
        #endregion

        #region 属性
        public PdfAnnot PdfAnnotation
        {
            get
            {
                return pdfAnnotation;
            }

            private set
            {
                // An unchanged value is skipped. A new value re-reads PopupAnnot through the
                // Annotation cast, so the annotation must be a MarkupAnnotWithPopup.
                if(value != this.pdfAnnotation)
                {
                    this.pdfAnnotation = value;
                    this.popupAnnotation = this.Annotation.PopupAnnot;
                }
            }
        }
        public bool FocusTxtbox()
        {
            return txtContent.Focus();
        }
        public MarkupAnnotWithPopup Annotation
        {
            get
            {
                // Returns null when there is no annotation or no inner annotation. Otherwise the
                // explicit cast throws InvalidCastException for any annotation that is not a
                // MarkupAnnotWithPopup.
                return pdfAnnotation == null || pdfAnnotation.Annotation == null
                     ? null
                     : (MarkupAnnotWithPopup)pdfAnnotation.Annotation;
            }
        }

        public PopupAnnotation PopupAnnotation
        {
            get
            {
                return this.popupAnnotation;
            }
        }
        
        public Cursor MouseOverCursor
        {
            get
            {
                return this.mouseOverCursor;
            }

            set
            {
                mouseOverCursor = value;
            }
        }
        public PopType PopType
        {
            get;
            set;
        }
        #endregion

        #region 事件处理
        public event EventHandler PopAnnotChanged;
        public event EventHandler DeleteButtonClicked;
        #endregion

        #region 重写方法
        /// <summary>
        /// Requires the parent to be a PdfPageView, since the cast throws otherwise, and Annotation
        /// to be non-null by this point. UpdateAnnotInfo fills every field once; after that,
        /// subject and author changes refresh only their own labels and colour changes repaint.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ((PdfPageView)(this.Parent)).LibAnnotationMgr.AnnotationEvented += this.LibAnnotationMgr_AnnotationEvented;

            this.UpdateAnnotInfo();
            this.Cursor = Cursors.Arrow;
            this.HandleMessage = true;
            this.Annotation.SubjectChanged += Annotation_SubjectChanged;
            this.Annotation.AuthorChanged += Annotation_AuthorChanged;
            this.Annotation.ColorChanged += Annotation_ColorChanged;
        }

        /// <summary>
        /// base raises VisibleChanged, whose handler focuses the control itself. The text box is
        /// focused after base returns, so a shown popup ends with input in the text box. Hiding
        /// resets PopType to Init.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible)
            {
                this.PopType = PopType.Init;
            }
            else
            {
                this.FocusTxtbox();
            }
        }
        protected override void OnPaintBackground(SkinPaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Paints white first and then the annotation colour at alpha 80 over it. A pure red
            // annotation therefore shows as about (255, 175, 175) rather than solid red. Any
            // exception while reading the colour leaves the plain white background.
            e.Graphics.FillRectangle(System.Drawing.Brushes.White, this.ClientRectangle);
            try
            {
                if (this.Annotation != null)
                {
                    using (var solidBrush = new System.Drawing.SolidBrush(this.AnnotColor2BackColor(this.Annotation.Color)))
                    {
                        e.Graphics.FillRectangle(solidBrush, this.ClientRectangle);
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Commits the edited text when focus leaves and raises PopAnnotChanged only if the text
        /// differs. Exceptions go to Trace and are not rethrown.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            try
            {
                if (this.txtContent.Text != this.Annotation.Content)
                {
                    this.Annotation.Content = this.txtContent.Text;
                    this.OnPopAnnotChanged(EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #region 鼠标事件处理
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any click on the control first commits pending text, the same way OnLostFocus does.
            if (this.txtContent.Text != this.Annotation.Content)
            {
                this.Annotation.Content = this.txtContent.Text;
                this.OnPopAnnotChanged(EventArgs.Empty);
            }


            // A click inside a child's bounds starts no drag.
            if (this.lbAuthor.Bounds.Contains(e.Location)
                || this.lbAnnotationName.Bounds.Contains(e.Location)
                || this.lbTime.Bounds.Contains(e.Location)
                || this.lbOpinions.Bounds.Contains(e.Location)
                || this.btnHide.Bounds.Contains(e.Location)
                || this.txtContent.Bounds.Contains(e.Location))
            {
                return;
            }
            else
            {
                // Capture keeps move and up messages coming while the cursor is outside the
                // control. Screen coordinates are recorded because the control moves under the
                // cursor, which would shift client coordinates.
                this.isMouseDown = true;
                this.Capture = true;
                this.mouseDownLocation = this.Location;
                this.mouseDownCurPos = Cursor.Position;
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.Capture = false;
            base.OnMouseUp(e);
            // A drag counts only if the screen cursor moved since mouse-down; a plain click on the
            // background leaves the stored rectangle untouched.
            if (this.isMouseDown && Cursor.Position != this.mouseDownCurPos)
            {
                this.OnBoundChanged(EventArgs.Empty);
            }
            this.isMouseDown = false;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.isMouseDown)
            {
                if (Cursor.Position != this.mouseDownCurPos)
                {
                    // Example: a drag started at location (100, 50) with the cursor at (400, 300);
                    // the cursor is now at (430, 280), which gives a location of (130, 30).
                    this.Location = this.mouseDownLocation + ((Size)Cursor.Position) - ((Size)this.mouseDownCurPos);
                    // A popup dragged wholly past an edge of the parent's client area is pulled
                    // back so 5 pixels still overlap. With a client right edge of 800, a left edge
                    // of 820 becomes 795.
                    if (this.Bounds.Left > this.Parent.ClientRectangle.Right)
                    {
                        this.Location = new Point(this.Parent.ClientRectangle.Right - 5, this.Location.Y);
                    }
                    if (this.Bounds.Right < this.Parent.ClientRectangle.Left)
                    {
                        // The popup's right edge ends up 5 pixels inside the parent's left edge.
                        // With width 275 and client left 0, X becomes -270.
                        this.Location = new Point(this.Parent.ClientRectangle.Left - this.Bounds.Width + 5, this.Location.Y);
                    }
                    if (this.Bounds.Top > this.Parent.ClientRectangle.Bottom)
                    {
                        this.Location = new Point(this.Location.X, this.Parent.ClientRectangle.Bottom - 5);
                    }
                    if (this.Bounds.Bottom < this.Parent.ClientRectangle.Top)
                    {
                        this.Location = new Point(this.Location.X, this.Parent.ClientRectangle.Top - this.Bounds.Height + 5);
                    }
                }
            }
            else
            {
                if (this.lbAuthor.Bounds.Contains(e.Location)
                    || this.lbAnnotationName.Bounds.Contains(e.Location)
                    || this.lbTime.Bounds.Contains(e.Location)
                    || this.lbOpinions.Bounds.Contains(e.Location))
                {
                    this.Cursor = Cursors.Arrow;
                }
                else if (this.btnHide.Bounds.Contains(e.Location))
                {
                    this.Cursor = Cursors.Arrow;
                }
                else if (this.txtContent.Bounds.Contains(e.Location))
                {
                    // Inside the text box the I-beam is shown unless its vertical scroll bar is
                    // visible and the point, shifted into text-box coordinates, falls outside the
                    // text box's client rectangle.
                    if ((this.txtContent.VScrollBar == null || !this.txtContent.VScrollBar.Visible)
                        || this.txtContent.ClientRectangle.Contains(e.Location - (Size)this.txtContent.Location))
                    {
                        this.Cursor = Cursors.IBeam;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    // SizeAll marks the bare background, the only area where OnMouseDown starts a
                    // drag.
                    this.Cursor = Cursors.SizeAll;
                }
                this.Invalidate();
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Invalidate();
        }
        #endregion
        #endregion

        #region 事件触发
        protected virtual void OnBoundChanged(EventArgs e)
        {
            // Rect is compared after Rectangle.Ceiling rounds it up, so a stored (10.2, 5, 274.5,
            // 121) matches bounds of (11, 5, 275, 121) and raises no event.
            if (this.PopupAnnotation != null && this.Bounds != Rectangle.Ceiling(this.PopupAnnotation.Rect))
            {
                this.PopupAnnotation.Rect = this.Bounds;
                this.OnPopAnnotChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnPopAnnotChanged(EventArgs e)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot null it.
            EventHandler handler = this.PopAnnotChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void OnDeleteButtonClicked(EventArgs e)
        {
            EventHandler handler = this.DeleteButtonClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
        
        #region 事件处理
        #region cmsOpinions事件
        private void label_MosueEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            this.ClosePopu();
        }
        private void lbOpinions_Click(object sender, EventArgs e)
        {
            // Opens the options menu at the cursor's current screen position.
            this.cmsOpinions.Show(this.PointToScreen(this.PointToClient(Cursor.Position)));
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            this.OnDeleteButtonClicked(e);
        }

        private void tsmMiniSize_Click(object sender, EventArgs e)
        {
            // Hiding runs OnVisibleChanged, which resets PopType; unlike ClosePopu, this does not
            // invalidate the parent.
            this.Visible = false;
        }
        /// <summary>
        /// Wired to the control, the text box and the hide button, so Escape closes the popup from
        /// any of them.
        /// </summary>
        private void PdfPopupAnnotCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.ClosePopu();
            }
        }
        #endregion
        private void txtContent_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void LibAnnotationMgr_AnnotationEvented(object sender, PdfEventArgs e)
        {
            // Every annotation event from the page's manager refreshes all fields, including
            // replacing the text box content.
            this.UpdateAnnotInfo();
        }
        private void Annotation_ColorChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void Annotation_AuthorChanged(object sender, EventArgs e)
        {
            this.lbAuthor.Text = this.Str2ShortStr(this.Annotation.Author, ShortAuthorMaxLength);
        }

        private void Annotation_SubjectChanged(object sender, EventArgs e)
        {
            this.lbAnnotationName.Text = this.Str2ShortStr(this.Annotation.Subject, ShortSubjectMaxLength);
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// Example: twelve CJK characters have width 24, which exceeds 20, and GetSubIdx returns 9,
        /// so 7 characters plus "…" remain. A 35-letter ASCII author gets 27 letters plus "…".
        /// </summary>
        private string Str2ShortStr(string str, int maxLen)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            else if (this.GetStrLen(str) <= maxLen)
            {
                return str;
            }
            else
            {
                return str.Substring(0, this.GetSubIdx(str, maxLen) - 2) + "…";
            }
        }

        /// <summary>
        /// Display width: codes 1 to 126 add 1 and all other characters add 2, so "Ab中" gives 4.
        /// </summary>
        private int GetStrLen(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            else
            {
                int len = 0;
                foreach (var chr in str)
                {
                    len += Convert.ToInt32(chr) <= 0 || Convert.ToInt32(chr) >= 127 ? 2 : 1;
                }
                return len;
            }
        }

        /// <summary>
        /// Returns the index of the character at which the running width first reaches len, or
        /// str.Length if it never does. For "abcdef" and len 3 it returns 2.
        /// </summary>
        private int GetSubIdx(string str, int len)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            else
            {
                int strLen = 0;
                for (int i = 0; i < str.Length; ++i)
                {
                    var chr = str[i];
                    strLen += Convert.ToInt32(chr) <= 0 || Convert.ToInt32(chr) >= 127 ? 2 : 1;
                    if (strLen >= len)
                    {
                        return i;
                    }
                }
                return str.Length;
            }
        }
        private Color AnnotColor2BackColor(Color annotColor)
        {
            // Keeps the annotation's RGB and sets alpha to 80 of 255, about 31% opacity.
            return Color.FromArgb(80, annotColor);
        }
        private void PdfPopupAnnotCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Focus();
            }
        }
        private void ClosePopu()
        {
            this.Visible = false;
            // Invalidating the parent makes it repaint the area the popup covered.
            this.Parent.Invalidate();
        }

        private void UpdateAnnotInfo()
        {
            // An exception stops the refresh at the field where it occurs and is written to Trace.
            try
            {
                string text = this.Annotation.Subject;
                this.lbAnnotationName.Text = this.Str2ShortStr(text, ShortSubjectMaxLength);

                this.lbTime.Text = this.Annotation.ModifiedDate.ToString("yyyy-MM-dd HH:mm:ss");

                this.lbAuthor.Text = this.Str2ShortStr(this.Annotation.Author, ShortAuthorMaxLength);

                this.txtContent.Text = this.Annotation.Content;
                // Places the caret after the last character with nothing selected.
                this.txtContent.Select(this.txtContent.Text.Length, 0);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
            }
        }

        private void cmsOpinions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Re-read on every opening, so a permission change since the last opening takes
            // effect.
            this.tsmDelete.Enabled = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
        }

        void CurrentEditProj_NeedOwnerPwdChanged(object sender, EventArgs e)
        {
            this.txtContent.EditMode = EditorProj.CurrentEditProj.PermissionInstance.CanComment;
        }
        #endregion
    }
}
