/*
 * Automatic and three fit modes (0–3), then zoom levels Percent10 to Percent600 (4–13). The values
 * are positions, not percentages.
 */
namespace PdfEditor.Forms
{
    public enum ZoomType
    {
        Automatic,
        FitWidth,
        FitHeight,
        FitPage,
        Percent10,
        Percent25,
        Percent50,
        Percent75,
        Percent100,
        Percent125,
        Percent150,
        Percent200,
        Percent400,
        Percent600
    }
}
