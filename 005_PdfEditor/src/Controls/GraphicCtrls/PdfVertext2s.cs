/*
 * Keeps an ordered list of PdfVertex2 handles that can be hit-tested, shifted, drawn and dragged
 * with the mouse. Changes to the list go through the Collection overrides, which raise added,
 * deleted, cleared or changed events after the base list is updated. Mouse messages passed to
 * HandeMessage drive one drag at a time. A left-button press picks the first vertex under the
 * cursor and raises StartDrag, each move sets that vertex's Point to the cursor and raises
 * Draging, and release raises EndDrag. The mouseDownVertex field is the only state the three mouse
 * handlers share, so moves drag nothing unless a press has hit a vertex first.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace PdfEditor.Controls.GraphicCtrls {
    public class PdfVertex2s : Collection<PdfVertex2> {

        public PdfVertex2s() {
        }

        /// <summary>
        /// Returns true at the first non-null vertex that reports the point as on it. An empty list
        /// or a list of only nulls gives false.
        /// </summary>
        public bool IsPointOnVertexs(PointF pt) {
            if (this.Count > 0) {
                foreach (PdfVertex2 item in this) {
                    if (item != null && item.IsPointOnVertex(pt)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Hands the same delta to each vertex's own Offset, in list order.
        /// </summary>
        public void Offset(float dx, float dy) {
            if (this.Count > 0) {
                foreach (PdfVertex2 item in this) {
                    item.Offset(dx, dy);
                }
            }
        }

        /// <summary>
        /// Only the down, move and up message types are routed to handlers; any other type is
        /// ignored.
        /// </summary>
        public void HandeMessage(MsgArgs msg) {
            switch (msg.MsgType) {
                case MsgType.MouseDown:
                    OnMouseDown(msg.MouseArgs);
                    break;
                case MsgType.MouseMove:
                    OnMouseMove(msg.MouseArgs);
                    break;
                case MsgType.MouseUp:
                    OnMouseUp(msg.MouseArgs);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Searches by index and returns the first hit, so where vertices overlap the lowest index
        /// wins. Returns null when nothing is hit.
        /// </summary>
        public PdfVertex2 CheckMouseOnVertex(PointF pt) {
            if (this.Count > 0) {
                PdfVertex2 v = null;
                for (int i = 0; i < this.Count; i++) {
                    v = this[i];
                    if (v!=null && v.IsPointOnVertex(pt)) {
                        return v;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Draws each non-null vertex in list order, so a later vertex paints over an earlier one
        /// on the same Graphics.
        /// </summary>
        public void DrawVertexs(Graphics g) {
            if (this.Count > 0) {
                foreach (PdfVertex2 item in this) {
                    if (item != null) {
                        item.DrawVertex(g);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only tags whose runtime type passes the "is T" test. An empty collection returns
        /// null, but a non-empty one with no match returns an empty list, so callers must handle
        /// both.
        /// </summary>
        public System.Collections.Generic.List<T> GetTags<T>() {
            if (this.Count == 0) {
                return null;
            }
            System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
            foreach (PdfVertex2 item in this) {
                if (item != null && item.Tag is T) {
                    items.Add((T)item.Tag);
                }
            }
            return items;
        }
        /// <summary>
        /// Copies each vertex's Point in index order; an empty collection yields an empty list.
        /// </summary>
        public System.Collections.Generic.List<PointF> GetPoints() {
            System.Collections.Generic.List<PointF> items = new System.Collections.Generic.List<PointF>();
            for (int i = 0; i < this.Count; i++) {
                items.Add(this[i].Point);
            }
            return items;
        }

        /// <summary>
        /// Holds the vertex grabbed by a left press. It is non-null only from a press that hit a
        /// vertex until the next MouseUp, and it is the vertex OnMouseMove repositions.
        /// </summary>
        PdfVertex2 mouseDownVertex = null;
        PdfVertex2 mouseOnVertex = null;

        public PdfGraphics ParentGraphics {
            get;
            set;
        }

        public event EventHandler<PdfVertex2Args> VertexAdded;
        public event EventHandler<PdfVertex2Args> VertexDeled;
        public event EventHandler VertexCleared;
        public event EventHandler<PdfVertex2ChangedArgs> VertexChanged;
        public event EventHandler<PdfVertex2Args> StartDrag;
        public event EventHandler<PdfVertex2Args> Draging;
        public event EventHandler<PdfVertex2Args> EndDrag;

        /// <summary>
        /// Add and Insert end up here, and the event fires only after the base list already holds
        /// the item.
        /// </summary>
        protected override void InsertItem(int index, PdfVertex2 item) {
            base.InsertItem(index, item);
            this.OnVertexAdded(new PdfVertex2Args(item));
        }
        /// <summary>
        /// The vertex is read before removal so that VertexDeled can still carry it once it has
        /// left the list.
        /// </summary>
        protected override void RemoveItem(int index) {
            PdfVertex2 item = this[index];
            base.RemoveItem(index);
            this.OnVertexDeled(new PdfVertex2Args(item));
        }
        /// <summary>
        /// The cleared event carries no vertices, so any handler that needs the old items must read
        /// them before Clear runs.
        /// </summary>
        protected override void ClearItems() {
            base.ClearItems();
            this.OnVertexCleared(EventArgs.Empty);
        }
        /// <summary>
        /// The replaced vertex is captured first so the event can report the index, the old vertex
        /// and the new one together.
        /// </summary>
        protected override void SetItem(int index, PdfVertex2 item) {
            PdfVertex2 orgItem = this[index];
            base.SetItem(index, item);
            this.OnVertexChanged(new PdfVertex2ChangedArgs(index, orgItem, item));
        }

        /// <summary>
        /// Copying the delegate to a local before the null check means an unsubscribe between the
        /// check and the call cannot lead to invoking null. The other raise helpers use the same
        /// pattern.
        /// </summary>
        protected virtual void OnStartDrag(PdfVertex2Args e) {
            EventHandler<PdfVertex2Args> h = this.StartDrag;
            if (h != null) {
                h(this, e);
            }
        }

        protected virtual void OnDraging(PdfVertex2Args e) {
            EventHandler<PdfVertex2Args> h = this.Draging;
            if (h != null) {
                h(this, e);
            }
        }
        protected virtual void OnEndDrag(PdfVertex2Args e) {
            EventHandler<PdfVertex2Args> h = this.EndDrag;
            if (h != null) {
                h(this, e);
            }
        }

        protected virtual void OnVertexAdded(PdfVertex2Args e) {
            EventHandler<PdfVertex2Args> h = this.VertexAdded;
            if (h != null) {
                h(this, e);
            }
        }
        protected virtual void OnVertexDeled(PdfVertex2Args e) {
            EventHandler<PdfVertex2Args> h = this.VertexDeled;
            if (h != null) {
                h(this, e);
            }
        }

        protected virtual void OnVertexCleared(EventArgs e) {
            EventHandler h = this.VertexCleared;
            if (h != null) {
                h(this, e);
            }
        }

        protected virtual void OnVertexChanged(PdfVertex2ChangedArgs e) {
            EventHandler<PdfVertex2ChangedArgs> h = this.VertexChanged;
            if (h != null) {
                h(this, e);
            }
        }

        /// <summary>
        /// A press with any button other than left is ignored. A left press that misses every
        /// vertex sets mouseDownVertex to null, so later moves drag nothing.
        /// </summary>
        private void OnMouseDown(MouseEventArgs e) {
            if (e.Button != MouseButtons.Left) {
                return;
            }
            mouseDownVertex = this.CheckMouseOnVertex(e.Location);
            if (mouseDownVertex !=null) {
                OnStartDrag(new PdfVertex2Args(mouseDownVertex));
            }
        }
        /// <summary>
        /// Snaps the vertex to the cursor rather than adding a delta. For example, a vertex at
        /// (10,10) grabbed at (12,11) and moved to (20,20) ends at (20,20).
        /// </summary>
        private void OnMouseMove(MouseEventArgs e) {
            if (this.Count > 0) {
                if (mouseDownVertex != null) {
                    mouseDownVertex.Point = e.Location;
                    OnDraging(new PdfVertex2Args(mouseDownVertex));
                }
            }
        }
        /// <summary>
        /// EndDrag fires only if a drag had started, but the grab is cleared on every mouse up.
        /// </summary>
        private void OnMouseUp(MouseEventArgs e) {
            if (mouseDownVertex != null) {
                OnEndDrag(new PdfVertex2Args(mouseDownVertex));
            }
            mouseDownVertex = null;
        }
    }
    /// <summary>
    /// Reports the slot Index whose vertex OrgVertex was replaced by NewVertex.
    /// </summary>
    public class PdfVertex2ChangedArgs : EventArgs {
        public PdfVertex2ChangedArgs(int index, PdfVertex2 orgVertex, PdfVertex2 newVertex) {
            this.Index = index;
            this.OrgVertex = orgVertex;
            this.NewVertex = newVertex;
        }

        public PdfVertex2 OrgVertex {
            get; private set;
        }
        public PdfVertex2 NewVertex {
            get; private set;
        }
        public int Index {
            get; private set;
        }
    }

    /// <summary>
    /// Pairs a message type with the mouse arguments that HandeMessage passes on to the drag
    /// handlers.
    /// </summary>
    public class MsgArgs {
        public MsgArgs(MsgType type, System.Windows.Forms.MouseEventArgs mouseArgs) {
            this.MsgType = type;
            this.MouseArgs = mouseArgs;
        }
        public MsgType MsgType {
            get;private set;
        }
        public System.Windows.Forms.MouseEventArgs MouseArgs {
            get;
            private set;
        }

    }
   
}
