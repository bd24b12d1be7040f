/*
 * Keeps departmental work records: plan types, daily plans, weekly plans with a period, report
 * headers and the attachments of each. Adding a daily or weekly plan returns its new integer ID,
 * and that ID becomes AddID when the attachments are added afterwards. Daily and weekly
 * attachments share one table and the same AddID range. The Weekly flag, passed by the paired
 * public methods (plain name for daily, 1 or 111 suffix for weekly), keeps them apart. Report
 * attachments live in a separate table keyed by ReportID strings.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.DepartmentWork
{
    /// <summary>
    /// 部门工作 数据访问类：分类、日计划(DeptWorkDaily)、周计划总结(DeptWorkWeekly)、汇报函头(DeptWorkReport)及附件。
    /// int DepartmentID 为部门编号(Department.OrderID)；日计划的 Department_ID/TargetID 为沟通对象的部门和员工
    /// </summary>
    public class DepartmentWorkDA
    {
        /// <summary>
        /// Staff is joined twice: s gives the author's RealName from StaffID, and g gives
        /// TargetName from TargetID. TypeName comes from Type matching DeptWorkType.TypeID.
        /// </summary>
        private const string Daily = "select w.*,t.TypeName,s.RealName,g.RealName as TargetName from DeptWorkDaily w left join DeptWorkType t on t.TypeID=w.Type left join Staff s on s.Staff_ID=w.StaffID left join Staff g on g.Staff_ID=w.TargetID ";
        private const string Weekly = "select w.*,s.RealName from DeptWorkWeekly w left join Staff s on s.Staff_ID=w.StaffID ";
        /// <summary>
        /// Adds the creator's RealName from StaffID; left joins keep rows whose staff is missing.
        /// </summary>
        private const string Report = "select r.*,s.RealName from DeptWorkReport r left join Staff s on s.Staff_ID=r.StaffID ";

        public DataTable GetAllType(int Enterprise_ID, int DepartmentID)
        {
            // Only the given department's types within the enterprise, in TypeID order.
            return SQLHelper.ExecuteDataTable("select * from DeptWorkType where Enterprise_ID=@E and DepartmentID=@D order by TypeID", "@E", Enterprise_ID, "@D", DepartmentID);
        }

        /// <summary>
        /// 本部门日计划用到的沟通对象
        /// </summary>
        public DataTable GetAllTargetByDeparID(int Enterprise_ID, int DepartmentID)
        {
            // The inner join drops TargetIDs that match no Staff row, and distinct lists each
            // target once.
            return SQLHelper.ExecuteDataTable("select distinct w.TargetID,s.RealName from DeptWorkDaily w join Staff s on s.Staff_ID=w.TargetID where w.Enterprise_ID=@E and w.DepartmentID=@D order by s.RealName",
                "@E", Enterprise_ID, "@D", DepartmentID);
        }

        /// <summary>
        /// 部门的员工（沟通对象）及其 Email
        /// </summary>
        public DataTable GetTargetByDepartmentID(string DepartmentID)
        {
            // Takes the staff table's Department_ID rather than the int department number and
            // sorts by Staff.OrderID.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName,Email from Staff where Department_ID=@D order by OrderID", "@D", DepartmentID);
        }

        public void DeleteType(int DelID)
        {
            // Only the type row is removed; GetDtByType lists the daily plans that still use a
            // type id.
            SQLHelper.ExecuteNonQuery("delete from DeptWorkType where TypeID=@ID", "@ID", DelID);
        }

        public DataTable GetSingleType(int TypeID)
        {
            return SQLHelper.ExecuteDataTable("select * from DeptWorkType where TypeID=@ID", "@ID", TypeID);
        }

        /// <summary>
        /// 同部门同名分类的个数
        /// </summary>
        public int CheckTypeName(string TypeName, int DepartmentID, int Enterprise_ID)
        {
            // An exact name match within one department of one enterprise; callers can treat a
            // count above 0 as taken.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from DeptWorkType where TypeName=@Name and DepartmentID=@D and Enterprise_ID=@E",
                "@Name", TypeName, "@D", DepartmentID, "@E", Enterprise_ID));
        }

        public void AddTypeName(string TypeName, DateTime Createdate, int DepartmentID, int Enterprise_ID, string StaffID, string Dis)
        {
            SQLHelper.ExecuteNonQuery("insert into DeptWorkType(TypeName,Createdate,DepartmentID,Enterprise_ID,StaffID,Dis) values(@Name,@Date,@D,@E,@Staff,@Dis)",
                "@Name", TypeName, "@Date", Createdate, "@D", DepartmentID, "@E", Enterprise_ID, "@Staff", StaffID, "@Dis", Dis);
        }

        public void UpdateType(int TypeID, string TypeName, string Dis)
        {
            SQLHelper.ExecuteNonQuery("update DeptWorkType set TypeName=@Name,Dis=@Dis where TypeID=@ID", "@ID", TypeID, "@Name", TypeName, "@Dis", Dis);
        }

        public DataTable GetAllComInformation(int Enterprise_ID, int DepartmentID)
        {
            // Daily plans of one department, newest first.
            return SQLHelper.ExecuteDataTable(Daily + "where w.Enterprise_ID=@E and w.DepartmentID=@D order by w.CreateTime desc", "@E", Enterprise_ID, "@D", DepartmentID);
        }

        public DataTable GetAllComInformation1(int Enterprise_ID, int DepartmentID)
        {
            // Weekly plans of one department, newest first.
            return SQLHelper.ExecuteDataTable(Weekly + "where w.Enterprise_ID=@E and w.DepartmentID=@D order by w.CreateTime desc", "@E", Enterprise_ID, "@D", DepartmentID);
        }

        public void DeleteInformation(int ID)
        {
            // Attachments stay in DeptWorkAttach; DelAttachByID removes the daily ones keyed by
            // this ID.
            SQLHelper.ExecuteNonQuery("delete from DeptWorkDaily where ID=@ID", "@ID", ID);
        }

        public void DeleteInformation1(int ID)
        {
            // DelAttachByID1 removes the weekly attachments keyed by this ID.
            SQLHelper.ExecuteNonQuery("delete from DeptWorkWeekly where ID=@ID", "@ID", ID);
        }

        // 附件：Weekly=0 为日计划的，1 为周计划的
        private static DataTable Attach(string column, int id, int weekly)
        {
            // column is pasted into the SQL text, so only the fixed names this class passes, AddID
            // and AttachID, may go there; the values are parameters. Weekly matters because daily
            // plan 5 and weekly plan 5 share AddID 5, and only the flag tells their attachments
            // apart.
            return SQLHelper.ExecuteDataTable("select * from DeptWorkAttach where " + column + "=@ID and Weekly=@W order by AttachID", "@ID", id, "@W", weekly);
        }

        private static void DeleteAttach(string column, int id, int weekly)
        {
            // Deletes by the same column and flag rules as Attach.
            SQLHelper.ExecuteNonQuery("delete from DeptWorkAttach where " + column + "=@ID and Weekly=@W", "@ID", id, "@W", weekly);
        }

        private static void AddAttach(string RandomName, int AddID, string TrueName, int weekly)
        {
            // AttachID is not given, so the table supplies it.
            SQLHelper.ExecuteNonQuery("insert into DeptWorkAttach(AddID,RandomName,TrueName,Weekly) values(@ID,@Random,@True,@W)",
                "@ID", AddID, "@Random", RandomName, "@True", TrueName, "@W", weekly);
        }

        public DataTable GetAttach(int ID)
        {
            return Attach("AddID", ID, 0);
        }

        public DataTable GetAttach1(int ID)
        {
            return Attach("AddID", ID, 1);
        }

        public void DelAttachByID(int DelID)
        {
            DeleteAttach("AddID", DelID, 0);
        }

        public void DelAttachByID1(int DelID)
        {
            DeleteAttach("AddID", DelID, 1);
        }

        public DataTable GetSingeFiles(int ID)
        {
            return SQLHelper.ExecuteDataTable(Daily + "where w.ID=@ID", "@ID", ID);
        }

        public DataTable GetSingeFiles1(int ID)
        {
            return SQLHelper.ExecuteDataTable(Weekly + "where w.ID=@ID", "@ID", ID);
        }

        /// <summary>
        /// Returns the same daily attachments as GetAttach; weekly ones need GetAttach1.
        /// </summary>
        public DataTable GetAllAttach(int ID)
        {
            return GetAttach(ID);
        }

        public void UpdateFiles(int ID, string Tile, int Type, int DepartmentID, string Department_ID, int Enterprise_ID, string Dis, string TargetID)
        {
            // Looked up by ID, this overwrites department and enterprise along with the content.
            // StaffID and CreateTime stay as created.
            SQLHelper.ExecuteNonQuery("update DeptWorkDaily set Tile=@Tile,Type=@Type,DepartmentID=@D,Department_ID=@Dept,Enterprise_ID=@E,Dis=@Dis,TargetID=@Target where ID=@ID",
                "@ID", ID, "@Tile", Tile, "@Type", Type, "@D", DepartmentID, "@Dept", Department_ID, "@E", Enterprise_ID, "@Dis", Dis, "@Target", TargetID);
        }

        public void UpdateFiles11(int ID, string Tile, string Type, int DepartmentID, int Enterprise_ID, string Dis, string shijianduan)
        {
            // Type is a string here, as in AddFiles11, and shijianduan holds the period.
            SQLHelper.ExecuteNonQuery("update DeptWorkWeekly set Tile=@Tile,Type=@Type,DepartmentID=@D,Enterprise_ID=@E,Dis=@Dis,shijianduan=@Time where ID=@ID",
                "@ID", ID, "@Tile", Tile, "@Type", Type, "@D", DepartmentID, "@E", Enterprise_ID, "@Dis", Dis, "@Time", shijianduan);
        }

        /// <summary>
        /// 添加日计划，返回新的 ID
        /// </summary>
        public int AddFiles(string Tile, string StaffID, int Type, int DepartmentID, string Department_ID, int Enterprise_ID, DateTime CreateTime, string Dis, string TargetID)
        {
            // Both statements run in one command, so last_insert_rowid, which SQLite keeps per
            // connection, returns this insert's rowid. The insert yields no result set, so
            // ExecuteScalar returns the select's value, converted from 64-bit to int.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into DeptWorkDaily(Tile,StaffID,Type,DepartmentID,Department_ID,Enterprise_ID,CreateTime,Dis,TargetID) values(@Tile,@Staff,@Type,@D,@Dept,@E,@Time,@Dis,@Target); select last_insert_rowid()",
                "@Tile", Tile, "@Staff", StaffID, "@Type", Type, "@D", DepartmentID, "@Dept", Department_ID, "@E", Enterprise_ID, "@Time", CreateTime, "@Dis", Dis, "@Target", TargetID));
        }

        /// <summary>
        /// 添加周计划（shijianduan 为时间段），返回新的 ID
        /// </summary>
        public int AddFiles11(string Tile, string StaffID, string Type, int DepartmentID, int Enterprise_ID, DateTime CreateTime, string Dis, string shijianduan)
        {
            // Same pattern as AddFiles: this insert's rowid comes back through the trailing
            // select.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into DeptWorkWeekly(Tile,StaffID,Type,DepartmentID,Enterprise_ID,CreateTime,Dis,shijianduan) values(@Tile,@Staff,@Type,@D,@E,@Time,@Dis,@Period); select last_insert_rowid()",
                "@Tile", Tile, "@Staff", StaffID, "@Type", Type, "@D", DepartmentID, "@E", Enterprise_ID, "@Time", CreateTime, "@Dis", Dis, "@Period", shijianduan));
        }

        public void AddAttach(string RandomName, int AddID, string TrueName)
        {
            AddAttach(RandomName, AddID, TrueName, 0);
        }

        public void AddAttach111(string RandomName, int AddID, string TrueName)
        {
            AddAttach(RandomName, AddID, TrueName, 1);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            // Weekly=0 is part of the match, so the ID of a weekly attachment returns an empty
            // table here.
            return Attach("AttachID", AttachID, 0);
        }

        public void DeleteAttach(int AttachID)
        {
            // Deletes a daily attachment only; the ID of a weekly attachment deletes nothing here.
            DeleteAttach("AttachID", AttachID, 0);
        }

        public DataTable GetSingleAttach111(int AttachID)
        {
            return Attach("AttachID", AttachID, 1);
        }

        public void DeleteAttach111(int AttachID)
        {
            DeleteAttach("AttachID", AttachID, 1);
        }

        public DataTable GetInformationByTypeAndStation(int Enterprise_ID, int Type)
        {
            // Covers every department of the enterprise for one type id.
            return SQLHelper.ExecuteDataTable(Daily + "where w.Enterprise_ID=@E and w.Type=@Type order by w.CreateTime desc", "@E", Enterprise_ID, "@Type", Type);
        }

        /// <summary>
        /// 部门编号对应的部门
        /// </summary>
        public DataTable GetNamebyID(int Enterprise_ID, int DepartmentID)
        {
            // Matches Department.OrderID, the int department number, not Department_ID.
            return SQLHelper.ExecuteDataTable("select * from Department where Enterprise_ID=@E and OrderID=@D", "@E", Enterprise_ID, "@D", DepartmentID);
        }

        /// <summary>
        /// 检索日计划；Type 为 0 时不限分类
        /// </summary>
        public DataTable SearchInformation(string Tile, string startdate, string enddate, int Type, int Enterprise_ID, int DepartmentID)
        {
            // Passes "" as target, so the target filter drops out.
            return SearchInformationBy(Tile, startdate, enddate, Type, "", Enterprise_ID, DepartmentID);
        }

        /// <summary>
        /// 按沟通对象检索日计划；空的 target 不限
        /// </summary>
        public DataTable SearchInformationBy(string Tile, string startdate, string enddate, int Type, string target, int Enterprise_ID, int DepartmentID)
        {
            // (@Type=0 or ...) and (@Target='' or ...) drop each filter when it is empty. For
            // example, Type 3 with target "" returns type-3 plans for any target in the
            // department. The title is a substring match, and ifnull keeps rows with a null title
            // when the pattern is '%%'. The dates feed @Start and @End for the DateBetween clause.
            return SQLHelper.ExecuteDataTable(Daily + "where w.Enterprise_ID=@E and w.DepartmentID=@D and ifnull(w.Tile,'') like '%'||@Tile||'%' and (@Type=0 or w.Type=@Type) and (@Target='' or w.TargetID=@Target)"
                + SQLHelper.DateBetween("w.CreateTime") + " order by w.CreateTime desc",
                "@E", Enterprise_ID, "@D", DepartmentID, "@Tile", Tile ?? "", "@Type", Type, "@Target", target ?? "", "@Start", startdate ?? "", "@End", enddate ?? "");
        }

        public DataTable SearchPlanInformation(string Tile, string startdate, string enddate, int Enterprise_ID, int DepartmentID)
        {
            // Passes "" as Type, so every weekly plan type matches.
            return SearchPlanInformationBy(Tile, startdate, enddate, "", Enterprise_ID, DepartmentID);
        }

        /// <summary>
        /// 检索周计划；空的 Type 不限
        /// </summary>
        public DataTable SearchPlanInformationBy(string Tile, string startdate, string enddate, string Type, int Enterprise_ID, int DepartmentID)
        {
            // Weekly Type is text, so "" rather than 0 means any type.
            return SQLHelper.ExecuteDataTable(Weekly + "where w.Enterprise_ID=@E and w.DepartmentID=@D and ifnull(w.Tile,'') like '%'||@Tile||'%' and (@Type='' or w.Type=@Type)"
                + SQLHelper.DateBetween("w.CreateTime") + " order by w.CreateTime desc",
                "@E", Enterprise_ID, "@D", DepartmentID, "@Tile", Tile ?? "", "@Type", Type ?? "", "@Start", startdate ?? "", "@End", enddate ?? "");
        }

        /// <summary>
        /// 某分类下的日计划
        /// </summary>
        public DataTable GetDtByType(int DelID)
        {
            // Matches the type id across every enterprise and department, with no joins.
            return SQLHelper.ExecuteDataTable("select * from DeptWorkDaily where Type=@Type", "@Type", DelID);
        }

        public DataTable GetAllReport(int Enterprise_ID)
        {
            // All report headers of the enterprise, newest first.
            return SQLHelper.ExecuteDataTable(Report + "where r.Enterprise_ID=@E order by r.CreateTime desc", "@E", Enterprise_ID);
        }

        /// <summary>
        /// 检索汇报函头：CreateBy 为创建人 StaffID，ReportBy 为拟稿人；空的条件不限
        /// </summary>
        public DataTable SearchReport(string Title, string CreateBy, string ReportBy, string CreateSTime, string CreateETime, string ReportSTime, string ReportETime, int Enterprise_ID)
        {
            // DateBetween is called twice. The report-time range gets its own parameter names,
            // @RStart and @REnd, bound below next to @Start and @End for the creation range. Any
            // range left as "" is passed the same way as the other empty filters.
            return SQLHelper.ExecuteDataTable(Report + "where r.Enterprise_ID=@E and ifnull(r.Title,'') like '%'||@Title||'%' and (@CreateBy='' or r.StaffID=@CreateBy) and (@ReportBy='' or r.ReportBy=@ReportBy)"
                + SQLHelper.DateBetween("r.CreateTime") + SQLHelper.DateBetween("r.ReportTime", "@RStart", "@REnd") + " order by r.CreateTime desc",
                "@E", Enterprise_ID, "@Title", Title ?? "", "@CreateBy", CreateBy ?? "", "@ReportBy", ReportBy ?? "", "@Start", CreateSTime ?? "", "@End", CreateETime ?? "", "@RStart", ReportSTime ?? "", "@REnd", ReportETime ?? "");
        }

        public DataTable GetReportBy(int Enterprise_ID)
        {
            // ifnull(ReportBy,'')<>'' drops both null and empty drafters; distinct lists each name
            // once.
            return SQLHelper.ExecuteDataTable("select distinct ReportBy from DeptWorkReport where Enterprise_ID=@E and ifnull(ReportBy,'')<>'' order by ReportBy", "@E", Enterprise_ID);
        }

        public DataTable GetCreateBy(int Enterprise_ID)
        {
            // The inner join leaves out creators with no Staff row.
            return SQLHelper.ExecuteDataTable("select distinct r.StaffID,s.RealName from DeptWorkReport r join Staff s on s.Staff_ID=r.StaffID where r.Enterprise_ID=@E order by s.RealName", "@E", Enterprise_ID);
        }

        public void AddReport(string ReportID, string Title, string StaffID, string Dis, int Enterprise_ID)
        {
            // ReportID comes from the caller. ReportBy and ReportTime are not set here;
            // UpdateReportName fills them later.
            SQLHelper.ExecuteNonQuery("insert into DeptWorkReport(ReportID,Title,StaffID,Dis,Enterprise_ID) values(@ID,@Title,@Staff,@Dis,@E)",
                "@ID", ReportID, "@Title", Title, "@Staff", StaffID, "@Dis", Dis, "@E", Enterprise_ID);
        }

        public void UpdateReport(string ReportID, string Title, string Dis)
        {
            SQLHelper.ExecuteNonQuery("update DeptWorkReport set Title=@Title,Dis=@Dis where ReportID=@ID", "@ID", ReportID, "@Title", Title, "@Dis", Dis);
        }

        /// <summary>
        /// 记下拟稿人，汇报时间为此刻
        /// </summary>
        public void UpdateReportName(string ReportID, string ReportBy)
        {
            // datetime('now','localtime') is computed by SQLite as local time in the form
            // YYYY-MM-DD HH:MM:SS.
            SQLHelper.ExecuteNonQuery("update DeptWorkReport set ReportBy=@By,ReportTime=datetime('now','localtime') where ReportID=@ID", "@ID", ReportID, "@By", ReportBy);
        }

        public DataTable GetSingeReport(string ID)
        {
            return SQLHelper.ExecuteDataTable(Report + "where r.ReportID=@ID", "@ID", ID);
        }

        public void DeleteReport(string ID)
        {
            // Attachments are kept; DelReportAttachByID with the same ReportID removes them.
            SQLHelper.ExecuteNonQuery("delete from DeptWorkReport where ReportID=@ID", "@ID", ID);
        }

        public void DelReportAttachByID(string DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from DeptWorkReportAttach where AddID=@ID", "@ID", DelID);
        }

        public DataTable GetReportAttach(string ID)
        {
            // Attachments of one report, sorted by their original file names.
            return SQLHelper.ExecuteDataTable("select * from DeptWorkReportAttach where AddID=@ID order by TrueName", "@ID", ID);
        }

        public DataTable GetAllReportAttach(string ID)
        {
            return GetReportAttach(ID);
        }

        public void AddReportAttach(string AttachID, string RandomName, string AddID, string TrueName, int Enterprise_ID)
        {
            // AttachID comes from the caller, and AddID is the owning ReportID.
            SQLHelper.ExecuteNonQuery("insert into DeptWorkReportAttach(AttachID,RandomName,AddID,TrueName,Enterprise_ID) values(@ID,@Random,@AddID,@True,@E)",
                "@ID", AttachID, "@Random", RandomName, "@AddID", AddID, "@True", TrueName, "@E", Enterprise_ID);
        }

        public DataTable GetSingleReportAttach(string AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from DeptWorkReportAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void DeleteReportAttach(string AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from DeptWorkReportAttach where AttachID=@ID", "@ID", AttachID);
        }
    }
}
