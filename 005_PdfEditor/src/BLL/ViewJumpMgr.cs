/*
 * Keeps a back-and-forward history of the pages viewed in an EditorProj, capped at MaxCapacity
 * entries. Page changes reported by CurrentPageIndexChanged are appended through AddNewView.
 * GotoPrevView and GotoNextView move currIndex through the list and set isViewJumping before
 * changing the page, so the resulting event is not recorded as a new view. Entries whose page is
 * null or has a non-positive PageNumber are dropped while scanning. CurrentViewChangedEvent
 * reports additions with true and jumps with false.
 */
using System;
using System.Collections.Generic;
using PdfEditor.Base;
namespace PdfEditor.BLL
{
    public class ViewJumpMgr
    {
        public delegate void CurrentViewChangedEventHandler(bool isAddNewView);
        public event CurrentViewChangedEventHandler CurrentViewChangedEvent;
        
        /// <summary>
        /// True from the moment a Goto method changes the page until the next page-change event or
        /// AddNewView call resets it.
        /// </summary>
        bool isViewJumping;
        private EditorProj editorProj;
        private LibPdfPage toPage;
        List<LibPdfPage> viewList;
        public ViewJumpMgr(EditorProj editorProj)
        {
            this.editorProj = editorProj;
            editorProj.CurrentPageIndexChanged += new EventHandler(editorProj_CurrentPageIndexChanged);           
            viewList = new List<LibPdfPage>();
        }

        void editorProj_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            // A negative index means there is no current page, so nothing is recorded. The flag is
            // cleared in every case, so only the single change caused by a jump is skipped.
            if (!isViewJumping && editorProj.CurPageIndex >= 0)
            {
                AddNewView(editorProj.CurPage);
            }
            isViewJumping = false;
        }
       
        /// <summary>
        /// When the list is full, AddNewView drops one oldest entry per addition. Lowering this
        /// value therefore does not shrink a longer list; its size just stays the same.
        /// </summary>
        int maxCapacity = 30;
        public int MaxCapacity
        {
            get { return maxCapacity; }
            set { if (value != maxCapacity) maxCapacity = value; }
        }
        /// <summary>
        /// Position of the current view in viewList, or -1 while the list is empty.
        /// </summary>
        int currIndex = -1;
        /// <summary>
        /// Going back needs an entry before the current one, and going forward needs one after it;
        /// with 3 entries and currIndex 2, only going back is possible.
        /// </summary>
        public bool CanPrevView { get { return currIndex > 0 && currIndex <= viewList.Count - 1; } }
        public bool CanNextView { get { return currIndex >= 0 && currIndex < viewList.Count - 1; } }
        /// <summary>
        /// 跳转至下一个视图
        /// </summary>
        /// <returns>是否是最后一个视图,true表示是最后一个视图,false反之</returns>
        public bool GotoNextView()
        {
            // Already past the end: reports the last view without raising the event.
            if (currIndex > viewList.Count - 1)
                return true;
            bool isLastView = false;
            int nextPageIndex = 0;
            toPage = null;
           
            // Stops at the first usable entry after the current one. An unusable entry is removed
            // and i steps back, because RemoveAt shifts the next entry into slot i.
            for (int i = currIndex + 1; i < viewList.Count; i++)
            {
                toPage = viewList[i];
                if (toPage == null || toPage.PageNumber <= 0)
                {
                    viewList.RemoveAt(i);
                    --i;
                    continue;
                }
                else
                {
                    // PageNumber counts from 1 and CurPageIndex from 0, so PageNumber 4 becomes
                    // index 3.
                    nextPageIndex = toPage.PageNumber - 1;
                    currIndex = i;
                    break;
                }
            }
            // Set before assigning CurPageIndex, so the page-change handler skips recording this
            // jump.
            isViewJumping = true;
            if (toPage != null && toPage.PageNumber > 0)
            {
                editorProj.CurPageIndex = nextPageIndex;
                //跳转至最后一个视图
                if (currIndex == viewList.Count - 1)
                {
                    isLastView = true;
                }
            }
            else //到最后一个视图
            {
                // No usable entry lies ahead, which includes starting at the end. currIndex is
                // clamped to the last entry, or to -1 if removals emptied the list.
                isLastView = true;
                if (viewList.Count > 0)
                    currIndex = viewList.Count - 1;
                else
                    currIndex = -1;
            }
            OnCurrentViewChanged(false);
            return isLastView;
        }
        /// <summary>
        /// 跳转至上一个视图
        /// </summary>
        /// <returns>是否是第一个视图,true表示是第一个视图,false反之</returns>
        public bool GotoPrevView()
        {
            if (currIndex <= 0)
                return true;
            bool isFirstView = false;
            int prevPageIndex = 0;
            toPage = null;
            
            // The backward scan needs no index correction: removing entry i only shifts the
            // entries after it, and currIndex is reassigned on a hit.
            for (int i = currIndex - 1; i >= 0; i--)
            {
                toPage = viewList[i];
                if (toPage == null || toPage.PageNumber <= 0)
                {
                    viewList.RemoveAt(i);
                    continue;
                }
                else
                {
                    prevPageIndex = toPage.PageNumber - 1;
                    currIndex = i;
                    break;
                }
            }
            isViewJumping = true;
            if (toPage != null && toPage.PageNumber > 0)
            {
                editorProj.CurPageIndex = prevPageIndex;
                if (currIndex == 0)
                    isFirstView = true;
            }
            else //跳转到第一个视图
            {
                isFirstView = true;
                if (viewList.Count > 0)
                    currIndex = 0;
                else
                    currIndex = -1;
            }
            OnCurrentViewChanged(false);
            return isFirstView;
        }
       

        public void AddNewView(LibPdfPage newPdfPage)
        {
            // Ignored while a jump is in progress, and the flag is reset either way. The new view
            // is appended at the end even when currIndex is earlier, so the views after the
            // current one remain in the list ahead of it.
            if (!isViewJumping)
            {
                // With 30 entries, the first is removed and the new view becomes entry 30 at index
                // 29.
                if (viewList.Count >= maxCapacity) //删除第一个“视图”
                {
                    viewList.RemoveAt(0);
                }
                //添加新视图
                viewList.Add(newPdfPage);
                // The new entry becomes current, so CanNextView is false right after an addition.
                currIndex = viewList.Count - 1;
                OnCurrentViewChanged(true);
            }
            isViewJumping = false;
        }
        /// <summary>
        /// 清理所有视图,一般用于Forms.PageLayout窗体关闭后
        /// </summary>
        public void ClearView()
        {
            if (viewList != null)
            {
                viewList.Clear();
                toPage = null;
                currIndex = -1;
            }
        }

        /// <summary>
        /// Seeds the history with the first page; an empty document adds nothing.
        /// </summary>
        public void InitViewJump()
        {
            if (editorProj.Document.PageCount > 0)
                AddNewView(editorProj.Document.Pages[0]);
        }

        protected virtual void OnCurrentViewChanged(bool isAddNewView)
        {
            if (CurrentViewChangedEvent != null)
                this.CurrentViewChangedEvent(isAddNewView);
        }
    }
}
