/*
 * Holds a large set of interface texts, each exposed as a read-only static string property backed
 * by two private constants: a lookup key (the Id constant) and a default text (the Def constant).
 * Reading a property calls GetText with that pair. GetText hands both straight to ML.GetText and
 * returns its result, so the class keeps no state and caches nothing between reads. Texts
 * containing {0} are format patterns that callers fill with string.Format; only the two
 * registration messages are formatted inside this class. Adding a string means adding a key
 * constant, a default constant and a getter that passes both to GetText in that order.
 */
namespace BLL
{
    /// <summary>
    /// 所有的普通文本。只读属性返回当前语言的文本，不需要编号，所有以code命名空间开始，但是会有类似Menu_其它组件的编号，文本是相应文本片段。
    /// 若代码中的文本的内容修改，则相应的属性返回值应修改。
    /// 例如：
    /// public static string MenuSave
    /// {
    ///     get { return ML.GetText("CC_001", "Save"); }
    /// }
    /// 连接的文件代码将生成类似属性：
    /// public static string MenuSave
    /// {
    ///     get { return ML.GetText("CC_001", @"保存"); }
    /// }
    /// </summary>
    #region 引用
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DORLAVIO; 
    #endregion

    /// <summary>
    /// A static class, so it cannot be instantiated and callers read its members directly, for
    /// example CommonLanguages.AppName. None of the properties store anything, so each read makes a
    /// fresh GetText call with that member's own key and default. Members are grouped only by
    /// #region, which has no effect on the compiled code, so moving a member between regions
    /// changes nothing for callers.
    /// </summary>
    public static class CommonLanguages
    {

        #region 用于传参转换成英文版和中文版

        /// <summary>
        /// 公司名称
        /// </summary>
        public const string CompanyShortName = "dormeTia";

        #endregion

        #region 自定义的用都语言相关的字符串


        #region 程序名称

        /// <summary>
        /// Key for the application name. Besides its own property, this pair also feeds
        /// Register_Success and OcrRegister_Success, which read AppName, so whatever GetText
        /// returns for this key ends up inside those two messages as well.
        /// </summary>
        private const string AppNameId = @"Info_AppName";
        /// <summary>
        /// Default text passed as GetText's second argument. Like every Id and Def here it is a
        /// private const, so the literal is fixed at compile time and can be reached from outside
        /// only through the property below.
        /// </summary>
        private const string AppNameDef = @"Syromex PDF Editor";
        /// <summary>
        /// 程序名称
        /// </summary>
        public static string AppName
        {
            // The getter keeps no copy of the text. Reading AppName twice calls GetText twice, so
            // a caller that stores the returned string keeps the text from that moment and does
            // not see later reads.
            get { return GetText(AppNameId, AppNameDef); }
        }

        #endregion

        #region 另存为

        /// <summary>
        /// Key for a save-failure text whose default names an already open file as the cause.
        /// SaveFileFailed further down uses a separate key for a broader save failure, so the two
        /// texts are looked up independently.
        /// </summary>
        private const string SaveAsOpenNameId = @"Info_SaveAsOpenName";
        private const string SaveAsOpenNameDef = @"The document could not be saved. This file is already open.";
        /// <summary>
        /// 保存失败
        /// </summary>
        public static string SaveAsOpenName
        {
            // Plain sentence with no placeholder, so the returned string can be shown as is,
            // without string.Format.
            get { return GetText(SaveAsOpenNameId, SaveAsOpenNameDef); }
        }


        #endregion




        #region 提示信息

        #region OCR 识别相关

        /// <summary>
        /// Key for the OCR progress text. The default has no {0} placeholder, so callers display
        /// the returned string directly and pass no arguments.
        /// </summary>
        private const string OcrInfoId = @"Info_Ocr";
        private const string OcrInfoDef = @"Performing OCR, it may take a few minutes for large document.";
        /// <summary>
        /// 提示OCR识别进行中
        /// </summary>
        public static string OcrInfo
        {
            get { return GetText(OcrInfoId, OcrInfoDef); }
        }


        /// <summary>
        /// The Info_ prefix is part of the key string itself and is passed to GetText unchanged.
        /// Nothing at run time adds or strips prefixes, so the whole literal is the lookup key.
        /// </summary>
        private const string OcrErrorId = @"Info_OcrError";
        private const string OcrErrorDef = @"The OCR process has to be cancelled because of unexpected error.";
        /// <summary>
        /// 操作出错取消
        /// </summary>
        public static string OcrError
        {
            get { return GetText(OcrErrorId, OcrErrorDef); }
        }

        /// <summary>
        /// These constants leave out the word Language that the property name carries
        /// (OcrSelectOneId against OcrSelectOneLanguage), so searching for the property name will
        /// not find its key constant.
        /// </summary>
        private const string OcrSelectOneId = @"Info_OcrSelectOne";
        private const string OcrSelectOneDef = @"Please select one language at least to perform OCR.";
        /// <summary>
        /// 提示选择语言
        /// </summary>
        public static string OcrSelectOneLanguage
        {
            get { return GetText(OcrSelectOneId, OcrSelectOneDef); }
        }


        /// <summary>
        /// This default is a longer OCR plug-in notice than Info_NoInstallOCRDef further down. The
        /// two pass different keys and different defaults, so editing one leaves the other
        /// unchanged.
        /// </summary>
        private const string OcrNotLoadId = @"Info_OcrNotLoad";
        private const string OcrNotLoadDef = @"The OCR function is available after you purchase our OCR plug-in, which enables you to copy, edit and search texts from scanned PDF documents.";
        /// <summary>
        /// 没有Ocr插件
        /// </summary>
        public static string OcrNotLoadLanguage
        {
            get { return GetText(OcrNotLoadId, OcrNotLoadDef); }
        }




        #endregion



        #region 保存错误

        /// <summary>
        /// Key for the general save-failure text. The verbatim default holds three sentences on a
        /// single line; nothing here inserts line breaks, so any wrapping comes from the control
        /// that shows it.
        /// </summary>
        private const string SaveFileFailedId = @"Info_SaveFailed";
        private const string SaveFileFailedDef = @"The document could not be saved. The file may be read-only, or another user may have it open. Please save the document with a different name or a different folder.";
        /// <summary>
        /// 保存文件出错
        /// </summary>
        public static string SaveFileFailed
        {
            get { return GetText(SaveFileFailedId, SaveFileFailedDef); }
        }


        #endregion

        #region  后台转换相关


        //5页信息提示 
        private const string TrialConvertMsgInfoId = @"Info_TrialConvertMsg";
        /// <summary>
        /// The page count 5 is literal text, not a {0} placeholder, so no argument can change it.
        /// The same number also appears in ConverterWatermarkNoteDef, so the two defaults must be
        /// edited together if the count changes.
        /// </summary>
        private const string TrialConvertMsgInfoDef = @"Please note that only 5 pages can be converted with the trial version.";
        /// <summary>
        /// 5页信息提示 
        /// </summary>
        public static string TrialConvertMsg
        {
            get { return GetText(TrialConvertMsgInfoId, TrialConvertMsgInfoDef); }
        }


        //错误
        private const string ConvertErrorInfoId = @"Info_ConvertError";
        /// <summary>
        /// Cancel message for a failed conversion. ConvertExistsOpenFileInfo below is a second
        /// cancel message that blames a file in use. Callers decide which one applies; this class
        /// only supplies the words.
        /// </summary>
        private const string ConvertErrorInfoDef = @"The convert process has to be cancelled because of some error.";
        /// <summary>
        /// 转换出错
        /// </summary>
        public static string ConvertErrorInfo
        {
            get { return GetText(ConvertErrorInfoId, ConvertErrorInfoDef); }
        }

        //转换中
        private const string ConvertInfoId = @"Info_ConvertInfo";
        /// <summary>
        /// Short status text ending in three periods rather than a single ellipsis character, the
        /// same style used by MergingDef.
        /// </summary>
        private const string ConvertInfoDef = @"Converting...";
        /// <summary>
        /// 转换中
        /// </summary>
        public static string ConvertInfo
        {
            get { return GetText(ConvertInfoId, ConvertInfoDef); }
        }

        //被其它程序占用
        private const string ConvertExistsOpenFileInfoId = @"Info_ConvertExistsOpenFile";
        /// <summary>
        /// Default explaining that the file may be in use. It takes no file name, so it cannot say
        /// which file; callers that need that must build their own text.
        /// </summary>
        private const string ConvertExistsOpenFileInfoDef = @"The convert process has to be cancelled because of the specified file may be in use.";
        /// <summary>
        /// 文件被占用，转换取消
        /// </summary>
        public static string ConvertExistsOpenFileInfo
        {
            get { return GetText(ConvertExistsOpenFileInfoId, ConvertExistsOpenFileInfoDef); }
        }

        #endregion






        #region 打印

        #region 打印模式

        /// <summary>
        /// First of three print-mode texts. The defaults None, Low resolution and High resolution
        /// are independent strings that this class ties to no enum or index, so it provides no
        /// mapping from a chosen text back to a mode.
        /// </summary>
        private const string PrintMode_NoneId = @"PrintMode_None";
        private const string PrintMode_NoneDef = @"None";
        /// <summary>
        /// 不打印注释
        /// </summary>
        public static string PrintMode_None
        {
            get { return GetText(PrintMode_NoneId, PrintMode_NoneDef); }
        }

        /// <summary>
        /// Middle of the three print-mode texts, passed to GetText like the others with its own key
        /// and default.
        /// </summary>
        private const string PrintMode_LowId = @"PrintMode_LowId";
        private const string PrintMode_LowDef = @"Low resolution";
        /// <summary>
        /// 打印低分辨率
        /// </summary>
        public static string PrintMode_Low
        {
            get { return GetText(PrintMode_LowId, PrintMode_LowDef); }
        }


        /// <summary>
        /// Last print-mode text. Each of the three has its own property, so adding a mode means
        /// adding a fourth Id, Def and getter, not extending a list.
        /// </summary>
        private const string PrintMode_HighId = @"PrintMode_High";
        private const string PrintMode_HighDef = @"High resolution";
        /// <summary>
        /// 打印高分辨率
        /// </summary>
        public static string PrintMode_High
        {
            get { return GetText(PrintMode_HighId, PrintMode_HighDef); }
        }

        #endregion

        #region 权限 Permission

        /// <summary>
        /// First of five permission texts under the Permission_ prefix. As with most keys in this
        /// class, the key value equals the constant name without its Id suffix, so a key can be
        /// found from its property name.
        /// </summary>
        private const string Permission_NoneId = @"Permission_None";
        private const string Permission_NoneDef = @"None";
        /// <summary>
        /// 不允许任何操作
        /// </summary>
        public static string Permission_None
        {
            get { return GetText(Permission_NoneId, Permission_NoneDef); }
        }

        /// <summary>
        /// Default naming three page operations in one phrase. The wording is a single string, so a
        /// translation must reorder the whole phrase rather than the three verbs separately.
        /// </summary>
        private const string Permission_InsDelRotPageId = @"Permission_InsDelRotPage";
        private const string Permission_InsDelRotPageDef = @"Inserting, deleting and rotating pages";
        /// <summary>
        /// 允许插入、删除、旋转页面
        /// </summary>
        public static string Permission_InsDelRotPage
        {
            get { return GetText(Permission_InsDelRotPageId, Permission_InsDelRotPageDef); }
        }


        /// <summary>
        /// Permission text covering form filling and signing; the next entry adds commenting to the
        /// same pair of rights, as two separate keys.
        /// </summary>
        private const string Permission_FieldSignId = @"Permission_FieldSign";
        private const string Permission_FieldSignDef = @"Filling form fields and signing";
        /// <summary>
        /// 允许填写域和签名
        /// </summary>
        public static string Permission_FieldSign
        {
            get { return GetText(Permission_FieldSignId, Permission_FieldSignDef); }
        }

        /// <summary>
        /// Broader than Permission_FieldSign by one right (commenting). The properties do not build
        /// on each other, so each text is complete on its own.
        /// </summary>
        private const string Permission_ComtFieldSignId = @"Permission_ComtFieldSign";
        private const string Permission_ComtFieldSignDef = @"Commenting, filling form fields and signing";
        /// <summary>
        /// 允许注释、填写域和签名页面
        /// </summary>
        public static string Permission_ComtFieldSign
        {
            get { return GetText(Permission_ComtFieldSignId, Permission_ComtFieldSignDef); }
        }


        /// <summary>
        /// Fifth permission text, with wording that excludes only page extraction. The key keeps
        /// the lowercase except exactly as written, and GetText receives it unchanged.
        /// </summary>
        private const string Permission_exceptExtractPageId = @"Permission_exceptExtractPage";
        private const string Permission_exceptExtractPageDef = @"Any except extract pages";
        /// <summary>
        /// 除了导出页面
        /// </summary>
        public static string Permission_exceptExtractPage
        {
            get { return GetText(Permission_exceptExtractPageId, Permission_exceptExtractPageDef); }
        } 

        #endregion

        #endregion

        #region 密码检查错误信息

        /// <summary>
        /// 密码为空时的提示信息
        /// </summary>
        private const string BlankPasswordId = @"Error_BlankPassword";
        /// <summary>
        /// Unlike most defaults in this class, this one and the three password-check defaults below
        /// are written in Chinese, so the second argument GetText receives for these four keys is
        /// Chinese text.
        /// </summary>
        private const string BlankPasswordDef = @"设置密码不能为空.";
        /// <summary>
        /// The summary above sits on the key constant, not on this property, so editors show no
        /// description for BlankPassword. The same layout repeats for DifferUserPw, DifferOwnerPw
        /// and SamePassword.
        /// </summary>
        public static string BlankPassword
        {
            get { return GetText(BlankPasswordId, BlankPasswordDef); }
        }

        /// <summary>
        /// 用户密码不一致
        /// </summary>
        private const string DifferUserPwId = @"Error_DifferUserPw";
        /// <summary>
        /// Default naming the user password in mixed Chinese and English. It is verbatim, so the
        /// period at the end is ordinary text.
        /// </summary>
        private const string DifferUserPwDef = @"输入的User密码前后不一致.";
        public static string DifferUserPw
        {
            get { return GetText(DifferUserPwId, DifferUserPwDef); }
        }

        /// <summary>
        /// 所有者密码不一致
        /// </summary>
        private const string DifferOwnerPwId = @"Error_DifferOwnerPw";
        /// <summary>
        /// Same sentence shape as DifferUserPwDef with Owner in place of User; the two keys are
        /// separate, so each can be reworded alone.
        /// </summary>
        private const string DifferOwnerPwDef = @"输入的Owner密码前后不一致.";
        public static string DifferOwnerPw
        {
            get { return GetText(DifferOwnerPwId, DifferOwnerPwDef); }
        }

        /// <summary>
        /// 用户密码与所有者密码相同
        /// </summary>
        private const string SamePasswordId = @"Error_SamePassword";
        /// <summary>
        /// Default stating that the two passwords may not match each other. The comparison itself
        /// is done by whatever shows this text, not here.
        /// </summary>
        private const string SamePasswordDef = @"user密码与owner密码不能相同.";
        public static string SamePassword
        {
            get { return GetText(SamePasswordId, SamePasswordDef); }
        }
	
        #endregion
	
        #endregion

        #region 转换文件的相关的提示信息

        private const string ConverterWatermarkNoteId = @"Info_ConverterWatermarkNote";
        /// <summary>
        /// A regular, non-verbatim literal, so each \r\n becomes a real carriage return and line
        /// feed and the note shows as four lines; with @ the escapes would appear as backslashes.
        /// The literal 5 here matches the count in TrialConvertMsg.
        /// </summary>
        private const string ConverterWatermarkNoteDef = "Thank you for evaluating Syromex PDF Editor.\r\n You can only convert 5 pages with the trial version.\r\n To get all the pages converted, you need to purchase the software from:\r\nhttp://store.example/shop/buy/buy-pdf-editor.html";
        /// <summary>
        /// 试用版是需要的提示
        /// </summary>
        public static String ConverterWatermarkNote
        {
            // The property type is written as System.String instead of the string keyword. Both
            // name the same type, so callers see no difference.
            get { return GetText(ConverterWatermarkNoteId, ConverterWatermarkNoteDef); }
        }

        #endregion

        #region 注册文件

        /// <summary>
        /// One of the few keys whose constant name ends in Fmt, marking a {0} pattern. Several
        /// other patterns in this class, such as FileNotValid, carry a placeholder without that
        /// suffix.
        /// </summary>
        private const string RegisterFileFailFmtId = @"Info_RegisterFileFailFmt";
        /// <summary>
        /// Pattern with one placeholder. A caller fills it with string.Format; for example,
        /// formatting with "a.dll" gives "Register a.dll failed". Reading the property alone
        /// returns the raw pattern with its braces.
        /// </summary>
        private const string RegisterFileFailFmtDef = @"Register {0} failed";
        /// <summary>
        /// 注册文件失败
        /// </summary>
        public static string RegisterFileFailFmt
        {
            get { return GetText(RegisterFileFailFmtId, RegisterFileFailFmtDef); }
        }


        #endregion

        #region 文件类型相关

        #region 文件类过滤器


        private const string WaterMarkImageFileFilterId = @"Info_WaterMarkImageFileFilter";
        /// <summary>
        /// Filter text in the Windows Forms FileDialog.Filter format: a description, a pipe, then
        /// patterns separated by semicolons. This single pair lists four extensions, so one dialog
        /// entry matches jpg, jpeg, png and bmp files together.
        /// </summary>
        private const string WaterMarkImageFileFilterDef = @"Image files(*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp";
        /// <summary>
        /// 图片类型过滤器
        /// </summary>
        public static string WaterMarkImageFileFilter
        {
            // FileDialog.Filter throws ArgumentException for text whose pipes do not pair
            // descriptions with patterns. A translated text returned for this key has to keep the
            // pipe and the patterns exactly.
            get { return GetText(WaterMarkImageFileFilterId, WaterMarkImageFileFilterDef); }
        }


        private const string PdfFileFilterId = @"Info_PdfFileFilter";
        /// <summary>
        /// One description and pattern pair. Only the part after the pipe decides which files are
        /// listed; the part before it is display text.
        /// </summary>
        private const string PdfFileFilterDef = @"PDF Files(*.pdf)|*.pdf";
        /// <summary>
        /// Pdf类型
        /// </summary>
        public static string PdfFileFilter
        {
            get { return GetText(PdfFileFilterId, PdfFileFilterDef); }
        }

        private const string OpenFileFilterId = @"Info_OpenFileFilter";
        /// <summary>
        /// Two description and pattern pairs, so a dialog using this text has two entries.
        /// FileDialog.FilterIndex is 1-based, so index 1 selects the PDF entry and index 2 the *.*
        /// entry.
        /// </summary>
        private const string OpenFileFilterDef = @"PDF Files(*.pdf)|*.pdf|All files (*.*)|*.*";
        /// <summary>
        /// This property has no summary, unlike its neighbours, so editors show no description for
        /// OpenFileFilter.
        /// </summary>
        public static string OpenFileFilter
        {
            get { return GetText(OpenFileFilterId, OpenFileFilterDef); }
        }


        private const string WordFileFilterId = @"Info_WordFileFilter";
        /// <summary>
        /// Lists only the .docx pattern. The older .doc format has its own pair,
        /// Word2003FileFilter, so a dialog can offer both as separate entries with separate keys.
        /// </summary>
        private const string WordFileFilterDef = @"Word Files(*.docx)|*.docx";
        /// <summary>
        /// Word类型
        /// </summary>
        public static string WordFileFilter
        {
            get { return GetText(WordFileFilterId, WordFileFilterDef); }
        }

        private const string Word2003FileFilterId = @"Info_Word2003FileFilter";
        /// <summary>
        /// The description says 97-2003 while the pattern is *.doc. The dialog matches only the
        /// pattern after the pipe; the description is only shown.
        /// </summary>
        private const string Word2003FileFilterDef = @"Word 97-2003 Files(*.doc)|*.doc";
        /// <summary>
        /// Word2003类型
        /// </summary>
        public static string Word2003FileFilter
        {
            get { return GetText(Word2003FileFilterId, Word2003FileFilterDef); }
        }


        private const string RtfFileFilterId = @"Info_RtfFileFilter";
        /// <summary>
        /// Single-pattern filter for .rtf files, using the same one-pair layout as its neighbours.
        /// </summary>
        private const string RtfFileFilterDef = @"RTF Files(*.rtf)|*.rtf";
        /// <summary>
        /// Rtf类型
        /// </summary>
        public static string RtfFileFilter
        {
            get { return GetText(RtfFileFilterId, RtfFileFilterDef); }
        }


        private const string ExcelFileFilterId = @"Info_ExcelFileFilter";
        /// <summary>
        /// Filter for .xlsx only; the .xls form is a separate pair just below, matching the Word
        /// and PowerPoint splits.
        /// </summary>
        private const string ExcelFileFilterDef = @"Excel Files(*.xlsx)|*.xlsx";
        /// <summary>
        /// Excel类型
        /// </summary>
        public static string ExcelFileFilter
        {
            get { return GetText(ExcelFileFilterId, ExcelFileFilterDef); }
        }


        private const string Excel2003FileFilterId = @"Info_Excel2003FileFilter";
        /// <summary>
        /// Pairs with ExcelFileFilter in the same way Word2003FileFilter pairs with WordFileFilter:
        /// one key per extension.
        /// </summary>
        private const string Excel2003FileFilterDef = @"Excel 97-2003 Files(*.xls)|*.xls";
        /// <summary>
        /// Excel2003类型
        /// </summary>
        public static string Excel2003FileFilter
        {
            get { return GetText(Excel2003FileFilterId, Excel2003FileFilterDef); }
        }

        private const string PowerPointFileFilterId = @"Info_PowerPointFileFilter";
        /// <summary>
        /// Filter for .pptx. Its summary and the next one both read PowerPoint类型, so tell the two
        /// properties apart by their patterns.
        /// </summary>
        private const string PowerPointFileFilterDef = @"PowerPoint Files(*.pptx)|*.pptx";
        /// <summary>
        /// PowerPoint类型
        /// </summary>
        public static string PowerPointFileFilter
        {
            get { return GetText(PowerPointFileFilterId, PowerPointFileFilterDef); }
        }

        private const string PowerPoint2003FileFilterId = @"Info_PowerPoint2003FileFilter";
        /// <summary>
        /// The summary repeats the .pptx entry's wording, but this pair filters *.ppt files.
        /// </summary>
        private const string PowerPoint2003FileFilterDef = @"PowerPoint 97-2003 Files(*.ppt)|*.ppt";
        /// <summary>
        /// PowerPoint类型
        /// </summary>
        public static string PowerPoint2003FileFilter
        {
            get { return GetText(PowerPoint2003FileFilterId, PowerPoint2003FileFilterDef); }
        }


        private const string HtmlFileFilterId = @"Info_HtmlFileFilter";
        /// <summary>
        /// Two patterns joined by a semicolon, both in the description and after the pipe, so one
        /// entry matches .html and .htm files.
        /// </summary>
        private const string HtmlFileFilterDef = @"Html Files(*.html;*.htm)|*.html;*.htm";
        /// <summary>
        /// Html类型
        /// </summary>
        public static string HtmlFileFilter
        {
            get { return GetText(HtmlFileFilterId, HtmlFileFilterDef); }
        }

        private const string TextFileFilterId = @"Info_TextFileFilter";
        /// <summary>
        /// Single-pattern text filter; the description and pattern use the same one-pair layout as
        /// the other filters.
        /// </summary>
        private const string TextFileFilterDef = @"Text Files(*.txt)|*.txt";
        /// <summary>
        /// Text类型
        /// </summary>
        public static string TextFileFilter
        {
            get { return GetText(TextFileFilterId, TextFileFilterDef); }
        }

        private const string JpegFileFilterId = @"Info_JpegFileFilter";
        /// <summary>
        /// Matches *.jpg only, unlike WaterMarkImageFileFilter, which also accepts .jpeg. A .jpeg
        /// file is not listed under this entry.
        /// </summary>
        private const string JpegFileFilterDef = @"Image Files(*.jpg)|*.jpg";
        /// <summary>
        /// Jpeg类型(.jpg)
        /// </summary>
        public static string JpegFileFilter
        {
            get { return GetText(JpegFileFilterId, JpegFileFilterDef); }
        }

        private const string PngFileFilterId = @"Info_PngFileFilter";
        /// <summary>
        /// The image filters share the description "Image Files" and differ only in their pattern.
        /// A dialog that joins several of them shows identical descriptions, told apart by the
        /// pattern in parentheses.
        /// </summary>
        private const string PngFileFilterDef = @"Image Files(*.png)|*.png";
        /// <summary>
        /// Png类型(.png)
        /// </summary>
        public static string PngFileFilter
        {
            get { return GetText(PngFileFilterId, PngFileFilterDef); }
        }

        private const string GifFileFilterId = @"Info_GifFileFilter";
        /// <summary>
        /// GIF filter with the shared "Image Files" description; only the *.gif pattern sets it
        /// apart from its neighbours.
        /// </summary>
        private const string GifFileFilterDef = @"Image Files(*.gif)|*.gif";
        /// <summary>
        /// Gif类型(.gif)
        /// </summary>
        public static string GifFileFilter
        {
            get { return GetText(GifFileFilterId, GifFileFilterDef); }
        }

        private const string BmpFileFilterId = @"Info_BmpFileFilter";
        /// <summary>
        /// BMP filter in the same one-pattern form as the other image filters.
        /// </summary>
        private const string BmpFileFilterDef = @"Image Files(*.bmp)|*.bmp";
        /// <summary>
        /// Bmp类型(.bmp)
        /// </summary>
        public static string BmpFileFilter
        {
            get { return GetText(BmpFileFilterId, BmpFileFilterDef); }
        }

        private const string TiffFileFilterId = @"Info_TiffFileFilter";
        /// <summary>
        /// TIFF filter built on the same description and pattern layout, with the four-letter
        /// extension in both parts.
        /// </summary>
        private const string TiffFileFilterDef = @"Image Files(*.tiff)|*.tiff";
        /// <summary>
        /// Tiff类型(.tiff)
        /// </summary>
        public static string TiffFileFilter
        {
            get { return GetText(TiffFileFilterId, TiffFileFilterDef); }
        }

        private const string EpubFileFilterId = @"Info_EpubFileFilter";
        /// <summary>
        /// The description calls these EBook files, while the key and property say Epub. The
        /// pattern *.epub decides what is listed.
        /// </summary>
        private const string EpubFileFilterDef = @"EBook Files(*.epub)|*.epub";
        /// <summary>
        /// EBook类型
        /// </summary>
        public static string EpubFileFilter
        {
            get { return GetText(EpubFileFilterId, EpubFileFilterDef); }
        }


