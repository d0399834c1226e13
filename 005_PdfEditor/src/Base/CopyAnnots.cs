using System;
using System.Collections.Generic;

namespace PdfEditor.Base {
    /// <summary>
    /// 复制的注释
    /// </summary>
    [Serializable]
    public class CopyAnnots {
        /// <summary>
        /// 注释的字节数组内容
        /// </summary>
        public byte[] AnnotsData {
            get;
            set;
        }

        /// <summary>
        /// 是否为链接注释
        /// </summary>
        public bool IsLink {
            get;
            set;
        }

        /// <summary>
        /// 从指定的注释缓存到CopyAnnots
        /// </summary>
        /// <param name="page"></param>
        /// <param name="annots"></param>
        /// <returns></returns>
        public static CopyAnnots FromAnnots ( LibPdfPage page, List<Annotation> annots ) {
            // The copied bytes are produced with the source document's SSID.
            return new CopyAnnots () {
                AnnotsData = page.CopyAnnotsData ( page.ParentDocument.SSID, annots )
            };
        }

        /// <summary>
        /// 把CopyAnnots转为实际的注释
        /// </summary>
        /// <param name="page"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <returns></returns>
        public List<Annotation> ToAnnots ( LibPdfPage page, float offsetX, float offsetY ) {
            // The paste is given this page's document SSID. The offsets are applied to the pasted
            // annotations.
            return page.PasteAnnotData ( page.ParentDocument.SSID, AnnotsData, offsetX, offsetY );
        }
    }
}
