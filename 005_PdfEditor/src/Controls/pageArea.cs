/*
 * Holds a start and an end page number as a mutable value-type pair, with properties and a
 * constructor that set both fields.
 */
using System;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using PdfEditor.Properties;
using BLL;

namespace PdfEditor.Controls
{
    /// <summary>
    /// As a struct it is copied on assignment, so setting StartPageNum or EndPageNum on a copy
    /// leaves the original unchanged.
    /// </summary>
    public struct pageArea
    {
        private Int32 startPageNum;
        private Int32 endPageNum;
        public Int32 StartPageNum
        {
            get { return startPageNum; }
            set { startPageNum = value; }
        }

        public Int32 EndPageNum
        {
            get { return endPageNum; }
            set { endPageNum = value; }
        }

        public pageArea(int startPageNum, int endPageNum)
        {
            this.startPageNum = startPageNum;
            this.endPageNum = endPageNum;
        }
    }
}
