/*
 * Specializes Element for image content. Its ClrElement override goes through ClrImageElement,
 * which reads and writes the base field with a cast. Image exposes the picture held by the native
 * element. CopyImageElement takes a serializable snapshot of an image element's bounds and image.
 */
using System;

using nsPDFEditor_CLR;

using System.Drawing;
using System.Drawing.Imaging;

namespace PdfEditor.Base
{
    /// <summary>
    /// 图像元素
    /// </summary>
    public class ImageElement : Element
    {
        /// <summary>
        /// 创建图像元素
        /// </summary>
        /// <param name="clrImageElement"></param>
        public ImageElement(ClrImageElement clrImageElement)
            : base(clrImageElement)
        {
        }

        /// <summary>
        /// 图像元素数据
        /// </summary>
        public override ClrElement ClrElement
        {
            get
            {
                return ClrImageElement;
            }
            set
            {
                // The cast throws InvalidCastException if a non-image element is assigned, so
                // through this class the base field only receives ClrImageElement values, which
                // the getter's cast relies on.
                ClrImageElement = (ClrImageElement)value;
            }
        }

        /// <summary>
        /// 图像元素
        /// </summary>
        public ClrImageElement ClrImageElement
        {
            get
            {
                return (ClrImageElement)base.ClrElement;
            }
            set
            {
                base.ClrElement = value;
            }
        }

        /// <summary>
        /// 图像
        /// </summary>
        public Image Image
        {
            get
            {
                return ClrImageElement.ImageData;
            }
        }

    }

    /// <summary>
    /// 复制图像元素
    /// </summary>
    [Serializable]
    public class CopyImageElement
    {
        /// <summary>
        /// 实例化复制图像元素
        /// </summary>
        public CopyImageElement()
        {
        }

        /// <summary>
        /// 实例化复制图像元素
        /// </summary>
        /// <param name="imageElement"></param>
        public CopyImageElement(ImageElement imageElement)
        {
            // Rect requires ClrConvertTools to be assigned on the source element, otherwise
            // reading the bounds fails.
            Bounds = imageElement.Rect;
            Image = imageElement.Image;
        }

        /// <summary>
        /// 图像矩阵边框
        /// </summary>
        public RectangleF Bounds { get; set; }

        /// <summary>
        /// 图像数据
        /// </summary>
        public Image Image
        {
            get;
            set;
        }
    }
}
