/*
 * Modal dialog that asks for a 1-based page number and hands the caller a 0-based index.
 * ShowGotoPageForm sets TotalPage and CurPageIndex before showing, so the Load handler can fill
 * the "of N" label and prefill the box. FormClosing refuses an OK close unless the text is a
 * number from 1 to TotalPage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DORLAVIO.Ctrls;
using BLL;

namespace PdfEditor.Forms
{
	public class GotoPageForm : BaseDialogForm
	{
		private System.ComponentModel.IContainer components;
		private GLabel lblPage;
		private GLabel lblAllPage;
		private GEdit edtPageNumber;
		private GButton btnOk;
		private GButton btnCancel;

		private GotoPageForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the chosen 0-based index, or -1 on cancel or out of range; e.g. totalPage 10 and
		/// the user enters 10, giving 9.
		/// </summary>
		static public int ShowGotoPageForm(int totalPage, int curPageIndex)
		{
			int pageNum = -1;
			using (GotoPageForm gotoPageForm = new GotoPageForm())
			{
				gotoPageForm.TotalPage = totalPage;
				gotoPageForm.CurPageIndex = curPageIndex;
			
				if (gotoPageForm.ShowDialog() == DialogResult.OK)
				{
					pageNum = gotoPageForm.PageNumber();

					if (pageNum < 0 || pageNum > totalPage - 1)
					{
						pageNum = -1;
					}
				}
			}

			return pageNum;
		}

		private void GotoPageForm_Load(object sender, System.EventArgs e)
		{
			lblAllPage.Text = string.Format("of {0}", TotalPage);
			// Shown 1-based, so index 0 displays as 1.
			int pageNum = CurPageIndex + 1;
            edtPageNumber.Text = pageNum.ToString();
 		}

		private int TotalPage
		{
			get;
			set;
		}

		private int CurPageIndex
		{
			get;
			set;
		}

		private int PageNumber()
		{
			int numValue = 0;
			int.TryParse(edtPageNumber.Text, out numValue);

			// Unparsable text leaves numValue at 0, so this returns -1, which the caller treats as
			// no page.
			return numValue - 1;
		}

		private void GotoPageForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				int numValue = 0;
				if (!int.TryParse(edtPageNumber.Text, out numValue) || numValue <= 0 || numValue > this.TotalPage)
				{
					MsgForm.ShowMsg(this, CommonLanguages.SomePageNumInvalid);
					edtPageNumber.Focus();
					e.Cancel = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPage = new GLabel();
			this.lblAllPage = new GLabel();
			this.edtPageNumber = new GEdit();
			this.btnOk = new GButton();
			this.btnCancel = new GButton();
			this.SuspendLayout();
			// 
			// lblPage
			// 
			this.lblPage.AutoSize = true;
			this.lblPage.Location = new Point(37, 30);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new Size(35, 13);
			this.lblPage.TabIndex = 0;
			this.lblPage.TabStop = false;
			this.lblPage.Text = "Page:";
			// 
			// lblAllPage
			// 
			this.lblAllPage.AutoSize = true;
			this.lblAllPage.Location = new Point(147, 30);
			this.lblAllPage.Name = "lblAllPage";
			this.lblAllPage.Size = new Size(38, 13);
			this.lblAllPage.TabIndex = 0;
			this.lblAllPage.TabStop = false;
			this.lblAllPage.Text = "of 100";
			// 
			// edtPageNumber
			// 
			this.edtPageNumber.Location = new Point(76, 27);
			this.edtPageNumber.MaxLength = 6;
			this.edtPageNumber.Name = "edtPageNumber";
			this.edtPageNumber.NumberOnly = true;
			this.edtPageNumber.Size = new Size(65, 20);
			this.edtPageNumber.TabIndex = 0;
			this.edtPageNumber.TabStop = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(61, 63);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(76, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(142, 63);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// GotoPageForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.ClientSize = new Size(228, 95);
			this.GControls.Add(this.lblPage);
			this.GControls.Add(this.lblAllPage);
			this.GControls.Add(this.edtPageNumber);
			this.GControls.Add(this.btnOk);
			this.GControls.Add(this.btnCancel);
			this.Name = "GotoPageForm";
			this.Text = "Go to Page";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GotoPageForm_FormClosing);
			this.Load += new System.EventHandler(this.GotoPageForm_Load);
			this.ResumeLayout(false);
		}
	}
}
