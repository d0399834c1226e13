/*
 * Four navigation tab kinds, from Thumbnail (0) to Search (3).
 */
namespace PdfEditor.Controls
{
    public enum NavigationTabType
    {
        Thumbnail,
        Bookmark,
        Annotation,
        Search
    }
}
