/*
 * Draws an interactive selection rectangle over a GControl and lets the user move it, or resize it
 * by one of four corner handles. The constructor hooks the parent's MouseDown, MouseMove, MouseUp
 * and Paint events, and Dispose unhooks them again. A left press picks the edit mode and, for a
 * corner, records the opposite corner as the fixed point. Moves then rebuild Rect, whose setter
 * raises RectChanged and repaints the parent, and the release raises RectChanged2 once if anything
 * changed. A press outside the enabled area disposes the rectangle, raising Disposing first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using PdfEditor.Utils;
using PdfEditor.BLL;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls
{
    public class EditRect : IDisposable
    {
        /// <summary>
        /// Setting ParentCtrl subscribes to the parent's events; the rectangle's top-left corner
        /// starts as the fixed point.
        /// </summary>
        public EditRect(GControl parentCtrl, Rectangle initRect)
        {
            //使用构造函数参数初始化
            this.ParentCtrl = parentCtrl;
            this.rect = initRect;
            this.fixPoint = rect.Location;
        }

        ~EditRect()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// 属性成员定义
        /// </summary>
        
        //父容器
        private GControl parent;
        public GControl ParentCtrl
        {
            get { return parent; }
            // Private and reached only from the constructor; assigning the same parent again skips
            // a second subscription.
            private set
            {
                if (value != parent)
                {
                    parent = value;
                    parent.MouseDown += parent_MouseDown;
                    parent.MouseMove += parent_MouseMove;
                    parent.MouseUp += parent_MouseUp;
                    parent.Paint += parent_Paint;
                }
            }
        }

        Rectangle rect = Rectangle.Empty;
        public Rectangle Rect
        {
            get { return rect; }
            // A different value notifies RectChanged listeners, marks the current drag as having
            // changed the rectangle and invalidates the parent so the handles redraw; an equal
            // value does nothing.
            set
            {
                if (value != rect)
                {
                    rect = value;
                    OnRectChanged(EventArgs.Empty);
                    ParentCtrl.Invalidate();
                }
            }
        }


        Color borderColor = Color.FromArgb(255, 128, 128, 192);
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }


        Color connerColor = Color.Black;
        public Color ConnerColor
        {
            get { return connerColor; }
            set { connerColor = value; }
        }

        public System.Drawing.Image ConnerImage { get; set; }

        Cursor orgCursor = Cursors.Default;
        Point fixPoint = Point.Empty;

        /// <summary>
        /// The corner held still while a corner handle is dragged; MouseDown sets it to the corner
        /// opposite the grabbed handle.
        /// </summary>
        public Point FixPoint
        {
            get { return fixPoint; }
            private set { fixPoint = value; }
        }


        private bool canOutBounds = true;
        public bool CanOutBounds
        {
            get
            {
                return canOutBounds;
            }
            set
            {
                canOutBounds = value;
            }
        }



        private DashStyle borderDashStyle = DashStyle.Dash;
        public DashStyle BorderDashStyle
        {
            get { return borderDashStyle; }
            set { borderDashStyle = value; }
        }


        RectEditType editType;
        public RectEditType EditType
        {
            get { return editType; }
            // Only a changed value raises EditTypeChanged, which stops the loop when a collection
            // copies one rectangle's type to all its members, including the sender.
            set
            {
                if (value != editType)
                {
                    editType = value;
                    OnEditTypeChanged(EventArgs.Empty);
                }
            }
        }

        public bool IsDisposed
        {
            get;
            private set;
        }

        Point mouseDownPt = Point.Empty;
        /// <summary>
        /// Cursor position and rectangle location captured at the press; each move adds the
        /// cursor's total travel since then to the saved location instead of accumulating step
        /// deltas.
        /// </summary>
        Point mosueDownRectLocation = Point.Empty;

        public Cursor MoveCursor
        {
            get
            {
                return CursorTools.MoveObjCursor;
            }
        }

        /// <summary>
        /// Handle size comes from the shared application settings, so every rectangle uses the same
        /// dot width.
        /// </summary>
        public float EditRectDotWidth
        {
            get
            {
                return AppSetting.Insance.EditRectDotWidth;
            }
        }

        //需要外部设置
        public object Tag { get; set; }


        public Point LeftTop
        {
            get
            {
                return GraphUtil.RectLeftTop(Rect);
            }

        }

        public Point LeftBottom
        {
            get
            {
                return GraphUtil.RectLeftBottom(Rect);
            }

        }

        public Point RightTop
        {
            get
            {
                return GraphUtil.RectRightTop(Rect);
            }

        }


        public Point RightBottom
        {
            get
            {
                return GraphUtil.RectRightBottom(Rect);
            }
        }


        public Rectangle LeftTopRect
        {
            get
            {
                // Each handle is a square of the dot width centred on its corner, built by
                // Point2Rect.
                return Point2Rect(LeftTop, EditRectDotWidth);
            }
        }
        public Rectangle LeftBottomRect
        {
            get
            {
                return Point2Rect(LeftBottom, EditRectDotWidth);
            }
        }
        public Rectangle RightTopRect
        {
            get
            {
                return Point2Rect(RightTop, EditRectDotWidth);
            }
        }
        public Rectangle RightBottomRect
        {
            get
            {
                return Point2Rect(RightBottom, EditRectDotWidth);
            }
        }

        /// <summary>
        /// False for null as well as for a disposed rectangle, so callers can test a field without
        /// a separate null check.
        /// </summary>
        public static bool IsValid(EditRect editRect)
        {
            return editRect != null && !editRect.IsDisposed;
        }

        public static bool PointInEditRect(Point pt, EditRect editRect)
        {
            // The handles stick out half a dot beyond the rectangle, so they are tested before the
            // rectangle body.
            if (editRect.LeftTopRect.Contains(pt)
                || editRect.LeftBottomRect.Contains(pt)
                 || editRect.RightTopRect.Contains(pt)
                  || editRect.RightBottomRect.Contains(pt)
                )
            {
                return true;
            }

            return editRect.Rect.Contains(pt);
        }

        public void Offset(int dx, int dy)
        {
            // Moves the stored rectangle directly, bypassing the Rect setter, so neither
            // RectChanged nor a repaint follows.
            rect.Offset(dx, dy);
        }

        public void ScaleRect(float scaleX, float scaleY)
        {

        }

        public event EventHandler RectChanged;
        public event EventHandler RectChanged2;
        public event EventHandler Disposing;
        public event EventHandler EditTypeChanged;

        public delegate bool PointEnableDelegate(Point pt);
        public PointEnableDelegate PointEnableMethod;
        /// <summary>
        /// A collection installs PointEnableMethod so that a press on any of its rectangles counts;
        /// without it only this rectangle's handles and body count.
        /// </summary>
        public bool PointEnable(Point pt)
        {
            if (PointEnableMethod != null)
            {
                return PointEnableMethod(pt);
            }
            return PointInEditRect(pt, this);
        }

        public void ResetRect(Rectangle rec)
        {
            // Replaces the rectangle silently, with no event, no change flag and no invalidation.
            if (rect != rec)
            {
                rect = rec;
                return;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposing fires before the handlers are removed and the parent is cleared, so
            // listeners can still read ParentCtrl and Rect.
            if (!IsDisposed)
            {
                OnDisposing(EventArgs.Empty);
                if (parent != null)
                {
                    this.ParentCtrl.MouseDown -= parent_MouseDown;
                    parent.MouseMove -= parent_MouseMove;
                    parent.MouseUp -= parent_MouseUp;
                    parent.Paint -= parent_Paint;
                }

                if (parent != null && !parent.IsDisposed)
                {
                    // Repaints so the handles and border disappear; skipped when the parent itself
                    // is already disposed.
                    parent.Invalidate();
                }
                parent = null;
            }
            IsDisposed = true;
        }

        protected virtual void OnDisposing(EventArgs e)
        {
            if (Disposing != null)
            {
                Disposing(this, e);
            }
        }


        bool isRectChanged = false;
        protected virtual void OnRectChanged(EventArgs e)
        {
            if (RectChanged != null)
            {
                RectChanged(this, e);
            }
            // Records that the current drag changed the rectangle; parent_MouseUp reads this to
            // decide on RectChanged2.
            isRectChanged = true;
        }

        protected virtual void OnRectChanged2(EventArgs e)
        {
            if (RectChanged2 != null)
            {
                RectChanged2(this, e);
            }
        }

        protected virtual void OnEditTypeChanged(EventArgs e)
        {
            if (EditTypeChanged != null)
            {
                EditTypeChanged(this, e);
            }
        }

        #region controls events

        bool mouseOnCorner = false;
        bool isMouseDown = false;

        void parent_MouseDown(object sender, MouseEventArgs e)
        {
            //小心释放后重复使用
            if (IsDisposed) return;

            //只响应左键
            if (e.Button != MouseButtons.Left) return;

            // A left press outside the enabled area ends editing: the rectangle disposes itself,
            // and an owning EditRects removes it through the Disposing event.
            if (!PointEnable(e.Location))
            {
                this.Dispose();
                return;
            }

            // Cleared on every press so that RectChanged2 reports only changes made during this
            // drag.
            isRectChanged = false;
            isMouseDown = true;

            // Handles are checked in this order, so where they overlap on a tiny rectangle the
            // top-left one wins, then bottom-right, bottom-left and top-right.
            if (LeftTopRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNWSE;
                FixPoint = RightBottom;
                this.EditType = RectEditType.DragLeftTop;
                mouseOnCorner = true;
            }
            else if (RightBottomRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNWSE;
                FixPoint = LeftTop;
                this.EditType = RectEditType.DragRightBottom;
                mouseOnCorner = true;
            }
            else if (LeftBottomRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNESW;
                FixPoint = RightTop;
                this.EditType = RectEditType.DragLeftBottom;
                mouseOnCorner = true;
            }
            else if (RightTopRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNESW;
                FixPoint = LeftBottom;
                this.EditType = RectEditType.DragRightTop;
                mouseOnCorner = true;
            }
            else
            {
                // Any other enabled point starts a move, including a point inside another
                // rectangle of the same collection.
                ParentCtrl.Cursor = this.MoveCursor;
                this.EditType = RectEditType.MoveRect;
                mouseOnCorner = false;
                //move location prepare
                mouseDownPt = e.Location;
                mosueDownRectLocation = this.Rect.Location;
            }
        }

        void parent_MouseMove(object sender, MouseEventArgs e)
        {
            // Cursor feedback runs on every move, pressed or not, using the same handle order as
            // parent_MouseDown.
            if (LeftTopRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNWSE;
            }
            else if (RightBottomRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNWSE;
            }
            else if (LeftBottomRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNESW;
            }
            else if (RightTopRect.Contains(e.Location))
            {
                ParentCtrl.Cursor = Cursors.SizeNESW;
            }
            else
            {
                if (Rect.Contains(e.Location))
                {
                    ParentCtrl.Cursor = this.MoveCursor;
                }
                else
                {
                    ParentCtrl.Cursor = Cursors.Default;
                }
            }
            if (isMouseDown)
            {
                if (this.EditType == RectEditType.MoveRect)
                {
                    Rectangle tmpRect = this.Rect;
                    // Example: a press at (100,50) with the rectangle at (20,10), then the cursor
                    // at (110,45), gives a travel of (10,-5) and a new location of (30,5).
                    tmpRect.Location = this.mosueDownRectLocation + new Size(e.Location - new Size(mouseDownPt));
                    this.Rect = tmpRect;
                }
                else
                {
                    // The rectangle is rebuilt through the Rect setter from the fixed opposite
                    // corner and the current cursor position, so each step raises RectChanged.
                    Rect = GraphUtil.DoublePoint2Rect(fixPoint, e.Location);
                }
            }
        }

        void parent_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag; RectChanged2 fires once per drag that changed the rectangle, unlike
            // RectChanged, which fires on every step.
            isMouseDown = false;
            if (isRectChanged)
            {
                OnRectChanged2(EventArgs.Empty);
            }
        }

        void parent_Paint(object sender, DORLAVIO.Forms.SkinPaintEventArgs e)
        {
            //小心释放后重复使用
            if (IsDisposed) return;

            // Handles use ConnerImage when it is set, otherwise filled squares of ConnerColor; the
            // border is drawn afterwards, on top of them.
            if (ConnerImage != null)
            {
                e.Graphics.DrawImage(ConnerImage, this.LeftTopRect);
                e.Graphics.DrawImage(ConnerImage, this.LeftBottomRect);
                e.Graphics.DrawImage(ConnerImage, this.RightTopRect);
                e.Graphics.DrawImage(ConnerImage, this.RightBottomRect);
            }
            else
            {
                using (Brush br = new SolidBrush(ConnerColor))
                {
                    e.Graphics.FillRectangle(br, this.LeftTopRect);
                    e.Graphics.FillRectangle(br, this.LeftBottomRect);
                    e.Graphics.FillRectangle(br, this.RightTopRect);
                    e.Graphics.FillRectangle(br, this.RightBottomRect);
                }
            }

            using (Pen pen = new Pen(BorderColor))
            {
                pen.DashStyle = this.BorderDashStyle;
                Rectangle rect = this.Rect;
                // Inflating by one pixel draws the border just outside the rectangle, so it does
                // not cover the content's edge.
                rect.Inflate(1, 1);
                e.Graphics.DrawRectangle(pen, rect);
            }

        }

        void OnMouseLeaveRect(MouseEventArgs e)
        {
            ParentCtrl.Cursor = orgCursor;
            orgCursor = Cursors.Default;
        }

        void OnMouseOverRect(MouseEventArgs e)
        {
            orgCursor = ParentCtrl.Cursor;
            ParentCtrl.Cursor = MoveCursor;
        }

        #endregion controls events

        Rectangle Point2Rect(Point pt, float diameter)
        {
            // Example: diameter 7 gives radius 3 and a 7-by-7 square starting at (x-3, y-3);
            // fractions are truncated, so 6.5 gives radius 3 and side 6.
            int rectRadius = (int)(diameter / 2);
            int rectDiameter = (int)diameter;
            return new Rectangle(pt.X - rectRadius, pt.Y - rectRadius, rectDiameter, rectDiameter);
        }
    }
}
