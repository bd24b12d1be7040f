/*
 * Handles ground applications and their item types by forwarding every call to one GroundApplyDA
 * instance. Operations cover creating and editing applications, listing them by staff or reviewer,
 * recording review states and actual head counts, searching, maintaining item type names, and
 * listing managers. Each method wraps its one data call in try/catch and rethrows the caught
 * exception. Most values, including dates and State, travel as strings exactly as the caller
 * formats them, and reads return the data layer's DataTable.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.GroundApply;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.GroundApply
{
    /// <summary>
    /// 场地申请
    /// </summary>
    public class GroundBF
    {
        /// <summary>
        /// Created with the facade and shared by all methods; the class has no explicit
        /// constructor.
        /// </summary>
        private GroundApplyDA da = new GroundApplyDA();
        /// <summary>
        /// 添加场地申请
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="Staff_ID"></param>
        /// <param name="CampaignName"></param>
        /// <param name="GroundName"></param>
        /// <param name="State"></param>
        /// <param name="Proposer"></param>
        /// <param name="ApplyTime"></param>
        /// <param name="ApplyReason"></param>
        /// <param name="ApplyPeoNum"></param>
        /// <param name="Captain"></param>
        /// <param name="OneLeader"></param>
        /// <param name="OneTime"></param>
        /// <param name="TwoLeader"></param>
        /// <param name="NowLeader"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        public void AddGroundApply(int Enterprise_ID, string Staff_ID, string CampaignName, string GroundName, string State, string Proposer, string ApplyTime, string ApplyReason, int ApplyPeoNum, string Captain, string OneLeader, string OneTime, string TwoLeader, string NowLeader, string StartDate, string EndDate)
        {
            try
            {
                // OneLeader, OneTime, TwoLeader and NowLeader all come from the caller; the facade
                // sets none of them, so the review chain stored for a new application is whatever
                // the caller passes in.
                da.AddGroundApply(Enterprise_ID, Staff_ID, CampaignName, GroundName, State, Proposer, ApplyTime, ApplyReason, ApplyPeoNum, Captain, OneLeader, OneTime, TwoLeader, NowLeader, StartDate, EndDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改场地申请
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="CampaignName"></param>
        /// <param name="GroundName"></param>
        /// <param name="State"></param>
        /// <param name="Proposer"></param>
        /// <param name="ApplyTime"></param>
        /// <param name="ApplyReason"></param>
        /// <param name="ApplyPeoNum"></param>
        /// <param name="Captain"></param>
        /// <param name="TwoLeader"></param>
        /// <param name="NowLeader"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        public void UpdateGroundApply(string ID, string CampaignName, string GroundName, string State, string Proposer, string ApplyTime, string ApplyReason, int ApplyPeoNum, string Captain, string TwoLeader, string NowLeader, string StartDate, string EndDate)
        {
            try
            {
                // Enterprise_ID, Staff_ID, OneLeader and OneTime are not parameters here, so this
                // call does not pass them on; the record is named by the string ID alone.
                da.UpdateGroundApply(ID, CampaignName, GroundName, State, Proposer, ApplyTime, ApplyReason, ApplyPeoNum, Captain, TwoLeader, NowLeader, StartDate, EndDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据ID查询对象
        /// </summary>
        /// <param name="ID">申请ID</param>
        /// <returns>返回DataTable对象</returns>
        public DataTable GetSingle(string ID)
        {
            // Placeholder only: on success it is replaced by the data layer's table, and on
            // failure the rethrow means it is never returned.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingle(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 根据条件查询列表
        /// </summary>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <param name="Staff_ID">员工编号</param>
        /// <returns></returns>
        public DataTable GetAll(int Enterprise_ID, string Staff_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Lists by enterprise and the Staff_ID string, forwarded unchanged.
                dt = da.GetAll(Enterprise_ID, Staff_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="ID">申请ID</param>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns>空的DataSet</returns>
        public DataSet Del(string ID, int Enterprise_ID)
        {
            // The returned DataSet is always this new empty one; it carries no result of the
            // delete, so callers learn of a failure only through the rethrown exception.
            DataSet ds = new DataSet();
            try
            {
                da.Del(ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
        /// <summary>
        /// 查找当前审核用户的审核记录
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="Staff_ID"></param>
        /// <param name="snum"></param>
        /// <returns></returns>
        public DataTable GetExamineList(int Enterprise_ID, string Staff_ID, int snum)
        {
            DataTable dt = new DataTable();
            try
            {
                // snum is passed through unchanged; nothing in this class reads it.
                dt = da.GetExamineList(Enterprise_ID, Staff_ID, snum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public void UpExamineState(string ID, int Enterprise_ID, string State, string TwoTime)
        {
            try
            {
                // State and TwoTime are both caller-chosen strings; this layer records no
                // timestamp of its own.
                da.UpExamineState(ID, Enterprise_ID, State, TwoTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpFactPeoNum(string ID, int Enterprise_ID, int FactPeoNum)
        {
            try
            {
                // FactPeoNum is forwarded without any comparison to the ApplyPeoNum given when the
                // application was created.
                da.UpFactPeoNum(ID, Enterprise_ID, FactPeoNum);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpExamineState0(string ID, int Enterprise_ID, string State, string TwoTime)
        {
            try
            {
                // Same parameters as UpExamineState but a separate data-layer method; nothing in
                // this class distinguishes the two beyond which method is called.
                da.UpExamineState0(ID, Enterprise_ID, State, TwoTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="Captain"></param>
        /// <param name="StartDate"></param>
        /// <param name="StopDate"></param>
        /// <param name="GroundName"></param>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GroundSearch(string Captain, string StartDate, string StopDate, string GroundName, int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // StartDate and StopDate are forwarded unparsed, and empty or null criteria are
                // not filtered out here.
                dt = da.GroundSearch(Captain, StartDate, StopDate, GroundName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 查询物品名称
        /// </summary>
        /// <returns></returns>
        public DataTable bindThingsName(int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Lists item names for one enterprise; the placeholder-then-replace pattern is the
                // same as in the other readers.
                dt = da.bindThingsName(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 根据ID得到办公用品类型
        /// </summary>
        /// <returns></returns>
        public DataTable getTypeNameByID(Guid typeid)
        {
            DataTable dt = new DataTable();
            try
            {
                // Looks up a type by Guid alone, with no Enterprise_ID.
                dt = da.getTypeNameByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 删除物品名称
        /// </summary>
        public int DeleteTypeName(string Typenameid)
        {
            try
            {
                // Returns the data layer's integer unchanged; the facade does not interpret it.
                return da.DeleteTypeName(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加场地用品类型
        /// </summary>
        /// <returns></returns>
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // The caller supplies the new Thingsid Guid, since no ID is generated here, and
                // this method runs no duplicate check; CheckTypeName is the separate call for
                // testing whether a name already exists in the enterprise.
                da.AddTypeName(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据物品名称查询是否已经存在
        /// </summary>
        /// <returns></returns>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            try
            {
                // The integer result is passed back without interpretation.
                return da.CheckTypeName(TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更改物品资产类型
        /// </summary>
        /// <returns></returns>
        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            try
            {
                // Renames by Thingsid only; no Enterprise_ID is passed, unlike AddTypeName and
                // CheckTypeName.
                da.EditTypeName(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到所有总主管
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllManage(int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Manager list for one enterprise, returned as the data layer's table.
                dt = da.GetAllManage(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
    }
}
