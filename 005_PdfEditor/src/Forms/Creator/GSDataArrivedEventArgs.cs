/*
 * Describes one file ready for a Manual batch, sent to OnGSDataArrived handlers: the GS temp path,
 * the planned PDF path, the GS file's size and the mode. For a directly added PDF both paths are
 * the PDF itself and the size is that file's size. All values are fixed by the constructor.
 */
using System;

namespace PdfEditor.Forms.Creator
{
    public class GSDataArrivedEventArgs: EventArgs
    {
        #region [Fields]

        private CreatorType createType;
        private string gsFilePath;
        private string pdfFilePath;
        private long fileLength;

        /// <summary>
        /// 创建类型：手动或者自动
        /// </summary>
        public CreatorType CreateType
        {
            get { return createType; }
        }

        /// <summary>
        /// GS临时文件路径
        /// </summary>
        public string GsFilePath
        {
            get { return gsFilePath; }
        }

        /// <summary>
        /// 生成的Pdf文件名
        /// </summary>
        public string PdfFilePath
        {
            get { return pdfFilePath; }
        }

        /// <summary>
        /// Gs临时文件长度
        /// </summary>
        public long FileLength
        {
            get { return fileLength; }
        }
        #endregion


        #region [Methods]
        public GSDataArrivedEventArgs(string gsFilePath, string pdfFilePath, long fileLength, CreatorType createType)
            :base()
        {
            this.gsFilePath = gsFilePath;
            this.pdfFilePath = pdfFilePath;
            this.fileLength = fileLength;
            this.createType = createType;
        }

        /// <summary>
        /// Returns the PDF path, so any display that calls ToString shows that path.
        /// </summary>
        public override string ToString()
        {
            return pdfFilePath;
        }
        #endregion
    }
}
