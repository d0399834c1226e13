/*
 * Lays out a popup note for a markup annotation, with the shortened author on top and the
 * annotation content below it, split into lines. Assigning Annotation does all the measuring in
 * one pass. It uses a Graphics from the owner control when there is one, and stores the note
 * width, the author and content heights and one rectangle per content line, placed from the
 * current Location. Moving Location later shifts those stored rectangles by the same offset
 * without measuring again. The fonts and SpacingHeighgt are read only during that measuring, so
 * they must be set before Annotation to take effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using Common.Utils;
using PdfEditor.Base;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Controls
{
    public class AnnotationNote
    {
        private MarkupAnnotWithPopup annot;
        /// <summary>
        /// Vertical gap in pixels between the author line and the first content line; it is also
        /// added into Height and Rect.
        /// </summary>
        private int spacingHeighgt = 10;
        /// <summary>
        /// Caps the width grown from content lines; the author width is applied after this cap, so
        /// a wider author can still make the note wider.
        /// </summary>
        public const int MaxWidth = 220;
        /// <summary>
        /// Authors longer than this many characters are cut by Str2ShortStr.
        /// </summary>
        private const int ShortAuthorMaxLen = 20;
        /// <summary>
        /// with holds the measured note width; it stays 0 until a non-null annotation with at least
        /// one content line is assigned.
        /// </summary>
        private int with = 0;
        private int authorHeight= 0;
        private int contentHeight = 0;

        private Font authorFont = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
        private Font contentFont = new Font(new FontFamily("Arial"), 8f, FontStyle.Regular);
        private Point location = Point.Empty;

        private List<string> contentLines = new List<string>();
        private List<Rectangle> contentRects = new List<Rectangle>();

        /// <summary>
        /// Used only to create a Graphics for measuring; when null, only the TextRenderer
        /// measurements are used.
        /// </summary>
        private GControl owner;

        public AnnotationNote(GControl ownerCtrl)
        {
            this.owner = ownerCtrl;
        }
        /// <summary>
        /// 批注的批注标记
        /// </summary>
        public MarkupAnnotWithPopup Annotation
        {
            get
            {
                return annot;
            }
            set
            {
                // Assigning the same annotation again does nothing, so text changed on that
                // annotation in the meantime is not remeasured.
                if (value != annot)
                {
                    this.annot = value;
                    if (annot != null)
                    {
                        this.contentLines.Clear();
                        this.contentRects.Clear();
                        contentHeight = 0;
                        with = 0;

                        // The content is split before measuring, and blank lines are dropped by
                        // SplitLines.
                        contentLines = SplitLines(Content);

                        Graphics g = null;
                        if (owner != null)
                        {
                            g = owner.CreateGraphics();
                        }
                        // Each text is first measured with TextRenderer.MeasureText; when the
                        // owner supplies a Graphics, the Graphics.MeasureString result, rounded up
                        // with Size.Ceiling, replaces it.
                        Size authorSize = TextRenderer.MeasureText(Author, AuthorFont, TextRenderingHint.SystemDefault);
                        if (g != null)
                        {
                            authorSize = Size.Ceiling(g.MeasureString(Author, AuthorFont));
                        }
                        authorHeight = authorSize.Height;

                        List<Size> lineSizes = new List<Size>();
                        for (int i = 0; i < contentLines.Count; i++)
                        {
                            Size s = TextRenderer.MeasureText(contentLines[i], ContentFont, TextRenderingHint.SystemDefault);
                            if (g != null)
                            {
                                s = Size.Ceiling(g.MeasureString(contentLines[i], ContentFont));
                            }
                            lineSizes .Add(s);

                            with = Math.Max(with, s.Width);
                            with = Math.Min(MaxWidth, with);
                            with = Math.Max(with, authorSize.Width);
                        }

                        // The Graphics is released once every text has been measured; the layout
                        // loop below needs only the stored sizes.
                        if (g != null)
                        {
                            g.Dispose();
                        }

                        int yPos = 0;
                        for (int i = 0; i < lineSizes.Count; i++)
                        {
                            int lineHeight;
                            lineHeight = lineSizes[i].Height * (int)Math.Ceiling((float)lineSizes[i].Width / with);
                            // Each rectangle starts at Location.X and sits below the author
                            // height, the spacing and the lines above it; it is with + 5 wide.
                            this.contentRects.Add(new Rectangle(Location.X, Location.Y + authorSize.Height + SpacingHeighgt + yPos, with + 5, lineHeight));
                            yPos += lineHeight;
                        }

                        // The content height is the sum of all the wrapped line heights.
                        contentHeight = yPos;
                    }
                    else
                    {
                        // A null annotation zeroes the measured sizes, so Height and Rect keep
                        // only SpacingHeighgt as their height.
                        with = 0;
                        authorHeight = 0;
                        contentHeight = 0;

                    }
                }
            }
        }

        /// <summary>
        /// 矩形
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                // Spans with by the author height, content height and spacing, starting at
                // Location.
                var point = this.Location;
                return new Rectangle(point.X, Location.Y, with,
                    authorHeight + contentHeight + SpacingHeighgt);
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return with; }
        }

        /// <summary>
        ///  高度
        /// </summary>
        public int Height
        {
            // Same sum as the height of Rect.
            get { return AuthorHeight + ContentHeight + SpacingHeighgt; }
        }

        /// <summary>
        /// 作者内容高度
        /// </summary>
        public int AuthorHeight
        {
            get { return this.authorHeight; }
        }

        /// <summary>
        /// 批注内容高度
        /// </summary>
        public int ContentHeight
        {
            get { return this.contentHeight; }
        }

        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                if (location != value)
                {
                    // Offset from the old to the new location. Example: moving from (10,10) to
                    // (30,5) adds (20,-5) to every content rectangle.
                    Size changeSize = (Size)(value - (Size)location);
                    location = value;
                    if (contentRects != null && contentRects.Count > 0)
                    {
                        // The shifted rectangles go into a new list that then replaces
                        // contentRects; the loop never writes to the previous list.
                        var newContentRects = new List<Rectangle>();
                        CommonTools.CopyList(newContentRects, this.contentRects);
                        for (int i = 0; i < newContentRects.Count; i++)
                        {
                            newContentRects[i] = new Rectangle(newContentRects[i].Location + changeSize, newContentRects[i].Size);
                        }
                        this.contentRects = newContentRects;
                    }
                }
            }
        }

        /// <summary>
        /// 作者字体
        /// </summary>
        public Font AuthorFont
        {
            get
            {
                return authorFont;
            }
            set
            {
                authorFont = value;
            }
        }

        /// <summary>
        /// 内容字体
        /// </summary>
        public Font ContentFont
        {
            get
            {
                return contentFont;
            }
            set
            {
                contentFont = value;
            }
        }


        /// <summary>
        /// 内容与作者的间距
        /// </summary>
        public int SpacingHeighgt
        {
            get { return this.spacingHeighgt; }
            set { this.spacingHeighgt = value; }
        }
        
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get
            {
                // Reads Annotation.Author, so it is only usable while Annotation is set; the
                // result is cut to ShortAuthorMaxLen.
                return Str2ShortStr(Annotation.Author, ShortAuthorMaxLen);
            }
        }

        /// <summary>
        /// 批注内容
        /// </summary>
        public string Content
        {
            // Like Author, this needs a non-null Annotation.
            get { return Annotation.Content; }
        }

        /// <summary>
        /// 批注内容拆分集合
        /// </summary>
        public List<string> ContentLines
        {
            get
            {
                return contentLines;
            }
            private set
            {
                contentLines = value;
            }
        }

        /// <summary>
        /// 批注内容拆分区域
        /// </summary>
        public List<Rectangle> ContentRects
        {
            get { return this.contentRects; }
        }

        /// <summary>
        /// 长字串转短字串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="maxLen"></param>
        /// <returns></returns>
        private static string Str2ShortStr(string str, int maxLen)
        {
            // Null or empty input gives an empty string.
            if (String.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            if (str.Length <= maxLen)
            {
                return str;
            }
            // Keeps maxLen - 2 characters plus an ellipsis. Example: a 25-character author with
            // maxLen 20 becomes 18 characters + "…", 19 characters in all.
            return str.Substring(0, maxLen - 2) + "…";
        }

        /// <summary>
        /// 分割行
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static List<string> SplitLines(string str)
        {
            // Splits on "\r\n", then "\r", then "\n", discarding empty pieces at each step.
            // Example: "a\r\n\r\nb\rc\nd" gives a, b, c, d, and the blank line vanishes.
            List<string> lines = new List<string>();
            string[] res = SplitLines(str, "\r\n");
            foreach (string s in res)
            {
                string[] res1 = SplitLines(s, "\r");
                foreach (string s1 in res1)
                {
                    string[] res2 = SplitLines(s1, "\n");
                    if (res2 != null && res2.Length > 0)
                    {
                        lines.AddRange(res2);
                    }
                }
            }
            return lines;
        }

        private static string[] SplitLines(string sourceStr, string split)
        {
            // RemoveEmptyEntries is what drops blank lines and leading or trailing separators.
            return sourceStr.Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
