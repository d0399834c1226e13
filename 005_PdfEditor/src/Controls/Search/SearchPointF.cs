using System;
using System.Collections.Generic;
using System.Drawing;
using BLL;
using PdfEditor.Base;

namespace PdfEditor.Controls.Search
{
    /// <summary>
    /// 搜索结果，记录搜索后的矩形坐标
    /// </summary>
    public struct SearchPointF
    {
        /// <summary>
        /// The four corners of one matched region, as given by the search engine.
        /// </summary>
        public PointF p1;
        public PointF p2;
        public PointF p3;
        public PointF p4;

        public SearchPointF(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
        }

        public PointF[] ToArray()
        {
            return new PointF[] { p1, p2, p3, p4 };
        }
    }

    /// <summary>
    /// SearchPointF比较器
    /// </summary>
    public class SearchPointCompare : IComparer<SearchPointF[]>
    {
        /// <summary>
        /// Fields shared across calls mean one comparer must not sort on two threads at once.
        /// </summary>
        SearchPointF itemX, itemY;
        #region IComparer<SearchResult> 成员
        /// <summary>
        /// Only the first region of each match is compared. An empty array throws.
        /// </summary>
        public int Compare(SearchPointF[] x, SearchPointF[] y)
        {
            itemX = x[0];
            itemY = y[0];

            int c_top = 0;
            // The page's Y grows downwards, so c_top is 1 for the upper match; inverted below, the
            // upper row sorts first. Within a row, X sorts ascending.
            if (itemX.p1.Y < itemY.p1.Y)
            {
                c_top = 1;
            }
            else if (itemX.p1.Y > itemY.p1.Y)
            {
                c_top = -1;
            }
            else
            {
                c_top = 0;
            }

            if (c_top == 0)
            {
                return itemX.p1.X.CompareTo(itemY.p1.X);//升序
            }
            else
            {
                // Inverts c_top so that a lower p1.Y (higher on the page) orders first.
                return 0 - c_top;
            }
        }
        #endregion
    }

    /// <summary>
    /// 文档查找事件数据
    /// </summary>
    public class DocSearchEventArgs : EventArgs
    {
        /// <summary>
        /// 构造查找事件数据类
        /// </summary>
        /// <param name="isNoResultInDoc">是否没有查到数据</param>
        /// <param name="searchTypeOjb">查找类型</param>
        /// <param name="highLightPage">高亮页</param>
        /// <param name="highLightObj">高亮对象</param>
        public DocSearchEventArgs(bool isNoResultInDoc, SearchType searchTypeOjb, LibPdfPage highLightPage, Dictionary<LibPdfPage, SearchPointF[]> highLightObj)
        {
            this.isNoResultInDoc = isNoResultInDoc;
            this.searchTypeOjb = searchTypeOjb;
            this.highLightPage = highLightPage;
            this.highLightObj = highLightObj;
        }

        private bool isNoResultInDoc;
        /// <summary>
        /// 是否结束,没有查到数据
        /// </summary>
        public bool IsNoResultInDoc
        {
            get { return isNoResultInDoc; }
            set { isNoResultInDoc = value; }
        }

        private SearchType searchTypeOjb;
        /// <summary>
        /// 查找类型
        /// </summary>
        public SearchType SearchTypeOjb
        {
            get { return searchTypeOjb; }
        }

        private LibPdfPage highLightPage;
        /// <summary>
        /// 高亮页
        /// </summary>
        public LibPdfPage HighLightPage
        {
            get { return highLightPage; }
        }

        private Dictionary<LibPdfPage, SearchPointF[]> highLightObj;
        /// <summary>
        /// 高亮数据
        /// </summary>
        public Dictionary<LibPdfPage, SearchPointF[]> HighLightObj
        {
            get { return highLightObj; }
        }


        /// <summary>
        /// Adds nothing to the base string form.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
