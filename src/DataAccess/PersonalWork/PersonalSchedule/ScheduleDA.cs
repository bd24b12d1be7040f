/*
 * Reads and edits personal schedule data: events a user owns or takes part in within a time
 * window, staff found by name or position, and the ScheduleAuthorization rows that record who may
 * view whose schedule. Each method is one SQL call through SQLHelper with named parameters. Rows
 * granted by EditViewAuthorizationInfor are read back from the viewer's side by GetViewAngleData
 * and from the owner's side by GetAuthorizationList.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonalWork.PersonalSchedule
{
    /// <summary>
    /// 日程安排 数据访问类
    /// </summary>
    public class ScheduleDA
    {
        /// <summary>
        /// 用户 @U（本人的或参与的）与 [@From, @To) 相交的事件，带事件类型的名称、图片、颜色
        /// </summary>
        internal const string Events = "select e.*,t.EventTypeName,t.EventImage,t.EventColor from ScheduleEvent e left join ScheduleEventType t on t.TypeId=e.TypeId"
            + " where (e.UserId=@U or e.EventId in (select EventId from ScheduleParticipant where UserId=@U))"
            + " and datetime(e.FromDateTime)<datetime(@To) and datetime(e.ToDateTime)>datetime(@From) order by datetime(e.FromDateTime)";

        /// <summary>
        /// 用户与 [From, To) 相交的第一个事件
        /// </summary>
        public DataSet GetSingleEvent(Guid UserID, DateTime FromDateTime, DateTime ToDateTime)
        {
            // Appending limit 1 after the Events ordering yields the earliest-starting overlapping
            // event. Overlap is strict at both ends: with a window of [10:00, 11:00), an event
            // from 09:00 to 10:00 fails ToDateTime > @From and is not returned.
            return SQLHelper.ExecuteDataSet(Events + " limit 1", "@U", UserID, "@From", FromDateTime, "@To", ToDateTime);
        }

        /// <summary>
        /// 姓名或职位名含 userName 的员工
        /// </summary>
        public DataSet GetStaffFromPosition(string userName)
        {
            // A staff member holding several positions comes through the joins once per position,
            // hence distinct. A null userName becomes '', so the pattern is '%%', which matches
            // every staff row through the ifnull on RealName.
            return SQLHelper.ExecuteDataSet("select distinct s.Staff_ID,s.RealName,s.Department_ID from Staff s left join StaffPosition sp on sp.Staff_ID=s.Staff_ID left join Position p on p.Position_ID=sp.Position_ID"
                + " where ifnull(s.RealName,'') like '%'||@N||'%' or p.Position_Name like '%'||@N||'%' order by s.OrderID", "@N", userName ?? "");
        }

        /// <summary>
        /// userId 能看到其日程的员工
        /// </summary>
        public DataTable GetViewAngleData(Guid userId)
        {
            // Inner join drops authorization rows whose owner has no Staff row.
            return SQLHelper.ExecuteDataTable("select a.UserId as Staff_ID,s.RealName from ScheduleAuthorization a join Staff s on s.Staff_ID=a.UserId where a.StaffId=@U", "@U", userId);
        }

        /// <summary>
        /// Flag 为 true：userId 允许 staffId 看自己的日程；false：收回
        /// </summary>
        public void EditViewAuthorizationInfor(string userId, string staffId, int Enterprise_ID, bool Flag)
        {
            // The not exists guard stops a repeated grant from adding a second row. The insert has
            // no column list, so it relies on the table's columns being UserId, StaffId and the
            // enterprise, in that order. Revoking ignores Enterprise_ID.
            SQLHelper.ExecuteNonQuery(Flag ? "insert into ScheduleAuthorization select @U,@S,@E where not exists (select 1 from ScheduleAuthorization where UserId=@U and StaffId=@S)"
                : "delete from ScheduleAuthorization where UserId=@U and StaffId=@S", "@U", userId, "@S", staffId, "@E", Enterprise_ID);
        }

        public string GetStaffRealNameByID(Guid staffId, int Enterprise_ID)
        {
            // Convert.ToString turns a missing row or a null RealName into an empty string.
            return Convert.ToString(SQLHelper.ExecuteScalar("select RealName from Staff where Staff_ID=@S and Enterprise_ID=@E", "@S", staffId, "@E", Enterprise_ID));
        }

        /// <summary>
        /// userId 已允许看自己日程的员工
        /// </summary>
        public DataTable GetAuthorizationList(Guid userId)
        {
            return SQLHelper.ExecuteDataTable("select a.StaffId as Staff_ID,s.RealName from ScheduleAuthorization a join Staff s on s.Staff_ID=a.StaffId where a.UserId=@U", "@U", userId);
        }
    }
}
