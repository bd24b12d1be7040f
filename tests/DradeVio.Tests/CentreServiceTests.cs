/*
 * Exercises the centre-training business facades against the test database, with one fact per
 * area: ground applications and approvals, equipment and rooms, rooms and beds, room payments,
 * students, teaching logs, teachers and teams, meal tickets, and courses, checks and plans. Each
 * fact inserts its own rows through the facades' Add methods, then drives updates, lookups,
 * searches and deletes, and asserts on the returned DataTables. Approvers and ticket holders are
 * created through StaffBF by the Staff helper. Most calls pass 1 as the enterprise. A few rows are
 * added under another enterprise or type to show that the filters leave them out.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.GroundApply;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.LogisticsManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.RoomMaBF;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.RoomPayment;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.StudentRegister;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TeachLog;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TeamManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TicketMealManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainCourse;
using Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainingManage;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Xunit;

namespace DradeVio.Tests
{
    /// <summary>
    /// The exact-count assertions assume that each fact starts from a database holding none of
    /// these rows, because every fact reads back only what it inserted.
    /// </summary>
    public class CentreServiceTests : TestDatabase
    {
        /// <summary>
        /// Assert.Single throws unless the table has exactly one row, so this helper both checks
        /// the count and returns that row.
        /// </summary>
        private static DataRow One(DataTable t) { return (DataRow)Assert.Single(t.Rows); }
        /// <summary>
        /// Projects one column to strings in result order, so array comparisons against it also pin
        /// down the order in which the facade returns rows.
        /// </summary>
        private static string[] Col(DataTable t, string c) { return t.Rows.Cast<DataRow>().Select(r => r[c].ToString()).ToArray(); }

        /// <summary>
        /// Uses the name as both login and real name, then finds the new ID by real name. Passing
        /// functionary 1 is what puts a staff member on the manager list, as GetAllManage shows
        /// below by listing One and Two but not Clerk.
        /// </summary>
        private static string Staff(string name, int functionary)
        {
            var staff = new StaffBF();
            staff.StaffAdd(name, "pw", name, 1, "", "", "", "", "", DateTime.Today, Guid.Empty, 1, functionary, 1);
            return staff.GetUserIDByRealName(name, 1);
        }

        [Fact]
        public void GroundApplicationsAreKeptSearchedAndCounted()
        {
            var bf = new GroundBF();
            // The two applications are filed under different keys, "s1" and "s2", which GetAll
            // filters on. Their date spans do not overlap, so the date search can tell them apart.
            bf.AddGroundApply(1, "s1", "A", "field", "0", "", "", "", 50, "Wang", "", "", "", "", "2008-04-01", "2008-04-02");
            bf.AddGroundApply(1, "s2", "B", "hall", "0", "", "", "", 80, "Li", "", "", "", "", "2008-05-01", "2008-05-01");
            var id = One(bf.GetAll(1, "s1"))["ID"].ToString();
            bf.UpdateGroundApply(id, "A2", "field", "0", "", "", "", 60, "Wang", "", "", "2008-04-01", "2008-04-02");
            // After the update sets the planned head count to 60, this records an actual count of
            // 55 in FactPeoNum.
            bf.UpFactPeoNum(id, 1, 55);
            var row = One(bf.GetSingle(id));
            Assert.Equal("A2", row["CampaignName"]);
            Assert.Equal(55, row["FactPeoNum"]);
            // A partial text of "L" matches only the second application; the first application and
            // its updated name are not returned.
            Assert.Equal(new[] { "hall" }, Col(bf.GroundSearch("L", "", "", "", 1), "GroundName"));
            // The range covers the first application's two days but ends before the second's, so
            // only "field" comes back.
            Assert.Equal(new[] { "field" }, Col(bf.GroundSearch("", "2008-03-15", "2008-04-30", "", 1), "GroundName"));
            // Del hands back a DataSet that holds no tables, and the row is gone afterwards.
            Assert.Empty(bf.Del(id, 1).Tables);
            Assert.Equal("B", One(bf.GetAll(1, ""))["CampaignName"]);
        }

        [Fact]
        public void GroundApprovalLevelsAndItemTypes()
        {
            // Two functionaries and one ordinary staff member; only the first two count as
            // managers.
            string one = Staff("One", 1), two = Staff("Two", 1);
            Staff("Clerk", 0);
            var bf = new GroundBF();
            Assert.Equal(new[] { "One", "Two" }, Col(bf.GetAllManage(1), "RealName"));
            // The application names One and Two among its reviewers, and it shows up on One's
            // level-0 examine list.
            bf.AddGroundApply(1, "s1", "", "", "0", "", "", "", 5, "", one, "", two, one, "", "");
            var id = One(bf.GetExamineList(1, one, 0))["ID"].ToString();
            // First-level approval takes the application off One's level-0 list, passes it to
            // Two's level-1 list, and stamps OneTime with the given time.
            bf.UpExamineState0(id, 1, "1", "2008-03-02");
            Assert.Empty(bf.GetExamineList(1, one, 0).Rows);
            var row = One(bf.GetExamineList(1, two, 1));
            Assert.Equal("2008-03-02", row["OneTime"]);
            Assert.Equal("Two", row["NowLeaderName"]);
            // Second-level approval sets State to "2", stamps TwoTime and clears NowLeader, so no
            // one's list holds the application any more.
            bf.UpExamineState(id, 1, "2", "2008-03-03");
            Assert.Empty(bf.GetExamineList(1, two, 1).Rows);
            row = One(bf.GetAll(1, "s1"));
            Assert.Equal("2", row["State"]);
            Assert.Equal("2008-03-03", row["TwoTime"]);
            Assert.Equal("", row["NowLeader"]);
            var ball = Guid.NewGuid();
            bf.AddTypeName(ball, "ball", 1);
            bf.AddTypeName(Guid.NewGuid(), "net", 1);
            // CheckTypeName returns how many types of that name the enterprise has, so 1 means
            // "ball" is taken.
            Assert.Equal(1, bf.CheckTypeName("ball", 1));
            bf.EditTypeName(ball, "ball2");
            Assert.Equal("ball2", One(bf.getTypeNameByID(ball))["TypeName"]);
            // DeleteTypeName takes the ID as a string and returns the affected row count, which is
            // 1 here.
            Assert.Equal(1, bf.DeleteTypeName(ball.ToString()));
            Assert.Equal(new[] { "net" }, Col(bf.bindThingsName(1), "TypeName"));
        }

        [Fact]
        public void EquipmentAndRoomsByTypeAreKept()
        {
            var bf = new LogisticsManageBF();
            bf.AddEquipmentManage("e1", "pc", "r1", "", "", "", 1);
            bf.AddEquipmentManage("e2", "hifi", "r2", "", "", "", 1);
            // The update matches on the ID "e1" and moves the equipment from r1 to r3.
            bf.UpdateEquipmentManage("e1", "pc", "r3", "", "", "", 1);
            Assert.Equal("r3", One(bf.GetSingleEquipmentManage("e1", 1))["Putlocated"]);
            Assert.Equal("e2", One(bf.GetSingleEquipmentManageByName("hifi", 1))["ID"]);
            bf.DelEquipmentManage("e2");
            Assert.Single(bf.GetAllEquipmentManage(1).Rows);
            // Both rooms start as number "101" but under types "A" and "B", so the lookup by room
            // number also needs the type to single out r1.
            bf.AddRoomInfo("r1", "101", "", "", "", "", "2", "", "", "", "A", 1);
            bf.AddRoomInfo("r2", "101", "", "", "", "", "2", "", "", "", "B", 1);
            bf.UpdateRoomInfo("r2", "102", "", "", "", "", "3", "", "", "", "B", 1);
            Assert.Equal("3", One(bf.GetSingleRoomInfo("r2", 1))["Occupancy"]);
            Assert.Equal("r1", One(bf.GetSingleRoomInfoByRoomNumber("101", "A", 1))["ID"]);
            // After r1 is deleted, type "A" has no rooms left, while r2, now numbered "102", is
            // still listed under "B".
            bf.DelRoomInfo("r1");
            Assert.Empty(bf.GetAllRoomInfo("A", 1).Rows);
            Assert.Single(bf.GetAllRoomInfo("B", 1).Rows);
        }

        [Fact]
        public void RoomsAndBedsAreKept()
        {
            var bf = new RoomMaBF();
            // The two rooms differ in the type passed near the end, "single" or "double".
            // GetAllRoom filters on it, and an empty filter returns both.
            bf.Add("101", "", "", 2, 1, "", "", "x", "", "free", "single", "", "", 1, "");
            bf.Add("102", "", "", 4, 2, "", "", "x", "", "free", "double", "", "", 1, "");
            Assert.Equal(2, bf.GetAllRoom(1, "").Rows.Count);
            var room = One(bf.GetAllRoom(1, "single"))["RoomID"].ToString();
            bf.Update(room, "101", "", "", 2, 1, "", "", "y", "", "free", "single", "", "", 1);
            bf.UpdateUseState(room, "used", 1, "2008-03-01", "2008-03-05");
            var row = One(bf.GetSingle(room, 1));
            Assert.Equal("y", row["Fitment"]);
            Assert.Equal("used", row["UseState"]);
            // AddBed takes Expense as text. The second bed's "10元" is read back unchanged below,
            // so that column stores text and not a number.
            bf.AddBed("1", room, "", "", "15.5", "free", "", "");
            bf.AddBed("2", room, "", "", "10元", "free", "", "");
            var bed = One(bf.GetBedByBedNum("1", room))["BedID"].ToString();
            // UpdateBed takes Expense as a decimal, but it reads back through the same text
            // column, hence the Convert.ToDecimal when checking 20.
            bf.UpdateBed(bed, "1", "", "", 20m, "free", "");
            bf.UpdateBedSdate(bed, "taken", "2008-03-01", "");
            row = One(bf.GetSingleBed(bed, room));
            Assert.Equal(20m, Convert.ToDecimal(row["Expense"]));
            Assert.Equal("taken", row["BedState"]);
            // Only bed "1" is deleted, so the room's bed list still holds bed "2" with its
            // original text expense.
            bf.DeleteBed(bed);
            row = One(bf.GetBedByRoomID(room));
            Assert.Equal("2", row["BedNum"]);
            Assert.Equal("10元", row["Expense"]);
            // GetRoomByRoomNum takes no enterprise, so it searches rooms of every enterprise for
            // "101".
            bf.DeleteRoom(room);
            Assert.Empty(bf.GetRoomByRoomNum("101").Rows);
        }

        [Fact]
        public void RoomPaymentsApprovalsRemindersAndFees()
        {
            var bf = new RoomPaymentBF();
            bf.AddRoomPaymentInfo("p1", "Wang Ming", 1, "8", "", "", "", "", "", 1, 1);
            bf.AddRoomPaymentInfo("p2", "Li Hong", 2, "9", "", "", "", "", "", 1, 1);
            bf.UpdateRoomPaymentInfo("p2", "Li Hong", 2, "10", "Mum", "", "", "", "", 1, 1);
            Assert.Equal("10", One(bf.GetSingleRoomPaymentInfo("p2"))["PayAge"]);
            Assert.Equal("p1", One(bf.SearchRoomPaymentName("Ming"))["PayID"]);
            // r1 is added with state 1, and r2 and r3 with state 0. r2 ends far in the future,
            // while r1 and r3 have already ended.
            bf.AddRoomPaymentRecord("r1", "", 1, "", "", "", "2008-01-01", "2008-01-31", 1, "p1", 1);
            bf.AddRoomPaymentRecord("r2", "", 1, "", "", "", "2008-02-01", "2099-02-28", 0, "p1", 1);
            bf.AddRoomPaymentRecord("r3", "", 1, "", "", "", "2008-02-01", "2008-02-28", 0, "p2", 1);
            Assert.Equal(3, bf.GetAllRoomPaymentRecord(1).Rows.Count);
            // The approval list holds the state-0 records r2 and r3. The list is sorted before
            // comparing because the facade's order is not relied on.
            Assert.Equal(new[] { "r2", "r3" }, Col(bf.GetAllRoomPaymentApprova(1), "RecordID").OrderBy(x => x).ToArray());
            // Only payer p2 is due a reminder. Its pending record r3 has ended, while p1's pending
            // r2 is still running and r1 is already in state 1.
            Assert.Equal("p2", One(bf.GetAllReminder(1))["PayID"]);
            // The name fragment limits the search to payer p1, and state 0 then drops r1.
            Assert.Equal(new[] { "r2" }, Col(bf.SearchRoomPaymentRecord("Ming", 0, "", 1), "RecordID"));
            // A state of -1 combined with a start date returns r1, the only record starting on
            // that day, even though its state is 1.
            Assert.Equal("r1", One(bf.SearchRoomPaymentRecord("", -1, "2008-01-01", 1))["RecordID"]);
            bf.UpdateRoomPaymentRecord("r3", "", 1, "", "", "", "2008-02-01", "2008-02-28", 1, "p2", 1);
            Assert.Equal(1, One(bf.GetSingleRoomPaymentRecord("r3", 1))["RecordState"]);
            // GetSinglePaymentRecord brings in the payer's PayParentName, which the update above
            // set on p2.
            Assert.Equal("Mum", One(bf.GetSinglePaymentRecord("r3"))["PayParentName"]);
            bf.DelRoomPaymentRecord("r1");
            Assert.Equal(new[] { "r2" }, Col(bf.SearchRoomPayment("Wang"), "RecordID"));
            // Deleting payer p1 leaves only p2.
            bf.DelRoomPaymentInfo("p1");
            Assert.Single(bf.GetAllRoomPaymentInfo(1).Rows);
            bf.UpdatePaymentInfo(1, 1, 2, 3, 4, 5, 6, 7, 8, 9, 1, 2, 3, 4, 5, 6);
            // The second call overwrites the fee settings rather than adding a row: a single row
            // comes back, and it holds the later DaySum of 32.
            bf.UpdatePaymentInfo(1, 1, 2, 32, 4, 5, 6, 7, 8, 9, 1, 2, 3, 4, 5, 6);
            Assert.Equal(32m, Convert.ToDecimal(One(bf.GetAllPaymentInfo())["DaySum"]));
        }

        [Fact]
        public void StudentsAreKeptAndSearched()
        {
            var bf = new StudentRegisterBF();
            // Fills the long parameter list with blanks so that each student differs only in ID,
            // name, degree and the registration date passed near the end.
            Action<Guid, string, string, string> add = (id, name, degree, date) => bf.AddStudentRegister(id, name, "男", "", degree, "", "limb", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 1, "", "art", date, "", "", "");
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            add(a, "Wang Ming", "P", "2008-03-01");
            add(b, "Li Hong", "M", "2008-05-01");
            bf.UpdateStudentRegister(a.ToString(), "Wang Ming", "男", "", "P", "", "limb", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 1, "", "ink", "2008-03-01", "", "", "");
            Assert.Equal("ink", One(bf.GetSingleStudentRegister(a.ToString()))["Speciality"]);
            // Giving only a start date keeps the student registered after it.
            Assert.Equal(new[] { "Li Hong" }, Col(bf.SearchStudentRegister("", "2008-04-01", "", "", "", "", 1), "Name"));
            // Several partial filters combine here: name, end date, degree and two other
            // fragments. Only student a satisfies all of them.
            Assert.Equal(new[] { "Wang Ming" }, Col(bf.SearchStudentRegister("n", "", "2008-04-01", "P", "li", "in", 1), "Name"));
            bf.DelStudentRegister(b.ToString());
            Assert.Single(bf.GetAllStudentRegister(1).Rows);
        }

        [Fact]
        public void TeachingLogsAreKeptAndSearched()
        {
            var bf = new TeachLogBF();
            var staff = Guid.NewGuid();
            bf.Add("2008-03-01", "", "", "C1", "", "r1", "", "", "", "", "", "Wang", 1, staff);
            bf.Add("2008-04-01", "", "", "C2", "", "r1", "", "", "", "", "", "Li", 1, staff);
            // Finds a log by a fragment of the teacher name, "Wa", and reads its Guid key.
            var id = (Guid)One(bf.SearhLog("Wa", "", "", 1))["TeachLogId"];
            bf.Update(id, "2008-03-01", "", "", "C1", "", "r2", "", "", "", "", "", "Wang", 1, staff);
            Assert.Equal("r2", One(bf.GetSingle(id))["Address"]);
            // TrainCourseBF.SearhLog returns the same teaching-log rows, so a date window that
            // covers only the second log yields its course "C2".
            Assert.Equal(new[] { "C2" }, Col(new TrainCourseBF().SearhLog("", "2008-03-15", "2008-04-30", 1), "CourseName"));
            bf.Del(id);
            Assert.Single(bf.GetALL(1).Rows);
        }

        [Fact]
        public void TeachersByTypeAndTeamsWithMembersAreKept()
        {
            var teachers = new TeacherInfoBF();
            // The first teacher gets type "in" and the second gets "out". Once t2 is deleted, the
            // "out" list is empty.
            teachers.AddTeachInfo("张", "", "", "", "", "", "", "", "", 1, "t1", "in");
            teachers.AddTeachInfo("李", "", "", "", "", "", "", "", "", 1, "t2", "out");
            teachers.UpdateTeachInfo("t1", "张", "", "", "ink", "", "", "", "", "", 1);
            Assert.Equal("ink", One(teachers.GetSingleTeachInfo("t1"))["teach_hobby"]);
            teachers.DelTeachInfo("t2");
            Assert.Equal("in", One(teachers.GetAllTeachInfo("in", 1))["Type"]);
            Assert.Empty(teachers.GetAllTeachInfo("out", 1).Rows);
            var bf = new TeamInfoBF();
            bf.AddTeamInfo("T1", "T1", "", "", "", "", "", 1);
            bf.AddTeamInfo("T2", "T2", "", "", "", "", "", 1);
            bf.UpdateTeamInfo("T2", "T2b", "", "", "", "", "", 1);
            Assert.Equal("T2b", One(bf.GetSingleTeamInfo("T2"))["TeamName"]);
            // Creates a team member whose team name is the second-to-last argument, with the other
            // fields fixed.
            Action<string, string, string> member = (id, name, team) => bf.AddTeamStaffInfo(id, name, 1, 20, "", "", "", 1, 0, "", 1, "", "", 1, 1, "", "", "", "", "", "", "", "", team, 1);
            member("m1", "Wang", "T1");
            member("m2", "Li", "T2");
            // Updating m2 with team "T1" moves it out of T2. The search below also requires team
            // "T1", and only "Wang" matches the name fragment "Wa".
            bf.UpdateTeamStaffInfo("m2", "Li", 1, 21, "", "", "", 1, 0, "", 1, "", "", 1, 1, "", "", "", "", "", "", "", "", "T1", 1);
            Assert.Equal("T1", One(bf.GetSingleTeamStaffInfo("m2"))["TeamName"]);
            Assert.Equal(new[] { "Wang" }, Col(bf.SearchTeamStaffInfo("Wa", "T1", 1), "StaffName"));
            bf.DelTeamStaffInfo("m1");
            Assert.Equal("m2", One(bf.GetAllTeamStaffInfo("", 1))["StaffID"]);
            // Deleting team T2 leaves only T1.
            bf.DelTeamInfo("T2");
            Assert.Single(bf.GetAllTeamInfo(1).Rows);
        }

        [Fact]
        public void MealTicketsAreKeptAndGatheredOverAPeriod()
        {
            var zhang = Staff("Zhang", 0);
            var bf = new TicketMealManageBF();
            // Each ticket is stamped at 08:00 on a day offset from a fixed base day, all held by
            // Zhang. The first argument is the enterprise.
            Action<int, string, int, int, string> add = (e, name, n, day, type) => bf.AddTicketMeal(zhang, e, name, n, new DateTime(2008, 3, 1, 8, 0, 0).AddDays(day), type);
            add(1, "lunch", 5, 0, "in");
            add(1, "lunch", 3, 19, "in");
            add(1, "tea", 2, 30, "in");
            add(1, "lunch", 4, 31, "in");
            add(1, "lunch", 1, 1, "out");
            add(2, "lunch", 9, 1, "in");
            Assert.Equal(4, bf.GetAllTicketMeal(1, "in").Rows.Count);
            var row = One(bf.GetAllTicketMeal(1, "out"));
            // Ticket rows carry the holder's RealName, taken from the staff record.
            Assert.Equal("Zhang", row["RealName"]);
            Assert.Equal(1, One(bf.GetSingleTicketMeal(row["ID"].ToString()))["Number"]);
            // Totals the "in" tickets of enterprise 1 in a 31-day window starting on the base day.
            // Lunch 5 at offset 0 plus 3 at offset 19 gives 8 over 2 times, and tea 2 at offset 30
            // gives 1 time. The 08:00 ticket on the window's last day still counts. Lunch 4 at
            // offset 31, the "out" ticket and enterprise 2's ticket are all left out.
            var sum = bf.GatherTicketInfo("in", "2008-03-01", "2008-03-31", 1);
            Assert.Equal(new[] { "lunch:8:2", "tea:2:1" }, sum.Rows.Cast<DataRow>().Select(r => r["TicketName"] + ":" + r["Number"] + ":" + r["Times"]).ToArray());
            bf.DelTicketMeal(row["ID"].ToString());
            // Empty type and dates apply no filter, so enterprise 1 still groups into lunch and
            // tea, which is 2 rows.
            Assert.Equal(2, bf.GatherTicketInfo("", "", "", 1).Rows.Count);
        }

        [Fact]
        public void CoursesChecksAndPlansAreKept()
        {
            var courses = new TrainCourseBF();
            // w holds "1" through "20", filled into the timetable slots in order, so
            // TuesdayFirstCourse reads "5" as the fifth slot.
            string[] w = Enumerable.Range(1, 20).Select(i => "" + i).ToArray();
            foreach (string c in new[] { "c1", "c2" })
                courses.Add(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12], w[13], w[14], w[15], w[16], w[17], w[18], w[19], c, 1, c);
            // Update takes the ID first and then the 20 slots. "PE" is the 20th slot, which lands
            // in FriFourthCourse.
            courses.Update("c1", w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12], w[13], w[14], w[15], w[16], w[17], w[18], "PE", "c1", 1);
            var row = One(courses.GetSingle("c1"));
            Assert.Equal("5", row["TuesdayFirstCourse"]);
            Assert.Equal("PE", row["FriFourthCourse"]);
            courses.Delete("c2");
            Assert.Single(courses.GetALL(1).Rows);
            var checks = new TrainingCheckBF();
            checks.AddTrainingCheck("张", "2008-03-01", "a", "", "", 1, 0);
            checks.AddTrainingCheck("李", "2008-03-02", "b", "", "", 1, 0);
            // With parent 0 the top-level checks come back with the first-added check at index 1.
            // After it is deleted, the other check is the one that remains. Its CheckID then
            // becomes the parent of a child check.
            var id = Convert.ToInt32(checks.GetAllTrainingCheck(0, 1).Rows[1]["CheckID"]);
            checks.AddTrainingCheck("张", "2008-03-01", "oral", "", "", 1, id);
            // Passing the parent ID lists only that check's children.
            Assert.Equal("oral", One(checks.GetAllTrainingCheck(id, 1))["CheckFashion"]);
            checks.DelTrainingCheck(id, 1);
            Assert.Equal("李", One(checks.GetAllTrainingCheck(0, 1))["CheckPerson"]);
            var plans = new TrainingManageBF();
            // The last argument selects the mode. With "Edit", the key p1 is updated in place
            // instead of gaining a second row, so its teacher reads as the latest one.
            Action<string, string, string> plan = (k, teacher, mode) => plans.AddTrainingManage(k, "", teacher, "", "", "", "", "", "", "", "", "", "", 1, "", mode);
            plan("p1", "王", "Add");
            plan("p2", "李", "Add");
            plan("p1", "赵", "Edit");
            Assert.Equal("赵", One(plans.GetAllTrainingManage("p1", 1))["TrainingTeacher"]);
            plans.DelTrainingManage("p2");
            Assert.Single(plans.GetAllTrainingManage("", 1).Rows);
        }
    }
}
