/*
 * Option enums for conversion jobs: Excel sheet layout, image extraction, EPUB content and EPUB
 * cover. Each enum sets explicit values starting at 0. The file also declares a two-valued boolean
 * enum and a progress callback delegate that carries three integers.
 */
namespace PdfEditor.BLL
{
    public enum ConvertExcelMode
    {
        /// <summary>
        /// 每一页一张excel
        /// </summary>
        EachPageIntoSingleExcelSheet = 0,
        /// <summary>
        /// 所有页到一张excel中
        /// </summary>
        CombineAllPageInExcelSheet = 1,
    }

    public enum ExtractImagesMode
    {
        /// <summary>
        /// 每页PDF作为一张图片
        /// </summary>
        EachPagePDFAsAnImage = 0,
        /// <summary>
        /// PDF中每一张图片作为一张图片提取出来
        /// </summary>
        AllImageInPDF = 1,
    }

    public enum EPUBTextImageMode
    {
        /// <summary>
        /// 只提取文本和图片，文件首先被识别
        /// </summary>
        TextAndImages = 0,
        /// <summary>
        /// 将PDF中的每一页作为一张图片插入EPUB
        /// </summary>
        EachPageAsImage = 1,
    }

    public enum EPUBBookCoverMode
    {
        NoCover = 0,
        HasCover =1,
    }

    public enum ConfigConvertBoolean
    {
        /// <summary>
        /// False is 0 and True is 1, so casting to int gives the matching 0 or 1.
        /// </summary>
        False,
        True
    }

    public delegate void ProegressEvenHandle(object Sender, int EvenType, int WParam, int LParam);
}
