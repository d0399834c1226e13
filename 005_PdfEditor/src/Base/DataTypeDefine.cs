/*
 * Delegate signatures for document notifications, page rendering and search events; the generic
 * form accepts any argument type.
 */
namespace PdfEditor.Base
{
    using PdfEditor;
    using PdfEditor.Base;
    using PdfEditor.Utils;

    public delegate void PDFNotifyEventHandler(object sender, PdfEventArgs e);

    public delegate void PDFNotifyEventHandler<T>(object sender, T e);

    public delegate void PDFRenderEventHandler(object sender, PageRenderEventArgs e);

    public delegate void SearchEventHandler(object sender, PdfEventArgs e);
}
