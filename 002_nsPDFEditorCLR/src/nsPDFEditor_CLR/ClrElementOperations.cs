using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using renviTra;

namespace nsPDFEditor_CLR
{
    public partial class ClrElement
    {
        /// <summary>
        /// The kind of content the element is: text, image, path or shading.
        /// </summary>
        public new unsafe ClrElementType GetType()
        {
            return (ClrElementType)handle->mType;
        }

        /// <summary>
        /// The elements of an engine list, each in the wrapper of its kind.
        /// </summary>
        public static unsafe ICollection<ClrElement> GetCollection(NativeStd.NativeHandleList* list)
        {
            List<ClrElement> result = new List<ClrElement>();
            for (int i = 0; i < list->mCount; i++)
            {
                result.Add(Wrap(NativeMethods.GetElementByHandle(list->mItems[i])));
            }
            return result;
        }

        internal static unsafe ClrElement Wrap(Element* element)
        {
            if (element == null) return null;
            switch ((ClrElementType)element->mType)
            {
                case ClrElementType.Text: return new ClrTextElement((renviTra.TextElement*)element);
                case ClrElementType.Image: return new ClrImageElement((renviTra.ImageElement*)element);
                default: return new ClrElement(element);
            }
        }

        internal static unsafe List<ClrElement> Wrap(List<IntPtr> elements)
        {
            List<ClrElement> result = new List<ClrElement>();
            if (elements != null) foreach (IntPtr element in elements) result.Add(Wrap((Element*)element));
            return result;
        }

        internal unsafe ElementData Data { get { return NativeMethods.GetElementData(handle); } }
    }

    public partial class ClrTextElement
    {
        /// <summary>
        /// The font, style, size and colour of the run.
        /// </summary>
        public ClrTextAttr GetTextAttr()
        {
            ElementData data = Data;
            ClrFontStyle style = (ClrFontStyle)((data.Bold ? (int)ClrFontStyle.Bold : 0) | (data.Italic ? (int)ClrFontStyle.Italic : 0));
            return new ClrTextAttr(data.FontName, style, data.FontSize, new ClrColor(ClrColor.ClrPatternType.PatternNone, data.R, data.G, data.B, 1));
        }

        public string GetTextString()
        {
            return Data.Text.Replace("\n", Environment.NewLine);
        }
    }

    public partial class ClrImageElement
    {
        /// <summary>
        /// The picture of the element, or null when its data is not a picture this machine reads.
        /// </summary>
        public Image ImageData
        {
            get
            {
                ElementData data = Data;
                try
                {
                    return data == null || data.Image == null ? null : new Bitmap(new MemoryStream(data.Image));
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }
    }
}
