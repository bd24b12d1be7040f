/*
 * Records mail inquiries in MailOfficeItem keyed by MailID. Add and update both go through
 * SQLHelper.Save over the thirteen Columns in a fixed order. Reads cover the full list, lookup by
 * ID or by Channel, the distinct Channel and ZDSJ values already in use, the department list, a
 * date-and-sender search, the last seven days and per-month counts by Channel for one year. None
 * of these queries filters by enterprise.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.MailOffice
{
    /// <summary>
    /// 函询 数据访问类（附件在 XinfangOfficeDA 中）
    /// </summary>
    public class MailOfficeDA
    {
        /// <summary>
        /// Thirteen names matched by position to the AddItem and UpdateItemByID arguments; MailID
        /// comes first and is the key given to Save.
        /// </summary>
        private static readonly string[] Columns = { "MailID", "Receive", "Channel", "Mailfrom", "MailBody", "Dept", "Leader", "Require", "Report", "Reply", "Comment", "Repeat", "ZDSJ" };

        public void AddItem(Guid MailID, DateTime Receive, string Channel, string Mailfrom, string MailBody, string Dept, string Leader, DateTime Require,
            DateTime Report, string Reply, string Comment, string Repeat, string ZDSJ)
        {
            // Apart from the true flag, this is the same call UpdateItemByID makes.
            SQLHelper.Save("MailOfficeItem", "MailID", true, Columns, MailID, Receive, Channel, Mailfrom, MailBody, Dept, Leader, Require, Report, Reply, Comment, Repeat, ZDSJ);
        }

        public void UpdateItemByID(Guid MailID, DateTime Receive, string Channel, string Mailfrom, string MailBody, string Dept, string Leader, DateTime Require,
            DateTime Report, string Reply, string Comment, string Repeat, string ZDSJ)
        {
            SQLHelper.Save("MailOfficeItem", "MailID", false, Columns, MailID, Receive, Channel, Mailfrom, MailBody, Dept, Leader, Require, Report, Reply, Comment, Repeat, ZDSJ);
        }

        public void DelItemByID(Guid DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from MailOfficeItem where MailID=@MailID", "@MailID", DelID);
        }

        public DataTable GetAllitems()
        {
            return SQLHelper.ExecuteDataTable("select * from MailOfficeItem order by Receive desc");
        }

        public DataTable GetItemforID(Guid guid)
        {
            return SQLHelper.ExecuteDataTable("select * from MailOfficeItem where MailID=@MailID", "@MailID", guid);
        }

        public DataTable GetItemsbyChannel(string querystr)
        {
            return SQLHelper.ExecuteDataTable("select * from MailOfficeItem where Channel=@Channel order by Receive desc", "@Channel", querystr);
        }

        /// <summary>
        /// 已用过的来函来件类型
        /// </summary>
        public DataTable GetChannel()
        {
            // Channel<>'' leaves out empty strings, and because NULL<>'' is not true it also
            // leaves out NULL; each used value appears once, in alphabetical order.
            return SQLHelper.ExecuteDataTable("select distinct Channel from MailOfficeItem where Channel<>'' order by Channel");
        }

        /// <summary>
        /// 已用过的流转状态
        /// </summary>
        public DataTable GetAllZDSJ()
        {
            return SQLHelper.ExecuteDataTable("select distinct ZDSJ from MailOfficeItem where ZDSJ<>'' order by ZDSJ");
        }

        /// <summary>
        /// 承办部门：部门表
        /// </summary>
        public object GetDept()
        {
            // The return type is object, so callers must cast the result to reach it as a
            // DataTable.
            return SQLHelper.ExecuteDataTable("select Department_ID,Department_Name from Department order by OrderID,Department_Name");
        }

        /// <summary>
        /// 收函日期在 [begindate, enddate] 内、来函人包含 sfrname 的函询
        /// </summary>
        public DataTable Search(DateTime begindate, DateTime enddate, string sfrname)
        {
            // date() on both sides compares calendar days only, so mail received at any time on
            // enddate is included, and equal begin and end dates return that whole day's mail.
            return SQLHelper.ExecuteDataTable("select * from MailOfficeItem where date(Receive) between date(@Begin) and date(@End) and ifnull(Mailfrom,'') like '%'||@Name||'%' order by Receive desc",
                "@Begin", begindate, "@End", enddate, "@Name", sfrname ?? "");
        }

        /// <summary>
        /// 截至 now 的最近 7 天收到的函询
        /// </summary>
        public DataTable GetLast7Day(DateTime now)
        {
            // The window runs from after the day seven days before now through now's day, which is
            // seven calendar days including today; for a now on the 10th, Receive dates from the
            // 4th to the 10th qualify.
            return SQLHelper.ExecuteDataTable("select * from MailOfficeItem where date(Receive) > date(@Now,'-7 day') and date(Receive) <= date(@Now) order by Receive desc", "@Now", now);
        }

        /// <summary>
        /// 年度统计：各月、各来函类型的函询数
        /// </summary>
        public DataTable GetReport2(int year)
        {
            // strftime('%m') gives '01' to '12', and the cast to int makes Month sort as 1 to 12.
            // The year is bound as text because strftime('%Y') yields text, which would not equal
            // an integer parameter. Months with no mail produce no row.
            return SQLHelper.ExecuteDataTable("select cast(strftime('%m',Receive) as int) as Month,Channel,count(*) as Total from MailOfficeItem where strftime('%Y',Receive)=@Year group by Month,Channel order by Month,Channel",
                "@Year", year.ToString());
        }
    }
}
