/*
 * Static helpers for a schedule grid: HTML hour labels, splitting a day into fixed-interval time
 * slots, and finding the Monday and Sunday of a week. BuildTime (used by GetTime) and GetTimeList
 * both step from a start time to an end time by a number of minutes. When the end is not after the
 * start, they add a day to the end so the range runs past midnight. GetTime copies the slots into
 * a caller-supplied array, while GetTimeList returns a new array built from a '$'-joined string.
 * EventStructure is a plain value holder for one event, with a reset method.
 */
using System;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components 
{
    //日程安排控件公用类
    public class Schedule : System.Web.UI.Page
    {
        /// <summary>
        /// A mutable struct, so each copy has its own fields. A default instance has null strings
        /// until InitializeData runs.
        /// </summary>
        public struct EventStructure
        {
            public int EventID;
            public int AuthorID;
            public int TypeID;
            public string Title;
            public string Comments;
            public bool ISRemind;
            public int AheadMinutes;
            public int ProgressRate;
            public DateTime FromDateTime;
            public DateTime ToDateTime;
            public bool ISReoccur;
            public bool ISNeedCooperator;
            public int ReoccurringTypeID;
            public int NumberOfDays;
            public bool ISDaily;
            public bool ISWeekDay;
            public int NumberOfWeeks;
            public string DaysOfWeek;
            public string Participator;
            public string Accessories;

            /// <summary>
            /// Resets all twenty fields to zero, false, an empty string, or new DateTime(), which
            /// is DateTime.MinValue.
            /// </summary>
            public void InitializeData()
            {
                this.EventID = 0;
                this.AuthorID = 0;
                this.TypeID = 0;
                this.Title = "";
                this.Comments = "";
                this.ISRemind = false;
                this.AheadMinutes = 0;
                this.ProgressRate = 0;
                this.FromDateTime = new DateTime();
                this.ToDateTime = new DateTime();
                this.ISReoccur = false;
                this.ISNeedCooperator = false;
                this.ReoccurringTypeID = 0;
                this.NumberOfDays = 0;
                this.ISDaily = false;
                this.ISWeekDay = false;
                this.NumberOfWeeks = 0;
                this.DaysOfWeek = "";
                this.Participator = "";
                this.Accessories = "";
            }
        }

        //把日期时间显示为17 pm这种格式
        public static string TimeFmt(DateTime tm, string fmt)
        {
            string strTmp;
            // fmt chooses the label style. For 17:00, the default and E give '17', B gives '5 pm',
            // C gives '5:00 pm' and D gives '17:00'. For 17:30, the default and E give an empty
            // string, B, C and D give '30', and F gives '17:30' in every case. Lowercase b and c
            // use the current culture's AM/PM designator, so their text depends on the culture.
            switch (fmt)
            {
                default:
                    // The % prefix makes the single H a custom hour format instead of a standard
                    // format specifier.
                    strTmp = (tm.Minute == 0 ? tm.ToString("%H") : "");
                    break;
                case "F":
                    strTmp = tm.ToString("H:mm");
                    break;
                case "E":
                    strTmp = (tm.Minute == 0 ? tm.ToString("%H") : "");
                    break;
                case "B":
                    strTmp = (tm.Minute == 0 ? tm.ToString("h tt", System.Globalization.DateTimeFormatInfo.InvariantInfo).ToLower() : tm.ToString("mm", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    break;
                case "b":
                    strTmp = (tm.Minute == 0 ? tm.ToString("h tt", System.Globalization.DateTimeFormatInfo.CurrentInfo).ToLower() : tm.ToString("mm", System.Globalization.DateTimeFormatInfo.CurrentInfo));
                    break;
                case "C":
                    strTmp = (tm.Minute == 0 ? tm.ToString("h:mm tt", System.Globalization.DateTimeFormatInfo.InvariantInfo).ToLower() : tm.ToString("mm", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    break;
                case "c":
                    strTmp = (tm.Minute == 0 ? tm.ToString("h:mm tt", System.Globalization.DateTimeFormatInfo.CurrentInfo).ToLower() : tm.ToString("mm", System.Globalization.DateTimeFormatInfo.CurrentInfo));
                    break;
                case "D":
                    strTmp = (tm.Minute == 0 ? tm.ToString("H:mm") : tm.ToString("mm"));
                    break;
            }
            // Wrapped in &nbsp; for direct HTML output, so an empty label still produces two
            // non-breaking spaces.
            return "&nbsp;" + strTmp + "&nbsp;";
        }

        //把日期时间拆分成时间段
        public static void GetTime(ref int timCnt , ref string[] arrTim , DateTime schdt , string scheduleTime, string scheduleEndTime, string dispinterval)
        {
            // dispinterval must parse as whole minutes; Convert.ToInt32 throws on non-numeric
            // text.
            System.Data.DataTable tim = BuildTime(scheduleTime, scheduleEndTime, Convert.ToInt32(dispinterval));
            // timCnt starts at -1, so the caller sees -1 if no slot is written.
            int j = -1; timCnt = j;
            int n = arrTim.GetUpperBound(0);
            System.Data.DataRow dr;
            for (int i = 0; i < tim.Rows.Count; i++)
            {
                // The array is never resized, so slots past its upper bound are skipped and its
                // length caps the count. For example, 48 generated times and a 10-element array
                // fill indices 0 to 9, leaving timCnt at 9.
                j++; if (j > n) continue;
                dr = tim.Rows[i];
                // Each entry is the short date of schdt followed by the slot time. The column was
                // created as 'Time', and DataRow lookup by name falls back to a case-insensitive
                // match, so 'time' still finds it.
                arrTim[j] = schdt.ToShortDateString() + " " + dr["time"].ToString();
                timCnt = j;
            }
        }

        //创建时间段
        private static System.Data.DataTable BuildTime(string timfr, string timto, int interval)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // A time-only string is parsed onto today's date. Only the hour and minute appear in
            // the output.
            DateTime _timfr = Convert.ToDateTime(timfr);
            DateTime _timto = Convert.ToDateTime(timto);
            dt.Columns.Add(new System.Data.DataColumn("Time", System.Type.GetType("System.String")));
            System.Data.DataRow dr;
            DateTime time = _timfr;

            //循环循环从fromtime开始到totime，每次向上加interval,把这些时间点插入到tim表中
            if (time > _timto)
            {
                // A start after the end means the range crosses midnight, so the end moves to the
                // next day. For example, 22:00 to 2:00 by 60 gives 22:00, 23:00, 0:00 and 1:00.
                _timto = _timto.AddDays(1);
                while (_timto > time)
                {
                    dr = dt.NewRow();
                    // H:mm gives 24-hour times without a leading zero, such as '8:30' or '13:00'.
                    dr["Time"] = time.ToString("H:mm");
                    dt.Rows.Add(dr);
                    time = time.AddMinutes(interval);
                }
            }
            else if (time < _timto)
            {
                // The end is exclusive. For example, 8:00 to 10:00 by 30 gives 8:00, 8:30, 9:00
                // and 9:30.
                while (time < _timto)
                {
                    dr = dt.NewRow();
                    dr["Time"] = time.ToString("H:mm");
                    dt.Rows.Add(dr);
                    time = time.AddMinutes(interval);
                }
            }
            else if (time == _timto)
            {
                // Equal start and end are treated as a full 24-hour day starting at that time.
                _timto = _timto.AddDays(1);
                while (time < _timto)
                {
                    dr = dt.NewRow();
                    dr["Time"] = time.ToString("H:mm");
                    dt.Rows.Add(dr);
                    time = time.AddMinutes(interval);
                }
            }
            return dt;
        }

        //取得可排程表格的列数时间陈列表
        public static string[] GetTimeList(DateTime schdt, string[] scheduleList)
        {
            System.Text.StringBuilder tmp = new System.Text.StringBuilder();
            // scheduleList holds the start time, end time and interval in minutes at indices 0, 1
            // and 2.
            int interval = Convert.ToInt32(scheduleList[2]);
            DateTime fromtime = Convert.ToDateTime(scheduleList[0]);
            DateTime totime = Convert.ToDateTime(scheduleList[1]);
            DateTime time = fromtime;
            if (time > totime)
            {
                // Uses the same wrap-past-midnight and exclusive-end rules as BuildTime, but each
                // entry gets the date prefix and a '$' separator.
                totime = totime.AddDays(1);
                while (totime > time)
                {
                    tmp.Append(schdt.ToShortDateString() + " " + time.ToString("H:mm") + "$");
                    time = time.AddMinutes(interval);
                }
            }
            else if (time < totime)
            {
                while (time < totime)
                {
                    tmp.Append(schdt.ToShortDateString() + " " + time.ToString("H:mm") + "$");
                    time = time.AddMinutes(interval);
                }
            }
            else if (time == totime)
            {
                totime = totime.AddDays(1);
                while (time < totime)
                {
                    tmp.Append(schdt.ToShortDateString() + " " + time.ToString("H:mm") + "$");
                    time = time.AddMinutes(interval);
                }
            }
            // Removes the trailing '$' before splitting. With time-only inputs every branch
            // appends at least one entry, so the builder is not empty at this point.
            tmp.Remove(tmp.Length - 1, 1);
            return tmp.ToString().Split('$');
        }

        //取得一周的第一天日期
        public static DateTime GetFirstDayOfWeek(DateTime dt)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6. Weeks here start on Monday, so
            // Sunday steps back six days and Wednesday (3) steps back two.
            int i = Convert.ToInt32(dt.DayOfWeek);
            DateTime fd;
            //取得本周的第一天
            if (i == 0)
            {
                fd = dt.AddDays(-6);
            }
            else
            {
                fd = dt.AddDays(-(i - 1));
            }
            return fd;
        }

        //取得一周的最后一天日期
        public static DateTime GetLastDayOfWeek(DateTime dt)
        {
            int i = Convert.ToInt32(dt.DayOfWeek);
            // Returns the Sunday that ends the Monday-based week. A Sunday returns itself and a
            // Wednesday adds 4 days. Both week methods keep the time of day.
            return dt.AddDays(i == 0 ? 0 : 7 - i);
        }

    }

}
