using System;
using System.Data;
using System.IO;
using System.Linq;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;
using Quavador.BraroVan.DradeVio.BusinessFacade.DefendRightBF;
using Quavador.BraroVan.DradeVio.BusinessFacade.MailOffice;
using Quavador.BraroVan.DradeVio.BusinessFacade.Task;
using Quavador.BraroVan.DradeVio.BusinessFacade.XinfangOffice;
using Quavador.BraroVan.DradeVio.BusinessFacade.XinfangOffice.ResolveAnti;
using Quavador.BraroVan.DradeVio.DataAccess;
using Quavador.BraroVan.DradeVio.Model;
using Xunit;
using Assign = Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.BLL;
using Disputes = Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.BLL;

namespace DradeVio.Tests
{
    public class PetitionTests : TestDatabase
    {
        private readonly XinfangOfficeBF letters = new XinfangOfficeBF();

        private static Guid AddStaff(string name)
        {
            Guid id = Guid.NewGuid();
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,RealName,Enterprise_ID) values(@ID,@Name,1)", "@ID", id, "@Name", name);
            return id;
        }

        private static int Count(object table)
        {
            return ((DataTable)table).Rows.Count;
        }

        [Fact]
        public void LettersAreRegisteredDraftedEditedAndDeleted()
        {
            string zhang = AddStaff("张三").ToString();
            letters.AddItem("L1", "王五", "反映道路问题", zhang, "", 0);
            letters.AddItem("L2", "赵六", "反映噪音", zhang, "", 0);
            letters.AddTempItem("T1", "钱七", "草稿", zhang, "", 0, 1);
            Assert.Equal(2, Count(letters.GetAllitems()));
            Assert.Equal("T1", ((DataTable)letters.GetAllTempitems()).Rows[0]["DocID"]);

            letters.UpDateItem("L1", "王五", "反映道路破损", zhang, "急", 0);
            DataRow doc = letters.GetDocByID("L1").Rows[0];
            Assert.Equal("反映道路破损", doc["Detail"]);
            Assert.Equal("张三", doc["RealName"]);

            foreach (string name in new[] { "a.doc", "b.doc" }) File.WriteAllText(Path.Combine(Folder, name), "x");
            letters.InsertAttach("L1", "来信.doc", "a.doc", "letter");
            letters.InsertAttach("L2", "来信.doc", "b.doc", "letter");
            letters.DelItem("L1", Folder + "/");
            Assert.Empty(letters.GetDocByID("L1").Rows);
            Assert.False(File.Exists(Path.Combine(Folder, "a.doc")));
            Assert.True(File.Exists(Path.Combine(Folder, "b.doc")));
            Assert.Empty(letters.GetAttachByDocID("L1").Rows);
            Assert.Single(letters.GetAttachByDocID("L2").Rows);
        }

        [Fact]
        public void LetterGoesFromRegisteredToFinishedThroughTheWorkLists()
        {
            Guid zhang = AddStaff("张三"), li = AddStaff("李四");
            letters.AddItem("L1", "王五", "反映道路问题", zhang.ToString(), "", 0);
            letters.AddTempItem("T1", "钱七", "暂存", zhang.ToString(), "", 0, 1);
            Assert.Single(letters.GetWaitItemsByStaff_ID(zhang.ToString()).Rows);
            Assert.Equal("T1", ((DataTable)letters.GetWaitTempItemsByStaff_ID(zhang.ToString())).Rows[0]["DocID"]);

            letters.Deliver(li.ToString(), "L1", "请核实", "2026-12-31");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(zhang.ToString()).Rows);
            DataRow doc = letters.GetDocByID("L1").Rows[0];
            Assert.Equal("李四", doc["DeliverName"]);
            Assert.Equal(new DateTime(2026, 12, 31), doc["RequestTime"]);
            Assert.Single(letters.GetWaitItemsByStaff_ID(li.ToString()).Rows);

