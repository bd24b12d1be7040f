/*
 * Forwards performance-management calls from the page layer to one CLTargetDA object, grouped into
 * target names, projects under a target, assessment details under a project, scoring reports under
 * a detail, and attachments. Each method passes its arguments through unchanged and returns
 * whatever the data-access call returns. No validation, parsing or transaction spans two calls.
 * Most methods wrap the call in a catch that throws the caught exception object again, so callers
 * see the same exception the data-access layer raised; the three count methods skip the wrapper,
 * with the same outcome. Ids and dates travel as strings, enterprise ids as int.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CLTarget;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CLTarget
{
    /// <summary>
    /// CLTargetBF 的摘要说明
    /// </summary>
    public class CLTargetBF
    {
        /// <summary>
        /// Created with each CLTargetBF instance and used by every method, so all calls made
        /// through one facade share this single data-access object; the facade keeps no other
        /// state.
        /// </summary>
        private CLTargetDA da = new CLTargetDA();

        #region 绩效目标
        /// <summary>
        /// 增加绩效目标
        /// </summary>
        /// <param name="name">绩效目标名</param>
        /// <param name="time">指标制定日期</param>
        /// <param name="TargetYear">考核年度</param>
        /// <param name="Department_ID">部门</param>
        public void AddTargetName(string name, string time, string TargetYear, int EnterPrise_ID, string Department_ID)
        {
            try
            {
                // EnterPrise_ID ties the new target to an enterprise. time and TargetYear are
                // forwarded as strings, so any date or year format check happens in CLTargetDA or
                // the database, not here.
                da.AddTargetName(name, time, TargetYear, EnterPrise_ID, Department_ID);
            }
            catch (Exception e)
            {
                // Throwing the caught object again gives callers the same exception type and
                // message that CLTargetDA raised; the same pattern repeats in the methods below.
                throw e;
            }
        }

        /// <summary>
        /// 获取该企业的所有绩效目标
        /// </summary>
        public DataTable GetAllitems(int EnterPrise_ID)
        {
            try
            {
               // Returns the table straight from GetAllTargetName, so its columns are whatever
               // that query selects; the facade name GetAllitems differs from the data-access
               // name.
               return da.GetAllTargetName(EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取这个ID的绩效目标的信息
        /// </summary>
        /// <param name="id">绩效目标Id</param>
        public DataTable GetItemByID(string id)
        {
            try
            {
                // The id stays a string, as in the other target methods, and is not parsed before
                // it reaches CLTargetDA.
                return da.GetOneTargetName(id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除绩效目标
        /// </summary>
        public void DelItemByID(string DelID)
        {
            try
            {
                // Deletes by id only; this method does not call GetProjectNumByTargetId first, so
                // a caller that must refuse to delete a target that still has projects has to make
                // that check itself.
                da.DelTargetName(DelID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 修改绩效目标
        /// </summary>
        /// <param name="id">绩效目标的Id</param>
        /// <param name="name">绩效目标的名称</param>
        /// <param name="time">指标的下达时间</param>
        /// <param name="TargetYear">考核的年度</param>
        /// <param name="Department_ID">部门</param>
        public void UpdateTargetName(string id, string name, string time, string TargetYear, string Department_ID)
        {
            try
            {
                // Unlike AddTargetName, no enterprise id is passed, so the row is picked by id
                // alone.
                da.UpdateTargetName(id, name, time, TargetYear, Department_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 查询绩效目标
        /// </summary>
        /// <param name="begindate">目标更改日期（起始）</param>
        /// <param name="enddate">目标更改日期（截止）</param>
        /// <param name="name">绩效目标的名称</param>
        /// <param name="targetYear">绩效目标的年份</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="Department_id">部门Id</param>
        public DataTable SearchTargetName(string begindate, string enddate, string name, string targetYear,int EnterPrise_ID
        ,string Department_id)
        {
            try
            {
               // begindate and enddate bound the change date, and EnterPrise_ID limits the search
               // to one enterprise; CLTargetDA.Search decides how empty strings in the other
               // filters are treated.
               return da.Search(begindate, enddate, name, targetYear, EnterPrise_ID, Department_id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        #endregion



        #region 绩效项目

        /// <summary>
        /// 获取所有的绩效项目
        /// </summary>
        /// <param name="EnterPrise_ID">企业Id</param>
        public DataTable GetAllProjects(int EnterPrise_ID, string TargetNameID)
        {
            try
            {
                // Projects belong to a target name, so TargetNameID narrows the list to one target
                // within the enterprise.
                return da.GetAllProject(EnterPrise_ID,TargetNameID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the department rows of one enterprise as CLTargetDA.GetAllDepartment gives them,
        /// with the same catch-and-rethrow wrapper as the other methods.
        /// </summary>
        public DataTable GetAllDepartment(int EnterPrise_ID)
        {
            try
            {
               return da.GetAllDepartment(EnterPrise_ID);
            }
            catch ( Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取这个ID的绩效项目信息
        /// </summary>
        public DataTable GetOneProject(string id)
        {
            try
            {
                return da.GetOneProject(id);
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 增加绩效项目
        /// </summary>
        /// <param name="TargetName_ID">绩效目标Id</param>
        /// <param name="Project_Name">绩效项目名称</param>
        /// <param name="CreateDate">创建时间</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        public void AddProject(string TargetName_ID, string Project_Name, string CreateDate,int EnterPrise_ID)
        {
            try
            {
                // TargetName_ID links the new project to its parent target; it is the same kind of
                // id that GetProjectNumByTargetId takes.
                da.AddProject(TargetName_ID, Project_Name, CreateDate, EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 修改绩效项目
        /// </summary>
        /// <param name="Project_ID">绩效项目Id</param>
        /// <param name="TargetName_ID">绩效目标Id</param>
        /// <param name="Project_Name">绩效项目名称</param>
        /// <param name="CreateDate">创建时间</param>
        public void UpdateProject(string Project_ID, string TargetName_ID, string Project_Name, string CreateDate)
        {
            try
            {
                // All four values go to UpdateProject in the order they arrive, and no enterprise
                // id is involved in picking the row.
                da.UpdateProject(Project_ID, TargetName_ID, Project_Name, CreateDate);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除绩效项目
        /// </summary>
        /// <param name="DelID">绩效项目Id</param>
        public void DelProject(string DelID)
        {
            try
            {
                da.DelProject(DelID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        
        /// <summary>
        /// 获取搜索绩效项目
        /// </summary>
        /// <param name="beginDate">上次更改开始日期</param>
        /// <param name="endDate">上次更改结束日期</param>
        /// <param name="name">绩效项目的名称</param>
        /// <param name="EnterPrise_ID">企业ID</param>
        /// <param name="TargetName_ID">绩效目标ID</param>
        public DataTable SerchProject(string beginDate,string endDate,
        string name,int EnterPrise_ID,string TargetName_ID)
        {
            try
            {
                // The facade spells this method SerchProject while the data-access call is
                // SearchProject; callers must use the facade spelling.
                return da.SearchProject(beginDate, endDate, name, EnterPrise_ID, TargetName_ID);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        #endregion


        #region 绩效考核

        /// <summary>
        /// 增加绩效考核
        /// </summary>
        /// <param name="Project_ID">项目Id</param>
        /// <param name="TestContent">考核内容</param>
        /// <param name="Basis">考核依据</param>
        /// <param name="Score">考核分数</param>
        /// <param name="Remark">备注</param>
        /// <param name="CreateDate">创建时间</param>
        /// <param name="CreateUser">创建人</param>
        /// <param name="EnterPrise_ID">企业ID</param>
        public void AddDetail(string Project_ID, string TestContent,
            string Basis, int Score, string Remark, string CreateDate,
            string CreateUser, int EnterPrise_ID)
        {
            try
            {
                // Score arrives as an int, so the caller must already have converted any score
                // input. The other fields, including CreateDate and CreateUser, are forwarded as
                // strings.
                da.AddDetail(Project_ID, TestContent, Basis, Score, Remark,
                    CreateDate, CreateUser, EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除绩效考核
        /// </summary>
        /// <param name="TestDetail_ID">绩效考核Id</param>
        public void DelDetail(string TestDetail_ID)
        {
            try
            {
                da.DelDetail(TestDetail_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 修改绩效考核
        /// </summary>
        /// <param name="TestDetail_ID">绩效考核Id</param>
        /// <param name="Project_ID">项目Id</param>
        /// <param name="TestContent">考核内容</param>
        /// <param name="Basis">考核依据</param>
        /// <param name="Score">考核分数</param>
        /// <param name="Remark">备注</param>
        /// <param name="CreateDate">创建时间</param>
        /// <param name="CreateUser">创建人</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        public void UpdateDetail(string TestDetail_ID, string Project_ID, string TestContent,
            string Basis, int Score, string Remark, string CreateDate,
            string CreateUser, int EnterPrise_ID)
        {
            try
            {
                // The signature needs every field, so a caller changing one value still passes all
                // the others.
                da.UpdateDetail(TestDetail_ID, Project_ID, TestContent, Basis, Score, Remark,
                    CreateDate, CreateUser, EnterPrise_ID);
            }
            catch ( Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取这个项目的考核信息
        /// </summary>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="Project_ID">项目Id</param>
        public DataTable GetAllDetail(int EnterPrise_ID, string Project_ID)
        {
            DataTable dt;
            try
            {
               // The result is kept in dt and returned after the try block, which gives the same
               // result as returning inside the try, as the methods above do.
               dt= da.GetAllDetail(EnterPrise_ID, Project_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 获取这个ID的绩效考核
        /// </summary>
        public DataTable GetOneDetail(string TestDetail_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetOneDetail(TestDetail_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 查询考核信息
        /// </summary>
        /// <param name="beginDate">最近更改的时间（起始）</param>
        /// <param name="endDate">最近更改的时间（截止）</param>
        /// <param name="name">考核名称</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="Project_ID">项目ID</param>
        public DataTable SearchDetail(string beginDate, string endDate, string name
            , int EnterPrise_ID, string Project_ID)
        {
            DataTable dt;
            try
            {
                dt = da.SearchDetail(beginDate, endDate, name, EnterPrise_ID, Project_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        #endregion


        #region 绩效汇总

        /// <summary>
        /// 获取总的得分情况
        /// </summary>
        /// <param name="EnterPrise_ID">企业Id</param>
        public DataTable GetAllInfos(int EnterPrise_ID, string TargetNameID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllInfos(EnterPrise_ID, TargetNameID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        #endregion


        #region 绩效考核评分表

        /// <summary>
        /// 添加绩效考核评分表
        /// </summary>
        /// <param name="Report_Name">考核表名称</param>
        /// <param name="Report_type">考核表样式</param>
        /// <param name="TestDetail_ID">考核详情Id</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="CreateDate">创建时间</param>
        /// <param name="content">考核内容</param>
        public void AddTargetReport(string Report_Name, string Report_type, string TestDetail_ID, int EnterPrise_ID
            , string CreateDate,string content,string reportid)
        {
            try
            {
                // Besides the documented fields, a reportid string is forwarded to
                // CLTargetDA.AddTargetReport; this facade neither creates nor checks it.
                da.AddTargetReport(Report_Name, Report_type, TestDetail_ID, EnterPrise_ID, CreateDate, content, reportid);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除绩效考核评分表
        /// </summary>
        /// <param name="Report_ID">评分表Id</param>
        public void DelTargetReport(string Report_ID)
        {
            try
            {
                da.DelTargetReport(Report_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 修改绩效考核评分表
        /// </summary>
        /// <param name="Report_ID">评分表Id</param>
        /// <param name="Report_Name">评分表名称</param>
        /// <param name="Report_type">考核表样式</param>
        /// <param name="TestDetail_ID">考核详情Id</param>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="CreateDate">创建时间</param>
        /// <param name="content">考核内容</param>
        public void UpdateTargetReport(string Report_ID,string Report_Name, string Report_type, string TestDetail_ID, int EnterPrise_ID
            , string CreateDate, string content)
        {
            try
            {
                // Report_ID selects the report; TestDetail_ID and EnterPrise_ID are sent along
                // with the other fields.
                da.UpdateTargetReport(Report_ID,Report_Name, Report_type, TestDetail_ID, EnterPrise_ID, CreateDate, content);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取这个考核的评分单
        /// </summary>
        /// <param name="EnterPrise_ID">企业Id</param>
        /// <param name="TestDatailid">考核Id</param>
        public DataTable GetAllTargetReport(int EnterPrise_ID, string TestDatailid)
        {
            DataTable dt;
            try
            {
                // Lists the scoring reports of one assessment detail within one enterprise.
                dt = da.GetAllTargetReport(EnterPrise_ID, TestDatailid);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 获取这个ID的绩效考核评分单
        /// </summary>
        public DataTable GetOneTargetReport(string Report_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetOneTargetReport(Report_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 获取评分单上附件的个数
        /// </summary>
        /// <param name="ReportID">Id</param>
        public DataTable GetAttchNumByReportId(string ReportID)
        {
            DataTable dt;
            try
            {
               // Despite Num in its name, this returns a DataTable, so the caller reads the count
               // from the table.
               dt= da.GetAttchNumByReportId(ReportID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        
        #endregion


        #region 其他方法

        /// <summary>
        /// Counts projects under a target. The three count methods call CLTargetDA directly with no
        /// catch, so any data-access exception reaches the caller unchanged.
        /// </summary>
        public int GetProjectNumByTargetId(string TargetID)
        {
            return da.GetProjectNumByTargetId(TargetID);
        }

        public int GetDetailNumProjectId(string ProjectID)
        {
            // Counts assessment details under one project id, using the same direct call as
            // GetProjectNumByTargetId.
            return da.GetDetailNumProjectId(ProjectID);
        }

        public int GetReportNumByDetailId(string TestDetailID)
        {
            // Counts scoring reports under one assessment detail id. Together with the other two
            // counts, this lets a caller see whether a parent still has children at each level.
            return da.GetReportNumByDetailId(TestDetailID);
        }

        /// <summary>
        /// 考核评分单得附件列表
        /// </summary>
        public DataTable GetSingleReportAttach(string AttachID)
        {
            DataTable dt;
            try
            {
                // Looks up attachment rows by attachment id, not by report id; GetAllReportAttach
                // is the per-report list.
                dt = da.GetSingleReportAttach(AttachID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 删除某个考核评分单附件
        /// </summary>
        public void DeleteSingleReportAttach(string AttachID)
        {
            try
            {
                da.DeleteSingleReportAttach(AttachID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Forwards RandomName, ReportID and TrueName to CLTargetDA.AddReportAttach in a different
        /// order from the parameters: RandomName, ReportID, TrueName. Nothing here writes or checks
        /// a file.
        /// </summary>
        public void AddReportAttach(string RandomName,string ReportID,string TrueName)
        {
            try
            {
                da.AddReportAttach(RandomName, ReportID, TrueName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Lists every attachment row recorded for one report id.
        /// </summary>
        public DataTable GetAllReportAttach(string ReportID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllReportAttach(ReportID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 添加人员时绑定的信息
        /// </summary>
        public DataTable GetTargetPersonInfo(string DepartmentID)
        {
            DataTable dt;
            try
            {
                // Takes a department id, so the returned rows are limited to that department.
                dt = da.GetTargetPersonInfo(DepartmentID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 查看某项考核内容的附件
        /// </summary>
        /// <param name="TestDetail_ID">考核项Id</param>
        public DataTable GetAttchByDetailId(string TestDetail_ID)
        {
            DataTable dt;
            try
            {
                // Attachment lookup at the detail level. GetAttchByProjectId and
                // GetAttchByTargetNameId below do the same for a project and for a target name,
                // each through its own CLTargetDA query.
                dt = da.GetAttchByDetailId(TestDetail_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 查看某项绩效项目的考核附件
        /// </summary>
        /// <param name="Project_ID">绩效项目Id</param>
        public DataTable GetAttchByProjectId(string Project_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAttchByProjectId(Project_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 查看某项绩效目标的附件
        /// </summary>
        /// <param name="TargetName_ID">绩效目标Id</param>
        public DataTable GetAttchByTargetNameId(string TargetName_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAttchByTargetNameId(TargetName_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        #endregion
    }
}
