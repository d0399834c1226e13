/*
 * Page rotation in degrees, page sizing modes and page view layouts.
 */
namespace PdfEditor.Controls
{
    public enum PageOrientation
    {
        Normal = 0,
        /// <summary>
        /// Up shares 0 with Normal, so the two are equal. Left is -90 rather than 270.
        /// </summary>
        Up = 0,
        Right = 90,
        Left = -90,
        Down = 180
    }

    public enum PageSizeMode
    {
        ActualSize,
        FitPage,
        FitWidth,
        FitHeigh,
        ZoomSize
    }

    public enum PageViewMode
    {
        SinglePage,
        SinglePageContinue,
        DoublePage,
        DoublePageContinue
    }
}
