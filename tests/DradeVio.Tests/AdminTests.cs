using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.CarManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Dbgz;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.DutyManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Event;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.LeaveCheck;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MeetingManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.RightChief;
using Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Rules;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;

namespace DradeVio.Tests
{
    public class AdminTests : TestDatabase
    {
        private readonly CarManageBF car = new CarManageBF();
        private readonly MeetingBF meeting = new MeetingBF();
        private readonly LeaveCheckBF leave = new LeaveCheckBF();
        private static readonly DateTime Day = new DateTime(2024, 3, 1);

        private static string[] Col(DataTable t, string column)
        {
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();
        }

        private static string Find(DataTable t, string column, string value, string key)
        {
            return t.Rows.Cast<DataRow>().First(r => Convert.ToString(r[column]) == value)[key].ToString();
        }

        private Guid AddStaff(string login, string realName, Guid department)
        {
            StaffBF staff = new StaffBF();
            staff.StaffAdd(login, "pw", realName, 1, "", "", "", "", "", Day, department, 1, 0, 1);
            return new Guid(staff.GetUserIDByRealName(realName, 1));
        }

        private Guid AddDepartment(string name)
        {
            new DepartmentBF().DepartmentAdd(1, name, "", 1);
            return (Guid)new DepartmentBF().GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];
        }

        private string AddCar(string number, string engine, string type = "", string style = "", string driver = "")
        {
            car.InsertCarInfor(style, engine, type, Day, false, true, number, driver, "白", Day, "F-" + number, 1, "");
            return Find(car.GetCarInfor(1), "CarNumber", number, "CarID");
        }

        private string AddDriver(string name, string number)
        {
            car.AddDriverInfor(name, "车队", false, true, number, "证" + number, Day, "C1", Day, Day.AddYears(6), "", 1);
            return Find(car.GetDriverInfor(1), "DriverName", name, "DriverID");
        }

        [Fact]
        public void OlderCarRegisterIsKeptSearchedAndDeleted()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            car.InsertCarInfo("苏A001", "轿车", "2024-01-05", "2024-01-06", a, 1, "出差", 1);
            car.InsertCarInfo("苏A002", "客车", "2024-02-01", "2024-02-03", b, 0, "", 1);
            car.InsertCarInfo("浙B003", "货车", "2024-01-01", "2024-01-02", Guid.NewGuid(), 0, "", 2);

            Assert.Equal(new[] { "苏A001", "苏A002" }, Col(car.GetCarInfo(1), "CarNum"));
            Assert.Equal(2, car.GetCarNum(1).Rows.Count);
            Assert.Equal(3, car.GetCarUseInfo().Rows.Count);
            Assert.Equal(1, car.GetJustCarInfo("苏A001"));
            Assert.Equal(0, car.GetJustCarInfo("苏A009"));

            car.UpdateCarInfo("苏A001", "轿车", "2024-01-05", "2024-01-07", a, 2, "改", 1);
            Assert.Equal("改", car.GetOneCarInfo(a, 1).Rows[0]["Remark"]);
            Assert.Equal(2, car.SearchCarInfobynum("苏A001").Rows[0]["CarState"]);

            Assert.Equal(new[] { "苏A001", "苏A002" }, Col(car.SearchCarInfo("苏A", "", "", "", Guid.Empty, "", "", 1), "CarNum"));
            Assert.Equal(new[] { "苏A002" }, Col(car.SearchCarInfo("", "", "2024-01-20", "", Guid.Empty, "", "", 1), "CarNum"));
            Assert.Equal(new[] { "苏A001" }, Col(car.SearchCarInfo("", "", "", "2024-01-31", Guid.Empty, "", "", 1), "CarNum"));
            Assert.Equal(new[] { "苏A001" }, Col(car.SearchCarInfo("", "", "", "", Guid.Empty, "2", "", 1), "CarNum"));
            Assert.Equal(new[] { "苏A002" }, Col(car.SearchCarInfo("", "客", "", "", b, "", "", 1), "CarNum"));
            Assert.Empty(car.SearchCarInfo("", "", "", "", b, "", "改", 1).Rows);

