/*
 * Stores rooms in RoomInfo and the beds in each room in RoomBed, linked by RoomID. Inserts
 * generate a Guid key. Updates reuse the leading part of the same column arrays through Take, so
 * the order of each array decides which columns an update writes. Occupancy state and check-in and
 * check-out dates change through UpdateUseState and UpdateBedSdate, which write columns the arrays
 * don't include.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.RoomManage
{
    /// <summary>
    /// 房间（RoomInfo）和床位（RoomBed）
    /// </summary>
    public class RoomManageDA
    {
        /// <summary>
        /// 16 columns. Update takes the first 15, so StaffID, at the end, is not written by an
        /// update.
        /// </summary>
        private static readonly string[] RoomCols = "RoomID RoomNum Principal Waiter BedNum WindowNum Aspect CanUse Fitment Area UseState RoomGenus Remark Sex Enterprise_ID StaffID".Split(' ');
        /// <summary>
        /// 9 columns. UpdateBed takes the first 7, so RoomID and CreatDate are not written and a
        /// bed stays in its room.
        /// </summary>
        private static readonly string[] BedCols = "BedID BedNum BedLocation SunShine Expense BedState BedRemark RoomID CreatDate".Split(' ');

        public void Add(string RoomNum, string Principal, string Waiter, int BedNum, int WindowNum, string Aspect, string CanUse, string Fitment, string Area, string UseState, string RoomGenus, string Remark, string Sex, int Enterprise_ID, string StaffID)
        {
            // A new Guid fills RoomID, and the remaining 15 values follow RoomCols.
            SQLHelper.Save("RoomInfo", null, true, RoomCols, Guid.NewGuid(), RoomNum, Principal, Waiter, BedNum, WindowNum, Aspect, CanUse, Fitment, Area, UseState, RoomGenus, Remark, Sex, Enterprise_ID, StaffID);
        }

        public void Update(string RoomID, string RoomNum, string Principal, string Waiter, int BedNum, int WindowNum, string Aspect, string CanUse, string Fitment, string Area, string UseState, string RoomGenus, string Remark, string Sex, int Enterprise_ID)
        {
            // Take(15) must stay in step with the 15 values passed. Adding a column anywhere
            // before StaffID would change which column is dropped.
            SQLHelper.Save("RoomInfo", "RoomID", false, RoomCols.Take(15).ToArray(), RoomID, RoomNum, Principal, Waiter, BedNum, WindowNum, Aspect, CanUse, Fitment, Area, UseState, RoomGenus, Remark, Sex, Enterprise_ID);
        }

        /// <summary>房间类别 RoomGenus 为空时全部</summary>
        public DataTable GetAllRoom(int Enterprise_ID, string RoomGenus)
        {
            // A null or empty RoomGenus lists every room of the enterprise.
            return SQLHelper.ExecuteDataTable("select * from RoomInfo where Enterprise_ID=@Enterprise_ID and (@RoomGenus='' or RoomGenus=@RoomGenus) order by RoomNum",
                "@Enterprise_ID", Enterprise_ID, "@RoomGenus", RoomGenus ?? "");
        }

        public DataTable GetSingle(string RoomID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from RoomInfo where RoomID=@RoomID and Enterprise_ID=@Enterprise_ID", "@RoomID", RoomID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>入住、退房：房间状态和入住、退房日期</summary>
        public void UpdateUseState(string RoomID, string UseState, int Enterprise_ID, string CheckIn, string CheckOut)
        {
            // CheckIn and CheckOut are not in RoomCols, so among the room methods here only this
            // one writes them.
            SQLHelper.ExecuteNonQuery("update RoomInfo set UseState=@UseState,CheckIn=@CheckIn,CheckOut=@CheckOut where RoomID=@RoomID and Enterprise_ID=@Enterprise_ID",
                "@RoomID", RoomID, "@UseState", UseState, "@Enterprise_ID", Enterprise_ID, "@CheckIn", CheckIn, "@CheckOut", CheckOut);
        }

        public void DeleteRoom(string RoomID)
        {
            CentreRecordSql.Del("RoomInfo", "RoomID", RoomID);
        }

        public DataTable GetRoomByRoomNum(string RoomNum)
        {
            return CentreRecordSql.Single("RoomInfo", "RoomNum", RoomNum);
        }

        public void AddBed(string BedNum, string RoomID, string BedLocation, string SunShine, string Expense, string BedState, string BedRemark, string CreatDate)
        {
            // RoomID is the eighth value, placed before CreatDate to match BedCols rather than the
            // parameter order.
            SQLHelper.Save("RoomBed", null, true, BedCols, Guid.NewGuid(), BedNum, BedLocation, SunShine, Expense, BedState, BedRemark, RoomID, CreatDate);
        }

        public void UpdateBed(string BedID, string BedNum, string BedLocation, string SunShine, decimal Expense, string BedState, string BedRemark)
        {
            SQLHelper.Save("RoomBed", "BedID", false, BedCols.Take(7).ToArray(), BedID, BedNum, BedLocation, SunShine, Expense, BedState, BedRemark);
        }

        public void UpdateBedSdate(string BedID, string BedState, string CheckIn, string CheckOut)
        {
            // As with rooms, CheckIn and CheckOut are written only here because BedCols lacks
            // them.
            SQLHelper.ExecuteNonQuery("update RoomBed set BedState=@BedState,CheckIn=@CheckIn,CheckOut=@CheckOut where BedID=@BedID", "@BedID", BedID, "@BedState", BedState, "@CheckIn", CheckIn, "@CheckOut", CheckOut);
        }

        public void DeleteBed(string BedID)
        {
            CentreRecordSql.Del("RoomBed", "BedID", BedID);
        }

        public DataTable GetBedByRoomID(string RoomID)
        {
            return SQLHelper.ExecuteDataTable("select * from RoomBed where RoomID=@RoomID order by BedNum", "@RoomID", RoomID);
        }

        public DataTable GetSingleBed(string BedID, string RoomID)
        {
            // Both IDs must match, so a BedID looked up under a different room returns no row.
            return SQLHelper.ExecuteDataTable("select * from RoomBed where BedID=@BedID and RoomID=@RoomID", "@BedID", BedID, "@RoomID", RoomID);
        }

        public DataTable GetBedByBedNum(string BedNum, string RoomID)
        {
            // Matches BedNum within one room only; the same number in another room is not
            // returned.
            return SQLHelper.ExecuteDataTable("select * from RoomBed where BedNum=@BedNum and RoomID=@RoomID", "@BedNum", BedNum, "@RoomID", RoomID);
        }
    }
}
