/*
 * Integration tests that drive the petition, mail, visit, call, dispute and task facades against
 * the test database. Each test seeds rows through a facade's add methods, or through raw SQL for
 * staff and permission rows, then reads them back through that facade's queries and asserts row
 * counts and column values. The helper methods create staff, mails and tasks with fixed defaults,
 * and One checks that a query returned exactly one row. Several tests follow a fixed order of
 * calls, such as deliver, then report, then finish for a letter, and check which lists the item
 * appears in after each step.
 */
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
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so these facades, and the tasks
        /// facade declared further down, are fresh for every test.
        /// </summary>
        private readonly XinfangOfficeBF letters = new XinfangOfficeBF();
        private readonly MailOfficeBF mails = new MailOfficeBF();

        /// <summary>
        /// Inserts a Staff row under Enterprise_ID 1 and returns its new GUID as a string; tests
        /// pass that string as a staff id and wrap it in new Guid where a facade needs a Guid.
        /// </summary>
        private static string AddStaff(string name)
        {
            Guid id = Guid.NewGuid();
            // The arguments after the SQL alternate parameter name and value.
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,RealName,Enterprise_ID) values(@ID,@Name,1)", "@ID", id, "@Name", name);
            return id.ToString();
        }

        [Fact]
        public void LettersAreRegisteredEditedAndDeleted()
        {
            string zs = AddStaff("Zs");
            letters.AddItem("L1", "w5", "road", zs, "", 0);
            letters.AddItem("L2", "z6", "noise", zs, "", 0);
            // The test expects a temp item to stay out of GetAllitems (two rows, L1 and L2) and to
            // be listed only by GetAllTempitems.
            letters.AddTempItem("T1", "q7", "draft", zs, "", 0, 1);
            Assert.Equal(2, letters.GetAllitems().Rows.Count);
            Assert.Equal("T1", ((DataTable)letters.GetAllTempitems()).Rows[0]["DocID"]);

            letters.UpDateItem("L1", "w5", "road2", zs, "", 0);
            DataRow doc = letters.GetDocByID("L1").Rows[0];
            Assert.Equal("road2", doc["Detail"]);
            Assert.Equal("Zs", doc["RealName"]);

            // Files a and b are the stored names given to the two attachments below, so the test
            // can see which file DelItem removes.
            File.WriteAllText(Folder + "/a", "");
            File.WriteAllText(Folder + "/b", "");
            letters.InsertAttach("L1", "1.doc", "a", "x");
            letters.InsertAttach("L2", "2.doc", "b", "x");
            // DelItem gets the folder with a trailing slash; it is expected to remove L1's row,
            // its attachment rows and the file named by its stored name, a, while L2's file b
            // stays.
            letters.DelItem("L1", Folder + "/");
            Assert.Empty(letters.GetDocByID("L1").Rows);
            Assert.False(File.Exists(Folder + "/a"));
            Assert.True(File.Exists(Folder + "/b"));
            Assert.Empty(letters.GetAttachByDocID("L1").Rows);
            // The count stays at two after this call, so a registration with a null second
            // argument is expected not to add a row.
            letters.AddItem("L3", null, "", "", "", 0);
            Assert.Equal(2, letters.GetAllitems().Rows.Count);
        }

        [Fact]
        public void LetterGoesFromRegisteredToFinished()
        {
            string zs = AddStaff("Zs"), ls = AddStaff("Ls");
            letters.AddItem("L1", "w5", "road", zs, "", 0);
            letters.AddTempItem("T1", "q7", "road", zs, "", 0, 1);
            // Right after registration the letter waits on its registering staff member, zs; the
            // temp item is counted only by the temp query.
            Assert.Single(letters.GetWaitItemsByStaff_ID(zs).Rows);
            Assert.Equal("T1", ((DataTable)letters.GetWaitTempItemsByStaff_ID(zs)).Rows[0]["DocID"]);

            // Delivering to ls is expected to take L1 off zs's waiting list, put it on ls's, and
            // turn the date string into RequestTime 2026-12-31.
            letters.Deliver(ls, "L1", "check", "2026-12-31");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(zs).Rows);
            DataRow doc = letters.GetDocByID("L1").Rows[0];
            Assert.Equal("Ls", doc["DeliverName"]);
            Assert.Equal(new DateTime(2026, 12, 31), doc["RequestTime"]);
            Assert.Single(letters.GetWaitItemsByStaff_ID(ls).Rows);

            // Reporting moves the letter off ls's list into ls's handled list and back onto zs's
            // waiting list, but not yet into zs's accomplished list.
            letters.Report("L1", "fixed");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(ls).Rows);
            Assert.Single(letters.GetHandled(new Guid(ls)).Rows);
            Assert.Single(letters.GetWaitItemsByStaff_ID(zs).Rows);
            Assert.Empty(letters.GetAccomplish(zs).Rows);

            // Only Finish moves the letter from zs's waiting list into the accomplished list.
            letters.Finish("L1");
            Assert.Empty(letters.GetWaitItemsByStaff_ID(zs).Rows);
            Assert.Single(letters.GetAccomplish(zs).Rows);
        }

        [Fact]
        public void LettersAndMailsShareAttachmentsByType()
        {
            Guid mail = Guid.NewGuid();
            letters.InsertAttach("L1", "1.doc", "r1.doc", "letter");
            letters.InsertAttach("L1", "2.doc", "r2.doc", "reply");
            mails.InsertAttach(mail, "3.doc", "r3.doc", "mail");

            // The second argument filters by attachment type, so only the "reply" row, 2.doc, is
            // returned.
            Assert.Equal("2.doc", letters.GetAttachByDocID("L1", "reply").Rows[0]["TrueName"]);
            int id = Convert.ToInt32(mails.GetAttachByDocID(mail, "mail").Rows[0]["AttachID"]);
            Assert.Equal("r3.doc", mails.GetAttachByAttachID(id).Rows[0]["RandomName"]);
            // The attachment is deleted through the mail facade, yet the letter facade's lookup by
            // the same AttachID also comes back empty, and L1's two rows are untouched; the test
            // expects both facades to read the same attachment rows.
            mails.DelAttchByAttchID(id);
            Assert.Empty(letters.GetAttachByAttachID(id).Rows);
            Assert.Equal(2, letters.GetAttachByDocID("L1").Rows.Count);
        }

        [Fact]
        public void SupervisionTasksAreAssignedEditedAndDeleted()
        {
            Guid t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            DateTime day = new DateTime(2026, 3, 1);
            letters.InsertTask(t1, "t1", day, day);
            letters.InsertTask(t2, "t2", day, day);
            letters.InsertAssign(Guid.NewGuid(), t1, "a", "", day);
            letters.InsertAssign(Guid.NewGuid(), t1, "b", "", day);
            letters.InsertAssign(Guid.NewGuid(), t2, "c", "", day);
            // Only t1's two assignments are counted; t2's assignment is kept apart by task id.
            Assert.Equal(2, letters.GetAssignsByTaskID(t1).Rows.Count);

            letters.UpDateTaskByID(t1, "t1", day, day.AddDays(20));
            Assert.Equal(day.AddDays(20), letters.GetTaskbyID(t1).Rows[0]["RequestDate"]);
            // Deleting t1 is expected to remove its assignments too, while t2 and its one
            // assignment remain.
            letters.DeleteTaskByID(t1);
            Assert.Single(letters.GetAllTasks().Rows);
            Assert.Empty(letters.GetAssignsByTaskID(t1).Rows);
            Assert.Single(letters.GetAssignsByTaskID(t2).Rows);
        }

        /// <summary>
        /// Uses the receive date for all three date arguments and leaves the other text fields
        /// empty, so tests vary only id, date, channel and sender.
        /// </summary>
        private void AddMail(Guid id, DateTime receive, string channel, string from)
        {
            mails.AddItem(id, receive, channel, from, "", "", "", receive, receive, "", "", "", "z1");
        }

        [Fact]
        public void MailsAreAddedEditedSearchedAndDeleted()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            AddMail(a, new DateTime(2026, 3, 1), "mail", "Zs");
            AddMail(b, new DateTime(2026, 4, 1), "tel", "Ls");
            Assert.Equal(2, mails.GetChannel().Rows.Count);
            // Only mail b came in by "tel", so the first row by that channel is b.
            Assert.Equal(b, mails.GetItemsbyChannel("tel").Rows[0]["MailID"]);

            // The window runs from 2026-03-02 to 2026-03-31. After the update below, mail a is
            // dated 2026-03-02 and falls inside it, while b (2026-04-01) falls outside.
            DateTime from = new DateTime(2026, 3, 2), to = from.AddDays(29);
            mails.UpdateItemByID(a, from, "tel", "Zs", "", "", "", from, from, "ok", "", "", "z2");
            Assert.Equal("ok", mails.GetItemforID(a).Rows[0]["Reply"]);
            Assert.Equal(2, mails.GetAllZDSJ().Rows.Count);

            Assert.Single(mails.Search(from, to, "").Rows);
            // The third argument narrows by text: a's sender "Zs" does not match "L", and b, which
            // would, is outside the window, so the result is empty.
            Assert.Empty(mails.Search(from, to, "L").Rows);
            mails.DelItemByID(a);
            Assert.Single(mails.GetAllitems().Rows);
        }

        [Fact]
        public void MailsOfTheLastWeekAndTheYearReport()
        {
            AddMail(Guid.NewGuid(), DateTime.Now, "mail", "a");
            AddMail(Guid.NewGuid(), DateTime.Now.AddDays(-6), "mail", "b");
            AddMail(Guid.NewGuid(), DateTime.Now.AddDays(-8), "tel", "c");
            AddMail(Guid.NewGuid(), new DateTime(2020, 5, 9), "tel", "d");
            // Mails from now and six days ago are counted; the one eight days ago and the 2020
            // mail are not, giving two.
            Assert.Equal(2, mails.GetLast7Day().Rows.Count);

            DataTable report = mails.GetReport2("2020");
            // Only the 2020-05-09 mail falls in 2020, so the report has exactly one row, with
            // Month 5 and Total 1.
            Assert.Equal(5, Convert.ToInt32(One(report, "Month")));
            Assert.Equal(1, Convert.ToInt32(report.Rows[0]["Total"]));
        }

        [Fact]
        public void VisitsOnRightsWithAttachments()
        {
            MailVisitBF visits = new MailVisitBF();
            MailVisitModel a = new MailVisitModel { VID = "v1", Name = "Zs", VisitDate = new DateTime(2026, 3, 1) };
            visits.AddMailVisit(a, 1);
            visits.AddMailVisit(new MailVisitModel { Name = "Ls", VisitDate = new DateTime(2026, 5, 1) }, 1);
            // Both visits were added with 1 as the second argument, so asking with 2 returns
            // nothing.
            Assert.Empty(visits.GetAllMailVisit(2).Rows);

            a.Result = "ok";
            visits.UpdateMailVisit(a);
            Assert.Equal("ok", visits.GetSingleMailVisit(a.VID).Rows[0]["Result"]);
            // A single bound at 2026-04-01 falls between the visits dated 2026-03-01 and
            // 2026-05-01, so each search expects exactly one match; "Z" matches only Zs.
            Assert.Single(visits.MailVisitSearch("2026-04-01", "", "", 1).Rows);
            Assert.Single(visits.MailVisitSearch("", "2026-04-01", "Z", 1).Rows);

            visits.AddAttach("r1.doc", a.VID, "1.doc");
            string attach = visits.GetAttachByVID(a.VID).Rows[0]["AttachID"].ToString();
            Assert.Equal("1.doc", visits.GetAttachByAttachID(attach).Rows[0]["TrueName"]);
            visits.DelAttchByAttchID(attach);
            Assert.Empty(visits.GetAttachByVID(a.VID).Rows);
            // Only visit v1 is deleted, leaving the Ls visit.
            visits.DelMailVisit(a.VID);
            Assert.Single(visits.GetAllMailVisit(1).Rows);
        }

        [Fact]
        public void CallsOnRightsAreAddedSearchedEditedAndDeleted()
        {
            TelResiveBF calls = new TelResiveBF();
            calls.AddResiveTel("2026-03-01", "1", "Zs", "", "", "", "", 1);
            calls.AddResiveTel("2026-05-01", "2", "Ls", "", "", "", "", 1);
            // The bound 2026-04-01 splits the calls dated 2026-03-01 and 2026-05-01, leaving one
            // row.
            Assert.Single(calls.Search("2026-04-01", "", "", 1).Rows);

            // Searching by "Z" finds only the Zs call; its ID drives the update and delete below.
            string id = One(calls.Search("", "", "Z", 1), "ID").ToString();
            calls.UpdateResiveTel(id, "2026-03-02", "1", "Zs", "", "", "ok", "");
            Assert.Equal("ok", calls.GetItemByID(id).Rows[0]["Result"]);
            calls.DelItemByID(id);
            Assert.Single(calls.GetAllitems(1).Rows);
        }

        [Fact]
        public void DissensionsStatesSearchAndStaff()
        {
            ResolveAntiBF bf = new ResolveAntiBF();
            string zs = AddStaff("Zs"), ls = AddStaff("Ls");
            // The two GUIDs are two staff members; v1 names zs then ls, v2 names ls twice. The
            // last arguments give v1 state 0 and v2 state 1.
            bf.AddDissension("v1", "2026-03-01", "land", "", "", 1, DateTime.Now, new Guid(zs), new Guid(ls), 0);
            bf.AddDissension("v2", "2026-05-01", "nb", "", "", 1, DateTime.Now, new Guid(ls), new Guid(ls), 1);
            // zs appears only on v1, so filtering by zs returns one row; by state 1 and ls only v2
            // matches.
            Assert.Single(bf.GetAllDissension(1, zs).Rows);
            Assert.Single(bf.GetDissensionByState(1, 1, ls).Rows);

            // "la" matches v1's "land" but not v2's "nb".
            string id = bf.SearchResolveAnti("la", "", "", "", 1).Rows[0]["ID"].ToString();
            bf.EditDissension(id, "v1", "2026-03-01", "land", "ok", "", 1);
            bf.ChangeState(id, 1, "1");
            DataRow row = bf.GetDissensionById(id, 1).Rows[0];
            Assert.Equal("ok", row["Result"]);
            // ExamineStaffName comes from the second staff member given when v1 was added, ls.
            Assert.Equal("Ls", row["ExamineStaffName"]);
            // After ChangeState sets v1 to 1, the test expects the "1" search to match both v1 and
            // v2.
            Assert.Equal(2, bf.SearchResolveAnti("", "1", "", "", 1).Rows.Count);
            // Only v2, dated 2026-05-01, lies between 2026-04-01 and 2026-05-31.
            Assert.Single(bf.SearchResolveAnti("", "", "2026-04-01", "2026-05-31", 1).Rows);
            bf.DeleteAssetsByID(id, 1);
            Assert.Single(bf.GetAllDissension(1, "").Rows);

            // The first call passes a comma-separated list of two ids and the second repeats ls;
            // two rows are expected, so the repeated id does not add a third.
            bf.AddStaffByType(zs + "," + ls, 1);
            bf.AddStaffByType(ls, 1);
            Assert.Equal(2, bf.GetAllStaff(1).Rows.Count);
            Assert.Empty(bf.GetAllStaff(2).Rows);
        }

        [Fact]
        public void SubTasksGoToUnitsThatReportWithFiles()
        {
            Assign.SubTask sub = new Assign.SubTask();
            Guid t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            DateTime day = DateTime.Today;
            // Both Create overloads are used, one with separate fields and one with a SubTaskInfo,
            // and the two are expected to give equivalent rows.
            sub.Create(t1, "a", day, day);
            sub.Create(new SubTaskInfo { ID = t2, content = "b", AssignDate = day, DemandDate = day });
            Assert.Equal(2, sub.GetSubTasks().Count);
            SubTaskInfo info = sub.GetSubTask(t1);
            info.content = "c";
            sub.Change(info);
            Assert.Equal("c", sub.GetSubTask(t1).content);
            // Cancel is tried with the info object and with the bare id, and both remove their
            // sub-task.
            sub.Cancel(info);
            sub.Cancel(t2);
            Assert.Empty(sub.GetSubTasks());

            // The test expects four sub-units to be present before any are added here.
            Assert.Equal(4, letters.GetAllSubUnit().Rows.Count);
            Assign.SubUnitTask units = new Assign.SubUnitTask();
            units.Add(t1, 1);
            units.Add(t1, 2);
            // Index 1 is the second unit task, the one for unit 2, and the test expects its unit
            // name to be joined in.
            Assert.Equal("一分中心", units.GetUnitTasks(t1)[1].SubUnitName);
            units.Del(t1, 1);
            Assert.Single(units.GetUnitTasks(t1));
            // Del with only the task id removes every remaining unit for it.
            units.Del(t1);
            Assert.Empty(units.GetUnitTasks(t1));

            Assign.SubUnitReport reports = new Assign.SubUnitReport();
            reports.Add(new SubUnitReportInfo { TaskID = t1, UnitID = 1, Content = "done", ReportDate = day });
            // The attachment for unit 2 is added before unit 2's report; the report added later
            // still reads back with its content, and the attachment stays with it.
            reports.AddAtt(t1, 1, "1.doc", new byte[] { 1, 2, 3 }, "doc");
            reports.AddAtt(t1, 2, "2.xls", new byte[] { 4 }, "xls");
            reports.Add(new SubUnitReportInfo { TaskID = t1, UnitID = 2, Content = "late", ReportDate = day });
            Assert.Equal("late", reports.GetReport(t1, 2).Content);
            SubUnitReportInfo report = reports.GetReport(t1, 1);
            Assert.Equal("done", report.Content);
            // GetReport returns the attachment bytes stored for that task and unit in Att.
            Assert.Equal(new byte[] { 1, 2, 3 }, report.Att);
            reports.Del(t1, 1);
            // GetReport gives null when no report exists for the pair.
            Assert.Null(reports.GetReport(t1, 1));
            // After unit 1's report is deleted, only unit 2's report remains, carrying the file
            // name from the attachment added before the report.
            Assert.Equal("2.xls", reports.GetReports(t1).Single().FileName);
        }

        [Fact]
        public void DisputesOfAMonthlyInvestigation()
        {
            Assert.Equal("邻里", new Disputes.DisputeCategory().GetCategorys()[1].CategoryName);

            Disputes.Investigation inves = new Disputes.Investigation();
            Guid march = Guid.NewGuid();
            // Investigations are keyed by the number 7 and a date; lookups below give that number,
            // a month and a year.
            inves.Create(march, 7, new DateTime(2026, 3, 15));
            inves.Create(Guid.NewGuid(), 7, new DateTime(2026, 4, 15));
            Assert.Equal(march, inves.GetInves(7, 3, 2026).I_ID);
            // No investigation exists for March 2025, so GetInves returns null rather than
            // throwing.
            Assert.Null(inves.GetInves(7, 3, 2025));

            Disputes.Dispute disputes = new Disputes.Dispute();
            DisputeInfo a = new DisputeInfo { D_ID = Guid.NewGuid(), I_ID = march, C_ID = 1 };
            disputes.Create(a);
            disputes.Create(new DisputeInfo { D_ID = Guid.NewGuid(), I_ID = march, C_ID = 2, Content = "b" });
            a.Result = "ok";
            disputes.Update(a);
            DisputeInfo read = disputes.GetDispute(a.D_ID);
            Assert.Equal("ok", read.Result);
            // The category name is joined from C_ID 1 on read.
            Assert.Equal("婚姻家庭", read.CategoryName);
            disputes.Del(a.D_ID);
            // After deleting a, only the second dispute of the March investigation remains.
            Assert.Equal("b", disputes.GetDisputes(march).Single().Content);
        }

        private readonly TaskBF tasks = new TaskBF();

        /// <summary>
        /// Adds a task with a new GUID string as its id and 1 as the fourth argument; actors is a
        /// comma-separated list of staff ids, and the returned string is used as the task id.
        /// </summary>
        private string AddTask(string name, string actors, string sender, string state = "", int enterprise = 1)
        {
            return tasks.AddTask(name, "", Guid.NewGuid().ToString(), 1, actors, sender, enterprise, state);
        }

        /// <summary>
        /// Single throws unless the table has exactly one row, so this both checks the count and
        /// returns the column.
        /// </summary>
        private static object One(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Single()[column];
        }

        [Fact]
        public void TasksWithAssigneesReadersAndAttachments()
        {
            string boss = AddStaff("Boss"), zs = AddStaff("Zs"), ls = AddStaff("Ls");
            string t1 = AddTask("t1", zs + "," + ls, boss), t2 = AddTask("t2", ls, boss);
            // With "1", GetAllTask lists tasks the user acts on: zs acts only on t1.
            Assert.Equal("t1", One(tasks.GetAllTask(zs, 1, "1"), "TaskName"));
            Assert.Equal(2, tasks.GetTaskPerson(t1).Rows.Count);

            Guid module = Guid.NewGuid(), position = Guid.NewGuid(), power = Guid.NewGuid();
            // Links zs to a position holding a power in the new module, so only zs, and not ls,
            // counts as a receiver of that module's items.
            SQLHelper.ExecuteNonQuery("insert into StaffPosition values(@S,@P); insert into Power(Power_ID,Module_ID) values(@W,@M); insert into PositionPower values(@P,@W)",
                "@S", zs, "@P", position, "@W", power, "@M", module);
            Assert.Equal("Zs", One(tasks.GetEachItemRecieveUser(t1, module.ToString()), "RealName"));

            // Passing t1's id with 0 instead of 1 is expected to rewrite t1 in place: its name
            // becomes t1b and its actor list is replaced by Ls alone.
            tasks.AddTask("t1b", "", t1, 0, ls, boss, 1, "");
            tasks.SetTaskIsView(new Guid(t1));
            DataRow row = tasks.GetSingleTask(t1).Rows[0];
            Assert.Equal("t1b", row["TaskName"]);
            Assert.Equal("Boss", row["RealName"]);
            Assert.Equal(true, row["IsView"]);
            Assert.Equal("Ls", One(tasks.GetTaskPerson(t1), "RealName"));

            tasks.AddAttach("r1.doc", t1, "1.doc");
            string attach = tasks.GetAttachByTaskID(t1).Rows[0]["AttachID"].ToString();
            Assert.Equal("1.doc", tasks.GetSingleTaskAttach(attach).Rows[0]["TrueName"]);
            tasks.DeleteAttach(attach);
            Assert.Empty(tasks.GetAttachByTaskID(t1).Rows);

            // DeleteTask is expected to return 1 for the one task removed.
            Assert.Equal(1, tasks.DeleteTask(t2, 1));
            // With "0" the list is of tasks the user sent; after t2 is deleted, boss has sent only
            // t1.
            Assert.Single(tasks.GetAllTask(boss, 1, "0").Rows);
        }

        [Fact]
        public void TaskReportsWithAttachments()
        {
            string zs = AddStaff("Zs"), task = Guid.NewGuid().ToString(), r1 = Guid.NewGuid().ToString(), r2 = Guid.NewGuid().ToString();
            // AddTaskReport returns the report id it was given.
            Assert.Equal(r1, tasks.AddTaskReport(task, "a", zs, 1, r1));
            tasks.AddTaskReport(task, "b", zs, 1, r2);
            Assert.Equal("Zs", tasks.GetAllReportByTaskID(task).Rows[1]["RealName"]);
            // Reusing id r1 with 0 in place of 1 is expected to overwrite that report, so its
            // content becomes "c" and no third report is added.
            tasks.AddTaskReport(task, "c", zs, 0, r1);
            Assert.Equal("c", tasks.GetSingleReportByID(r1).Rows[0]["Content"]);

            tasks.AddReportAttach("r.doc", r1, "1.doc");
            tasks.DeleteReportAttach(tasks.GetAttachByReportID(r1).Rows[0]["AttachID"].ToString());
            Assert.Empty(tasks.GetAttachByReportID(r1).Rows);
            tasks.DeleteTaskReport(r2);
            // Deleting r2 leaves only r1 for the task.
            Assert.Single(tasks.GetAllReportByTaskID(task).Rows);
        }

        [Fact]
        public void SimpleTasksAndTheirLinkToTasks()
        {
            string boss = AddStaff("Boss"), zs = AddStaff("Zs"), ls = AddStaff("Ls");
            string other = Guid.NewGuid().ToString(), task = Guid.NewGuid().ToString();
            // AddTask_Other returns the id it was given and splits the actor list into two person
            // rows.
            Assert.Equal(other, tasks.AddTask_Other("a", "", other, zs + "," + ls, boss));
            Assert.Equal(2, tasks.GetTaskOtherPersonByID(other).Rows.Count);
            // The update replaces the person list with ls alone.
            tasks.UpdateTask_Other(other, "b", "", ls);
            Assert.Equal("Ls", One(tasks.GetTaskOtherPersonByID(other), "RealName"));

            tasks.AddTaskwithOther(other, task, 2, ls);
            // UpdateTaskwithOther replaces the actor stored with the link, ls, by zs.
            tasks.UpdateTaskwithOther(other, zs);
            DataRow row = tasks.GetSingleTaskOtherByID(other).Rows[0];
            Assert.Equal("b", row["Title"]);
            Assert.Equal("Boss", row["SenderName"]);
            Assert.Equal(task, row["TaskID"]);
            Assert.Equal(zs, row["ActorsID"]);

            tasks.AddOtherAttach("r.doc", other, "1.doc");
            // The simple task's attachment is expected to be found through the task attachment
            // lookup by its id.
            Assert.Single(tasks.GetAttachByTaskID(other).Rows);
        }

        [Fact]
        public void TaskSearchByNameStateDateAndUser()
        {
            string urgent = Guid.NewGuid().ToString(), me = AddStaff("Boss"), zs = AddStaff("Zs");
            new StateBF().AddTypeName(new Guid(urgent), "hot", 1);
            // Only road1 gets the "hot" type; rep is sent by zs to me, bridge belongs to
            // enterprise 2, and road3 is deleted at once.
            AddTask("road1", zs, me, urgent);
            AddTask("tree", "", me);
            AddTask("rep", me, zs);
            AddTask("bridge", "", me, "", 2);
            tasks.DeleteTask(AddTask("road3", "", me), 1);

            // me is involved in road1, tree and rep in enterprise 1, so three; road3 is deleted,
            // so "road" matches only road1.
            Assert.Equal(3, tasks.SearchAllTask(me, 1, "").Rows.Count);
            Assert.Single(tasks.SearchAllTask(me, 1, "road").Rows);
            // "1" lists tasks me acts on, so only rep; "0" lists tasks me sent, road1 and tree.
            Assert.Equal("rep", One(tasks.GetAllTask(me, 1, "1"), "TaskName"));
            Assert.Equal(2, tasks.GetAllTask(me, 1, "0").Rows.Count);
            Assert.Equal("hot", One(tasks.SearchAllTaskByState(me, 1, urgent), "TypeName"));
            // An empty state matches all three tasks.
            Assert.Equal(3, tasks.SearchAllTaskByState(me, 1, "").Rows.Count);
            // All tasks were added today, so a range of today alone holds all three and a past
            // range holds none.
            Assert.Equal(3, tasks.SearchAllTaskByDate(me, 1, DateTime.Today, DateTime.Today).Rows.Count);
            Assert.Empty(tasks.SearchAllTaskByDate(me, 1, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1)).Rows);
        }

        [Fact]
        public void TaskTypesAreAddedCheckedEditedAndDeleted()
        {
            StateBF states = new StateBF();
            Guid a = Guid.NewGuid();
            states.AddTypeName(a, "hot", 1);
            states.AddTypeName(Guid.NewGuid(), "low", 1);
            Assert.Equal(2, states.BindTypeName(1).Rows.Count);
            // CheckTypeName counts names per enterprise: "hot" exists once under 1 and not under
            // 2.
            Assert.Equal(1, states.CheckTypeName("hot", 1));
            Assert.Equal(0, states.CheckTypeName("hot", 2));

            states.EditTypeName(a, "top");
            Assert.Equal("top", states.getTypeNameByID(a).Rows[0]["TypeName"]);
            // DeleteTypeName is expected to return 1 for the one row removed, leaving "low".
            Assert.Equal(1, states.DeleteTypeName(a.ToString()));
            Assert.Single(states.BindTypeName(1).Rows);
        }
    }
}
