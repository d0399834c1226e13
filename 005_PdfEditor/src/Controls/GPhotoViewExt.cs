/*
 * Replaces the base list's insert-mark drawing with a line of adjustable width, drawn after the
 * child controls so it lies on top of them. The line sits at the item InsertMarkIndex names: a
 * vertical line on its left or right edge when items share a row, otherwise a horizontal line near
 * its top or bottom, with InsertMarkAfter choosing the side. IsMultiColumns decides the layout
 * from the first two items' positions.
 */
using System;
using System.Drawing;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Controls
{
    public class GPhotoViewExt : GPhotoListView
    {
        #region Fields (1)

        private float insertMarkWidth;

        #endregion Fields

        #region Constructors (1)

        public GPhotoViewExt()
        {
            // Default line width of 3 pixels.
            insertMarkWidth = 3;
        }

        #endregion Constructors

        #region Properties (2)

        public float InsertMarkWidth
        {
            get { return insertMarkWidth; }
            set
            {
                // Zero, negative or unchanged values are ignored, so a repaint happens only on a
                // real change.
                if (value > 0 && value != insertMarkWidth)
                {
                    insertMarkWidth = value;
                    Invalidate();
                }
            }
        }

        public bool IsMultiColumns
        {
            get
            {
                bool multiColumns = false;
                // Needs at least three items; with two or fewer the list counts as single-column.
                // Otherwise a shared Y for items 0 and 1 means they sit in one row.
                if (Items.Count > 2)
                {
                    Rectangle item1_Bounds = Items[0].Bounds;
                    multiColumns = item1_Bounds.Y == Items[1].Bounds.Y;
                }
                return multiColumns;
            }
        }

        #endregion Properties

        #region Methods (3)

        // Protected Methods (2) 

        protected override void OnAfterPaintControls(SkinPaintEventArgs e)
        {
            base.OnAfterPaintControls(e);
            DrawMark(e.Graphics);
        }

        /// <summary>
        /// Left empty so the base class draws no mark; DrawMark draws it instead.
        /// </summary>
        protected override void OnPaintInsertMark(SkinPaintEventArgs e)
        {
        }

        private void DrawMark(Graphics graphic)
        {
            if (Items.Count > 0)
            {
                // With items present, an index outside 0..Count-1 is reset to -1; with no items
                // the index is left unchanged.
                if (InsertMarkIndex > -1 && InsertMarkIndex < Items.Count)
                {
                    using (Pen pen = new Pen(InsertMarkColor, insertMarkWidth))
                    {
                        Rectangle bound = Items[InsertMarkIndex].Bounds;
                        if (VirtualScroll)
                        {
                            // Subtracting the scroll position, e.g. (0, -120), shifts the bounds
                            // down by 120.
                            Point pt = AutoScrollPosition;
                            bound.Offset(-pt.X, -pt.Y);
                        }
                        Point startPoint = Point.Empty;
                        Point endPoint = Point.Empty;
                        if (IsMultiColumns)
                        {
                            if (InsertMarkAfter)
                            {
                                startPoint = new Point(bound.Right, bound.Y);
                                endPoint = new Point(bound.Right, bound.Bottom);
                            }
                            else
                            {
                                startPoint = new Point(bound.X, bound.Y);
                                endPoint = new Point(bound.X, bound.Bottom);
                            }
                        }
                        else
                        {
                            if (InsertMarkAfter)
                            {
                                // Horizontal lines are drawn 2 pixels up: just inside the bottom
                                // edge for an after mark, or 2 pixels above the top for a before
                                // mark.
                                startPoint = new Point(bound.X, bound.Bottom - 2);
                                endPoint = new Point(bound.Right, bound.Bottom - 2);
                            }
                            else
                            {
                                startPoint = new Point(bound.X, bound.Y - 2);
                                endPoint = new Point(bound.Right, bound.Y - 2);
                            }
                        }

                        graphic.DrawLine(pen, startPoint, endPoint);
                    }
                }
                else
                {
                    InsertMarkIndex = -1;
                }
            }
        }

        #endregion Methods
    }
}
