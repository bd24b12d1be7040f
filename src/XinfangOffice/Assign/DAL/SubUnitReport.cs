/*
 * Stores one report row per task and unit pair in AssignSubUnitReport, and an optional attachment
 * lives in the same row. Add and AddAtt each insert an empty row for the pair if none exists and
 * then update it. Either can therefore be called first. Reads go through List, which always
 * filters by task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL
{
    /// <summary>
    /// 下级单位的任务报告 数据访问类，每个报告带一个附件
    /// </summary>
    public class SubUnitReport
    {
        /// <summary>
        /// 写入单位的报告，已有时修改；模型不带附件时保留 AddAtt 存的附件
        /// </summary>
        public void Add(SubUnitReportInfo repInfo)
        {
            // insert or ignore skips the insert only on a constraint conflict, so the upsert keeps
            // one row only if TaskID and UnitID are unique together. Content and ReportDate are
            // overwritten even when null.
            SQLHelper.ExecuteNonQuery("insert or ignore into AssignSubUnitReport(TaskID,UnitID) values(@TaskID,@UnitID); "
                + "update AssignSubUnitReport set Content=@Content,ReportDate=@ReportDate,FileName=ifnull(@FileName,FileName),Att=ifnull(@Att,Att),AttType=ifnull(@AttType,AttType) where TaskID=@TaskID and UnitID=@UnitID",
                "@TaskID", repInfo.TaskID, "@UnitID", repInfo.UnitID, "@Content", repInfo.Content, "@ReportDate", repInfo.ReportDate,
                "@FileName", repInfo.FileName, "@Att", repInfo.Att, "@AttType", repInfo.AttType);
        }

        /// <summary>
        /// 给报告存附件（报告还没有时先建）
        /// </summary>
        public void AddAtt(Guid taskID, int unitID, string filename, byte[] att, string AttType)
        {
            // Unlike Add, this sets the three attachment columns unconditionally, so passing null
            // clears them; a newly made row keeps its other columns at their defaults.
            SQLHelper.ExecuteNonQuery("insert or ignore into AssignSubUnitReport(TaskID,UnitID) values(@TaskID,@UnitID); "
                + "update AssignSubUnitReport set FileName=@FileName,Att=@Att,AttType=@AttType where TaskID=@TaskID and UnitID=@UnitID",
                "@TaskID", taskID, "@UnitID", unitID, "@FileName", filename, "@Att", att, "@AttType", AttType);
        }

        public void Del(Guid taskID, int unitID)
        {
            SQLHelper.ExecuteNonQuery("delete from AssignSubUnitReport where TaskID=@TaskID and UnitID=@UnitID", "@TaskID", taskID, "@UnitID", unitID);
        }

        public SubUnitReportInfo GetReport(Guid taskID, int unitID)
        {
            IList<SubUnitReportInfo> reports = List("and UnitID=@UnitID", taskID, unitID);
            return reports.Count > 0 ? reports[0] : null;
        }

        public IList<SubUnitReportInfo> GetReports(Guid taskID)
        {
            return List("order by UnitID", taskID, null);
        }

        private static IList<SubUnitReportInfo> List(string where, Guid taskID, object unitID)
        {
            List<SubUnitReportInfo> list = new List<SubUnitReportInfo>();
            // The TaskID filter always comes first, so the where argument must start with and or
            // be a trailing clause such as order by; @UnitID is bound even when unused.
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select * from AssignSubUnitReport where TaskID=@TaskID " + where, "@TaskID", taskID, "@UnitID", unitID).Rows)
            {
                // A row made by AddAtt alone has no ReportDate, which maps to DateTime.MinValue
                // here; null text or attachment columns stay null.
                list.Add(new SubUnitReportInfo { TaskID = (Guid)r["TaskID"], UnitID = Convert.ToInt32(r["UnitID"]), Content = r["Content"] as string,
                    ReportDate = r["ReportDate"] as DateTime? ?? DateTime.MinValue, FileName = r["FileName"] as string, Att = r["Att"] as byte[], AttType = r["AttType"] as string });
            }
            return list;
        }
    }
}
