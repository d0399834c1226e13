/*
 * Five page layouts, from Automatic (0) to FacingContinuous (4).
 */
namespace PdfEditor.Forms
{
    public enum PageLayoutType
    {
        Automatic,
        SinglePage,
        SinglePageContinuous,
        Facing,
        FacingContinuous
    }
}