        #endregion
        #region 转换按钮

        /// <summary>
        /// First conversion button caption. Each caption in this region is its own Id and Def pair
        /// passed to GetText, so adding a format means adding a new pair and property, not filling
        /// a shared pattern.
        /// </summary>
        private const string ToPdfButtonTextId = @"Info_ToPdfButtonText";
        private const string ToPdfButtonTextDef = @"To Pdf";
        /// <summary>
        /// 转换为PDF
        /// </summary>
        public static string ToPdfButtonText
        {
            get { return GetText(ToPdfButtonTextId, ToPdfButtonTextDef); }
        }

        private const string ToWordButtonTextId = @"Info_ToWordButtonText";
        /// <summary>
        /// The extension is part of the caption itself, To Word(*.docx), so the 2003 variant needs
        /// its own caption and key rather than a pattern with a placeholder.
        /// </summary>
        private const string ToWordButtonTextDef = @"To Word(*.docx)";
        /// <summary>
        /// 转换为Word
        /// </summary>
        public static string ToWordButtonText
        {
            get { return GetText(ToWordButtonTextId, ToWordButtonTextDef); }
        }

        private const string ToWord2003ButtonTextId = @"Info_ToWord2003ButtonText";
        /// <summary>
        /// Caption naming the version only as 2003. No extension appears in it, unlike the .docx
        /// caption above.
        /// </summary>
        private const string ToWord2003ButtonTextDef = @"To Word 2003";
        /// <summary>
        /// 转换为Word2003
        /// </summary>
        public static string ToWord2003ButtonText
        {
            get { return GetText(ToWord2003ButtonTextId, ToWord2003ButtonTextDef); }
        }

        private const string ToExcelButtonTextId = @"Info_ToExcelButtonText";
        /// <summary>
        /// Caption carrying the (*.xlsx) extension in the text, in the same form as the Word and
        /// PowerPoint captions.
        /// </summary>
        private const string ToExcelButtonTextDef = @"To Excel(*.xlsx)";
        /// <summary>
        /// 转换为Excel
        /// </summary>
        public static string ToExcelButtonText
        {
            get { return GetText(ToExcelButtonTextId, ToExcelButtonTextDef); }
        }


        private const string ToExcel2003ButtonTextId = @"Info_ToExcel2003ButtonText";
        /// <summary>
        /// Excel 2003 caption; like the Word 2003 one, it names the version but not the extension.
        /// </summary>
        private const string ToExcel2003ButtonTextDef = @"To Excel 2003";
        /// <summary>
        /// 转换为Excel2003
        /// </summary>
        public static string ToExcel2003ButtonText
        {
            get { return GetText(ToExcel2003ButtonTextId, ToExcel2003ButtonTextDef); }
        }


        private const string ToPPTButtonTextId = @"Info_ToPPTButtonText";
        /// <summary>
        /// The caption spells out PowerPoint while the key says PPT; GetText matches only the key
        /// string, so the wording of the default does not affect lookup.
        /// </summary>
        private const string ToPPTButtonTextDef = @"To PowerPoint(*.pptx)";
        /// <summary>
        /// 转换为PPT
        /// </summary>
        public static string ToPPTButtonText
        {
            get { return GetText(ToPPTButtonTextId, ToPPTButtonTextDef); }
        }


        private const string ToPPT2003ButtonTextId = @"Info_ToPPT2003ButtonText";
        /// <summary>
        /// PowerPoint 2003 caption, the last of the three version-specific Office captions.
        /// </summary>
        private const string ToPPT2003ButtonTextDef = @"To PowerPoint 2003";
        /// <summary>
        /// 转换为PPT2003
        /// </summary>
        public static string ToPPT2003ButtonText
        {
            get { return GetText(ToPPT2003ButtonTextId, ToPPT2003ButtonTextDef); }
        }


        private const string ToJPGButtonTextId = @"Info_ToJPGButtonText";
        /// <summary>
        /// The image captions To JPG, To PNG, To GIF, To BMP and To TIFF each have their own key,
        /// so one can be changed without touching the others.
        /// </summary>
        private const string ToJPGButtonTextDef = @"To JPG";
        /// <summary>
        /// 转换为JPG
        /// </summary>
        public static string ToJPGButtonText
        {
            get { return GetText(ToJPGButtonTextId, ToJPGButtonTextDef); }
        }

        private const string ToPNGButtonTextId = @"Info_ToPNGButtonText";
        /// <summary>
        /// PNG caption, one of the five separate image captions.
        /// </summary>
        private const string ToPNGButtonTextDef = @"To PNG";
        /// <summary>
        /// 转换为PNG
        /// </summary>
        public static string ToPNGButtonText
        {
            get { return GetText(ToPNGButtonTextId, ToPNGButtonTextDef); }
        }

        private const string ToGIFButtonTextId = @"Info_ToGIFButtonText";
        /// <summary>
        /// GIF caption with its own key and default.
        /// </summary>
        private const string ToGIFButtonTextDef = @"To GIF";
        /// <summary>
        /// 转换为GIF
        /// </summary>
        public static string ToGIFButtonText
        {
            get { return GetText(ToGIFButtonTextId, ToGIFButtonTextDef); }
        }


        private const string ToBMPButtonTextId = @"Info_ToBMPButtonText";
        /// <summary>
        /// BMP caption, passed to GetText like its neighbours.
        /// </summary>
        private const string ToBMPButtonTextDef = @"To BMP";
        /// <summary>
        /// 转换为BMP
        /// </summary>
        public static string ToBMPButtonText
        {
            get { return GetText(ToBMPButtonTextId, ToBMPButtonTextDef); }
        }


        private const string ToTIFFButtonTextId = @"Info_ToTIFFButtonText";
        /// <summary>
        /// TIFF caption; the default has no extension in parentheses, unlike the Office captions.
        /// </summary>
        private const string ToTIFFButtonTextDef = @"To TIFF";
        /// <summary>
        /// 转换为TIFF
        /// </summary>
        public static string ToTIFFButtonText
        {
            get { return GetText(ToTIFFButtonTextId, ToTIFFButtonTextDef); }
        }

        private const string ToEPUBButtonTextId = @"Info_ToEPUBButtonText";
        /// <summary>
        /// EPUB caption, matching the EpubFileFilter defined above under a different key.
        /// </summary>
        private const string ToEPUBButtonTextDef = @"To EPUB";
        /// <summary>
        /// 转换为EPUB
        /// </summary>
        public static string ToEPUBButtonText
        {
            get { return GetText(ToEPUBButtonTextId, ToEPUBButtonTextDef); }
        }

        private const string ToHTMLButtonTextId = @"Info_ToHTMLButtonText";
        /// <summary>
        /// HTML caption. The key prefix Info_ is shared by every caption here, even though these
        /// texts label buttons.
        /// </summary>
        private const string ToHTMLButtonTextDef = @"To HTML";
        /// <summary>
        /// 转换为Html
        /// </summary>
        public static string ToHTMLButtonText
        {
            get { return GetText(ToHTMLButtonTextId, ToHTMLButtonTextDef); }
        }


        private const string ToTXTButtonTextId = @"Info_ToTXTButtonText";
        /// <summary>
        /// Plain-text caption with the short label TXT in upper case.
        /// </summary>
        private const string ToTXTButtonTextDef = @"To TXT";
        /// <summary>
        /// 转换为Text
        /// </summary>
        public static string ToTXTButtonText
        {
            get { return GetText(ToTXTButtonTextId, ToTXTButtonTextDef); }
        }


        private const string ToRIFButtonTextId = @"Info_ToRIFButtonText";
        private const string ToRIFButtonTextDef = @"To RTF";
        /// <summary>
        /// 转换为RIF
        /// </summary>
        public static string ToRIFButtonText
        {
            get { return GetText(ToRIFButtonTextId, ToRIFButtonTextDef); }
        }

        #endregion

        #region 引导 创建 旋转 安全

        /// <summary>
        /// Title of the open button on the guide screen. The default ends in an ellipsis written as
        /// three periods, the common mark for a command that opens a dialog.
        /// </summary>
        private const string GuideOpenBtnTitleId = @"Info_GuideOpenBtnTitle";
        private const string GuideOpenBtnTitleDef = @"Open...";
        /// <summary>
        /// 引导界面打开按钮标题
        /// </summary>
        public static string GuideOpenBtnTitle
        {
            get { return GetText(GuideOpenBtnTitleId, GuideOpenBtnTitleDef); }
        }

        private const string GuideOpenBtnCommentId = @"Info_GuideOpenBtnComment";
        /// <summary>
        /// One-sentence comment under the open button. It is a separate key from the title, so
        /// title and comment are translated independently.
        /// </summary>
        private const string GuideOpenBtnCommentDef = @"Open file from recent folder.";
        /// <summary>
        /// 引导界面打开按钮说明
        /// </summary>
        public static string GuideOpenBtnComment
        {
            get { return GetText(GuideOpenBtnCommentId, GuideOpenBtnCommentDef); }
        }

        /// <summary>
        /// Uses the Error_ prefix rather than Info_, so keys for failure texts are not all under
        /// one prefix; search by the full key string.
        /// </summary>
        private const string CreatorInvalidOutPutPathId = @"Error_CreatorInvalidOutPutPath";
        /// <summary>
        /// Short error with no placeholder, so it cannot name the rejected path.
        /// </summary>
        private const string CreatorInvalidOutPutPathDef = @"Invalid output path.";
        /// <summary>
        /// 创建PDF时输出路径无效
        /// </summary>
        public static string CreatorInvalidOutPutPath
        {
            get { return GetText(CreatorInvalidOutPutPathId, CreatorInvalidOutPutPathDef); }
        }

        /// <summary>
        /// Here the constant names themselves start with Info_, giving Info_clockwise90Id. Its
        /// value is still the name without the Id suffix, which matches the usual pattern.
        /// </summary>
        private const string Info_clockwise90Id = @"Info_clockwise90";
        private const string Info_clockwise90Def = @"clockwise 90 degrees";
        /// <summary>
        /// 顺时针90度
        /// </summary>
        public static string Info_clockwise90
        {
            get { return GetText(Info_clockwise90Id, Info_clockwise90Def); }
        }

        private const string Info_counterclockwise90Id = @"Info_counterclockwise90";
        /// <summary>
        /// Counter-clockwise rotation label. Its wording pairs with the clockwise one above, but
        /// the two are separate keys.
        /// </summary>
        private const string Info_counterclockwise90Def = @"counterclockwise 90 degrees";
        /// <summary>
        /// 逆时针90度
        /// </summary>
        public static string Info_counterclockwise90
        {
            get { return GetText(Info_counterclockwise90Id, Info_counterclockwise90Def); }
        }

        private const string Info_180degreesId = @"Info_180degrees";
        /// <summary>
        /// The 180-degree label has no direction because a half turn ends in the same place either
        /// way.
        /// </summary>
        private const string Info_180degreesDef = @"180 degrees";
        /// <summary>
        /// 180度
        /// </summary>
        public static string Info_180degrees
        {
            get { return GetText(Info_180degreesId, Info_180degreesDef); }
        }

        private const string Info_SecurityOwnerPwId = @"Info_SecurityOwnerPw";
        /// <summary>
        /// Prompt asking for the permission password before showing security settings. It is plain
        /// text; checking the password is not done here.
        /// </summary>
        private const string Info_SecurityOwnerPwDef = @"Please enter the permission password to view the security settings.";
        /// <summary>
        /// 查看安全设置需输入权限密码
        /// </summary>
        public static string Info_SecurityOwnerPw
        {
            get { return GetText(Info_SecurityOwnerPwId, Info_SecurityOwnerPwDef); }
        }

        #endregion
        #endregion
        #region 各种对象的名字

        #region 批注名字

        /// <summary>
        /// First of the annotation type names. None of these have summaries. Several defaults
        /// differ from the key suffix (Square gives Rectangle, Circle gives Oval, Ink gives
        /// Pencil), so read the default to see what users are shown.
        /// </summary>
        private const string AnnotName_LineId = @"Info_AnnotName_Line";
        private const string AnnotName_LineDef = @"Line";
        public static string AnnotName_Line
        {
            get { return GetText(AnnotName_LineId, AnnotName_LineDef); }
        }

        /// <summary>
        /// Arrow gets its own name apart from Line, even though an arrow is drawn as a line; the
        /// two keys are looked up separately.
        /// </summary>
        private const string AnnotName_ArrowId = @"Info_AnnotName_Arrow";
        private const string AnnotName_ArrowDef = @"Arrow";
        public static string AnnotName_Arrow
        {
            get { return GetText(AnnotName_ArrowId, AnnotName_ArrowDef); }
        }

        /// <summary>
        /// The key says Square while the default reads Rectangle. The key string stays as written
        /// because GetText matches it exactly.
        /// </summary>
        private const string AnnotName_SquareId = @"Info_AnnotName_Square";
        private const string AnnotName_SquareDef = @"Rectangle";
        public static string AnnotName_Square
        {
            get { return GetText(AnnotName_SquareId, AnnotName_SquareDef); }
        }

        /// <summary>
        /// The key says Circle while the default reads Oval, following the same key-versus-label
        /// split as the square entry.
        /// </summary>
        private const string AnnotName_CircleId = @"Info_AnnotName_Circle";
        private const string AnnotName_CircleDef = @"Oval";
        public static string AnnotName_Circle
        {
            get { return GetText(AnnotName_CircleId, AnnotName_CircleDef); }
        }

        /// <summary>
        /// The key and property keep the spelling Hightlight, and the default reads Highlight.
        /// Callers must use the property name exactly as declared.
        /// </summary>
        private const string AnnotName_HightlightId = @"Info_AnnotName_Hightlight";
        private const string AnnotName_HightlightDef = @"Highlight";
        public static string AnnotName_Hightlight
        {
            get { return GetText(AnnotName_HightlightId, AnnotName_HightlightDef); }
        }


        /// <summary>
        /// Strike-out name. Menu_Strikethrough further down gives the same word under a different
        /// key for the tool menu.
        /// </summary>
        private const string AnnotName_StrikeOutId = @"Info_AnnotName_StrikeOut";
        private const string AnnotName_StrikeOutDef = @"Strikethrough";
        public static string AnnotName_StrikeOut
        {
            get { return GetText(AnnotName_StrikeOutId, AnnotName_StrikeOutDef); }
        }

        /// <summary>
        /// Underline name; it shares its wording with no other key in this class.
        /// </summary>
        private const string AnnotName_UnderlineId = @"Info_AnnotName_Underline";
        private const string AnnotName_UnderlineDef = @"Underline";
        public static string AnnotName_Underline
        {
            get { return GetText(AnnotName_UnderlineId, AnnotName_UnderlineDef); }
        }

        /// <summary>
        /// Ink annotations are labelled Pencil, the same word Info_MenuItemPencil uses for the
        /// tool, under separate keys.
        /// </summary>
        private const string AnnotName_InkId = @"Info_AnnotName_Ink";
        private const string AnnotName_InkDef = @"Pencil";
        public static string AnnotName_Ink
        {
            get { return GetText(AnnotName_InkId, AnnotName_InkDef); }
        }


        /// <summary>
        /// Polygon name, separate from Cloud just below; each annotation type gets its own key even
        /// where shapes are related.
        /// </summary>
        private const string AnnotName_PolygonId = @"Info_AnnotName_Polygon";
        private const string AnnotName_PolygonDef = @"Polygon";
        public static string AnnotName_Polygon
        {
            get { return GetText(AnnotName_PolygonId, AnnotName_PolygonDef); }
        }

        /// <summary>
        /// Cloud has a key of its own, so it is named apart from Polygon.
        /// </summary>
        private const string AnnotName_CloudId = @"Info_AnnotName_Cloud";
        private const string AnnotName_CloudDef = @"Cloud";
        public static string AnnotName_Cloud
        {
            get { return GetText(AnnotName_CloudId, AnnotName_CloudDef); }
        }

        /// <summary>
        /// The key says PolyLine while the default reads Connected Lines.
        /// </summary>
        private const string AnnotName_PolyLineId = @"Info_AnnotName_PolyLine";
        private const string AnnotName_PolyLineDef = @"Connected Lines";
        public static string AnnotName_PolyLine
        {
            get { return GetText(AnnotName_PolyLineId, AnnotName_PolyLineDef); }
        }


        /// <summary>
        /// The key says Text while the default reads Sticky Note, so text annotations appear to
        /// users as sticky notes.
        /// </summary>
        private const string AnnotName_TextId = @"Info_AnnotName_Text";
        private const string AnnotName_TextDef = @"Sticky Note";
        public static string AnnotName_Text
        {
            get { return GetText(AnnotName_TextId, AnnotName_TextDef); }
        }

        /// <summary>
        /// The key says FreeText while the default reads Text Box, which sets it apart from the
        /// sticky note above.
        /// </summary>
        private const string AnnotName_FreeTextId = @"Info_AnnotName_FreeText";
        private const string AnnotName_FreeTextDef = @"Text Box";
        public static string AnnotName_FreeText
        {
            get { return GetText(AnnotName_FreeTextId, AnnotName_FreeTextDef); }
        }

        /// <summary>
        /// Fallback name for an annotation type without its own entry here. Which types reach it is
        /// decided by the caller that picks a property.
        /// </summary>
        private const string AnnotName_UnknownId = @"Info_AnnotName_Unknown";
        private const string AnnotName_UnknownDef = @"Unknown Note";
        public static string AnnotName_Unknown
        {
            get { return GetText(AnnotName_UnknownId, AnnotName_UnknownDef); }
        }

        #endregion

        #region 裁剪

            /// <summary>
            /// 裁剪区域在页面之外
            /// </summary>
        private const string CropRegionNotInPageId = @"Info_CropRegionNotInPage";
        /// <summary>
        /// Warning that a crop area covers too little of the page. The summary above is attached to
        /// the key constant, so CropRegionNotInPage has none of its own.
        /// </summary>
        private const string CropRegionNotInPageDef = @"The crop portion you have defined does not contain enough page area.";
        public static string CropRegionNotInPage
        {
            get { return GetText(CropRegionNotInPageId, CropRegionNotInPageDef); }
        }
	
        #endregion
	 
        /// <summary>
        /// 关于 xxx的标题。
        /// </summary>
        private const string InformationAboutId = @"Info_InformationAbout";
        /// <summary>
        /// Default that stops before its object, "Information about", with no placeholder. It reads
        /// as a title only when other text is placed after it.
        /// </summary>
        private const string InformationAboutDef = @"Information about";
        public static string InformationAbout
        {
            get { return GetText(InformationAboutId, InformationAboutDef); }
        }


        #region 权限清单

        private const string FilePermission_UserId = @"FilePermission_User";
        /// <summary>
        /// Regular, non-verbatim literal, so \r\n becomes a real line break and the label shows as
        /// two lines, Enable over Editing.
        /// </summary>
        private const string FilePermission_UserDef = "Enable\r\nEditing";
        /// <summary>
        /// 用户密码表
        /// </summary>
        public static string FilePermission_User
        {
            get { return GetText(FilePermission_UserId, FilePermission_UserDef); }
        }

        private const string FilePermission_OwnerId = @"FilePermission_Owner";
        /// <summary>
        /// Also non-verbatim, so it shows as two lines. Note that the summary says owner password
        /// table while the text reads Document Permission.
        /// </summary>
        private const string FilePermission_OwnerDef = "Document\r\nPermission";
        /// <summary>
        /// 所有者密码表
        /// </summary>
        public static string FilePermission_Owner
        {
            get { return GetText(FilePermission_OwnerId, FilePermission_OwnerDef); }
        }	

        #endregion
          
        #endregion

        #region 右键菜单

        #region 历史记录

        /// <summary>
        /// Menu_ keys join a menu name and an item name with underscores, here cmsHistoryItem and
        /// toolStripMenuItemOpen. Both parts are literal text inside the key, not resolved from
        /// controls.
        /// </summary>
        private const string Menu_cmsHistoryItem_toolStripMenuItemOpenId = @"Menu_cmsHistoryItem_toolStripMenuItemOpen";
        private const string Menu_cmsHistoryItem_toolStripMenuItemOpenDef = @"Open";
        /// <summary>
        /// 打开
        /// </summary>
        public static string Menu_cmsHistoryItem_toolStripMenuItemOpen
        {
            get { return GetText(Menu_cmsHistoryItem_toolStripMenuItemOpenId, Menu_cmsHistoryItem_toolStripMenuItemOpenDef); }
        }

        private const string Menu_cmsHistoryItem_toolStripMenuItemRemoveItemId = @"Menu_cmsHistoryItem_toolStripMenuItemRemoveItem";
        /// <summary>
        /// Text for removing one entry from the recent list; removing all entries is a separate key
        /// just below.
        /// </summary>
        private const string Menu_cmsHistoryItem_toolStripMenuItemRemoveItemDef = @"Remove Item from List";
        /// <summary>
        ///移除item
        /// </summary>
        public static string Menu_cmsHistoryItem_toolStripMenuItemRemoveItem
        {
            get { return GetText(Menu_cmsHistoryItem_toolStripMenuItemRemoveItemId, Menu_cmsHistoryItem_toolStripMenuItemRemoveItemDef); }
        }

        private const string Menu_cmsHistoryItem_toolStripMenuItemRemoveAllId = @"Menu_cmsHistoryItem_toolStripMenuItemRemoveAll";
        /// <summary>
        /// Short command text. Its confirmation question is RemoveAllHistory, a separate key.
        /// </summary>
        private const string Menu_cmsHistoryItem_toolStripMenuItemRemoveAllDef = @"Remove All";
        /// <summary>
        /// 清空
        /// </summary>
        public static string Menu_cmsHistoryItem_toolStripMenuItemRemoveAll
        {
            get { return GetText(Menu_cmsHistoryItem_toolStripMenuItemRemoveAllId, Menu_cmsHistoryItem_toolStripMenuItemRemoveAllDef); }
        }

        private const string RemoveAllHistoryId = @"Info_RemoveAllHistory";
        /// <summary>
        /// Confirmation phrased as a yes/no question. The answer buttons come from Info_Yes and
        /// Info_No or the caller's dialog, not from this string.
        /// </summary>
        private const string RemoveAllHistoryDef = @"Are you sure you want to remove all items from the list?";
        /// <summary>
        /// 确定清空历史记录文件路径吗
        /// </summary>
        public static string RemoveAllHistory
        {
            get { return GetText(RemoveAllHistoryId, RemoveAllHistoryDef); }
        }


        /// <summary>
        /// Question offering to clear a recent-list entry whose file is missing. It has no
        /// placeholder, so it cannot name the file.
        /// </summary>
        private const string RecentFiles_ClearNotExistsId = @"Info_RecentFiles_ClearNotExists";
        private const string RecentFiles_ClearNotExistsDef = @"The file does not exist! Do you want to clear it?";
        /// <summary>
        /// No summary on this property, so editors show no description for it.
        /// </summary>
        public static string RecentFiles_ClearNotExists
        {
            get { return GetText(RecentFiles_ClearNotExistsId, RecentFiles_ClearNotExistsDef); }
        } 
        #endregion

        #region 页面操作 右键菜单

        /// <summary>
        /// First item of the thumbnail context menu. Keys in this group share the prefix
        /// Menu_menuThumbnail_ followed by the item name.
        /// </summary>
        private const string Menu_menuThumbnail_miInsertPageId = @"Menu_menuThumbnail_miInsertPage";
        private const string Menu_menuThumbnail_miInsertPageDef = @"Insert Page";
        /// <summary>
        ///插入页面(文档页) 
        /// </summary>
        public static string Menu_menuThumbnail_miInsertPage
        {
            get { return GetText(Menu_menuThumbnail_miInsertPageId, Menu_menuThumbnail_miInsertPageDef); }
        }

        /// <summary>
        /// Label for the blank-page choice; the key's item part, miInsertBlankPage, is kept exactly
        /// as written.
        /// </summary>
        private const string Menu_menuThumbnail_miInsertBlankPageId = @"Menu_menuThumbnail_miInsertBlankPage";
        private const string Menu_menuThumbnail_miInsertBlankPageDef = @"Blank Page";
        /// <summary>
        ///空白页
        /// </summary>
        public static string Menu_menuThumbnail_miInsertBlankPage
        {
            get { return GetText(Menu_menuThumbnail_miInsertBlankPageId, Menu_menuThumbnail_miInsertBlankPageDef); }
        }

        /// <summary>
        /// Second insert choice, text taken from another PDF. Its key sits beside miInsertBlankPage
        /// under the same prefix.
        /// </summary>
        private const string Menu_menuThumbnail_miInsertPageFromPDFId = @"Menu_menuThumbnail_miInsertPageFromPDF";
        private const string Menu_menuThumbnail_miInsertPageFromPDFDef = @"From PDF";
        /// <summary>
        ///从PDF文档
        /// </summary>
        public static string Menu_menuThumbnail_miInsertPageFromPDF
        {
            get { return GetText(Menu_menuThumbnail_miInsertPageFromPDFId, Menu_menuThumbnail_miInsertPageFromPDFDef); }
        }

        /// <summary>
        /// The default uses "(s)" to cover one or many pages with a single string, so no separate
        /// plural key is needed.
        /// </summary>
        private const string Menu_menuThumbnail_miExtractPageId = @"Menu_menuThumbnail_miExtractPage";
        private const string Menu_menuThumbnail_miExtractPageDef = @"Extract Page(s)";
        /// <summary>
        ///导出页面
        /// </summary>
        public static string Menu_menuThumbnail_miExtractPage
        {
            get { return GetText(Menu_menuThumbnail_miExtractPageId, Menu_menuThumbnail_miExtractPageDef); }
        }

        /// <summary>
        /// Same "(s)" wording as the extract item, so one text serves single and multiple
        /// selections.
        /// </summary>
        private const string Menu_menuThumbnail_miDeletePageId = @"Menu_menuThumbnail_miDeletePage";
        private const string Menu_menuThumbnail_miDeletePageDef = @"Delete Page(s)";
        /// <summary>
        ///删除页面
        /// </summary>
        public static string Menu_menuThumbnail_miDeletePage
        {
            get { return GetText(Menu_menuThumbnail_miDeletePageId, Menu_menuThumbnail_miDeletePageDef); }
        }

        /// <summary>
        /// Print item for selected pages. The bookmark menu has an equal default under its own key,
        /// MenuItemBkPrintPages.
        /// </summary>
        private const string Menu_menuThumbnail_miPrintPageId = @"Menu_menuThumbnail_miPrintPage";
        private const string Menu_menuThumbnail_miPrintPageDef = @"Print Page(s)";
        /// <summary>
        ///打印页面
        /// </summary>
        public static string Menu_menuThumbnail_miPrintPage
        {
            get { return GetText(Menu_menuThumbnail_miPrintPageId, Menu_menuThumbnail_miPrintPageDef); }
        }


