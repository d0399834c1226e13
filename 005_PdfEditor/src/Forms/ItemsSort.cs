/*
 * Orders GCustomListItem objects by their Index, ascending or descending as chosen in the
 * constructor. An instance serves as the IComparer for any sort that takes one.
 */
using System;
using System.Collections.Generic;
using DORLAVIO.Ctrls;
using System.Windows.Forms;

namespace PdfEditor.Forms
{
    public class ItemsSort:IComparer<GCustomListItem>
    {
        /// <summary>
        /// Ascending is the default, but the only constructor always replaces it with the caller's
        /// order.
        /// </summary>
        private SortOrder sortOrder = SortOrder.Ascending;
        private GCustomListItem itemX;
        private GCustomListItem itemY;

        public ItemsSort(SortOrder order)
        {
            sortOrder = order;
        }

        public int Compare(GCustomListItem x, GCustomListItem y)
        {
            itemX = x as GCustomListItem;
            itemY = y as GCustomListItem;
            int result = 0;
            if (itemX.Index > itemY.Index)
                result = 1;
            else if (itemX.Index < itemY.Index)
                result = -1;
            else
                    result = 0;

            // Descending flips the sign, so Index 3 against 5 gives -1 ascending and 1 descending.
            // Equal indexes give 0 in every order, and SortOrder.None falls through to plain
            // ascending.
            if (sortOrder == SortOrder.Ascending)
                if (result == 0)
                    //增加排序功能，序号升序
                    return itemX.Index.CompareTo(itemY.Index);
                else
                    return result;
            else if (sortOrder == SortOrder.Descending)
                if (result == 0)
                    //增加排序功能，序号降序
                    return itemX.Index.CompareTo(itemY.Index);
                else
                    return -result;
            else
                return  itemX.Index.CompareTo(itemY.Index);
        }
    }
}
