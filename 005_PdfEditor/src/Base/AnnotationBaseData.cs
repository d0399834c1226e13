/*
 * Enums describing PDF annotations: display flags, annotation subtypes, appearance states, and
 * border, free-text, line, link, review and mark options, plus open-file result codes. Most
 * members take implicit values counted up from 0. Inserting or reordering such a member shifts
 * every later value.
 */
namespace PdfEditor.Base
{
    using System;

    /// <summary>
    /// Each member except InvalidValue is one bit from 1 to 0x400, so values combine: Print |
    /// ReadOnly is 4 | 0x40 = 0x44. InvalidValue (0) is the empty set, and HasFlag(InvalidValue) is
    /// true for any value.
    /// </summary>
    [Flags]
    public enum AnnotationFlag
    {
        InvalidValue = 0,
        Invisibe = 1,
        Hidden = 2,
        Print = 4,
        NoZoom = 8,
        NoRotate = 0x10,
        NoView = 0x20,
        ReadOnly = 0x40,
        Locked = 0x80,
        ToggleNoView = 0x100,
        LockedContents = 0x200,
        Unknown = 0x400
    }

    public enum AnnotationType
    {
        Highlight,
        Underline,
        StrikeOut,
        Text,
        FreeText,
        Link,
        Line,
        Square,
        Circle,
        Polygon,
        PolyLine,
        Ink,
        Popup,
        Stamp,
        Watermark,
        /// <summary>
        /// Squiggly is pinned to 16, so 15 has no member. Later members count on from it: Caret is
        /// 17 and AT_3d is 25.
        /// </summary>
        Squiggly = 16,
        Caret,
        FileAttachement,
        Sound,
        Movie,
        Widget,
        Screen,
        Printermark,
        Trapnet,
        AT_3d,
        /// <summary>
        /// Unknown is set to 30, so 26 to 29 have no member. Casting any integer to AnnotationType
        /// still succeeds, so range checks need Enum.IsDefined.
        /// </summary>
        Unknown = 30
    }

    /// <summary>
    /// The values are distinct bits, but the enum has no [Flags], so a combined value prints as a
    /// number rather than as member names.
    /// </summary>
    public enum ApperanceState
    {
        Normal = 1,
        Down = 2,
        Rollover = 4,
        Unknown = 8
    }

    public enum BorderEffect
    {
        Cloudy,
        NoEffect,
        Unknown
    }

    public enum BorderStyleType
    {
        Beveled,
        Dashed,
        Inset,
        Solid,
        Underline
    }

    public enum FreeTextIntent
    {
        FreeText,
        FreeTextCallout,
        FreeTextWriter
    }

    public enum FreeTextQuadding
    {
        LeftJustified,
        Centered,
        RightJustified,
        Unknown
    }

    public enum FreeTextStyle
    {
        Left,
        Center,
        Right
    }

    public enum LineCaptionPosition
    {
        Inline,
        Top,
        Unknown
    }

    public enum LineEndingStyle
    {
        Butt,
        Circle,
        CloseArrow,
        Diamond,
        OpenArrow,
        RClosedArrow,
        ROpenArrow,
        Slash,
        Square,
        /// <summary>
        /// None is 9, not 0, so a default-initialized LineEndingStyle is Butt.
        /// </summary>
        None,
        Unknown
    }

    public enum LineIntent
    {
        LineArrow,
        LineDimension,
        Unknown
    }

    public enum LinkHighlightingMode
    {
        Invert,
        Outline,
        Push,
        None,
        Unknown
    }

    public enum LinkType
    {
        Target,
        URI,
        Unknown
    }

    public enum MarkState
    {
        Marked,
        Unmarked,
        Unknown
    }

    public enum MeasureType
    {
        RL,
        None
    }

    public enum MigarationState
    {
        Confirmed,
        NotConfirmed,
        None
    }

    public enum NotifyType
    {
        PageImage,
        PageThumbnail,
        PagePreview,
        UNKonwn
    }

    /// <summary>
    /// Codes are explicit. 6 and 7 have no member, and UnkownError is -1.
    /// </summary>
    public enum OpenFileState
    {
        Success = 0,
        Failed = 1,
        OcrDone = 2,
        OcrCanceled = 3,
        /// <summary>
        /// OcrCanceled1 (5) is declared before PasswordFailed (4). Declaration order does not
        /// change the values, and Enum.GetValues sorts members by unsigned value, so UnkownError
        /// (-1) comes last.
        /// </summary>
        OcrCanceled1 = 5,
        PasswordFailed = 4,
        OperationNotAllow = 8,
        ModeNotSurport = 10,
        UnkownError = -1
    }

    public enum PolyIntent
    {
        PolygonDimension,
        PolygonCloud,
        PolyLineDimension,
        Unknown
    }

    public enum ReviewState
    {
        Accepted,
        Cancelled,
        Completed,
        Rejected
    }

    public enum SelectForType
    {
        OnlyString,
        OnlyRegn,
        StringAndRegn
    }

    public enum StateModel
    {
        Marked,
        Review,
        MigarationStatus,
        Unknown
    }

    public enum TextName
    {
        Comment,
        Help,
        Insert,
        Key,
        NewParagraph,
        Note,
        Paragraph,
        Unknown
    }
}
