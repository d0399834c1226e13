using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORLAVIO.Ctrls;

namespace PdfEditor.Forms.Creator
{
	/// <summary>
	/// A printed document waiting to become a PDF: the row shows the PDF's name and size, and keeps
	/// the printer's PostScript file that it is made from.
	/// </summary>
	[ToolboxItem(true)]
	public class CreatorListViewItem : GCustomListViewItem
	{
		private GCustomListViewSubItem itemName;
		private GImage imgIcon;
		private GLabel lblName;

		public CreatorListViewItem(string gsFilePath, string pdfFilePath, long fileLength)
		{
			// The path is set before the controls are built, so it is available from the start.
			this.GSFilePath = gsFilePath;
			this.InitializeComponent();
			// This must follow InitializeComponent, which creates the label. The label shows the
			// PDF's name without its extension and the formatted length in brackets.
			this.lblName.Text = System.IO.Path.GetFileNameWithoutExtension(pdfFilePath) + " (" + Common.Utils.CommonTools.FileLengthToString((double)fileLength) + ")";
		}

		public string GSFilePath { get; private set; }

		public override string ToString()
		{
			return this.lblName.Text;
		}

		private void InitializeComponent()
		{
			this.itemName = new GCustomListViewSubItem();
			this.imgIcon = new GImage();
			this.lblName = new GLabel();
			this.itemName.SuspendLayout();
			((ISupportInitialize)this.imgIcon).BeginInit();
			base.SuspendLayout();
			this.itemName.GControls.Add(this.imgIcon);
			this.itemName.GControls.Add(this.lblName);
			this.itemName.Name = "itemName";
			this.itemName.Width = 400;
			this.imgIcon.Location = new Point(8, 7);
			this.imgIcon.Name = "imgIcon";
			this.imgIcon.Size = new Size(16, 16);
			this.imgIcon.SkinName = "FileSmallIcon";
			this.imgIcon.TabIndex = 0;
			this.imgIcon.TabStop = false;
			this.lblName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblName.AutoEllipsis = true;
			this.lblName.Location = new Point(32, 1);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(364, 28);
			this.lblName.TabIndex = 0;
			this.lblName.TabStop = false;
			this.lblName.TextAlign = ContentAlignment.MiddleLeft;
			base.Name = "CreatorListViewItem";
			base.Size = new Size(400, 30);
			base.SubItems.Add(this.itemName);
			this.itemName.ResumeLayout(false);
			((ISupportInitialize)this.imgIcon).EndInit();
			base.ResumeLayout(false);
		}
	}
}