        /// <summary>
        /// The key says ZoomOut while the default reads Reduce Page Thumbnails.
        /// </summary>
        private const string Menu_menuThumbnail_miZoomOutPageId = @"Menu_menuThumbnail_miZoomOutPage";
        private const string Menu_menuThumbnail_miZoomOutPageDef = @"Reduce Page Thumbnails";
        /// <summary>
        ///缩小页面缩略图
        /// </summary>
        public static string Menu_menuThumbnail_miZoomOutPage
        {
            get { return GetText(Menu_menuThumbnail_miZoomOutPageId, Menu_menuThumbnail_miZoomOutPageDef); }
        }

        /// <summary>
        /// Pairs with the zoom-out item above. The key says ZoomIn while the default speaks of
        /// enlarging thumbnails.
        /// </summary>
        private const string Menu_menuThumbnail_miZoomInPageId = @"Menu_menuThumbnail_miZoomInPage";
        private const string Menu_menuThumbnail_miZoomInPageDef = @"Enlarge Page Thumnails";
        /// <summary>
        ///放大页面缩略图
        /// </summary>
        public static string Menu_menuThumbnail_miZoomInPage
        {
            get { return GetText(Menu_menuThumbnail_miZoomInPageId, Menu_menuThumbnail_miZoomInPageDef); }
        }


        /// <summary>
        /// One text for rotating selected pages, with no direction. Direction labels come from
        /// separate keys such as Info_clockwise90.
        /// </summary>
        private const string Menu_menuThumbnail_miRotatePageId = @"Menu_menuThumbnail_miRotatePage";
        private const string Menu_menuThumbnail_miRotatePageDef = @"Rotate Page(s)";
        /// <summary>
        ///旋转页面
        /// </summary>
        public static string Menu_menuThumbnail_miRotatePage
        {
            get { return GetText(Menu_menuThumbnail_miRotatePageId, Menu_menuThumbnail_miRotatePageDef); }
        }

        #endregion

        #region 书签右键菜单
        //MenuItemBKInsert 
        private const string Menu_menuBookmark_MenuItemBKInsertId = @"Menu_menuBookmark_MenuItemBKInsert";
        /// <summary>
        /// First bookmark menu item. The line comment above each key names the menu item; the key
        /// itself is Menu_menuBookmark_ plus that name.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBKInsertDef = @"Insert Bookmark";
        /// <summary>
        ///插入书签 
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBKInsert
        {
            get { return GetText(Menu_menuBookmark_MenuItemBKInsertId, Menu_menuBookmark_MenuItemBKInsertDef); }
        }


        //MenuItemBKRename
        private const string Menu_menuBookmark_MenuItemBKRenameId = @"Menu_menuBookmark_MenuItemBKRename";
        /// <summary>
        /// Rename item. The key keeps the upper-case BK of the item name, while the Delete key uses
        /// Bk; GetText receives each exactly as written.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBKRenameDef = @"Rename Bookmark";
        /// <summary>
        ///重命名书签
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBKRename
        {
            get { return GetText(Menu_menuBookmark_MenuItemBKRenameId, Menu_menuBookmark_MenuItemBKRenameDef); }
        }

        //MenuItemBkDelete 
        private const string Menu_menuBookmark_MenuItemBkDeleteId = @"Menu_menuBookmark_MenuItemBkDelete";
        /// <summary>
        /// Delete item with "(s)" so the same text fits one or many selected bookmarks.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBkDeleteDef = @"Delete Bookmark(s)";
        /// <summary>
        ///删除书签
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBkDelete
        {
            get { return GetText(Menu_menuBookmark_MenuItemBkDeleteId, Menu_menuBookmark_MenuItemBkDeleteDef); }
        }

        //MenuItemBkSetTarget
        private const string Menu_menuBookmark_MenuItemBkSetTargetId = @"Menu_menuBookmark_MenuItemBkSetTarget";
        /// <summary>
        /// Set Destination item. Its confirmation and failure texts are BookMark_SetDestination and
        /// BookMark_SetDesFaild further down.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBkSetTargetDef = @"Set Destination";
        /// <summary>
        ///设置目标，
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBkSetTarget
        {
            get { return GetText(Menu_menuBookmark_MenuItemBkSetTargetId, Menu_menuBookmark_MenuItemBkSetTargetDef); }
        }

        //MenuItemBkExpCurBk
        private const string Menu_menuBookmark_MenuItemBkExpCurBkId = @"Menu_menuBookmark_MenuItemBkExpCurBk";
        /// <summary>
        /// Expands the current bookmarks; the expand-all and collapse-all items below have their
        /// own keys.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBkExpCurBkDef = @"Expand Current Bookmark(s)";
        /// <summary>
        ///展开当前书签
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBkExpCurBk
        {
            get { return GetText(Menu_menuBookmark_MenuItemBkExpCurBkId, Menu_menuBookmark_MenuItemBkExpCurBkDef); }
        }


        //MenuItemBKExpAllBks
        private const string Menu_menuBookmark_MenuItemBKExpAllBksId = @"Menu_menuBookmark_MenuItemBKExpAllBks";
        /// <summary>
        /// Expand-all text; collapse-all just below is a separate key rather than a toggled form of
        /// this one.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBKExpAllBksDef = @"Expand All Bookmarks";
        /// <summary>
        ///展开所有书签
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBKExpAllBks
        {
            get { return GetText(Menu_menuBookmark_MenuItemBKExpAllBksId, Menu_menuBookmark_MenuItemBKExpAllBksDef); }
        }


        //MenuItemBKCollAllBks
        private const string Menu_menuBookmark_MenuItemBKCollAllBksId = @"Menu_menuBookmark_MenuItemBKCollAllBks";
        /// <summary>
        /// Counterpart of the expand-all item, with its own key and default.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBKCollAllBksDef = @"Collapse All Bookmarks";
        /// <summary>
        ///折叠所有书签
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBKCollAllBks
        {
            get { return GetText(Menu_menuBookmark_MenuItemBKCollAllBksId, Menu_menuBookmark_MenuItemBKCollAllBksDef); }
        }


        //MenuItemBkExtract 
        private const string Menu_menuBookmark_MenuItemBkExtractId = @"Menu_menuBookmark_MenuItemBkExtract";
        /// <summary>
        /// Same default as the thumbnail menu's extract item under a different key, so the two
        /// menus can be worded differently.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBkExtractDef = @"Extract Page(s)";
        /// <summary>
        ///导出页面 
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBkExtract
        {
            get { return GetText(Menu_menuBookmark_MenuItemBkExtractId, Menu_menuBookmark_MenuItemBkExtractDef); }
        }

        //MenuItemBkPrintPages
        private const string Menu_menuBookmark_MenuItemBkPrintPagesId = @"Menu_menuBookmark_MenuItemBkPrintPages";
        /// <summary>
        /// Same default as the thumbnail print item, kept as a separate key for the bookmark menu.
        /// </summary>
        private const string Menu_menuBookmark_MenuItemBkPrintPagesDef = @"Print Page(s)";
        /// <summary>
        ///打印页面
        /// </summary>
        public static string Menu_menuBookmark_MenuItemBkPrintPages
        {
            get { return GetText(Menu_menuBookmark_MenuItemBkPrintPagesId, Menu_menuBookmark_MenuItemBkPrintPagesDef); }
        }

        #endregion

        #region 注释右键菜单

        /// <summary>
        /// Delete item of the annotation menu. Menu_Delete further down has the same default under
        /// another key.
        /// </summary>
        private const string Menu_menuAnnotation_MenuItemAnnoDeleteId = @"Menu_menuAnnotation_MenuItemAnnoDelete";
        private const string Menu_menuAnnotation_MenuItemAnnoDeleteDef = @"Delete";
        /// <summary>
        ///删除
        /// </summary>
        public static string Menu_menuAnnotation_MenuItemAnnoDelete
        {
            get { return GetText(Menu_menuAnnotation_MenuItemAnnoDeleteId, Menu_menuAnnotation_MenuItemAnnoDeleteDef); }
        }


        /// <summary>
        /// Expand-all for the annotation list, a separate key from the bookmark menu's expand-all.
        /// </summary>
        private const string Menu_menuAnnotation_MenuItemAnnoExpAllId = @"Menu_menuAnnotation_MenuItemAnnoExpAll";
        private const string Menu_menuAnnotation_MenuItemAnnoExpAllDef = @"Expand All";
        /// <summary>
        ///展开全部
        /// </summary>
        public static string Menu_menuAnnotation_MenuItemAnnoExpAll
        {
            get { return GetText(Menu_menuAnnotation_MenuItemAnnoExpAllId, Menu_menuAnnotation_MenuItemAnnoExpAllDef); }
        }

        /// <summary>
        /// Collapse-all for the annotation list, paired with the expand item above.
        /// </summary>
        private const string Menu_menuAnnotation_MenuItemAnnoCollAllId = @"Menu_menuAnnotation_MenuItemAnnoCollAll";
        private const string Menu_menuAnnotation_MenuItemAnnoCollAllDef = @"Collapse All";
        /// <summary>
        ///折叠全部
        /// </summary>
        public static string Menu_menuAnnotation_MenuItemAnnoCollAll
        {
            get { return GetText(Menu_menuAnnotation_MenuItemAnnoCollAllId, Menu_menuAnnotation_MenuItemAnnoCollAllDef); }
        }

        /// <summary>
        /// Default name for a newly created bookmark. Nothing here numbers it, so two new bookmarks
        /// get the same text unless the caller changes it.
        /// </summary>
        private const string Bookmark_DefaultNameId = @"Bookmark_DefaultName";
        private const string Bookmark_DefaultNameDef = @"New bookmark";
        /// <summary>
        /// 新书签的默认名称
        /// </summary>
        public static string Bookmark_DefaultName
        {
            get { return GetText(Bookmark_DefaultNameId, Bookmark_DefaultNameDef); }
        }

        /// <summary>
        /// Fallback author label; the text itself has no placeholder.
        /// </summary>
        private const string UnKnownUserId = @"Info_UnknownUser";
        private const string UnKnownUserDef = @"Unknown User";
        /// <summary>
        /// 未知用户
        /// </summary>
        public static string UnKnownUser
        {
            get { return GetText(UnKnownUserId, UnKnownUserDef); }
        }

        /// <summary>
        /// Uses the upper-case INFO_ prefix, unlike the Info_ prefix used by most keys. GetText
        /// gets the key exactly as written, so the two spellings are different keys.
        /// </summary>
        private const string AnnotPageInfoId = @"INFO_AnnotPage";
        /// <summary>
        /// One word with nothing around it; a page number has to be added by the caller.
        /// </summary>
        private const string AnnotPageInfoDef = @"Page";
        public static string AnnotPageInfo
        {
            get { return GetText(AnnotPageInfoId, AnnotPageInfoDef); }
        }




        /// <summary>
        /// Hint for adding a note by double-clicking. The key and property name say Click while the
        /// text says double click.
        /// </summary>
        private const string ClickToNoteInfoId = @"INFO_ClickToNote";
        private const string ClickToNoteInfoDef = @"Double click to note.";
        /// <summary>
        /// 点击添加批注
        /// </summary>
        public static string ClickToNoteInfo
        {
            get { return GetText(ClickToNoteInfoId, ClickToNoteInfoDef); }
        }


        /// <summary>
        /// Key for minimizing a note. The cmsOpinions part of the key is a menu name kept exactly
        /// as written.
        /// </summary>
        private const string Menu_cmsOpinions_tsmMiniSizeId = @"Menu_cmsOpinions_tsmMiniSize";
        private const string Menu_cmsOpinions_tsmMiniSizeDef = @"Minimize Note";
        /// <summary>
        /// 缩小批注
        /// </summary>
        public static string Menu_cmsOpinions_tsmMiniSize
        {
            get { return GetText(Menu_cmsOpinions_tsmMiniSizeId, Menu_cmsOpinions_tsmMiniSizeDef); }
        }



        /// <summary>
        /// Delete item of the same note menu, next to the minimize item above.
        /// </summary>
        private const string Menu_cmsOpinions_tsmDeleteId = @"Menu_cmsOpinions_tsmDelete";
        private const string Menu_cmsOpinions_tsmDeleteDef = @"Delete Note";
        /// <summary>
        /// 删除批注
        /// </summary>
        public static string Menu_cmsOpinions_tsmDelete
        {
            get { return GetText(Menu_cmsOpinions_tsmDeleteId, Menu_cmsOpinions_tsmDeleteDef); }
        }


        #endregion

        #region 书签新

        /// <summary>
        /// Text for a rename that fails because the bookmark has no destination. It tells the user
        /// to set the destination first, using the Set Destination item of the bookmark menu.
        /// </summary>
        private const string BookmarkToBlankPageId = @"INFO_BookmarkToBlankPage";
        private const string BookmarkToBlankPageDef = @"Failed to rename bookmark, please set destination for the bookmark first.";
        /// <summary>
        /// 目标为空白页却进行重命名操作
        /// </summary>
        public static string BookmarkToBlankPage
        {
            get { return GetText(BookmarkToBlankPageId, BookmarkToBlankPageDef); }
        }

        /// <summary>
        /// Short rename failure with no reason given; the reasoned case is BookmarkToBlankPage
        /// above.
        /// </summary>
        private const string ReNameFailedId = @"INFO_ReNameFailed";
        private const string ReNameFailedDef = @"Rename Failed.";
        /// <summary>
        ///重命名失败
        /// </summary>
        public static string ReNameFailed
        {
            get { return GetText(ReNameFailedId, ReNameFailedDef); }
        }

        /// <summary>
        /// Failure text for moving a bookmark; the key says Drag while the text says move.
        /// </summary>
        private const string DragErrorId = @"INFO_DragError";
        private const string DragErrorDef = @"Failed to move the bookmark.";
        /// <summary>
        /// 移动书签失败
        /// </summary>
        public static string DragError
        {
            get { return GetText(DragErrorId, DragErrorDef); }
        }

        /// <summary>
        /// Text for a failed bookmark creation. It ends without a period, unlike most messages
        /// here.
        /// </summary>
        private const string NewBookMarkErrorId = @"INFO_NewBookMarkError";
        private const string NewBookMarkErrorDef = @"New Bookmark Failed";
        /// <summary>
        ///新增书签失败
        /// </summary>
        public static string NewBookMarkError
        {
            get { return GetText(NewBookMarkErrorId, NewBookMarkErrorDef); }
        }

        /// <summary>
        /// Delete failure text. It does not mention bookmarks, so it reads the same in other
        /// contexts.
        /// </summary>
        private const string DeleteBookmarkErrorId = @"INFO_DeleteBookmarkError";
        private const string DeleteBookmarkErrorDef = @"Delete Fail.";
        /// <summary>
        /// 删除书签失败
        /// </summary>
        public static string DeleteBookmarkError
        {
            get { return GetText(DeleteBookmarkErrorId, DeleteBookmarkErrorDef); }
        }

        #endregion

        #region 搜索

        /// <summary>
        /// Uses the short Err_ prefix, distinct from Error_ used elsewhere. The two are different
        /// key strings.
        /// </summary>
        private const string Err_BlankId = @"Err_Blank";
        private const string Err_BlankDef = @"Searching texts can not be empty.";
        /// <summary>
        /// 搜索搜索字符串不能为空
        /// </summary>
        public static string Err_Blank
        {
            get { return GetText(Err_BlankId, Err_BlankDef); }
        }

        /// <summary>
        /// Completion notice for a search that found results; the no-match case is Search_NoResult
        /// further down.
        /// </summary>
        private const string SearchEndId = @"INFO_SearchEnd";
        private const string SearchEndDef = @"Search completed.";
        /// <summary>
        ///搜索结束
        /// </summary>
        public static string SearchEnd
        {
            get { return GetText(SearchEndId, SearchEndDef); }
        }


        /// <summary>
        /// Question offering to repeat a search after edits. It is a yes/no prompt, so the caller
        /// supplies the buttons.
        /// </summary>
        private const string SearchRecordChangeId = @"Info_SearchRecordChange";
        private const string SearchRecordChangeDef = @"The document has been modified since it was last searched, the search results are no longer valid. Would you like to repeat the search?";
        /// <summary>
        /// 文档已更改的警告提示
        /// </summary>
        public static string SearchRecordChange
        {
            get { return GetText(SearchRecordChangeId, SearchRecordChangeDef); }
        }

        #endregion

        #region 书签的设置目标页

        #region 设置目标

        /// <summary>
        /// Confirmation before changing a bookmark's destination to the current page.
        /// </summary>
        private const string BookMark_SetDestinationId = @"BookMark_SetDestination";
        private const string BookMark_SetDestinationDef = @"Are you sure you want to set the bookmark destination as the current page?";
        /// <summary>
        /// 确认书签的当前目标值修改
        /// </summary>
        public static string BookMark_SetDestination
        {
            get { return GetText(BookMark_SetDestinationId, BookMark_SetDestinationDef); }
        }


        /// <summary>
        /// The key and constants keep the spelling SetDesFaild, and the default reads "Failed to
        /// set destination." Callers use the property name as declared.
        /// </summary>
        private const string BookMark_SetDesFaildId = @"BookMark_SetDesFaild";
        private const string BookMark_SetDesFaildDef = @"Failed to set destination.";
        /// <summary>
        ///设置新的目标页失败
        /// </summary>
        public static string BookMark_SetDesFaild
        {
            get { return GetText(BookMark_SetDesFaildId, BookMark_SetDesFaildDef); }
        }

        #endregion



        /// <summary>
        /// Error text naming an unhandled navigation tab type. It carries no placeholder, so it
        /// cannot name the value that was not handled.
        /// </summary>
        private const string Error_NavigationTabTypeId = @"Error_NavigationTabType";
        private const string Error_NavigationTabTypeDef = @"UnHandle NavigationTabType.";
        public static string Error_NavigationTabType
        {
            get { return GetText(Error_NavigationTabTypeId, Error_NavigationTabTypeDef); }
        }


        #endregion

        #region 菜单完成和取消

        /// <summary>
        /// Finish item of a menu named tcmsDraf in the key. The key keeps that name exactly as
        /// written.
        /// </summary>
        private const string Menu_tcmsDraf_tsmiFinishId = @"Menu_tcmsDraf_tsmiFinish";
        private const string Menu_tcmsDraf_tsmiFinishDef = @"Finish";
        /// <summary>
        /// 完成
        /// </summary>
        public static string Menu_tcmsDraf_tsmiFinish
        {
            get { return GetText(Menu_tcmsDraf_tsmiFinishId, Menu_tcmsDraf_tsmiFinishDef); }
        }

        /// <summary>
        /// Cancel item of the same menu. Info_Cancel further down has the same default under a
        /// different key.
        /// </summary>
        private const string Menu_tcmsDraf_tsmiCancelId = @"Menu_tcmsDraf_tsmiCancel";
        private const string Menu_tcmsDraf_tsmiCancelDef = @"Cancel";
        /// <summary>
        ///取消  
        /// </summary>
        public static string Menu_tcmsDraf_tsmiCancel
        {
            get { return GetText(Menu_tcmsDraf_tsmiCancelId, Menu_tcmsDraf_tsmiCancelDef); }
        }

        #endregion 菜单完成和取消

        #region 超链接 注释

        /// <summary>
        /// Key with no prefix at all, EmptyLinkNote, matching its constant name without the Id
        /// suffix.
        /// </summary>
        private const string EmptyLinkNoteId = @"EmptyLinkNote";
        private const string EmptyLinkNoteDef = @"The link could not be opened, because it is empty.";
        /// <summary>
        /// 链接为空的时候提示
        /// </summary>
        public static string EmptyLinkNote
        {
            get { return GetText(EmptyLinkNoteId, EmptyLinkNoteDef); }
        }

        /// <summary>
        /// Title-only text, Warning, used as the caption for the URL prompt texts below.
        /// </summary>
        private const string OpenUrlWarnTitleId = @"Info_OpenUrlWarnTitle";
        private const string OpenUrlWarnTitleDef = @"Warning";
        /// <summary>
        /// 链接非法标题
        /// </summary>
        public static string OpenUrlWarnTitle
        {
            get { return GetText(OpenUrlWarnTitleId, OpenUrlWarnTitleDef); }
        }

        /// <summary>
        /// The default below is split over two source lines, but the literal itself is one line of
        /// text.
        /// </summary>
        private const string OpenUrlWarnMsgHeadId = @"Info_OpenUrlWarnMsgHead";
        private const string OpenUrlWarnMsgHeadDef =
            @"There is risk on the page you are trying to open.";

        public static string OpenUrlWarnMsgHead
        {
            get { return GetText(OpenUrlWarnMsgHeadId, OpenUrlWarnMsgHeadDef); }
        }

        /// <summary>
        /// Verbatim literal where each doubled quote becomes one quote character. Formatting with a
        /// URL gives: Allow Open Url "u"?, with u standing for that URL.
        /// </summary>
        private const string OpenUrlWarnMsgFmtId = @"Info_OpenUrlWarnMsgFmt";
        private const string OpenUrlWarnMsgFmtDef = @"Allow Open Url ""{0}""?";
        public static string OpenUrlWarnMsgFmt
        {
            get { return GetText(OpenUrlWarnMsgFmtId, OpenUrlWarnMsgFmtDef); }
        }

        /// <summary>
        /// Line telling the user what Yes and No do. It is separate from the head and format texts,
        /// so a caller that joins all three decides their order.
        /// </summary>
        private const string ClickResultId = @"Info_ClickResult";
        private const string ClickResultDef = @"Click Yes to Allow, click No To forbid!";
        public static string ClickResult
        {
            get { return GetText(ClickResultId, ClickResultDef); }
        }

        /// <summary>
        /// Failure text for inserting an image, ending with an exclamation mark like several short
        /// failures here.
        /// </summary>
        private const string InsertImageErrId = @"Info_InsertImageErr";
        private const string InsertImageErrDef = @"Insert Image Fail!";
        public static string InsertImageErr
        {
            get { return GetText(InsertImageErrId, InsertImageErrDef); }
        }

        #endregion

        #endregion

        #region 打印 工具栏 注释属性

        #region 打印部分

        /// <summary>
        /// Prompt asking the user to pick a printer; NoPrinter below covers the case where none is
        /// installed.
        /// </summary>
        private const string SelectPrinterId = @"Info_SelectPrinter";
        private const string SelectPrinterDef = @"Please select the printer.";
        /// <summary>
        /// 至少选一个打印机
        /// </summary>
        public static string SelectPrinter
        {
            get { return GetText(SelectPrinterId, SelectPrinterDef); }
        }

        /// <summary>
        /// Message for the case with no printer installed. Detecting that is up to the caller.
        /// </summary>
        private const string NoPrinterId = @"Info_NoPrinter";
        private const string NoPrinterDef = @"No printer installed.";
        /// <summary>
        /// 没有安装打印机
        /// </summary>
        public static string NoPrinter
        {
            get { return GetText(NoPrinterId, NoPrinterDef); }
        }

        #region 页面模式

        /// <summary>
        /// First of five page-range texts. The digit suffix numbers them 0 to 4 (all, current,
        /// custom, odd, even), and each has its own key.
        /// </summary>
        private const string Cbx_Printer_cbxSomePages0Id = @"Cbx_Printer_cbxSomePages0";
        private const string Cbx_Printer_cbxSomePages0Def = @"Print All Pages";
        /// <summary>
        /// 打印所有
        /// </summary>
        public static string Cbx_Printer_cbxSomePages0
        {
            get { return GetText(Cbx_Printer_cbxSomePages0Id, Cbx_Printer_cbxSomePages0Def); }
        }


        /// <summary>
        /// Index 1 of the page-range texts, the current-page choice.
        /// </summary>
        private const string Cbx_Printer_cbxSomePages1Id = @"Cbx_Printer_cbxSomePages1";
        private const string Cbx_Printer_cbxSomePages1Def = @"Print Current Page";
        /// <summary>
        /// 打印当前页
        /// </summary>
        public static string Cbx_Printer_cbxSomePages1
        {
            get { return GetText(Cbx_Printer_cbxSomePages1Id, Cbx_Printer_cbxSomePages1Def); }
        }

        /// <summary>
        /// Index 2, customized pages. When the user's range cannot be used, SomePageNumInvalid
        /// further down supplies the error text.
        /// </summary>
        private const string Cbx_Printer_cbxSomePages2Id = @"Cbx_Printer_cbxSomePages2";
        private const string Cbx_Printer_cbxSomePages2Def = @"Print Customized Pages";
        /// <summary>
        /// 打印自定义页面
        /// </summary>
        public static string Cbx_Printer_cbxSomePages2
        {
            get { return GetText(Cbx_Printer_cbxSomePages2Id, Cbx_Printer_cbxSomePages2Def); }
        }

        /// <summary>
        /// Index 3, odd pages. Which pages count as odd is decided by the printing code, not here.
        /// </summary>
        private const string Cbx_Printer_cbxSomePages3Id = @"Cbx_Printer_cbxSomePages3";
        private const string Cbx_Printer_cbxSomePages3Def = @"Print Odd Pages";
        /// <summary>
        /// 打印奇数页面
        /// </summary>
        public static string Cbx_Printer_cbxSomePages3
        {
            get { return GetText(Cbx_Printer_cbxSomePages3Id, Cbx_Printer_cbxSomePages3Def); }
        }

        /// <summary>
        /// Index 4, even pages, the last of the five page-range texts.
        /// </summary>
        private const string Cbx_Printer_cbxSomePages4Id = @"Cbx_Printer_cbxSomePages4";
        private const string Cbx_Printer_cbxSomePages4Def = @"Print Even Pages";
        /// <summary>
        /// 打印偶数页面
        /// </summary>
        public static string Cbx_Printer_cbxSomePages4
        {
            get { return GetText(Cbx_Printer_cbxSomePages4Id, Cbx_Printer_cbxSomePages4Def); }
        }

        #endregion

        #region 缩小输出
        //1页/张----6页/张

        private const string Cbx_Printer_cbxXPagesPerSheet0Id = @"Cbx_Printer_cbxXPagesPerSheet0";
        /// <summary>
        /// Pages-per-sheet texts follow a doubling rule: suffix n gives 2^n pages per sheet, so
        /// 0→1, 1→2, 2→4, 3→8 and 4→16. The numbers are literal text, not placeholders.
        /// </summary>
        private const string Cbx_Printer_cbxXPagesPerSheet0Def = @"1 page per sheet";
        /// <summary>
        /// 1页一张
        /// </summary>
        public static string Cbx_Printer_cbxXPagesPerSheet0
        {
            get { return GetText(Cbx_Printer_cbxXPagesPerSheet0Id, Cbx_Printer_cbxXPagesPerSheet0Def); }
        }

