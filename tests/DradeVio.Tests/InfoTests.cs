/*
 * Tests the business-facade classes for department work plans, reports, internal messages, office
 * supplies, assets, the SMS address book, notices and videos by writing rows through each facade
 * and reading them back with that facade's own queries. xUnit creates a new instance for every
 * test, so the constructor runs before each one. It adds one department for enterprise 1 and two
 * staff members in it, and keeps their IDs both as Guids and as strings, because some methods take
 * one form and some the other. Tests then add their own data on top. The N helper counts rows, and
 * Column sorts a column so that checks don't depend on the order a query returns.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.AssetsManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.CommonThings;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.DepartmentWork;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.InforManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MobileSms;
using Quavador.BraroVan.DradeVio.BusinessFacade.PublicInfo.NoticeWindow;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.BusinessFacade.VideoOnline;
using Xunit;

namespace DradeVio.Tests
{
    public class InfoTests : TestDatabase
    {
        /// <summary>
        /// One facade instance per test object, shared by the work-plan and report tests and the
        /// helper AddDaily.
        /// </summary>
        private readonly DepartmentWorkBF work = new DepartmentWorkBF();
        /// <summary>
        /// Used by the message tests and by AddMessage, which every message test relies on.
        /// </summary>
        private readonly InforManageBF infor = new InforManageBF();
        /// <summary>
        /// Set once in the constructor. office must be assigned before AddStaff runs, because
        /// AddStaff files each new staff member under it.
        /// </summary>
        private readonly Guid office, zhang, li;
        /// <summary>
        /// Search methods take dates as strings, so tests that filter on rows created today pass
        /// this yyyy-MM-dd text.
        /// </summary>
        private readonly string z, l, today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// The order of steps matters: the department row must exist and office must be read before
        /// AddStaff uses it.
        /// </summary>
        public InfoTests()
        {
            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "办公室", "", 7);
            // DepartmentAdd returns nothing this code uses, so the ID is read back. Enterprise 1
            // has only this department, so Rows[0] is it.
            office = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];
            // zhang is added before li, and both get the same department, enterprise and password.
            zhang = AddStaff("zhang", "张三");
            li = AddStaff("li", "李四");
            z = zhang.ToString();
            l = li.ToString();
        }

        private Guid AddStaff(string login, string realName)
        {
            StaffBF staff = new StaffBF();
            staff.StaffAdd(login, "pw", realName, 1, "", "", "", login + "@x.cn", "", DateTime.Today, office, 1, 0, 1);
            // The ID is found by real name and parsed from a string, so real names must be unique
            // within enterprise 1 for this to pick the right person.
            return new Guid(staff.GetUserIDByRealName(realName, 1));
        }

        private static int N(DataTable table)
        {
            return table.Rows.Count;
        }

        /// <summary>
        /// Both sides of a Column comparison are sorted with the same default OrderBy comparer, so
        /// Chinese names line up even where the expected array is built unsorted.
        /// </summary>
        private static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void WorkTypesAreAddedCheckedEditedAndDeleted()
        {
            // Both types are filed under the third argument 7. The CheckTypeName calls below show
            // that this argument scopes names: the same name checked under 8 finds nothing.
            work.AddTypeName("日常", DateTime.Today, 7, 1, z, "");
            work.AddTypeName("专项", DateTime.Today, 7, 1, z, "");
            DataTable types = work.GetAllType(1, 7);
            Assert.Equal(2, N(types));
            Assert.Equal(1, work.CheckTypeName("日常", 7, 1));
            Assert.Equal(0, work.CheckTypeName("日常", 8, 1));

            // Whichever row comes first is renamed and then deleted, so exactly one of the two
            // types is left either way.
            int id = Convert.ToInt32(types.Rows[0]["TypeID"]);
            work.UpdateType(id, "常规", "说明");
            Assert.Equal("常规", work.GetSingleType(id).Rows[0]["TypeName"]);
            work.DeleteType(id);
            Assert.Single(work.GetAllType(1, 7).Rows);
        }

        /// <summary>
        /// The creator is always zhang. The target is passed as a Guid string, and the new plan's
        /// integer ID is returned for later attachment and update calls.
        /// </summary>
        private int AddDaily(string title, int type, Guid target, DateTime time)
        {
            return work.AddFiles(title, z, type, 7, office.ToString(), 1, time, "", target.ToString());
        }

        [Fact]
        public void DailyPlansKeepTheirAttachments()
        {
            work.AddTypeName("日常", DateTime.Today, 7, 1, "", "");
            int type = Convert.ToInt32(work.GetAllType(1, 7).Rows[0]["TypeID"]);
            int first = AddDaily("周一", type, li, DateTime.Today), second = AddDaily("周二", type, li, DateTime.Today);
            work.AddAttach("r1", first, "a.doc");
            work.AddAttach("r2", first, "b.doc");
            // AddAttach111 writes to the weekly-plan attachments, so GetAttach still counts 2 here
            // while GetAttach1 sees this one row.
            work.AddAttach111("r3", first, "weekly.doc");

            DataTable attach = work.GetAttach(first);
            Assert.Equal(2, N(attach));
            Assert.Equal(2, N(work.GetAllAttach(first)));
            int attachId = Convert.ToInt32(attach.Rows[0]["AttachID"]);
            Assert.Equal("r1", work.GetSingleAttach(attachId).Rows[0]["RandomName"]);
            work.DeleteAttach(attachId);
            Assert.Single(work.GetAttach(first).Rows);
            // Removes every remaining daily attachment of the plan by plan ID. The weekly
            // attachment added above survives, as the next check shows.
            work.DelAttachByID(first);
            Assert.Empty(work.GetAttach(first).Rows);
            Assert.Single(work.GetAttach1(first).Rows);

            // The last argument replaces the target: the plan was created for li, and after this
            // call TargetName reads as zhang's real name.
            work.UpdateFiles(first, "周三", type, 7, office.ToString(), 1, "", z);
            DataRow row = work.GetSingeFiles(first).Rows[0];
            Assert.Equal("周三", row["Tile"]);
            // The type name comes from the type table, not from the plan row itself.
            Assert.Equal("日常", row["TypeName"]);
            Assert.Equal("张三", row["TargetName"]);
            // Both daily plans share this type, so both are found by type.
            Assert.Equal(2, N(work.GetInformationByTypeAndStation(1, type)));
            Assert.Equal(2, N(work.GetDtByType(type)));
            work.DeleteInformation(second);
            // Deleting the second plan leaves only the first in the listing for enterprise 1,
            // station 7.
            Assert.Single(work.GetAllComInformation(1, 7).Rows);
        }

        [Fact]
        public void WeeklyPlansKeepTheirAttachments()
        {
            // The last argument is the period text that GetSingeFiles1 returns as shijianduan.
            int first = work.AddFiles11("一周", z, "计划", 7, 1, DateTime.Today, "", "1-11");
            int second = work.AddFiles11("总结", z, "总结", 7, 1, DateTime.Today, "", "1-11");
            work.AddAttach111("r1", first, "a.doc");
            work.AddAttach111("r2", first, "b.doc");

            int attachId = Convert.ToInt32(work.GetAttach1(first).Rows[0]["AttachID"]);
            Assert.Equal("r1", work.GetSingleAttach111(attachId).Rows[0]["RandomName"]);
            work.DeleteAttach111(attachId);
            Assert.Single(work.GetAttach1(first).Rows);
            // Clears the weekly plan's remaining attachment in one call by plan ID.
            work.DelAttachByID1(first);
            Assert.Empty(work.GetAttach1(first).Rows);

            // Changes the period from "1-11" to "1-10", which the next check reads back.
            work.UpdateFiles11(first, "周计划", "计划", 7, 1, "改", "1-10");
            Assert.Equal("1-10", work.GetSingeFiles1(first).Rows[0]["shijianduan"]);
            work.DeleteInformation1(second);
            Assert.Single(work.GetAllComInformation1(1, 7).Rows);
        }

        [Fact]
        public void PlansAreSearchedAndTargetsLookedUp()
        {
            work.AddTypeName("日常", DateTime.Today, 7, 1, "", "");
            int type = Convert.ToInt32(work.GetAllType(1, 7).Rows[0]["TypeID"]);
            AddDaily("一月计划", type, li, new DateTime(2009, 1, 5));
            // type + 1 gives the February plan a different type ID, so filtering by type keeps
            // only the January plan. Its target is zhang, not li.
            AddDaily("二月计划", type + 1, zhang, new DateTime(2009, 2, 5));
            work.AddFiles11("一月周计划", "", "计划", 7, 1, new DateTime(2009, 1, 5), "", "");
            work.AddFiles11("一月总结", "", "总结", 7, 1, new DateTime(2009, 1, 9), "", "");

            // Only the two daily plans count, although the weekly title also contains the search
            // word. SearchInformation does not look at weekly plans.
            Assert.Equal(2, N(work.SearchInformation("计划", "", "", 0, 1, 7)));
            // The second argument acts as a start date: 2009-02-01 keeps only the February plan.
            // The third argument is an end date that still includes a plan dated on that day
            // (2009-01-05).
            Assert.Single(work.SearchInformation("", "2009-02-01", "", 0, 1, 7).Rows);
            Assert.Single(work.SearchInformation("", "", "2009-01-05", 0, 1, 7).Rows);
            // A type ID of 0 means no type filter, as the earlier call with 0 that returned both
            // plans shows.
            Assert.Single(work.SearchInformation("", "", "", type, 1, 7).Rows);
            // With 8 instead of 7 as the last argument, nothing matches.
            Assert.Empty(work.SearchInformation("", "", "", 0, 1, 8).Rows);
            // The extra argument z limits the search to plans targeting zhang, which is only the
            // February plan.
            Assert.Equal("二月计划", work.SearchInformationBy("", "", "", 0, z, 1, 7).Rows[0]["Tile"]);
            // SearchPlanInformation covers the weekly entries. Both January entries have the word
            // in their title and fall within the month.
            Assert.Equal(2, N(work.SearchPlanInformation("一月", "2009-01-01", "2009-01-31", 1, 7)));
            // A start of 2009-01-06 drops the entry dated 2009-01-05 and keeps the summary dated
            // 2009-01-09.
            Assert.Single(work.SearchPlanInformation("", "2009-01-06", "", 1, 7).Rows);
            // The fourth argument matches the category text given to AddFiles11.
            Assert.Equal("一月总结", work.SearchPlanInformationBy("", "", "", "总结", 1, 7).Rows[0]["Tile"]);

            Assert.Equal(new[] { "li@x.cn", "zhang@x.cn" }, Column(work.GetTargetByDepartmentID(office.ToString()), "Email"));
            Assert.Equal(new[] { "张三", "李四" }.OrderBy(s => s), Column(work.GetAllTargetByDeparID(1, 7), "RealName"));
            // Changing the first argument from 1 to 2 finds no department.
            Assert.Equal("办公室", work.GetNamebyID(1, 7).Rows[0]["Department_Name"]);
            Assert.Empty(work.GetNamebyID(2, 7).Rows);
        }

        [Fact]
        public void ReportLettersAndAttachments()
        {
            // Report IDs are Guid strings made by the caller, not by the facade.
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            work.AddReport(first, "季报", z, "", 1);
            work.AddReport(second, "二季报", l, "", 1);
            work.UpdateReport(first, "一季报", "说明");
            // Only the first report gets a reporter name, and GetReportBy yields just that one
            // value.
            work.UpdateReportName(first, "王五");
            Assert.Equal("一季报", work.GetSingeReport(first).Rows[0]["Title"]);
            Assert.Equal(new[] { "王五" }, Column(work.GetReportBy(1), "ReportBy"));
            // GetCreateBy returns creators' real names: zhang created the first report and li the
            // second.
            Assert.Equal(new[] { "张三", "李四" }.OrderBy(s => s), Column(work.GetCreateBy(1), "RealName"));

            // The arguments filter, in order, by title text, creator ID and reporter name. Each
            // search here matches one report.
            Assert.Single(work.SearchReport("一", "", "", "", "", "", "", 1).Rows);
            Assert.Single(work.SearchReport("", l, "", "", "", "", "", 1).Rows);
            Assert.Single(work.SearchReport("", "", "王五", "", "", "", "", 1).Rows);
            // today as the fourth argument matches both reports, but as the sixth argument only
            // one.
            Assert.Equal(2, N(work.SearchReport("", "", "", today, "", "", "", 1)));
            Assert.Single(work.SearchReport("", "", "", "", "", today, "", 1).Rows);

            // Attachment IDs a1 and a2 are chosen by the caller and used to fetch or delete a
            // single attachment.
            work.AddReportAttach("a1", "r1", first, "a.doc", 1);
            work.AddReportAttach("a2", "r2", first, "b.doc", 1);
            Assert.Equal(2, N(work.GetReportAttach(first)));
            Assert.Equal("r1", work.GetSingleReportAttach("a1").Rows[0]["RandomName"]);
            work.DeleteReportAttach("a1");
            Assert.Single(work.GetAllReportAttach(first).Rows);
            // Deletes by report ID and removes the remaining attachment.
            work.DelReportAttachByID(first);
            Assert.Empty(work.GetReportAttach(first).Rows);
            work.DeleteReport(second);
            Assert.Single(work.GetAllReport(1).Rows);
        }

        /// <summary>
        /// Stores the message with sender zhang and the recipients as a comma-joined Guid string.
        /// It also adds one unread row per recipient, which the recipient-based queries read. With
        /// no recipients the list is empty and no rows are added.
        /// </summary>
        private string AddMessage(string title, string type, params Guid[] people)
        {
            string id = Guid.NewGuid().ToString();
            infor.Infor_AddFiles(id, title, "", z, type, "", DateTime.Today, 1, string.Join(",", people), true);
            foreach (Guid p in people) infor.AddInforRead(id, "", false, p.ToString());
            return id;
        }

        [Fact]
        public void MessagesToPeople()
        {
            infor.AddInforType("通知", "", 1);
            string type = infor.GetInfoType(1).Rows[0]["InfoTypeID"].ToString();
            // The first message has a type and goes to li only. The second has no type and goes to
            // both staff members.
            string first = AddMessage("开会", type, li), second = AddMessage("放假", "", zhang, li);

            DataRow row = infor.GetOneInfor(first).Rows[0];
            Assert.Equal("通知", row["InfoTypeName"]);
            Assert.Equal("张三", row["SenderName"]);
            Assert.Single(infor.SearchInfor("开", 1).Rows);
            // zhang receives only the second message, while li receives both.
            Assert.Single(infor.SearchMyInfor("", 1, z).Rows);
            Assert.Equal(2, N(infor.SearchMyInfor("", 1, l)));
            Assert.Single(infor.SearchInforByInfoType(type, 1, l).Rows);
            // zhang received only the untyped message, so a search by type finds nothing for him.
            Assert.Empty(infor.SearchInforByInfoType(type, 1, z).Rows);
            // An empty type matches every message in the enterprise.
            Assert.Equal(2, N(infor.SearchAllInforByInfoType("", 1)));
            Assert.Single(infor.GetInfoByType(type).Rows);

            // Gives the second message the type and sets its final flag to false. The searches
            // below use that flag: the first message still has true from AddMessage.
            infor.Infor_UpdateFiles(second, "休假", "", z, type, "", DateTime.Today, l, false);
            // Stored exactly as given, names rather than Guids, which the check below reads back
            // unchanged.
            infor.UpdateInfoPeople(first, "李四,张三");
            Assert.Equal("休假", infor.GetOneInfor(second).Rows[0]["Title"]);
            Assert.Equal("李四,张三", infor.GetOneInfor(first).Rows[0]["InfoPeople"]);
            Assert.Single(infor.SearchReturnInfor("", true, 1).Rows);
            Assert.Equal("休假", infor.SearchReturnInforByInfoType(type, false, 1).Rows[0]["Title"]);

            // One message is left afterwards.
            infor.DeleteInfor(first);
            Assert.Single(infor.GetAllInfor(1).Rows);
        }

        [Fact]
        public void RecipientsReadAndReply()
        {
            string id = AddMessage("开会", "", zhang, li);
            // Stores li's reply and marks li's copy as read. zhang's copy stays unread.
            infor.UpdageInforRead(id, "收到", true, l);

            Assert.True((bool)infor.GetMyInfor(l).Rows[0]["IsRead"]);
            Assert.False((bool)infor.GetMyInfor(z).Rows[0]["IsRead"]);
            Assert.Equal(2, N(infor.GetOneInfoTypePerson(id)));
            // Only li's row was updated, and it is the one reply returned, with li's real name
            // joined in.
            DataTable replies = infor.GetAllInforReturn(id);
            Assert.Single(replies.Rows);
            Assert.Equal("李四", replies.Rows[0]["RealName"]);
            string replyId = replies.Rows[0]["InforReturnId"].ToString();
            Assert.Equal("收到", infor.GetSingleInforReturn(replyId).Rows[0]["LeaderReturn"]);
            Assert.True((bool)infor.GetInfoReturnMan(l, id).Rows[0]["IsRead"]);
            // With false, the query returns the unread row, which belongs to zhang. With true it
            // returns li's read row.
            Assert.Equal(z, infor.GetReadOrNoInfoType(1, false).Rows[0]["UserId"]);
            Assert.Single(infor.GetReadOrNoInfoType(1, true).Rows);

            // Removes li's recipient row only. The message itself stays, as the final count shows.
            infor.DeleteOneInfoPeople(id, l);
            Assert.Empty(infor.GetMyInfor(l).Rows);
            infor.DeleteInfoPeople(id);
            Assert.Empty(infor.GetOneInfoTypePerson(id).Rows);
            Assert.Single(infor.GetAllInfor(1).Rows);
        }

        [Fact]
        public void MessageAttachmentsTypesAndPeople()
        {
            // No recipients are given, so the message has no read rows.
            string id = AddMessage("开会", "");
            infor.AddAttach("r1", id, "a.doc");
            infor.AddAttach("r2", id, "b.doc");
            // The test expects the first attachment row to be a.doc, the first one inserted.
            string attach = infor.GetAllAttach(id).Rows[0]["AttachID"].ToString();
            Assert.Equal("a.doc", infor.GetSingleAttach(attach).Rows[0]["TrueName"]);
            infor.DeleteAttach(attach);
            Assert.Single(infor.GetAllAttach(id).Rows);

            infor.AddInforType("通知", "", 1);
            infor.AddInforType("简报", "", 1);
            // Whichever type comes first is edited and deleted, so one type remains.
            string type = infor.GetInfoType(1).Rows[0]["InfoTypeID"].ToString();
            infor.UpdateInforType("快报", "说明", type);
            Assert.Equal("快报", infor.GetInforType(type).Rows[0]["InfoType"]);
            Assert.Equal("说明", infor.GetOneInforType(type).Rows[0]["Description"]);
            infor.DeleteSingleInforType(type);
            Assert.Single(infor.GetInfoType(1).Rows);

            Assert.Single(infor.GetDepartmentInfo(1).Rows);
            // Both staff members belong to the department created in the constructor.
            Assert.Equal(2, N(infor.GetTargetPersonInfo(office.ToString())));
            Assert.Equal("办公室", infor.GetStaffInfoByEnterprise(1).Rows[0]["Department_Name"]);
        }

        [Fact]
        public void OfficeItemsAndTheirTypes()
        {
            CommonThingsBF things = new CommonThingsBF();
            Guid pens = Guid.NewGuid(), paper = Guid.NewGuid();
            // EditOfficeTypeInfo adds a type or updates it, keyed on the caller's Guid. The third
            // call renames pens, so there are still two types.
            things.EditOfficeTypeInfo(pens, "笔", "", 1);
            things.EditOfficeTypeInfo(paper, "纸", "", 1);
            things.EditOfficeTypeInfo(pens, "文具", "各种笔", 1);
            Assert.Equal(2, N(things.GetOfficeTypeInfo(1)));
            Assert.Equal("文具", things.GetDetailOfficeTypeInfo(pens, 1).Rows[0]["OfficeTypeName"]);

            things.AddOfficeBaseInfo("笔", pens, "0.5mm", 10, "2009-01-05", 1);
            things.AddOfficeBaseInfo("纸", paper, "A4", 5, "2009-02-05", 1);
            // Empty strings and Guid.Empty mean no filter, so both items are found.
            Assert.Equal(2, N(things.SearchOfficeBaseInfo("", Guid.Empty, "", "", "", 1)));
            Assert.Single(things.SearchOfficeBaseInfo("", paper, "", "", "", 1).Rows);
            // Filters combine: the name of one item and the spec of the other match nothing.
            Assert.Empty(things.SearchOfficeBaseInfo("笔", Guid.Empty, "A4", "", "", 1).Rows);
            // The fourth argument is a start date and the fifth an end date. 2009-02-01 as the
            // start keeps only the paper.
            Assert.Single(things.SearchOfficeBaseInfo("", Guid.Empty, "", "2009-02-01", "", 1).Rows);
            DataRow pen = things.SearchOfficeBaseInfo("", Guid.Empty, "", "", "2009-01-31", 1).Rows[0];
            // The item row carries the current name of its type, which was renamed above.
            Assert.Equal("文具", pen["OfficeTypeName"]);

            Guid penId = (Guid)pen["OfficeID"];
            things.UpdateOfficeBaseInfo(penId, "钢笔", pens, "0.7mm", 20, "2009-01-06", 1);
            // The count is compared as the boxed int 20, so the column value must come back as an
            // int.
            Assert.Equal(20, things.GetDetailOfficeBaseInfo(penId).Rows[0]["OfficeProductCount"]);
            things.DeleteOfficeBaseInfo(penId, 1);
            Assert.Single(things.GetOfficeBaseInfo(1).Rows);
            // A null spec and a date written without zero padding are accepted. A null name in the
            // search acts like an empty one.
            things.AddOfficeBaseInfo("墨", pens, null, 1, "2026-12-1", 1);
            Assert.Equal(2, N(things.SearchOfficeBaseInfo(null, Guid.Empty, "", "", "", 1)));
        }

        [Fact]
        public void AssetsAreAddedEditedSearchedAndDeleted()
        {
            AssetManageInfoBF assets = new AssetManageInfoBF();
            // Dates go in as strings here, while EditAssetsInfo takes DateTime values. The last
            // argument is the owner's staff ID.
            assets.AddAssetsInfo("电脑", "联想", 2, 4999.5f, "2009-01-05", "2009-01-05", "办公室", 1, zhang);
            assets.AddAssetsInfo("打印", "惠普", 1, 1200.3f, "2009-03-05", "2009-03-05", "财务科", 1, li);
            Assert.Equal(2, N(assets.GetAssetsByEnterprise_ID(1)));

            Assert.Single(assets.SearchGetMyInfor("电", "", "", "", "", 1).Rows);
            Assert.Single(assets.SearchGetMyInfor("", "", "财务", "", "", 1).Rows);
            // An end date of 2009-02-01 keeps only the computer, whose owner's real name is joined
            // in.
            DataRow pc = assets.SearchGetMyInfor("", "", "", "", "2009-02-01", 1).Rows[0];
            Assert.Equal("张三", pc["RealName"]);

            Guid id = (Guid)pc["ID"];
            assets.EditAssetsInfo("本", "联想", 3, 5000.3f, new DateTime(2009, 1, 6), new DateTime(2009, 1, 6), "办公室", 1, id);
            DataRow row = assets.GetAssetsByID(id.ToString(), 1).Rows[0];
            // Object equality compares type and value, so Amount must come back as the int 3 and
            // Price as the double 5000.3, even though the price was passed as a float.
            Assert.Equal(new object[] { 3, 5000.3 }, new[] { row["Amount"], row["Price"] });
            assets.AssWork_DeleteAssetsByID(id, 1);
            // Single also confirms that exactly one asset is left after the delete.
            Assert.Equal(1200.3, assets.GetAssetsByEnterprise_ID(1).Rows.Cast<DataRow>().Single()["Price"]);
            // Null text fields and an empty second date are accepted, and the unfiltered search
            // then finds both assets.
            assets.AddAssetsInfo("桌", null, 1, 1f, "2026-12-1", "", null, 1, li);
            Assert.Equal(2, N(assets.SearchGetMyInfor("", "", "", "", "", 1)));
        }

        [Fact]
        public void ShortMessagesGoToTheAddressBook()
        {
            MobileSmsBF sms = new MobileSmsBF();
            sms.AddInforType("同事", "", 1);
            sms.AddInforType("客户", "", 1);
            // Type names are checked per enterprise: the same name under enterprise 2 gives 0.
            Assert.Equal(1, sms.CheckTypeName("同事", 1));
            Assert.Equal(0, sms.CheckTypeName("同事", 2));
            DataTable types = sms.GetInfoType(1);
            // Types are found by name with a DataTable filter expression, so row order does not
            // matter.
            string friends = types.Select("InfoType='同事'")[0]["InfoTypeID"].ToString(), clients = types.Select("InfoType='客户'")[0]["InfoTypeID"].ToString();
            sms.UpdateInforType("客户2", "说明", clients);
            Assert.Equal("客户2", sms.GetInforType(clients).Rows[0]["InfoType"]);

            sms.AddLinkMan("小王", friends, "139", "", 1);
            sms.AddLinkMan("小刘", friends, "138", "", 1);
            sms.AddLinkMan("老赵", clients, "137", "", 1);
            Assert.Equal(2, N(sms.GetLinkManByType(new Guid(friends), 1)));
            string zhao = sms.GetLinkManByType(new Guid(clients), 1).Rows[0]["LinkManID"].ToString();
            // Moves the contact to the friends type and changes the phone to 136.
            sms.UpdateLinkMan(zhao, "老赵", friends, "136", "");
            Assert.Equal("136", sms.GetLinkManByID(zhao).Rows[0]["Tel"]);
            // Deleting the clients type is expected to return 1.
            Assert.Equal(1, sms.DeleteSingleInforType(clients));
            sms.DeleteLinkManByID(zhao);
            // After deleting the moved contact, the two original friends remain.
            Assert.Equal(2, N(sms.GetLinkMan(1)));

            sms.AddRegister("sn1", "pw1", 1);
            sms.AddRegister("sn2", "pw2", 1);
            // The second registration is expected in the first row.
            Assert.Equal("sn2", sms.GetRegister(1).Rows[0]["sn"]);
        }

        [Fact]
        public void ShortMessagesSearchedAndSent()
        {
            MobileSmsBF sms = new MobileSmsBF();
            sms.AddInforType("同事", "", 1);
            string friends = sms.GetInfoType(1).Rows[0]["InfoTypeID"].ToString();
            sms.AddLinkMan("小王", friends, "139", "", 1);
            sms.AddLinkMan("小刘", friends, "138", "", 1);
            string wang = sms.GetLinkManByType(new Guid(friends), 1).Rows[0]["LinkManID"].ToString();
            // The first argument is the recipient: a type ID here, a contact ID next, and a staff
            // ID in the third call.
            sms.AddSms(friends, "开会", 1);
            sms.AddSms(wang, "生日", 1);
            sms.AddSms(z, "回电", 1);

            // The send list holds two rows for the message sent to the type and one for the
            // contact. It has no row for the message sent to a staff ID.
            Assert.Equal(new[] { "生日", "开会", "开会" }.OrderBy(s => s), Column(sms.GetSendList(1), "Dis"));
            Assert.Single(sms.SearchGetMyInfor("", "", "", friends, 1).Rows);
            // The first argument does not match message text: searching for the message text finds
            // nothing.
            Assert.Empty(sms.SearchGetMyInfor("开会", "", "", "", 1).Rows);
            Assert.Equal(3, N(sms.SearchGetSms("", today, "", "", 1)));
            Assert.Empty(sms.SearchGetSms("", "", "2000-01-01", "", 1).Rows);
            // The fourth argument takes a comma-separated list of recipient IDs. The type ID plus
            // zhang's ID finds those two messages.
            DataTable found = sms.SearchGetSms("", "", "", friends + "," + zhang, 1);
            Assert.Equal(new[] { "开会", "回电" }.OrderBy(s => s), Column(found, "Dis"));

            string id = found.Rows[0]["SmsID"].ToString();
            Assert.Equal(found.Rows[0]["Dis"], sms.GetSendSmsByID(id).Rows[0]["Dis"]);
            sms.DeleteSmsByID(id);
            // After the delete, an unfiltered search counts one message fewer.
            Assert.Equal(2, N(sms.SearchGetSms("", "", "", "", 1)));
        }

        [Fact]
        public void NoticeFilesAndAttachments()
        {
            NoticeBF notices = new NoticeBF();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            // Notice IDs are Guid strings made by the caller. The third notice is added with a
            // last argument of 2, while the other two use 1.
            notices.AddFiles(first, "休假", "", "办公室", z, 1, "通知", 1);
            notices.AddFiles(second, "简报", "", "办公室", l, 1, "简报", 1);
            notices.AddFiles(Guid.NewGuid().ToString(), "别处", "", "", l, 1, "", 2);
            // The notice added with 2 is left out here and by GetCreateBy, but GetAllFilesAll(1)
            // counts all three.
            Assert.Equal(2, N(notices.GetAllFiles(1, 1)));
            Assert.Equal(3, N(notices.GetAllFilesAll(1)));
            Assert.Equal(2, N(notices.GetCreateBy(1, 1)));
            Assert.Equal("通知", notices.GetAllIfo(z, 1).Rows[0]["SubType"]);

            Assert.Single(notices.SearchGetAllFiles("休", "", "", 1, 1).Rows);
            Assert.Equal(2, N(notices.SearchGetAllFiles("", today, "", 1, 1)));
            Assert.Empty(notices.SearchGetAllFiles("", "", "2000-01-01", 1, 1).Rows);
            // This overload also filters by creator ID, so only li's notice is found.
            Assert.Equal("简报", notices.SearchGetAllFiles("", "", "", l, 1, 1).Rows[0]["Title"]);

            // The update has no creator argument, so the creator is still zhang, as RealName
            // shows.
            notices.UpdateFiles(first, "春节", "新", "", 1, "通知", 1);
            Assert.Equal("张三", notices.GetSingeFiles(first, 1).Rows[0]["RealName"]);
            Assert.Equal("春节", notices.GetSingeFilesALL(first).Rows[0]["Title"]);

            notices.AddAttach("a1", first, "r1", "a.doc", 1);
            notices.AddAttach("a2", first, "r2", "b.doc", 1);
            Assert.Equal(2, N(notices.GetAttach(first, 1)));
            Assert.Equal("r1", notices.GetSingleAttach("a1", 1).Rows[0]["RandomName"]);
            notices.DeleteAttach("a1", 1);
            Assert.Single(notices.GetAttachALL(first).Rows);
            // Deletes the remaining attachment by notice ID.
            notices.DelAttachByID(first, 1);
            Assert.Empty(notices.GetAttach(first, 1).Rows);
            notices.DeleteInformation(second, 1);
            Assert.Single(notices.GetAllFiles(1, 1).Rows);
        }

        [Fact]
        public void VideosAreUploadedListedAndDeleted()
        {
            VideoOnlineBF videos = new VideoOnlineBF();
            videos.InsertUploadFile("a.flv", new DateTime(2009, 1, 5), "10MB", "r1", 1, "会议");
            videos.InsertUploadFile("b.flv", new DateTime(2009, 2, 5), "20MB", "r2", 1, "培训");
            DataTable all = videos.GetAllFiles();
            // b.flv, the later upload date, is expected first, so Rows[1] is a.flv.
            Assert.Equal("b.flv", all.Rows[0]["FileName"]);
            int id = Convert.ToInt32(all.Rows[1]["VideoID"]);
            Assert.Equal("会议", videos.GetOneFileForEdit(id).Rows[0]["FileDescribe"]);
            videos.DelFiles(id);
            Assert.Single(videos.GetAllFiles().Rows);
        }
    }
}
