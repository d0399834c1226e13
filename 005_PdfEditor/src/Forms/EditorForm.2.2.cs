namespace PdfEditor.Forms {
    using PdfEditor.BLL;
    using PdfEditor.Controls;
    using PdfEditor.Controls.Search;
    using PdfEditor.Forms.GARNOVO;
    using System.Windows.Forms;
    using DORLAVIO.Ctrls;
    using DORLAVIO.Forms;
    using DORLAVIO.RibbonCtrls;
    using BLL;

    public partial class EditorForm : BaseForm {
    }
}
