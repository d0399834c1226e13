/*
 * Event data carrying the index of a clicked page, fixed when the object is built.
 */
namespace PdfEditor.Controls
{
    public class MouseClickPageArgs : System.EventArgs
    {
        /// <summary>
        /// No range check is made, so any int value is passed to handlers.
        /// </summary>
        private int clickPageIndex;
        public int ClickPageIndex { get { return clickPageIndex; } }
        public MouseClickPageArgs(int clickPageIndex)
        {
            this.clickPageIndex = clickPageIndex;
        }
    }
}
