/*
 * Stores daily work logs in DailyManageLog. New rows get a Guid LogId plus the enterprise and
 * staff who made them, and updates rewrite only the log's content. Searches filter by enterprise,
 * recorder and date range, newest day first.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.DailyManageLog
{
    /// <summary>
    /// 业务日志 数据访问类
    /// </summary>
    public class DailyManageLogDA
    {
        /// <summary>
        /// Position matters: Update relies on the first nine names.
        /// </summary>
        private static readonly string[] Cols = "LogId,CreateDate,Recorder,Turnout,Absent,Sum,Ratio,Remark,AffairLog,Enterprise_ID,Staff_ID".Split(',');

        public void Add(string CreateDate, string Recorder, int Turnout, int Absent, int Sum, string Ratio, string Remark, string AffairLog, int Enterprise_ID, string Staff_ID)
        {
            SQLHelper.Save("DailyManageLog", "LogId", true, Cols, Guid.NewGuid(), CreateDate, Recorder, Turnout, Absent, Sum, Ratio, Remark, AffairLog, Enterprise_ID, Staff_ID);
        }

        public void Update(Guid LogId, string CreateDate, string Recorder, int Turnout, int Absent, int Sum, string Ratio, string Remark, string AffairLog)
        {
            // Take(9) keeps LogId through AffairLog and drops Enterprise_ID and Staff_ID, so an
            // update never changes which enterprise or staff a log belongs to.
            SQLHelper.Save("DailyManageLog", "LogId", false, Cols.Take(9).ToArray(), LogId, CreateDate, Recorder, Turnout, Absent, Sum, Ratio, Remark, AffairLog);
        }

        public DataTable GetALL(int Enterprise_ID)
        {
            return SearhLog("", "", "", Enterprise_ID);
        }

        public void Delete(string LogId) { CentreRecordSql.Del("DailyManageLog", "LogId", LogId); }

        public DataTable GetSingle(string LogId, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DailyManageLog where LogId=@LogId and Enterprise_ID=@Enterprise_ID", "@LogId", LogId, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 按记录人、日期区间检索，空条件不限
        /// </summary>
        public DataTable SearhLog(string Recorder, string StartDate, string StopDate, int Enterprise_ID)
        {
            // Recorder is a substring match where "" matches all. The date range clause comes from
            // SQLHelper.DateBetween with @StartDate and @StopDate, and rows sort by the day part
            // of CreateDate, newest first.
            return SQLHelper.ExecuteDataTable("select * from DailyManageLog where Enterprise_ID=@Enterprise_ID and ifnull(Recorder,'') like '%'||@Recorder||'%'"
                + SQLHelper.DateBetween("CreateDate", "@StartDate", "@StopDate") + " order by date(CreateDate) desc",
                "@Recorder", Recorder ?? "", "@StartDate", StartDate ?? "", "@StopDate", StopDate ?? "", "@Enterprise_ID", Enterprise_ID);
        }
    }
}
