/*
 * Carries the number of open editor windows and whether another may still be opened; EditorFormMgr
 * creates one each time its list of editor windows grows or shrinks.
 */
using System;

namespace PdfEditor
{
    public class EditorFormCountChangeEventArgs : EventArgs
    {
        private Int32 formCount;
        private Boolean canNewWnd;

        public Int32 FormCount
        {
            get { return formCount; }
            set { formCount = value; }
        }

        public Boolean CanNewWnd
        {
            get { return canNewWnd; }
            set { canNewWnd = value; }
        }

        public EditorFormCountChangeEventArgs(Int32 formCount, Boolean canNewWnd)
        {
            this.formCount = formCount;
            this.canNewWnd = canNewWnd;
        }
    }
}
