/*
 * Ribbon and menu click handlers for the editor form, each turning a click into a dialog, a
 * background job, or a change of the shared PageStatus tool and edit state. Most handlers also
 * pass a fixed code and an action name to UEDataCollect. The File button toggles a panel that
 * covers the client area and collapses the ribbon while it is open. Watermark and page-insert work
 * runs on a new Thread handed to DoWorkByProgress, and each worker calls EndWorkByProgress in a
 * finally block. Page lists are treated as 1-based numbers from GetlSelectedPageNums and 0-based
 * indexes from GetSelectedPagesIndex, converted with +1 or -1 where needed.
 */
namespace PdfEditor.Forms
{
    using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	using PdfEditor.BLL;
	using PdfEditor.Controls;
	using PdfEditor.Forms;
    using PdfEditor.Forms.GARNOVO;

	public partial class EditorForm : Forms.BaseForm
	{
        #region Ribbon Button Handler

		#region File Buttons

		//For Show File DropMenu and Tab
		private void btnFile_Click(object sender, EventArgs e)
		{
			// This branch runs only when the panel is about to open. The tab is chosen before
			// Checked flips, so the panel already has its content when it becomes visible.
			if (!btnFile.Checked) //not checked
			{
                // With a document loaded, print data is prepared in advance and the properties tab
                // is shown. Without one, the recent-files tab is shown instead.
                if (EditorProj.Loaded)
                {
					List<int> pageNums = PdfNavigation.GetlSelectedPageNums();
					// The list holds 1-based page numbers. With nothing selected it falls back to
					// the current page, e.g. CurPageIndex 4 gives page 5.
					if (pageNums.Count == 0)
					{
						pageNums.Add(EditorProj.CurPageIndex + 1);
					}
                    PrintData data = new PrintData();
                    data.EditorProj = EditorProj;
                    data.PageNums = pageNums;
                    fileTabPanel.SetFileTabData<PrintControl>(data);
                    fileTabPanel.SelectFileTab<FileProperty>();
                }
                else
                {
					fileTabPanel.SelectFileTab<FileRecent>();
                }
            }
			//else => btnFile.Checked is true

			btnFile.Checked = !btnFile.Checked;
		}

		/// <summary>
		/// This only forwards the flag to RibbonTopMenu.DisabledSetDropDown, keeping the collapsed
		/// ribbon from dropping down while the file panel is open.
		/// </summary>
		private void SetRibbonTopMenuDisabledSetDropDown(bool diabled)
		{
			RibbonTopMenu.DisabledSetDropDown = diabled;
		}

        private void btnFile_CheckedChanged(object sender, EventArgs e)
        {
            // Minimize or Restore RibbonTab
            if (btnFile.Checked)
            {
                // The expand state is saved here so the else branch can restore it. Closing the
                // panel puts the ribbon back exactly as it was before opening.
                this.ribbonMenuExpand = this.RibbonTopMenu.Expand;

                if (ribbonMenuExpand)
                {
                    this.RibbonTopMenu.Expand = false;
                    SetRibbonTopMenuDisabledSetDropDown(true);
                }

                UpdateFileTabItemStatus();

                int x = 0;
                // The panel starts 2 pixels below btnFile and fills the rest of the client area.
                // For example, Bottom 30 and client height 600 give y 32 and height 567.
                int y = this.btnFile.Bottom + 2;
                this.fileTabPanel.Location = new Point(x, y);
                this.fileTabPanel.Size = new Size(ClientRectangle.Width,
                    this.ClientRectangle.Height - y - 1);
                // The panel must be brought to the front so it draws over the document views it
                // overlaps.
                this.fileTabPanel.BringToFront();
            }
            else
            {
                this.RibbonTopMenu.Expand = ribbonMenuExpand;
                SetRibbonTopMenuDisabledSetDropDown(false);

                // Clearing the selection on close means the next open starts with no tab selected
                // until btnFile_Click picks one.
                this.fileTabPanel.ClearSelect();
            }

            this.fileTabPanel.Visible = btnFile.Checked;
            FileMenuStatusChanged();
        }

		private void FileMenuStatusChanged()
		{
			// This is a chained assignment. All three controls get the same value, so search, the
			// show-ribbon button and the quick access toolbar are disabled while the file panel is
			// open.
			this.pnlFlashSearch.Enabled = 
				btnShowRibbon.Enabled =
			 	qatTop.Enabled =
				!btnFile.Checked;
		}

