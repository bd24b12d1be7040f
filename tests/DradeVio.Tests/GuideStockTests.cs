/*
 * Exercises the child-training and purchase-approval business facades against a test database.
 * Each test writes records through a facade and then checks the DataTables that the facade's
 * getters return. StockApproveTests builds one department, three staff, two item categories and
 * one unit in its constructor, and every test uses these. xUnit creates a new class instance for
 * each test, so that setup and the facade field are fresh each time. The Apply and Item helpers
 * create requests and items with fixed values that later assertions depend on.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.RoomPayment;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.StockApprove;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainingGuide;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.Model;
using Xunit;

namespace DradeVio.Tests
{
    public abstract class GuideStockDatabase : TestDatabase
    {
        /// <summary>
        /// Assert.Single fails unless the table holds exactly one row. Rows is a non-generic
        /// collection, so the returned object has to be cast back to DataRow.
        /// </summary>
        protected static DataRow One(DataTable table)
        {
            return (DataRow)Assert.Single(table.Rows);
        }
    }

    public class TrainingGuideTests : GuideStockDatabase
    {
        private readonly TrainingGuideBF bf = new TrainingGuideBF();

        /// <summary>
        /// Looks up a public method by name through reflection and invokes it on bf. A missing name
        /// gives a null MethodInfo and a NullReferenceException, and an overloaded name makes
        /// GetMethod throw AmbiguousMatchException. Exceptions thrown inside the facade arrive
        /// wrapped in TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            return typeof(TrainingGuideBF).GetMethod(name).Invoke(bf, args);
        }

        [Fact]
        public void ChildFilesAreKeptAndTheUnnumberedFound()
        {
            ChildInfoModel wang = new ChildInfoModel { ChildName = "王小明", ChildNo = "", EnterPrise_ID = 1 };
            bf.AddChildInfo(wang);
            bf.AddChildInfo(new ChildInfoModel { ChildID = "c2", ChildName = "李小红", ChildNo = "A02", EnterPrise_ID = 1 });
            // This child belongs to enterprise 2, so the count of 2 for enterprise 1 shows that
            // GetAllChildInfo filters by enterprise.
            bf.AddChildInfo(new ChildInfoModel { ChildID = "c3", ChildName = "别处", ChildNo = "B01", EnterPrise_ID = 2 });

            Assert.Equal(2, bf.GetAllChildInfo(1).Rows.Count);
            // GetChildNoInfo takes no enterprise argument, and the only child with an empty number
            // is wang.
            Assert.Equal(wang.ChildID, bf.GetChildNoInfo().Rows[0]["ChildID"]);
            Assert.Single(bf.GetChildNoInfo().Rows);

            wang.ChildNo = "A01";
            wang.Guardian = "王父";
            bf.UpdateChildInfo(wang);
            Assert.Equal("王父", bf.GetSingleChildInfo(wang.ChildID).Rows[0]["Guardian"]);
            Assert.Empty(bf.GetChildNoInfo().Rows);

            bf.DelChildInfo("c2");
            Assert.Equal("王小明", bf.GetAllChildInfo(1).Rows[0]["ChildName"]);
            Assert.Single(bf.GetAllChildInfo(1).Rows);
        }

        [Fact]
        public void EachOfTheEightAssessmentsIsKeptApart()
        {
            // For each kind, both the model type name and the facade method names are built from
            // the same string. If a model type is missing, GetType returns null and CreateInstance
            // throws. If a model does not derive from ChildAssessModel, the cast throws.
            foreach (string kind in new[] { "BulkyAction", "Cognition", "Feeling", "FineAction", "LifeSelf", "SociabilityDomain", "SpeechCommunication", "WholeDevelop" })
            {
                Type type = typeof(ChildAssessModel).Assembly.GetType("Quavador.BraroVan.DradeVio.Model.Child" + kind + "Model");
                ChildAssessModel first = (ChildAssessModel)Activator.CreateInstance(type), second = (ChildAssessModel)Activator.CreateInstance(type);
                // Both assessments share the child and the enterprise and differ only in date, so
                // the count of 2 shows that same-child records are kept apart.
                first.ChildID = second.ChildID = "c1";
                first.EnterPrise_ID = second.EnterPrise_ID = 1;
                first.AssessDate = "2008-03-01";
                second.AssessDate = "2008-04-01";
                Call("AddChild" + kind, first);
                Call("AddChild" + kind, second);
                Assert.Equal(2, ((DataTable)Call("GetAllChild" + kind, "c1", 1)).Rows.Count);

                first.Result = kind + "良好";
                Call("UpdateChild" + kind, first);
                // Reading first.ID after the add depends on the Add method assigning the ID into
                // the model.
                Assert.Equal(kind + "良好", ((DataTable)Call("GetSingleChild" + kind, first.ID)).Rows[0]["Result"]);

                Call("DelChild" + kind, second.ID);
                DataTable left = (DataTable)Call("GetAllChild" + kind, "c1", 1);
                Assert.Equal(first.ID, One(left)["ID"]);
                // The same child under enterprise 2 has no rows, so every getter filters by
                // enterprise as well as by child.
                Assert.Empty(((DataTable)Call("GetAllChild" + kind, "c1", 2)).Rows);
            }
        }

        [Fact]
        public void GoalsPlansTablesAndRecordsAreKept()
        {
            bf.AddChildTrainLong("L1", "王小明", "男", "2003-01-01", "2008-01-01", "2008-12-31", "独立行走", "张老师", "c1", 1);
            bf.AddChildTrainLong("L2", "王小明", "男", "2003-01-01", "2009-01-01", "2009-12-31", "说话", "张老师", "c1", 1);
            // Only the seventh argument changes between the add and the update, and the assertion
            // ties that position to the Aim column.
            bf.UpdateChildTrainLong("L1", "王小明", "男", "2003-01-01", "2008-01-01", "2008-12-31", "跑步", "李老师", "c1", 1);
            Assert.Equal("跑步", bf.GetSingleChildTrainLong("L1").Rows[0]["Aim"]);
            bf.DelChildTrainLong("L2");
            Assert.Single(bf.GetAllChildTrainLong("c1", 1).Rows);

            bf.AddChildTrainMonth("M1", "2008-03", "站立", "王小明", "张老师", "练习", "示范", "原理", "c1", 1);
            bf.AddChildTrainMonth("M2", "2008-04", "行走", "王小明", "张老师", "练习", "示范", "原理", "c1", 1);
            // The third argument moves from 行走 to 跑, and the assertion ties it to the MonthGoal
            // column.
            bf.UpdateChildTrainMonth("M2", "2008-04", "跑", "王小明", "张老师", "练习", "示范", "原理", "c1", 1);
            Assert.Equal("跑", bf.GetSingleChildTrainMonth("M2").Rows[0]["MonthGoal"]);
            bf.DelChildTrainMonth("M1");
            Assert.Equal("M2", One(bf.GetAllChildTrainMonth("c1", 1))["ID"]);

            bf.AddChildTrainRecord("R1", "王小明", "2008-03-02", "个训", "一室", "内容", "过程", "作业", "张", "c1", 1);
            bf.AddChildTrainRecord("R2", "王小明", "2008-03-03", "个训", "一室", "内容", "过程", "作业", "张", "c1", 1);
            // The fifth argument changes from 一室 to 二室 and is checked as TrainPlace.
            bf.UpdateChildTrainRecord("R1", "王小明", "2008-03-02", "集体", "二室", "内容", "过程", "作业", "张", "c1", 1);
            Assert.Equal("二室", bf.GetSingleChildTrainRecord("R1").Rows[0]["TrainPlace"]);
            bf.DelChildTrainRecord("R2");
            Assert.Single(bf.GetAllChildTrainRecord("c1", 1).Rows);

            // Distinct placeholders v0 to v27 make the column mapping visible. The assertions fix
            // v4 to TrainContent2 and the 28th value to TrainOffice7.
            string[] v = new string[28];
            for (int i = 0; i < 28; i++) v[i] = "v" + i;
            bf.AddChildTrainPlan("P1", "第一周", v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23], v[24], v[25], v[26], v[27], "c1", 1);
            bf.AddChildTrainPlan("P2", "第二周", v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23], v[24], v[25], v[26], v[27], "c1", 1);
            // Only the last of the 28 values is replaced, with 周日.
            bf.UpdateChildTrainPlan("P1", "第一周", v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23], v[24], v[25], v[26], "周日", "c1", 1);
            DataRow plan = bf.GetSingleChildTrainPlan("P1").Rows[0];
            Assert.Equal("v4", plan["TrainContent2"]);
            Assert.Equal("周日", plan["TrainOffice7"]);
            bf.DelChildTrainPlan("P2");
            Assert.Single(bf.GetAllChildTrainPlan("c1", 1).Rows);
            // Child c2 has no plans, so plans are filtered by child.
            Assert.Empty(bf.GetAllChildTrainPlan("c2", 1).Rows);
        }
    }

    public class StockApproveTests : GuideStockDatabase
    {
        private readonly StockApproveBF bf = new StockApproveBF();
        private readonly Guid office, zhang, li, wang;
        /// <summary>
        /// New GUIDs are drawn per test instance. pen and paper become item categories and box
        /// becomes a unit in the constructor.
        /// </summary>
        private readonly Guid pen = Guid.NewGuid(), box = Guid.NewGuid(), paper = Guid.NewGuid();

        public StockApproveTests()
        {
            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "办公室", "", 1);
            // Taking the first row depends on this being the only department of enterprise 1 in
            // the fresh database.
            office = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];
            zhang = AddStaff("zhang", "张三");
            li = AddStaff("li", "李四");
            wang = AddStaff("wang", "王五");
            bf.AddTypeName(pen, "钢笔", 1);
            bf.AddTypeName(paper, "纸", 1);
            bf.AddTypeUnit(box, "盒", 1);
        }

        private Guid AddStaff(string login, string name)
        {
            StaffBF staff = new StaffBF();
            staff.StaffAdd(login, "pw", name, 1, "", "", "", "", "", DateTime.Today, office, 1, 0, 1);
            // Reads the new staff ID back by real name, so names must be unique within the
            // enterprise. new Guid throws FormatException if the returned string is not a GUID.
            return new Guid(staff.GetUserIDByRealName(name, 1));
        }

        private Guid Apply(string motif, Guid applicant, int state = 1)
        {
            Guid id = Guid.NewGuid();
            // li fills both approver slots. The state defaults to 1, which is the state
            // GetStockByStaffID(1, li, 1) later looks for.
            bf.AddStockCheck(id, motif, "办公用品", office, applicant, office, state, 1, li, li, "");
            return id;
        }

        private Guid Item(Guid apply, Guid type, int factNum, decimal factValue)
        {
            Guid id = Guid.NewGuid();
            bf.AddMyThings1(id, apply, type, 2.5m, 4, box, factNum, factValue, DateTime.Today, "办公", "经费", "", 10m);
            return id;
        }

        [Fact]
        public void RequestsAndTheirItemsAreKept()
        {
            Guid a = Apply("一月采购", zhang), b = Apply("二月采购", wang);
            Assert.Equal(2, bf.GetAllStock(1).Rows.Count);
            // The applicant's real name comes back joined onto the request row, and filtering by
            // wang's ID string leaves only request b.
            Assert.Equal("王五", One(bf.GetAllStockByStaffId(1, wang.ToString()))["ApplicationRealName"]);

            Guid item = Guid.NewGuid();
            bf.AddMyThings(item, a, pen, box, 3, 2.5m);
            Item(a, paper, 0, 0);
            // The update changes the price from 2.5 to 3 and the count from 3 to 5. GetSingle also
            // returns the category and unit names joined in.
            bf.UpDateMyThings(item, pen, 3m, 5, box);
            DataRow row = bf.GetSingle(item).Rows[0];
            Assert.Equal(5, row["ThingsNum"]);
            // Convert.ToDecimal accepts whichever numeric type the column holds.
            Assert.Equal(3m, Convert.ToDecimal(row["UnitPrise"]));
            Assert.Equal("钢笔", row["TypeName"]);
            Assert.Equal("盒", row["UnitName"]);
            Assert.Equal(2, bf.GetThingsByStockApplyID(a).Rows.Count);
            bf.DeleteThingsByID(item);
            Assert.Single(bf.GetThingsByStockApplyID(a).Rows);

            bf.UpdateStockCheck(b, "二月补购", "文具", office, office, 1, 1, li, "", Guid.Empty, "", li, "急");
            DataRow apply = bf.GetByStockApplyID(1, b).Rows[0];
            Assert.Equal("二月补购", apply["Motif"]);
            // The department name is joined from the department ID given as the applying
            // department.
            Assert.Equal("办公室", apply["ApplicationDepartmentName"]);
            Assert.Equal("办公室", bf.GetDepartment(office).Rows[0]["Department_Name"]);

            // Deleting the request leaves its item in place. Only DelAllNoUse then clears the
            // items of the deleted request.
            bf.DeleteStock(a, 1);
            Assert.Single(bf.GetAllStock(1).Rows);
            Assert.Single(bf.GetThingsByStockApplyID(a).Rows);
            bf.DelAllNoUse();
            Assert.Empty(bf.GetThingsByStockApplyID(a).Rows);
        }

        [Fact]
        public void ApprovalMovesFromLeaderToDirector()
        {
            // The second call leaves only li in the list, so AddStaffByType replaces the earlier
            // list rather than appending to it.
            bf.AddStaffByType(li + "," + zhang, 1);
            bf.AddStaffByType(li.ToString(), 1);
            bf.AddDirector(wang.ToString().ToUpper(), 1);
            Assert.Equal(li, One(bf.GetAllStaff(1))["Staff_ID"]);
            Assert.Equal("王五", One(bf.GetAllDirector(1))["StaffName"]);
            Assert.Equal(2, bf.GetAllManage(1).Rows.Count);

            Guid a = Apply("一月采购", zhang);
            // The new request at state 1 is visible to li, the approver at stage 1.
            Assert.Single(bf.GetStockByStaffID(1, li, 1).Rows);
            // Moving the request to state 2 with wang as the current leader takes it off li's
            // stage-1 list and puts it on wang's stage-2 list, with NowLeaderName and StockOneTime
            // filled in.
            bf.UpDteStock(a, 2, 1, "2008-01-02", wang, "", wang);
            Assert.Empty(bf.GetStockByStaffID(1, li, 1).Rows);
            DataRow row = One(bf.GetStockByStaffID(1, wang, 2));
            Assert.Equal("王五", row["NowLeaderName"]);
            Assert.Equal("2008-01-02", row["StockOneTime"]);

            Guid r = Guid.NewGuid(), other = Guid.NewGuid();
            bf.AddRefundRecord(r, "退住宿费", "赵六", "男", "2008-01-05", "提前离开", 300m, "张三", zhang, li, 1, "2008-01-01", "2008-01-31", "1", "C1", li);
            bf.AddRefundRecord(other, "退餐费", "钱七", "女", "2008-02-05", "", 50m, "张三", zhang, li, 1, "", "", "1", "C2", li);
            // Both refunds have li as auditor at state 1. UpdateState then moves r to state 2
            // under wang, leaving one refund for li.
            Assert.Equal(2, bf.GetAuditing(1, li, 1).Rows.Count);
            bf.UpdateState(r, "2008-01-06", wang.ToString(), "", "", "", 1, "2", wang.ToString());
            Assert.Single(bf.GetAuditing(1, li, 1).Rows);
            Assert.Equal(r, One(bf.GetAuditing(1, wang, 2))["ID"]);

            bf.Update(other, "退餐费", "钱七", "女", "2008-02-05", "多收", 60m, "张三", li, "", "", "1", li);
            // The update raises the amount from 50 to 60. Both refunds remain listed under the
            // applicant zhang.
            Assert.Equal(60m, Convert.ToDecimal(bf.GetByRID(other, 1).Rows[0]["RefundmentMoney"]));
            Assert.Equal(2, bf.GetAllRefundByID(1, zhang.ToString()).Rows.Count);
            Assert.Single(bf.GetByChargeID("C1", 1).Rows);
            // A room payment for charge C1 is added through the room-payment facade. bf.State then
            // sets that record's RecordState to 3.
            new RoomPaymentBF().AddRoomPaymentRecord("C1", "001", 1, "300", "101", "300", "2008-01-01", "2008-01-31", 1, "P1", 1);
            Assert.Equal("101", One(bf.GetAllRoomPaymentRecord1("C1", 1))["RecordRoomNo"]);
            bf.State("C1", 3);
            Assert.Equal(3, Convert.ToInt32(One(bf.GetAllRoomPaymentRecord1("C1", 1))["RecordState"]));
            bf.DeleteRefundRecord(other, 1);
            Assert.Single(bf.GetAllRefundByID(1, zhang.ToString()).Rows);
        }

        [Fact]
        public void CategoriesAndUnitsInUseStay()
        {
            // The constructor added exactly two categories for enterprise 1. CheckTypeName returns
            // 1 when the name exists in the given enterprise and 0 when it does not.
            Assert.Equal(2, bf.bindThingsName(1).Rows.Count);
            Assert.Equal(1, bf.CheckTypeName("纸", 1));
            Assert.Equal(0, bf.CheckTypeName("纸", 2));
            bf.EditTypeName(paper, "复印纸");
            Assert.Equal("复印纸", bf.getTypeNameByID(paper).Rows[0]["TypeName"]);

            Guid bottle = Guid.NewGuid();
            bf.AddTypeUnit(bottle, "瓶", 1);
            Assert.Equal(1, bf.CheckTypeUnit("瓶", 1));
            bf.EditTypeUnit(bottle, "桶");
            Assert.Equal("桶", bf.getTypeUnitByID(bottle).Rows[0]["TypeName"]);
            Assert.Equal(2, bf.bindStockUnit(1).Rows.Count);

            // The item uses category pen and unit box. Deleting those returns 0 and keeps them,
            // while the unused paper and bottle return 1 and are removed.
            Item(Apply("一月采购", zhang), pen, 0, 0);
            Assert.Equal(0, bf.DeleteTypeName(pen.ToString()));
            Assert.Equal(1, bf.DeleteTypeName(paper.ToString()));
            Assert.Equal("钢笔", One(bf.bindThingsName(1))["TypeName"]);
            Assert.Equal(0, bf.DeleteTypeUnit(box.ToString()));
            Assert.Equal(1, bf.DeleteTypeUnit(bottle.ToString()));
            Assert.Single(bf.bindStockUnit(1).Rows);
        }

        [Fact]
        public void TemporaryListIsACopyToWorkOn()
        {
            Guid a = Apply("一月采购", zhang);
            Guid item = Item(a, pen, 0, 0);
            // This row goes straight into the temporary table. Clearing the table before copying
            // is what keeps it out, so afterwards only the main table's item is present for
            // request a.
            bf.AddMyThings2(Guid.NewGuid(), a, paper, 1m, 1, box, 0, 0, DateTime.Today, "", "", "", 0);
            bf.DeleteTemporaryThings();
            bf.SelectInToTemporary();
            Assert.Equal(item, One(bf.GetThingsByStockApplyID2(a))["ThingsID"]);

            bf.UpdateMyThings2(item, pen, 2.5m, 9, box, DateTime.Today, 9, 22.5m, DateTime.Today, "办公", "经费", "改", 10m);
            // The temporary copy now has count 9 while the main row keeps the count of 4 set by
            // Item, so the two tables are edited separately.
            Assert.Equal(9, bf.GetSingle2(item).Rows[0]["ThingsNum"]);
            Assert.Equal(4, bf.GetSingle(item).Rows[0]["ThingsNum"]);
            bf.UpdateMyThings1(item, pen, 2.5m, 6, box, DateTime.Today, 6, 15m, DateTime.Today, "办公", "经费", "", 10m);
            Assert.Equal(6, bf.GetSingle(item).Rows[0]["ThingsNum"]);

            // Deleting from the temporary table leaves the main item in place.
            bf.DeleteThingsByID2(item);
            Assert.Empty(bf.GetThingsByStockApplyID2(a).Rows);
            Assert.Single(bf.GetThingsByStockApplyID(a).Rows);
        }

        [Fact]
        public void SearchesAndStockTotals()
        {
            Guid a = Apply("一月采购", zhang), b = Apply("二月采购", wang);
            // Pens total 4 + 2 = 6 in count and 10 + 5 = 15 in value. Paper is the single second
            // category.
            Item(a, pen, 4, 10m);
            Item(b, pen, 2, 5m);
            Item(b, paper, 1, 3m);

            // Empty strings act as no filter. "张" matches only zhang's request, and "二月" matches
            // only the motif of request b.
            Assert.Single(bf.SearchStock(1, "张", "", "", "").Rows);
            Assert.Single(bf.SearchStock(1, "", "二月", "", "").Rows);
            string today = DateTime.Today.ToString("yyyy-MM-dd"), tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // Apply passes no date, yet both requests fall within today's range and none starts
            // from tomorrow. The search therefore sees a date equal to the day of creation.
            Assert.Equal(2, bf.SearchStock(1, "", "", today, today).Rows.Count);
            Assert.Empty(bf.SearchStock(1, "", "", tomorrow, "").Rows);
            Assert.Empty(bf.SearchStock(2, "", "", "", "").Rows);

            // Items are summed per category, giving two rows, while GetSingleAllStock returns one
            // row for each of the three items.
            DataTable stock = bf.GetAllStockByEnterpriseId(1);
            Assert.Equal(2, stock.Rows.Count);
            DataRow pens = stock.Select("TypeName='钢笔'")[0];
            Assert.Equal(6, Convert.ToInt32(pens["FactNum"]));
            Assert.Equal(15m, Convert.ToDecimal(pens["FactValue"]));
            Assert.Equal(3, bf.GetSingleAllStock(1).Rows.Count);

            // The two refunds differ in title, name, date, type ("1" or "2") and charge ID, so
            // each tui_Search call below matches exactly one of them through a single argument.
            bf.AddRefundRecord(Guid.NewGuid(), "退住宿费", "赵六", "男", "2008-01-05", "", 300m, "张三", zhang, li, 1, "", "", "1", "C1", li);
            bf.AddRefundRecord(Guid.NewGuid(), "退餐费", "钱七", "女", "2008-02-05", "", 50m, "张三", zhang, li, 1, "", "", "2", "C2", li);
            Assert.Single(bf.tui_Search("住宿", "", "", "", "", "", 1).Rows);
            Assert.Single(bf.tui_Search("", "钱", "", "", "", "", 1).Rows);
            // A start of 2008-02-01 keeps only the refund dated 2008-02-05, and an end of
            // 2008-01-31 keeps only the one dated 2008-01-05.
            Assert.Single(bf.tui_Search("", "", "2008-02-01", "", "", "", 1).Rows);
            Assert.Single(bf.tui_Search("", "", "", "2008-01-31", "", "", 1).Rows);
            Assert.Single(bf.tui_Search("", "", "", "", "2", "", 1).Rows);
            Assert.Single(bf.tui_Search("", "", "", "", "", "C1", 1).Rows);
            Assert.Equal(2, bf.tui_Search("", "", "", "", "", "", 1).Rows.Count);
        }
    }
}
