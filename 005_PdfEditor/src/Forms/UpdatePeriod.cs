/*
 * Three update intervals, each holding a length in days (1, 7 or 30) and a localized description.
 * ToString shows the description, and All is keyed by the day count.
 */
using System.Collections.Generic;
using BLL;

namespace PdfEditor.Forms
{
    public sealed class UpdatePeriod
    {
        public int Period;
        public string Description;

        public static readonly UpdatePeriod EveryDay = new UpdatePeriod(1, CommonLanguages.EveryDay);
        public static readonly UpdatePeriod EveryWeek = new UpdatePeriod(7, CommonLanguages.EveryWeek);
        public static readonly UpdatePeriod EveryMonth = new UpdatePeriod(30, CommonLanguages.EveryMonth);

        private UpdatePeriod(int period, string description)
        {
            Period = period;
            Description = description;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// The keys are the Period values themselves, not positions, so All[7] is EveryWeek and
        /// All[2] throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, UpdatePeriod> All
        {
            get
            {
                Dictionary<int, UpdatePeriod> t = new Dictionary<int, UpdatePeriod>();
                t[EveryDay.Period] = EveryDay;
                t[EveryWeek.Period] = EveryWeek;
                t[EveryMonth.Period] = EveryMonth;
                return t;
            }
        }
    }
}
