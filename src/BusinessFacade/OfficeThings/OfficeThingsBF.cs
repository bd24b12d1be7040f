/*
 * Forwards office-supply work to one OfficeThingsDA instance. This covers staff, director and
 * department lookups, the name and unit type lists and their upkeep, supply applications,
 * searches, and validity and review state updates. An application is written through two kinds of
 * call: AddMyApplyIfo for its header fields and AddMyApply for each item, both taking the same
 * caller-supplied OfficeApplyID. The class makes no transaction across these calls. All methods
 * except CheckTypeName and CheckTypeUnit wrap their data call in try/catch and rethrow.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.OfficeThings;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.OfficeThings
{
    /// <summary>
    /// 办公用品业务逻辑类OfficeThingsBF 的摘要说明。
    /// </summary>
    public class OfficeThingsBF
    {
         /// <summary>
         /// Created with the facade and shared by every method; the empty constructor adds no
         /// further setup.
         /// </summary>
         private OfficeThingsDA da = new OfficeThingsDA();
        public OfficeThingsBF()
        {
        }

        /// <summary>
        /// 获取个人申请用品
        /// </summary>
        /// <returns></returns>
        public DataTable GetThingsApply(string Applyman)
        {
            // Left unassigned; definite assignment still holds because the catch always rethrows,
            // so the return is reached only after the data call succeeds.
            DataTable dt;
            try
            {
                // Looks up by the Applyman string alone, without Enterprise_ID.
                dt = da.GetThingsApply(Applyman);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 根据状态查询用品申请
        /// </summary>
        /// <returns></returns>
        public DataTable GetOldThingsApply(int Enterprise_ID, int status, int sueful)
        {
            DataTable dt;
            try
            {
                // status and sueful are integers forwarded as given; no code values are checked or
                // defined in this class.
                dt = da.GetOldThingsApply(Enterprise_ID, status, sueful);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 取得部门信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDepartment(string name)
        {
            DataTable dt;
            try
            {
                // Department lookup by a name string, not by an ID.
                dt = da.GetDepartment(name);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 得到所有申请人
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllProposer(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Proposer, staff and director lists below are each keyed only by Enterprise_ID
                // and follow the same unset-then-assign pattern.
                dt = da.GetAllProposer(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 得到所有员工
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllStaff(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllStaff(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 得到所有主管
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDirector(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllDirector(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 查询办公用品资产类型名称
        /// </summary>
        /// <returns></returns>
        public DataTable bindOfficeName(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Name types for one enterprise; getTypeNameByID below looks one up by Guid
                // without an enterprise ID.
                dt = da.bindOfficeName(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 根据单位ID得到单位
        /// </summary>
        /// <returns></returns>
        public DataTable getTypeNameByID(Guid typeid)
        {
            DataTable dt;
            try
            {
                dt = da.getTypeNameByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 办公单位类型
        /// </summary>
        /// <returns></returns>
        public DataTable bindOfficeUnit(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Unit types are kept apart from name types, with their own list, lookup, add,
                // edit, delete and check methods.
                dt = da.bindOfficeUnit(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 根据ID得到办公单位
        /// </summary>
        /// <returns></returns>
        public DataTable getTypeUnitByID(Guid typeid)
        {
            DataTable dt;
            try
            {
                dt = da.getTypeUnitByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 取得办公管理员信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetOfficeStaff(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Lists office staff for one enterprise; AddStaffByType is the matching write.
                dt = da.GetOfficeStaff(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 添加办公资产类型
        /// </summary>
        /// <returns></returns>
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // The caller supplies the new Thingsid, since nothing is generated here, and this
                // method runs no existence check; CheckTypeName is the separate call for that.
                da.AddTypeName(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 绑定办公用品管理员
        /// </summary>
        /// <returns></returns>
        public void AddStaffByType(string StaffID, int Enterprise_ID)
        {
            try
            {
                // Binds a manager by the StaffID string; nothing here checks whether that staff
                // member is already bound.
                da.AddStaffByType(StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 绑定办公用品主管
        /// </summary>
        /// <returns></returns>
        public void AddDirector(string StaffID, int Enterprise_ID)
        {
            try
            {
                // Same shape as AddStaffByType but forwards to the director binding; the StaffID
                // is a string, not a Guid.
                da.AddDirector(StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 编辑办公资产类型
        /// </summary>
        /// <returns></returns>
        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            try
            {
                // Renames by Thingsid only; Enterprise_ID is not passed on edit.
                da.EditTypeName(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加资产单位类型
        /// </summary>
        /// <returns></returns>
        public void AddTypeUnit(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // Uses the same Thingsid-and-name shape as AddTypeName but writes a unit type;
                // CheckTypeUnit is the matching existence check.
                da.AddTypeUnit(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 编辑办公单位类型
        /// </summary>
        /// <returns></returns>
        public void EditTypeUnit(Guid Thingsid, string TypeName)
        {
            try
            {
                da.EditTypeUnit(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除办公资产类型
        /// </summary>
        public int DeleteTypeName(string Typenameid)
        {
            try
            {
                // Returns the data layer's integer unchanged; the facade never reads it, so
                // callers decide what a zero or any other value means.
                return da.DeleteTypeName(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除办公用品单位
        /// </summary>
        public int DeleteTypeUnit(string Typenameid)
        {
            try
            {
                // Same pass-through of the integer result as DeleteTypeName, for unit types.
                return da.DeleteTypeUnit(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据资产名称查询是否已经存在
        /// </summary>
        /// <returns></returns>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            // No try/catch here, unlike most methods; since the other catches only rethrow,
            // exceptions reach the caller the same way.
            return da.CheckTypeName(TypeName,Enterprise_ID);
        }

        /// <summary>
        /// 根据资产单位查询是否已经存在
        /// </summary>
        /// <returns></returns>
        public int CheckTypeUnit(string TypeName, int Enterprise_ID)
        {
            // Also without try/catch; the integer result is returned uninterpreted.
            return da.CheckTypeUnit(TypeName, Enterprise_ID);
        }

        /// <summary>
        /// 添加申请
        /// </summary>
        /// <returns></returns>
        public void AddMyApplyIfo(Guid OfficeApplyID, string Title, Guid ApplyMan, Guid Department_ID, Guid ExamineMan, int Enterprise_ID, string ApplyDate)
        {
            try
            {
                // Writes the application header: ApplyMan, Department_ID and ExamineMan are Guids
                // and ApplyDate a string, all as supplied.
                da.AddMyApplyIfo(OfficeApplyID, Title, ApplyMan, Department_ID, ExamineMan, Enterprise_ID, ApplyDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 添加物品
        /// </summary>
        /// <returns></returns>
        public void AddMyApply(Guid ThingsID, Guid OfficeApplyID, Guid ThingsName, Guid ThingsUnit, int ThingsNum)
        {
            try
            {
                // Adds one item under OfficeApplyID, so an application with several items needs
                // one call per item; ThingsName and ThingsUnit are passed as Guids, not text.
                da.AddMyApply(ThingsID, OfficeApplyID, ThingsName, ThingsUnit, ThingsNum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除我的物品
        /// </summary>
        /// <returns></returns>
        public void DelMyApply(Guid DelMyApplyID)
        {
            try
            {
                // DelMyApply, DelMyApplyIfo and DelMyApplyByID all take a Guid named DelMyApplyID
                // and differ only in the data-layer method they call, so pick by which records
                // must go.
                da.DelMyApply(DelMyApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 删除个人申请详细
        /// </summary>
        /// <returns></returns>
        public void DelMyApplyIfo(Guid DelMyApplyID)
        {
            try
            {
                da.DelMyApplyIfo(DelMyApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 编辑时根据ApplyID查询
        /// </summary>
        /// <returns></returns>
        public DataTable GetThingsApplyByID(string ApplyID)
        {
            DataTable dt;
            try
            {
                // ApplyID is a string here and in GetThings, while the add methods take
                // OfficeApplyID as a Guid, so callers convert the key between the two forms.
                dt = da.GetThingsApplyByID(ApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 取得申请物品信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetThings(string ApplyID)
        {
            DataTable dt;
            try
            {
                dt = da.GetThings(ApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 更新我的物品动态表
        /// </summary>
        /// <returns></returns>
        public void UpdateMyApply(Guid ThingsID, Guid ThingsName, Guid ThingsUnit, int ThingsNum)
        {
            try
            {
                // Updates one item named by ThingsID; OfficeApplyID is not passed, so this call
                // cannot move an item to another application.
                da.UpdateMyApply(ThingsID, ThingsName, ThingsUnit, ThingsNum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 编辑个人物品
        /// </summary>
        /// <returns></returns>
        public void UpdateMyApplyIfo(Guid OfficeApplyID, string Title, Guid ExamineMan, string ApplyDate)
        {
            try
            {
                // Header edit passes only the title, reviewer and date; ApplyMan, Department_ID
                // and Enterprise_ID are not passed on.
                da.UpdateMyApplyIfo(OfficeApplyID,Title,ExamineMan,ApplyDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据ID删除个人用品
        /// </summary>
        /// <returns></returns>
        public void DelMyApplyByID(Guid DelMyApplyID)
        {
            try
            {
                da.DelMyApplyByID(DelMyApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询自己的申请
        /// </summary>
        /// <returns></returns>
        public DataTable SearchGetMyAllpy(Guid StaffID, Guid ExaminemanID, string STime, string ETime, string title)
        {
            DataTable dt;
            try
            {
                // Dates and title are strings forwarded unparsed; StaffID and ExaminemanID are
                // Guids.
                dt = da.SearchGetMyAllpy(StaffID, ExaminemanID, STime, ETime, title);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 查询申请
        /// </summary>
        /// <returns></returns>
        public DataTable SearchGetMyAllpyBy(int StaffID, Guid ExaminemanID, string STime, string ETime, string title, int sueful, int examinestatus)
        {
            DataTable dt;
            try
            {
                // StaffID is an int here but a Guid in SearchGetMyAllpy; sueful and examinestatus
                // are forwarded as given.
                dt = da.SearchGetMyAllpyBy(StaffID, ExaminemanID, STime, ETime, title, sueful, examinestatus);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 更新有效无效状态
        /// </summary>
        /// <returns></returns>
        public void UpdateUsefulStatus(Guid OfficeApplyID)
        {
            try
            {
                // Takes only OfficeApplyID and no new value, so which way the validity flag moves
                // is decided in the data layer.
                da.UpdateUsefulStatus(OfficeApplyID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateExamineStatus(Guid OfficeApplyID, int state)
        {
            try
            {
                // state is an integer passed as given, with no range check here.
                da.UpdateExamineStatus(OfficeApplyID, state);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <returns></returns>
        public void UpdateExamineState(Guid OfficeApplyID, Guid id, int state)
        {
            try
            {
                // Takes a second Guid, id, beside OfficeApplyID plus the state; all three are
                // forwarded unchanged.
                da.UpdateExamineState(OfficeApplyID, id, state);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到所有办公总主管
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllOfficeDirector(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Office director list for one enterprise; GetAllOfficeExamine below follows the
                // same pattern.
                dt = da.GetAllOfficeDirector(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }

        /// <summary>
        /// 得到所有办公主管
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllOfficeExamine(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllOfficeExamine(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
    }
}
