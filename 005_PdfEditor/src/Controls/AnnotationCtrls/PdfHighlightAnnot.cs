/*
 * Control for highlight annotations that hit-tests and outlines the quad regions of its
 * HighlightAnnotation rather than a single rectangle. It never starts a drag, and handles stay off
 * through PdfTextMarkupAnnot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PdfEditor.Controls.GraphicCtrls;
using System.Drawing;
using PdfEditor.Utils;
using PdfEditor.BLL;

namespace PdfEditor.Controls.AnnotationCtrls
{
    public class PdfHighlightAnnot : PdfTextMarkupAnnot
    {
        public PdfHighlightAnnot() { }
        public override PdfEditor.Base.Annotation Annotation
        {
            get
            {
                return this.HighlightAnnotation;
            }
            set
            {
                this.HighlightAnnotation = (PdfEditor.Base.HighlightAnnotation)value;
            }
        }
        public virtual PdfEditor.Base.HighlightAnnotation HighlightAnnotation
        {
            get
            {
                return (PdfEditor.Base.HighlightAnnotation)base.Annotation;
            }
            set
            {
                base.Annotation = value;
            }
        }
        /// <summary>
        /// True as soon as any region in QuardRectList contains the point; a null model, null list
        /// or empty list gives false.
        /// </summary>
        public override bool IsPointInGraphics(PointF pt)
        {
            if (HighlightAnnotation != null)
            {
                List<PdfEditor.Base.Regn> rects = HighlightAnnotation.QuardRectList;
                if (rects != null && rects.Count > 0)
                {
                    foreach (PdfEditor.Base.Regn r in rects)
                    {
                        if (r.Contains(pt))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #region===========重写方法========================
        /// <summary>
        /// Returns false, so a press on the highlight never starts a move.
        /// </summary>
        protected override bool IsPointCanDrag(PointF pt)
        {
            return false;
        }

        /// <summary>
        /// One BorderColor pen is shared by all regions and disposed after the loop; each region is
        /// drawn as a polyline through its closed point list.
        /// </summary>
        protected override void OnDrawGraphics(Graphics g)
        {
            base.OnDrawGraphics(g);
            if (HighlightAnnotation != null)
            {
                List<PdfEditor.Base.Regn> rects = HighlightAnnotation.QuardRectList;
                if (rects != null && rects.Count > 0)
                {
                    using (Pen p = new Pen(this.BorderColor))
                    {
                        foreach (PdfEditor.Base.Regn r in rects)
                        {
                            g.DrawLines(p, r.ClosedRegnPoints);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
