/*
 * Groups EditRect selections so they behave as one multi-selection. Each inserted rectangle
 * receives the shared corner image and is removed from the list when it disposes. It also treats a
 * press on any member as part of its own enabled area and pushes its edit-type changes to every
 * member. Bulk helpers offset the members, gather their tags and report whether any member is
 * still usable.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using PdfEditor.Properties;

namespace PdfEditor.Controls
{
    public class EditRects : Collection<EditRect>
    {
        public EditRects()
        {

        }

        public System.Drawing.Image ConnerImage
        {
            get { return connerImage; }
            set
            {
                if(value != connerImage)
                {
                    connerImage = value;
                    if(this.Count > 0)
                    {
                        foreach (var editRect in this)
                        {
                            // Changing the image updates every current member; rectangles inserted
                            // later pick it up in InsertItem.
                            editRect.ConnerImage = connerImage;
                        }
                    }
                    


                }
            }
        }


        System.Drawing.Image connerImage = Resources.Vertex;

        public bool IsValid()
        {
            if(this.Count > 0)
            {
                foreach (var editRect in this)
                {
                    // True as soon as one member is live; an empty collection gives false.
                    if (EditRect.IsValid(editRect))
                    {
                        return true;
                    }
                }
            }
           
            return false;
        }
        public void Offset(int dx, int dy)
        {
            if (this.Count > 0)
            {
                foreach (var editRect in this)
                {
                    // Uses EditRect.Offset, which moves each rectangle without raising events or
                    // repainting.
                    editRect.Offset(dx, dy);
                }
            }
        }

        public void ScaleRects(float scaleX, float scaleY)
        {
            if (this.Count > 0)
            {
                foreach (var editRect in this)
                {
                    editRect.ScaleRect(scaleX, scaleY);
                }
            }
        }


        public List<T> GetTags<T>()
        {
            // Returns null rather than an empty list when the collection is empty; members without
            // a tag are skipped, and every other tag is cast to T.
            if (this.Count > 0)
            {
                List<T> objList = new List<T>();
                foreach (var editRect in this)
                {
                    if (editRect.Tag != null)
                    {
                        objList.Add((T)editRect.Tag);
                    }
                }
                return objList;
            }
            return null;
        }


        public bool PointEnable(Point pt)
        {
            if(this.Count > 0)
            {
                foreach (var editRect in this)
                {
                    if(EditRect.PointInEditRect(pt, editRect))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void SetRectsEditType(RectEditType editType)
        {
            if (this.Count > 0)
            {
                foreach (var editRect in this)
                {
                    editRect.EditType = editType;
                }
            }
        }

        protected override void ClearItems()
        {
            // Disposing a member raises its Disposing event, whose handler from InsertItem removes
            // it, so each pass removes the current first member until the list is empty.
            while(this.Count > 0)
            {
                this[0].Dispose();
            }
            base.ClearItems();
        }

        protected override void InsertItem(int index, EditRect item)
        {
            item.ConnerImage = this.ConnerImage;

            base.InsertItem(index, item);
            // Removal on dispose keeps only live rectangles in the list, including ones that
            // dispose themselves after a press outside the group.
            item.Disposing += (o, e) =>
            {
                this.Remove(item);
            };

            // Replaces each member's own hit test, so a press on any rectangle of the group does
            // not make the other rectangles dispose themselves.
            item.PointEnableMethod = (pt) =>
            {
                return PointEnable(pt);
            };

            item.EditTypeChanged += (sender, e) =>
            {
                SetRectsEditType(((EditRect)sender).EditType);
            };
        }
    }
}
