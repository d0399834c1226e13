/*
 * Header row for the search list that shows the number of results through a localized format
 * string. The row cannot be selected.
 */
using System.ComponentModel;
using DORLAVIO.Ctrls;
using BLL;

namespace PdfEditor.Controls.Search
{
    [ToolboxItem(true)]
    public partial class SearchListTitleItem : GCustomListItem
    {
        int count;

        public SearchListTitleItem()
        {
            this.InitializeComponent();
            this.Count = 0;
        }

        public SearchListTitleItem(int count)
        {
            this.InitializeComponent();
            // Negative counts passed through this constructor are stored as 0. Setting Count
            // directly stores a negative value as given but still displays 0.
            this.Count = count < 0 ? 0 : count;
        }

        public int Count
        {
            get { return this.count; }
            set
            {
                this.count = value;
                lblCount.Text = string.Format(CommonLanguages.Info_SearchListTitleItem_Result_Text, value < 0 ? 0 : value);
            }
        }
    }
}
