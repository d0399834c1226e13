namespace PdfEditor.Forms
{
    /// <summary>
    /// The pages to crop (from BeginPage to EndPage, of Count pages) and the margins to cut off
    /// each side, in pixels at the default resolution.
    /// </summary>
    public class CropPageData
    {
        public int BeginPage { get; set; }
        public int EndPage { get; set; }
        public int Count { get; set; }
        public int TopOffset { get; set; }
        public int BottomOffset { get; set; }
        public int LeftOffset { get; set; }
        public int RightOffset { get; set; }
    }
}
