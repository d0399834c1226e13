/*
 * List item control showing one title line, which it reads and writes through the designer's
 * lblTittle label.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PdfEditor.Forms.Options
{
    [ToolboxItem(true)]
    public partial class NavigateItem : DORLAVIO.Ctrls.GCustomListItem
    {

        public NavigateItem()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return lblTittle.Text; }
            set { lblTittle.Text = value; }
        }
    }
}
