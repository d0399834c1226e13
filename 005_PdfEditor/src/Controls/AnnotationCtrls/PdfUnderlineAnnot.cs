/*
 * Shows an underline annotation by outlining every region of its QuardRectList in the border
 * colour. A hit test succeeds when a region contains the point, and a drag is never allowed to
 * start.
 */
using System.Drawing;
using PdfEditor.Base;
using PdfEditor.Utils;

namespace PdfEditor.Controls.AnnotationCtrls
{
    /// <summary>
    /// 伪文本标记（包含 标记删除、突出、着重号、下划线）
    /// </summary>
    public class PdfUnderlineAnnot : PdfTextMarkupAnnot
    {
        public PdfUnderlineAnnot()
        {
        }

        #region Property

        public override Annotation Annotation
        {
            get { return UnderLineAnnotation; }
            // The setter casts, so it throws InvalidCastException for any other annotation type.
            set { UnderLineAnnotation = (UnderLineAnnotation)value; }
        }

        public virtual UnderLineAnnotation UnderLineAnnotation
        {
            get { return (UnderLineAnnotation)base.Annotation; }
            set { base.Annotation = value; }
        }

        #endregion 


        public override bool IsPointInGraphics(PointF pt)
        {
            // Without an annotation or with no regions, the point never hits.
            if (UnderLineAnnotation != null)
            {
                var regns = UnderLineAnnotation.QuardRectList;
                if (regns != null && regns.Count > 0)
                {
                    foreach (var regn in regns)
                    {
                        if (regn.Contains(pt))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        protected override bool IsPointCanDrag(PointF pt)
        {
            return false;
        }

        #region Event

        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            // Only regions that exist are outlined; otherwise just the base drawing remains.
            if (UnderLineAnnotation != null)
            {
                var regns = UnderLineAnnotation.QuardRectList;
                if (regns != null && regns.Count > 0)
                {
                    using (var pen = new Pen(BorderColor))
                    {
                        foreach (var regn in regns)
                        {
                            // Connected lines through each region's ClosedRegnPoints form its
                            // outline.
                            g.DrawLines(pen, regn.ClosedRegnPoints);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
