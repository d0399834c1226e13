/*
 * Contract for tab contents: a data object, a minimum page size and a reload.
 */
namespace PdfEditor.Controls
{
    public interface IFileTabControl
    {
        object DataObject {set;get; }
        System.Drawing.Size PageMininumSize { get; set; }
        void Reload();
    }
}
