/*
 * Steps of picking a link's two points, from the initial state to the end.
 */
namespace PdfEditor.Controls
{
    public enum LinkEditStatus
    {
        InitStatus,
        BeginSelectLinkPoint1,
        SelectingLinkPoint2,
        EndSelectLinkPoint
    }
}
