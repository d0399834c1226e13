/*
 * Lets the user move or resize EditRect8 items drawn on a GControl with the mouse, while holding
 * them as a collection. The constructor hooks the control's Paint and mouse events. Paint draws
 * each item, MouseDown picks an edit mode and records anchor state, MouseMove applies the drag and
 * raises RectsChanged, and MouseUp may raise RectsChanged2 once per gesture. With two or more
 * items only a joint move is possible; with exactly one, its eight handles resize it and its body
 * moves it. Adding, replacing, removing or clearing items repaints the parent when one is set.
 */
namespace PdfEditor.Controls
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using System.Windows.Forms;

	using DORLAVIO.Ctrls;

	using PdfEditor.Utils;

	/// <summary>
	/// Represents a <see cref="EditRect8"/> collection.
	/// </summary>
	public class EditRect8s : Collection<EditRect8>
	{
		/// <summary>
		/// Control whose Paint and mouse events drive editing; only the constructor assigns it.
		/// </summary>
		private GControl parentControl;
		/// <summary>
		/// Edit mode chosen on mouse down; MouseMove switches on it to decide how the pointer
		/// changes the rectangles.
		/// </summary>
		private RectEditType editType;
		/// <summary>
		/// Set on every move while the button is held; MouseUp combines it with a position check to
		/// decide whether RectsChanged2 fires.
		/// </summary>
		private bool isRectChanged;
		
		/// <summary>
		/// Anchor that stays put while resizing: the opposite corner for corner drags, and for edge
		/// drags only the X or only the Y is used, the other coordinate being 0.
		/// </summary>
		private PointF fixPoint = PointF.Empty;
		/// <summary>
		/// Pointer position at press; move offsets are measured from here.
		/// </summary>
		private PointF mouseDownPt = PointF.Empty;
		private PointF mosueDownLocation = PointF.Empty;
		/// <summary>
		/// Top-left of each rectangle at press, indexed like the collection, so moves are computed
		/// from the start position rather than added up step by step.
		/// </summary>
		private List<PointF> mouseDownLocations = new List<PointF>();

		private bool isMouseDown;

		private Cursor moveCursor = Cursors.SizeAll;
		
		/// <summary>
		/// A null control hooks nothing, because the setter's comparison with the still-null field
		/// fails.
		/// </summary>
		public EditRect8s(GControl parentCtrl)
		{
			this.ParentCtrl = parentCtrl;
		}

		public GControl ParentCtrl
		{
			get { return this.parentControl; }
			private set
			{
				// The setter is private and called only from the constructor, so the handlers are
				// attached once.
				if (value != this.parentControl)
				{
					this.parentControl = value;
					this.parentControl.Paint += parentControl_Paint;
					this.parentControl.MouseDown += parentControl_MouseDown;
					this.parentControl.MouseUp += parentControl_MouseUp;
					this.parentControl.MouseMove += parentControl_MouseMove;
				}
			}
		}

		/// <summary>
		/// Gets or sets the move cursor.
		/// </summary>
		public Cursor MoveCursor
		{
			get { return this.moveCursor; }
			set { this.moveCursor = value; }
		}

		/// <summary>
		/// Returns null rather than an empty list when the collection is empty, and skips items
		/// whose Tag is null; a Tag that is not a T throws on the cast.
		/// </summary>
		public List<T> GetTags<T>()
		{
			if (this.Count > 0)
			{
				List<T> tagObjList = new List<T>();
				foreach (EditRect8 rect8 in this)
				{
					if (rect8.Tag != null)
						tagObjList.Add((T)rect8.Tag);
				}
				return tagObjList;
			}
			return null;
		}

		/// <summary>
		/// Compares with == on object, so it matches by reference; passing null matches an item
		/// whose Tag is null.
		/// </summary>
		public bool ContainsTag(object tagObj)
		{
			if (this.Count > 0)
			{
				foreach (EditRect8 rect8 in this)
				{
					if ((rect8 != null) && (rect8.Tag == tagObj))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the <see cref="EditRect8"/> edit type.
		/// </summary>
		public RectEditType EditType
		{
			get { return this.editType; }
			// MouseDown bypasses this setter and writes the field directly to reset the mode to
			// None.
			private set
			{
				if (this.editType != value)
				{
					
					this.editType = value;
				}
			}
		}

		public event EventHandler RectsChanged;
		public event EventHandler RectsChanged2;

		/// <summary>
		/// Determines whether the specified point is in any editing rectangle of <paramref name="editRect8s"/>.
		/// </summary>
		public static bool PointInEditRect8s(PointF pt, EditRect8s editRect8s)
		{
			if (editRect8s == null)
				return false;

			if (editRect8s.Count > 0)
			{
				foreach (EditRect8 rct8 in editRect8s)
				{
					if (EditRect8.PointInEditRect(pt, rct8))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Raised on every drag step, then repaints so the moved rectangles show.
		/// </summary>
		protected virtual void OnRectsChanged(EventArgs e)
		{
 			if (this.RectsChanged != null)
				this.RectsChanged(this, e);
			this.ParentCtrl.Invalidate();
		}

		/// <summary>
		/// Raised at most once per press-release gesture, from MouseUp.
		/// </summary>
		protected virtual void OnRectsChanged2(EventArgs e)
		{
			if (this.RectsChanged2 != null)
				this.RectsChanged2(this, e);
			this.ParentCtrl.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();

			if (this.ParentCtrl != null)
				this.ParentCtrl.Invalidate();
		}

		protected override void InsertItem(int index, EditRect8 item)
		{
			base.InsertItem(index, item);

			if (this.ParentCtrl != null)
				this.ParentCtrl.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);

			if (this.ParentCtrl != null)
				this.ParentCtrl.Invalidate();
		}

		protected override void SetItem(int index, EditRect8 item)
		{
			base.SetItem(index, item);

			if (this.ParentCtrl != null)
				this.ParentCtrl.Invalidate();
		}

		#region Event Handle Method
		/// <summary>
		/// Items are drawn in collection order, so later items paint over earlier ones.
		/// </summary>
		private void parentControl_Paint(object sender, DORLAVIO.Forms.SkinPaintEventArgs e)
		{
			if (Count > 0)
			{
				foreach (EditRect8 rect in this)
				{
					rect.Draw(e.Graphics);
				}
			}
		}

		private void parentControl_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				this.isRectChanged = true;
				// Group move: the offset from the press point is added to each stored start
				// location, keeping sizes. Press at (100,100) and pointer at (110,95) move a
				// rectangle that started at (20,30) to (30,25).
				if ((this.Count > 1) && (this.EditType == RectEditType.MoveRect))
				{
					SizeF size = SizeF.Empty;
					SizeF offsetPoint = new SizeF(e.Location.X - this.mouseDownPt.X,
						e.Location.Y - this.mouseDownPt.Y);
					for (int i = 0; i < this.Count; i++)
					{
						size = this[i].Rect.Size;
						this[i].Rect = new RectangleF(this.mouseDownLocations[i] + offsetPoint, size);
					}
					this.OnRectsChanged(EventArgs.Empty);
				}
				else if (this.Count == 1)
				{
					
					// Single rectangle: corner drags rebuild it from the fixed corner and the
					// pointer; edge drags change one axis only.
					EditRect8 rect = this[0];
					bool flag = true;
					switch (this.editType)
					{
						case RectEditType.MoveRect:
							SizeF offSize = new SizeF(e.Location.X - this.mouseDownPt.X,
								e.Location.Y - this.mouseDownPt.Y);
							rect.Rect = new RectangleF(this.mouseDownLocations[0] + offSize, rect.Rect.Size);
							break;
						case RectEditType.DragLeftTop:
							rect.Rect = GraphUtil.DoublePoint2Rect(this.fixPoint, e.Location);
							break;
						case RectEditType.DragLeftBottom:
							rect.Rect = GraphUtil.DoublePoint2Rect(this.fixPoint, e.Location);
							break;
						case RectEditType.DragRightTop:
							rect.Rect = GraphUtil.DoublePoint2Rect(this.fixPoint, e.Location);
							break;
						case RectEditType.DragRightBottom:
							rect.Rect = GraphUtil.DoublePoint2Rect(this.fixPoint, e.Location);
							break;
						case RectEditType.DragMidLeft:
							// Min/Max let the pointer cross the fixed edge without a negative
							// width: fixPoint.X 50 and pointer X 30 give Left 30, Right 50.
							rect.Rect = RectangleF.FromLTRB(Math.Min(e.Location.X, this.fixPoint.X), rect.Rect.Top,
								Math.Max(e.Location.X, this.fixPoint.X), rect.Rect.Bottom);
							break;
						case RectEditType.DragMidRight:
							rect.Rect = RectangleF.FromLTRB(Math.Min(e.Location.X, this.fixPoint.X), rect.Rect.Top,
								Math.Max(e.Location.X, this.fixPoint.X), rect.Rect.Bottom);
							break;
						case RectEditType.DragMidTop:
							rect.Rect = RectangleF.FromLTRB(rect.Rect.Left, Math.Min(e.Location.Y, this.fixPoint.Y),
								rect.Rect.Right, Math.Max(e.Location.Y, this.fixPoint.Y));
							break;
						case RectEditType.DragMidBottom:
							rect.Rect = RectangleF.FromLTRB(rect.Rect.Left, Math.Min(e.Location.Y, this.fixPoint.Y),
								rect.Rect.Right, Math.Max(e.Location.Y, this.fixPoint.Y));
							break;
						// Mode None means the press missed the rectangle, so nothing changes and
						// no event is raised.
						default:
							flag = false;
							break;
					}
					if (flag)
					{
						this.OnRectsChanged(EventArgs.Empty);
					}
				}
			}
			else
			{
				// Hover only sets the cursor; with two or more items any rectangle shows SizeAll.
				if (this.Count > 1)
				{
					if(PointInEditRect8s(e.Location, this))
					{
						this.ParentCtrl.Cursor = Cursors.SizeAll;
					}
				}
				else if (this.Count == 1)
				{
					EditRect8 rect = this[0];
					// Handles are tested before the body, so where a handle overlaps the rectangle
					// the resize cursor wins.
					if (rect.LeftTopRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNWSE;
					}
					else if (rect.MidTopRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNS;
					}
					else if (rect.RightTopRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNESW;
					}
					else if (rect.MidRightRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeWE;
					}
					else if (rect.RightBottomRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNWSE;
					}
					else if (rect.MidBottomRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNS;
					}
					else if (rect.LeftBottomRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeNESW;
					}
					else if (rect.MidLeftRect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = Cursors.SizeWE;
					}
					else if (rect.Rect.Contains(e.Location))
					{
						this.ParentCtrl.Cursor = this.MoveCursor;
					}
				}
			}
		}

		/// <summary>
		/// State is reset on any button, but only a left press arms dragging.
		/// </summary>
		private void parentControl_MouseDown(object sender, MouseEventArgs e)
		{
			this.isRectChanged = false;
			this.mouseDownPt = e.Location;
			this.mouseDownLocations.Clear();
			this.editType = RectEditType.None;
			if (e.Button == MouseButtons.Left)
			{
				if (this.Count > 1)
				{
					if (PointInEditRect8s(e.Location, this))
					{
						this.EditType = RectEditType.MoveRect;
						for (int i = 0; i < this.Count; i++)
						{
							this.mouseDownLocations.Add(this[i].Rect.Location);
						}
					}
					else
					{
						this.isRectChanged = false;
					}
				}
				else if (this.Count == 1)
				{
					EditRect8 rect = this[0];
					if (rect.LeftTopRect.Contains(e.Location))
					{
						this.fixPoint = rect.RightBottom;
						this.EditType = RectEditType.DragLeftTop;
					}
					else if (rect.MidTopRect.Contains(e.Location))
					{
						// Only the Y of this anchor is read by the DragMidTop case.
						this.fixPoint = new PointF(0, rect.MidBottom.Y);
						this.EditType = RectEditType.DragMidTop;
					}
					else if (rect.RightTopRect.Contains(e.Location))
					{
						this.fixPoint = rect.LeftBottom;
						this.EditType = RectEditType.DragRightTop;
					}
					else if (rect.MidRightRect.Contains(e.Location))
					{
						this.fixPoint = new PointF(rect.MidLeft.X, 0);
						this.EditType = RectEditType.DragMidRight;
					}
					else if (rect.RightBottomRect.Contains(e.Location))
					{
						this.fixPoint = rect.LeftTop;
						this.EditType = RectEditType.DragRightBottom;
					}
					else if (rect.MidBottomRect.Contains(e.Location))
					{
						this.fixPoint = new PointF(0, rect.MidTop.Y);
						this.EditType = RectEditType.DragMidBottom;
					}
					else if (rect.LeftBottomRect.Contains(e.Location))
					{
						this.fixPoint = rect.RightTop;
						this.EditType = RectEditType.DragLeftBottom;
					}
					else if (rect.MidLeftRect.Contains(e.Location))
					{
						this.fixPoint = new PointF(rect.MidRight.X, 0);
						this.EditType = RectEditType.DragMidLeft;
					}
					else if (rect.Rect.Contains(e.Location))
					{
						// A body hit stores one start location, matching the index used by the
						// single-item move case.
						this.mouseDownLocations.Add(rect.Rect.Location);
						this.EditType = RectEditType.MoveRect;
					}
					else
					{
						this.isRectChanged = false;
					}
				}
				this.isMouseDown = true;
			}
		}

		private void parentControl_MouseUp(object sender, MouseEventArgs e)
		{
			this.isMouseDown = false;
			// Fires only if the pointer moved while pressed and the release point differs from the
			// press point; a drag ending exactly where it started raises nothing.
			if (this.isRectChanged && e.Location != this.mouseDownPt)
			{
				this.OnRectsChanged2(EventArgs.Empty);
			}
		}
		#endregion
	}
}
