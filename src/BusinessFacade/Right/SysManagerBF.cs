/*
 * Serves three areas from one SysManagerDA: the module tree and the modules granted to a staff
 * member, the desktop panels (tasks, schedule, messages, mail, meetings and received and sent
 * documents), and online-session tracking together with staff-type membership. The module and
 * desktop methods return the data call directly. The methods in the session region wrap their call
 * in a try block and rethrow the same exception. Staff IDs are plain strings in some methods and
 * Guids in others, depending on the signature of the data call.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
	public class SysManagerBF
	{
		/// <summary>
		/// Created along with the facade and used by every method.
		/// </summary>
		SysManagerDA db = new SysManagerDA();
		public SysManagerBF()
		{
		}

		public DataTable GetTree()
		{
			// Returns the module tree table as produced by the data layer, with no filtering for
			// the current staff member.
			return db.GetTree();
		}

		/// <summary>
		/// Staff_ID is a string here, whereas most desktop methods need a Guid.
		/// </summary>
		public DataTable GetModuleByStaffID(string Staff_ID)
		{
			return db.GetModuleByStaffID(Staff_ID);
		}

		//根据模块编号获取权限编号
		public DataTable GetModuleByModule_ID(string Module_ID)
		{
			return db.GetModuleByModule_ID(Module_ID);
		}

		//桌面控件
		//显示办理任务
		public DataTable Desktop_GetTaskByStaffID(string Staff_ID,int Enterprise_ID)
		{
			// The task panel takes a string staff ID and an enterprise; the schedule, SMS, mail
			// and meeting panels take a Guid.
			return db.Desktop_GetTaskByStaffID(Staff_ID,Enterprise_ID);
		}
		//显示日程安排
		public DataTable Desktop_GetScheduleByStaffID(System.Guid Staff_ID,int Enterprise_ID,System.DateTime date)
		{
			// The date is passed through, so the data layer chooses which schedule entries to show
			// for it.
			return db.Desktop_GetScheduleByStaffID(Staff_ID,Enterprise_ID,date);
		}
		//显示短信息
		public DataTable Desktop_GetSMSByStaffID(System.Guid Staff_ID,int Enterprise_ID)
		{
			return db.Desktop_GetSMSByStaffID(Staff_ID,Enterprise_ID);
		}
		//显示邮件
		public DataTable Desktop_GetMailByStaffID(System.Guid Staff_ID,int Enterprise_ID)
		{
			return db.Desktop_GetMailByStaffID(Staff_ID,Enterprise_ID);
		}

		//显示会议
		public DataTable Desktop_GetMeetingByStaffID(System.Guid Staff_ID,int Enterprise_ID)
		{
			return db.Desktop_GetMeetingByStaffID(Staff_ID,Enterprise_ID);
		}

		//显示收文
		public DataTable Desktop_GetReceivedDocByStaffID(System.Guid Staff_ID)
		{
			return db.Desktop_GetReceivedDocByStaffID(Staff_ID);
		}
		//显示收文
		public DataTable Desktop_CenterGetReceivedDocByStaffID(System.Guid Staff_ID)
		{
			// Same argument as Desktop_GetReceivedDocByStaffID but calls a separate data method,
			// so the two panels can return different rows.
			return db.Desktop_CenterGetReceivedDocByStaffID(Staff_ID);
		}

		//显示发文
		public DataTable Desktop_GetSendDocByStaffID(System.Guid Staff_ID)
		{
			return db.Desktop_GetSendDocByStaffID(Staff_ID);
		}

		//显示发文
		public DataTable Desktop_CenterGetSendDocByStaffID(System.Guid Staff_ID)
		{
			// Pairs with Desktop_GetSendDocByStaffID the same way the two received-document
			// methods pair.
			return db.Desktop_CenterGetSendDocByStaffID(Staff_ID);
		}

        #region 3月19日修改，有人登录记录session 及时间
        /// <summary>
        /// Records the staff member's host address and session ID in the data layer, for
        /// CheckUpdate and GetOnlinePerson to use later.
        /// </summary>
        public void UpdateOnlineInfo(string StaffID, string HostAddr, string SessionID)
        {
            try
            {
                db.UpdateOnlineInfo(StaffID, HostAddr, SessionID);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        /// <summary>
        /// Returns the data layer's string result for this staff member, session and IsReadSm flag
        /// unchanged, and assigns it only when the call succeeds.
        /// </summary>
        public string CheckUpdate(string StaffID, string SessionID, string IsReadSm)
        {
            string re;
            try
            {
                re = db.CheckUpdate(StaffID, SessionID, IsReadSm);
            }
            catch (Exception e)
            {
                throw (e);
            }
            return re;
        }
        //返回在线人员编号
        public DataTable GetOnlinePerson()
        {
            DataTable dt;
            try
            {
                dt = db.GetOnlinePerson();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        /// <summary>
        /// Adds the staff member to a staff type, paired with DelStaffByType below, which removes
        /// the same pair.
        /// </summary>
        public void AddStaffByType(int StaffTypeID, string StaffID)
        {
            try
            {
                db.AddStaffByType(StaffTypeID, StaffID);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        public void DelStaffByType(int StaffTypeID, string StaffID)
        {
            try
            {
                db.DelStaffByType(StaffTypeID, StaffID);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        /// <summary>
        /// Lists the members of one staff type as stored through AddStaffByType.
        /// </summary>
        public DataTable GetAllStaffByType(int StaffTypeID)
        {
            DataTable dt;
            try
            {
                dt = db.GetAllStaffByType(StaffTypeID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        #endregion
    }
}
