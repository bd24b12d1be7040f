/*
 * Reads and writes the disability-employment tables through SQLHelper with parameterised SQL:
 * paying units (JobUnitInfo), their placed workers (JobWorkersInfo), employing companies
 * (JobRentInfo), invoice refunds (JobRentBackInfo) and per-year salary settings (JobYearInfo). The
 * search methods share one pattern. Each text filter is a contains-match over ifnull(column,'').
 * The exact year, date and area filters are skipped when their parameter is empty. The Page suffix
 * turns an inclusive 1-based start/end pair into limit/offset. Getters such as GetAllUnitInfo and
 * GetAllRentInfo call the search methods with blank filters, and nothing is kept between calls.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.JobCenter
{
    /// <summary>
    /// 残疾人就业：缴款单位、安置人员、用工企业、开票退费、年份与上年人均工资
    /// 分页：startindex 到 endindex（从 1 起，含两端）
    /// </summary>
    public class JobInfoDA
    {
        /// <summary>
        /// Column order for the JobUnitInfo insert and update. AddUnitInfo and UpdateUnitInfo pass
        /// their values in exactly this order, so a column added or moved here must be matched in
        /// both argument lists. UnitID comes first and EnterPrise_ID last.
        /// </summary>
        private const string UnitColumns = "UnitID,UnitName,ManageNo,UnitAddress,RegistType,ChargeOffice,Legal,LegalPhone,Linkman,LinkmanPhone,UnitYear,UnitMonth,"
            + "Inclerk,ShouldNum,AlreadyNum,LackNum,Fines,PayAmount,ActualPayment,Notes,InputName,EnterPrise_ID";
        /// <summary>
        /// Converts the inclusive, 1-based StartIndex..EndIndex range into SQL paging. For example,
        /// start 11 and end 20 give limit 10 offset 10, which is rows 11 to 20. The arithmetic runs
        /// in the database on the bound values. Start 1 with end int.MaxValue gives offset 0 and a
        /// limit large enough to return every row.
        /// </summary>
        private const string Page = " limit @EndIndex-@StartIndex+1 offset @StartIndex-1";
        private const string UnitSearch = "select * from JobUnitInfo where EnterPrise_ID=@EnterPrise_ID and ifnull(UnitName,'') like '%'||@UnitName||'%' and (@UnitYear='' or UnitYear=@UnitYear) "
            + "and ifnull(ManageNo,'') like '%'||@ManageNo||'%' and ifnull(Legal,'') like '%'||@Legal||'%' and ifnull(ActualPayment,'') like '%'||@ActualPayment||'%' and (@Area='' or Area=@Area) order by UnitYear desc,ManageNo";

        public void AddUnitInfo(string UnitID, string UnitName, string ManageNo, string UnitAddress, string RegistType, string ChargeOffice, string Legal, string LegalPhone,
            string Linkman, string LinkmanPhone, string UnitYear, string UnitMonth, string Inclerk, string ShouldNum, string AlreadyNum, string LackNum, string Fines,
            string PayAmount, string ActualPayment, string Notes, string InputName, int EnterPrise_ID)
        {
            // Same call as UpdateUnitInfo except for the true flag; UnitID is named as the key
            // column.
            SQLHelper.Save("JobUnitInfo", "UnitID", true, UnitColumns.Split(','),
                UnitID, UnitName, ManageNo, UnitAddress, RegistType, ChargeOffice, Legal, LegalPhone, Linkman, LinkmanPhone, UnitYear, UnitMonth,
                Inclerk, ShouldNum, AlreadyNum, LackNum, Fines, PayAmount, ActualPayment, Notes, InputName, EnterPrise_ID);
        }

        public void UpdateUnitInfo(string UnitID, string UnitName, string ManageNo, string UnitAddress, string RegistType, string ChargeOffice, string Legal, string LegalPhone,
            string Linkman, string LinkmanPhone, string UnitYear, string UnitMonth, string Inclerk, string ShouldNum, string AlreadyNum, string LackNum, string Fines,
            string PayAmount, string ActualPayment, string Notes, string InputName, int EnterPrise_ID)
        {
            // Differs from AddUnitInfo only in the false flag given to Save; the value list must
            // stay in UnitColumns order.
            SQLHelper.Save("JobUnitInfo", "UnitID", false, UnitColumns.Split(','),
                UnitID, UnitName, ManageNo, UnitAddress, RegistType, ChargeOffice, Legal, LegalPhone, Linkman, LinkmanPhone, UnitYear, UnitMonth,
                Inclerk, ShouldNum, AlreadyNum, LackNum, Fines, PayAmount, ActualPayment, Notes, InputName, EnterPrise_ID);
        }

        public void AddWorkersInfo(string WorkerID, string WorkerName, int WorkerSex, int WorkerAge, string CertificateNo, int DisabilityType, string JobTime, string Duty,
            string Address, string UnitYear, string UnitID, int EnterPrise_ID)
        {
            // Unlike the unit saves, null is passed as the key column. The values follow the
            // inline column list position by position.
            SQLHelper.Save("JobWorkersInfo", null, true, new[] { "WorkerID", "WorkerName", "WorkerSex", "WorkerAge", "CertificateNo", "DisabilityType", "JobTime", "Duty", "Address", "UnitYear", "UnitID", "EnterPrise_ID" },
                WorkerID, WorkerName, WorkerSex, WorkerAge, CertificateNo, DisabilityType, JobTime, Duty, Address, UnitYear, UnitID, EnterPrise_ID);
        }

        public void DelUnitInfo(string UnitID)
        {
            // Removes only the unit row. Its workers in JobWorkersInfo stay until
            // DelWorksInfoByUnitID is called with the same UnitID.
            SQLHelper.ExecuteNonQuery("delete from JobUnitInfo where UnitID=@UnitID", "@UnitID", UnitID);
        }

        public void DelWorkersInfo(string WorkerID)
        {
            SQLHelper.ExecuteNonQuery("delete from JobWorkersInfo where WorkerID=@WorkerID", "@WorkerID", WorkerID);
        }

        public void DelWorksInfoByUnitID(string UnitID)
        {
            // Deletes every worker linked to the unit across all years, since UnitYear is not part
            // of the condition.
            SQLHelper.ExecuteNonQuery("delete from JobWorkersInfo where UnitID=@UnitID", "@UnitID", UnitID);
        }

        /// <summary>
        /// 查询缴款单位：名称、管理编号、法人、实缴金额包含所给文字，年度相同；空条件不限
        /// </summary>
        public DataSet GetAllUnitInfo(string UnitName, string UnitYear, string ManageNo, string Legal, string ActualPayment, int EnterPrise_ID)
        {
            // The range 1..int.MaxValue makes Page return every match, and '' for area leaves area
            // unfiltered.
            return SearchUnitInfoPage(UnitName, UnitYear, ManageNo, Legal, ActualPayment, 1, int.MaxValue, EnterPrise_ID, "");
        }

        public DataSet GetAllUnitInfoPage(int startindex, int endindex, int EnterPrise_ID)
        {
            // With all filters blank, every unit of the enterprise is paged in year and ManageNo
            // order.
            return SearchUnitInfoPage("", "", "", "", "", startindex, endindex, EnterPrise_ID, "");
        }

        public DataSet SearchUnitInfoPage(string UnitName, string UnitYear, string ManageNo, string Legal, string ActualPayment, int startindex, int endindex, int EnterPrise_ID, string Area)
        {
            // Each null argument becomes '' before binding, so null and empty both mean no
            // restriction. Without this, '%'||NULL||'%' would be NULL and the like test would
            // match no row.
            return SQLHelper.ExecuteDataSet(UnitSearch + Page, "@EnterPrise_ID", EnterPrise_ID, "@UnitName", UnitName ?? "", "@UnitYear", UnitYear ?? "",
                "@ManageNo", ManageNo ?? "", "@Legal", Legal ?? "", "@ActualPayment", ActualPayment ?? "", "@Area", Area ?? "",
                "@StartIndex", startindex, "@EndIndex", endindex);
        }

        /// <summary>
        /// 用工企业：名称、管理编号、法人、地址包含所给文字，年度、地区相同；空条件不限
        /// </summary>
        public DataSet SearchRentInfoPage(string UnitName, string UnitYear, string ManageNo, string Legal, string Address, int startindex, int endindex, string Area)
        {
            // Same filter pattern as UnitSearch but over JobRentInfo, with Address in place of
            // actual payment. There is no enterprise condition, so rows of every enterprise can
            // match.
            return SQLHelper.ExecuteDataSet("select * from JobRentInfo where ifnull(UnitName,'') like '%'||@UnitName||'%' and (@UnitYear='' or UnitYear=@UnitYear) and ifnull(ManageNo,'') like '%'||@ManageNo||'%' "
                + "and ifnull(Legal,'') like '%'||@Legal||'%' and ifnull(Address,'') like '%'||@Address||'%' and (@Area='' or Area=@Area) order by UnitYear desc,ManageNo" + Page,
                "@UnitName", UnitName ?? "", "@UnitYear", UnitYear ?? "", "@ManageNo", ManageNo ?? "", "@Legal", Legal ?? "", "@Address", Address ?? "",
                "@Area", Area ?? "", "@StartIndex", startindex, "@EndIndex", endindex);
        }

        public DataTable GetSingleUnitInfo(string UnitID)
        {
            return SQLHelper.ExecuteDataTable("select * from JobUnitInfo where UnitID=@UnitID", "@UnitID", UnitID);
        }

        /// <summary>
        /// 单位安置的残疾人
        /// </summary>
        public DataTable GetWorkersInfoById(string UnitID)
        {
            // Returns the unit's workers from every year, ordered by name.
            return SQLHelper.ExecuteDataTable("select * from JobWorkersInfo where UnitID=@UnitID order by WorkerName", "@UnitID", UnitID);
        }

        public DataSet GetAllRentInfo(int startindex, int endindex, string ManageNo)
        {
            // ManageNo is a contains-match here through SearchRentInfoPage, so '12' also returns
            // '112'. GetRentInfoByManageNo matches exactly.
            return SearchRentInfoPage("", "", ManageNo, "", "", startindex, endindex, "");
        }

        public DataTable GetSingleRentInfo(string ID)
        {
            return SQLHelper.ExecuteDataTable("select * from JobRentInfo where ID=@ID", "@ID", ID);
        }

        public DataTable GetRentInfoByManageNo(string ManageNo)
        {
            // Exact ManageNo match across all enterprises, newest year first.
            return SQLHelper.ExecuteDataTable("select * from JobRentInfo where ManageNo=@ManageNo order by UnitYear desc", "@ManageNo", ManageNo);
        }

        public DataTable GetSingleWorkersInfoByCertificateNo(string CertificateNo, string UnitYear)
        {
            // Certificate number and year must both match exactly, and no enterprise condition
            // applies.
            return SQLHelper.ExecuteDataTable("select * from JobWorkersInfo where CertificateNo=@CertificateNo and UnitYear=@UnitYear", "@CertificateNo", CertificateNo, "@UnitYear", UnitYear);
        }

        public DataTable GetSingleUnitInfoByManageNo(string ManageNo, string UnitYear)
        {
            // Exact match on management number and year, with no enterprise condition.
            return SQLHelper.ExecuteDataTable("select * from JobUnitInfo where ManageNo=@ManageNo and UnitYear=@UnitYear", "@ManageNo", ManageNo, "@UnitYear", UnitYear);
        }

        /// <summary>
        /// 单位历年的缴款情况
        /// </summary>
        public DataTable GetUnitInfoByYear(string ManageNo)
        {
            // Sorted by ascending year, the opposite of the search order, so the history reads
            // oldest first.
            return SQLHelper.ExecuteDataTable("select * from JobUnitInfo where ManageNo=@ManageNo order by UnitYear", "@ManageNo", ManageNo);
        }

        /// <summary>
        /// 已设置的同一年份
        /// </summary>
        public DataTable CheckYear(string Year, int EnterPrise_ID)
        {
            // Runs the same query as GetSingleYearInfoByJobYear. A non-empty result means the
            // enterprise already has a row for that year.
            return GetSingleYearInfoByJobYear(Year, EnterPrise_ID);
        }

        public void AddYearInfo(string JObYear, string Salary, int EnterPrise_ID)
        {
            // Inserts without checking for an existing row of the same year; CheckYear is the
            // separate lookup for that.
            SQLHelper.ExecuteNonQuery("insert into JobYearInfo(JObYear,Salary,EnterPrise_ID) values(@Year,@Salary,@EnterPrise_ID)", "@Year", JObYear, "@Salary", Salary, "@EnterPrise_ID", EnterPrise_ID);
        }

        public void DelYearInfo(int ID)
        {
            SQLHelper.ExecuteNonQuery("delete from JobYearInfo where ID=@ID", "@ID", ID);
        }

        public void UpdateYearInfo(int ID, string JObYear, string Salary, int EnterPrise_ID)
        {
            // Rewrites the year, salary and enterprise of row ID. The @Year parameter fills the
            // JObYear column.
            SQLHelper.ExecuteNonQuery("update JobYearInfo set JObYear=@Year,Salary=@Salary,EnterPrise_ID=@EnterPrise_ID where ID=@ID",
                "@ID", ID, "@Year", JObYear, "@Salary", Salary, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetAllYearInfo(int EnterPrise_ID)
        {
            // Newest year first, limited to one enterprise.
            return SQLHelper.ExecuteDataTable("select * from JobYearInfo where EnterPrise_ID=@EnterPrise_ID order by JObYear desc", "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleYearInfo(int ID)
        {
            return SQLHelper.ExecuteDataTable("select * from JobYearInfo where ID=@ID", "@ID", ID);
        }

        public DataTable GetSingleYearInfoByJobYear(string JobYear, int EnterPrise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from JobYearInfo where JObYear=@Year and EnterPrise_ID=@EnterPrise_ID", "@Year", JobYear, "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataSet GetAllRentBackInfo(int startindex, int endindex, string ManageNo)
        {
            // ManageNo is passed as a contains filter, and payer, date and area are left blank.
            return SearchRentBackInfo_Page("", ManageNo, "", startindex, endindex, "");
        }

        public DataTable GetSingleRentBackInfo(string ID)
        {
            return SQLHelper.ExecuteDataTable("select * from JobRentBackInfo where ID=@ID", "@ID", ID);
        }

        /// <summary>
        /// 开票退费：缴款人、管理编号包含所给文字，入账日期、地区相同；空条件不限
        /// </summary>
        public DataSet SearchRentBackInfo_Page(string PayerName, string ManageNo, string InDate, int startindex, int endindex, string Area)
        {
            // date() on both sides compares calendar days only, so a stored InDate that carries a
            // time of day still matches a date-only parameter for that day. Results are newest
            // InDate first.
            return SQLHelper.ExecuteDataSet("select * from JobRentBackInfo where ifnull(PayerName,'') like '%'||@PayerName||'%' and ifnull(ManageNo,'') like '%'||@ManageNo||'%' "
                + "and (@InDate='' or date(InDate)=date(@InDate)) and (@Area='' or Area=@Area) order by InDate desc" + Page,
                "@PayerName", PayerName ?? "", "@ManageNo", ManageNo ?? "", "@InDate", InDate ?? "", "@Area", Area ?? "",
                "@StartIndex", startindex, "@EndIndex", endindex);
        }
    }
}
