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
    public class CentreServiceTests : TestDatabase
    {
        private static DataRow One(DataTable t) { return (DataRow)Assert.Single(t.Rows); }
        private static string[] Col(DataTable t, string c) { return t.Rows.Cast<DataRow>().Select(r => r[c].ToString()).ToArray(); }

        private static string Staff(string login, string name, int functionary)
        {
            StaffBF staff = new StaffBF();
            staff.StaffAdd(login, "pw", name, 1, "", "", "", "", "", DateTime.Today, Guid.Empty, 1, functionary, 1);
            return staff.GetUserIDByRealName(name, 1);
        }

        [Fact]
        public void GroundApplicationsAreKeptSearchedAndCounted()
        {
            GroundBF bf = new GroundBF();
            bf.AddGroundApply(1, "s1", "运动会", "操场", "0", "张三", "2008-03-01", "比赛", 50, "王队", "", "", "", "", "2008-04-01", "2008-04-02");
            bf.AddGroundApply(1, "s2", "联欢会", "礼堂", "0", "李四", "2008-03-02", "演出", 80, "李队", "", "", "", "", "2008-05-01", "2008-05-01");
            Assert.Equal(2, bf.GetAll(1, "").Rows.Count);
            string id = One(bf.GetAll(1, "s1"))["ID"].ToString();
            bf.UpdateGroundApply(id, "春季运动会", "操场", "0", "张三", "2008-03-01", "比赛", 60, "王队", "", "", "2008-04-01", "2008-04-02");
            bf.UpFactPeoNum(id, 1, 55);
            DataRow row = One(bf.GetSingle(id));
            Assert.Equal("春季运动会", row["CampaignName"]);
            Assert.Equal(55, row["FactPeoNum"]);

            Assert.Equal(new[] { "礼堂" }, Col(bf.GroundSearch("李", "", "", "", 1), "GroundName"));
            Assert.Equal(new[] { "操场" }, Col(bf.GroundSearch("", "2008-03-15", "2008-04-30", "", 1), "GroundName"));
            Assert.Empty(bf.GroundSearch("", "", "", "操场", 2).Rows);

            Assert.Empty(bf.Del(id, 1).Tables);
            Assert.Equal("联欢会", One(bf.GetAll(1, ""))["CampaignName"]);
        }

        [Fact]
        public void GroundApprovalGoesFromFirstToSecondLeader()
        {
            string one = Staff("one", "一级", 1), two = Staff("two", "二级", 1);
            Staff("clerk", "办事员", 0);
            GroundBF bf = new GroundBF();
            Assert.Equal(new[] { "一级", "二级" }, Col(bf.GetAllManage(1), "RealName"));
            bf.AddGroundApply(1, "s1", "运动会", "操场", "0", "张三", "2008-03-01", "", 50, "王队", one, "", two, one, "2008-04-01", "2008-04-02");
            DataRow row = One(bf.GetExamineList(1, one, 0));
            Assert.Equal("二级", row["TwoLeaderName"]);
            string id = row["ID"].ToString();
            Assert.Empty(bf.GetExamineList(1, two, 0).Rows);

            bf.UpExamineState0(id, 1, "1", "2008-03-02");
            Assert.Empty(bf.GetExamineList(1, one, 0).Rows);
            row = One(bf.GetExamineList(1, two, 1));
            Assert.Equal("2008-03-02", row["OneTime"]);
            Assert.Equal("二级", row["NowLeaderName"]);

            bf.UpExamineState(id, 1, "2", "2008-03-03");
            Assert.Empty(bf.GetExamineList(1, two, 1).Rows);
            row = One(bf.GetAll(1, "s1"));
            Assert.Equal("2", row["State"]);
            Assert.Equal("2008-03-03", row["TwoTime"]);
            Assert.Equal("", row["NowLeader"]);
        }

        [Fact]
        public void GroundItemTypesAreKept()
        {
            GroundBF bf = new GroundBF();
            Guid ball = Guid.NewGuid();
            bf.AddTypeName(ball, "球", 1);
            bf.AddTypeName(Guid.NewGuid(), "网", 1);
            Assert.Equal(1, bf.CheckTypeName("球", 1));
            Assert.Equal(0, bf.CheckTypeName("球", 2));
            bf.EditTypeName(ball, "篮球");
            Assert.Equal("篮球", One(bf.getTypeNameByID(ball))["TypeName"]);
            Assert.Equal(1, bf.DeleteTypeName(ball.ToString()));
            Assert.Equal(new[] { "网" }, Col(bf.bindThingsName(1), "TypeName"));
        }

        [Fact]
        public void EquipmentAndRoomsByTypeAreKept()
        {
            LogisticsManageBF bf = new LogisticsManageBF();
            bf.AddEquipmentManage("e1", "投影仪", "一室", "张", "2008-01-01", "2008-01-02", 1);
            bf.AddEquipmentManage("e2", "音响", "二室", "李", "2008-01-01", "2008-01-02", 1);
            bf.UpdateEquipmentManage("e1", "投影仪", "三室", "张", "2008-01-01", "2008-01-02", 1);
            Assert.Equal("三室", One(bf.GetSingleEquipmentManage("e1", 1))["Putlocated"]);
            Assert.Equal("e2", One(bf.GetSingleEquipmentManageByName("音响", 1))["ID"]);
            bf.DelEquipmentManage("e2");
            Assert.Single(bf.GetAllEquipmentManage(1).Rows);

            bf.AddRoomInfo("r1", "101", "东区", "张", "办公", "", "2", "会议", "", "", "A", 1);
            bf.AddRoomInfo("r2", "101", "西区", "李", "办公", "", "2", "宿舍", "", "", "B", 1);
            bf.UpdateRoomInfo("r2", "102", "西区", "李", "办公", "", "3", "宿舍", "", "", "B", 1);
            Assert.Equal("3", One(bf.GetSingleRoomInfo("r2", 1))["Occupancy"]);
            Assert.Equal("r1", One(bf.GetSingleRoomInfoByRoomNumber("101", "A", 1))["ID"]);
            Assert.Empty(bf.GetSingleRoomInfoByRoomNumber("101", "B", 1).Rows);
            bf.DelRoomInfo("r1");
            Assert.Empty(bf.GetAllRoomInfo("A", 1).Rows);
            Assert.Single(bf.GetAllRoomInfo("B", 1).Rows);
        }

        [Fact]
        public void RoomsAndBedsAreKept()
        {
            RoomMaBF bf = new RoomMaBF();
            bf.Add("101", "张", "李", 2, 1, "南", "是", "简装", "20", "空闲", "单人间", "", "男", 1, "s1");
            bf.Add("102", "张", "李", 4, 2, "北", "是", "简装", "30", "空闲", "多人间", "", "女", 1, "s1");
            Assert.Equal(2, bf.GetAllRoom(1, "").Rows.Count);
            string room = One(bf.GetAllRoom(1, "单人间"))["RoomID"].ToString();
            bf.Update(room, "101", "王", "李", 2, 1, "南", "是", "精装", "20", "空闲", "单人间", "", "男", 1);
            bf.UpdateUseState(room, "已住", 1, "2008-03-01", "2008-03-05");
            DataRow row = One(bf.GetSingle(room, 1));
            Assert.Equal("精装", row["Fitment"]);
            Assert.Equal("已住", row["UseState"]);
            Assert.Equal("2008-03-05", row["CheckOut"]);

            bf.AddBed("1", room, "靠窗", "有", "15.5", "空", "", "2008-01-01");
            bf.AddBed("2", room, "靠门", "无", "10", "空", "", "2008-01-01");
            string bed = One(bf.GetBedByBedNum("1", room))["BedID"].ToString();
            bf.UpdateBed(bed, "1", "靠窗", "有", 20m, "空", "新");
            bf.UpdateBedSdate(bed, "占用", "2008-03-01", "");
            row = One(bf.GetSingleBed(bed, room));
            Assert.Equal(20m, Convert.ToDecimal(row["Expense"]));
            Assert.Equal("占用", row["BedState"]);
            bf.DeleteBed(bed);
            Assert.Equal("2", One(bf.GetBedByRoomID(room))["BedNum"]);

            bf.DeleteRoom(room);
            Assert.Empty(bf.GetRoomByRoomNum("101").Rows);
            Assert.Single(bf.GetRoomByRoomNum("102").Rows);
        }

        [Fact]
        public void RoomPaymentsApprovalsRemindersAndFees()
        {
            RoomPaymentBF bf = new RoomPaymentBF();
            bf.AddRoomPaymentInfo("p1", "王小明", 1, "8", "王父", "", "", "", "2008-01-01", 1, 1);
            bf.AddRoomPaymentInfo("p2", "李小红", 2, "9", "李母", "", "", "", "2008-01-01", 1, 1);
            bf.UpdateRoomPaymentInfo("p2", "李小红", 2, "10", "李母", "", "", "", "2008-01-01", 1, 1);
            Assert.Equal("10", One(bf.GetSingleRoomPaymentInfo("p2"))["PayAge"]);
            Assert.Equal("p1", One(bf.SearchRoomPaymentName("小明"))["PayID"]);

            bf.AddRoomPaymentRecord("r1", "001", 1, "300", "101", "300", "2008-01-01", "2008-01-31", 1, "p1", 1);
            bf.AddRoomPaymentRecord("r2", "002", 1, "300", "101", "300", "2008-02-01", "2099-02-28", 0, "p1", 1);
            bf.AddRoomPaymentRecord("r3", "003", 1, "300", "102", "300", "2008-02-01", "2008-02-28", 0, "p2", 1);
            Assert.Equal(3, bf.GetAllRoomPaymentRecord(1).Rows.Count);
            Assert.Equal(new[] { "r2", "r3" }, Col(bf.GetAllRoomPaymentApprova(1), "RecordID").OrderBy(x => x).ToArray());
            Assert.Equal("p2", One(bf.GetAllReminder(1))["PayID"]);
            Assert.Equal(new[] { "r2" }, Col(bf.SearchRoomPaymentRecord("小明", 0, "", 1), "RecordID"));
            Assert.Equal(2, bf.SearchRoomPaymentRecord("", -1, "2008-02-01", 1).Rows.Count);
            Assert.Equal("r1", One(bf.SearchRoomPaymentRecord("", -1, "2008-01-01", 1))["RecordID"]);

            bf.UpdateRoomPaymentRecord("r3", "003", 1, "300", "102", "300", "2008-02-01", "2008-02-28", 1, "p2", 1);
            Assert.Equal(1, One(bf.GetSingleRoomPaymentRecord("r3", 1))["RecordState"]);
            Assert.Equal("李母", One(bf.GetSinglePaymentRecord("r3"))["PayParentName"]);
            bf.DelRoomPaymentRecord("r1");
            Assert.Equal(new[] { "r2" }, Col(bf.SearchRoomPayment("王"), "RecordID"));
            bf.DelRoomPaymentInfo("p1");
            Assert.Single(bf.GetAllRoomPaymentInfo(1).Rows);

            bf.UpdatePaymentInfo(1, 10, 20, 30, 70, 140, 210, 300, 600, 900, 5, 10, 15, 35, 70, 105);
            bf.UpdatePaymentInfo(1, 12, 20, 32, 70, 140, 210, 300, 600, 900, 5, 10, 15, 35, 70, 105);
            Assert.Equal(32m, Convert.ToDecimal(One(bf.GetAllPaymentInfo())["DaySum"]));
        }

        [Fact]
        public void StudentsAreKeptAndSearched()
        {
            StudentRegisterBF bf = new StudentRegisterBF();
            Action<Guid, string, string, string> add = (id, name, degree, date) => bf.AddStudentRegister(id, name, "男", "2000-01-01", degree, "", "肢体", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 1, "s1", "绘画", date, "", "", "");
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            add(a, "王小明", "小学", "2008-03-01");
            add(b, "李小红", "初中", "2008-05-01");
            Assert.Equal(2, bf.GetAllStudentRegister(1).Rows.Count);
            bf.UpdateStudentRegister(a.ToString(), "王小明", "男", "2000-01-01", "小学", "", "肢体", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 1, "s1", "书法", "2008-03-01", "", "", "");
            Assert.Equal("书法", One(bf.GetSingleStudentRegister(a.ToString()))["Speciality"]);

            Assert.Equal(new[] { "李小红" }, Col(bf.SearchStudentRegister("", "2008-04-01", "", "", "", "", 1), "Name"));
            Assert.Equal(new[] { "王小明" }, Col(bf.SearchStudentRegister("小", "", "2008-04-01", "小学", "肢", "书", 1), "Name"));
            Assert.Empty(bf.SearchStudentRegister("", "", "", "", "", "", 2).Rows);
            bf.DelStudentRegister(b.ToString());
            Assert.Single(bf.GetAllStudentRegister(1).Rows);
        }

        [Fact]
        public void TeachingLogsAreKeptAndSearchedAlsoFromCourses()
        {
            TeachLogBF bf = new TeachLogBF();
            Guid staff = Guid.NewGuid();
            bf.Add("2008-03-01", "六", "C1", "语文", "一班", "一室", "张", "", "", "内容", "", "王记", 1, staff);
            bf.Add("2008-04-01", "二", "C2", "数学", "一班", "一室", "李", "", "", "内容", "", "李记", 1, staff);
            Assert.Equal(2, bf.GetALL(1).Rows.Count);
            Guid id = (Guid)One(bf.SearhLog("王", "", "", 1))["TeachLogId"];
            bf.Update(id, "2008-03-01", "六", "C1", "语文", "一班", "二室", "张", "", "", "内容", "", "王记", 1, staff);
            Assert.Equal("二室", One(bf.GetSingle(id))["Address"]);
            Assert.Equal(new[] { "数学" }, Col(new TrainCourseBF().SearhLog("", "2008-03-15", "2008-04-30", 1), "CourseName"));
            bf.Del(id);
            Assert.Single(bf.GetALL(1).Rows);
        }

        [Fact]
        public void TeachersByTypeAndTeamsWithMembersAreKept()
        {
            TeacherInfoBF teachers = new TeacherInfoBF();
            teachers.AddTeachInfo("张老师", "男", "1970-01-01", "", "", "", "", "", "2008-01-01", 1, "t1", "内");
            teachers.AddTeachInfo("李老师", "女", "1972-01-01", "", "", "", "", "", "2008-01-01", 1, "t2", "外");
            teachers.UpdateTeachInfo("t1", "张老师", "男", "1970-01-01", "书法", "", "", "", "", "2008-01-01", 1);
            Assert.Equal("书法", One(teachers.GetSingleTeachInfo("t1"))["teach_hobby"]);
            teachers.DelTeachInfo("t2");
            Assert.Equal("内", One(teachers.GetAllTeachInfo("内", 1))["Type"]);
            Assert.Empty(teachers.GetAllTeachInfo("外", 1).Rows);

            TeamInfoBF bf = new TeamInfoBF();
            bf.AddTeamInfo("T1", "篮球队", "体育", "10", "王", "", "", 1);
            bf.AddTeamInfo("T2", "合唱团", "文艺", "20", "李", "", "", 1);
            bf.UpdateTeamInfo("T2", "合唱队", "文艺", "20", "李", "", "", 1);
            Assert.Equal("合唱队", One(bf.GetSingleTeamInfo("T2"))["TeamName"]);
            Action<string, string, string> member = (id, name, team) => bf.AddTeamStaffInfo(id, name, 1, 20, "汉", "", "", 1, 0, "", 1, "", "", 1, 1, "", "", "", "", "", "", "", "", team, 1);
            member("m1", "王一", "T1");
            member("m2", "李二", "T2");
            bf.UpdateTeamStaffInfo("m2", "李二", 1, 21, "汉", "", "", 1, 0, "", 1, "", "", 1, 1, "", "", "", "", "", "", "", "", "T1", 1);
            Assert.Equal("篮球队", One(bf.GetSingleTeamStaffInfo("m2"))["TeamName"]);
            Assert.Equal(new[] { "王一" }, Col(bf.SearchTeamStaffInfo("王", "T1", 1), "StaffName"));
            Assert.Equal(2, bf.GetAllTeamStaffInfo("", 1).Rows.Count);
            bf.DelTeamStaffInfo("m1");
            Assert.Equal("m2", One(bf.GetAllTeamStaffInfo("", 1))["StaffID"]);
            bf.DelTeamInfo("T2");
            Assert.Single(bf.GetAllTeamInfo(1).Rows);
        }

        [Fact]
        public void MealTicketsAreKeptAndGatheredOverAPeriod()
        {
            string zhang = Staff("zhang", "张三", 0);
            TicketMealManageBF bf = new TicketMealManageBF();
            bf.AddTicketMeal(zhang, 1, "午餐", 5, new DateTime(2008, 3, 1, 12, 0, 0), "发放");
            bf.AddTicketMeal(zhang, 1, "午餐", 3, new DateTime(2008, 3, 20), "发放");
            bf.AddTicketMeal(zhang, 1, "早餐", 2, new DateTime(2008, 3, 31, 8, 0, 0), "发放");
            bf.AddTicketMeal(zhang, 1, "午餐", 4, new DateTime(2008, 4, 1), "发放");
            bf.AddTicketMeal(zhang, 1, "午餐", 1, new DateTime(2008, 3, 2), "回收");
            bf.AddTicketMeal(zhang, 2, "午餐", 9, new DateTime(2008, 3, 2), "发放");
            Assert.Equal(4, bf.GetAllTicketMeal(1, "发放").Rows.Count);
            DataRow row = One(bf.GetAllTicketMeal(1, "回收"));
            Assert.Equal("张三", row["RealName"]);
            Assert.Equal(1, One(bf.GetSingleTicketMeal(row["ID"].ToString()))["Number"]);

            DataTable sum = bf.GatherTicketInfo("发放", "2008-03-01", "2008-03-31", 1);
            Assert.Equal(new[] { "午餐:8:2", "早餐:2:1" }, sum.Rows.Cast<DataRow>().Select(r => r["TicketName"] + ":" + r["Number"] + ":" + r["Times"]).OrderBy(x => x).ToArray());
            Assert.Equal(3, bf.GatherTicketInfo("", "", "", 1).Rows.Count);

            bf.DelTicketMeal(row["ID"].ToString());
            Assert.Equal(2, bf.GatherTicketInfo("", "", "", 1).Rows.Count);
        }

        [Fact]
        public void CoursesChecksAndPlansAreKept()
        {
            TrainCourseBF courses = new TrainCourseBF();
            string[] w = Enumerable.Range(1, 20).Select(i => "课" + i).ToArray();
            courses.Add(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12], w[13], w[14], w[15], w[16], w[17], w[18], w[19], "一班", 1, "c1");
            courses.Add(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12], w[13], w[14], w[15], w[16], w[17], w[18], w[19], "二班", 1, "c2");
            courses.Update("c1", w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11], w[12], w[13], w[14], w[15], w[16], w[17], w[18], "体育", "一班", 1);
            DataRow row = One(courses.GetSingle("c1"));
            Assert.Equal("课5", row["TuesdayFirstCourse"]);
            Assert.Equal("体育", row["FriFourthCourse"]);
            courses.Delete("c2");
            Assert.Single(courses.GetALL(1).Rows);

            TrainingCheckBF checks = new TrainingCheckBF();
            checks.AddTrainingCheck("张", "2008-03-01", "笔试", "", "s1", 1, 0);
            checks.AddTrainingCheck("李", "2008-03-02", "面试", "", "s1", 1, 0);
            int id = Convert.ToInt32(checks.GetAllTrainingCheck(0, 1).Rows[1]["CheckID"]);
            checks.AddTrainingCheck("张", "2008-03-01", "口试", "", "s1", 1, id);
            Assert.Equal("口试", One(checks.GetAllTrainingCheck(id, 1))["CheckFashion"]);
            checks.DelTrainingCheck(id, 1);
            Assert.Equal("李", One(checks.GetAllTrainingCheck(0, 1))["CheckPerson"]);

            TrainingManageBF plans = new TrainingManageBF();
            plans.AddTrainingManage("p1", "急救", "王", "办公室", "2008-03-01", "2008-03-02", "", "", "", "", "张", "否", "1", 1, "s1", "Add");
            plans.AddTrainingManage("p2", "消防", "李", "办公室", "2008-04-01", "2008-04-02", "", "", "", "", "张", "否", "2", 1, "s1", "Add");
            plans.AddTrainingManage("p1", "急救", "赵", "办公室", "2008-03-01", "2008-03-02", "", "", "", "", "张", "是", "1", 1, "s1", "Edit");
            Assert.Equal("赵", One(plans.GetAllTrainingManage("p1", 1))["TrainingTeacher"]);
            plans.DelTrainingManage("p2");
            Assert.Single(plans.GetAllTrainingManage("", 1).Rows);
        }
    }
}
