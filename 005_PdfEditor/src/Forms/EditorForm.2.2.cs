namespace PdfEditor.Forms {
    using PdfEditor.BLL;
    using PdfEditor.Controls;
    using PdfEditor.Controls.Models;
    using PdfEditor.Controls.Search;
    using PdfEditor.Forms.GARNOVO;
    using System.Windows.Forms;
    using Common.JavaScipt;
    using Common.MessageControl;
    using DORLAVIO.Ctrls;
    using DORLAVIO.Forms;
    using DORLAVIO.RibbonCtrls;
    using BLL;
    using PdfEditor.BLL.Entity;
    using PdfEditor.Controls.Print;
    using PdfEditor.Extensions;

    public partial class EditorForm : BaseForm {
    }
}
