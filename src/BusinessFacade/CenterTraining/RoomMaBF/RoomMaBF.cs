/*
 * Manages rooms and the beds inside them by forwarding each request to one RoomManageDA instance
 * and returning its DataTable results unchanged. Rooms are created with a staff ID and scoped by
 * an integer enterprise ID. Beds are keyed by bed and room ID strings, and the room ID is given
 * when a bed is created and in the single-bed and duplicate-number lookups. Check-in and check-out
 * values travel as strings on both room and bed state updates. Every method wraps its call in a
 * try/catch that rethrows the caught exception, so no error is hidden from the caller.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.RoomManage ;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.RoomMaBF
{
    public class RoomMaBF
    {
        /// <summary>
        /// Created per RoomMaBF instance and shared by all room and bed methods.
        /// </summary>
        RoomManageDA da = new RoomManageDA();
        #region 房间信息管理
        #region 添加房间
        /// <summary>
        /// 添加房间
        /// </summary>
        /// <param name="RoomNum"></param>
        /// <param name="Principal"></param>
        /// <param name="Waiter"></param>
        /// <param name="BedNum"></param>
        /// <param name="WindowNum"></param>
        /// <param name="Aspect"></param>
        /// <param name="CanUse"></param>
        /// <param name="Fitment"></param>
        /// <param name="Area"></param>
        /// <param name="UseState"></param>
        /// <param name="RoomGenus"></param>
        /// <param name="Remark"></param>
        /// <param name="Sex"></param>
        /// <param name="Enterprise_ID"></param>
        public void Add(string RoomNum, string Principal, string Waiter, int BedNum, int WindowNum, string Aspect, string CanUse, string Fitment
            , string Area, string UseState, string RoomGenus, string Remark, string Sex, int Enterprise_ID, string StaffID)
        {
            try
            {
                // BedNum and WindowNum are the only integer inputs; all other room fields,
                // including Area, are strings passed in declared order, plus a staff ID that
                // Update does not take.
                da.Add(RoomNum, Principal, Waiter, BedNum, WindowNum, Aspect, CanUse, Fitment, Area, UseState, RoomGenus, Remark, Sex, Enterprise_ID, StaffID);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object so the caller sees the data layer's
                // failure.
                throw ex;
            }
        }
        #endregion

        #region 修改房间信息
        /// <summary>
        /// 修改房间信息
        /// </summary>
        /// <param name="RoomID"></param>
        /// <param name="RoomNum"></param>
        /// <param name="Principal"></param>
        /// <param name="Waiter"></param>
        /// <param name="BedNum"></param>
        /// <param name="WindowNum"></param>
        /// <param name="Aspect"></param>
        /// <param name="CanUse"></param>
        /// <param name="Fitment"></param>
        /// <param name="Area"></param>
        /// <param name="UseState"></param>
        /// <param name="RoomGenus"></param>
        /// <param name="Remark"></param>
        /// <param name="Sex"></param>
        /// <param name="Enterprise_ID"></param>
        public void Update(string RoomID, string RoomNum, string Principal, string Waiter, int BedNum, int WindowNum, string Aspect, string CanUse, string Fitment
            , string Area, string UseState, string RoomGenus, string Remark, string Sex, int Enterprise_ID)
        {
            try
            {
                // Same field list as Add, but led by RoomID and without a staff ID.
                da.Update(RoomID, RoomNum, Principal, Waiter, BedNum, WindowNum, Aspect, CanUse, Fitment, Area, UseState, RoomGenus, Remark, Sex, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取所有房间信息
        /// <summary>
        /// 获取所有房间信息
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllRoom(int Enterprise_ID, string RoomGenus)
        {
            // Replaced by the data layer's table on success; never returned when the call throws.
            DataTable dt = new DataTable();

            try
            {
                // RoomGenus narrows the enterprise's rooms and is forwarded unchecked, empty or
                // not.
                dt = da.GetAllRoom(Enterprise_ID, RoomGenus);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region 根据ID得到单条房间信息
        /// <summary>
        /// 根据ID得到单条房间信息
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public DataTable GetSingle(string RoomID, int Enterprise_ID)
        {
            DataTable dt = new DataTable();

            try
            {
                dt = da.GetSingle(RoomID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region 修改房间状态
        /// <summary>
        /// 修改房间状态
        /// </summary>
        /// <param name="RoomID"></param>
        /// <param name="UseState"></param>
        /// <param name="Enterprise_ID"></param>
        public void UpdateUseState(string RoomID, string UseState, int Enterprise_ID,string CheckIn,string CheckOut)
        {
            try
            {
                // Updates a room's use state along with its check-in and check-out strings in one
                // call; no parsing or date-order check happens here.
                da.UpdateUseState(RoomID, UseState, Enterprise_ID, CheckIn, CheckOut);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion


        #region 床位信息管理
        #region 添加床位
        /// <summary>
        /// 添加床位
        /// </summary>
        /// <param name="BedNum"></param>
        /// <param name="BedLocation"></param>
        /// <param name="SunShine"></param>
        /// <param name="Expense"></param>
        /// <param name="BedState"></param>
        /// <param name="BedRemark"></param>
        public void AddBed(string BedNum, string RoomID, string BedLocation, string SunShine, string Expense, string BedState, string BedRemark, string CreatDate)
        {
            try
            {
                // Expense is a string when adding a bed but a decimal in UpdateBed, so callers
                // convert it differently on the two paths.
                da.AddBed(BedNum, RoomID, BedLocation, SunShine, Expense, BedState, BedRemark, CreatDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 修改床位
        /// <summary>
        /// 修改床位
        /// </summary>
        /// <param name="BedID"></param>
        /// <param name="BedNum"></param>
        /// <param name="BedLocation"></param>
        /// <param name="SunShine"></param>
        /// <param name="Expense"></param>
        /// <param name="BedState"></param>
        /// <param name="BedRemark"></param>
        public void UpdateBed(string BedID, string BedNum, string BedLocation, string SunShine, decimal Expense, string BedState, string BedRemark)
        {
            try
            {
                // Unlike AddBed, no room ID or creation date is sent; the bed is identified by
                // BedID alone.
                da.UpdateBed(BedID, BedNum, BedLocation, SunShine, Expense, BedState, BedRemark);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 根据房间ID得到床位
        /// <summary>
        /// 根据房间ID得到床位
        /// </summary>
        /// <returns></returns>
        public DataTable GetBedByRoomID(string RoomID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Lists the beds for one room; there is no enterprise filter on this path.
                dt = da.GetBedByRoomID(RoomID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region 删除床
        /// <summary>
        /// 删除床
        /// </summary>
        /// <param name="BedID"></param>
        public void DeleteBed(string BedID)
        {
            try
            {
                // Removes a bed by ID alone; no room or enterprise scope is passed.
                da.DeleteBed(BedID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 根据ID得到单条床位信息
        /// <summary>
        /// 根据ID得到单条床位信息
        /// </summary>
        /// <param name="BedID"></param>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public DataTable GetSingleBed(string BedID, string RoomID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Looks a bed up by its own ID together with the room ID.
                dt = da.GetSingleBed(BedID, RoomID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region 修改床位状态
        /// <summary>
        /// 修改床位状态
        /// </summary>
        /// <param name="BedID"></param>
        /// <param name="BedState"></param>
        /// <param name="CheckIn"></param>
        /// <param name="CheckOut"></param>
        public void UpdateBedSdate(string BedID, string BedState, string CheckIn, string CheckOut)
        {
            try
            {
                // Bed-level counterpart of UpdateUseState, passing state and check-in/check-out
                // strings for one bed.
                da.UpdateBedSdate(BedID, BedState, CheckIn, CheckOut);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion



        #region 房间信息修改
        /// <summary>
        /// 删除房间
        /// </summary>
        /// <param name="RoomID"></param>
        public void DeleteRoom(string RoomID)
        {
            try
            {
                // Deletes a room by ID; this method makes no separate call for the room's beds.
                da.DeleteRoom(RoomID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查房间号是否重复
        /// </summary>
        /// <param name="RoomNum"></param>
        public DataTable GetRoomByRoomNum(string RoomNum)
        {
            DataTable dt = new DataTable();

            try
            {
                // Used to spot a repeated room number: it returns matching rows rather than a
                // yes/no answer, so the caller inspects the table. No enterprise ID is passed.
                dt = da.GetRoomByRoomNum(RoomNum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

         #region 床位信息修改
        /// <summary>
        /// 检查床位编号是否重复
        /// </summary>
        /// <returns></returns>
        public DataTable GetBedByBedNum(string BedNum, string RoomID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Duplicate-number check for beds within one room, returning matching rows for the
                // caller to count.
                dt = da.GetBedByBedNum(BedNum,RoomID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        } 

        #endregion
    }
}
