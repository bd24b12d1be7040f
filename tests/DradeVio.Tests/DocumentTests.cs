/*
 * Tests the unified-document facades for outgoing documents, incoming documents and archive
 * management against the test database. DocumentTestBase seeds two departments and four staff
 * through raw SQLHelper inserts and exposes their IDs as strings, the form the facades take.
 * SentDocTests drafts documents and walks them through flow steps, countersigning, postils,
 * delegation, distribution to other units, attachments and archiving. ReciveDocTests registers
 * incoming documents and routes them step by step to completion. DocumentManageTests covers
 * archive types, archived files with their attachments, and department principals.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.DocumentManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.FlowEx;
using Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.ReciveDoc;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;

namespace DradeVio.Tests
{
    /// <summary>
    /// xUnit builds a new test-class instance for each fact, so this constructor seeds fresh
    /// departments and staff with new Guids every time.
    /// </summary>
    public abstract class DocumentTestBase : TestDatabase
    {
        protected readonly Guid Office = Guid.NewGuid(), Finance = Guid.NewGuid();
        /// <summary>
        /// Zhang and Li are in Office, and Wang and Zhao in Finance. Li and Zhao are functionaries;
        /// Zhang and Wang are not.
        /// </summary>
        protected readonly string Zhang, Li, Wang, Zhao;

        protected DocumentTestBase()
        {
            AddDepartment(Office, "办公室");
            AddDepartment(Finance, "财务科");
            Zhang = AddStaff("张三", Office, 0);
            Li = AddStaff("李四", Office, 1);
            Wang = AddStaff("王五", Finance, 0);
            Zhao = AddStaff("赵六", Finance, 1);
        }

        private static void AddDepartment(Guid id, string name)
        {
            // SQLHelper takes the parameters as alternating name and value arguments after the SQL
            // text.
            SQLHelper.ExecuteNonQuery("insert into Department(Department_ID,Enterprise_ID,Department_Name,OrderID) values(@I,1,@N,1)", "@I", id, "@N", name);
        }

        private static string AddStaff(string name, Guid department, int functionary)
        {
            Guid id = Guid.NewGuid();
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,RealName,Department_ID,Enterprise_ID,IsFunctionary,OrderID) values(@I,@N,@D,1,@F,1)",
                "@I", id, "@N", name, "@D", department, "@F", functionary);
            // Returned as a string because the facades take staff IDs as strings, including
            // comma-joined lists of them.
            return id.ToString();
        }

        protected static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();
        }
    }

    public class SentDocTests : DocumentTestBase
    {
        private readonly SentDocBF sent = new SentDocBF();

        /// <summary>
        /// Drafts a document with a new ID and a flow ID of "flow-" plus the title. Only title,
        /// author, head type, number, event ID and date vary between drafts.
        /// </summary>
        private string Draft(string title, string staff, string headType = "红头", string docNo = "办1号", string eventId = "", DateTime? date = null)
        {
            string id = Guid.NewGuid().ToString();
            sent.AddDocument(id, "flow-" + title, 0, staff, 0, 0, title, "普通", "123", "办公室", "", "主题", "打字员", "核稿人", 2, date ?? new DateTime(2026, 3, 1),
                docNo, "主送", "抄送", headType, "文头", "文尾", 1, "说明", "", eventId);
            return id;
        }

        [Fact]
        public void DocumentAndBodyAreAddedEditedReadAndDeleted()
        {
            string a = Draft("通知一", Zhang, eventId: "ev1"), b = Draft("通知二", Zhang);
            // Both drafts stay on the author's draft list until they are sent.
            Assert.Equal(2, sent.GetMyDraft(Zhang).Rows.Count);

            sent.UpdateDocument(a, "flow-a", 0, Zhang, 0, 0, "通知改", "急", "456", "财务科", "主题", "", "", 3, DateTime.Today, "办2号", "", "", "红头", "", "", 1, "", "");
            DataRow row = sent.GetDocument(a).Rows[0];
            Assert.Equal("通知改", row["Title"]);
            // GetDocument brings in the author's RealName from Staff.
            Assert.Equal("张三", row["RealName"]);
            // GetFlowTitle looks the title up through the flow ID that the update set, "flow-a".
            Assert.Equal("通知改", sent.GetFlowTitle("flow-a"));

            sent.AddDocInfo(a, new byte[] { 1, 2 });
            // UpdateDocInfo replaces the stored body bytes rather than appending to them.
            sent.UpdateDocInfo(a, new byte[] { 3 });
            Assert.Equal(new byte[] { 3 }, (byte[])sent.GetDocInfo(a).Rows[0]["DocDesc"]);

            Assert.Single(sent.GetDocByEventID("ev1").Rows);
            // Draft b was also given an empty event ID, yet an empty lookup returns nothing, so
            // only a non-empty event ID matches.
            Assert.Empty(sent.GetDocByEventID("").Rows);

            sent.DelDoc(b);
            Assert.Equal(new[] { a }, Column(sent.GetMyDraft(Zhang), "Doc_ID"));
        }

        [Fact]
        public void SendingMovesADocumentFromDraftsToTheReceiversLists()
        {
            string d = Draft("请示", Zhang);
            // Records step 1 with its receivers as a comma-joined ID list, then sends to them,
            // which takes the document off the author's drafts.
            sent.AddStep(1, Zhang, "flow", "审核", Li + "," + Wang, d);
            sent.SendStep(d, Li + "," + Wang, "flow", 1);

            Assert.Empty(sent.GetMyDraft(Zhang).Rows);
            Assert.Single(sent.GetMydDocument(Li).Rows);
            Assert.Single(sent.GetMydDocument(Wang).Rows);
            Assert.Equal(1, sent.GetStepIDByDocID(d));
            Assert.Equal("审核", sent.GetStep(d, 1).Rows[0]["StepName"]);
            Assert.Equal(new[] { "张三" }, Column(sent.GetStepByStaffID(d), "RealName"));
            Assert.Equal(2, sent.GetStaffInStep(d).Rows.Count);
            // GetDocumentStatusByStaff returns 0 for a receiver who has not yet handled the
            // document, 1 once that receiver has posted it, and -1 for staff who are not in the
            // flow, such as Zhao.
            Assert.Equal(0, sent.GetDocumentStatusByStaff(Li, d));
            Assert.Equal(-1, sent.GetDocumentStatusByStaff(Zhao, d));

            sent.PostDocument(Li, d);
            Assert.Empty(sent.GetMydDocument(Li).Rows);
            Assert.Equal(1, sent.GetDocumentStatusByStaff(Li, d));
            // Of the step-1 receipt rows, only Li's has SentTime set, because Wang has not posted
            // yet.
            Assert.Single(sent.GetReceivTimeAndSentTime(1, d).Rows.Cast<DataRow>(), r => !(r["SentTime"] is DBNull));

            // step 2 in turn: Zhao first, then Li
            sent.AddStep(2, Wang, "flow", "签发", Zhao + "," + Li, d);
            // Within step 2, Zhao is sent first and Li second. Only Zhao sees the document until
            // Zhao posts it, and then it appears for Li.
            sent.SendDocument(d, Zhao, 2, 1, 1);
            sent.SendDocument(d, Li, 2, 2, 0);
            Assert.Single(sent.GetMydDocument(Zhao).Rows);
            Assert.Empty(sent.GetMydDocument(Li).Rows);
            sent.PostDocument(Zhao, d);
            Assert.Single(sent.GetMydDocument(Li).Rows);
            Assert.Equal(new[] { "1", "1" }, Column(sent.GetSumStepStaffByDocID(d), "ReadCount"));
            // Li is in both steps, so across the two steps there are three distinct staff.
            Assert.Equal(3, sent.GetStaffByDocID(d).Rows.Count);

            // The step before step 2 is step 1, and it is the only step available to send the
            // document back to.
            Assert.Equal("1", Column(sent.GetStrUpStep(d, 2), "Step_ID")[0]);
            Assert.Single(sent.GetStepForBack(d, 2).Rows);
            // Sending back to step 1 hands the document again to both step-1 receivers, including
            // Li, who had already posted it, and withdraws it from Zhao.
            sent.BackDocument(d, 1);
            Assert.Single(sent.GetMydDocument(Li).Rows);
            Assert.Single(sent.GetMydDocument(Wang).Rows);
            Assert.Empty(sent.GetMydDocument(Zhao).Rows);
            // Re-adding step 2 with Zhao alone replaces the earlier step-2 entries, which is why
            // GetStep then returns a single row and Li's list stays empty.
            sent.AddStep(2, Wang, "flow", "签发", Zhao, d);
            sent.SendDocument(d, Zhao, 2, 1, 1);
            Assert.Equal(0, sent.GetDocumentStatusByStaff(Zhao, d));
            Assert.Empty(sent.GetMydDocument(Li).Rows);
            Assert.Single(sent.GetStep(d, 2).Rows);

            // Finishing sets Doc_Status to 2 and clears Wang's pending copy. FaileDocument then
            // sets it to 3.
            sent.FinishDocument(d);
            Assert.Empty(sent.GetMydDocument(Wang).Rows);
            Assert.Equal(2, sent.GetDocument(d).Rows[0]["Doc_Status"]);
            sent.FaileDocument(d);
            Assert.Equal(3, sent.GetDocument(d).Rows[0]["Doc_Status"]);
        }

        [Fact]
        public void CountersignSignTypesAndSignIn()
        {
            string d = Draft("会签件", Zhang);
            // Countersigning is added in rounds: Li and Wang in round 1, Zhao in round 2.
            // GetNextHQStaff returns the earliest round that still has entries, so Zhao only
            // appears once both round-1 entries are deleted.
            sent.AddHq(d, Li + "," + Wang, 1);
            sent.AddHq(d, Zhao, 2);
            Assert.Equal(3, sent.GetHuiqian(d).Rows.Count);
            Assert.Equal(2, sent.GetNextHQStaff(d).Rows.Count);
            sent.DelHq(d, Li);
            sent.DelHq(d, Wang);
            Assert.Equal(new[] { "赵六" }, Column(sent.GetNextHQStaff(d), "RealName"));
            sent.DelAllHq(d);
            Assert.Empty(sent.GetHuiqian(d).Rows);

            // AddSignType returns the row it inserted.
            Assert.Single(sent.AddSignType(d, Li, "会签").Rows);
            Assert.Equal("会签", sent.GetSingleSignTypeByDocID(d).Rows[0]["StepName"]);
            sent.DelSignType(d);
            Assert.Empty(sent.GetSingleSignTypeByDocID(d).Rows);

            sent.SendStep(d, Li + "," + Wang, "flow", 1);
            // Signing in splits the step-1 receivers into signed and unsigned. Cancelling puts Li
            // back among the unsigned.
            sent.SignInDoc(Li, d);
            Assert.Equal(new[] { "李四" }, Column(sent.GetSignIner(d), "RealName"));
            Assert.Equal(new[] { "王五" }, Column(sent.GetUnSignIner(d), "RealName"));
            sent.CancelSignINDoc(Li, d);
            Assert.Equal(2, sent.GetUnSignIner(d).Rows.Count);
        }

        [Fact]
        public void PostilsGetDefaultOpinionsAndAreListedByStep()
        {
            string d = Draft("批注件", Zhang), other = Draft("其他", Zhang);
            sent.SendStep(d, Li, "flow", 1);
            // Empty postil content is replaced by a default opinion chosen by the fourth argument
            // (0 or 1), as the expected contents show. Text that is given, as in Wang's postil, is
            // kept.
            sent.AddPostil(d, Li, "", 0, 0);
            sent.AddPostil(d, Li, "", 1, 1);
            sent.SendStep(d, Wang, "flow", 2);
            sent.AddPostil(d, Wang, "请修改", 0, 1);
            // The countersign postil takes no step number, yet it is counted under step 2, the
            // step the document is then in.
            sent.AddPostilHuiqian(d, Zhao, "会签意见", 0);

            Assert.Equal(new[] { "同意", "不同意", "请修改", "会签意见" }, Column(sent.GetDocumentPostil(d), "PostilContent"));
            Assert.Equal(2, sent.GetPostilByStepID(d, 1).Rows.Count);
            // This query keeps only the step-1 postil that was added with a final argument above
            // zero.
            Assert.Equal(new[] { "不同意" }, Column(sent.GetPostilByStepIDDeger0(d, 1), "PostilContent"));
            // For step 2 it returns the latest postil, which is the countersign one rather than
            // Wang's.
            Assert.Equal(new[] { "会签意见" }, Column(sent.GetPostilByStepIDLastOne(d, 2), "PostilContent"));
            Assert.Equal(2, sent.GetPostilByStepIDForShow(d, 1).Rows.Count);
            Assert.Equal(2, sent.GetPostilByStepIDBack(d, 1).Rows.Count);
            Assert.Equal(new[] { "李四" }, Column(sent.GetPostiler(d, 1), "RealName"));
            Assert.Equal(2, sent.GetMyPostil(Li).Rows.Count);
            Assert.Equal(new[] { "批注件" }, Column(sent.GetPostiledDocument(Li), "Title"));
            // Postils added through AddPostilHuiqian carry IsHuiqian true.
            Assert.True((bool)sent.GetMyAllPostil(Zhao).Rows[0]["IsHuiqian"]);

            // Once the document is finished, Li's postils leave GetMyPostil but remain in
            // GetMyAllPostil.
            sent.FinishDocument(d);
            Assert.Empty(sent.GetMyPostil(Li).Rows);
            Assert.Equal(2, sent.GetMyAllPostil(Li).Rows.Count);
        }

        [Fact]
        public void DelegationsAreAddedListedAndDeleted()
        {
            // Zhang and Wang both delegate to Li. GetweiTuoStaff lists a person's delegate, and
            // GetWeituoRestStaff lists who delegated to that person.
            sent.AddWeiTuoThing(Zhang, Li);
            sent.AddWeiTuoThing(Wang, Li);
            Assert.Equal(new[] { "李四" }, Column(sent.GetweiTuoStaff(Zhang), "RealName"));
            Assert.Equal(new[] { "张三", "王五" }, Column(sent.GetWeituoRestStaff(Li), "RealName").OrderBy(n => n).ToArray());
            // Deletes by the delegation row's ID. Only Wang's delegation to Li remains.
            sent.DelWeituo(sent.GetweiTuoStaff(Zhang).Rows[0]["ID"].ToString());
            Assert.Empty(sent.GetweiTuoStaff(Zhang).Rows);
            Assert.Single(sent.GetWeituoRestStaff(Li).Rows);
        }

        [Fact]
        public void DocumentsAreDistributedToOtherUnits()
        {
            string a = Draft("分发一", Zhang), b = Draft("分发二", Zhang);
            // Distributes a to units 7 and 8 and b to unit 7, so unit 7 lists two documents and a
            // has two unit rows.
            sent.SendDocToOther(a, 7, "ev", "分发一", "办1号", 1);
            sent.SendDocToOther(a, 8, "ev", "分发一", "办1号", 1);
            sent.SendDocToOther(b, 7, "ev", "分发二", "办2号", 1);
            Assert.Equal(2, sent.GetFlowExOther(7).Rows.Count);
            Assert.Equal(2, sent.GetFlowExOtherForJB(7).Tables[0].Rows.Count);
            Assert.Equal(2, sent.GetOtherUnitByDocID(a).Rows.Count);

            // UpdateForOther returns the rows it changed, each now carrying the given StepID of 3.
            Assert.All(sent.UpdateForOther(b, Li, 3).Rows.Cast<DataRow>(), r => Assert.Equal(3, r["StepID"]));
            string id = sent.GetOtherUnitByDocID(b).Rows[0]["ID"].ToString();
            // UpdateIsReadOther marks the unit row read and returns it, with EditTime holding the
            // text that was passed in.
            DataRow read = sent.UpdateIsReadOther(id, "2026-03-02").Rows[0];
            Assert.True((bool)read["IsRead"]);
            Assert.Equal("2026-03-02", read["EditTime"]);
        }

        [Fact]
        public void AttachmentsTemplatesPhrasesAndSignatures()
        {
            string d = Draft("附件件", Zhang), f1 = Guid.NewGuid().ToString(), f2 = Guid.NewGuid().ToString();
            sent.AddFiles(f1, d, "a.doc", 10, "/up/a.doc");
            sent.AddFiles(f2, d, "b.doc", 20, "/up/b.doc");
            sent.AddDocInfo(d, new byte[] { 1, 2, 3 });
            Assert.Equal(2, sent.GetAllFiles(d).Rows.Count);
            // Passing "1" adds the body stored by AddDocInfo as a last entry with a fixed file
            // name, after the attachments.
            Assert.Equal(new[] { "a.doc", "b.doc", "正文" }, Column(sent.GetAllFilesAndZW(d, "1"), "FileName"));
            sent.DelFiles(f1);
            Assert.Equal(new[] { "b.doc" }, Column(sent.GetAllFilesForJB(d).Tables[0], "FileName"));
            Assert.Equal("/up/b.doc", sent.GetOneFiles(f2).Rows[0]["FilePath"]);

            sent.AddTemplate("t1", "模板一", "", DateTime.Today, Zhang, "/t1.doc", "t1.doc");
            sent.AddTemplate("t2", "模板二", "", DateTime.Today, Zhang, "/t2.doc", "t2.doc");
            // Only the remaining template is listed; GetOneTemplate reads its path by ID.
            sent.DeleteTemplate("t1");
            Assert.Equal(new[] { "模板二" }, Column(sent.GetAllTemplate(), "Template"));
            Assert.Equal("/t2.doc", sent.GetOneTemplate("t2").Rows[0]["DocPath"]);

            sent.AddSecSign("s1", "公章", "", DateTime.Today, Zhang, "/s1.png", "s1.png");
            Assert.Equal("公章", sent.GetSingleSecSign("s1").Rows[0]["SecSign"]);
            sent.DeleteSecSign("s1");
            Assert.Empty(sent.GetAllSecSign().Rows);

            // Shortcut phrases belong to a staff member, so Zhang's list does not include Li's
            // phrase. They are deleted by their integer ID.
            sent.Addshortcut("同意办理", DateTime.Now, Zhang);
            sent.Addshortcut("请阅", DateTime.Now, Li);
            DataTable mine = sent.Getshortcut(Zhang);
            Assert.Equal(new[] { "同意办理" }, Column(mine, "Dis"));
            sent.Deleteshortcut(Convert.ToInt32(mine.Rows[0]["ID"]));
            Assert.Empty(sent.Getshortcut(Zhang).Rows);
        }

        [Fact]
        public void ManagementArchivingAndSearch()
        {
            // a is a red-head document from Office staff and b a white-head document from Finance
            // staff, with different numbers and dates. The third draft is never sent or finished.
            string a = Draft("甲", Zhang, "红头", "办1号", date: new DateTime(2026, 1, 10));
            string b = Draft("乙", Wang, "白头", "财2号", date: new DateTime(2026, 2, 10));
            Draft("丙", Li);
            sent.SendStep(a, Li, "flow", 1);
            // Only a is in a flow, and only for enterprise 1.
            Assert.Single(sent.GetAllDoingDoc(1).Rows);
            Assert.Empty(sent.GetAllDoingDoc(2).Rows);
            sent.FinishDocument(a);
            sent.FinishDocument(b);

            Assert.Equal(new[] { "白头", "红头" }, Column(sent.GetType(1), "HeadType").OrderBy(t => t).ToArray());
            // The red-head listing counts both a and the unfinished draft, so it does not require
            // a finished document.
            Assert.Equal(2, sent.GetAllManagerDocByType("红头").Rows.Count);
            // Archiving a removes it from the manager list, leaving the other two, and adds it to
            // the archived list. SetGuiToBack restores it.
            sent.SetGui(a);
            Assert.Equal(2, sent.GetAllManagerDoc().Rows.Count);
            Assert.Equal(new[] { "甲" }, Column(sent.GetAllManagerDocGui(), "Title"));
            sent.SetGuiToBack(a);
            Assert.Equal(3, sent.GetAllManagerDoc().Rows.Count);

            // SearchEndDoc returns only finished documents, a and b. Its filters are head type,
            // start date, end date (matched on the same day), a number fragment and a department
            // ID.
            Assert.Equal(2, sent.SearchEndDoc("", 1, "", "", "", "").Rows.Count);
            Assert.Equal(new[] { "乙" }, Column(sent.SearchEndDoc("白头", 1, "", "", "", ""), "Title"));
            Assert.Equal(new[] { "乙" }, Column(sent.SearchEndDoc("", 1, "2026-02-01", "", "", ""), "Title"));
            Assert.Equal(new[] { "甲" }, Column(sent.SearchEndDoc("", 1, "", "2026-01-10", "", ""), "Title"));
            Assert.Equal(new[] { "甲" }, Column(sent.SearchEndDoc("", 1, "", "", "办", ""), "Title"));
            // Filtering by Finance finds b through its author's department.
            Assert.Equal(new[] { "乙" }, Column(sent.SearchEndDoc("", 1, "", "", "", Finance.ToString()), "Title"));
            Assert.Empty(sent.SearchEndDoc("", 2, "", "", "", "").Rows);

            // GetFunctionary returns the functionaries in the given staff member's department, so
            // Zhang gets Li. Across the enterprise there are two functionaries.
            Assert.Equal(new[] { "李四" }, Column(sent.GetFunctionary(Zhang, 1), "RealName"));
            Assert.Equal(2, sent.GetStaffIsFunctionary().Rows.Count);
        }
    }

    public class ReciveDocTests : DocumentTestBase
    {
        private readonly ReciveDocBF recive = new ReciveDocBF();

        /// <summary>
        /// Registers an incoming document as entered by Zhang under the given enterprise and
        /// returns its new ID.
        /// </summary>
        private string Register(string title, string no, string eventId = "", int enterprise = 1)
        {
            string id = Guid.NewGuid().ToString();
            recive.AddDocInfo(id, no, 0, new DateTime(2026, 3, 5), "上级", "文1", "一周", title, "秘密", "备注", Zhang, 1, eventId, enterprise);
            return id;
        }

        [Fact]
        public void IncomingDocumentsAreRegisteredEditedListedAndDeleted()
        {
            string a = Register("来文一", "收1", "ev1"), b = Register("来文二", "收2");
            Register("他单位", "收3", "", 2);
            // The out-side list is scoped by enterprise, so it shows two documents, while
            // GetAllDocInfo covers every enterprise and shows three.
            Assert.Equal(2, recive.GetAllDocOutSide(1).Rows.Count);
            Assert.Equal(3, recive.GetAllDocInfo().Rows.Count);

            recive.UpdateDocInfo(a, "收1-1", 0, DateTime.Today, "省厅", "文9", "三天", "来文改", "", "", Zhang, 2, 1);
            DataRow row = recive.GetSingleDocInfo(a).Rows[0];
            Assert.Equal("来文改", row["FileTitle"]);
            Assert.Equal("张三", row["RealName"]);

            Assert.Single(recive.GetAllDocByEventID("ev1").Rows);
            // As with outgoing documents, an empty event ID matches no document, even though b was
            // registered with one.
            Assert.Empty(recive.GetAllDocByEventID("").Rows);

            recive.AddFiles("f1", a, "a.pdf", 5, "/a.pdf");
            recive.AddFiles("f2", a, "b.pdf", 6, "/b.pdf");
            recive.DelFiles("f1");
            Assert.Equal(new[] { "b.pdf" }, Column(recive.GetAllFiles(a), "FileName"));
            Assert.Equal("/b.pdf", recive.GetSingleFiles("f2").Rows[0]["FilePath"]);

            recive.DeleteDocInfo(b);
            Assert.Equal(new[] { a }, Column(recive.GetAllDocOutSide(1), "ReciveID"));
        }

        [Fact]
        public void RoutingPostilsAndStates()
        {
            string r = Register("来文", "收1");
            // Routing to Li and Wang makes step 1. The document leaves the out-side list and joins
            // the handled and running lists.
            recive.SendDocInfo(r, Li + "," + Wang);
            Assert.Empty(recive.GetAllDocOutSide(1).Rows);
            Assert.Single(recive.GetAllHDocOutSide(1).Rows);
            Assert.Single(recive.GetAllRuningDoc(1).Rows);
            Assert.Single(recive.GetMydDocument(Li).Rows);
            Assert.Equal(2, recive.GetNextStep(r).Rows.Count);
            Assert.Equal(1, recive.GetStepIDByDocID(r));

            // PostilDocInfo returns 1. An empty description becomes the default shown here. Li's
            // turn ends, and Wang is still pending in step 1, so the document is not yet passed.
            Assert.Equal(1, recive.PostilDocInfo(Li, r, 1, "", ""));
            Assert.Equal(new[] { "已阅" }, Column(recive.GetPostilByStepID(r, 1), "PostilDesc"));
            Assert.Empty(recive.GetMydDocument(Li).Rows);
            Assert.Equal(new[] { "王五" }, Column(recive.GetNextStaffstr(r, 1), "RealName"));
            Assert.Equal(0, recive.ReciveIDIsPass(r));

            // Wang finishes step 1 and names Zhao as the next handler, which opens step 2 for
            // Zhao.
            Assert.Equal(1, recive.PostilDocInfo(Wang, r, 1, Zhao, "转赵六"));
            Assert.Equal(2, recive.GetStepIDByDocID(r));
            Assert.Single(recive.GetMydDocument(Zhao).Rows);
            Assert.Equal(new[] { "赵六" }, Column(recive.GetStaffByStepID(r, 2), "RealName"));
            Assert.Equal(2, recive.GetPostiler(r, 1).Rows.Count);

            // Zhao returns the document to Wang with a note. The return is recorded against step
            // 2, and Wang receives the document again.
            recive.BackDocInfo(Zhao, r, 2, Wang, "退回重办");
            Assert.Equal(new[] { "2" }, Column(recive.GetAllBackStep(r), "StepID"));
            Assert.Single(recive.GetMydDocument(Wang).Rows);

            // Examining closes the flow: a default postil is written under step 3, ReciveIDIsPass
            // turns 1, and the document leaves the running list.
            recive.AddExamine(Wang, r, "", "");
            Assert.Equal("已阅", recive.GetPostilByStepID(r, 3).Rows[0]["PostilDesc"]);
            Assert.Equal(1, recive.ReciveIDIsPass(r));
            Assert.Empty(recive.GetAllRuningDoc(1).Rows);
            Assert.Equal(3, recive.GetSumStepStaffByDocID(r).Rows.Count);
            Assert.Single(recive.GetMyPostiled(Wang).Rows);
            Assert.Equal(2, recive.GetMyPostil(Wang).Rows.Count);
            Assert.Single(recive.GetPostiledDocument(Zhang).Rows);

            // The finished search matches title and number fragments and a date range that
            // includes the registration day. A later start date or a non-matching title gives
            // nothing.
            Assert.Single(recive.SearchFinishRuningDoc("来", "收", "2026-03-01", "2026-03-05", 1).Rows);
            Assert.Empty(recive.SearchFinishRuningDoc("", "", "2026-03-06", "", 1).Rows);
            Assert.Empty(recive.SearchFinishRuningDoc("无", "", "", "", 1).Rows);

            // After three steps, GETNowStep reports 4.
            Assert.Equal(4, recive.GETNowStep(r));
            // DelRuningDoc removes the document together with its steps.
            recive.DelRuningDoc(r);
            Assert.Empty(recive.GetAllDocInfo().Rows);
            Assert.Empty(recive.GetStep(r, 1).Rows);
        }

        [Fact]
        public void UnpostiledReceiversOfAStepAreRemoved()
        {
            string r = Register("来文", "收1");
            recive.SendDocInfo(r, Li + "," + Wang);
            recive.PostilDocInfo(Li, r, 1, "", "同意");
            // DelNextstr drops the step-1 receivers who have not postilled, which is Wang, so only
            // Li remains as a receiver.
            recive.DelNextstr(r, 1);
            Assert.Equal(new[] { "李四" }, Column(recive.GetReceiver(r, 1), "RealName"));
        }
    }

    public class DocumentManageTests : DocumentTestBase
    {
        private readonly DocumentManageBF manage = new DocumentManageBF();

        private void AddFile(string id, string num, string title, string date, string type, Guid department)
        {
            // Archives a file with fixed volume, retention and principal (Li), keeping the given
            // date in each of its date fields.
            manage.AddFiles(id, num, title, 3, date, "卷1", type, department.ToString(), Li, "永久", Zhang, date, "", date, 1);
        }

        [Fact]
        public void TypesAreAddedCheckedEditedAndDeleted()
        {
            manage.AddFileType("t1", "文书", "文书档案", "2026-01-01", 1);
            manage.AddFileType("t2", "会计", "", "2026-1-2", 1);
            // CheckTypeName counts names per enterprise, so the same name gives 0 under enterprise
            // 2.
            Assert.Equal(1, manage.CheckTypeName("文书", 1));
            Assert.Equal(0, manage.CheckTypeName("文书", 2));
            Assert.Equal(2, manage.GetAllType(1).Rows.Count);
            // CreateDate keeps the unpadded text exactly as it was given.
            Assert.Equal("2026-1-2", manage.GetFileTypeByID("t2", 1).Rows[0]["CreateDate"]);

            manage.UpdateType("t1", "文书类", "改", 1);
            Assert.Equal("文书类", manage.GetFileTypeByID("t1", 1).Rows[0]["TypeName"]);
            manage.DeleteType("t2", 1);
            Assert.Equal(new[] { "t1" }, Column(manage.GetAllType(1), "Type_ID"));
        }

        [Fact]
        public void ArchivedFilesAndAttachmentsAreKeptAndSearched()
        {
            manage.AddFileType("t1", "文书", "", "2026-01-01", 1);
            AddFile("d1", "档1", "年度总结", "2026-01-15", "t1", Office);
            // d2 refers to a type "t2" that was never added, yet it is still listed for enterprise
            // 1.
            AddFile("d2", "档2", "财务报表", "2026-02-15", "t2", Finance);
            Assert.Equal(2, manage.GetAllComInformation(1).Rows.Count);
            Assert.Empty(manage.GetAllComInformation(2).Rows);

            manage.UpdateFiles("d1", "档1", "年度工作总结", 5, "2026-01-15", "卷2", "t1", Office.ToString(), Li, "30年", "", 1);
            // GetSingeFiles brings in the type name, department name and principal name.
            // GetSingeFile returns the bare row, where PageCount is an integer.
            DataRow row = manage.GetSingeFiles("d1", 1).Rows[0];
            Assert.Equal("年度工作总结", row["Title"]);
            Assert.Equal("文书", row["TypeName"]);
            Assert.Equal("办公室", row["Department_Name"]);
            Assert.Equal("李四", row["PrincipalName"]);
            Assert.Equal(5, manage.GetSingeFile("d1", 1).Rows[0]["PageCount"]);
            Assert.Single(manage.GetDtByType("t1", 1).Rows);

            Assert.Equal(2, manage.SearchFile("", "", "", "", 1).Rows.Count);
            // SearchFile takes number and title fragments and then a date range. The range here
            // ends on d2's own day and still includes it.
            Assert.Equal(new[] { "d2" }, Column(manage.SearchFile("档", "报表", "", "", 1), "Doc_ID"));
            Assert.Equal(new[] { "d2" }, Column(manage.SearchFile("", "", "2026-02-01", "2026-02-15", 1), "Doc_ID"));
            // SearchFiles filters by type ID and by department ID.
            Assert.Equal(new[] { "d1" }, Column(manage.SearchFiles("", "", "", "", "t1", "", 1), "Doc_ID"));
            Assert.Equal(new[] { "d2" }, Column(manage.SearchFiles("", "", "", "", "", Finance.ToString(), 1), "Doc_ID"));

            manage.AddAttach("a1", "扫描件", "/a1.pdf", "d1", "2026-01-16", 1);
            manage.AddAttach("a2", "附表", "/a2.xls", "d1", "2026-01-17", 1);
            manage.AddAttach("a3", "其他", "/a3.xls", "d2", "2026-01-17", 1);
            Assert.Equal(2, manage.GetAttach("d1", 1).Rows.Count);
            // GetAllAttach brings in the title of the archived file.
            Assert.Equal("年度工作总结", manage.GetAllAttach("d1", 1).Rows[0]["Title"]);
            Assert.Equal("/a1.pdf", manage.GetSingleAttach("a1", 1).Rows[0]["FilePath"]);
            manage.DeleteAttach("a1", 1);
            Assert.Single(manage.GetAttach("d1", 1).Rows);
            // DelAttachByID deletes by document ID, removing all of d1's attachments while d2's
            // remain.
            manage.DelAttachByID("d1", 1);
            Assert.Empty(manage.GetAttach("d1", 1).Rows);
            Assert.Single(manage.GetAttach("d2", 1).Rows);

            manage.DeleteInformation("d2", 1);
            Assert.Equal(new[] { "d1" }, Column(manage.GetAllComInformation(1), "Doc_ID"));
        }

        [Fact]
        public void DepartmentsAndTheirPrincipals()
        {
            // Enterprise 1 has the two seeded departments. GetPrincipalInfo lists every staff
            // member of Finance, whether or not they are a functionary.
            Assert.Equal(2, manage.GetDepartmentInfo(1).Rows.Count);
            Assert.Equal(new[] { "王五", "赵六" }, Column(manage.GetPrincipalInfo(Finance.ToString()), "RealName").OrderBy(n => n).ToArray());
        }
    }
}
