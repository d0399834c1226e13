/*
 * Lets the user reorder items of a GCustomListBox by dragging them with the left mouse button. A
 * press on an item records the start index. Once the pointer moves vertically past StartDragRange,
 * each move raises PerpareMoveItem, draws an insert mark, tracks the item under the pointer as the
 * target and starts a timer that scrolls while the pointer stays near the top or bottom edge. On
 * release the class works out the final target and raises BeginMoveItem. It then moves all
 * selected items in one batched update unless a MoveingItem handler takes over, and raises
 * EndMoveItem. Losing focus or removing a control from the list cancels the drag.
 */
using System;
using System.Collections.Generic;
using DORLAVIO.Ctrls;
using System.Drawing;
using System.Windows.Forms;
using PdfEditor.Controls;

namespace PdfEditor.Utils
{
    /// <summary>
    /// Works through the list's mouse, focus and GControlRemoved events, wired in the constructor;
    /// no code in the class detaches them.
    /// </summary>
    public class DragThumbAnimation
    {
        private GCustomListBox lvTaskList;

        /// <summary>
        /// Index of the item pressed at drag start, or -1 when none; reset to -1 after an animated
        /// release.
        /// </summary>
        private int startIndex = -1;
        /// <summary>
        /// Current drop target index; MouseMove sets it to the item under the pointer and the
        /// auto-scroll timer moves it one step at a time.
        /// </summary>
        private int endIndex = -1;
        /// <summary>
        /// Item under the pointer on the latest move, -1 when the pointer is over empty space.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Vertical distance in pixels the pointer must exceed, measured from the press point,
        /// before a drag starts.
        /// </summary>
        private int startDragRange = 10;
        private bool isMouseDown;
        /// <summary>
        /// True from the first accepted drag move until release or cancel; while set, MouseMove
        /// skips the threshold test.
        /// </summary>
        private bool isAnimated;
        private GImage imgThumb;
        private Point mouseDownStartPos = Point.Empty;
        /// <summary>
        /// Last pointer position seen by MouseMove and read by the timer, so scrolling continues
        /// while the pointer rests near an edge.
        /// </summary>
        private Point mouseCurrentPos;
        private Timer autoScrollTimer;
        /// <summary>
        /// The timer takes this value once, in the constructor.
        /// </summary>
        private int interval = 100;
        private Cursor dragCursor = CursorTools.DragFileCursor;

        /// <summary>
        /// Sets a light-blue insert mark color, subscribes to the list's events and builds the
        /// auto-scroll timer; the timer is not started here.
        /// </summary>
        public DragThumbAnimation(GCustomListBox list)
        {
            this.lvTaskList = list;
            lvTaskList.InsertMarkColor = Color.FromArgb(255, Color.LightBlue);
            lvTaskList.MouseDown += new MouseEventHandler(lvDownloadTaskList_MouseDown);
            lvTaskList.MouseMove += new MouseEventHandler(lvDownloadTaskList_MouseMove);
            lvTaskList.MouseUp += new MouseEventHandler(lvDownloadTaskList_MouseUp);
            lvTaskList.LostFocus += new EventHandler(lvDownloadTaskList_LostFocus);
            list.GControlRemoved += new GControlEventHandler(this.list_GControlRemoved);

            autoScrollTimer = new Timer();
            autoScrollTimer.Interval = interval;
            autoScrollTimer.Tick += new EventHandler(autoScrollTimer_Tick);
        }

        /// <summary>
        /// The test is a strict greater-than: with a press at Y 100 and the default of 10, a move
        /// to Y 110 does nothing and a move to Y 111 starts the drag.
        /// </summary>
        public int StartDragRange
        {
            get
            {
                return startDragRange;
            }
            set
            {
                startDragRange = value;
            }
        }

        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }

