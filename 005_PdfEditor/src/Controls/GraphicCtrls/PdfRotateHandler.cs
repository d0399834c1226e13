/*
 * Draws a rotation handle: a short red vertical stem from the top centre of a parent control, with
 * a circle or square knob at its top. It also turns the parent's mouse input into drag events.
 * Setting Parent moves the three mouse subscriptions from the old control to the new one, so a
 * handle listens to one control at a time. A press on the knob while visible captures the mouse
 * and starts a drag. Each later move raises Draging with the previous and current mouse positions,
 * and the release raises EndDrag. The owner must call DrawHandler from its own painting.
 */
namespace PdfEditor.Controls.GraphicCtrls {
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using System.Drawing;
    using DORLAVIO.Ctrls;

	/// <summary>
	/// 旋转手柄
	/// </summary>
	public class PdfRotateHandler {
        /// <summary>
        /// Both constructors go through the Parent setter, so subscribing and invalidating happen
        /// at once, and a null control throws there.
        /// </summary>
        public PdfRotateHandler(GControl parentCtrl) {
            this.Parent = parentCtrl;
        }

        public PdfRotateHandler(GControl parentCtrl, float rotateAngle)
        {
            this.Parent = parentCtrl;
            this.rotation = rotateAngle;
        }

		#region 域
		private GControl parent;
		private float rotation;

		private Cursor orgCursor;
		private Point lastPoint;
		private VertexDragingStatus dragStatus;

		//事件
		private EventHandler<VertexDragEventArgs> draging;
		private EventHandler<VertexDragEventArgs> startDrag;
		private EventHandler<VertexDragEventArgs> endDrag;
		//拖动 起始坐标
		private Point startDragPoint; 
		private VertexType vertexType;
		private bool visible = true;
		private float vertexRadius = 3;
		private float handlerLength = 20;
		#endregion

		#region 属性
		public float VertexRadius {
			get { return vertexRadius; }
			set { vertexRadius = value; }
		}

		public float HandlerLength {
			get { return handlerLength; }
			set { handlerLength = value; }
		}

		/// <summary>
		/// The whole handle area, knob plus stem, starting at the parent's top edge. With the
		/// default radius 3 and length 20 it is 6 wide and 26 tall, centred on half the parent's
		/// width.
		/// </summary>
		public RectangleF HandlerRect {
			get {
				return new RectangleF(parent.Width/2 - vertexRadius, 0, vertexRadius * 2, vertexRadius * 2 + handlerLength);
			}
		}

		/// <summary>
		/// Only the knob square at the top. Presses and hover test against this, not HandlerRect,
		/// so pressing on the stem starts nothing.
		/// </summary>
		public RectangleF VertexRect {
			get {
				return new RectangleF(parent.Width/2 - vertexRadius, 0, vertexRadius * 2, vertexRadius * 2);
			}
		}

		public bool Visible {
			get { return visible; }
			set {
				// Repaints only on an actual change.
				if (visible != value) {
					visible = value;
					parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// 父容器
		/// </summary>
		public GControl Parent {
			get { return parent; }
			set {
				// The old control is unhooked first, so a moved handle no longer reacts to its
				// previous parent's mouse.
				if (parent != value) {
					if (parent != null) {
						parent.MouseDown -= parent_MouseDown;
						parent.MouseMove -= parent_MouseMove;
						parent.MouseUp -= parent_MouseUp;
					}
					parent = value;
					Parent.MouseDown += parent_MouseDown;
					Parent.MouseMove += parent_MouseMove;
					Parent.MouseUp += parent_MouseUp;
				}
				// Runs even when the same control is assigned again, so it always forces a
				// repaint.
				parent.Invalidate();
			}
		}

		public Cursor Cursor { get; set; }
		#endregion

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

		//松开
		private void parent_MouseUp(object sender, MouseEventArgs e) {
			// Only an active drag ends here; releases outside a drag are ignored. The capture
			// taken on press is released before EndDrag is raised.
			if (dragStatus == VertexDragingStatus.MouseDown||dragStatus==VertexDragingStatus.MouseMoving) {
				dragStatus = VertexDragingStatus.MouseUp;
				parent.Capture = false;

				OnEndDrag(new VertexDragEventArgs() { Status = dragStatus, LastPoint = lastPoint, NowPoint = e.Location });
			}
		}

		//按下并移动
		private void parent_MouseMove(object sender, MouseEventArgs e) {
			// During a drag, LastPoint is the position from the previous move event, saved at the
			// bottom of this method. Each Draging therefore carries a single step, not the total
			// since the press. Example: moves to (50,5) then (53,2) give a step of (3,-3) on the
			// second event.
			if (dragStatus == VertexDragingStatus.MouseDown||dragStatus==VertexDragingStatus.MouseMoving) {
				dragStatus = VertexDragingStatus.MouseMoving;
				OnDraging(new VertexDragEventArgs() { Status = dragStatus, LastPoint = lastPoint, NowPoint = e.Location });
			} else if (VertexRect.Contains(e.Location)) {
				//捕获光标指针
				if (orgCursor == null && orgCursor != parent.Cursor && parent.Cursor != this.Cursor) {
					orgCursor = parent.Cursor;
					parent.Cursor = this.Cursor;
				}
			} else if (orgCursor != null && parent.Cursor == this.Cursor) {
				parent.Cursor = orgCursor;
				orgCursor = null;
			}
			// Updated on every move, dragging or not, so the next Draging has a previous position.
			lastPoint = e.Location;
		}

		//按下
		private void parent_MouseDown(object sender, MouseEventArgs e) {
			// A hidden handle starts no drag.
			if (visible) {
				// There is no button check here, so any mouse button pressed on the knob starts a
				// drag.
				if (VertexRect.Contains(e.Location)) {
					dragStatus = VertexDragingStatus.MouseDown;
					startDragPoint = e.Location;
					parent.Capture = true;
					OnStartDrag(new VertexDragEventArgs() { Status = dragStatus, LastPoint = startDragPoint });
				}
			}
		}

		private PointF GetVertexPoint() {
			// Top centre of the knob, where the stem begins. The stem ends at the knob height plus
			// the handle length below the top edge.
			return new PointF(parent.Width / 2, 0);
		}

		private PointF GetHandlerPoint() {
			return new PointF(parent.Width / 2 , vertexRadius * 2 + handlerLength);
		}
		#region 公有函数

		/// <summary>
		/// 绘制旋转手柄
		/// </summary>
		/// <param name="g"></param>
		public void DrawHandler(Graphics g) {
			using (var pen = new Pen(Color.Red, 1)) {
				g.DrawLine(pen, GetVertexPoint(), GetHandlerPoint());

	            // The knob is rounded up to whole pixels, then shrunk by 1 on each side so the
	            // 1-pixel outline stays inside VertexRect. A 6x6 knob draws as 4x4.
	            Rectangle circleRect = Rectangle.Ceiling(VertexRect);
	            circleRect.Inflate(-1, -1);

				// Any VertexType other than Circle or Square throws and aborts the paint.
				switch (vertexType) {
	                case VertexType.Circle:
	                    g.DrawEllipse(pen, circleRect);
	                    break;
	                case VertexType.Square:
	                    g.DrawRectangle(pen, circleRect);
					    break;
					default:
					    throw new ArgumentException("vertexType Err", "vertexType");
				}
			}
		}

		#endregion
	}
}