		/// <summary>
		/// Closing goes through btnFile.Checked, so any code wired to that property sees the
		/// change.
		/// </summary>
		public void HideFilePanel()
		{
			this.btnFile.Checked = false;
		}
		#endregion

		#region Homepage Buttons
		private void rbHomeRegiste_Click(object sender, EventArgs e)
		{
			// The registration state is captured before the dialog opens. CheckAfterRegisted then
			// runs only when the user was unregistered beforehand, and is skipped if they were
			// already registered.
			bool registed = registerMgr.Registered;

			using (RegisterForm registerForm = new RegisterForm())
			{
                registerForm.ShowDialog(this);
			}
			if (!registed)
			{
				CheckAfterRegisted();
			}

            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Register");
        }

		private void rbInsertLink_Click(object sender, EventArgs e)
		{
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsLink");
            ToLinkEditMode();
		}

		private void rbInsText_Click(object sender, EventArgs e)
		{
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsText");
			// The selection is cleared first, so an existing page selection cannot interfere with
			// picking an insert point.
			PdfListView.ClearSelection();

            ToTmpTextEditMode();
			// This status is set even when ToTmpTextEditMode returns early because rbHomeEdit is
			// disabled. In that case the tool type stays unchanged.
			PageStatus.TextEditStatus = TextEditStatus.BeginSelectTextInsertPoint;
		}
		#endregion

		#region View Buttons
		private void rbViewFitWidth_Click(object sender, EventArgs e)
		{
			// Fit width, height and page only change PdfListView.PageSizeMode. Page layout is
			// changed separately through SetPageViewModeState in the handlers below.
			this.PdfListView.PageSizeMode = PageSizeMode.FitWidth;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonFitWidth");
        }

		private void rbViewFitHeight_Click(object sender, EventArgs e)
		{
			this.PdfListView.PageSizeMode = PageSizeMode.FitHeigh;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonFitHeight");
        }

		private void rbViewFitPage_Click(object sender, EventArgs e)
		{
			this.PdfListView.PageSizeMode = PageSizeMode.FitPage;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonFitPage");
        }

		private void rbViewSingle_Click(object sender, EventArgs e)
		{
			SetPageViewModeState(PageViewMode.SinglePage);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonSingle");
        }

		private void rbViewContinuous_Click(object sender, EventArgs e)
		{
			SetPageViewModeState(PageViewMode.SinglePageContinue);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonSingleContinuous");
        }

		private void rbViewFacing_Click(object sender, EventArgs e)
		{
			SetPageViewModeState(PageViewMode.DoublePage);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonFacing");
        }

		private void rbViewFaContiuous_Click(object sender, EventArgs e)
		{
			SetPageViewModeState(PageViewMode.DoublePageContinue);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RibbonFacingContinuous");
        }

		private void rbViewPrevious_Click(object sender, EventArgs e)
		{
			// Previous and Next step through the view history kept by EditorProj.ViewJump, not
			// through page order.
			EditorProj.ViewJump.GotoPrevView();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Previous");
        }

		private void rbViewNext_Click(object sender, EventArgs e)
		{
			EditorProj.ViewJump.GotoNextView();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Next");
        }
		#endregion

		#region Pages Buttons

		private void rbPagesCrop_Click(object sender, EventArgs e)
		{
            // The crop tool is set only when the button is unchecked at click time. A click on a
            // checked button leaves ToolType alone.
            if (!rbPagesCrop.Checked)
            {
                this.pdfListView.PageStatus.ToolType = ToolType.PageCrop;
            }
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "CropPage");
        }

		private void rbPagesCrop_CheckedChanged(object sender, EventArgs e)
		{
		}

		#endregion

