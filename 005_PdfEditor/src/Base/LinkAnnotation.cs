/*
 * Exposes a native link annotation's type, highlighting mode, quad regions, destination page and
 * position, and URI action as editor properties, and hit-tests points against the link. Setters
 * for a compound native value read its current contents, change one part and assign a whole value
 * under ModifyRenderLockObject, so the other parts keep their values. Contains prefers the quad
 * regions and falls back to Rect when there are none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfEditor.Utils;
using nsPDFEditor_CLR;

namespace PdfEditor.Base
{
    /// <summary>
    /// Link类型批注
    /// </summary>
    public class LinkAnnotation : Annotation
    {
        public LinkAnnotation(ClrLinkAnnot annot)
            : base(AnnotationType.Link, annot)
        {
        }

        public LinkAnnotation(LinkType type)
            : base(AnnotationType.Link, null)
        {
            // The requested type is cast straight to the native enum, so the editor and native
            // enums must keep matching values.
            ClrLinkAnnot.LinkType = (ClrLinkTypeEnum)type;
        }

        public LinkAnnotation()
            : base(AnnotationType.Link, null)
        {
            // Without an argument the link type starts as Target.
            ClrLinkAnnot.LinkType = ClrLinkTypeEnum.Target;
        }

        public ClrLinkAnnot ClrLinkAnnot
        {
            get { return (ClrLinkAnnot)ClrAnnotation; }
            set { ClrAnnotation = value; }
        }

        public LinkType LinkType
        {
            get { return (LinkType)ClrLinkAnnot.LinkType; }
            set { lock (ModifyRenderLockObject) { ClrLinkAnnot.LinkType = (ClrLinkTypeEnum)value; } }
        }

        public LinkHighlightingMode HighlightingMode
        {
            get { return (LinkHighlightingMode)ClrLinkAnnot.HighlightMode; }
            set { lock (ModifyRenderLockObject) { ClrLinkAnnot.HighlightMode = (ClrLinkHighlightingModeEnum)value; } }
        }

        public List<Regn> QuardRects
        {
            get { return ClrConvertTools.ClrRegns2Regns(ClrLinkAnnot.QuardPoints); }
            set { lock (ModifyRenderLockObject) { ClrLinkAnnot.QuardPoints = Base.ClrConvertTools.Regns2ClrRegns(value); } }
        }

        public int LinkTargetPageNum
        {
            get { return ClrLinkAnnot.Target.PageNumber; }
            set
            {
                // The target is written only when the page number actually changes; setting the
                // same page does nothing.
                if (value != ClrLinkAnnot.Target.PageNumber)
                {
                    // The current target is read so its position is carried over when only the
                    // page changes.
                    ClrTarget annotTarget = ClrLinkAnnot.Target;
                    annotTarget.PageNumber = value;
                    lock (ModifyRenderLockObject) { ClrLinkAnnot.Target = annotTarget; }
                }
            }
        }

        public PointF LinkTargetPosition
        {
            get
            {
                return ClrConvertTools.ClrPoint2Point(ClrLinkAnnot.Target.Position);
            }
            set
            {
                var annotTarget = ClrLinkAnnot.Target;
                annotTarget.Position = ClrConvertTools.Point2ClrPoint(value);
                lock (ModifyRenderLockObject) { ClrLinkAnnot.Target = annotTarget; }
            }
        }

        public string ActionUri
        {
            get { return ClrLinkAnnot.ActionURI.URI; }
            set
            {
                var uri = new ClrActionURI();
                // IsMap is taken from the current action so changing the URI keeps it;
                // ActionUriIsMap mirrors this by copying the current URI.
                uri.IsMap = ActionUriIsMap;
                uri.URI = value;
                lock (ModifyRenderLockObject) { ClrLinkAnnot.ActionURI = uri; }
            }
        }

        public bool ActionUriIsMap
        {
            get { return ClrLinkAnnot.ActionURI.IsMap; }
            set
            {
                var uri = new ClrActionURI();
                uri.IsMap = value;
                uri.URI = ActionUri;
                lock (ModifyRenderLockObject) { ClrLinkAnnot.ActionURI = uri; }
            }
        }

        public bool Contains(PointF pt)
        {
            var regs = QuardRects;
            // A link with no quad regions, null or empty, is hit-tested against its bounding Rect
            // instead.
            if (regs == null || regs.Count == 0)
            {
                return Rect.Contains(pt);
            }
            // Otherwise the point must fall inside at least one region, so a point inside Rect but
            // outside every region misses.
            foreach (var reg in regs)
            {
                if (reg.Contains(pt)) return true;
            }
            return false;

        }
    }
}
