/*
 * Groups a file name, a password, a list of ClrDocument page ranges and a page count into one
 * settable object.
 */
using System.Collections.Generic;
using nsPDFEditor_CLR;

namespace PdfEditor.Forms
{
    public class PdfOperationParams
    {
        public string FileName { get; set; }
        public string Password { get; set; }
        public List<ClrDocument.ClrPageRange> PageRanges { get; set; }
        public int PageCount { get; set; }
    }
}
