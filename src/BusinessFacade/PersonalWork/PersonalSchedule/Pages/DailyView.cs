/*
 * Renders one user's schedule for a single day as an HTML table string, plus a header strip for
 * moving to the previous or next day. Generate builds a fresh DailyView and runs Process. Process
 * walks the day's time slots from Schedule.GetTimeList, asks ScheduleDA for an event in each slot
 * and hands the result to BindEvents for the right-hand cell. An event spanning several slots gets
 * one cell with a rowspan, and the slots after it emit no event cell while a counter runs down.
 * Slot length in minutes comes from TimeInterval.ScheduleWorkTime[2].
 */
#region Using Directives
using System;
using System.Text;
using System.Data;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components;
using Quavador.BraroVan.DradeVio.DataAccess.PersonalWork.PersonalSchedule;
#endregion

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Pages
{
    /// <summary>
    /// DailyView User Control.
    /// </summary>
    public class DailyView
    {
        /// <summary>
        /// 显示日程表
        /// </summary>
        public static string Generate(string theDate, Guid UserID)
        {
            return new DailyView().Process(theDate, UserID);
        }
        #region Main Function
        private string Process(string theDate, Guid UserID)
        {
            StringBuilder stb = new StringBuilder();
            #region Declare
            int SpanRows = 1;
            string bgcolor;
            ScheduleDA SchDA = new ScheduleDA();
            DateTime FromTime;
            DateTime ToTime;
            TimeSpan ts;
            DateTime StartDateTime;
            DateTime EndDateTime;
            #endregion

            #region Display the Time Table
            stb.Append("<table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\" class=\"TableBorder_Left_Top\">");
            // Each entry is a slot start time as a string; the slot width used below is
            // TimeInterval.ScheduleWorkTime[2] minutes, so a value of 30 gives half-hour rows.
            string[] TimeArr = Schedule.GetTimeList(Convert.ToDateTime(theDate), TimeInterval.ScheduleWorkTime);

            for (int i = 0; i < TimeArr.Length; i++)
            {
                stb.Append("<tr>");
                //时间表
                stb.Append("<td width=\"120px\" height=\"25\" class=\"TDBorder_Right_Bottom\" ");
                bgcolor = SetColor.SetBGColor(i, Convert.ToDateTime(TimeArr[i]));
                if (i % 2 == 0)
                {
                    stb.Append("style=\"background-color: " + bgcolor + "; ");
                }
                else
                {
                    stb.Append("style=\"background-color: " + bgcolor + "; ");
                }
                stb.Append("font-size: 12px; \" align=\"right\" nowrap ");
                stb.Append(" >");
                // The label shows the slot start and the start plus one interval, both formatted
                // by Schedule.TimeFmt with "F".
                stb.Append(Schedule.TimeFmt(Convert.ToDateTime(TimeArr[i]), "F")
                     + " - " + Schedule.TimeFmt(Convert.ToDateTime(TimeArr[i]).AddMinutes(Convert.ToDouble(TimeInterval.ScheduleWorkTime[2])), "F"));
                stb.Append("</td>");
                //所需绑定Event的时候所需要的处理
                StartDateTime = Convert.ToDateTime(TimeArr[i]);
                
                // The last slot has no next entry, so its end is its start plus one interval;
                // every other slot ends where the next one starts.
                if (i + 1 == TimeArr.Length)
                {
                    EndDateTime = Convert.ToDateTime(TimeArr[i]).AddMinutes(Convert.ToInt32(TimeInterval.ScheduleWorkTime[2]));
                }
                else
                {
                    EndDateTime = Convert.ToDateTime(TimeArr[i + 1]);
                }
                // SpanRows above 1 means an earlier event cell still covers this row through its
                // rowspan, so no second cell may be written here, or the table's columns would
                // shift.
                if (SpanRows == 1)
                {
                    // Only the first returned row is used, so if several events fall in one slot,
                    // only one is shown.
                    DataTable SingleEventDT = SchDA.GetSingleEvent(UserID, StartDateTime, EndDateTime).Tables[0];
                    if (SingleEventDT.Rows.Count > 0)
                    {
                        FromTime = Convert.ToDateTime(SingleEventDT.Rows[0]["FromDateTime"].ToString());
                        ToTime = Convert.ToDateTime(SingleEventDT.Rows[0]["ToDateTime"].ToString());
                        // The event's own times replace the slot bounds, so the edit popup gets
                        // the event's real start and end, for example 9:10 and 9:50 rather than
                        // the slot edges.
                        StartDateTime = FromTime;
                        EndDateTime = ToTime;
                        ts = ToTime - FromTime;
                        // Duration is divided by slot width and rounded by Convert.ToInt32 to the
                        // nearest integer, with ties to even. With 30-minute slots, 90 minutes
                        // gives 3 rows, 45 gives 2 (1.5), 75 gives 2 (2.5) and 10 gives 0, which
                        // the next line raises to 1.
                        SpanRows = Convert.ToInt32(ts.TotalMinutes / Convert.ToInt32(TimeInterval.ScheduleWorkTime[2]));
                        if (SpanRows == 0) SpanRows = 1;
                    }
                    // Also called for empty slots; BindEvents then writes an empty clickable cell
                    // using the slot times and bgcolor.
                    stb.Append(BindEvents(bgcolor, SpanRows, "90%", theDate, StartDateTime.ToString("H:mm"), EndDateTime.ToString("H:mm"), UserID, SingleEventDT));
                }
                else
                {
                    // Counts down the rows still covered. An event with SpanRows 3 fills its own
                    // row, the next two rows decrement the counter to 2 and then 1, and the fourth
                    // row queries again.
                    SpanRows--;
                }
                stb.Append("</tr>");
            }
            stb.Append("</table>");
            #endregion
            return stb.ToString();
        }
        #endregion
        #region 顶部DailyDateBand
        /// <summary>
        /// 显示日程表上方日期，下一天，上一天
        /// </summary>
        /// <param name="strDate">日期 字符串形似(yyyy-m-d)</param>
        public static string WriteDailyHeader(string strDate)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
            stb.Append("<tr><td width=\"20\" align=\"right\" class=\"text\"><a href=\"javascript:prevDay()\";><font size=3>&laquo;</font></a></td>");
            // strDate is placed inside the label text as given; moving between days is left to the
            // page's prevDay and nextDay script functions, which this markup calls.
            stb.Append("<td align=\"center\"><asp:Label ID=\"DateLabel\" runat=\"server\" CssClass=\"text\" Text=\"\">" + strDate + "</asp:Label></td>");
            stb.Append("<td width=\"20\"><a href=\"javascript:nextDay()\"; ><font size=3>&raquo;</font></a></td></tr>");
            stb.Append("</table>");
            stb.Append("");

            return stb.ToString();
        }
        #endregion

        #region 内容区域里面的事件绑定
        /// <summary>
        /// 将事件绑定到内容列表中的时间列表上面
        /// </summary>
        private string BindEvents(string bgcolors, int tdrows, string colwidth, string theDate, string fromTime, string toTime, Guid UserID, DataTable SingleEventDT)
        {
            StringBuilder stb = new StringBuilder();
            string eventId;
            // The row must carry EventId, EventImage, EventColor, Comments, IsReoccurringEvents,
            // ReoccurringId, EventTypeName, Title and UserId, all read from the first row only.
            if (SingleEventDT.Rows.Count > 0)
            {
                eventId = SingleEventDT.Rows[0]["EventId"].ToString();
                string eventImage = SingleEventDT.Rows[0]["EventImage"].ToString();
                // The event cell takes its color from EventColor, not the slot color, and its
                // rowspan tdrows matches the SpanRows counter in Process.
                stb.Append("<td width=\"" + colwidth + "\" rowspan=\"" + tdrows + "\" class=\"TDBorder_Right_Bottom\" style=\"background-color: " + SingleEventDT.Rows[0]["EventColor"].ToString() + ";\" nowrap>");
                stb.Append("<table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
                stb.Append("<tr>");
                stb.Append("<td style=\"cursor:hand; font-size: 12px;\" onclick=\"PopupEditSchedule('" + eventId + "','"
                                                                                                + theDate + "','"
                                                                                                + fromTime + "','"
                                                                                                + toTime + "','"
                                                                                                + UserID + "')\"");
                // Settings.CutString cuts Comments to 200 and Title to 70 before HTML-encoding,
                // which keeps the tooltip and the label bounded.
                stb.Append("title=\"注释：" + System.Web.HttpUtility.HtmlEncode(Settings.CutString(SingleEventDT.Rows[0]["Comments"].ToString(), 200)) + "\">");
                // Convert.ToBoolean throws on a DBNull value, so IsReoccurringEvents must not be
                // null in the query result.
                if (Convert.ToBoolean(SingleEventDT.Rows[0]["IsReoccurringEvents"]))
                {
                    stb.Append("<img border=\"0\" style=\"cursor:hand;\" title=\"重复事件\" src=\"../../images/Schedule/Reoccur.gif\" >");
                }
                else if (!Convert.ToBoolean(SingleEventDT.Rows[0]["IsReoccurringEvents"]) && SingleEventDT.Rows[0]["ReoccurringId"].ToString().Length > 0)
                {
                    // A non-repeating event that still has a ReoccurringId gets the separate
                    // Notreoccur icon, titled as detached from the repeating series.
                    stb.Append("<img border=\"0\" style=\"cursor:hand;\" title=\"脱离重复事件\" src=\"../../images/Schedule/Notreoccur.gif\" >");
                }
                stb.Append("<img border='0' style=\"cursor:hand;\" title=\"类型：" + SingleEventDT.Rows[0]["EventTypeName"].ToString() + "\" src='../../images/Schedule/" + eventImage + "'> ");
                stb.Append(System.Web.HttpUtility.HtmlEncode(Settings.CutString(SingleEventDT.Rows[0]["Title"].ToString(), 70)));
                stb.Append("</td>");

                // Reject and forward buttons appear only when the event's UserId differs from the
                // viewing user; they call PopupChangeState with state '1' or '2'.
                if (SingleEventDT.Rows[0]["UserId"].ToString() != UserID.ToString())
                {
                    stb.Append("<td width=\"5%\" align=\"right\" nowrap>");
                    stb.Append("<input id=\"RejectButton\" type=\"button\" value=\"拒绝\" Class=\"redButtonCss\" style=\"height:18px;\" size=\"50px\" onclick=\"PopupChangeState('1','" + eventId + "','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\" />");
                    stb.Append("&nbsp;&nbsp;</td>");
                    stb.Append("<td width=\"5%\" align=\"right\" nowrap>");
                    stb.Append("<input id=\"AssignButton\" type=\"button\" value=\"转交\" Class=\"redButtonCss\" style=\"height:18px;\" size=\"50px\" onclick=\"PopupChangeState('2','" + eventId + "','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\" />");
                    stb.Append("&nbsp;&nbsp;</td>");
                }
                stb.Append("</tr>");
                stb.Append("</table>");

            }
            else
            {
                // An empty slot passes -1 in place of an event id to PopupEditSchedule, along with
                // the slot's own start and end times.
                stb.Append("<td width=\"" + colwidth + "\" class=\"TDBorder_Right_Bottom\" onclick=\"PopupEditSchedule('-1','" + theDate + "','" + fromTime + "','" + toTime + "','" + UserID + "')\" ");
                stb.Append("style=\"background-color: " + bgcolors + "; cursor:hand;\" ");
                stb.Append(" >");
                stb.Append("&nbsp;");
            }
            // Closes whichever cell either branch opened.
            stb.Append("</td>");
            return stb.ToString();
        }
        #endregion
    }
}
