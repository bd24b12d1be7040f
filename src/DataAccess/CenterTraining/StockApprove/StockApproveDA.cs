/*
 * Handles data for purchase applications and their approval: approver lists, item categories and
 * units, applications (StockApply) with their items, refund records and stock totals. Most inserts
 * and updates go through SQLHelper.Save with an array of column names and the values in the same
 * order. The add methods call it with a null key and true; the update methods call it with the key
 * column and false. Items live in StockThings, and StockThingsTemp is a working copy that
 * SelectInToTemporary fills and DeleteTemporaryThings empties; the methods whose names end in 2
 * act on that copy.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.StockApprove
{
    /// <summary>
    /// 物品采购审批：审批人员、物品种类与单位、申请单与物品（StockThings，修改时的临时表 StockThingsTemp）、退费记录审批、库存统计
    /// 人员类别 StaffType：1 审核负责人，2 审核者
    /// </summary>
    public class StockApproveDA
    {
        /// <summary>
        /// Joins the applicant (ApplicationName holds a Staff_ID), the applying and purchasing
        /// departments, and the current approver, so display names sit beside the raw IDs.
        /// Department is joined twice, as d and sd. The left joins keep applications whose
        /// references are missing.
        /// </summary>
        private const string StockSelect = "select a.*,s.RealName ApplicationRealName,d.Department_Name ApplicationDepartmentName,sd.Department_Name StockDepartmentName,n.RealName NowLeaderName from StockApply a "
            + "left join Staff s on s.Staff_ID=a.ApplicationName left join Department d on d.Department_ID=a.ApplicationDepartment "
            + "left join Department sd on sd.Department_ID=a.StockDepartment left join Staff n on n.Staff_ID=a.StockNowLeader ";
        /// <summary>
        /// string.Format fills {0} with StockThings or StockThingsTemp, so one select serves both
        /// tables. ThingsName and ThingsUnit hold the Thingsid of a StockType entry and a StockUnit
        /// entry, read back as TypeName and UnitName.
        /// </summary>
        private const string ThingsSelect = "select t.*,n.TypeName,u.TypeName UnitName from {0} t left join StockType n on n.Thingsid=t.ThingsName left join StockUnit u on u.Thingsid=t.ThingsUnit ";
        private const string Temp = "StockThingsTemp";
        /// <summary>
        /// Column order for full item inserts. AddMyThings1 and AddMyThings2 pass their values in
        /// exactly this order, so a new column has to go in at the same position in both argument
        /// lists.
        /// </summary>
        private static readonly string[] ThingsAddCols = { "ThingsID", "StockApplyID", "ThingsName", "UnitPrise", "ThingsNum", "ThingsUnit", "FactNum", "FactValue", "FactGotDate", "Purpose", "BankrollFrom", "Remark", "PlanValue", "CreateDate" };
        /// <summary>
        /// Column order for full item updates, with ThingsID first as the key column named in the
        /// Save calls. StockApplyID is left out, so these updates never change which application an
        /// item belongs to.
        /// </summary>
        private static readonly string[] ThingsUpdateCols = { "ThingsID", "ThingsName", "UnitPrise", "ThingsNum", "ThingsUnit", "CreateDate", "FactNum", "FactValue", "FactGotDate", "Purpose", "BankrollFrom", "Remark", "PlanValue" };
        /// <summary>
        /// The sixteen columns written when a refund record is created.
        /// </summary>
        private static readonly string[] RefundCols = { "ID", "Title", "Name", "Sex", "RefundmentTime", "Cause", "RefundmentMoney", "RefundmentPeople", "OneLeader", "StartDate", "EndDate", "State", "NowLeader", "Staff_ID", "Enterprise_ID", "ChargeID" };
        /// <summary>
        /// The first thirteen names, ID through NowLeader, so Update leaves Staff_ID, Enterprise_ID
        /// and ChargeID as they were inserted. Adding a name to RefundCols before NowLeader would
        /// shift this cut.
        /// </summary>
        private static readonly string[] RefundUpdateCols = RefundCols.Take(13).ToArray();

        #region 人员安排
        private static DataTable GetStaff(int Enterprise_ID, string type)
        {
            // StaffType is the approval role, and an empty type drops that condition to return
            // both roles. distinct folds a person listed under both roles, or listed twice, into
            // one row.
            return SQLHelper.ExecuteDataTable("select distinct s.Staff_ID,s.RealName StaffName from StockApproveStaff a join Staff s on s.Staff_ID=a.Staff_ID "
                + "where a.Enterprise_ID=@Enterprise_ID and (@Type='' or a.StaffType=@Type) order by s.RealName", "@Enterprise_ID", Enterprise_ID, "@Type", type);
        }

        /// <summary>
        /// 该类别的人员改为 StaffID（逗号分隔的员工ID）
        /// </summary>
        private static void SetStaff(string StaffID, int Enterprise_ID, int type)
        {
            // Replaces the whole list for this role: existing rows of the type are deleted before
            // the new IDs go in, so an empty StaffID leaves the role with nobody.
            SQLHelper.ExecuteNonQuery("delete from StockApproveStaff where Enterprise_ID=@Enterprise_ID and StaffType=@Type", "@Enterprise_ID", Enterprise_ID, "@Type", type);
            // Empty entries from doubled or trailing commas are dropped, so "g1,,g2," inserts two
            // rows. Each remaining entry must parse as a Guid after trimming. An entry that does
            // not parse throws FormatException after the delete and any earlier inserts have
            // already run.
            foreach (string id in StaffID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                SQLHelper.ExecuteNonQuery("insert into StockApproveStaff(Staff_ID,StaffType,Enterprise_ID) values(@Staff_ID,@Type,@Enterprise_ID)",
                    "@Staff_ID", new Guid(id.Trim()), "@Type", type, "@Enterprise_ID", Enterprise_ID);
            }
        }

        /// <summary>审核负责人（StaffName, Staff_ID）</summary>
        public DataTable GetAllStaff(int Enterprise_ID) { return GetStaff(Enterprise_ID, "1"); }
        /// <summary>审核者（StaffName, Staff_ID）</summary>
        public DataTable GetAllDirector(int Enterprise_ID) { return GetStaff(Enterprise_ID, "2"); }
        /// <summary>库存领导者：两类审批人员</summary>
        public DataTable GetAllManage(int Enterprise_ID) { return GetStaff(Enterprise_ID, ""); }
        /// <summary>
        /// Role 1 and role 2 keep separate lists; setting one role leaves the other's rows alone
        /// because the delete is filtered by StaffType.
        /// </summary>
        public void AddStaffByType(string StaffID, int Enterprise_ID) { SetStaff(StaffID, Enterprise_ID, 1); }
        public void AddDirector(string StaffID, int Enterprise_ID) { SetStaff(StaffID, Enterprise_ID, 2); }
        #endregion

        #region 种类、单位
        /// <summary>
        /// 删除未被物品使用的种类或单位；返回删除的行数，0 表示正被使用（或不存在）
        /// </summary>
        private static int DeleteType(string table, string column, string id)
        {
            // Deletes only when no row in StockThings or StockThingsTemp refers to the entry
            // through column, so an item held only in the working copy still blocks it. table and
            // column are concatenated into the SQL and come only from the constant names in the
            // two wrappers below.
            return SQLHelper.ExecuteNonQuery("delete from " + table + " where Thingsid=@ID and not exists(select 1 from StockThings where " + column + "=@ID) "
                + "and not exists(select 1 from StockThingsTemp where " + column + "=@ID)", "@ID", id);
        }

        /// <summary>
        /// Categories and units are two TypeList lists, StockType and StockUnit, driven by the same
        /// helper calls; items store an entry's Thingsid.
        /// </summary>
        public DataTable bindThingsName(int Enterprise_ID) { return TypeList.Bind("StockType", Enterprise_ID); }
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("StockType", Thingsid, TypeName, Enterprise_ID); }
        public int CheckTypeName(string TypeName, int Enterprise_ID) { return TypeList.Check("StockType", TypeName, Enterprise_ID); }
        public DataTable getTypeNameByID(Guid typeid) { return TypeList.ByID("StockType", typeid); }
        public void EditTypeName(Guid Thingsid, string TypeName) { TypeList.Edit("StockType", Thingsid, TypeName); }
        public int DeleteTypeName(string Typenameid) { return DeleteType("StockType", "ThingsName", Typenameid); }

        public DataTable bindStockUnit(int Enterprise_ID) { return TypeList.Bind("StockUnit", Enterprise_ID); }
        public void AddTypeUnit(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("StockUnit", Thingsid, TypeName, Enterprise_ID); }
        public int CheckTypeUnit(string TypeName, int Enterprise_ID) { return TypeList.Check("StockUnit", TypeName, Enterprise_ID); }
        public DataTable getTypeUnitByID(Guid typeid) { return TypeList.ByID("StockUnit", typeid); }
        public void EditTypeUnit(Guid Thingsid, string TypeName) { TypeList.Edit("StockUnit", Thingsid, TypeName); }
        public int DeleteTypeUnit(string Typenameid) { return DeleteType("StockUnit", "ThingsUnit", Typenameid); }
        #endregion

        #region 申请单
        public void AddStockCheck(Guid StockApplyID, string Motif, string StockName, Guid StockDepartment, Guid ApplicationName, Guid ApplicationDepartment, int StockState, int Enterprise_ID, Guid StockOneLeader, Guid StockNowLeader, string Remark)
        {
            // CreateDate is stamped with the local DateTime.Now, and the listings below sort on
            // it, newest first.
            SQLHelper.Save("StockApply", null, true, new[] { "StockApplyID", "Motif", "StockName", "StockDepartment", "ApplicationName", "ApplicationDepartment", "StockState", "Enterprise_ID", "StockOneLeader", "StockNowLeader", "Remark", "CreateDate" },
                StockApplyID, Motif, StockName, StockDepartment, ApplicationName, ApplicationDepartment, StockState, Enterprise_ID, StockOneLeader, StockNowLeader, Remark, DateTime.Now);
        }

        public void UpdateStockCheck(Guid StockApplyID, string Motif, string StockName, Guid StockDepartment, Guid ApplicationDepartment, int StockState, int Enterprise_ID, Guid StockOneLeader, string StockOneTime, Guid StockTwoLeader, string StockTwoTime, Guid StockNowLeader, string Remark)
        {
            // Rewrites every field set at creation except the applicant (ApplicationName) and
            // CreateDate, and also sets StockOneTime, StockTwoLeader and StockTwoTime.
            SQLHelper.Save("StockApply", "StockApplyID", false, new[] { "StockApplyID", "Motif", "StockName", "StockDepartment", "ApplicationDepartment", "StockState", "Enterprise_ID", "StockOneLeader", "StockOneTime", "StockTwoLeader", "StockTwoTime", "StockNowLeader", "Remark" },
                StockApplyID, Motif, StockName, StockDepartment, ApplicationDepartment, StockState, Enterprise_ID, StockOneLeader, StockOneTime, StockTwoLeader, StockTwoTime, StockNowLeader, Remark);
        }

        /// <summary>
        /// 审批：改状态、审批时间、下一审批人和当前审批人
        /// </summary>
        public void UpDteStock(Guid StockApplyID, int StockState, int Enterprise_ID, string StockOneTime, Guid StockTwoLeader, string StockTwoTime, Guid StockNowLeader)
        {
            SQLHelper.Save("StockApply", "StockApplyID", false, new[] { "StockApplyID", "StockState", "Enterprise_ID", "StockOneTime", "StockTwoLeader", "StockTwoTime", "StockNowLeader" },
                StockApplyID, StockState, Enterprise_ID, StockOneTime, StockTwoLeader, StockTwoTime, StockNowLeader);
        }

        public void DeleteStock(Guid StockApplyID, int Enterprise_ID)
        {
            // The application's item rows stay in StockThings; DelAllNoUse removes them once the
            // application is gone.
            SQLHelper.ExecuteNonQuery("delete from StockApply where StockApplyID=@StockApplyID and Enterprise_ID=@Enterprise_ID", "@StockApplyID", StockApplyID, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetAllStock(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(StockSelect + "where a.Enterprise_ID=@Enterprise_ID order by a.CreateDate desc", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>本人申请的</summary>
        public DataTable GetAllStockByStaffId(int Enterprise_ID, string Staff_ID)
        {
            // ApplicationName holds the applicant's Staff_ID, the same column StockSelect joins to
            // Staff for the name.
            return SQLHelper.ExecuteDataTable(StockSelect + "where a.Enterprise_ID=@Enterprise_ID and a.ApplicationName=@Staff_ID order by a.CreateDate desc", "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID);
        }

        /// <summary>等 Staff_ID 审批、状态为 snum 的</summary>
        public DataTable GetStockByStaffID(int Enterprise_ID, Guid Staff_ID, int snum)
        {
            // Both conditions must hold: an application whose StockNowLeader is Staff_ID but whose
            // StockState differs from snum is not returned.
            return SQLHelper.ExecuteDataTable(StockSelect + "where a.Enterprise_ID=@Enterprise_ID and a.StockNowLeader=@Staff_ID and a.StockState=@snum order by a.CreateDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID, "@snum", snum);
        }

        public DataTable GetByStockApplyID(int Enterprise_ID, Guid StockApplyID)
        {
            return SQLHelper.ExecuteDataTable(StockSelect + "where a.Enterprise_ID=@Enterprise_ID and a.StockApplyID=@StockApplyID", "@Enterprise_ID", Enterprise_ID, "@StockApplyID", StockApplyID);
        }

        /// <summary>
        /// 申请人姓名、主题按包含查，申请日期在 STime..ETime 内；空条件不限
        /// </summary>
        public DataTable SearchStock(int Enterprise_ID, string ApplicationName, string Motif, string STime, string ETime)
        {
            // The applicant filter is matched against the joined RealName, not the stored ID, and
            // ifnull lets applications with no joined name pass only an empty filter. Null
            // arguments become "". The dates are bound as @STime and @ETime for the clause
            // DateBetween adds on CreateDate.
            return SQLHelper.ExecuteDataTable(StockSelect + "where a.Enterprise_ID=@Enterprise_ID and ifnull(s.RealName,'') like '%'||@ApplicationName||'%' and ifnull(a.Motif,'') like '%'||@Motif||'%' "
                + SQLHelper.DateBetween("a.CreateDate", "@STime", "@ETime") + " order by a.CreateDate desc",
                "@Enterprise_ID", Enterprise_ID, "@ApplicationName", ApplicationName ?? "", "@Motif", Motif ?? "", "@STime", STime ?? "", "@ETime", ETime ?? "");
        }

        public DataTable GetDepartment(Guid typeid)
        {
            return SQLHelper.ExecuteDataTable("select * from Department where Department_ID=@Department_ID", "@Department_ID", typeid);
        }
        #endregion

        #region 物品（StockThings），修改时的临时表（StockThingsTemp）
        public void AddMyThings(Guid ThingsID, Guid StockApplyID, Guid ThingsName, Guid ThingsUnit, int ThingsNum, decimal UnitPrise)
        {
            // Short form: only category, unit, count and unit price are set; the fact, purpose,
            // funding and plan columns are left out.
            SQLHelper.Save("StockThings", null, true, new[] { "ThingsID", "StockApplyID", "ThingsName", "ThingsUnit", "ThingsNum", "UnitPrise", "CreateDate" },
                ThingsID, StockApplyID, ThingsName, ThingsUnit, ThingsNum, UnitPrise, DateTime.Now);
        }

        public void AddMyThings1(Guid ThingsID, Guid StockApplyID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            // Values follow ThingsAddCols position by position, and CreateDate is stamped with
            // DateTime.Now.
            SQLHelper.Save("StockThings", null, true, ThingsAddCols, ThingsID, StockApplyID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue, DateTime.Now);
        }

        public void AddMyThings2(Guid ThingsID, Guid StockApplyID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            // Same insert as AddMyThings1, but into the working copy StockThingsTemp.
            SQLHelper.Save(Temp, null, true, ThingsAddCols, ThingsID, StockApplyID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue, DateTime.Now);
        }

        public void UpDateMyThings(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit)
        {
            // Updates only category, unit price, count and unit, the fields the short AddMyThings
            // insert sets.
            SQLHelper.Save("StockThings", "ThingsID", false, new[] { "ThingsID", "ThingsName", "UnitPrise", "ThingsNum", "ThingsUnit" }, ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit);
        }

        public void UpdateMyThings1(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, DateTime CreateDate, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            SQLHelper.Save("StockThings", "ThingsID", false, ThingsUpdateCols, ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, CreateDate, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
        }

        public void UpdateMyThings2(Guid ThingsID, Guid ThingsName, decimal UnitPrise, int ThingsNum, Guid ThingsUnit, DateTime CreateDate, int FactNum, decimal FactValue, DateTime FactGotDate, string Purpose, string BankrollFrom, string Remark, decimal PlanValue)
        {
            // Same update as UpdateMyThings1, applied to StockThingsTemp. No method in this class
            // copies the working copy back into StockThings.
            SQLHelper.Save(Temp, "ThingsID", false, ThingsUpdateCols, ThingsID, ThingsName, UnitPrise, ThingsNum, ThingsUnit, CreateDate, FactNum, FactValue, FactGotDate, Purpose, BankrollFrom, Remark, PlanValue);
        }

        private static DataTable Things(string table, string column, Guid id)
        {
            // table and column come only from the constant names in the one-line wrappers below.
            // Items are listed by CreateDate, oldest first.
            return SQLHelper.ExecuteDataTable(string.Format(ThingsSelect, table) + "where t." + column + "=@ID order by t.CreateDate", "@ID", id);
        }

        public void DeleteThingsByID(Guid ThingsID) { CentreRecordSql.Del("StockThings", "ThingsID", ThingsID); }
        public void DeleteThingsByID2(Guid ThingsID) { CentreRecordSql.Del(Temp, "ThingsID", ThingsID); }
        public DataTable GetSingle(Guid ThingsID) { return Things("StockThings", "ThingsID", ThingsID); }
        public DataTable GetSingle2(Guid ThingsID) { return Things(Temp, "ThingsID", ThingsID); }
        public DataTable GetThingsByStockApplyID(Guid StockApplyID) { return Things("StockThings", "StockApplyID", StockApplyID); }
        public DataTable GetThingsByStockApplyID2(Guid StockApplyID) { return Things(Temp, "StockApplyID", StockApplyID); }

        /// <summary>删除不属于任何申请单的物品</summary>
        public void DelAllNoUse()
        {
            // Scans every enterprise's items and removes those whose StockApplyID matches no
            // application, such as the items DeleteStock leaves behind.
            SQLHelper.ExecuteNonQuery("delete from StockThings where StockApplyID not in (select StockApplyID from StockApply)");
        }

        public void DeleteTemporaryThings()
        {
            // Empties the working copy for every application and enterprise, not only one.
            SQLHelper.ExecuteNonQuery("delete from StockThingsTemp");
        }

        /// <summary>把主表物品复制到临时表</summary>
        public void SelectInToTemporary()
        {
            // Copies every StockThings row of all enterprises into the working copy. select *
            // depends on both tables having the same columns in the same order. A row that clashes
            // with a unique key already in StockThingsTemp replaces that row instead of failing.
            SQLHelper.ExecuteNonQuery("insert or replace into StockThingsTemp select * from StockThings");
        }

        /// <summary>每条物品及其申请单主题</summary>
        public DataTable GetSingleAllStock(int Enterprise_ID)
        {
            // The inner join drops items whose application no longer exists. Rows come newest
            // application first, and within each application its items oldest first.
            return SQLHelper.ExecuteDataTable(string.Format(ThingsSelect, "StockThings") + "join StockApply a on a.StockApplyID=t.StockApplyID where a.Enterprise_ID=@Enterprise_ID order by a.CreateDate desc,t.CreateDate",
                "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 库存：按种类、单位合计实际数量和金额
        /// </summary>
        public DataTable GetAllStockByEnterpriseId(int Enterprise_ID)
        {
            // One row per category and unit pair. For example, 3 boxes plus 5 boxes of one
            // category give FactNum 8, with FactValue summed the same way, while the same category
            // counted in pieces forms a separate row. Only items of the enterprise's existing
            // applications are totalled; StockThingsTemp is not included.
            return SQLHelper.ExecuteDataTable("select t.ThingsName,n.TypeName,u.TypeName UnitName,sum(t.FactNum) FactNum,sum(t.FactValue) FactValue from StockThings t "
                + "join StockApply a on a.StockApplyID=t.StockApplyID left join StockType n on n.Thingsid=t.ThingsName left join StockUnit u on u.Thingsid=t.ThingsUnit "
                + "where a.Enterprise_ID=@Enterprise_ID group by t.ThingsName,t.ThingsUnit order by n.TypeName", "@Enterprise_ID", Enterprise_ID);
        }
        #endregion

        #region 退费记录
        public void AddRefundRecord(Guid ID, string Title, string Name, string Sex, string RefundmentTime, string Cause, decimal RefundmentMoney, string RefundmentPeople, Guid Staff_ID, Guid OneLeader, int Enterprise_ID, string StartDate, string EndDate, string State, string ChargeID, Guid NowLeader)
        {
            // Values are passed in RefundCols order, which is why NowLeader comes before Staff_ID,
            // Enterprise_ID and ChargeID here rather than in parameter order.
            SQLHelper.Save("StockRefund", null, true, RefundCols, ID, Title, Name, Sex, RefundmentTime, Cause, RefundmentMoney, RefundmentPeople, OneLeader, StartDate, EndDate, State, NowLeader, Staff_ID, Enterprise_ID, ChargeID);
        }

        public void Update(Guid ID, string Title, string Name, string Sex, string RefundmentTime, string Cause, decimal RefundmentMoney, string RefundmentPeople, Guid OneLeader, string StartDate, string EndDate, string State, Guid NowLeader)
        {
            // ID is the key column, and the values line up one to one with RefundUpdateCols.
            SQLHelper.Save("StockRefund", "ID", false, RefundUpdateCols, ID, Title, Name, Sex, RefundmentTime, Cause, RefundmentMoney, RefundmentPeople, OneLeader, StartDate, EndDate, State, NowLeader);
        }

        public void DeleteRefundRecord(Guid ID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from StockRefund where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetByRID(Guid ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from StockRefund where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>某收费记录的退费记录</summary>
        public DataTable GetByChargeID(string ChargeID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from StockRefund where ChargeID=@ChargeID and Enterprise_ID=@Enterprise_ID order by RefundmentTime", "@ChargeID", ChargeID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>退费所对的住宿缴费记录（RecordID 即 ChargeID）</summary>
        public DataTable GetAllRoomPaymentRecord1(string ChargeID, int EnterPrise_ID) { return new RoomPayment.RoomPaymentDA().GetSingleRoomPaymentRecord(ChargeID, EnterPrise_ID); }

        /// <summary>StaffID 填写的退费记录</summary>
        public DataTable GetAllRefundByID(int Enterprise_ID, string StaffID)
        {
            return SQLHelper.ExecuteDataTable("select * from StockRefund where Enterprise_ID=@Enterprise_ID and Staff_ID=@Staff_ID order by RefundmentTime desc", "@Enterprise_ID", Enterprise_ID, "@Staff_ID", StaffID);
        }

        /// <summary>等 Staff_ID 审批、状态为 snum 的退费记录</summary>
        public DataTable GetAuditing(int Enterprise_ID, Guid Staff_ID, int snum)
        {
            // State is written as a string by AddRefundRecord and UpdateState, so both filters are
            // bound as strings. The Guid uses its default hyphenated form, and snum becomes its
            // decimal digits, so 2 becomes "2".
            return SQLHelper.ExecuteDataTable("select * from StockRefund where Enterprise_ID=@Enterprise_ID and NowLeader=@Staff_ID and State=@snum order by RefundmentTime desc",
                "@Enterprise_ID", Enterprise_ID, "@Staff_ID", Staff_ID.ToString(), "@snum", snum.ToString());
        }

        public void UpdateState(Guid ID, string OneTime, string TwoLeader, string TwoTime, string ThreeLeader, string ThreeTime, int Enterprise_ID, string State, string NowLeader)
        {
            // Records an approval step: the first step's time, the second and third approvers with
            // their times, the current approver and the new State. Content fields are not touched.
            SQLHelper.Save("StockRefund", "ID", false, new[] { "ID", "OneTime", "TwoLeader", "TwoTime", "ThreeLeader", "ThreeTime", "Enterprise_ID", "State", "NowLeader" },
                ID, OneTime, TwoLeader, TwoTime, ThreeLeader, ThreeTime, Enterprise_ID, State, NowLeader);
        }

        /// <summary>
        /// 退费所对应的住宿缴费记录（ChargeID 即 RecordID）改为 RecordState
        /// </summary>
        public void State(string RecordID, int RecordState)
        {
            // Writes to RoomPaymentRecord, not StockRefund: the refund's ChargeID is passed as
            // RecordID, and the refund row itself is unchanged.
            SQLHelper.ExecuteNonQuery("update RoomPaymentRecord set RecordState=@State where RecordID=@ID", "@ID", RecordID, "@State", RecordState);
        }

        /// <summary>
        /// 退费记录查询：标题、姓名按包含查，退费时间在 SDate..EDate 内，状态、收费记录相等；空条件不限
        /// </summary>
        public DataTable tui_Search(string title, string name, string SDate, string EDate, string state_droplist, string ChargeID, int Enterprise_ID)
        {
            // Null arguments become "", which skips that filter. Title and name are substring
            // matches, and ifnull lets rows with null text pass an empty filter. State and
            // ChargeID are exact matches only when they are non-empty. The dates are bound as
            // @SDate and @EDate for the clause DateBetween adds on RefundmentTime.
            return SQLHelper.ExecuteDataTable("select * from StockRefund where Enterprise_ID=@Enterprise_ID and ifnull(Title,'') like '%'||@Title||'%' and ifnull(Name,'') like '%'||@Name||'%' "
                + SQLHelper.DateBetween("RefundmentTime", "@SDate", "@EDate")
                + " and (@State='' or State=@State) and (@ChargeID='' or ChargeID=@ChargeID) order by RefundmentTime desc",
                "@Enterprise_ID", Enterprise_ID, "@Title", title ?? "", "@Name", name ?? "", "@SDate", SDate ?? "", "@EDate", EDate ?? "", "@State", state_droplist ?? "", "@ChargeID", ChargeID ?? "");
        }
        #endregion
    }
}
