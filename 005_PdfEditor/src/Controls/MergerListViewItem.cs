/*
 * Builds one row of a file list: a name column with a small file icon, then size, last-write time
 * and a free-text state column, each holding a label. The constructor fills the first three from
 * the file on disk, and ChangeState sets the state column afterwards.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DORLAVIO.Ctrls;

namespace PdfEditor.Controls
{
	[ToolboxItem(true)]
	public class MergerListViewItem : GCustomListViewItem
	{
		private IContainer components;
		private GCustomListViewSubItem itemName;
		private GCustomListViewSubItem itemSize;
		private GCustomListViewSubItem itemModified;
		private GCustomListViewSubItem itemState;
		private GImage imgIcon;
		private GLabel lblName;
		private GLabel lblSize;
		private GLabel lblModified;
		private GLabel lblState;

		public MergerListViewItem(string fileName)
		{
			this.InitializeComponent();
			this.lblName.Text = System.IO.Path.GetFileNameWithoutExtension(fileName);
			// FileInfo.Length throws if the path does not name an existing file, so a row can only
			// be built for a file on disk.
			FileInfo fileInfo = new FileInfo(fileName);
			this.lblSize.Text = Common.Utils.CommonTools.FileLengthToString((double)fileInfo.Length);
			this.lblModified.Text = Common.Utils.CommonTools.DateToLocalString(fileInfo.LastWriteTime);
		}
		public void ChangeState(string state)
		{
			this.itemState.Text = state;
			this.lblState.Text = state;
		}
		public override string ToString()
		{
			return this.lblName.Text;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.itemName = new GCustomListViewSubItem();
			this.imgIcon = new GImage();
			this.lblName = new GLabel();
			this.itemSize = new GCustomListViewSubItem();
			this.lblSize = new GLabel();
			this.itemModified = new GCustomListViewSubItem();
			this.lblModified = new GLabel();
			this.itemState = new GCustomListViewSubItem();
			this.lblState = new GLabel();
			this.itemName.SuspendLayout();
			((ISupportInitialize)this.imgIcon).BeginInit();
			this.itemSize.SuspendLayout();
			this.itemModified.SuspendLayout();
			this.itemState.SuspendLayout();
			base.SuspendLayout();
			this.itemName.GControls.Add(this.imgIcon);
			this.itemName.GControls.Add(this.lblName);
			this.itemName.Name = "itemName";
			this.itemName.Width = 200;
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
			this.lblName.Size = new Size(164, 28);
			this.lblName.TabIndex = 0;
			this.lblName.TabStop = false;
			this.lblName.TextAlign = ContentAlignment.MiddleLeft;
			this.itemSize.GControls.Add(this.lblSize);
			this.itemSize.Name = "itemSize";
			this.itemSize.Width = 200;
			this.lblSize.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblSize.AutoEllipsis = true;
			this.lblSize.Dock = DockStyle.Fill;
			this.lblSize.Location = new Point(0, 0);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new Size(200, 32);
			this.lblSize.TabIndex = 0;
			this.lblSize.TabStop = false;
			this.lblSize.TextAlign = ContentAlignment.MiddleLeft;
			this.itemModified.GControls.Add(this.lblModified);
			this.itemModified.Name = "itemModified";
			this.itemModified.Width = 200;
			this.lblModified.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblModified.AutoEllipsis = true;
			this.lblModified.Dock = DockStyle.Fill;
			this.lblModified.Location = new Point(0, 0);
			this.lblModified.Name = "lblModified";
			this.lblModified.Size = new Size(200, 32);
			this.lblModified.TabIndex = 0;
			this.lblModified.TabStop = false;
			this.lblModified.TextAlign = ContentAlignment.MiddleLeft;
			this.itemState.GControls.Add(this.lblState);
			this.itemState.Name = "itemState";
			this.itemState.Width = 200;
			this.lblState.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblState.AutoEllipsis = true;
			this.lblState.Dock = DockStyle.Fill;
			this.lblState.Location = new Point(0, 0);
			this.lblState.Name = "lblState";
			this.lblState.Size = new Size(200, 32);
			this.lblState.TabIndex = 0;
			this.lblState.TabStop = false;
			this.lblState.TextAlign = ContentAlignment.MiddleLeft;
			base.Name = "MergerListViewItem";
			base.Size = new Size(820, 30);
			base.SubItems.Add(this.itemName);
			base.SubItems.Add(this.itemSize);
			base.SubItems.Add(this.itemModified);
			base.SubItems.Add(this.itemState);
			this.itemName.ResumeLayout(false);
			((ISupportInitialize)this.imgIcon).EndInit();
			this.itemSize.ResumeLayout(false);
			this.itemModified.ResumeLayout(false);
			this.itemState.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
