/*
 * Base class for shapes drawn on a PDF editing control. Each shape keeps a bounding rectangle,
 * colours and a PdfVertex2s collection of handles, draws itself, and moves itself and its handles
 * in response to mouse messages. A PdfGraphicsCollection holds the shape, and attaching or
 * detaching it through ParentCollection calls the OnLoad and OnUnload hooks. HandeMessage routes
 * mouse messages first to the vertex collection and then to OnMouseDown, OnMouseMove and
 * OnMouseUp, which share the drag state kept in the mouse-down fields. When no drag is active,
 * mouse moves instead set the parent control's cursor according to what lies under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DORLAVIO.Ctrls;
using PdfEditor.Utils;

namespace PdfEditor.Controls.GraphicCtrls
{
    /// <summary>
    /// PDF编辑器图形绘制的基类，所有的图形都有此基类派生而出。
    /// </summary>
    public class PdfGraphics : IDisposable
    {
        #region Fields
        private PdfGraphicsCollection parentCollection;
        private PdfVertex2s vertexs;

        private RectangleF bounds = RectangleF.Empty;
        private Color backColor = Color.Transparent;
        private Color foreColor = Color.Transparent;
        private Color borderColor = Color.LightSkyBlue;
        private float borderWidth = 1;

        /// <summary>
        /// isMouseDown is set only when OnMouseDown starts a body drag and is cleared by OnMouseUp.
        /// The next three fields capture the pointer, Location and vertex points at that moment, so
        /// every move is computed from the press position rather than step by step.
        /// </summary>
        private bool isMouseDown = false;
        private PointF mouseDownPt = PointF.Empty;
        private PointF mouseDownLocation = PointF.Empty;
        private List<PointF> mouseDownVertexs = new List<PointF>();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="canMove"></param>
        public PdfGraphics(bool canMove)
        {
            // The vertex collection is created once, here. Its private setter wires every vertex
            // event to this shape, and ParentGraphics points the collection back at this shape.
            Vertexs = new PdfVertex2s() { ParentGraphics = this };
            CanMove = canMove;
        }
        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; it
        /// performs the same detach from the parent collection.
        /// </summary>
        ~PdfGraphics()
        {
            Dispose(false);
        }

        #region Attributes

        /// <summary>
        /// 获取或设置父集合对象
        /// </summary>
        public PdfGraphicsCollection ParentCollection
        {
            get
            {
                return this.parentCollection;
            }
            set
            {
                // loaded is true when the shape had no collection before. Going from no collection
                // to one calls OnLoad, going from one to none calls OnUnload, and moving between
                // two collections calls OnUnload then OnLoad; assigning the current value does
                // nothing.
                if (value != parentCollection)
                {
                    //true在load事件中调用load()
                    //false在unload()
                    bool loaded = (parentCollection == null);
                    parentCollection = value;
                    if ((loaded) && (parentCollection != null))
                    {
                        OnLoad();
                    }
                    else if ((parentCollection == null) && (!loaded))
                    {
                        OnUnload();
                    }
                    else if ((!loaded) && (parentCollection != null))
                    {
                        OnUnload();
                        OnLoad();
                    }
                }
            }
        }

        /// <summary>
        /// Null when the shape has no collection. The mouse handlers below use it without a null
        /// check, so they require an attached shape.
        /// </summary>
        public GUserControl ParentCtrl
        {
            get
            {
                if (ParentCollection != null)
                    return ParentCollection.ParentCtrl;
                return null;
            }
        }

        public object Tag
        {
            get;
            set;
        }

        /// <summary>
        /// Moves the bounds and every vertex by the same whole-number offset.
        /// </summary>
        public void Offset(int dx,int dy)
        {
            this.Location += new Size(dx,dy);
            this.Vertexs.Offset(dx,dy);
        }
        public bool CanMove { get; private set; }

        /// <summary>
        /// 是否已经销毁
        /// </summary>
        public bool IsDisposed { get; protected set; }

        /// <summary>
        /// 获取图形的顶点集合
        /// </summary>
        public PdfVertex2s Vertexs
        {
            get
            {
                return this.vertexs;
            }
            // Because the setter is private and called only from the constructor, each handler is
            // attached once.
            private set
            {
                vertexs = value;
                vertexs.StartDrag += new EventHandler<PdfVertex2Args>(vertexs_StartDrag);
                vertexs.Draging += new EventHandler<PdfVertex2Args>(vertexs_Draging);
                vertexs.EndDrag += new EventHandler<PdfVertex2Args>(vertexs_EndDrag);
                vertexs.VertexAdded += new EventHandler<PdfVertex2Args>(vertexs_VertexAdded);
                vertexs.VertexDeled += new EventHandler<PdfVertex2Args>(vertexs_VertexDeled);
                vertexs.VertexCleared += new EventHandler(vertexs_VertexCleared);
                vertexs.VertexChanged += new EventHandler<PdfVertex2ChangedArgs>(vertexs_VertexChanged);
            }
        }

        /// <summary>
        /// 获取或设置图形的外接矩形边界
        /// </summary>
        public RectangleF Bounds
        {
            get
            {
                return this.bounds;
            }
            set
            {
                if (value != this.bounds)
                {
                    this.bounds = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置内容的外接矩形
        /// </summary>
        public virtual RectangleF ContentRect
        {
            get
            {
                return Bounds;
            }
            set
            {
                Bounds = value;
            }
        }

        /// <summary>
        /// Location and Size are views of Bounds; setting either one rebuilds Bounds and keeps the
        /// other.
        /// </summary>
        public PointF Location
        {
            get
            {
                return Bounds.Location;
            }
            set
            {
                if (value != Bounds.Location)
                {
                    this.Bounds = new RectangleF(value, this.Size);
                }
            }
        }

        public SizeF Size
        {
            get
            {
                return Bounds.Size;
            }
            set
            {
                if (value != Bounds.Size)
                {
                    Bounds = new RectangleF(Location, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置图形的背景颜色
        /// </summary>
        public Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                if (value != this.backColor)
                {
                    this.backColor = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置图形的填充颜色
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return this.foreColor;
            }
            set
            {
                if (value != this.foreColor)
                {
                    this.foreColor = value;
                }
            }
        }

        /// <summary>
        /// 设置或获取图案的边颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                if (value != this.borderColor)
                {
                    this.borderColor = value;
                }
            }
        }

        /// <summary>
        /// 设置或获取图案的边宽度
        /// </summary>
        public float BorderWidth
        {
            get { return this.borderWidth; }
            set { this.borderWidth = value; }
        }

        #endregion

        #region Method


        /// <summary>
        /// Draw order is background, then the derived class's content, then the vertex handles on
        /// top. The fill is skipped when BackColor has the same ARGB value as Transparent, so the
        /// default background draws nothing.
        /// </summary>
        public void DrawGraphics(Graphics g)
        {
            //绘制背景颜色
            if (this.BackColor.ToArgb() != Color.Transparent.ToArgb())
            {
                using (Brush brush = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(brush, this.Bounds);
                }
            }
            OnDrawGraphics(g);

            if ((Vertexs != null) && (Vertexs.Count > 0))
            {
                Vertexs.DrawVertexs(g);
            }
        }
        /// <summary>
        /// 判断点是否在图形对象上,判断是否在图案上时，优先判断是否符合顶点的特征。
        /// </summary>
        /// <param name="pt">待测试的点</param>
        /// <returns>如果包含返回true，否则返回false</returns>
        public virtual bool IsPointInGraphics(PointF pt)
        {
            // Handles are checked first, so a handle that sticks out beyond Bounds still counts as
            // a hit on the shape.
            if (Vertexs.IsPointOnVertexs(pt))
                    return true;
            return Bounds.Contains(pt);
        }
        /// <summary>
        /// 释放所有资源
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) detaches the shape, then finalization is suppressed because the
            // finalizer would repeat the same work.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 在派生类中重写该虚方法，用于资源的释放
        /// </summary>
        /// <param name="isDisposing"></param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Removing the shape from the collection and then clearing ParentCollection calls
            // OnUnload through the setter, if the shape was attached.
            if ((ParentCollection != null) && (ParentCollection.Contains(this)))
            {
                ParentCollection.Remove(this);
            }
            ParentCollection = null;
            IsDisposed = true;
        }
        #region 消息队列
        protected virtual void OnGraphicStartMove(System.EventArgs e)
        {
            if (GraphicStartMove != null)
                GraphicStartMove(this, e);
        }
        protected virtual void OnGraphicMoving(GraphicsMoveArgs e)
        {
            if (GraphicMoving != null)
                GraphicMoving(this, e);
        }
        protected virtual void OnGraphicMoved(GraphicsMoveArgs e)
        {
            if (GraphicMoved != null)
                GraphicMoved(this, e);
        }
        protected virtual void OnGraphicChanged(EventArgs e)
        {
            if (GraphicChanged != null)
                GraphicChanged(this, e);
        }
        public event EventHandler GraphicStartMove;
        public event EventHandler<GraphicsMoveArgs> GraphicMoving;
        public event EventHandler<GraphicsMoveArgs> GraphicMoved;
        public event EventHandler GraphicChanged;

        public void HandeMessage(MsgArgs msg)
        {
            switch(msg.MsgType)
            {
                // Down, move and up go to the vertex collection before this shape's handler.
                // OnMouseDown then ignores points that lie on a vertex, so a handle drag and a
                // body drag do not start together.
                case MsgType.MouseDown:
                    this.Vertexs.HandeMessage(msg);
                    this.OnMouseDown(msg.MouseArgs);
                    break;
                case MsgType.MouseMove:
                    this.Vertexs.HandeMessage(msg);
                    this.OnMouseMove(msg.MouseArgs);
                    break;
                case MsgType.MouseUp:
                    this.Vertexs.HandeMessage(msg);
                    this.OnMouseUp(msg.MouseArgs);
                    break;
                case MsgType.Click:
                    // Click is raised only while isMouseDown is set, that is, after OnMouseDown
                    // began a body drag and before OnMouseUp cleared it.
                    if (this.isMouseDown)
                        this.OnClick(msg.MouseArgs);
                    break;
                case MsgType.DoubleClick:
                    this.OnDoubleClick(msg.MouseArgs);
                    break;
                // StartMove, Moving and Moved reuse the body handlers but bypass the vertex
                // collection.
                case MsgType.StartMove:
                    this.OnMouseDown(msg.MouseArgs);
                    break;
                case MsgType.Moving:
                    this.OnMouseMove(msg.MouseArgs);
                    break;
                case MsgType.Moved:
                    this.OnMouseUp(msg.MouseArgs);
                    break;
                default:
                    break;
            }
        }
        public event EventHandler<MouseEventArgs> Click;
        public event EventHandler<MouseEventArgs> DoubleClick;
        #endregion

        #region 在派生类中可进行重载的虚函数

        /// <summary>
        /// True only when the shape can move, the point is not on a handle, and the point lies
        /// inside Bounds.
        /// </summary>
        protected virtual bool IsPointCanDrag(PointF pt)
        {
            if (this.CanMove)
            {
                if (!Vertexs.IsPointOnVertexs(pt))
                    return Bounds.Contains(pt);
            }
            return false;
        }

        #region 绘制图形内容相关的系列函数
        /// <summary>
        /// 在图形对象上绘画，在此虚方法中实现绘画功能
        /// </summary>
        /// <param name="g">绘图图面对象</param>
        protected virtual void OnDrawGraphics(Graphics g)
        {
        }
        #endregion   
                
        #region 在图形对象相关联的事件中响应与图形相关的操作，可用于派生类中
        protected virtual void OnLoad()
        {
        }

        protected virtual void OnUnload()
        {
        }

        protected virtual void vertexs_StartDrag(object sender, PdfVertex2Args e)
        {
        }
        protected virtual void vertexs_Draging(object sender, PdfVertex2Args e)
        {
        }
        protected virtual void vertexs_EndDrag(object sender, PdfVertex2Args e)
        {
        }
               
        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            if (Vertexs.IsPointOnVertexs(e.Location))
                return;
            // The hit test is asked of the parent collection rather than this shape alone, and
            // ParentCollection must be non-null here.
            if(this.CanMove && ParentCollection.IsPointInGraphics(e.Location))
            {
                isMouseDown = true;
                mouseDownPt = e.Location;
                mouseDownLocation = this.Location;
                mouseDownVertexs.Clear();
                // The vertex positions are snapshotted so that each later move is applied as an
                // offset from where they were at press time.
                mouseDownVertexs = this.Vertexs.GetPoints();

                OnGraphicStartMove(EventArgs.Empty);
            }
        }

        protected virtual void OnMouseMove(MouseEventArgs e)
        {
            bool bo = IsPointInGraphics(e.Location);
            // When no drag is active, the move only updates the cursor.
            if (isMouseDown)
            {
                PointF pt = e.Location;
                pt -= new SizeF(mouseDownPt.X, mouseDownPt.Y);
                // New location is the press-time location plus the pointer's travel. Example:
                // pressed at (100,50) with Location (20,30); the pointer at (110,45) has travelled
                // (10,-5), giving a proposed Location of (30,25).
                pt = mouseDownLocation + new SizeF(pt.X, pt.Y);
                this.Location = this.CheckOverBoundsLocation(pt);
                // The displacement is measured after clamping, so the vertices follow where the
                // bounds actually went, not the raw pointer. In the example, a vertex snapshotted
                // at (25,35) moves to (35,30).
                PointF ptdis = Location - new SizeF(mouseDownLocation.X, mouseDownLocation.Y);
                PointF vertexPt = PointF.Empty;
                // The snapshot is indexed by the current vertex count, so the count must not
                // change between press and move.
                for (int i = 0; i < this.Vertexs.Count; i++)
                {
                    vertexPt = mouseDownVertexs[i];
                    vertexPt.X += ptdis.X;
                    vertexPt.Y += ptdis.Y;
                    this.Vertexs[i].Point = vertexPt;
                }
                // Listeners get the displacement from the press position and the number of shapes
                // in the collection, then the control is repainted.
                OnGraphicMoving(new GraphicsMoveArgs(ptdis.X, ptdis.Y, ParentCollection.Count));
                ParentCtrl.Invalidate();
            }
            else
                CheckMouseOverLocation(e.Location);
        }

        protected virtual void OnMouseUp(MouseEventArgs e)
        {
            // GraphicMoved fires only for a drag that ends at a point other than where it was
            // pressed, and it carries the total displacement. The drag flag is cleared in every
            // case.
            if(isMouseDown && e.Location != mouseDownPt)
                OnGraphicMoved(new GraphicsMoveArgs(this.Location.X - mouseDownLocation.X, this.Location.Y - mouseDownLocation.Y, ParentCollection.Count));
            isMouseDown = false;
        }

        protected virtual void OnClick(MouseEventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        protected virtual void OnDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        protected virtual void ReCalcBounds()
        {
            // Bounds becomes the rectangle that GraphUtil.Points2Rect builds from the current
            // vertex points.
            Bounds = GraphUtil.Points2Rect(Vertexs.GetPoints().ToArray());
        }
        #endregion

        #endregion

        #endregion

        #region Vertexs Event

        /// <summary>
        /// Each vertex add, delete, change or clear only repaints the parent control, when there is
        /// one.
        /// </summary>
        private void vertexs_VertexAdded(object sender, PdfVertex2Args e)
        {
            if (ParentCtrl != null)
                ParentCtrl.Invalidate();
        }

        private void vertexs_VertexDeled(object sender, PdfVertex2Args e)
        {
            if (ParentCtrl != null)
                ParentCtrl.Invalidate();
        }
        private void vertexs_VertexChanged(object sender, PdfVertex2ChangedArgs e)
        {
            if (ParentCtrl != null)
                ParentCtrl.Invalidate();
        }
        private void vertexs_VertexCleared(object sender, EventArgs e)
        {
            if (ParentCtrl != null)
                ParentCtrl.Invalidate();
        }
        #endregion

        #region Mouse Control
        private void CheckMouseOverLocation(Point pt)
        {
            // With more than one shape in the collection, only the move cursor is offered, and
            // only over a hit; handles are not checked, and otherwise the cursor is left as it
            // was.
            if (ParentCollection.Count > 1)
            {
                if (ParentCollection.IsPointInGraphics(pt))
                    ParentCtrl.Cursor = PdfGraphics.MoveCursor;
                return;
            }
            // For a lone shape, a plain (NotSpecial) vertex gets the arrow. A special vertex gets
            // the resize cursor of the first bounds handle point its rectangle contains, in the
            // order tested below, or the arrow if none matches.
            PdfVertex2 vertex = Vertexs.CheckMouseOnVertex(pt);
            if (vertex != null)
            {
                if (vertex.Flag == VertexFlag.NotSpecial)
                {
                    ParentCtrl.Cursor = MoveVertexCursor;
                    return;
                }
                if(vertex.Rect.Contains(this.TopLeft))
                {
                    ParentCtrl.Cursor = TopLeftCursor;
                    return;
                }
                else if(vertex.Rect.Contains(this.MidTop))
                {
                    ParentCtrl.Cursor = MidTopCursor;
                    return;
                }
                else if(vertex.Rect.Contains(this.MidRight))
                {
                    ParentCtrl.Cursor = MidRightCursor;
                    return;
                }
                else if (vertex.Rect.Contains(this.TopRight))
                {
                    ParentCtrl.Cursor = TopRightCursor;
                    return;
                }
                else if (vertex.Rect.Contains(this.RightBottom))
                {
                    ParentCtrl.Cursor = RightBottomCursor;
                    return;
                }
                else if (vertex.Rect.Contains(this.MidBottom))
                {
                    ParentCtrl.Cursor = MidBottomCursor;
                    return;
                }
                else if (vertex.Rect.Contains(this.LeftBottom))
                {
                    ParentCtrl.Cursor = LeftBottomCursor;
                    return;
                }
                else if (vertex.Rect.Contains(this.MidLeft))
                {
                    ParentCtrl.Cursor = MidLeftCursor;
                    return;
                }
                ParentCtrl.Cursor = MoveVertexCursor;
                return;
            }
            // Over the draggable body the move cursor is set; anywhere else the cursor stays
            // unchanged.
            if (IsPointCanDrag(pt))
            {
                ParentCtrl.Cursor = MoveCursor;
                return;
            }
        }

        /// <summary>
        /// Only a location that would put the shape entirely outside the client rectangle is
        /// clamped, pulling it back so 2 pixels stay inside; a partly visible shape is left where
        /// it is. Example: client Left 0, shape width 50, proposed X -60; -60+50 = -10 is below 0,
        /// so X becomes 0-50+2 = -48 and the right edge sits at 2. An X past Right becomes Right-2,
        /// and Y works the same way.
        /// </summary>
        private PointF CheckOverBoundsLocation(PointF ptLocation)
        {
            PointF pt = ptLocation;
            if (ptLocation.X + Bounds.Width < ParentCtrl.ClientRectangle.Left)
            {
                pt.X = ParentCtrl.ClientRectangle.Left - Bounds.Width + 2;
            }
            if (ptLocation.X > ParentCtrl.ClientRectangle.Right)
            {
                pt.X = ParentCtrl.ClientRectangle.Right - 2;
            }
            if (ptLocation.Y + Bounds.Height < ParentCtrl.ClientRectangle.Top)
            {
                pt.Y = ParentCtrl.ClientRectangle.Top - Bounds.Height + 2;
            }
            if (ptLocation.Y > ParentCtrl.ClientRectangle.Bottom)
            {
                pt.Y = ParentCtrl.ClientRectangle.Bottom - 2;
            }
            return pt;
        }
        #endregion

        #region Static Mouse Control
        /// <summary>
        /// These handle points are computed from Bounds through GraphUtil. CheckMouseOverLocation
        /// tests them against a special vertex's rectangle to choose a resize cursor.
        /// </summary>
        public PointF TopLeft
        {
            get
            {
                return GraphUtil.RectLeftTop(Bounds);
            }
        }
        public PointF MidTop
        {
            get
            {
                return GraphUtil.RectMidTop(Bounds);
            }
        }
        public PointF TopRight
        {
            get
            {
                return GraphUtil.RectRightTop(Bounds);
            }
        }
        public PointF MidRight
        {
            get
            {
                return GraphUtil.RectMidRight(Bounds);
            }
        }
        public PointF RightBottom
        {
            get
            {
                return GraphUtil.RectRightBottom(Bounds);
            }
        }
        public PointF MidBottom
        {
            get
            {
                return GraphUtil.RectMidBottom(Bounds);
            }
        }
        public PointF LeftBottom
        {
            get
            {
                return GraphUtil.RectLeftBottom(Bounds);
            }
        }
        public PointF MidLeft
        {
            get
            {
                return GraphUtil.RectMidLeft(Bounds);
            }
        }
        /// <summary>
        /// Opposite corners share a diagonal cursor and opposite edge midpoints share a straight
        /// one; for example, top-left and right-bottom both use SizeNWSE.
        /// </summary>
        public static Cursor TopLeftCursor
        {
            get
            {
                return Cursors.SizeNWSE;
            }
        }
        public static Cursor MidTopCursor
        {
            get
            {
                return Cursors.SizeNS;
            }
        }
        public static Cursor TopRightCursor
        {
            get
            {
                return Cursors.SizeNESW;
            }
        }
        public static Cursor MidRightCursor
        {
            get
            {
                return Cursors.SizeWE;
            }
        }
        public static Cursor RightBottomCursor
        {
            get
            {
                return Cursors.SizeNWSE;
            }
        }
        public static Cursor MidBottomCursor
        {
            get
            {
                return Cursors.SizeNS;
            }
        }
        public static Cursor LeftBottomCursor
        {
            get
            {
                return Cursors.SizeNESW;
            }
        }
        public static Cursor MidLeftCursor
        {
            get
            {
                return Cursors.SizeWE;
            }
        }
        /// <summary>
        /// The arrow is used for plain vertices and for special vertices that match no handle
        /// point, while SizeAll marks a draggable body.
        /// </summary>
        public static Cursor MoveVertexCursor
        {
            get
            {
                return Cursors.Arrow;
            }
        }
        public static Cursor MoveCursor
        {
            get
            {
                return Cursors.SizeAll;
            }
        }
        #endregion
    }
}
