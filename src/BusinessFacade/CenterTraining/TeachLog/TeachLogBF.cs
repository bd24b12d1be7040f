/*
 * Forwards teaching-log operations to one TeachLogDA instance: add, update, delete, list by
 * enterprise, fetch one, and search by recorder and date range. Every method catches and rethrows,
 * and the read methods start from an empty DataTable that the data layer's result replaces. Dates
 * and the week value travel as strings. A log is identified by a Guid TeachLogId and linked to a
 * staff member by a separate StaffID Guid.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TeachLog;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TeachLog
{
    /// <summary>
    /// 教学日志业务逻辑类
    /// </summary>
    public class TeachLogBF
    {
        /// <summary>
        /// Created with the facade and shared by every method; the empty constructor adds no
        /// further setup.
        /// </summary>
        private TeachLogDA da = new TeachLogDA();
        public TeachLogBF()
        {

        }
        /// <summary>
        /// 添加教学日志日志 
        /// </summary>
        /// <param name="CreateDate">时间</param>
        /// <param name="Week">星期</param>
        /// <param name="CourseNumber">课程编号</param>
        /// <param name="CourseName">课程名称</param>
        /// <param name="ClassName">班级名称</param>
        /// <param name="Address">课程地点</param>
        /// <param name="Teacher">教师名称</param>
        /// <param name="Assistant">助教名称</param>
        /// <param name="Student">学生名称</param>
        /// <param name="LogContent">日志内容</param>
        /// <param name="Remark">备注</param>
        /// <param name="Recorder">记录人</param>
        /// <param name="Enterprise_ID">企业ID</param>
        public void Add(string CreateDate, string Week, string CourseNumber, string CourseName, string ClassName, string Address, string Teacher, string Assistant, string Student, string LogContent, string Remark, string Recorder, int Enterprise_ID,Guid StaffID)
        {
            try
            {
                // Every text field goes through as the caller formatted it, and no TeachLogId is
                // passed or generated here; StaffID is forwarded alongside the Recorder string.
                da.Add(CreateDate, Week, CourseNumber, CourseName, ClassName, Address, Teacher, Assistant, Student, LogContent, Remark, Recorder, Enterprise_ID, StaffID);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 修改教学日志日志 
        /// </summary>
        /// <param name="TeachLogId">GUID教学日志ID</param>
        /// <param name="CreateDate">时间</param>
        /// <param name="Week">星期</param>
        /// <param name="CourseNumber">课程编号</param>
        /// <param name="CourseName">课程名称</param>
        /// <param name="ClassName">班级名称</param>
        /// <param name="Address">课程地点</param>
        /// <param name="Teacher">教师名称</param>
        /// <param name="Assistant">助教名称</param>
        /// <param name="Student">学生名称</param>
        /// <param name="LogContent">日志内容</param>
        /// <param name="Remark">备注</param>
        /// <param name="Recorder">记录人id</param>
        /// <param name="Enterprise_ID">企业ID</param>
        public void Update(Guid TeachLogId, string CreateDate, string Week, string CourseNumber, string CourseName, string ClassName, string Address, string Teacher, string Assistant, string Student, string LogContent, string Remark, string Recorder, int Enterprise_ID,Guid StaffID)
        {
            try
            {
                // Takes the same fields as Add plus TeachLogId to name the log to change;
                // Enterprise_ID and StaffID are forwarded as well, so a caller must resupply them
                // on every edit.
                da.Update(TeachLogId, CreateDate, Week, CourseNumber, CourseName, ClassName, Address, Teacher, Assistant, Student, LogContent, Remark, Recorder, Enterprise_ID, StaffID);
               
 
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 根据企业ID查询教学日志
        /// </summary>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns>返回模型DataTable模型集合</returns>

        public DataTable GetALL(int Enterprise_ID)
        {
            // The empty table is only a placeholder: it is replaced on success, and the rethrow in
            // the catch means it is never returned on failure.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetALL(Enterprise_ID);
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        ///删除教学日志
        /// </summary>
        /// <param name="TeachLogId">教学日志ID</param>
        public void Del(Guid TeachLogId)
        {
            try
            {
                // Deletes by TeachLogId alone, with no Enterprise_ID passed.
                da.Del(TeachLogId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询当前对象
        /// </summary>
        /// <param name="TeachLogId">教学日志ID</param>
        /// <returns>返回模型DataTable模型集合</returns>

        public DataTable GetSingle(Guid TeachLogId)
        {
            DataTable dt = new DataTable();
            try
            {
                // Fetches one log by its Guid; the returned table is whatever the data layer
                // produces, including when no row matches.
                dt = da.GetSingle(TeachLogId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="Recorder">记录人</param>
        /// <returns>返回数据列DataTable集合</returns>
        public DataTable SearhLog(string Recorder, string StartDate, string StopDate, int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // StartDate and StopDate are strings, so an empty or malformed value reaches the
                // data layer as is; Recorder is likewise not trimmed or checked.
                dt = da.SearhLog(Recorder, StartDate, StopDate, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }




    }
}
