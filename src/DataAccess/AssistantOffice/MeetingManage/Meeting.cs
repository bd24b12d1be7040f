/*
 * Reads and writes meeting rooms, meetings and meeting attachment records through SQLHelper using
 * parameterised SQLite statements. Listing and statistics queries are built by joining shared
 * filter fragments onto a base select. Live or Stat opens the where clause with the not-voided and
 * enterprise conditions, and every later fragment starts with and, so fragments can be chained in
 * any order before the closing order by or group by. SetmeetingAsdel voids meetings by setting
 * IsDel, while delmeeting removes the rows; both take a comma-separated ID list. GetTheMeeting,
 * GetMeetingByID and the other single-meeting lookups do not check IsDel, so voided meetings still
 * appear there.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.MeetingManage
{
    /// <summary>
    /// 会议管理 数据访问类：会议室(MeetingRoom)、会议(Meeting，MeetingPerson 为逗号分隔的参会员工ID)、会议附件(MeetingFile)
    /// </summary>
    public class Meeting
    {
        /// <summary>
        /// Base select for live meetings: rows of one enterprise with IsDel=0. It must come first
        /// because the fragments below all begin with and, and its trailing space lets a fragment
        /// follow directly.
        /// </summary>
        private const string Live = "select * from Meeting where IsDel=0 and Enterprise_ID=@E ";
        /// <summary>
        /// A meeting belongs to a staff member when they booked it (UserNameID) or their ID is one
        /// whole entry of the comma-separated MeetingPerson list. Spaces are stripped and the list
        /// is wrapped in commas, so MeetingPerson "a1, b2" becomes ",a1,b2,". That string matches
        /// '%,b2,%', but a staff ID "2" gives '%,2,%' and does not match.
        /// </summary>
        private const string Mine = "and (UserNameID=@Staff or ','||replace(MeetingPerson,' ','')||',' like '%,'||@Staff||',%') ";
        /// <summary>
        /// Compares calendar days only, inclusive at both ends. With Start and End on the same day,
        /// a meeting starting at any hour of that day is kept.
        /// </summary>
        private const string InTime = "and date(StartTime) between date(@Start) and date(@End) ";
        private const string AtAddr = "and ifnull(MeetingAddr,'') like '%'||@Addr||'%' ";
        /// <summary>
        /// Per-address counts. It is followed by InTime or AtAddr and closed with group by
        /// MeetingAddr, so meetings with a null address are counted together in one row.
        /// </summary>
        private const string Stat = "select MeetingAddr,count(*) MeetingCount from Meeting where IsDel=0 and Enterprise_ID=@E ";
        private const string InIds = " where ','||replace(lower(@ids),' ','')||',' like '%,'||MeetingID||',%'";

        #region 会议室
        public DataTable GetTheMeetingSetInfo(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from MeetingRoom where Enterprise_ID=@E order by RoomID", "@E", Enterprise_ID);
        }

        public DataTable GetTheMeetingSetByID(string id)
        {
            return SQLHelper.ExecuteDataTable("select * from MeetingRoom where RoomID=@ID", "@ID", id);
        }

        public void updatemeetingset(string roomid, string roomname, string roomaddr, int roomcontent, string equipment, string remark)
        {
            SQLHelper.ExecuteNonQuery("update MeetingRoom set RoomName=@Name,RoomAddr=@Addr,RoomContent=@Content,Equipment=@Equipment,Remark=@Remark where RoomID=@ID",
                "@ID", roomid, "@Name", roomname, "@Addr", roomaddr, "@Content", roomcontent, "@Equipment", equipment, "@Remark", remark);
        }

        /// <summary>
        /// 添加会议室，返回新会议室ID
        /// </summary>
        public int addMeetingRoom(string roomname, string roomaddr, int roomcontent, string equipment, string remark, int Enterprise_ID)
        {
            // The insert and select last_insert_rowid() go out as one command, so the scalar
            // returned is the new room's rowid. Convert.ToInt32 narrows SQLite's 64-bit integer to
            // int.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into MeetingRoom(RoomName,RoomAddr,RoomContent,Equipment,Remark,Enterprise_ID) values(@Name,@Addr,@Content,@Equipment,@Remark,@E);select last_insert_rowid()",
                "@Name", roomname, "@Addr", roomaddr, "@Content", roomcontent, "@Equipment", equipment, "@Remark", remark, "@E", Enterprise_ID));
        }

        public bool RoomDelete(string RoomID)
        {
            // True when at least one room row was removed; false for an unknown RoomID.
            return SQLHelper.ExecuteNonQuery("delete from MeetingRoom where RoomID=@ID", "@ID", RoomID) > 0;
        }
        #endregion

        #region 会议
        public void UpdatetheMeetingSummary(string meetingid, string MeetingNarrate)
        {
            SQLHelper.ExecuteNonQuery("update Meeting set MeetingNarrate=@N where MeetingID=@ID", "@ID", meetingid, "@N", MeetingNarrate);
        }

        public void UpdatetheMeetingSum(string meetingid, string MeetingSum)
        {
            SQLHelper.ExecuteNonQuery("update Meeting set MeetingSum=@S where MeetingID=@ID", "@ID", meetingid, "@S", MeetingSum);
        }

        /// <summary>
        /// 某会议类型(TypeID)的会议ID
        /// </summary>
        public DataTable GetMeetingByMettingID(string id)
        {
            return SQLHelper.ExecuteDataTable("select MeetingID from Meeting where TypeID=@ID", "@ID", id);
        }

        public DataTable GetMeetingByMettingbyID(int Enterprise_ID, string MeetingID)
        {
            return SQLHelper.ExecuteDataTable("select * from Meeting where Enterprise_ID=@E and MeetingID=@ID", "@E", Enterprise_ID, "@ID", MeetingID);
        }

        public DataTable GetMeetingByID(string id)
        {
            return SQLHelper.ExecuteDataTable("select * from Meeting where MeetingID=@ID", "@ID", id);
        }

        /// <summary>
        /// 企业的所有会议，含已作废的(IsDel)
        /// </summary>
        public DataTable GetTheMeeting(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Meeting where Enterprise_ID=@E order by StartTime desc", "@E", Enterprise_ID);
        }

        public void UpdatetheMeeting(string meetingname, string meetingid, string starttime, string endtime, string Compere, string MeetingNarrate, string MeetingSum, string MeetingPerson, string MeetingAddr, string BookTime, string Apparatus)
        {
            SQLHelper.ExecuteNonQuery("update Meeting set MeetingName=@Name,StartTime=@Start,EndTime=@End,Compere=@Compere,MeetingNarrate=@Narrate,MeetingSum=@Sum,MeetingPerson=@Person,MeetingAddr=@Addr,BookTime=@Book,Apparatus=@Apparatus where MeetingID=@ID",
                "@ID", meetingid, "@Name", meetingname, "@Start", starttime, "@End", endtime, "@Compere", Compere, "@Narrate", MeetingNarrate, "@Sum", MeetingSum,
                "@Person", MeetingPerson, "@Addr", MeetingAddr, "@Book", BookTime, "@Apparatus", Apparatus);
        }

        /// <summary>
        /// 添加会议(会议ID由此生成)，返回影响的行数
        /// </summary>
        public int addMeeting(string MeetingName, string starttime, string endtime, string Compere, string MeetingNarrate, string MeetingSum, string MeetingPerson, string MeetingAddr, string usernameid, string BookTime, int Enterprise_ID, string TaskID, int TypeID, string Apparatus)
        {
            // MeetingID is a fresh Guid made on each call and is not handed back. The return value
            // is the ExecuteNonQuery count, which is 1 when the insert succeeds.
            return SQLHelper.ExecuteNonQuery("insert into Meeting(MeetingID,MeetingName,StartTime,EndTime,Compere,MeetingNarrate,MeetingSum,MeetingPerson,MeetingAddr,UserNameID,BookTime,Enterprise_ID,TaskID,TypeID,Apparatus)" +
                " values(@ID,@Name,@Start,@End,@Compere,@Narrate,@Sum,@Person,@Addr,@User,@Book,@E,@Task,@Type,@Apparatus)",
                "@ID", Guid.NewGuid(), "@Name", MeetingName, "@Start", starttime, "@End", endtime, "@Compere", Compere, "@Narrate", MeetingNarrate, "@Sum", MeetingSum,
                "@Person", MeetingPerson, "@Addr", MeetingAddr, "@User", usernameid, "@Book", BookTime, "@E", Enterprise_ID, "@Task", TaskID, "@Type", TypeID, "@Apparatus", Apparatus);
        }

        /// <summary>
        /// 删除会议，ids 为逗号分隔的会议ID
        /// </summary>
        public bool delmeeting(string ids)
        {
            // Removes the rows outright, unlike SetmeetingAsdel, and returns true when any listed
            // ID matched. MeetingFile rows of these meetings are not touched by this statement.
            return SQLHelper.ExecuteNonQuery("delete from Meeting" + InIds, "@ids", ids) > 0;
        }

        /// <summary>
        /// 作废会议，ids 为逗号分隔的会议ID
        /// </summary>
        public bool SetmeetingAsdel(string ids)
        {
            // Voids instead of deleting: the rows stay in the table but drop out of every query
            // built on Live or Stat.
            return SQLHelper.ExecuteNonQuery("update Meeting set IsDel=1" + InIds, "@ids", ids) > 0;
        }

        public void SetMeetingIsView(Guid MeetingID)
        {
            SQLHelper.ExecuteNonQuery("update Meeting set IsView=1 where MeetingID=@ID", "@ID", MeetingID);
        }

        /// <summary>
        /// 有会议的年月(yyyy-MM)
        /// </summary>
        public DataTable GetPeriodInfo()
        {
            // strftime gives null for a StartTime it cannot parse, and the Period check drops
            // those rows; SQLite lets the where clause use the column alias. There is no
            // Enterprise_ID condition, so every enterprise's meetings are included.
            return SQLHelper.ExecuteDataTable("select distinct strftime('%Y-%m',StartTime) Period from Meeting where IsDel=0 and Period is not null order by Period desc");
        }

        public DataTable GetMyMeeting(int Enterprise_ID, string Staff_ID)
        {
            // Live then Mine gives the enterprise's live meetings that Staff_ID booked or attends,
            // newest first.
            return SQLHelper.ExecuteDataTable(Live + Mine + "order by StartTime desc", "@E", Enterprise_ID, "@Staff", Staff_ID);
        }
        #endregion

        #region 会议附件
        public void AddAttach(string FileName, int FileSize, string FileVisualPath, string FileAuthor, string FileAddedDate, string FileVirtualName, string MeetingID, int Enterprise_ID)
        {
            // Stores only the attachment's metadata against a meeting. The path and virtual name
            // are saved exactly as passed, and no file is read or written here.
            SQLHelper.ExecuteNonQuery("insert into MeetingFile(FileName,FileSize,FileVisualPath,FileAuthor,FileAddedDate,FileVirtualName,MeetingID,Enterprise_ID) values(@Name,@Size,@Path,@Author,@Date,@Virtual,@MeetingID,@E)",
                "@Name", FileName, "@Size", FileSize, "@Path", FileVisualPath, "@Author", FileAuthor, "@Date", FileAddedDate, "@Virtual", FileVirtualName, "@MeetingID", MeetingID, "@E", Enterprise_ID);
        }

        public bool DeleteMeetingfile(string id)
        {
            return SQLHelper.ExecuteNonQuery("delete from MeetingFile where FileID=@ID", "@ID", id) > 0;
        }

        public DataTable GetTheMeetingFile(int Enterprise_ID)
        {
            // Every attachment of the enterprise across all meetings, in FileID order.
            return SQLHelper.ExecuteDataTable("select * from MeetingFile where Enterprise_ID=@E order by FileID", "@E", Enterprise_ID);
        }

        public DataTable GetMeetingFileByID(string MeetingID)
        {
            return SQLHelper.ExecuteDataTable("select * from MeetingFile where MeetingID=@ID order by FileID", "@ID", MeetingID);
        }
        #endregion

        #region 会议统计：未作废的会议，按开始日期、地点
        /// <summary>
        /// 区间内(按开始日期)各地点的会议数 MeetingCount
        /// </summary>
        public DataTable GetMeetingByTime(DateTime start, DateTime end, int Enterprise_Id)
        {
            // For example, start on 1 March and end on 31 March count every live meeting starting
            // on any day of March, giving one row per MeetingAddr.
            return SQLHelper.ExecuteDataTable(Stat + InTime + "group by MeetingAddr order by MeetingAddr", "@E", Enterprise_Id, "@Start", start, "@End", end);
        }

        public DataTable GetMeetingRecordByTime(DateTime start, DateTime end, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Live + InTime + "order by StartTime", "@E", Enterprise_ID, "@Start", start, "@End", end);
        }

        /// <summary>
        /// 地点含 address 的各地点会议数 MeetingCount
        /// </summary>
        public DataTable GetMeetingByAddress(string address, int Enterprise_Id)
        {
            // The address is a substring filter, so "Room" returns a separate count for each
            // distinct address containing it.
            return SQLHelper.ExecuteDataTable(Stat + AtAddr + "group by MeetingAddr order by MeetingAddr", "@E", Enterprise_Id, "@Addr", address ?? "");
        }

        public DataTable GetRecordMeetingByAddress(string address, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Live + AtAddr + "order by StartTime", "@E", Enterprise_ID, "@Addr", address ?? "");
        }

        public DataTable GetMyMeetingRecordByTime(DateTime start, DateTime end, int Enterprise_ID, string Staff_ID)
        {
            // The fragments combine with and: live, starting within the date range, and booked or
            // attended by Staff_ID.
            return SQLHelper.ExecuteDataTable(Live + InTime + Mine + "order by StartTime", "@E", Enterprise_ID, "@Start", start, "@End", end, "@Staff", Staff_ID);
        }

        public DataTable GetRecordMyMeetingByAddress(string address, int Enterprise_ID, string Staff_ID)
        {
            // A null address applies no address filter, leaving only the live and Staff_ID
            // conditions; results come earliest first.
            return SQLHelper.ExecuteDataTable(Live + AtAddr + Mine + "order by StartTime", "@E", Enterprise_ID, "@Addr", address ?? "", "@Staff", Staff_ID);
        }
        #endregion
    }
}
