/*
 * Supplies the queries behind the system desktop: the module tree, per-staff summaries of tasks,
 * schedule, messages, mail, meetings and documents, online tracking, and staff-type membership.
 * Most methods run one statement through SQLHelper. The schedule and mail methods reuse SQL text
 * from ScheduleDA and MailDA, and the meeting and document methods hand off to other data-access
 * classes. Online tracking cycles over SysOnline: UpdateOnlineInfo writes the row at login,
 * CheckUpdate refreshes it while the session is still current, and GetOnlinePerson lists rows
 * refreshed in the last 20 minutes.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.MeetingManage;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 系统桌面：模块树、各模块的桌面摘要、在线人员、人员类型
    /// </summary>
    public class SysManagerDA
    {
        public DataTable GetTree()
        {
            // Sorting by Super_Module_ID first keeps the children of one parent next to each
            // other, ordered by name.
            return SQLHelper.ExecuteDataTable("select * from Module order by Super_Module_ID,Module_Name");
        }

        /// <summary>
        /// 员工的职位拥有权限的模块
        /// </summary>
        public DataTable GetModuleByStaffID(string Staff_ID)
        {
            // The in-subquery returns each module once, however many positions and powers lead the
            // staff member to it.
            return SQLHelper.ExecuteDataTable("select * from Module where Module_ID in (select w.Module_ID from Power w join PositionPower pp on pp.Power_ID=w.Power_ID "
                + "join Position p on p.Position_ID=pp.Position_ID join StaffPosition sp on sp.Position_ID=p.Position_ID where sp.Staff_ID=@Staff_ID) order by Super_Module_ID,Module_Name",
                "@Staff_ID", Staff_ID);
        }

        /// <summary>
        /// 模块及其权限编号（Power_No）
        /// </summary>
        public DataTable GetModuleByModule_ID(string Module_ID)
        {
            // The left join keeps the module row even when it has no powers, with the Power
            // columns null. Otherwise there is one row per power, ordered by Power_No.
            return SQLHelper.ExecuteDataTable("select m.*,w.Power_ID,w.Power_Name,w.Power_No from Module m left join Power w on w.Module_ID=m.Module_ID where m.Module_ID=@Module_ID order by w.Power_No",
                "@Module_ID", Module_ID);
        }

        /// <summary>
        /// 交给该员工办理、未删除的任务
        /// </summary>
        public DataTable Desktop_GetTaskByStaffID(string Staff_ID, int Enterprise_ID)
        {
            // A task counts when the staff member is listed in TaskPerson. RealName is the
            // publisher's name, looked up through TargetID.
            return SQLHelper.ExecuteDataTable("select t.*,s.RealName from TaskInfo t left join Staff s on s.Staff_ID=t.TargetID where t.Enterprise_ID=@Enterprise_ID and t.IsDelete=0 "
                + "and t.TaskID in (select TaskID from TaskPerson where Staff_ID=@Staff_ID) order by t.CreateDate desc", "@Staff_ID", Staff_ID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 员工当天（自己的或参加的）日程
        /// </summary>
        public DataTable Desktop_GetScheduleByStaffID(Guid Staff_ID, int Enterprise_ID, DateTime date)
        {
            // Runs ScheduleDA.Events over the window from date.Date up to, but not including,
            // date.Date plus one day; a value of 15:30 on some day gives midnight of that day to
            // midnight of the next. The parameter names must match those in that SQL text.
            return SQLHelper.ExecuteDataTable(PersonalWork.PersonalSchedule.ScheduleDA.Events, "@U", Staff_ID, "@From", date.Date, "@To", date.Date.AddDays(1));
        }

        /// <summary>
        /// 发给该员工的短信息
        /// </summary>
        public DataTable Desktop_GetSMSByStaffID(Guid Staff_ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from MobileSms where Name=@Staff_ID and Enterprise_ID=@Enterprise_ID order by SendTime desc",
                "@Staff_ID", Staff_ID, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 收件箱中未读的邮件，带发件人姓名
        /// </summary>
        public DataTable Desktop_GetMailByStaffID(Guid Staff_ID, int Enterprise_ID)
        {
            // MailDA.Read is used as a prefix that takes a condition on alias m. This call appends
            // the inbox (FolderType=1), unread (IsRead=0) and owner filters, then the ordering.
            return SQLHelper.ExecuteDataTable(PersonOffice.Mail.MailDA.Read + "m.UserId=@Staff_ID and m.FolderType=1 and m.IsRead=0 order by m.SendDate desc", "@Staff_ID", Staff_ID);
        }

        /// <summary>
        /// 员工预订或参加的会议
        /// </summary>
        public DataTable Desktop_GetMeetingByStaffID(Guid Staff_ID, int Enterprise_ID)
        {
            return new Meeting().GetMyMeeting(Enterprise_ID, Staff_ID.ToString());
        }

        /// <summary>
        /// 公文流转中等该员工处理的文档
        /// </summary>
        public DataTable Desktop_GetReceivedDocByStaffID(Guid Staff_ID)
        {
            return new UnitiveDocument.FlowEx.SentDocDA().GetMydDocument(Staff_ID.ToString());
        }

        /// <summary>
        /// 中心公文流转中等该员工批阅的文档
        /// </summary>
        public DataTable Desktop_CenterGetReceivedDocByStaffID(Guid Staff_ID)
        {
            return new CenterTraining.CenterFlowEx.SentDocDA().GetMyPostil(Staff_ID.ToString());
        }

        /// <summary>
        /// 该员工发送过（有他发出的步骤）的公文
        /// </summary>
        public DataTable Desktop_GetSendDocByStaffID(Guid Staff_ID)
        {
            // The subquery lists each document once, however many steps the staff member sent on
            // it; newest first.
            return SQLHelper.ExecuteDataTable("select * from DocFlowDocument where Doc_ID in (select Doc_ID from DocFlowStep where Staff_ID=@Staff_ID) order by DateTime desc",
                "@Staff_ID", Staff_ID);
        }

        /// <summary>
        /// 该员工在中心公文流转中发送过的文档
        /// </summary>
        public DataTable Desktop_CenterGetSendDocByStaffID(Guid Staff_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterDoc where Doc_ID in (select Doc_ID from CenterDocStep where Staff_ID=@Staff_ID) order by DateTime desc",
                "@Staff_ID", Staff_ID);
        }

        /// <summary>
        /// 登录时记下员工的会话、地址和时间
        /// </summary>
        public void UpdateOnlineInfo(string StaffID, string HostAddr, string SessionID)
        {
            // Replace uses insert or replace, so a row that clashes on a unique key is removed and
            // written anew. Columns not listed here, such as IsReadSm, are not carried over.
            SQLHelper.Replace("SysOnline", new[] { "StaffID", "HostAddr", "SessionID", "UpdateTime" }, StaffID, HostAddr, SessionID, DateTime.Now);
        }

        /// <summary>
        /// 会话仍是员工当前的登录时刷新时间和短信已读标记；返回员工当前登录的会话（另有人登录时与 SessionID 不同，没有记录时为空）
        /// </summary>
        public string CheckUpdate(string StaffID, string SessionID, string IsReadSm)
        {
            // Both statements run in one command. The update only touches the row while it still
            // holds this SessionID, and the select then returns whichever session is current.
            // After a second login writes S2, a page still on S1 updates nothing and gets S2 back.
            // With no row, Convert.ToString turns the null result into an empty string.
            return Convert.ToString(SQLHelper.ExecuteScalar("update SysOnline set UpdateTime=@Now,IsReadSm=@IsReadSm where StaffID=@StaffID and SessionID=@SessionID;"
                + "select SessionID from SysOnline where StaffID=@StaffID", "@StaffID", StaffID, "@SessionID", SessionID, "@IsReadSm", IsReadSm, "@Now", DateTime.Now));
        }

        /// <summary>
        /// 在线人员：最近 20 分钟（会话的默认时限）内有过刷新的员工
        /// </summary>
        public DataTable GetOnlinePerson()
        {
            // The cutoff is the current time minus 20 minutes, so at 10:30 rows refreshed after
            // 10:10 are listed. The left join keeps rows whose staff record is missing, with
            // RealName null.
            return SQLHelper.ExecuteDataTable("select o.*,s.RealName from SysOnline o left join Staff s on s.Staff_ID=o.StaffID where o.UpdateTime>@Since order by s.OrderID",
                "@Since", DateTime.Now.AddMinutes(-20));
        }

        public void AddStaffByType(int StaffTypeID, string StaffID)
        {
            // insert or ignore turns an insert that breaks a uniqueness constraint into a silent
            // no-op instead of an error.
            SQLHelper.ExecuteNonQuery("insert or ignore into SysStaffType(StaffTypeID,StaffID) values(@StaffTypeID,@StaffID)", "@StaffTypeID", StaffTypeID, "@StaffID", StaffID);
        }

        public void DelStaffByType(int StaffTypeID, string StaffID)
        {
            SQLHelper.ExecuteNonQuery("delete from SysStaffType where StaffTypeID=@StaffTypeID and StaffID=@StaffID", "@StaffTypeID", StaffTypeID, "@StaffID", StaffID);
        }

        public DataTable GetAllStaffByType(int StaffTypeID)
        {
            // The inner join drops memberships with no matching Staff row.
            return SQLHelper.ExecuteDataTable("select t.StaffTypeID,s.* from SysStaffType t join Staff s on s.Staff_ID=t.StaffID where t.StaffTypeID=@StaffTypeID order by s.OrderID",
                "@StaffTypeID", StaffTypeID);
        }
    }
}
