/*
 * Search direction (Up, Down) and search scope (AllDocument, FastSearch).
 */
namespace PdfEditor.Controls.Search
{
    public enum SearchDirection
    {
        Up,
        Down
    }

    public enum SearchType
    {
        AllDocument,
        FastSearch
    }
}
