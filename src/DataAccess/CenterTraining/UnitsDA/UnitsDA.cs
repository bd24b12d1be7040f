/*
 * Stores employer units for disabled workers in HandicappedUnit and their job openings in
 * HandicappedUnitJob, linked through FormId. Writes go through SQLHelper.Save with a column-name
 * array and values in the same order. The Add methods pass true to Save and the Update methods
 * pass false. Each job row carries its unit's FormId, which GetJobByFormId uses to list a unit's
 * jobs. GetByFormId and the search filter by Enterprise_ID, while GetByID and GetJobByFormId do
 * not.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.UnitsDA
{
    /// <summary>
    /// 残疾人就业用人单位（HandicappedUnit，FormId 为键，ID 为登记编号）及其岗位（HandicappedUnitJob）
    /// </summary>
    public class UnitsDA
    {
        /// <summary>
        /// Twenty-four HandicappedUnit column names, matched by position to the twenty-four values
        /// AddUnits and UpdateUnits pass; FormId comes first and is the key named in Save.
        /// </summary>
        private static readonly string[] UnitCols = ("FormId,ID,CreateDate,UnitName,Trade,FictitiousPerson,UnitKind,Address,LinkMan,LinkNum,HandicappedKind,HandicappeLevel,"
            + "EngageArea,JobKink,JobTerm,StopTime,Remark_A,UnitSynopsis,Remark_B,DisposalEnd,Booker,MakeOutMan,Enterprise_ID,Staff_ID").Split(',');
        /// <summary>
        /// Ten HandicappedUnitJob column names with FormId last, so UpdateJobs can drop it with
        /// Take(9).
        /// </summary>
        private static readonly string[] JobCols = "JobID,JobKind,Num,Sex,AgeBound,BottomEmolument,StudyDegree,Technology,Others,FormId".Split(',');

        public void AddUnits(string FormId, string ID, string CreateDate, string UnitName, string Trade, string FictitiousPerson, string UnitKind, string Address, string LinkMan, string LinkNum, string HandicappedKind, string HandicappeLevel, string EngageArea, string JobKink, string JobTerm, string StopTime, string Remark_A, string UnitSynopsis, string Remark_B, string DisposalEnd, string Booker, string MakeOutMan, int Enterprise_ID, string Staff_ID)
        {
            // Apart from the true flag, this is the same call UpdateUnits makes.
            SQLHelper.Save("HandicappedUnit", "FormId", true, UnitCols, FormId, ID, CreateDate, UnitName, Trade, FictitiousPerson, UnitKind, Address, LinkMan, LinkNum, HandicappedKind, HandicappeLevel,
                EngageArea, JobKink, JobTerm, StopTime, Remark_A, UnitSynopsis, Remark_B, DisposalEnd, Booker, MakeOutMan, Enterprise_ID, Staff_ID);
        }

        public void UpdateUnits(string FormId, string ID, string CreateDate, string UnitName, string Trade, string FictitiousPerson, string UnitKind, string Address, string LinkMan, string LinkNum, string HandicappedKind, string HandicappeLevel, string EngageArea, string JobKink, string JobTerm, string StopTime, string Remark_A, string UnitSynopsis, string Remark_B, string DisposalEnd, string Booker, string MakeOutMan, int Enterprise_ID, string Staff_ID)
        {
            SQLHelper.Save("HandicappedUnit", "FormId", false, UnitCols, FormId, ID, CreateDate, UnitName, Trade, FictitiousPerson, UnitKind, Address, LinkMan, LinkNum, HandicappedKind, HandicappeLevel,
                EngageArea, JobKink, JobTerm, StopTime, Remark_A, UnitSynopsis, Remark_B, DisposalEnd, Booker, MakeOutMan, Enterprise_ID, Staff_ID);
        }

        public void AddJobs(string FormId, string JobKind, string Num, string Sex, string AgeBound, string BottomEmolument, string StudyDegree, string Technology, string Others)
        {
            // A fresh Guid becomes the JobID on every call, so two calls with the same data create
            // two job rows. FormId is passed last to match JobCols and ties the job to its unit.
            SQLHelper.Save("HandicappedUnitJob", "JobID", true, JobCols, Guid.NewGuid(), JobKind, Num, Sex, AgeBound, BottomEmolument, StudyDegree, Technology, Others, FormId);
        }

        public void UpdateJobs(Guid JobID, string JobKind, string Num, string Sex, string AgeBound, string BottomEmolument, string StudyDegree, string Technology, string Others)
        {
            // Take(9) keeps JobID through Others and leaves out FormId, so an update never moves a
            // job to another unit; the nine values follow that shortened list.
            SQLHelper.Save("HandicappedUnitJob", "JobID", false, JobCols.Take(9).ToArray(), JobID, JobKind, Num, Sex, AgeBound, BottomEmolument, StudyDegree, Technology, Others);
        }

        public DataTable GetByFormId(int Enterprise_ID, Guid FormId)
        {
            // Both FormId and Enterprise_ID must match, so a FormId from another enterprise gives
            // an empty table.
            return SQLHelper.ExecuteDataTable("select * from HandicappedUnit where FormId=@FormId and Enterprise_ID=@Enterprise_ID", "@FormId", FormId, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetJobByFormId(Guid FormId) { return CentreRecordSql.Single("HandicappedUnitJob", "FormId", FormId); }
        public void DeleteHandicappedUnits(Guid FormId) { CentreRecordSql.Del("HandicappedUnit", "FormId", FormId); }
        /// <summary>
        /// Looks up by the registration number ID rather than the FormId key, with no enterprise
        /// filter.
        /// </summary>
        public DataTable GetByID(string ID) { return CentreRecordSql.Single("HandicappedUnit", "ID", ID); }

        public DataTable GetAllHandicappedUnits(int Enterprise_ID)
        {
            // Empty strings for every criterion make GetAllSearch return all units of the
            // enterprise.
            return GetAllSearch(Enterprise_ID, "", "", "", "");
        }

        /// <summary>
        /// 组合查询：编号、登记日期区间、单位名称，空条件不限
        /// </summary>
        public DataTable GetAllSearch(int Enterprise_ID, string ID, string SDate, string EDate, string UnitName)
        {
            // Each text filter wraps the value in % through || for a substring match, and ifnull
            // reads a NULL column as '', so a row with no ID still passes an empty filter; for
            // example, ID "12" matches "A012B". Null inputs become "" before binding, the date
            // clause comes from DateBetween with @SDate and @EDate, and rows are ordered by
            // date(CreateDate), newest first.
            return SQLHelper.ExecuteDataTable("select * from HandicappedUnit where Enterprise_ID=@Enterprise_ID and ifnull(ID,'') like '%'||@ID||'%' and ifnull(UnitName,'') like '%'||@UnitName||'%'"
                + SQLHelper.DateBetween("CreateDate", "@SDate", "@EDate") + " order by date(CreateDate) desc",
                "@Enterprise_ID", Enterprise_ID, "@ID", ID ?? "", "@SDate", SDate ?? "", "@EDate", EDate ?? "", "@UnitName", UnitName ?? "");
        }
    }
}
