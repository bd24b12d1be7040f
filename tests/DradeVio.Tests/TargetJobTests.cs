/*
 * Tests target scoring, employment-unit and refund records, and office supplies through their
 * facades. Targets hold projects, projects hold scored details, and details hold score reports
 * with attachments; tests build this chain top down, reading generated keys back through list or
 * search calls. Unit and rent tests check search filters and paging, and supply tests cover the
 * name and unit catalogue, office roles, and requests moving between examination states. Counts
 * computed by the queries come back as 64-bit integers, hence the long literals in those
 * assertions.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.BusinessFacade.CLTarget;
using Quavador.BraroVan.DradeVio.BusinessFacade.JobCenter;
using Quavador.BraroVan.DradeVio.BusinessFacade.OfficeThings;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;

namespace DradeVio.Tests
{
    public class TargetJobTests : TestDatabase
    {
        private readonly CLTargetBF targets = new CLTargetBF();
        private readonly JobInfoBF jobs = new JobInfoBF();
        private readonly OfficeThingsBF things = new OfficeThingsBF();

        /// <summary>
        /// Returns the first row's value in the column as text; an empty table throws and fails the
        /// test.
        /// </summary>
        private static string Cell(DataTable table, string column)
        {
            return table.Rows[0][column].ToString();
        }

        [Fact]
        public void TargetsAreListedWithTheirProjectCountAndSearched()
        {
            // Arguments are name, date, year, enterprise and one more string; two targets share
            // one year value and the third has another.
            targets.AddTargetName("安全生产", "2026-03-01", "2026", 1, "");
            targets.AddTargetName("信访稳定", "2026-06-01", "2026", 1, "");
            targets.AddTargetName("往年目标", "2025-03-01", "2025", 1, "");
            // SearchTargetName takes start date, end date, name fragment, year, enterprise and one
            // more string, and empty strings turn the filters off.
            string target = Cell(targets.SearchTargetName("", "", "安全", "", 1, ""), "TargetName_ID");
            targets.AddProject(target, "检查", "2026-03-02", 1);

            Assert.Equal(3, targets.GetAllitems(1).Rows.Count);
            Assert.Single(targets.GetItemByID(target).Rows);
            Assert.Equal(2, targets.SearchTargetName("", "", "", "2026", 1, "").Rows.Count);
            Assert.Equal(2, targets.SearchTargetName("2026-01-01", "2026-12-31", "", "", 1, "").Rows.Count);
            // A start bound alone keeps only the target dated after it.
            Assert.Single(targets.SearchTargetName("2026-05-01", "", "", "", 1, "").Rows);
            // ProjectNum counts each target's projects; the one project added gives 1.
            Assert.Equal(1L, targets.SearchTargetName("", "", "安全", "", 1, "").Rows[0]["ProjectNum"]);
            Assert.Equal(1, targets.GetProjectNumByTargetId(target));

            targets.UpdateTargetName(target, "安全目标", "2026-03-01", "2026", "");
            Assert.Equal("安全目标", targets.GetItemByID(target).Rows[0]["Name"]);
            // DelItemByID removes the target, leaving the other two.
            targets.DelItemByID(target);
            Assert.Equal(2, targets.GetAllitems(1).Rows.Count);
        }

        [Fact]
        public void DatesAreComparedAsDatesHoweverAPageWritesThem()
        {
            // The stored date has unpadded month and day and the bound uses slashes; the test
            // expects matching by date value, so a bound one day past the stored date excludes it.
            targets.AddTargetName("信访稳定", "2026-7-1", "2026", 1, "");
            Assert.Single(targets.SearchTargetName("2026/6/1", "2026-12-31", "", "", 1, "").Rows);
            Assert.Empty(targets.SearchTargetName("2026/7/2", "", "", "", 1, "").Rows);
        }

        [Fact]
        public void ProjectsDetailsAndSummary()
        {
            targets.AddTargetName("安全生产", "2026-03-01", "2026", 1, "");
            string target = Cell(targets.GetAllitems(1), "TargetName_ID");
            targets.AddProject(target, "检查", "2026-03-02", 1);
            targets.AddProject(target, "培训", "2026-04-02", 1);
            string check = Cell(targets.SerchProject("", "", "检查", 1, target), "Project_ID");
            // Details carry a score: the two under this project start at 10 and 5.
            targets.AddDetail(check, "月度检查", "制度", 10, "", "2026-03-05", "", 1);
            targets.AddDetail(check, "季度检查", "制度", 5, "", "2026-06-05", "", 1);

            Assert.Equal(2, targets.GetAllProjects(1, target).Rows.Count);
            // DetailNum on the project search counts the project's details.
            Assert.Equal(2L, targets.SerchProject("", "", "检查", 1, target).Rows[0]["DetailNum"]);
            Assert.Equal("检查", Cell(targets.GetOneProject(check), "Project_Name"));
            // SearchDetail takes start, end, name fragment, enterprise and project; the start
            // bound keeps only the later detail.
            Assert.Single(targets.SearchDetail("2026-06-01", "", "", 1, check).Rows);
            Assert.Single(targets.SearchDetail("", "", "季度", 1, check).Rows);
            string detail = Cell(targets.SearchDetail("", "", "月度", 1, check), "TestDetail_ID");
            // Raising the first detail's score from 10 to 20 changes the summary below.
            targets.UpdateDetail(detail, check, "月度检查", "制度", 20, "", "2026-03-05", "", 1);
            Assert.Equal(20, targets.GetOneDetail(detail).Rows[0]["Score"]);

            // GetAllInfos gives one row per project: the scored project shows 2 details and
            // TotalScore 20 + 5 = 25, and the project without details reports 0 rather than null.
            DataTable summary = targets.GetAllInfos(1, target);
            Assert.Equal(2, summary.Rows.Count);
            DataRow row = summary.Select("Project_Name='检查'")[0];
            Assert.Equal(2L, row["DetailNum"]);
            Assert.Equal(25L, row["TotalScore"]);
            Assert.Equal(0L, summary.Select("Project_Name='培训'")[0]["TotalScore"]);

            // One detail is left after the delete.
            targets.DelDetail(detail);
            Assert.Equal(1, targets.GetDetailNumProjectId(check));
            // After renaming the first project and deleting the second, the renamed one is the
            // only project listed.
            targets.UpdateProject(check, target, "检查评比", "2026-03-02");
            targets.DelProject(Cell(targets.SerchProject("", "", "培训", 1, target), "Project_ID"));
            Assert.Equal("检查评比", Cell(targets.GetAllProjects(1, target), "Project_Name"));
            // The test expects UpdateDetail with a key that matches no detail, and a null name, to
            // add a row, bringing the project back to two details.
            targets.UpdateDetail("d2", check, null, "", 1, "", "2026-12-1", "", 1);
            Assert.Equal(2, targets.GetAllDetail(1, check).Rows.Count);
        }

        [Fact]
        public void ScoreSheetsAndTheirAttachments()
        {
            targets.AddTargetName("安全生产", "2026-03-01", "2026", 1, "");
            string target = Cell(targets.GetAllitems(1), "TargetName_ID");
            targets.AddProject(target, "检查", "2026-03-02", 1);
            string project = Cell(targets.GetAllProjects(1, target), "Project_ID");
            targets.AddDetail(project, "月度检查", "", 10, "", "2026-03-05", "", 1);
            string detail = Cell(targets.GetAllDetail(1, project), "TestDetail_ID");
            // Reports take name, period, detail key, enterprise, date, content and their own key,
            // so the test chooses r1 and r2.
            targets.AddTargetReport("一月评分", "月", detail, 1, "2026-01-31", "好", "r1");
            targets.AddTargetReport("二月评分", "月", detail, 1, "2026-02-28", "好", "r2");
            // Both attachments go on r1; arguments are a file name, the report key and a second
            // name.
            targets.AddReportAttach("a1.doc", "r1", "评分.doc");
            targets.AddReportAttach("a2.doc", "r1", "附表.doc");

            Assert.Equal(2, targets.GetAllTargetReport(1, detail).Rows.Count);
            Assert.Equal(2, targets.GetReportNumByDetailId(detail));
            // The attachment count is the single cell of a one-row table, as a long.
            Assert.Equal(2L, targets.GetAttchNumByReportId("r1").Rows[0][0]);
            // Attachments are reached from the target, the project or the detail alike, so each
            // reader counts the same two.
            Assert.Equal(2, targets.GetAttchByTargetNameId(target).Rows.Count);
            Assert.Equal(2, targets.GetAttchByProjectId(project).Rows.Count);
            string attach = Cell(targets.GetAllReportAttach("r1"), "AttachID");
            Assert.Single(targets.GetSingleReportAttach(attach).Rows);
            targets.DeleteSingleReportAttach(attach);
            Assert.Single(targets.GetAttchByDetailId(detail).Rows);

            // UpdateTargetReport takes the report key first and then the add fields without the
            // key.
            targets.UpdateTargetReport("r2", "二月评分表", "月", detail, 1, "2026-02-28", "较好");
            Assert.Equal("较好", targets.GetOneTargetReport("r2").Rows[0]["content"]);
            targets.DelTargetReport("r2");
            Assert.Single(targets.GetAllTargetReport(1, detail).Rows);
        }

        /// <summary>
        /// Fills the many unit fields with fixed values; only key, name, manage number and year
        /// vary, and the enterprise is 1.
        /// </summary>
        private void AddUnit(string id, string name, string manageNo, string year)
        {
            jobs.AddUnitInfo(id, name, manageNo, "长沙", "国有", "", "王法人", "", "", "", year, "1", "", "3", "1", "2", "0", "100", "80", "", "录入员", 1);
        }

        [Fact]
        public void UnitsAndTheirWorkers()
        {
            // Two units share a name and manage number but differ in year, so the name search
            // finds both, adding the year keeps one, and the manage-number-and-year lookup picks
            // u1.
            AddUnit("u1", "长沙煤矿", "M001", "2025");
            AddUnit("u2", "长沙煤矿", "M001", "2026");
            AddUnit("u3", "湘潭钢铁", "M002", "2026");
            // Both workers belong to the later unit through its key in the eleventh argument.
            jobs.AddWorkersInfo("w1", "赵六", 1, 40, "C001", 2, "2020-01-01", "门卫", "长沙", "2026", "u2", 1);
            jobs.AddWorkersInfo("w2", "钱七", 0, 35, "C002", 1, "2021-01-01", "文员", "长沙", "2026", "u2", 1);

            Assert.Equal(3, jobs.GetAllUnitInfoPage(1, 10, 1).Tables[0].Rows.Count);
            Assert.Equal(2, jobs.GetAllUnitInfoPage(2, 3, 1).Tables[0].Rows.Count);
            Assert.Equal(2, jobs.GetAllUnitInfo("煤矿", "", "", "", "", 1).Tables[0].Rows.Count);
            Assert.Single(jobs.SearchUnitInfoPage("煤矿", "2026", "", "", "", 1, 10, 1, "").Tables[0].Rows);
            Assert.Equal(2, jobs.GetUnitInfoByYear("M001").Rows.Count);
            Assert.Equal("u1", Cell(jobs.GetSingleUnitInfoByManageNo("M001", "2025"), "UnitID"));
            Assert.Equal(2, jobs.GetWorkersInfoById("u2").Rows.Count);
            Assert.Equal("w2", Cell(jobs.GetSingleWorkersInfoByCertificateNo("C002", "2026"), "WorkerID"));

            jobs.UpdateUnitInfo("u3", "湘潭钢厂", "M002", "湘潭", "国有", "", "李法人", "", "", "", "2026", "1", "", "2", "2", "0", "0", "50", "50", "", "录入员", 1);
            Assert.Equal("湘潭钢厂", Cell(jobs.GetSingleUnitInfo("u3"), "UnitName"));
            jobs.DelWorkersInfo("w1");
            Assert.Single(jobs.GetWorkersInfoById("u2").Rows);
            // Workers are deleted by unit before the unit itself; afterwards the unit has no
            // workers and two units remain.
            jobs.DelWorksInfoByUnitID("u2");
            jobs.DelUnitInfo("u2");
            Assert.Empty(jobs.GetWorkersInfoById("u2").Rows);
            Assert.Equal(2, jobs.GetAllUnitInfoPage(1, 10, 1).Tables[0].Rows.Count);
        }

        [Fact]
        public void EmployersAndRefundsAreReadAndSearchedPageByPage()
        {
            // Rent and refund rows are inserted with SQL because the test only reads them; two
            // rent rows share manage number M001 and area, and the third has an empty area.
            SQLHelper.ExecuteNonQuery("insert into JobRentInfo(ID,UnitName,UnitYear,ManageNo,Legal,Address,Area) values('r1','长沙煤矿','2026','M001','王','长沙','煤企'),"
                + "('r2','湘潭钢铁','2026','M002','李','湘潭',''),('r3','长沙煤矿','2025','M001','王','长沙','煤企')");
            SQLHelper.ExecuteNonQuery("insert into JobRentBackInfo(ID,PayerName,ManageNo,InDate,Area) values('b1','长沙煤矿','M001','2026-05-01','煤企'),('b2','湘潭钢铁','M002','2026-06-01','')");

            // The third argument filters by manage number; with it empty, page 2 of size 2 holds
            // the one row left of three.
            Assert.Equal(2, jobs.GetAllRentInfo(1, 10, "M001").Tables[0].Rows.Count);
            Assert.Single(jobs.GetAllRentInfo(2, 2, "").Tables[0].Rows);
            Assert.Equal(2, jobs.SearchRentInfoPage("", "", "", "", "", 1, 10, "煤企").Tables[0].Rows.Count);
            Assert.Single(jobs.SearchRentInfoPage("", "", "", "", "湘潭", 1, 10, "").Tables[0].Rows);
            Assert.Equal(2, jobs.GetRentInfoByManageNo("M001").Rows.Count);
            Assert.Equal("湘潭钢铁", Cell(jobs.GetSingleRentInfo("r2"), "UnitName"));

            Assert.Equal(2, jobs.GetAllRentBackInfo(1, 10, "").Tables[0].Rows.Count);
            // Filtering by the in-date or by the area each keeps one refund.
            Assert.Single(jobs.SearchRentBackInfo_Page("", "", "2026-06-01", 1, 10, "").Tables[0].Rows);
            Assert.Single(jobs.SearchRentBackInfo_Page("", "", "", 1, 10, "煤企").Tables[0].Rows);
            Assert.Equal("M002", Cell(jobs.GetSingleRentBackInfo("b2"), "ManageNo"));
        }

        [Fact]
        public void YearSettings()
        {
            // Year settings are per enterprise: CheckYear finds the year in enterprise 1 but not
            // in 2.
            jobs.AddYearInfo("2025", "30000", 1);
            jobs.AddYearInfo("2026", "32000", 1);

            Assert.Single(jobs.CheckYear("2026", 1).Rows);
            Assert.Empty(jobs.CheckYear("2026", 2).Rows);
            // The numeric ID comes back as text through Cell and is converted; the update changes
            // the year as well as the salary.
            int id = Convert.ToInt32(Cell(jobs.GetSingleYearInfoByJobYear("2025", 1), "ID"));
            jobs.UpdateYearInfo(id, "2024", "28000", 1);
            Assert.Equal("28000", Cell(jobs.GetSingleYearInfo(id), "Salary"));
            jobs.DelYearInfo(id);
            Assert.Single(jobs.GetAllYearInfo(1).Rows);
        }

        [Fact]
        public void CatalogueOfNamesAndUnits()
        {
            Guid pen = Guid.NewGuid(), box = Guid.NewGuid();
            // Names and units are keyed by Guids the caller supplies, so the test keeps the keys
            // for the later edits and deletes.
            things.AddTypeName(pen, "钢笔", 1);
            things.AddTypeName(Guid.NewGuid(), "纸", 1);
            things.AddTypeUnit(box, "盒", 1);

            // CheckTypeName and CheckTypeUnit return counts within an enterprise: 1 in enterprise
            // 1 and 0 in enterprise 2.
            Assert.Equal(1, things.CheckTypeName("钢笔", 1));
            Assert.Equal(0, things.CheckTypeName("钢笔", 2));
            Assert.Equal(1, things.CheckTypeUnit("盒", 1));
            Assert.Equal(2, things.bindOfficeName(1).Rows.Count);
            things.EditTypeName(pen, "圆珠笔");
            things.EditTypeUnit(box, "箱");
            Assert.Equal("圆珠笔", Cell(things.getTypeNameByID(pen), "TypeName"));
            // Unit rows also expose their text in the TypeName column.
            Assert.Equal("箱", Cell(things.getTypeUnitByID(box), "TypeName"));
            // Deletes take the key as text and return 1 here; one name then remains and the unit
            // list is empty.
            Assert.Equal(1, things.DeleteTypeName(pen.ToString()));
            Assert.Equal(1, things.DeleteTypeUnit(box.ToString()));
            Assert.Single(things.bindOfficeName(1).Rows);
            Assert.Empty(things.bindOfficeUnit(1).Rows);
        }

        [Fact]
        public void RolesAndPeople()
        {
            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "办公室", "", 1);
            Guid office = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];
            StaffBF staff = new StaffBF();
            // The second-to-last number is 1 only for the first member, who is the one
            // GetAllDirector returns below.
            staff.StaffAdd("zhang", "", "张三", 1, "", "", "", "", "", DateTime.Today, office, 1, 1, 1);
            staff.StaffAdd("li", "", "李四", 1, "", "", "", "", "", DateTime.Today, office, 1, 0, 2);
            string zhang = staff.GetUserIDByRealName("张三", 1), li = staff.GetUserIDByRealName("李四", 1);

            // AddStaffByType takes comma-joined keys; calling it again with one key replaces the
            // list rather than adding to it, leaving one office staff member.
            things.AddStaffByType(zhang + "," + li, 1);
            // AddDirector puts the second member on the office director list, which
            // GetAllOfficeDirector reads and GetAllDirector does not.
            things.AddDirector(li, 1);
            Assert.Equal(2, things.GetOfficeStaff(1).Rows.Count);
            things.AddStaffByType(zhang, 1);
            Assert.Single(things.GetOfficeStaff(1).Rows);
            Assert.Equal("李四", Cell(things.GetAllOfficeDirector(1), "RealName"));
            Assert.Equal("张三", Cell(things.GetAllDirector(1), "RealName"));
            Assert.Equal(2, things.GetAllStaff(1).Rows.Count);
            // GetDepartment matches a fragment of the department name.
            Assert.Single(things.GetDepartment("办公").Rows);

            // A request with the second member as proposer and the first as examiner puts each on
            // the matching list.
            things.AddMyApplyIfo(Guid.NewGuid(), "领笔", new Guid(li), office, new Guid(zhang), 1, "2026-12-01");
            Assert.Equal("李四", Cell(things.GetAllProposer(1), "RealName"));
            Assert.Equal("张三", Cell(things.GetAllOfficeExamine(1), "RealName"));
        }

        [Fact]
        public void SupplyRequestsAndTheirApproval()
        {
            // The people here are fresh Guids with no staff rows; the request readers below still
            // return rows for them.
            Guid me = Guid.NewGuid(), chief = Guid.NewGuid(), head = Guid.NewGuid(), pen = Guid.NewGuid(), box = Guid.NewGuid();
            things.AddTypeName(pen, "钢笔", 1);
            things.AddTypeUnit(box, "盒", 1);
            Guid apply = Guid.NewGuid(), other = Guid.NewGuid(), item = Guid.NewGuid();
            // Request arguments are key, title, proposer, department, examiner, enterprise and
            // date; the two requests differ in examiner and date, the second being earlier.
            things.AddMyApplyIfo(apply, "领笔", me, Guid.Empty, chief, 1, "2026-12-01");
            things.AddMyApplyIfo(other, "领纸", me, Guid.Empty, head, 1, "2026-11-01");
            // Item arguments are key, request key, name key, unit key and quantity; both items
            // belong to the first request.
            things.AddMyApply(item, apply, pen, box, 2);
            things.AddMyApply(Guid.NewGuid(), apply, pen, box, 1);

            Assert.Equal(2, things.GetThingsApply(me.ToString()).Rows.Count);
            Assert.Equal("钢笔", Cell(things.GetThings(apply.ToString()), "ThingsTypeName"));
            // SearchGetMyAllpy takes proposer, examiner (Guid.Empty turns it off), start, end and
            // title fragment; the start bound keeps only the later request, and the shared title
            // fragment keeps both.
            Assert.Single(things.SearchGetMyAllpy(me, chief, "", "", "").Rows);
            Assert.Single(things.SearchGetMyAllpy(me, Guid.Empty, "2026-11-15", "", "").Rows);
            Assert.Equal(2, things.SearchGetMyAllpy(me, Guid.Empty, "", "", "领").Rows.Count);

            // GetOldThingsApply takes enterprise, examine state and a flag; both new requests have
            // state 0 and flag 1.
            Assert.Equal(2, things.GetOldThingsApply(1, 0, 1).Rows.Count);
            // The first request is examined to state 1 and the second has its flag cleared to 0,
            // so each moves to a different filter combination and none is left at state 0 with
            // flag 1.
            things.UpdateExamineState(apply, head, 1);
            things.UpdateUsefulStatus(other);
            Assert.Empty(things.GetOldThingsApply(1, 0, 1).Rows);
            Assert.Single(things.GetOldThingsApply(1, 1, 1).Rows);
            Assert.Single(things.GetOldThingsApply(1, 0, 0).Rows);
            Assert.Single(things.SearchGetMyAllpyBy(1, head, "", "", "", 1, 1).Rows);
            // UpdateExamineStatus sets the state alone, here to 2.
            things.UpdateExamineStatus(apply, 2);
            Assert.Single(things.GetOldThingsApply(1, 2, 1).Rows);

            things.UpdateMyApplyIfo(apply, "领钢笔", chief, "2026-12-02");
            things.UpdateMyApply(item, pen, box, 5);
            Assert.Equal("领钢笔", Cell(things.GetThingsApplyByID(apply.ToString()), "Title"));
            things.DelMyApply(item);
            Assert.Single(things.GetThings(apply.ToString()).Rows);
            // Items go first by request key, then the request itself; the proposer keeps the other
            // request.
            things.DelMyApplyByID(apply);
            things.DelMyApplyIfo(apply);
            Assert.Empty(things.GetThings(apply.ToString()).Rows);
            Assert.Single(things.GetThingsApply(me.ToString()).Rows);
        }
    }
}
