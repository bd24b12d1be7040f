/*
 * Checks the system desktop facade: which modules a member reaches through position powers, what
 * the desktop lists as waiting for a member in tasks, schedule, messages, mail, meetings and both
 * document flows, who is online, and staff grouped by type. Each test seeds rows through other
 * facades or SQLHelper statements, then compares result columns as sorted string arrays, so row
 * order never matters. Staff are added without password or department and looked up by real name,
 * so names differ within a test.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MeetingManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MobileSms;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.BusinessFacade.Task;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;
using CenterSentDocBF = Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.CenterFlowEx.SentDocBF;
using OfficeSentDocBF = Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.FlowEx.SentDocBF;

namespace DradeVio.Tests
{
    public class SystemDeskTests : TestDatabase
    {
        private readonly SysManagerBF desk = new SysManagerBF();
        private readonly StaffBF staff = new StaffBF();

        /// <summary>
        /// The real name doubles as login name, with an empty password and Guid.Empty as
        /// department; the key comes back through the real-name lookup in enterprise 1.
        /// </summary>
        private Guid AddStaff(string realName)
        {
            staff.StaffAdd(realName, "", realName, 1, "", "", "", "", "", DateTime.Today, Guid.Empty, 1, 0, 1);
            return new Guid(staff.GetUserIDByRealName(realName, 1));
        }

        /// <summary>
        /// Returns one column of every row as strings, sorted, so assertions compare sets of values
        /// rather than row order; an empty table gives an empty array.
        /// </summary>
        private static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ModulesOfAStaffComeFromThePowersOfHisPositions()
        {
            Guid zhang = AddStaff("张三");
            ModuleBF modules = new ModuleBF();
            modules.ModuleAdd("会议", "", "", "", "", "");
            modules.ModuleAdd("车辆", "", "", "", "", "");
            // The module key is picked by name with DataTable.Select, so the order of top-level
            // rows is not relied on.
            string meeting = modules.ModuleGetTop().Select("Module_Name='会议'")[0]["Module_ID"].ToString();
            PositionBF positions = new PositionBF();
            positions.PositionAdd(1, "主任", "", Guid.Empty);
            string director = positions.GetPositionByEnterpriseID(1).Rows[0]["Position_ID"].ToString();
            positions.AddPositionToStaff(zhang, director);
            new PowerBF().PowerAdd(meeting, "查看", "", director, 1, "M1");

            // GetTree lists both modules, while GetModuleByStaffID lists only the module holding a
            // power tied to the member's position; a member with no position gets none.
            Assert.Equal(2, desk.GetTree().Rows.Count);
            Assert.Equal(new[] { "会议" }, Column(desk.GetModuleByStaffID(zhang.ToString()), "Module_Name"));
            Assert.Empty(desk.GetModuleByStaffID(AddStaff("李四").ToString()).Rows);
            // GetModuleByModule_ID returns the module's powers, here the single code M1.
            Assert.Equal(new[] { "M1" }, Column(desk.GetModuleByModule_ID(meeting), "Power_No"));
        }

        [Fact]
        public void DesktopShowsWhatWaitsForTheStaffInEachModule()
        {
            Guid zhang = AddStaff("张三"), li = AddStaff("李四");
            TaskBF tasks = new TaskBF();
            // The fifth argument is the member the task waits on: only the task whose fifth
            // argument is the second member shows on that member's desktop.
            tasks.AddTask("写总结", "", Guid.NewGuid().ToString(), 1, li.ToString(), zhang.ToString(), 1, "");
            tasks.AddTask("交报表", "", Guid.NewGuid().ToString(), 1, zhang.ToString(), li.ToString(), 1, "");
            // Two events on consecutive days; the schedule reader is given the first day and
            // returns only that day's event.
            SQLHelper.ExecuteNonQuery("insert into ScheduleEvent(UserId,Title,FromDateTime,ToDateTime) values(@U,'例会',@F,@T),(@U,'出差',@F2,@T2)",
                "@U", li, "@F", new DateTime(2026, 12, 10, 9, 0, 0), "@T", new DateTime(2026, 12, 10, 10, 0, 0),
                "@F2", new DateTime(2026, 12, 11, 9, 0, 0), "@T2", new DateTime(2026, 12, 11, 10, 0, 0));
            new MobileSmsBF().AddSms(li.ToString(), "明天开会", 1);
            // One unread and one read mail; the desktop shows only the unread one, with the
            // sender's real name joined in as SenderName.
            SQLHelper.ExecuteNonQuery("insert into PersonMail(MailID,UserId,FolderType,SenderId,Subject,IsRead) values(@A,@U,1,@S,'未读',0),(@B,@U,1,@S,'已读',1)",
                "@A", Guid.NewGuid(), "@B", Guid.NewGuid(), "@U", li, "@S", zhang);
            // Attendees are staff keys joined with commas; the second member is among them, so the
            // meeting shows on that member's desktop.
            new MeetingBF().addMeeting("周会", "2026-12-10 09:00", "2026-12-10 10:00", "", "", "", li + "," + zhang, "3楼", zhang.ToString(), "", 1, "", 1, "");

            Assert.Equal(new[] { "写总结" }, Column(desk.Desktop_GetTaskByStaffID(li.ToString(), 1), "TaskName"));
            Assert.Equal(new[] { "例会" }, Column(desk.Desktop_GetScheduleByStaffID(li, 1, new DateTime(2026, 12, 10)), "Title"));
            Assert.Equal(new[] { "明天开会" }, Column(desk.Desktop_GetSMSByStaffID(li, 1), "Dis"));
            Assert.Empty(desk.Desktop_GetSMSByStaffID(zhang, 1).Rows);
            Assert.Equal(new[] { "未读" }, Column(desk.Desktop_GetMailByStaffID(li, 1), "Subject"));
            Assert.Equal("张三", desk.Desktop_GetMailByStaffID(li, 1).Rows[0]["SenderName"]);
            Assert.Equal(new[] { "周会" }, Column(desk.Desktop_GetMeetingByStaffID(li, 1), "MeetingName"));
        }

        [Fact]
        public void DesktopShowsDocumentsWaitingAndSentInBothFlows()
        {
            Guid zhang = AddStaff("张三"), li = AddStaff("李四");
            OfficeSentDocBF office = new OfficeSentDocBF();
            string doc = Guid.NewGuid().ToString();
            // In the office flow the first member creates the document, adds a step to the second
            // and sends it; the centre flow below follows the same pattern with fewer fields.
            office.AddDocument(doc, "flow", 0, zhang.ToString(), 0, 0, "请示", "普通", "", "", "", "", "", "", 1, DateTime.Today,
                "办1号", "", "", "", "", "", 1, "", "", "");
            office.AddStep(1, zhang.ToString(), "flow", "审核", li.ToString(), doc);
            office.SendStep(doc, li.ToString(), "flow", 1);
            CenterSentDocBF centre = new CenterSentDocBF();
            string notice = Guid.NewGuid().ToString();
            centre.AddDocument(notice, 0, zhang.ToString(), 0, 0, "通知", DateTime.Today, "培1号");
            centre.AddStep(1, zhang.ToString(), "审阅", li.ToString(), notice);
            centre.SendDocument(notice, li.ToString(), 1, 1, 0);

            // Received lists belong to the recipient and sent lists to the author, and each
            // member's other list stays empty, in both flows.
            Assert.Equal(new[] { "请示" }, Column(desk.Desktop_GetReceivedDocByStaffID(li), "Title"));
            Assert.Empty(desk.Desktop_GetReceivedDocByStaffID(zhang).Rows);
            Assert.Equal(new[] { "请示" }, Column(desk.Desktop_GetSendDocByStaffID(zhang), "Title"));
            Assert.Empty(desk.Desktop_GetSendDocByStaffID(li).Rows);
            Assert.Equal(new[] { "通知" }, Column(desk.Desktop_CenterGetReceivedDocByStaffID(li), "Title"));
            Assert.Equal(new[] { "通知" }, Column(desk.Desktop_CenterGetSendDocByStaffID(zhang), "Title"));
            Assert.Empty(desk.Desktop_CenterGetSendDocByStaffID(li).Rows);
        }

        [Fact]
        public void OnlineStaffAndASecondLogin()
        {
            Guid zhang = AddStaff("张三");
            // UpdateOnlineInfo records the member's address and session id.
            desk.UpdateOnlineInfo(zhang.ToString(), "127.0.0.1", "s1");

            // CheckUpdate returns the session id now stored for the member, so after a second
            // login from s2 a check from s1 gets s2 back and the caller can see it differs; a
            // member never recorded gets an empty string.
            Assert.Equal("s1", desk.CheckUpdate(zhang.ToString(), "s1", "1"));
            Assert.Equal(new[] { "张三" }, Column(desk.GetOnlinePerson(), "RealName"));
            desk.UpdateOnlineInfo(zhang.ToString(), "127.0.0.2", "s2");
            Assert.Equal("s2", desk.CheckUpdate(zhang.ToString(), "s1", "1"));
            Assert.Equal("", desk.CheckUpdate(AddStaff("李四").ToString(), "s3", "0"));
            // Backdating every UpdateTime by an hour drops the member from GetOnlinePerson, which
            // lists only recently updated rows.
            SQLHelper.ExecuteNonQuery("update SysOnline set UpdateTime=@T", "@T", DateTime.Now.AddHours(-1));
            Assert.Empty(desk.GetOnlinePerson().Rows);
        }

        [Fact]
        public void StaffTypes()
        {
            Guid zhang = AddStaff("张三"), li = AddStaff("李四");
            // Adding the same member to a type twice still yields one row, and one member can
            // belong to several types; DelStaffByType removes only the row of the named type.
            desk.AddStaffByType(1, zhang.ToString());
            desk.AddStaffByType(1, li.ToString());
            desk.AddStaffByType(2, li.ToString());
            desk.AddStaffByType(1, zhang.ToString());

            Assert.Equal(new[] { "张三", "李四" }.OrderBy(s => s), Column(desk.GetAllStaffByType(1), "RealName"));
            desk.DelStaffByType(1, li.ToString());
            Assert.Equal(new[] { "张三" }, Column(desk.GetAllStaffByType(1), "RealName"));
            Assert.Single(desk.GetAllStaffByType(2).Rows);
        }
    }
}
