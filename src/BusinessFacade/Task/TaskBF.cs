using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.Task;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.Task
{
    public class TaskBF
    {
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


            return taskDA.AddTask_Other(Title, TaskContent, OtherTaskID, actorsId, SenderID);
        }
        #endregion
        #region 修改简单任务
        public void UpdateTask_Other(string TaskOtherID, string Title, string TaskContent, string actorsId)
        {
            taskDA.UpdateTask_Other(TaskOtherID, Title, TaskContent, actorsId);
        }
        #endregion
        #region 添加任务与简单任务的转换关系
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
            System.Guid guidOtherID = new Guid(OtherTaskID);
            taskDA.AddOtherAttach(AttachName, guidOtherID, TrueName);
        }
        #endregion
        #region 根据简单任务ID获得简单任务
        public DataTable GetSingleTaskOtherByID(string OtherTaskID)
        {
            System.Guid guidOtherID = new Guid(OtherTaskID);
            return taskDA.GetSingleTaskOtherByID(guidOtherID);
        }
        #endregion
        #region 根据简单任务ID获得简单任务的实施人列表
        public DataTable GetTaskOtherPersonByID(string OtherTaskID)
        {
            System.Guid guidOtherID = new Guid(OtherTaskID);
            return taskDA.GetTaskOtherPersonByID(guidOtherID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            System.Guid guidTargetID = new Guid(TargetID);
            return taskDA.AddTask(Name, Content, guidTaskID, IsAdd, actorsId, guidTargetID, EnterpriseID, state);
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
            System.Guid guidTargetID = new Guid(TargetID);

            return taskDA.GetAllTask(guidTargetID, EnterpriseID, IsMyTask);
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
            System.Guid guidTargetID = new Guid(TargetID);

            return taskDA.SearchAllTaskByDate(guidTargetID, EnterpriseID, TaskStarDate, TaskEndDate);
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
            System.Guid guidTargetID = new Guid(TargetID);

            return taskDA.SearchAllTaskByState(guidTargetID, EnterpriseID, state);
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
            System.Guid guidTargetID = new Guid(TargetID);

            return taskDA.SearchAllTask(guidTargetID, EnterpriseID, TaskName);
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
            System.Guid guidTargetID = new Guid(TaskID);
            return taskDA.DeleteTask(guidTargetID, IsDelete);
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
            System.Guid guidTaskID = new Guid(TaskID);
            return taskDA.GetSingleTask(guidTaskID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            return taskDA.GetTaskPerson(guidTaskID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            taskDA.AddAttach(filePhysicalPath, guidTaskID, TrueName);
        }
        #endregion

        #region 删除任务附件
        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(string AttachID)
        {
            System.Guid guidTaskID = new Guid(AttachID);
            taskDA.DeleteAttach(guidTaskID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            return taskDA.GetAttachByTaskID(guidTaskID);
        }
        #endregion

        #region 设置任务是否已查看
        /// <summary>
        /// 设置任务是否已查看
        /// </summary>
        /// <param name="TaskID"></param>
        public void SetTaskIsView(Guid TaskID)
        {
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
            System.Guid guidTaskID = new Guid(TaskID);
            System.Guid guidUserID = new Guid(UserID);
            System.Guid guidReportID = new Guid(ReportID);

            return taskDA.AddTaskReport(guidTaskID, Content, guidUserID, IsAdd, guidReportID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            return taskDA.GetAllReportByTaskID(guidTaskID);
        }
        #endregion

        #region 删除任务报告
        /// <summary>
        /// 删除任务报告
        /// </summary>
        /// <param name="ReportID"></param>
        public void DeleteTaskReport(string ReportID)
        {
            System.Guid guidReportID = new Guid(ReportID);
            taskDA.DeleteTaskReport(guidReportID);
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
            System.Guid guidReportID = new Guid(ReportID);
            return taskDA.GetSingleReportByID(guidReportID);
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
            System.Guid guidReportID = new Guid(ReportID);
            taskDA.AddReportAttach(RandomName, guidReportID, TrueName);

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
            System.Guid guidReportID = new Guid(ReportID);
            return taskDA.GetAttachByReportID(guidReportID);
        }
        #endregion


        #region 删除指定的任务报告附件

        /// <summary>
        /// 删除任务报告附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteReportAttach(string AttachID)
        {
            System.Guid guidAttachID = new Guid(AttachID);
            taskDA.DeleteReportAttach(guidAttachID);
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
            System.Guid guidTaskID = new Guid(TaskID);
            System.Guid guidModuleID = new Guid(ModuleID);
            return taskDA.GetEachItemRecieveUser(guidTaskID, guidModuleID);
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
            System.Guid guidAttachID = new Guid(AttachID);
            return taskDA.GetSingleTaskAttach(guidAttachID);
        }
        #endregion

    }
}
