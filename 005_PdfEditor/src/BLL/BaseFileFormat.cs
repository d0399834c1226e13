/*
 * Describes each output format the converter can produce as a subclass of BaseFileFormatDetail.
 * Each subclass bundles a dialog filter, a standard extension, a descriptive converter string,
 * button text, an icon and the format-specific converter options. FileFormatMgr creates one
 * instance of every non-abstract subclass by reflection and looks it up by its Format value, so
 * each subclass needs a distinct FileFormat or it replaces another entry. SetConvertConfig is the
 * member that acts on converter state: it takes the shared ConvertConfig and the input and output
 * DocObjectClass objects, and pushes option values into them through ControlIn. The five raster
 * image formats share their option logic through BaseImageFileFormatDetail.
 */
using System.Windows.Forms;
using renviTra.nsPdfConverter.Interop;
using PdfEditor.BLL;

namespace PdfEditor.BLL
{
    /// <summary>
    /// 文件格式信息
    /// </summary>
    public abstract class BaseFileFormatDetail
    {
        /// <summary>
        /// Dictionary key in FileFormatMgr. GetConvertInfo, CorrectExtension, SetConvertConfig,
        /// GetButtonText, GetIcon and GetStandardExtension all reach this object through it.
        /// </summary>
        public abstract FileFormat Format { get; }

        /// <summary>
        /// Dialog filter in description|pattern form. FileFormatMgr.CombineFilter joins several of
        /// these with '|', so each value has to be a complete pair on its own or the joined filter
        /// shifts out of step.
        /// </summary>
        public abstract string Filter { get; }

        /// <summary>
        /// Descriptive converter string, returned unchanged by FileFormatMgr.GetConvertInfo.
        /// Several subclasses return the same text, so it does not identify a format by itself.
        /// </summary>
        public abstract string ConverterPluginInfo { get; }

        /// <summary>
        /// Extension including the leading dot. FileFormatMgr.CorrectExtension compares it
        /// case-insensitively with Path.GetExtension of a file name and appends it on mismatch. A
        /// value without the dot would never match and would be glued onto every name.
        /// </summary>
        public abstract string StandardExtension { get; }

        /// <summary>
        /// Label for the button that converts to this format, read through
        /// FileFormatMgr.GetButtonText.
        /// </summary>
        public abstract string ButtonText { get; }

        /// <summary>
        /// Writes this format's options from config into the converter objects: indocObjectClass is
        /// the input side and outdocObjectClass the output side. Subclasses with nothing to set
        /// keep an empty body.
        /// </summary>
        public abstract void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass outdocObjectClass, PDFConverter converterCore);

