/*
 * Wraps whatever the user has selected, such as text, an image, one or more annotations, links or
 * page elements, as a single object tagged with a SelectObjType. The payload sits in Obj: one
 * item, or an array when more than one was selected, with MultiSelect marking the array case.
 * Typed getters return null when the tag does not match, and single and array getters convert
 * between the two shapes. Image selections hold a clone that Dispose releases. IsNull treats a
 * null reference, the None tag or a null payload as no selection.
 */
using System;
using System.Drawing;
using PdfEditor.Base;

namespace PdfEditor.BLL
{
    public class SelectObject : IDisposable
    {
        // Fields
        public static readonly SelectObject Empty = new SelectObject();

        /// <summary>
        /// 构造空对象
        /// </summary>
        public SelectObject()
        {
            this.SelectObjType = SelectObjType.None;
            this.Obj = null;
            this.MultiSelect = false;
        }

        /// <summary>
        /// 构造文本对象
        /// </summary>
        /// <param name="selectString">选择文本</param>
        public SelectObject(string selectString)
        {
            this.SelectObjType = BLL.SelectObjType.Text;
            this.SelectString = selectString;
            this.MultiSelect = false;
        }

        /// <summary>
        /// 构造图片对象
        /// </summary>
        /// <param name="image">选择图片</param>
        public SelectObject(Image image)
        {
            this.SelectObjType = BLL.SelectObjType.Image;
            this.SelectImage = image;
            MultiSelect = false;
        }

        /// <summary>
        /// 构造注释对象
        /// </summary>
        /// <param name="annot">选择注释</param>
        public SelectObject(Annotation annot)
        {
            this.SelectObjType = BLL.SelectObjType.Annotation;
            this.SelectAnnot = annot;
            this.MultiSelect = false;
        }
        public SelectObject(LinkAnnotation link)
        {
            this.SelectObjType = BLL.SelectObjType.Link;
            this.SelectLink = link;
            this.MultiSelect = false;
        }
        /// <summary>
        /// 构造页面元素对象
        /// </summary>
        /// <param name="element">选择的页面元素</param>
        public SelectObject(Element element)
        {
            this.SelectObjType = SelectObjType.Element;
            this.SelectElement = element;
            this.MultiSelect = false;
        }

        /// <summary>
        /// 多注释
        /// </summary>
        public SelectObject(Annotation[] annots)
        {
            // A list whose first item is a link is treated entirely as links. Each item is
            // converted with "as", so any non-link item in it becomes null in the stored array.
            if (annots != null && annots.Length > 0 && annots[0].AnnotType == AnnotationType.Link)
            {
                SelectObjType = BLL.SelectObjType.Link;
                MultiSelect = annots.Length > 1;
                // One item is stored by itself with MultiSelect false, so SelectLink returns it
                // directly.
                Obj = annots.Length > 1 ? (object)Array.ConvertAll<Annotation, LinkAnnotation>(annots, a => a as LinkAnnotation) : annots[0];
            }
            else
            {
                SelectObjType = BLL.SelectObjType.Annotation;
                MultiSelect = annots.Length > 1;
                // An empty array fails here, because annots[0] throws IndexOutOfRangeException.
                Obj = annots.Length > 1 ? (object)annots : annots[0];
            }
        }

        public SelectObject(LinkAnnotation[] links)
        {
            SelectObjType = BLL.SelectObjType.Link;
            MultiSelect = links.Length > 1;
            // Two or more links are stored as the array, and one link is stored by itself. An
            // empty array makes links[0] throw.
            Obj = links.Length > 1 ? (object)links : links[0];
        }

        public SelectObject(Element[] elements)
        {
            SelectObjType = BLL.SelectObjType.Element;
            MultiSelect = elements.Length > 1;
            Obj = elements.Length > 1 ? (object)elements : elements[0];
        }


        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and never touches the
        /// image, which may already be finalized.
        /// </summary>
        ~SelectObject()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (!this.Disposed)
            {
                if (disposing)
                {
                    // Only image selections own their payload, since the image setter stores a
                    // clone. Annotations, links and elements stay owned by the document.
                    if (this.SelectObjType == SelectObjType.Image)
                        this.SelectImage.Dispose();
                    // Dropping Obj makes IsNull report true for a disposed selection.
                    this.Obj = null;
                }
                this.Disposed = true;
            }
        }

        public bool Disposed { get; private set; }

        public SelectObjType SelectObjType { get; private set; }

