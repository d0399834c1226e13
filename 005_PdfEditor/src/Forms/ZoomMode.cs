/*
 * Fourteen zoom choices: Automatic, three fit modes and ten percentage steps, each with an index
 * from 0 to 13 and a localized description. The private constructor keeps the set closed, ToString
 * returns the description, and All turns a stored index back into its instance.
 */
using System.Collections.Generic;
using BLL;

namespace PdfEditor.Forms
{
    public sealed class ZoomMode
    {
        /// <summary>
        /// Position of the choice in the fixed order, not the zoom factor itself: Percent100 has
        /// index 8.
        /// </summary>
        public int index;
        public string Description;

        public static readonly ZoomMode Automatic = new ZoomMode(0, CommonLanguages.Automatic);
        public static readonly ZoomMode FitWidth = new ZoomMode(1, CommonLanguages.FitWidth);
        public static readonly ZoomMode FitHeight = new ZoomMode(2, CommonLanguages.FitHeight);
        public static readonly ZoomMode FitPage = new ZoomMode(3, CommonLanguages.FitPage);
        public static readonly ZoomMode Percent10 = new ZoomMode(4, CommonLanguages.Percent10);
        public static readonly ZoomMode Percent25 = new ZoomMode(5, CommonLanguages.Percent25);
        public static readonly ZoomMode Percent50 = new ZoomMode(6, CommonLanguages.Percent50);
        public static readonly ZoomMode Percent75 = new ZoomMode(7, CommonLanguages.Percent75);
        public static readonly ZoomMode Percent100 = new ZoomMode(8, CommonLanguages.Percent100);
        public static readonly ZoomMode Percent125 = new ZoomMode(9, CommonLanguages.Percent125);
        public static readonly ZoomMode Percent150 = new ZoomMode(10, CommonLanguages.Percent150);
        public static readonly ZoomMode Percent200 = new ZoomMode(11, CommonLanguages.Percent200);
        public static readonly ZoomMode Percent400 = new ZoomMode(12, CommonLanguages.Percent400);
        public static readonly ZoomMode Percent600 = new ZoomMode(13, CommonLanguages.Percent600);

        private ZoomMode(int index, string description)
        {
            this.index = index;
            Description = description;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Rebuilt on each call, with literal keys that match each instance's index. Changing the
        /// order therefore means renumbering both the fields and these entries.
        /// </summary>
        public static Dictionary<int, ZoomMode> All
        {
            get
            {
                Dictionary<int, ZoomMode> t = new Dictionary<int, ZoomMode>();
                t[0] = Automatic;
                t[1] = FitWidth;
                t[2] = FitHeight;
                t[3] = FitPage;
                t[4] = Percent10;
                t[5] = Percent25;
                t[6] = Percent50;
                t[7] = Percent75;
                t[8] = Percent100;
                t[9] = Percent125;
                t[10] = Percent150;
                t[11] = Percent200;
                t[12] = Percent400;
                t[13] = Percent600;
                return t;
            }
        }
    }
}
