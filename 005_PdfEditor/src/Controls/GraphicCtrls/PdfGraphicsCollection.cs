/*
 * Keeps a list of PDF graphics attached to one GUserControl, draws them when the control paints,
 * and turns the control's mouse events into messages for them. With exactly one graphic, raw mouse
 * down, move and up messages go straight to it. With two or more, pressing inside any graphic
 * starts a group drag: mouse down records every graphic's bounds and vertex points, each mouse
 * move places the graphics at those recorded positions plus the cursor's offset, and mouse up ends
 * the drag. Subscribers get start, moving and moved events carrying that offset. Items added,
 * replaced or removed have their ParentCollection back-reference kept in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DORLAVIO.Ctrls;

namespace PdfEditor.Controls.GraphicCtrls
{
    /// <summary>
    /// Overrides the Collection&lt;T&gt; hooks, so every Add, Insert, indexer set, Remove and Clear
    /// passes through InsertItem, SetItem, RemoveItem or ClearItems below.
    /// </summary>
    public class PdfGraphicsCollection:System.Collections.ObjectModel.Collection<PdfGraphics>
    {
        /// <summary>
        /// Filter used by GetTags; returns true when a graphic's Tag should be included.
        /// </summary>
        public delegate bool CheckTagDelegate(object tag);

        private GUserControl parentCtrl;
        /// <summary>
        /// True only between a mouse down that lands on a graphic and the next mouse up, and only
        /// when the collection holds more than one graphic.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Where the last mouse down happened. Drag offsets are measured from here, and Click uses
        /// it to tell a click from a drag.
        /// </summary>
        private PointF mouseDownPt = PointF.Empty;
        private PointF nowMousePt = PointF.Empty;
        /// <summary>
        /// Bounds of each graphic at mouse down, with the same indexes as the collection.
        /// </summary>
        private List<RectangleF> mouseDownRects = new List<RectangleF>();
        /// <summary>
        /// Vertex points of each graphic at mouse down: the outer index is the graphic and the
        /// inner index is the vertex.
        /// </summary>
        private List<List<PointF>> mouseDownVertexs = new List<List<PointF>>();

        /// <summary>
        /// The setter subscribes to the control's events, so the collection starts reacting to
        /// input as soon as it is constructed.
        /// </summary>
        public PdfGraphicsCollection(GUserControl parentCtrl)
        {
            this.ParentCtrl = parentCtrl;
        }

        #region public method

        //画出图形集合中的所有图形
        public void DrawGraphics(Graphics g)
        {
            if (this.Count > 0)
            {
                foreach (PdfGraphics graphics in this)
                {
                    graphics.DrawGraphics(g);
                }
            }
        }
        //判断一个点是否在图形集合中的任意一个图形内部
        public bool IsPointInGraphics(PointF pt)
        {
            // Tests graphics in index order and stops at the first hit; an empty collection gives
            // false.
            if (this.Count > 0)
            {
                foreach (PdfGraphics graphics in this)
                {
                    if (graphics.IsPointInGraphics(pt))
                        return true;
                }
            }
            return false;
        }
        //找到指定点所在的 Pdf图形对象
        public PdfGraphics GetGraphicUnderPoint(PointF pt)
        {
            // Returns the first graphic in index order that contains the point, or null if none
            // does.
            if (this.Count > 0)
            {
                foreach (PdfGraphics graphics in this)
                {
                    if (graphics.IsPointInGraphics(pt))
                        return graphics;
                }
            }
            return null;
        }
        //删除Tag对应存储的Tag的图形对象
        public bool DeleteUnderTag(Object tag)
        {
            // The Tag parameter is typed object, so == compares references: only the same instance
            // matches, and a boxed value type never matches another boxing.
            bool isdelete = false;
            if (this.Count > 0)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Tag == tag)
                    {
                        this.Remove(this[i]);
                        // Removal shifts later items down by one, so the index is stepped back to
                        // check the item that moved into this slot.
                        i--;
                        isdelete = true;
                    }
                }
            }
            return isdelete;
        }
        //根据泛型返回TAg值的集合
        public List<T> GetTags<T>()
        {
            List<T> tags = new List<T>();
            
            if (this.Count > 0)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    // Casts every Tag to T. A Tag of another type throws InvalidCastException, and
                    // a null Tag throws when T is a value type.
                    tags.Add((T)this[i].Tag);
                }
            }
            return tags;
        }
        //根据代理返回符合条件的Tag集合
        public List<T> GetTags<T>(CheckTagDelegate checkDelegate)
        {
            List<T> tags = new List<T>();

            for (int i = 0; i < this.Count; i++)
            {
                // Only Tags that pass the filter are cast, so the filter can screen out Tags that
                // are not of type T.
                if (checkDelegate(this[i].Tag))
                {
                    tags.Add((T)this[i].Tag);
                }
            }

            return tags;
        }

        
        #endregion

        #region public property

        public GUserControl ParentCtrl
        {
            get { return this.parentCtrl; }
            private set
            {
                // Handlers are attached only when a different control is assigned, so assigning
                // the same control again does not subscribe twice.
                if (this.parentCtrl != value)
                {
                    this.parentCtrl = value;
                    this.parentCtrl.MouseDown += parentCtrl_MouseDown;
                    this.parentCtrl.MouseMove += parentCtrl_MouseMove;
                    this.parentCtrl.MouseUp += parentCtrl_MouseUp;
                    this.parentCtrl.Click += parentCtrl_Click;
                    this.parentCtrl.DoubleClick += parentCtrl_DoubleClick;
                    this.parentCtrl.Paint += parentCtrl_Paint;
                }
            }
        }

        #endregion

        #region public envet

        /// <summary>
        /// DeltaX and DeltaY in these events are the cursor's offset from the mouse down point. The
        /// start event always reports 0, 0.
        /// </summary>
        public event EventHandler<GraphicsMoveArgs> GraphicsStartMove;
        public event EventHandler<GraphicsMoveArgs> GraphicsMoving;
        public event EventHandler<GraphicsMoveArgs> GraphicsMoved;

        protected virtual void OnGraphicsStartMove(GraphicsMoveArgs e)
        {
            if (this.GraphicsStartMove != null)
                this.GraphicsStartMove(this, e);
        }
        protected virtual void OnGraphicsMoving(GraphicsMoveArgs e)
        {
            if (this.GraphicsMoving != null)
                this.GraphicsMoving(this, e);
        }
        protected virtual void OnGraphicsMoved(GraphicsMoveArgs e)
        {
            if (this.GraphicsMoved != null)
                this.GraphicsMoved(this, e);
        }

        #endregion

        #region collection method

        protected override void InsertItem(int index, PdfGraphics item)
        {
            base.InsertItem(index, item);
            // The item is stored first, then given its back-reference to this collection.
            item.ParentCollection = this;
        }

        protected override void RemoveItem(int index)
        {
            // The item is read before removal because the index stops pointing to it afterwards.
            PdfGraphics gp = this[index];
            base.RemoveItem(index);
            gp.ParentCollection = null;
        }

        protected override void SetItem(int index, PdfGraphics item)
        {
            PdfGraphics oldGp = this[index];
            // Assigning the item already in the slot does nothing, so its ParentCollection is not
            // cleared and set again.
            if (item != oldGp)
            {
                base.SetItem(index, item);
                oldGp.ParentCollection = null;
                item.ParentCollection = this;
            }
        }

        protected override void ClearItems()
        {
            if (this.Count > 0)
            {
                // Clears every item's back-reference while the items are still enumerable, before
                // the base class empties the list.
                foreach (PdfGraphics graphics in this)
                {
                    graphics.ParentCollection = null;
                }
            }
            base.ClearItems();
        }

        #endregion

        #region private method

        //鼠标按下
        private void parentCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded even for a single graphic, because the Click handler compares against it.
            mouseDownPt = e.Location;
            
            // A lone graphic handles its own mouse input, including any moving or resizing, and no
            // group drag starts.
            if(this.Count==1)//单个图形发信息
            {
                this[0].HandeMessage(new MsgArgs(MsgType.MouseDown, e));
            }
            else if(this.Count>1)//多个图形 开始进行鼠标移动
            {
                // A group drag starts only when the press lands inside at least one graphic;
                // otherwise isMouseDown stays false and moves do nothing.
                if (IsPointInGraphics(e.Location))
                {
                    this.isMouseDown = true;
                    // Snapshots every graphic, not only the one clicked, so the whole set moves
                    // together.
                    this.mouseDownRects = this.GetGraphicsRects();
                    this.mouseDownVertexs.Clear();
                    for (int i = 0; i < this.Count; i++)
                    {
                        List<PointF> vertexs = new List<PointF>();
                        for (int j = 0; j < this[i].Vertexs.Count; j++)
                        {
                            vertexs.Add(this[i].Vertexs[j].Point);
                        }
                        mouseDownVertexs.Add(vertexs);
                    }
                    //发送消
                    SendAllGraphicsMsg(new MsgArgs(MsgType.StartMove, e));
                    //触发事件
                    OnGraphicsStartMove(new GraphicsMoveArgs(0, 0, this.Count)); 
                }
            }
        }
        //鼠标移动
        private void parentCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Count == 1)
            {
                this[0].HandeMessage(new MsgArgs(MsgType.MouseMove, e));
            }
            else if (this.Count > 1)
            {
                if (isMouseDown)
                {
                    RectangleF rect = RectangleF.Empty;
                    // Offset from the mouse down point. For example, a press at (10,20) and a
                    // cursor now at (15,18) give (5,-2).
                    PointF pt = (PointF)e.Location - new SizeF(mouseDownPt.X, mouseDownPt.Y);
                    // Iterates over the snapshot. This relies on the collection and each graphic's
                    // vertex list keeping the same size and order between mouse down and this
                    // move.
                    for (int i = 0; i < this.mouseDownRects.Count; i++)
                    {
                        // Graphics whose CanMove is false keep their place but still receive the
                        // Moving message below.
                        if (this[i].CanMove)
                        {
                            rect = this.mouseDownRects[i];
                            // Each position is computed from the snapshot, not from the last
                            // position, so offsets never build up. A rectangle recorded at
                            // (100,100) with offset (5,-2) goes to (105,98).
                            rect.Offset(pt);
                            this[i].Bounds = rect;
                            for (int j = 0; j < this[i].Vertexs.Count; j++)
                            {
                                this[i].Vertexs[j].Point = this.mouseDownVertexs[i][j] + new SizeF(pt.X, pt.Y);
                            }
                        }
                    }

                    nowMousePt = e.Location;
                    SendAllGraphicsMsg(new MsgArgs(MsgType.Moving, e));
                    OnGraphicsMoving(new GraphicsMoveArgs(pt.X, pt.Y, this.Count));
                    // Repaints the control so the graphics show at their new positions.
                    this.ParentCtrl.Invalidate();
                }
                else
                {
                    // When no drag is in progress, hovering over any graphic shows the four-way
                    // move cursor.
                    if (IsPointInGraphics(e.Location))
                    {
                        //鼠标样式更改
                        this.ParentCtrl.Cursor = Cursors.SizeAll;
                    }
                }
            }
        }
        //鼠标弹起
        private void parentCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Count == 1)
            {
                this[0].HandeMessage(new MsgArgs(MsgType.MouseUp, e));
            }
            else if (this.Count > 1)
            {
                // A press and release at the same point is not a move, so no Moved message or
                // event is sent.
                if (this.isMouseDown && e.Location != mouseDownPt)
                {
                    //发送每个图形信息
                    SendAllGraphicsMsg(new MsgArgs(MsgType.Moved, e));
                    //触发事件
                    OnGraphicsMoved(new GraphicsMoveArgs(e.Location.X - mouseDownPt.X, e.Location.Y - mouseDownPt.Y, this.Count)); 
                }
            }

            // Reset for every graphic count, which ends any drag.
            this.isMouseDown = false;
        }
        //双击
        private void parentCtrl_DoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs mouse = e as MouseEventArgs;
            PdfGraphics g = GetGraphicUnderPoint(mouse.Location);
            if(g!=null)
            {
                g.HandeMessage(new MsgArgs(MsgType.DoubleClick, mouse));
            }
        }
        //单击
        private void parentCtrl_Click(object sender, EventArgs e)
        { 
            MouseEventArgs mouse = e as MouseEventArgs;
            PdfGraphics g = GetGraphicUnderPoint(mouse.Location);
            if (g != null)
            {
                // Only a release at the exact mouse down point counts as a click, so a drag that
                // ends over a graphic does not also click it.
                if (mouse.Location == this.mouseDownPt)
                    g.HandeMessage(new MsgArgs(MsgType.Click, mouse));
            }
        }
        //图形全绘制
        private void parentCtrl_Paint(object sender, DORLAVIO.Forms.SkinPaintEventArgs e)
        {
            // Draws in index order, so a later graphic paints over an earlier one where they
            // overlap.
            if (this.Count > 0)
            {
                this.DrawGraphics(e.Graphics);
            }
        }
        //发送所有消息
        private void SendAllGraphicsMsg(MsgArgs msg)
        {
            if (this.Count > 0)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].HandeMessage(msg);
                }
            }
        }
        //获取所有图形的Rect
        private List<RectangleF> GetGraphicsRects()
        {
            List<RectangleF> rects = new List<RectangleF>();
            {
                foreach (PdfGraphics graphics in this)
                {
                    rects.Add(graphics.Bounds);
                }
            }
            return rects;
        }

        #endregion
    }
    //进行多个图形移动的时候 产生的事件参数
    public class GraphicsMoveArgs : EventArgs
    {
        /// <summary>
        /// dx and dy are the cursor's offset from the mouse down point, and graphicCount is the
        /// collection's size when the event is raised.
        /// </summary>
        public GraphicsMoveArgs(float dx, float dy, int graphicCount)
        {
            this.DeltaX = dx;
            this.DeltaY = dy;
            this.GraphicsCount = graphicCount;
        }

        public float DeltaX { get; private set; }
        public float DeltaY { get; private set; }

        public int GraphicsCount { get; private set; }
    }

    /// <summary>
    /// Event data that carries one PdfVertex2.
    /// </summary>
    public class PdfVertex2Args:EventArgs
    {
        public PdfVertex2Args(PdfVertex2 vertex)
        {
            this.Vertex = vertex;
        }

        public PdfVertex2 Vertex { get; private set; }
    }
}
