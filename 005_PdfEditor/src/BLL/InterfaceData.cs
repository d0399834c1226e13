namespace PdfEditor.BLL
{
    /// <summary>
    /// 文件格式
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Document formats take 0 to 6. The other formats start at 0x7d3 and count up, keeping the
        /// two ranges apart.
        /// </summary>
        Word,
        RTF,
        Excel,
        PPT,
        Pdf,
        Html,
        Txt,
        Word2003 = 0x7d3,
        Excel2003 = 0x7d4,
        PPT2003 = 0x7d5,
        JPG = 0x7d6,
        PNG = 0x7d7,
        GIF = 0x7d8,
        BMP = 0x7d9,
        TIFF = 0x7da,
        Epub = 0x7db
    }

    /// <summary>
    /// This order differs from the image members of FileFormat, so map between the two by name, not
    /// by number.
    /// </summary>
    public enum FileFormatImageType
    {
        JPG,
        BMP,
        PNG,
        GIF,
        TIFF
    }
   

    /// <summary>
    /// 文档权限
    /// </summary>
    public enum PermissionType
    {
        None,
        InsDelRotPage,
        FieldSign,
        ComtFieldSign,
        ExceptExtractPage
    }

    /// <summary>
    /// 打印质量
    /// </summary>
    public enum PrintType
    {
        None,
        LowDPI,
        HighDPI
    }

    /// <summary>
    /// 注册产品
    /// </summary>
    public enum RegisterProducts
    {
        None,
        /// <summary>
        /// PDF编辑器
        /// </summary>
        Editor,
        /// <summary>
        /// OCR
        /// </summary>
        OCR
    }

    /// <summary>
    /// None is 0 and is distinct from WithoutFormat.
    /// </summary>
    public enum RetainExcelValueFormatMode
    {
        None,
        WithoutFormat,
        Format
    }

    /// <summary>
    /// 选择对象类型
    /// </summary>
    public enum SelectObjType
    {
        /// <summary>
        /// PdfClipboard.ClipObjType reports one of these for the clipboard content. None means no
        /// usable content was found.
        /// </summary>
        None,
        Text,
        Image,
        Annotation,
        Link,
        Element
    }

    /// <summary>
    /// 通知类型
    /// </summary>
    public enum StateType
    {
        None,
        /// <summary>
        /// 文档加载
        /// </summary>
        DocumentLoaded,
        /// <summary>
        /// 关闭文档
        /// </summary>
        DocumentClosed,
        /// <summary>
        /// 权限改变
        /// </summary>
        PermissionChange,
        /// <summary>
        /// 编辑模式改变
        /// </summary>
        EditModeChange,
        /// <summary>
        /// 选中对象改变
        /// </summary>
        SelectedObjChange
    }

    /// <summary>
    /// Null is 0, so an unset value means no tool.
    /// </summary>
    public enum ToolType
    {
        /// <summary>
        /// 无工具
        /// </summary>
        Null,
        /// <summary>
        /// 阅读
        /// </summary>
        Read,
        /// <summary>
        /// 手型
        /// </summary>
        Hand,
        /// <summary>
        /// 临时手型
        /// </summary>
        TemporaryHand,
        /// <summary>
        /// 文本编辑
        /// </summary>
        TextEdit,
        /// <summary>
        /// 临时文本编辑
        /// </summary>
        TemporaryTextEdit,
        /// <summary>
        /// 对象编辑
        /// </summary>
        ObjEdit,
        /// <summary>
        /// 临时对象编辑
        /// </summary>
        TemporaryObjEdit,
        /// <summary>
        /// 注释编辑
        /// </summary>
        AnnotationEdit,
        /// <summary>
        /// 链接编辑
        /// </summary>
        LinkEdit,
        /// <summary>
        /// 页面缩略图裁剪
        /// </summary>
        PageCrop,
        /// <summary>
        /// 打字机
        /// </summary>
        TypeWriter,
        /// <summary>
        /// 签名
        /// </summary>
        SignDocument
    }

    /// <summary>
    /// Normal is 0, the value of an unset field of this type.
    /// </summary>
    public enum VersionType
    {
        Normal,
        Beta,
        Pro
    }
}