        /// <summary>
        /// Index -1 clears the mark and restores the default cursor; other indices outside
        /// 0..Count-1 are ignored. GPhotoViewExt receives the index as is, while the plain list
        /// receives index - 1, with after passed through unchanged.
        /// </summary>
        private void SetInsertMark(int index, bool after)
        {
            if (lvTaskList != null)
            {
                if (index == -1)
                {
                    lvTaskList.Cursor = Cursors.Default;
                }
            }

            if (lvTaskList != null)
            {
                if (index == -1 || (index >= 0 && index < lvTaskList.Items.Count))
                {
                    if (lvTaskList is GPhotoViewExt)
                    {
                        GPhotoViewExt gui = (GPhotoViewExt)lvTaskList;

                        gui.SetInsertMark(index, after);
                    }
                    else
                    {
                        lvTaskList.SetInsertMark(index - 1, after);
                    }
                }
            }
        }

        private void DestroyImgThubm()
        {
        }

        private void CreateImgThumb()
        {
        }

        /// <summary>
        /// Keeps the thumb's X and centers it vertically on the pointer; nothing happens while
        /// imgThumb is null.
        /// </summary>
        private void SetThumbPos(Point currentMousePos)
        {
            if (imgThumb != null)
            {
                imgThumb.Location = new Point(imgThumb.Location.X, currentMousePos.Y - imgThumb.Height / 2);
            }
        }
        #region Mouse Event
        /// <summary>
        /// Only a left press on a list with at least two items arms a drag, and only when it lands
        /// on an item; startIndex and endIndex both start at that item.
        /// </summary>
        public void lvDownloadTaskList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && lvTaskList.Items.Count > 1)
            {
                this.startIndex = this.endIndex = this.lvTaskList.IndexFromPoint(e.Location);

                if (startIndex != -1)
                {
                    this.isMouseDown = true;
                    mouseDownStartPos = e.Location;
                }
            }
        }
       
        /// <summary>
        /// Called on every move; before a drag starts it returns until the button is held and the
        /// vertical threshold is passed.
        /// </summary>
        public void lvDownloadTaskList_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.isAnimated)
            {
                if (!this.isMouseDown || Math.Abs(e.Location.Y - this.mouseDownStartPos.Y) <= startDragRange)
                {
                    return;
                }
            }

            #region preinit move
            // Handlers see the indices as they stand before this move updates endIndex.
            MoveItemEventAgrs preInitMoveEventArgs = new MoveItemEventAgrs(this.startIndex, this.endIndex);

            OnPerpareMoveItem(sender, preInitMoveEventArgs);

            if (preInitMoveEventArgs.Cancel)
            {
                // Cancelling ends the drag, including one that is already animating.
                CancelMoveItem();
                autoScrollTimer.Stop();
                return;
            }
            #endregion

            this.lvTaskList.Cursor = this.dragCursor;

            // The mark goes after the target unless the target is the first item. In a
            // GPhotoViewExt the first item still gets an after-mark when the pointer is in its
            // right half (multi-column) or lower half (single column).
            bool check_add_line = true;

            if (lvTaskList is GPhotoViewExt)
            {
                GPhotoViewExt src = (GPhotoViewExt)lvTaskList;
                GCustomListItem item = lvTaskList.Items[endIndex];
                bool right_draw = false;

                if (src.IsMultiColumns)
                {
                    right_draw = e.Location.X >= item.Right - item.Width / 2;
                }
                else
                {
                    right_draw = e.Location.Y >= item.Bottom - item.Height / 2;
                }

                if (endIndex == 0 && !right_draw)
                {
                    check_add_line = false;
                }
            }
            else
            {
                check_add_line = endIndex == 0 ? false : true;
            }

            // The mark uses endIndex from before this move, so it trails the pointer by one event.
            SetInsertMark(endIndex, check_add_line);
            this.isAnimated = true;
            #region drag thumb
            this.CreateImgThumb();
            SetThumbPos(e.Location);
            #endregion
            // endIndex changes only when the pointer is over an item, so empty space keeps the
            // last target.
            this.currentIndex = this.lvTaskList.IndexFromPoint(e.Location);

            if (currentIndex != endIndex && currentIndex != -1)
            {
                endIndex = currentIndex;
            }

            // Calling this on every move is harmless: ListAutoScroll starts the timer only when it
            // is stopped, and the tick stops it again away from the edges.
            ListAutoScroll(e.Location);
        }

        public void lvDownloadTaskList_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUpDone(e);
        }

        public void lvDownloadTaskList_MouseLeave(object sender, EventArgs e)
        {
        }

        public void lvDownloadTaskList_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the mark and flags but leaves startIndex and endIndex; the next press overwrites
        /// them.
        /// </summary>
        public void lvDownloadTaskList_LostFocus(object sender, EventArgs e)
        {
            CancelMoveItem();
        }

        #endregion


        private void list_GControlRemoved(object sender, GControlEventArgs e)
        {
            CancelMoveItem();
        }

        /// <summary>
        /// Always clears the mark, the mouse state and the timer. The move runs only after an
        /// animated drag whose target differs from the start and whose indices are both still
        /// within the list.
        /// </summary>
        private void MouseUpDone(MouseEventArgs mouseUp)
        {

            this.SetInsertMark(-1, true);
            this.isMouseDown = false;
            autoScrollTimer.Stop();
            DestroyImgThubm();

            if (isAnimated)
            {
                isAnimated = false;

                if (startIndex != -1 && startIndex != endIndex)
                {
                    lvTaskList.PointToClient(Control.MousePosition);

                    if (CheckIndexExist(endIndex) && CheckIndexExist(startIndex))
                    {
                        OnBeginMoveItem(this.lvTaskList, new MoveItemEventAgrs(startIndex, endIndex));

                        MoveDireType mdt = MoveDireType.None;
                        bool right_draw = false;
                        int actural_target = -1;
                        bool begin_test = true;
                        if (lvTaskList is GPhotoViewExt)
                        {
                            GPhotoViewExt src = (GPhotoViewExt)lvTaskList;

                            GCustomListItem item = lvTaskList.Items[endIndex];

                            if (src.IsMultiColumns)
                            {
                                right_draw = mouseUp.Location.X >= item.Right - item.Width / 2;
                            }
                            else
                            {
                                right_draw = mouseUp.Location.Y >= item.Bottom - item.Height / 2;
                            }

                            if (endIndex == 0 && !right_draw)
                            {
                                begin_test = false;
                            }

                            actural_target = endIndex;

                            // For GPhotoViewExt the target is endIndex itself; the direction is
                            // Front only when dropping on the first half of item 0, otherwise
                            // Back.
                            mdt = begin_test ? MoveDireType.Back : MoveDireType.Front;
                        }
                        else
                        {
                            // For a plain list the pointer's half matters only on the last item.
                            if (endIndex == lvTaskList.Items.Count - 1)
                            {
                                GCustomListItem item = lvTaskList.Items[endIndex];
                                right_draw = mouseUp.Location.Y >= item.Bottom - item.Height / 2;
                            }

                            // Moving down targets the item before endIndex, except when the
                            // pointer is in the lower half of the last item. Example: start 2 and
                            // end 5 in 10 items gives 4; start 2 and end 9 with the pointer in its
                            // lower half gives 9; moving up from 5 to 2 gives 2.
                            actural_target = endIndex > startIndex ? (right_draw ? endIndex : endIndex - 1) : endIndex;
                            mdt = MoveDireType.None;
                        }

                        DragEnd(startIndex, actural_target, mdt);

                        // Handlers get zero indices here, not the move's indices.
                        OnEndMoveItem(this.lvTaskList, new MoveItemEventAgrs(0, 0));
                    }
                }

                // Indices are reset only after an animated drag.
                this.startIndex = this.endIndex = -1;
            }
        }

        /// <summary>
        /// Saves the scroll position and gathers the selected items, sorted ascending by ItemsSort.
        /// It does nothing when the target is one of those items.
        /// </summary>
        private void DragEnd(int startIndex, int endIndex, MoveDireType moveDirection)
        {
            Point pos = lvTaskList.AutoScrollPosition;

            List<GCustomListItem> lst = new List<GCustomListItem>();

            // first ,sort the item
            foreach (GCustomListItem item in lvTaskList.SelectedItems)
            {
                lst.Add(item);
            }

            lst.Sort(new PdfEditor.Forms.ItemsSort(SortOrder.Ascending));

            if (CheckIndexValid(endIndex, lst))
            {
                // Handlers may set CancelPreDefineMove to do the move themselves; the sorted list,
                // the indices and the direction are passed to them.
                MoveingItemEventAgrs moveingEventArgs = new MoveingItemEventAgrs(false, lst, startIndex, endIndex, moveDirection);

                OnMoveingItem(lvTaskList, moveingEventArgs);

                if (!moveingEventArgs.CancelPreDefineMove)
                {
                    this.lvTaskList.BeginUpdate();

                    if (lst.Count > 0)
                    {
                        // The first selected item goes to the target. Each later one is moved
                        // relative to the item before it, using that item's index as it stands
                        // after the earlier moves: its index when moving down, one past it when
                        // moving up.
                        lvTaskList.Items.MoveItem(lst[0].Index, endIndex);

                        for (int i = 1; i < lst.Count; i++)
                        {
                            lvTaskList.Items.MoveItem(lst[i].Index, endIndex >= startIndex ? lst[i - 1].Index : lst[i - 1].Index + 1);
                        }

                        // Reselecting restores the multi-selection after the moves.
                        lvTaskList.SelectedItem = lst[0];

                        for (int i = 1; i < lst.Count; i++)
                        {
                            lst[i].Selected = true;
                        }
                    }

                    // Restoring the saved position after EndUpdate keeps the view where it was
                    // before the move.
                    lvTaskList.EndUpdate();
                    lvTaskList.AutoScrollPosition = pos;
                }
            }
        }

        /// <summary>
        /// Returns false when any item in lst already sits at targetIndex; an empty list counts as
        /// valid.
        /// </summary>
        private bool CheckIndexValid(int targetIndex, List<GCustomListItem> lst)
        {
            bool valid = true;

            foreach (GCustomListItem item in lst)
            {
                if (item.Index == targetIndex)
                {
                    valid = false;
                    break;
                }
            }

            return valid;
        }

        /// <summary>
        /// Leaves the auto-scroll timer and the indices as they are.
        /// </summary>
        private void CancelMoveItem()
        {
            SetInsertMark(-1, true);
            DestroyImgThubm();

            this.isMouseDown = false;
            this.isAnimated = false;
        }

        private void ListAutoScroll(Point currentPos)
        {
            this.mouseCurrentPos = currentPos;

            if (!autoScrollTimer.Enabled)
            {
                this.autoScrollTimer.Start();
            }
        }

        /// <summary>
        /// Within half of endIndex's item height from the bottom edge, the target steps down one
        /// item and scrolls it into view; the top edge works the same way upward; elsewhere the
        /// timer stops. Example: with the bottom at 400 and an item height of 40, Y 380 or more
        /// steps down on every tick until the last item.
        /// </summary>
        private void autoScrollTimer_Tick(object sender, EventArgs e)
        {
            if (this.mouseCurrentPos.Y >= lvTaskList.ClientRectangle.Bottom - lvTaskList.GetItemHeight(endIndex) / 2)
            {
                if (endIndex < lvTaskList.Items.Count - 1)
                {
                    lvTaskList.MakeItemVisible(endIndex + 1);
                    endIndex++;
                }
            }
            else if (this.mouseCurrentPos.Y <= lvTaskList.ClientRectangle.Top + lvTaskList.GetItemHeight(endIndex) / 2)
            {
                if (endIndex > 0)
                {
                    lvTaskList.MakeItemVisible(endIndex - 1);
                    endIndex--;
                }
            }
            else
            {
                this.autoScrollTimer.Stop();
            }
        }

        /// <summary>
        /// True for 0 through Count - 1.
        /// </summary>
        private bool CheckIndexExist(int index)
        {
            return index > -1 && index < lvTaskList.Items.Count;
        }
        #region Event
        public event MoveItemEventHandler BeginMoveItem;

        public event MoveItemEventHandler EndMoveItem;

        /// <summary>
        /// Raised on every drag move, including the first; setting Cancel ends the drag.
        /// </summary>
        public event MoveItemEventHandler PerpareMoveItem;

        /// <summary>
        /// Raised just before the built-in move, and only when the target is not one of the
        /// selected items.
        /// </summary>
        public event MoveingItemEventHandler MoveingItem;

        protected virtual void OnEndMoveItem(object sender, MoveItemEventAgrs e)
        {
            if (EndMoveItem != null)
            {
                EndMoveItem(sender, e);
            }
        }

        protected virtual void OnBeginMoveItem(object sender, MoveItemEventAgrs e)
        {
            if (BeginMoveItem != null)
            {
                BeginMoveItem(sender, e);
            }
        }

        protected virtual void OnPerpareMoveItem(object sender, MoveItemEventAgrs e)
        {
            if (PerpareMoveItem != null)
            {
                PerpareMoveItem(sender, e);
            }
        }

        protected virtual void OnMoveingItem(object sender, MoveingItemEventAgrs e)
        {
            if (MoveingItem != null)
            {
                MoveingItem(sender, e);
            }
        }
        #endregion
        #region Event Define

        /// <summary>
        /// Only the Cancel value set by PerpareMoveItem handlers is read; the Begin and End events
        /// ignore it.
        /// </summary>
        public class MoveItemEventAgrs : EventArgs
        {
            private int startIndex;
            private int endIndex;
            private bool cancel;

            public MoveItemEventAgrs(int startIndex, int endIndex)
            {
                this.startIndex = startIndex;
                this.endIndex = endIndex;
                this.cancel = false;
            }

            public bool Cancel
            {
                get
                {
                    return cancel;
                }

                set
                {
                    cancel = value;
                }
            }

            public int StartIndex
            {
                get
                {
                    return startIndex;
                }
            }

            public int EndIndex
            {
                get
                {
                    return endIndex;
                }
            }
        }

        /// <summary>
        /// CancelPreDefineMove starts as the constructor argument (false from DragEnd) and is read
        /// back after the handlers run.
        /// </summary>
        public class MoveingItemEventAgrs : EventArgs
        {
            private MoveDireType moveDirection;
            private int endIndex;
            private int startIndex;
            private bool cancelPreDefineMove;
            private List<GCustomListItem> lst;

            // if not cancel , moving item will do move the item in original position so use true property
            public MoveingItemEventAgrs(bool cancelMoveAction, List<GCustomListItem> lst, int startIndex, int endIndex, MoveDireType moveDirection)
            {
                this.cancelPreDefineMove = cancelMoveAction;
                this.lst = lst;
                this.endIndex = endIndex;
                this.startIndex = startIndex;
                this.moveDirection = moveDirection;
            }

            /// <summary>
            /// None for plain lists; Back or Front for GPhotoViewExt.
            /// </summary>
            public MoveDireType MoveDirection
            {
                get
                {
                    return moveDirection;
                }
            }

            public int EndIndex
            {
                get
                {
                    return endIndex;
                }
            }

            public int StartIndex
            {
                get
                {
                    return startIndex;
                }
            }

            public bool CancelPreDefineMove
            {
                get
                {
                    return cancelPreDefineMove;
                }
                set
                {
                    cancelPreDefineMove = value;
                }
            }

            /// <summary>
            /// The selected items sorted ascending; this is the same list instance that DragEnd
            /// then moves and reselects.
            /// </summary>
            public List<GCustomListItem> Lst
            {
                get
                {
                    return lst;
                }
            }
        }

        public delegate void MoveItemEventHandler(object sender, MoveItemEventAgrs e);
        public delegate void MoveingItemEventHandler(object sender, MoveingItemEventAgrs e);
        #endregion
    }
}