        private const string Cbx_Printer_cbxXPagesPerSheet1Id = @"Cbx_Printer_cbxXPagesPerSheet1";
        /// <summary>
        /// Suffix 1 gives 2^1 = 2 pages per sheet, written as the literal "2 pages".
        /// </summary>
        private const string Cbx_Printer_cbxXPagesPerSheet1Def = @"2 pages per sheet";
        /// <summary>
        /// 小输出-2页/张
        /// </summary>
        public static string Cbx_Printer_cbxXPagesPerSheet1
        {
            get { return GetText(Cbx_Printer_cbxXPagesPerSheet1Id, Cbx_Printer_cbxXPagesPerSheet1Def); }
        }

        private const string Cbx_Printer_cbxXPagesPerSheet2Id = @"Cbx_Printer_cbxXPagesPerSheet2";
        /// <summary>
        /// Suffix 2 gives 2^2 = 4 pages per sheet.
        /// </summary>
        private const string Cbx_Printer_cbxXPagesPerSheet2Def = @"4 pages per sheet";
        /// <summary>
        /// 小输出-4页/张
        /// </summary>
        public static string Cbx_Printer_cbxXPagesPerSheet2
        {
            get { return GetText(Cbx_Printer_cbxXPagesPerSheet2Id, Cbx_Printer_cbxXPagesPerSheet2Def); }
        }



        private const string Cbx_Printer_cbxXPagesPerSheet3Id = @"Cbx_Printer_cbxXPagesPerSheet3";
        /// <summary>
        /// Suffix 3 gives 2^3 = 8 pages per sheet.
        /// </summary>
        private const string Cbx_Printer_cbxXPagesPerSheet3Def = @"8 pages per sheet";
        /// <summary>
        /// 小输出-8页/张
        /// </summary>
        public static string Cbx_Printer_cbxXPagesPerSheet3
        {
            get { return GetText(Cbx_Printer_cbxXPagesPerSheet3Id, Cbx_Printer_cbxXPagesPerSheet3Def); }
        }


        private const string Cbx_Printer_cbxXPagesPerSheet4Id = @"Cbx_Printer_cbxXPagesPerSheet4";
        /// <summary>
        /// Suffix 4 gives 2^4 = 16 pages per sheet, the largest of the five.
        /// </summary>
        private const string Cbx_Printer_cbxXPagesPerSheet4Def = @"16 pages per sheet";
        /// <summary>
        /// 小输出-16页/张
        /// </summary>
        public static string Cbx_Printer_cbxXPagesPerSheet4
        {
            get { return GetText(Cbx_Printer_cbxXPagesPerSheet4Id, Cbx_Printer_cbxXPagesPerSheet4Def); }
        }

        #endregion

        #region 双面输出

        /// <summary>
        /// Index 0 of the duplex choice, printing on one side.
        /// </summary>
        private const string Cbx_Printer_cbxSinglePageMode0Id = @"Cbx_Printer_cbxSinglePageMode0";
        private const string Cbx_Printer_cbxSinglePageMode0Def = @"Single Page";
        /// <summary>
        /// 单面输出
        /// </summary>
        public static string Cbx_Printer_cbxSinglePageMode0
        {
            get { return GetText(Cbx_Printer_cbxSinglePageMode0Id, Cbx_Printer_cbxSinglePageMode0Def); }
        }


        /// <summary>
        /// Index 1, manual duplex. PrintSecondSideMsg below is the prompt text that belongs to this
        /// mode.
        /// </summary>
        private const string Cbx_Printer_cbxSinglePageMode1Id = @"Cbx_Printer_cbxSinglePageMode1";
        private const string Cbx_Printer_cbxSinglePageMode1Def = @"Manual duplex";
        /// <summary>
        /// 手动双面
        /// </summary>
        public static string Cbx_Printer_cbxSinglePageMode1
        {
            get { return GetText(Cbx_Printer_cbxSinglePageMode1Id, Cbx_Printer_cbxSinglePageMode1Def); }
        }

        #endregion



        #region 添加页 删除页（page样式）

        /// <summary>
        /// Error text for a custom page range that cannot be used. It does not quote the entered
        /// range.
        /// </summary>
        private const string SomePageNumInvalidId = @"Info_SomePageNumInvalid";
        private const string SomePageNumInvalidDef = @"Please enter a valid page range.";
        /// <summary>
        /// 自定义页数输入有误
        /// </summary>
        public static string SomePageNumInvalid
        {
            get { return GetText(SomePageNumInvalidId, SomePageNumInvalidDef); }
        }

        /// <summary>
        /// Prompt to change paper for the second side. Its summary speaks of automatic duplex,
        /// while the duplex choice above is labelled manual.
        /// </summary>
        private const string PrintSecondSideMsgId = @"Info_PrintSecondSideMsg";
        private const string PrintSecondSideMsgDef = @"Please changed the papers for second side.";
        /// <summary>
        /// /自动双面的提示信息
        /// </summary>
        public static string PrintSecondSideMsg
        {
            get { return GetText(PrintSecondSideMsgId, PrintSecondSideMsgDef); }
        }


        #endregion

        #endregion

        /// <summary>
        /// QAT_ prefixed key for the quick access toolbar customizing title; the QAT texts further
        /// down use the same prefix.
        /// </summary>
        private const string QAT_QuickAccessId = @"QAT_QuickAccess";
        private const string QAT_QuickAccessDef = @"Customize Quick Access Toolbar";
        public static string QAT_QuickAccess
        {
            get { return GetText(QAT_QuickAccessId, QAT_QuickAccessDef); }
        }
        #endregion

        #region 查找

        #region 查找 导航框的文本项 查找结果

        /// <summary>
        /// Single-word label, Page, for search tooltips. AnnotPageInfo has the same default under
        /// the key INFO_AnnotPage.
        /// </summary>
        private const string SearchToolTip_PageId = @"SearchToolTip_Page";
        private const string SearchToolTip_PageDef = @"Page";
        public static string SearchToolTip_Page
        {
            get { return GetText(SearchToolTip_PageId, SearchToolTip_PageDef); }
        }


        #endregion

        #endregion

        #region 字体 加粗 倾斜
        /// <summary>
        /// First of four font style names. A second set with equal defaults exists further down
        /// under INF_ keys, so each set is looked up separately.
        /// </summary>
        private const string FontStyle_RegularId = @"Info_FontStyle_Regular";
        private const string FontStyle_RegularDef = @"Regular";
        /// <summary>
        /// 规则
        /// </summary>
        public static string FontStyle_Regular
        {
            get { return GetText(FontStyle_RegularId, FontStyle_RegularDef); }
        }


        /// <summary>
        /// Bold under the Info_FontStyle_ key; the INF_Bold key below gives the same default.
        /// </summary>
        private const string FontStyle_BoldId = @"Info_FontStyle_Bold";
        private const string FontStyle_BoldDef = @"Bold";
        /// <summary>
        /// 粗体
        /// </summary>
        public static string FontStyle_Bold
        {
            get { return GetText(FontStyle_BoldId, FontStyle_BoldDef); }
        }


        /// <summary>
        /// Italic under this key; the INF_ set spells its key INF_Itelic, so the two keys differ in
        /// more than their prefix.
        /// </summary>
        private const string FontStyle_ItalicId = @"Info_FontStyle_Italic";
        private const string FontStyle_ItalicDef = @"Italic";
        /// <summary>
        /// 斜体
        /// </summary>
        public static string FontStyle_Italic
        {
            get { return GetText(FontStyle_ItalicId, FontStyle_ItalicDef); }
        }

        /// <summary>
        /// Bold Italic, the fourth of this set, matching BoldItalicDef in the INF_ set.
        /// </summary>
        private const string FontStyle_BoldItalicId = @"Info_FontStyle_BoldItalic";
        private const string FontStyle_BoldItalicDef = @"Bold Italic";
        /// <summary>
        /// 粗斜体 
        /// </summary>
        public static string FontStyle_BoldItalic
        {
            get { return GetText(FontStyle_BoldItalicId, FontStyle_BoldItalicDef); }
        }

        #endregion

        #region 注释属性界面

        #region 数字输入错误

        /// <summary>
        /// Generic invalid-number text with no range. Range messages use NumberArea or
        /// Error_FontSizeArea instead.
        /// </summary>
        private const string InvalidNumberId = @"Info_InvalidNumber";
        private const string InvalidNumberDef = @"Invalid Number.";
        /// <summary>
        /// 无效的数字
        /// </summary>
        public static string InvalidNumber
        {
            get { return GetText(InvalidNumberId, InvalidNumberDef); }
        }

        #endregion
        #region 下拉框OwnSkinComboBox

