/*
 * Forwards leave-request operations (filing, editing, deleting, approving, refusing, and several
 * listing and search queries) to one LeaveCheckDA instance held by the facade. No method here has
 * a try/catch, so data-layer exceptions reach the caller directly. Single records are addressed by
 * a string LeaveId. Lists are scoped either by Enterprise_ID or by a LeaveNowLearder string. The
 * approve and refuse calls carry whatever state values and check time the caller chooses.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.LeaveCheck;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.LeaveCheck
{
    /// <summary>
    /// LeaveCheckBF 的摘要说明。
    /// </summary>
    public class LeaveCheckBF
    {
        /// <summary>
        /// Created with the facade and used by every method; the class has no explicit constructor,
        /// so this initializer is its only setup.
        /// </summary>
        private LeaveCheckDA da = new LeaveCheckDA();

        /// <summary>
        /// 获取个人请假记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetLeaveCheck(string LeaveName, int Enterprise_ID)
        {
            // Looks up by the LeaveName string and Enterprise_ID exactly as given; no trimming or
            // normalising of the name happens here.
            return da.GetLeaveCheck(LeaveName, Enterprise_ID);
        }

        /// <summary>
        /// 删除个人请假记录
        /// </summary>
        /// <returns></returns>
        public void DeleteLeaveCheck(string LeaveId)
        {
            // Takes only LeaveId, with no Enterprise_ID, so this layer adds no enterprise scoping
            // to the delete; GetOneLeaveCheck below is keyed the same way.
            da.DeleteLeaveCheck(LeaveId);
        }

        /// <summary>
        /// 获取部门
        /// </summary>
        /// <returns></returns>
        public string GetDepartment(string Staff_ID)
        {
            // Returns a single string from the data layer for the given Staff_ID string; this
            // method does no lookup of its own.
            return da.GetDepartment(Staff_ID);
        }

        //插入数据 
        public void InsertLeaveCheck(string LeaveName, string LeaveDepartment, string LeaveReason, DateTime LeaveStartTime, DateTime LeaveEndTime, string LeaveTotal, string LeaveTel, string LeaveType, DateTime LeaveCreateDate, int LeaveState,int Enterprise_ID)
        {
            // The caller supplies every field, including LeaveCreateDate and the initial
            // LeaveState; no defaults are filled in and nothing here checks, for example, that
            // LeaveEndTime falls after LeaveStartTime.
            da.InsertLeaveCheck(LeaveName, LeaveDepartment, LeaveReason, LeaveStartTime, LeaveEndTime, LeaveTotal, LeaveTel, LeaveType,LeaveCreateDate,LeaveState,Enterprise_ID);
        }

        /// <summary>
        /// 修改个人请假记录
        /// </summary>
        /// <returns></returns>
        public void UpdateLeaveCheck(string LeaveReason, DateTime LeaveStartTime, DateTime LeaveEndTime, string LeaveTotal, string LeaveTel, string LeaveType, string LeaveId)
        {
            // Passes only the reason, time range, total, phone and type, plus LeaveId to name the
            // record; name, department, state and enterprise are not passed on by this call.
            da.UpdateLeaveCheck(LeaveReason, LeaveStartTime, LeaveEndTime, LeaveTotal, LeaveTel, LeaveType, LeaveId);
        }

        /// <summary>
        /// 根据Id获取请假记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetOneLeaveCheck(string LeaveId)
        {
            return da.GetOneLeaveCheck(LeaveId);
        }

        /// <summary>
        /// 同意所申请的请假记录
        /// </summary>
        /// <returns></returns>
        public void AgreeLeaveCheck(string LeaveId, string CheckPerson, int LeaveState, DateTime CheckNowTime)
        {
            // Approval takes the new LeaveState, the CheckPerson string and CheckNowTime from the
            // caller, so the state numbering and the timestamp are decided above this layer.
            da.AgreeLeaveCheck(LeaveId, CheckPerson, LeaveState, CheckNowTime);
        }

        /// <summary>
        /// 拒绝所申请的请假记录
        /// </summary>
        /// <returns></returns>
        public void UpdateRefuseLeaveCheck(string LeaveId, int LeaveState, int NowLeaveState, DateTime CheckNowTime)
        {
            // Takes two state values, LeaveState and NowLeaveState, and forwards both as given;
            // how they are combined is left to the data-layer method.
            da.UpdateRefuseLeaveCheck(LeaveId, LeaveState, NowLeaveState, CheckNowTime);
        }

        /// <summary>
        /// 请假审核根据LeaveNowLearder值获取数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetLeaveCheckByLeaveNowLearder(string LeaveNowLearder)
        {
            // This method and GetAlreadyLeaveCheck are both keyed by the same LeaveNowLearder
            // string but forward to different data-layer queries, so they are not interchangeable.
            return da.GetLeaveCheckByLeaveNowLearder(LeaveNowLearder);
        }

        /// <summary>
        /// 我的审核所有申请记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetAlreadyLeaveCheck(string LeaveNowLearder)
        {
            return da.GetAlreadyLeaveCheck(LeaveNowLearder);
        }

        /// <summary>
        /// 所有审核通过的申请记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllAlreadyLeaveCheck(int Enterprise_ID)
        {
            // Enterprise-wide list keyed only by Enterprise_ID, unlike the LeaveNowLearder-keyed
            // lists above.
            return da.GetAllAlreadyLeaveCheck(Enterprise_ID);
        }

        /// <summary>
        /// 所有请假申请
        /// </summary>
        /// <returns></returns>
        public DataTable GetLeaveApply(int Enterprise_ID)
        {
            return da.GetLeaveApply(Enterprise_ID);
        }

        /// <summary>
        /// 查询所有的审核
        /// </summary>
        /// <returns></returns>
        public DataTable SearchAllAlreadyLeaveCheck(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID)
        {
            // Start and end times are strings here, not DateTime as in InsertLeaveCheck, so they
            // reach the data layer unparsed, including when empty.
            return da.SearchAllAlreadyLeaveCheck(LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID);
        }

        /// <summary>
        /// 查询请假申请
        /// </summary>
        /// <returns></returns>
        public DataTable SearchLeaveCheck(string LeaveNowLearder, string LeaveStartTime, string LeaveEndTime, string LeaveReason, string LeaveName, int Enterprise_ID)
        {
            // Takes LeaveNowLearder as its first parameter; SearchMyCheck and
            // SearchLeaveCheckByLeaveNowLearder below take it last, so argument order differs
            // between these searches.
            return da.SearchLeaveCheck(LeaveNowLearder, LeaveStartTime, LeaveEndTime, LeaveReason, LeaveName, Enterprise_ID);
        }

        /// <summary>
        /// 查询请假审核
        /// </summary>
        /// <returns></returns>
        public DataTable SearchMyCheck(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason,int Enterprise_ID,string LeaveNowLearder)
        {
            return da.SearchMyCheck(LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason,Enterprise_ID,LeaveNowLearder);
        }

        /// <summary>
        /// 根据LeaveNowLearder查询请假申请
        /// </summary>
        /// <returns></returns>
        public DataTable SearchLeaveCheckByLeaveNowLearder(string LeaveName, string LeaveStartTime, string LeaveEndTime, string LeaveReason, int Enterprise_ID, string LeaveNowLearder)
        {
            // Same parameters and order as SearchMyCheck but a different data-layer method; the
            // facade passes every criterion through untouched.
            return da.SearchLeaveCheckByLeaveNowLearder(LeaveName, LeaveStartTime, LeaveEndTime, LeaveReason, Enterprise_ID, LeaveNowLearder);
        }


    }
}