        public object Obj { get; private set; }

        public bool MultiSelect { get; private set; }

        public string SelectString { get { return (string)Obj; } private set { this.Obj = value; } }

        /// <summary>
        /// Stores a clone so the selection keeps its own copy even if the caller disposes the
        /// original image.
        /// </summary>
        public Image SelectImage { get { return (Image)this.Obj; } private set { this.Obj = value.Clone(); } }

        public Annotation SelectAnnot
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Annotation)
                {
                    // SelectAnnot and SelectAnnots call each other, but never endlessly: in the
                    // multi case SelectAnnots reads Obj directly, and in the single case
                    // SelectAnnot skips this branch.
                    if (MultiSelect && SelectAnnots != null && SelectAnnots.Length > 0)
                        return SelectAnnots[0];

                    return this.Obj as Annotation;
                }

                return null;
            }
            private set { this.Obj = value; }
        }

        public Annotation[] SelectAnnots
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Annotation)
                {
                    if (MultiSelect)
                        return this.Obj as Annotation[];
                    else if (SelectAnnot != null)
                        return new Annotation[] { SelectAnnot };
                }
                return null;
            }
            private set { this.Obj = value; }
        }

        public Element SelectElement
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Element)
                {
                    // Same pattern as SelectAnnot: with several elements selected it returns the
                    // first.
                    if (MultiSelect && SelectElements != null && SelectElements.Length > 0)
                        return SelectElements[0];

                    return this.Obj as Element;
                }

                return null;
            }
            private set { this.Obj = value; }
        }

        public Element[] SelectElements
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Element)
                {
                    if (MultiSelect)
                        return this.Obj as Element[];
                    else if (SelectElement != null)
                        return new Element[] { SelectElement };
                }
                return null;
            }
            private set { this.Obj = value; }
        }

        public LinkAnnotation SelectLink
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Link)
                {
                    // With several links selected it returns the first. The array was built by the
                    // Annotation[] or LinkAnnotation[] constructor.
                    if (MultiSelect && SelectLinks != null && SelectLinks.Length > 0)
                        return SelectLinks[0];

                    return this.Obj as LinkAnnotation;
                }
                return null;
            }
            private set { this.Obj = value; }
        }

        public LinkAnnotation[] SelectLinks
        {
            get
            {
                if (this.SelectObjType == BLL.SelectObjType.Link)
                {
                    if (MultiSelect)
                        return this.Obj as LinkAnnotation[];
                    else if (SelectLink != null)
                        return new LinkAnnotation[] { SelectLink };
                }
                return null;
            }
            private set { this.Obj = value; }
        }

        /// <summary>
        /// Builds a debug description: a count for multiple selections, and type and rectangle for
        /// a single annotation or element.
        /// </summary>
        public override string ToString()
        {
            switch (this.SelectObjType)
            {
                case SelectObjType.None:
                    return "SelectObjType.None";
                case SelectObjType.Text:
                    return "SelectObjType.Text:" + this.SelectString;
                case SelectObjType.Image:
                    return "SelectObjType.Imge:" + this.SelectImage.Size.ToString();
                case SelectObjType.Annotation:
                    {
                        if (MultiSelect)
                        {
                            return "SelectObjType.Annotation  Count:" + SelectAnnots.Length;
                        }
                        else
                        {
                            return "SelectObjType.Annotation:" + this.SelectAnnot.AnnotType.ToString() + "," + this.SelectAnnot.Rect.ToString();
                        }
                    }
                case SelectObjType.Link:
                    {
                        if (MultiSelect)
                        {
                            return "SelectObjType.Link Count:" + SelectLinks.Length;
                        }
                        else
                        {
                            return "SelectObjType.Link:" + this.SelectLink.Rect.ToString();
                        }
                    }
                case SelectObjType.Element:
                    {
                        if (MultiSelect)
                        {
                            return "SelectObjType.Element Count:" + SelectElements.Length;
                        }
                        else
                        {
                            return "SelectObjType.Element:" + this.SelectElement.ElementType.ToString() + "," + this.SelectElement.Rect.ToString();
                        }
                    }

                default:
                    return this.SelectObjType.ToString();
            }
        }


        public static bool IsNull(SelectObject selectObject)
        {
            // Checks in order, so a null reference never reaches the property reads. The Empty
            // instance and any disposed selection both count as null.
            return selectObject == null || selectObject.SelectObjType == BLL.SelectObjType.None || selectObject.Obj == null;
        }
    }
}
