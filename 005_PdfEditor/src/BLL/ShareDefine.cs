/*
 * Holds constants and shared lists used across the editor: the single-instance mutex name, the
 * shared memory mapping name, window and font limits, zoom steps, the default output folder,
 * supported file extensions and page spacing. IndexOfViewZoomList is the only logic here. It maps
 * an arbitrary zoom value onto an index in ViewZoomList.
 */
using System;
using System.IO;
using BLL;
using Common;
using Common.Utils;

namespace PdfEditor.BLL
{
    internal static class ShareDefine
    {
        /// <summary>
        /// 同时只允许运行一个editor
        /// </summary>
        public const string MUTEX_NAME_EDITOR = "Syromex PDF Editor";

        /// <summary>
        /// 命名内存映射名
        /// </summary>
        public const string SHARE_MAPPINT_NAMME = "SyromexPDFEditor";

        public const int MaxPageZoom = 6;  //最大缩放倍数

        /// <summary>
        /// 可用字体大小类表
        /// </summary>
        public static float[] GetFontSizeList()
        {
            // A new array is built on every call, so a caller may change the result without
            // affecting anyone else.
            return new float[] { 5, 5.5f, 6.5f,7.5f,8,9,10,10.5f,11,12,14,16,18,20,22,24,26,28,36,48,72 };
        }

        /// <summary>
        /// PDFEditor最小窗口宽度
        /// </summary>
        public const int EditorFormMiniWidth = 200;

        /// <summary>
        /// PDFEditor最小窗口高度
        /// </summary>
        public const int EditorFormMiniHeight = 200;

        #region ChangePageInfo
        //自定义页面信息
        public static string defaultBookmarkName = CommonLanguages.Bookmark_DefaultName;

        #endregion ChangePageInfo

        #region About Zoom

        /// <summary>
        /// 缩放比例表（单位与页面缩放比例相同）
        /// </summary>
        public static double[] ViewZoomList = new double[] { 10, 25, 50, 75, 100, 125, 150, 200, 300, 400, 600 };
        /// <summary>
        /// Returns the ViewZoomList array itself, not a copy, so changes made through the result
        /// change the shared list.
        /// </summary>
        public static double[] GetViewZoomList()
        {
            return ViewZoomList;
        }

        /// <summary>
        /// 获取目前缩放比例应该选中的缩放模式的索引
        /// </summary>
        /// <param name="zoom">目前的缩放比例</param>
        /// <param name="zoomIn">放大还是缩小</param>
        /// <returns></returns>
        public static int IndexOfViewZoomList(double zoom, bool zoomIn)
        {
            // Walks the ascending list and stops at the first case that matches. The last-index
            // test comes first, so ViewZoomList[i + 1] is never read past the end, and any zoom of
            // 600 or more gives index 10. Examples: 100 gives 4 and 5 gives 0. A zoom of 110 lies
            // between 100 and 125, so it gives 4 when zoomIn is true and 5 when it is false.
            int zoomListLength = ViewZoomList.Length;
            int index = 0;
            for (int i = 0; i < zoomListLength; i++)
            {
                if (i == zoomListLength - 1)
                {
                    index = i;
                    break;
                }
                else if (ViewZoomList[i] == zoom)
                {
                    index = i;
                    break;
                }
                else if (zoom < ViewZoomList[i])
                {
                    index = i;
                    break;
                }
                else if (ViewZoomList[i] < zoom && ViewZoomList[i + 1] > zoom)
                {
                    index = zoomIn ? i : i + 1;
                    break;
                }
            }
            
            return index;
        }

        #endregion

        #region About Create

        /// <summary>
        /// Built once, when the class is first used, as a fixed folder name under the user's
        /// Documents folder; the folder is not created here.
        /// </summary>
        public static string DefaultCreatorOutPutPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Format("{0} PDF Editor", "dormeTia"));
        #endregion

        #region About Rotate
        /// <summary>
        /// 顺时针（默认0）
        /// </summary>
        public static int RotatePageClock = 0;

        #endregion

        #region About Encrypt

        public const int MaxLengthOfEncryptKey = 32;


        #endregion

        /// <summary>
        /// 最大书签长度
        /// </summary>
        public const int MaxBookMarkLength = 20;

        /// <summary>
        /// 最大字体大小
        /// </summary>
        public const float MaxFontSize = 800f;

        /// <summary>
        /// 最小字体大小
        /// </summary>
        public const float MinFontSize = 1f;

        /// <summary>
        /// 最大打开文件数目
        /// </summary>
        public const int MaxWndCount = 15;

        /// <summary>
        /// Image extensions, lowercase and with the leading dot.
        /// </summary>
        public static string[] OsSupImgLst = new string[] { ".bmp", ".dib", ".jpg", ".jpeg", ".jpe", ".jfif", ".gif", ".tif", ".tiff", ".png", ".ico" };

        /// <summary>
        /// Office document extensions, in the same lowercase, dot-prefixed form.
        /// </summary>
        public static string[] OfficeSupLst = new string[] { ".doc", ".docx", ".ppt", ".pptx", ".xls", ".xlsx", ".pub",".mpp",".vsd" };

        public const int PageSpaceH = 15;

        public const int PageSpaceV = 15;

        /// <summary>
        /// 文档页左右边距
        /// </summary>
        public const int LeftRightMargin = 10;
    }
}
