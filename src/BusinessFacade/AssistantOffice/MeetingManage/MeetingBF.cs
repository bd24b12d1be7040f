using System;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.MeetingManage;
using System.Data;
using System.Data.SqlClient;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MeetingManage
{
    /// <summary>
    /// Facade over the meeting data layer. Every member passes its arguments on unchanged and
    /// returns the data layer's result, adding no checks, caching or transactions.
    /// </summary>
    public class MeetingBF
    {
        /// <summary>
        /// The field has the same name as its type. C# binds Meeting.X to this instance when X is
        /// an instance member and to the type when X is static, so renaming either one can change
        /// what a call binds to. The object is created with the facade and never replaced.
        /// </summary>
        Meeting Meeting = new Meeting();

        public MeetingBF() { }

        #region 会议设置
        /// <summary>
        /// 会议设置管理
        /// </summary>
        /// <returns></returns>
        public DataTable GetTheMeetingSetInfo(int Enterprise_ID)
        {
            return Meeting.GetTheMeetingSetInfo(Enterprise_ID);
        }
        #endregion


        #region 会议纪要
        /// <summary>
        /// 会议纪要管理
        /// </summary>
        /// <param name="meetingid"></param>
        /// <param name="MeetingNarrate"></param>
        public void UpdatetheMeetingSummary(string meetingid, string MeetingNarrate)
        {
            // Only the summary text is written. The id stays a string and is neither parsed nor
            // checked here, so an unknown id is left to the data layer.
            Meeting.UpdatetheMeetingSummary(meetingid, MeetingNarrate);
        }
        #endregion

        #region 会议总结
        /// <summary>
        /// 会议总结
        /// </summary>
        /// <param name="meetingid"></param>
        /// <param name="MeetingSum"></param>
        public void UpdatetheMeetingSum(string meetingid, string MeetingSum)
        {
            Meeting.UpdatetheMeetingSum(meetingid, MeetingSum);
        }
        #endregion

        #region 会议附加文件
        /// <summary>
        /// 添加会议附件
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="FileSize"></param>
        /// <param name="FileVisualPath"></param>
        /// <param name="FileAuthor"></param>
        /// <param name="FileAddedDate"></param>
        /// <param name="FileVirtualName"></param>
        /// <param name="MeetingID"></param>
        /// <param name="Enterprise_ID"></param>
        public void AddAttach(string FileName,int FileSize,string FileVisualPath,string  FileAuthor,string FileAddedDate, string FileVirtualName, string MeetingID, int Enterprise_ID)
        {
            // FileSize is an int, so sizes above 2,147,483,647 bytes cannot be passed.
            // FileAddedDate travels as text and is not parsed here.
            Meeting.AddAttach(FileName, FileSize, FileVisualPath, FileAuthor, FileAddedDate, FileVirtualName, MeetingID,Enterprise_ID);
        }
        #endregion

        #region 根据会议室ID查询会议设置
        /// <summary>
        /// 根据会议室ID查询会议设置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetTheMeetingSetByID(string id)
        {
            // The lookup uses the room id alone; no enterprise id is passed.
            return Meeting.GetTheMeetingSetByID(id);
        }
        #endregion

        #region 根据会议类型查询所属会议纪要ID
        /// <summary>
        /// 根据会议类型ID查询所属会议的纪要ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMeetingByMettingID(string id)
        {
            return Meeting.GetMeetingByMettingID(id);
        }
        #endregion

        #region 根据会议ID查询会议纪要
        /// <summary>
        /// 根据企业和会议ID查询会议纪要
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="MeetingID"></param>
        /// <returns></returns>
        public DataTable GetMeetingByMettingbyID(int Enterprise_ID, string MeetingID)
        {
            // Unlike GetMeetingByID, this call also passes the enterprise id.
            return Meeting.GetMeetingByMettingbyID(Enterprise_ID, MeetingID);
        }
        #endregion


        #region 更新会议室设置
        /// <summary>
        /// 更新会议室设置
        /// </summary>
        /// <param name="roomid"></param>
        /// <param name="roomname"></param>
        /// <param name="roomaddr"></param>
        /// <param name="roomcontent"></param>
        /// <param name="equipment"></param>
        /// <param name="remark"></param>
        public void updatemeetingset(string roomid, string roomname, string roomaddr, int roomcontent, string equipment, string remark)
        {
            // roomcontent is the only numeric value; roomid and the other fields go through as
            // strings.
            Meeting.updatemeetingset(roomid, roomname, roomaddr, roomcontent, equipment, remark);
        }
        #endregion

        #region 添加会议室
        /// <summary>
        /// 添加会议室
        /// </summary>
        /// <param name="roomname"></param>
        /// <param name="roomaddr"></param>
        /// <param name="roomcontent"></param>
        /// <param name="equipment"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public int addMeetingRoom(string roomname, string roomaddr, int roomcontent, string equipment, string remark, int Enterprise_ID)
        {
            // The int comes straight from the data layer; this facade gives it no meaning of its
            // own.
            return Meeting.addMeetingRoom(roomname, roomaddr, roomcontent, equipment, remark,Enterprise_ID);
        }
        #endregion

        #region 删除会议室
        /// <summary>
        /// 删除会议室设置
        /// </summary>
        /// <param name="RoomID"></param> 
        /// <returns></returns>
        public bool RoomDelete(string RoomID)
        {
            // The bool is returned as the data layer gives it; no exception handling is added
            // here.
            return Meeting.RoomDelete(RoomID);
        }
        #endregion

        #region 会议纪要管理
        /// <summary>
        /// 会议纪要管理
        /// </summary>
        /// <returns></returns>
        public DataTable GetTheMeeting(int Enterprise_ID)
        {
            return Meeting.GetTheMeeting(Enterprise_ID);
        }
        #endregion

        #region 删除会议附加文件
        /// <summary>
        /// 删除指定文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteMeetingfile(string id)
        {
            return Meeting.DeleteMeetingfile(id);
        }
        #endregion

        #region 根据ID查询会议纪要
        /// <summary>
        /// 根据ID查询会议纪要
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMeetingByID(string id)
        {
            return Meeting.GetMeetingByID(id);
        }
        #endregion 

        #region 更新会议纪要
        /// <summary>
        /// 更新会议纪要
        /// </summary>
        /// <param name="meetingname"></param>
        /// <param name="meetingid"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="Compere"></param>
        /// <param name="MeetingNarrate"></param>
        /// <param name="MeetingSum"></param>
        /// <param name="MeetingPerson"></param>
        /// <param name="MeetingAddr"></param>
        /// <param name="BookTime"></param>
        /// <param name="Apparatus"></param>
        public void UpdatetheMeeting(string meetingname, string meetingid, string starttime, string endtime, string Compere,
            string MeetingNarrate, string MeetingSum, string MeetingPerson, string MeetingAddr, string BookTime,string Apparatus)
        {
            // All eleven parameters are strings, so two swapped arguments still compile. The order
            // must match the data-layer signature exactly.
            Meeting.UpdatetheMeeting(meetingname, meetingid, starttime, endtime, Compere, MeetingNarrate, MeetingSum,
                MeetingPerson, MeetingAddr, BookTime,Apparatus);
        }
        #endregion

        #region 增加会议纪要
        /// <summary>
        /// 增加会议纪要
        /// </summary>
        /// <param name="MeetingName"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="Compere"></param>
        /// <param name="MeetingNarrate"></param>
        /// <param name="MeetingSum"></param>
        /// <param name="MeetingPerson"></param>
        /// <param name="MeetingAddr"></param>
        /// <param name="usernameid"></param>
        /// <param name="BookTime"></param>
        /// <param name="Enterprise_ID"></param>
        /// <param name="TaskID"></param>
        /// <param name="TypeID"></param>
        /// <param name="Apparatus"></param>
        /// <returns></returns>
        public int addMeeting(string MeetingName,string starttime, string endtime, string Compere,
            string MeetingNarrate, string MeetingSum, string MeetingPerson, string MeetingAddr,string usernameid,  string BookTime,
            int Enterprise_ID, string TaskID, int TypeID, string Apparatus)
        {
            // Twelve of the fourteen parameters are strings, including starttime, endtime and
            // BookTime. The compiler will not catch a swap, so keep this order in step with the
            // data layer.
            return Meeting.addMeeting(MeetingName,  starttime, endtime, Compere,
                MeetingNarrate, MeetingSum, MeetingPerson, MeetingAddr,usernameid,  BookTime, Enterprise_ID, TaskID,TypeID,Apparatus);
        }
        #endregion

        #region 删除会议纪要信息
        /// <summary>
        /// 删除会议
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool delmeeting(string ids)
        {
            // ids is handed over unchanged; this facade does not split, count or validate it.
            return Meeting.delmeeting(ids);
        }
        #endregion

        #region 作废会议
        public bool SetmeetingAsdel(string ids)
        {
            // It takes the same kind of input as delmeeting but makes a different data-layer call,
            // so the two are not interchangeable.
            return Meeting.SetmeetingAsdel(ids);
        }
        #endregion

        #region 获取会议记录期
        /// <summary>
        /// 获取会议记录期
        /// </summary>
        /// <returns></returns>
        public DataTable GetPeriodInfo()
        {
            // This query takes no enterprise id.
            return Meeting.GetPeriodInfo();
        }
        #endregion 

        #region 获取会议批准材料
        /// <summary>
        /// 获取会议批准材料
        /// </summary>
        /// <returns></returns>
        public DataTable GetTheMeetingFile(int Enterprise_ID)
        {
            return Meeting.GetTheMeetingFile(Enterprise_ID);
        }
        #endregion

        #region 会议统计
        /// <summary>
        /// 统计个区间会议
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="Enterprise_Id"></param>
        /// <returns></returns>
        public DataTable GetMeetingByTime(DateTime start, DateTime end, int Enterprise_Id)
        {
            // start and end are passed as given. Nothing here checks that start comes before end
            // or adjusts the time of day.
            return Meeting.GetMeetingByTime(start, end, Enterprise_Id);
        }

        /// <summary>
        /// 统计区间会议记录
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetMeetingRecordByTime(DateTime start, DateTime end, int Enterprise_ID)
        {
            return Meeting.GetMeetingRecordByTime(start, end, Enterprise_ID);
        }

        /// <summary>
        /// 某些地点会议统计
        /// </summary>
        /// <param name="address"></param>
        /// <param name="Enterprise_Id"></param>
        /// <returns></returns>
        public DataTable GetMeetingByAddress(string address, int Enterprise_Id)
        {
            return Meeting.GetMeetingByAddress(address, Enterprise_Id);
        }

        /// <summary>
        /// 统计某地预定会议记录
        /// </summary>
        /// <param name="address"></param>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetRecordMeetingByAddress(string address, int Enterprise_ID)
        {
            return Meeting.GetRecordMeetingByAddress(address, Enterprise_ID);
        }
        #endregion

        #region 会议查看查询
        public void SetMeetingIsView(Guid MeetingID)
        {
            // This is the only member keyed by a Guid. Callers holding the string ids used
            // elsewhere must parse them first.
            Meeting.SetMeetingIsView(MeetingID);
        }
        #endregion

        #region 查询会议附件
        /// <summary>
        /// 查询会议附件
        /// </summary>
        /// <param name="MeetingID"></param>
        /// <returns></returns>
        public DataTable GetMeetingFileByID(string MeetingID)
        {
            DataTable dt;
            // Data-layer failures reach the caller; nothing is logged, wrapped or swallowed here.
            try
            {
                dt = Meeting.GetMeetingFileByID(MeetingID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region 获取个人会议列表
        public DataTable GetMyMeeting(int Enterprise_ID, string Staff_ID)
        {
            // Staff_ID is passed as a string, together with the enterprise id.
            return Meeting.GetMyMeeting(Enterprise_ID, Staff_ID);
        }
        #endregion

        #region 统计个人某时间内时间列表

        public DataTable GetMyMeetingRecordByTime(DateTime start, DateTime end, int Enterprise_ID, string Staff_ID)
        {
            // Same as GetMeetingRecordByTime, narrowed by the staff id.
            return Meeting.GetMyMeetingRecordByTime(start, end, Enterprise_ID, Staff_ID);
        }
        #endregion

        #region 统计个人预定会议记录

        public DataTable GetRecordMyMeetingByAddress(string address, int Enterprise_ID, string Staff_ID)
        {
            return Meeting.GetRecordMyMeetingByAddress(address, Enterprise_ID, Staff_ID);
        }
        #endregion
    }
}