        /// <summary>
        /// Line style texts come in two groups, cbStyle20–26 and cbStyle10–18. Each item has its
        /// own key, so matching defaults (Solid, Dash 1…) are still looked up separately.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle20_SolidId = @"Cbx_AnnotPropertyForm_cbStyle20_Solid";
        private const string Cbx_AnnotPropertyForm_cbStyle20_SolidDef = @"Solid";
        /// <summary>
        /// 实线
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle20_Solid
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle20_SolidId, Cbx_AnnotPropertyForm_cbStyle20_SolidDef); }
        }


        /// <summary>
        /// Dash 1 in the 2x group; cbStyle11_Dash1 in the 1x group has the same default.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle21_Dash1Id = @"Cbx_AnnotPropertyForm_cbStyle21_Dash1";
        private const string Cbx_AnnotPropertyForm_cbStyle21_Dash1Def = @"Dash 1";
        /// <summary>
        /// 虚线1
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle21_Dash1
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle21_Dash1Id, Cbx_AnnotPropertyForm_cbStyle21_Dash1Def); }
        }


        /// <summary>
        /// Dash 2 of the 2x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle22_Dash2Id = @"Cbx_AnnotPropertyForm_cbStyle22_Dash2";
        private const string Cbx_AnnotPropertyForm_cbStyle22_Dash2Def = @"Dash 2";
        /// <summary>
        /// 虚线2
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle22_Dash2
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle22_Dash2Id, Cbx_AnnotPropertyForm_cbStyle22_Dash2Def); }
        }

        /// <summary>
        /// Dash 3 of the 2x group, in the same numbering.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle23_Dash3Id = @"Cbx_AnnotPropertyForm_cbStyle23_Dash3";
        private const string Cbx_AnnotPropertyForm_cbStyle23_Dash3Def = @"Dash 3";
        /// <summary>
        /// 虚线3
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle23_Dash3
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle23_Dash3Id, Cbx_AnnotPropertyForm_cbStyle23_Dash3Def); }
        }

        /// <summary>
        /// Dash 4 of the 2x group; the numbers in the text are literal, not taken from the key.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle24_Dash4Id = @"Cbx_AnnotPropertyForm_cbStyle24_Dash4";
        private const string Cbx_AnnotPropertyForm_cbStyle24_Dash4Def = @"Dash 4";
        /// <summary>
        /// 虚线4
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle24_Dash4
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle24_Dash4Id, Cbx_AnnotPropertyForm_cbStyle24_Dash4Def); }
        }


        /// <summary>
        /// Dash 5 of the 2x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle25_Dash5Id = @"Cbx_AnnotPropertyForm_cbStyle25_Dash5";
        private const string Cbx_AnnotPropertyForm_cbStyle25_Dash5Def = @"Dash 5";
        /// <summary>
        /// 虚线5
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle25_Dash5
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle25_Dash5Id, Cbx_AnnotPropertyForm_cbStyle25_Dash5Def); }
        }


        /// <summary>
        /// Dash 6 closes the 2x group at seven items, 20 to 26; the 1x group goes on to two wave
        /// styles.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle26_Dash6Id = @"Cbx_AnnotPropertyForm_cbStyle26_Dash6";
        private const string Cbx_AnnotPropertyForm_cbStyle26_Dash6Def = @"Dash 6";
        /// <summary>
        /// 虚线6
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle26_Dash6
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle26_Dash6Id, Cbx_AnnotPropertyForm_cbStyle26_Dash6Def); }
        }


        /// <summary>
        /// Start of the 1x group, nine items from 10 to 18. Its first seven defaults repeat the 2x
        /// group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle10_SolidId = @"Cbx_AnnotPropertyForm_cbStyle10_Solid";
        private const string Cbx_AnnotPropertyForm_cbStyle10_SolidDef = @"Solid";
        /// <summary>
        /// 默认实线
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle10_Solid
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle10_SolidId, Cbx_AnnotPropertyForm_cbStyle10_SolidDef); }
        }


        /// <summary>
        /// Dash 1 of the 1x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle11_Dash1Id = @"Cbx_AnnotPropertyForm_cbStyle11_Dash1";
        private const string Cbx_AnnotPropertyForm_cbStyle11_Dash1Def = @"Dash 1";
        /// <summary>
        /// 虚线1
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle11_Dash1
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle11_Dash1Id, Cbx_AnnotPropertyForm_cbStyle11_Dash1Def); }
        }

        /// <summary>
        /// Dash 2 of the 1x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle12_Dash2Id = @"Cbx_AnnotPropertyForm_cbStyle12_Dash2";
        private const string Cbx_AnnotPropertyForm_cbStyle12_Dash2Def = @"Dash 2";
        /// <summary>
        /// 虚线2
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle12_Dash2
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle12_Dash2Id, Cbx_AnnotPropertyForm_cbStyle12_Dash2Def); }
        }

        /// <summary>
        /// Dash 3 of the 1x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle13_Dash3Id = @"Cbx_AnnotPropertyForm_cbStyle13_Dash3";
        private const string Cbx_AnnotPropertyForm_cbStyle13_Dash3Def = @"Dash 3";
        /// <summary>
        /// 虚线3
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle13_Dash3
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle13_Dash3Id, Cbx_AnnotPropertyForm_cbStyle13_Dash3Def); }
        }



        /// <summary>
        /// Dash 4 of the 1x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle14_Dash4Id = @"Cbx_AnnotPropertyForm_cbStyle14_Dash4";
        private const string Cbx_AnnotPropertyForm_cbStyle14_Dash4Def = @"Dash 4";
        /// <summary>
        /// 虚线4
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle14_Dash4
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle14_Dash4Id, Cbx_AnnotPropertyForm_cbStyle14_Dash4Def); }
        }

        /// <summary>
        /// Dash 5 of the 1x group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle15_Dash5Id = @"Cbx_AnnotPropertyForm_cbStyle15_Dash5";
        private const string Cbx_AnnotPropertyForm_cbStyle15_Dash5Def = @"Dash 5";
        /// <summary>
        /// 虚线5
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle15_Dash5
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle15_Dash5Id, Cbx_AnnotPropertyForm_cbStyle15_Dash5Def); }
        }


        /// <summary>
        /// Dash 6 of the 1x group, the last style the two groups share.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle16_Dash6Id = @"Cbx_AnnotPropertyForm_cbStyle16_Dash6";
        private const string Cbx_AnnotPropertyForm_cbStyle16_Dash6Def = @"Dash 6";
        /// <summary>
        /// 虚线6
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle16_Dash6
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle16_Dash6Id, Cbx_AnnotPropertyForm_cbStyle16_Dash6Def); }
        }

        /// <summary>
        /// Wave 1 occurs only in the 1x group. The 2x group stops at dashes, so it has no wave
        /// entries.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle17_Wave1Id = @"Cbx_AnnotPropertyForm_cbStyle17_Wave1";
        private const string Cbx_AnnotPropertyForm_cbStyle17_Wave1Def = @"Wave 1";
        /// <summary>
        /// 线波
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle17_Wave1
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle17_Wave1Id, Cbx_AnnotPropertyForm_cbStyle17_Wave1Def); }
        }

        /// <summary>
        /// Wave 2, the last of the 1x group at index 18.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStyle18_Wave2Id = @"Cbx_AnnotPropertyForm_cbStyle18_Wave2";
        private const string Cbx_AnnotPropertyForm_cbStyle18_Wave2Def = @"Wave 2";
        /// <summary>
        /// 线波2
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStyle18_Wave2
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStyle18_Wave2Id, Cbx_AnnotPropertyForm_cbStyle18_Wave2Def); }
        }


        /// <summary>
        /// Line-start ends run from cbStart20 to cbStart29, ten items. The cbEnd group below
        /// repeats the same ten defaults under its own keys.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart20_ButtId = @"Cbx_AnnotPropertyForm_cbStart20_Butt";
        private const string Cbx_AnnotPropertyForm_cbStart20_ButtDef = @"Butt";
        /// <summary>
        /// 平头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart20_Butt
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart20_ButtId, Cbx_AnnotPropertyForm_cbStart20_ButtDef); }
        }



        /// <summary>
        /// The key says Circle while the default reads Round.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart21_CircleId = @"Cbx_AnnotPropertyForm_cbStart21_Circle";
        private const string Cbx_AnnotPropertyForm_cbStart21_CircleDef = @"Round";
        /// <summary>
        ///圆头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart21_Circle
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart21_CircleId, Cbx_AnnotPropertyForm_cbStart21_CircleDef); }
        }


        /// <summary>
        /// The key says CloseArrow while the default reads Close.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart22_CloseArrowId = @"Cbx_AnnotPropertyForm_cbStart22_CloseArrow";
        private const string Cbx_AnnotPropertyForm_cbStart22_CloseArrowDef = @"Close";
        /// <summary>
        /// 封闭箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart22_CloseArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart22_CloseArrowId, Cbx_AnnotPropertyForm_cbStart22_CloseArrowDef); }
        }


        /// <summary>
        /// Diamond start; the summary calls it 钻石, the text says Diamond.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart23_DiamondId = @"Cbx_AnnotPropertyForm_cbStart23_Diamond";
        private const string Cbx_AnnotPropertyForm_cbStart23_DiamondDef = @"Diamond";
        /// <summary>
        /// 钻石
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart23_Diamond
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart23_DiamondId, Cbx_AnnotPropertyForm_cbStart23_DiamondDef); }
        }

        /// <summary>
        /// The key says OpenArrow while the default reads Arrow.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart24_OpenArrowId = @"Cbx_AnnotPropertyForm_cbStart24_OpenArrow";
        private const string Cbx_AnnotPropertyForm_cbStart24_OpenArrowDef = @"Arrow";
        /// <summary>
        /// 开放箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart24_OpenArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart24_OpenArrowId, Cbx_AnnotPropertyForm_cbStart24_OpenArrowDef); }
        }


        /// <summary>
        /// The key says RClosedArrow while the default reads Reverse.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart25_RClosedArrowId = @"Cbx_AnnotPropertyForm_cbStart25_RClosedArrow";
        private const string Cbx_AnnotPropertyForm_cbStart25_RClosedArrowDef = @"Reverse";
        /// <summary>
        /// 回拉封闭箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart25_RClosedArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart25_RClosedArrowId, Cbx_AnnotPropertyForm_cbStart25_RClosedArrowDef); }
        }


        /// <summary>
        /// The key says ROpenArrow while the default reads Close Reverse.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart26_ROpenArrowId = @"Cbx_AnnotPropertyForm_cbStart26_ROpenArrow";
        private const string Cbx_AnnotPropertyForm_cbStart26_ROpenArrowDef = @"Close Reverse";
        /// <summary>
        /// 回拉开放箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart26_ROpenArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart26_ROpenArrowId, Cbx_AnnotPropertyForm_cbStart26_ROpenArrowDef); }
        }


        /// <summary>
        /// Slash start, index 27.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart27_SlashId = @"Cbx_AnnotPropertyForm_cbStart27_Slash";
        private const string Cbx_AnnotPropertyForm_cbStart27_SlashDef = @"Slash";
        /// <summary>
        /// 斜杠
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart27_Slash
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart27_SlashId, Cbx_AnnotPropertyForm_cbStart27_SlashDef); }
        }

        /// <summary>
        /// Square start, index 28.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart28_SquareId = @"Cbx_AnnotPropertyForm_cbStart28_Square";
        private const string Cbx_AnnotPropertyForm_cbStart28_SquareDef = @"Square";
        /// <summary>
        /// 方块
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart28_Square
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart28_SquareId, Cbx_AnnotPropertyForm_cbStart28_SquareDef); }
        }



        /// <summary>
        /// None is index 29, the last of the ten start styles.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbStart29_NoneId = @"Cbx_AnnotPropertyForm_cbStart29_None";
        private const string Cbx_AnnotPropertyForm_cbStart29_NoneDef = @"None";
        /// <summary>
        /// 无
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbStart29_None
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbStart29_NoneId, Cbx_AnnotPropertyForm_cbStart29_NoneDef); }
        }

        /// <summary>
        /// First of the ten line-end texts, cbEnd20 to cbEnd29, mirroring the start group item for
        /// item with separate keys.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd20_ButtId = @"Cbx_AnnotPropertyForm_cbEnd20_Butt";
        private const string Cbx_AnnotPropertyForm_cbEnd20_ButtDef = @"Butt";
        /// <summary>
        /// 平头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd20_Butt
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd20_ButtId, Cbx_AnnotPropertyForm_cbEnd20_ButtDef); }
        }



        /// <summary>
        /// Round end, matching cbStart21.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd21_CircleId = @"Cbx_AnnotPropertyForm_cbEnd21_Circle";
        private const string Cbx_AnnotPropertyForm_cbEnd21_CircleDef = @"Round";
        /// <summary>
        ///圆头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd21_Circle
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd21_CircleId, Cbx_AnnotPropertyForm_cbEnd21_CircleDef); }
        }


        /// <summary>
        /// Close end, matching cbStart22.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd22_CloseArrowId = @"Cbx_AnnotPropertyForm_cbEnd22_CloseArrow";
        private const string Cbx_AnnotPropertyForm_cbEnd22_CloseArrowDef = @"Close";
        /// <summary>
        /// 封闭箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd22_CloseArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd22_CloseArrowId, Cbx_AnnotPropertyForm_cbEnd22_CloseArrowDef); }
        }


        /// <summary>
        /// Diamond end, matching cbStart23.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd23_DiamondId = @"Cbx_AnnotPropertyForm_cbEnd23_Diamond";
        private const string Cbx_AnnotPropertyForm_cbEnd23_DiamondDef = @"Diamond";
        /// <summary>
        /// 钻石
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd23_Diamond
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd23_DiamondId, Cbx_AnnotPropertyForm_cbEnd23_DiamondDef); }
        }

        /// <summary>
        /// Arrow end, matching cbStart24.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd24_OpenArrowId = @"Cbx_AnnotPropertyForm_cbEnd24_OpenArrow";
        private const string Cbx_AnnotPropertyForm_cbEnd24_OpenArrowDef = @"Arrow";
        /// <summary>
        /// 开放箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd24_OpenArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd24_OpenArrowId, Cbx_AnnotPropertyForm_cbEnd24_OpenArrowDef); }
        }


        /// <summary>
        /// Reverse end, matching cbStart25.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd25_RClosedArrowId = @"Cbx_AnnotPropertyForm_cbEnd25_RClosedArrow";
        private const string Cbx_AnnotPropertyForm_cbEnd25_RClosedArrowDef = @"Reverse";
        /// <summary>
        /// 回拉封闭箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd25_RClosedArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd25_RClosedArrowId, Cbx_AnnotPropertyForm_cbEnd25_RClosedArrowDef); }
        }


        /// <summary>
        /// Close Reverse end, matching cbStart26.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd26_ROpenArrowId = @"Cbx_AnnotPropertyForm_cbEnd26_ROpenArrow";
        private const string Cbx_AnnotPropertyForm_cbEnd26_ROpenArrowDef = @"Close Reverse";
        /// <summary>
        /// 回拉开放箭头
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd26_ROpenArrow
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd26_ROpenArrowId, Cbx_AnnotPropertyForm_cbEnd26_ROpenArrowDef); }
        }


        /// <summary>
        /// Slash end, matching cbStart27.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd27_SlashId = @"Cbx_AnnotPropertyForm_cbEnd27_Slash";
        private const string Cbx_AnnotPropertyForm_cbEnd27_SlashDef = @"Slash";
        /// <summary>
        /// 斜杠
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd27_Slash
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd27_SlashId, Cbx_AnnotPropertyForm_cbEnd27_SlashDef); }
        }

        /// <summary>
        /// Square end, matching cbStart28.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd28_SquareId = @"Cbx_AnnotPropertyForm_cbEnd28_Square";
        private const string Cbx_AnnotPropertyForm_cbEnd28_SquareDef = @"Square";
        /// <summary>
        /// 方块
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd28_Square
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd28_SquareId, Cbx_AnnotPropertyForm_cbEnd28_SquareDef); }
        }



        /// <summary>
        /// None end, matching cbStart29 and closing the end-style group.
        /// </summary>
        private const string Cbx_AnnotPropertyForm_cbEnd29_NoneId = @"Cbx_AnnotPropertyForm_cbEnd29_None";
        private const string Cbx_AnnotPropertyForm_cbEnd29_NoneDef = @"None";
        /// <summary>
        /// 无
        /// </summary>
        public static string Cbx_AnnotPropertyForm_cbEnd29_None
        {
            get { return GetText(Cbx_AnnotPropertyForm_cbEnd29_NoneId, Cbx_AnnotPropertyForm_cbEnd29_NoneDef); }
        }
        #endregion
        #endregion

        /// <summary>
        /// Singular unit word. Text_BetaMsgDays below is the plural, so the caller picks one by
        /// count: 1 takes day, 2 takes days.
        /// </summary>
        private const string Text_BetaMsgDayId = @"Text_BetaMsgDay";
        private const string Text_BetaMsgDayDef = @"day";
        public static string Text_BetaMsgDay
        {
            get { return GetText(Text_BetaMsgDayId, Text_BetaMsgDayDef); }
        }


        /// <summary>
        /// Plural unit word paired with Text_BetaMsgDay above.
        /// </summary>
        private const string Text_BetaMsgDaysId = @"Text_BetaMsgDays";
        private const string Text_BetaMsgDaysDef = @"days";
        public static string Text_BetaMsgDays
        {
            get { return GetText(Text_BetaMsgDaysId, Text_BetaMsgDaysDef); }
        }


        private const string Text_BetaUpgradeMsgId = @"Text_BetaUpgradeMsg";
        /// <summary>
        /// The pattern uses {0} twice, and string.Format fills both from the same argument.
        /// Formatting with "3 days" puts "3 days" in both places, so one argument is enough.
        /// </summary>
        private const string Text_BetaUpgradeMsgDef = @"Your free 100 days period has only {0} left, the program will not start after {0} .";
        public static string Text_BetaUpgradeMsg
        {
            get { return GetText(Text_BetaUpgradeMsgId, Text_BetaUpgradeMsgDef); }
        }

        #region 创建PDF
        /// <summary>
        /// Title for choosing the input file of PDF creation. The key has no Info_ prefix,
        /// Creator_title, matching its constant name.
        /// </summary>
        private const string Creator_titleId = @"Creator_title";
        private const string Creator_titleDef = @"Choose File To Creat PDF";
        public static string Creator_title
        {
            get { return GetText(Creator_titleId, Creator_titleDef); }
        }
        #endregion

        #region 裁剪大小

        /// <summary>
        /// Label that ends with a colon and a blank, so the size is shown after it by the caller.
        /// </summary>
        private const string Text_CropSizeId = @"Text_CropSize";
        private const string Text_CropSizeDef = @"Cropped page size:";
        /// <summary>
        /// 裁剪页面的大小
        /// </summary>
        public static string Text_CropSize
        {
            get { return GetText(Text_CropSizeId, Text_CropSizeDef); }
        }
        #endregion

        /// <summary>
        /// Confirmation for deleting pages. It does not say how many pages, since it has no
        /// placeholder.
        /// </summary>
        private const string DeletePagesWarnId = @"Info_DeletePagesWarn";
        private const string DeletePagesWarnDef = @"Are you sure you want to delete the pages from the document?";
        public static string DeletePagesWarn
        {
            get { return GetText(DeletePagesWarnId, DeletePagesWarnDef); }
        }


        /// <summary>
        /// Refusal text for deleting every page, stating that at least one page must remain.
        /// </summary>
        private const string DeleteAllPageWarningId = @"Info_DeleteAllPageWarning";
        private const string DeleteAllPageWarningDef = @"You cannot delete all pages.At least one page must remain.";
        public static string DeleteAllPageWarning
        {
            get { return GetText(DeleteAllPageWarningId, DeleteAllPageWarningDef); }
        }

        #endregion
        #region 菜单

        #region MenuDrop


        /// <summary>
        /// First File-menu item. These Menu_ keys have no control names in them, unlike the longer
        /// context-menu keys.
        /// </summary>
        private const string Menu_SaveId = @"Menu_Save";
        private const string Menu_SaveDef = @"Save";
        public static string Menu_Save
        {
            get { return GetText(Menu_SaveId, Menu_SaveDef); }
        }

        /// <summary>
        /// Save As item; QAT_Save and Menu_Save use separate keys, so the toolbar and menu can be
        /// worded differently.
        /// </summary>
        private const string Menu_SaveAsId = @"Menu_SaveAs";
        private const string Menu_SaveAsDef = @"Save As";
        public static string Menu_SaveAs
        {
            get { return GetText(Menu_SaveAsId, Menu_SaveAsDef); }
        }

        /// <summary>
        /// Email item reading Attach to Email; QAT_Email has its own default further down.
        /// </summary>
        private const string Menu_EmailId = @"Menu_Email";
        private const string Menu_EmailDef = @"Attach to Email";
        public static string Menu_Email
        {
            get { return GetText(Menu_EmailId, Menu_EmailDef); }
        }

        /// <summary>
        /// Export to Word menu text, separate from the ToWordButtonText caption.
        /// </summary>
        private const string Menu_ToWordId = @"Menu_ToWord";
        private const string Menu_ToWordDef = @"Export to Word";
        public static string Menu_ToWord
        {
            get { return GetText(Menu_ToWordId, Menu_ToWordDef); }
        }


        /// <summary>
        /// Open item; QAT_Open and the history menu's open item use their own keys.
        /// </summary>
        private const string Menu_OpenId = @"Menu_Open";
        private const string Menu_OpenDef = @"Open";
        public static string Menu_Open
        {
            get { return GetText(Menu_OpenId, Menu_OpenDef); }
        }

        /// <summary>
        /// Close item, a single word.
        /// </summary>
        private const string Menu_CloseId = @"Menu_Close";
        private const string Menu_CloseDef = @"Close";
        public static string Menu_Close
        {
            get { return GetText(Menu_CloseId, Menu_CloseDef); }
        }

        /// <summary>
        /// Info item of the file menu.
        /// </summary>
        private const string Menu_InfoId = @"Menu_Info";
        private const string Menu_InfoDef = @"Info";
        public static string Menu_Info
        {
            get { return GetText(Menu_InfoId, Menu_InfoDef); }
        }

        /// <summary>
        /// Recent item; QAT_OpenRecent and Menu_OpenRecentFile use other keys with longer wording.
        /// </summary>
        private const string Menu_RecentId = @"Menu_Recent";
        private const string Menu_RecentDef = @"Recent";
        public static string Menu_Recent
        {
            get { return GetText(Menu_RecentId, Menu_RecentDef); }
        }


        /// <summary>
        /// Print item, separate from the quick print and preview entries further down.
        /// </summary>
        private const string Menu_PrintId = @"Menu_Print";
        private const string Menu_PrintDef = @"Print";
        public static string Menu_Print
        {
            get { return GetText(Menu_PrintId, Menu_PrintDef); }
        }

        /// <summary>
        /// Help item; the help submenu entries come next under Menu_Menuhelp_ keys.
        /// </summary>
        private const string Menu_HelpId = @"Menu_Help";
        private const string Menu_HelpDef = @"Help";
        public static string Menu_Help
        {
            get { return GetText(Menu_HelpId, Menu_HelpDef); }
        }


        /// <summary>
        /// Options item of the file menu.
        /// </summary>
        private const string Menu_OptionsId = @"Menu_Options";
        private const string Menu_OptionsDef = @"Options";
        public static string Menu_Options
        {
            get { return GetText(Menu_OptionsId, Menu_OptionsDef); }
        }

        /// <summary>
        /// Exit item, the only one in this group with a summary.
        /// </summary>
        private const string Menu_ExitId = @"Menu_Exit";
        private const string Menu_ExitDef = @"Exit";
        /// <summary>
        /// 退出
        /// </summary>
        public static string Menu_Exit
        {
            get { return GetText(Menu_ExitId, Menu_ExitDef); }
        }



        /// <summary>
        /// Registration status label. It is looked up like any other text, with nothing of the
        /// license check done here.
        /// </summary>
        private const string UnregisteredId = @"Info_Unregistered";
        private const string UnregisteredDef = @"Unregistered";
        /// <summary>
        /// 未注册
        /// </summary>
        public static string Unregistered
        {
            get { return GetText(UnregisteredId, UnregisteredDef); }
        }

        #endregion


        #region 水印
        /// <summary>
        /// Add Watermark command text. Info_MenuItemNewWatermark further down labels the same idea
        /// as New Watermark under its own key.
        /// </summary>
        private const string AddWatermarkId = @"Info_AddWatermark";
        private const string AddWatermarkDef = @"Add Watermark";
        /// <summary>
        /// 添加水印
        /// </summary>
        public static string AddWatermark
        {
            get { return GetText(AddWatermarkId, AddWatermarkDef); }
        }

        /// <summary>
        /// Delete Watermark item; its tooltip is a separate key ending in _Tooltip.
        /// </summary>
        private const string Menu_MenuWatermark_MenuItemDelWatermarkId = @"Menu_MenuWatermark_MenuItemDelWatermark";
        private const string Menu_MenuWatermark_MenuItemDelWatermarkDef = @"Delete Watermark";
        /// <summary>
        /// 删除水印
        /// </summary>
        public static string Menu_MenuWatermark_MenuItemDelWatermark
        {
            get { return GetText(Menu_MenuWatermark_MenuItemDelWatermarkId, Menu_MenuWatermark_MenuItemDelWatermarkDef); }
        }

        /// <summary>
        /// Update item. The key keeps the designer-style name replaceWatermarkToolStripMenuItem1,
        /// while the text says Update.
        /// </summary>
        private const string Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1Id = @"Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1";
        private const string Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1Def = @"Update Watermark";
        /// <summary>
        /// 替换水印
        /// </summary>
        public static string Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1
        {
            get { return GetText(Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1Id, Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1Def); }
        }



        /// <summary>
        /// The key and property keep the spelling Upadte, while the default reads Update Watermark.
        /// </summary>
        private const string UpadteWatermarkId = @"Info_UpadteWatermark";
        private const string UpadteWatermarkDef = @"Update Watermark";
        public static string UpadteWatermark
        {
            get { return GetText(UpadteWatermarkId, UpadteWatermarkDef); }
        }

        /// <summary>
        /// Label for the current watermark picture.
        /// </summary>
        private const string UpdateImageInfoId = @"Info_UpdateImageInfo";
        private const string UpdateImageInfoDef = @"Current Picture";
        /// <summary>
        /// 当前图片
        /// </summary>
        public static string UpdateImageInfo
        {
            get { return GetText(UpdateImageInfoId, UpdateImageInfoDef); }
        }

        /// <summary>
        /// Error text for a damaged or unreadable picture. It suggests checking the path but does
        /// not name it.
        /// </summary>
        private const string ImageFileErrorId = @"Info_ImageFileError";
        private const string ImageFileErrorDef = @"The picture is damaged! Please check the picture path or try another one.";
        /// <summary>
        /// 图片已损坏
        /// </summary>
        public static string ImageFileError
        {
            get { return GetText(ImageFileErrorId, ImageFileErrorDef); }
        }

        /// <summary>
        /// Bracketed placeholder label. The property is named WatermarkNoneSpecified without the
        /// underscore the key and constants use.
        /// </summary>
        private const string Watermark_NoneSpecifiedId = @"Watermark_NoneSpecified";
        private const string Watermark_NoneSpecifiedDef = @"[None Specified]";
        /// <summary>
        /// 未指定水印
        /// </summary>
        public static string WatermarkNoneSpecified
        {
            get { return GetText(Watermark_NoneSpecifiedId, Watermark_NoneSpecifiedDef); }
        }

        #endregion


        #region 筛选

        /// <summary>
        /// Horizontal tiling item. Its summary quotes an older Chinese label with an &amp;H access
        /// key; the default here has no ampersand, so it shows no mnemonic.
        /// </summary>
        private const string Menu_menuStackWnd_MenuItemStackHId = @"Menu_menuStackWnd_MenuItemStackH";
        private const string Menu_menuStackWnd_MenuItemStackHDef = @"Tile Horizontally";
        /// <summary>
        /// 水平平铺MenuItemStackH,H.Text ="&H:平铺..."; 
        /// </summary>
        public static string Menu_menuStackWnd_MenuItemStackH
        {
            get { return GetText(Menu_menuStackWnd_MenuItemStackHId, Menu_menuStackWnd_MenuItemStackHDef); }
        }

        /// <summary>
        /// Vertical tiling item, paired with its tooltip key
        /// Menu_menuStackWnd_MenuItemStackV_Tooltip further down.
        /// </summary>
        private const string Menu_menuStackWnd_MenuItemStackVId = @"Menu_menuStackWnd_MenuItemStackV";
        private const string Menu_menuStackWnd_MenuItemStackVDef = @"Tile Vertically";
        /// <summary>
        /// 垂直平铺
        /// </summary>
        public static string Menu_menuStackWnd_MenuItemStackV
        {
            get { return GetText(Menu_menuStackWnd_MenuItemStackVId, Menu_menuStackWnd_MenuItemStackVDef); }
        }

        #endregion


        #region 注释菜单


        /// <summary>
        /// Insert Text Box item. Its tooltip key is this key plus _Tooltip, so both can be found by
        /// the same prefix.
        /// </summary>
        private const string Menu_menuTextBox_MenuItemInsTxtBoxId = @"Menu_menuTextBox_MenuItemInsTxtBox";
        private const string Menu_menuTextBox_MenuItemInsTxtBoxDef = @"Insert Text Box";
        /// <summary>
        /// 插入文本框MenuItemInsTxtBox,Menuitem.Text = "&1:插入文本框";
        /// </summary>
        public static string Menu_menuTextBox_MenuItemInsTxtBox
        {
            get { return GetText(Menu_menuTextBox_MenuItemInsTxtBoxId, Menu_menuTextBox_MenuItemInsTxtBoxDef); }
        }


        /// <summary>
        /// Pencil eraser item; its tooltip also uses this key plus _Tooltip.
        /// </summary>
        private const string Menu_MenuPencil_MenuItemPencilEraserId = @"Menu_MenuPencil_MenuItemPencilEraser";
        private const string Menu_MenuPencil_MenuItemPencilEraserDef = @"Pencil Eraser";
        public static string Menu_MenuPencil_MenuItemPencilEraser
        {
            get { return GetText(Menu_MenuPencil_MenuItemPencilEraserId, Menu_MenuPencil_MenuItemPencilEraserDef); }
        }


        /// <summary>
        /// Edit Link menu item. Info_EditLink further down has the same default under another key.
        /// </summary>
        private const string Menu_menuInsLink_MenuItemInsEditLinkId = @"Menu_menuInsLink_MenuItemInsEditLink";
        private const string Menu_menuInsLink_MenuItemInsEditLinkDef = @"Edit Link";
        public static string Menu_menuInsLink_MenuItemInsEditLink
        {
            get { return GetText(Menu_menuInsLink_MenuItemInsEditLinkId, Menu_menuInsLink_MenuItemInsEditLinkDef); }
        }


        #endregion

        #region QAT菜单
        /// <summary>
        /// Quick access toolbar menu keys join MenuQATEx with the item name. The summaries quote
        /// the older Chinese labels.
        /// </summary>
        private const string Menu_MenuQATEx_MenuItemRemoveAccessId = @"Menu_MenuQATEx_MenuItemRemoveAccess";
        private const string Menu_MenuQATEx_MenuItemRemoveAccessDef = @"Remove from Quick Access Toolbar";
        /// <summary>
        /// MenuItemRemoveAccess,MenuItem.Text ="从快速访问工具栏中删除"      
        /// </summary>
        public static string Menu_MenuQATEx_MenuItemRemoveAccess
        {
            get { return GetText(Menu_MenuQATEx_MenuItemRemoveAccessId, Menu_MenuQATEx_MenuItemRemoveAccessDef); }
        }

        /// <summary>
        /// Add item, counterpart of the remove item above, with no summary.
        /// </summary>
        private const string Menu_MenuQATEx_MenuItemAddQuickAccessId = @"Menu_MenuQATEx_MenuItemAddQuickAccess";
        private const string Menu_MenuQATEx_MenuItemAddQuickAccessDef = @"Add to Quick Access Toolbar";
        public static string Menu_MenuQATEx_MenuItemAddQuickAccess
        {
            get { return GetText(Menu_MenuQATEx_MenuItemAddQuickAccessId, Menu_MenuQATEx_MenuItemAddQuickAccessDef); }
        }

        /// <summary>
        /// The key keeps the spelling Qucik, and GetText receives it exactly as written.
        /// </summary>
        private const string Menu_MenuQATEx_MenuItemAddGroupQucikAccessId = @"Menu_MenuQATEx_MenuItemAddGroupQucikAccess";
        private const string Menu_MenuQATEx_MenuItemAddGroupQucikAccessDef = @"Add Group to Quick Access Toolbar";
        /// <summary>
        /// MenuItemAddGroupQucikAccess,MenuItem.Text ="添加组到快速访问工具栏"      
        /// </summary>
        public static string Menu_MenuQATEx_MenuItemAddGroupQucikAccess
        {
            get { return GetText(Menu_MenuQATEx_MenuItemAddGroupQucikAccessId, Menu_MenuQATEx_MenuItemAddGroupQucikAccessDef); }
        }

        /// <summary>
        /// Show-below-ribbon item with the longest default in this group.
        /// </summary>
        private const string Menu_MenuQATEx_MenuItemShowAccessId = @"Menu_MenuQATEx_MenuItemShowAccess";
        private const string Menu_MenuQATEx_MenuItemShowAccessDef = @"Show Quick Access Toolbar Below the Ribbon";
        /// <summary>
        /// MenuItemShowAccess,MenuItem.Text ="在功能区下方显示快速访问工具栏"         
        /// </summary>
        public static string Menu_MenuQATEx_MenuItemShowAccess
        {
            get { return GetText(Menu_MenuQATEx_MenuItemShowAccessId, Menu_MenuQATEx_MenuItemShowAccessDef); }
        }


        /// <summary>
        /// Minimize item. Menu_MinimizeRibbon further down has the same default under a shorter
        /// key.
        /// </summary>
        private const string Menu_MenuQATEx_MenuItemMinimizeRibbonId = @"Menu_MenuQATEx_MenuItemMinimizeRibbon";
        private const string Menu_MenuQATEx_MenuItemMinimizeRibbonDef = @"Minimize the Ribbon";
        /// <summary>
        /// MenuQATEx_MenuItemMinimizeRibbon,MenuItem.Text ="最小化功能区"      
        /// </summary>
        public static string Menu_MenuQATEx_MenuItemMinimizeRibbon
        {
            get { return GetText(Menu_MenuQATEx_MenuItemMinimizeRibbonId, Menu_MenuQATEx_MenuItemMinimizeRibbonDef); }
        }

        #endregion

        #region 帮助菜单

        /// <summary>
        /// First help submenu item. None of the help items carry summaries; their keys name each
        /// item.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemOnlineHelpId = @"Menu_Menuhelp_MenuItemOnlineHelp";
        private const string Menu_Menuhelp_MenuItemOnlineHelpDef = @"Online Help";
        public static string Menu_Menuhelp_MenuItemOnlineHelp
        {
            get { return GetText(Menu_Menuhelp_MenuItemOnlineHelpId, Menu_Menuhelp_MenuItemOnlineHelpDef); }
        }

        /// <summary>
        /// Purchase item, a single word.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemPurchaseId = @"Menu_Menuhelp_MenuItemPurchase";
        private const string Menu_Menuhelp_MenuItemPurchaseDef = @"Purchase";
        public static string Menu_Menuhelp_MenuItemPurchase
        {
            get { return GetText(Menu_Menuhelp_MenuItemPurchaseId, Menu_Menuhelp_MenuItemPurchaseDef); }
        }

        /// <summary>
        /// Register item. Registration results come from Register_Success and Register_Failed
        /// further down.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemRegisterId = @"Menu_Menuhelp_MenuItemRegister";
        private const string Menu_Menuhelp_MenuItemRegisterDef = @"Register";
        public static string Menu_Menuhelp_MenuItemRegister
        {
            get { return GetText(Menu_Menuhelp_MenuItemRegisterId, Menu_Menuhelp_MenuItemRegisterDef); }
        }

        /// <summary>
        /// Support Center item.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemSupportCenterId = @"Menu_Menuhelp_MenuItemSupportCenter";
        private const string Menu_Menuhelp_MenuItemSupportCenterDef = @"Support Center";
        public static string Menu_Menuhelp_MenuItemSupportCenter
        {
            get { return GetText(Menu_Menuhelp_MenuItemSupportCenterId, Menu_Menuhelp_MenuItemSupportCenterDef); }
        }

        /// <summary>
        /// Contact item with the longest default in the help group.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemContactId = @"Menu_Menuhelp_MenuItemContact";
        private const string Menu_Menuhelp_MenuItemContactDef = @"Contact Customer Service";
        public static string Menu_Menuhelp_MenuItemContact
        {
            get { return GetText(Menu_Menuhelp_MenuItemContactId, Menu_Menuhelp_MenuItemContactDef); }
        }

        /// <summary>
        /// Product Page item.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemProductPageId = @"Menu_Menuhelp_MenuItemProductPage";
        private const string Menu_Menuhelp_MenuItemProductPageDef = @"Product Page";
        public static string Menu_Menuhelp_MenuItemProductPage
        {
            get { return GetText(Menu_Menuhelp_MenuItemProductPageId, Menu_Menuhelp_MenuItemProductPageDef); }
        }

        /// <summary>
        /// Update-check item written in sentence case, unlike its title-case neighbours.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemUpdatesId = @"Menu_Menuhelp_MenuItemUpdates";
        private const string Menu_Menuhelp_MenuItemUpdatesDef = @"Check for updates";
        public static string Menu_Menuhelp_MenuItemUpdates
        {
            get { return GetText(Menu_Menuhelp_MenuItemUpdatesId, Menu_Menuhelp_MenuItemUpdatesDef); }
        }

        /// <summary>
        /// Helper item.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemHelperId = @"Menu_Menuhelp_MenuItemHelper";
        private const string Menu_Menuhelp_MenuItemHelperDef = @"Helper";
        public static string Menu_Menuhelp_MenuItemHelper
        {
            get { return GetText(Menu_Menuhelp_MenuItemHelperId, Menu_Menuhelp_MenuItemHelperDef); }
        }

        /// <summary>
        /// About item, the last of the help submenu.
        /// </summary>
        private const string Menu_Menuhelp_MenuItemAboutId = @"Menu_Menuhelp_MenuItemAbout";
        private const string Menu_Menuhelp_MenuItemAboutDef = @"About";
        public static string Menu_Menuhelp_MenuItemAbout
        {
            get { return GetText(Menu_Menuhelp_MenuItemAboutId, Menu_Menuhelp_MenuItemAboutDef); }
        }
        #endregion

        #region 底部菜单

        /// <summary>
        /// First bottom-bar menu item. The bottom-bar keys share the prefix Menu_MenuBottomTS_.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemProcessId = @"Menu_MenuBottomTS_MenuItemProcess";
        private const string Menu_MenuBottomTS_MenuItemProcessDef = @"Process";
        public static string Menu_MenuBottomTS_MenuItemProcess
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemProcessId, Menu_MenuBottomTS_MenuItemProcessDef); }
        }

        /// <summary>
        /// First of four page-navigation texts: first, previous, go to, next and last.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemFirstPageId = @"Menu_MenuBottomTS_MenuItemFirstPage";
        private const string Menu_MenuBottomTS_MenuItemFirstPageDef = @"First Page";
        public static string Menu_MenuBottomTS_MenuItemFirstPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemFirstPageId, Menu_MenuBottomTS_MenuItemFirstPageDef); }
        }

        /// <summary>
        /// Previous page text.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemPreviousPageId = @"Menu_MenuBottomTS_MenuItemPreviousPage";
        private const string Menu_MenuBottomTS_MenuItemPreviousPageDef = @"Previous Page";
        public static string Menu_MenuBottomTS_MenuItemPreviousPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemPreviousPageId, Menu_MenuBottomTS_MenuItemPreviousPageDef); }
        }

        /// <summary>
        /// Go to Page text; the page number itself is entered elsewhere.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemGotoPageId = @"Menu_MenuBottomTS_MenuItemGotoPage";
        private const string Menu_MenuBottomTS_MenuItemGotoPageDef = @"Go to Page";
        public static string Menu_MenuBottomTS_MenuItemGotoPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemGotoPageId, Menu_MenuBottomTS_MenuItemGotoPageDef); }
        }

        /// <summary>
        /// Next page text.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemNextPageId = @"Menu_MenuBottomTS_MenuItemNextPage";
        private const string Menu_MenuBottomTS_MenuItemNextPageDef = @"Next Page";
        public static string Menu_MenuBottomTS_MenuItemNextPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemNextPageId, Menu_MenuBottomTS_MenuItemNextPageDef); }
        }

        /// <summary>
        /// Last page text, closing the navigation group.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemLastPageId = @"Menu_MenuBottomTS_MenuItemLastPage";
        private const string Menu_MenuBottomTS_MenuItemLastPageDef = @"Last Page";
        public static string Menu_MenuBottomTS_MenuItemLastPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemLastPageId, Menu_MenuBottomTS_MenuItemLastPageDef); }
        }

        /// <summary>
        /// The page-mode items Single, Continuous, Facing and Facing Continuous come back three
        /// times in this class under different keys: here, MenuBmPageMode below, and the INF_ page
        /// modes further down.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemSingleId = @"Menu_MenuBottomTS_MenuItemSingle";
        private const string Menu_MenuBottomTS_MenuItemSingleDef = @"Single";
        public static string Menu_MenuBottomTS_MenuItemSingle
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemSingleId, Menu_MenuBottomTS_MenuItemSingleDef); }
        }

        /// <summary>
        /// Continuous mode in the bottom-bar set.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemContinuousId = @"Menu_MenuBottomTS_MenuItemContinuous";
        private const string Menu_MenuBottomTS_MenuItemContinuousDef = @"Continuous";
        public static string Menu_MenuBottomTS_MenuItemContinuous
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemContinuousId, Menu_MenuBottomTS_MenuItemContinuousDef); }
        }

        /// <summary>
        /// Facing mode in the bottom-bar set.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemFacingId = @"Menu_MenuBottomTS_MenuItemFacing";
        private const string Menu_MenuBottomTS_MenuItemFacingDef = @"Facing";
        public static string Menu_MenuBottomTS_MenuItemFacing
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemFacingId, Menu_MenuBottomTS_MenuItemFacingDef); }
        }

        /// <summary>
        /// Facing Continuous in the bottom-bar set.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemFacingContinuousId = @"Menu_MenuBottomTS_MenuItemFacingContinuous";
        private const string Menu_MenuBottomTS_MenuItemFacingContinuousDef = @"Facing Continuous";
        public static string Menu_MenuBottomTS_MenuItemFacingContinuous
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemFacingContinuousId, Menu_MenuBottomTS_MenuItemFacingContinuousDef); }
        }

        private const string Menu_MenuBottomTS_MenuItemPercentListId = @"Menu_MenuBottomTS_MenuItemPercentList";
        /// <summary>
        /// The percent signs are literal; the text has no braces, so passing it through
        /// string.Format would leave it unchanged.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemPercentListDef = @"10%-600% List";
        /// <summary>
        /// MenuItemPercentList,MenuItem.Text ="10%--600%列表": 
        /// </summary>
        public static string Menu_MenuBottomTS_MenuItemPercentList
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemPercentListId, Menu_MenuBottomTS_MenuItemPercentListDef); }
        }


        /// <summary>
        /// Fit Width item. FitWidth in the INF_ set further down has the same default under another
        /// key.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemFitWidthId = @"Menu_MenuBottomTS_MenuItemFitWidth";
        private const string Menu_MenuBottomTS_MenuItemFitWidthDef = @"Fit Width";
        /// <summary>
        /// MenuItemFitWidth,MenuItem.Text ="调整到页面宽度"     
        /// </summary>
        public static string Menu_MenuBottomTS_MenuItemFitWidth
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemFitWidthId, Menu_MenuBottomTS_MenuItemFitWidthDef); }
        }

        /// <summary>
        /// Fit Page item, also repeated in the INF_ set.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemFitPageId = @"Menu_MenuBottomTS_MenuItemFitPage";
        private const string Menu_MenuBottomTS_MenuItemFitPageDef = @"Fit Page";
        /// <summary>
        /// Menu_MenuBottomTS_MenuItemFitPage,MenuItem.Text ="调整到页面"  
        /// </summary>
        public static string Menu_MenuBottomTS_MenuItemFitPage
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemFitPageId, Menu_MenuBottomTS_MenuItemFitPageDef); }
        }

        /// <summary>
        /// Zoom slider item, the last plain entry before the page-mode submenu.
        /// </summary>
        private const string Menu_MenuBottomTS_MenuItemZoomSliderId = @"Menu_MenuBottomTS_MenuItemZoomSlider";
        private const string Menu_MenuBottomTS_MenuItemZoomSliderDef = @"Zoom Slider";
        public static string Menu_MenuBottomTS_MenuItemZoomSlider
        {
            get { return GetText(Menu_MenuBottomTS_MenuItemZoomSliderId, Menu_MenuBottomTS_MenuItemZoomSliderDef); }
        }

        #region 底部页面菜单

        /// <summary>
        /// Page-mode submenu keys use MenuBmPageMode and short item names such as MenuItemBMSingle.
        /// </summary>
        private const string Menu_MenuBmPageMode_MenuItemBMSingleId = @"Menu_MenuBmPageMode_MenuItemBMSingle";
        private const string Menu_MenuBmPageMode_MenuItemBMSingleDef = @"Single";
        public static string Menu_MenuBmPageMode_MenuItemBMSingle
        {
            get { return GetText(Menu_MenuBmPageMode_MenuItemBMSingleId, Menu_MenuBmPageMode_MenuItemBMSingleDef); }
        }

        /// <summary>
        /// Continuous in the submenu set.
        /// </summary>
        private const string Menu_MenuBmPageMode_MenuItemBMContinuousId = @"Menu_MenuBmPageMode_MenuItemBMContinuous";
        private const string Menu_MenuBmPageMode_MenuItemBMContinuousDef = @"Continuous";
        public static string Menu_MenuBmPageMode_MenuItemBMContinuous
        {
            get { return GetText(Menu_MenuBmPageMode_MenuItemBMContinuousId, Menu_MenuBmPageMode_MenuItemBMContinuousDef); }
        }

        /// <summary>
        /// Facing in the submenu set.
        /// </summary>
        private const string Menu_MenuBmPageMode_MenuItemBMFacingId = @"Menu_MenuBmPageMode_MenuItemBMFacing";
        private const string Menu_MenuBmPageMode_MenuItemBMFacingDef = @"Facing";
        public static string Menu_MenuBmPageMode_MenuItemBMFacing
        {
            get { return GetText(Menu_MenuBmPageMode_MenuItemBMFacingId, Menu_MenuBmPageMode_MenuItemBMFacingDef); }
        }

        /// <summary>
        /// The key abbreviates Continuous to Con while the default spells it out.
        /// </summary>
        private const string Menu_MenuBmPageMode_MenuItemBMFacingConId = @"Menu_MenuBmPageMode_MenuItemBMFacingCon";
        private const string Menu_MenuBmPageMode_MenuItemBMFacingConDef = @"Facing Continuous";
        public static string Menu_MenuBmPageMode_MenuItemBMFacingCon
        {
            get { return GetText(Menu_MenuBmPageMode_MenuItemBMFacingConId, Menu_MenuBmPageMode_MenuItemBMFacingConDef); }
        }


        #endregion



        #endregion

        #endregion

        #region 查找结果

        #region 查找结果 file comment 属性

        /// <summary>
        /// No-match completion text under the INFO_ prefix; SearchEnd covers completion with
        /// results.
        /// </summary>
        private const string Search_NoResultId = @"INFO_Search_NoResult";
        private const string Search_NoResultDef = @"Search completed, no items matched.";
        /// <summary>
        /// 0匹配
        /// </summary>
        public static string Search_NoResult
        {
            get { return GetText(Search_NoResultId, Search_NoResultDef); }
        }
        #endregion

        #endregion

        #region 合并 水印 报告

        #region 合并

        /// <summary>
        /// Pattern whose {0} is the file name, wrapped in single quotes in the text. Formatting
        /// with "x.pdf" gives Could not open 'x.pdf' because…, so callers pass the name without
        /// quotes.
        /// </summary>
        private const string FileNotValidId = @"Info_FileNotValid";
        private const string FileNotValidDef = @"Could not open '{0}' because it is either not a supported file type or because the file has been damaged.";
        /// <summary>
        /// 0为文件名
        /// 文件{0}无效 不支持或者损坏
        /// </summary>
        public static string FileNotValid
        {
            get { return GetText(FileNotValidId, FileNotValidDef); }
        }

        /// <summary>
        /// Text refusing to insert a document into itself. The check that the two files are the
        /// same is not done here.
        /// </summary>
        private const string SameFileNameId = @"Info_SameFileName";
        private const string SameFileNameDef = @"A document cannot be inserted into itself.Please select a different document.";
        /// <summary>
        /// 不能插入自身文件
        /// </summary>
        public static string SameFileName
        {
            get { return GetText(SameFileNameId, SameFileNameDef); }
        }

        /// <summary>
        /// Pattern with the file name in single quotes. The default embeds the product name
        /// literally, apart from AppName.
        /// </summary>
        private const string AddMergeFileWarnId = @"Info_AddMergeFileWarn";
        private const string AddMergeFileWarnDef = @"'{0}' can not be read by Syromex PDF Editor, please change another one.";
        /// <summary>
        /// {0}不能读取，请更换文件
        /// </summary>
        public static string AddMergeFileWarn
        {
            get { return GetText(AddMergeFileWarnId, AddMergeFileWarnDef); }
        }

        /// <summary>
        /// Pattern whose {0} is a page number, quoted like a file name. Formatting with 12 gives
        /// There is no page numbered '12' in the document.
        /// </summary>
        private const string NotExistPageNumberId = @"Info_NotExistPageNumber";
        private const string NotExistPageNumberDef = @"There is no page numbered '{0}' in the document.";
        /// <summary>
        /// 0为页号
        /// 不存在页号为{0}的页
        /// </summary>
        public static string NotExistPageNumber
        {
            get { return GetText(NotExistPageNumberId, NotExistPageNumberDef); }
        }


        /// <summary>
        /// Skip label, a single word, matching the skip choice in MergeSkip.
        /// </summary>
        private const string SkipDocumentId = @"Info_SkipDocument";
        private const string SkipDocumentDef = @"Skip";
        /// <summary>
        /// 跳过
        /// </summary>
        public static string SkipDocument
        {
            get { return GetText(SkipDocumentId, SkipDocumentDef); }
        }


        /// <summary>
        /// Progress text, the same three-period style as ConvertInfo.
        /// </summary>
        private const string MergingId = @"Info_Merging";
        private const string MergingDef = @"Merging...";
        public static string Merging
        {
            get { return GetText(MergingId, MergingDef); }
        }


        /// <summary>
        /// The default contains a full-width colon after "Merge error", which is part of the text,
        /// not a separator the code looks for.
        /// </summary>
        private const string MergeErrorId = @"Info_MergeError";
        private const string MergeErrorDef = @"Merge error：output file name is invalid!";
        /// <summary>
        /// 合并出错
        /// MergeMain中使用
        /// </summary>
        public static string MergeError
        {
            get { return GetText(MergeErrorId, MergeErrorDef); }
        }


        /// <summary>
        /// Question pattern with the file name in {0}, offering skip or cancel. The answer choices
        /// come from SkipDocument and the caller's buttons.
        /// </summary>
        private const string MergeSkipId = @"Info_MergeSkip";
        private const string MergeSkipDef = @"There is an error while merging '{0}', do you want to skip this file to continue or cancel merging?";
        /// <summary>
        /// MergeMain中使用
        /// </summary>
        public static string MergeSkip
        {
            get { return GetText(MergeSkipId, MergeSkipDef); }
        }



        /// <summary>
        /// Continue label for the merge dialog, as the summary above says.
        /// </summary>
        private const string ContinueId = @"Info_Continue";
        private const string ContinueDef = @"Continue";
        /// <summary>
        /// 继续
        /// Dialog_MergeDocument中使用
        /// </summary>
        public static string Continue
        {
            get { return GetText(ContinueId, ContinueDef); }
        }


        /// <summary>
        /// Lower-case word, merged, with no placeholder. It reads as part of a longer name that the
        /// merge tool builds.
        /// </summary>
        private const string MergeTextId = @"Info_MergeText";
        private const string MergeTextDef = @"merged";
        /// <summary>
        /// 合并工具项用                
        /// </summary>
        public static string MergeText
        {
            get { return GetText(MergeTextId, MergeTextDef); }
        }




        #endregion

        #region 删除水印

        /// <summary>
        /// Confirmation question for removing watermarks from the document.
        /// </summary>
        private const string DeleteWatermarkId = @"Info_DeleteWatermark";
        private const string DeleteWatermarkDef = @"Are you sure to delete wartermark from document?";
        public static string DeleteWatermark
        {
            get { return GetText(DeleteWatermarkId, DeleteWatermarkDef); }
        }


        /// <summary>
        /// Pattern whose {0} is placed inside literal double quotes, written as doubled quotes in
        /// the verbatim string.
        /// </summary>
        private const string NoWatermarkFmtId = @"Info_NoWatermarkFmt";
        private const string NoWatermarkFmtDef = @"Does not exists watermark or the watermark what you see do not create from ""{0}"".";
        /// <summary>
        /// 水印不适用
        /// </summary>
        public static string NoWatermarkFmt
        {
            get { return GetText(NoWatermarkFmtId, NoWatermarkFmtDef); }
        }
        #endregion

        #region 下拉框 Cbx_cobxHorizontalDirection 左右 99 行

        /// <summary>
        /// Horizontal alignment texts, suffix 0 to 2 for Left, Center and Right. The vertical set
        /// uses the same digits for Top, Center and Bottom.
        /// </summary>
        private const string Cbx_cobxHorizontalDirection0Id = @"Cbx_cobxHorizontalDirection0";
        private const string Cbx_cobxHorizontalDirection0Def = @"Left";
        public static string Cbx_cobxHorizontalDirection0
        {
            get { return GetText(Cbx_cobxHorizontalDirection0Id, Cbx_cobxHorizontalDirection0Def); }
        }

        /// <summary>
        /// Center in the horizontal set; the vertical set has the same default under another key.
        /// </summary>
        private const string Cbx_cobxHorizontalDirection1Id = @"Cbx_cobxHorizontalDirection1";
        private const string Cbx_cobxHorizontalDirection1Def = @"Center";
        public static string Cbx_cobxHorizontalDirection1
        {
            get { return GetText(Cbx_cobxHorizontalDirection1Id, Cbx_cobxHorizontalDirection1Def); }
        }

        /// <summary>
        /// Right, index 2 of the horizontal set.
        /// </summary>
        private const string Cbx_cobxHorizontalDirection2Id = @"Cbx_cobxHorizontalDirection2";
        private const string Cbx_cobxHorizontalDirection2Def = @"Right";
        public static string Cbx_cobxHorizontalDirection2
        {
            get { return GetText(Cbx_cobxHorizontalDirection2Id, Cbx_cobxHorizontalDirection2Def); }
        }

        /// <summary>
        /// Top, index 0 of the vertical set.
        /// </summary>
        private const string Cbx_cobxVerticalDirection0Id = @"Cbx_cobxVerticalDirection0";
        private const string Cbx_cobxVerticalDirection0Def = @"Top";
        public static string Cbx_cobxVerticalDirection0
        {
            get { return GetText(Cbx_cobxVerticalDirection0Id, Cbx_cobxVerticalDirection0Def); }
        }

        /// <summary>
        /// Center in the vertical set, a separate key from the horizontal Center.
        /// </summary>
        private const string Cbx_cobxVerticalDirection1Id = @"Cbx_cobxVerticalDirection1";
        private const string Cbx_cobxVerticalDirection1Def = @"Center";
        public static string Cbx_cobxVerticalDirection1
        {
            get { return GetText(Cbx_cobxVerticalDirection1Id, Cbx_cobxVerticalDirection1Def); }
        }

        /// <summary>
        /// Bottom, index 2 of the vertical set.
        /// </summary>
        private const string Cbx_cobxVerticalDirection2Id = @"Cbx_cobxVerticalDirection2";
        private const string Cbx_cobxVerticalDirection2Def = @"Bottom";
        public static string Cbx_cobxVerticalDirection2
        {
            get { return GetText(Cbx_cobxVerticalDirection2Id, Cbx_cobxVerticalDirection2Def); }
        }
        #endregion

        #region FormWatermark

        /// <summary>
        /// Question about replacing a saved watermark setting with the same name. It has no
        /// placeholder, so the name is not shown.
        /// </summary>
        private const string ExistSameWatermarkNameId = @"Info_ExistSameWatermarkName";
        private const string ExistSameWatermarkNameDef = @"Exist the same name, are you sure to replace?";
        /// <summary>
        /// 水印有相同的
        /// </summary>
        public static string ExistSameWatermarkName
        {
            get { return GetText(ExistSameWatermarkNameId, ExistSameWatermarkNameDef); }
        }

        /// <summary>
        /// Pattern with the setting name in double quotes, doubled in the verbatim literal.
        /// Formatting with "Draft" gives: Are you sure to delete the settings "Draft" ?
        /// </summary>
        private const string DeleteCustomWatermarkId = @"Info_DeleteCustomWatermark";
        private const string DeleteCustomWatermarkDef = @"Are you sure to delete the settings ""{0}"" ?";
        /// <summary>
        /// 确定删除自定义水印 0 名称
        /// </summary>
        public static string DeleteCustomWatermark
        {
            get { return GetText(DeleteCustomWatermarkId, DeleteCustomWatermarkDef); }
        }

        /// <summary>
        /// Text for a missing source picture. It does not name the file.
        /// </summary>
        private const string PictureSourceNotFoundId = @"Info_PictureSourceNotFound";
        private const string PictureSourceNotFoundDef = @"The picture as watermark source has been deleted.";
        /// <summary>
        /// 图片水印源被删除
        /// </summary>
        public static string PictureSourceNotFound
        {
            get { return GetText(PictureSourceNotFoundId, PictureSourceNotFoundDef); }
        }

        /// <summary>
        /// Bracketed label for an unsaved custom setting, in the same style as
        /// WatermarkNoneSpecified.
        /// </summary>
        private const string CustomNotSaveId = @"Info_CustomNotSave";
        private const string CustomNotSaveDef = @"[Custom-Not saved]";
        /// <summary>
        /// 未保存自定义
        /// </summary>
        public static string CustomNotSave
        {
            get { return GetText(CustomNotSaveId, CustomNotSaveDef); }
        }

        /// <summary>
        /// Phrase that stops before its range, Pages from, with the page values placed after it by
        /// the caller.
        /// </summary>
        private const string PageFromId = @"Info_PageFrom";
        private const string PageFromDef = @"Pages from";
        /// <summary>
        /// 页从
        /// </summary>
        public static string PageFrom
        {
            get { return GetText(PageFromId, PageFromDef); }
        }
        #endregion

        #region FormReport

        /// <summary>
        /// Error text for a report with no content and no log, under the report form's keys.
        /// </summary>
        private const string ContentNullWarnId = @"Info_ContentNullWarn";
        private const string ContentNullWarnDef = @"Please fill the content or send us the log file.";
        /// <summary>
        /// 报告内容不能为空
        /// </summary>
        public static string ContentNullWarn
        {
            get { return GetText(ContentNullWarnId, ContentNullWarnDef); }
        }

        /// <summary>
        /// Success text after a report has been sent.
        /// </summary>
        private const string SendSuccessId = @"Info_SendSuccess";
        private const string SendSuccessDef = @"The report has been sent successfully!";
        /// <summary>
        /// 成功发送
        /// </summary>
        public static string SendSuccess
        {
            get { return GetText(SendSuccessId, SendSuccessDef); }
        }


        /// <summary>
        /// Failure text that names the network as the likely cause, though no check of the
        /// connection is made here.
        /// </summary>
        private const string SendFailedId = @"Info_SendFailed";
        private const string SendFailedDef = @"Sending failed, please check your internet connection.";
        /// <summary>
        /// 发送失败，请检查网络或者稍候再试
        /// </summary>
        public static string SendFailed
        {
            get { return GetText(SendFailedId, SendFailedDef); }
        }
        #endregion

        #region FormReport

        /// <summary>
        /// First line of the application error notice. The product name is literal in the default,
        /// separate from AppName.
        /// </summary>
        private const string AppErrorInfo1Id = @"Info_AppErrorInfo1";
        private const string AppErrorInfo1Def = @"There is an application error with Syromex PDF Editor, we feel sorry for the trouble.";
        public static string AppErrorInfo1
        {
            get { return GetText(AppErrorInfo1Id, AppErrorInfo1Def); }
        }

        /// <summary>
        /// Second line of the error notice, a separate key so the two lines can be laid out
        /// separately.
        /// </summary>
        private const string AppErrorInfo2Id = @"Info_AppErrorInfo2";
        private const string AppErrorInfo2Def = @"Please fill your Email and problem, we will help to solve the problem as soon as possible.";
        public static string AppErrorInfo2
        {
            get { return GetText(AppErrorInfo2Id, AppErrorInfo2Def); }
        }
        #endregion
        #endregion
        #region 选项 页面模式 密码 注册

        #region FormOptions
        /// <summary>
        /// Options texts use the short INF_ prefix, a third prefix form beside Info_ and INFO_.
        /// </summary>
        private const string NeverId = @"INF_Never";
        private const string NeverDef = @"Never";
        /// <summary>
        /// 从不
        /// </summary>
        public static string Never
        {
            get { return GetText(NeverId, NeverDef); }
        }

        /// <summary>
        /// Every day choice for a repeating option.
        /// </summary>
        private const string EveryDayId = @"INF_EveryDay";
        private const string EveryDayDef = @"Every day";
        /// <summary>
        /// 每天
        /// </summary>
        public static string EveryDay
        {
            get { return GetText(EveryDayId, EveryDayDef); }
        }

        /// <summary>
        /// Every week choice.
        /// </summary>
        private const string EveryWeekId = @"INF_EveryWeek";
        private const string EveryWeekDef = @"Every week";
        /// <summary>
        /// 每周
        /// </summary>
        public static string EveryWeek
        {
            get { return GetText(EveryWeekId, EveryWeekDef); }
        }

        /// <summary>
        /// Every month choice, after day and week.
        /// </summary>
        private const string EveryMonthId = @"INF_EveryMonth";
        private const string EveryMonthDef = @"Every month";
        /// <summary>
        /// 每月
        /// </summary>
        public static string EveryMonth
        {
            get { return GetText(EveryMonthId, EveryMonthDef); }
        }

        /// <summary>
        /// Automatic choice, with no summary.
        /// </summary>
        private const string AutomaticId = @"INF_Automatic";
        private const string AutomaticDef = @"Automatic";
        public static string Automatic
        {
            get { return GetText(AutomaticId, AutomaticDef); }
        }
        #endregion

        #region FormTopToolStrip
        /// <summary>
        /// 页面模式 item
        /// </summary>

        private const string SinglePageId = @"INF_SinglePage";
        /// <summary>
        /// Single Page in the INF_ page-mode set, the third place these mode names appear.
        /// </summary>
        private const string SinglePageDef = @"Single Page";
        public static string SinglePage
        {
            get { return GetText(SinglePageId, SinglePageDef); }
        }


        /// <summary>
        /// Single Page Continuous; the bottom bar's equivalent reads just Continuous.
        /// </summary>
        private const string SinglePageContinuousId = @"INF_SinglePageContinuous";
        private const string SinglePageContinuousDef = @"Single Page Continuous";
        public static string SinglePageContinuous
        {
            get { return GetText(SinglePageContinuousId, SinglePageContinuousDef); }
        }

        /// <summary>
        /// Facing in the INF_ set.
        /// </summary>
        private const string FacingId = @"INF_Facing";
        private const string FacingDef = @"Facing";
        public static string Facing
        {
            get { return GetText(FacingId, FacingDef); }
        }


        /// <summary>
        /// Facing Continuous in the INF_ set.
        /// </summary>
        private const string FacingContinuousId = @"INF_FacingContinuous";
        private const string FacingContinuousDef = @"Facing Continuous";
        public static string FacingContinuous
        {
            get { return GetText(FacingContinuousId, FacingContinuousDef); }
        }
        /// <summary>
        /// 缩放比例
        /// </summary>
        private const string FitWidthId = @"INF_FitWidth";
        /// <summary>
        /// First zoom-fit text of the toolbar set. The summary above, 缩放比例, sits on the key
        /// constant.
        /// </summary>
        private const string FitWidthDef = @"Fit Width";
        public static string FitWidth
        {
            get { return GetText(FitWidthId, FitWidthDef); }
        }


        private const string FitHeightId = @"INF_FitHeight";
        /// <summary>
        /// The default reads Fit Heigh, and the property returns it exactly as written.
        /// </summary>
        private const string FitHeightDef = @"Fit Heigh";
        public static string FitHeight
        {
            get { return GetText(FitHeightId, FitHeightDef); }
        }

        private const string FitPageId = @"INF_FitPage";
        /// <summary>
        /// Fit Page in the toolbar set.
        /// </summary>
        private const string FitPageDef = @"Fit Page";
        public static string FitPage
        {
            get { return GetText(FitPageId, FitPageDef); }
        }


        private const string Percent10Id = @"INF_Percent10";
        /// <summary>
        /// Zoom percentages run 10, 25, 50, 75, 100, 125, 150, 200, 400, 600, 800, 1000: twelve
        /// separate keys, one per level.
        /// </summary>
        private const string Percent10Def = @"10%";
        public static string Percent10
        {
            get { return GetText(Percent10Id, Percent10Def); }
        }


        private const string Percent25Id = @"INF_Percent25";
        /// <summary>
        /// 25 percent, the second zoom level.
        /// </summary>
        private const string Percent25Def = @"25%";
        public static string Percent25
        {
            get { return GetText(Percent25Id, Percent25Def); }
        }


        private const string Percent50Id = @"INF_Percent50";
        /// <summary>
        /// 50 percent.
        /// </summary>
        private const string Percent50Def = @"50%";
        public static string Percent50
        {
            get { return GetText(Percent50Id, Percent50Def); }
        }


        private const string Percent75Id = @"INF_Percent75";
        /// <summary>
        /// 75 percent.
        /// </summary>
        private const string Percent75Def = @"75%";
        public static string Percent75
        {
            get { return GetText(Percent75Id, Percent75Def); }
        }


        private const string Percent100Id = @"INF_Percent100";
        /// <summary>
        /// 100 percent, the middle of the twelve levels.
        /// </summary>
        private const string Percent100Def = @"100%";
        public static string Percent100
        {
            get { return GetText(Percent100Id, Percent100Def); }
        }

        private const string Percent125Id = @"INF_Percent125";
        /// <summary>
        /// 125 percent.
        /// </summary>
        private const string Percent125Def = @"125%";
        public static string Percent125
        {
            get { return GetText(Percent125Id, Percent125Def); }
        }


        private const string Percent150Id = @"INF_Percent150";
        /// <summary>
        /// 150 percent.
        /// </summary>
        private const string Percent150Def = @"150%";
        public static string Percent150
        {
            get { return GetText(Percent150Id, Percent150Def); }
        }



        private const string Percent200Id = @"INF_Percent200";
        /// <summary>
        /// 200 percent; after this the steps widen to 200 each.
        /// </summary>
        private const string Percent200Def = @"200%";
        public static string Percent200
        {
            get { return GetText(Percent200Id, Percent200Def); }
        }


        private const string Percent400Id = @"INF_Percent400";
        /// <summary>
        /// 400 percent.
        /// </summary>
        private const string Percent400Def = @"400%";
        public static string Percent400
        {
            get { return GetText(Percent400Id, Percent400Def); }
        }


        private const string Percent600Id = @"INF_Percent600";
        /// <summary>
        /// 600 percent.
        /// </summary>
        private const string Percent600Def = @"600%";
        public static string Percent600
        {
            get { return GetText(Percent600Id, Percent600Def); }
        }

        private const string Percent800Id = @"INF_Percent800";
        /// <summary>
        /// 800 percent.
        /// </summary>
        private const string Percent800Def = @"800%";
        public static string Percent800
        {
            get { return GetText(Percent800Id, Percent800Def); }
        }


        private const string Percent1000Id = @"INF_Percent1000";
        /// <summary>
        /// 1000 percent, the largest zoom text.
        /// </summary>
        private const string Percent1000Def = @"1000%";
        public static string Percent1000
        {
            get { return GetText(Percent1000Id, Percent1000Def); }
        }
        #endregion

        #region 注释 默认属性界面

        /// <summary>
        /// Font style set for annotation defaults under INF_ keys, matching the Info_FontStyle_ set
        /// above text for text.
        /// </summary>
        private const string RegularId = @"INF_Regular";
        private const string RegularDef = @"Regular";
        public static string Regular
        {
            get { return GetText(RegularId, RegularDef); }
        }


        /// <summary>
        /// Bold in the INF_ set.
        /// </summary>
        private const string BoldId = @"INF_Bold";
        private const string BoldDef = @"Bold";
        public static string Bold
        {
            get { return GetText(BoldId, BoldDef); }
        }


        /// <summary>
        /// The key is INF_Itelic while the constants and default say Italic.
        /// </summary>
        private const string ItalicId = @"INF_Itelic";
        private const string ItalicDef = @"Italic";
        public static string Italic
        {
            get { return GetText(ItalicId, ItalicDef); }
        }


        /// <summary>
        /// Bold Italic in the INF_ set.
        /// </summary>
        private const string BoldItalicId = @"INF_BoldItalic";
        private const string BoldItalicDef = @"Bold Italic";
        public static string BoldItalic
        {
            get { return GetText(BoldItalicId, BoldItalicDef); }
        }
        #endregion

        #region FormPassword
        /// <summary>
        /// Generic retry text. The key keeps the spelling Unkown, which GetText receives as
        /// written.
        /// </summary>
        private const string PasswordRetryDescription_UnkownId = @"Info_PasswordRetryDescription_Unkown";
        private const string PasswordRetryDescription_UnkownDef = @"The password is incorrect, please enter the correct one.";
        public static string PasswordRetryDescription_Unkown
        {
            get { return GetText(PasswordRetryDescription_UnkownId, PasswordRetryDescription_UnkownDef); }
        }


        /// <summary>
        /// Prompt for the permission password, short and with no file name.
        /// </summary>
        private const string PasswordDescription_OwnerId = @"Info_PasswordDescription_Owner";
        private const string PasswordDescription_OwnerDef = @"Please enter permission password.";
        public static string PasswordDescription_Owner
        {
            get { return GetText(PasswordDescription_OwnerId, PasswordDescription_OwnerDef); }
        }


        #region 启用编辑密码错误
        /// <summary>
        /// 自定义的启用编辑功能的密码错误提示
        /// </summary>
        private const string OwnerPasswordRetryDescriptionId = @"Info_OwnerPasswordRetryDescription";
        /// <summary>
        /// The verbatim default starts on the next source line but is a single line of text.
        /// </summary>
        private const string OwnerPasswordRetryDescriptionDef =
            @"Incorrect password, enable editing failed. Please enter corrent permission password.";

        public static string OwnerPasswordRetryDescription
        {
            get { return GetText(OwnerPasswordRetryDescriptionId, OwnerPasswordRetryDescriptionDef); }
        }
        #endregion
        #region 打开密码错误

        /// <summary>
        /// PasswordRetryDescription
        /// </summary>
        private const string PasswordRetryDescriptionId =
           @"Info_PasswordRetryDescription";
        /// <summary>
        /// Retry text for a wrong open password, split over two source lines as one literal.
        /// </summary>
        private const string PasswordRetryDescriptionDef =
            @"The open password is incorrect, please enter the correct one.";

        public static string PasswordRetryDescription
        {
            get { return GetText(PasswordRetryDescriptionId, PasswordRetryDescriptionDef); }
        }
        #endregion


        /// <summary>
        /// Like the other PasswordDescription texts, this one starts with "is protected", so it
        /// reads as a sentence only when other text is placed before it.
        /// </summary>
        private const string PasswordDescription_UnkownId = @"Info_PasswordDescription_Unkown";
        private const string PasswordDescription_UnkownDef = @"is protected.Please enter correct password.";
        public static string PasswordDescription_Unkown
        {
            get { return GetText(PasswordDescription_UnkownId, PasswordDescription_UnkownDef); }
        }

        #region 权限控制提示
        /// <summary>
        /// 自定义的文档受权限控制的提示
        /// </summary>
        private const string OwnerPasswordDescriptionId = @"Info_OwnerPasswordDescription";
        private const string OwnerPasswordDescriptionDef =
            @"is protected. Please enter the permission password to enable editing.";

        public static string OwnerPasswordDescription
        {
            get { return GetText(OwnerPasswordDescriptionId, OwnerPasswordDescriptionDef); }
        }
        #endregion
        #region 打开密码提示
        /// <summary>
        /// 文档受密码保护的提示
        /// </summary>
        private const string PasswordDescriptionId = @"Info_PasswordDescription";
        /// <summary>
        /// Open-password description, the third text starting with "is protected".
        /// </summary>
        private const string PasswordDescriptionDef =
            @"is protected.Please enter correct document open password.";

        public static string PasswordDescription
        {
            get { return GetText(PasswordDescriptionId, PasswordDescriptionDef); }
        }
        #endregion

        #endregion

        #region FormRegister

        /// <summary>
        /// Invalid license email text, under the registration form's keys.
        /// </summary>
        private const string Email_InvalidId = @"Info_Email_Invalid";
        private const string Email_InvalidDef = @"Invalid licensed e-mail!";
        public static string Email_Invalid
        {
            get { return GetText(Email_InvalidId, Email_InvalidDef); }
        }

        #region 注册成功或失败

        /// <summary>
        /// Question asking whether to register OCR now; the default has double spaces between some
        /// words.
        /// </summary>
        private const string Register_OCR_ExitId = @"Info_Register_OCR_Exit";
        private const string Register_OCR_ExitDef = @"We  strongly recommend you to register OCR first,  so that it can work properly in Syromex PDF Editor.  Do you want to register OCR now?";
        /// <summary>
        /// 如果OCR未注册
        /// </summary>
        public static string Register_OCR_Exit
        {
            get { return GetText(Register_OCR_ExitId, Register_OCR_ExitDef); }
        }


        private const string Register_SuccessId = @"Info_Register_Success";
        /// <summary>
        /// The pattern starts with {0} and no space after it; the getter below supplies that space
        /// in its argument.
        /// </summary>
        private const string Register_SuccessDef = @"{0}Register successfully!";
        /// <summary>
        /// 0为产品名称
        /// </summary>
        public static string Register_Success
        {
            // The product name fills {0}, with a trailing space added because the default text has
            // no space after {0}. This gives "Syromex PDF Editor Register successfully!". A
            // translation that drops {0} loses the name. A translation with a stray brace or {1}
            // makes string.Format throw when this property is read.
            get { return string.Format(GetText(Register_SuccessId, Register_SuccessDef), AppName + " "); }
        }


        /// <summary>
        /// 0为产品名称
        /// </summary>
        public static string OcrRegister_Success
        {
            // This reuses the Register_Success key and text, inserting " OCR " after the name:
            // "Syromex PDF Editor OCR Register successfully!". Changing that key or its
            // placeholder changes both messages.
            get { return string.Format(GetText(Register_SuccessId, Register_SuccessDef), AppName + " OCR "); }
        }

        /// <summary>
        /// Registration failure text. Unlike Register_Success it is not formatted, so no product
        /// name is added.
        /// </summary>
        private const string Register_FailedId = @"Info_Register_Failed";
        private const string Register_FailedDef = @"Register failed!";
        /// <summary>
        /// 注册失败
        /// </summary>
        public static string Register_Failed
        {
            get { return GetText(Register_FailedId, Register_FailedDef); }
        } 
        #endregion
        #endregion
        #endregion

        #region 旋转 拆分

        #region 帖子 tcmsPosting

        /// <summary>
        /// Error text for a rotation direction that cannot be used. The summary calls it an angle.
        /// </summary>
        private const string InvalidRotateDirectionId = @"Info_InvalidRotateDirection";
        private const string InvalidRotateDirectionDef = @"Invalid Rotate Direction !";
        /// <summary>
        /// 无效的旋转角度
        /// </summary>
        public static string InvalidRotateDirection
        {
            get { return GetText(InvalidRotateDirectionId, InvalidRotateDirectionDef); }
        }
        #endregion
        #region 拆分文档

        /// <summary>
        /// Text that ends at "between", so the range is appended by the caller. Error_FontSizeArea
        /// has the same default under another key.
        /// </summary>
        private const string NumberAreaId = @"Info_NumberArea";
        private const string NumberAreaDef = @"The number must be between";
        /// <summary>
        /// 数字范围
        /// </summary>
        public static string NumberArea
        {
            get { return GetText(NumberAreaId, NumberAreaDef); }
        } 

        //FormSplitDocument

        private const string ChangedOptionsId = @"Info_ChangedOptions";
        /// <summary>
        /// Request to change options and retry, used by the split form according to the comment
        /// above.
        /// </summary>
        private const string ChangedOptionsDef = @"Please change the options and try again.";
        /// <summary>
        /// 请更改选项
        /// </summary>
        public static string ChangedOptions
        {
            get { return GetText(ChangedOptionsId, ChangedOptionsDef); }
        }


        /// <summary>
        /// Refusal text for splitting a one-page document. The count 1 is literal.
        /// </summary>
        private const string OnlyOnePageId = @"Info_OnlyOnePage";
        private const string OnlyOnePageDef = @"The document can't be split because it is already 1 page.";
        /// <summary>
        /// 只有一页
        /// </summary>
        public static string OnlyOnePage
        {
            get { return GetText(OnlyOnePageId, OnlyOnePageDef); }
        }

        /// <summary>
        /// Pattern with {0} as a page count. Formatting with 3 gives: The document can't be split
        /// because it is already 3 pages or smaller.
        /// </summary>
        private const string NumberTooBigId = @"Info_NumberTooBig";
        private const string NumberTooBigDef = @"The document can't be split because it is already {0} pages or smaller.";
        /// <summary>
        /// 数字太大没法拆分
        /// </summary>
        public static string NumberTooBig
        {
            get { return GetText(NumberTooBigId, NumberTooBigDef); }
        }


        /// <summary>
        /// Refusal text for splitting by bookmarks when there are no top-level bookmarks.
        /// </summary>
        private const string NotContainAnyBookmarkId = @"Info_NotContainAnyBookmark";
        private const string NotContainAnyBookmarkDef = @"The document can't be split because it does not contain any top-level bookmarks.";
        /// <summary>
        /// 无任何书签
        /// </summary>
        public static string NotContainAnyBookmark
        {
            get { return GetText(NotContainAnyBookmarkId, NotContainAnyBookmarkDef); }
        }

        /// <summary>
        /// Refusal text for a document with a single bookmark. The count 1 is literal, as in
        /// OnlyOnePage.
        /// </summary>
        private const string OnlyOneBookmarkId = @"Info_OnlyOneBookmark";
        private const string OnlyOneBookmarkDef = @"The document can't be split because it is already 1 bookmark.";
        /// <summary>
        /// 拆分书签只要一个
        /// </summary>
        public static string OnlyOneBookmark
        {
            get { return GetText(OnlyOneBookmarkId, OnlyOneBookmarkDef); }
        }


        /// <summary>
        /// Pattern with the number of new documents in {0}. Formatting with 4 gives Success to
        /// split 4 documents.
        /// </summary>
        private const string SplitDocumentSuccessId = @"Info_SplitDocumentSuccess";
        private const string SplitDocumentSuccessDef = @"Success to split {0} documents.";
        /// <summary>
        ///{0} 成功拆分为文档
        /// </summary>
        public static string SplitDocumentSuccess
        {
            get { return GetText(SplitDocumentSuccessId, SplitDocumentSuccessDef); }
        }

        /// <summary>
        /// Generic split failure with no count or reason.
        /// </summary>
        private const string SplitDocumentFailedId = @"Info_SplitDocumentFailed";
        private const string SplitDocumentFailedDef = @"Failed to split the document!";
        /// <summary>
        /// 拆分文档失败
        /// </summary>
        public static string SplitDocumentFailed
        {
            get { return GetText(SplitDocumentFailedId, SplitDocumentFailedDef); }
        }

        #endregion
        #endregion

        #region QAT 工具栏

        #region QAT
        /// <summary>
        /// QAT_ keys for quick access toolbar items. Several repeat menu texts, such as Open and
        /// Save, under their own keys.
        /// </summary>
        private const string QAT_OpenId = @"QAT_Open";
        private const string QAT_OpenDef = @"Open";
        public static string QAT_Open
        {
            get { return GetText(QAT_OpenId, QAT_OpenDef); }
        }

        /// <summary>
        /// Save on the quick access toolbar.
        /// </summary>
        private const string QAT_SaveId = @"QAT_Save";
        private const string QAT_SaveDef = @"Save";
        public static string QAT_Save
        {
            get { return GetText(QAT_SaveId, QAT_SaveDef); }
        }

        /// <summary>
        /// The default reads Attach To Eamil, and the property returns it as written.
        /// </summary>
        private const string QAT_EmailId = @"QAT_Email";
        private const string QAT_EmailDef = @"Attach To Eamil";
        public static string QAT_Email
        {
            get { return GetText(QAT_EmailId, QAT_EmailDef); }
        }

        /// <summary>
        /// Direct print item; Menu_QuickPrint below is the menu wording of a similar command.
        /// </summary>
        private const string QAT_QPrintId = @"QAT_QPrint";
        private const string QAT_QPrintDef = @"Directly Print";
        public static string QAT_QPrint
        {
            get { return GetText(QAT_QPrintId, QAT_QPrintDef); }
        }

        /// <summary>
        /// Print view item; the menu counterpart reads Print Preview and Print.
        /// </summary>
        private const string QAT_PrintViewId = @"QAT_PrintView";
        private const string QAT_PrintViewDef = @"Directly Print View";
        public static string QAT_PrintView
        {
            get { return GetText(QAT_PrintViewId, QAT_PrintViewDef); }
        }


        /// <summary>
        /// Undo on the toolbar; Menu_Undo below has the same default.
        /// </summary>
        private const string QAT_UndoId = @"QAT_Undo";
        private const string QAT_UndoDef = @"Undo";
        public static string QAT_Undo
        {
            get { return GetText(QAT_UndoId, QAT_UndoDef); }
        }

        /// <summary>
        /// Redo on the toolbar, paired with Menu_Redo.
        /// </summary>
        private const string QAT_RedoId = @"QAT_Redo";
        private const string QAT_RedoDef = @"Redo";
        public static string QAT_Redo
        {
            get { return GetText(QAT_RedoId, QAT_RedoDef); }
        }


        /// <summary>
        /// Recent Files on the toolbar, worded differently from Menu_OpenRecentFile.
        /// </summary>
        private const string QAT_OpenRecentId = @"QAT_OpenRecent";
        private const string QAT_OpenRecentDef = @"Recent Files";
        public static string QAT_OpenRecent
        {
            get { return GetText(QAT_OpenRecentId, QAT_OpenRecentDef); }
        }

        #endregion

        #region QAT同样的菜单项

        /// <summary>
        /// Menu versions of the toolbar commands. The region name says they match the QAT items,
        /// but the keys are separate.
        /// </summary>
        private const string Menu_MinimizeRibbonId = @"Menu_MinimizeRibbon";
        private const string Menu_MinimizeRibbonDef = @"Minimize the Ribbon";
        public static string Menu_MinimizeRibbon
        {
            get { return GetText(Menu_MinimizeRibbonId, Menu_MinimizeRibbonDef); }
        }


        /// <summary>
        /// Quick Print menu text.
        /// </summary>
        private const string Menu_QuickPrintId = @"Menu_QuickPrint";
        private const string Menu_QuickPrintDef = @"Quick Print";
        public static string Menu_QuickPrint
        {
            get { return GetText(Menu_QuickPrintId, Menu_QuickPrintDef); }
        }


        /// <summary>
        /// Print Preview and Print menu text.
        /// </summary>
        private const string Menu_PreviewandPrintId = @"Menu_PreviewandPrint";
        private const string Menu_PreviewandPrintDef = @"Print Preview and Print";
        public static string Menu_PreviewandPrint
        {
            get { return GetText(Menu_PreviewandPrintId, Menu_PreviewandPrintDef); }
        }


        /// <summary>
        /// Undo menu text, separate from QAT_Undo.
        /// </summary>
        private const string Menu_UndoId = @"Menu_Undo";
        private const string Menu_UndoDef = @"Undo";
        public static string Menu_Undo
        {
            get { return GetText(Menu_UndoId, Menu_UndoDef); }
        }


        /// <summary>
        /// Redo menu text.
        /// </summary>
        private const string Menu_RedoId = @"Menu_Redo";
        private const string Menu_RedoDef = @"Redo";
        public static string Menu_Redo
        {
            get { return GetText(Menu_RedoId, Menu_RedoDef); }
        }


        /// <summary>
        /// Open Recent File menu text.
        /// </summary>
        private const string Menu_OpenRecentFileId = @"Menu_OpenRecentFile";
        private const string Menu_OpenRecentFileDef = @"Open Recent File";
        public static string Menu_OpenRecentFile
        {
            get { return GetText(Menu_OpenRecentFileId, Menu_OpenRecentFileDef); }
        }



        #endregion

        #region 打开文件对话框 的检查 OpenFilePDFConverterCheck

        /// <summary>
        /// Pattern with the file name in single quotes. Formatting with "a.pdf" gives The file
        /// 'a.pdf' could not be found…
        /// </summary>
        private const string FileNotFoundId = @"Info_FileNotFound";
        private const string FileNotFoundDef = @"The file '{0}' could not be found, please check the file name and try again.";
        /// <summary>
        /// 0为文件名 
        /// 文件'
        /// {0}'找不到 请检查文件名
        /// </summary>
        public static string FileNotFound
        {
            get { return GetText(FileNotFoundId, FileNotFoundDef); }
        }

        /// <summary>
        /// Pattern with the file name in single quotes, for a document without pages.
        /// </summary>
        private const string NoPagesId = @"Info_NoPages";
        private const string NoPagesDef = @"Could not open '{0}' because it has no pages.";
        /// <summary>
        /// 0为文件名
        /// 无法打开'{0}' 因为它无页面
        /// </summary>
        public static string NoPages
        {
            get { return GetText(NoPagesId, NoPagesDef); }
        }


        /// <summary>
        /// Plain password request with no file name.
        /// </summary>
        private const string PasswordNotCorrectId = @"Info_PasswordNotCorrect";
        private const string PasswordNotCorrectDef = @"Please enter correct password.";
        /// <summary>
        /// 请输入正确的密码
        /// </summary>
        public static string PasswordNotCorrect
        {
            get { return GetText(PasswordNotCorrectId, PasswordNotCorrectDef); }
        }

        /// <summary>
        /// Text for an access mode that cannot be used, with no placeholder for the mode.
        /// </summary>
        private const string ModeNotSurportId = @"Info_ModeNotSurport";
        private const string ModeNotSurportDef = @"Access mode do not surport.";
        public static string ModeNotSurport
        {
            get { return GetText(ModeNotSurportId, ModeNotSurportDef); }
        }
        #endregion

        #region 工具栏

        #region FormMain 工具栏
        /// <summary>
        /// 副本
        /// </summary>

        private const string CopyofId = @"Info_Copyof";
        /// <summary>
        /// Starts with a hyphen and has no placeholder, so it reads as a suffix added to another
        /// name.
        /// </summary>
        private const string CopyofDef = @"-Copy";
        public static string Copyof
        {
            get { return GetText(CopyofId, CopyofDef); }
        }
        #region 工具完成

        #region 转换

        /// <summary>
        /// Statement that the document must be saved before conversion; ConvertSaveInfo below is
        /// the question form.
        /// </summary>
        private const string ConvertMustSaveId = @"Info_ConvertMustSave";
        private const string ConvertMustSaveDef = @"Please save the document before converting it.";
        public static string ConvertMustSave
        {
            get { return GetText(ConvertMustSaveId, ConvertMustSaveDef); }
        }
        #endregion
        #region 转换确认
        /// <summary>
        /// Question form of the save-before-convert notice, for a yes/no prompt.
        /// </summary>
        private const string ConvertSaveInfoId = @"Info_ConvertSaveInfo";
        private const string ConvertSaveInfoDef = @"Would you like to save the document before converting it?";
        public static string ConvertSaveInfo
        {
            get { return GetText(ConvertSaveInfoId, ConvertSaveInfoDef); }
        }
        #endregion
        #region 邮件确认

        /// <summary>
        /// Statement that saving must come before emailing; EmailSave below is the question form.
        /// </summary>
        private const string EmailMustSaveId = @"Info_EmailMustSave";
        private const string EmailMustSaveDef = @"Please save the document before sending it as attachment.";
        public static string EmailMustSave
        {
            get { return GetText(EmailMustSaveId, EmailMustSaveDef); }
        }


        /// <summary>
        /// Question form of the email notice.
        /// </summary>
        private const string EmailSaveId = @"Info_EmailSave";
        private const string EmailSaveDef = @"Would you like to save the document before sending it as attachment?";
        public static string EmailSave
        {
            get { return GetText(EmailSaveId, EmailSaveDef); }
        }

        #endregion

        #region 插入页面操作

        /// <summary>
        /// Failure text for inserting pages, different from InsertImageErr.
        /// </summary>
        private const string InsertPageFailedId = @"Info_InsertPageFailed";
        private const string InsertPageFailedDef = @"Insert page failed.";
        public static string InsertPageFailed
        {
            get { return GetText(InsertPageFailedId, InsertPageFailedDef); }
        }

        #endregion

        #region 拆分相关

        /// <summary>
        /// Save-before-split notice, worded like ConvertMustSave.
        /// </summary>
        private const string SplitSaveInfoId = @"Info_SplitSaveInfo";
        private const string SplitSaveInfoDef = @"Please save the document before splitting it.";
        public static string SplitSaveInfo
        {
            get { return GetText(SplitSaveInfoId, SplitSaveInfoDef); }
        }

        #endregion
        #endregion

        #region 工具栏 工具

        #region 工具菜单

        /// <summary>
        /// First tool-menu item. Info_MenuItemInsStickyNote further down has the same default under
        /// another key.
        /// </summary>
        private const string Menu_InsStickyNoteId = @"Menu_InsStickyNote";
        private const string Menu_InsStickyNoteDef = @"Insert Sticky Note";
        public static string Menu_InsStickyNote
        {
            get { return GetText(Menu_InsStickyNoteId, Menu_InsStickyNoteDef); }
        }

        /// <summary>
        /// Previous View item, paired with Next View.
        /// </summary>
        private const string Menu_PreViewId = @"Menu_PreView";
        private const string Menu_PreViewDef = @"Previous View";
        public static string Menu_PreView
        {
            get { return GetText(Menu_PreViewId, Menu_PreViewDef); }
        }


        /// <summary>
        /// Next View item.
        /// </summary>
        private const string Menu_NextViewId = @"Menu_NextView";
        private const string Menu_NextViewDef = @"Next View";
        public static string Menu_NextView
        {
            get { return GetText(Menu_NextViewId, Menu_NextViewDef); }
        }

        /// <summary>
        /// Text Editor item.
        /// </summary>
        private const string Menu_TxtEditorId = @"Menu_TxtEditor";
        private const string Menu_TxtEditorDef = @"Text Editor";
        public static string Menu_TxtEditor
        {
            get { return GetText(Menu_TxtEditorId, Menu_TxtEditorDef); }
        }

        /// <summary>
        /// Move Tool item.
        /// </summary>
        private const string Menu_MoveToolId = @"Menu_MoveTool";
        private const string Menu_MoveToolDef = @"Move Tool";
        public static string Menu_MoveTool
        {
            get { return GetText(Menu_MoveToolId, Menu_MoveToolDef); }
        }

        /// <summary>
        /// Insert Bookmark item; the bookmark context menu has the same default under its own key.
        /// </summary>
        private const string Menu_InsBKId = @"Menu_InsBK";
        private const string Menu_InsBKDef = @"Insert Bookmark";
        public static string Menu_InsBK
        {
            get { return GetText(Menu_InsBKId, Menu_InsBKDef); }
        }

        /// <summary>
        /// Select Tool item.
        /// </summary>
        private const string Menu_SelectToolId = @"Menu_SelectTool";
        private const string Menu_SelectToolDef = @"Select Tool";
        public static string Menu_SelectTool
        {
            get { return GetText(Menu_SelectToolId, Menu_SelectToolDef); }
        }

        /// <summary>
        /// Hand Tool item.
        /// </summary>
        private const string Menu_HandToolId = @"Menu_HandTool";
        private const string Menu_HandToolDef = @"Hand Tool";
        public static string Menu_HandTool
        {
            get { return GetText(Menu_HandToolId, Menu_HandToolDef); }
        }




        /// <summary>
        /// Highlight tool item, separate from the Highlight annotation name.
        /// </summary>
        private const string Menu_HighlightId = @"Menu_Highlight";
        private const string Menu_HighlightDef = @"Highlight";
        public static string Menu_Highlight
        {
            get { return GetText(Menu_HighlightId, Menu_HighlightDef); }
        }

        /// <summary>
        /// Strikethrough tool item, separate from the annotation name with the same text.
        /// </summary>
        private const string Menu_StrikethroughId = @"Menu_Strikethrough";
        private const string Menu_StrikethroughDef = @"Strikethrough";
        public static string Menu_Strikethrough
        {
            get { return GetText(Menu_StrikethroughId, Menu_StrikethroughDef); }
        }


        /// <summary>
        /// Insert Note to Text item.
        /// </summary>
        private const string Menu_InsNoteToTxtId = @"Menu_InsNoteToTxt";
        private const string Menu_InsNoteToTxtDef = @"Insert Note to Text";
        public static string Menu_InsNoteToTxt
        {
            get { return GetText(Menu_InsNoteToTxtId, Menu_InsNoteToTxtDef); }
        }

        /// <summary>
        /// Copy item.
        /// </summary>
        private const string Menu_CopyId = @"Menu_Copy";
        private const string Menu_CopyDef = @"Copy";
        public static string Menu_Copy
        {
            get { return GetText(Menu_CopyId, Menu_CopyDef); }
        }

        /// <summary>
        /// Insert Link item; New Link further down is a different key with a different default.
        /// </summary>
        private const string Menu_InsLinkId = @"Menu_InsLink";
        private const string Menu_InsLinkDef = @"Insert Link";
        public static string Menu_InsLink
        {
            get { return GetText(Menu_InsLinkId, Menu_InsLinkDef); }
        }

        /// <summary>
        /// The key says SelectPage while the default reads Select All.
        /// </summary>
        private const string Menu_SelectPageId = @"Menu_SelectPage";
        private const string Menu_SelectPageDef = @"Select All";
        public static string Menu_SelectPage
        {
            get { return GetText(Menu_SelectPageId, Menu_SelectPageDef); }
        }
        #endregion

        #region 右键菜单文本框相关

        /// <summary>
        /// Cut item of the text-box context menu; its summary quotes the older Chinese label.
        /// </summary>
        private const string Menu_CutId = @"Menu_Cut";
        private const string Menu_CutDef = @"Cut";
        /// <summary>
        ///  MenuText_Cut,MenuItem.Text ="剪切";
        /// </summary>
        public static string Menu_Cut
        {
            get { return GetText(Menu_CutId, Menu_CutDef); }
        }


        /// <summary>
        /// Paste item of the same menu.
        /// </summary>
        private const string Menu_PasteId = @"Menu_Paste";
        private const string Menu_PasteDef = @"Paste";
        /// <summary>
        /// MenuText_Paste,MenuItem.Text ="粘贴";
        /// </summary>
        public static string Menu_Paste
        {
            get { return GetText(Menu_PasteId, Menu_PasteDef); }
        }

        /// <summary>
        /// Delete item, the same default as the annotation menu's delete under another key.
        /// </summary>
        private const string Menu_DeleteId = @"Menu_Delete";
        private const string Menu_DeleteDef = @"Delete";
        public static string Menu_Delete
        {
            get { return GetText(Menu_DeleteId, Menu_DeleteDef); }
        }
        #endregion

        #endregion
        #region 缩略图右键

        /// <summary>
        /// Clockwise rotation item of the thumbnail menu. Menu_CounterClockwise sits in the picture
        /// region further down.
        /// </summary>
        private const string Menu_ClockwiseId = @"Menu_Clockwise";
        private const string Menu_ClockwiseDef = @"Rotate Clockwise";
        public static string Menu_Clockwise
        {
            get { return GetText(Menu_ClockwiseId, Menu_ClockwiseDef); }
        } 
        #endregion
        #region 内容对话框中的信息

        #region 超链接

        /// <summary>
        /// Edit Link title under the Info_ prefix, with the same default as the menu item key.
        /// </summary>
        private const string EditLinkId = @"Info_EditLink";
        private const string EditLinkDef = @"Edit Link";
        public static string EditLink
        {
            get { return GetText(EditLinkId, EditLinkDef); }
        }
        #endregion
        #region 批注

        #region 默认属性


        /// <summary>
        /// The constant is MakeDefaultId, but its value uses the Menu_ prefix, Menu_MakeDefault.
        /// </summary>
        private const string MakeDefaultId = @"Menu_MakeDefault";
        private const string MakeDefaultDef = @"Make Current Properties Default";
        /// <summary>
        ///  MakeDefault.Text = "设置为默认值"
        /// </summary>
        public static string MakeDefault
        {
            get { return GetText(MakeDefaultId, MakeDefaultDef); }
        }

        #endregion
        #region 批注菜单

        /// <summary>
        /// Properties item of the annotation menu.
        /// </summary>
        private const string Menu_PropertiesId = @"Menu_Properties";
        private const string Menu_PropertiesDef = @"Properties";
        public static string Menu_Properties
        {
            get { return GetText(Menu_PropertiesId, Menu_PropertiesDef); }
        }

        /// <summary>
        /// Open Pop-Up Note item.
        /// </summary>
        private const string Menu_OpenPopId = @"Menu_OpenPop";
        private const string Menu_OpenPopDef = @"Open Pop-Up Note";
        public static string Menu_OpenPop
        {
            get { return GetText(Menu_OpenPopId, Menu_OpenPopDef); }
        }
        #endregion

        #endregion
        #region 图片

        /// <summary>
        /// Horizontal flip item for pictures.
        /// </summary>
        private const string Menu_FlipHorizontalId = @"Menu_FlipHorizontal";
        private const string Menu_FlipHorizontalDef = @"Flip Horizontal";
        public static string Menu_FlipHorizontal
        {
            get { return GetText(Menu_FlipHorizontalId, Menu_FlipHorizontalDef); }
        }

        /// <summary>
        /// Vertical flip item, paired with the horizontal one.
        /// </summary>
        private const string Menu_FlipVerticalId = @"Menu_FlipVertical";
        private const string Menu_FlipVerticalDef = @"Flip Vertical";
        public static string Menu_FlipVertical
        {
            get { return GetText(Menu_FlipVerticalId, Menu_FlipVerticalDef); }
        }


        /// <summary>
        /// The default is written CounterClockwise as one camel-cased word.
        /// </summary>
        private const string Menu_CounterClockwiseId = @"Menu_CounterClockwise";
        private const string Menu_CounterClockwiseDef = @"CounterClockwise";
        public static string Menu_CounterClockwise
        {
            get { return GetText(Menu_CounterClockwiseId, Menu_CounterClockwiseDef); }
        }

        /// <summary>
        /// The constant is named SelectPictureDlgTitleId, but the key is Info_SelectPicture,
        /// without "Dlg" or "Title".
        /// </summary>
        private const string SelectPictureDlgTitleId = @"Info_SelectPicture";
        private const string SelectPictureDlgTitleDef = @"Select Picture";
        /// <summary>
        /// 选择图片对话框标题
        /// </summary>
        public static string SelectPictureDlgTitle
        {
            get { return GetText(SelectPictureDlgTitleId, SelectPictureDlgTitleDef); }
        }

        /// <summary>
        /// Filter with four extensions in one pair, in the same form as WaterMarkImageFileFilter
        /// but listed in a different order.
        /// </summary>
        private const string SelectPictureDlgFileFilterId = @"Info_SelectPictureDlgFileFilter";
        private const string SelectPictureDlgFileFilterDef = @"All supported Images (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";
        /// <summary>
        /// 选择图片对话框过滤器
        /// </summary>
        public static string SelectPictureDlgFileFilter
        {
            get { return GetText(SelectPictureDlgFileFilterId, SelectPictureDlgFileFilterDef); }
        }



        #endregion
        #region 文本换行

        /// <summary>
        /// Ends with "to" and a blank, so the spacing value is added after it by the caller.
        /// </summary>
        private const string EnlargeLineNoteId = @"Info_EnlargeLineNote";
        private const string EnlargeLineNoteDef = @"Change line spacing of topics to ";
        /// <summary>
        /// 更改主题行距
        /// </summary>
        public static string EnlargeLineNote
        {
            get { return GetText(EnlargeLineNoteId, EnlargeLineNoteDef); }
        }
        #endregion

        #region 字体

        #region 错误信息

        /// <summary>
        /// Error text for a font that is not available. It has no placeholder;
        /// Info_Info_FontComboBox_NotFound further down names the font.
        /// </summary>
        private const string Error_InvalidFontId = @"Error_InvalidFont";
        private const string Error_InvalidFontDef = @"The font is not available on your system.";
        /// <summary>
        /// 无效的字体
        /// </summary>
        public static string Error_InvalidFont
        {
            get { return GetText(Error_InvalidFontId, Error_InvalidFontDef); }
        }


        /// <summary>
        /// Same default as NumberArea, ending at "between", so the caller adds the range after it.
        /// </summary>
        private const string Error_FontSizeAreaId = @"Error_FontSizeArea";
        private const string Error_FontSizeAreaDef = @"The number must be between";
        /// <summary>
        /// 无效的字体大小
        /// </summary>
        public static string Error_FontSizeArea
        {
            get { return GetText(Error_FontSizeAreaId, Error_FontSizeAreaDef); }
        }

        #endregion
        #region OCR
        //NoInstallOCR
        private const string Info_NoInstallOCRId = @"Info_NoInstallOCR";
        /// <summary>
        /// Shorter OCR plug-in notice than OcrNotLoadDef, under its own key.
        /// </summary>
        private const string Info_NoInstallOCRDef = @"The OCR function is available after you purchase the OCR plug-in.";
        public static string Info_NoInstallOCR
        {
            get { return GetText(Info_NoInstallOCRId, Info_NoInstallOCRDef); }
        }
        #endregion
        #endregion

        #region 一个窗口限制

        /// <summary>
        /// Pattern with {0} as a window count. Formatting with 2 gives You have already opened 2
        /// windows…
        /// </summary>
        private const string NotAllowOpenNewFormId = @"Info_NotAllowOpenNewForm";
        private const string NotAllowOpenNewFormDef = @"You have already opened {0} windows and could not open new windows.";
        /// <summary>
        /// 不允许打开了
        /// </summary>
        public static string NotAllowOpenNewForm
        {
            get { return GetText(NotAllowOpenNewFormId, NotAllowOpenNewFormDef); }
        }
        #endregion

        #region 关闭提示

        /// <summary>
        /// Pattern with the document name in single quotes, for the save-before-closing prompt.
        /// </summary>
        private const string SaveFile_ClosingId = @"Info_SaveFile_Closing";
        private const string SaveFile_ClosingDef = @"Do you want to save changes to '{0}' before closing?";
        public static string SaveFile_Closing
        {
            get { return GetText(SaveFile_ClosingId, SaveFile_ClosingDef); }
        }
        #endregion
        #endregion

        #endregion

        #endregion

        #endregion

        #region 通用按钮文本

        /// <summary>
        /// The common button texts break the Def naming: the default constants here are OkString,
        /// CancelString and so on.
        /// </summary>
        private const string Info_OkId = @"Info_Ok";
        private const string OkString = "OK";

        public static string Info_Ok
        {
            get { return GetText(Info_OkId, OkString); }
        }

        /// <summary>
        /// Cancel button text; the tcmsDraf menu's cancel has the same default under another key.
        /// </summary>
        private const string Info_CancelId = @"Info_Cancel";
        private const string CancelString = "Cancel";

        public static string Info_Cancel
        {
            get { return GetText(Info_CancelId, CancelString); }
        }



        /// <summary>
        /// Abort button text.
        /// </summary>
        private const string Info_AbortId = @"Info_Abort";
        private const string AbortString = "Abort";

        public static string Info_Abort
        {
            get { return GetText(Info_AbortId, AbortString); }
        }

        /// <summary>
        /// The key and property keep the spelling Igore, and the default reads Ignore.
        /// </summary>
        private const string Info_IgoreId = @"Info_Igore";
        private const string IgoreString = "Ignore";

        public static string Info_Igore
        {
            get { return GetText(Info_IgoreId, IgoreString); }
        }

        /// <summary>
        /// Retry button text.
        /// </summary>
        private const string Info_RetryId = @"Info_Retry";
        private const string RetryString = "Retry";

        public static string Info_Retry
        {
            get { return GetText(Info_RetryId, RetryString); }
        }

        /// <summary>
        /// Yes button text, with the default constant back to the Def naming.
        /// </summary>
        private const string Info_YesId = @"Info_Yes";
        private const string Info_YesDef = @"Yes";

        /// <summary>
        /// "是"
        /// </summary>
        public static string Info_Yes
        {
            // The getter is written out over several lines, but it makes the same single GetText
            // call as the one-line getters.
            get
            {
                return GetText(Info_YesId, Info_YesDef);
            }
        }

        /// <summary>
        /// No button text, paired with Info_Yes.
        /// </summary>
        private const string Info_NoId = @"Info_No";
        private const string Info_NoDef = @"No";

        /// <summary>
        /// "否"
        /// </summary>
        public static string Info_No
        {
            // Same multi-line form as Info_Yes, with no extra logic.
            get
            {
                return GetText(Info_NoId, Info_NoDef);
            }
        }

        #endregion

        #region 密码长度 打印 工具提示

        #region 提示信息改为微软原有的格式 Format

        /// <summary>
        /// Pattern whose {0} is the password length limit. Formatting with 32 gives The password
        /// should contain less than 32 characters… The limit itself is not kept here.
        /// </summary>
        private const string Info_MaxUserPwId = @"Info_MaxUserPw";
        private const string MaxUserPw = @"The password should contain less than {0} characters, please check the open password or permission password.";

        /// <summary>
        /// 设定用户密码时过长
        /// </summary>
        public static string Info_MaxUserPw { get { return GetText(Info_MaxUserPwId, MaxUserPw); } }



        /// <summary>
        /// Same default as MaxUserPw under a separate key, so the owner-password text can differ in
        /// wording only.
        /// </summary>
        private const string Info_MaxOwnerPwId = @"Info_MaxOwnerPw";
        private const string MaxOwnerPw = @"The password should contain less than {0} characters, please check the open password or permission password.";

        /// <summary>
        ///设定权限密码时过长
        /// </summary>
        public static string Info_MaxOwnerPw { get { return GetText(Info_MaxOwnerPwId, MaxOwnerPw); } }





        #endregion


        #region 打印相关

        /// <summary>
        /// Error text for an output folder that cannot be written. It has no placeholder for the
        /// path.
        /// </summary>
        private const string Info_DirCanNotWriteId = @"Info_DirCanNotWrite";
        private const string DirCanNotWrite = @"The output folder can not be written.";

        /// <summary>
        /// "临时文件夹路径中的文件不可写"
        /// </summary>
        public static string Info_DirCanNotWrite
        {
            get
            {
                return GetText(Info_DirCanNotWriteId, DirCanNotWrite);
            }
        }

        /// <summary>
        /// Text for files that could not be turned into PDF, with "(s)" covering one or many.
        /// </summary>
        private const string Info_NotPrintFilesId = @"Info_NotPrintFiles";
        private const string NotPrintFiles = @"Some file(s) can not be created as PDF.";

        /// <summary>
        /// "有文件出错，不能打印上面的文件"
        /// </summary>
        public static string Info_NotPrintFiles
        {
            get
            {
                return GetText(Info_NotPrintFilesId, NotPrintFiles);
            }
        } 

        #endregion

        #region 功能泡泡

        /// <summary>
        /// Tooltip keys add _Tooltip to the item's key, so Menu_MenuPencil_MenuItemPencilEraser
        /// keeps a separate key for its tooltip.
        /// </summary>
        private const string Info_Menu_MenuPencil_MenuItemPencilEraser_Tooltip_Id = @"Menu_MenuPencil_MenuItemPencilEraser_Tooltip";
        /// <summary>
        /// Two verbatim literals joined with +. The compiler folds them into a single constant, so
        /// the const declaration is valid and the text has no break where they join.
        /// </summary>
        private const string Menu_MenuPencil_MenuItemPencilEraser_Tooltip = @"Click and drag the pointer over the areas of pencil " +
                                          @"drawing you want to erase.";

        /// <summary>
        /// 取消铅笔
        /// </summary>
        public static string Info_Menu_MenuPencil_MenuItemPencilEraser_Tooltip
        {
            get
            {
                return GetText(Info_Menu_MenuPencil_MenuItemPencilEraser_Tooltip_Id, Menu_MenuPencil_MenuItemPencilEraser_Tooltip);
            }
        }


        /// <summary>
        /// Tooltip for the Insert Text Box item, built by adding _Tooltip to that item's key.
        /// </summary>
        private const string Info_Menu_menuTextBox_MenuItemInsTxtBox_Tooltip_Id = @"Menu_menuTextBox_MenuItemInsTxtBox_Tooltip";
        private const string Menu_menuTextBox_MenuItemInsTxtBox_Tooltip = "Insert a text box to the document.";
        /// <summary>
        /// 按钮:插入文本框(Menu_menuTextBox_MenuItemInsTxtBox)
        /// </summary>
        public static string Info_Menu_menuTextBox_MenuItemInsTxtBox_Tooltip
        {
            get
            {
                return GetText(Info_Menu_menuTextBox_MenuItemInsTxtBox_Tooltip_Id, Menu_menuTextBox_MenuItemInsTxtBox_Tooltip);
            }
        }
        /// <summary>
        /// Tooltip for Delete Watermark; the default says all watermarks.
        /// </summary>
        private const string Info_Menu_MenuWatermark_MenuItemDelWatermark_Tooltip_Id = @"Menu_MenuWatermark_MenuItemDelWatermark_Tooltip";
        private const string Menu_MenuWatermark_MenuItemDelWatermark_Tooltip = "Delete all watermarks in the document.";
        /// <summary>
        /// 按钮:删除水印（strMenu_MenuWatermark_MenuItemDelWatermark）
        /// </summary>
        public static string Info_Menu_MenuWatermark_MenuItemDelWatermark_Tooltip
        {
            get
            {
                return GetText(Info_Menu_MenuWatermark_MenuItemDelWatermark_Tooltip_Id, Menu_MenuWatermark_MenuItemDelWatermark_Tooltip);
            }
        }


        /// <summary>
        /// Tooltip for the watermark update item, keyed from its designer-style item name.
        /// </summary>
        private const string Info_Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip_Id = @"Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip";
        private const string Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip = @"Update watermark in the document.";


        public static string Info_Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip
        {
            get
            {
                return GetText(Info_Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip_Id, Menu_MenuWatermark_replaceWatermarkToolStripMenuItem1_Tooltip);
            }
        }

        /// <summary>
        /// Tooltip for Edit Link, keyed from Menu_menuInsLink_MenuItemInsEditLink.
        /// </summary>
        private const string Info_Menu_menuInsLink_MenuItemInsEditLink_Tooltip_Id = @"Menu_menuInsLink_MenuItemInsEditLink_Tooltip";
        private const string Menu_menuInsLink_MenuItemInsEditLink_Tooltip = "Edit links in the document.";

        public static string Info_Menu_menuInsLink_MenuItemInsEditLink_Tooltip
        {
            get
            {
                return GetText(Info_Menu_menuInsLink_MenuItemInsEditLink_Tooltip_Id, Menu_menuInsLink_MenuItemInsEditLink_Tooltip);
            }
        }

        /// <summary>
        /// Navigator panel titles: Thumbnail, Bookmark, Search and Annotation, four keys under the
        /// Title_Navigator_ prefix.
        /// </summary>
        private const string Info_Title_Navigator_Thumbnail_Id = @"Title_Navigator_Thumbnail";
        private const string Title_Navigator_Thumbnail = "Thumbnail";


        public static string Info_Title_Navigator_Thumbnail
        {
            get
            {
                return GetText(Info_Title_Navigator_Thumbnail_Id, Title_Navigator_Thumbnail);
            }
        }

        /// <summary>
        /// Bookmark panel title, separate from the bookmark menu texts.
        /// </summary>
        private const string Info_Title_Navigator_Bookmark_Id = @"Title_Navigator_Bookmark";
        private const string Title_Navigator_Bookmark = "Bookmark";


        public static string Info_Title_Navigator_Bookmark
        {
            get
            {
                return GetText(Info_Title_Navigator_Bookmark_Id, Title_Navigator_Bookmark);
            }
        }

        /// <summary>
        /// Two constants declared on one line; the key and default are kept apart in the same way
        /// as the other pairs.
        /// </summary>
        private const string Info_Title_Navigator_Search_Id = @"Title_Navigator_Search"; private const string Title_Navigator_Search = "Search";


        public static string Info_Title_Navigator_Search
        {
            get
            {
                return GetText(Info_Title_Navigator_Search_Id, Title_Navigator_Search);
            }
        }

        /// <summary>
        /// Annotation panel title, the fourth navigator title.
        /// </summary>
        private const string Info_Title_Navigator_Annotation_Id = @"Title_Navigator_Annotation";
        private const string Title_Navigator_Annotation = "Annotation";

        public static string Info_Title_Navigator_Annotation
        {
            get
            {
                return GetText(Info_Title_Navigator_Annotation_Id, Title_Navigator_Annotation);
            }
        }

        // 工具栏的工具名
        private const string Info_MenuItemInsStickyNoteId = @"Info_MenuItemInsStickyNote";
        private const string MenuItemInsStickyNote = "Insert Sticky Note";

        public static string Info_MenuItemInsStickyNote
        {
            get
            {
                return GetText(Info_MenuItemInsStickyNoteId, MenuItemInsStickyNote);
            }
        }

        /// <summary>
        /// New Watermark tool name, next to the AddWatermark text under another key.
        /// </summary>
        private const string Info_MenuItemNewWatermarkId = @"Info_MenuItemNewWatermark";
        private const string MenuItemNewWatermark = "New Watermark";


        public static string Info_MenuItemNewWatermark
        {
            get
            {
                return GetText(Info_MenuItemNewWatermarkId, MenuItemNewWatermark);
            }
        }

        private const string Info_MenuItemPencilId = @"Info_MenuItemPencil";
        /// <summary>
        /// The default keeps a trailing blank after Pencil, so the returned text is six characters,
        /// not five.
        /// </summary>
        private const string MenuItemPencil = "Pencil ";

        public static string Info_MenuItemPencil
        {
            get
            {
                return GetText(Info_MenuItemPencilId, MenuItemPencil);
            }
        }

        /// <summary>
        /// New Link tool name.
        /// </summary>
        private const string Info_MenuItemNewLinkId = @"Info_MenuItemNewLink";
        private const string MenuItemNewLink = "New Link";

        public static string Info_MenuItemNewLink
        {
            get
            {
                return GetText(Info_MenuItemNewLinkId, MenuItemNewLink);
            }
        }

        /// <summary>
        /// OCR tooltip text, the only OCR tooltip here.
        /// </summary>
        private const string Info_OCRNormalToolTipsId = @"Info_OCRNormalToolTips";
        private const string OCRNormalToolTips = "Recognize scanned image as searchable and editable texts.";

        public static string Info_OCRNormalToolTips
        {
            get
            {
                return GetText(Info_OCRNormalToolTipsId, OCRNormalToolTips);
            }
        }

        // create pdf failed
        private const string Info_CanNotCreatorId = @"Info_CanNotCreator";
        private const string CanNotCreator = @"Failed to create PDF because of some unexpected error.";

        public static string Info_CanNotCreator
        {
            get
            {
                return GetText(Info_CanNotCreatorId, CanNotCreator);
            }
        }

        //Information Icons 功能泡泡内容
        private const string Info_Info_MenuItemInsStickyNote_Tooltip_Id = @"Info_MenuItemInsStickyNote_Tooltip";
        private const string Info_MenuItemInsStickyNote_Tooltip = "Insert a sticky note to the document.";

        public static string Info_Info_MenuItemInsStickyNote_Tooltip
        {
            get
            {
                return GetText(Info_Info_MenuItemInsStickyNote_Tooltip_Id, Info_MenuItemInsStickyNote_Tooltip);
            }
        }

        /// <summary>
        /// Watermark tooltip, keyed as Info_MenuItemNewWatermark plus _Tooltip.
        /// </summary>
        private const string Info_Info_MenuItemNewWatermark_Tooltip_Id = @"Info_MenuItemNewWatermark_Tooltip";
        private const string Info_MenuItemNewWatermark_Tooltip = "Insert watermark to the document.";

        public static string Info_Info_MenuItemNewWatermark_Tooltip
        {
            get
            {
                return GetText(Info_Info_MenuItemNewWatermark_Tooltip_Id, Info_MenuItemNewWatermark_Tooltip);
            }
        }

        /// <summary>
        /// Pencil tooltip, keyed from Info_MenuItemPencil plus _Tooltip.
        /// </summary>
        private const string Info_Info_MenuItemPencil_Tooltip_Id = @"Info_MenuItemPencil_Tooltip";
        private const string Info_MenuItemPencil_Tooltip = "Click and drag the pointer to insert a freehand drawing in the document.";

        public static string Info_Info_MenuItemPencil_Tooltip
        {
            get
            {
                return GetText(Info_Info_MenuItemPencil_Tooltip_Id, Info_MenuItemPencil_Tooltip);
            }
        }

        /// <summary>
        /// Link tooltip naming three kinds of target in one sentence.
        /// </summary>
        private const string Info_Info_MenuItemNewLink_Tooltip_Id = @"Info_MenuItemNewLink_Tooltip";
        private const string Info_MenuItemNewLink_Tooltip = "Insert a link to the current document, another document or a Web page.";

        public static string Info_Info_MenuItemNewLink_Tooltip
        {
            get
            {
                return GetText(Info_Info_MenuItemNewLink_Tooltip_Id, Info_MenuItemNewLink_Tooltip);
            }
        }

        //C# tooltips
        #region

        private const string Info_Menu_menuStackWnd_MenuItemStackH_Tooltip_Id = @"Menu_menuStackWnd_MenuItemStackH_Tooltip";
        /// <summary>
        /// Tooltip for horizontal tiling, keyed from the stack-window item plus _Tooltip.
        /// </summary>
        private const string Menu_menuStackWnd_MenuItemStackH_Tooltip = @"Stack open program windows horizontally.";

        public static string Info_Menu_menuStackWnd_MenuItemStackH_Tooltip
        {
            get
            {
                return GetText(Info_Menu_menuStackWnd_MenuItemStackH_Tooltip_Id, Menu_menuStackWnd_MenuItemStackH_Tooltip);
            }
        }

        private const string Info_Menu_menuStackWnd_MenuItemStackV_Tooltip_Id = @"Menu_menuStackWnd_MenuItemStackV_Tooltip";
        /// <summary>
        /// Tooltip for vertical tiling, paired with the horizontal one.
        /// </summary>
        private const string Menu_menuStackWnd_MenuItemStackV_Tooltip = @"Stack open program windows vertically.";

        public static string Info_Menu_menuStackWnd_MenuItemStackV_Tooltip
        {
            get
            {
                return GetText(Info_Menu_menuStackWnd_MenuItemStackV_Tooltip_Id, Menu_menuStackWnd_MenuItemStackV_Tooltip);
            }
        }

        private const string Info_Info_FontComboBox_NotFound_Id = @"Info_FontComboBox_NotFound";
        /// <summary>
        /// Pattern with the font name in single quotes. Formatting with "Arial" gives …make sure
        /// this font 'Arial' exists really!
        /// </summary>
        private const string Info_FontComboBox_NotFound = @"There is no this font, Please make sure this font '{0}' exists really!";
        
        public static string Info_Info_FontComboBox_NotFound
        {
            get
            {
                return GetText(Info_Info_FontComboBox_NotFound_Id, Info_FontComboBox_NotFound);
            }
        }
        // 对话框的标题
        private const string Info_NewText_Default_Id = @"NewText_Default";
        /// <summary>
        /// Default text for a new text item, with no number added, so repeated items start with the
        /// same words.
        /// </summary>
        private const string NewText_Default = "New Text";

        public static string Info_NewText_Default
        {
            get
            {
                return GetText(Info_NewText_Default_Id, NewText_Default);
            }
        }

        private const string Info_FreeText_Default_Id = @"FreeText_Default";
        /// <summary>
        /// Default free-text content, the single word Text.
        /// </summary>
        private const string FreeText_Default = "Text";

        public static string Info_FreeText_Default
        {
            get
            {
                return GetText(Info_FreeText_Default_Id, FreeText_Default);
            }
        }


        // Toolbar Icons 搜索的工具提示
        private const string Info_StopSearchId = @"Info_StopSearch";
        /// <summary>
        /// The constant is Info_StopSearchId but the property is Info_StopSearchToolTips; the key
        /// value drops ToolTips.
        /// </summary>
        private const string StopSearchToolTips = "Stop Search.";


        public static string Info_StopSearchToolTips
        {
            get
            {
                return GetText(Info_StopSearchId, StopSearchToolTips);
            }
        }

        /// <summary>
        /// The constant is Info_StartSearchId while the key value is Info_StartSearchToolTips, so
        /// the constant name and key differ.
        /// </summary>
        private const string Info_StartSearchId = @"Info_StartSearchToolTips";
        private const string StartSearchToolTips = "Start Search.";

        public static string Info_StartSearchToolTips
        {
            get
            {
                return GetText(Info_StartSearchId, StartSearchToolTips);

            }
        }

        // 结果列表的标题项
        private const string Info_SearchListTitleItem_Result_Text_Id = @"SearchListTitleItem_Result_Text";
        /// <summary>
        /// Pattern whose {0} is a result count, followed by a full-width colon. Formatting with 7
        /// gives 7 results：
        /// </summary>
        private const string SearchListTitleItem_Result_Text = "{0} results：";

        public static string Info_SearchListTitleItem_Result_Text
        {
            get
            {
                return GetText(Info_SearchListTitleItem_Result_Text_Id, SearchListTitleItem_Result_Text);
            }
        }
        #endregion

        #endregion

        #endregion
        
        #region 获取多语言文本

        /// <summary>
        /// 获取多语言文本
        /// </summary>
        /// <param name="textId">设置
        /// 格式：模块名(一般为控件名)_对象名(有些控件为空)_属性名
        /// 例如：frmControlCenter_rbtnControlCenter_Text</param>
        /// <param name="defText">默认文本</param>
        /// <returns></returns>
        public static string GetText(string textId, string defText)
        {
            // Passes both arguments unchanged to the fully qualified ML.GetText and returns its
            // result as is. This method adds no caching, trimming or null handling, so a null
            // textId or defText reaches ML.GetText exactly as given. It is public, so other code
            // can call it with its own key and default, and every property getter here goes
            // through it.
            return (DORLAVIO.Localization.ML.GetText(textId, defText));
        } 
        #endregion

    }
}