            car.DeleteCarUseInfo(Convert.ToInt32(car.SearchCarInfobynum("苏A001").Rows[0]["ID"]));
            car.DeleteCarInfo(b, 1);
            Assert.Equal(new[] { "浙B003" }, Col(car.SearchCarInfoAll(), "CarNum"));
        }

        [Fact]
        public void CarsAreRegisteredWithTypeStyleDriverAndInspection()
        {
            car.AddCarType("轿车", "", 1);
            car.AddCarStyle("桑塔纳", "", 1);
            string type = car.GetCarType(1).Rows[0]["CarTypeId"].ToString(), style = car.GetCarStyple(1).Rows[0]["CarStyleId"].ToString();
            string id = AddCar("苏A001", "E1", type, style, AddDriver("王师傅", "D1"));
            AddCar("苏A002", "E2");

            DataRow row = car.GetOneCarInfor(id).Rows[0];
            Assert.Equal(new object[] { "轿车", "桑塔纳", "王师傅" }, new[] { row["CarTypeName"], row["CarStyle"], row["DriverName"] });
            Assert.Equal(2, car.GetManageCarNum(1).Rows.Count);
            car.UpdateCarInfor(id, style, "E9", type, Day, false, false, "苏A009", "", "黑", Day, "F", "");
            Assert.Equal("苏A009", car.GetOneCarInfor(id).Rows[0]["CarNumber"]);
            Assert.Equal(false, car.GetOneCarInfor(id).Rows[0]["CarStatus"]);

            Assert.Empty(car.GetCarYearCheckInfor(1).Rows);
            car.UpdateCarYearCheck(id, true, "2024-05-01");
            Assert.Equal("2024-05-01", car.GetCarYearCheckInfor(1).Rows[0]["YearCheckDate"]);

            car.DeleteCarInfor(id);
            Assert.Equal(new[] { "苏A002" }, Col(car.GetCarInfor(1), "CarNumber"));
        }

        [Fact]
        public void PlateEngineAndLicenceNumbersAreChecked()
        {
            AddCar("苏A001", "E1");
            AddDriver("王师傅", "D1");

            Assert.Equal(1, car.PaizhaoNumber("苏A001", 1));
            Assert.Equal(0, car.PaizhaoNumber("苏A001", 2));
            Assert.Equal(1, car.FDJNumber("E1", 1));
            Assert.Equal(0, car.FDJNumber("E2", 1));
            Assert.Equal(1, car.DriveNumber("D1", 1));
            Assert.Single(car.CheckCarInfor(0, "苏A001", "", 1, "").Rows);
            Assert.Single(car.CheckCarInfor(1, "", "E1", 1, "").Rows);
            Assert.Empty(car.CheckCarInfor(1, "苏A001", "E2", 1, "D1").Rows);
            Assert.Single(car.CheckCarInfor(2, "苏A001", "E1", 1, "D1").Rows);
            Assert.Empty(car.CheckCarInfor(0, "苏A001", "", 2, "").Rows);
        }

        [Fact]
        public void CarTypesStylesAndLicenceTypesAreKept()
        {
            car.AddCarType("轿车", "小", 1);
            car.AddCarType("客车", "大", 1);
            car.AddCarStyle("桑塔纳", "", 1);
            car.AddCarStyle("金杯", "", 1);
            string type = Find(car.GetCarType(1), "CarType", "轿车", "CarTypeId"), style = Find(car.GetCarStyple(1), "CarStyle", "金杯", "CarStyleId");

            car.UpdateCarType("小轿车", "五座", type);
            car.UpdateCarStyle("金杯海狮", "面包", style);
            Assert.Equal("五座", car.GetOneCarType(type).Rows[0]["CarTypeDescription"]);
            Assert.Equal("金杯海狮", car.GetOneCarStyle(style).Rows[0]["CarStyle"]);
            car.DeleteCarType(type);
            car.DeleteCarStyle(style);
            Assert.Equal(new[] { "客车" }, Col(car.GetCarType(1), "CarType"));
            Assert.Equal(new[] { "桑塔纳" }, Col(car.GetCarStyple(1), "CarStyle"));
            Assert.Empty(car.GetCarType(2).Rows);

            SQLHelper.ExecuteNonQuery("insert into CarLicenceType(LicenceType,Enterprise_ID) values('C1',1),('B2',1),('A1',2)");
            Assert.Equal(new[] { "B2", "C1" }, Col(car.GetCarDriver(1), "LicenceType"));
        }

        [Fact]
        public void DriversAndTheirInspectionAreKeptApartFromCars()
        {
            string wang = AddDriver("王师傅", "D1");
            AddDriver("李师傅", "D2");
            string carId = AddCar("苏A001", "E1");
            Assert.Equal(2, car.GetDriverInfor(1).Rows.Count);

            car.UpdateDriverInfor("王大明", "车队", true, "D9", "证", Day, "B2", Day, Day.AddYears(6), wang, false, "");
            Assert.Equal("D9", car.GetOneDriverInfor(wang).Rows[0]["DriveNumber"]);

            Assert.Empty(car.GetYearCheckedDriverInfor(1).Rows);
            car.UpdateDriverYearCheck(wang, true, "2024-04-01");
            Assert.Equal(new[] { "王大明" }, Col(car.GetYearCheckedDriverInfor(1), "DriverName"));
            Assert.Equal("2024-04-01", car.GetOneDriverInfor(wang).Rows[0]["Checkeddate"]);
            Assert.Equal(false, car.GetOneCarInfor(carId).Rows[0]["YearCheck"]);

            car.DeleteDriverInfor(wang);
            Assert.Equal(new[] { "李师傅" }, Col(car.GetDriverInfor(1), "DriverName"));
        }

        [Fact]
        public void TripsOutAreRegisteredAndApprovedByADirector()
        {
            Guid office = AddDepartment("办公室");
            string director = AddStaff("zhao", "赵主任", office).ToString(), me = AddStaff("li", "李四", office).ToString();
            car.AddDirector(director, 1);
            Assert.Equal("赵主任", car.GetAllDirector(1).Rows[0]["RealName"]);

            string carId = AddCar("苏A001", "E1");
            car.InsertOutCarCheck("李四", carId, Day, Day.AddDays(1), "南京", "100", me, Day, director, 0, 1);
            car.InsertOutCarCheck("李四", carId, Day.AddDays(3), Day.AddDays(4), "上海", "300", me, Day.AddDays(1), director, 0, 1);
            DataTable mine = car.GetOutCarCheck(me, 1);
            Assert.Equal(new[] { "苏A001", "苏A001" }, Col(mine, "CarNumber"));
            string nanjing = Find(mine, "OutAddress", "南京", "OutId"), shanghai = Find(mine, "OutAddress", "上海", "OutId");

            car.UpdateOutCarCheck("李四,王五", carId, Day, Day.AddDays(2), "南京", "150", nanjing);
            Assert.Equal("150", car.GetOneOutCarCheck(nanjing).Rows[0]["OutPlanKil"]);
            Assert.Equal(2, car.GetOutCarCheckByOutNowLearder(director).Rows.Count);
            Assert.Empty(car.GetOutCarCheckByOutNowLearder(me).Rows);

            car.AgreeOutCarCheck(nanjing, 1);
            car.AgreeOutCarCheck(shanghai, 2);
            Assert.Empty(car.GetOutCarCheckByOutNowLearder(director).Rows);
            Assert.Equal(new[] { "南京" }, Col(car.GetAlreadyOutCarCheck(director), "OutAddress"));

            car.DeleteOutCarCheck(shanghai);
            Assert.Single(car.GetOutCarCheck(me, 1).Rows);
        }

        private string AddMeeting(string name, string start, string addr, string people, string booker = "u0", int type = 1)
        {
            meeting.addMeeting(name, start, start, "主持", "", "", people, addr, booker, "", 1, "", type, "");
            return Find(meeting.GetTheMeeting(1), "MeetingName", name, "MeetingID");
        }

        [Fact]
        public void MeetingRoomsMeetingsAndAttachmentsAreKept()
        {
            int big = meeting.addMeetingRoom("大会议室", "三楼", 50, "投影", "", 1);
            int small = meeting.addMeetingRoom("小会议室", "二楼", 10, "", "", 1);
            Assert.NotEqual(big, small);
            meeting.updatemeetingset(small.ToString(), "小会议室", "四楼", 12, "白板", "");
            Assert.Equal("四楼", meeting.GetTheMeetingSetByID(small.ToString()).Rows[0]["RoomAddr"]);
            Assert.True(meeting.RoomDelete(big.ToString()));
            Assert.Equal(new[] { "小会议室" }, Col(meeting.GetTheMeetingSetInfo(1), "RoomName"));

            string a = AddMeeting("周例会", "2024-03-01 09:00", "三楼", "u1"), b = AddMeeting("年会", "2024-03-02 09:00", "四楼", "u2");
            string c = AddMeeting("培训", "2024-03-03 09:00", "四楼", "u3");
            Assert.Equal(3, meeting.GetTheMeeting(1).Rows.Count);
            meeting.UpdatetheMeeting("周例会", a, "2024-03-01 10:00", "2024-03-01 11:00", "张三", "", "", "u1,u2", "三楼", "", "话筒");
            meeting.UpdatetheMeetingSummary(a, "纪要");
            meeting.UpdatetheMeetingSum(a, "总结");
            meeting.SetMeetingIsView(new Guid(a));
            DataRow row = meeting.GetMeetingByMettingbyID(1, a).Rows[0];
            Assert.Equal(new object[] { "张三", "纪要", "总结", "话筒", true }, new[] { row["Compere"], row["MeetingNarrate"], row["MeetingSum"], row["Apparatus"], row["IsView"] });
            Assert.Empty(meeting.GetMeetingByMettingbyID(2, a).Rows);

            meeting.AddAttach("议程.doc", 100, "/up/1.doc", "张三", "2024-03-01", "1.doc", a, 1);
            meeting.AddAttach("名单.xls", 200, "/up/2.xls", "张三", "2024-03-01", "2.xls", b, 1);
            Assert.Equal(2, meeting.GetTheMeetingFile(1).Rows.Count);
            Assert.True(meeting.DeleteMeetingfile(meeting.GetMeetingFileByID(a).Rows[0]["FileID"].ToString()));
            Assert.Equal(new[] { "名单.xls" }, Col(meeting.GetTheMeetingFile(1), "FileName"));

            Assert.True(meeting.SetmeetingAsdel(c));
            Assert.Equal(true, meeting.GetMeetingByID(c).Rows[0]["IsDel"]);
            Assert.True(meeting.delmeeting(a + ", " + b.ToUpper()));
            Assert.Equal(new[] { "培训" }, Col(meeting.GetTheMeeting(1), "MeetingName"));
            Assert.False(meeting.delmeeting(a));
        }

        [Fact]
        public void MeetingsAreCountedByTimeAndAddressForAllAndForOne()
        {
            AddMeeting("一", "2024-03-01 09:00", "三楼", "u1,u2", "u9", 2);
            AddMeeting("二", "2024-03-15 09:00", "三楼", "u2");
            AddMeeting("三", "2024-03-31 17:00", "四楼", "u3", "u1");
            AddMeeting("四", "2024-04-02 09:00", "四楼", "u1");
            meeting.SetmeetingAsdel(AddMeeting("作废", "2024-03-10 09:00", "四楼", "u1"));
            DateTime start = new DateTime(2024, 3, 1), end = new DateTime(2024, 3, 31);

            DataTable byTime = meeting.GetMeetingByTime(start, end, 1);
            Assert.Equal(new[] { "三楼", "四楼" }, Col(byTime, "MeetingAddr"));
            Assert.Equal(new[] { "2", "1" }, Col(byTime, "MeetingCount"));
            Assert.Equal(new[] { "一", "二", "三" }, Col(meeting.GetMeetingRecordByTime(start, end, 1), "MeetingName"));
            Assert.Empty(meeting.GetMeetingRecordByTime(start, end, 2).Rows);
            Assert.Equal(new[] { "2" }, Col(meeting.GetMeetingByAddress("四楼", 1), "MeetingCount"));
            Assert.Equal(new[] { "2", "2" }, Col(meeting.GetMeetingByAddress("", 1), "MeetingCount"));
            Assert.Equal(new[] { "三", "四" }, Col(meeting.GetRecordMeetingByAddress("四", 1), "MeetingName"));

            Assert.Equal(new[] { "四", "三", "一" }, Col(meeting.GetMyMeeting(1, "u1"), "MeetingName"));
            Assert.Equal(new[] { "一", "三" }, Col(meeting.GetMyMeetingRecordByTime(start, end, 1, "u1"), "MeetingName"));
            Assert.Equal(new[] { "三", "四" }, Col(meeting.GetRecordMyMeetingByAddress("四楼", 1, "u1"), "MeetingName"));
            Assert.Empty(meeting.GetRecordMyMeetingByAddress("四楼", 1, "u2").Rows);

            Assert.Equal(new[] { "2024-04", "2024-03" }, Col(meeting.GetPeriodInfo(), "Period"));
            Assert.Single(meeting.GetMeetingByMettingID("2").Rows);
        }

        private string AddLeave(string name, string reason, DateTime start, int days = 1)
        {
            leave.InsertLeaveCheck(name, "办公室", reason, start, start.AddDays(days), days + "天", "", "事假", start, 0, 1);
            return Find(leave.GetLeaveCheck(name, 1), "LeaveReason", reason, "LeaveId");
        }

        [Fact]
        public void StaffKeepTheirOwnLeaveRequests()
        {
            Assert.Equal("办公室", leave.GetDepartment(AddStaff("li", "李四", AddDepartment("办公室")).ToString()));
            string a = AddLeave("李四", "看病", Day);
            AddLeave("李四", "探亲", Day.AddDays(5));
            AddLeave("王五", "搬家", Day);
            Assert.Equal(2, leave.GetLeaveCheck("李四", 1).Rows.Count);
            Assert.Equal(3, leave.GetLeaveApply(1).Rows.Count);

            leave.UpdateLeaveCheck("复查", Day, Day.AddDays(2), "2天", "123", "病假", a);
            DataRow row = leave.GetOneLeaveCheck(a).Rows[0];
            Assert.Equal(new object[] { "复查", "2天", "病假", Day.AddDays(2) }, new[] { row["LeaveReason"], row["LeaveTotal"], row["LeaveType"], row["LeaveEndTime"] });
            leave.DeleteLeaveCheck(a);
            Assert.Equal(new[] { "探亲" }, Col(leave.GetLeaveCheck("李四", 1), "LeaveReason"));
            Assert.Empty(leave.GetLeaveApply(2).Rows);
        }

        [Fact]
        public void LeaveIsPassedOnAgreedOrRefusedAndSearched()
        {
            string a = AddLeave("李四", "看病", Day), b = AddLeave("李四", "探亲", Day.AddDays(10), 3), c = AddLeave("王五", "搬家", Day.AddDays(20));
            leave.AgreeLeaveCheck(a, "科长", 0, Day);
            leave.AgreeLeaveCheck(b, "科长", 0, Day);
            leave.AgreeLeaveCheck(c, "科长", 0, Day);
            Assert.Equal(3, leave.GetLeaveCheckByLeaveNowLearder("科长").Rows.Count);

            leave.AgreeLeaveCheck(a, "处长", 0, Day);
            leave.AgreeLeaveCheck(b, "科长", 1, Day);
            leave.UpdateRefuseLeaveCheck(c, 2, 2, Day);
            Assert.Equal(new[] { "看病" }, Col(leave.GetLeaveCheckByLeaveNowLearder("处长"), "LeaveReason"));
            Assert.Empty(leave.GetLeaveCheckByLeaveNowLearder("科长").Rows);
            Assert.Equal(new[] { "搬家", "探亲" }, Col(leave.GetAlreadyLeaveCheck("科长"), "LeaveReason"));
            Assert.Equal(new[] { "探亲" }, Col(leave.GetAllAlreadyLeaveCheck(1), "LeaveReason"));
            Assert.Equal(2, leave.GetOneLeaveCheck(c).Rows[0]["LeaveState"]);

            Assert.Equal(new[] { "探亲" }, Col(leave.SearchAllAlreadyLeaveCheck("李", "", "", "", 1), "LeaveReason"));
            Assert.Empty(leave.SearchAllAlreadyLeaveCheck("王", "", "", "", 1).Rows);
            Assert.Equal(3, leave.SearchLeaveCheck("", "", "", "", "", 1).Rows.Count);
            Assert.Equal(new[] { "探亲", "看病" }, Col(leave.SearchLeaveCheck("", "", Day.AddDays(15).ToString("yyyy-MM-dd"), "", "李四", 1), "LeaveReason"));
            Assert.Equal(new[] { "搬家", "探亲" }, Col(leave.SearchLeaveCheck("", Day.AddDays(5).ToString("yyyy-MM-dd"), "", "", "", 1), "LeaveReason"));
            Assert.Equal(new[] { "看病" }, Col(leave.SearchLeaveCheck("处长", "", "", "", "", 1), "LeaveReason"));
            Assert.Equal(new[] { "搬家" }, Col(leave.SearchMyCheck("", "", "", "搬", 1, "科长"), "LeaveReason"));
            Assert.Equal(new[] { "看病" }, Col(leave.SearchLeaveCheckByLeaveNowLearder("李四", "", "", "", 1, "处长"), "LeaveReason"));
            Assert.Empty(leave.SearchLeaveCheckByLeaveNowLearder("", "", "", "", 1, "科长").Rows);
        }

        [Fact]
        public void DutyEntriesRosterFilesAndPositionsAreKept()
        {
            DutyBF duty = new DutyBF();
            duty.Insertdate("2024-03-02", "110", "119", "", "赵主任", 1);
            duty.Insertdate("2024-03-01", "120", "", "节假日", "钱主任", 1);
            Assert.Equal(new[] { "钱主任", "赵主任" }, Col(duty.GetDutyInfo(1), "DutyName"));
            string id = Find(duty.GetDutyInfo(1), "DutyName", "钱主任", "DutyID");
            Assert.Equal("节假日", duty.GetOneDutyInfo(id).Rows[0]["Note"]);
            duty.DeleteDutyInfo(id);
            Assert.Equal(new[] { "赵主任" }, Col(duty.GetDutyInfo(1), "DutyName"));

            duty.InsertUploadFile("/up/3.xls", "三月.xls", "2024-03-01", "2024-03-31", 1);
            duty.InsertUploadFile("/up/4.xls", "四月.xls", "2024-04-01", "2024-04-30", 1);
            Assert.Equal(new[] { "四月.xls", "三月.xls" }, Col(duty.GetDutyUploadFile(1), "FileName"));

            Guid office = AddDepartment("办公室"), zhao = AddStaff("zhao", "赵主任", office);
            AddStaff("li", "李四", office);
            PositionBF positions = new PositionBF();
            positions.PositionAdd(1, "副厅长", "", office);
            positions.AddPositionToStaff(zhao, positions.GetPositionByEnterpriseID(1).Rows[0]["Position_ID"].ToString());
            DataRow row = duty.GetDutyPosition(1).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "赵主任", "副厅长" }, new[] { row["RealName"], row["Position_Name"] });
        }

        [Fact]
        public void SupervisionItemsAreKept()
        {
            DbgzBF dbgz = new DbgzBF();
            dbgz.DBGZ_Add("d1", "防汛", "办公室", Day, "2024-06-01", "", 1);
            dbgz.DBGZ_Add("d2", "招生", "教务科", Day.AddDays(1), "2024-07-01", "", 1);
            dbgz.DBGZ_Add("d3", "别处", "办公室", Day, "", "", 2);
            Assert.Equal(new[] { "招生", "防汛" }, Col(dbgz.GetSingleDbgz(1), "Duban_Name"));
            dbgz.DBGZ_Edit("d1", "防汛抗旱", "办公室", "2024-06-30", "加急");
            DataRow row = dbgz.GetAllDbgz("d1").Rows[0];
            Assert.Equal(new object[] { "防汛抗旱", "2024-06-30", "加急" }, new[] { row["Duban_Name"], row["FinishTime"], row["Remark"] });
            dbgz.Delete("d2");
            Assert.Equal(new[] { "防汛抗旱" }, Col(dbgz.GetSingleDbgz(1), "Duban_Name"));
        }

        [Fact]
        public void MemorabiliaTheirFilesAndAttachmentsAreKeptAndSearched()
        {
            EventBF events = new EventBF();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            events.EventAdd(a, "建校", "建校大会", Day, 1);
            events.EventAdd(b, "校庆", "十年校庆", Day.AddMonths(2), 1);
            events.UpdateEvent(a, "建校典礼", "大会", Day.AddDays(1), 1);
            Assert.Equal("建校典礼", events.GetEventByID(a).Rows[0]["Title"]);
            Assert.Equal(2, events.SearchEvent("", "", "").Rows.Count);
            Assert.Equal(new[] { "校庆" }, Col(events.SearchEvent("2024-03-05", "", ""), "Title"));
            Assert.Equal(new[] { "建校典礼" }, Col(events.SearchEvent("", "2024-03-02", "校"), "Title"));
            Assert.Empty(events.SearchEvent("", "", "运动会").Rows);
            events.EventDele(b);
            Assert.Single(events.SearchEvent("", "", "").Rows);

            Guid files = Guid.NewGuid();
            events.AddFiles(files, "照片", "合影", Day, 1);
            events.UpdateFiles(files.ToString(), "照片集", "合影", Day, 1);
            Assert.Equal("照片集", events.GetSingeFiles(files.ToString(), 1).Rows[0]["Title"]);
            events.AddAttach("t1", files.ToString(), "r1.jpg", "一.jpg", 1);
            events.AddAttach("t2", files.ToString(), "r2.jpg", "二.jpg", 1);
            Assert.Equal("r1.jpg", events.GetSingleAttach("t1", 1).Rows[0]["RandomName"]);
            events.DeleteAttach("t1", 1);
            Assert.Equal(new[] { "二.jpg" }, Col(events.GetAttach(files.ToString(), 1), "TrueName"));

            AddStaff("li", "李四", AddDepartment("办公室"));
            Assert.Equal("办公室", events.GetStaffInfo(1).Rows[0]["Department_Name"]);
            Assert.Empty(events.GetStaffInfo(2).Rows);
        }

        [Fact]
        public void RightsListItemsAndTypesAreKept()
        {
            RightChiefBF rights = new RightChiefBF();
            rights.AddRightChiefType("行政许可", "t1", 1);
            rights.AddRightChiefType("行政处罚", "t2", 1);
            rights.AddRightChiefType("其他", "t3", 2);
            Assert.Equal(1, rights.CheckRightTypeName("行政许可", 1));
            Assert.Equal(0, rights.CheckRightTypeName("行政许可", 2));
            rights.EditRightChiefType("t2", "行政检查");
            Assert.Equal("行政检查", rights.GetRightChiefType("t2").Rows[0]["name"]);
            Assert.Equal(3, rights.GetAllType().Rows.Count);

            rights.AddRightChief("办证", "t1", "法", "是", "即时", "全省", "条例", "科室", Day, "c1", 1);
            rights.AddRightChief("罚款", "t2", "法", "是", "即时", "全省", "条例", "科室", Day.AddDays(1), "c2", 1);
            rights.EditRightChief("办证审核", "t1", "法", "否", "", "", "", "窗口", "c1");
            Assert.Equal("窗口", rights.GetRightChief("c1").Rows[0]["Contractors"]);
            Assert.Equal(new[] { "行政检查", "行政许可" }, Col(rights.GetAllRightChief(1), "TypeName"));
            Assert.Equal(new[] { "办证审核" }, Col(rights.GetSingeFiles("t1"), "Matters"));
            Assert.Equal("行政许可", rights.GetDtRightType(rights.GetRightChief("c1").Rows[0]["Type"].ToString()).Rows[0]["name"]);

            rights.DeleteRightChief("c2");
            rights.DeleteRightChiefType("t2");
            Assert.Equal(new[] { "办证审核" }, Col(rights.GetAllRightChief(1), "Matters"));
            Assert.Equal(new[] { "行政许可" }, Col(rights.GetAllRightChiefType(1), "name"));
        }

        [Fact]
        public void RulesAndTheirAttachmentsAreKept()
        {
            RulesBF rules = new RulesBF();
            int a = rules.AddRules("考勤制度", "张三", "按时上班", Day, 1), b = rules.AddRules("财务制度", "张三", "报销", Day.AddDays(1), 1);
            Assert.NotEqual(a, b);
            Assert.Equal(new[] { "财务制度", "考勤制度" }, Col(rules.GetAllRules(1), "Title"));
            rules.UpdateRules(a, "考勤办法", "弹性");
            Assert.Equal("弹性", rules.GetSingeRule(a).Rows[0]["Detail"]);

            rules.AddAttach("r1.doc", a, "一.doc");
            rules.AddAttach("r2.doc", a, "二.doc");
            rules.AddAttach("r3.doc", b, "三.doc");
            int first = Convert.ToInt32(rules.GetAttach(a).Rows[0]["AttachID"]);
            Assert.Equal("一.doc", rules.GetSingleAttach(first).Rows[0]["TrueName"]);
            rules.DeleteAttach(first);
            Assert.Equal(new[] { "二.doc" }, Col(rules.GetAttach(a), "TrueName"));
            rules.DelAttachByID(a);
            Assert.Empty(rules.GetAttach(a).Rows);
            Assert.Single(rules.GetAttach(b).Rows);

            rules.DeleteRules(a);
            Assert.Equal(new[] { "财务制度" }, Col(rules.GetAllRules(1), "Title"));
        }
    }
}
