namespace PdfEditor.Controls.GraphicCtrls {
	using System;
	using System.Drawing;

	/// <summary>
	/// 顶点拖拽事件的参数
	/// </summary>
	public class VertexDragEventArgs: EventArgs {

		#region 域及属性

		public Point LastPoint { get; set; }
		public Point NowPoint { get; set; }
		public VertexDragingStatus Status { get; set; }

		#endregion

		#region 方法

		/// <summary>
		/// 鼠标移动的距离
		/// </summary>
		/// <returns></returns>
		public Size FromLast() {
			// The result is NowPoint minus LastPoint. From (10,5) to (13,9) this gives Size(3,4).
			// Its meaning depends on which LastPoint the sender supplied.
			return (Size)(NowPoint - (Size)LastPoint);
		}

		/// <summary>
		/// 水平距离
		/// </summary>
		/// <returns></returns>
		public int GetDeltaX() {
			// The difference is positive when moving right. GetDeltaY is positive when moving
			// down, because screen Y grows downward.
			Point pt = NowPoint;
			return (pt.X - LastPoint.X);
		}

		/// <summary>
		/// 垂直距离
		/// </summary>
		/// <returns></returns>
		public int GetDeltaY() {
			Point pt = NowPoint;
			return (pt.Y - LastPoint.Y);
		}
		#endregion
	}
}
