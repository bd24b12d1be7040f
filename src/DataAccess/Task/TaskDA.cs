/*
 * Handles tasks, their executors, reports and attachments, plus simple tasks and the link that
 * records what a simple task became. Tasks and simple tasks share SetPersons and Persons, which
 * take the person table and key column as arguments. Attachments of all three owner kinds live in
 * TaskAttach and go through Attach and Attaches. The four task-list methods call Search with empty
 * strings for unused filters. Tasks are hidden through the IsDelete flag rather than removed.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Task
{
    /// <summary>
    /// 任务 数据访问类：任务及执行人（TargetID 为发布人）、任务报告、简单任务及其与任务的转换关系；
    /// 任务、简单任务、任务报告的附件都在 TaskAttach 中，OwnerID 为其ID
    /// </summary>
    public class TaskDA
    {
        /// <summary>
        /// Shared select prefix for tasks, adding the publisher's name through TargetID and the
        /// type name through State. The left joins keep a task whose staff or type row is missing.
        /// Callers append a where clause.
        /// </summary>
        private const string Tasks = "select t.*,s.RealName,y.TypeName from TaskInfo t left join Staff s on s.Staff_ID=t.TargetID left join TaskState y on y.Thingsid=t.State ";
        private const string Reports = "select r.*,s.RealName from TaskReport r left join Staff s on s.Staff_ID=r.Staff_ID ";

        /// <summary>
        /// 执行人改为 actorsId（逗号分隔的员工ID）
        /// </summary>
        private static void SetPersons(string table, string key, Guid id, string actorsId)
        {
            // Deletes the current executors first, so actorsId becomes the complete list, and a
            // null or empty actorsId leaves none. table and key are pasted into the SQL, and every
            // caller passes literals from this class.
            SQLHelper.ExecuteNonQuery("delete from " + table + " where " + key + "=@ID", "@ID", id);
            foreach (string staff in (actorsId ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each entry must be a GUID once trimmed. Otherwise new Guid throws
                // FormatException after the delete and any earlier inserts have already run.
                SQLHelper.ExecuteNonQuery("insert into " + table + "(" + key + ",Staff_ID) values(@ID,@Staff_ID)", "@ID", id, "@Staff_ID", new Guid(staff.Trim()));
            }
        }

        private static DataTable Persons(string table, string key, Guid id)
        {
            // Executors are ordered by OrderID, then by name.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName,s.Department_ID from " + table + " p join Staff s on s.Staff_ID=p.Staff_ID where p." + key + "=@ID order by s.OrderID,s.RealName", "@ID", id);
        }

        /// <summary>
        /// IsAdd 为 1 时添加任务，否则修改；执行人改为 actorsId。返回任务ID
        /// </summary>
        public string AddTask(string Name, string Content, Guid guidTaskID, int IsAdd, string actorsId, Guid guidTargetID, int EnterpriseID, string state)
        {
            // IsAdd == 1 inserts with CreateDate set to now. Any other value updates only name,
            // content and state, keeping publisher, enterprise and creation time. The same
            // parameter list serves both statements.
            SQLHelper.ExecuteNonQuery(IsAdd == 1
                ? "insert into TaskInfo(TaskID,TaskName,Content,TargetID,Enterprise_ID,State,CreateDate) values(@TaskID,@Name,@Content,@TargetID,@Enterprise_ID,@State,@Now)"
                : "update TaskInfo set TaskName=@Name,Content=@Content,State=@State where TaskID=@TaskID",
                "@TaskID", guidTaskID, "@Name", Name, "@Content", Content, "@TargetID", guidTargetID, "@Enterprise_ID", EnterpriseID, "@State", state, "@Now", DateTime.Now);
            SetPersons("TaskPerson", "TaskID", guidTaskID, actorsId);
            return guidTaskID.ToString();
        }

        /// <summary>
        /// IsDelete 为 1 时任务不再列出，为 0 时恢复；返回影响的行数
        /// </summary>
        public int DeleteTask(Guid guidTaskID, int IsDelete)
        {
            // The task stays in TaskInfo; Search and the desktop task list show only rows with
            // IsDelete = 0.
            return SQLHelper.ExecuteNonQuery("update TaskInfo set IsDelete=@IsDelete where TaskID=@TaskID", "@TaskID", guidTaskID, "@IsDelete", IsDelete);
        }

        public DataTable GetSingleTask(Guid guidTaskID)
        {
            return SQLHelper.ExecuteDataTable(Tasks + "where t.TaskID=@TaskID", "@TaskID", guidTaskID);
        }

        public void SetTaskIsView(Guid TaskID)
        {
            SQLHelper.ExecuteNonQuery("update TaskInfo set IsView=1 where TaskID=@TaskID", "@TaskID", TaskID);
        }

        /// <summary>
        /// 企业中未删除、由用户发布（My 为 "0"）或交给用户执行（My 为 "1"）的任务，My 为其他值时两者都算；
        /// 名称包含 name，state 为空或相同，start 为空或创建日期在 [start, end] 内
        /// </summary>
        private static DataTable Search(Guid user, int enterpriseID, string my, string name, string state, object start, object end)
        {
            // AND binds tighter than OR. With My = "0" only the first test can hold (tasks the
            // user published); with "1" only the second (tasks listing the user in TaskPerson);
            // with "" either one. An empty name gives like '%%', which together with ifnull
            // matches every task. Empty state and date values skip their filters, and results come
            // newest first.
            return SQLHelper.ExecuteDataTable(Tasks + "where t.Enterprise_ID=@Enterprise_ID and t.IsDelete=0 "
                + "and (@My<>'1' and t.TargetID=@User or @My<>'0' and t.TaskID in (select TaskID from TaskPerson where Staff_ID=@User)) "
                + "and ifnull(t.TaskName,'') like '%'||@Name||'%' and (@State='' or t.State=@State)"
                + SQLHelper.DateBetween("t.CreateDate") + " order by t.CreateDate desc",
                "@User", user, "@Enterprise_ID", enterpriseID, "@My", my ?? "", "@Name", name ?? "", "@State", state ?? "", "@Start", start, "@End", end);
        }

        public DataTable GetAllTask(Guid guidTargetID, int EnterpriseID, string IsMyTask)
        {
            return Search(guidTargetID, EnterpriseID, IsMyTask, "", "", "", "");
        }

        public DataTable SearchAllTask(Guid guidTargetID, int EnterpriseID, string TaskName)
        {
            return Search(guidTargetID, EnterpriseID, "", TaskName, "", "", "");
        }

        public DataTable SearchAllTaskByDate(Guid guidTargetID, int EnterpriseID, DateTime TaskStarDate, DateTime TaskEndDate)
        {
            // DateTime bounds pass through DateBetween's date(), so the end day counts in full,
            // whatever its time part.
            return Search(guidTargetID, EnterpriseID, "", "", "", TaskStarDate, TaskEndDate);
        }

        public DataTable SearchAllTaskByState(Guid guidTargetID, int EnterpriseID, string state)
        {
            return Search(guidTargetID, EnterpriseID, "", "", state, "", "");
        }

        public DataTable GetTaskPerson(Guid guidTaskID)
        {
            return Persons("TaskPerson", "TaskID", guidTaskID);
        }

        /// <summary>
        /// 任务执行人中有该栏目权限的人
        /// </summary>
        public DataTable GetEachItemRecieveUser(Guid guidTaskID, Guid guidModuleID)
        {
            // Keeps the executors whose positions hold at least one power in guidModuleID. Because
            // this is an in-subquery, each such person appears once.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName from TaskPerson p join Staff s on s.Staff_ID=p.Staff_ID where p.TaskID=@TaskID and s.Staff_ID in "
                + "(select sp.Staff_ID from StaffPosition sp join PositionPower pp on pp.Position_ID=sp.Position_ID join Power w on w.Power_ID=pp.Power_ID where w.Module_ID=@Module_ID) order by s.RealName",
                "@TaskID", guidTaskID, "@Module_ID", guidModuleID);
        }

        private static void Attach(Guid owner, string attachName, string trueName)
        {
            // Every call creates a new AttachID. OwnerID is the task, report or simple task id, so
            // the three Add methods differ only in name.
            SQLHelper.ExecuteNonQuery("insert into TaskAttach(AttachID,OwnerID,AttachName,TrueName) values(@AttachID,@OwnerID,@AttachName,@TrueName)",
                "@AttachID", Guid.NewGuid(), "@OwnerID", owner, "@AttachName", attachName, "@TrueName", trueName);
        }

        private static DataTable Attaches(string column, Guid id)
        {
            // column is pasted into the SQL, and the callers pass only the literals OwnerID and
            // AttachID. A lookup by OwnerID returns the attachments of any owner with that id, so
            // the task and report lookups run the same query.
            return SQLHelper.ExecuteDataTable("select * from TaskAttach where " + column + "=@ID order by TrueName", "@ID", id);
        }

        public void AddAttach(string filePhysicalPath, Guid guidTaskID, string TrueName)
        {
            Attach(guidTaskID, filePhysicalPath, TrueName);
        }

        public void AddOtherAttach(string AttachName, Guid guidOtherID, string TrueName)
        {
            Attach(guidOtherID, AttachName, TrueName);
        }

        public void AddReportAttach(string RandomName, Guid guidReportID, string TrueName)
        {
            Attach(guidReportID, RandomName, TrueName);
        }

        public DataTable GetAttachByTaskID(Guid guidTaskID)
        {
            return Attaches("OwnerID", guidTaskID);
        }

        public DataTable GetAttachByReportID(Guid guidReportID)
        {
            return Attaches("OwnerID", guidReportID);
        }

        public DataTable GetSingleTaskAttach(Guid guidAttachID)
        {
            return Attaches("AttachID", guidAttachID);
        }

        public void DeleteAttach(Guid guidAttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from TaskAttach where AttachID=@ID", "@ID", guidAttachID);
        }

        public void DeleteReportAttach(Guid guidAttachID)
        {
            DeleteAttach(guidAttachID);
        }

        /// <summary>
        /// IsAdd 为 1 时添加任务报告，否则修改内容；返回报告ID
        /// </summary>
        public string AddTaskReport(Guid guidTaskID, string Content, Guid guidUserID, int IsAdd, Guid guidReportID)
        {
            // IsAdd == 1 inserts with ReportDate set to now and the caller's ReportID; otherwise
            // only Content changes. The id returned is the one passed in.
            SQLHelper.ExecuteNonQuery(IsAdd == 1
                ? "insert into TaskReport(ReportID,TaskID,Content,Staff_ID,ReportDate) values(@ReportID,@TaskID,@Content,@Staff_ID,@Now)"
                : "update TaskReport set Content=@Content where ReportID=@ReportID",
                "@ReportID", guidReportID, "@TaskID", guidTaskID, "@Content", Content, "@Staff_ID", guidUserID, "@Now", DateTime.Now);
            return guidReportID.ToString();
        }

        public DataTable GetAllReportByTaskID(Guid guidTaskID)
        {
            return SQLHelper.ExecuteDataTable(Reports + "where r.TaskID=@ID order by r.ReportDate", "@ID", guidTaskID);
        }

        public DataTable GetSingleReportByID(Guid guidReportID)
        {
            return SQLHelper.ExecuteDataTable(Reports + "where r.ReportID=@ID", "@ID", guidReportID);
        }

        public void DeleteTaskReport(Guid guidReportID)
        {
            SQLHelper.ExecuteNonQuery("delete from TaskReport where ReportID=@ID", "@ID", guidReportID);
        }

        /// <summary>
        /// 添加简单任务（OtherTaskID 为空时生成），返回其ID
        /// </summary>
        public string AddTask_Other(string Title, string TaskContent, string OtherTaskID, string actorsId, string SenderID)
        {
            // An empty or null OtherTaskID gets a new GUID, while a non-GUID string throws
            // FormatException before anything is written. This method only inserts; edits go
            // through UpdateTask_Other.
            Guid id = string.IsNullOrEmpty(OtherTaskID) ? Guid.NewGuid() : new Guid(OtherTaskID);
            SQLHelper.ExecuteNonQuery("insert into TaskOther(OtherTaskID,Title,TaskContent,SenderID,CreateDate) values(@ID,@Title,@Content,@SenderID,@Now)",
                "@ID", id, "@Title", Title, "@Content", TaskContent, "@SenderID", SenderID, "@Now", DateTime.Now);
            SetPersons("TaskOtherPerson", "OtherTaskID", id, actorsId);
            return id.ToString();
        }

        public void UpdateTask_Other(string TaskOtherID, string Title, string TaskContent, string actorsId)
        {
            Guid id = new Guid(TaskOtherID);
            SQLHelper.ExecuteNonQuery("update TaskOther set Title=@Title,TaskContent=@Content where OtherTaskID=@ID", "@ID", id, "@Title", Title, "@Content", TaskContent);
            SetPersons("TaskOtherPerson", "OtherTaskID", id, actorsId);
        }

        /// <summary>
        /// 简单任务、发送人姓名，及其转换成的任务（TaskID、TypeID）
        /// </summary>
        public DataTable GetSingleTaskOtherByID(Guid guidOtherID)
        {
            // The left joins keep a simple task that has no sender or no conversion; SenderName,
            // or TaskID, TypeID and ActorsID, are then null. Several TaskWithOther rows for one
            // simple task give several rows.
            return SQLHelper.ExecuteDataTable("select o.*,s.RealName as SenderName,w.TaskID,w.TypeID,w.ActorsID from TaskOther o left join Staff s on s.Staff_ID=o.SenderID "
                + "left join TaskWithOther w on w.OtherTaskID=o.OtherTaskID where o.OtherTaskID=@ID", "@ID", guidOtherID);
        }

        public DataTable GetTaskOtherPersonByID(Guid guidOtherID)
        {
            return Persons("TaskOtherPerson", "OtherTaskID", guidOtherID);
        }

        /// <summary>
        /// 简单任务转换成 TypeID 类的事项 TaskIDdb
        /// </summary>
        public void AddTaskwithOther(string OtherTaskID, string TaskIDdb, int TypeID, string actorsId)
        {
            // actorsId is stored as the comma-separated string given, not split into person rows
            // as SetPersons does.
            SQLHelper.ExecuteNonQuery("insert into TaskWithOther(OtherTaskID,TaskID,TypeID,ActorsID) values(@ID,@TaskID,@TypeID,@ActorsID)",
                "@ID", new Guid(OtherTaskID), "@TaskID", TaskIDdb, "@TypeID", TypeID, "@ActorsID", actorsId);
        }

        public void UpdateTaskwithOther(string OtherTaskID, string actorsId)
        {
            // Only ActorsID changes; the linked task and type stay as they were.
            SQLHelper.ExecuteNonQuery("update TaskWithOther set ActorsID=@ActorsID where OtherTaskID=@ID", "@ID", new Guid(OtherTaskID), "@ActorsID", actorsId);
        }
    }
}
