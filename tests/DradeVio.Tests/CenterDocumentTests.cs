/*
 * Runs the training centre's document facades against a database: outgoing documents are drafted,
 * routed by steps, annotated, withdrawn, sent back, searched and forwarded, and incoming ones are
 * registered, passed on, finished and searched. Adjuncts, archive records and archive lending are
 * also covered. Each test inserts its own Staff rows, then chains calls whose results feed the
 * next, so the order of calls inside a test carries the scenario.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ArchivesManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ArchivesManagement;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.CenterFlowEx;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ReciveDoc;
using Quavador.BraroVan.DradeVio.DataAccess;
using Quavador.BraroVan.DradeVio.Model;
using Xunit;

namespace DradeVio.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test method gets fresh facades and a
    /// fresh dept.
    /// </summary>
    public class CenterDocumentTests : TestDatabase
    {
        private readonly SentDocBF sent = new SentDocBF();
        private readonly ReciveDocBF recive = new ReciveDocBF();
        /// <summary>
        /// Every staff row one instance creates shares this random department id.
        /// </summary>
        private readonly string dept = Guid.NewGuid().ToString();

        /// <summary>
        /// Adds a staff member in enterprise 1 under dept and returns the new id. The functionary
        /// value is stored as IsFunctionary.
        /// </summary>
        private string Staff(string name, int functionary = 0)
        {
            string id = Guid.NewGuid().ToString();
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,RealName,Department_ID,Enterprise_ID,IsFunctionary) values(@ID,@Name,@D,1,@F)",
                "@ID", id, "@Name", name, "@D", dept, "@F", functionary);
            return id;
        }

        /// <summary>
        /// Sorts one column's values as strings, so asserts don't depend on the row order a query
        /// returns. The expected arrays follow the default string comparison.
        /// </summary>
        private static string[] Col(DataTable t, string column)
        {
            return t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Creates a draft with a fresh id through AddDocument and returns that id.
        /// </summary>
        private string Draft(string staff, string title, string no, DateTime date)
        {
            string id = Guid.NewGuid().ToString();
            sent.AddDocument(id, 0, staff, 0, 0, title, date, no);
            return id;
        }

        [Fact]
        public void DelegationsAndPhrasesAreThoseTheUnitiveFlowWrites()
        {
            string zhang = Staff("张三"), li = Staff("李四"), wang = Staff("王五");
            // Named in full to reach the UnitiveDocument flow's SentDocBF. The asserts then read
            // through the field's SentDocBF what this one wrote.
            var unitive = new Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.FlowEx.SentDocBF();
            unitive.AddWeiTuoThing(zhang, li);
            unitive.AddWeiTuoThing(wang, li);
            unitive.Addshortcut("同意", DateTime.Now, zhang);
            // Delegations from two staff onto li give li a list of both delegators.
            Assert.Equal(new[] { "张三", "王五" }, Col(sent.GetWeituoRestStaff(li), "RealName"));
            Assert.Equal(new[] { "同意" }, Col(sent.Getshortcut(zhang), "Dis"));
        }

        [Fact]
        public void SentDocumentsAreDraftedSentPostiledAndDeleted()
        {
            string zhang = Staff("张三"), li = Staff("李四"), wang = Staff("王五", 1);
            string a = Draft(zhang, "通知", "培发1号", DateTime.Today), b = Draft(zhang, "计划", "培发2号", DateTime.Today);
            Assert.Equal(2, sent.GetMyDraft(zhang).Rows.Count);
            sent.UpdateDocument(a, 0, zhang, 1, 0, "培训通知", DateTime.Today, "培发1号");
            Assert.Equal("培训通知", sent.GetDocument(a).Rows[0]["Title"]);
            Assert.Equal("张三", sent.GetDocument(a).Rows[0]["RealName"]);
            // wang is the only staff created with IsFunctionary 1, and he is the only name
            // expected.
            Assert.Equal(new[] { "王五" }, Col(sent.GetFunctionary(zhang, 1), "RealName"));

            // The step's receivers go in as one comma-joined id string. After sending, a leaves
            // the drafts: only b remains in GetMyDraft, and a shows in GetMydDocument.
            sent.AddStep(1, zhang, "审阅", li + "," + wang, a);
            sent.SendDocument(a, li + "," + wang, 1, 1, 0);
            Assert.Equal(new[] { "计划" }, Col(sent.GetMyDraft(zhang), "Title"));
            Assert.Equal(new[] { "培训通知" }, Col(sent.GetMydDocument(zhang), "Title"));
            Assert.Single(sent.GetMyPostil(li).Rows);
            Assert.Equal(1, sent.GetStepIDByDocID(a));
            Assert.Equal(new[] { "李四", "王五" }, Col(sent.GetStaffByDocID(a), "RealName"));
            Assert.Equal(DBNull.Value, sent.GetReceivTimeAndSentTime(1, a).Rows[0]["SentTime"]);

            // li and wang answer with empty text and different last arguments, and they read back
            // as 同意 and 不同意. For a blank postil, the shown text therefore follows that argument.
            // zhang's note is recorded although he was no receiver.
            sent.AddPostil(a, li, "", 1, 0);
            sent.AddPostil(a, wang, "", 1, 1);
            sent.AddPostil(a, zhang, "请办理", 1, 0);
            Assert.Equal(new[] { "不同意", "同意" }, Col(sent.GetPostilByStepIDForShow(a, 1), "PostilContent"));
            Assert.Equal(new[] { "请办理" }, Col(sent.GetMyAllPostil(zhang), "PostilContent"));
            Assert.Empty(sent.GetMyPostil(li).Rows);
            Assert.Equal(2, sent.GetPostiler(a, 1).Rows.Count);
            // SentTime was DBNull before the postils and is filled after them.
            Assert.NotEqual(DBNull.Value, sent.GetReceivTimeAndSentTime(1, a).Rows[0]["SentTime"]);
            Assert.Single(sent.GetPostiledDocument(wang).Rows);
            DataRow sum = sent.GetSumStepStaffByDocID(a).Rows[0];
            Assert.Equal("审阅", sum["StepName"]);
            // Convert.ToInt64 lets the count asserts hold whatever integer type the columns come
            // back as.
            Assert.Equal(2L, Convert.ToInt64(sum["StaffCount"]));
            Assert.Equal(2L, Convert.ToInt64(sum["ReadCount"]));

            sent.AddFiles(Guid.NewGuid().ToString(), a, "正文.doc", 10, "/f/1.doc");
            string file = Guid.NewGuid().ToString();
            sent.AddFiles(file, a, "附件.doc", 20, "/f/2.doc");
            Assert.Equal(2, sent.GetAllFiles(a).Rows.Count);
            Assert.Equal("附件.doc", sent.GetOneFiles(file).Rows[0]["FileName"]);
            sent.DelFiles(file);
            Assert.Single(sent.GetAllFiles(a).Rows);

            sent.DelDoc(b);
            Assert.Empty(sent.GetMyDraft(zhang).Rows);
            Assert.Single(sent.GetAllManagerDoc().Rows);
        }

        [Fact]
        public void SentDocumentsAreWithdrawnSentBackSearchedAndPassedOn()
        {
            string zhang = Staff("张三"), li = Staff("李四"), wang = Staff("王五");
            string a = Draft(zhang, "通知", "培发1号", new DateTime(2026, 3, 5));
            sent.AddStep(1, zhang, "审阅", li, a);
            sent.SendDocument(a, li, 1, 1, 0);
            // Withdrawn before anyone answered, a returns to the drafts and step 1 is gone.
            sent.PostDocument(zhang, a);
            Assert.Single(sent.GetMyDraft(zhang).Rows);
            Assert.Empty(sent.GetStep(a, 1).Rows);

            sent.AddStep(1, zhang, "审阅", li, a);
            sent.SendDocument(a, li, 1, 1, 0);
            sent.AddPostil(a, li, "", 1, 0);
            sent.AddStep(2, li, "签发", wang, a);
            sent.SendDocument(a, wang, 2, 2, 0);
            // After li answered and step 2 went out, PostDocument leaves the document at step 2.
            sent.PostDocument(zhang, a);
            Assert.Equal(2, sent.GetStepIDByDocID(a));
            Assert.Equal(new[] { "审阅" }, Col(sent.GetStepForBack(a, 2), "StepName"));
            Assert.Equal("李四", sent.GetStep(a, 2).Rows[0]["RealName"]);

            // Sending back to step 1 drops wang's pending item, gives li a fresh one, clears step
            // 1's postilers and resets Step_ID to 1.
            sent.BackDocument(a, 1);
            Assert.Equal(1, sent.GetStepIDByDocID(a));
            Assert.Empty(sent.GetMyPostil(wang).Rows);
            Assert.Single(sent.GetMyPostil(li).Rows);
            Assert.Single(sent.GetReceiver(a, 1).Rows);
            Assert.Empty(sent.GetPostiler(a, 1).Rows);
            Assert.Equal(1, Convert.ToInt32(sent.GetDocument(a).Rows[0]["Step_ID"]));

            Draft(zhang, "草稿", "培发3号", new DateTime(2026, 3, 5));
            // The same-day draft is not found, so SearchEndDoc leaves drafts out. The date bounds
            // include their own day and the number matches by part. A later start date, another
            // number, or a first argument of 2 each find nothing.
            Assert.Single(sent.SearchEndDoc(1, "", "", "").Rows);
            Assert.Single(sent.SearchEndDoc(1, "2026-03-05", "2026-03-05", "1号").Rows);
            Assert.Empty(sent.SearchEndDoc(1, "2026-03-06", "", "").Rows);
            Assert.Empty(sent.SearchEndDoc(1, "", "", "2号").Rows);
            Assert.Empty(sent.SearchEndDoc(2, "", "", "").Rows);

            // Forwarding creates a received-document row whose FromDoc_ID points back at a.
            sent.SendDocToOther(a, 7, "", "通知", "培发1号", 1);
            DataRow other = recive.GetAllDocOutSide().Rows[0];
            Assert.Equal("通知", other["FileTitle"]);
            Assert.Equal(a, other["FromDoc_ID"]);
            Assert.Empty(recive.GetAllDocByEventID("").Rows);
        }

        /// <summary>
        /// eventId is the value GetAllDocByEventID filters on. A null eventId matches nothing.
        /// </summary>
        private string Register(string staff, string title, string no, string eventId = "")
        {
            string id = Guid.NewGuid().ToString();
            recive.AddDocInfo(id, no, 0, new DateTime(2026, 3, 5), "教育局", "文1", "", title, "普通", "", staff, 1, eventId, 1);
            return id;
        }

        [Fact]
        public void ReceivedDocumentsAreRegisteredEditedAndDeleted()
        {
            string zhang = Staff("张三");
            string a = Register(zhang, "通知", "收1"), b = Register(zhang, "计划", "收2");
            Assert.Equal(2, recive.GetAllDocInfo().Rows.Count);
            Assert.Equal(2, recive.GetMydDocument(zhang).Rows.Count);
            recive.UpdateDocInfo(a, "收1", 1, new DateTime(2026, 3, 6), "人事局", "文1", "", "会议通知", "秘密", "", zhang, 1, 1);
            DataRow row = recive.GetSingleDocInfo(a).Rows[0];
            Assert.Equal("会议通知", row["FileTitle"]);
            Assert.Equal("张三", row["RealName"]);
            recive.DeleteDocInfo(b);
            Assert.Single(recive.GetAllDocInfo().Rows);

            recive.AddFiles(Guid.NewGuid().ToString(), a, "正文.doc", 10, "/f/1.doc");
            string file = Guid.NewGuid().ToString();
            recive.AddFiles(file, a, "附件.doc", 20, "/f/2.doc");
            Assert.Equal("附件.doc", recive.GetSingleFiles(file).Rows[0]["FileName"]);
            recive.DelFiles(file);
            Assert.Single(recive.GetAllFiles(a).Rows);

            string ev = Guid.NewGuid().ToString();
            Register(zhang, "事件", "收3", ev);
            Assert.Single(recive.GetAllDocByEventID(ev).Rows);
            Assert.Empty(recive.GetAllDocByEventID(null).Rows);
        }

        [Fact]
        public void ReceivedDocumentsAreRoutedPostiledAndFinished()
        {
            string zhang = Staff("张三"), li = Staff("李四"), wang = Staff("王五"), zhao = Staff("赵六");
            string a = Register(zhang, "通知", "收1");
            Register(zhang, "计划", "收2");
            // Sending opens step 1 and already prepares a step 2 row. Only a is running, because
            // the second registration was never sent.
            recive.SendDocInfo(a, li + "," + wang);
            Assert.Equal(1, recive.GETNowStep(a));
            Assert.Equal(2, Convert.ToInt32(recive.GetNextStep(a).Rows[0]["StepID"]));
            Assert.Single(recive.GetMyPostil(li).Rows);
            Assert.Single(recive.GetAllRuningDoc(1).Rows);

            // PostilDocInfo returns 1 while the document stays in flow and 0 on the call that
            // finishes it. li's blank answer is stored as 已阅. The step stays at 1 until wang
            // answers.
            Assert.Equal(1, recive.PostilDocInfo(li, a, 1, "", ""));
            Assert.Equal(1, recive.GetStepIDByDocID(a));
            Assert.Equal("已阅", recive.GetPostilByStepID(a, 1).Rows[0]["PostilDesc"]);
            // wang names zhao as the next staff, which fills step 2's receivers.
            Assert.Equal(1, recive.PostilDocInfo(wang, a, 1, zhao, "请赵阅"));
            Assert.Equal(new[] { zhao }, Col(recive.GetNextStaffstr(a, 1), "Staff_IDStr"));
            Assert.Equal(new[] { "赵六" }, Col(recive.GetReceiver(a, 2), "RealName"));
            Assert.Equal(0, recive.ReciveIDIsPass(a));

            // zhao's send-back opens step 3.
            recive.BackDocInfo(zhao, a, 2, wang, "退回");
            Assert.Equal(3, recive.GETNowStep(a));
            Assert.Equal(new[] { "1", "2", "3" }, Col(recive.GetAllBackStep(a), "StepID"));
            recive.DelNextstr(a, 2);
            recive.SendDocInfo(a, wang);
            // After clearing step 2's next-staff string and sending again, wang's answer with no
            // next staff finishes the document.
            Assert.Equal(0, recive.PostilDocInfo(wang, a, 3, "", "办结"));
            Assert.Equal(1, recive.ReciveIDIsPass(a));
            Assert.Equal(new[] { "李四", "王五", "赵六" }, Col(recive.GetSumStepStaffByDocID(a), "RealName"));
            Assert.Single(recive.GetMyPostiled(zhao).Rows);
            Assert.Single(recive.GetPostiledDocument(zhang).Rows);
            Assert.Empty(recive.GetAllRuningDoc(1).Rows);

            Assert.Single(recive.SearchFinishRuningDoc("", "", "", "", 1).Rows);
            // Finished documents are filtered by part of the title, by number, and by a date range
            // that includes its end day. b, which was never finished, is not found.
            Assert.Single(recive.SearchFinishRuningDoc("通", "收1", "2026-03-05", "2026-03-05", 1).Rows);
            Assert.Empty(recive.SearchFinishRuningDoc("计划", "", "", "", 1).Rows);
            Assert.Empty(recive.SearchFinishRuningDoc("", "", "2026-03-06", "", 1).Rows);

            // Deleting the running document also deletes its registration, and GETNowStep then
            // gives 0.
            recive.DelRuningDoc(a);
            Assert.Single(recive.GetAllDocInfo().Rows);
            Assert.Equal(0, recive.GETNowStep(a));
        }

        [Fact]
        public void AdjunctsAreAddedListedAndDeleted()
        {
            AdjunctBF adjuncts = new AdjunctBF();
            adjuncts.AddAdjunct("r1.doc", "rec1", "一.doc");
            adjuncts.AddAdjunct("r2.doc", "rec1", "二.doc");
            adjuncts.AddAdjunct("r3.doc", "rec2", "三.doc");
            DataTable all = adjuncts.GetAllAdjunctID("rec1");
            Assert.Equal(2, all.Rows.Count);
            // The key is taken from the first listed row, which is expected to be the first
            // adjunct added.
            string key = all.Rows[0]["CenterTrainingKey"].ToString();
            Assert.Equal("r1.doc", adjuncts.GetSingleAdjunct(key).Rows[0]["RandomName"]);
            adjuncts.DelSingleAdjunct(key);
            Assert.Single(adjuncts.GetAllAdjunctID("rec1").Rows);
            // Deleting all of rec1 leaves rec2's adjunct.
            adjuncts.DelAllByAdjunctID("rec1");
            Assert.Empty(adjuncts.GetAllAdjunctID("rec1").Rows);
            Assert.Single(adjuncts.GetAllAdjunctID("rec2").Rows);
        }

        [Fact]
        public void ArchivesManageIsAddedListedAndDeleted()
        {
            ArchivesManageBF manage = new ArchivesManageBF();
            string a = Guid.NewGuid().ToString();
            manage.AddArchivesManage(a, "张三", "123", "培训", "男", "往来", "", Guid.NewGuid().ToString(), 1);
            manage.AddArchivesManage(Guid.NewGuid().ToString(), "李四", "456", "会议", "女", "往来", "", "", 1);
            Assert.Equal(2, manage.GetAllArchivesManage(1).Rows.Count);
            // Records are listed per enterprise, so enterprise 2 sees none.
            Assert.Empty(manage.GetAllArchivesManage(2).Rows);
            Assert.Equal("张三", manage.GetSingleArchivesManage(a).Rows[0]["Name"]);
            manage.DelArchivesManage(a);
            Assert.Equal(new[] { "李四" }, Col(manage.GetAllArchivesManage(1), "Name"));
        }

        [Fact]
        public void ArchivesAreKeptLentReturnedAndSearched()
        {
            ArchivalInfoBF info = new ArchivalInfoBF();
            ArichivalModel a = new ArichivalModel { ID = Guid.NewGuid().ToString(), RollNo = "1", RollName = "培训档案", Amount = 3, State = "在库", EnterPrise_ID = 1 };
            info.AddArchivalInfo(a);
            info.AddArchivalInfo(new ArichivalModel { ID = Guid.NewGuid().ToString(), RollNo = "2", RollName = "财务档案", Amount = 1, State = "在库", EnterPrise_ID = 1 });
            Assert.Equal(2, info.GetArchivalInfo(1).Rows.Count);
            a.Location = "二号柜";
            // Changing the same model object and updating writes Location to the row with that ID.
            info.UpdateArchivalInfo(a);
            Assert.Equal("二号柜", info.GetArchivalInfoById(a.ID, 1).Rows[0]["Location"]);
            Assert.Single(info.SearchArchivalInfo("培训", "", 1).Rows);

            string lend = Guid.NewGuid().ToString();
            // The lending marks the archive 借出, which both the state search and
            // GetArchivalInfoByState see. GetLendManagement matches part of the title, part of the
            // borrower and the lending date.
            info.UpdateLendManagement(lend, a.ID, a.RollName, "李四", "30天", 1, "张三", "2026-03-05", "借出", 1);
            Assert.Single(info.SearchArchivalInfo("", "借出", 1).Rows);
            Assert.Single(info.GetArchivalInfoByState(a.ID, "借出", 1).Rows);
            Assert.Single(info.GetLendManagement("培训", "李", "2026-03-05", 1).Rows);
            Assert.Empty(info.GetLendManagement("", "", "2026-03-06", 1).Rows);
            // A second call with the same lending id reads back with the new period.
            info.UpdateLendManagement(lend, a.ID, a.RollName, "李四", "60天", 1, "张三", "2026-03-05", "借出", 1);
            Assert.Equal("60天", info.GetLendManagementById(a.ID, "", 1).Rows[0]["LendPeriod"]);

            // Returning sets ReturnDate and restores 在库, so both archives count as in stock. A
            // later lending update keeps that ReturnDate.
            info.UpdateReturnManagement(a.ID, "2026-04-01", "在库", 1);
            Assert.Equal(2, info.SearchArchivalInfo("", "在库", 1).Rows.Count);
            Assert.Equal("2026-04-01", info.GetLendManagementById(a.ID, "在库", 1).Rows[0]["ReturnDate"]);
            info.UpdateLendManagement(lend, a.ID, a.RollName, "李四", "60天", 1, "王五", "2026-03-05", "在库", 1);
            Assert.Equal("2026-04-01", info.GetLendManagementById(a.ID, "在库", 1).Rows[0]["ReturnDate"]);
            info.DelLendManagement(lend);
            Assert.Empty(info.GetLendManagementById(a.ID, "", 1).Rows);

            // Archive attachments are AdjunctBF rows keyed by the archive ID.
            new AdjunctBF().AddAdjunct("r.doc", a.ID, "档案.doc");
            string key = info.GetSingleReportAttach(a.ID).Rows[0]["CenterTrainingKey"].ToString();
            info.DeleteSingleReportAttach(key);
            Assert.Empty(info.GetSingleReportAttach(a.ID).Rows);
            info.DelArchivalInfo(a.ID);
            Assert.Single(info.GetArchivalInfo(1).Rows);
        }
    }
}
