//**********************************************
//用来完成排程功能
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components;
using System.Web.Security;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule 
{
    public class MakeSchedule
    {
        /// <summary>
        /// One ScheduleDA per instance. The instance methods forward to it, and the static helpers
        /// below do no data access.
        /// </summary>
        private Quavador.BraroVan.DradeVio.DataAccess.PersonalWork.PersonalSchedule.ScheduleDA mdb = new Quavador.BraroVan.DradeVio.DataAccess.PersonalWork.PersonalSchedule.ScheduleDA();

        public MakeSchedule()
        {}

        /// <summary>
        /// 获取符合条件的某些用户
        /// </summary>
        /// <param name="userName"></param>
        public System.Data.DataTable GetStaffFromPosition(string userName)
        {
            // Only the first table of the returned DataSet is used; a DataSet with no tables makes
            // Tables[0] throw.
            return this.mdb.GetStaffFromPosition(userName).Tables[0];
        }

        /// <summary>
        /// 获取员工能看到的信息
        /// </summary>
        public System.Data.DataTable GetViewAngleDataFun(System.Guid userId)
        {
            return this.mdb.GetViewAngleData(userId);
        }

        /// <summary>
        /// 对员工可浏览信息更新
        /// </summary>
        public void EditViewAuthorizationInfor(string userId, string staffId,int Enterprise_ID, bool Flag)
        {
            // userId and staffId are strings here, unlike the Guid ids of the neighbouring
            // methods, and are forwarded as given.
            this.mdb.EditViewAuthorizationInfor(userId, staffId, Enterprise_ID, Flag);
        }

        //通过员工ID获取用户真实名字
        public string GetStaffRealNameByID(System.Guid staffId, int Enterprise_ID)
        {
            return this.mdb.GetStaffRealNameByID(staffId, Enterprise_ID);
        }

        /// <summary>
        /// 获取某员工可改变预约的用户
        /// </summary>
        public System.Data.DataTable GetAuthorizationList(System.Guid userId)
        {
            return this.mdb.GetAuthorizationList(userId);
        }

        /// <summary>
        /// 绑定数据 DataSource
        /// </summary>
        /// <param name="lc">控件</param>
        /// <param name="ds">数据源</param>
        /// <param name="valueField">值</param>
        /// <param name="textField">文本</param>
        public static void BindDataOnListControl(ListControl lc, DataTable ds, string valueField, string textField)
        {
            // Value and text fields are set before DataBind, so the items read those named
            // columns.
            lc.DataSource = ds;
            lc.DataValueField = valueField;
            lc.DataTextField = textField;

            lc.DataBind();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="lc">控件</param>
        /// <param name="data">数据源</param>
        public static void BindDataOnListControl(ListControl lc, string[] data)
        {
            // With no field names set, each string element becomes both the text and the value of
            // an item.
            lc.DataSource = data;
            lc.DataBind();
        }
        /// <summary>
        /// 设置 webcontrol的可见性
        /// </summary>
        public static void SetControlVisible(bool Status, WebControl[] wc)
        {
            // Every control in wc gets the same setting. A null array throws on enumeration.
            foreach (WebControl w in wc)
                w.Visible = Status;
        }

        /// <summary>
        /// 设置control的可用性
        /// </summary>
        public static void SetControlEnable(bool Status, WebControl[] wc)
        {
            foreach (WebControl w in wc)
                w.Enabled = Status;
        }

        #region 系统使用的消息模块

        //构造消息
        public static string BuildMessageText(string senderName, DateTime msgDt, Settings.ScheduleMassageType msgTp)
        {
            // Starts empty, so a type value outside the five enum members returns an empty string.
            string msgText = "";
            switch (msgTp)
            {
                case Settings.ScheduleMassageType.Announce_Add:
                    // msgDt.ToString() uses the current culture's date and time format.
                    msgText = ("您从" + senderName + "处接收到了一份新的任务，任务的起始时间为：" + msgDt.ToString() + "，请在您的日程安排中查看详情！");
                    break;
                case Settings.ScheduleMassageType.Announce_Remove:
                    msgText = ("您从" + senderName + "处接收到的起始时间为" + msgDt.ToString() + "的任务已被取消！");
                    break;
                case Settings.ScheduleMassageType.Assign:
                    msgText = (senderName + "已把起始时间为" + msgDt.ToString() + "的任务转交，请在您的日程安排中查看详情！");
                    break;
                case Settings.ScheduleMassageType.Reject:
                    msgText = (senderName + "已把起始时间为" + msgDt.ToString() + "的任务拒绝，请在您的日程安排中查看详情！");
                    break;
                case Settings.ScheduleMassageType.Remind:
                    // Remind is the only message text that does not include the sender's name.
                    msgText = ("您有预定任务,任务的起始时间为" + msgDt.ToString() + "，请在您的日程安排中查看详情！");
                    break;
            }
            return msgText;
        } 
        #endregion
	}
}
