/*
 * Keeps ground applications in GroundApply and moves each one through two approval levels; it also
 * manages a list of ground item types. Every read starts from Select, which adds the names of the
 * first, second and current approvers and ends in 'where ', so each caller appends its own
 * condition. UpExamineState0 records the first decision and hands the application on by copying
 * TwoLeader into NowLeader. UpExamineState records the final decision and clears NowLeader.
 * GetExamineList finds pending work by NowLeader and State, so the order of these calls decides
 * which approver sees an application.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.GroundApply
{
    /// <summary>
    /// 场地申请与两级审批：一级审批人 OneLeader，二级审批人 TwoLeader，当前审批人 NowLeader；场地用品类型（GroundType）
    /// </summary>
    public class GroundApplyDA
    {
        /// <summary>
        /// Left joins keep applications whose approver columns match no Staff row; the matching
        /// name column is then null.
        /// </summary>
        private const string Select = "select g.*,a.RealName OneLeaderName,b.RealName TwoLeaderName,n.RealName NowLeaderName from GroundApply g left join Staff a on a.Staff_ID=g.OneLeader "
            + "left join Staff b on b.Staff_ID=g.TwoLeader left join Staff n on n.Staff_ID=g.NowLeader where ";
        /// <summary>
        /// 17 columns, in the order of the values AddGroundApply passes.
        /// </summary>
        private static readonly string[] AddCols = "ID Enterprise_ID Staff_ID CampaignName GroundName State Proposer ApplyTime ApplyReason ApplyPeoNum Captain OneLeader OneTime TwoLeader NowLeader StartDate EndDate".Split(' ');
        /// <summary>
        /// Omits Enterprise_ID, Staff_ID, OneLeader and OneTime, so an edit does not write the
        /// owner, the first approver or the first decision time.
        /// </summary>
        private static readonly string[] UpdateCols = "ID CampaignName GroundName State Proposer ApplyTime ApplyReason ApplyPeoNum Captain TwoLeader NowLeader StartDate EndDate".Split(' ');

        public void AddGroundApply(int Enterprise_ID, string Staff_ID, string CampaignName, string GroundName, string State, string Proposer, string ApplyTime, string ApplyReason, int ApplyPeoNum, string Captain, string OneLeader, string OneTime, string TwoLeader, string NowLeader, string StartDate, string EndDate)
        {
            // A new Guid fills ID.
            SQLHelper.Save("GroundApply", null, true, AddCols, Guid.NewGuid(), Enterprise_ID, Staff_ID, CampaignName, GroundName, State, Proposer, ApplyTime, ApplyReason, ApplyPeoNum, Captain, OneLeader, OneTime, TwoLeader, NowLeader, StartDate, EndDate);
        }

        public void UpdateGroundApply(string ID, string CampaignName, string GroundName, string State, string Proposer, string ApplyTime, string ApplyReason, int ApplyPeoNum, string Captain, string TwoLeader, string NowLeader, string StartDate, string EndDate)
        {
            SQLHelper.Save("GroundApply", "ID", false, UpdateCols, ID, CampaignName, GroundName, State, Proposer, ApplyTime, ApplyReason, ApplyPeoNum, Captain, TwoLeader, NowLeader, StartDate, EndDate);
        }

        public DataTable GetSingle(string ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "g.ID=@ID", "@ID", ID);
        }

        /// <summary>Staff_ID 的申请；Staff_ID 为空时全部</summary>
        public DataTable GetAll(int Enterprise_ID, string Staff_ID)
        {
            // A null or empty Staff_ID turns the person filter off and lists every application of
            // the enterprise, newest ApplyTime first.
            return SQLHelper.ExecuteDataTable(Select + "g.Enterprise_ID=@Enterprise_ID and (@Staff_ID='' or g.Staff_ID=@Staff_ID) order by g.ApplyTime desc", "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID ?? "");
        }

        public void Del(string ID, int Enterprise_ID)
        {
            // Because of the Enterprise_ID condition, an ID paired with another enterprise deletes
            // nothing.
            SQLHelper.ExecuteNonQuery("delete from GroundApply where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>等 Staff_ID 审批、状态为 snum 的申请</summary>
        public DataTable GetExamineList(int Enterprise_ID, string Staff_ID, int snum)
        {
            // snum is sent as text to compare with State, which the Examine methods also write as
            // a string.
            return SQLHelper.ExecuteDataTable(Select + "g.Enterprise_ID=@Enterprise_ID and g.NowLeader=@Staff_ID and g.State=@snum order by g.ApplyTime desc",
                "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID, "@snum", snum.ToString());
        }

        private static void Examine(string set, string ID, int Enterprise_ID, string State, string Time)
        {
            SQLHelper.ExecuteNonQuery("update GroundApply set State=@State," + set + " where ID=@ID and Enterprise_ID=@Enterprise_ID",
                "@ID", ID, "@Enterprise_ID", Enterprise_ID, "@State", State, "@Time", Time);
        }

        /// <summary>二级审批（终审）：记状态和二级审批时间，不再有当前审批人</summary>
        public void UpExamineState(string ID, int Enterprise_ID, string State, string TwoTime) { Examine("TwoTime=@Time,NowLeader=''", ID, Enterprise_ID, State, TwoTime); }

        /// <summary>一级审批：记状态和一级审批时间，转给二级审批人</summary>
        public void UpExamineState0(string ID, int Enterprise_ID, string State, string TwoTime) { Examine("OneTime=@Time,NowLeader=TwoLeader", ID, Enterprise_ID, State, TwoTime); }

        /// <summary>实到人数</summary>
        public void UpFactPeoNum(string ID, int Enterprise_ID, int FactPeoNum)
        {
            // FactPeoNum is written only here; it is in neither AddCols nor UpdateCols.
            SQLHelper.ExecuteNonQuery("update GroundApply set FactPeoNum=@FactPeoNum where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID, "@FactPeoNum", FactPeoNum);
        }

        /// <summary>负责人、场地名按包含查，活动在 StartDate..StopDate 内；空条件不限</summary>
        public DataTable GroundSearch(string Captain, string StartDate, string StopDate, string GroundName, int Enterprise_ID)
        {
            // An application matches only when it lies fully inside the range: it must start on or
            // after StartDate and end on or before StopDate. An empty bound is ignored.
            return SQLHelper.ExecuteDataTable(Select + "g.Enterprise_ID=@Enterprise_ID and ifnull(g.Captain,'') like '%'||@Captain||'%' and ifnull(g.GroundName,'') like '%'||@GroundName||'%' "
                + "and (@StartDate='' or date(g.StartDate)>=date(@StartDate)) and (@StopDate='' or date(g.EndDate)<=date(@StopDate)) order by g.StartDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Captain", Captain ?? "", "@GroundName", GroundName ?? "", "@StartDate", StartDate ?? "", "@StopDate", StopDate ?? "");
        }

        /// <summary>
        /// All six type-list methods work on the GroundType table through TypeList.
        /// </summary>
        public DataTable bindThingsName(int Enterprise_ID) { return TypeList.Bind("GroundType", Enterprise_ID); }
        public DataTable getTypeNameByID(Guid typeid) { return TypeList.ByID("GroundType", typeid); }
        public int DeleteTypeName(string Typenameid) { return TypeList.Delete("GroundType", Typenameid); }
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("GroundType", Thingsid, TypeName, Enterprise_ID); }
        public int CheckTypeName(string TypeName, int Enterprise_ID) { return TypeList.Check("GroundType", TypeName, Enterprise_ID); }
        public void EditTypeName(Guid Thingsid, string TypeName) { TypeList.Edit("GroundType", Thingsid, TypeName); }

        /// <summary>总主管：本企业的领导（IsFunctionary=1）</summary>
        public DataTable GetAllManage(int Enterprise_ID)
        {
            // OrderID gives the enterprise's own staff ordering.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName from Staff where Enterprise_ID=@Enterprise_ID and IsFunctionary=1 order by OrderID", "@Enterprise_ID", Enterprise_ID);
        }
    }
}
