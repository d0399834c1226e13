/*
 * Holds the text-editing and object-editing parts of the page view. Mouse and key handlers
 * dispatch to the active mode's routines, which ask LibPdfPage for elements at a point or in a
 * dragged rectangle. In text mode, a hit text block is opened as a TextLayout that owns caret,
 * selection and font edits. In object mode, each selected element gets an EditRect4 whose moves
 * and resizes are turned into page move and scale calls. Both modes share the selection state
 * (CurrentObjEditElements, currentObjEditRects, CurrentSelectObj, CurrMouseDownElementType). They
 * also share mouseDownPt, which the down handlers set before the move and up handlers read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Text;
using System.Windows.Forms;
using PdfEditor.Base;
using PdfEditor.BLL;
using PdfEditor.Forms;
using DORLAVIO.Forms;
using PdfEditor.Utils;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 当前页面视图控件。它负责此页面内的文本的选择、内容修改（文本编辑）、
    /// 图像、文字的添加等操作。
    /// </summary>
    public partial class PdfPageView : DORLAVIO.Ctrls.GUserControl
    {

        #region 属性

        /// <summary>
        /// 判断指定的某个注释/标签控件是否已经加载（存在）
        /// </summary>
        /// <param name="annot">指定的注释对象</param>
        /// <returns>如果指定的注释对象被加载则返回true否则返回false。</returns>
        bool IsAnnotCtrlExists(Annotation annot)
        {
            if (AnnotsCollection.Count > 0)
            {
                // Scans the loaded page graphics and looks only at entries that are PdfAnnot
                // controls, comparing their Annotation with the given one by Equals. Any other
                // graphic kind is skipped, so an empty collection or one holding no annotation
                // controls yields false.
                foreach (PdfEditor.Controls.GraphicCtrls.PdfGraphics item in AnnotsCollection)
                {
                    AnnotationCtrls.PdfAnnot annotKind = item as AnnotationCtrls.PdfAnnot;
                    if (annotKind != null)
                    {
                        if (annotKind.Annotation.Equals(annot))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取、设置当前文字编辑的文本布局对象
        /// </summary>
        public TextLayout CurrentTextlayout
        {
            get
            {
                return currentTextlayout;
            }
            // Assigning the same instance does nothing. Otherwise the old layout is disposed
            // before it is replaced, so a caller must not keep using a layout after assigning a
            // new one here. The new layout gets an InsertComplete handler, and listeners are
            // notified even when the new value is null.
            private set
            {
                if (!object.ReferenceEquals(value, currentTextlayout))
                {
                    if (currentTextlayout != null)
                        currentTextlayout.Dispose();
                    currentTextlayout = value;
                    if (currentTextlayout != null)
                    {
                        currentTextlayout.InsertComplete += new EventHandler(currentTextlayout_InsertComplete);
                    }
                    OnCurrentTextLayoutChanged(new TextLayoutArgs(currentTextlayout));
                }
            }
        }

        /// <summary>
        /// 当前文本框字体使用的所有字体类型
        /// </summary>
        public List<FontInfo> CurrentElementFonts
        {
            get { return currentElementFonts; }
            // For List<T>, object.Equals compares references, so any different list instance
            // raises CurrentElementFontsChanged even when its entries are the same.
            set
            {
                if (!object.Equals(currentElementFonts, value))
                {
                    currentElementFonts = value;
                    OnCurrentElementFontsChanged(new FontInfoArgs(currentElementFonts));
                }
            }
        }
        #endregion

        #region public event EventHandler<TextLayoutArgs> CurrentTextLayoutChanged 事件

        /// <summary>
        /// Delegate fields behind the two events below. The explicit add/remove accessors just
        /// combine into and remove from these.
        /// </summary>
        private EventHandler<TextLayoutArgs> ff;
        private EventHandler<FontInfoArgs> fg;

        public event EventHandler<TextLayoutArgs> CurrentTextLayoutChanged
        {
            add { ff += value; }
            remove { ff -= value; }
        }
        public event EventHandler<FontInfoArgs> CurrentElementFontsChanged
        {
            add { fg += value; }
            remove { fg -= value; }
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnCurrentTextLayoutChanged(TextLayoutArgs e)
        {
            EventHandler<TextLayoutArgs> handler = ff;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnCurrentElementFontsChanged(FontInfoArgs e)
        {
            EventHandler<FontInfoArgs> handler = fg;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region 内容编辑方法

        /// <summary>
        /// Adds the bitmap at the last mouse-down point. If a non-empty imgSize differs from the
        /// bitmap size, it scales around that same point. For example, a 200x100 image with imgSize
        /// 100x100 gets factors 0.5 and 1.0. The new element then becomes the only object selection
        /// with fresh edit rectangles, and the page-changed event fires. If the page refuses the
        /// image, an error message is shown and nothing is selected.
        /// </summary>
        public void InsertImage(Bitmap image, string file, Size imgSize)
        {
            ImageElement ele = LibPdfPage.AddImageElement(lastMouseDownPt, image, file);
            if (ele != null)
            {
                if (imgSize != Size.Empty && imgSize != image.Size)
                {
                    LibPdfPage.ScaleElement(ele, (float)imgSize.Width / image.Width, (float)imgSize.Height / image.Height, lastMouseDownPt);
                }
                CurrMouseDownElementType = MouseDownElementType.Image;
                MouseDownElement = ele;
                CurrentObjEditElements.Clear();
                CurrentObjEditElements.Add(ele);
                CreateEditRects4Elements(CurrentObjEditElements.ToArray(), true);
                OnPageChanged(EventArgs.Empty);
                CurrentSelectObj = new SelectObject(image);
            }
            else
            {
                MsgForm.ShowError(global::BLL.CommonLanguages.InsertImageErr);
            }
        }

        /// <summary>
        /// The early return avoids re-applying a font and firing page-changed when the layout
        /// reports exactly one font that already has this name and style. Mixed fonts (more than
        /// one entry) are always re-applied. After a successful change, highlight regions and caret
        /// are recomputed because glyph metrics move. The method returns false when no text layout
        /// is open.
        /// </summary>
        public bool SetCurrentElementFont(string fontName, FontStyle fontStyle)
        {
            var ele = CurrentTextlayout;
            bool ret = false;
            if (ele != null)
            {
                var fs = ele.GetFontInfo();
                if (fs.Count == 1
                    && fs[0].FontName == fontName
                    && fs[0].FontStyle == fontStyle)
                {
                    return true;
                }
                ret = ele.SetFont(fontName, fontStyle);
                if (ret)
                {
                    OnPageChanged(EventArgs.Empty);
                    ResetHighlightRegns(ele);
                    ResetCaretPos(ele);
                }
            }
            return ret;
        }
        /// <summary>
        /// Same pattern as SetCurrentElementFont, but it compares and sets only the font name and
        /// keeps each run's style.
        /// </summary>
        public bool SetCurrentElementFontName(string fontName)
        {
            var ele = CurrentTextlayout;
            bool ret = false;
            if (ele != null)
            {
                var fs = ele.GetFontInfo();
                if (fs.Count == 1
                    && fs[0].FontName == fontName)
                {
                    return true;
                }
                ret = ele.SetFontName(fontName);
                if (ret)
                {
                    OnPageChanged(EventArgs.Empty);
                    ResetHighlightRegns(ele);
                    ResetCaretPos(ele);
                }
            }
            return ret;
        }
        /// <summary>
        /// Same pattern, but it compares and sets only the style, so the existing font names are
        /// kept.
        /// </summary>
        public bool SetCurrentElementFontStyle(FontStyle fontStyle)
        {
            var ele = CurrentTextlayout;
            bool ret = false;
            if (ele != null)
            {
                var fs = ele.GetFontInfo();
                if (fs.Count == 1
                    && fs[0].FontStyle == fontStyle)
                {
                    return true;
                }
                ret = ele.SetFontStyle(fontStyle);
                if (ret)
                {
                    OnPageChanged(EventArgs.Empty);
                    ResetHighlightRegns(ele);
                    ResetCaretPos(ele);
                }
            }
            return ret;
        }
        /// <summary>
        /// The size is compared with float equality against the single reported font, so only an
        /// exact match skips the update.
        /// </summary>
        public bool SetCurrentElementFontSize(float fontSize)
        {
            var ele = CurrentTextlayout;
            bool ret = false;
            if (ele != null)
            {
                var fs = ele.GetFontInfo();
                if (fs.Count == 1 && fs[0].FontSize == fontSize)
                {
                    return true;
                }
                ret = ele.SetFontSize(fontSize);
                if (ret)
                {
                    OnPageChanged(EventArgs.Empty);
                    ResetHighlightRegns(ele);
                    ResetCaretPos(ele);
                }
            }
            return ret;
        }
        /// <summary>
        /// Unlike the other setters, there is no single-font shortcut, so every call goes to the
        /// layout and its result decides whether page-changed fires.
        /// </summary>
        public bool SetCurrentElementFontColor(Color fontColor)
        {
            var ele = CurrentTextlayout;
            bool ret = false;
            if (ele != null)
            {
                ret = ele.SetFontColor(fontColor);
                if (ret)
                {
                    OnPageChanged(EventArgs.Empty);

                    ResetHighlightRegns(ele);
                    ResetCaretPos(ele);
                }
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Returning true lets the control accept an active IME, so composed characters arrive
        /// through KeyPress and reach OnKeyPressTextEdit.
        /// </summary>
        protected override bool CanEnableIme
        {
            get
            {
                return true;
            }
        }

        #region 编辑模式

        #region 文本编辑
        /// <summary>
        /// The checks run in order. A pending insert point takes priority and consumes the click. A
        /// click inside existing object edit rectangles is left to them. A right click only adjusts
        /// or clears the selection. A click inside the open layout moves the caret. Any other click
        /// opens the text block under the point.
        /// </summary>
        void OnMouseDownTextEdit(MouseEventArgs e)
        {
            // 判断文本编辑状态
            if (this.PageStatus.TextEditStatus == TextEditStatus.BeginSelectTextInsertPoint)
            {
                OnInsertText(e);
                this.PageStatus.TextEditStatus = TextEditStatus.InitStatus;
                return;
            }
            else if (currentObjEditRects != null && currentObjEditRects.Count > 0)
            {
                // Returning here leaves the edit rectangles alone so they can handle their own
                // drag. A click elsewhere drops them before text hit-testing.
                if (currentObjEditRects.ContainsPoint(e.Location))
                {
                    return;
                }
                else
                {
                    currentObjEditRects.Clear();
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click inside the current highlighted selection keeps it untouched. A
                // right click outside clears it and either moves the caret within the open layout
                // or closes the layout entirely.
                if (selectedTextRegns != null
                && selectedTextRegns.Count > 0
                && !(Regn.IsPointInRegns(selectedTextRegns.ToArray(), e.Location)))
                {
                    selectedTextRegns.Clear();
                    if (CurrentTextlayout != null)
                    {                        
                        var r = CurrentTextlayout.GetRect();
                        if (r.Contains(e.Location))
                        {
                            CurrentTextlayout.Select(e.Location);
                            ResetCaretPos(CurrentTextlayout);
                            CurrentSelectObj = new SelectObject(string.Empty);
                            CurrMouseDownElementType = MouseDownElementType.Text;
                            return;
                        }
                    }
                    CurrentTextlayout = null;
                    CurrentSelectObj = SelectObject.Empty;
                    CurrMouseDownElementType = MouseDownElementType.Null;
                }
                return;
            }
            var tl = CurrentTextlayout;
            if (tl != null)
            {
                // Only the left button moves the caret. Other buttons inside the layout just
                // refresh the font list and selection object.
                if (tl.GetRect().Contains(e.Location))
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        tl.Select(e.Location);
                        ResetHighlightRegns(tl);
                        ResetCaretPos(tl);
                    }
                    CurrentElementFonts = tl.GetFontInfo();
                    CurrMouseDownElementType = MouseDownElementType.Text;
                    CurrentSelectObj = new SelectObject(tl.GetSelectedString());
                    return;
                }
            }

            var element = LibPdfPage.FetchTextBlockAtPoint(e.Location, GetMutilSelect());
            // Reopening is skipped when the hit is the block already being edited. In that case,
            // as with a miss, control falls to the else branch, which closes the layout and
            // unlocks element fetching.
            if (element != null && !object.Equals(currentEditTextElement, element))
            {
                currentEditTextElement = (TextElement)element;
                var newTL = CurrentTextlayout = LibPdfPage.ModifyTextBlock(element);
                if (newTL != null)
                {
                    newTL.Select(e.Location);
                    ResetHighlightRegns(newTL);
                    ResetCaretPos(newTL);
                    CurrentElementFonts = newTL.GetFontInfo();
                    CurrMouseDownElementType = MouseDownElementType.Text;
                    CurrentSelectObj = new SelectObject(newTL.GetSelectedString());
                }
            }
            else
            {
                HideCaret();
                LibPdfPage.UnLockFetchElement();
                currentEditTextElement = null;
                CurrentTextlayout = null;
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
        }

        void OnMouseUpTextEdit(MouseEventArgs e)
        {
            var oldTL = CurrentTextlayout;
            // A drag that ends at a different point, with no layout open and no edit rectangles,
            // becomes a rubber-band object selection. The covered elements get EditRect4 frames,
            // and the tool switches to TemporaryObjEdit.
            if (oldTL == null && e.Location != mouseDownPt && currentObjEditRects.Count == 0)
            {
                //run form the point selection to region selection.
                currentObjEditRects.Clear();

                //根据第一个鼠标按下到现在方圆的这个矩形区域选中所有的内容。
                Element[] element = LibPdfPage.FetchContentInRect(GraphUtil.DoublePoint2Rect(mouseDownPt, e.Location), GetMutilSelect());
                if (element != null && element.Length > 0)
                {
                    CurrentObjEditElements.Clear();
                    CurrentObjEditElements.AddRange(element);
                    // Locks element fetching while these elements are selected. Clicking empty
                    // space in text mode calls UnLockFetchElement to release it.
                    LibPdfPage.LockFetchElement(true);
                    CurrentSelectObj = new SelectObject(element);

                    foreach (var item in element)
                    {
                        EditRect4 r = new EditRect4(Rectangle.Ceiling(item.Rect)) { Tag = item };
                        currentObjEditRects.Add(r);
                    }
                    HideCaret();
                    Invalidate();
                    CurrMouseDownElementType = MouseDownElementType.Text;
                    PageStatus.ToolType = ToolType.TemporaryObjEdit;
                }
            }
        }

        void OnMouseMoveTextEdit(MouseEventArgs e)
        {
            var tl = CurrentTextlayout;
            // A left-button drag with a layout open extends the selection from the mouse-down
            // point to the current point. While dragging, the caret is hidden and only the
            // highlight is shown.
            if (tl != null
                && isMouseDown
                && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                tl.Select(mouseDownPt, e.Location);
                selectedText = tl.GetSelectedString();

                CurrentSelectObj = new SelectObject(selectedText);
                CurrMouseDownElementType = MouseDownElementType.Text;
                HideCaret();
                ResetHighlightRegns(tl);
                CurrentElementFonts = tl.GetFontInfo();
                this.Cursor = System.Windows.Forms.Cursors.IBeam;

                return;
            }
            else if (PageStatus.TextEditStatus == TextEditStatus.BeginSelectTextInsertPoint
                || PageStatus.TextEditStatus == TextEditStatus.EndSelectedTextInsertPoint)
            {

                this.Cursor = CursorTools.InsertTextCursor;
            }
            else
            {
                // When hovering, the I-beam appears over the open layout or over any text element
                // the page reports at the point. Everywhere else the default cursor is shown.
                bool isInRect = tl != null && tl.GetRect().Contains(e.Location);
                if (!isInRect)
                {
                    Element ele = LibPdfPage.FetchContentAtPoint(e.Location, GetMutilSelect());
                    isInRect = ele != null && ele.ElementType == ElementType.Text;
                }
                Cursor = isInRect ? Cursors.IBeam : Cursors.Default;
            }
        }

        void OnKeyupTextEdit(KeyEventArgs e)
        {
        }

        void OnKeyPressTextEdit(KeyPressEventArgs e)
        {
            TextLayout tl = CurrentTextlayout;
            // Only printable characters typed without Ctrl or Alt are inserted. Control characters
            // such as backspace and Enter are handled in OnPreviewKeyDownTextEdit instead.
            if (tl != null
                && !char.IsControl(e.KeyChar)
                && !IsCtrlOrAltKeyDown())
            {
                tl.InsertAChar(e.KeyChar);
            }
        }

        void OnPreviewKeyDownTextEdit(PreviewKeyDownEventArgs e)
        {
            // Keys.ToString on the full KeyData includes modifiers, for example "Left, Shift". The
            // layout therefore receives the key together with any Shift or Ctrl.
            string keyData = e.KeyData.ToString();

            if (CurrentTextlayout != null)
            {
                switch (e.KeyCode)
                {
                    // These keys are ignored while editing, as are any keys not listed below.
                    case Keys.Select:
                    case Keys.Print:
                    case Keys.Execute:
                    case Keys.Snapshot:
                    case Keys.Insert:
                        break;
                    case Keys.Back:
                    case Keys.Return:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        // Editing and navigation keys are forwarded as their key-data string. Each
                        // one is also reported through UEDataCollect with the key type from
                        // UEBaseData.
                        CurrentTextlayout.InsrtControl(keyData);
                        Forms.GARNOVO.UEDataCollect.AutoCreatedIncreaseDataCollect("101042020804", Forms.GARNOVO.UEBaseData.GetKeyType(e.KeyCode));
                        break;
                    case Keys.Delete:
                        // Delete is forwarded only when nothing is selected. With a selection,
                        // this handler does nothing for Delete.
                        if(string.IsNullOrEmpty( CurrentTextlayout.GetSelectedString()))
                        CurrentTextlayout.InsrtControl(keyData);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a new text element at the click point, using the configured default font, size
        /// and color. It then opens the element as a layout with all text selected, so typing
        /// replaces the initial InsertTextInitValue text.
        /// </summary>
        void OnInsertText(MouseEventArgs e)
        {
            //需要根据当前字体的设置来更新字体设置.
            FontConfig ms = BLL.Config.Instance.font;
            FontType fs = ms.TxtStyleType;
            FontStyle fst = FontStyle.Regular;
            // FontType values other than Bold, Italic and BoldItalic fall back to Regular.
            if (fs == FontType.Bold)
            {
                fst = FontStyle.Bold;
            }
            else if (fs == FontType.Italic)
            {
                fst = FontStyle.Italic;
            }
            else if (fs == FontType.BoldItalic)
            {
                fst = FontStyle.Bold | FontStyle.Italic;
            }

            TextAttr ta = new TextAttr(ms.TxtFont, fst, ms.TxtFontSize, ms.TxtFontColor);
            TextElement ele = LibPdfPage.AddTextElement(e.Location, InsertTextInitValue, ta);
            var tl = CurrentTextlayout;
            if (ele != null)
            {                
                CurrentSelectObj = new SelectObject(ele);
                CurrentObjEditElements.Clear();
                CurrentObjEditElements.Add(ele);
                MouseDownElement = ele;
                CurrMouseDownElementType = MouseDownElementType.Text;
                // Replacing CurrentTextlayout disposes any layout that was open before the
                // insertion.
                tl = CurrentTextlayout = LibPdfPage.ModifyTextBlock(ele);
                if (tl != null)
                {
                    tl.SelectAll();
                    ReGetImage();
                    HideCaret();
                    ResetHighlightRegns(tl);
                    CurrentElementFonts = tl.GetFontInfo();

                }
                CurrMouseDownElementType = MouseDownElementType.Text;
                // When no layout was created, the selection stays on the new element.
                if (tl != null)
                    CurrentSelectObj = new SelectObject(tl.GetSelectedString());
            }
            else
            {
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
            }
        }

        void currentTextlayout_InsertComplete(object sender, EventArgs e)
        {
            // InsertComplete may be raised off the UI thread, so the handler re-posts itself with
            // BeginInvoke and does its control work only on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(currentTextlayout_InsertComplete), sender, e);
            }
            else
            {
                // Re-renders the page image first, then rebuilds caret, highlight and font list
                // from the layout's updated text.
                ReGetImage();
                var tl = CurrentTextlayout;
                if (tl != null)
                {
                    ResetCaretPos(tl);
                    ResetHighlightRegns(tl);
                    CurrentElementFonts = tl.GetFontInfo();
                }
                //为了添加文本内容后不会自动进入插入点的状态。
                this.Focus();
            }
        }

        void DrawTextBounds(SkinPaintEventArgs e)
        {
            if (CurrentTextlayout != null)
            {
                // Draws a 1-pixel-inflated frame around the open layout so the border does not
                // overlap the glyphs. The pen is disposed after each paint.
                Pen p = new Pen(Color.FromArgb(255, 128, 128, 192));
                RectangleF r = CurrentTextlayout.GetRect();
                r.Inflate(1, 1);
                e.Graphics.DrawRectangle(p, Rectangle.Ceiling(r));
                p.Dispose();
            }
        }
        #endregion

        #region 对象编辑
        /// <summary>
        /// 对象编辑模式下，选中所有对象
        /// </summary>
        void SelectAllElements()
        {
            // Builds the edit rectangles first, with the old ones cleared, then mirrors the same
            // elements into CurrentObjEditElements and the selection object.
            List<Element> ele = LibPdfPage.GetContent();
            CreateEditRects4Elements(ele.ToArray(), true);
            CurrentObjEditElements.Clear();
            CurrentObjEditElements.AddRange(ele.ToArray());
            CurrentSelectObj = new SelectObject(ele.ToArray());
            CurrMouseDownElementType = MouseDownElementType.Text;
        }
        void CreateEditRects4Elements(Element[] elements, bool clearOrg)
        {
            // When clearOrg is false, the new rectangles are appended, which is how Ctrl-click
            // adds to a selection. Each frame is the element rectangle rounded outward by
            // Rectangle.Ceiling, for example (10.2, 5.7, 30.1, 8.4) becomes (10, 5, 31, 9).
            if (clearOrg)
                ClearCurrentObjEditRects();
            if (elements != null && elements.Length > 0)
            {
                foreach (var e in elements)
                {
                    EditRect4 r = new EditRect4(Rectangle.Ceiling(e.Rect)) { Tag = e };
                    currentObjEditRects.Add(r);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// 对象编辑模式下，调整对象矩形框的位置后执行。
        /// </summary>
        /// <param name="editRects"></param>
        /// <param name="senderRect"></param>
        void OnElementsRectChanged(EditRects editRects, EditRect senderRect)
        {
            Element sendElement = (Element)senderRect.Tag;
            Rectangle sendRect = senderRect.Rect;

            Rectangle curR = base.ClientRectangle;
            // A rectangle dragged completely outside the client area is pulled back. For example,
            // with Top = 0 and Height = 40, a rectangle whose Bottom is -5 moves to Y = -39, so
            // one pixel row stays visible. A rectangle only partly outside passes through
            // unchanged.
            if (!curR.Contains(sendRect))
            {
                if (sendRect.Bottom < ClientRectangle.Top)
                {
                    sendRect.Location = new Point(sendRect.Left, ClientRectangle.Top - sendRect.Height + 1);
                }
                if (sendRect.Right < ClientRectangle.Left)
                {
                    sendRect.Location = new Point(ClientRectangle.Left - sendRect.Width + 1, sendRect.Top);
                }
                if (sendRect.Left > ClientRectangle.Right)
                {
                    sendRect.Location = new Point(ClientRectangle.Right - 1, sendRect.Top);
                }
                if (sendRect.Top > ClientRectangle.Bottom)
                {
                    sendRect.Location = new Point(sendRect.Left, ClientRectangle.Bottom - sendRect.Height - 1);
                }
                senderRect.Rect = sendRect;
            }

            // If the rounded element bounds already equal the frame, nothing moved or resized, so
            // no page call is made.
            if (Rectangle.Ceiling(sendElement.Rect) == senderRect.Rect)
            {
                return;
            }

            switch (senderRect.EditType)
            {
                case RectEditType.MoveRect:
                    // The offset is measured from the element's rounded-up location. For example,
                    // element at (10.4, 20.2) becomes (11, 21); a frame now at (31, 26) moves by
                    // (20, 5). With several frames, all their elements move by that offset. The
                    // frame is then reset to the element's new bounds.
                    Point pp = sendRect.Location - (Size)Point.Ceiling(sendElement.Rect.Location);
                    if (editRects.Count <= 1)
                        LibPdfPage.MoveElement(sendElement, pp.X, pp.Y);
                    else if (editRects.Count > 1)
                        libPdfPage.MoveElements(GetEditRectsElements(editRects), pp.X, pp.Y);
                    senderRect.ResetRect(Rectangle.Ceiling(sendElement.Rect));
                    break;
                case RectEditType.DragLeftTop:
                case RectEditType.DragLeftBottom:
                case RectEditType.DragRightTop:
                case RectEditType.DragRightBottom:
                    Rectangle sd = senderRect.Rect;
                    // Scale factors compare the dragged frame with the element's current bounds.
                    // For example, width 100 dragged to 50 gives 0.5. All selected elements are
                    // scaled by these factors around the frame's fixed corner.
                    float xScale = (float)sd.Width / sendElement.Rect.Width;
                    float yScale = (float)senderRect.Rect.Height / sendElement.Rect.Height;
                    LibPdfPage.ScaleElements(GetEditRectsElements(editRects), xScale, yScale, senderRect.FixPoint);
                    break;
                // Edge-midpoint drags, and any other edit type, leave the page unchanged.
                case RectEditType.DragMidLeft:
                case RectEditType.DragMidRight:
                case RectEditType.DragMidTop:
                case RectEditType.DragMidBottom:
                default:
                    return;
            }
        }

        /// <summary>
        /// Returns the Tag of each frame cast to Element, in frame order. A frame whose Tag is not
        /// an Element makes the cast throw.
        /// </summary>
        static List<Element> GetEditRectsElements(EditRects editRects)
        {
            List<Element> editObjects = new List<Element>();
            foreach (EditRect er in editRects)
            {
                editObjects.Add((Element)er.Tag);
            }
            return editObjects;
        }

        void OnMouseDownObjEdit(MouseEventArgs e)
        {
            // Records where a rubber-band rectangle would start. OnMouseMoveObjEdit draws from
            // this point, and OnMouseUpObjEdit clears it.
            currentObjEditRectStartPoint = new PointF(e.X, e.Y);
            Trace.WriteLine("OnMouseDownObjEdit:" + currentObjEditRectStartPoint.X + "|" + currentObjEditRectStartPoint.Y);
            // A click inside existing frames keeps the whole selection and reports the first
            // frame's element as the selected object.
            if (currentObjEditRects.Count > 0 && currentObjEditRects.ContainsPoint(e.Location))
            {
                CurrMouseDownElementType = MouseDownElementType.Text;
                CurrentSelectObj = new SelectObject((Element)currentObjEditRects[0].Tag);
                return;
            }
            // Holding Ctrl keeps the current selection so the element under the click is added to
            // it rather than replacing it.
            if (!IsCtrlKeyDown())
            {
                currentObjEditRects.Clear();
                CurrentObjEditElements.Clear();
            }
            mouseDownPt = e.Location;
            Element ele = MouseDownFetchContentAtPoint(mouseDownPt);

            if (ele != null)
            {
                CurrentObjEditElements.Add(ele);
                CreateEditRects4Elements(new Element[] { ele }, !this.IsCtrlKeyDown());
                CurrMouseDownElementType = MouseDownElementType.Text;
                CurrentSelectObj = new SelectObject(ele);
            }
            else
            {
                LibPdfPage.UnLockFetchElement();
                CurrentSelectObj = SelectObject.Empty;
            }
            Invalidate();
        }

        void OnMouseMoveObjEdit(MouseEventArgs e)
        {
            if (!currentObjEditRects.ContainsPoint(e.Location))
            {
                this.Cursor = PageParentControl.Cursor;
            }
            // The rubber band is drawn only while a start point is recorded and nothing is
            // selected.
            if (currentObjEditRectStartPoint != PointF.Empty && CurrentObjEditElements.Count == 0)
            {
                CalculateEditRectPoint(currentObjEditRectStartPoint, e.Location, out currentObjEditRect);
                Invalidate();
            }
        }

        /// <summary>
        /// Normalizes two corner points into a rectangle with positive size. For example, original
        /// (10, 10) and now (30, 5) give size (20, 5) and location (10, 5). When both coordinates
        /// of now are smaller or equal, now itself is the top-left corner.
        /// </summary>
        void CalculateEditRectPoint(PointF original, PointF now, out RectangleF rect)
        {
            SizeF floatSize = new SizeF(Math.Abs(now.X - original.X), Math.Abs(now.Y - original.Y));
            PointF loc = PointF.Empty;
            rect = RectangleF.Empty;
            if (now.X > original.X && now.Y > original.Y)
            {
                loc = original;
            }
            else if (now.X > original.X && now.Y < original.Y)
            {
                loc = new PointF(original.X, original.Y - floatSize.Height);
            }
            else if (now.X < original.X && now.Y > original.Y)
            {
                loc = new PointF(original.X - floatSize.Width, original.Y);
            }
            else
            {
                loc = now;
            }
            rect = new RectangleF(loc, floatSize);
        }

        void OnMouseUpObjEdit(MouseEventArgs e)
        {
            // Clearing the start point here stops OnMouseMoveObjEdit from drawing the band after
            // release.
            currentObjEditRect = RectangleF.Empty;
            currentObjEditRectStartPoint = PointF.Empty;
            // Selection by rectangle happens only for a real drag, from a press on this view that
            // moved, when no element or frame was already selected.
            if (isMouseDown && CurrentObjEditElements.Count == 0 && mouseDownPt != e.Location && currentObjEditRects.Count == 0)
            {
                //根据第一个鼠标按下到现在方圆的这个矩形区域选中所有的内容。
                Element[] element = LibPdfPage.FetchContentInRect(GraphUtil.DoublePoint2Rect(mouseDownPt, e.Location), GetMutilSelect());
                CurrentObjEditElements.Clear();
                ClearCurrentObjEditRects();
                if (element != null && element.Length > 0)
                {
                    CurrentObjEditElements.AddRange(element);
                    CurrentSelectObj = new SelectObject(CurrentObjEditElements.ToArray());
                    CurrMouseDownElementType = MouseDownElementType.Text;
                    CreateEditRects4Elements(element, true);
                }
                else
                {
                    CurrentSelectObj = SelectObject.Empty;
                }
            }
        }

        void OnDoubleClickObjEdit(EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            TextLayout newTL;
            // Closes any open layout first, so a double-click always starts a fresh text edit.
            CurrentTextlayout = null;
            newTL = CurrentTextlayout;
            CurrentObjEditElements.Clear();
            if (currentObjEditRects.Count > 0 && currentObjEditRects.Count > 0)
            {
                foreach (var item in currentObjEditRects)
                {
                    // Looks for the frame under the pointer. A text element is opened for editing
                    // with the caret at the click, and the tool switches to TemporaryTextEdit.
                    if (item.Rect.Contains(me.Location))
                    {
                        var ele = item.Tag as Element;
                        CurrentObjEditElements.Add(ele);
                        if (ele == null || ele.ElementType != ElementType.Text)
                        {
                            break;
                        }
                        newTL = CurrentTextlayout = LibPdfPage.ModifyTextBlock((TextElement)ele);
                        if (newTL != null)
                        {
                            newTL.Select(me.Location);
                            ResetCaretPos(newTL);
                            this.Cursor = Cursors.IBeam;
                            CurrentSelectObj = new SelectObject(ele);
                        }
                        PageStatus.ToolType = ToolType.TemporaryTextEdit;
                        return;
                    }
                }
                currentObjEditRects.Clear();

            }
            {
                // Reached when no frame is under the pointer or when the frame hit holds a
                // non-text element. It hit-tests the page directly and opens a text element found
                // there for editing in the same way.
                var loc = (e as MouseEventArgs).Location;
                {
                    Element ele = MouseDownFetchContentAtPoint(loc);
                    CurrentObjEditElements.Add(ele);
                    if (ele != null && ele.ElementType == ElementType.Text)
                    {
                        newTL = CurrentTextlayout = LibPdfPage.ModifyTextBlock((TextElement)ele);
                        if (newTL != null)
                        {
                            newTL.Select(loc);
                            ResetCaretPos(newTL);
                            this.Cursor = Cursors.IBeam;
                            CurrentSelectObj = new SelectObject(ele);
                        }
                        PageStatus.ToolType = ToolType.TemporaryTextEdit;
                    }
                }
            }
        }

        #endregion

        #endregion

    }
}
