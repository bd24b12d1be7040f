using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.DailyManageLog
{
    /// <summary>
    /// 业务日志 数据访问类
    /// </summary>
    public class DailyManageLogDA
    {
        public void Add(string CreateDate, string Recorder, int Turnout, int Absent, int Sum, string Ratio, string Remark, string AffairLog, int Enterprise_ID, string Staff_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into DailyManageLog(LogId,CreateDate,Recorder,Turnout,Absent,Sum,Ratio,Remark,AffairLog,Enterprise_ID,Staff_ID) values(@LogId,@CreateDate,@Recorder,@Turnout,@Absent,@Sum,@Ratio,@Remark,@AffairLog,@Enterprise_ID,@Staff_ID)",
                "@LogId", Guid.NewGuid(), "@CreateDate", CreateDate, "@Recorder", Recorder, "@Turnout", Turnout, "@Absent", Absent, "@Sum", Sum, "@Ratio", Ratio,
                "@Remark", Remark, "@AffairLog", AffairLog, "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID);
        }

        public void Update(Guid LogId, string CreateDate, string Recorder, int Turnout, int Absent, int Sum, string Ratio, string Remark, string AffairLog)
        {
            SQLHelper.ExecuteNonQuery("update DailyManageLog set CreateDate=@CreateDate,Recorder=@Recorder,Turnout=@Turnout,Absent=@Absent,Sum=@Sum,Ratio=@Ratio,Remark=@Remark,AffairLog=@AffairLog where LogId=@LogId",
                "@LogId", LogId, "@CreateDate", CreateDate, "@Recorder", Recorder, "@Turnout", Turnout, "@Absent", Absent, "@Sum", Sum, "@Ratio", Ratio,
                "@Remark", Remark, "@AffairLog", AffairLog);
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
            return SQLHelper.ExecuteDataTable("select * from DailyManageLog where Enterprise_ID=@Enterprise_ID and ifnull(Recorder,'') like '%'||@Recorder||'%'"
                + SQLHelper.DateBetween("CreateDate", "@StartDate", "@StopDate") + " order by date(CreateDate) desc",
                "@Recorder", Recorder ?? "", "@StartDate", StartDate ?? "", "@StopDate", StopDate ?? "", "@Enterprise_ID", Enterprise_ID);
        }
    }
}
