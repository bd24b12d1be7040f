/*
 * Forwards task, simple-task, attachment, report and viewed-flag operations to one TaskDA held in
 * a field. Most methods accept identifiers as strings and convert them with new Guid(string)
 * before calling TaskDA. A malformed identifier therefore fails here with a FormatException, and a
 * null one with an ArgumentNullException, before any data access. AddTask_Other, UpdateTask_Other,
 * AddTaskwithOther and UpdateTaskwithOther pass their identifiers on as strings, and SetTaskIsView
 * takes a Guid directly. The strings returned by AddTask_Other, AddTask and AddTaskReport, and the
 * int from DeleteTask, come back unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.Task;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.Task
{
    /// <summary>
    /// Holds only the TaskDA field, so its methods share no other state.
    /// </summary>
    public class TaskBF
    {
        /// <summary>
        /// One TaskDA per facade instance, shared by every method.
        /// </summary>
        TaskDA taskDA = new TaskDA();
        #region 添加简单任务
        /// <summary>
        /// 添加简单任务
        /// </summary>
        /// <param name="Title">任务标题</param>
        /// <param name="TaskContent">任务内容</param>
        /// <param name="OtherTaskID">简单任务ID</param>
        /// <param name="actorsId">执行人ID</param>
        /// <param name="SenderID">发送人ID</param>
        public string AddTask_Other(string Title, string TaskContent, string OtherTaskID, string actorsId, string SenderID)
        {


            // OtherTaskID and actorsId stay strings and are not parsed here, so a malformed
            // identifier passes this layer and is left to the data layer.
            return taskDA.AddTask_Other(Title, TaskContent, OtherTaskID, actorsId, SenderID);
        }
        #endregion
        #region 修改简单任务
        /// <summary>
        /// Keyed by TaskOtherID as a string; like the add, it does no Guid conversion.
        /// </summary>
        public void UpdateTask_Other(string TaskOtherID, string Title, string TaskContent, string actorsId)
        {
            taskDA.UpdateTask_Other(TaskOtherID, Title, TaskContent, actorsId);
        }
        #endregion
        #region 添加任务与简单任务的转换关系
        /// <summary>
        /// TaskIDdb, OtherTaskID and actorsId are forwarded as strings and TypeID as an int, with
        /// no conversion or check.
        /// </summary>
        public void AddTaskwithOther(string OtherTaskID, string TaskIDdb, int TypeID, string actorsId)
        {
            taskDA.AddTaskwithOther(OtherTaskID, TaskIDdb, TypeID, actorsId);
        }
        #endregion
        #region 修改任务与简单任务的转换关系
        public void UpdateTaskwithOther(string OtherTaskID, string actorsId)
        {
            taskDA.UpdateTaskwithOther(OtherTaskID, actorsId);
        }
        #endregion
        #region 添加简单任务附件
        public void AddOtherAttach(string AttachName, string OtherTaskID, string TrueName)
        {
            // Unlike AddTask_Other, this method converts OtherTaskID with new Guid. An identifier
            // such as "abc" therefore throws a FormatException here, before TaskDA is reached.
            taskDA.AddOtherAttach(AttachName, new Guid(OtherTaskID), TrueName);
        }
        #endregion
        #region 根据简单任务ID获得简单任务
        public DataTable GetSingleTaskOtherByID(string OtherTaskID)
        {
            // The string key is parsed to a Guid before the lookup. The next method parses it the
            // same way.
            return taskDA.GetSingleTaskOtherByID(new Guid(OtherTaskID));
        }
        #endregion
        #region 根据简单任务ID获得简单任务的实施人列表
        public DataTable GetTaskOtherPersonByID(string OtherTaskID)
        {
            return taskDA.GetTaskOtherPersonByID(new Guid(OtherTaskID));
        }
        #endregion
        #region 添加任务
        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Content"></param>
        /// <param name="TaskID"></param>
        /// <param name="IsAdd"></param>
        /// <param name="actorsId"></param>
        /// <param name="TargetID"></param>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public string AddTask(string Name, string Content, string TaskID, int IsAdd, string actorsId, string TargetID, int EnterpriseID, string state)
        {
            // TaskID and TargetID are both converted. C# evaluates arguments left to right, so
            // when both are malformed the exception comes from TaskID. IsAdd, actorsId and state
            // are forwarded untouched.
            return taskDA.AddTask(Name, Content, new Guid(TaskID), IsAdd, actorsId, new Guid(TargetID), EnterpriseID, state);
        }

        #endregion

        #region 获取全部任务
        /// <summary>
        /// 获取全部任务
        /// </summary>
        /// <param name="TargetID"></param>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public DataTable GetAllTask(string TargetID, int EnterpriseID, string IsMyTask)
        {
            // IsMyTask is a string, not a bool, and is forwarded without interpretation.
            return taskDA.GetAllTask(new Guid(TargetID), EnterpriseID, IsMyTask);
        }
        #endregion

        #region 按时间搜索任务
        /// <summary>
        /// 按时间搜索任务
        /// </summary>
        /// <param name="TargetID"></param>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public DataTable SearchAllTaskByDate(string TargetID, int EnterpriseID, DateTime TaskStarDate, DateTime TaskEndDate)
        {
            // The two DateTime bounds are forwarded without any check that the start precedes the
            // end.
            return taskDA.SearchAllTaskByDate(new Guid(TargetID), EnterpriseID, TaskStarDate, TaskEndDate);
        }
        #endregion

        /// <summary>
        /// 通过状态搜索任务
        /// </summary>
        /// <param name="TargetID"></param>
        /// <param name="EnterpriseID"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public DataTable SearchAllTaskByState(string TargetID, int EnterpriseID, string state)
        {
            return taskDA.SearchAllTaskByState(new Guid(TargetID), EnterpriseID, state);
        }

        #region 搜索任务
        /// <summary>
        /// 按名称搜索任务
        /// </summary>
        /// <param name="TargetID"></param>
        /// <param name="EnterpriseID"></param>
        /// <param name="TaskName"></param>
        /// <returns></returns>
        public DataTable SearchAllTask(string TargetID, int EnterpriseID, string TaskName)
        {
            // TaskName is passed as entered; only TargetID is parsed.
            return taskDA.SearchAllTask(new Guid(TargetID), EnterpriseID, TaskName);
        }
        #endregion

        #region 删除任务
        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="IsDelete"></param>
        /// <returns></returns>
        public int DeleteTask(string TaskID, int IsDelete)
        {
            // Returns the data layer's int unchanged; IsDelete is forwarded as given.
            return taskDA.DeleteTask(new Guid(TaskID), IsDelete);
        }
        #endregion


        #region 查询指定任务
        /// <summary>
        /// 查询指定任务
        /// </summary>
        /// <param name="TaskID"></param>
        /// <returns></returns>
        public DataTable GetSingleTask(string TaskID)
        {
            return taskDA.GetSingleTask(new Guid(TaskID));
        }
        #endregion

        #region 查询指定一任务的所有执行人
        /// <summary>
        /// 查询指定一任务的所有执行人
        /// </summary>
        /// <param name="TaskID"></param>
        /// <returns></returns>
        public DataTable GetTaskPerson(string TaskID)
        {
            return taskDA.GetTaskPerson(new Guid(TaskID));
        }
        #endregion

        #region 添加读写任务附件
        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="filePhysicalPath"></param>
        /// <param name="TaskID"></param>
        /// <param name="TrueName"></param>
        public void AddAttach(string filePhysicalPath, string TaskID, string TrueName)
        {
            // filePhysicalPath and TrueName stay strings; only TaskID is parsed.
            taskDA.AddAttach(filePhysicalPath, new Guid(TaskID), TrueName);
        }
        #endregion

        #region 删除任务附件
        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(string AttachID)
        {
            taskDA.DeleteAttach(new Guid(AttachID));
        }
        #endregion


        #region 查询指定任务的所有附件
        /// <summary>
        /// 查询指定一份读写任务文件的所有附件
        /// </summary>
        /// <param name="TaskID"></param>
        /// <returns></returns>
        public DataTable GetAttachByTaskID(string TaskID)
        {
            return taskDA.GetAttachByTaskID(new Guid(TaskID));
        }
        #endregion

        #region 设置任务是否已查看
        /// <summary>
        /// 设置任务是否已查看
        /// </summary>
        /// <param name="TaskID"></param>
        public void SetTaskIsView(Guid TaskID)
        {
            // Takes a Guid directly, so this method does no parsing. Callers holding a string must
            // convert it themselves.
            taskDA.SetTaskIsView(TaskID);
        }
        #endregion


        #region 填写任务报告
        /// <summary>
        /// 添加任务报告
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="Content"></param>
        /// <param name="UserID"></param>
        /// <param name="IsAdd"></param>
        /// <param name="ReportID"></param>
        /// <returns></returns>
        public string AddTaskReport(string TaskID, string Content, string UserID, int IsAdd, string ReportID)
        {
            // All three identifiers are converted whatever IsAdd is. Every call therefore needs a
            // parseable ReportID, and the conversions run in the order TaskID, UserID, ReportID.
            return taskDA.AddTaskReport(new Guid(TaskID), Content, new Guid(UserID), IsAdd, new Guid(ReportID));
        }


        #endregion

        #region  获取指定任务的所有任务报告
        /// <summary>
        /// 获取指定任务的所有任务报告
        /// </summary>
        /// <param name="TaskID"></param>
        /// <returns></returns>
        public DataTable GetAllReportByTaskID(string TaskID)
        {
            return taskDA.GetAllReportByTaskID(new Guid(TaskID));
        }
        #endregion

        #region 删除任务报告
        /// <summary>
        /// 删除任务报告
        /// </summary>
        /// <param name="ReportID"></param>
        public void DeleteTaskReport(string ReportID)
        {
            taskDA.DeleteTaskReport(new Guid(ReportID));
        }
        #endregion

        #region 根据ID获取指定的任务报告
        /// <summary>
        /// 根据ID获取指定的任务报告
        /// </summary>
        /// <param name="ReportID"></param>
        /// <returns></returns>
        public DataTable GetSingleReportByID(string ReportID)
        {
            return taskDA.GetSingleReportByID(new Guid(ReportID));
        }
        #endregion

        #region 添加任务报告附件
        /// <summary>
        /// 添加任务报告附件
        /// </summary>
        /// <param name="RandomName"></param>
        /// <param name="ReportID"></param>
        /// <param name="TrueName"></param>
        public void AddReportAttach(string RandomName, string ReportID, string TrueName)
        {
            // Only ReportID is parsed; RandomName and TrueName pass through as strings.
            taskDA.AddReportAttach(RandomName, new Guid(ReportID), TrueName);

        }
        #endregion


        #region 根据任务报告ID获取其所有附件
        /// <summary>
        /// 根据任务报告ID获取其所有附件
        /// </summary>
        /// <param name="ReportID"></param>
        /// <returns></returns>
        public DataTable GetAttachByReportID(string ReportID)
        {
            return taskDA.GetAttachByReportID(new Guid(ReportID));
        }
        #endregion


        #region 删除指定的任务报告附件

        /// <summary>
        /// 删除任务报告附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteReportAttach(string AttachID)
        {
            taskDA.DeleteReportAttach(new Guid(AttachID));
        }
        #endregion


        #region 获取指定任务在一个栏目下可阅读的所人员信息
        /// <summary>
        /// 获取指定任务在一个栏目下可阅读的所人员信息
        /// </summary>
        /// <param name="TaskID"></param>
        /// <param name="ModuleID"></param>
        /// <returns></returns>
        public DataTable GetEachItemRecieveUser(string TaskID, string ModuleID)
        {
            // Both identifiers are converted, TaskID first, so a bad TaskID is reported even if
            // ModuleID is also bad.
            return taskDA.GetEachItemRecieveUser(new Guid(TaskID), new Guid(ModuleID));
        }
        #endregion


        #region  根据任务附件ID查询任务附件
        /// <summary>
        /// 根据任务附件ID查询任务附件
        /// </summary>
        /// <param name="AttachID"></param>
        /// <returns></returns>
        public DataTable GetSingleTaskAttach(string AttachID)
        {
            // The attachment identifier is parsed before the lookup; malformed input throws before
            // TaskDA is called.
            return taskDA.GetSingleTaskAttach(new Guid(AttachID));
        }
        #endregion

    }
}
