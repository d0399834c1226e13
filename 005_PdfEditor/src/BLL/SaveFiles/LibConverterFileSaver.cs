/*
 * Declares a saver that adds nothing beyond BaseFileSaver's status and events.
 */
using nsPDFEditor_CLR;
using PdfEditor.Base;

namespace PdfEditor.BLL.SaveFiles
{
    public class LibConverterFileSaver : BaseFileSaver
    {
        public LibConverterFileSaver()
        { }
    }//End Class
}
