/*
 * Stores and reads office-supply requests: each request is an OfficeApply row holding title,
 * applicant, department, examiner, date, ExamineStatus and Useful, and its items are
 * OfficeApplyThings rows. Readers build on the Applies query and add either their own where clause
 * or the shared Search filter. Item names and units are kept in lists reached through TypeList
 * under the keys OfficeThingsName and OfficeThingsUnit, and GetThings joins them back by ID.
 * Administrators and directors are OfficeThingsRole rows told apart by RoleType; SetRole writes
 * them and StaffInRole reads them. A request's header and its items are inserted, updated and
 * deleted by separate calls.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.OfficeThings
{
    /// <summary>
    /// 办公用品：物品名称和单位、管理员和主管、申请单（OfficeApply）及其物品（OfficeApplyThings）
    /// ExamineStatus：审批状态；Useful：1 有效，0 无效
    /// </summary>
    public class OfficeThingsDA
    {
        /// <summary>
        /// RoleType values stored in OfficeThingsRole; both role lists go through the same two
        /// private helpers, passing one of these.
        /// </summary>
        private const int Administrator = 1, Director = 2;
        /// <summary>
        /// Left joins keep a request even when its applicant, examiner or department row is
        /// missing, with that name column null. Staff is joined twice, as s and e, so applicant and
        /// examiner names come back as separate columns. The trailing space lets callers append
        /// "where ..." directly.
        /// </summary>
        private const string Applies = "select a.*,s.RealName as ApplyManName,e.RealName as ExamineManName,d.Department_Name from OfficeApply a "
            + "left join Staff s on a.ApplyMan=s.Staff_ID left join Staff e on a.ExamineMan=e.Staff_ID left join Department d on a.Department_ID=d.Department_ID ";
        private static readonly string Search = " and (@ExamineMan=@Empty or a.ExamineMan=@ExamineMan)" + SQLHelper.DateBetween("a.ApplyDate", "@STime", "@ETime")
            + " and ifnull(a.Title,'') like '%'||@Title||'%' order by a.ApplyDate desc";

        /// <summary>
        /// 个人的申请
        /// </summary>
        public DataTable GetThingsApply(string Applyman)
        {
            // Returns every request of the applicant whatever its ExamineStatus or Useful, newest
            // first.
            return SQLHelper.ExecuteDataTable(Applies + "where a.ApplyMan=@ApplyMan order by a.ApplyDate desc", "@ApplyMan", Applyman);
        }

        /// <summary>
        /// 按审批状态和有效状态查询单位的申请
        /// </summary>
        public DataTable GetOldThingsApply(int Enterprise_ID, int status, int sueful)
        {
            return SQLHelper.ExecuteDataTable(Applies + "where a.Enterprise_ID=@Enterprise_ID and a.ExamineStatus=@Status and a.Useful=@Useful order by a.ApplyDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Status", status, "@Useful", sueful);
        }

        public DataTable GetDepartment(string name)
        {
            // A null name becomes "", and '%'||''||'%' matches every department, so null or empty
            // lists them all by OrderID.
            return SQLHelper.ExecuteDataTable("select * from Department where ifnull(Department_Name,'') like '%'||@Name||'%' order by OrderID", "@Name", name ?? "");
        }

        /// <summary>
        /// 提过申请的人
        /// </summary>
        public DataTable GetAllProposer(int Enterprise_ID)
        {
            // The in-subquery lists each applicant once, however many requests they made.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName from Staff where Staff_ID in (select ApplyMan from OfficeApply where Enterprise_ID=@Enterprise_ID) order by OrderID",
                "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetAllStaff(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName,Department_ID from Staff where Enterprise_ID=@Enterprise_ID order by OrderID", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 所有主管：各部门领导
        /// </summary>
        public DataTable GetAllDirector(int Enterprise_ID)
        {
            // Uses the IsFunctionary flag on Staff and does not read OfficeThingsRole; the
            // Director role is read by GetAllOfficeDirector.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName,Department_ID from Staff where Enterprise_ID=@Enterprise_ID and IsFunctionary=1 order by OrderID", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// These one-line wrappers pass a list key and leave the work to TypeList; the keys match
        /// the table names that GetThings joins.
        /// </summary>
        public DataTable bindOfficeName(int Enterprise_ID) { return TypeList.Bind("OfficeThingsName", Enterprise_ID); }
        public DataTable getTypeNameByID(Guid typeid) { return TypeList.ByID("OfficeThingsName", typeid); }
        public DataTable bindOfficeUnit(int Enterprise_ID) { return TypeList.Bind("OfficeThingsUnit", Enterprise_ID); }
        public DataTable getTypeUnitByID(Guid typeid) { return TypeList.ByID("OfficeThingsUnit", typeid); }

        /// <summary>
        /// 办公用品管理员
        /// </summary>
        public DataTable GetOfficeStaff(int Enterprise_ID)
        {
            return StaffInRole(Enterprise_ID, Administrator);
        }

        private static DataTable StaffInRole(int Enterprise_ID, int role)
        {
            // Inner join, so a role row whose StaffID matches no Staff row is left out.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName,s.Department_ID from OfficeThingsRole r join Staff s on r.StaffID=s.Staff_ID "
                + "where r.Enterprise_ID=@Enterprise_ID and r.RoleType=@Role order by s.OrderID", "@Enterprise_ID", Enterprise_ID, "@Role", role);
        }

        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("OfficeThingsName", Thingsid, TypeName, Enterprise_ID); }

        /// <summary>
        /// 单位的办公用品管理员改为 StaffID（逗号分隔的员工ID）
        /// </summary>
        public void AddStaffByType(string StaffID, int Enterprise_ID)
        {
            SetRole(StaffID, Enterprise_ID, Administrator);
        }

        /// <summary>
        /// 单位的办公用品主管改为 StaffID（逗号分隔的员工ID）
        /// </summary>
        public void AddDirector(string StaffID, int Enterprise_ID)
        {
            SetRole(StaffID, Enterprise_ID, Director);
        }

        private static void SetRole(string StaffID, int Enterprise_ID, int role)
        {
            // The delete runs first as its own command, so the role is emptied before any insert
            // and the call replaces the role rather than adding to it. If the inserts fail, this
            // method does not restore the deleted rows. ExecuteEach gets the ID list under
            // @StaffID along with the shared @Enterprise_ID and @Role.
            SQLHelper.ExecuteNonQuery("delete from OfficeThingsRole where Enterprise_ID=@Enterprise_ID and RoleType=@Role", "@Enterprise_ID", Enterprise_ID, "@Role", role);
            SQLHelper.ExecuteEach(StaffID, "@StaffID", "insert into OfficeThingsRole(StaffID,Enterprise_ID,RoleType) values(@StaffID,@Enterprise_ID,@Role)",
                "@Enterprise_ID", Enterprise_ID, "@Role", role);
        }

        public void EditTypeName(Guid Thingsid, string TypeName) { TypeList.Edit("OfficeThingsName", Thingsid, TypeName); }
        public void AddTypeUnit(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("OfficeThingsUnit", Thingsid, TypeName, Enterprise_ID); }
        public void EditTypeUnit(Guid Thingsid, string TypeName) { TypeList.Edit("OfficeThingsUnit", Thingsid, TypeName); }
        /// <summary>
        /// Items in OfficeApplyThings that still point to a deleted ID come back from GetThings
        /// with a null name or unit, because of its left joins.
        /// </summary>
        public int DeleteTypeName(string Typenameid) { return TypeList.Delete("OfficeThingsName", Typenameid); }
        public int DeleteTypeUnit(string Typenameid) { return TypeList.Delete("OfficeThingsUnit", Typenameid); }
        public int CheckTypeName(string TypeName, int Enterprise_ID) { return TypeList.Check("OfficeThingsName", TypeName, Enterprise_ID); }
        public int CheckTypeUnit(string TypeName, int Enterprise_ID) { return TypeList.Check("OfficeThingsUnit", TypeName, Enterprise_ID); }

        public void AddMyApplyIfo(Guid OfficeApplyID, string Title, Guid ApplyMan, Guid Department_ID, Guid ExamineMan, int Enterprise_ID, string ApplyDate)
        {
            // ExamineStatus and Useful are not listed, so a new request gets whatever defaults the
            // OfficeApply table defines. ApplyDate is stored as the string passed in.
            SQLHelper.ExecuteNonQuery("insert into OfficeApply(OfficeApplyID,Title,ApplyMan,Department_ID,ExamineMan,Enterprise_ID,ApplyDate) values(@ID,@Title,@ApplyMan,@Department_ID,@ExamineMan,@Enterprise_ID,@ApplyDate)",
                "@ID", OfficeApplyID, "@Title", Title, "@ApplyMan", ApplyMan, "@Department_ID", Department_ID, "@ExamineMan", ExamineMan, "@Enterprise_ID", Enterprise_ID, "@ApplyDate", ApplyDate);
        }

        public void AddMyApply(Guid ThingsID, Guid OfficeApplyID, Guid ThingsName, Guid ThingsUnit, int ThingsNum)
        {
            // ThingsName and ThingsUnit hold IDs into the name and unit lists, not text.
            SQLHelper.ExecuteNonQuery("insert into OfficeApplyThings(ThingsID,OfficeApplyID,ThingsName,ThingsUnit,ThingsNum) values(@ID,@ApplyID,@Name,@Unit,@Num)",
                "@ID", ThingsID, "@ApplyID", OfficeApplyID, "@Name", ThingsName, "@Unit", ThingsUnit, "@Num", ThingsNum);
        }

        /// <summary>
        /// 删除申请中的一件物品
        /// </summary>
        public void DelMyApply(Guid DelMyApplyID)
        {
            SQLHelper.ExecuteNonQuery("delete from OfficeApplyThings where ThingsID=@ID", "@ID", DelMyApplyID);
        }

        /// <summary>
        /// 删除申请单
        /// </summary>
        public void DelMyApplyIfo(Guid DelMyApplyID)
        {
            // Removes only the header row; its items stay in OfficeApplyThings until
            // DelMyApplyByID is called with the same ID.
            SQLHelper.ExecuteNonQuery("delete from OfficeApply where OfficeApplyID=@ID", "@ID", DelMyApplyID);
        }

        public DataTable GetThingsApplyByID(string ApplyID)
        {
            // An unknown ID gives an empty table.
            return SQLHelper.ExecuteDataTable(Applies + "where a.OfficeApplyID=@ID", "@ID", ApplyID);
        }

        /// <summary>
        /// 申请的物品，带物品名称和单位
        /// </summary>
        public DataTable GetThings(string ApplyID)
        {
            return SQLHelper.ExecuteDataTable("select t.*,n.TypeName as ThingsTypeName,u.TypeName as UnitTypeName from OfficeApplyThings t left join OfficeThingsName n on t.ThingsName=n.Thingsid "
                + "left join OfficeThingsUnit u on t.ThingsUnit=u.Thingsid where t.OfficeApplyID=@ID", "@ID", ApplyID);
        }

        public void UpdateMyApply(Guid ThingsID, Guid ThingsName, Guid ThingsUnit, int ThingsNum)
        {
            SQLHelper.ExecuteNonQuery("update OfficeApplyThings set ThingsName=@Name,ThingsUnit=@Unit,ThingsNum=@Num where ThingsID=@ID",
                "@ID", ThingsID, "@Name", ThingsName, "@Unit", ThingsUnit, "@Num", ThingsNum);
        }

        public void UpdateMyApplyIfo(Guid OfficeApplyID, string Title, Guid ExamineMan, string ApplyDate)
        {
            // ExamineStatus, Useful, applicant and department are left unchanged.
            SQLHelper.ExecuteNonQuery("update OfficeApply set Title=@Title,ExamineMan=@ExamineMan,ApplyDate=@ApplyDate where OfficeApplyID=@ID",
                "@ID", OfficeApplyID, "@Title", Title, "@ExamineMan", ExamineMan, "@ApplyDate", ApplyDate);
        }

        /// <summary>
        /// 删除申请单的所有物品
        /// </summary>
        public void DelMyApplyByID(Guid DelMyApplyID)
        {
            SQLHelper.ExecuteNonQuery("delete from OfficeApplyThings where OfficeApplyID=@ID", "@ID", DelMyApplyID);
        }

        /// <summary>
        /// 查询自己的申请：审批人（Guid.Empty 不限）、申请日期段、标题
        /// </summary>
        public DataTable SearchGetMyAllpy(Guid StaffID, Guid ExaminemanID, string STime, string ETime, string title)
        {
            // Search needs @ExamineMan, @Empty, @STime, @ETime and @Title in addition to
            // @ApplyMan; null strings are passed as "" for the reason given at Search.
            return SQLHelper.ExecuteDataTable(Applies + "where a.ApplyMan=@ApplyMan" + Search, "@ApplyMan", StaffID, "@ExamineMan", ExaminemanID, "@Empty", Guid.Empty,
                "@STime", STime ?? "", "@ETime", ETime ?? "", "@Title", title ?? "");
        }

        /// <summary>
        /// 查询单位（StaffID 为单位ID）的申请：另按有效状态和审批状态
        /// </summary>
        public DataTable SearchGetMyAllpyBy(int StaffID, Guid ExaminemanID, string STime, string ETime, string title, int sueful, int examinestatus)
        {
            // Like SearchGetMyAllpy, but scoped to the enterprise with exact Useful and
            // ExamineStatus matches and no applicant filter.
            return SQLHelper.ExecuteDataTable(Applies + "where a.Enterprise_ID=@Enterprise_ID and a.Useful=@Useful and a.ExamineStatus=@Status" + Search,
                "@Enterprise_ID", StaffID, "@Useful", sueful, "@Status", examinestatus, "@ExamineMan", ExaminemanID, "@Empty", Guid.Empty,
                "@STime", STime ?? "", "@ETime", ETime ?? "", "@Title", title ?? "");
        }

        /// <summary>
        /// 有效、无效互换
        /// </summary>
        public void UpdateUsefulStatus(Guid OfficeApplyID)
        {
            // Computed from the stored value: 1 becomes 0 and 0 becomes 1, so two calls restore
            // the original.
            SQLHelper.ExecuteNonQuery("update OfficeApply set Useful=1-Useful where OfficeApplyID=@ID", "@ID", OfficeApplyID);
        }

        public void UpdateExamineStatus(Guid OfficeApplyID, int state)
        {
            // Leaves ExamineMan as it is; UpdateExamineState changes both in one statement.
            SQLHelper.ExecuteNonQuery("update OfficeApply set ExamineStatus=@State where OfficeApplyID=@ID", "@ID", OfficeApplyID, "@State", state);
        }

        /// <summary>
        /// 审批：改状态，并交给下一审批人 id
        /// </summary>
        public void UpdateExamineState(Guid OfficeApplyID, Guid id, int state)
        {
            SQLHelper.ExecuteNonQuery("update OfficeApply set ExamineStatus=@State,ExamineMan=@ExamineMan where OfficeApplyID=@ID", "@ID", OfficeApplyID, "@ExamineMan", id, "@State", state);
        }

        /// <summary>
        /// 办公总主管
        /// </summary>
        public DataTable GetAllOfficeDirector(int Enterprise_ID)
        {
            return StaffInRole(Enterprise_ID, Director);
        }

        /// <summary>
        /// 办公主管：单位申请单上的审批人
        /// </summary>
        public DataTable GetAllOfficeExamine(int Enterprise_ID)
        {
            // Lists each staff member once who is ExamineMan on any of the enterprise's requests;
            // it reads requests, not OfficeThingsRole.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName from Staff where Staff_ID in (select ExamineMan from OfficeApply where Enterprise_ID=@Enterprise_ID) order by OrderID",
                "@Enterprise_ID", Enterprise_ID);
        }
    }
}
