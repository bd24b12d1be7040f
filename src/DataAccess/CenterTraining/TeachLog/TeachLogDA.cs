/*
 * Stores teaching-log entries in TeachLog. Add creates the key itself with Guid.NewGuid and writes
 * fifteen values in Cols order, while Update writes the same order with the caller's TeachLogId as
 * the key. GetALL is SearhLog with every filter empty, so both lists share one query and the same
 * newest-first order.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TeachLog
{
    /// <summary>
    /// 教学日志
    /// </summary>
    public class TeachLogDA
    {
        /// <summary>
        /// Fifteen names; Add and Update pass their values in exactly this order, key first and
        /// StaffID last.
        /// </summary>
        private static readonly string[] Cols = "TeachLogId CreateDate Week CourseNumber CourseName ClassName Address Teacher Assistant Student LogContent Remark Recorder Enterprise_ID StaffID".Split(' ');

        public void Add(string CreateDate, string Week, string CourseNumber, string CourseName, string ClassName, string Address, string Teacher, string Assistant, string Student, string LogContent, string Remark, string Recorder, int Enterprise_ID, Guid StaffID)
        {
            // A new Guid is made on each call, so the caller never supplies the key.
            SQLHelper.Save("TeachLog", null, true, Cols, Guid.NewGuid(), CreateDate, Week, CourseNumber, CourseName, ClassName, Address, Teacher, Assistant, Student, LogContent, Remark, Recorder, Enterprise_ID, StaffID);
        }

        public void Update(Guid TeachLogId, string CreateDate, string Week, string CourseNumber, string CourseName, string ClassName, string Address, string Teacher, string Assistant, string Student, string LogContent, string Remark, string Recorder, int Enterprise_ID, Guid StaffID)
        {
            SQLHelper.Save("TeachLog", "TeachLogId", false, Cols, TeachLogId, CreateDate, Week, CourseNumber, CourseName, ClassName, Address, Teacher, Assistant, Student, LogContent, Remark, Recorder, Enterprise_ID, StaffID);
        }

        public DataTable GetALL(int Enterprise_ID)
        {
            // An empty recorder and empty dates switch all filters off.
            return SearhLog("", "", "", Enterprise_ID);
        }

        public void Del(Guid TeachLogId)
        {
            CentreRecordSql.Del("TeachLog", "TeachLogId", TeachLogId);
        }

        public DataTable GetSingle(Guid TeachLogId)
        {
            return CentreRecordSql.Single("TeachLog", "TeachLogId", TeachLogId);
        }

        /// <summary>记录人按包含查，日期在 StartDate..StopDate 内；空条件不限</summary>
        public DataTable SearhLog(string Recorder, string StartDate, string StopDate, int Enterprise_ID)
        {
            // A null recorder argument becomes "", and a null Recorder column is read as "", so
            // the empty filter keeps every row, including those with no recorder.
            return SQLHelper.ExecuteDataTable("select * from TeachLog where Enterprise_ID=@Enterprise_ID and ifnull(Recorder,'') like '%'||@Recorder||'%' "
                + SQLHelper.DateBetween("CreateDate", "@StartDate", "@StopDate") + " order by CreateDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Recorder", Recorder ?? "", "@StartDate", StartDate ?? "", "@StopDate", StopDate ?? "");
        }
    }
}
