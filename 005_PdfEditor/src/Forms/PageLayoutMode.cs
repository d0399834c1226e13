/*
 * Closed set of five page layout choices, each an index plus a localized description from
 * CommonLanguages. The private constructor keeps the set fixed, ToString yields the description,
 * and All looks up an instance by index, such as 3 for Facing.
 */
using System.Collections.Generic;
using BLL;

namespace PdfEditor.Forms
{
    public sealed class PageLayoutMode
    {
        public int index;
        public string Description;

        public static readonly PageLayoutMode Automatic = new PageLayoutMode(0, CommonLanguages.Automatic);
        public static readonly PageLayoutMode SinglePage = new PageLayoutMode(1, CommonLanguages.SinglePage);
        public static readonly PageLayoutMode SinglePageContinuous = new PageLayoutMode(2, CommonLanguages.SinglePageContinuous);
        public static readonly PageLayoutMode Facing = new PageLayoutMode(3, CommonLanguages.Facing);
        public static readonly PageLayoutMode FacingContinuous = new PageLayoutMode(4, CommonLanguages.FacingContinuous);

        private PageLayoutMode(int index, string description)
        {
            this.index = index;
            Description = description;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// A fresh dictionary per call, so a caller may change it without affecting other callers;
        /// its literal keys 0 to 4 must stay equal to each instance's index field.
        /// </summary>
        public static Dictionary<int, PageLayoutMode> All
        {
            get
            {
                Dictionary<int, PageLayoutMode> t = new Dictionary<int, PageLayoutMode>();
                t[0] = Automatic;
                t[1] = SinglePage;
                t[2] = SinglePageContinuous;
                t[3] = Facing;
                t[4] = FacingContinuous;
                return t;
            }
        }
    }
}
