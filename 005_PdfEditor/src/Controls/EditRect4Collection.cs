/*
 * Keeps a list of EditRect4 items that the user resizes or moves together as one group on a
 * GControl. The four corners of the items' combined bounding rectangle serve as drag handles.
 * Assigning Parent in the constructor hooks the parent's mouse and paint events, and any insert,
 * remove, replace or clear recomputes that union in Rect. A left press picks a corner or the body,
 * then records the opposite fixed corner, the press point and a snapshot of every item's
 * rectangle; each mouse move rebuilds the items from that snapshot and repaints. On release, if
 * the mouse has moved, MovedEditRect4s or ScaledEditRect4s reports the total change measured from
 * the press.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using PdfEditor.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;
using PdfEditor.BLL;
using PdfEditor.Properties;

namespace PdfEditor.Controls
{
    /// <summary>
    /// 编辑矩形框集合；一次可操作(改变大小和移动位置）多个矩形框
    /// </summary>
    public class EditRect4Collection : Collection<EditRect4>
    {
        /// <summary>
        /// Image drawn on each of the four corner handles; when it is null, DrawEditRect fills the
        /// handles with ConnerColor instead.
        /// </summary>
        private Image connerImage = Resources.Vertex;
        private GControl parent;
        private RectEditType editType;
        private Color borderColor = Color.FromArgb(255, 128, 128, 192);
        /// <summary>
        /// Corner fill used only when ConnerImage is null; a value equal to Color.Transparent skips
        /// the fill and leaves only the handle outlines.
        /// </summary>
        private Color connerColor = Color.Black;
        /// <summary>
        /// Handle size passed to GraphUtil.Point2Rect for hit tests and drawing; it is read from
        /// AppSetting once, when the instance is created, so a later change to the setting reaches
        /// this collection only through the EditRectDotWidth setter.
        /// </summary>
        private float editRectDotWidth = AppSetting.Insance.EditRectDotWidth;
        /// <summary>
        /// Union of all item rectangles, kept current by the collection overrides and by the drag
        /// code; every handle, hit test and the group frame are based on it.
        /// </summary>
        private RectangleF rect = RectangleF.Empty;
        /// <summary>
        /// During a corner drag this is the corner opposite the grabbed handle, captured at press
        /// time; all scaling is done about this point.
        /// </summary>
        PointF fixPoint = PointF.Empty;//不移动的点
        /// <summary>
        /// Position of the grabbed corner at press time; its distance from fixPoint is the divisor
        /// for the scale factors in MouseMove and MouseUp.
        /// </summary>
        PointF movePoint = PointF.Empty;//移动的点
        bool isMouseDown = false;//鼠标是否在编辑矩形中按下；
        PointF mouseDownPt = PointF.Empty;//鼠标按下的点
        RectangleF mouseDownRect = RectangleF.Empty;//鼠标按下时保存的矩形
        /// <summary>
        /// Press-time copy of each item's rectangle, matched to items by index; every move
        /// recomputes from these copies, so results do not build up across successive MouseMove
        /// events.
        /// </summary>
        List<RectangleF> mouseDownRects = new List<RectangleF>(); //鼠标按下后矩形区域集

        #region 构造函数
        public EditRect4Collection(GControl parentCtrl)
        {
            // Assigning through the property subscribes to the parent's mouse and paint events;
            // with a null parent nothing is hooked and the collection never reacts to input.
            this.Parent = parentCtrl;
        } 
        #endregion

        #region 公共属性

        //父控件
        public GControl Parent
        {
            get { return parent; }
            private set
            {
                // Handlers are added on each non-null assignment, but the setter is private and
                // only the constructor calls it, so they are attached once per instance.
                if (value != null)
                {
                    parent = value;
                    parent.MouseDown += new MouseEventHandler(parent_MouseDown);
                    parent.MouseMove += new MouseEventHandler(parent_MouseMove);
                    parent.MouseUp += new MouseEventHandler(parent_MouseUp);
                    parent.Paint += new SkinPaintEventHandler(parent_Paint);
                }
            }
        }
        public RectangleF Rect
        {
            // Only the collection changes this value; outside code refreshes it by calling
            // ReGetRect.
            get { return rect; }
            private set
            {
                if (value != rect)
                {
                    rect = value;
                }
            }
        }
        public Image ConnerImage
        {
            get { return connerImage; }
            set { connerImage = value; }
        }
        public Color ConnerColor
        {
            get { return connerColor; }
            set { connerColor = value; }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        public float EditRectDotWidth
        {
            get { return editRectDotWidth; }
            set { editRectDotWidth = value; }
        }

        /// <summary>
        /// 左上点
        /// </summary>
        public PointF LeftTop
        {
            // Corner points are computed from Rect on every read, so they follow the union after
            // each edit without any cached state.
            get { return GraphUtil.RectLeftTop(Rect); }
        }
        /// <summary>
        /// 左下点
        /// </summary>
        public PointF LeftBottom
        {
            get { return GraphUtil.RectLeftBottom(Rect); }
        }
        /// <summary>
        /// 右上点
        /// </summary>
        public PointF RightTop
        {
            get { return GraphUtil.RectRightTop(Rect); }
        }
        /// <summary>
        /// 右下点
        /// </summary>
        public PointF RightBottom
        {
            get { return GraphUtil.RectRightBottom(Rect); }
        }
        /// <summary>
        /// 左上角矩形块
        /// </summary>
        public RectangleF LeftTopRect
        {
            // Square handle around a corner, sized by EditRectDotWidth; the same square is used
            // both to start a resize in parent_MouseDown and to paint the handle in DrawEditRect.
            get { return GraphUtil.Point2Rect(LeftTop, EditRectDotWidth); }
        }
        /// <summary>
        /// 左下角矩形块
        /// </summary>
        public RectangleF LeftBottomRect
        {
            get { return GraphUtil.Point2Rect(LeftBottom, EditRectDotWidth); }
        }
        /// <summary>
        /// 右上角矩形块
        /// </summary>
        public RectangleF RightTopRect
        {
            get { return GraphUtil.Point2Rect(RightTop, EditRectDotWidth); }
        }
        /// <summary>
        /// 右下角矩形块
        /// </summary>
        public RectangleF RightBottomRect
        {
            get { return GraphUtil.Point2Rect(RightBottom, EditRectDotWidth); }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Forwards the shift to every item but leaves Rect unchanged, so call ReGetRect afterwards
        /// for handles and hit tests to follow the items.
        /// </summary>
        public void Offset(float dx, float dy)
        {
            if (this.Count > 0)
            {
                foreach (EditRect4 editRect in this)
                {
                    editRect.Offset(dx, dy);
                }
            }
        }

        /// <summary>
        /// Scales every item about sPt, for example with the values carried by EditRect4sScaleArgs;
        /// like Offset, it does not refresh Rect.
        /// </summary>
        public void Scale(PointF sPt, float sX, float sY)
        {
            if (this.Count > 0)
            {
                foreach (EditRect4 editRect in this)
                {
                    editRect.Scale(sPt, sX, sY);
                }
            }
        }
        public void ReGetRect()
        {
            // Stores the freshly merged union of the current items; for an empty collection
            // GetRect gives Empty.
            Rect = GetRect();
        }
        /// <summary>
        /// 判断点在区域部分，包括下面的编辑点
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool ContainsPoint(PointF pt)
        {
            // Handle squares are tested before the body, so a point inside a handle counts even
            // where that square lies outside Rect.
            if (this.Count == 0)
            {
                return false;
            }
            RectangleF leftTopRect = LeftTopRect;
            if (leftTopRect.Contains(pt))
            {
                return true;
            }
            RectangleF leftBottomRect = LeftBottomRect;
            if (leftBottomRect.Contains(pt))
            {
                return true;
            }
            RectangleF rightTopRect = RightTopRect;
            if (rightTopRect.Contains(pt))
            {
                return true;
            }
            RectangleF rightBottomRect = RightBottomRect;
            if (rightBottomRect.Contains(pt))
            {
                return true;
            }
            return Rect.Contains(pt);
        }
        /// <summary>
        /// 获取编辑区域对象编辑框的标记；
        /// 转换为指定的类型，如果标记为空，则此项不包含进返回集合中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetTags<T>()
        {
            // Returns null for an empty collection but an empty list when items exist and none has
            // a Tag; each non-null Tag is cast to T, which throws InvalidCastException for a Tag
            // of another type.
            if (this.Count > 0)
            {
                List<T> tags = new List<T>();
                foreach (EditRect4 editRect in this)
                {
                    if (editRect.Tag != null)
                    {
                        tags.Add((T)editRect.Tag);
                    }
                }
                return tags;
            }
            return null;
        }
        #endregion

        #region 定义事件用于图形编辑的方法

        /// <summary>
        /// Raised from parent_MouseUp once per completed drag; by then the items already hold their
        /// new rectangles, and the arguments carry the total offset from press to release.
        /// </summary>
        public event EventHandler<EditRect4sMoveArgs> MovedEditRect4s;

        /// <summary>
        /// Raised once per completed corner drag with the fixed point and the overall scale
        /// factors, after the items have already been resized.
        /// </summary>
        public event EventHandler<EditRect4sScaleArgs> ScaledEditRect4s;

        /// <summary>
        /// 移动完成后触发
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMovedEditRect4s(EditRect4sMoveArgs e)
        {
            if (MovedEditRect4s != null)
            {
                MovedEditRect4s(this, e);
            }
        }
        /// <summary>
        /// 缩放完成后触发
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnScaledEditRect4s(EditRect4sScaleArgs e)
        {
            if (ScaledEditRect4s != null)
            {
                ScaledEditRect4s(this, e);
            }
        }

        #endregion

        #region 集合操作
        /// <summary>
        /// Clearing does not go through RemoveItem, so Rect is reset here to drop the handles and
        /// the hit area together with the items.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            this.Rect = Rectangle.Empty;
        }
        protected override void InsertItem(int index, EditRect4 item)
        {
            base.InsertItem(index, item);
            // Recomputes the union; isMouseDown is then cleared so a drag in progress stops,
            // because mouseDownRects was captured for the old list and is read by item index.
            ReGetRect();
            isMouseDown = false;
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            // Shrinks Rect to the remaining items; removing the last item makes GetRect return
            // Empty.
            ReGetRect();
        }
        protected override void SetItem(int index, EditRect4 item)
        {
            base.SetItem(index, item);
            ReGetRect();
        }
        #endregion

        #region 控件事件
        void parent_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press on a non-empty collection can start an edit; any other press
            // leaves the current state as it is.
            if (this.Count == 0)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Corners are tested in the order left-top, left-bottom, right-top, right-bottom,
            // before the body; when handles overlap on a very small rectangle, the first match
            // wins.
            RectangleF leftTopRect = LeftTopRect;
            if (leftTopRect.Contains(e.Location))
            {
                editType = RectEditType.DragLeftTop;
                movePoint = LeftTop;
                fixPoint = RightBottom;
            }
            else
            {
                RectangleF leftBottomRect = LeftBottomRect;
                if (leftBottomRect.Contains(e.Location))
                {
                    editType = RectEditType.DragLeftBottom;
                    movePoint = LeftBottom;
                    fixPoint = RightTop;
                }
                else
                {
                    RectangleF rightTopRect = RightTopRect;
                    if (rightTopRect.Contains(e.Location))
                    {
                        editType = RectEditType.DragRightTop;
                        movePoint = RightTop;
                        fixPoint = LeftBottom;
                    }
                    else
                    {
                        RectangleF rightBottomRect = RightBottomRect;
                        if (rightBottomRect.Contains(e.Location))
                        {
                            editType = RectEditType.DragRightBottom;
                            movePoint = RightBottom;
                            fixPoint = LeftTop;
                        }
                        else if (Rect.Contains(e.Location))
                        {
                            editType = RectEditType.MoveRect;
                            // A body move needs no anchor corners, because the offset is measured
                            // from mouseDownPt.
                            movePoint = fixPoint = Point.Empty;
                        }
                        else
                        {
                            // A press outside the group resets all drag state and returns, so
                            // later moves only update the cursor.
                            isMouseDown = false;
                            mouseDownPt = Point.Empty;
                            mouseDownRect = Rectangle.Empty;
                            editType = RectEditType.None;
                            movePoint = fixPoint = Point.Empty;
                            return;
                        }
                    }
                }
            }
            // Captures the press point, the union and a copy of every item rectangle; all later
            // MouseMove math is relative to these values.
            isMouseDown = true;
            mouseDownPt = e.Location;
            mouseDownRect = Rect;
            ResetMosueDownRects();
        }

        void parent_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Count == 0)
            {
                return;
            }
            if (isMouseDown)
            {
                switch (editType)
                {
                    case RectEditType.DragLeftTop:
                    case RectEditType.DragLeftBottom:
                    case RectEditType.DragRightTop:
                    case RectEditType.DragRightBottom:
                        {
                            // A single item takes the rectangle spanned by the fixed corner and
                            // the mouse directly, and the group Rect is set to the same value.
                            if (this.Count == 1)
                            {
                                this[0].Rect =
                                    this.Rect = GraphUtil.DoublePoint2Rect(fixPoint, e.Location);
                            }
                            else if (this.Count > 1)
                            {
                                // Scale factors are the mouse's distance from fixPoint divided by
                                // the grabbed corner's distance at press time, with a zero
                                // distance replaced by a tiny divisor; for example, fixPoint
                                // (100,100), movePoint (200,200) and the mouse at (250,150) give
                                // 1.5 horizontally and 0.5 vertically.
                                float dxFix2Move = movePoint.X - fixPoint.X,
                                    dyFix2Move = movePoint.Y - fixPoint.Y;
                                for (int i = 0; i < this.Count; i++)
                                {
                                    this[i].Rect = GraphUtil.ScaleRect(mouseDownRects[i], fixPoint,
                                        (e.Location.X - fixPoint.X) / (dxFix2Move != 0 ? dxFix2Move : 0.0000001f),
                                        (e.Location.Y - fixPoint.Y) / (dyFix2Move != 0 ? dyFix2Move : 0.0000001f));
                                }
                                // Each item was scaled from its own snapshot, so the union is
                                // merged again from the new item rectangles.
                                Rect = GetRect();
                            }
                            Parent.Invalidate();
                        } break;
                    case RectEditType.MoveRect:
                        {
                            if (this.Count == 1)
                            {
                                // The press-time rectangle is shifted by the total mouse travel;
                                // for example, a press at (10,10) with the mouse now at (15,20)
                                // moves it 5 right and 10 down.
                                RectangleF ef = mouseDownRect;
                                ef.Offset(e.Location.X - mouseDownPt.X, e.Location.Y - mouseDownPt.Y);
                                Rect = this[0].Rect = ef;
                            }
                            else if (this.Count > 1)
                            {
                                RectangleF ef = RectangleF.Empty;
                                // The same total travel is applied to each item's snapshot, then
                                // the union is recomputed from the moved items.
                                float dx = e.Location.X - mouseDownPt.X;
                                float dy = e.Location.Y - mouseDownPt.Y;
                                for (int i = 0; i < this.Count; i++)
                                {
                                    ef = mouseDownRects[i];
                                    ef.Offset(dx, dy);
                                    this[i].Rect = ef;
                                }
                                ReGetRect();
                            }
                            Parent.Invalidate();
                        } break;
                }
            }
            else
            {
                // With no drag active, the cursor shows what a press would do here: the left-top
                // and right-bottom handles share one diagonal resize cursor, and the other two
                // share the opposite diagonal.
                RectangleF leftTopRect = LeftTopRect;
                RectangleF rightBottomRect = RightBottomRect;
                if (leftTopRect.Contains(e.Location) || rightBottomRect.Contains(e.Location))
                {
                    Parent.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    RectangleF leftBottomRect = LeftBottomRect;
                    RectangleF rightTopRect = RightTopRect;
                    if (leftBottomRect.Contains(e.Location) || rightTopRect.Contains(e.Location))
                    {
                        Parent.Cursor = Cursors.SizeNESW;
                    }
                    else if (Rect.Contains(e.Location))
                    {
                        Parent.Cursor = CursorTools.MoveObjCursor;
                    }
                    else
                    {
                        // Outside the group, the cursor reverts to that of the parent control's
                        // own container.
                        Parent.Cursor = Parent.Parent.Cursor;
                    }
                }
            }
        }

        void parent_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Count == 0)
            {
                return;
            }
            if (isMouseDown)
            {
                // A click that ends where it started raises no event, even though a drag mode was
                // chosen at press time.
                if (e.Location != mouseDownPt)
                {
                    switch (editType)
                    {
                        case RectEditType.DragLeftTop:
                        case RectEditType.DragLeftBottom:
                        case RectEditType.DragRightTop:
                        case RectEditType.DragRightBottom:
                            {
                                // Factors come from the release point relative to fixPoint,
                                // measured against the press-time distance, so they describe the
                                // whole drag and not just the last step.
                                OnScaledEditRect4s(new EditRect4sScaleArgs(fixPoint,
                                    (e.Location.X - fixPoint.X) / (movePoint.X - fixPoint.X),
                                    (e.Location.Y - fixPoint.Y) / (movePoint.Y - fixPoint.Y)));
                            } break;
                        case RectEditType.MoveRect:
                            {
                                // Offset from the press point to the release point, in the parent
                                // control's coordinates.
                                OnMovedEditRect4s(new EditRect4sMoveArgs(e.Location.X - mouseDownPt.X, e.Location.Y - mouseDownPt.Y));

                            } break;
                    }
                }
            }
            // Drag state is cleared for every release, so the next move only updates the cursor.
            isMouseDown = false;
            editType = RectEditType.None;
        }

        void parent_Paint(object sender, SkinPaintEventArgs e)
        {
            if (this.Count > 0)
            {
                // With several items, each item's outline is drawn in BorderColor, so the single
                // members stay visible inside the group frame.
                if (this.Count > 1)
                {
                    using (Pen pen = new Pen(this.BorderColor))
                    {
                        foreach (EditRect4 e4 in this)
                        {
                            GraphUtil.DrawRectangle(e.Graphics, pen, e4.Rect);
                        }
                    }
                }
                // The group frame and its four handles are drawn around the union for any
                // non-empty collection.
                DrawEditRect(e.Graphics, Rect);
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Handles take ConnerImage if it is set, otherwise a ConnerColor fill; the handle outlines
        /// and then the frame are always drawn last, on top of the fill.
        /// </summary>
        private void DrawEditRect(Graphics g, RectangleF rect)
        {
            if (ConnerImage != null)
            {
                g.DrawImage(ConnerImage, GraphUtil.Point2Rect(GraphUtil.RectLeftTop(rect), EditRectDotWidth));
                g.DrawImage(ConnerImage, GraphUtil.Point2Rect(GraphUtil.RectLeftBottom(rect), EditRectDotWidth));
                g.DrawImage(ConnerImage, GraphUtil.Point2Rect(GraphUtil.RectRightTop(rect), EditRectDotWidth));
                g.DrawImage(ConnerImage, GraphUtil.Point2Rect(GraphUtil.RectRightBottom(rect), EditRectDotWidth));
            }
            else if (ConnerColor.ToArgb() != Color.Transparent.ToArgb())
            {
                using (Brush brush = new SolidBrush(ConnerColor))
                {
                    g.FillRectangle(brush, GraphUtil.Point2Rect(GraphUtil.RectLeftTop(rect), EditRectDotWidth));
                    g.FillRectangle(brush, GraphUtil.Point2Rect(GraphUtil.RectLeftBottom(rect), EditRectDotWidth));
                    g.FillRectangle(brush, GraphUtil.Point2Rect(GraphUtil.RectRightTop(rect), EditRectDotWidth));
                    g.FillRectangle(brush, GraphUtil.Point2Rect(GraphUtil.RectRightBottom(rect), EditRectDotWidth));
                }
            }
            using (Pen pen = new Pen(BorderColor))
            {
                GraphUtil.DrawRectangle(g, pen, GraphUtil.Point2Rect(GraphUtil.RectLeftTop(rect), EditRectDotWidth));
                GraphUtil.DrawRectangle(g, pen, GraphUtil.Point2Rect(GraphUtil.RectLeftBottom(rect), EditRectDotWidth));
                GraphUtil.DrawRectangle(g, pen, GraphUtil.Point2Rect(GraphUtil.RectRightTop(rect), EditRectDotWidth));
                GraphUtil.DrawRectangle(g, pen, GraphUtil.Point2Rect(GraphUtil.RectRightBottom(rect), EditRectDotWidth));
                GraphUtil.DrawRectangle(g, pen, rect);
            }
        }
        /// <summary>
        /// Folds every item rectangle into a running union with GraphUtil.MergeRect, starting from
        /// Empty; it returns the result without storing it, unlike ReGetRect.
        /// </summary>
        public RectangleF GetRect()
        {
            if (this.Count == 0)
            {
                return Rectangle.Empty;
            }
            RectangleF rect = RectangleF.Empty;
            foreach (EditRect4 editRect in this)
            {
                rect = GraphUtil.MergeRect(rect, editRect.Rect);
            }
            return rect;
        }
        /// <summary>
        /// Rebuilt in index order, so mouseDownRects[i] belongs to this[i] for as long as the list
        /// stays unchanged during the drag.
        /// </summary>
        void ResetMosueDownRects()
        {
            mouseDownRects.Clear();
            for (int i = 0; i < this.Count; i++)
            {
                mouseDownRects.Add(this[i].Rect);
            }
        }
        #endregion
    }
    #region 编辑区域事件参数
    /// <summary>
    /// Total move of a completed drag, from press to release, in the parent control's coordinates.
    /// </summary>
    public class EditRect4sMoveArgs : EventArgs
    {
        public EditRect4sMoveArgs(float dx, float dy)
        {
            this.DeltaX = dx;
            this.DeltaY = dy;
        }

        #region 属性
        public float DeltaX { get; private set; }
        public float DeltaY { get; private set; }
        #endregion

    }
    /// <summary>
    /// Fixed point and scale factors of a completed corner drag, in the same form that Scale
    /// accepts.
    /// </summary>
    public class EditRect4sScaleArgs : EventArgs
    {
        public EditRect4sScaleArgs(PointF sPt, float sX, float sY)
        {
            this.ScalePt = sPt;
            this.ScaleX = sX;
            this.ScaleY = sY;
        }

        #region 属性
        public PointF ScalePt { get; private set; }
        public float ScaleX { get; private set; }
        public float ScaleY { get; private set; }
        #endregion

    }
    #endregion
}
