/*
 * Exercises the visiting-office business classes against the fresh SQLite database that
 * TestDatabase sets up for each test: states, advice records, important cases, letters, telephone
 * records, visitors and confidential work. Each test adds rows, then checks that the enterprise
 * filter, update, join, search, attachment and delete paths give back the expected counts and
 * column values. Most record types take a state id made by the State helper, so that helper must
 * run after the base constructor has pointed SQLHelper at the test file. Records of every kind
 * reuse the ids A and B, since each test starts with an empty database.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.KeepSecretWork;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Xunit;

namespace DradeVio.Tests
{
    public class VisitingTests : TestDatabase
    {
        /// <summary>
        /// Two fixed dates let date-range searches split the records: a lower bound of 2026-04-01
        /// keeps only April9, and an upper bound in March keeps only March5.
        /// </summary>
        private static readonly DateTime March5 = new DateTime(2026, 3, 5), April9 = new DateTime(2026, 4, 9);
        /// <summary>
        /// Two ids are made once per class run and shared by all tests; they never collide because
        /// each test has its own database file.
        /// </summary>
        private static readonly string A = Guid.NewGuid().ToString(), B = Guid.NewGuid().ToString();

        /// <summary>
        /// Registers a state under a new Guid for the given enterprise (1 unless stated) and
        /// returns that Guid as a string, the form the record methods take for their state
        /// argument.
        /// </summary>
        private static string State(string name, int enterprise = 1)
        {
            Guid id = Guid.NewGuid();
            new StateBF().AddTypeName(id, name, enterprise);
            return id.ToString();
        }

        /// <summary>
        /// Finds a type's integer id by its name through a DataTable filter and reads the first
        /// column of the first match; it throws if no row has that name, so tests don't depend on
        /// the order of type rows.
        /// </summary>
        private static int Id(DataTable types, string name)
        {
            return Convert.ToInt32(types.Select("TypeName='" + name + "'")[0][0]);
        }

        /// <summary>
        /// Two of the three states belong to enterprise 1, so listing and name checks must be
        /// scoped by enterprise; deleting the same id twice shows that DeleteTypeName returns the
        /// number of rows removed (1, then 0).
        /// </summary>
        [Fact]
        public void StatesAreAddedCheckedEditedAndDeleted()
        {
            StateBF states = new StateBF();
            Guid open = new Guid(State("受理"));
            State("办结");
            State("受理", 2);

            Assert.Equal(2, states.BindTypeName(1).Rows.Count);
            Assert.Equal(1, states.CheckTypeName("受理", 1));
            Assert.Equal(0, states.CheckTypeName("转办", 1));
            states.EditTypeName(open, "转办");
            Assert.Equal("转办", states.getTypeNameByID(open).Rows[0]["TypeName"]);
            Assert.Equal(1, states.DeleteTypeName(open.ToString()));
            Assert.Equal(0, states.DeleteTypeName(open.ToString()));
            Assert.Single(states.BindTypeName(1).Rows);
        }

        /// <summary>
        /// Advice records need a staff member as submitter, and the staff member needs a
        /// department, so the department and staff are created first and their ids are read back.
        /// </summary>
        [Fact]
        public void AdviceRecordsAndAttachmentsAreKeptAndSearched()
        {
            AdviceBF advice = new AdviceBF();
            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "信访科", "", 1);
            Guid dept = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];
            StaffBF staff = new StaffBF();
            staff.StaffAdd("zhang", "pw", "张三", 1, "", "", "", "", "", DateTime.Today, dept, 1, 0, 1);
            string zhang = staff.GetUserIDByRealName("张三", 1), open = State("受理"), done = State("办结");

            // Both records start in the "受理" state; B keeps it, while A is later moved to "办结",
            // which the state search depends on.
            advice.AddFiles(A, "修路建议", "东站", March5, zhang, DateTime.Now, "说明", 1, open);
            advice.AddFiles(B, "绿化意见", "西站", April9, zhang, DateTime.Now, "", 1, open);
            Assert.Equal(2, advice.GetAllComInformation(1).Rows.Count);
            Assert.Empty(advice.GetAllComInformation(2).Rows);
            Assert.Equal(2, advice.GetAllState(1).Rows.Count);

            // The single-record read must join in the state name and the submitter's real name, as
            // the next assertions check.
            advice.UpdateFiles(A, "修桥建议", "北站", March5, "改", 1, done);
            DataRow row = advice.GetSingeFiles(A).Rows[0];
            Assert.Equal("修桥建议", row["Name"]);
            Assert.Equal("办结", row["StateName"]);
            Assert.Equal("张三", row["RealName"]);

            // Empty strings switch off each filter. "桥" matches only A's new name, "西" in the
            // fourth slot matches B's place, "2026-04-01" in the second slot is a lower date bound
            // that keeps B, and "2026-03-05" in the third is an upper bound that includes A's own
            // date.
            Assert.Equal(2, advice.SearchInformation("", "", "", "", 1, "").Rows.Count);
            Assert.Single(advice.SearchInformation("桥", "", "", "", 1, "").Rows);
            Assert.Single(advice.SearchInformation("", "", "", "西", 1, "").Rows);
            Assert.Single(advice.SearchInformation("", "2026-04-01", "", "", 1, "").Rows);
            Assert.Single(advice.SearchInformation("", "", "2026-03-05", "", 1, "").Rows);
            // A has moved to "办结", so filtering by the "受理" state returns only B.
            Assert.Equal(B, advice.SearchInformation("", "", "", "", 1, open).Rows[0]["ID"]);

            advice.AddAttach("r1.doc", A, "一.doc", DateTime.Now);
            advice.AddAttach("r2.doc", A, "二.doc", DateTime.Now);
            advice.AddAttach("r3.doc", B, "三.doc", DateTime.Now);
            DataTable attaches = advice.GetAllAttach(A);
            Assert.Equal(2, attaches.Rows.Count);
            // This takes Rows[0] as the first attachment added, so it relies on rows coming back
            // in insertion order, which the "一.doc" check confirms.
            int first = Convert.ToInt32(attaches.Rows[0]["Attach_ID"]);
            Assert.Equal("一.doc", advice.GetSingleAttach(first).Rows[0]["TrueName"]);
            advice.DeleteAttach(first);
            Assert.Equal("r2.doc", advice.GetAttach(A).Rows[0]["RandomName"]);
            // The bulk delete removes every attachment of A only; B's single attachment must
            // survive.
            advice.DelAttachByID(A);
            Assert.Empty(advice.GetAttach(A).Rows);
            Assert.Single(advice.GetAttach(B).Rows);

            advice.DeleteInformation(A);
            Assert.Single(advice.GetAllComInformation(1).Rows);
        }

        /// <summary>
        /// Types are scoped by enterprise: the same name counts 1 in enterprise 1 and 0 in
        /// enterprise 2.
        /// </summary>
        [Fact]
        public void ImportantCasesTypesAndAttachmentsAreKeptAndSearched()
        {
            ImportantCaseBF cases = new ImportantCaseBF();
            cases.AddFileType("上访", "集体", "2026-01-01", 1);
            cases.AddFileType("投诉", "", "2026-01-01", 1);
            Assert.Equal(1, cases.CheckTypeName("上访", 1));
            Assert.Equal(0, cases.CheckTypeName("上访", 2));
            DataTable types = cases.GetAllType(1);
            // This reads the two type ids by position, so it relies on GetAllType returning them
            // in the order they were added.
            int visit = Convert.ToInt32(types.Rows[0]["Type_ID"]), complaint = Convert.ToInt32(types.Rows[1]["Type_ID"]);
            cases.UpdateType(complaint, "举报", "实名", 1);
            Assert.Equal("实名", cases.GetFileTypeByID(complaint, 1).Rows[0]["Remark"]);
            string open = State("受理");

            // B has an empty state, so it is matched by the state search only when that filter is
            // off.
            cases.AddCaseInfo(A, "欠薪", "甲厂", "123", visit, "2026-03-05", "详情", open, "", "2026-03-06", 1);
            cases.AddCaseInfo(B, "拆迁", "乙村", "456", complaint, "2026-04-09", "", "", "", "2026-04-09", 1);
            Assert.Equal(2, cases.GetAllCaseInfo(1).Rows.Count);
            Assert.Single(cases.GetDtByType(visit, 1).Rows);
            // Moving A to the complaint type empties the visit type and leaves both cases under
            // complaint, which the type search below counts as 2.
            cases.UpdateCaseInfo(A, "欠薪案", "甲厂", "789", complaint, "2026-03-05", "详情", open, 1);
            DataRow row = cases.GetSingeCaseInfo(A, 1).Rows[0];
            Assert.Equal("789", row["VisitorTelephone"]);
            Assert.Equal("举报", row["TypeName"]);
            Assert.Equal("受理", cases.GetCaseInfoByCaseID(A, 1).Rows[0]["StateName"]);
            Assert.Empty(cases.GetDtByType(visit, 1).Rows);

            // A type id of 0 means no type filter. The range 2026-04-01 to 2026-04-30 keeps only
            // B, the state filter keeps only A, and enterprise 2 has no cases.
            Assert.Equal(2, cases.SearchCaseInfo("", "", "", "", 0, "", 1).Rows.Count);
            Assert.Single(cases.SearchCaseInfo("欠薪", "", "", "", 0, "", 1).Rows);
            Assert.Single(cases.SearchCaseInfo("", "乙", "", "", 0, "", 1).Rows);
            Assert.Single(cases.SearchCaseInfo("", "", "2026-04-01", "2026-04-30", 0, "", 1).Rows);
            Assert.Single(cases.SearchCaseInfo("", "", "", "", 0, open, 1).Rows);
            Assert.Equal(2, cases.SearchCaseInfo("", "", "", "", complaint, "", 1).Rows.Count);
            Assert.Empty(cases.SearchCaseInfo("", "", "", "", 0, "", 2).Rows);

            cases.AddAttach("r1", A, "一", DateTime.Now);
            cases.AddAttach("r2", B, "二", DateTime.Now);
            int first = Convert.ToInt32(cases.GetAllAttach(A).Rows[0]["Attach_ID"]);
            Assert.Equal("一", cases.GetSingleAttach(first).Rows[0]["TrueName"]);
            cases.DeleteAttach(first);
            // A had one attachment, so deleting it by id must leave none under A's case id.
            Assert.Empty(cases.GetAttachByCaseID(A).Rows);
            cases.DelAttachByCaseID(B);
            Assert.Empty(cases.GetAllAttach(B).Rows);

            cases.DeleteCaseInfo(A);
            // Deleting a type is checked by the type count alone; the remaining case count of 1
            // comes from deleting A.
            cases.DeleteType(visit, 1);
            Assert.Single(cases.GetAllCaseInfo(1).Rows);
            Assert.Single(cases.GetAllType(1).Rows);
            // Reuses A's id after its deletion, with null text fields and an unpadded date. The
            // search then passes nulls for two filters and still counts both cases, so null acts
            // like an empty filter.
            cases.AddCaseInfo(A, "欠薪", null, "", complaint, "2026-12-1", null, "", "", "2026-12-1", 1);
            Assert.Equal(2, cases.SearchCaseInfo("", null, "", "", 0, null, 1).Rows.Count);
        }

        /// <summary>
        /// Type ids are found by name through Id, so this test does not depend on the order of type
        /// rows.
        /// </summary>
        [Fact]
        public void LettersTypesAndAttachmentsAreKeptAndSearched()
        {
            LetterBF letters = new LetterBF();
            letters.AddLetterType("求助", DateTime.Now, 1);
            letters.AddLetterType("投诉", DateTime.Now, 1);
            Assert.Equal(1, letters.CheckLetterType("求助", 1));
            DataTable types = letters.GetAllLetterType(1);
            int help = Id(types, "求助"), complaint = Id(types, "投诉");
            letters.UpdateLetterType(complaint, "举报");
            Assert.Equal("举报", letters.GetLetterTypeByType_ID(complaint).Rows[0]["TypeName"]);
            string open = State("受理");

            // A has the "受理" state and B has none, so the state search below can return only 王五.
            letters.AddLetterInfo(A, "王五", "甲厂", help, March5, DateTime.Now, "工资拖欠", 1, open);
            letters.AddLetterInfo(B, "赵六", "乙村", help, April9, DateTime.Now, "道路积水", 1, "");
            Assert.Equal(2, letters.GetAllLetterInfo(1).Rows.Count);
            // Changing B's unit and type must show through the single-record join as the new type
            // name; A stays under "求助", so that type holds one record.
            letters.UpdateLetterInfo(B, "赵六", "丙村", complaint, April9, "道路积水", 1, "");
            DataRow row = letters.GetSingleLetterInfo(B).Rows[0];
            Assert.Equal("丙村", row["LetterEnterprise"]);
            Assert.Equal("举报", row["TypeName"]);
            Assert.Single(letters.GetDtByLetterType(help).Rows);

            // In this search the first slot matches content, the fifth matches the writer's name,
            // and 0 switches off the type filter. A range whose two ends are both 2026-04-09 still
            // returns B, so both bounds include the boundary date.
            Assert.Equal(2, letters.SearchAllLetterInfo("", "", "", 0, "", 1, "").Rows.Count);
            Assert.Single(letters.SearchAllLetterInfo("工资", "", "", 0, "", 1, "").Rows);
            Assert.Single(letters.SearchAllLetterInfo("", "", "", 0, "赵", 1, "").Rows);
            Assert.Single(letters.SearchAllLetterInfo("", "", "", complaint, "", 1, "").Rows);
            Assert.Single(letters.SearchAllLetterInfo("", "2026-04-09", "2026-04-09", 0, "", 1, "").Rows);
            Assert.Equal("王五", letters.SearchAllLetterInfo("", "", "", 0, "", 1, open).Rows[0]["LetterName"]);

            letters.AddAttach("r1", A, "一", DateTime.Now);
            letters.AddAttach("r2", A, "二", DateTime.Now);
            int first = Convert.ToInt32(letters.GetAllAttach(A).Rows[0]["Attach_ID"]);
            // LetterBF's AddAttach takes the random name first, so "r1" comes back in the
            // RandomName column.
            Assert.Equal("r1", letters.GetSingleAttach(first).Rows[0]["RandomName"]);
            letters.DeleteAttach(first);
            Assert.Single(letters.GetAttach(A).Rows);
            letters.DelAttachByID(A);
            Assert.Empty(letters.GetAttach(A).Rows);

            letters.DeleteLetterInfo(A);
            letters.DeleteLetterType(help);
            Assert.Single(letters.GetAllLetterInfo(1).Rows);
            Assert.Single(letters.GetAllLetterType(1).Rows);
        }

        /// <summary>
        /// The two type ids are read through two different listing methods for enterprise 1, and
        /// both must contain the added names.
        /// </summary>
        [Fact]
        public void TelephoneRecordsTypesAndAttachmentsAreKeptAndSearched()
        {
            VisitTelephoneBF phones = new VisitTelephoneBF();
            phones.AddTypeName("咨询", DateTime.Now, 1);
            phones.AddTypeName("投诉", DateTime.Now, 1);
            Assert.Equal(1, phones.CheckTypeName("咨询", 1));
            int ask = Id(phones.GetAllTypeType(1), "咨询"), complaint = Id(phones.GetAllType(1), "投诉");
            phones.UpdateType(complaint, "举报");
            Assert.Equal("举报", phones.GetSingleType(complaint).Rows[0]["TypeName"]);
            string open = State("受理");

            phones.AddFiles(A, "停水", "电话1", March5, ask, "", DateTime.Now, "", 1, open);
            phones.AddFiles(B, "噪音", "电话2", April9, ask, "", DateTime.Now, "", 1, "");
            // Renaming B to "噪音扰民" lets the "扰民" search match only B, and moving it to the
            // complaint type leaves only A under "咨询".
            phones.UpdateFiles(B, "噪音扰民", "电话3", April9, complaint, "夜间", 1, "");
            DataRow row = phones.GetSingeFiles(B).Rows[0];
            Assert.Equal("电话3", row["Contect"]);
            Assert.Equal("举报", row["TypeName"]);
            Assert.Single(phones.GetDtByType(ask).Rows);

            Assert.Equal(2, phones.SearchInformation("", "", "", 0, 1, "").Rows.Count);
            Assert.Single(phones.SearchInformation("扰民", "", "", 0, 1, "").Rows);
            Assert.Single(phones.SearchInformation("", "", "", complaint, 1, "").Rows);
            // An upper date bound of 2026-03-31 keeps only A's March 5 record.
            Assert.Single(phones.SearchInformation("", "", "2026-03-31", 0, 1, "").Rows);
            Assert.Single(phones.SearchInformation("", "", "", 0, 1, open).Rows);
            Assert.Empty(phones.SearchInformation("", "", "", 0, 2, "").Rows);

            phones.AddAttach("r1", A, "一", DateTime.Now);
            int first = Convert.ToInt32(phones.GetAllAttach(A).Rows[0]["Attach_ID"]);
            Assert.Equal("一", phones.GetSingleAttach(first).Rows[0]["TrueName"]);
            phones.DeleteAttach(first);
            // A second attachment is added after the first is deleted, so the bulk delete is shown
            // to clear a non-empty set.
            phones.AddAttach("r2", A, "二", DateTime.Now);
            phones.DelAttachByID(A);
            Assert.Empty(phones.GetAttach(A).Rows);

            phones.DeleteInformation(A);
            phones.DeleteType(ask);
            Assert.Single(phones.GetAllComInformation(1).Rows);
            Assert.Single(phones.GetAllType(1).Rows);
        }

        /// <summary>
        /// Visits carry two separate type families. "约访" exists only as a visit type, so the check
        /// on the other family returns 0.
        /// </summary>
        [Fact]
        public void VisitorsKindsAndAttachmentsAreKeptAndSearched()
        {
            VisitingBF visits = new VisitingBF();
            visits.AddZFTypeName("来访", DateTime.Now, 1);
            visits.AddZFTypeName("约访", DateTime.Now, 1);
            visits.AddZFThingTypeName("劳资", DateTime.Now, 1);
            visits.AddZFThingTypeName("土地", DateTime.Now, 1);
            Assert.Equal(1, visits.CheckZFTypeName("约访", 1));
            Assert.Equal(0, visits.CheckZFThingTypeName("约访", 1));
            int come = Id(visits.GetAllZFType(1), "来访"), call = Id(visits.GetAllTypeZFType(1), "约访");
            int labour = Id(visits.GetAllZFThingType(1), "劳资"), land = Id(visits.GetAllTypeZFThingType(1), "土地");
            visits.UpdateZFType(call, "下访");
            visits.UpdateZFThingType(land, "征地");
            Assert.Equal("下访", visits.GetSingleZFType(call).Rows[0]["TypeName"]);
            Assert.Equal("征地", visits.GetSingleZFThingType(land).Rows[0]["TypeName"]);
            string open = State("受理");

            visits.AddFiles(A, "欠薪接待", "工人", come, labour, March5, "", DateTime.Now, "", 1, open);
            visits.AddFiles(B, "征地接待", "村民", come, labour, April9, "", DateTime.Now, "", 1, "");
            // B moves to the renamed visit type and the renamed matter type; A keeps "来访" and
            // "劳资", which is why each of the by-type reads below returns one row.
            visits.UpdateFiles(B, "征地接待", "村民代表", call, land, April9, "三人", 1, "");
            DataRow row = visits.GetSingeFiles(B).Rows[0];
            Assert.Equal("村民代表", row["ZFpeople"]);
            Assert.Equal("下访", row["ZFTypeName"]);
            Assert.Equal("征地", row["ZFThingTypeName"]);
            Assert.Single(visits.GetDtByZFType(come).Rows);
            Assert.Single(visits.GetDtByZFThingType(land).Rows);

            // Both type filters use 0 to mean off. In this search the sixth slot matches the
            // visitors' text ("代表" finds only B's updated value), and the fourth and fifth filter
            // by visit type and matter type.
            Assert.Equal(2, visits.SearchInformation("", "", "", 0, 0, "", 1, "").Rows.Count);
            Assert.Single(visits.SearchInformation("欠薪", "", "", 0, 0, "", 1, "").Rows);
            Assert.Single(visits.SearchInformation("", "", "", 0, 0, "代表", 1, "").Rows);
            Assert.Single(visits.SearchInformation("", "", "", call, 0, "", 1, "").Rows);
            Assert.Single(visits.SearchInformation("", "", "", 0, labour, "", 1, "").Rows);
            Assert.Single(visits.SearchInformation("", "2026-04-01", "", 0, 0, "", 1, "").Rows);
            Assert.Single(visits.SearchInformation("", "", "", 0, 0, "", 1, open).Rows);

            visits.AddAttach("r1", A, "一", DateTime.Now);
            int first = Convert.ToInt32(visits.GetAllAttach(A).Rows[0]["Attach_ID"]);
            Assert.Equal("一", visits.GetSingleAttach(first).Rows[0]["TrueName"]);
            visits.DeleteAttach(first);
            visits.AddAttach("r2", A, "二", DateTime.Now);
            visits.DelAttachByID(A);
            Assert.Empty(visits.GetAttach(A).Rows);

            visits.DeleteInformation(A);
            visits.DeleteZFType(come);
            visits.DeleteZFThingType(labour);
            Assert.Single(visits.GetAllComInformation(1).Rows);
            Assert.Single(visits.GetAllZFType(1).Rows);
            Assert.Single(visits.GetAllZFThingType(1).Rows);
        }

        [Fact]
        public void ConfidentialWorkAndAttachmentsAreKept()
        {
            // Confidential records are tied to a department, and the single-record read must join
            // in the department name.
            KeepSecretBF secrets = new KeepSecretBF();
            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "保密办", "", 1);
            Guid dept = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];

            secrets.AddSecret(A, "涉密检查", "检查内容", "已落实", dept, DateTime.Now, 1);
            secrets.AddSecret(B, "培训", "", "", dept, DateTime.Now, 1);
            Assert.Equal(2, secrets.GetAllSecret(1).Rows.Count);
            secrets.UpdateSecret(A, "涉密检查", "新内容", "未落实", dept, 1);
            DataRow row = secrets.GetsingleSecret(A).Rows[0];
            Assert.Equal("未落实", row["CarryOut"]);
            Assert.Equal("保密办", row["Department_Name"]);

            // InsertAttach takes the true name before the random name, the opposite order to the
            // other classes' AddAttach.
            secrets.InsertAttach(A, "一.doc", "r1.doc", DateTime.Now);
            secrets.InsertAttach(A, "二.doc", "r2.doc", DateTime.Now);
            int first = Convert.ToInt32(secrets.SearchAttach(A).Rows[0]["Attach_ID"]);
            Assert.Equal("r1.doc", secrets.SearchSingleAttach(first).Rows[0]["RandomName"]);
            secrets.DelAttachByAttachID(first);
            Assert.Single(secrets.GetAttach(A).Rows);
            secrets.DelAttach(A);
            Assert.Empty(secrets.GetAttach(A).Rows);

            // Deleting with enterprise 2 leaves both records, so the delete is scoped by
            // enterprise as well as by id.
            secrets.DeleteSecretInfo(A, 2);
            Assert.Equal(2, secrets.GetAllSecret(1).Rows.Count);
            secrets.DeleteSecretInfo(A, 1);
            Assert.Single(secrets.GetAllSecret(1).Rows);
        }
    }
}
