/*
 * Provides a draggable resize vertex bound to a parent control. It keeps a centre point, a hit
 * rectangle clamped near the parent's edges, and a resize cursor picked from its position flag.
 * Through the Parent setter it subscribes to the parent's mouse events. A left press inside the
 * rectangle starts a drag, each move while dragging moves the centre to the mouse and raises
 * Draging, and the release raises EndDrag. Radius comes from the shared application setting, so
 * all such vertices have one size, and the owner paints it by calling DrawVertex.
 */
namespace PdfEditor.Controls.GraphicCtrls {
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using System.Drawing;
	using PdfEditor.BLL;
	using Common;
    using DORLAVIO.Ctrls;

	/// <summary>
	/// Pdf顶点
	/// </summary>
	public class PdfVertex {
        /// <summary>
        /// Without a centre point, the hit rectangle stays empty until CenterPoint is first set, so
        /// no press or hover can hit it.
        /// </summary>
        public PdfVertex(GControl parentCtrl) {
            this.Parent = parentCtrl;
        }

        /// <summary>
        /// Parent is set before the centre so that GetVertexRect can clamp against the parent's
        /// size. In the reverse order the first rectangle would skip clamping.
        /// </summary>
        public PdfVertex(GControl parentCtrl, Point centerPoint)
        {
            this.Parent = parentCtrl;
            this.CenterPoint = centerPoint;
        }

		#region 域
		//事件
		private EventHandler<VertexDragEventArgs> draging;
		private EventHandler<VertexDragEventArgs> startDrag;
		private EventHandler<VertexDragEventArgs> endDrag;


		private VertexFlag flag;
		//中心坐标
		private Point centerPt;
		private RectangleF vertexRect;

		private GControl parent;
		private Point startDragPoint;
		private VertexDragingStatus dragStatus;
		private Cursor orgCursor;

		//拖放时的光标
		private Cursor cursor;
		private Point mouseLocation;
		private Point lastPoint;

		//拖曳是否可用
		private bool isDragEnable =true;
		private VertexType vertexType = VertexType.Square;

		private bool realTimeMove = true;
		#endregion

		#region 属性
		/// <summary>
		/// 顶点中心坐标
		/// </summary>
		public Point CenterPoint {
			get { return centerPt; }
			set {
				// The previous centre is kept so a drag event can report the step. The rectangle
				// is recomputed here, so a changed radius setting takes effect only at the next
				// assignment.
				lastPoint = centerPt;
				centerPt = value;
				vertexRect = GetVertexRect();
			}
		}

        /// <summary>
        /// 获取控制点的范围
        /// </summary>
		public RectangleF VertexRect {
			get { return vertexRect; }
		}

		/// <summary>
		/// 顶点半径
		/// </summary>
		public float Radius {
			// Read from the global setting on each use rather than stored per vertex.
			get { return AppSetting.Insance.VertexRadius; }
		}

		public bool RealTimeMove {
			get { return realTimeMove; }
			set {
				if (value != realTimeMove) {
					realTimeMove = value;
				}
			}
		}

		public object Tag { get; set; }