        /// <summary>
        /// Defaults to null, so a subclass without its own override hands FileFormatMgr.GetIcon a
        /// null image that callers have to handle.
        /// </summary>
        public virtual System.Drawing.Image Icon
        {
            get { return null; }
        }
    }

    #region FileFormat
    /// <summary>
    /// Pdf的文件格式信息
    /// </summary>
    public class PdfFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Pdf; }

        }

        public override string Filter
        {
            get
            {
                // Localized filter text from the shared CommonLanguages resource class, as for
                // most formats below.
                return global::BLL.CommonLanguages.PdfFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "PDF documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".pdf"; }
        }

        /// <summary>
        /// PDF output takes no extra options, so config and both converter objects are left
        /// untouched.
        /// </summary>
        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToPdfButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get
            {
                // Returns the base value, which is null, so this format has no icon.
                return base.Icon;
            }
        }
    }

    /// <summary>
    /// Word 的文件格式信息
    /// </summary>
    public class WordFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Word; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.WordFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            // WordFileFormatDetail and Word2003FileFormatDetail are separate FileFormat entries,
            // yet they return the same descriptive string and the same icon resource.
            get { return "word documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".docx"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToWordButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToWord2003; }
        }
    }

    /// <summary>
    /// Word97~2003的文件格式信息
    /// </summary>
    public class Word2003FileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Word2003; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.Word2003FileFilter;
            }
        }

        /// <summary>
        /// Same string as WordFileFormatDetail; only Format, Filter, the extension and the button
        /// text tell the two classes apart.
        /// </summary>
        public override string ConverterPluginInfo
        {
            get { return "word documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".doc"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToWord2003ButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToWord2003; }
        }
    }

    /// <summary>
    /// Rtf的文件格式信息
    /// </summary>
    public class RtfFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.RTF; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.RtfFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "Rtf documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".rtf"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToRIFButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToRtf; }
        }
    }

    /// <summary>
    /// Excel的文件格式信息
    /// </summary>
    public class ExcelFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Excel; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.ExcelFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "xlsx documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".xlsx"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            // Two settings drive the Excel options. ExcelConvertMethod picks between one sheet per
            // page and a single combined sheet, and ExcelValueFormat or
            // ExcelOnlyRetainTableContent refine each branch. Any other ExcelConvertMethod value
            // writes nothing at all.
            if (ConvertExcelMode.EachPageIntoSingleExcelSheet == config.ExcelConvertMethod)
            {
                //each page in separate excel sheet
                docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_COMBINEPAGES, 0);

                // In per-page mode OPTION_EXCEL_TYPE follows ExcelValueFormat, 0 for Format and 1
                // for WithoutFormat, and the same value is written to both the input and the
                // output object. Any other ExcelValueFormat value leaves OPTION_EXCEL_TYPE
                // unwritten.
                if (RetainExcelValueFormatMode.Format == config.ExcelValueFormat)
                {
                    indocObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 0);
                    docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 0);
                }
                else if (RetainExcelValueFormatMode.WithoutFormat == config.ExcelValueFormat)
                {
                    indocObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 1);
                    docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 1);
                }
            }
            else if (ConvertExcelMode.CombineAllPageInExcelSheet == config.ExcelConvertMethod)
            {
                //combine all page on excel sheet
                docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_COMBINEPAGES, 1);
                // ExcelOnlyRetainTableContent is read only in combined mode and mapped true to 1,
                // false to 0. In per-page mode OPTION_EXCEL_TEXT_TABLES_ONLY is never written.
                docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TEXT_TABLES_ONLY, config.ExcelOnlyRetainTableContent ? 1 : 0);

                // Combined mode always sends OPTION_EXCEL_TYPE 0 to both objects and ignores
                // ExcelValueFormat. Example: CombineAllPageInExcelSheet with WithoutFormat and
                // table-only true writes COMBINEPAGES 1, TEXT_TABLES_ONLY 1, and EXCEL_TYPE 0 on
                // both objects.
                indocObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 0);
                docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_EXCEL_TYPE, 0);
            }
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToExcelButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToExcel2003; }
        }
    }

    /// <summary>
    /// Excel 97~2003的文件格式信息
    /// </summary>
    public class Excel2003FileFormatDetail : ExcelFileFormatDetail
    {
        /// <summary>
        /// The class inherits ExcelFileFormatDetail's SetConvertConfig unchanged, so .xls output
        /// receives exactly the same Excel options as .xlsx. Only the descriptive members below are
        /// overridden. Because both classes are non-abstract, FileFormatMgr registers each under
        /// its own Format.
        /// </summary>
        public override FileFormat Format
        {
            get { return FileFormat.Excel2003; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.Excel2003FileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            // Differs from the .xlsx string, unlike the .docx and .doc classes, which share one.
            get { return "Excel documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".xls"; }
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToExcel2003ButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToExcel2003; }
        }
    }

    /// <summary>
    /// Ppt的文件格式信息
    /// </summary>
    public class PPTFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.PPT; }
        }

        public override string Filter
        {
            get
            {
                // A literal rather than a CommonLanguages resource, so this filter text stays
                // fixed while the other filters follow the resource strings.
                return "PowerPoint Files(*.pptx)|*.pptx";
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "Ppt documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".pptx"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToPPTButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            // Same icon resource as PPT2003FileFormatDetail.
            get { return Properties.Resources.ToPPT2003; }
        }
    }

    /// <summary>
    /// Ppt 97~2003的文件格式信息
    /// </summary>
    public class PPT2003FileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.PPT2003; }
        }

        public override string Filter
        {
            get
            {
                return "PowerPoint 97-2003 Files(*.ppt)|*.ppt";
            }
        }

        public override string ConverterPluginInfo
        {
            // Same descriptive string as PPTFileFormatDetail.
            get { return "Ppt documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".ppt"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToPPT2003ButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToPPT2003; }
        }
    }

    /// <summary>
    /// Html的文件格式信息
    /// </summary>
    public class HtmlFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Html; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.HtmlFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "Html documents iterator"; }
        }

        public override string StandardExtension
        {
            // .html, not .htm: CorrectExtension treats "page.htm" as a mismatch and returns
            // "page.htm.html".
            get { return ".html"; }
        }

        /// <summary>
        /// HTMLIgnoreHyperlinks is inverted into OPTION_HYPERLINKS_MODE (ignore true sends 0, false
        /// sends 1), while HTMLIgnoreImages is passed straight through as a bool. Only the output
        /// object is touched. Example: ignoring links while keeping images writes 0 and false.
        /// </summary>
        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //IsIgnoreHyperlinks
            docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_HYPERLINKS_MODE, config.HTMLIgnoreHyperlinks ? 0 : 1);

            //IsIgnoreImages
            docObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_PDF_TO_HTML_REMOVE_GRAPHICS, config.HTMLIgnoreImages);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToHTMLButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToHtml; }
        }
    }

    /// <summary>
    /// Text的文件格式信息
    /// </summary>
    public class TextFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Txt; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.TextFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "text document iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".txt"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            //do nothing
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToTXTButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToTxt; }
        }
    }

    /// <summary>
    /// 图片相关文件格式基类信息
    /// </summary>
    public abstract class BaseImageFileFormatDetail : BaseFileFormatDetail
    {
        /// <summary>
        /// Shared option writer for the JPG, PNG, GIF, BMP and TIFF classes, each of which passes
        /// its own FileFormatImageType. After the extraction flag, the output object always gets
        /// OPTION_FILEFORMAT_IMAGE_TYPE as the integer value of that FileFormatImageType, whatever
        /// ImageExtract holds.
        /// </summary>
        protected void SetImageConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore, FileFormatImageType fileFormatImageType)
        {
            // ImageExtract chooses OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF for both objects: false
            // for EachPagePDFAsAnImage, true for AllImageInPDF. Any other value writes no flag.
            // The same option id is used for every image subclass, not only JPG.
            if (ExtractImagesMode.EachPagePDFAsAnImage == config.ImageExtract)
            {
                indocObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF, false);
                docObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF, false);
            }
            else if (ExtractImagesMode.AllImageInPDF == config.ImageExtract)
            {
                indocObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF, true);
                docObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_JPEG_PROCESS_ALL_IMAGES_IN_PDF, true);
            }

            //FileFormatImageType
            docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_FILEFORMAT_IMAGE_TYPE, (int)fileFormatImageType);
        }
    }

    /// <summary>
    /// JPG 的文件格式信息
    /// </summary>
    public class JPGFileFormatDetail : BaseImageFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.JPG; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.JpegFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            // All five image classes return this same descriptive string.
            get { return "image documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".jpg"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            // Only the FileFormatImageType argument differs between the five image overrides; the
            // option logic lives in SetImageConvertConfig.
            SetImageConvertConfig(config, indocObjectClass, docObjectClass, converterCore, FileFormatImageType.JPG);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToJPGButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToJPG; }
        }
    }

    /// <summary>
    /// PNG 的文件格式信息
    /// </summary>
    public class PNGFileFormatDetail : BaseImageFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.PNG; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.PngFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "image documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".png"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            SetImageConvertConfig(config, indocObjectClass, docObjectClass, converterCore, FileFormatImageType.PNG);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToPNGButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToPNG; }
        }
    }

    /// <summary>
    /// GIF 的文件格式信息
    /// </summary>
    public class GIFFileFormatDetail : BaseImageFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.GIF; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.GifFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "image documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".gif"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            SetImageConvertConfig(config, indocObjectClass, docObjectClass, converterCore, FileFormatImageType.GIF);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToGIFButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToGIF; }
        }
    }

    /// <summary>
    /// BMP 的文件格式信息
    /// </summary>
    public class BMPFileFormatDetail : BaseImageFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.BMP; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.BmpFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "image documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".bmp"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            SetImageConvertConfig(config, indocObjectClass, docObjectClass, converterCore, FileFormatImageType.BMP);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToBMPButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToBMP; }
        }
    }

    /// <summary>
    /// TIFF 的文件格式信息
    /// </summary>
    public class TIFFFileFormatDetail : BaseImageFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.TIFF; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.TiffFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "image documents iterator"; }
        }

        public override string StandardExtension
        {
            // Four letters after the dot: CorrectExtension treats "scan.tif" as a mismatch and
            // returns "scan.tif.tiff".
            get { return ".tiff"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            SetImageConvertConfig(config, indocObjectClass, docObjectClass, converterCore, FileFormatImageType.TIFF);
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToTIFFButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToTIFF; }
        }
    }

    /// <summary>
    /// Epub的文件格式信息
    /// </summary>
    public class EPubFileFormatDetail : BaseFileFormatDetail
    {
        public override FileFormat Format
        {
            get { return FileFormat.Epub; }
        }

        public override string Filter
        {
            get
            {
                return global::BLL.CommonLanguages.EpubFileFilter;
            }
        }

        public override string ConverterPluginInfo
        {
            get { return "epub documents iterator"; }
        }

        public override string StandardExtension
        {
            get { return ".epub"; }
        }

        public override void SetConvertConfig(ConvertConfig config, DocObjectClass indocObjectClass, DocObjectClass docObjectClass, PDFConverter converterCore)
        {
            // EPUBTextImage picks one of two option sets. TextAndImages sends
            // OPTION_PDF_TO_EPUB_IMAGECONTENT 0 to the input object, and sends the output object
            // the same inverted-hyperlink and graphics-removal options as HTML, read from the EPUB
            // settings. EachPageAsImage writes only the input flag, as the bool true, and never
            // reads EPUBIgnoreImages or EPUBIgnoreHyperlinks. Any other value writes neither set.
            if (EPUBTextImageMode.TextAndImages == config.EPUBTextImage)
            {
                //ImageAndText
                indocObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_PDF_TO_EPUB_IMAGECONTENT, 0);

                //IsIgnoreImages
                docObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_PDF_TO_HTML_REMOVE_GRAPHICS, config.EPUBIgnoreImages);

                //IsIgnoreHyperlinks
                docObjectClass.ControlIn<int>(DocObjectClass.ControlId.OPTION_HYPERLINKS_MODE, config.EPUBIgnoreHyperlinks ? 0 : 1);
            }
            else if (EPUBTextImageMode.EachPageAsImage == config.EPUBTextImage)
            {
                //EachPageAsImage
                indocObjectClass.ControlIn<bool>(DocObjectClass.ControlId.OPTION_PDF_TO_EPUB_IMAGECONTENT, true);
            }

            // 封面设置
            if (EPUBBookCoverMode.HasCover == config.EPUBBookCover
                && !string.IsNullOrEmpty(config.EPUBCoverImagePath)
                && System.IO.File.Exists(config.EPUBCoverImagePath))
            {
                // A cover is applied only when HasCover is chosen and the path is non-empty and
                // names an existing file; otherwise no cover option is written and nothing is
                // reported. The check is independent of EPUBTextImage, so either mode can carry a
                // cover.
                var filePath = new DocObjectClass.FileNamePath();
                filePath.FullPath = config.EPUBCoverImagePath;

                // Only FullPath of the FileNamePath is filled before it is passed to the output
                // object. The file's existence is checked here at configuration time only.
                docObjectClass.ControlIn<DocObjectClass.FileNamePath>(
                    DocObjectClass.ControlId.OPTION_EPUB_COVER_IMAGE,
                    filePath);

            }
        }

        public override string ButtonText
        {
            get { return global::BLL.CommonLanguages.ToEPUBButtonText; }
        }

        public override System.Drawing.Image Icon
        {
            get { return Properties.Resources.ToEpub; }
        }
    }
    #endregion
}
