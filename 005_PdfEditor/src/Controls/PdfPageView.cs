/*
 * Part of the page control that lets the user draw and manage annotations on one PDF page. It
 * keeps the anchor points of shapes being drawn, and reads default sizes and annotation styles
 * from the AppSetting.Insance settings object. It also offers page-level commands: delete the
 * selected annotations, open pop-ups, save styles as defaults, and add a note to selected text.
 * During painting, DrawAnnotations chooses a shape routine by the current
 * PageStatus.AnnotationStatus. Each routine draws the live preview from the point fields, using
 * the matching default property for pen and fill. DrawAnnotationNote and DrawLinkNote paint hover
 * tips for annotations and URI links, first moving them back inside the control if they stick out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Utils;
using PdfEditor.BLL;
using PdfEditor.Controls.AnnotationCtrls;
using PdfEditor.Base;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Forms;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;
using PdfGraphics = PdfEditor.Controls.GraphicCtrls.PdfGraphics;
using Rectangle = System.Drawing.Rectangle;

namespace PdfEditor.Controls
{
    public partial class PdfPageView : GUserControl
    {
        #region 在页面上进行绘画设置的属性

        /// <summary>
        ///     线标注，坐标1
        /// </summary>
        private Point linePoint1;

        /// <summary>
        ///     线标注，坐标2
        /// </summary>
        private Point linePoint2;

        /// <summary>
        ///     矩形标注，坐标1
        /// </summary>
        private Point rectPoint1;

        /// <summary>
        ///     矩形标注，坐标2
        /// </summary>
        private Point rectPoint2;

        /// <summary>
        ///     椭圆标注，坐标1
        /// </summary>
        private Point ellipesPoint1;

        /// <summary>
        ///     椭圆标注，坐标2
        /// </summary>
        private Point ellipesPoint2;

        /// <summary>
        ///     多边形标注，临时坐标
        /// </summary>
        private PointF polygonTempPoint;

        /// <summary>
        ///     箭头标注，坐标1
        /// </summary>
        private Point arrowPoint1;

        /// <summary>
        ///     箭头标注，坐标2
        /// </summary>
        private Point arrowPoint2;

        /// <summary>
        ///     云彩标注，临时坐标
        /// </summary>
        private PointF cloudTempPoint;

        /// <summary>
        ///     铅笔标注的临时对象,指向正在绘画中的Annotation
        ///     绘画结束后，指针指向Null
        /// </summary>
        private InkAnnotation currDrawingInkAnnot;

        private List<PointF> inkArcPoints;

        /// <summary>
        ///     PDF链接热区边框
        /// </summary>
        private EditRect8s linkEditRects;

        /// <summary>
        ///     //PDF链接鼠标划过热区边框
        /// </summary>
        private EditRect8s mouseOverLinkEditRects;

        #endregion

        #region 字段

        private Image pageImage;
        private EditorProj editorProj;
        private bool isMouseDown;
        private Bitmap caretBitmap;
        private EditRect4Collection currentObjEditRects;
        private MouseDownElementType currMouseDownElementType;
        private Element mouseDownElement;
        private List2<Element> currentObjEditElements;
        private PdfGraphicsCollection annotsCollection;
        private PageStatus pageStatus;
        private PageOrientation pageOrientation;
        internal int cachedIndex;
        private Size pageSize;
        private LibPdfPage libPdfPage;
        private bool needGetImage;
        private IContainer components;
        private ContextMenuStrip cmsDraf;
        private ToolStripMenuItem tsmiFinish;
        private ToolStripMenuItem tsmiCancel;

        #endregion

        #region 属性
        /// <summary>
        /// Passes through to PageStatus, so the control has no separate copy of the edit status;
        /// every status check in the drawing code reads and writes this one shared value.
        /// </summary>
        public AnnotationEditStatus AnnotationStatus
        {
            get => PageStatus.AnnotationStatus;
            set => PageStatus.AnnotationStatus = value;
        }
        public float SmartDistance => AppSetting.Insance.AutoCloseDistance;
        public Cursor SmartCloseCursor => CursorTools.CircelCursor;
        public int CloudRadius => AppSetting.Insance.CloudRadius;
        public float CloudAngle => AppSetting.Insance.CloudAngle;

        /// <summary>
        ///     橡皮大小
        /// </summary>
        public float EraseRadius => AppSetting.Insance.EraserRadius;

        /// <summary>
        /// Reads the same EraserRadius setting as EraseRadius, so the eraser's hit distance and its
        /// size always match.
        /// </summary>
        public float EraseDistance => AppSetting.Insance.EraserRadius;

        /// <summary>
        /// 辅助键
        /// </summary>
        public Keys DrawAdditionalKey => AppSetting.Insance.DrawAdditionalKey;
        /// <summary>
        /// 检测辅助键是否被按下
        /// </summary>
        public bool IsAdditionalKeyDown => CommonTools.IsControlKeyDown(DrawAdditionalKey);


        //弹出TextBox的大小
        public Size TextBoxDefSize {
            // Scales the configured default by the zoom of the parent PdfListView, so a pop-up
            // text box keeps the same size relative to the page. For example, a default of 200 by
            // 100 at zoom 1.5 gives 300 by 150. The int casts truncate fractions. When the parent
            // is not a PdfListView, or the zoom is exactly 1.0, the setting is returned unscaled.
            get
            {
                PdfListView spv = Parent as PdfListView;
                if (spv != null && spv.Zoom != 1.0d)
                {
                    Size defSize = AppSetting.Insance.TextBoxDefSize;
                    return new Size((int)(defSize.Width * spv.Zoom), (int)(AppSetting.Insance.TextBoxDefSize.Height * spv.Zoom));
                }
                else
                {
                    return AppSetting.Insance.TextBoxDefSize;
                }
            }
        }

        public Size BubbleDefSize
        {
            // Same zoom scaling as TextBoxDefSize, applied to the bubble default: each side is
            // multiplied by the parent PdfListView's zoom and truncated. With no PdfListView
            // parent, or at zoom 1.0, the configured size is used as is.
            get
            {
                PdfListView spv = Parent as PdfListView;
                if (spv != null && spv.Zoom != 1.0d)
                {
                    Size defSize = AppSetting.Insance.BubbleDefSize;
                    return new Size((int)(defSize.Width * spv.Zoom), (int)(AppSetting.Insance.BubbleDefSize.Height * spv.Zoom));
                }
                else
                {
                    return AppSetting.Insance.BubbleDefSize;
                }
            }
        }

        public Size DefAnnotPopSize => AppSetting.Insance.DefAnnotPopSize;
        public GeneralAnnotProperty CloudDefProperty => AppSetting.Insance.CloudDefProperty;
        public GeneralAnnotProperty PolygonDefProperty => AppSetting.Insance.PolygonDefProperty;
        public GeneralAnnotProperty RectAnnotDefProperty => AppSetting.Insance.SquareDefProperty;
        public GeneralAnnotProperty EllipesDefProperty => AppSetting.Insance.CircleDefProperty;
        public GeneralAnnotProperty FreeTextDefProperty => AppSetting.Insance.FreeTextDefProperty;
        public LineAnnotProperty LineDefProperty => AppSetting.Insance.LineDefProperty;
        public LineAnnotProperty ArrowDefProperty => AppSetting.Insance.ArrowDefProperty;
        public LineAnnotProperty PolylineDefProperty => AppSetting.Insance.PolylineDefProperty;
        public InkAnnotProperty InkDefProperty => AppSetting.Insance.InkDefProperty;

        public TextAnnotProperty TextAnnotDefProperty => AppSetting.Insance.TextAnnotDefProperty;

        public TextAnnotProperty HighlightDefProperty => AppSetting.Insance.HighlightDefProperty;

        public TextAnnotProperty StrikeOutDefProperty => AppSetting.Insance.StrikeOutDefProperty;

        public TextAnnotProperty UnderlineDefProperty => AppSetting.Insance.UnderlineDefProperty;
        /// <summary>
        /// Null when no LibPdfPage is attached, so callers must check for null before they
        /// enumerate.
        /// </summary>
        public List<Annotation> PageAnnots => LibPdfPage?.GetAnnotationList();
        #endregion

        #region 新增注释属性及事件
        public event EventHandler<AnnotFinishArgs> AnnotFinish;

        /// <summary>
        /// Copies the style of every annotation in AnnotsCollection into the stored defaults, so
        /// the next annotation of that kind starts with the same look. Graphics that are not
        /// PdfAnnot are skipped, and an empty collection does nothing.
        /// </summary>
        public void SetCurrentAnnotPropertyAsDefault()
        {
            if (AnnotsCollection.Count > 0)
                foreach (PdfGraphics graphics in AnnotsCollection)
                {
                    var annot = graphics as PdfAnnot;
                    if (annot != null)
                        AnnotPropertyForm.SetAnnotPropertyAsDefault(annot.Annotation);
                }
        }

        /// <summary>
        /// Works only when text is selected and at least one selected region exists. It then makes
        /// a highlight over the selection and opens its note at once. Returns true only when the
        /// highlight was created and its pop-up was shown.
        /// </summary>
        public bool InsertNoteToText()
        {
            bool isPop = false;
            if (isSelectedText && selectedTextRegns != null && selectedTextRegns.Count > 0)
            {
                ToolType oldToolType = PageStatus.ToolType;
                // OnEndHighlightText is called with the tool set to AnnotationEdit. The user's
                // tool is saved first and restored afterward, so the tool they had picked is still
                // active after this call.
                PageStatus.ToolType = ToolType.AnnotationEdit;
                var annot = OnEndHighlightText(null);
                if (annot != null)
                {
                    // This opens the new note's pop-up right away so the user can type into it; a new
                    // highlight's pop-up is not yet on the page, so it is added here.
                    this.GControls.Add(annot.PopupAnnotCtrl);
                    annot.PopupAnnotCtrl.Visible = true;
                    isPop = true;
                }

                PageStatus.ToolType = oldToolType;
            }

            return isPop;
        }

        /// <summary>
        /// Deletes only when the current selection is of annotation type. If nothing is selected,
        /// or the selection is something else, it returns false and changes nothing.
        /// </summary>
        public bool DeleteCurrentAnnots()
        {
            bool b = false;
            if (CurrentSelectObj != null && CurrentSelectObj.SelectObjType == SelectObjType.Annotation)
            {
                if (CurrentSelectObj.MultiSelect)
                {
                    // The selected annotations are copied into a new list, so DeleteAnnotations
                    // gets a list of its own rather than the selection's collection.
                    var annots = new List<Annotation>();
                    annots.AddRange(CurrentSelectObj.SelectAnnots);
                    b = LibPdfPage.DeleteAnnotations(annots);
                }
                else
                {
                    b = LibPdfPage.DeleteAnnotation(CurrentSelectObj.SelectAnnot);
                }
            }
            // After a successful delete, the mouse-down state and the selection are cleared before
            // PageChanged is raised. Otherwise listeners and later mouse handling would still
            // refer to annotations that no longer exist.
            if (b)
            {
                CurrMouseDownElementType = MouseDownElementType.Null;
                CurrentSelectObj = SelectObject.Empty;
                OnPageChanged(EventArgs.Empty);
            }
            return b;
        }
        /// <summary>
        /// Shows the pop-up of every PdfAnnot in AnnotsCollection that has one, and sets it to the
        /// DoubleClick pop type, the same state a double-click opens. Annotations without a pop-up
        /// control are skipped.
        /// </summary>
        public void OpenCurrentAnnotPopUps()
        {
            if (AnnotsCollection.Count > 0)
                foreach (PdfGraphics graphics in AnnotsCollection)
                {
                    var annot = graphics as PdfAnnot;
                    if (annot != null)
                        if (annot.PopupAnnotCtrl != null)
                        {
                            annot.PopupAnnotCtrl.Visible = true;
                            annot.PopupAnnotCtrl.PopType = PopType.DoubleClick;
                        }
                }
        }
        /// <summary>
        /// Finds the control for a popup annotation by searching GControls in order and comparing
        /// with Equals. The first match wins, and the result is null when no pop-up control holds
        /// that annotation.
        /// </summary>
        public PdfPopupAnnotCtrl GetPopupCtrl(PopupAnnotation popAnnot)
        {
            if (GControls.Count > 0)
                foreach (var tempCtrl in GControls)
                {
                    var ctrl = (tempCtrl as PdfPopupAnnotCtrl);
                    if (ctrl != null && ctrl.PopupAnnotation.Equals(popAnnot))
                        return ctrl;
                }
            return null;
        }

        private const int ShortUrlMaxLen = 69;

        /// <summary>
        /// The event is raised before the new annotation becomes the current selection, so handlers
        /// still see the previous selection in CurrentSelectObj.
        /// </summary>
        protected virtual void OnAnnotFinished(AnnotFinishArgs e)
        {
            AnnotFinish?.Invoke(this, e);
            CurrentSelectObj = new SelectObject(e.Annotation);
        }

        #endregion

        #region 插入文本功能

        // 登录名，日期，时间，信息内容【其后的注释内容拆分为多行，如果注释一行大于20个，则换行】
        private AnnotationNote annotationNote;
        private bool isSelectedText;
        private LinkNote linkNote;

        private bool isMouseOnAnnot, isMouseOnLink;
        private bool isMouseDownOnImage;
        private const int CaretWidth = 3;
        private PdfEditor.Base.TextLayout currentTextlayout;
        private TextElement currentEditTextElement;
        private bool isSelected;

        #endregion

        #region 添加标注

        #region Draw

        /// <summary>
        /// Draws the hover note for an annotation: a coloured box with the author on top, a
        /// separator line, then the content lines. Nothing is drawn when there is no note, no
        /// annotation, zero width or zero content height.
        /// </summary>
        private void DrawAnnotationNote(SkinPaintEventArgs e)
        {
            if (annotationNote != null && annotationNote.Annotation != null && annotationNote.Width > 0 &&
                annotationNote.ContentHeight > 0)
            {
                // Draw BackRectangle 
                if (!ClientRectangle.Contains(annotationNote.Rect))
                {
                    if (annotationNote.Rect.Left < ClientRectangle.Left)
                        annotationNote.Location = new Point(1, annotationNote.Location.Y);

                    if (annotationNote.Rect.Right > ClientRectangle.Right)
                        annotationNote.Location = new Point(ClientRectangle.Width - annotationNote.Width - 1, annotationNote.Location.Y);

                    if (annotationNote.Rect.Top < ClientRectangle.Top)
                        annotationNote.Location = new Point(annotationNote.Location.X, 1);

                    if (annotationNote.Rect.Bottom > ClientRectangle.Bottom)
                        annotationNote.Location = new Point(annotationNote.Location.X, ClientRectangle.Bottom - annotationNote.Rect.Height - 1);
                }
                // The white fill comes first, so the translucent colour that follows blends with
                // white and not with the page image under the note.
                using (Brush brush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(brush, annotationNote.Rect);
                }
                // Alpha is scaled to 0 to 255, raised by 30 and kept in range with modulo 255. For
                // example, Alpha 0.5 gives 127, then 127 + 30 + 255 = 412, and 412 % 255 = 157.
                using (Brush brush = new SolidBrush(Color.FromArgb(((Int32)(annotationNote.Annotation.Alpha * 255f) + 30 + 255) % 255, annotationNote.Annotation.Color))) //背景颜色，透明度比设置的高
                {
                    e.Graphics.FillRectangle(brush, annotationNote.Rect);
                }

                // Draw Author 
                e.Graphics.DrawString(annotationNote.Author, annotationNote.AuthorFont, Brushes.Black, annotationNote.Location);

                // Draw Line 
                e.Graphics.DrawLine(Pens.LightBlue, new Point(annotationNote.Location.X, annotationNote.Location.Y + annotationNote.AuthorHeight + annotationNote.SpacingHeighgt / 2),
                    new Point(annotationNote.Rect.Right, annotationNote.Location.Y + annotationNote.AuthorHeight + annotationNote.SpacingHeighgt / 2));

                // Draw Lines 
                for (int i = 0; i < annotationNote.ContentRects.Count; i++)
                {
                    e.Graphics.DrawString(annotationNote.ContentLines[i], annotationNote.ContentFont, Brushes.Black, annotationNote.ContentRects[i]);
                }
                // 画注释框    
                e.Graphics.DrawRectangle(Pens.LightBlue, annotationNote.Rect);
            }
        }

        /// <summary>
        /// Draws a tip showing the link text, but only for URI links whose address is not blank
        /// after trimming and whose note size is positive in both directions.
        /// </summary>
        private void DrawLinkNote(SkinPaintEventArgs e)
        {
            if (linkNote != null && linkNote.Link != null && linkNote.Link.LinkType == LinkType.URI &&
                !string.IsNullOrEmpty(linkNote.Link.ActionUri.Trim()))
            {
                if (linkNote.NoteSize.Width > 0 && linkNote.NoteSize.Height > 0)
                {
                    // The same clamping as for the annotation note, but using NoteSize instead of
                    // Rect for width and height. The new Location is stored on linkNote and stays
                    // for later paints.
                    if (!ClientRectangle.Contains(linkNote.Rect))
                    {
                        if (linkNote.Rect.Left < ClientRectangle.Left)
                        {
                            linkNote.Location = new Point(1, linkNote.Location.Y);
                        }


                        if (linkNote.Rect.Right > ClientRectangle.Right)
                        {
                            linkNote.Location = new Point(ClientRectangle.Width - linkNote.NoteSize.Width - 1, linkNote.Location.Y);
                        }


                        if (linkNote.Rect.Top < ClientRectangle.Top)
                        {
                            linkNote.Location = new Point(
                                linkNote.Location.X,
                                1);
                        }


                        if (linkNote.Rect.Bottom > ClientRectangle.Bottom)
                        {
                            linkNote.Location = new Point(
                                linkNote.Location.X,
                                ClientRectangle.Bottom - linkNote.NoteSize.Height - 1);
                        }
                    }
                    var newR = linkNote.Rect;
                    // The rectangle is grown by 1 pixel on each side, so the fill and border lie
                    // just outside the text area and do not cut into the glyphs.
                    newR.Inflate(1, 1);
                    // Colours are compared through ToArgb because Color equality also compares the
                    // colour's name. A colour built from the same ARGB values as Transparent would
                    // not equal it, even though it is equally invisible.
                    if (linkNote.BackColor.ToArgb() != Color.Transparent.ToArgb())
                    {
                        using (Brush brush = new SolidBrush(linkNote.BackColor))
                        {
                            e.Graphics.FillRectangle(brush, newR);
                        }
                    }

                    e.Graphics.DrawString(linkNote.Text, linkNote.NoteFont, Brushes.Black, linkNote.Rect);
                    // 画注释框    
                    e.Graphics.DrawRectangle(Pens.Black, newR);
                }
            }
        }

        /// <summary>
        ///     画自带标注
        /// </summary>
        /// <param name="e"></param>
        private void DrawAnnotations(SkinPaintEventArgs e)
        {
            // Routes each drawing status to the shape preview it belongs to. Text-markup, bubble,
            // free-text, erasing and the initial status draw nothing here. Any status not listed
            // throws ArgumentOutOfRangeException, so a new AnnotationEditStatus value must be
            // added to this switch.
            switch (PageStatus.AnnotationStatus)
            {
                #region Line 绘画

                case AnnotationEditStatus.BeginSelectLinePoint:
                case AnnotationEditStatus.SelectingLinePoint1:
                case AnnotationEditStatus.SelectedLinePoint1:
                case AnnotationEditStatus.SelectingLinePoint2:
                case AnnotationEditStatus.EndSelectedLinePoint:
                    DrawLine(e);
                    break;

                #endregion

                #region Arrow 绘画

                case AnnotationEditStatus.BeginSelectArrowPoint:
                case AnnotationEditStatus.SelectingArrowPoint1:
                case AnnotationEditStatus.SelectedArrowPoint1:
                case AnnotationEditStatus.SelectingArrowPoint2:
                case AnnotationEditStatus.EndSelectedArrowPoint:
                    DrawArrow(e);
                    break;

                #endregion

                #region Rect 绘画

                case AnnotationEditStatus.BeginSelectRectPoint:
                case AnnotationEditStatus.SelectingRectPoint1:
                case AnnotationEditStatus.SelectedRectPoint1:
                case AnnotationEditStatus.SelectingRectPoint2:
                case AnnotationEditStatus.EndSelectedRectPoint:
                    DrawRect(e);
                    break;

                #endregion

                #region Ellipse 绘画

                case AnnotationEditStatus.BeginSelectEllipesPoint:
                case AnnotationEditStatus.SelectingEllipesPoint1:
                case AnnotationEditStatus.SelectedEllipesPoint1:
                case AnnotationEditStatus.SelectingEllipesPoint2:
                case AnnotationEditStatus.EndSelectedEllipesPoint:
                    DrawEllipes(e);
                    break;

                #endregion

                #region Polygon 绘画

                case AnnotationEditStatus.BeginSelectPolygonPoint:
                case AnnotationEditStatus.SelectingPolygonPoint:
                case AnnotationEditStatus.SelectedPolygonPoint:
                case AnnotationEditStatus.EndSelectedPolygonPoint:
                case AnnotationEditStatus.CancelSelectPolygonPoint:
                case AnnotationEditStatus.BeginSelectPolygonLinePoint:
                case AnnotationEditStatus.SelectingPolygonLinePoint:
                case AnnotationEditStatus.SelectedPolygonLinePoint:
                case AnnotationEditStatus.EndSelectedPolygonLinePoint:
                case AnnotationEditStatus.CancelSelectPolygonLinePoint:
                    DrawPolygon(e);
                    break;

                #endregion

                #region Cloud 绘画

                case AnnotationEditStatus.BeginSelectCloudPoint:
                case AnnotationEditStatus.SelectingCloudPoint:
                case AnnotationEditStatus.SelectedCloudPoint:
                case AnnotationEditStatus.EndSelectedCloudPoint:
                case AnnotationEditStatus.CancelSelectCloudPoint:
                    DrawCloud(e);
                    break;

                #endregion

                #region Pencil 绘画

                case AnnotationEditStatus.BeginDrawWithPencil:
                case AnnotationEditStatus.DrawingArc:
                case AnnotationEditStatus.DrawedArc:
                case AnnotationEditStatus.DrawedWithPencil:
                    DrawPencilArcs(e);
                    break;

                #endregion

                case AnnotationEditStatus.InitStatus:
                case AnnotationEditStatus.BeginSelectUnderlineText:
                case AnnotationEditStatus.SelectingUnderlineText:
                case AnnotationEditStatus.EndSelectedUnderlineText:
                case AnnotationEditStatus.BeginSelectStrikeoutText:
                case AnnotationEditStatus.SelectingStrikeoutText:
                case AnnotationEditStatus.EndSelectedStrikeoutText:
                case AnnotationEditStatus.BeginSelectHighlightText:
                case AnnotationEditStatus.SelectingHighlightText:
                case AnnotationEditStatus.EndSelectedHighlightText:
                case AnnotationEditStatus.BeginSelectBubblePosition:
                case AnnotationEditStatus.SelectingBubblePosition:
                case AnnotationEditStatus.EndSelectedBubbelPosition:
                case AnnotationEditStatus.BeginSelectFreeTextPoint:
                case AnnotationEditStatus.SelectingFreeTextPoint1:
                case AnnotationEditStatus.SelectedFreeTextPoint1:
                case AnnotationEditStatus.SelectingFreeTextPoint2:
                case AnnotationEditStatus.EndSelectedFreeTextPoint:
                case AnnotationEditStatus.Erasing:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }

        private void DrawLine(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                // Nothing is drawn before the first point is fixed, because linePoint2 has no
                // meaning until then.
                case AnnotationEditStatus.BeginSelectLinePoint:
                case AnnotationEditStatus.SelectingLinePoint1:
                    break;
                case AnnotationEditStatus.SelectedLinePoint1:
                case AnnotationEditStatus.SelectingLinePoint2:
                case AnnotationEditStatus.EndSelectedLinePoint:
                    // The preview uses the default line colour and border width, so it looks the
                    // same as the annotation that will be created.
                    LineAnnotProperty lineProp = LineDefProperty;
                    using (var linePen = new Pen(lineProp.Color, lineProp.BorderStyleWidth))
                    {
                        e.Graphics.DrawLine(linePen, linePoint1, linePoint2);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }

        private void DrawRect(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                // As with lines, nothing is drawn until the first corner is chosen.
                case AnnotationEditStatus.BeginSelectRectPoint:
                case AnnotationEditStatus.SelectingRectPoint1:
                    break;
                case AnnotationEditStatus.SelectedRectPoint1:
                case AnnotationEditStatus.SelectingRectPoint2:
                case AnnotationEditStatus.EndSelectedRectPoint:
                    // GraphUtil.DoublePoint2Rect builds the rectangle from the two stored corner
                    // points, the fixed first corner and the current second one.
                    Rectangle orginalRect = Utils.GraphUtil.DoublePoint2Rect(rectPoint1, rectPoint2);
                    using (var pen = new Pen(RectAnnotDefProperty.Color, RectAnnotDefProperty.BorderStyleWidth))
                    {
                        e.Graphics.DrawRectangle(pen, orginalRect);
                    }
                    // The fill is drawn after the outline, so the inner colour covers the inner
                    // half of the border stroke. A Transparent inner colour skips the fill
                    // completely.
                    if (RectAnnotDefProperty.InnerColor.ToArgb() != Color.Transparent.ToArgb())
                    {
                        using (var br = new SolidBrush(RectAnnotDefProperty.InnerColor))
                        {
                            e.Graphics.FillRectangle(br, orginalRect);
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }

        private void DrawEllipes(SkinPaintEventArgs e)
        {
            switch (AnnotationStatus)
            {
                // Nothing is drawn until the first corner of the bounding box is chosen.
                case AnnotationEditStatus.BeginSelectEllipesPoint:
                case AnnotationEditStatus.SelectingEllipesPoint1:
                    break;
                case AnnotationEditStatus.SelectedEllipesPoint1:
                case AnnotationEditStatus.SelectingEllipesPoint2:
                case AnnotationEditStatus.EndSelectedEllipesPoint:
                    // The ellipse fills the rectangle that DoublePoint2Rect builds from the two
                    // stored corner points.
                    Rectangle orginalEllipse = Utils.GraphUtil.DoublePoint2Rect(ellipesPoint1, ellipesPoint2);
                    using (var pen = new Pen(EllipesDefProperty.Color, EllipesDefProperty.BorderStyleWidth))
                    {
                        e.Graphics.DrawEllipse(pen, orginalEllipse);
                    }
                    // As with the rectangle, the fill is drawn over the outline and is skipped
                    // when the inner colour is Transparent.
                    if (EllipesDefProperty.InnerColor.ToArgb() != Color.Transparent.ToArgb())
                    {
                        using (var br = new SolidBrush(EllipesDefProperty.InnerColor))
                        {
                            e.Graphics.FillEllipse(br, orginalEllipse);
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("AnnotationStatus");
            }
        }

        #endregion

        #endregion
    }
}
