/*
 * Converts between PDF encryption permission flags and the editor's coarse print and permission
 * levels, and decides which editing commands are enabled for the open document. PermissionMgr
 * builds a ClrEncryptInfo from a chosen PrintType, PermissionType and copy flag, carrying some
 * flags over from the document's current user permissions read through
 * PermissionInfo.EncryptPermission, and maps those same flags back into the levels the UI shows.
 * PermissionInfo reads each flag from its PdfDocument on every access, and its Is properties
 * return false once CloseDoc has cleared the document. PrintMode and PermissonMode pair each enum
 * value with a localized caption for list controls.
 */
using System;
using System.Windows.Forms;

using PdfEditor.Base;
using PdfEditor.Utils;

namespace PdfEditor.BLL
{
    /// <summary>
    /// Reads and writes document passwords and permission levels, using PermissionInfo for the
    /// current user permissions and PdfDocument for the changes.
    /// </summary>
    public class PermissionMgr
    {
        /// <summary>
        /// pInfo is the source of current permissions for the level-based ChangePassword and the
        /// Get methods; doc is where passwords and encryption settings are written.
        /// </summary>
        PermissionInfo pInfo;
        PdfDocument doc;
        public PermissionMgr(PermissionInfo pInfo, PdfDocument doc)
        {
            this.pInfo = pInfo;
            this.doc = doc;
        }

