/*
 * Data access for dispute screening records (ResolveAntiDissension) and this module's staff list
 * (ResolveAntiStaff), all limited to one Enterprise_ID. Record reads share the Dissension prefix,
 * which joins the creator's and examiner's names and opens a where clause that callers extend with
 * "and ..." conditions. GetAllDissension is GetDissensionByState with State -1, and the search
 * adds text, state and date filters in which an empty value means no limit.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice.ResolveAnti
{
    /// <summary>
    /// 矛盾纠纷排查化解 数据访问类
    /// </summary>
    public class ResolveAntiDA
    {
        /// <summary>
        /// The left joins keep records whose creator or examiner staff row is missing, with those
        /// names null; the trailing space lets suffixes be appended directly.
        /// </summary>
        private const string Dissension = "select r.*,c.RealName as CreateStaffName,e.RealName as ExamineStaffName from ResolveAntiDissension r "
            + "left join Staff c on c.Staff_ID=r.CreateStaffID left join Staff e on e.Staff_ID=r.ExamineStaffID where r.Enterprise_ID=@Enterprise_ID ";

        public void AddDissension(string Unit, string Time, string Question, string Result, string BZ, int Enterprise_ID, DateTime CreateDate, Guid CreateStaffID, Guid ExamineStaffID, int State)
        {
            // ID is generated here with Guid.NewGuid and not returned, so the caller cannot learn
            // the new record's id from this call.
            SQLHelper.ExecuteNonQuery("insert into ResolveAntiDissension(ID,Unit,Time,Question,Result,BZ,Enterprise_ID,CreateDate,CreateStaffID,ExamineStaffID,State) "
                + "values(@ID,@Unit,@Time,@Question,@Result,@BZ,@Enterprise_ID,@CreateDate,@CreateStaffID,@ExamineStaffID,@State)",
                "@ID", Guid.NewGuid(), "@Unit", Unit, "@Time", Time, "@Question", Question, "@Result", Result, "@BZ", BZ, "@Enterprise_ID", Enterprise_ID,
                "@CreateDate", CreateDate, "@CreateStaffID", CreateStaffID, "@ExamineStaffID", ExamineStaffID, "@State", State);
        }

        public void EditDissension(string ID, string Unit, string Time, string Question, string Result, string BZ, int Enterprise_ID)
        {
            // Only the text fields change; CreateDate, the staff ids and State are not in the set
            // list.
            SQLHelper.ExecuteNonQuery("update ResolveAntiDissension set Unit=@Unit,Time=@Time,Question=@Question,Result=@Result,BZ=@BZ where ID=@ID and Enterprise_ID=@Enterprise_ID",
                "@ID", ID, "@Unit", Unit, "@Time", Time, "@Question", Question, "@Result", Result, "@BZ", BZ, "@Enterprise_ID", Enterprise_ID);
        }

        public void ChangeState(string ID, int Enterprise_ID, string StateId)
        {
            SQLHelper.ExecuteNonQuery("update ResolveAntiDissension set State=@State where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID, "@State", StateId);
        }

        public void DeleteAssetsByID(string ID, int Enterprise_ID)
        {
            // Deletes one ResolveAntiDissension row, matched by ID within the unit.
            SQLHelper.ExecuteNonQuery("delete from ResolveAntiDissension where ID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetDissensionById(string ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Dissension + "and r.ID=@ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// Staff_ID 登记或审核的记录，Staff_ID 为空时不限
        /// </summary>
        public DataTable GetAllDissension(int Enterprise_ID, string Staff_ID)
        {
            return GetDissensionByState(Enterprise_ID, -1, Staff_ID);
        }

        /// <summary>
        /// 某状态（-1 不限）下 Staff_ID 登记或审核的记录，Staff_ID 为空时不限
        /// </summary>
        public DataTable GetDissensionByState(int Enterprise_ID, int State, string Staff_ID)
        {
            // State -1 turns off the state test and an empty or null Staff_ID turns off the staff
            // test; otherwise a record matches if that staff member created it or is its examiner.
            // For example, (5, 1, "") gives every state-1 record of unit 5, newest CreateDate
            // first.
            return SQLHelper.ExecuteDataTable(Dissension + "and (@State=-1 or r.State=@State) and (@Staff='' or r.CreateStaffID=@Staff or r.ExamineStaffID=@Staff) order by r.CreateDate desc",
                "@Enterprise_ID", Enterprise_ID, "@State", State, "@Staff", Staff_ID ?? "");
        }

        /// <summary>
        /// 问题包含 Question、状态为 State、发生时间在 [SDate, EDate] 内；空条件不限
        /// </summary>
        public DataTable SearchResolveAnti(string Question, string State, string SDate, string EDate, int Enterprise_ID)
        {
            // Here State is a string and "" means any state, and null terms become "". DateBetween
            // is called with only the column name, and the query binds @Start and @End for it.
            return SQLHelper.ExecuteDataTable(Dissension + "and ifnull(r.Question,'') like '%'||@Question||'%' and (@State='' or r.State=@State)"
                + SQLHelper.DateBetween("r.Time") + " order by r.CreateDate desc",
                "@Enterprise_ID", Enterprise_ID, "@Question", Question ?? "", "@State", State ?? "", "@Start", SDate ?? "", "@End", EDate ?? "");
        }

        /// <summary>
        /// 把 StaffID（一个或逗号分隔的几个员工ID）加入本模块人员
        /// </summary>
        public void AddStaffByType(string StaffID, int Enterprise_ID)
        {
            // Empty pieces from ",," or a trailing comma are dropped. A null StaffID throws on
            // Split, and a piece that is not a Guid makes new Guid throw, with earlier ids already
            // inserted.
            foreach (string staff in StaffID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // insert or ignore makes a row that would break a uniqueness constraint get
                // skipped instead of raising an error.
                SQLHelper.ExecuteNonQuery("insert or ignore into ResolveAntiStaff(Staff_ID,Enterprise_ID) values(@Staff_ID,@Enterprise_ID)", "@Staff_ID", new Guid(staff.Trim()), "@Enterprise_ID", Enterprise_ID);
            }
        }

        /// <summary>
        /// 本模块人员
        /// </summary>
        public DataTable GetAllStaff(int Enterprise_ID)
        {
            // The inner join drops module entries whose staff row no longer exists; results are
            // sorted by OrderID, then by name.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName,s.Department_ID from ResolveAntiStaff r join Staff s on s.Staff_ID=r.Staff_ID where r.Enterprise_ID=@Enterprise_ID order by s.OrderID,s.RealName",
                "@Enterprise_ID", Enterprise_ID);
        }
    }
}