            letters.Report("L1", "已修复");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(li.ToString()).Rows);
            Assert.Single(letters.GetHandled(li).Rows);
            Assert.Single(letters.GetWaitItemsByStaff_ID(zhang.ToString()).Rows);
            Assert.Empty(letters.GetAccomplish(zhang.ToString()).Rows);

            letters.Finish("L1");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(zhang.ToString()).Rows);
            Assert.Equal(3, Convert.ToInt32(letters.GetAccomplish(zhang.ToString()).Rows[0]["IStatus"]));
            Assert.Empty(letters.GetAccomplishTemp(zhang.ToString()).Rows);
            Assert.Empty(letters.GetHandledTemp(li).Rows);
        }

        [Fact]
        public void LettersAndMailsShareAttachmentsByType()
        {
            Guid mail = Guid.NewGuid();
            letters.InsertAttach("L1", "来信.doc", "r1.doc", "letter");
            letters.InsertAttach("L1", "回复.doc", "r2.doc", "reply");
            new MailOfficeBF().InsertAttach(mail, "函件.doc", "r3.doc", "mail");

            Assert.Equal(2, letters.GetAttachByDocID("L1").Rows.Count);
            DataTable replies = letters.GetAttachByDocID("L1", "reply");
            Assert.Equal("回复.doc", replies.Rows[0]["TrueName"]);
            DataTable mails = new MailOfficeBF().GetAttachByDocID(mail, "mail");
            int id = Convert.ToInt32(mails.Rows[0]["AttachID"]);
            Assert.Equal("r3.doc", new MailOfficeBF().GetAttachByAttachID(id).Rows[0]["RandomName"]);
            new MailOfficeBF().DelAttchByAttchID(id);
            Assert.Empty(letters.GetAttachByAttachID(id).Rows);
            Assert.Equal(2, letters.GetAttachByDocID("L1").Rows.Count);
        }

        [Fact]
        public void SupervisionTasksAreAssignedEditedAndDeleted()
        {
            Guid t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            DateTime day = new DateTime(2026, 3, 1);
            letters.InsertTask(t1, "督办一", day, day.AddDays(10));
            letters.InsertTask(t2, "督办二", day, day.AddDays(5));
            letters.InsertAssign(Guid.NewGuid(), t1, "城建科", "", day.AddDays(8));
            letters.InsertAssign(Guid.NewGuid(), t1, "环保科", "进行中", day.AddDays(9));
            letters.InsertAssign(Guid.NewGuid(), t2, "城建科", "", day.AddDays(3));
            Assert.Equal(2, letters.GetAllTasks().Rows.Count);
            Assert.Equal(2, letters.GetAssignsByTaskID(t1).Rows.Count);

            letters.UpDateTaskByID(t1, "督办一（改）", day, day.AddDays(20));
            Assert.Equal(day.AddDays(20), letters.GetTaskbyID(t1).Rows[0]["RequestDate"]);
            letters.DeleteTaskByID(t1);
            Assert.Single(letters.GetAllTasks().Rows);
            Assert.Empty(letters.GetAssignsByTaskID(t1).Rows);
            Assert.Single(letters.GetAssignsByTaskID(t2).Rows);

            SQLHelper.ExecuteNonQuery("insert into XinfangSubUnit(SubUnitName) values('一分局')");
            Assert.Equal("一分局", letters.GetAllSubUnit().Rows[0]["SubUnitName"]);
        }

        private static void AddMail(MailOfficeBF mails, Guid id, DateTime receive, string channel, string from)
        {
            mails.AddItem(id, receive, channel, from, "内容", "办公室", "王局", receive.AddDays(7), receive.AddDays(3), "", "", "否", "办理中");
        }

        [Fact]
        public void MailsAreAddedListedEditedSearchedAndDeleted()
        {
            MailOfficeBF mails = new MailOfficeBF();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            AddMail(mails, a, new DateTime(2026, 3, 1), "来信", "张三");
            AddMail(mails, b, new DateTime(2026, 4, 1), "来电", "李四");
            Assert.Equal(2, mails.GetAllitems().Rows.Count);
            Assert.Equal(2, mails.GetChannel().Rows.Count);
            Assert.Equal(b, mails.GetItemsbyChannel("来电").Rows[0]["MailID"]);

            mails.UpdateItemByID(a, new DateTime(2026, 3, 2), "来电", "张三", "新内容", "信访科", "", DateTime.Today, DateTime.Today, "已答复", "", "否", "已办结");
            DataRow row = mails.GetItemforID(a).Rows[0];
            Assert.Equal("已答复", row["Reply"]);
            Assert.Equal(2, mails.GetAllZDSJ().Rows.Count);

            Assert.Single(mails.Search(new DateTime(2026, 3, 2), new DateTime(2026, 3, 31), "").Rows);
            Assert.Empty(mails.Search(new DateTime(2026, 3, 2), new DateTime(2026, 3, 31), "李").Rows);
            mails.DelItemByID(a);
            Assert.Single(mails.GetAllitems().Rows);
        }

        [Fact]
        public void MailsOfTheLastWeekAndTheYearReport()
        {
            MailOfficeBF mails = new MailOfficeBF();
            AddMail(mails, Guid.NewGuid(), DateTime.Now, "来信", "甲");
            AddMail(mails, Guid.NewGuid(), DateTime.Now.AddDays(-6), "来信", "乙");
            AddMail(mails, Guid.NewGuid(), DateTime.Now.AddDays(-8), "来电", "丙");
            AddMail(mails, Guid.NewGuid(), new DateTime(2020, 5, 9), "来电", "丁");
            Assert.Equal(2, mails.GetLast7Day().Rows.Count);

            DataTable report = mails.GetReport2("2020");
            Assert.Single(report.Rows);
            Assert.Equal(5, Convert.ToInt32(report.Rows[0]["Month"]));
            Assert.Equal(1, Convert.ToInt32(report.Rows[0]["Total"]));
        }

        [Fact]
        public void LettersAndVisitsOnRightsWithAttachments()
        {
            MailVisitBF visits = new MailVisitBF();
            MailVisitModel a = new MailVisitModel { VID = Guid.NewGuid().ToString(), Name = "张三", VisitDate = new DateTime(2026, 3, 1), Content = "工资" };
            visits.AddMailVisit(a, 1);
            visits.AddMailVisit(new MailVisitModel { Name = "李四", VisitDate = new DateTime(2026, 5, 1), Content = "工伤" }, 1);
            Assert.Equal(2, visits.GetAllMailVisit(1).Rows.Count);
            Assert.Empty(visits.GetAllMailVisit(2).Rows);

            a.Result = "已解决";
            visits.UpdateMailVisit(a);
            Assert.Equal("已解决", visits.GetSingleMailVisit(a.VID).Rows[0]["Result"]);
            Assert.Single(visits.MailVisitSearch("2026-04-01", "", "", 1).Rows);
            Assert.Single(visits.MailVisitSearch("", "2026-04-01", "张", 1).Rows);
            Assert.Empty(visits.MailVisitSearch("", "2026-02-01", "", 1).Rows);

            visits.AddAttach("r1.doc", a.VID, "材料.doc");
            string attach = visits.GetAttachByVID(a.VID).Rows[0]["AttachID"].ToString();
            Assert.Equal("材料.doc", visits.GetAttachByAttachID(attach).Rows[0]["TrueName"]);
            visits.DelAttchByAttchID(attach);
            Assert.Empty(visits.GetAttachByVID(a.VID).Rows);
            visits.DelMailVisit(a.VID);
            Assert.Single(visits.GetAllMailVisit(1).Rows);
        }

        [Fact]
        public void TelephoneCallsOnRightsAreAddedSearchedEditedAndDeleted()
        {
            TelResiveBF calls = new TelResiveBF();
            calls.AddResiveTel("2026-03-01", "12345", "张三", "欠薪", "劳动科", "", "王", 1);
            calls.AddResiveTel("2026-05-01", "67890", "李四", "工伤", "劳动科", "", "王", 1);
            Assert.Equal(2, calls.GetAllitems(1).Rows.Count);
            Assert.Single(calls.Search("2026-04-01", "", "", 1).Rows);
            Assert.Single(calls.Search("", "", "张", 1).Rows);

            string id = calls.Search("", "", "张", 1).Rows[0]["ID"].ToString();
            calls.UpdateResiveTel(id, "2026-03-02", "12345", "张三", "欠薪", "劳动科", "已协调", "王");
            Assert.Equal("已协调", calls.GetItemByID(id).Rows[0]["Result"]);
            calls.DelItemByID(id);
            Assert.Single(calls.GetAllitems(1).Rows);
        }

        [Fact]
        public void DissensionsWithStatesSearchAndTheModuleStaff()
        {
            ResolveAntiBF bf = new ResolveAntiBF();
            Guid zhang = AddStaff("张三"), li = AddStaff("李四");
            bf.AddDissension("一村", "2026-03-01", "土地纠纷", "", "", 1, DateTime.Now, zhang, li, 0);
            bf.AddDissension("二村", "2026-05-01", "邻里纠纷", "", "", 1, DateTime.Now, li, li, 1);
            Assert.Equal(2, bf.GetAllDissension(1, "").Rows.Count);
            Assert.Single(bf.GetAllDissension(1, zhang.ToString()).Rows);
            Assert.Single(bf.GetDissensionByState(1, 1, li.ToString()).Rows);

            string id = bf.SearchResolveAnti("土地", "", "", "", 1).Rows[0]["ID"].ToString();
            bf.EditDissension(id, "一村", "2026-03-01", "土地纠纷", "已调解", "", 1);
            bf.ChangeState(id, 1, "1");
            DataRow row = bf.GetDissensionById(id, 1).Rows[0];
            Assert.Equal("已调解", row["Result"]);
            Assert.Equal("李四", row["ExamineStaffName"]);
            Assert.Equal(2, bf.SearchResolveAnti("", "1", "", "", 1).Rows.Count);
            Assert.Single(bf.SearchResolveAnti("", "", "2026-04-01", "2026-05-31", 1).Rows);
            bf.DeleteAssetsByID(id, 1);
            Assert.Single(bf.GetAllDissension(1, "").Rows);

            bf.AddStaffByType(zhang + "," + li, 1);
            bf.AddStaffByType(li.ToString(), 1);
            Assert.Equal(2, bf.GetAllStaff(1).Rows.Count);
            Assert.Empty(bf.GetAllStaff(2).Rows);
        }

        [Fact]
        public void SubTasksGoToUnitsThatReportWithFiles()
        {
            Assign.SubTask tasks = new Assign.SubTask();
            Guid t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            tasks.Create(t1, "排查", DateTime.Today, DateTime.Today.AddDays(7));
            tasks.Create(new SubTaskInfo { ID = t2, content = "统计", AssignDate = DateTime.Today, DemandDate = DateTime.Today });
            Assert.Equal(2, tasks.GetSubTasks().Count);
            SubTaskInfo info = tasks.GetSubTask(t1);
            info.content = "全面排查";
            tasks.Change(info);
            Assert.Equal("全面排查", tasks.GetSubTask(t1).content);
            tasks.Cancel(info);
            tasks.Cancel(t2);
            Assert.Empty(tasks.GetSubTasks());

            SQLHelper.ExecuteNonQuery("insert into XinfangSubUnit(SubUnitName) values('一分局'); insert into XinfangSubUnit(SubUnitName) values('二分局')");
            Assign.SubUnitTask units = new Assign.SubUnitTask();
            units.Add(t1, 1);
            units.Add(t1, 2);
            Assert.Equal("二分局", units.GetUnitTasks(t1)[1].SubUnitName);
            units.Del(t1, 1);
            Assert.Single(units.GetUnitTasks(t1));
            units.Del(t1);
            Assert.Empty(units.GetUnitTasks(t1));

            Assign.SubUnitReport reports = new Assign.SubUnitReport();
            reports.Add(new SubUnitReportInfo { TaskID = t1, UnitID = 1, Content = "已完成", ReportDate = DateTime.Today });
            reports.AddAtt(t1, 1, "报告.doc", new byte[] { 1, 2, 3 }, "doc");
            reports.AddAtt(t1, 2, "表.xls", new byte[] { 4 }, "xls");
            SubUnitReportInfo report = reports.GetReport(t1, 1);
            Assert.Equal("已完成", report.Content);
            Assert.Equal(new byte[] { 1, 2, 3 }, report.Att);
            Assert.Equal(2, reports.GetReports(t1).Count);
            reports.Del(t1, 1);
            Assert.Null(reports.GetReport(t1, 1));
            Assert.Equal("表.xls", reports.GetReports(t1).Single().FileName);
        }

        [Fact]
        public void DisputesOfAMonthlyInvestigation()
        {
            SQLHelper.ExecuteNonQuery("insert into DisputeCategory(CategoryName) values('土地'); insert into DisputeCategory(CategoryName) values('婚姻')");
            Assert.Equal("婚姻", new Disputes.DisputeCategory().GetCategorys()[1].CategoryName);

            Disputes.Investigation inves = new Disputes.Investigation();
            Guid march = Guid.NewGuid();
            inves.Create(march, 7, new DateTime(2026, 3, 15));
            inves.Create(Guid.NewGuid(), 7, new DateTime(2026, 4, 15));
            Assert.Equal(march, inves.GetInves(7, 3, 2026).I_ID);
            Assert.Null(inves.GetInves(7, 3, 2025));
            Assert.Null(inves.GetInves(8, 3, 2026));

            Disputes.Dispute disputes = new Disputes.Dispute();
            DisputeInfo a = new DisputeInfo { D_ID = Guid.NewGuid(), I_ID = march, C_ID = 1, Content = "宅基地" };
            disputes.Create(a);
            disputes.Create(new DisputeInfo { D_ID = Guid.NewGuid(), I_ID = march, C_ID = 2, Content = "离婚" });
            Assert.Equal(2, disputes.GetDisputes(march).Count);
            a.Result = "已调解";
            disputes.Update(a);
            DisputeInfo read = disputes.GetDispute(a.D_ID);
            Assert.Equal("已调解", read.Result);
            Assert.Equal("土地", read.CategoryName);
            disputes.Del(a.D_ID);
            Assert.Equal("离婚", disputes.GetDisputes(march).Single().Content);
        }

        private readonly TaskBF tasks = new TaskBF();

        private string AddTask(string name, Guid id, string actors, Guid sender, string state = "", int enterprise = 1)
        {
            return tasks.AddTask(name, name + "内容", id.ToString(), 1, actors, sender.ToString(), enterprise, state);
        }

        [Fact]
        public void TasksWithAssigneesReadersAndAttachments()
        {
            Guid boss = AddStaff("局长"), zhang = AddStaff("张三"), li = AddStaff("李四"), t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            Assert.Equal(t1.ToString(), AddTask("任务一", t1, zhang + "," + li, boss));
            AddTask("任务二", t2, li.ToString(), boss);
            Assert.Equal(2, tasks.GetAllTask(boss.ToString(), 1, "0").Rows.Count);
            Assert.Single(tasks.GetAllTask(zhang.ToString(), 1, "1").Rows);
            Assert.Equal(2, tasks.GetTaskPerson(t1.ToString()).Rows.Count);

            Guid module = Guid.NewGuid(), position = Guid.NewGuid(), power = Guid.NewGuid();
            SQLHelper.ExecuteNonQuery("insert into StaffPosition values(@S,@P); insert into Power(Power_ID,Module_ID) values(@W,@M); insert into PositionPower values(@P,@W)",
                "@S", zhang, "@P", position, "@W", power, "@M", module);
            Assert.Equal("张三", tasks.GetEachItemRecieveUser(t1.ToString(), module.ToString()).Rows.Cast<DataRow>().Single()["RealName"]);

            tasks.AddTask("任务一（改）", "", t1.ToString(), 0, li.ToString(), boss.ToString(), 1, "");
            tasks.SetTaskIsView(t1);
            DataRow row = tasks.GetSingleTask(t1.ToString()).Rows[0];
            Assert.Equal("任务一（改）", row["TaskName"]);
            Assert.Equal("局长", row["RealName"]);
            Assert.Equal(true, row["IsView"]);
            Assert.Equal("李四", tasks.GetTaskPerson(t1.ToString()).Rows.Cast<DataRow>().Single()["RealName"]);

            tasks.AddAttach("r1.doc", t1.ToString(), "方案.doc");
            string attach = tasks.GetAttachByTaskID(t1.ToString()).Rows[0]["AttachID"].ToString();
            Assert.Equal("方案.doc", tasks.GetSingleTaskAttach(attach).Rows[0]["TrueName"]);
            tasks.DeleteAttach(attach);
            Assert.Empty(tasks.GetAttachByTaskID(t1.ToString()).Rows);

            Assert.Equal(1, tasks.DeleteTask(t2.ToString(), 1));
            Assert.Single(tasks.GetAllTask(boss.ToString(), 1, "0").Rows);
        }

        [Fact]
        public void TaskReportsWithAttachments()
        {
            string zhang = AddStaff("张三").ToString(), task = Guid.NewGuid().ToString(), r1 = Guid.NewGuid().ToString(), r2 = Guid.NewGuid().ToString();
            Assert.Equal(r1, tasks.AddTaskReport(task, "进展一", zhang, 1, r1));
            tasks.AddTaskReport(task, "进展二", zhang, 1, r2);
            Assert.Equal("张三", tasks.GetAllReportByTaskID(task).Rows[1]["RealName"]);
            tasks.AddTaskReport(task, "进展一（改）", zhang, 0, r1);
            Assert.Equal("进展一（改）", tasks.GetSingleReportByID(r1).Rows[0]["Content"]);

            tasks.AddReportAttach("r.doc", r1, "报告.doc");
            string attach = tasks.GetAttachByReportID(r1).Rows[0]["AttachID"].ToString();
            tasks.DeleteReportAttach(attach);
            Assert.Empty(tasks.GetAttachByReportID(r1).Rows);
            tasks.DeleteTaskReport(r2);
            Assert.Single(tasks.GetAllReportByTaskID(task).Rows);
        }

        [Fact]
        public void SimpleTasksAndTheirLinkToTasks()
        {
            Guid boss = AddStaff("局长"), zhang = AddStaff("张三"), li = AddStaff("李四");
            string other = Guid.NewGuid().ToString(), task = Guid.NewGuid().ToString();
            Assert.Equal(other, tasks.AddTask_Other("通知", "开会", other, zhang + "," + li, boss.ToString()));
            Assert.Equal(2, tasks.GetTaskOtherPersonByID(other).Rows.Count);
            tasks.UpdateTask_Other(other, "通知（改）", "开会", li.ToString());
            Assert.Equal("李四", tasks.GetTaskOtherPersonByID(other).Rows.Cast<DataRow>().Single()["RealName"]);

            tasks.AddTaskwithOther(other, task, 2, li.ToString());
            tasks.UpdateTaskwithOther(other, zhang.ToString());
            DataRow row = tasks.GetSingleTaskOtherByID(other).Rows[0];
            Assert.Equal("通知（改）", row["Title"]);
            Assert.Equal("局长", row["SenderName"]);
            Assert.Equal(task, row["TaskID"]);
            Assert.Equal(zhang.ToString(), row["ActorsID"]);

            tasks.AddOtherAttach("r.doc", other, "附件.doc");
            Assert.Single(tasks.GetAttachByTaskID(other).Rows);
        }

        [Fact]
        public void TaskSearchByNameStateDateAndUser()
        {
            StateBF states = new StateBF();
            Guid urgent = Guid.NewGuid(), boss = AddStaff("局长"), zhang = AddStaff("张三");
            states.AddTypeName(urgent, "紧急", 1);
            AddTask("修路", Guid.NewGuid(), zhang.ToString(), boss, urgent.ToString());
            AddTask("植树", Guid.NewGuid(), "", boss);
            AddTask("汇报", Guid.NewGuid(), boss.ToString(), zhang);
            AddTask("修桥", Guid.NewGuid(), "", boss, "", 2);
            Guid deleted = Guid.NewGuid();
            AddTask("修路旧", deleted, "", boss);
            tasks.DeleteTask(deleted.ToString(), 1);

            string me = boss.ToString();
            Assert.Equal(3, tasks.SearchAllTask(me, 1, "").Rows.Count);
            Assert.Single(tasks.SearchAllTask(me, 1, "路").Rows);
            Assert.Equal("汇报", tasks.GetAllTask(me, 1, "1").Rows[0]["TaskName"]);
            Assert.Equal(2, tasks.GetAllTask(me, 1, "0").Rows.Count);
            Assert.Equal("紧急", tasks.SearchAllTaskByState(me, 1, urgent.ToString()).Rows.Cast<DataRow>().Single()["TypeName"]);
            Assert.Equal(3, tasks.SearchAllTaskByState(me, 1, "").Rows.Count);
            Assert.Equal(3, tasks.SearchAllTaskByDate(me, 1, DateTime.Today, DateTime.Today).Rows.Count);
            Assert.Empty(tasks.SearchAllTaskByDate(me, 1, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1)).Rows);
        }

        [Fact]
        public void TaskTypesAreAddedCheckedEditedAndDeleted()
        {
            StateBF states = new StateBF();
            Guid a = Guid.NewGuid();
            states.AddTypeName(a, "紧急", 1);
            states.AddTypeName(Guid.NewGuid(), "一般", 1);
            Assert.Equal(2, states.BindTypeName(1).Rows.Count);
            Assert.Equal(1, states.CheckTypeName("紧急", 1));
            Assert.Equal(0, states.CheckTypeName("紧急", 2));

            states.EditTypeName(a, "特急");
            Assert.Equal("特急", states.getTypeNameByID(a).Rows[0]["TypeName"]);
            Assert.Equal(1, states.DeleteTypeName(a.ToString()));
            Assert.Single(states.BindTypeName(1).Rows);
        }
    }
}