        /// <summary>
        /// Both password checks query the CLR document directly rather than going through
        /// PermissionInfo.
        /// </summary>
        public bool HasUserPw
        {
            get { return doc.ClrDocument.HasUserPassword(); }
        }
        public bool HasOwnerPw
        {
            get { return doc.ClrDocument.HasOwnerPassword(); }
        }
        /// <summary>
        /// Passes the passwords to the document's two-argument ChangePassword without building any
        /// permission set here.
        /// </summary>
        public bool ChangePassword(string userPassword, string ownerPassword)
        {
            return doc.ChangePassword(userPassword, ownerPassword);
        }
        /// <summary>
        /// Builds the full encryption settings from the dialog's coarse choices and applies them
        /// with the passwords. Most flags come only from the chosen level. CreationOfTemplatePage
        /// and FillingOfFormFieldsOrSigning are OR-ed with the current user permissions, so a level
        /// below ExceptExtractPage keeps whatever the document already allowed.
        /// ContentCopyingForAccessibly is copied unchanged.
        /// </summary>
        public bool ChangePassword(string userPassword, string ownerPassword, PrintType printT, PermissionType permissionT, bool canCopying)
        {
            // These are the permissions tied to the user password, read before encItem is built so
            // the carried-over flags reflect the document as it is now.
            var curAccessPermissions = pInfo.EncryptPermission;

            nsPDFEditor_CLR.ClrDocument.ClrEncryptInfo encItem =
                new nsPDFEditor_CLR.ClrDocument.ClrEncryptInfo();
            // Encryption is dropped only when both passwords are null or empty; if either one is
            // set, RC4 is used. Example: user "" and owner "abc" gives RC4, while user null and
            // owner "" gives None.
            encItem.Algorithm = (string.IsNullOrEmpty(userPassword) && string.IsNullOrEmpty(ownerPassword))
                ? nsPDFEditor_CLR.ClrDocument.ClrEncryptionAlgorithm.None
                : nsPDFEditor_CLR.ClrDocument.ClrEncryptionAlgorithm.RC4;
            // The same key length is assigned even when Algorithm is None.
            encItem.KeyLength = (nsPDFEditor_CLR.ClrDocument.ClrEncryptionKeyLength)128;

            // The levels only partly nest: ExceptExtractPage turns on every editing flag below,
            // InsDelRotPage adds only DocumentAssembly, FieldSign adds form filling and signing,
            // and ComtFieldSign adds commenting on top of FieldSign. Example: ComtFieldSign gives
            // Commenting, FillingOfFormFields and Signing true, and ChangingTheDocument and
            // DocumentAssembly false.
            encItem.ChangingTheDocumentAllowed = (permissionT == PermissionType.ExceptExtractPage);
            encItem.DocumentAssemblyAllowed = (permissionT == PermissionType.InsDelRotPage || permissionT == PermissionType.ExceptExtractPage);
            encItem.CommentingAllowed = (permissionT == PermissionType.ComtFieldSign || permissionT == PermissionType.ExceptExtractPage);
            encItem.CreationOfTemplatePageAllowed = (permissionT == PermissionType.ExceptExtractPage || curAccessPermissions.CreationOfTemplatePageAllowed);

            encItem.FillingOfFormFieldsAllowed = (permissionT == PermissionType.FieldSign || permissionT == PermissionType.ComtFieldSign || permissionT == PermissionType.ExceptExtractPage);
            encItem.FillingOfFormFieldsOrSigningAllowed = (permissionT == PermissionType.ExceptExtractPage || curAccessPermissions.FillingOfFormFieldsOrSigningAllowed);
            encItem.SigningAllowed = (permissionT == PermissionType.FieldSign || permissionT == PermissionType.ComtFieldSign || permissionT == PermissionType.ExceptExtractPage);
            // Both LowDPI and HighDPI allow printing, only HighDPI allows high-quality printing,
            // and PrintType.None clears both flags.
            encItem.PrintingAllowed = (printT == PrintType.LowDPI || printT == PrintType.HighDPI);
            encItem.HighQualityPrintingAllowed = (printT == PrintType.HighDPI);
            // Copying comes straight from the caller's flag, independent of the permission level
            // chosen.
            encItem.ContentCopyingAllowed = canCopying;
            encItem.ContentCopyingForAccessiblyAllowed = curAccessPermissions.ContentCopyingForAccessiblyAllowed;

            return doc.ChangePassword(userPassword, ownerPassword, encItem);
        }
        /// <summary>
        /// Reverses the print mapping used by ChangePassword. The high-quality flag is tested
        /// first, so a document with only PrintingAllowed reads back as LowDPI, and one with
        /// neither flag as None.
        /// </summary>
        public PrintType GetPrintingPermission()
        {
            PrintType pt = PrintType.None;
            var accessPermissions = pInfo.EncryptPermission;
            if (accessPermissions.HighQualityPrintingAllowed)
            {
                pt = PrintType.HighDPI;
            }
            else if (pInfo.EncryptPermission.PrintingAllowed)
            {
                pt = PrintType.LowDPI;
            }
            else
            {
                pt = PrintType.None;
            }
            return pt;
        }
        /// <summary>
        /// Reads the same user-password copy flag that ChangePassword sets from canCopying.
        /// </summary>
        public bool GetCopyPermission()
        {
            return pInfo.EncryptPermission.ContentCopyingAllowed;
        }
        /// <summary>
        /// Maps the current user flags back to a level, testing the broadest combination first.
        /// DocumentAssembly alone is enough for InsDelRotPage, because that test comes before the
        /// ComtFieldSign and FieldSign tests. Example: Assembly, Filling and Signing true with
        /// Commenting false fails the first test and yields InsDelRotPage. Filling and Signing true
        /// with nothing else yields FieldSign.
        /// </summary>
        public PermissionType GetOwnerPermission()
        {
            var accessPermissions = pInfo.EncryptPermission;
            PermissionType permission = PermissionType.None;

            if (accessPermissions.FillingOfFormFieldsAllowed
                   && accessPermissions.SigningAllowed
                   && accessPermissions.CommentingAllowed
                   && accessPermissions.DocumentAssemblyAllowed)
            {
                permission = PermissionType.ExceptExtractPage;
            }
            else if (accessPermissions.DocumentAssemblyAllowed)
            {
                permission = PermissionType.InsDelRotPage;
            }
            else if (accessPermissions.FillingOfFormFieldsAllowed
                       && accessPermissions.SigningAllowed
                       && accessPermissions.CommentingAllowed)
            {
                permission = PermissionType.ComtFieldSign;
            }
            else if (accessPermissions.FillingOfFormFieldsAllowed
                       && accessPermissions.SigningAllowed)
            {
                permission = PermissionType.FieldSign;
            }
            else
            {
                permission = PermissionType.None;
            }
            return permission;
        }
    }
    /// <summary>
    /// Permission view over the open document. Nothing is cached: each Is property calls
    /// GetAccessPermissions again, and the Can properties combine those flags into per-command
    /// answers.
    /// </summary>
    public class PermissionInfo
    {
        private PdfDocument doc;
        public PermissionInfo(PdfDocument doc)
        {
            this.doc = doc;
        }
        /// <summary>
        /// Detaches the document. Afterwards every Is property and IsUserPerssion return false, and
        /// AuthorizationType falls back to UserPermission.
        /// </summary>
        public void CloseDoc()
        {
            this.doc = null;
        }
        /// <summary>
        /// Each Is property follows the same pattern: false when no document is attached, otherwise
        /// the matching flag from GetAccessPermissions.
        /// </summary>
        public bool IsDocAssembly
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().DocumentAssemblyAllowed;
                return false;
            }
        }
        public bool IsChangingTheDoc
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().ChangingTheDocumentAllowed;
                return false;
            }
        }
        public bool IsCommenting
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().CommentingAllowed;
                return false;
            }
        }
        public bool IsCopyingForAccessibly
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().ContentCopyingForAccessiblyAllowed;
                return false;
            }
        }
        public bool IsContentCopying
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().ContentCopyingAllowed;
                return false;
            }
        }
        public bool IsCreationOfTemplatePage
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().CreationOfTemplatePageAllowed;
                return false;
            }
        }
        public bool IsPageExtraction
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().PageExtractionAllowed;
                return false;
            }
        }
        public bool IsFillingFormFields
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().FillingOfFormFieldsAllowed;
                return false;
            }
        }
        public bool IsFillingFormFieldsOrSigning
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().FillingOfFormFieldsOrSigningAllowed;
                return false;
            }
        }

        public bool IsSigning
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().SigningAllowed;
                return false;
            }
        }

        public bool IsPrinting
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().PrintingAllowed;
                return false;
            }
        }
        public bool IsHighPrinting
        {
            get
            {
                if (doc != null)
                    return doc.GetAccessPermissions().HighQualityPrintingAllowed;
                return false;
            }
        }
        /// <summary>
        /// Returns false when no document is attached, whereas AuthorizationType reports
        /// UserPermission in that case.
        /// </summary>
        public bool IsUserPerssion
        {
            get { return doc != null && doc.GetAuthorizationType() == nsPDFEditor_CLR.ClrDocument.ClrPermissionType.UserPermission; }
        }
        //可以编辑文本
        public bool CanToEditTxtMode { get { return IsChangingTheDoc; } }
        //可编辑链接
        public bool CanToEditLinkMode { get { return IsCommenting; } }
        //可编辑对象
        public bool CanToEditObjMode { get { return IsChangingTheDoc; } }
        //可添加书签
        public bool CanInsBookmark { get { return IsCommenting && IsDocAssembly; } }
        //可修改书签名
        public bool CanRenameBookmark { get { return IsCommenting; } }
        //可删除书签
        public bool CanDelBookmark { get { return IsCommenting; } }
        //可移动书签
        public bool CanMoveBookmark { get { return IsCommenting; } }
        //可设置书签目标
        public bool CanSetBookmarkTarget { get { return IsCommenting; } }
        //可添加水印
        public bool CanInsWatermark { get { return IsChangingTheDoc; } }
        //可添加链接
        public bool CanInsLink { get { return IsCommenting; } }
        //可添加图像
        public bool CanInsImage { get { return IsChangingTheDoc; } }
        //可添加文本
        public bool CanInsText { get { return IsChangingTheDoc; } }
        //可添加注解
        public bool CanInsNote { get { return IsCommenting; } }
        //可添加划线
        public bool CanUnderline { get { return IsCommenting; } }
        //可添加标注
        public bool CanStrike { get { return IsCommenting; } }
        //可添加高亮
        public bool CanHighlight { get { return IsCommenting; } }
        //可添加标记
        public bool CanMarkups { get { return IsCommenting; } }
        //可添加铅笔
        public bool CanPencil { get { return IsCommenting; } }
        //可添加页
        public bool CanInsPage { get { return (IsChangingTheDoc || IsDocAssembly); } }
        //可删除页
        public bool CanDelPage { get { return (IsChangingTheDoc || IsDocAssembly); } }
        //可移动页
        public bool CanMovePage { get { return (IsChangingTheDoc || IsDocAssembly); } }
        //可抽取页
        public bool CanExtractPage { get { return IsPageExtraction; } }
        //可裁剪页
        public bool CanCropPage { get { return IsChangingTheDoc; } }
        //可拆分页
        public bool CanSplitPage { get { return IsChangingTheDoc; } }
        //可旋转页
        public bool CanRotatePage { get { return (IsChangingTheDoc || IsDocAssembly); } }
        //可添加注释
        public bool CanComment { get { return IsCommenting; } }

        /// <summary>
        /// Decides copy for the selection on the current page. Text, element and image selections
        /// also need the document's ContentCopying flag, while annotations and links only need the
        /// page item's own CanCopy. Any other selection type gives false, as does a missing editor
        /// or view or an empty view. CurPageIndex is used directly as an index into view.Items, so
        /// it must be within range whenever the view has items.
        /// </summary>
        public bool CanCopy(EditorProj editor, Controls.PdfListView view)
        {
            bool retValue = false;
            if (editor != null && view != null && view.Items.Count > 0)
            {
                var selectType = view.Items[editor.CurPageIndex].CurrentSelectObj.SelectObjType;
                var canopt = view.Items[editor.CurPageIndex].CanCopy();
                switch (selectType)
                {
                    case SelectObjType.Text:
                    case SelectObjType.Element:
                    case SelectObjType.Image:
                        retValue = IsContentCopying && canopt;
                        break;
                    case SelectObjType.Annotation:
                    case SelectObjType.Link:
                        retValue = canopt;
                        break;
                    default:
                        break;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Cutting removes what it copies, so page content needs ChangingTheDocument as well as
        /// ContentCopying, and annotations or links need Commenting. The page item's CanCut must
        /// also be true in each branch that can return true.
        /// </summary>
        public bool CanCut(EditorProj editor, Controls.PdfListView view)
        {
            bool retValue = false;
            if (editor != null && view != null && view.Items.Count > 0)
            {
                var selectType = view.Items[editor.CurPageIndex].CurrentSelectObj.SelectObjType;
                var isCut = view.Items[editor.CurPageIndex].CanCut();
                switch (selectType)
                {
                    case SelectObjType.Text:
                    case SelectObjType.Element:
                    case SelectObjType.Image:
                        retValue = IsChangingTheDoc && IsContentCopying && isCut;
                        break;
                    case SelectObjType.Annotation:
                    case SelectObjType.Link:
                        retValue = IsCommenting && isCut;
                        break;
                    default:
                        break;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Checks the type of what is on the clipboard, not the current selection. A clipboard type
        /// outside the five listed still returns the page item's CanPaste without any document
        /// flag, so the default branch is not a refusal.
        /// </summary>
        public bool CanPaste(EditorProj editor, Controls.PdfListView view)
        {
            bool retValue = false;
            if (editor != null && view != null && view.Items.Count > 0)
            {
                var clipObjType = PdfClipboard.ClipObjType;
                var canPaste = view.Items[editor.CurPageIndex].CanPaste();
                switch (clipObjType)
                {
                    case SelectObjType.Text:
                    case SelectObjType.Element:
                    case SelectObjType.Image:
                        retValue = IsChangingTheDoc && canPaste;
                        break;
                    case SelectObjType.Annotation:
                    case SelectObjType.Link:
                        retValue = IsCommenting && canPaste;
                        break;
                    default:
                        retValue = canPaste;
                        break;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Uses only document flags, with no page-item check. Deleting page content needs
        /// ChangingTheDocument, and deleting annotations or links needs Commenting.
        /// </summary>
        public bool CanDelete(EditorProj editor, Controls.PdfListView view)
        {
            bool retValue = false;
            if (editor != null && view != null && view.Items.Count > 0)
            {
                var selectType = view.Items[editor.CurPageIndex].CurrentSelectObj.SelectObjType;
                switch (selectType)
                {
                    case SelectObjType.Text:
                    case SelectObjType.Element:
                    case SelectObjType.Image:
                        retValue = IsChangingTheDoc;
                        break;
                    case SelectObjType.Annotation:
                    case SelectObjType.Link:
                        retValue = IsCommenting;
                        break;
                    default:
                        break;
                }
            }
            return retValue;
        }
        /// <summary>
        /// OCR is allowed outright under owner or unlimited authorization. Under any other type,
        /// all five of ContentCopying, FillingFormFields, Signing, Commenting and DocAssembly must
        /// be set. With no document, AuthorizationType reports UserPermission and every flag is
        /// false, so the result is false.
        /// </summary>
        public bool CanUseOCR
        {
            get {
                return (AuthorizationType == nsPDFEditor_CLR.ClrDocument.ClrPermissionType.OwnerPermission || AuthorizationType == nsPDFEditor_CLR.ClrDocument.ClrPermissionType.NotLimited || (IsContentCopying && IsFillingFormFields && IsSigning && IsCommenting && IsDocAssembly));
            }
        }
        public bool CanPrinting
        {
            get { return IsPrinting; }
        }
        public bool CanSigning
        {
            get { return IsSigning; }
        }
        public bool CanUserPerssion
        {
            get { return IsUserPerssion; }
        }
        /// <summary>
        /// Falls back to UserPermission when no document is attached, so CanUseOCR never treats a
        /// closed document as owner-authorized.
        /// </summary>
        public nsPDFEditor_CLR.ClrDocument.ClrPermissionType AuthorizationType
        {
            get
            {
                if (doc != null)
                    return doc.GetAuthorizationType();
                return nsPDFEditor_CLR.ClrDocument.ClrPermissionType.UserPermission;
            }
        }

        /// <summary>
        /// Unlike the Is properties, this reads the permissions tied to the user password, and it
        /// dereferences doc directly, so a document must be attached. PermissionMgr relies on it
        /// both to carry flags over and to read levels back.
        /// </summary>
        public nsPDFEditor_CLR.ClrDocument.ClrAccessPermissions EncryptPermission
        {
            get
            {
                return doc.GetUserAccessPermissions();
            }
        }
    }
    /// <summary>
    /// Fixed set of three print choices with localized captions. The constructor is private, so
    /// only the static instances exist, and ToString returns the caption so that list controls
    /// display it.
    /// </summary>
    public sealed class PrintMode
    {
        public PrintType printType;
        public string description;

        PrintMode(PrintType printType, string description)
        {
            this.printType = printType;
            this.description = description;
        }
        public override string ToString()
        {
            return description;
        }
        /// <summary>
        /// Returns the shared instance for an enum value; a value other than None, LowDPI or
        /// HighDPI throws.
        /// </summary>
        public static PrintMode PrintType2PrintMode(PrintType printtype)
        {
            switch (printtype)
            {
                case PrintType.None: return none;
                case PrintType.LowDPI: return lowDPI;
                case PrintType.HighDPI: return highDPI;
                default: throw new Exception("UnHandle PrintType.");
            }
        }

        public static readonly PrintMode none = new PrintMode(PrintType.None, global::BLL.CommonLanguages.PrintMode_None);
        public static readonly PrintMode lowDPI = new PrintMode(PrintType.LowDPI, global::BLL.CommonLanguages.PrintMode_Low);
        public static readonly PrintMode highDPI = new PrintMode(PrintType.HighDPI, global::BLL.CommonLanguages.PrintMode_High);

        /// <summary>
        /// Builds a new dictionary on each call, with keys 0 to 2 in None, LowDPI, HighDPI order;
        /// the int keys are assigned here and are not read from PrintType.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, PrintMode> All
        {
            get
            {
                System.Collections.Generic.Dictionary<int, PrintMode> ret = new System.Collections.Generic.Dictionary<int, PrintMode>();

                ret[0] = none;
                ret[1] = lowDPI;
                ret[2] = highDPI;

                return ret;
            }
        }
    }
    /// <summary>
    /// Same pattern as PrintMode, covering the five permission levels that ChangePassword and
    /// GetOwnerPermission use.
    /// </summary>
    public sealed class PermissonMode
    {
        public PermissionType permissionType;
        public string description;

        PermissonMode(PermissionType permissionType, string description)
        {
            this.permissionType = permissionType;
            this.description = description;
        }
        public override string ToString()
        {
            return description;
        }
        /// <summary>
        /// Any PermissionType outside the five handled levels throws instead of falling back to
        /// none.
        /// </summary>
        public static PermissonMode PermissionType2PermissonMode(PermissionType permissiontype)
        {
            switch (permissiontype)
            {
                case PermissionType.None: return none;
                case PermissionType.InsDelRotPage: return insDelRotPage;
                case PermissionType.FieldSign: return fieldSign;
                case PermissionType.ComtFieldSign: return comtFieldSign;
                case PermissionType.ExceptExtractPage: return exceptExtractPage;
                default: throw new Exception("UnHandle PermissionType.");
            }
        }

        public static readonly PermissonMode none = new PermissonMode(PermissionType.None, global::BLL.CommonLanguages.Permission_None);
        public static readonly PermissonMode insDelRotPage = new PermissonMode(PermissionType.InsDelRotPage, global::BLL.CommonLanguages.Permission_InsDelRotPage);
        public static readonly PermissonMode fieldSign = new PermissonMode(PermissionType.FieldSign, global::BLL.CommonLanguages.Permission_FieldSign);
        public static readonly PermissonMode comtFieldSign = new PermissonMode(PermissionType.ComtFieldSign, global::BLL.CommonLanguages.Permission_ComtFieldSign);
        public static readonly PermissonMode exceptExtractPage = new PermissonMode(PermissionType.ExceptExtractPage, global::BLL.CommonLanguages.Permission_exceptExtractPage);

        /// <summary>
        /// New dictionary on each call, with keys 0 to 4 running from none to exceptExtractPage.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, PermissonMode> All
        {
            get
            {
                System.Collections.Generic.Dictionary<int, PermissonMode> ret = new System.Collections.Generic.Dictionary<int, PermissonMode>();

                ret[0] = none;
                ret[1] = insDelRotPage;
                ret[2] = fieldSign;
                ret[3] = comtFieldSign;
                ret[4] = exceptExtractPage;

                return ret;
            }
        }
    }
}
