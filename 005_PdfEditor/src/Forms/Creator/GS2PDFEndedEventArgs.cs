/*
 * Reports the end of one conversion to OnGS2PDFEnded handlers: the output path, whether it
 * succeeded, the mode and, in Manual batches, the current turn and the batch size, from which a
 * listener can show progress. When a batch created nothing, Creator sends one instance with a null
 * path, false and zero counts. All values are fixed by the constructor.
 */
using System;

namespace PdfEditor.Forms.Creator
{
    public class GS2PDFEndedEventArgs: EventArgs
    {
        #region [Fields]

        private int createTurn;
        private int createSum;
        private CreatorType createType;
        private string pdfFilePath;
        private bool convSuccess;

        /// <summary>
        /// 当前创建次数
        /// </summary>
        public int CreateTurn
        {
            get { return createTurn; }
        }

        /// <summary>
        /// 总计创建次数
        /// </summary>
        public int CreateSum
        {
            get { return createSum; }
        }

        /// <summary>
        /// 创建类型：自动或手动
        /// </summary>
        public CreatorType CreateType
        {
            get { return createType; }
        }

        /// <summary>
        /// 生成的PDF文件名
        /// </summary>
        public string PdfFilePath
        {
            get { return pdfFilePath; }
        }

        /// <summary>
        /// 是否转化成功
        /// </summary>
        public bool ConvSuccess
        {
            get { return convSuccess; }
        }
        #endregion

        #region [Methods]
        public GS2PDFEndedEventArgs(string pdfFilePath, bool convSuccess, CreatorType createType, int createTurn, int createSum)
            : base()
        {
            this.pdfFilePath = pdfFilePath;
            this.convSuccess = convSuccess;
            this.createType = createType;
            this.createTurn = createTurn;
            this.createSum = createSum;
        }
        #endregion
    }
}
