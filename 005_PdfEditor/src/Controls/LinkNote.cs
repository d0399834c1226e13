/*
 * Sizes a small note that shows the target of a URI link. Assigning Link measures the trimmed
 * ActionUri with NoteFont, and measures it again through the owner's Graphics when an owner
 * exists. The result is stored in NoteSize, while null or non-URI links get Size.Empty. Rect pairs
 * that size with Location, which callers set separately.
 */
using System;
using System.Linq;
using PdfEditor.Base;
using System.Drawing;
using System.Drawing.Text;
using Common.Utils;
using DORLAVIO.Ctrls;
using DORLAVIO.Forms;

namespace PdfEditor.Controls
{
    public class LinkNote
    {
        public const int MaxWidth = 220;

        private LinkAnnotation link;

        private Font noteFont = new Font(new FontFamily("Arial"), 8f, FontStyle.Regular);
        private Size noteSize = Size.Empty;
        private Color backColor = Color.LightYellow;
        private GControl owner;

        public LinkNote(GControl ownerCtrl)
        {
            this.owner = ownerCtrl;
        }

        /// <summary>
        /// 批注的批注标记
        /// </summary>
        public LinkAnnotation Link
        {
            get
            {
                return link;
            }
            set
            {
                // Reassigning the same link skips measuring, so a changed NoteFont only takes
                // effect with a different link.
                if (link != value)
                {
                    link = value;
                    if (link != null&&link.LinkType==LinkType.URI)
                    {
                        // The TextRenderer size is replaced by the rounded-up
                        // Graphics.MeasureString size whenever an owner control is present.
                        Size size= TextRenderer.MeasureText(Text, NoteFont, TextRenderingHint.SystemDefault);
                        if (owner != null)
                        {
                            using (Graphics g = owner.CreateGraphics())
                            {
                                size = Size.Ceiling(g.MeasureString(Text, NoteFont));
                            }
                        }

                        // Width is capped at MaxWidth, and height grows by the number of wrapped
                        // lines. Example: text 440 wide and 13 high gives with = 220 and ceil(2) =
                        // 2 lines, so the size is 220 by 26.
                        int with = Math.Min(size.Width, MaxWidth);
                        int lineHeight = size.Height * (int)Math.Ceiling((float)size.Width / with);

                        NoteSize = new Size(with, lineHeight);

                    }
                    else
                    {
                        // Writes the field directly, with the same effect as the private NoteSize
                        // setter.
                        noteSize = Size.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public Point Location
        {
            // Not tied to Link; the caller places the note.
            get;
            set;
        }

        /// <summary>
        /// 便签大小
        /// </summary>
        public Size NoteSize
        {
            get
            {
                return noteSize;
            }
            private set
            {
                noteSize = value;
            }
        }

        /// <summary>
        /// Rect
        /// </summary>
        public Rectangle Rect
        {
            get { return new Rectangle(Location,NoteSize); }

        }

        /// <summary>
        /// 字体
        /// </summary>
        public Font NoteFont
        {
            get
            {
                return noteFont;
            }
            set
            {
                noteFont = value;
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }
        /// <summary>
        /// 批注内容
        /// </summary>
        public string Text
        {
            get 
            {
                // Returns null without a link, empty text for non-URI links and the trimmed
                // ActionUri otherwise; the Link setter measures this same value.
                if (this.Link != null)
                {
                    if (this.Link.LinkType == LinkType.URI)
                    {
                        return this.Link.ActionUri.Trim();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
