/*
 * Shows one search hit as a list row split across three link labels: the text before the match,
 * the match itself (the bold middle label), and the text after it. The constructor stores the
 * page, the result string and the match bounds, then UpdateLinkTxt slices the string and gives all
 * three labels the same page-number tooltip. Entering and leaving the row turns underlining on and
 * off for the three labels together. TxtRects holds point sets that callers fill and
 * GetHighestPointF scans.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DORLAVIO.Ctrls;
using PdfEditor.Base;
using BLL;

namespace PdfEditor.Controls.Search
{
    [ToolboxItem(true)]
    public partial class SearchListItem : GCustomListItem
    {
        private LibPdfPage libPdfPage;
        private string searchResult;
        /// <summary>
        /// startIndex and endIndex are inclusive character positions of the match inside
        /// searchResult.
        /// </summary>
        private int startIndex;
        private int endIndex;
        /// <summary>
        /// Callers fill this public list after construction; nothing in this class adds to it.
        /// </summary>
        public List<SearchPointF> TxtRects = new List<SearchPointF>();

        public SearchListItem(LibPdfPage pageObj, string searchResultString, int startIndex, int endIndex)
        {
            this.InitializeComponent();

            this.libPdfPage = pageObj;
            this.searchResult = searchResultString;
            this.startIndex = startIndex;
            this.endIndex = endIndex;
            this.UpdateLinkTxt();
        }

        public LibPdfPage PageObj
        {
            get { return this.libPdfPage; }
            set { this.libPdfPage = value; }
        }

        /// <summary>
        /// The list argument only decides whether the scan runs at all; the points compared always
        /// come from TxtRects, all four corners of each entry.
        /// </summary>
        public PointF GetHighestPointF(List<SearchPointF> list)
        {
            // The scan starts from PointF.Empty, which is (0, 0). If every point has a Y of zero
            // or less, the result stays (0, 0).
            PointF pf = PointF.Empty;
            if (list.Count > 0)
            {
                for (int i = 0; i < this.TxtRects.Count; i++)
                {
                    PointF pf1 = this.TxtRects[i].p1;
                    // The comparison is strict, so when two points tie on the greatest Y, the
                    // first one found is kept.
                    if (pf1.Y > pf.Y)
                    {
                        pf = this.TxtRects[i].p1;
                    }

                    PointF pf2 = this.TxtRects[i].p2;
                    if (pf2.Y > pf.Y)
                    {
                        pf = this.TxtRects[i].p2;
                    }

                    PointF pf3 = this.TxtRects[i].p3;
                    if (pf3.Y > pf.Y)
                    {
                        pf = this.TxtRects[i].p3;
                    }

                    PointF pf4 = this.TxtRects[i].p4;
                    if (pf4.Y > pf.Y)
                    {
                        pf = this.TxtRects[i].p4;
                    }
                }
            }
            return pf;
        }

        private void UpdateLinkTxt()
        {
            string frontTxt = string.Empty;
            string middleTxt = string.Empty;
            string lastTxt = string.Empty;

            // For example, with "hello world", startIndex 6 and endIndex 10, the front is "hello
            // ", the middle is "world", and the last part stays empty because 10 equals Length -
            // 1.
            if (this.startIndex != 0)
            {
                frontTxt = this.searchResult.Substring(0, this.startIndex);
            }

            // The length adds 1 because endIndex is inclusive. Bounds outside the string make
            // Substring throw.
            middleTxt = this.searchResult.Substring(this.startIndex, this.endIndex - this.startIndex + 1);

            if (this.endIndex != this.searchResult.Length - 1)
            {
                lastTxt = this.searchResult.Substring(this.endIndex + 1);
            }

            this.lblLinkFront.Text = frontTxt;
            // Each LinkArea is reset to the new text length so the whole text stays clickable,
            // replacing the designer's fixed (0, 30).
            this.lblLinkFront.LinkArea = new LinkArea(0, this.lblLinkFront.Text.Length);

            this.lblLinkMiddle.Text = middleTxt;
            this.lblLinkMiddle.LinkArea = new LinkArea(0, this.lblLinkMiddle.Text.Length);

            this.lblLinkLast.Text = lastTxt;
            this.lblLinkLast.LinkArea = new LinkArea(0, this.lblLinkLast.Text.Length);

            string tip = string.Format(CommonLanguages.SearchToolTip_Page + " {0}", this.libPdfPage.PageNumber);
            this.lblLinkFront.ToolTip = tip;
            this.lblLinkMiddle.ToolTip = tip;
            this.lblLinkLast.ToolTip = tip;
        }

        private void SearchListItem_MouseEnter(object sender, EventArgs e)
        {
            this.StartLink();
        }

        private void SearchListItem_MouseLeave(object sender, EventArgs e)
        {
            this.EndLink();
        }

        /// <summary>
        /// After the first mouse leave, EndLink sets NeverUnderline, so the designer's
        /// HoverUnderline setting does not come back.
        /// </summary>
        private void StartLink()
        {
            this.lblLinkFront.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.lblLinkMiddle.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.lblLinkLast.LinkBehavior = LinkBehavior.AlwaysUnderline;
        }

        private void EndLink()
        {
            this.lblLinkFront.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lblLinkMiddle.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lblLinkLast.LinkBehavior = LinkBehavior.NeverUnderline;
        }

        private void SearchListItem_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
