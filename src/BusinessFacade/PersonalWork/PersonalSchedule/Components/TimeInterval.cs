/*
 * Supplies fixed schedule defaults as static read-only properties, each getter building a new
 * array on every call. Time values are strings in hour:minute form with no leading zero on the
 * hour.
 */
using System;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components
{
    public class TimeInterval
    {
        public static String[] ScheduleDayTime
        {
            get
            {
                // A fresh array is built on each get, so a caller that changes its copy affects no
                // other caller.
                return new string[] { "6:00", "18:00", "30" };
            }

        }
        public static String[] ScheduleNightTime
        {
            get
            {
                // Here the first time is later in the day than the second, unlike the other
                // ranges.
                return new string[] { "18:00", "6:00", "30" };
            }
        }
        public static String[] ScheduleAllDay
        {
            get
            {
                return new string[] { "0:00", "23:59", "30" };
            }
        }
        public static String[] ScheduleWorkTime
        {
            get
            {
                // Hours are not zero-padded, so compare parsed times rather than strings:
                // ordinally "8:30" sorts after "17:00".
                return new string[] { "8:30", "17:00", "30" };
            }
        }
        public static String[] ScheduleWorkSiestaTime
        {
            get
            {
                // Only two entries, so code that reads a third element as it does with the arrays
                // above would index out of range.
                return new string[] { "11:30", "13:30"  };
            }
        }
        public static int[] ScheduleWorkDay
        {
            get
            {
                // Seven entries, all 1.
                return new int[] { 1, 1, 1, 1, 1, 1, 1 };
            }
        }
        public static int[] RemindAheadMinutes
        {
            get
            {
                // Nine values in ascending order, from 1 up to 240.
                return new int[] { 1, 10, 15, 20, 30, 60, 120,180, 240 };
            }
        }
    }
}