		#region Insert Buttons
		private void rbViewNewWnd_Click(object sender, EventArgs e)
		{
			// Window commands go through editorFormMgr, which handles every editor window rather
			// than just this form.
			this.editorFormMgr.NewPDFEditor();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "NewWindow");
        }

		private void rbViewCascadeWnd_Click(object sender, EventArgs e)
		{
			this.editorFormMgr.CascadeWindow();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Cascade");
        }

		private void rbViewStackWnd_Click(object sender, EventArgs e)
		{
			this.editorFormMgr.TileVerticalWindow();
		}
		#endregion

		#region Insert Menu
		private void rbInsWatermark_Click(object sender, EventArgs e)
		{
            WatermarkForm form = new WatermarkForm(this.EditorProj, true);
            // The watermark is read from the form on the UI thread before the worker starts. The
            // worker then only applies it.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
				nsPDFEditor_CLR.ClrWatermark newWatermark = form.GetCurWatermark(false);
				 Thread thrad = new Thread(delegate() {
					try {
						form.AddNewWatermark(newWatermark);
					} finally {
						EndWorkByProgress();
					}
				});
				DoWorkByProgress(thrad);
            }
			// The form is disposed once DoWorkByProgress returns while the worker calls
			// form.AddNewWatermark, so the worker must be finished by then.
			form.Dispose();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsWatermark");
        }

		private void MenuItemNewWatermark_Click(object sender, EventArgs e)
		{
			rbInsWatermark_Click(null, EventArgs.Empty);
		}

        private void MenuItemDelWatermark_Click(object sender, EventArgs e)
        {
        	// The watermark manager is loaded first, because the permission check and the delete
        	// both work on the document's watermarks.
        	InitWatermarkMgr();	
			bool canDelete = WatermarkForm.AllowDeleteAllWatermark(this, EditorProj);
			if(canDelete)
			{
				Thread thrad = new Thread(delegate() {
					try {
						WatermarkForm.DeleteAllWatermark(EditorProj);
					} finally {
						EndWorkByProgress();
					}
				});
				DoWorkByProgress(thrad);
			}
			
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "DeleteWatermark");
        }

        private void replaceWatermarkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        	InitWatermarkMgr();
			
			
        	// The replace dialog opens only when AllowReplaceWatermark, called with this form as
        	// owner, returns true.
        	if(WatermarkForm.AllowReplaceWatermark(this, EditorProj))
			{
	        	WatermarkForm form = new WatermarkForm(EditorProj, false);
	            if (form.ShowDialog(this) == DialogResult.OK)
	            {
					nsPDFEditor_CLR.ClrWatermark newWatermark = form.GetCurWatermark(false);
					Thread thrad = new Thread(delegate() {
						try {
							form.ReplaceWatermark(newWatermark);
						} finally {
							EndWorkByProgress();
						}
					});
					DoWorkByProgress(thrad);
	            }
				form.Dispose();
			}
            
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "ReplaceWatermark");
        }

        /// <summary>
        /// Watermark initialization runs at most once per document. When IsInit is already set, no
        /// thread or progress display is started.
        /// </summary>
        private void InitWatermarkMgr()
        {
			bool result = false;
			
			if(EditorProj.Document.WatermarkMgr.IsInit) {
				return;
			}
			Thread thrad = new Thread(delegate() {
				try {
					// The return value is stored in result, but only IsInit is checked on later
					// calls.
					result = EditorProj.Document.WatermarkMgr.WatermarksInit();
				} finally {
					EndWorkByProgress();
				}
			});
			DoWorkByProgress(thrad);
        }

		private void rbInsBlankPage_Click(object sender, EventArgs e)
		{
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsBlankPage");
			InsertBlankPage();
		}

		private void rbInsFromPDF_Click(object sender, EventArgs e)
		{
            InsertDocFormPDF();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsPDF");
		}

		public void InsertBlankPage()
		{
            // The blank page is inserted only with insert-page permission and a successful
            // InsertBlankPage call.
            if (EditorProj.PermissionInstance.CanInsPage && InsertPageForm.InsertBlankPage(EditorProj))
            {
                // After insertion the current page moves forward one, unless it is the last page.
                // With 5 pages and CurPageIndex 2, 5-2=3>1, so the index becomes 3. With
                // CurPageIndex 4, 5-4=1, so it stays.
                if (EditorProj.Document.Pages.Count - EditorProj.CurPageIndex > 1)
                {
                    EditorProj.CurPageIndex += 1;
                }
            }
        }
		public void InsertDocFormPDF()
		{
			using (InsertPageForm form = new InsertPageForm())
			{
				form.Owner = this;
            // The insert runs only when InsertPagesFromFile returns true.
            if(form.InsertPagesFromFile(EditorProj)) {
				// result starts true and is overwritten by the worker. It is read, and
				// ReleaseDocument is called, after DoWorkByProgress returns, so the worker must be
				// done by that point.
				bool result = true;
				Thread thrad = new Thread(delegate() {
					try {
                    result = EditorProj.Document.InsertPages(form.DestPageNumber, form.Pages);
					} finally {
						EndWorkByProgress();
					}
				});
				DoWorkByProgress(thrad);
                form.ReleaseDocument();
				// DestPageNumber is 1-based, so a destination of 3 makes page index 2 current
				// after a successful insert.
				if (result)
					EditorProj.SetCurPageIndex(form.DestPageNumber - 1, true);
				else
					MsgForm.ShowError(global::BLL.CommonLanguages.InsertPageFailed);
            }
			}
		}


		#endregion

		#region Pages Menu

		private void rbPagesExtract_Click(object sender, EventArgs e)
		{
			ExtractPages(PdfNavigation.GetlSelectedPageNums());
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "ExtractPage");
        }

		private void rbPagesDel_Click(object sender, EventArgs e)
		{
            DeletePagesDialog(PdfNavigation.GetSelectedPagesIndex());
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "DeletePage");
        }
		public void PrintPages(List<int> pageNums)
        {
            this.Cursor = Cursors.WaitCursor;
			// A null list is treated as empty. An empty list falls back to the navigation
			// selection, then to the current page as a 1-based number.
			if (pageNums == null)	pageNums = new List<int>();
           if (pageNums.Count == 0)
            {
				pageNums = pdfNavigation.GetlSelectedPageNums();		
				if (pageNums.Count == 0)
				{
					pageNums.Add(EditorProj.CurPageIndex + 1);
				}
			} 
            PrintData data = new PrintData();
            data.EditorProj = this.EditorProj;
            data.PageNums = pageNums;
            // The print tab is selected with the data before btnFile is checked, so the panel
            // opens already on the print view. The wait cursor covers this preparation.
            fileTabPanel.SelectFileTab<PrintControl>(data);
            btnFile.Checked = true;
            this.Cursor = Cursors.Default;
        }

		public void ExtractPages(List<int> pageNums)
		{
			// ExtractPageForm always receives a non-null list, with an empty one standing in for
			// null.
			if (pageNums == null)	pageNums = new List<int>();
			Forms.ExtractPageForm.ShowExtractPageWnd(this.EditorProj, pageNums);
		}
		public void DeletePagesDialog(List<int> selectedPageIndexs)
		{
			// The method does nothing without delete permission, so no dialog is shown.
			if (!EditorProj.PermissionInstance.CanDelPage)	return;
			
			if (selectedPageIndexs == null)	selectedPageIndexs = new List<int>();
			
			if (DeletePagesForm.DeletePagesFromForm(this, EditorProj, selectedPageIndexs))
			{
				int pageCount = EditorProj.Document.PageCount;
				// Indexes are 0-based. The page chosen is the last selected index minus the count
				// plus one. For example, deleting [2,3,4] gives 4-3+1=2, the page that followed
				// the block, now at index 2.
				int index = selectedPageIndexs[selectedPageIndexs.Count - 1] - selectedPageIndexs.Count + 1;
				// The index is clamped to the new last page. If only 2 pages remain, index 2
				// becomes 1.
				int destPageIndex = index > pageCount - 1 ? pageCount - 1 : index;
				EditorProj.SetCurPageIndex(destPageIndex, true);
			}
		}

        public void RotatePagesDialog(List<int> selectedPageIndexs)
        {
            // The caller's list is changed in place from 0-based indexes to 1-based numbers, e.g.
            // [0,2] becomes [1,3], before RotatePagesForm gets it.
            for (int i = 0; i < selectedPageIndexs.Count; i++)  
            {
                selectedPageIndexs[i] = selectedPageIndexs[i] + 1;
            }
            // The current page is saved first and set again after a successful rotation, so the
            // view stays on the same page.
            int oldIndex = EditorProj.CurPageIndex;
            bool result = RotatePagesForm.ShowRotatePagesForm(this, EditorProj, selectedPageIndexs);
			if (result)
			{
				EditorProj.SetCurPageIndex(oldIndex, true);
			}
        }
		private void rbPagesMerge_Click(object sender, EventArgs e)
		{
			PagesMerge(sender, e);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "MergeDoc");
        }

		private void rbPagesSplit_Click(object sender, EventArgs e)
		{
            DialogResult? result = this.ShowBeefitsForm();
            // The split dialog opens when ShowBeefitsForm returns null or OK. Any other result
            // stops here and records nothing.
            if (result == null || (result != null && result == DialogResult.OK))
            {
                SpliterDocumentForm.ShowSpliterDocumentWnd(this, this.EditorProj);
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SplitDoc");
            }
        }
		#endregion

		private void rbForLeft90_Click(object sender, EventArgs e)
		{
			MsgForm.ShowMsg("No Implement");
		}
		private void rbForRight90_Click(object sender, EventArgs e)
		{
			MsgForm.ShowMsg("No Implement");
		}
		
		private void rbPageRotate_Click(object sender, EventArgs e)
		{
			EditorProj.Document.Pages[0].GetRotate();
            // Rotation takes 0-based indexes from navigation, and RotatePagesDialog converts them
            // to 1-based numbers.
            List<int> selectedPageIndexs = this.pdfNavigation.GetSelectedPagesIndex();
            this.RotatePagesDialog(selectedPageIndexs);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "RotatePage");
        }

		private void RotatePages(PageOrientation pageRotate)
		{
			// The method returns at once if no page views exist. Otherwise every item in
			// pdfListView is rotated, not only the selected ones.
			if (this.pdfListView.Items.Count < 1)
			{
				return;
			}
            PageOrientation rotate = PageOrientation.Normal;
			// BeginUpdate and EndUpdate bracket the loop so the list view is redrawn once for all
			// pages.
			pdfListView.BeginUpdate();
			foreach (PdfPageView view in pdfListView.Items)
			{
				// Rotation defaults to the requested direction, so a Normal page becomes Left or
				// Right. Any other requested value sets every page to that value.
				rotate = pageRotate;
                if (pageRotate == PageOrientation.Left)
                {
                    // Rotating left cycles Normal to Left, Left to Down, Down to Right and Right
                    // to Normal.
                    switch (view.PageOrientation)
                    {
                        case PageOrientation.Left:
                            {
                                rotate = PageOrientation.Down;
                                break;
                            }
                        case PageOrientation.Right:
                            {
                                rotate = PageOrientation.Normal;
                                break;
                            }
                        case PageOrientation.Down:
                            {
                                rotate = PageOrientation.Right;
                                break;
                            }
                        default: 
                            break;
                    }
                }
                else if (pageRotate == PageOrientation.Right)
                {
                    // Rotating right cycles Normal to Right, Right to Down, Down to Left and Left
                    // to Normal.
                    switch (view.PageOrientation)
                    {
                        case PageOrientation.Left:
                            {
                                rotate = PageOrientation.Normal;
                                break;
                            }
                        case PageOrientation.Right:
                            {
                                rotate = PageOrientation.Down;
                                break;
                            }
                        case PageOrientation.Down:
                            {
                                rotate = PageOrientation.Left;
                                break;
                            }
                        default: 
                            break;
                    }
                } 
				view.PageOrientation = rotate;
			}
            pdfListView.EndUpdate();
		}

        #region Text Buttons
        private void rbHomeCut_Click(object sender, EventArgs e)
        {
            if (PdfListView != null)
            {
                // When the list view lacks focus, the current page item is focused first, so Cut,
                // Copy and Paste act on the page view.
                if ((!PdfListView.Focused))
                {
                    this.PdfListView.Items[EditorProj.CurPageIndex].Focus();
                }
            }
            Cut();
            // After a cut, paste is enabled without any check. After a copy, it depends on
            // PermissionInstance.CanPaste.
            rbHomePaste.Enabled = true;
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Cut");
        }

        private void rbHomeCopy_Click(object sender, EventArgs e)
        {
            if (PdfListView != null)
            {
                if ((!PdfListView.Focused))
                {
                    this.PdfListView.Items[EditorProj.CurPageIndex].Focus();
                }
            }
            Copy();
            rbHomePaste.Enabled = EditorProj.PermissionInstance.CanPaste(EditorProj, pdfListView);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Copy");
        }

        private void rbHomePaste_Click(object sender, EventArgs e)
        {
            if (PdfListView != null)
            {
                if ((!PdfListView.Focused))
                {
                    this.PdfListView.Items[EditorProj.CurPageIndex].Focus();
                }
            }
            Paste();
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Paste");
        } 
        #endregion

        private void rbHomeSelectPage_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SelectAll");
            SelectAll();
        }

        #region Annot Buttons
        private void rbHomeUnderline_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Underline");
            Underline();
        }

        /// <summary>
        /// Underline works in one of two ways. With no non-empty text selection, annotation mode
        /// starts and waits for the user to select text. With an existing selection, the status is
        /// set and the tool returns to oldEditMode.
        /// </summary>
        private void Underline()
        {
            if (EditorProj.PermissionInstance.CanComment)
            {
                //Continue creating the annot if the selection is empty
                continueMarkupTextAnnot = !(this.EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Text && !String.IsNullOrEmpty(this.EditorProj.CurrentSelectObj.SelectString));
                PageStatus.ToolType = ToolType.AnnotationEdit;
				PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectUnderlineText;
                if (continueMarkupTextAnnot)
                {
                    UpdateAnnotState(false, true, true);
                }
                else
                {
                    this.PdfListView.PageStatus.ToolType = this.oldEditMode;
                }
            }
        }

        private void rbHomeStrike_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Strike");
            if (EditorProj.PermissionInstance.CanComment)
            {
                //Continue creating the annot if the selection is empty
                continueMarkupTextAnnot = !(this.EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Text && !String.IsNullOrEmpty(this.EditorProj.CurrentSelectObj.SelectString));
                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectStrikeoutText;
                if (continueMarkupTextAnnot)
                {
                    UpdateAnnotState(false, true, true);
                }
                else
                {
                    this.PdfListView.PageStatus.ToolType = this.oldEditMode;
                }
            } 
        }

        private void rbHomeHighlight_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Highlight");
            if (EditorProj.PermissionInstance.CanComment)
            {
                //Continue creating the annot if the selection is empty
                continueMarkupTextAnnot = !(this.PdfListView.PageStatus.ToolType == ToolType.Read &&
                                            this.EditorProj.CurrentSelectObj.SelectObjType == SelectObjType.Text &&
                                            !String.IsNullOrEmpty(this.EditorProj.CurrentSelectObj.SelectString));

                PageStatus.ToolType = ToolType.AnnotationEdit;
                PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectHighlightText;
                if (continueMarkupTextAnnot)
                {
                    UpdateAnnotState(false, true, true);
                }
				else
                {
                    // With an existing text selection, the tool goes back to the saved read type,
                    // not to oldEditMode.
                    this.PdfListView.PageStatus.ToolType = this.PdfListView.PageStatus.OldReadType;
                }
            } 
        }

        private void rbHomeInsNote_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "InsNote");
			if (EditorProj.PermissionInstance.CanComment)
			{
				if (this.pdfListView != null)
					this.pdfListView.ClearSelection();

				// isInsNote is set before the tool changes, so the state is in place before note
				// placement begins.
				isInsNote = true;

				PageStatus.ToolType = ToolType.AnnotationEdit;
				PageStatus.AnnotationStatus = AnnotationEditStatus.BeginSelectBubblePosition;
				UpdateAnnotState(false, true, true);
			} 
        }
        //Creating a Pencil Annotation
        private void rbHomePencil_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Pencil");
			if (EditorProj.PermissionInstance.CanComment)
			{
				if (this.pdfListView != null)
					this.pdfListView.ClearSelection();

				isPencil = true;

				PageStatus.ToolType = ToolType.AnnotationEdit;
				PageStatus.AnnotationStatus = AnnotationEditStatus.BeginDrawWithPencil;
				// Pencil and eraser pass false as the last UpdateAnnotState argument, where the
				// markup and note tools pass true.
				UpdateAnnotState(false, true, false);
			} 
        }

        //Creating a Pencil Annotation
        private void MenuItemPencil_Click(object sender, EventArgs e)
        {
            rbHomePencil_Click(null, EventArgs.Empty);
        }

        private void MenuItemPencilEraser_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Eraser");
            if (EditorProj.PermissionInstance.CanComment)
			{
				isEraser = true;
				// Turning on the eraser clears isPencil, so only one of the two drawing flags is
				// set.
				isPencil = false;//cancle pencil

				PageStatus.ToolType = ToolType.AnnotationEdit;
				PageStatus.AnnotationStatus = AnnotationEditStatus.Erasing;
				UpdateAnnotState(false, true, false);
			} 
        }

        #endregion 

        #region Edit Buttons

        #region Edit Buttons status
		private void rbHomeHand_Click(object sender, EventArgs e)
		{
			UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "Hand");
			ToHandEditMode();
		}

        private void ToHandEditMode()
        {
            // The Hand button is checked here in code, so this mode also shows correctly when
            // entered from elsewhere.
            rbHomeHand.Checked = true;
            PdfListView.PageStatus.ToolType = ToolType.Hand;
            UpdateAnnotState(false, false, false);
        }

        private void rbHomeSelTxt_Click(object sender, EventArgs e)
        {
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "SelectText");
            ToSelTxtEditMode();
        }

		private void rbHomeOCR_Click(object sender, EventArgs e)
		{
		    OcrConvert(OcrInfoType.OcrManual);
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "OCR");
        }

        /// <summary>
        /// Image Convert to Text
        /// </summary>
        /// <param name="ocrInfoType">OCR type</param>
        private void OcrConvert(OcrInfoType ocrInfoType)
        {
            // The cleanup below runs only when ExecuteOCR returns true. Otherwise the document and
            // UI are left untouched.
            if (OcrReminder.ExecuteOCR(this, EditorProj, ocrInfoType))
            {
				// The document managers are rebuilt first. The operation stack is then cleared,
				// emptying undo history, and navigation and the list view reconnect their manager
				// events before the UI refreshes.
				EditorProj.Document.InitDocumentMgr();
                EditorProj.Document.ClrDocument.GetOperationStack().Clear();
                UpdateUndoRedoState();
                PdfNavigation.UpdateMgrEvent();
                PdfListView.InitDocumentMgrEvent();
                UpdateUI();
                // IsNewFile is set last, after the UI has been refreshed for the converted
                // document.
                EditorProj.IsNewFile = true;
            } 
        }

        private void ToSelTxtEditMode()
        {
            rbHomeSelTxt.Checked = true;
            PdfListView.PageStatus.ToolType = ToolType.Read;
            UpdateAnnotState(false, false, false);
        }

        private void rbHomeEditLink_Click(object sender, EventArgs e)
        {
            // The EditMode code is sent once, the first time any edit button is used. After that
            // the global IsEditd flag stays true and skips it.
            if (!UEBaseData.globleUEData.IsEditd)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020903", "EditMode");
                UEBaseData.globleUEData.IsEditd = true;
            }

            ToLinkEditMode();

            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "EditLink");
        }

        private void ToLinkEditMode()
        {
            PageStatus.ToolType = ToolType.LinkEdit;
            PageStatus.LinkEditStatus = LinkEditStatus.BeginSelectLinkPoint1;
            UpdateAnnotState(false, false, false);
        }

		private void rbHomeEditObj_Click(object sender, EventArgs e)
		{
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "EditObject");
            if (!UEBaseData.globleUEData.IsEditd)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020903", "EditMode");
                UEBaseData.globleUEData.IsEditd = true;
            }

            ToObjEditMode();
		}

		private void ToObjEditMode()
		{
			// Object edit mode is entered only while rbHomeEdit is enabled. ToEditTxtMode has no
			// such guard.
			if (!rbHomeEdit.Enabled)	return;
			
			PageStatus.ToolType = ToolType.ObjEdit;
			UpdateAnnotState(false, false, false);
		} 

		private void rbHomeEditTxt_Click(object sender, EventArgs e)
		{
            UEDataCollect.AutoCreatedIncreaseDataCollect("101042020803", "EditText");
            if (!UEBaseData.globleUEData.IsEditd)
            {
                UEDataCollect.AutoCreatedIncreaseDataCollect("101042020903", "EditMode");
                UEBaseData.globleUEData.IsEditd = true;
            }

			ToEditTxtMode();
		}

		private void ToEditTxtMode()
		{
			PageStatus.ToolType = ToolType.TextEdit;
			UpdateAnnotState(false, false, false);
		}

		private void ToTmpTextEditMode()
		{
			// The same guard applies here. When it passes, rbHomeEdit is checked so the ribbon
			// shows edit mode for temporary text edits.
			if (!rbHomeEdit.Enabled)	return;
			
            this.rbHomeEdit.Checked = true;
			PageStatus.ToolType = ToolType.TemporaryTextEdit;
			UpdateAnnotState(false, false, false);
		}
		#endregion
		#endregion
		#endregion
	} //end of class EditorForm
} //end of namespace PdfEditor.Forms
