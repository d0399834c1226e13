/*
 * Keeps the single list of open PDF editor windows: it creates them, reuses an editor whose
 * project has not loaded a file, arranges them on the primary screen and removes them when they
 * close. Every editor is created by NewPDFEditor or OpenPDFFile, which place the window, append it
 * to editorForms, raise EditorFormCountChange through the FormsCount setter and hook FormClosed.
 * Closing a window runs DeleteEditor, which removes and disposes it and exits the application once
 * the list is empty. Opening is capped at maxEditorFormCount, and hitting the cap shows a
 * rate-limited warning. A static stack of modal forms and the static AppForm owner are shared with
 * the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PdfEditor.Forms;
using PdfEditor.BLL;
using System.Drawing;
using BLL;
using BLL.TraceProfiles;
using Common.Utils;
using Common;

namespace PdfEditor
{
    /// <summary>
    /// Reached only through Instance, because the constructor is private, so all callers share one
    /// editorForms list.
    /// </summary>
    public class EditorFormMgr
    {
        //编辑窗口数变化事件
        public delegate void EditorFormCountChangeEventHandler(EditorFormCountChangeEventArgs e);
        /// <summary>
        /// Raised with the list's current count after every add or remove made through the
        /// FormsCount setter.
        /// </summary>
        public event EditorFormCountChangeEventHandler EditorFormCountChange;
        protected virtual void OnEditorFormCountChange(EditorFormCountChangeEventArgs e)
        {
            if (this.EditorFormCountChange != null)
                this.EditorFormCountChange(e);
        }

        /// <summary>
        /// Cap used by AllowAddNewForm and AllowOpenFile, and inserted into the warning text.
        /// </summary>
        private const Int32 maxEditorFormCount = 15;

        private EditorFormMgr()
        {
            editorForms = new List<EditorForm>();
        }

        /// <summary>
        /// 根据索引获取编辑窗口
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public EditorForm GetEditorForm(Int32 index)
        {
            // Out-of-range indexes, including negatives, give null instead of throwing.
            if (index >= 0 && index < this.FormsCount)
                return editorForms[index];
            else
                return null;
        }

        /// <summary>
        /// Empties the list if it still holds editors; the forms themselves are not closed here.
        /// </summary>
        ~EditorFormMgr()
        {
            if (editorForms != null && editorForms.Count > 0)
                editorForms.Clear();
        }

        /// <summary>
        /// Shared across all instances; ModelForm adds to it and removes from it.
        /// </summary>
        static List<Form> modelForms = new List<Form>();
        private List<EditorForm> editorForms;
        private static EditorFormMgr instance;

        /// <summary>
        /// Created lazily on first access and then returned on every later access.
        /// </summary>
        public static EditorFormMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EditorFormMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// Owner passed to Show for every editor window created here.
        /// </summary>
        public static Form AppForm; //记录Form1的引用
        /// <summary>
        /// Read by ActivedLastForm; this class never assigns it.
        /// </summary>
        public static EditorForm ActivedForm;//当前激活的编辑窗口

        /// <summary>
        /// 记录当前打开的模式窗口
        /// </summary>
        public static Form ModelForm
        {
            get
            {
                // The getter returns the earliest-added modal form, while assigning null removes
                // the most recently added one.
                if (modelForms.Count <= 0) { return null; }
                return modelForms[0];
            }

            set
            {
                // Assigning null pops the last entry, and does nothing if the list is already
                // empty; any non-null value is pushed.
                if (value == null)
                {
                    if (modelForms.Count > 0)
                    {
                        modelForms.RemoveAt(modelForms.Count - 1);
                    }
                }
                else
                {
                    modelForms.Add(value);
                }
            }
        }

        /// <summary>
        /// 记录当前编辑窗口数
        /// </summary>
        public Int32 FormsCount
        {
            get { return editorForms.Count; }
            // The assigned value is ignored: each assignment only raises EditorFormCountChange
            // with editorForms.Count, and CanNewWnd is true while the count is below 15. Assign it
            // after changing the list so the event reports the new count.
            private set
            {
                OnEditorFormCountChange(new EditorFormCountChangeEventArgs(editorForms.Count, editorForms.Count < 15));
            }
        }

        /// <summary>
        /// Does nothing when no modal form is recorded or when it is disposed or being disposed.
        /// </summary>
        public static void ActivedModelForm()
        {
            if (ModelForm != null && !ModelForm.IsDisposed && !ModelForm.Disposing)
                BringFormToFront(ModelForm.Handle);
        }

        /// <summary>
        /// Creates an empty editor, or returns null after the cap warning when 15 editors are
        /// already open.
        /// </summary>
        public EditorForm NewPDFEditor()
        {
            TraceTimer.Snap("NewPDFEditor:Start", Program.StartupTimerTrace);
            if (!AllowAddNewForm())
                return null;
            TraceTimer.Snap("NewPDFEditor:ReadyLoadEditorForm", Program.StartupTimerTrace);
            // Uses the window size saved in the settings, so a new window reopens at the last
            // size.
            Int32 width = AppSetting.Insance.LastWindowWidth;
            Int32 height = AppSetting.Insance.LastWindowHeight;
            EditorForm editorForm = new EditorForm();
            InitFormLocation(width, height, editorForm);
            // Must run before the Add below, because ResetFormPosition treats the last entry of
            // editorForms as the previous window.
            ResetFormPosition(editorForm);
            editorForms.Add(editorForm);
            // Raises EditorFormCountChange now that the new form is in the list.
            FormsCount = editorForms.Count;
            // The hook makes DeleteEditor remove the form from editorForms when it closes.
            editorForm.FormClosed += new FormClosedEventHandler(editorForm_FormClosed);
            editorForm.Show(AppForm);
            return editorForm;
        }

        /// <summary>
        /// Applies the saved window state, and the saved size only when that state is Normal, then
        /// centres the window in the primary working area. Example: a 1920x1040 area and a saved
        /// 1200x800 size give left 360 and top 120; a saved width larger than the area gives a
        /// negative left, which is clamped to 0.
        /// </summary>
        private static void InitFormLocation(int lastWindowWidth, int lastWindowHeight, EditorForm editorForm)
        {
            editorForm.WindowState = AppSetting.Insance.LastWindowState;
            if (AppSetting.Insance.LastWindowState == FormWindowState.Normal)
            {
                editorForm.Width = lastWindowWidth;
                editorForm.Height = lastWindowHeight;
            }
            editorForm.StartPosition = FormStartPosition.Manual;

            Int32 screenWidth = 0;
            Int32 screenHeight = 0;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            screenWidth = workingArea.Width;
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // The saved size is centred even when the window opens maximized.
            Int32 left = (screenWidth - lastWindowWidth) / 2;
            left = (left > 0) ? left : 0;
            Int32 top = (screenHeight - lastWindowHeight) / 2;
            top = (top > 0) ? top : 0;
            editorForm.Location = new Point(left, top);
        }

        /// <summary>
        /// 是否存在警告窗体
        /// </summary>
        public bool ExistsWarningForm { get; set; }
        /// <summary>
        /// 警告窗体时间返回
        /// </summary>
        private static DateTime showWarningTime;
        /// <summary>
        /// 警告窗体
        /// </summary>
        public void WarningForm()
        {
            // The flag skips a nested call while a warning is already being shown.
            if (!ExistsWarningForm)
            {
                ExistsWarningForm = true;
                //最后一个窗口的时间与当前显示时间的差
                if (Math.Abs((DateTime.Now - showWarningTime).TotalMilliseconds) > 200)
                {
                    // Shown only if more than 200 ms have passed since the previous warning ended,
                    // so repeated open requests at the cap produce one message.
                    MsgForm.ShowMsg(string.Format(CommonLanguages.NotAllowOpenNewForm, maxEditorFormCount));
                }
                ExistsWarningForm = false;
                // Stamped after the message call returns, so the 200 ms gap is measured from the
                // end of the last warning.
                showWarningTime = DateTime.Now;
            }
        }

        private Boolean AllowAddNewForm()
        {
            TraceTimer.Snap("AllowAddNewForm:Start", Program.StartupTimerTrace);
            // True below 15 open editors; at or above the cap, WarningForm runs before false is
            // returned.
            Boolean ret = this.FormsCount < maxEditorFormCount;
            if (!ret) { WarningForm(); }
            TraceTimer.Snap("AllowAddNewForm:Start", Program.StartupTimerTrace);
            return ret;
        }
        /// <summary>
        /// 是否允许打开文件
        /// </summary>
        /// <returns></returns>
        public Boolean AllowOpenFile()
        {
            // At the cap a file can still be opened only if some editor has no loaded project,
            // because that editor will be reused instead of creating a new one.
            if (this.FormsCount >= maxEditorFormCount)
                return this.editorForms.FindAll(item => item.EditorProj.Loaded == false).Count >= 1;
            else
                return true;
        }

        /// <summary>
        /// Cascades a new window 30 px right and down from the last window in the list. Example: a
        /// previous window at (360,120) gives (390,150). The offset is used only if the point lies
        /// strictly inside the working area, keeping at least 300 px from its right and bottom
        /// edges; otherwise the centred location from InitFormLocation stays.
        /// </summary>
        private void ResetFormPosition(EditorForm editorForm)
        {
            if (this.FormsCount > 0)
            {
                Point prevLocation = this.editorForms[this.FormsCount - 1].Location;
                Point location = new Point(prevLocation.X + 30, prevLocation.Y + 30);
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                if (location.X > workingArea.Left && location.X < workingArea.Right - 300 &&
                    location.Y > workingArea.Top && location.Y < workingArea.Bottom - 300)
                {
                    editorForm.StartPosition = FormStartPosition.Manual;
                    editorForm.Location = location;
                }
            }
        }
        /// <summary>
        /// 创建一个编辑窗口并打开指定的文件
        /// </summary>
        /// <param name="pdfFileNames"></param>
        /// <returns></returns>
        public EditorForm NewPDFEditor(String[] pdfFileNames)
        {
            // Reads the "print" command-line switch and passes it on as isPrint.
            Boolean isPrint = CommonTools.FindSwitch("print");
            return NewPDFEditor(pdfFileNames, isPrint);
        }
        /// <summary>
        /// 创建一个编辑窗口并打开指定的文件
        /// </summary>
        /// <param name="pdfFileNames"></param>
        /// <param name="isPrint"></param>
        /// <returns></returns>
        public EditorForm NewPDFEditor(String[] pdfFileNames, Boolean isPrint)
        {
            EditorForm editorForm = null;
            // With no file names, a blank editor is created and isPrint is not used.
            if (pdfFileNames == null || pdfFileNames.Length == 0)
            {
                editorForm = NewPDFEditor(); 
            }
            else
            {
                // An editor whose project has not loaded a file is reused first, so no new window
                // is created and the cap is not checked.
                editorForm = editorForms.Find(item => item.EditorProj.Loaded == false);
                if (editorForm == null)
                {
                    // Returns null after the cap warning, without creating a form.
                    if (!AllowAddNewForm()) { return null; }

                    Int32 width = AppSetting.Insance.LastWindowWidth;
                    Int32 height = AppSetting.Insance.LastWindowHeight;
                    editorForm = new EditorForm(pdfFileNames);
                    // Set before Show so the form can act on it when it opens the files it was
                    // created with.
                    editorForm.IsNeedToOpenWithPrint = isPrint;
                    InitFormLocation(width, height, editorForm);
                    ResetFormPosition(editorForm);
                    editorForms.Add(editorForm);
                    FormsCount = editorForms.Count;
                    editorForm.FormClosed += new FormClosedEventHandler(editorForm_FormClosed);
                    editorForm.Show(AppForm);
                    BringFormToFront(editorForm.Handle);
                }
                else
                {
                    // The reused editor is brought to the front and then asked to open the files.
                    BringFormToFront(editorForm.Handle);
                    editorForm.OpenFile(pdfFileNames, isPrint);
                }
            }

            return editorForm;
        }

        public void OpenPDFFile(String fileName, bool isNewFile)
        {
            OpenPDFFile(fileName, isNewFile, false);
        }

        /// <summary>
        /// Like the file-name overload of NewPDFEditor, but it takes one file and also records on
        /// the project whether it is a new file.
        /// </summary>
        public void OpenPDFFile(String fileName, bool isNewFile, bool isPrint)
        {
            EditorForm formControl = null;
            // The first editor with no loaded project is reused; otherwise a new editor is created
            // for the file.
            formControl = editorForms.Find(item => item.EditorProj.Loaded == false);
            if (formControl == null)
            {
                Int32 width = AppSetting.Insance.LastWindowWidth;
                Int32 height = AppSetting.Insance.LastWindowHeight;
                formControl = new EditorForm(new String[] { fileName });
                InitFormLocation(width, height, formControl);
                ResetFormPosition(formControl);
                formControl.IsNeedToOpenWithPrint = isPrint;
                // Set before Show, while the form is being built around this file.
                formControl.EditorProj.IsNewFile = isNewFile;
                editorForms.Add(formControl);
                FormsCount = editorForms.Count;
                formControl.FormClosed += new FormClosedEventHandler(editorForm_FormClosed);
                formControl.Show(AppForm);
                BringFormToFront(formControl.Handle);
            }
            else
            {
                BringFormToFront(formControl.Handle);
                formControl.EditorProj.IsNewFile = isNewFile;
                formControl.OpenFile(new String[] { fileName }, isPrint);
            }
        }

        public void OpenPDFFiles(String[] pdfFileNames)
        {
            Boolean isPrint = CommonTools.FindSwitch("print");
            OpenPDFFiles(pdfFileNames, isPrint);
        }

        public void OpenPDFFiles(String[] pdfFileNames, Boolean isPrint)
        {
            // Does nothing when no editor is open or while a modal form is recorded.
            if (FormsCount > 0 && ModelForm == null)
            {
                EditorForm editForm = editorForms.Find(item => item.EditorProj.Loaded == false);
                if (editForm == null)
                {
                    // When every editor already has a loaded project, the files go to the first
                    // editor in the list, which is not brought to the front.
                    editForm = editorForms[0];
                }
                else
                {
                    BringFormToFront(editForm.Handle);
                }

                editForm.OpenFile(pdfFileNames, isPrint);
            }
        }

        /// <summary>
        /// Brings ActivedForm forward while it is alive, otherwise the most recently added editor;
        /// with no editors it does nothing.
        /// </summary>
        public void ActivedLastForm()
        {
            if (ActivedForm != null && !ActivedForm.IsDisposed && !ActivedForm.Disposing)
            {
                BringFormToFront(ActivedForm.Handle);
            }
            else
            {
                if (FormsCount > 0)
                {
                    BringFormToFront(editorForms[FormsCount - 1].Handle);
                }
            }
        }

        /// <summary>
        /// Uses the Win32 calls wrapped by WinApi, so it works on any window handle, including ones
        /// in modal state.
        /// </summary>
        public static void BringFormToFront(IntPtr formHandle)
        {
            IntPtr hWnd = formHandle;
            // When style bit 0x20000000 is set in the window's GWL_STYLE, the window is shown
            // without activation before it is made the foreground window.
            if ((WinApi.GetWindowLong(hWnd, WinApi.GWL_STYLE) & 0x20000000) != 0)
            {
                WinApi.ShowWindow(hWnd, WinApi.SW_SHOWNOACTIVATE);
            }
            WinApi.SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Returns the first editor whose project file name matches exactly, or null.
        /// </summary>
        public EditorForm FindEditorForm(String pdfFileName)
        {
            return editorForms.Find(item => item.EditorProj.FileName == pdfFileName);
        }

        /// <summary>
        /// Gives the first editor whose file name matches exactly and brings it to the front; when
        /// there is none, form is null and the result is false.
        /// </summary>
        public bool CheckExistsPdfForm(String pdfFileName, out EditorForm form)
        {
            form = null;
            EditorForm editForm = editorForms.Find(item => item.EditorProj.FileName == pdfFileName);
            if (editForm == null) { return false; }
            form = editForm;
            BringFormToFront(editForm.Handle);
            return true;
        }

        /// <summary>
        /// Same check, discarding the form that was found; a match is still brought to the front.
        /// </summary>
        public bool CheckExistsPdfForm(String pdfFileName)
        {
            EditorForm form;
            return CheckExistsPdfForm(pdfFileName, out form);
        }

        /// <summary>
        /// Raised for every editor created here, so each closed window leaves editorForms.
        /// </summary>
        private void editorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DeleteEditor((EditorForm)sender);
        }

        public void Exit()
        {
            Int32 count = editorForms.Count;
            // Walks backwards because closing a form removes it from editorForms through
            // editorForm_FormClosed, which shifts later indexes; the last removal also calls
            // Application.Exit.
            for (Int32 i = count - 1; i >= 0; i--)
            {
                editorForms[i].Close();
            }
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        public void DeleteEditor(EditorForm editorForm)
        {
            // A null form, or a null list, is ignored.
            if (editorForms != null)
            {
                if (editorForm != null)
                {
                    editorForms.Remove(editorForm);
                    // Raises EditorFormCountChange with the reduced count before the form is
                    // disposed.
                    this.FormsCount = editorForms.Count;
                    editorForm.Dispose();
                    // Closing the last editor ends the application.
                    if (editorForms.Count == 0)
                    {
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the editor windows in the list, not AppForm or modal forms.
        /// </summary>
        internal void MinimizeAllWindows()
        {
            foreach (Form item in editorForms)
            {
                item.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Rebuilds the window list of a menu: it keeps items before StartIndex, adds a separator,
        /// then one item per editor that reports an open file name, each tagged with its editor.
        /// </summary>
        internal void AddFileListToMenuItem(ToolStripMenuItem MenuItem, Int32 StartIndex)
        {
            Int32 i;
            // Removes at StartIndex once for each item from StartIndex to the end, which clears
            // the tail; if StartIndex is past the end, nothing is removed.
            for (i = MenuItem.DropDownItems.Count - 1; i >= StartIndex; i--)
            {
                MenuItem.DropDownItems.RemoveAt(StartIndex);
            }

            Boolean hasItem = false;
            String fName;
            ToolStripItem tsi;
            foreach (EditorForm item in editorForms)
            {
                fName = item.GetOpenFileName();
                if (fName != null)
                {
                    // The separator is added only before the first file item, so a menu with no
                    // open files gets none.
                    if (!hasItem)
                    {
                        MenuItem.DropDownItems.Add(new ToolStripSeparator());
                        hasItem = true;
                    }
                    tsi = MenuItem.DropDownItems.Add(fName, null, OnMenuItemClick);
                    // OnMenuItemClick reads this tag to find the editor.
                    tsi.Tag = item;
                }
            }
        }

        /// <summary>
        /// Returns non-minimized editors in list order and, as a side effect, restores maximized
        /// ones to Normal so the tiling and cascading code can size them.
        /// </summary>
        private List<EditorForm> GetVisibleForms()
        {
            List<EditorForm> visibles = new List<EditorForm>();
            foreach (Form item in editorForms)
            {
                if (item.WindowState != FormWindowState.Minimized)
                {
                    // A maximized window ignores new bounds, so it is restored first.
                    if (item.WindowState == FormWindowState.Maximized)
                    {
                        item.WindowState = FormWindowState.Normal;
                    }
                    visibles.Add((EditorForm)item);
                }
            }

            return visibles;
        }

        /// <summary>
        /// Cycles to the editor after form in list order, wrapping from the last to the first.
        /// </summary>
        public void ViewNextForm(EditorForm form)
        {
            EditorForm nextForm = FindNextForm((EditorForm)form);
            if (nextForm != null)
            {
                BringFormToFront(nextForm.Handle);
            }
        }

        public void ViewPreviousForm(EditorForm form)
        {
            EditorForm prevForm = FindPrevForm((EditorForm)form);
            if (prevForm != null)
            {
                BringFormToFront(prevForm.Handle);
            }
        }

        /// <summary>
        /// Example with three editors: index 0 gives 1, and index 2 wraps to 0.
        /// </summary>
        private EditorForm FindNextForm(EditorForm form)
        {
            EditorForm nextItem;
            Int32 index = editorForms.FindIndex(item => item == (EditorForm)form);
            // When form is the last entry, the search wraps to the first one.
            if (index == this.FormsCount - 1)
            {
                nextItem = editorForms[0];
            }
            else
            {
                nextItem = editorForms[index + 1];
            }
            return nextItem;
        }

        /// <summary>
        /// Mirror of FindNextForm: index 0 wraps to the last editor, and any other index gives the
        /// one before it.
        /// </summary>
        private EditorForm FindPrevForm(EditorForm form)
        {
            EditorForm prevItem;
            Int32 index = editorForms.FindIndex(item => item == (EditorForm)form);
            if (index == 0)
            {
                prevItem = editorForms[this.FormsCount - 1];
            }
            else
            {
                prevItem = editorForms[index - 1];
            }

            return prevItem;
        }

        /// <summary>
        /// Sizes each visible editor to four fifths of the primary working area and stacks them
        /// diagonally from (0,0).
        /// </summary>
        internal void CascadeWindow()
        {
            Int32 screenWidth = 0;
            Int32 screenHeight = 0;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            screenWidth = workingArea.Width;
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            Point nextLoc = new Point(0, 0);

            List<EditorForm> visibles = GetVisibleForms();
            Int32 levCount = 1;
            foreach (EditorForm item in visibles)
            {
                // Integer arithmetic: a 1920x1040 area gives 1536x832.
                item.Width = screenWidth * 4 / 5;
                item.Height = screenHeight * 4 / 5;
                item.Location = nextLoc;
                item.BringToFront();
                // X advances by 35 times levCount and Y by 35 each step, so with levCount 1 the
                // windows go to (0,0), (35,35), (70,70).
                nextLoc.Offset(35 * levCount, 35);
                // When the next top edge would be below the screen, it starts a new diagonal at
                // (35*levCount, 35) with a larger X step.
                if (nextLoc.Y > screenHeight)
                {
                    levCount++;
                    nextLoc = new Point(35 * levCount, 35);
                }
            }
        }

        internal void TileHorizontalWindow()
        {
            TileWindow(true);
        }

        internal void TileVerticalWindow()
        {
            TileWindow(false);
        }

        /// <summary>
        /// Arranges the visible editors across the primary working area: one fills it, two or three
        /// share it in equal strips, and four or more are placed in a column grid. The grid is the
        /// same whichever direction was asked for.
        /// </summary>
        private void TileWindow(Boolean isHorizontal)
        {
            List<EditorForm> visibles = GetVisibleForms();
            Int32 formCount = visibles.Count;
            if (formCount == 0) { return; }

            Int32 screenWidth = 0;
            Int32 screenHeight = 0;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            screenWidth = workingArea.Width;
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // A single visible editor takes the whole working area.
            if (formCount == 1)
            {
                visibles[0].Width = screenWidth;
                visibles[0].Height = screenHeight; 
                visibles[0].Location = new Point(0, 0); 
                return;
            }

            if (formCount < 4)
            {
                Point nextTopLoc = new Point(0, 0);
                // Horizontal stacks full-width strips top to bottom. Example: three editors in
                // 1040 px get 346 px each, at y 0, 346 and 692; vertical tiling does the same with
                // widths.
                if (isHorizontal)
                {
                    //上下
                    Int32 itemHeight = screenHeight / formCount;
                    foreach (EditorForm item in visibles)
                    {
                        item.Width = screenWidth;
                        item.Height = itemHeight;
                        item.Location = nextTopLoc;
                        nextTopLoc.Offset(0, itemHeight);
                        BringFormToFront(item.Handle);
                    }
                }
                else
                {
                    //左右
                    Int32 itemWidth = screenWidth / formCount;
                    foreach (EditorForm item in visibles)
                    {
                        item.Width = itemWidth;
                        item.Height = screenHeight;
                        item.Location = nextTopLoc;
                        nextTopLoc.Offset(itemWidth, 0);
                        BringFormToFront(item.Handle);
                    }
                }
            }
            else
            {
                // Grid example: five editors in a 1920x1040 area give 2 columns and rowCount 2, so
                // the first column holds 2 editors at 960x520 and the last holds 3 at 960x346.
                Int32 columnCount = TileColumnCount(screenHeight, formCount);
                // Integer division; every column except the last gets this many editors.
                Int32 rowCount = formCount / columnCount;
                // The last column takes the remainder, which is at least rowCount.
                Int32 rowCount2 = formCount - rowCount * (columnCount - 1); //最后一列多少个
                Int32 itemWidth = screenWidth / columnCount;
                Int32 itemHeight = screenHeight / rowCount;
                Int32 itemHeight2 = screenHeight / rowCount2;

                Int32 itemIndex = 0;
                Point nextLoc = new Point(0, 0);
                Int32 col;
                // Fills every column except the last, top to bottom, advancing itemIndex through
                // visibles.
                for (col = 1; col < columnCount; col++)
                {
                    for (int j = 0; j < rowCount; j++)
                    {
                        EditorForm item = visibles[itemIndex];
                        item.Width = itemWidth;
                        item.Height = itemHeight;
                        item.Location = nextLoc;
                        BringFormToFront(item.Handle);
                        nextLoc.Offset(0, itemHeight);
                        itemIndex++;
                    }
                    // Moves to the top of the next column.
                    nextLoc = new Point(col * itemWidth, 0);
                }

                // The last column starts at the left edge of the final column slot.
                nextLoc = new Point(itemWidth * (columnCount - 1), 0);
                // col only counts here: it runs from the number already placed up to formCount,
                // giving rowCount2 iterations.
                for (col = rowCount * (columnCount - 1); col < formCount; col++)
                {
                    EditorForm item = visibles[itemIndex];
                    item.Width = itemWidth;
                    item.Height = itemHeight2;
                    item.Location = nextLoc;
                    BringFormToFront(item.Handle);
                    nextLoc.Offset(0, itemHeight2);
                    itemIndex++;
                }
            }
        }

        /// <summary>
        /// 计算平铺时的列数
        /// </summary>
        /// <param name="screenHeight"></param>
        /// <param name="formCount"></param>
        /// <returns></returns>
        private int TileColumnCount(Int32 screenHeight, Int32 formCount)
        {
            int ret;
            // Picks the smallest column count from 2 to 9 for which
            // screenHeight*columns/formCount, roughly the row height, exceeds 160 px; if none
            // qualifies the loop ends and 10 is returned. Example: 1040 px and 15 editors give 138
            // for 2 columns and 208 for 3, so 3 is chosen.
            for (ret = 2; ret < 10; ret++)
            {
                if (screenHeight * ret / formCount > 160)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The tag holds the editor set by AddFileListToMenuItem; the form's own BringToFront is
        /// called rather than BringFormToFront.
        /// </summary>
        private void OnMenuItemClick(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            EditorForm cf = (EditorForm)tsi.Tag;
            cf.BringToFront();
        }
    }
}
