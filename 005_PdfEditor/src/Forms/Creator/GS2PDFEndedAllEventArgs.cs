/*
 * Carries the list of PDF paths produced by a finished batch to OnGS2PDFEndedAll handlers; the
 * array is held as given and can be replaced through the setter.
 */
using System;

namespace PdfEditor.Forms.Creator
{
    public class GS2PDFEndedAllEventArgs: EventArgs
    {
        #region [Fields]
        private string[] allCreatedPdfLst;

        public string[] AllCreatedPdfLst
        {
            get { return allCreatedPdfLst; }
            set { allCreatedPdfLst = value; }
        }
        #endregion


        #region [Methods]
        public GS2PDFEndedAllEventArgs(string[] allCreatedPdfLst)
            : base()
        {
            this.allCreatedPdfLst = allCreatedPdfLst; 
        }
        #endregion
    }
}
