/*
 * Stores leave applications in LeaveCheck and moves them through approval. InsertLeaveCheck
 * creates a row with a fresh GUID, AgreeLeaveCheck hands it to a leader and sets its state, and
 * UpdateRefuseLeaveCheck sets the state without changing the leader. Lists and searches split rows
 * by LeaveNowLearder and LeaveState, so a row shows in a leader's pending list only while it names
 * that leader and its state is 0. All searches share one private query builder whose empty
 * conditions match everything.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.LeaveCheck
{
    /// <summary>
    /// 请假 数据访问类。LeaveState：0 待审，1 同意，其它为拒绝；LeaveNowLearder 为当前审核领导
    /// </summary>
    public class LeaveCheckDA
    {
        /// <summary>
        /// Ends in "where " so each query appends its conditions directly.
        /// </summary>
        private const string Leave = "select * from LeaveCheck where ";
        /// <summary>
        /// The leading space keeps it apart from the last appended condition.
        /// </summary>
        private const string Order = " order by LeaveCreateDate desc";

        /// <summary>
        /// 按请假人、起止日期、事由、当前领导查询，空条件不限；state 为附加条件
        /// </summary>
        private static DataTable Search(string state, string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID, string LeaveNowLearder)
        {
            // Null inputs become empty strings, and an empty string turns its condition off: like
            // '%'||''||'%' matches every value, and ifnull lets null columns match too. Dates
            // compare by day only, and a row passes only if it starts on or after @S and ends on
            // or before @T, so a leave straddling either bound is left out. The state argument is
            // joined into the SQL text as is and must begin with a space; callers pass only fixed
            // strings such as " and LeaveState=1".
            return SQLHelper.ExecuteDataTable(Leave + "Enterprise_ID=@E and ifnull(LeaveName,'') like '%'||@N||'%' and (@S='' or date(LeaveStartTime)>=date(@S)) and (@T='' or date(LeaveEndTime)<=date(@T))" +
                " and ifnull(LeaveReason,'') like '%'||@R||'%' and (@L='' or LeaveNowLearder=@L)" + state + Order,
                "@E", Enterprise_ID, "@N", LeaveName ?? "", "@S", LeaveStartTime ?? "", "@T", LeaveEndTime ?? "", "@R", LeaveReason ?? "", "@L", LeaveNowLearder ?? "");
        }

        public DataTable GetLeaveCheck(string LeaveName, int Enterprise_ID)
        {
            // Exact match on LeaveName, unlike the pattern match in Search.
            return SQLHelper.ExecuteDataTable(Leave + "LeaveName=@N and Enterprise_ID=@E" + Order, "@N", LeaveName, "@E", Enterprise_ID);
        }

        public void DeleteLeaveCheck(string LeaveId)
        {
            // Matches LeaveId alone, with no enterprise condition.
            SQLHelper.ExecuteNonQuery("delete from LeaveCheck where LeaveId=@ID", "@ID", LeaveId);
        }

        /// <summary>
        /// 员工所在部门名称
        /// </summary>
        public string GetDepartment(string Staff_ID)
        {
            // If the staff member has no department row, Convert.ToString yields an empty string
            // for a null or DBNull result.
            return Convert.ToString(SQLHelper.ExecuteScalar("select d.Department_Name from Staff s join Department d on d.Department_ID=s.Department_ID where s.Staff_ID=@ID", "@ID", Staff_ID));
        }

        public void InsertLeaveCheck(string LeaveName, string LeaveDepartment, string LeaveReason, DateTime LeaveStartTime, DateTime LeaveEndTime, string LeaveTotal, string LeaveTel, string LeaveType, DateTime LeaveCreateDate, int LeaveState, int Enterprise_ID)
        {
            // The ID is a new GUID made here and not returned, so the caller finds the row again
            // only by querying; LeaveNowLearder, CheckNowTime and NowLeaveState are not set by
            // this insert.
            SQLHelper.ExecuteNonQuery("insert into LeaveCheck(LeaveId,LeaveName,LeaveDepartment,LeaveReason,LeaveStartTime,LeaveEndTime,LeaveTotal,LeaveTel,LeaveType,LeaveCreateDate,LeaveState,Enterprise_ID)" +
                " values(@ID,@Name,@Dep,@Reason,@Start,@End,@Total,@Tel,@Type,@Create,@State,@E)",
                "@ID", Guid.NewGuid(), "@Name", LeaveName, "@Dep", LeaveDepartment, "@Reason", LeaveReason, "@Start", LeaveStartTime, "@End", LeaveEndTime,
                "@Total", LeaveTotal, "@Tel", LeaveTel, "@Type", LeaveType, "@Create", LeaveCreateDate, "@State", LeaveState, "@E", Enterprise_ID);
        }

        public void UpdateLeaveCheck(string LeaveReason, DateTime LeaveStartTime, DateTime LeaveEndTime, string LeaveTotal, string LeaveTel, string LeaveType, string LeaveId)
        {
            // Leaves the applicant, department, state and current leader unchanged.
            SQLHelper.ExecuteNonQuery("update LeaveCheck set LeaveReason=@Reason,LeaveStartTime=@Start,LeaveEndTime=@End,LeaveTotal=@Total,LeaveTel=@Tel,LeaveType=@Type where LeaveId=@ID",
                "@ID", LeaveId, "@Reason", LeaveReason, "@Start", LeaveStartTime, "@End", LeaveEndTime, "@Total", LeaveTotal, "@Tel", LeaveTel, "@Type", LeaveType);
        }

        public DataTable GetOneLeaveCheck(string LeaveId)
        {
            return SQLHelper.ExecuteDataTable(Leave + "LeaveId=@ID", "@ID", LeaveId);
        }

        /// <summary>
        /// 审核：交给 CheckPerson(下一位领导，或审核人本人)并置状态
        /// </summary>
        public void AgreeLeaveCheck(string LeaveId, string CheckPerson, int LeaveState, DateTime CheckNowTime)
        {
            // Passing state 0 with the next leader moves the row into that leader's pending list;
            // passing 1 with the checker's own ID puts it into the checker's handled list. A
            // leader who hands a row on no longer matches it in either list.
            SQLHelper.ExecuteNonQuery("update LeaveCheck set LeaveNowLearder=@L,LeaveState=@State,CheckNowTime=@Time where LeaveId=@ID",
                "@ID", LeaveId, "@L", CheckPerson, "@State", LeaveState, "@Time", CheckNowTime);
        }

        public void UpdateRefuseLeaveCheck(string LeaveId, int LeaveState, int NowLeaveState, DateTime CheckNowTime)
        {
            // LeaveNowLearder is kept, so a refused row stays with the refusing leader and appears
            // in that leader's GetAlreadyLeaveCheck.
            SQLHelper.ExecuteNonQuery("update LeaveCheck set LeaveState=@State,NowLeaveState=@Now,CheckNowTime=@Time where LeaveId=@ID",
                "@ID", LeaveId, "@State", LeaveState, "@Now", NowLeaveState, "@Time", CheckNowTime);
        }

        /// <summary>
        /// 等待该领导审核的申请
        /// </summary>
        public DataTable GetLeaveCheckByLeaveNowLearder(string LeaveNowLearder)
        {
            return SQLHelper.ExecuteDataTable(Leave + "LeaveNowLearder=@L and LeaveState=0" + Order, "@L", LeaveNowLearder);
        }

        /// <summary>
        /// 该领导已审核(同意或拒绝)的申请
        /// </summary>
        public DataTable GetAlreadyLeaveCheck(string LeaveNowLearder)
        {
            // Any state other than 0 counts as handled, refusals included.
            return SQLHelper.ExecuteDataTable(Leave + "LeaveNowLearder=@L and LeaveState<>0" + Order, "@L", LeaveNowLearder);
        }

        public DataTable GetAllAlreadyLeaveCheck(int Enterprise_ID)
        {
            // Only approved rows, state 1.
            return SQLHelper.ExecuteDataTable(Leave + "Enterprise_ID=@E and LeaveState=1" + Order, "@E", Enterprise_ID);
        }

        public DataTable GetLeaveApply(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Leave + "Enterprise_ID=@E" + Order, "@E", Enterprise_ID);
        }

        public DataTable SearchAllAlreadyLeaveCheck(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID)
        {
            // An empty leader means no leader condition, so approved rows of every leader match.
            return Search(" and LeaveState=1", LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID, "");
        }

        public DataTable SearchLeaveCheck(string LeaveNowLearder, string LeaveStartTime, string LeaveEndTime, string LeaveReason, string LeaveName, int Enterprise_ID)
        {
            // No state condition is added; LeaveNowLearder comes first and LeaveName fifth here,
            // unlike the other searches.
            return Search("", LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID, LeaveNowLearder);
        }

        public DataTable SearchMyCheck(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID, string LeaveNowLearder)
        {
            return Search(" and LeaveState<>0", LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID, LeaveNowLearder);
        }

        public DataTable SearchLeaveCheckByLeaveNowLearder(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID, string LeaveNowLearder)
        {
            return Search(" and LeaveState=0", LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID, LeaveNowLearder);
        }
    }
}
