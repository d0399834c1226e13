/*
 * The partial PdfPageView class handles clipboard paste on a PDF page and answers whether copy,
 * cut, paste and select-all are possible for the active tool. It also clears selection state,
 * edits annotation properties and routes WinForms mouse, key, click and paint events to per-tool
 * handlers chosen by PageStatus.ToolType. Paste reads PdfClipboard.ClipboardObjs and picks a
 * branch from the tool type and the clipboard object's type; CanPaste uses the same tool and type
 * pairs to decide availability. These methods share state: AnnotsCollection, CurrentSelectObj,
 * CurrMouseDownElementType, the link and object edit rectangle lists, pasteTimes and
 * lastMouseDownPt. OnMouseDown records lastMouseDownPt, which Paste later passes on when it places
 * pasted content elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PdfEditor.BLL;
using PdfEditor.Base;

using DORLAVIO.Forms;
using DORLAVIO.Ctrls;
using PdfEditor.Utils;
using System.Collections;
using PdfEditor.Forms;
using nsPdfConvert = libPdfConverter;

using BLL;
using nsPDFEditor_CLR;
using PdfEditor.Controls.AnnotationCtrls;

namespace PdfEditor.Controls
{
    /// <summary>
    /// PDF页面显示控件
    /// </summary>
    public partial class PdfPageView : GUserControl
    {
        #region 事件处理
        /// <summary>
        /// 粘贴操作
        /// </summary>
        public void Paste()
        {
            // The text layout is read once before the loop, so every string object pasted in
            // text-edit mode goes into the same layout.
            TextLayout currTextLayout = CurrentTextlayout;
            // Nothing is pasted when the clipboard list is null or empty, and in that case the
            // list view selection is left unchanged.
            List<object> objs = PdfClipboard.ClipboardObjs;
            if (objs == null || objs.Count == 0)
                return;
            ((PdfListView)Parent).ClearSelection(this);

            // Each clipboard object is handled on its own. The active tool decides the branch, so
            // an object that does not fit the current tool is skipped without any error.
            foreach (var obj in objs)
            {
                #region 链接选择
                // Link-edit mode takes only copied annotations. Strings and copied content
                // elements fall through and are ignored in this mode.
                if (PageStatus.ToolType == ToolType.LinkEdit && obj is CopyAnnots)//链接选择
                {
                    if ((obj as CopyAnnots) != null && (obj as CopyAnnots).IsLink)
                    {
                        // The link edit rectangles are cleared before the conversion, so the old
                        // link selection is gone even if the copy produces no annotations.
                        linkEditRects.Clear();
                        // The two values passed to ToAnnots grow with each paste: 5 and -5 on the
                        // first paste, then 10 and -10 on the second, and so on. pasteTimes is
                        // incremented right after, even when the conversion returns nothing.
                        var annotations = (obj as CopyAnnots).ToAnnots(LibPdfPage, (pasteTimes + 1) * 5, (pasteTimes + 1) * -5);
                        pasteTimes++;
                        // Only the first converted annotation's type is checked. If it is a link,
                        // the whole batch is treated as links.
                        if (annotations != null && annotations.Count > 0 && annotations[0].AnnotType == AnnotationType.Link)
                        {
                            AnnotsCollection.Clear();
                            foreach (var annot in annotations)
                            {
                                if (annot != null)
                                {
                                    // Each pasted annotation is tied to this document's conversion
                                    // tools and to this page's CLR page object before it gets a
                                    // selection rectangle.
                                    annot.ClrConvertTools = PdfDocument.ClrConvertTools;
                                    annot.ParentPage = LibPdfPage.ClrPage;
                                    // Rectangle.Ceiling rounds the annotation's bounds up to whole
                                    // pixels, so the edit rectangle fully covers the link area.
                                    EditRect8 er = new EditRect8() { Tag = annot, Rect = Rectangle.Ceiling(annot.Rect) };
                                    linkEditRects.Add(er);
                                }
                            }
                            // The pasted links become the current selection, and the mouse-down
                            // element type is set to Link. CanCopy's LinkEdit case needs both, so
                            // the pasted links can be copied again at once.
                            CurrentSelectObj = new SelectObject(annotations.ToArray());
                            CurrMouseDownElementType = MouseDownElementType.Link;

                            OnPageChanged(EventArgs.Empty);
                        }
                    }
                    // After every copied-annotation object in link-edit mode, the link tool goes
                    // back to waiting for its first point and both link points are cleared,
                    // whether or not anything was pasted.
                    PageStatus.LinkEditStatus = LinkEditStatus.BeginSelectLinkPoint1;
                    linkPoint1 = linkPoint2 = Point.Empty;
                }
                #endregion
                #region 注释
                else if (PageStatus.ToolType == ToolType.Read || PageStatus.ToolType == ToolType.Hand)
                {
                    // In Read and Hand modes, copied non-link annotations are added as annotation
                    // controls. A plain string can only replace text in a single selected
                    // free-text annotation.
                    if (obj is CopyAnnots)
                    {
                        //粘贴PDF注释
                        var copyAnnots = (obj as CopyAnnots);
                        // Copied links are ignored here; they can only be pasted in link-edit
                        // mode.
                        if (copyAnnots != null && !copyAnnots.IsLink)
                        {
                            // The two values follow the same rule as in the link branch (5 and -5,
                            // then 10 and -10), and they share the same pasteTimes counter.
                            var annotations = copyAnnots.ToAnnots(LibPdfPage, (pasteTimes + 1) * 5, (pasteTimes + 1) * -5);
                            pasteTimes++;
                            if (annotations != null && annotations.Count > 0)
                            {
                                // Text highlights and the caret are removed, and the old
                                // annotation selection is dropped, so only the pasted annotations
                                // end up selected.
                                ClearHighlightRegns();
                                AnnotsCollection.Clear();
                                foreach (var annot in annotations)
                                {
                                    if (annot != null)
                                    {
                                        annot.ClrConvertTools = PdfDocument.ClrConvertTools;
                                        annot.ParentPage = LibPdfPage.ClrPage;

                                        // AddAnnotCtrl is called with clear set to false, so each
                                        // pasted annotation is appended. After the loop,
                                        // CurrentSelectObj holds every pasted annotation, because
                                        // each call rebuilds it from the whole collection.
                                        PdfAnnot pa = PdfAnnot.FromAnnotation(annot);
                                        AddAnnotCtrl(pa, false);
                                    }
                                }
                                // A page change is raised once for the whole batch, not once for
                                // each annotation.
                                OnPageChanged(EventArgs.Empty);
                            }
                        }
                    }
                    else if (obj is string)
                    {
                        //修改自由文本注释的文字
                        if (AnnotsCollection.Count == 1 && AnnotsCollection[0] is PdfFreeTextAnnot)
                        {
                            // The string goes in only when exactly one annotation is selected and
                            // that annotation is a free-text annotation. In every other case the
                            // string is dropped.
                            PdfFreeTextAnnot pftAnnot = AnnotsCollection[0] as PdfFreeTextAnnot;
                            pftAnnot.FreeTextLayout.InsertChars((string)obj);
                        }
                    }
                }
                #endregion
                #region 内容编辑
                else
                {
                    // A string is inserted only if a text layout was current when Paste started
                    // and the tool is one of the two text-edit modes.
                    if (obj is string && currTextLayout != null)
                    {
                        if (PageStatus.ToolType == ToolType.TextEdit || PageStatus.ToolType == ToolType.TemporaryTextEdit)
                        {
                            currTextLayout.InsertChars(obj as string);
                        }
                    }
                    else if (obj is CopyElements)
                    {
                        if (PageStatus.ToolType == ToolType.ObjEdit || PageStatus.ToolType == ToolType.TemporaryObjEdit)
                        {
                            var copyEl = obj as CopyElements;
                            // The copied elements are rebuilt on this page using the last
                            // mouse-down point recorded by OnMouseDown. Before any click on this
                            // control, that point is Point.Empty.
                            var els = copyEl.ToElements(LibPdfPage, false, lastMouseDownPt);
                            if (els != null && els.Count > 0)
                            {
                                // The pasted elements replace the current object-edit selection
                                // instead of being added to it.
                                CurrentObjEditElements.Clear();
                                LibPdfPage.LockFetchElement(true);
                                CurrentObjEditElements.AddRange(els);
                                CurrentSelectObj = new SelectObject(CurrentObjEditElements.ToArray());
                                currentObjEditRects.Clear();
                                foreach (var e in els)
                                {
                                    // Each pasted element gets an edit rectangle rounded up from
                                    // its bounds, and the element is stored in Tag so the
                                    // rectangle can be traced back to it.
                                    EditRect4 rect = new EditRect4(Rectangle.Ceiling(e.Rect)) { Tag = e };
                                    currentObjEditRects.Add(rect);
                                }

                                OnPageChanged(EventArgs.Empty);
                            }
                        }
                    }
                }
                #endregion
            }
            // The cursor and hover state are refreshed at the current mouse position, because the
            // page content under the pointer may have changed.
            CheckCursor();
        }
        /// <summary>
        /// 是否可以复制
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
        {
            // With no page status there is no active tool, so nothing can be copied.
            if (PageStatus == null)
                return false;
            switch (PageStatus.ToolType)
            {
                // Annotation-edit mode never offers copy.
                case ToolType.AnnotationEdit:
                    {
                        return false;
                    }
                case ToolType.Read:
                    {
                        // Read mode allows copy in three cases: a copyable annotation is selected;
                        // a text selection has a non-empty string and at least one highlighted
                        // region; or an image was pressed and an element is selected.
                        if (CanCopyAnnot() || (CurrentSelectObj.SelectObjType == SelectObjType.Text &&
                            !string.IsNullOrEmpty(CurrentSelectObj.SelectString)
                            && selectedTextRegns != null && selectedTextRegns.Count > 0)
                            || (CurrMouseDownElementType == MouseDownElementType.Image
                            && CurrentSelectObj.SelectObjType == SelectObjType.Element))
                        {
                            return true;
                        }
                        return false;
                    }
                case ToolType.Hand:
                    {
                        // Hand mode can copy annotations only.
                        return CanCopyAnnot();
                    }
                case ToolType.TextEdit:
                case ToolType.TemporaryTextEdit:
                    {
                        // Text-edit modes need a current layout with a non-empty selected string.
                        // A layout whose selection is empty returns false.
                        return CurrentTextlayout != null && !string.IsNullOrEmpty(CurrentTextlayout.GetSelectedString());
                    }
                case ToolType.LinkEdit:
                    {
                        // Link copy needs both a link selection and a link as the last pressed
                        // element. Paste and the link tool set both of these.
                        return (CurrentSelectObj.SelectObjType == SelectObjType.Link &&
                            CurrMouseDownElementType == MouseDownElementType.Link);
                    }
                case ToolType.ObjEdit:
                case ToolType.TemporaryObjEdit:
                    {
                        // Object-edit modes allow copy whenever at least one element is selected.
                        return (CurrentObjEditElements != null && CurrentObjEditElements.Count > 0);
                    }
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any selected item is a PdfAnnot whose type is not Unknown,
        /// StrikeOut or Underline. For example, if only an underline is selected the result is
        /// false, but an underline together with a free-text annotation gives true. An empty or
        /// null collection gives false.
        /// </summary>
        public bool CanCopyAnnot()
        {
            if (AnnotsCollection != null && AnnotsCollection.Count > 0)
            {
                foreach (var ar in AnnotsCollection)
                {
                    var paf = ar as PdfAnnot;
                    if (paf != null &&
                        paf.Annotation.AnnotType != AnnotationType.Unknown
                        && paf.Annotation.AnnotType != AnnotationType.StrikeOut
                        && paf.Annotation.AnnotType != AnnotationType.Underline)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否可以剪切
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
        {
            if (PageStatus == null)
            {
                return false;
            }
            // In Read and Hand modes only annotations can be cut. Selected text or an image can be
            // copied in Read mode but not cut. Every other tool uses the CanCopy rules.
            if (this.PageStatus.ToolType == ToolType.Read || this.PageStatus.ToolType == ToolType.Hand)
            {
                return CanCopyAnnot();
            }
            return CanCopy();
        }
        /// <summary>
        /// 是否可以粘贴
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
        {
            // The same clipboard and text layout values that Paste reads are read here, so the
            // answer matches what Paste would do right now.
            List<object> objs = PdfClipboard.ClipboardObjs;
            TextLayout currTextLayout = CurrentTextlayout;
            Control focusCtrl = (Control)FocusedControl;

            if (objs == null || objs.Count == 0)
                return false;
            // The answer comes from the first non-null object that reaches a return, so the order
            // of objects matters. For example, if a string comes first in Read mode and no
            // free-text annotation is selected, the result is false even when a copied annotation
            // follows it.
            foreach (var obj in objs)
            {
                if (obj != null)
                {
                    // Copied annotations can always be pasted in link-edit mode. Paste then keeps
                    // only those whose first converted annotation is a link.
                    if (PageStatus.ToolType == ToolType.LinkEdit && obj is CopyAnnots)//链接选择
                    {
                        return true;
                    }
                    else if(obj is CopyAnnots)
                    {
                        if (PageStatus.ToolType == ToolType.Read || PageStatus.ToolType == ToolType.Hand)
                            return true;
                    }
                    else if (obj is string)
                    {
                        if (PageStatus.ToolType == ToolType.Read || PageStatus.ToolType == ToolType.Hand)
                        {
                            // A string in Read or Hand mode can be pasted only into a single
                            // selected free-text annotation that has a text layout.
                            return AnnotsCollection.Count == 1 && AnnotsCollection[0] is PdfFreeTextAnnot
                                && ((PdfFreeTextAnnot)AnnotsCollection[0]).FreeTextLayout != null;
                        }
                    }
                    // This check runs even after the Read and Hand branches above, but it can only
                    // succeed in the text-edit modes.
                    if (obj is string && currTextLayout != null)
                    {
                        if (PageStatus.ToolType == ToolType.TextEdit || PageStatus.ToolType == ToolType.TemporaryTextEdit)
                        {
                            return true;
                        }
                    }
                    else if (obj is CopyElements)
                    {
                        if (PageStatus.ToolType == ToolType.ObjEdit || PageStatus.ToolType == ToolType.TemporaryObjEdit)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否可以全选
        /// </summary>
        /// <returns></returns>
        public bool CanSelectAll()
        {
            // A page that has not been loaded, or has been released from the library, cannot
            // select anything.
            if (LibPdfPage == null || LibPdfPage.Released)
                return false;
            switch (PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:
                    {
                        return false;
                    }
                case ToolType.TextEdit:
                case ToolType.TemporaryTextEdit:
                    {
                        // Text-edit modes can select all only while a text layout is active.
                        return (CurrentTextlayout != null);
                    }
                case ToolType.Read:
                    {
                        // Read mode can select all when a text reader exists for the page.
                        return (TextReader != null);
                    }
                case ToolType.Hand:
                    {
                        return false;
                    }
                case ToolType.ObjEdit:
                case ToolType.TemporaryObjEdit:
                    {
                        // Object-edit modes fetch the page content each time this is called, and
                        // select-all is possible when at least one element exists.
                        List<Element> elements = LibPdfPage.GetContent();
                        return (elements != null && elements.Count > 0);
                    }
                case ToolType.LinkEdit:
                    {
                        // Link-edit mode can select all when at least one annotation on the page
                        // is a link. Other annotation types do not count.
                        List<Annotation> annotations = this.AnnotsInPage;
                        if (annotations != null && annotations.Count > 0)
                        {
                            foreach (var annotation in annotations)
                            {
                                if (annotation.AnnotType == AnnotationType.Link)
                                    return true;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 清除当前页信息
        /// </summary>
        public void ClearSelection()
        {
            // Annotation controls are cleared first; popups opened by double-click are kept. After
            // that, the caret, mouse state, object and link selections, ink drawing state, hover
            // flags, selected text, text layout and the last mouse-down point are all reset.
            ClearAnnotControls();
            GCaretControl ctrl = CaretControl;
            if (ctrl != null)
            {
                ctrl.Hide();
            }
            isMouseDown = false;
            mouseDownPt = Point.Empty;

            this.currentObjEditRects.Clear();
            this.currMouseDownElementType = MouseDownElementType.Null;
            MouseDownElement = null;
            CurrentObjEditElements.Clear();

            annotationNote.Annotation = null;
            this.isSelectedText = false;

            ClearHighlightRegns();
            linkEditRects.Clear();
            inkArcs.Clear();
            // The ink point list is checked for null before it is cleared, unlike the other lists,
            // which are cleared directly.
            if (inkArcPoints != null && inkArcPoints.Count > 0)
                inkArcPoints.Clear();
            currDrawingInkAnnot = null;
            isMouseOnAnnot = false;
            isMouseOnLink = false;
            selectedText = string.Empty;
            CurrentTextlayout = null;
            // Resetting the last mouse-down point means that a later element paste, before the
            // next click, uses Point.Empty.
            lastMouseDownPt = Point.Empty;
        }

        /// <summary>
        /// 清除注释控件
        /// </summary>
        public void ClearAnnotControls()
        {
            // The annotation selection is emptied. Then every popup control is removed except
            // those whose PopType is DoubleClick.
            AnnotsCollection.Clear();
            for (int i = 0; i < this.GControls.Count; i++)
            {
                PdfPopupAnnotCtrl ctrl = this.GControls[i] as PdfPopupAnnotCtrl;
                if (ctrl != null && ctrl.PopType != PopType.DoubleClick)
                {
                    this.GControls.Remove(ctrl);
                    // The index is moved back after a removal because the next control shifts into
                    // the freed slot. For example, with popups A and B, removing A at index 0
                    // moves B to 0, and after i-- and i++ the loop checks index 0 again.
                    i--;
                }
            }

        }
        /// <summary>
        /// 清除对象选择矩形
        /// </summary>
        public void ClearObjRects()
        {
            currentObjEditRects.Clear();
        }
        /// <summary>
        /// 清除链接选择矩形
        /// </summary>
        public void ClearLinkRects()
        {
            linkEditRects.Clear();
            mouseOverLinkEditRects.Clear();
        }
        /// <summary>
        /// 清除文本选择高亮
        /// </summary>
        public void ClearHighlightRegns()
        {
            // Text highlight regions and the caret are cleared together, so no caret stays behind
            // without a selection.
            selectedTextRegns.Clear();
            HideCaret();
        }
        /// <summary>
        /// 注释属性设置
        /// </summary>
        public void AnnotPropertySet()
        {
            // Nothing happens unless an annotation control is current.
            PdfAnnot pa = GetCurrentAnnotCtrl();
            if (pa != null)
            {
                Annotation a = pa.Annotation;
                AnnotPropertyForm frm = null;
                // Free-text annotations open the dialog with their text layout as well, so their
                // text formatting can be edited. All other types open the dialog with the
                // annotation alone.
                if (a.AnnotType != AnnotationType.FreeText)
                {
                    frm = new AnnotPropertyForm(a);
                }
                else
                {
                    frm = new AnnotPropertyForm(a as FreeTextAnnotation, (pa as PdfFreeTextAnnot).FreeTextLayout);
                }
                frm.StartPosition = FormStartPosition.CenterParent;
                // Only when the dialog returns OK is the changed annotation written back to the
                // library page. The control then reloads its data, and free-text controls also
                // rebuild their text layout.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LibPdfPage.ModifyAnnotation(a);
                    pa.ReLoadAnnotData();

                    if (a.AnnotType == AnnotationType.FreeText)
                    {
                        (pa as PdfFreeTextAnnot).ReGetTextlayout();
                    }
                }
                // The dialog is disposed whether it was confirmed or cancelled.
                frm.Dispose();
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 检查鼠标指针
        /// </summary>
        public void CheckCursor()
        {
            // The mouse-down flag is cleared first, so the synthetic move below is handled as a
            // hover and not as a drag.
            isMouseDown = false;
            Point p = PointToClient(Cursor.Position);
            // A buttonless move at the current cursor position, in client coordinates, runs the
            // active tool's move handler. That handler updates the cursor and the hover state
            // without any real mouse input.
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
        }
        /// <summary>
        /// 检查是否是阅读状态下的鼠标指针
        /// </summary>
        /// <returns></returns>
        public Cursor CheckReadCursor()
        {
            // Returns the cursor for the point under the mouse in Read mode. An annotation takes
            // priority over page content: text shows an I-beam, an image shows a cross, and
            // anything else, or no page, shows the default cursor.
            if (LibPdfPage != null)
            {
                Point p = PointToClient(Cursor.Position);
                // The cursor position is converted to client coordinates before the page is
                // hit-tested.
                Annotation annot = LibPdfPage.FetchAnnotationAtPoint(p, false);
                if (annot != null)
                {
                    return CursorTools.BlackArrow;
                }
                Element e = LibPdfPage.FetchContentAtPoint(p, false);
                if (e != null)
                {
                    switch (e.ElementType)
                    {
                        case ElementType.Text:
                            {
                                return Cursors.IBeam;
                            }
                        case ElementType.Image:
                            {
                                return CursorTools.CrossCursor;
                            }
                        default:
                            break;
                    }
                }
            }
            return Cursors.Default;
        }
        #endregion
        #region 重写函数

        /// <summary>
        /// The page view draws a single fixed border by default.
        /// </summary>
        protected override BorderStyle DefaultBorderStyle
        {
            get
            {
                return BorderStyle.FixedSingle;
            }
        }

        protected override void OnPaintForeground(SkinPaintEventArgs e)
        {
            base.OnPaintForeground(e);
            // The control's Text is drawn over the page in its Font and ForeColor, using the whole
            // client rectangle.
            DORLAVIO.Forms.TextRenderer.DrawText(e.DC, Text, Font, base.ClientRectangle, ForeColor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The context menu item captions are set from the language resources when the control
            // loads.
            tsmiFinish.Text = CommonLanguages.Menu_tcmsDraf_tsmiFinish;
            tsmiCancel.Text = CommonLanguages.Menu_tcmsDraf_tsmiCancel;

            // Document changes and the parent list view's zoom changes are subscribed here. The
            // parent must be a PdfListView at load time, because the cast is unconditional.
            PdfDocument.DocumentChanged += new EventHandler(PdfDocument_DocumentChanged);
            ((PdfListView)base.Parent).ZoomChanged += new EventHandler<ZoomChangeArgs>(PdfPageView_ZoomChanged);
        }

        /// <summary>
        /// Adds an annotation control to the selection, or replaces the selection with it when
        /// clear is true. Its change and delete events are wired to this page, and the selection
        /// object is rebuilt from the annotations of every control in the collection.
        /// </summary>
        public void AddAnnotCtrl(PdfAnnot annot, bool clear)
        {
            if (clear)
            {
                AnnotsCollection.Clear();
            }
            // The handlers are attached on every call, so a control passed in more than once gets
            // more than one subscription.
            annot.AnnotationChanged += new EventHandler<AnnotEventArgs>(annot_AnnotationChanged);
            annot.DeleteButtonClicked += new EventHandler<AnnotEventArgs>(annot_DeleteButtonClicked);
            AnnotsCollection.Add(annot);
            // Marking the pressed element as an annotation, and selecting it, lets CanCopy and
            // CanCut see it at once.
            CurrMouseDownElementType = MouseDownElementType.Annot;
            CurrentSelectObj = new SelectObject(AnnotsCollection.GetTags<Annotation>().ToArray());
            Invalidate();
        }

        /// <summary>
        /// The annotation's popup control is removed first. A page change is raised only when the
        /// library reports that the annotation was deleted.
        /// </summary>
        private void DeleteAnnotCtrl(Annotation annot)
        {
            DeletePopupCtrl(annot);
            if (LibPdfPage.DeleteAnnotation(annot))
            {
                OnPageChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Removes every popup control whose annotation is in the list, then deletes all of those
        /// annotations from the library page in one call. No page change event is raised here.
        /// </summary>
        private void DeleteAnnotCtrls(List<Annotation> annots)
        {
            for (int i = 0; i < this.GControls.Count; i++)
            {
                PdfPopupAnnotCtrl ctrl = this.GControls[i] as PdfPopupAnnotCtrl;
                if (ctrl != null)
                {
                    if (annots.Contains(ctrl.Annotation))
                    {
                        this.GControls.Remove(ctrl);
                        // The index is moved back after each removal so the control that shifts
                        // into the freed slot is still checked.
                        i--;
                    }
                }
            }
            LibPdfPage.DeleteAnnotations(annots);
        }

        /// <summary>
        /// Only the first popup control whose annotation equals the given one is removed, and the
        /// loop stops there.
        /// </summary>
        private void DeletePopupCtrl(Annotation annot)
        {
            for (int i = 0; i < this.GControls.Count; i++)
            {
                PdfPopupAnnotCtrl ctrl = this.GControls[i] as PdfPopupAnnotCtrl;
                if (ctrl != null)
                {
                    if (Object.Equals(ctrl.Annotation, annot))
                    {
                        this.GControls.Remove(ctrl);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Removes the popup control for each annotation in the list. A null or empty list does
        /// nothing.
        /// </summary>
        private void DeletePopupCtrl(List<Annotation> annots)
        {
            if (annots != null && annots.Count > 0)
            {
                foreach(var annot in annots)
                {
                    DeletePopupCtrl(annot);
                }
            }
        }
        /// <summary>
        /// Matches on the underlying CLR annotation of each popup control instead of on the managed
        /// wrapper, and removes only the first match.
        /// </summary>
        private void DeletePopupCtrl(ClrAnnotation annot)
        {
            for (int i = 0; i < this.GControls.Count; i++)
            {
                PdfPopupAnnotCtrl ctrl = this.GControls[i] as PdfPopupAnnotCtrl;
                if (ctrl != null)
                {
                    if (Object.Equals(ctrl.Annotation.ClrAnnotation, annot))
                    {
                        this.GControls.Remove(ctrl);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Removes the popup control for each CLR annotation in the collection. A null or empty
        /// collection does nothing.
        /// </summary>
        private void DeletePopupCtrl(ICollection<ClrAnnotation> annots)
        {
            if (annots != null && annots.Count > 0)
            {
                foreach (var annot in annots)
                {
                    DeletePopupCtrl(annot);
                }
            }
        }

        /// <summary>
        /// Each popup annotation control added to this page gets a click handler.
        /// </summary>
        protected override void OnGControlAdded(GControlEventArgs e)
        {
            base.OnGControlAdded(e);
            PdfPopupAnnotCtrl ctrl = e.Control as PdfPopupAnnotCtrl;
            if (ctrl != null)
            {
                // Clicking a popup selects its annotation. It is added to the current selection
                // when multi-select is active; otherwise it replaces the selection.
                ctrl.Click += (sender, e2) =>
                {
                    var annot = sender as PdfPopupAnnotCtrl;
                    AddAnnotCtrl(PdfAnnot.FromAnnotation(annot.Annotation), !GetMutilSelect());
                };
            }
        }
        protected override void OnGControlRemoving(GControlEventArgs e)
        {
            base.OnGControlRemoving(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Getting focus records this page's library page as the current one, so page-level
            // operations go to the page the user last focused.
            LibPdfPage.CurrentLibPdfPage = LibPdfPage;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Losing focus ends any press in progress, so a mouse-up that happens outside the
            // control does not leave a drag running.
            isMouseDown = false;
        }
        protected override void OnGControlRemoved(GControlEventArgs e)
        {
            base.OnGControlRemoved(e);
        }
        protected override void OnPaint(SkinPaintEventArgs e)
        {
            // Page content is drawn only while the library page is still loaded. The base paint
            // runs in either case.
            if (!LibPdfPage.Released)
            {
                this.DrawContent(e);
            }
            base.OnPaint(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The press location is kept for Paste, which uses it to place pasted content
            // elements.
            this.lastMouseDownPt = e.Location;

            if (e.Button == MouseButtons.Left)
            {
                // A left press clears the list view's selection before this page takes the
                // selection.
                ClearListViewSelection();
                
            }
            
            this.Selected = true;

            // A press on the graphics of an already selected annotation keeps those annotations
            // selected and returns early, so the tool handlers never see the press.
            if (AnnotsCollection.IsPointInGraphics(e.Location))
            {
                CurrMouseDownElementType = MouseDownElementType.Annot;
                CurrentSelectObj = new SelectObject(AnnotsCollection.GetTags<Annotation>().ToArray());
                return;
            }
            else
            {
                // A press anywhere else drops the annotation controls, unless multi-select is
                // active.
                if (!GetMutilSelect())
                    ClearAnnotControls();
                if (e.Button == MouseButtons.Left)
                {
                    CurrMouseDownElementType = MouseDownElementType.Null;
                }
            }
            // Only the left button starts a press that the move and up handlers treat as a drag.
            isMouseDown = e.Button == MouseButtons.Left;
            mouseDownPt = e.Location;
            if (e.Button == MouseButtons.Left)
            {
                // A left press clears the text highlight regions; other buttons keep the current
                // text selection.
                this.selectedTextRegns.Clear();
            }
            switch (PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:
                    OnMouseDownAnnotationEdit(e);
                    break;
                case ToolType.LinkEdit:
                    OnMouseDownLinkEdit(e);
                    break;
                case ToolType.Read:
                    OnMouseDownRead(e);
                    break;
                case ToolType.Hand:
                case ToolType.TemporaryHand:
                    OnMouseDownHand(e);
                    break;
                case ToolType.TextEdit:
                    OnMouseDownTextEdit(e);
                    break;
                case ToolType.TemporaryTextEdit:
                    OnMouseDownTemporaryTextEdit(e);
                    break;
                case ToolType.ObjEdit:
                    OnMouseDownObjEdit(e);
                    break;
                case ToolType.TemporaryObjEdit:
                    OnMouseDownTemporaryObjEdit(e);
                    break;
                default:
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release over the graphics of a selected annotation only ends the press and skips
            // the tool handlers, matching OnMouseDown.
            if (AnnotsCollection.IsPointInGraphics(e.Location))
            {
                isMouseDown = false;
                return;
            }
            switch (PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:
                    OnMouseUpAnnotationEdit(e);
                    break;
                case ToolType.LinkEdit:
                    OnMouseUpLinkEdit(e);
                    break;
                case ToolType.TextEdit:
                    OnMouseUpTextEdit(e);
                    break;
                case ToolType.TemporaryTextEdit:
                    OnMouseUpTemporaryTextEdit(e);
                    break;
                case ToolType.Read:
                    OnMouseUpRead(e);
                    break;
                case ToolType.Hand:
                case ToolType.TemporaryHand:
                    OnMouseUpHand(e);
                    break;
                case ToolType.ObjEdit:
                    OnMouseUpObjEdit(e);
                    break;
                case ToolType.TemporaryObjEdit:
                    OnMouseUpTemporaryObjEdit(e);
                    break;
                default:
                    break;
            }
            // The press flag is cleared after the tool handler runs, so the handler can still see
            // that the mouse was down.
            isMouseDown = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves over selected annotation graphics are not passed to the tools, so the
            // annotation controls handle them instead.
            if(AnnotsCollection.IsPointInGraphics(e.Location))
                return;
            switch (PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:
                    OnMouseMoveAnnotationEdit(e);
                    break;
                case ToolType.LinkEdit:
                    OnMouseMoveLinkEdit(e);
                    break;
                case ToolType.TextEdit:
                    OnMouseMoveTextEdit(e);
                    break;
                case ToolType.TemporaryTextEdit:
                    OnMouseMoveTemporaryTextEdit(e);
                    break;
                case ToolType.Read:
                    OnMouseMoveRead(e);
                    break;
                case ToolType.Hand:
                case ToolType.TemporaryHand:
                    OnMouseMoveHand(e);
                    break;
                case ToolType.ObjEdit:
                    OnMouseMoveObjEdit(e);
                    break;
                case ToolType.TemporaryObjEdit:
                    OnMouseMoveTemporaryObjEdit(e);
                    break;
                default:
                    break;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the page hides the annotation and link hover notes, and the page is
            // repainted without them.
            annotationNote.Annotation = null;
            linkNote.Link = null;
            Invalidate();
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ClearSearchResults();
            // The click arguments are cast to MouseEventArgs so the button and location can be
            // read.
            MouseEventArgs ee = e as MouseEventArgs;
            if (ee.Button == MouseButtons.Right)
            {
                // The right-click location is stored for the context menu handlers. Only
                // annotation-edit mode has its own right-click handling here.
                rightClickPt = ee.Location;
                switch (PageStatus.ToolType)
                {
                    case ToolType.AnnotationEdit:
                        OnRightClickAnnotationEdit(ee);
                        break;
                    default:
                        break;
                }
            }

            // The Hand and Read click handlers run for every button, including right clicks.
            switch (PageStatus.ToolType)
            {
                case ToolType.Hand:
                    OnClickHand(ee);
                    break;
                case ToolType.Read:
                    OnClickRead(ee);
                    break;
                default:
                    break;
            }
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            switch (PageStatus.ToolType)
            {
                case ToolType.ObjEdit:
                    OnDoubleClickObjEdit(e);
                    break;
                case ToolType.TemporaryObjEdit:
                    OnDoubleClickTemporaryObjEdit(e);
                    break;
                case ToolType.TemporaryTextEdit:
                    OnDoubleClickTemporaryTextEdit(e);
                    break;
                case ToolType.AnnotationEdit:
                    OnDoubleClickAnnotationEdit(e);
                    break;
                case ToolType.LinkEdit:
                    OnDoubleClickLinkEdit(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 方向键、Home、End键不作为对话框键处理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Arrow keys, Home and End are reported as not processed, so they are not used for
            // dialog focus navigation and reach the key handlers of the active tool.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return false;
                default:
                    break;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Key-down is handled only in Read and Hand modes.
            switch (PageStatus.ToolType)
            {
                case ToolType.Read:
                    OnKeyDownRead(e);
                    break;
                case ToolType.Hand:
                    OnKeyDownHand(e);
                    break;
                default:
                    break;
            }
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Key-up goes to the annotation-edit, text-edit and Read handlers. Other tools ignore
            // it.
            switch (PageStatus.ToolType)
            {
                case ToolType.AnnotationEdit:
                    OnKeyUpAnnotationEdit(e);
                    break;
                case ToolType.TextEdit:
                    OnKeyupTextEdit(e);
                    break;
                case ToolType.TemporaryTextEdit:
                    OnKeyUpTemporaryTextEdit(e);
                    break;
                case ToolType.Read:
                    OnKeyUpRead(e);
                    break;
                default:
                    break;
            }
        }
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // The Read preview handler runs first. The text-edit preview handlers run only when
            // their tool is active.
            if (PageStatus.ToolType == ToolType.Read)
            {
                OnPreviewKeyDownRead(e);
            }
            if (PageStatus.ToolType == ToolType.TextEdit)
            {
                OnPreviewKeyDownTextEdit(e);
                return;
            }
            else if (PageStatus.ToolType == ToolType.TemporaryTextEdit)
            {
                OnPreviewKeyDownTemporaryTextEdit(e);
            }
        }
        #endregion
    }
}
