/*
 * Round-trips the centre's record facades against a database: laundry, canteens, books, CD
 * catalogues, daily logs, equipment, storage, timetables, seals, disabled persons' units and
 * citizen disability records. Each test adds rows, reads them back by id or search, edits one,
 * deletes one and checks what is left. Methods with long runs of string parameters are reached
 * through Call, with arrays from Many spread into single arguments.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.CdCatalogManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.DailyManageLog;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.Equipment;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.GetClass;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.SealManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.Storage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.WashManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.ProvinceData;
using Quavador.BraroVan.DradeVio.Model;
using Xunit;

namespace DradeVio.Tests
{
    public class CentreRecordTests : TestDatabase
    {
        /// <summary>
        /// Being static, this id is shared by every test in the class. No Staff row is inserted for
        /// it.
        /// </summary>
        private static readonly string Staff = Guid.NewGuid().ToString();

        /// <summary>
        /// Spreads each string[] in parts into separate arguments, then invokes the one public
        /// method with that name and argument count. Three values, Many(x, 18) and three more make
        /// 24 arguments. Single throws if no overload, or more than one, has that count.
        /// </summary>
        private static object Call(object bf, string name, params object[] parts)
        {
            object[] args = parts.SelectMany(p => p is string[] ? ((string[])p).Cast<object>() : new[] { p }).ToArray();
            return bf.GetType().GetMethods().Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(bf, args);
        }

        /// <summary>
        /// Gives prefix1 to prefixn, so each value can be traced to its column.
        /// </summary>
        private static string[] Many(string prefix, int n)
        {
            return Enumerable.Range(1, n).Select(i => prefix + i).ToArray();
        }

        /// <summary>
        /// Throws if the table has no rows.
        /// </summary>
        private static object Cell(DataTable table, string column)
        {
            return table.Rows[0][column];
        }

        [Fact]
        public void LaundryAndCanteens()
        {
            WashManageBF wash = new WashManageBF();
            string a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString();
            // Editing an existing id rewrites that row, so three calls leave two rows. An empty id
            // lists them all.
            wash.EditWashManage(a, "床单", "10", Staff, 1);
            wash.EditWashManage(b, "被罩", "8", Staff, 1);
            wash.EditWashManage(a, "床单被套", "12", Staff, 1);
            Assert.Equal(2, wash.GetWashManage(1, "").Rows.Count);
            Assert.Equal("床单被套", Cell(wash.GetWashManage(1, a), "WashName"));
            wash.DelWashManage(b);
            Assert.Single(wash.GetWashManage(1, "").Rows);

            RestaurantWashBF canteen = new RestaurantWashBF();
            RestaurantWashModel first = new RestaurantWashModel { RestaurantName = "一食堂", WashDate = "2026-03-01", EnterPrise_ID = 1 };
            canteen.AddRestaurantWashInfo(first);
            canteen.AddRestaurantWashInfo(new RestaurantWashModel { RestaurantName = "二食堂", WashDate = "2026-03-02", EnterPrise_ID = 1 });
            Assert.Equal(2, canteen.GetAllRestaurantWashInfo(1).Rows.Count);
            first.Charge = "王";
            canteen.UpdateRestaurantWashInfo(first);
            Assert.Equal("王", Cell(canteen.GetSingleRestaurantWashInfo(first.ID.ToString()), "Charge"));
            canteen.DelRestaurantWashInfo(first.ID.ToString());
            Assert.Equal("二食堂", Cell(canteen.GetAllRestaurantWashInfo(1), "RestaurantName"));
        }

        [Fact]
        public void BooksAreCataloguedAndLent()
        {
            BookManageBF books = new BookManageBF();
            // AddBookinfo takes the remark sixth, while EditBookInfoByID takes it last.
            books.AddBookinfo("B01", "红楼梦", "小说", "曹雪芹", "中国", "精装", "1", Staff);
            books.AddBookinfo("B02", "论语", "经典", "孔子", "中国", "", "1", Staff);
            Assert.Equal(2, books.GetAllBook("1").Rows.Count);
            Assert.Equal("精装", Cell(books.GetBookById("B01", "1"), "Remark"));

            books.EditBookInfoByID("B01", "红楼梦（上）", "小说", "曹雪芹", "中国", "1", Staff, "平装");
            DataTable b01 = books.GetBookById("B01", "1");
            Assert.Equal("红楼梦（上）", Cell(b01, "BookName"));
            Assert.Equal("平装", Cell(b01, "Remark"));

            // Lending is keyed by the row's gID, not by the book number.
            string gID = Cell(b01, "gID").ToString();
            books.UpdateBookManage(gID, "借出", "张三", "2026-03-05", "2026-04-05", "", "1");
            Assert.Equal("张三", Cell(books.GetBookManage(gID, "1"), "OutName"));

            // As the counts show, the last argument of the 4-argument overload matches the lending
            // state. The 7-argument overload adds a lending date range and part of the borrower's
            // name. In the 5-argument overload the fourth argument matches the category and the
            // fifth the author, next to part of the book number.
            Assert.Single(books.SearchBook("", "", "1", "借出").Rows);
            Assert.Single(books.SearchBook("", "", "1", "", "2026-03-01", "2026-03-31", "张").Rows);
            Assert.Empty(books.SearchBook("", "", "1", "", "2026-04-01", "", "").Rows);
            Assert.Single(books.SearchBook("", "", "1", "经典", "").Rows);
            Assert.Single(books.SearchBook("B0", "", "1", "", "曹").Rows);

            books.DeleteBookByID("B02", "1");
            Assert.Single(books.GetAllBook("1").Rows);
        }

        [Fact]
        public void CdCatalogueWithSubEntries()
        {
            CdCatalogManageBF cds = new CdCatalogManageBF();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            cds.AddCdCatalogMaster(a, "培训录像", "2026年", 1, Staff);
            cds.AddCdCatalogMaster(b, "会议资料", "存档", 1, Staff);
            Assert.Equal(2, cds.GetAllCdCatalogMaster(1).Rows.Count);
            cds.UpdateCdCatalogMaster(b.ToString(), "会议录音", "存档", 1, Staff);
            Assert.Equal("会议录音", Cell(cds.GetSingleCdCatalogMaster(b.ToString()), "CD_Content"));

            // Slave rows hang off a master's id and get their own SID.
            cds.AddCdCatalogSlave("第一讲", "01", a.ToString());
            cds.AddCdCatalogSlave("第二讲", "02", a.ToString());
            DataTable slaves = cds.GetAllIdSlaveCdCatalogSlave(a.ToString());
            string sid = Cell(slaves, "SID").ToString();
            Assert.Equal(2, slaves.Rows.Count);
            cds.UpdateCdCatalogSlave(sid, "开班", "01");
            Assert.Equal("开班", Cell(cds.GetSingleCdCatalogSlave(sid), "CD_Name"));
            cds.DelCdCatalogSlave(sid);
            Assert.Single(cds.GetAllIdSlaveCdCatalogSlave(a.ToString()).Rows);

            Assert.Single(cds.CD_Search("培训", "", 1).Rows);
            // CD_Search needs the content and the remark to match together, and a's remark lacks
            // 存档.
            Assert.Empty(cds.CD_Search("培训", "存档", 1).Rows);
            Assert.Single(cds.GetSingleByCDContent("录音").Rows);
            Assert.Single(cds.GetSingleByRemark("2026").Rows);
            cds.DelCdCatalogMaster(a.ToString());
            Assert.Single(cds.GetAllCdCatalogMaster(1).Rows);
        }

        [Fact]
        public void DailyLogIsKeptAndSearched()
        {
            DailyManageLogBF logs = new DailyManageLogBF();
            logs.Add("2026-03-01", "王明", 20, 2, 22, "91%", "", "开学", 1, Staff);
            logs.Add("2026-03-10", "李红", 21, 1, 22, "95%", "", "检查", 1, Staff);
            Assert.Equal(2, logs.GetALL(1).Rows.Count);
            // A search by part of the name yields the LogId Guid.
            Guid id = (Guid)Cell(logs.SearhLog("王", "", "", 1), "LogId");
            logs.Update(id, "2026-03-02", "王明", 22, 0, 22, "100%", "全到", "开学");
            Assert.Equal(22, Cell(logs.GetSingle(id.ToString(), 1), "Turnout"));
            // The second and third SearhLog arguments bound the date from below and from above. A
            // lower bound between the two logs keeps only the later one, and an upper bound keeps
            // only the updated earlier one.
            Assert.Single(logs.SearhLog("", "2026-03-05", "", 1).Rows);
            Assert.Single(logs.SearhLog("", "", "2026-03-05", 1).Rows);
            logs.Delete(id.ToString());
            Assert.Single(logs.GetALL(1).Rows);
        }

        [Fact]
        public void EquipmentIsCountedByGoodsName()
        {
            JJEquipmentBF bf = new JJEquipmentBF();
            JJEquipmentModel ball = new JJEquipmentModel { GoodsName = "篮球", Amount = 5, EnterPrise_ID = 1 };
            bf.AddEquipment(ball);
            bf.AddEquipment(new JJEquipmentModel { GoodsName = "篮球架", Amount = 2, EnterPrise_ID = 1 });
            bf.AddEquipment(new JJEquipmentModel { GoodsName = "跳绳", Amount = 30, EnterPrise_ID = 1 });
            Assert.Equal(3, bf.GetAllEquipments(1).Rows.Count);
            Assert.Equal(2, bf.SearchEquipment("篮球", 1).Rows.Count);
            // The count sums Amount over every name that matches 篮球, including 篮球架: 5 + 2 = 7.
            // After the delete it is 2, and an unknown name gives 0.
            Assert.Equal(7, bf.getEquipmentCount("篮球"));
            ball.Amount = 8;
            bf.UpdateEquipment(ball);
            Assert.Equal(8, Cell(bf.GetSingleEquipment(ball.EquipmentID.ToString()), "Amount"));
            bf.DelEquipment(ball.EquipmentID.ToString());
            Assert.Equal(2, bf.getEquipmentCount("篮球"));
            Assert.Equal(0, bf.getEquipmentCount("足球"));
        }

        [Fact]
        public void TimetableAndCourseStatistics()
        {
            GetClaBF bf = new GetClaBF();
            Call(bf, "Add", "2026-03-01", 1, "张老师", Many("语文", 18), "教务", Staff, "2026-03-02");
            Call(bf, "Add", "2026-03-01", 1, "李老师", Many("数学", 18), "教务", Staff, "2026-03-03");
            // GetAllByDate filters on Add's last value, so only the first timetable is found.
            DataTable day = bf.GetAllByDate("2026-03-02", 1);
            string id = Cell(day, "ID").ToString();
            Assert.Single(day.Rows);
            Call(bf, "Update", id, "王老师", Many("美术", 18), "教务", "2026-03-03");
            // The 18th place value lands in SixPlace.
            Assert.Equal("美术18", Cell(bf.GetSingle(id), "SixPlace"));
            bf.Del(id);
            Assert.Single(bf.GetAllByDate("2026-03-03", 1).Rows);

            Call(bf, "AddStat", 1, Staff, "2026-03-31", "张老师", "1", Many("课", 31), "3", "", "2026");
            Call(bf, "AddStat", 1, Staff, "2026-04-30", "李老师", "1", Many("课", 31), "4", "", "2026");
            Call(bf, "AddStat", 1, Staff, "2026-04-30", "李老师", "2", Many("课", 31), "4", "", "2026");
            // GetAllStat's second argument matches AddStat's fifth, and two of the three rows have
            // "1".
            Assert.Equal(2, bf.GetAllStat(1, "1").Rows.Count);
            string stat = Cell(bf.GetStatByPro("张", "", "", ""), "ID").ToString();
            Call(bf, "UpdateStat", stat, "张老师", Many("节", 31), "3", "备注", "2026");
            // The 31st value lands in Celeven. GetStatByPro filters on part of the name, the
            // "3"/"4" value, AddStat's last value and the "1"/"2" value, and ignores empty ones.
            Assert.Equal("节31", Cell(bf.GetSingleStat(stat, "1"), "Celeven"));
            Assert.Equal(2, bf.GetStatByPro("李", "4", "2026", "").Rows.Count);
            Assert.Single(bf.GetStatByPro("", "4", "", "2").Rows);
            bf.DelStat(stat);
            Assert.Single(bf.GetAllStat(1, "1").Rows);
        }

        [Fact]
        public void SealsAreAddedOrEditedByTheirId()
        {
            SealManageBF bf = new SealManageBF();
            // Id 0 adds a seal. A real id edits that seal. Enterprise 2's seal stays out of
            // enterprise 1's list.
            bf.EditSealManage(0, "公章", "圆章", "对外", "", "", "", "办公室", Staff, 1);
            bf.EditSealManage(0, "财务章", "方章", "财务", "", "", "", "财务科", Staff, 1);
            bf.EditSealManage(0, "别处章", "圆章", "", "", "", "", "", Staff, 2);
            DataTable seals = bf.GetAllSealManage(0, 1);
            int id = Convert.ToInt32(Cell(seals, "Id"));
            Assert.Equal(2, seals.Rows.Count);
            bf.EditSealManage(id, "公章", "圆章", "合同", "2026-03-01", "2026-03-02", "", "办公室", Staff, 1);
            Assert.Equal("合同", Cell(bf.GetAllSealManage(id, 1), "SealPurpose"));
            bf.DelSealManage(id, 1);
            Assert.Equal("财务章", Cell(bf.GetAllSealManage(0, 1), "SealName"));
            Assert.Single(bf.GetAllSealManage(0, 1).Rows);
        }

        [Fact]
        public void StorageIsSearchedByDateAndName()
        {
            JJStorageBF bf = new JJStorageBF();
            JJStorageModel rice = new JJStorageModel { GoodsName = "大米", StorageType = "入库", Amount = 10, StorageDate = "2026-03-01", EnterPrise_ID = 1 };
            bf.AddStorage(rice);
            bf.AddStorage(new JJStorageModel { GoodsName = "面粉", StorageType = "出库", Amount = 3, StorageDate = "2026-03-20", EnterPrise_ID = 1 });
            Assert.Equal(2, bf.GetAllStorages(1).Rows.Count);
            Assert.Single(bf.SearchStorage("2026-03-10", "", "", 1).Rows);
            Assert.Single(bf.SearchStorage("", "2026-03-10", "", 1).Rows);
            // SearchStorage takes a start date, an end date and part of a name. A start date after
            // the rice entry, together with 大米, finds nothing.
            Assert.Empty(bf.SearchStorage("2026-03-10", "", "大米", 1).Rows);
            rice.Amount = 12;
            bf.UpdateStorage(rice);
            Assert.Equal(12, Cell(bf.GetSingleStorage(rice.StorageID.ToString()), "Amount"));
            bf.DelStorage(rice.StorageID.ToString());
            Assert.Equal("面粉", Cell(bf.GetAllStorages(1), "GoodsName"));
        }

        [Fact]
        public void DisabledPersonsUnitsAndTheirJobs()
        {
            HandicappedBF bf = new HandicappedBF();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            Call(bf, "AddUnits", a.ToString(), "D001", "2026-03-01", "福利厂", Many("x", 18), 1, Staff);
            Call(bf, "AddUnits", b.ToString(), "D002", "2026-04-01", "印刷厂", Many("x", 18), 1, Staff);
            Assert.Equal(2, bf.GetAllHandicappedUnits(1).Rows.Count);
            Call(bf, "UpdateUnits", a.ToString(), "D001", "2026-03-01", "福利工厂", Many("y", 18), 1, Staff);
            // The 18th value lands in MakeOutMan. Units are found by Guid with GetByFormId and by
            // number with GetByID.
            Assert.Equal("y18", Cell(bf.GetByFormId(1, a), "MakeOutMan"));
            Assert.Equal("福利工厂", Cell(bf.GetByID("D001"), "UnitName"));

            bf.AddJobs(a.ToString(), "包装", "3", "不限", "18-45", "1500", "初中", "", "");
            bf.AddJobs(a.ToString(), "装订", "2", "女", "18-45", "1500", "初中", "", "");
            Guid job = (Guid)Cell(bf.GetJobByFormId(a), "JobID");
            Assert.Equal(2, bf.GetJobByFormId(a).Rows.Count);
            bf.UpdateJobs(job, "质检", "1", "男", "", "", "", "", "");
            // The first listed job is renamed, and Select checks that exactly one row has the new
            // kind.
            Assert.Single(bf.GetJobByFormId(a).Select("JobKind='质检'"));

            // A start date between the two units keeps only the later one. Number and name filters
            // match by part.
            Assert.Single(bf.GetAllSearch(1, "", "2026-03-15", "", "").Rows);
            Assert.Single(bf.GetAllSearch(1, "", "", "", "福利").Rows);
            Assert.Single(bf.GetAllSearch(1, "002", "", "2026-12-31", "").Rows);
            bf.DeleteHandicappedUnits(b);
            Assert.Single(bf.GetAllHandicappedUnits(1).Rows);
        }

        private static void Citizen(CdemlBF bf, string id, string name, string gender, string no, string type)
        {
            // Builds three linked rows: the citizen with ID number 5101 plus id, an evaluation e
            // plus id holding the disability number, and an authentication a plus id on that
            // evaluation holding the type.
            Call(bf, "Citizeninfo_Add", id, "", "5101" + id, name, gender, Many("c", 14));
            bf.EvaluationDisabilityInfoAdd("e" + id, no, "", "", "", "", id);
            bf.AuthenticationInfoAdd("a" + id, "", "", "二级", type, "", "", "", "e" + id);
        }

        [Fact]
        public void CitizensAreImportedSearchedByPageAndShownByPart()
        {
            CdemlBF bf = new CdemlBF();
            Citizen(bf, "1", "张三", "男", "N001", "听力");
            Citizen(bf, "2", "李四", "女", "N002", "视力");
            Citizen(bf, "3", "张五", "男", "N003", "听力");
            bf.GuardianAdd("g1", "张父", "", "父子", "1");
            bf.WorkUnitAdd("w1", "福利厂", "", "1");
            bf.CheckInfoAdd("k1", "2026-01-01", "医生甲", "", "", "e1");
            bf.HearingDisabilityAdd("h1", "", "二级", "", "", "", "", "", "1");
            bf.LeftEarHearingAdd("l1", "", "70", "h1");
            bf.RightEarHearingAdd("r1", "", "80", "h1");
            bf.VisionDisabilityAdd("v1", "", "一级", "", "", "", "", "", "2");

            DataSet page = bf.CitizeninfoGetAll(2, 3, "", "", "", "", "", "");
            // Rows are compared here in returned order. RecordCount in the second table counts all
            // matches, 3, while the first table holds only the page's two rows.
            Assert.Equal(new[] { "张五", "李四" }, page.Tables[0].Rows.Cast<DataRow>().Select(r => r["Name"]));
            Assert.Equal(3L, Cell(page.Tables[1], "RecordCount"));
            Assert.Equal(2L, Cell(bf.CitizeninfoGetAll(1, 10, "", "", "张", "", "", "").Tables[1], "RecordCount"));
            Assert.Single(bf.CitizeninfoGetAll(1, 10, "", "", "", "女", "", "").Tables[0].Rows);
            // Filters combine: ID prefix 51013 with 听力 finds only citizen 3, and N002 with 听力
            // finds nothing, since N002's type is 视力.
            Assert.Equal("N003", Cell(bf.CitizeninfoGetAll(1, 10, "", "51013", "", "", "听力", "").Tables[0], "DisabilityNo"));
            Assert.Empty(bf.CitizeninfoGetAll(1, 10, "N002", "", "", "", "听力", "").Tables[0].Rows);

            // Single reads start from the citizen id and follow the links. Check info is reached
            // through evaluation e1, and the ear readings through hearing row h1 in tables 1 and
            // 2.
            Assert.Equal("张三", Cell(bf.CitizeninfoGetSingle("1"), "Name"));
            Assert.Equal("张父", Cell(bf.GetCitizenInfoSingle("1"), "GuardianName"));
            Assert.Equal("医生甲", Cell(bf.GetCheckInfoSingle("1"), "InitalCheckPerson"));
            DataSet hearing = bf.GetHearingDisabilitySingle("1");
            Assert.Equal("70", Cell(hearing.Tables[1], "LeftEarHearing"));
            Assert.Equal("80", Cell(hearing.Tables[2], "RightEarHearing"));
            Assert.Equal("一级", Cell(bf.GetVisionDisabilitySingle("2"), "DisabilityLevel"));
            Assert.Equal("视力", Cell(bf.GetDisabilityType("2"), "DisabilityType"));

            bf.DeleteAll();
            Assert.Empty(bf.CitizeninfoGetAll(1, 10, "", "", "", "", "", "").Tables[0].Rows);
            Assert.Empty(bf.GetHearingDisabilitySingle("1").Tables[1].Rows);
        }
    }
}
