/*
 * Builds the HTML for a one-week schedule grid as a single string. Rows are the time slots from
 * Schedule.GetTimeList, and columns are the days enabled in TimeInterval.ScheduleWorkDay, counted
 * from the first day of the week containing the given date. Generate creates an instance and calls
 * Process, which writes the header row through WriteTableHeader and then, for each slot and day,
 * asks ScheduleDA.GetSingleEvent for an event in that slot. An event cell spans as many slot rows
 * as its length covers, and per-day counters suppress the cells it overlaps in later rows.
 * BindEvents renders each event or empty cell.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components;
using Quavador.BraroVan.DradeVio.DataAccess.PersonalWork.PersonalSchedule;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Pages
{
    public class WeeklyView
    {
        public static string Generate(string theDate, Guid UserID)
        {
            // Each call builds a fresh instance. WeeklyView has no fields, so nothing carries over
            // between calls.
            return new WeeklyView().Process(theDate, UserID);
        }

        private string Process(string theDate, Guid UserID)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            ScheduleDA scheduleDA = new ScheduleDA();
            DateTime FromDateTime, ToDateTime;
            TimeSpan ts;
            DateTime BeginDT, EndDT;
            // Convert.ToDateTime parses theDate by the current culture and throws FormatException
            // on text it cannot read.
            DateTime StartDate = Schedule.GetFirstDayOfWeek(Convert.ToDateTime(theDate));
            // One counter per weekday. A value of 1 means this row needs a cell for that day, and
            // a larger value means that many rows, counting this one, are covered by an earlier
            // rowspan. For example, an event set to 3 emits a cell, the next two rows count 3 to 2
            // and 2 to 1 without cells, and the fourth row emits again.
            int[] TempDaySpan = new int[7] { 1, 1, 1, 1, 1, 1, 1 };
            string bgcolors;

            // Slot start times come back as strings and are parsed again at each use.
            // TimeInterval.ScheduleWorkTime[2] is used below as the slot length in minutes.
            string[] scheduleWorkTime = Schedule.GetTimeList(Convert.ToDateTime(theDate), TimeInterval.ScheduleWorkTime);
            int[] scheduleWorkDay = TimeInterval.ScheduleWorkDay;

            //一周的头部
            s.Append("<table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\" class=\"TableBorder_Left_Top\">");
            s.Append(WriteTableHeader(StartDate));

            for (int i = 0; i < scheduleWorkTime.Length; i++)
            {
                s.Append("<tr>");

                s.Append("<td width=\"120px\" height=\"25\" class=\"TDBorder_Right_Bottom\"");

                // The row colour depends on the row index and the slot start time. It fills the
                // time label cell and the empty cells of the first five columns.
                bgcolors = SetColor.SetBGColor(i, Convert.ToDateTime(scheduleWorkTime[i]));

                if (i % 2 == 0)
                    s.Append("style=\"background-color: " + bgcolors + "; ");
                else
                    s.Append("style=\"background-color: " + bgcolors + "; ");

                s.Append("font-size: 12px; \" align=\"right\" nowrap>");
                s.Append(Schedule.TimeFmt(Convert.ToDateTime(scheduleWorkTime[i]), "F") + " - " + Schedule.TimeFmt(Convert.ToDateTime(scheduleWorkTime[i]).AddMinutes(Convert.ToDouble(TimeInterval.ScheduleWorkTime[2])), "F"));
                s.Append("</td>");

                BeginDT = Convert.ToDateTime(scheduleWorkTime[i]);
                // The last slot has no following entry, so it ends at its start plus the slot
                // length. Every other slot ends where the next one starts.
                if (i + 1 == scheduleWorkTime.Length)
                {
                    EndDT = Convert.ToDateTime(scheduleWorkTime[i]).AddMinutes(Convert.ToInt32(TimeInterval.ScheduleWorkTime[2]));
                }
                else
                {
                    EndDT = Convert.ToDateTime(scheduleWorkTime[i + 1]);
                }

                for (int j = 0; j < 7; j++)
                {
                    // Days disabled in ScheduleWorkDay get no cell. WriteTableHeader skips the
                    // same indexes, so headers and columns stay aligned.
                    if (scheduleWorkDay[j] == 1)
                    {
                        theDate = StartDate.AddDays(j).ToString("yyyy-MM-dd");
                        if (TempDaySpan[j] == 1)
                        {
                            // Only the time of day from BeginDT and EndDT is kept and joined to
                            // this column's date. For example, a 9:00 slot in column index 2
                            // becomes StartDate plus two days at 9:00.
                            FromDateTime = Convert.ToDateTime(theDate + " " + BeginDT.ToString("H:mm"));
                            ToDateTime = Convert.ToDateTime(theDate + " " + EndDT.ToString("H:mm"));

                            DataTable SingleEventDT = scheduleDA.GetSingleEvent(UserID, FromDateTime, ToDateTime).Tables[0];
                            if (SingleEventDT.Rows.Count > 0)
                            {
                                // Only the first returned row is used. Its own times replace the
                                // slot's, so the rowspan and the popup times follow the event
                                // rather than the slot.
                                FromDateTime = Convert.ToDateTime(SingleEventDT.Rows[0]["FromDateTime"].ToString());
                                ToDateTime = Convert.ToDateTime(SingleEventDT.Rows[0]["ToDateTime"].ToString());
                                ts = ToDateTime - FromDateTime;

                                // The rowspan is the event length in slots, rounded by
                                // Convert.ToInt32 to the nearest whole number with ties to even.
                                // With 30-minute slots, a 90-minute event gives 3, 45 minutes
                                // (1.5) gives 2, 75 minutes (2.5) gives 2, and 15 minutes (0.5)
                                // gives 0, which the next line raises to 1.
                                TempDaySpan[j] = Convert.ToInt32(ts.TotalMinutes / Convert.ToInt32(TimeInterval.ScheduleWorkTime[2]));
                                if (TempDaySpan[j] == 0)
                                    TempDaySpan[j] = 1;
                            }

                            s.Append(BindEvents(bgcolors, TempDaySpan[j], j + 1, "13%", theDate, FromDateTime.ToString("H:mm"), ToDateTime.ToString("H:mm"), UserID, SingleEventDT));
                        }
                        else
                        {
                            // This day's cell in this row lies under a rowspan from above, so no
                            // td is written and the counter counts down.
                            TempDaySpan[j] -= 1;
                        }
                    }
                }
                s.Append("</tr>");
            }
            s.Append("</table>");
            return s.ToString();
        }

        private string WriteWeeklyHeader(string strDate)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
            s.Append("<tr><td width=\"20\" align=\"right\" class=\"text\"><a href=\"javascript:prevDay()\";><font size=3>&laquo;</font></a></td>");
            s.Append("<td align=\"center\"><asp:Label ID=\"DateLabel\" runat=\"server\" CssClass=\"text\" Text=\"\">" + strDate + "</asp:Label></td>");
            s.Append("<td width=\"20\"><a href=\"javascript:nextDay()\"; ><font size=3>&raquo;</font></a></td></tr>");
            s.Append("</table>");
            s.Append("");
            return s.ToString();
        }

        private string WriteTableHeader(DateTime Date)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("<tr>");
            s.Append("<td width=\"85px\" height=\"25\" class=\"TDBorder_Right_Bottom\" style=\"background-color: #DEE6EF; font-size: 12px; \" align=\"right\" nowrap>");
            s.Append("&nbsp;</td>");

            for (int i = 0; i <= 6; i++)
            {
                if (TimeInterval.ScheduleWorkDay[i] != 1) continue;
                s.Append("<td width=\"13%\" height=\"25\" class=\"TDBorder_Right_Bottom\" style=\"background-color: #DEE6EF; font-size: 12px; \" align=\"center\"> ");
                // The link passes the day as yyyy-MM-dd to GotoDailyView, while the visible label
                // comes from GetDayNameAndDate.
                s.Append("<a href=\"javascript:GotoDailyView('" + Date.AddDays(i).ToString("yyyy-MM-dd") + "')\" title=\"转到" + Date.AddDays(i).ToString("MM月dd日") + "\"><u>" + GetDayNameAndDate(Date.AddDays(i)) + "</u></a></td>");
            }
            s.Append("</tr>");

            return s.ToString();
        }

        private string BindEvents(string bgcolors, int tdrows, int weekDay, string colwidth, string theDate, string fromTime, string toTime, Guid UserID, DataTable SingleEventDT)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            string EventId;
            string EventImage;

            // tdrows becomes a rowspan only in this branch. An empty cell spans one row, which
            // matches Process leaving the counter at 1 when no event is found.
            if (SingleEventDT.Rows.Count > 0)
            {
                EventId = SingleEventDT.Rows[0]["EventId"].ToString();
                EventImage = SingleEventDT.Rows[0]["EventImage"].ToString();
                s.Append("<td width=\"" + colwidth + "\" rowspan=\"" + tdrows + "\" class=\"TDBorder_Right_Bottom\" style=\"background-color: " + SingleEventDT.Rows[0]["EventColor"].ToString() + ";\" >");
                s.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
                s.Append("<tr>");
                s.Append("<td onclick=\"PopupEditSchedule('" + EventId + "','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\">");

                // A recurring event gets the Reoccur icon, a non-recurring one that still has a
                // ReoccurringId gets the Notreoccur icon, and any other event gets neither.
                if (Convert.ToBoolean(SingleEventDT.Rows[0]["IsReoccurringEvents"]) == true)
                    s.Append("<img border=\"0\" style=\" cursor:hand;\" title=\"重复事件\" src=\"../../images/Schedule/Reoccur.gif\" >");
                else
                    if (Convert.ToBoolean(SingleEventDT.Rows[0]["IsReoccurringEvents"]) == false && SingleEventDT.Rows[0]["ReoccurringId"].ToString().Length > 0)
                        s.Append("<img border=\"0\" style=\" cursor:hand;\" title=\"脱离重复事件\" src=\"../../images/Schedule/Notreoccur.gif\" >");

                s.Append("<img border=\"0\" style=\" cursor:hand;\" title=\"类型：" + SingleEventDT.Rows[0]["EventTypeName"].ToString() + "\" src=\"../../images/Schedule/" + EventImage + "\" >");
                s.Append("</td>");

                // Comments and Title are cut by Settings.CutString to 200 and 20 and then
                // HTML-encoded before they are written into the title attribute and the cell.
                s.Append("<td valign=\"bottom\" title=\"注释：" + HttpUtility.HtmlEncode(Settings.CutString(SingleEventDT.Rows[0]["Comments"].ToString(), 200)) + "\" onclick=\"PopupEditSchedule('" + EventId + "','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\" style=\"cursor:hand; font-size: 12px;\">");
                s.Append(HttpUtility.HtmlEncode(Settings.CutString(SingleEventDT.Rows[0]["Title"].ToString(), 20)));
                s.Append("</td>");

                s.Append("</tr>");
                s.Append("</table>");
            }
            else
            {

                // An empty slot opens the popup with -1 as the event ID, along with the column
                // date and slot times.
                s.Append("<td width=\"" + colwidth + "\" class=\"TDBorder_Right_Bottom\" onclick=\"PopupEditSchedule('-1','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\" ");

                // weekDay is j + 1, so the sixth and seventh columns from StartDate get a fixed
                // colour instead of the row colour.
                if (weekDay > 5)
                    s.Append("style=\"background-color: #A0B0E0; cursor:hand;\" ");
                else
                    s.Append("style=\"background-color: " + bgcolors + "; cursor:hand;\" ");

                s.Append(" >");
                s.Append("&nbsp;");
            }
            // Closes the td opened by either branch. In the event branch, the inner table has
            // already been closed.
            s.Append("</td>");

            return s.ToString();
        }

        private string GetDayNameAndDate(DateTime Date)
        {
            string strDayName = "星期";

            // DayOfWeek runs from 0 for Sunday to 6 for Saturday, and each case appends the
            // matching day character. For example, a Wednesday the 15th yields 星期三 (15日).
            switch (Convert.ToInt32(Date.DayOfWeek))
            {
                case 0:
                    strDayName += "日 ";
                    break;
                case 1:
                    strDayName += "一 ";
                    break;
                case 2:
                    strDayName += "二 ";
                    break;
                case 3:
                    strDayName += "三 ";
                    break;
                case 4:
                    strDayName += "四 ";
                    break;
                case 5:
                    strDayName += "五 ";
                    break;
                case 6:
                    strDayName += "六 ";
                    break;
            }

            strDayName += "(" + Date.ToString("dd") + "日)";

            // Compared against the server clock's date, so only the current day's label is wrapped
            // in red.
            if (Date.Date == DateTime.Now.Date)
            {
                strDayName = "<font color=\"red\">" + strDayName + "</font>";
            }


            return strDayName;
        }

    }
}
