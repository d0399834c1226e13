/*
 * Finds a keyword in the project's PDF document one match at a time, moving down or up through
 * pages and wrapping at either end. Each ToSearch call either steps to the next cached match on
 * the current page or starts a native engine search from a page. A background worker and the
 * engine's notification callback then advance page by page until a page has matches or the search
 * reaches its stop page. Match rectangles are cached per page, sorted top-to-bottom then
 * left-to-right. Each shown match is reported through GetSearchResult followed by SearchOver.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using BLL;
using PdfEditor.Base;
using System.Diagnostics;
using nsPDFEditor_CLR;

namespace PdfEditor.Controls.Search
{
    /// <summary>
    /// 查找类
    /// </summary>
    public class DocSearch 
    {
        private PdfEditor.BLL.EditorProj editorProj;

        /// <summary>
        /// Direction used when moving to another page and by the worker. ToSearch's searchDirn
        /// argument only steps within a cached page, so callers set this field before searching.
        /// </summary>
        public SearchDirection globleSearchDirn = SearchDirection.Down;

        #region 搜索相关
        /// <summary>
        /// 搜索结果
        /// </summary>
        private ClrSearchResult searchResult;
        /// <summary>
        /// Engine callback object: its SearchEvent feeds GetSearchResultFromDoc, and it is passed
        /// to NextPage and PrevPage.
        /// </summary>
        private LibPDFNotify notify;
        /// <summary>
        /// Clr搜索结果列表
        /// </summary>
        private List<ClrSearchData> searchDataList;
        /// <summary>
        /// 当前页正在显示的结果列表
        /// </summary>
        private List<SearchPointF[]> displayResultList;
        /// <summary>
        /// 搜索工作线程
        /// </summary>
        private Thread searchWorkThread; 
        /// <summary>
        /// 行使搜索命令的句柄
        /// </summary>
        private AutoResetEvent searchResetEvent; 
        /// <summary>
        /// 是否自动跳转搜索文档
        /// </summary>
        private bool isCycleSearch;
        /// <summary>
        /// 显示在屏幕上的位置
        /// </summary>
        private int showingPos = -1;
        /// <summary>
        /// 搜索的类型
        /// </summary>
        private SearchType searchType;

        /// <summary>
        /// 当前搜索文字
        /// </summary>
        private string searchKeyWord = string.Empty;
        /// <summary>
        /// Raised after each shown match and when a search ends; from SearchEnd the sender is null.
        /// </summary>
        public event EventHandler SearchOver;
        protected virtual void OnSearchOver(object sender, EventArgs e)
        {
            EventHandler handler = SearchOver;
            if (handler != null)
                handler(sender, e);
        }
        /// <summary>
        /// Carries either one match to highlight or, with IsNoResultInDoc true, the report that no
        /// page had matches.
        /// </summary>
        public event DocSearchEventHandler GetSearchResult;
        protected virtual void OnGetSearchResult(DocSearchEventArgs args)
        {
            DocSearchEventHandler handler = GetSearchResult;
            if (handler != null)
                handler(args);
        }
        /// <summary>
        /// 当前搜索的页
        /// </summary>
        private LibPdfPage currShowingPage;
        /// <summary>
        /// 保存之前的文档页对象
        /// </summary>
        private LibPdfPage prevStartShowingPage;
        /// <summary>
        /// 搜索结果
        /// </summary>
        private Dictionary<LibPdfPage, List<SearchPointF[]>> searchResultList;
        #endregion

        /// <summary>
        /// The worker thread is not started here; ExcuteFlashSearch starts it on the first engine
        /// search.
        /// </summary>
        public DocSearch(PdfEditor.BLL.EditorProj editorProj, SearchType searchType)
        {
            this.searchType = searchType;
            this.editorProj = editorProj;

            this.searchResultList = new Dictionary<LibPdfPage, List<SearchPointF[]>>();
            //事件初始化
            this.searchResetEvent = new AutoResetEvent(false);

            notify = new LibPDFNotify();
            this.notify.SearchEvent += new SearchEventHandler(notify_SearchEvent);
        }

        //判断页对象是否存在于查找结果中
        public bool CheckPageObjExist(LibPdfPage pageObj)
        {
            // Uses a linear scan with ==. A page cached with an empty list still counts as
            // present.
            bool isExist = false;
            foreach (LibPdfPage page in this.searchResultList.Keys)
            {
                if (page == pageObj)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// Position and displayResultList are not touched here; ResetShowingData handles them.
        /// </summary>
        private void ResetSearch(string newKeyWord)
        {
            this.searchKeyWord = newKeyWord;
            this.currShowingPage = null;
            this.prevStartShowingPage = null;
            this.searchResult = null;
            this.searchResultList.Clear();
        }

        public void ToSearch(string newKeyWord, SearchDirection searchDirn, int CurrentPageNum)
        {
            // A new keyword discards all cached matches and the current position, so the next step
            // starts a fresh engine search.
            if (this.searchKeyWord != newKeyWord)
            {
                ResetShowingData();
                ResetSearch(newKeyWord); 
            }
            // No current page means nothing is in progress, so a search starts from the caller's
            // page; otherwise the code steps from showingPos.
            if (currShowingPage == null || currShowingPage.PageNumber < 1)//查找
            {
                showingPos = -1;
                ExcuteFlashSearch(CurrentPageNum - 1); //因为PDF页码从1开始
            }
            else
            {
                DisplaySearchResult(this.currShowingPage, ref showingPos, searchDirn);
            }
        }
        
        /// <summary>
        /// 显示查找结果
        /// </summary>
        /// <param name="showingPageObj">要显示出来的页对象</param>
        /// <param name="showingPos">要显示的位置（相对于当前页的序号）</param>
        /// <param name="searchDirection">搜索方向</param>
        private void DisplaySearchResult(LibPdfPage showingPageObj, ref int showingPos, SearchDirection searchDirection)
        {
            // Every caller passes the showingPos field itself, so the ref parameter and the field
            // are one variable, and ResetShowingData below also resets it.
            bool isNeedToSearch = false;
            int newPageNumber = 0;//默认从当前页开始查找
            
            //设置显示的位置信息
            List<SearchPointF[]> cachedResultList;
            // Going up on a fresh page starts past the end so the decrement lands on the last
            // match: 4 cached matches give 4, then 3.
            if (searchDirection == SearchDirection.Up && showingPos == -1 && this.searchResultList.TryGetValue(showingPageObj, out cachedResultList))
            {
                showingPos = cachedResultList.Count;
            }
            // displayResultList is bound to a page on first use; a page without a cache entry
            // needs an engine search.
            if (displayResultList == null)
            {
                if(!this.searchResultList.TryGetValue(showingPageObj, out displayResultList))
                {
                    newPageNumber = showingPageObj.PageNumber - 1;
                    isNeedToSearch = true;
                }
            }

            if (!isNeedToSearch)
            {
                switch (searchDirection)
                {
                    case SearchDirection.Down:
                        //向下查找
                        showingPos = showingPos + 1;
                        // Example: with 3 matches, showingPos 2 becomes 3, which is past the end,
                        // so the next page is searched.
                        if (showingPos >= displayResultList.Count)
                        {
                            isNeedToSearch = true;
                        }
                        break;
                    case SearchDirection.Up:
                        //向上查找
                        showingPos = showingPos - 1;
                        if (showingPos < 0)//当前页的上方查找完成 
                        {
                            isNeedToSearch = true;
                        }
                        break;
                }
            }

            if (!isNeedToSearch)//在当前页查找，不需要输出结果
            {
                // Only the single current match is sent for highlighting, keyed by its page.
                SearchPointF[] regnVector = displayResultList[showingPos];
                Dictionary<LibPdfPage, SearchPointF[]> highLightObj = new Dictionary<LibPdfPage, SearchPointF[]>();
                highLightObj.Add(showingPageObj, regnVector);
                OnGetSearchResult(new DocSearchEventArgs(false, searchType, showingPageObj, highLightObj));
                OnSearchOver(this, EventArgs.Empty);
                return;
            }
            else
            {
                // The whole cache is emptied first, so ExcuteFlashSearch finds no entry for the
                // new page and asks the engine.
                ClearSearchResult();
                ResetShowingData();

                // PageNumber is 1-based, so going down it is also the next page's 0-based index;
                // page 5 of 5 gives 5, which wraps to 0. Going up, PageNumber - 2 is the previous
                // index; from page 1 it is -1, which wraps to PageCount - 1.
                if (searchDirection == SearchDirection.Down)
                {
                    newPageNumber = showingPageObj.PageNumber;
                    newPageNumber = newPageNumber >= this.editorProj.Document.PageCount ? 0 : newPageNumber;
                }
                else
                {
                    int tmpNewPageNumber = showingPageObj.PageNumber - 2;
                    newPageNumber = tmpNewPageNumber < 0 ? this.editorProj.Document.PageCount - 1 : tmpNewPageNumber;
                }
                ExcuteFlashSearch(newPageNumber);//搜索别的页
            }
        }

        /// <summary>
        /// Forgets the shown page and position but keeps cached matches.
        /// </summary>
        private void ResetShowingData()
        {
            this.currShowingPage = null;
            if (this.displayResultList != null)
            {
                this.displayResultList = null;
            }
            this.showingPos = -1;
        }


        /// <summary>
        /// 文档选择改变
        /// </summary>
        private void SelectPageChange()
        {
            ResetSearch(string.Empty);
        }

        /// <summary>
        /// 执行超快查找命令
        /// </summary>
        /// <param name="startPageIndex">设置开始查找的位置</param>
        private void ExcuteFlashSearch(int startPageIndex)
        {
            // startPageIndex is 0-based and must lie within the page range. A cached page is shown
            // at once, using globleSearchDirn.
            this.currShowingPage = this.editorProj.Document.Pages[startPageIndex];
            if (CheckPageObjExist(this.currShowingPage))
            {
                DisplaySearchResult(this.currShowingPage, ref showingPos, this.globleSearchDirn);
            }
            else
            {
                // The stop page lies one step behind the start in the search direction, with
                // wrap-around. Example: 10 pages and start index 3 going down give stop index 2,
                // so 1-based pages 4 to 10 and then 1 to 3 are tried.
                int tmpPageIndex = startPageIndex;
                if (this.globleSearchDirn == SearchDirection.Down)
                {
                    tmpPageIndex = tmpPageIndex - 1 < 0 ? this.editorProj.Document.PageCount - 1 : (tmpPageIndex - 1);
                }
                else if(this.globleSearchDirn == SearchDirection.Up)
                {
                    tmpPageIndex = tmpPageIndex + 1 >= this.editorProj.Document.PageCount ? 0 : (tmpPageIndex + 1);
                }
                //保存原来的、即上一次的页对象
                this.prevStartShowingPage = this.editorProj.Document.Pages[tmpPageIndex];

                // The engine takes the 1-based page number. A null result schedules nothing and
                // raises no event.
                searchResult = this.editorProj.Document.GetSearchList(this.searchKeyWord, ClrSearchCharType.SearchIgnoreSymbol, startPageIndex + 1/*因为PDF页码从1开始*/);
                if (searchResult != null)//如果查找过程中被终止
                {
                    // At most one worker exists per instance; later searches reuse it by
                    // signalling the event.
                    if (this.searchWorkThread == null)
                    {
                        this.searchWorkThread = new Thread(new ThreadStart(DoSearch));
                        this.searchWorkThread.IsBackground = true;
                        this.searchWorkThread.Start();
                    }
                    this.searchResetEvent.Set();
                }
            }
        }

        /// <summary>
        /// 执行搜索
        /// </summary>
        private void DoSearch()
        {
            // Runs on the background worker for the object's lifetime. Each Set releases one pass,
            // and Sets arriving during a pass merge into a single further pass. Events raised
            // through DisplaySearchResult here run on this thread.
            while (true)
            { 
                searchResetEvent.WaitOne();

                switch (this.globleSearchDirn)
                {
                    case SearchDirection.Up:
                        {
                            // isCycleSearch is set by the callback after an empty page; only then
                            // does the worker move currShowingPage back one page, wrapping from
                            // page 1 to the last. When it is false, the page stays and PrevPage is
                            // called.
                            if (this.isCycleSearch)
                            {
                                if (currShowingPage.PageNumber == 1)
                                {
                                    currShowingPage = this.editorProj.Document.Pages[this.editorProj.Document.PageCount - 1];
                                }
                                else
                                {
                                    currShowingPage = this.editorProj.Document.Pages[currShowingPage.PageNumber - 1 - 1];
                                }
                            }

                            if (CheckPageObjExist(currShowingPage))
                            {
                                DisplaySearchResult(currShowingPage, ref showingPos, SearchDirection.Up);
                                isCycleSearch = false;
                            }
                            else
                            {
                                searchResult.PrevPage(notify);//向上查询 
                            }
                        }
                        break;
                    case SearchDirection.Down:
                        {
                            if (this.isCycleSearch)
                            {
                                // The current 1-based number is the next page's index; the last
                                // page wraps to index 0.
                                int currPageIndex = currShowingPage.PageNumber;
                                if (currPageIndex == this.editorProj.Document.PageCount)
                                {
                                    currShowingPage = this.editorProj.Document.Pages[0];
                                }
                                else
                                {
                                    currShowingPage = this.editorProj.Document.Pages[currPageIndex - 1 + 1];
                                }
                            }

                            if (CheckPageObjExist(currShowingPage))
                            {
                                DisplaySearchResult(currShowingPage, ref showingPos, SearchDirection.Down);
                                isCycleSearch = false;
                            }
                            else
                            {
                                searchResult.NextPage(notify); //向下查询
                            }
                        }
                        break;
                }
            }
        }

        #region 处理搜索后结果
        /// <summary>
        /// 显示搜索后结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notify_SearchEvent(object sender, PdfEventArgs e)
        {
            GetSearchResultFromDoc(sender, e);
        }

        private void GetSearchResultFromDoc(object sender, PdfEventArgs e)
        {
            // Only end and no-data notifications count. The engine's matches are filed under
            // currShowingPage, converted and sorted once per page.
            if (e.NotifyId == (ClrNotification.Type.CLR_NOTIFY_SEARCH_END) || 
                e.NotifyId == (ClrNotification.Type.CLR_NOTIFY_SEARCH_NODATA))
            {
                this.isCycleSearch = false;
                this.searchDataList = searchResult.GetData();
                try
                {
                    if (!this.searchResultList.ContainsKey(this.currShowingPage))
                    {
                        this.searchResultList.Add(this.currShowingPage, new List<SearchPointF[]>());
                        foreach (ClrSearchData searchData in this.searchDataList)
                        {
                            this.searchResultList[this.currShowingPage].Add(ClrRegListToSearchPoint(searchData.Rect));
                        }
                        this.searchResultList[this.currShowingPage].Sort(new SearchPointCompare());
                    }

                    // A page with matches is shown. An empty page either triggers another worker
                    // pass or, at the stop page, ends the search and reports no result; in a
                    // one-page document the start page is also the stop page.
                    if (this.searchDataList.Count > 0)//显示搜索页
                    {
                        DisplaySearchResult(this.currShowingPage, ref this.showingPos, this.globleSearchDirn);
                    }
                    else
                    {
                        if(this.currShowingPage != this.prevStartShowingPage)
                        {
                            this.isCycleSearch = true;
                            this.searchResetEvent.Set();
                        }
                        else
                        {
                            SearchEnd();
                            OnGetSearchResult(new DocSearchEventArgs(true, searchType, null, null));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures inside the try end the search and are only written to the trace
                    // output; GetSearchResult is not raised.
                    SearchEnd();
                    Trace.WriteLine("Finding Interrupted: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// 查找结束
        /// </summary>
        private void SearchEnd()
        {
            // Clears position, keyword and cache so the next ToSearch starts over.
            ResetShowingData();
            ResetSearch(string.Empty);
            OnSearchOver(null,EventArgs.Empty);
        }
        #endregion

        #region 辅助函数
        private SearchPointF[] ClrRegListToSearchPoint(List<ClrRegn> regn)
        {
            // Each region becomes one SearchPointF built from its first four points; the whole
            // array forms one match.
            SearchPointF[] regnVector = new SearchPointF[regn.Count];
            for (int i = 0; i < regn.Count; i++)
            {
                PointF p1 = ClrPointToPointF(regn[i].RegnPoints[0]);
                PointF p2 = ClrPointToPointF(regn[i].RegnPoints[1]);
                PointF p3 = ClrPointToPointF(regn[i].RegnPoints[2]);
                PointF p4 = ClrPointToPointF(regn[i].RegnPoints[3]);
                regnVector[i] = new SearchPointF(p1, p2, p3, p4);
            }
            return regnVector;
        }

        private PointF ClrPointToPointF(ClrPoint clrpoint)
        {
            // A missing point becomes (0, 0); coordinates are cast to float.
            if (clrpoint == null)
            {
                return PointF.Empty;
            }
            return new PointF((float)clrpoint.X, (float)clrpoint.Y);
        }
        #endregion

        /// <summary>
        /// 清空搜索结果
        /// </summary>
        private void ClearSearchResult()
        {
            if (this.searchResultList != null)
            {
                this.searchResultList.Clear();
            }
        }

        /// <summary>
        /// 关闭查找
        /// </summary>
        public void CloseDocSearch()
        {
            // The shown page and position are kept, but any later non-empty keyword differs from
            // the empty one and resets them.
            ClearSearchResult();
            this.searchKeyWord = string.Empty;
        }

        public void ResetDocRearch()
        {
            // The keyword is kept, so the next ToSearch restarts from the caller's page with the
            // same word through the engine.
            ClearSearchResult();
            this.currShowingPage = null;
            this.showingPos = -1;
        }

        #region
        /// <summary>
        /// Signature of GetSearchResult handlers.
        /// </summary>
        public delegate void DocSearchEventHandler(DocSearchEventArgs args);
        public delegate void FastSearchEndEventHandler(bool isSearching);
        #endregion
    }
}
