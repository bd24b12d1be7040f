/*
 * Records meal tickets in TicketMeal, one row per issue with a count, and reports on them. Lists
 * and single reads attach the staff member's RealName through a left join to Staff, and
 * GatherTicketInfo totals the counts per ticket name and type.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TicketMealManage
{
    /// <summary>
    /// 餐票：每条记录一种餐票的张数 Number，按类别 Type 分
    /// </summary>
    public class TicketMealManageDA
    {
        /// <summary>
        /// The left join keeps tickets whose StaffID has no Staff row, with RealName null.
        /// </summary>
        private const string Select = "select t.*,s.RealName from TicketMeal t left join Staff s on s.Staff_ID=t.StaffID where ";

        public void AddTicketMeal(string StaffID, int Enterprise_ID, string TicketName, int Number, DateTime DateTime, string Type)
        {
            // The key is a fresh Guid, so callers pass no ID.
            SQLHelper.Save("TicketMeal", null, true, new[] { "ID", "StaffID", "Enterprise_ID", "TicketName", "Number", "DateTime", "Type" }, Guid.NewGuid(), StaffID, Enterprise_ID, TicketName, Number, DateTime, Type);
        }

        public void DelTicketMeal(string ID)
        {
            CentreRecordSql.Del("TicketMeal", "ID", ID);
        }

        public DataTable GetAllTicketMeal(int Enterprise_ID, string Type)
        {
            // Type must match exactly here; unlike the summary, an empty Type does not mean every
            // type.
            return SQLHelper.ExecuteDataTable(Select + "t.Enterprise_ID=@Enterprise_ID and t.Type=@Type order by t.DateTime desc", "@Enterprise_ID", Enterprise_ID, "@Type", Type);
        }

        public DataTable GetSingleTicketMeal(string ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "t.ID=@ID", "@ID", ID);
        }

        /// <summary>
        /// 统计：日期在 StrDateTime..EndDateTime 内（空不限）、类别为 Type（空不限）的餐票，按餐票名和类别合计张数 Number、次数 Times
        /// </summary>
        public DataTable GatherTicketInfo(string Type, string StrDateTime, string EndDateTime, int Enterprise_ID)
        {
            // An empty Type passes every type, but grouping still keeps each type separate. For
            // example, three rows with the same name and type and Number 2, 3 and 5 give Number 10
            // and Times 3.
            return SQLHelper.ExecuteDataTable("select TicketName,Type,sum(Number) Number,count(*) Times from TicketMeal where Enterprise_ID=@Enterprise_ID and (@Type='' or Type=@Type) "
                + SQLHelper.DateBetween("DateTime", "@Str", "@End") + " group by TicketName,Type order by TicketName,Type",
                "@Enterprise_ID", Enterprise_ID, "@Type", Type ?? "", "@Str", StrDateTime ?? "", "@End", EndDateTime ?? "");
        }
    }
}
