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
        /// <summary>
        /// All dates below are offsets from 2024-03-01, so the date bounds in the searches can be
        /// worked out by hand.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 1);

        /// <summary>
        /// Compares the whole column in row order. Values go through Convert.ToString, so DBNull
        /// becomes "" and numbers and bools are compared as text.
        /// </summary>
        private static void Is(DataTable t, string column, params string[] expected)
        {
            Assert.Equal(expected, t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])));
        }

        /// <summary>
        /// First throws InvalidOperationException when no row matches, so a bad lookup fails during
        /// setup rather than at an assertion.
        /// </summary>
        private static string Find(DataTable t, string column, string value, string key)
        {
            return t.Rows.Cast<DataRow>().First(r => Convert.ToString(r[column]) == value)[key].ToString();
        }

        /// <summary>
        /// Reads row 0 only; an empty table throws IndexOutOfRangeException.
        /// </summary>
        private static object At(DataTable t, string column)
        {
            return t.Rows[0][column];
        }

        /// <summary>
        /// Values keep their column types, so expected arrays must hold, for example, bool false
        /// rather than "False".
        /// </summary>
        private static object[] Row(DataTable t, params string[] columns)
        {
            return columns.Select(c => t.Rows[0][c]).ToArray();
        }

        /// <summary>
        /// The new ID is found by real name, so real names must be unique within a test.
        /// </summary>
        private Guid AddStaff(string realName, Guid department)
        {
            StaffBF staff = new StaffBF();
            staff.StaffAdd(realName, "pw", realName, 1, "", "", "", "", "", Day, department, 1, 0, 1);
            return new Guid(staff.GetUserIDByRealName(realName, 1));
        }

        /// <summary>
        /// Takes the first department of enterprise 1, which is right only while a test adds a
        /// single department.
        /// </summary>
        private Guid AddDepartment(string name)
        {
            new DepartmentBF().DepartmentAdd(1, name, "", 1);
            return (Guid)At(new DepartmentBF().GetDepartmentByEnterpriseID(1), "Department_ID");
        }

        /// <summary>
        /// CarID is found by CarNumber, so car numbers must be unique within a test.
        /// </summary>
        private string AddCar(string number, string engine, string type = "", string style = "", string driver = "")
        {
            car.InsertCarInfor(style, engine, type, Day, false, true, number, driver, "white", Day, "F", 1, "");
            return Find(car.GetCarInfor(1), "CarNumber", number, "CarID");
        }

        /// <summary>
        /// DriverID is found by DriverName, so driver names must be unique within a test.
        /// </summary>
        private string AddDriver(string name, string number)
        {
            car.AddDriverInfor(name, "team", false, true, number, "", Day, "C1", Day, Day, "", 1);
            return Find(car.GetDriverInfor(1), "DriverName", name, "DriverID");
        }

        [Fact]
        public void OlderCarRegisterIsKeptSearchedAndDeleted()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid(), e = Guid.Empty;
            car.InsertCarInfo("A1", "sedan", "2024-01-05", "2024-01-06", a, 1, "trip", 1);
            car.InsertCarInfo("A2", "bus", "2024-02-01", "2024-02-03", b, 0, "", 1);
            // B3 has 2 as its last argument, so the calls with 1 below leave it out.
            car.InsertCarInfo("B3", "van", "2024-01-01", "2024-01-02", Guid.NewGuid(), 0, "", 2);
            Is(car.GetCarInfo(1), "CarNum", "A1", "A2");
            Assert.Equal(2, car.GetCarNum(1).Rows.Count);
            // Gives the number of cars with that CarNum: 1 for A1, 0 for A9.
            Assert.Equal(1, car.GetJustCarInfo("A1"));
            Assert.Equal(0, car.GetJustCarInfo("A9"));

            car.UpdateCarInfo("A1", "sedan", "2024-01-05", "2024-01-07", a, 2, "new", 1);
            Assert.Equal("new", At(car.GetOneCarInfo(a, 1), "Remark"));
            // The insert set CarState to 1; the 2 here comes from the update above.
            Assert.Equal(2, At(car.SearchCarInfobynum("A1"), "CarState"));

            // Guid.Empty in the fifth argument does not narrow the results, as each of these four
            // searches shows.
            Is(car.SearchCarInfo("A", "", "", "", e, "", "", 1), "CarNum", "A1", "A2");
            // Lower bound 2024-01-20 drops A1 (Jan 5 to 7) and keeps A2 (Feb 1 to 3).
            Is(car.SearchCarInfo("", "", "2024-01-20", "", e, "", "", 1), "CarNum", "A2");
            // Upper bound 2024-01-31 keeps only A1.
            Is(car.SearchCarInfo("", "", "", "2024-01-31", e, "", "", 1), "CarNum", "A1");
            Is(car.SearchCarInfo("", "", "", "", e, "2", "", 1), "CarNum", "A1");
            Is(car.SearchCarInfo("", "bu", "", "", b, "", "", 1), "CarNum", "A2");

            car.DeleteCarUseInfo(Convert.ToInt32(At(car.SearchCarInfobynum("A1"), "ID")));
            car.DeleteCarInfo(b, 1);
            // B3 is still listed even though its last argument was 2, so SearchCarInfoAll is not
            // limited to 1.
            Is(car.SearchCarInfoAll(), "CarNum", "B3");
        }

        [Fact]
        public void CarsAreRegisteredNumberCheckedAndInspected()
        {
            car.AddCarType("sedan", "", 1);
            car.AddCarStyle("Santana", "", 1);
            string type = At(car.GetCarType(1), "CarTypeId").ToString(), style = At(car.GetCarStyple(1), "CarStyleId").ToString();
            string id = AddCar("A1", "E1", type, style, AddDriver("Wang", "D1"));
            AddCar("A2", "E2");
            Assert.Equal(1, car.PaizhaoNumber("A1", 1));
            Assert.Equal(1, car.FDJNumber("E1", 1));
            Assert.Equal(1, car.DriveNumber("D1", 1));
            // The first argument picks what is checked. With 1, plate A1 is ignored and no car has
            // engine E3. The last call finds nothing for 2.
            Assert.Single(car.CheckCarInfor(0, "A1", "", 1, "").Rows);
            Assert.Single(car.CheckCarInfor(1, "", "E1", 1, "").Rows);
            Assert.Empty(car.CheckCarInfor(1, "A1", "E3", 1, "D1").Rows);
            Assert.Single(car.CheckCarInfor(2, "A1", "E1", 1, "D1").Rows);
            Assert.Empty(car.CheckCarInfor(0, "A1", "", 2, "").Rows);
            // These come back as names, not as the IDs that were stored.
            Assert.Equal(new object[] { "sedan", "Santana", "Wang" }, Row(car.GetOneCarInfor(id), "CarTypeName", "CarStyle", "DriverName"));
            Assert.Equal(2, car.GetManageCarNum(1).Rows.Count);

            car.UpdateCarInfor(id, style, "E9", type, Day, false, false, "A9", "", "black", Day, "F", "");
            Assert.Equal(new object[] { "A9", false }, Row(car.GetOneCarInfor(id), "CarNumber", "CarStatus"));
            // No car is listed here until UpdateCarYearCheck marks it.
            Assert.Empty(car.GetCarYearCheckInfor(1).Rows);
            car.UpdateCarYearCheck(id, true, "2024-05-01");
            Assert.Equal("2024-05-01", At(car.GetCarYearCheckInfor(1), "YearCheckDate"));

            car.DeleteCarInfor(id);
            Is(car.GetCarInfor(1), "CarNumber", "A2");
        }

        [Fact]
        public void CarTypesStylesAndLicenceTypesAreKept()
        {
            car.AddCarType("sedan", "", 1);
            car.AddCarType("bus", "", 1);
            car.AddCarStyle("Santana", "", 1);
            car.AddCarStyle("Jinbei", "", 1);
            string type = Find(car.GetCarType(1), "CarType", "sedan", "CarTypeId"), style = Find(car.GetCarStyple(1), "CarStyle", "Jinbei", "CarStyleId");
            car.UpdateCarType("car", "5 seats", type);
            car.UpdateCarStyle("Hiace", "", style);
            Assert.Equal("5 seats", At(car.GetOneCarType(type), "CarTypeDescription"));
            Assert.Equal("Hiace", At(car.GetOneCarStyle(style), "CarStyle"));

            car.DeleteCarType(type);
            car.DeleteCarStyle(style);
            Is(car.GetCarType(1), "CarType", "bus");
            Is(car.GetCarStyple(1), "CarStyle", "Santana");

            // Seven licence types come back, although this test added none.
            Is(car.GetCarDriver(1), "LicenceType", "A1", "A2", "A3", "B1", "B2", "C1", "C2");
        }

        [Fact]
        public void DriversAndTheirInspectionAreKeptApartFromCars()
        {
            string wang = AddDriver("Wang", "D1");
            AddDriver("Li", "D2");
            string carId = AddCar("A1", "E1");
            car.UpdateDriverInfor("Wang Da", "team", true, "D9", "", Day, "B2", Day, Day, wang, false, "");
            Assert.Equal("D9", At(car.GetOneDriverInfor(wang), "DriveNumber"));

            Assert.Empty(car.GetYearCheckedDriverInfor(1).Rows);
            car.UpdateDriverYearCheck(wang, true, "2024-04-01");
            Is(car.GetYearCheckedDriverInfor(1), "DriverName", "Wang Da");
            Assert.Equal("2024-04-01", At(car.GetOneDriverInfor(wang), "Checkeddate"));
            // Year-checking a driver leaves the car's own YearCheck false.
            Assert.Equal(false, At(car.GetOneCarInfor(carId), "YearCheck"));

            car.DeleteDriverInfor(wang);
            Is(car.GetDriverInfor(1), "DriverName", "Li");
        }

        [Fact]
        public void TripsOutAreRegisteredAndApprovedByADirector()
        {
            Guid office = AddDepartment("office");
            string boss = AddStaff("Zhao", office).ToString(), me = AddStaff("Li", office).ToString();
            car.AddDirector(boss, 1);
            Assert.Equal("Zhao", At(car.GetAllDirector(1), "RealName"));
            // An empty director ID still adds a row, which makes the count 2.
            car.AddDirector("", 1);
            Assert.Equal(2, car.GetAllDirector(1).Rows.Count);

            string carId = AddCar("A1", "E1");
            car.InsertOutCarCheck("Li", carId, Day, Day, "Nanjing", "100", me, Day, boss, 0, 1);
            car.InsertOutCarCheck("Li", carId, Day, Day, "Shanghai", "300", me, Day.AddDays(1), boss, 0, 1);
            DataTable mine = car.GetOutCarCheck(me, 1);
            Is(mine, "CarNumber", "A1", "A1");
            string nanjing = Find(mine, "OutAddress", "Nanjing", "OutId"), shanghai = Find(mine, "OutAddress", "Shanghai", "OutId");
            car.UpdateOutCarCheck("Li,Wu", carId, Day, Day, "Nanjing", "150", nanjing);
            Assert.Equal("150", At(car.GetOneOutCarCheck(nanjing), "OutPlanKil"));
            Assert.Equal(2, car.GetOutCarCheckByOutNowLearder(boss).Rows.Count);

            // Results 1 and 2 both take a trip off the pending list, but only Nanjing, given 1,
            // shows as already approved.
            car.AgreeOutCarCheck(nanjing, 1);
            car.AgreeOutCarCheck(shanghai, 2);
            Assert.Empty(car.GetOutCarCheckByOutNowLearder(boss).Rows);
            Is(car.GetAlreadyOutCarCheck(boss), "OutAddress", "Nanjing");
            car.DeleteOutCarCheck(shanghai);
            Assert.Single(car.GetOutCarCheck(me, 1).Rows);
        }

        /// <summary>
        /// The same value is used for start and end. Meeting names must be unique, since the ID is
        /// found by MeetingName.
        /// </summary>
        private string AddMeeting(string name, string start, string addr, string people, string booker = "u0", int type = 1)
        {
            meeting.addMeeting(name, start, start, "", "", "", people, addr, booker, "", 1, "", type, "");
            return Find(meeting.GetTheMeeting(1), "MeetingName", name, "MeetingID");
        }

        [Fact]
        public void MeetingRoomsMeetingsAndAttachmentsAreKept()
        {
            int big = meeting.addMeetingRoom("big", "3F", 50, "", "", 1), small = meeting.addMeetingRoom("small", "2F", 10, "", "", 1);
            meeting.updatemeetingset(small.ToString(), "small", "4F", 12, "board", "");
            Assert.Equal("4F", At(meeting.GetTheMeetingSetByID(small.ToString()), "RoomAddr"));
            Assert.True(meeting.RoomDelete(big.ToString()));
            Is(meeting.GetTheMeetingSetInfo(1), "RoomName", "small");

            string a = AddMeeting("weekly", "2024-03-01", "3F", "u1"), b = AddMeeting("annual", "2024-03-02", "4F", "u2");
            string c = AddMeeting("course", "2024-03-03", "4F", "u3");
            meeting.UpdatetheMeeting("weekly", a, "2024-03-01 10:00", "", "Zhang", "", "", "u1,u2", "3F", "", "mic");
            meeting.UpdatetheMeetingSummary(a, "minutes");
            meeting.UpdatetheMeetingSum(a, "summary");
            meeting.SetMeetingIsView(new Guid(a));
            Assert.Equal(new object[] { "Zhang", "minutes", "summary", "mic", true },
                Row(meeting.GetMeetingByMettingbyID(1, a), "Compere", "MeetingNarrate", "MeetingSum", "Apparatus", "IsView"));

            meeting.AddAttach("a.doc", 100, "/up/1.doc", "Zhang", "2024-03-01", "1.doc", a, 1);
            meeting.AddAttach("b.xls", 200, "/up/2.xls", "Zhang", "2024-03-01", "2.xls", b, 1);
            Assert.Equal(2, meeting.GetTheMeetingFile(1).Rows.Count);
            Assert.True(meeting.DeleteMeetingfile(At(meeting.GetMeetingFileByID(a), "FileID").ToString()));
            Is(meeting.GetTheMeetingFile(1), "FileName", "b.xls");

            // This only sets IsDel. GetTheMeeting below still lists "course", so it does not
            // filter on IsDel.
            Assert.True(meeting.SetmeetingAsdel(c));
            Assert.Equal(true, At(meeting.GetMeetingByID(c), "IsDel"));
            // The list holds a space and an upper-case Guid, and both a and b are still removed.
            Assert.True(meeting.delmeeting(a + ", " + b.ToUpper()));
            Is(meeting.GetTheMeeting(1), "MeetingName", "course");
        }

        [Fact]
        public void MeetingsAreCountedByTimeAndAddressForAllAndForOne()
        {
            // m1 is the only meeting with type 2. m3 is booked by u1 but does not list u1 among
            // its people.
            AddMeeting("m1", "2024-03-01", "3F", "u1,u2", "u9", 2);
            AddMeeting("m2", "2024-03-15", "3F", "u2, u10");
            AddMeeting("m3", "2024-03-31 17:00", "4F", "u3", "u1");
            AddMeeting("m4", "2024-04-02", "4F", "u1");
            // "void" is marked deleted and is missing from every count and list below.
            meeting.SetmeetingAsdel(AddMeeting("void", "2024-03-10", "4F", "u1"));
            DateTime start = new DateTime(2024, 3, 1), end = new DateTime(2024, 3, 31);

            DataTable byTime = meeting.GetMeetingByTime(start, end, 1);
            // From March 1 to 31, 3F has 2 (m1, m2) and 4F has 1. m3, at 17:00 on the 31st, is
            // counted, so the end day counts in full.
            Is(byTime, "MeetingAddr", "3F", "4F");
            Is(byTime, "MeetingCount", "2", "1");
            Is(meeting.GetMeetingRecordByTime(start, end, 1), "MeetingName", "m1", "m2", "m3");
            Is(meeting.GetMeetingByAddress("4F", 1), "MeetingCount", "2");
            // "4" matches 4F as part of the address.
            Is(meeting.GetRecordMeetingByAddress("4", 1), "MeetingName", "m3", "m4");

            // u1 takes part in m1 and m4 and booked m3. m2's "u2, u10" does not match u1, although
            // "u10" contains it. The order is newest first.
            Is(meeting.GetMyMeeting(1, "u1"), "MeetingName", "m4", "m3", "m1");
            Is(meeting.GetMyMeetingRecordByTime(start, end, 1, "u1"), "MeetingName", "m1", "m3");
            Is(meeting.GetRecordMyMeetingByAddress("4F", 1, "u1"), "MeetingName", "m3", "m4");
            Assert.Empty(meeting.GetRecordMyMeetingByAddress("4F", 1, "u2").Rows);
            Is(meeting.GetPeriodInfo(), "Period", "2024-04", "2024-03");
            // Only m1 was added with type 2, and exactly one row comes back.
            Assert.Single(meeting.GetMeetingByMettingID("2").Rows);
        }

        /// <summary>
        /// The leave ends days after it starts. Reasons must be unique per name, since LeaveId is
        /// found by LeaveReason.
        /// </summary>
        private string AddLeave(string name, string reason, DateTime start, int days = 1)
        {
            leave.InsertLeaveCheck(name, "office", reason, start, start.AddDays(days), "", "", "", start, 0, 1);
            return Find(leave.GetLeaveCheck(name, 1), "LeaveReason", reason, "LeaveId");
        }

        [Fact]
        public void StaffKeepTheirOwnLeaveRequests()
        {
            Assert.Equal("office", leave.GetDepartment(AddStaff("Li", AddDepartment("office")).ToString()));
            string a = AddLeave("Li", "ill", Day);
            AddLeave("Li", "home", Day.AddDays(5));
            AddLeave("Wu", "move", Day);
            Assert.Equal(2, leave.GetLeaveCheck("Li", 1).Rows.Count);
            // Counts every request, Wu's included, not only those for one name.
            Assert.Equal(3, leave.GetLeaveApply(1).Rows.Count);

            leave.UpdateLeaveCheck("check", Day, Day.AddDays(2), "2", "123", "sick", a);
            Assert.Equal(new object[] { "check", "sick", Day.AddDays(2) }, Row(leave.GetOneLeaveCheck(a), "LeaveReason", "LeaveType", "LeaveEndTime"));
            leave.DeleteLeaveCheck(a);
            Is(leave.GetLeaveCheck("Li", 1), "LeaveReason", "home");
        }

        [Fact]
        public void LeaveIsPassedOnAgreedOrRefusedAndSearched()
        {
            // Dates: a runs Mar 1 to 2, b Mar 11 to 14, c Mar 21 to 22.
            string a = AddLeave("Li", "ill", Day), b = AddLeave("Li", "home", Day.AddDays(10), 3), c = AddLeave("Wu", "move", Day.AddDays(20));
            // Passes every request to chief with state 0, so all three wait on chief.
            foreach (string id in new[] { a, b, c }) leave.AgreeLeaveCheck(id, "chief", 0, Day);
            Assert.Equal(3, leave.GetLeaveCheckByLeaveNowLearder("chief").Rows.Count);

            leave.AgreeLeaveCheck(a, "head", 0, Day);
            leave.AgreeLeaveCheck(b, "chief", 1, Day);
            leave.UpdateRefuseLeaveCheck(c, 2, 2, Day);
            // a, passed on, now waits on head. b, agreed, and c, refused, show as done for chief.
            // Only the agreed b appears in the list for all.
            Is(leave.GetLeaveCheckByLeaveNowLearder("head"), "LeaveReason", "ill");
            Assert.Empty(leave.GetLeaveCheckByLeaveNowLearder("chief").Rows);
            Is(leave.GetAlreadyLeaveCheck("chief"), "LeaveReason", "move", "home");
            Is(leave.GetAllAlreadyLeaveCheck(1), "LeaveReason", "home");

            Is(leave.SearchAllAlreadyLeaveCheck("L", "", "", "", 1), "LeaveReason", "home");
            Assert.Equal(3, leave.SearchLeaveCheck("", "", "", "", "", 1).Rows.Count);
            // Upper bound Mar 16 with name Li gives b and a, newest first.
            Is(leave.SearchLeaveCheck("", "", "2024-03-16", "", "Li", 1), "LeaveReason", "home", "ill");
            // Lower bound Mar 6 gives c and b and drops a.
            Is(leave.SearchLeaveCheck("", "2024-03-06", "", "", "", 1), "LeaveReason", "move", "home");
            Is(leave.SearchMyCheck("", "", "", "mo", 1, "chief"), "LeaveReason", "move");
            Is(leave.SearchLeaveCheckByLeaveNowLearder("Li", "", "", "", 1, "head"), "LeaveReason", "ill");
            Assert.Empty(leave.SearchLeaveCheckByLeaveNowLearder("", "", "", "", 1, "chief").Rows);
        }

        [Fact]
        public void DutyEntriesRosterFilesAndPositionsAreKept()
        {
            DutyBF duty = new DutyBF();
            duty.Insertdate("2024-03-02", "110", "119", "", "Zhao", 1);
            duty.Insertdate("2024-03-01", "120", "", "holiday", "Qian", 1);
            // Listed by duty date, so Qian (Mar 1) comes before Zhao, who was added first.
            Is(duty.GetDutyInfo(1), "DutyName", "Qian", "Zhao");
            string id = Find(duty.GetDutyInfo(1), "DutyName", "Qian", "DutyID");
            Assert.Equal("holiday", At(duty.GetOneDutyInfo(id), "Note"));
            duty.DeleteDutyInfo(id);
            Is(duty.GetDutyInfo(1), "DutyName", "Zhao");

            duty.InsertUploadFile("/up/3.xls", "march", "2024-03-01", "2024-03-31", 1);
            duty.InsertUploadFile("/up/4.xls", "april", "2024-04-01", "2024-04-30", 1);
            // Newest period comes first.
            Is(duty.GetDutyUploadFile(1), "FileName", "april", "march");

            Guid office = AddDepartment("office"), zhao = AddStaff("Zhao", office);
            AddStaff("Li", office);
            PositionBF positions = new PositionBF();
            positions.PositionAdd(1, "deputy", "", office);
            positions.AddPositionToStaff(zhao, At(positions.GetPositionByEnterpriseID(1), "Position_ID").ToString());
            Is(duty.GetDutyPosition(1), "Position_Name", "deputy");
        }

        [Fact]
        public void SupervisionItemsAreKept()
        {
            DbgzBF dbgz = new DbgzBF();
            dbgz.DBGZ_Add("d1", "flood", "office", Day, "2024-06-01", "", 1);
            dbgz.DBGZ_Add("d2", "enrol", "school", Day.AddDays(1), "2024-07-01", "", 1);
            // d3 has 2 as its last argument and is left out of the list for 1. enrol, dated a day
            // later, comes first.
            dbgz.DBGZ_Add("d3", "other", "office", Day, "", "", 2);
            Is(dbgz.GetSingleDbgz(1), "Duban_Name", "enrol", "flood");
            dbgz.DBGZ_Edit("d1", "drought", "office", "2024-06-30", "urgent");
            Assert.Equal(new object[] { "drought", "2024-06-30", "urgent" }, Row(dbgz.GetAllDbgz("d1"), "Duban_Name", "FinishTime", "Remark"));
            dbgz.Delete("d2");
            Is(dbgz.GetSingleDbgz(1), "Duban_Name", "drought");
        }

        [Fact]
        public void MemorabiliaTheirFilesAndAttachmentsAreKeptAndSearched()
        {
            EventBF events = new EventBF();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid(), files = Guid.NewGuid();
            events.EventAdd(a, "founding", "", Day, 1);
            events.EventAdd(b, "jubilee", "", Day.AddMonths(2), 1);
            events.UpdateEvent(a, "founded", "", Day.AddDays(1), 1);
            Assert.Equal("founded", At(events.GetEventByID(a), "Title"));
            // After the update, founded is on Mar 2 and jubilee on May 1, so the lower bound Mar 5
            // keeps only jubilee.
            Is(events.SearchEvent("2024-03-05", "", ""), "Title", "jubilee");
            // Upper bound Mar 2 still keeps founded, which is dated Mar 2, and "o" matches part of
            // the title.
            Is(events.SearchEvent("", "2024-03-02", "o"), "Title", "founded");
            events.EventDele(b);
            Assert.Single(events.SearchEvent("", "", "").Rows);

            string f = files.ToString();
            events.AddFiles(files, "photos", "", Day, 1);
            events.UpdateFiles(f, "album", "", Day, 1);
            Assert.Equal("album", At(events.GetSingeFiles(f, 1), "Title"));
            events.AddAttach("t1", f, "r1.jpg", "1.jpg", 1);
            events.AddAttach("t2", f, "r2.jpg", "2.jpg", 1);
            Assert.Equal("r1.jpg", At(events.GetSingleAttach("t1", 1), "RandomName"));
            events.DeleteAttach("t1", 1);
            Is(events.GetAttach(f, 1), "TrueName", "2.jpg");

            AddStaff("Li", AddDepartment("office"));
            Assert.Equal("office", At(events.GetStaffInfo(1), "Department_Name"));
        }

        [Fact]
        public void RightsListItemsAndTypesAreKept()
        {
            RightChiefBF rights = new RightChiefBF();
            rights.AddRightChiefType("licence", "t1", 1);
            rights.AddRightChiefType("fine", "t2", 1);
            rights.AddRightChiefType("other", "t3", 2);
            Assert.Equal(1, rights.CheckRightTypeName("licence", 1));
            rights.EditRightChiefType("t2", "inspection");
            // Counts types for every last argument, t3 included.
            Assert.Equal(3, rights.GetAllType().Rows.Count);

            rights.AddRightChief("permit", "t1", "law", "yes", "", "", "", "desk", Day, "c1", 1);
            rights.AddRightChief("penalty", "t2", "law", "yes", "", "", "", "desk", Day.AddDays(1), "c2", 1);
            rights.EditRightChief("permit check", "t1", "law", "no", "", "", "", "window", "c1");
            Assert.Equal("window", At(rights.GetRightChief("c1"), "Contractors"));
            // penalty, a day newer, comes first. TypeName shows t2's new name.
            Is(rights.GetAllRightChief(1), "TypeName", "inspection", "licence");
            Is(rights.GetSingeFiles("t1"), "Matters", "permit check");
            Assert.Equal("licence", At(rights.GetDtRightType("t1"), "name"));

            rights.DeleteRightChief("c2");
            rights.DeleteRightChiefType("t2");
            Is(rights.GetAllRightChief(1), "Matters", "permit check");
            Is(rights.GetAllRightChiefType(1), "name", "licence");
        }

        [Fact]
        public void RulesAndTheirAttachmentsAreKept()
        {
            RulesBF rules = new RulesBF();
            int a = rules.AddRules("hours", "Zhang", "9 to 5", Day, 1), b = rules.AddRules("money", "Zhang", "", Day.AddDays(1), 1);
            Is(rules.GetAllRules(1), "Title", "money", "hours");
            rules.UpdateRules(a, "time", "flexible");
            Assert.Equal("flexible", At(rules.GetSingeRule(a), "Detail"));

            rules.AddAttach("r1.doc", a, "1.doc");
            rules.AddAttach("r2.doc", a, "2.doc");
            rules.AddAttach("r3.doc", b, "3.doc");
            // The first row of a's attachments is 1.doc, the first one added.
            int first = Convert.ToInt32(At(rules.GetAttach(a), "AttachID"));
            Assert.Equal("1.doc", At(rules.GetSingleAttach(first), "TrueName"));
            rules.DeleteAttach(first);
            Is(rules.GetAttach(a), "TrueName", "2.doc");
            // Removes all of a's remaining attachments and leaves b's in place.
            rules.DelAttachByID(a);
            Assert.Empty(rules.GetAttach(a).Rows);
            Assert.Single(rules.GetAttach(b).Rows);

            rules.DeleteRules(a);
            Is(rules.GetAllRules(1), "Title", "money");
        }
    }
}
