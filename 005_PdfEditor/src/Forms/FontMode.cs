/*
 * Fixed set of four font styles, each pairing an index with a localized description from
 * CommonLanguages. ToString returns the description, so an instance displays as its localized
 * text, and All maps each index back to its instance.
 */
using System.Collections.Generic;
using BLL;

namespace PdfEditor.Forms
{
    public sealed class FontMode
    {
        public int index;
        public string Description;

        public static readonly FontMode Regular = new FontMode(0, CommonLanguages.Regular);
        public static readonly FontMode Bold = new FontMode(1, CommonLanguages.Bold);
        public static readonly FontMode Italic = new FontMode(2, CommonLanguages.Italic);
        public static readonly FontMode BoldItalic = new FontMode(3, CommonLanguages.BoldItalic);

        private FontMode(int index, string description)
        {
            this.index = index;
            Description = description;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Builds a new dictionary on each call with literal keys 0 to 3 that equal each instance's
        /// index, so a new style needs both a field and an entry here.
        /// </summary>
        public static Dictionary<int, FontMode> All
        {
            get
            {
                Dictionary<int, FontMode> t = new Dictionary<int, FontMode>();
                t[0] = Regular;
                t[1] = Bold;
                t[2] = Italic;
                t[3] = BoldItalic;
                return t;
            }
        }
    }
}
