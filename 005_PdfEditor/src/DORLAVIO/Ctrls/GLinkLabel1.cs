/*
 * Makes a label behave like a link: it shows LinkColor, switches to ActiveLinkColor while the
 * mouse is pressed, gives its parent a hand cursor while hovered, underlines itself when AutoSize
 * is on, and raises LinkClicked on each click. ForeColor is backed by a private field, not the
 * base label's color, and setting LinkColor changes both. The LinkClicked accessors keep all
 * handlers in one delegate field, updated with compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORLAVIO.Forms;

namespace DORLAVIO.Ctrls
{
    /// <summary>
    /// 标签类
    /// </summary>
    [ToolboxBitmap(typeof(LinkLabel))]
    public class GLinkLabel1 : GLabel
    {
        #region Fields (5)

        /// <summary>
        /// True from mouse down until mouse up; while true, leaving the label keeps the hand
        /// cursor.
        /// </summary>
        private bool mouseDown = false;
        private Color acitveLinkColor = Color.Red;
        private Color linkColor = Color.Blue;
        private Color foreColor = Color.Blue;
        /// <summary>
        /// Backing delegate for LinkClicked; null while nothing is subscribed.
        /// </summary>
        GLinkLabelLinkClickedEventHandler es;

        #endregion Fields

        #region Constructors (1)

        public GLinkLabel1()
        {

        }

        #endregion Constructors

        #region Properties (2)

        [Category("Appearance")]
        public Color ActiveLinkColor
        {
            get { return acitveLinkColor; }
            // Only stored; it takes effect on the next mouse down and does not repaint now.
            set { acitveLinkColor = value; }
        }

        [Category("Appearance")]
        public Color LinkColor
        {
            get
            {
                return linkColor;
            }

            // Also sets the current color, but without Invalidate, so the change shows at the next
            // repaint.
            set
            {
                this.linkColor = value;
                this.foreColor = value;
            }
        }

        /// <summary>
        /// Overrides the base color with the private field; setting it repaints, which is how press
        /// and release recolor the text.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
                this.Invalidate();
            }
        }
        #endregion Properties

        #region Events (1)

        [Category("Action")]
        public event GLinkLabelLinkClickedEventHandler LinkClicked
        {
            add
            {
                GLinkLabelLinkClickedEventHandler handler;
                GLinkLabelLinkClickedEventHandler handler2 = this.es;
                // Combines the new handler with the list just read and stores it only if the field
                // still holds that list; otherwise CompareExchange returns the newer list and the
                // loop retries from it.
                do
                {
                    handler = handler2;
                    GLinkLabelLinkClickedEventHandler handler3 = (GLinkLabelLinkClickedEventHandler)Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange<GLinkLabelLinkClickedEventHandler>(ref this.es, handler3, handler);
                }
                while (handler2 != handler);
            }
            remove
            {
                GLinkLabelLinkClickedEventHandler handler;
                GLinkLabelLinkClickedEventHandler handler2 = this.es;
                // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
                // leaves the list unchanged.
                do
                {
                    handler = handler2;
                    GLinkLabelLinkClickedEventHandler handler3 = (GLinkLabelLinkClickedEventHandler)Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange<GLinkLabelLinkClickedEventHandler>(ref this.es, handler3, handler);
                }
                while (handler2 != handler);
            }
        }

        #endregion Events

        #region Methods (7)

        // Protected Methods (7) 

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Raised after the base Click handling, with null event data.
            if (es != null)
            {
                es(this, null);
            }
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (AutoSize)
            {
                // Underline one pixel above the bottom, inset 3 pixels left and 4 right: a 60-wide
                // label gets a line from x = 3 to x = 56.
                e.Graphics.DrawLine(new Pen(this.ForeColor), new Point(3, this.Height - 1), new Point(this.Width - 4, this.Height - 1));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.mouseDown = true;
            ForeColor = this.ActiveLinkColor;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mouseDown = false;
            ForeColor = this.LinkColor;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The cursor is set on the parent, not on the label.
            this.Parent.Cursor = Cursors.Hand;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Restores the parent's default cursor only when no press is in progress.
            if (!this.mouseDown)
            {
                this.Parent.Cursor = Cursors.Default;
            }
        }
        #endregion Methods
    }
}
