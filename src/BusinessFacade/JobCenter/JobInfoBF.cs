/*
 * Carries unit registration, worker, employer, yearly salary and invoice-refund records between
 * callers and one JobInfoDA instance created by a field initializer. Each public method passes its
 * arguments unchanged to the JobInfoDA method of the same name inside a try/catch that throws the
 * caught exception again, and returns the DataSet or DataTable produced there. Paged reads take
 * startindex and endindex values that reach the data layer untouched, as do the filter strings of
 * the search methods. Amounts and counts such as Fines, PayAmount and ShouldNum travel as strings,
 * and no parsing or range check happens in this class.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.JobCenter;
using System.Data;

using System.Data.SqlClient;
using System.Data.Common;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.JobCenter
{
    /// <summary>
    /// Holds no state besides the field below, so all calls on one instance share that single
    /// JobInfoDA.
    /// </summary>
    public class JobInfoBF
    {
        /// <summary>
        /// Created by the field initializer before the empty constructor body runs, so it is ready
        /// for the first method call.
        /// </summary>
        JobInfoDA da = new JobInfoDA();
        public JobInfoBF(){}

        #region 公司注册信息
        #region（增）
        /// <summary>
        /// 添加公司注册信息
        /// </summary>
        /// <returns></returns>
        public void AddUnitInfo(string UnitID,string UnitName,string ManageNo,string UnitAddress,string RegistType
            , string ChargeOffice, string Legal, string LegalPhone, string Linkman, string LinkmanPhone
            , string UnitYear, string UnitMonth, string Inclerk, string ShouldNum, string AlreadyNum
            , string LackNum, string Fines, string PayAmount, string ActualPayment, string Notes, string InputName, int EnterPrise_ID)
        {
            // All twenty-two parameters pass through in declaration order; many are adjacent
            // strings, such as ShouldNum, AlreadyNum and LackNum, so a swap at a call site
            // compiles and sends values to the wrong parameters. LackNum is taken as given and is
            // not derived from ShouldNum and AlreadyNum here.
            try
            {
                //调用添加企业信息
                da.AddUnitInfo(UnitID,UnitName,ManageNo,UnitAddress,RegistType, ChargeOffice, Legal, LegalPhone, Linkman, LinkmanPhone, UnitYear,
                    UnitMonth, Inclerk, ShouldNum, AlreadyNum, LackNum, Fines, PayAmount, ActualPayment, Notes, InputName, EnterPrise_ID);
            }
            catch (Exception ex){throw ex;}
        }

        /// <summary>
        /// 添加人员信息
        /// </summary>
        /// <returns></returns>
        public void AddWorkersInfo(string WorkerID, string WorkerName, int WorkerSex, int WorkerAge, string CertificateNo, int DisabilityType
            , string JobTime, string Duty, string Address, string UnitYear, string UnitID, int EnterPrise_ID)
        {
            // WorkerSex, WorkerAge and DisabilityType are ints forwarded without range checks, so
            // a negative age, for example, reaches the data layer unchanged; UnitID and UnitYear
            // are passed alongside the worker fields as the caller supplies them.
            try
            {
                //调用添加人员信息
                da.AddWorkersInfo(WorkerID, WorkerName, WorkerSex, WorkerAge, CertificateNo, DisabilityType, JobTime, Duty, Address,
                    UnitYear, UnitID, EnterPrise_ID);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（删）
        /// <summary>
        /// 删除公司注册信息
        /// </summary>
        /// <returns></returns>
        public void DelUnitInfo(string UnitID)
        {
            try
            {
                // Deletes by UnitID only; DelWorksInfoByUnitID is a separate method and this one
                // does not call it.
                da.DelUnitInfo(UnitID);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 删除人员信息
        /// </summary>
        /// <returns></returns>
        public void DelWorkersInfo(string WorkerID)
        {
            try
            {
                // Takes a worker ID, not a unit ID, and returns nothing, so the caller gets no
                // count of removed rows.
                da.DelWorkersInfo(WorkerID);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（改）
        /// <summary>
        /// 更改公司注册信息
        /// </summary>
        /// <returns></returns>
        public void UpdateUnitInfo(string UnitID, string UnitName, string ManageNo, string UnitAddress, string RegistType
            , string ChargeOffice, string Legal, string LegalPhone, string Linkman, string LinkmanPhone
            , string UnitYear, string UnitMonth, string Inclerk, string ShouldNum, string AlreadyNum
            , string LackNum, string Fines, string PayAmount, string ActualPayment, string Notes, string InputName, int EnterPrise_ID)
        {
            try
            {
                // Takes the same twenty-two parameters in the same order as AddUnitInfo; UnitID
                // comes from the caller in both cases.
                da.UpdateUnitInfo(UnitID, UnitName, ManageNo, UnitAddress, RegistType, ChargeOffice, Legal, LegalPhone, Linkman, LinkmanPhone, UnitYear,
                    UnitMonth, Inclerk, ShouldNum, AlreadyNum, LackNum, Fines, PayAmount, ActualPayment, Notes, InputName, EnterPrise_ID);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（查）
        /// <summary>
        /// 获取所有的主表单位注册信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllUnitInfo(string UnitName, string UnitYear, string ManageNo, string Legal, string ActualPayment, int EnterPrise_ID)
        {
            // Each filter arrives as a string; an empty filter is forwarded as an empty string,
            // and what it means is decided by JobInfoDA.
            DataSet ds;
            try
            {
                //取值
                ds = da.GetAllUnitInfo(UnitName, UnitYear, ManageNo, Legal, ActualPayment, EnterPrise_ID);
                //返回数据集
                return ds;
            }
            catch (Exception ex){throw ex;}
        }

        /// <summary>
        /// startindex and endindex are forwarded as given; nothing here checks that either is
        /// positive or that startindex does not exceed endindex.
        /// </summary>
        public DataSet GetAllUnitInfoPage(int startindex, int endindex, int EnterPrise_ID)
        {
            DataSet ds;
            try
            {
                //取值
                ds = da.GetAllUnitInfoPage(startindex, endindex, EnterPrise_ID);
                //返回数据集
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region （分页 模糊查询）
        /// <summary>
        /// 分页 模糊查询
        /// </summary>
        /// <param name="UnitName"></param>
        /// <param name="UnitYear"></param>
        /// <param name="ManageNo"></param>
        /// <param name="Legal"></param>
        /// <param name="ActualPayment"></param>
        /// <returns></returns>
        public DataSet SearchUnitInfoPage(string UnitName, string UnitYear, string ManageNo, string Legal, string ActualPayment, int startindex, int endindex, int EnterPrise_ID, string Area)
        {
            DataSet ds;
            try
            {
                // Combines the five filters of GetAllUnitInfo with the paging bounds and an Area
                // string, which goes last after EnterPrise_ID.
                ds = da.SearchUnitInfoPage(UnitName, UnitYear, ManageNo, Legal, ActualPayment, startindex, endindex, EnterPrise_ID, Area);
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region （用工企业信息 分页 模糊查询）
        /// <summary>
        /// 分页 模糊查询
        /// </summary>
        /// <param name="UnitName"></param>
        /// <param name="UnitYear"></param>
        /// <param name="ManageNo"></param>
        /// <param name="Legal"></param>
        /// <param name="Address"></param>
        /// <returns></returns>
        public DataSet SearchRentInfoPage(string UnitName, string UnitYear, string ManageNo, string Legal, string Address, int startindex, int endindex, string Area)
        {
            DataSet ds;
            try
            {
                // Unlike SearchUnitInfoPage it takes Address instead of ActualPayment and no
                // enterprise ID, so this method applies no per-enterprise limit of its own.
                ds = da.SearchRentInfoPage(UnitName, UnitYear, ManageNo, Legal, Address, startindex, endindex, Area);
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region （取值）
        #region（单位缴款信息）
        /// <summary>
        /// 通过ID罗取单个单位信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleUnitInfo(string UnitID)
        {
            // Returns a table rather than a single row; when UnitID matches nothing the caller
            // receives whatever JobInfoDA returns, with no check for zero rows here.
            DataTable dt;
            try
            {
                //调用通过ID罗取单个单位信息
                dt = da.GetSingleUnitInfo(UnitID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（用工企业信息）
        /// <summary>
        /// 通过ID罗取所有用工企业信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetWorkersInfoById(string UnitID)
        {
            DataTable dt;
            try
            {
                // Looks up by UnitID, not by a worker ID, and returns the table unchanged.
                dt = da.GetWorkersInfoById(UnitID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 分页获取所有的用工企业信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllRentInfo(int startindex, int endindex, string ManageNo)
        {
            // Paged like GetAllUnitInfoPage, but filtered by ManageNo instead of an enterprise ID.
            DataSet ds;
            try
            {
                //取值
                ds = da.GetAllRentInfo(startindex, endindex, ManageNo);
                //返回数据集
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 获取单条用工企业信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetSingleRentInfo(string ID)
        {
            DataTable dt;
            try
            {
                // ID is a string here, while the year methods below take an int ID.
                dt = da.GetSingleRentInfo(ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 通过注册编号获取用工企业信息
        /// </summary>
        /// <param name="ManageNo"></param>
        /// <returns></returns>
        public DataTable GetRentInfoByManageNo(string ManageNo)
        {
            DataTable dt;
            try
            {
                // ManageNo is forwarded unchanged; an empty string is not rejected.
                dt = da.GetRentInfoByManageNo(ManageNo);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（人员信息）
        /// <summary>
        /// 通过安置证编号罗取单个人员信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleWorkersInfoByCertificateNo(string CertificateNo, string UnitYear)
        {
            DataTable dt;
            try
            {
                // The lookup takes UnitYear as well as CertificateNo, and both go to the data
                // layer unchanged.
                dt = da.GetSingleWorkersInfoByCertificateNo(CertificateNo, UnitYear);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（企业台帐）
        /// <summary>
        /// 通过管理编号获取企业台帐
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleUnitInfoByManageNo(string ManageNo, string UnitYear)
        {
            DataTable dt;
            try
            {
                // Same two-key pattern as the certificate lookup: ManageNo and UnitYear are
                // forwarded together.
                dt = da.GetSingleUnitInfoByManageNo(ManageNo, UnitYear);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region（根据用工单位注册编号找对应的用工单位缴费情况）
        /// <summary>
        /// 根据用工单位注册编号找对应的用工单位缴费情况
        /// </summary>
        /// <returns></returns>
        public DataTable GetUnitInfoByYear(string ManageNo)
        {
            DataTable dt;
            try
            {
                // Takes only ManageNo; no year argument is passed despite the method name.
                dt = da.GetUnitInfoByYear(ManageNo);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #endregion

        #region（年份设置）
        /// <summary>
        /// 检查是否存在相同年份
        /// </summary>
        /// <param name="Year">年份</param>
        /// <returns></returns>
        public DataTable CheckYear(string Year, int EnterPrise_ID)
        {
            DataTable dt;
            try
            {
                // Returns matching rows instead of a bool, so callers test the row count
                // themselves; Year is a string, so a value with a trailing space reaches the data
                // layer as a different string.
                dt = da.CheckYear(Year, EnterPrise_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 添加年份和上年人均工资设置表
        /// </summary>
        /// <returns></returns>
        public void AddYearInfo(string JObYear, string Salary, int EnterPrise_ID)
        {
            try
            {
                // JObYear and Salary are both strings, so nothing here checks that Salary is
                // numeric, and this method does not call CheckYear before adding.
                da.AddYearInfo(JObYear, Salary, EnterPrise_ID);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 删除年份和上年人均工资
        /// </summary>
        /// <returns></returns>
        public void DelYearInfo(int ID)
        {
            try
            {
                // Deletes by the integer row ID, not by the year string.
                da.DelYearInfo(ID);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 更改年份和上年人均工资设置表
        /// </summary>
        /// <returns></returns>
        public void UpdateYearInfo(int ID, string JObYear, string Salary, int EnterPrise_ID)
        {
            try
            {
                // The row is chosen by the int ID while the new year, salary and enterprise values
                // come as arguments; none are validated here.
                da.UpdateYearInfo(ID, JObYear, Salary, EnterPrise_ID);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// 罗取所有年份和上年人均工资设置表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllYearInfo(int EnterPrise_ID)
        {
            DataTable dt;
            try
            {
                // Returns every year row the data layer yields for this enterprise, unchanged.
                dt = da.GetAllYearInfo(EnterPrise_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// 通过ID罗取单个年份和上年人均工资设置表的信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleYearInfo(int ID)
        {
            DataTable dt;
            try
            {
                // Uses the same int ID as DelYearInfo and UpdateYearInfo.
                dt = da.GetSingleYearInfo(ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 通过年份查询年份是否存在
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleYearInfoByJobYear(string JobYear, int EnterPrise_ID)
        {
            DataTable dt;
            try
            {
                // Takes the same year string and enterprise ID as CheckYear and forwards them to a
                // differently named data-layer method.
                dt = da.GetSingleYearInfoByJobYear(JobYear, EnterPrise_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region（根据ID删除所有用工企业残疾人信息）
        /// <summary>
        /// 根据ID删除所有用工企业残疾人信息
        /// </summary>
        /// <returns></returns>
        public void DelWorksInfoByUnitID(string UnitID)
        {
            try
            {
                // This method and DelUnitInfo are independent; neither calls the other.
                da.DelWorksInfoByUnitID(UnitID);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region 开票退费
        #region（查）
        /// <summary>
        /// 分页获取所有的开票退费信息（Request.QueryString["Area"]可通过煤企信息链接到开票退费）
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllRentBackInfo(int startindex, int endindex, string ManageNo)
        {
            // Paged by startindex and endindex and filtered by ManageNo, in the same way as
            // GetAllRentInfo.
            DataSet ds;
            try
            {
                //取值
                ds = da.GetAllRentBackInfo(startindex, endindex, ManageNo);
                //返回数据集
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// 获取单条开票退费信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetSingleRentBackInfo(string ID)
        {
            DataTable dt;
            try
            {
                // ID is a string and is forwarded without checks; the table comes back as built by
                // JobInfoDA.
                dt=da.GetSingleRentBackInfo(ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #region （分页 模糊查询）
        /// <summary>
        /// 分页 模糊查询
        /// </summary>
        /// <param name="PayerName">企业名称</param>
        /// <param name="ManageNo">注册编号</param>
        /// <param name="InDate">入账时间</param>
        /// <param name="startindex">起始序号</param>
        /// <param name="endindex">结束序号</param>
        /// <param name="Area">区分是否有企业注册编号的参数(当进入煤业管理界面时，有该参数)</param>
        /// <returns></returns>
        public DataSet SearchRentBackInfo_Page(string PayerName, string ManageNo, string InDate, int startindex, int endindex, string Area)
        {
            DataSet ds;
            try
            {
                // InDate is a string, so no date parsing happens before the data layer, and Area
                // is forwarded whether or not it is empty.
                ds = da.SearchRentBackInfo_Page(PayerName, ManageNo, InDate, startindex, endindex, Area);
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #endregion
        #endregion
    }
}
