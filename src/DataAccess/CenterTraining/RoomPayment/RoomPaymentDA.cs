/*
 * Stores and queries boarding payments for one enterprise across three tables: payers, their
 * payment records and a fee schedule. Writes hand SQLHelper.Save a column-name array plus values
 * in the same order, so each array field fixes both the column list and the argument order of its
 * Add and Update pair. Record queries share the Records prefix, which joins each record to its
 * payer's name and ends in "where ", so every caller appends only its own condition and ordering.
 * The filters are written so that an empty name, a state of -1 or an empty date turns the
 * condition off instead of matching nothing.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.RoomPayment
{
    /// <summary>
    /// 住宿缴费：缴费人（RoomPaymentInfo）、缴费记录（RoomPaymentRecord，RecordState 0 待审批）、收费标准（RoomPaymentFee）
    /// </summary>
    public class RoomPaymentDA
    {
        /// <summary>
        /// The eleven names line up one for one with the eleven values passed by AddRoomPaymentInfo
        /// and UpdateRoomPaymentInfo, so adding a column means inserting it here and in both calls
        /// at the same position.
        /// </summary>
        private static readonly string[] InfoCols = "PayID PayName PaySex PayAge PayParentName PayParentPhone PayParentMobile PayParentAddress PayBeginDate PayState EnterPrise_ID".Split(' ');
        /// <summary>
        /// Follows the same one-for-one order as InfoCols, this time for the eleven values of the
        /// record Add and Update; PayID here is the link to the payer row.
        /// </summary>
        private static readonly string[] RecordCols = "RecordID SerialNo RecordLayout RecordRent RecordRoomNo RecordPaymentRent RecordPaymentDate RecordPaymentEndDate RecordState PayID EnterPrise_ID".Split(' ');
        /// <summary>
        /// Sixteen fee columns: ID, then the day, week and month triples, then the C-prefixed day
        /// and week triples; UpdatePaymentInfo passes its sixteen arguments in exactly this order.
        /// </summary>
        private static readonly string[] FeeCols = "ID DayHost DayEat DaySum WeekHost WeekEat WeekSum MonthHost MonthEat MonthSum CDayHost CDayEat CDaySum CWeekHost CWeekEat CWeekSum".Split(' ');
        /// <summary>
        /// The left join keeps records whose payer row is missing, with PayName null. Because the
        /// text ends in "where ", every caller must append a condition.
        /// </summary>
        private const string Records = "select r.*,i.PayName from RoomPaymentRecord r left join RoomPaymentInfo i on i.PayID=r.PayID where ";

        public void AddRoomPaymentInfo(string PayID, string PayName, int PaySex, string PayAge, string PayParentName, string PayParentPhone, string PayParentMobile, string PayParentAddress, string PayBeginDate, int PayState, int EnterPrise_ID)
        {
            // Inserts with no key column named, in InfoCols order.
            SQLHelper.Save("RoomPaymentInfo", null, true, InfoCols, PayID, PayName, PaySex, PayAge, PayParentName, PayParentPhone, PayParentMobile, PayParentAddress, PayBeginDate, PayState, EnterPrise_ID);
        }

        public void UpdateRoomPaymentInfo(string PayID, string PayName, int PaySex, string PayAge, string PayParentName, string PayParentPhone, string PayParentMobile, string PayParentAddress, string PayBeginDate, int PayState, int EnterPrise_ID)
        {
            // Passes the same values, with PayID named as the key that selects the row to change.
            SQLHelper.Save("RoomPaymentInfo", "PayID", false, InfoCols, PayID, PayName, PaySex, PayAge, PayParentName, PayParentPhone, PayParentMobile, PayParentAddress, PayBeginDate, PayState, EnterPrise_ID);
        }

        public void AddRoomPaymentRecord(string RecordID, string SerialNo, int RecordLayout, string RecordRent, string RecordRoomNo, string RecordPaymentRent, string RecordPaymentDate, string RecordPaymentEndDate, int RecordState, string PayID, int EnterPrise_ID)
        {
            // Inserts the record in RecordCols order; RecordState is stored as given, and 0 is the
            // value the approval list looks for.
            SQLHelper.Save("RoomPaymentRecord", null, true, RecordCols, RecordID, SerialNo, RecordLayout, RecordRent, RecordRoomNo, RecordPaymentRent, RecordPaymentDate, RecordPaymentEndDate, RecordState, PayID, EnterPrise_ID);
        }

        public void UpdateRoomPaymentRecord(string RecordID, string SerialNo, int RecordLayout, string RecordRent, string RecordRoomNo, string RecordPaymentRent, string RecordPaymentDate, string RecordPaymentEndDate, int RecordState, string PayID, int EnterPrise_ID)
        {
            // Uses the same order as the insert, with RecordID as the key.
            SQLHelper.Save("RoomPaymentRecord", "RecordID", false, RecordCols, RecordID, SerialNo, RecordLayout, RecordRent, RecordRoomNo, RecordPaymentRent, RecordPaymentDate, RecordPaymentEndDate, RecordState, PayID, EnterPrise_ID);
        }

        public void DelRoomPaymentInfo(string PayID)
        {
            CentreRecordSql.Del("RoomPaymentInfo", "PayID", PayID);
        }

        public void DelRoomPaymentRecord(string RecordID)
        {
            CentreRecordSql.Del("RoomPaymentRecord", "RecordID", RecordID);
        }

        public DataTable GetAllRoomPaymentInfo(int EnterPrise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from RoomPaymentInfo where EnterPrise_ID=@EnterPrise_ID order by PayBeginDate desc", "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetAllRoomPaymentRecord(int EnterPrise_ID)
        {
            // Every record of the enterprise is returned, newest payment date first.
            return SQLHelper.ExecuteDataTable(Records + "r.EnterPrise_ID=@EnterPrise_ID order by r.RecordPaymentDate desc", "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>待审批（RecordState=0）的缴费记录</summary>
        public DataTable GetAllRoomPaymentApprova(int EnterPrise_ID)
        {
            // Oldest pending first, because unlike the other record lists this one sorts by
            // payment date in ascending order.
            return SQLHelper.ExecuteDataTable(Records + "r.EnterPrise_ID=@EnterPrise_ID and r.RecordState=0 order by r.RecordPaymentDate", "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>催缴：最后一次缴费的截止日期已到（不晚于今天）的缴费人，带该截止日期</summary>
        public DataTable GetAllReminder(int EnterPrise_ID)
        {
            // The inner join drops payers with no records. date() turns each end date into a day
            // string, or null when it cannot read it, and max ignores nulls, so each payer's
            // latest readable end day decides. For example, a payer with one record ended last
            // month and another ending next month has a maximum in the future and is not listed;
            // once both are past, the payer appears. The alias replaces the record column in the
            // output and drives the ascending sort, so the longest-overdue payers come first.
            return SQLHelper.ExecuteDataTable("select i.*,max(date(r.RecordPaymentEndDate)) RecordPaymentEndDate from RoomPaymentInfo i join RoomPaymentRecord r on r.PayID=i.PayID "
                + "where i.EnterPrise_ID=@EnterPrise_ID group by i.PayID having max(date(r.RecordPaymentEndDate))<=date('now','localtime') order by RecordPaymentEndDate", "@EnterPrise_ID", EnterPrise_ID);
        }

        public DataTable GetSingleRoomPaymentInfo(string PayID)
        {
            return CentreRecordSql.Single("RoomPaymentInfo", "PayID", PayID);
        }

        public DataTable GetSingleRoomPaymentRecord(string RecordID, int EnterPrise_ID)
        {
            // The query filters by enterprise as well as RecordID, so a RecordID that belongs to
            // another enterprise returns an empty table.
            return SQLHelper.ExecuteDataTable(Records + "r.RecordID=@RecordID and r.EnterPrise_ID=@EnterPrise_ID", "@RecordID", RecordID, "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>缴费记录连同缴费人的全部信息</summary>
        public DataTable GetSinglePaymentRecord(string RecordID)
        {
            // Unlike GetSingleRoomPaymentRecord, this returns every payer column ahead of the
            // record's columns. Because of the left join, the payer columns are null if the payer
            // row is gone.
            return SQLHelper.ExecuteDataTable("select i.*,r.* from RoomPaymentRecord r left join RoomPaymentInfo i on i.PayID=r.PayID where r.RecordID=@RecordID", "@RecordID", RecordID);
        }

        /// <summary>姓名包含 PayName 的缴费人</summary>
        public DataTable SearchRoomPaymentName(string PayName)
        {
            // ifnull makes a null name count as empty, so it still matches an empty filter. A null
            // PayName argument is bound as "", which matches every row.
            return SQLHelper.ExecuteDataTable("select * from RoomPaymentInfo where ifnull(PayName,'') like '%'||@PayName||'%' order by PayName", "@PayName", PayName ?? "");
        }

        /// <summary>姓名包含 PayName 的缴费人的缴费记录</summary>
        public DataTable SearchRoomPayment(string PayName)
        {
            // The same contains-match as SearchRoomPaymentName, applied to records through the
            // joined payer name, newest payment first.
            return SQLHelper.ExecuteDataTable(Records + "ifnull(i.PayName,'') like '%'||@PayName||'%' order by r.RecordPaymentDate desc", "@PayName", PayName ?? "");
        }

        /// <summary>缴费记录查询：姓名包含，状态相等（-1 不限），缴费日期那一天（空不限）</summary>
        public DataTable SearchRoomPaymentRecord(string PayName, int RecordState, string RecordPaymentDate, int EnterPrise_ID)
        {
            // Each optional filter is an "or" with its off value: RecordState -1 passes every
            // state, and an empty date passes every day. Otherwise date() compares only the day
            // part, so a payment stored with a time of day still matches its day.
            return SQLHelper.ExecuteDataTable(Records + "r.EnterPrise_ID=@EnterPrise_ID and ifnull(i.PayName,'') like '%'||@PayName||'%' and (@RecordState=-1 or r.RecordState=@RecordState) "
                + "and (@Date='' or date(r.RecordPaymentDate)=date(@Date)) order by r.RecordPaymentDate desc",
                "@EnterPrise_ID", EnterPrise_ID, "@PayName", PayName ?? "", "@RecordState", RecordState, "@Date", RecordPaymentDate ?? "");
        }

        /// <summary>收费标准：改编号为 ID 的一行，没有时新增</summary>
        public void UpdatePaymentInfo(int ID, decimal DayHost, decimal DayEat, decimal DaySum, decimal WeekHost, decimal WeekEat, decimal WeekSum, decimal MonthHost, decimal MonthEat, decimal MonthSum, decimal CDayHost, decimal CDayEat, decimal CDaySum, decimal CWeekHost, decimal CWeekEat, decimal CWeekSum)
        {
            // Values follow FeeCols order, with ID first as the row key.
            SQLHelper.Replace("RoomPaymentFee", FeeCols, ID, DayHost, DayEat, DaySum, WeekHost, WeekEat, WeekSum, MonthHost, MonthEat, MonthSum, CDayHost, CDayEat, CDaySum, CWeekHost, CWeekEat, CWeekSum);
        }

        public DataTable GetAllPaymentInfo()
        {
            return SQLHelper.ExecuteDataTable("select * from RoomPaymentFee order by ID");
        }
    }
}