		/// <summary>
		/// Choosing a side or corner also picks the matching resize cursor: opposite corners share
		/// one diagonal cursor, and opposite sides share one axis cursor. NotSpecial and unlisted
		/// values leave Cursor as it was.
		/// </summary>
		public VertexFlag Flag {
			get { return flag; }
			set {
				flag = value;
				switch (flag) {
					case VertexFlag.TopLeft:
						Cursor = TopLeftCursor;
						break;
					case VertexFlag.MidTop:
						Cursor = MidTopCursor;
						break;
					case VertexFlag.TopRight:
						Cursor = TopRightCursor;
						break;
					case VertexFlag.MidRight:
						Cursor = MidRightCursor;
						break;
					case VertexFlag.RightBottom:
						Cursor = RightBottomCursor;
						break;
					case VertexFlag.MidBottom:
						Cursor = MidBottomCursor;
						break;
					case VertexFlag.LeftBottom:
						Cursor = LeftBottomCursor;
						break;
					case VertexFlag.MidLeft:
						Cursor = MidLeftCursor;
						break;
					case VertexFlag.NotSpecial:
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// 顶点拖曳是否可用
		/// </summary>
		public bool DragEnable {
			get { return isDragEnable; }
			set { isDragEnable = value; }
		}

		public Cursor Cursor {
			get { return cursor; }
			set { cursor = value; }
		}

		public VertexType VertexType {
			get { return vertexType; }
			set { vertexType = value; }
		}

		/// <summary>
		/// 顶点容器
		/// </summary>
		public GControl Parent {
			get { return parent; }
			set {
				// The three mouse subscriptions move to the new control. A null value throws when
				// subscribing.
				if (parent != value) {
					if (parent != null) {
						parent.MouseMove -= parent_MouseMove;
						parent.MouseDown -= parent_MouseDown;
						parent.MouseUp -= parent_MouseUp;
					}
					parent = value;
					parent.MouseMove += parent_MouseMove;
					parent.MouseDown += parent_MouseDown;
					parent.MouseUp += parent_MouseUp;
				}
			}
		}
		#endregion

        /// <summary>
        /// 绘制控制点
        /// </summary>
        /// <param name="graphics"></param>
		public void DrawVertex(Graphics graphics) {
			var pen =Pens.Black;
			var brush = Brushes.White;

			// The fill uses the rectangle rounded up to whole pixels, while the circle outline
			// uses the exact float rectangle. Any other type throws.
			switch (VertexType) {
				case VertexType.Square:
					graphics.FillRectangle(brush, Rectangle.Ceiling(vertexRect));
					graphics.DrawRectangle(pen, Rectangle.Ceiling(vertexRect));
					break;
				case VertexType.Circle:
					graphics.FillEllipse(brush, Rectangle.Ceiling(vertexRect));
					graphics.DrawEllipse(pen, vertexRect);
					break;
				default:
					throw new ArgumentException("VertexType Err", "Type");
			}
		}

		#region 事件
		/// <summary>
		/// 拖动中
		/// </summary>
		public event EventHandler<VertexDragEventArgs> Draging {
			add { draging += value; }
			remove { draging -= value; }
		}

		/// <summary>
		/// 开始拖动
		/// </summary>
		public event EventHandler<VertexDragEventArgs> StartDrag {
			add { startDrag += value; }
			remove { startDrag -= value; }
		}

		/// <summary>
		/// 结束拖动
		/// </summary>
		public event EventHandler<VertexDragEventArgs> EndDrag {
			add { endDrag += value; }
			remove { endDrag -= value; }
		}
		#endregion
		//--------------------------------Event---------------------------------

		protected virtual void OnDraging(VertexDragEventArgs e) {
			var handler = draging;
			if (handler != null)
				handler(this, e);
		}


		protected virtual void OnEndDrag(VertexDragEventArgs e) {
			var handler = endDrag;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnStartDrag(VertexDragEventArgs e) {
			var handler = startDrag;
			if (handler != null)
				handler(this, e);
		}

		//---------------------------------Private functions-------------------------

		#region 处理Control事件

		void parent_MouseMove(object sender, MouseEventArgs e) {
			// While dragging, the centre follows the mouse. Because the CenterPoint setter saves
			// the old centre into lastPoint, Draging reports the old centre as LastPoint and the
			// mouse position as NowPoint. Example: centre (40,40), mouse moves to (45,42), giving
			// LastPoint (40,40) and NowPoint (45,42).
			if (dragStatus == VertexDragingStatus.MouseDown ||dragStatus==VertexDragingStatus.MouseMoving) {
				dragStatus = VertexDragingStatus.MouseMoving;
				//向外发出拖拽事件
                if (this.DragEnable)
                {
                    this.CenterPoint = e.Location; //设置中心点
                    OnDraging(new VertexDragEventArgs() { Status = dragStatus, LastPoint = lastPoint, NowPoint = e.Location });
                }
			}else if (vertexRect.Contains(e.Location)) {

				// Hovering outside a drag shows this vertex's cursor once and saves the parent's
				// cursor. Leaving restores it only if the parent still shows this vertex's cursor.
				if (orgCursor == null && orgCursor != parent.Cursor && parent.Cursor != Cursor) {
					orgCursor = parent.Cursor;
					parent.Cursor = Cursor;
				}
			} else if (orgCursor != null && parent.Cursor == Cursor) {
				parent.Cursor = orgCursor; //光标别忘了还原，否则别指针测试
				orgCursor = null;
			}
			mouseLocation = e.Location;
		}

		void parent_MouseUp(object sender, MouseEventArgs e) {
			if (dragStatus == VertexDragingStatus.MouseDown || dragStatus == VertexDragingStatus.MouseMoving) {
                // The capture is released and EndDrag raised only when dragging is enabled. With
                // RealTimeMove on, LastPoint is the centre before the final move; with it off, it
                // is the press point. Example: press at (10,10), then moves to (20,15) and (30,20)
                // give LastPoint (20,15) or (10,10).
                if (this.DragEnable) 
                {
                    dragStatus = VertexDragingStatus.MouseUp;
                    parent.Capture = false;
                    //向外发出拖拽事件
                    OnEndDrag(new VertexDragEventArgs()
                    {
                        Status = dragStatus,
                        LastPoint = RealTimeMove ? lastPoint : startDragPoint,
                        NowPoint = e.Location
                    });
                }
			} 
		}

		void parent_MouseDown(object sender, MouseEventArgs e) {
			// Only the left button starts a drag.
			if (e.Button != MouseButtons.Left) {
				return;
			}
			// The press is tested against the clamped rectangle, so near an edge the hit area can
			// sit slightly inward from the centre.
			if (vertexRect.Contains(e.Location) && this.DragEnable) {
				dragStatus = VertexDragingStatus.MouseDown;
				parent.Capture = true;
				startDragPoint = e.Location;
	
				//向外发出拖拽事件
				OnStartDrag(new VertexDragEventArgs() { Status = dragStatus, LastPoint = startDragPoint, NowPoint=e.Location });
			}
		}
		#endregion
		#region 私有
		//取得顶点的外接矩形
		private RectangleF GetVertexRect() {
			// Only the rectangle is adjusted; centerPt itself keeps the unclamped value.
			var pt = (PointF)centerPt;
			var tmp = Radius + 1;

			//调整边界
			if (parent != null) {
				// A coordinate within Radius+1 of an edge is pushed to Radius+1 from that edge,
				// keeping the square inside the parent. With radius 3 and width 100, x=2 becomes 4
				// (rectangle 1..7) and x=98 becomes 96 (rectangle 93..99). Points further out than
				// that margin, such as x=-10, are left as they are.
				if (Math.Abs(pt.X) < tmp) {
					pt.X = tmp;
				} else if (Math.Abs(pt.X - parent.Width) < tmp) {
					pt.X = parent.Width - tmp;
				}

				if (Math.Abs(pt.Y) < tmp) {
					pt.Y = tmp;
				} else if (Math.Abs(pt.Y - parent.Height) < tmp) {
					pt.Y = parent.Height - tmp;
				}
			}

			// A square of side 2*Radius, centred on the adjusted point.
			return new RectangleF(pt.X - Radius, pt.Y - Radius, 2 * Radius, 2 * Radius);
		}

		//------------------------------------------------
		public static Cursor TopLeftCursor { get { return Cursors.SizeNWSE; } }
		public static Cursor MidTopCursor { get { return Cursors.SizeNS; } }
		public static Cursor TopRightCursor { get { return Cursors.SizeNESW; } }
		public static Cursor MidRightCursor { get { return Cursors.SizeWE; } }
		public static Cursor RightBottomCursor { get { return Cursors.SizeNWSE; } }
		public static Cursor MidBottomCursor { get { return Cursors.SizeNS; } }
		public static Cursor LeftBottomCursor { get { return Cursors.SizeNESW; } }
		public static Cursor MidLeftCursor { get { return Cursors.SizeWE; } }
		/// <summary>
		/// Flag never selects HandlerCursor; the other eight pair up with the side and corner
		/// flags.
		/// </summary>
		public static Cursor HandlerCursor { get { return Cursors.SizeAll; } }
		#endregion
	}
}
