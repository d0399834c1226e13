/*
 * Pairs an editor project with a list of page numbers in one data holder.
 */
using System.Collections.Generic;
using PdfEditor.BLL;

namespace PdfEditor.Controls
{
    public class PrintData
    {
        public EditorProj EditorProj { get; set; }

        public List<int> PageNums { get; set; }
    }
}
