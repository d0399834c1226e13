/*
 * Base WinForms graphic control that binds one annotation model to an on-page shape, builds the
 * matching subclass for an annotation type, and handles resizing, moving and the linked popup
 * note. The model lives in Tag, and assigning it calls ReLoadAnnotData, which copies the model
 * rectangle and repositions the handles; subclasses hook in through ReLoadAnnotData, InitVertex
 * and ResetVertex. When UseDefVertex is true, eight handles sit on the corners and edge midpoints
 * of Bounds. A drag first records the opposite point in defFixPoint, and each drag step then
 * rebuilds Bounds against that anchor. OnLoad creates the handles and, for annotations with a
 * popup, finds or creates the popup control and re-raises its change and delete events as
 * AnnotationChanged and DeleteButtonClicked.
 */
using PdfEditor.BLL;
using PdfEditor.Controls.GraphicCtrls;
using PdfEditor.Utils;
using System;
using System.Linq;
using System.Windows.Forms;
using PdfEditor.Base;
using System.Drawing;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfAnnot : PdfGraphics
    {
        /// <summary>
        /// OnLoad reads and then clears this flag through the popup control's PdfAnnotation to
        /// decide whether the popup is added to the page.
        /// </summary>
        public bool IsNewObj { get; set; }
        #region==============构造器=========================
        /// <summary>
        /// Subclasses pass canMove to the base graphic and choose here whether the eight default
        /// handles are used.
        /// </summary>
        public PdfAnnot(bool canMove, bool useDefVertex)
            : base(canMove)
        {
            this.UseDefVertex = useDefVertex;
        }
        #endregion

        #region ================属性===========================

        /// <summary>
        /// Rectangle.Ceiling rounds X, Y, Width and Height up to ints, e.g. (10.2, 5.7, 30.1, 20.0)
        /// becomes (11, 6, 31, 20), and the handles are then moved to match; Annotation must be
        /// non-null here.
        /// </summary>
        public virtual void ReLoadAnnotData()
        {
            ContentRect = Rectangle.Ceiling(Annotation.Rect);
            ResetVertex();
        }

        /// <summary>
        /// Builds the control for the annotation's type first, then assigns the model, which
        /// triggers ReLoadAnnotData.
        /// </summary>
        public static PdfAnnot FromAnnotation(PdfEditor.Base.Annotation annot)
        {
            PdfAnnot pAnnot = FromAnnotType(annot.AnnotType);
            pAnnot.Annotation = annot;
            return pAnnot;
        }
        /// <summary>
        /// Polygon and PolyLine share PdfPolyAnnot, and any type not listed returns null.
        /// </summary>
        public static PdfAnnot FromAnnotType(PdfEditor.Base.AnnotationType type)
        {
            PdfAnnot pAnnot = null;
            switch (type)
            {
                case PdfEditor.Base.AnnotationType.Line:
                    pAnnot = new PdfLineAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Square:
                    pAnnot = new PdfRetangleAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Circle:
                    pAnnot = new PdfEllipseAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.FreeText:
                    pAnnot = new PdfFreeTextAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Text:
                    pAnnot = new PdfTextAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Polygon:
                case PdfEditor.Base.AnnotationType.PolyLine:
                    pAnnot = new PdfPolyAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Ink:
                    pAnnot = new PdfInkAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Underline:
                    pAnnot = new PdfUnderlineAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.StrikeOut:
                    pAnnot = new PdfStrikeOutAnnot();
                    break;
                case PdfEditor.Base.AnnotationType.Highlight:
                    pAnnot = new PdfHighlightAnnot();
                    break;
            }
            return pAnnot;
        }

        /// <summary>
        /// Fixed in the constructor; when false, InitVertex and ResetVertex do nothing unless a
        /// subclass overrides them.
        /// </summary>
        public bool UseDefVertex
        {
            get;
            private set;
        }

        /// <summary>
        /// Setting a different instance reloads the rectangle and handles, while setting the same
        /// instance again does nothing; subclasses override this to cast to their own model type.
        /// </summary>
        public virtual PdfEditor.Base.Annotation Annotation
        {
            get
            {
                return this.Tag as PdfEditor.Base.Annotation;
            }
            set
            {
                if (value != this.Tag)
                {
                    this.Tag = value;
                    ReLoadAnnotData();
                }
            }
        }

        /// <summary>
        /// Anchor that stays put while a default handle is dragged: the point opposite the grabbed
        /// handle, set in vertexs_StartDrag.
        /// </summary>
        protected System.Drawing.PointF defFixPoint = System.Drawing.PointF.Empty;

        #endregion

        #region================变量===========================
        /// <summary>
        /// Stays null for annotations without a popup, which makes OnClick and Popup do nothing.
        /// </summary>
        private PdfPopupAnnotCtrl popAnnotCtrl;
        public PdfPopupAnnotCtrl PopupAnnotCtrl
        {
            get { return popAnnotCtrl; }
        }

        /// <summary>
        /// Hit tolerance read from application settings; the line control uses it to decide how
        /// close a point must be to count as on the line.
        /// </summary>
        public float DistanceCanMove
        {
            get
            {
                return AppSetting.Insance.DistanceCanMove;
            }
        }

        #endregion

        #region============事件===========================
        public event EventHandler<AnnotEventArgs> AnnotationChanged;
        public event EventHandler<AnnotEventArgs> DeleteButtonClicked;
        #endregion

        #region============方法===========================
        #region===========Vertexs======================

        protected virtual void InitVertex()
        {
            if (UseDefVertex)
            {
                DefInitVertex();
            }
        }
        protected virtual void ResetVertex()
        {
            if (UseDefVertex)
            {
                DefResetVertex();
            }
        }

        #endregion

        #region===============popup annot ctrl===========================
        
        protected virtual void OnDeleteButtonClicked(AnnotEventArgs e)
        {
            if (DeleteButtonClicked != null)
            {
                DeleteButtonClicked(this, e);
            }
        }
        #endregion

        protected virtual void OnAnnotationChanged(AnnotEventArgs e)
        {
            if (AnnotationChanged != null)
            {
                AnnotationChanged(this, e);
            }
        }
        #region=========重写方法==================

        protected override bool IsPointCanDrag(PointF pt)
        {
            return base.IsPointCanDrag(pt);
        }
        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);

        }
        /// <summary>
        /// Tests the grabbed handle's rect against each anchor point in a fixed order and takes the
        /// first match, so on a very small shape where handle rects overlap, the earlier check
        /// wins; corners pair with the opposite corner and midpoints with the opposite midpoint.
        /// </summary>
        protected override void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_StartDrag(sender, e);
            if (this.UseDefVertex)
            {
                if (e.Vertex.Rect.Contains(this.TopLeft))
                {
                    this.defFixPoint = this.RightBottom;
                }
                else if (e.Vertex.Rect.Contains(this.MidTop))
                {
                    this.defFixPoint = this.MidBottom;
                }
                else if (e.Vertex.Rect.Contains(this.TopRight))
                {
                    this.defFixPoint = this.LeftBottom;
                }
                else if (e.Vertex.Rect.Contains(this.MidRight))
                {
                    this.defFixPoint = this.MidLeft;
                }
                else if (e.Vertex.Rect.Contains(this.RightBottom))
                {
                    this.defFixPoint = this.TopLeft;
                }
                else if (e.Vertex.Rect.Contains(this.MidBottom))
                {
                    this.defFixPoint = this.MidTop;
                }
                else if (e.Vertex.Rect.Contains(this.LeftBottom))
                {
                    this.defFixPoint = this.TopRight;
                }
                else if (e.Vertex.Rect.Contains(this.MidLeft))
                {
                    this.defFixPoint = this.MidRight;
                }
            }
        }
        /// <summary>
        /// Corner handles span Bounds between the dragged point and the anchor; top and bottom
        /// midpoints keep the current Left and Right and change only the vertical span, and left
        /// and right midpoints change only the horizontal span. E.g. with Bounds from (10,10) to
        /// (110,60), dragging MidTop to y=30 against anchor y=60 gives (10,30) to (110,60).
        /// </summary>
        protected override void vertexs_Draging(object sender, PdfVertex2Args e)
        {
            base.vertexs_Draging(sender, e);

            if (this.UseDefVertex)
            {
                switch (e.Vertex.Flag)
                {
                    case VertexFlag.TopLeft:
                    case VertexFlag.TopRight:
                    case VertexFlag.RightBottom:
                    case VertexFlag.LeftBottom:

                        this.Bounds = GraphUtil.DoublePoint2Rect(e.Vertex.Point,
                            this.defFixPoint);
                        break;
                    case VertexFlag.MidTop:
                    case VertexFlag.MidBottom:
                        this.Bounds = GraphUtil.DoublePoint2Rect(new PointF(this.Bounds.Left, e.Vertex.Point.Y),
                            new PointF(this.Bounds.Right, this.defFixPoint.Y));
                        break;
                    case VertexFlag.MidRight:
                    case VertexFlag.MidLeft:
                        this.Bounds = GraphUtil.DoublePoint2Rect(new PointF(e.Vertex.Point.X,
                            this.Bounds.Top),
                            new PointF(this.defFixPoint.X, this.Bounds.Bottom));
                        break;
                }
                // All eight handles follow the new Bounds before the page is repainted.
                this.ResetVertex();
                ParentCtrl.Invalidate();
            }
        }
        protected override void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
            base.vertexs_EndDrag(sender, e);
        }
        protected override void OnGraphicMoved(GraphicsMoveArgs e)
        {
            base.OnGraphicMoved(e);
            // After a whole-shape move the default handles are put back onto the moved Bounds.
            if (this.UseDefVertex)
            {
                ResetVertex();
                ParentCtrl.Invalidate();
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }
        /// <summary>
        /// Requires ParentCtrl to be a PdfPageView, since it is cast with as and used without a
        /// null check.
        /// </summary>
        protected override void OnLoad()
        {
            base.OnLoad();
            this.InitVertex();
            //init popup control
            if (this.Annotation is MarkupAnnotWithPopup)
            {
                popAnnotCtrl = (this.ParentCtrl as PdfPageView).GetPopupCtrl(
                    (this.Annotation as MarkupAnnotWithPopup).PopupAnnot);
                if (popAnnotCtrl == null)
                {
                    popAnnotCtrl = new PdfPopupAnnotCtrl(this);
                    //判断popup annot是否未初始化,也判断是否已经超出界面
                    if (popAnnotCtrl.PopupAnnotation.Rect == RectangleF.Empty ||
                        !(this.ParentCtrl as PdfPageView).ClientRectangle.Contains(
                        Rectangle.Ceiling(popAnnotCtrl.PopupAnnotation.Rect)))
                    {
                        popAnnotCtrl.PopupAnnotation.ParentPage = this.Annotation.ParentPage;
                        // X leaves 8 pixels right of the popup; Y follows the shape's top unless
                        // the popup would run past the bottom, e.g. client height 600, popup
                        // height 200 and top 450 give 650 > 600, so Y becomes 400.
                        popAnnotCtrl.Location = Point.Ceiling(new PointF(
                            this.ParentCtrl.Width - popAnnotCtrl.Width - 8,
                            this.Bounds.Top + popAnnotCtrl.Height > (this.ParentCtrl as PdfPageView).ClientRectangle.Height ?
                            (this.ParentCtrl as PdfPageView).ClientRectangle.Height - popAnnotCtrl.Height :
                            this.Bounds.Top));
                    }
                    else
                    {
                        popAnnotCtrl.Location = Rectangle.Ceiling(popAnnotCtrl.PopupAnnotation.Rect).Location;
                    }

                    // Popup edits and deletes are re-raised from this control with this
                    // annotation, so listeners subscribe only here.
                    this.popAnnotCtrl.PopAnnotChanged += delegate(object sender, EventArgs e2)
                    {
                        this.OnAnnotationChanged(new AnnotEventArgs(this.Annotation));
                    };

                    this.popAnnotCtrl.DeleteButtonClicked += delegate(object sender, EventArgs e2)
                    {
                        this.OnDeleteButtonClicked(new AnnotEventArgs(this.Annotation));
                    };

                    // For a new annotation the popup is added to the page only when it is a Text
                    // note; existing annotations get it added. Clearing the flag makes later loads
                    // treat it as existing.
                    if (!popAnnotCtrl.PdfAnnotation.IsNewObj ||
                        (popAnnotCtrl.PdfAnnotation.IsNewObj &&
                        popAnnotCtrl.Annotation.AnnotType == AnnotationType.Text))
                    {
                        this.ParentCtrl.GControls.Add(popAnnotCtrl);
                    }
                    popAnnotCtrl.PdfAnnotation.IsNewObj = false;

                }
            }
        }
        /// <summary>
        /// Left click shows a hidden popup or hides one opened by a click, but leaves a popup
        /// opened by double-click visible; each toggle marks it as click-opened.
        /// </summary>
        protected override void OnClick(MouseEventArgs e)
        {
            base.OnClick(e);
            MouseEventArgs e2 = e;
            if (this.popAnnotCtrl != null && e2.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!this.popAnnotCtrl.Visible ||
                    this.popAnnotCtrl.PopType != PopType.DoubleClick)
                {
                    this.popAnnotCtrl.Visible = !this.popAnnotCtrl.Visible;
                    this.popAnnotCtrl.PopType = PopType.Click;
                }
            }
        }
        protected override void OnDoubleClick(MouseEventArgs e)
        {
            base.OnDoubleClick(e);
            this.Popup();
        }
        /// <summary>
        /// Pins the popup as double-click opened so a later single click will not hide it; does
        /// nothing without a popup or without the current project's comment permission.
        /// </summary>
        protected void Popup()
        {
            if (this.popAnnotCtrl != null && EditorProj.CurrentEditProj.PermissionInstance.CanComment)
            {
                this.popAnnotCtrl.Visible = true;
                this.popAnnotCtrl.PopType = PopType.DoubleClick;
            }
        }
        #endregion

        /// <summary>
        /// Index order matters: 0 to 7 are TopLeft, LeftBottom, TopRight, RightBottom, MidLeft,
        /// MidTop, MidRight, MidBottom, and DefResetVertex writes by these indices.
        /// </summary>
        protected void DefInitVertex()
        {
            #region 八个点
            this.Vertexs.Clear();
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectLeftTop(this.Bounds))
            {
                Flag = VertexFlag.TopLeft
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectLeftBottom((this.Bounds)))
            {
                Flag = VertexFlag.LeftBottom
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectRightTop(this.Bounds))
            {
                Flag = VertexFlag.TopRight
            });

            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectRightBottom((this.Bounds)))
            {
                Flag = VertexFlag.RightBottom
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectMidLeft((this.Bounds)))
            {
                Flag = VertexFlag.MidLeft
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectMidTop((this.Bounds)))
            {
                Flag = VertexFlag.MidTop
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectMidRight((this.Bounds)))
            {
                Flag = VertexFlag.MidRight
            });
            this.Vertexs.Add(new PdfVertex2(GraphUtil.RectMidBottom((this.Bounds)))
            {
                Flag = VertexFlag.MidBottom
            });
            #endregion

        }
        /// <summary>
        /// Moves existing handles without recreating them; skips when none exist and expects the
        /// eight built by DefInitVertex.
        /// </summary>
        protected void DefResetVertex()
        {
            if (this.Vertexs != null &&
                this.Vertexs.Count > 0)
            {
                this.Vertexs[0].Point = GraphUtil.RectLeftTop(this.Bounds);
                this.Vertexs[1].Point = GraphUtil.RectLeftBottom((this.Bounds));
                this.Vertexs[2].Point = GraphUtil.RectRightTop(this.Bounds);

                this.Vertexs[3].Point = GraphUtil.RectRightBottom((this.Bounds));
                this.Vertexs[4].Point = GraphUtil.RectMidLeft((this.Bounds));
                this.Vertexs[5].Point = GraphUtil.RectMidTop((this.Bounds));
                this.Vertexs[6].Point = GraphUtil.RectMidRight((this.Bounds));
                this.Vertexs[7].Point = GraphUtil.RectMidBottom((this.Bounds));
            }
        }
        #endregion
    }
}
