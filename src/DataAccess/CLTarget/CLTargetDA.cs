/*
 * Stores performance assessment data as a chain of tables: a target (CLTargetName) owns projects,
 * a project owns assessment items, an item owns score sheets, and a sheet owns attachments. Each
 * child row holds its parent's ID. New targets, projects, items and attachments get a fresh Guid
 * key here, while score sheet IDs come from the caller. Listing methods pass empty filters to the
 * search methods. Each delete statement touches only its own table.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CLTarget
{
    /// <summary>
    /// 绩效考核 数据访问类：目标 → 项目 → 考核内容 → 评分单 → 附件
    /// </summary>
    public class CLTargetDA
    {
        #region 绩效目标
        public void AddTargetName(string name, string time, string TargetYear, int EnterPrise_ID, string Department_ID)
        {
            // TargetName_ID is a new Guid on every call, so adding the same name twice makes two
            // targets. time and TargetYear are stored as the strings given.
            SQLHelper.ExecuteNonQuery("insert into CLTargetName(TargetName_ID,Name,CreateTime,TargetYear,EnterPrise_ID,Department_ID) values(@ID,@Name,@Time,@Year,@EnterPrise_ID,@Department_ID)",
                "@ID", Guid.NewGuid(), "@Name", name, "@Time", time, "@Year", TargetYear, "@EnterPrise_ID", EnterPrise_ID, "@Department_ID", Department_ID);
        }

        /// <summary>
        /// 单位的绩效目标，带部门名称和项目个数
        /// </summary>
        public DataTable GetAllTargetName(int EnterPrise_ID)
        {
            // Passes empty strings for every filter except the enterprise; an empty name gives the
            // pattern '%%', which matches every target.
            return Search("", "", "", "", EnterPrise_ID, "");
        }

        public DataTable GetOneTargetName(string id)
        {
            return SQLHelper.ExecuteDataTable("select * from CLTargetName where TargetName_ID=@ID", "@ID", id);
        }

        public void DelTargetName(string DelID)
        {
            // Only the target row is deleted; CLProject rows with this TargetName_ID are not
            // touched by this statement.
            SQLHelper.ExecuteNonQuery("delete from CLTargetName where TargetName_ID=@ID", "@ID", DelID);
        }

        public void UpdateTargetName(string id, string name, string time, string TargetYear, string Department_ID)
        {
            // EnterPrise_ID is not changed by an update.
            SQLHelper.ExecuteNonQuery("update CLTargetName set Name=@Name,CreateTime=@Time,TargetYear=@Year,Department_ID=@Department_ID where TargetName_ID=@ID",
                "@ID", id, "@Name", name, "@Time", time, "@Year", TargetYear, "@Department_ID", Department_ID);
        }

        /// <summary>
        /// 查询绩效目标：时间段、名称、年度、部门，空条件不限
        /// </summary>
        public DataTable Search(string begindate, string enddate, string name, string targetYear, int EnterPrise_ID, string Department_id)
        {
            // A subquery counts ProjectNum per target, so a target with no projects gets 0. The
            // left join keeps targets whose department is missing, with Department_Name null.
            // SQLHelper.DateBetween is given "@Begin" as its start parameter name, matching the
            // @Begin and @End values bound below. Null filters become "" so the '' tests turn them
            // off.
            return SQLHelper.ExecuteDataTable("select t.*,d.Department_Name,(select count(*) from CLProject p where p.TargetName_ID=t.TargetName_ID) as ProjectNum "
                + "from CLTargetName t left join Department d on t.Department_ID=d.Department_ID where t.EnterPrise_ID=@EnterPrise_ID and ifnull(t.Name,'') like '%'||@Name||'%' "
                + "and (@Year='' or t.TargetYear=@Year) and (@Department_ID='' or t.Department_ID=@Department_ID)" + SQLHelper.DateBetween("t.CreateTime", "@Begin") + " order by t.CreateTime desc",
                "@EnterPrise_ID", EnterPrise_ID, "@Name", name ?? "", "@Year", targetYear ?? "", "@Department_ID", Department_id ?? "", "@Begin", begindate ?? "", "@End", enddate ?? "");
        }
        #endregion

        #region 绩效项目
        public DataTable GetAllProject(int EnterPrise_ID, string TargetNameID)
        {
            return SearchProject("", "", "", EnterPrise_ID, TargetNameID);
        }

        public DataTable GetAllDepartment(int EnterPrise_ID)
        {
            // Departments of the enterprise, ordered by OrderID.
            return SQLHelper.ExecuteDataTable("select * from Department where Enterprise_ID=@Enterprise_ID order by OrderID", "@Enterprise_ID", EnterPrise_ID);
        }

        public DataTable GetOneProject(string id)
        {
            return SQLHelper.ExecuteDataTable("select * from CLProject where Project_ID=@ID", "@ID", id);
        }

        public void AddProject(string TargetName_ID, string Project_Name, string CreateDate, int EnterPrise_ID)
        {
            // Project_ID is a fresh Guid; TargetName_ID ties the project to its target.
            SQLHelper.ExecuteNonQuery("insert into CLProject(Project_ID,TargetName_ID,Project_Name,CreateDate,EnterPrise_ID) values(@ID,@TargetName_ID,@Name,@Date,@EnterPrise_ID)",
                "@ID", Guid.NewGuid(), "@TargetName_ID", TargetName_ID, "@Name", Project_Name, "@Date", CreateDate, "@EnterPrise_ID", EnterPrise_ID);
        }

        public void UpdateProject(string Project_ID, string TargetName_ID, string Project_Name, string CreateDate)
        {
            // Changing TargetName_ID moves the project under another target.
            SQLHelper.ExecuteNonQuery("update CLProject set TargetName_ID=@TargetName_ID,Project_Name=@Name,CreateDate=@Date where Project_ID=@ID",
                "@ID", Project_ID, "@TargetName_ID", TargetName_ID, "@Name", Project_Name, "@Date", CreateDate);
        }

        public void DelProject(string DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from CLProject where Project_ID=@ID", "@ID", DelID);
        }

        /// <summary>
        /// 查询目标下的绩效项目，带考核内容个数
        /// </summary>
        public DataTable SearchProject(string beginDate, string endDate, string name, int EnterPrise_ID, string TargetName_ID)
        {
            // TargetName_ID always filters, so an empty value matches only projects with an empty
            // TargetName_ID, not all projects. DetailNum counts CLTestDetail rows per project and
            // is 0 when there are none. Rows come in CreateDate order, oldest first.
            return SQLHelper.ExecuteDataTable("select p.*,(select count(*) from CLTestDetail d where d.Project_ID=p.Project_ID) as DetailNum from CLProject p "
                + "where p.EnterPrise_ID=@EnterPrise_ID and p.TargetName_ID=@TargetName_ID and ifnull(p.Project_Name,'') like '%'||@Name||'%'" + SQLHelper.DateBetween("p.CreateDate", "@Begin") + " order by p.CreateDate",
                "@EnterPrise_ID", EnterPrise_ID, "@TargetName_ID", TargetName_ID, "@Name", name ?? "", "@Begin", beginDate ?? "", "@End", endDate ?? "");
        }
        #endregion

        #region 绩效考核
        public void AddDetail(string Project_ID, string TestContent, string Basis, int Score, string Remark, string CreateDate, string CreateUser, int EnterPrise_ID)
        {
            // The new Guid is turned into text because UpdateDetail takes string IDs. The other
            // arguments pass through in the same order.
            UpdateDetail(Guid.NewGuid().ToString(), Project_ID, TestContent, Basis, Score, Remark, CreateDate, CreateUser, EnterPrise_ID);
        }

        public void DelDetail(string TestDetail_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CLTestDetail where TestDetail_ID=@ID", "@ID", TestDetail_ID);
        }

        /// <summary>
        /// 写入考核内容（AddDetail 以新ID调用）
        /// </summary>
        public void UpdateDetail(string TestDetail_ID, string Project_ID, string TestContent, string Basis, int Score, string Remark, string CreateDate, string CreateUser, int EnterPrise_ID)
        {
            // Column names and values are matched by position, so a new column must be added at
            // the same place in both lists.
            SQLHelper.Replace("CLTestDetail", new[] { "TestDetail_ID", "Project_ID", "TestContent", "Basis", "Score", "Remark", "CreateDate", "CreateUser", "EnterPrise_ID" },
                TestDetail_ID, Project_ID, TestContent, Basis, Score, Remark, CreateDate, CreateUser, EnterPrise_ID);
        }

        public DataTable GetAllDetail(int EnterPrise_ID, string Project_ID)
        {
            // Empty name and dates, so only the enterprise and the project limit the rows.
            return SearchDetail("", "", "", EnterPrise_ID, Project_ID);
        }

        public DataTable GetOneDetail(string TestDetail_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CLTestDetail where TestDetail_ID=@ID", "@ID", TestDetail_ID);
        }

        /// <summary>
        /// 查询项目下的考核内容，带考核人姓名
        /// </summary>
        public DataTable SearchDetail(string beginDate, string endDate, string name, int EnterPrise_ID, string Project_ID)
        {
            // The left join to Staff on CreateUser supplies RealName, which is null when the
            // creator has no staff row. The name filter searches TestContent.
            return SQLHelper.ExecuteDataTable("select d.*,s.RealName from CLTestDetail d left join Staff s on d.CreateUser=s.Staff_ID "
                + "where d.EnterPrise_ID=@EnterPrise_ID and d.Project_ID=@Project_ID and ifnull(d.TestContent,'') like '%'||@Name||'%'" + SQLHelper.DateBetween("d.CreateDate", "@Begin") + " order by d.CreateDate",
                "@EnterPrise_ID", EnterPrise_ID, "@Project_ID", Project_ID, "@Name", name ?? "", "@Begin", beginDate ?? "", "@End", endDate ?? "");
        }
        #endregion

        /// <summary>
        /// 绩效汇总：目标下每个项目的考核个数和总分
        /// </summary>
        public DataTable GetAllInfos(int EnterPrise_ID, string TargetNameID)
        {
            // Projects with no items still appear because of the left join. count(d.TestDetail_ID)
            // skips the null item columns and gives 0, and ifnull turns the null sum into 0. For
            // example, items scoring 5 and 3 give DetailNum 2 and TotalScore 8.
            return SQLHelper.ExecuteDataTable("select p.Project_ID,p.Project_Name,count(d.TestDetail_ID) as DetailNum,ifnull(sum(d.Score),0) as TotalScore "
                + "from CLProject p left join CLTestDetail d on d.Project_ID=p.Project_ID where p.EnterPrise_ID=@EnterPrise_ID and p.TargetName_ID=@TargetName_ID "
                + "group by p.Project_ID,p.Project_Name order by p.CreateDate", "@EnterPrise_ID", EnterPrise_ID, "@TargetName_ID", TargetNameID);
        }

        #region 绩效考核评分表
        public void AddTargetReport(string Report_Name, string Report_type, string TestDetail_ID, int EnterPrise_ID, string CreateDate, string content, string reportid)
        {
            // reportid comes last here and becomes the first argument of UpdateTargetReport; the
            // other values keep their order.
            UpdateTargetReport(reportid, Report_Name, Report_type, TestDetail_ID, EnterPrise_ID, CreateDate, content);
        }

        public void DelTargetReport(string Report_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CLTargetReport where Report_ID=@ID", "@ID", Report_ID);
        }

        /// <summary>
        /// 写入评分单（AddTargetReport 以页面给的ID调用）
        /// </summary>
        public void UpdateTargetReport(string Report_ID, string Report_Name, string Report_type, string TestDetail_ID, int EnterPrise_ID, string CreateDate, string content)
        {
            // Column names and values line up by position, as in UpdateDetail.
            SQLHelper.Replace("CLTargetReport", new[] { "Report_ID", "Report_Name", "Report_type", "TestDetail_ID", "EnterPrise_ID", "CreateDate", "content" },
                Report_ID, Report_Name, Report_type, TestDetail_ID, EnterPrise_ID, CreateDate, content);
        }

        public DataTable GetAllTargetReport(int EnterPrise_ID, string TestDatailid)
        {
            // Score sheets of one item, oldest CreateDate first.
            return SQLHelper.ExecuteDataTable("select * from CLTargetReport where EnterPrise_ID=@EnterPrise_ID and TestDetail_ID=@Detail order by CreateDate",
                "@EnterPrise_ID", EnterPrise_ID, "@Detail", TestDatailid);
        }

        public DataTable GetOneTargetReport(string Report_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CLTargetReport where Report_ID=@ID", "@ID", Report_ID);
        }

        /// <summary>
        /// 评分单附件个数（AttachNum 列）
        /// </summary>
        public DataTable GetAttchNumByReportId(string ReportID)
        {
            // count(*) always yields one row, so a sheet with no attachments gets AttachNum 0
            // rather than an empty table.
            return SQLHelper.ExecuteDataTable("select count(*) as AttachNum from CLReportAttach where ReportID=@ReportID", "@ReportID", ReportID);
        }
        #endregion

        #region 其他方法
        public int GetProjectNumByTargetId(string TargetID)
        {
            // Same count as the ProjectNum column of Search, for one target; Convert.ToInt32 turns
            // the scalar into an int.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from CLProject where TargetName_ID=@ID", "@ID", TargetID));
        }

        public int GetDetailNumProjectId(string ProjectID)
        {
            // Same count as the DetailNum column of SearchProject.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from CLTestDetail where Project_ID=@ID", "@ID", ProjectID));
        }

        public int GetReportNumByDetailId(string TestDetailID)
        {
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from CLTargetReport where TestDetail_ID=@ID", "@ID", TestDetailID));
        }

        public DataTable GetSingleReportAttach(string AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from CLReportAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void DeleteSingleReportAttach(string AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from CLReportAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void AddReportAttach(string RandomName, string ReportID, string TrueName)
        {
            // AttachID is a fresh Guid; unlike the visit attachment tables, no creation time is
            // stored.
            SQLHelper.ExecuteNonQuery("insert into CLReportAttach(AttachID,RandomName,ReportID,TrueName) values(@ID,@RandomName,@ReportID,@TrueName)",
                "@ID", Guid.NewGuid(), "@RandomName", RandomName, "@ReportID", ReportID, "@TrueName", TrueName);
        }

        public DataTable GetAllReportAttach(string ReportID)
        {
            // There is no order by, so rows come in whatever order the database returns.
            return SQLHelper.ExecuteDataTable("select * from CLReportAttach where ReportID=@ReportID", "@ReportID", ReportID);
        }

        /// <summary>
        /// 添加人员时绑定的信息：部门的员工
        /// </summary>
        public DataTable GetTargetPersonInfo(string DepartmentID)
        {
            // Staff of one department ordered by OrderID, with only the ID and name columns.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName from Staff where Department_ID=@Department_ID order by OrderID", "@Department_ID", DepartmentID);
        }

        // 附件 → 评分单 → 考核内容 → 项目 → 目标
        private const string AttachOfReports = "select a.*,r.Report_Name from CLReportAttach a join CLTargetReport r on a.ReportID=r.Report_ID join CLTestDetail d on r.TestDetail_ID=d.TestDetail_ID "
            + "join CLProject p on d.Project_ID=p.Project_ID where ";

        public DataTable GetAttchByDetailId(string TestDetail_ID)
        {
            // The inner joins drop attachments whose score sheet, item or project row is missing.
            // Each of the three methods picks its level through the where column it appends.
            return SQLHelper.ExecuteDataTable(AttachOfReports + "d.TestDetail_ID=@ID", "@ID", TestDetail_ID);
        }

        public DataTable GetAttchByProjectId(string Project_ID)
        {
            return SQLHelper.ExecuteDataTable(AttachOfReports + "p.Project_ID=@ID", "@ID", Project_ID);
        }

        public DataTable GetAttchByTargetNameId(string TargetName_ID)
        {
            // Filters on the project's TargetName_ID, so no join to CLTargetName is needed.
            return SQLHelper.ExecuteDataTable(AttachOfReports + "p.TargetName_ID=@ID", "@ID", TargetName_ID);
        }
        #endregion
    }
}
