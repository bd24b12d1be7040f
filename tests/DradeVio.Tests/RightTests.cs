/*
 * Exercises the staff, department, position, module, power, desktop image, style, log and
 * grid-sort facades against the test database, each test seeding its own rows through the same
 * facades it then checks. Two helpers add a department or a staff member and find the new key by
 * looking the row up by name. Most row counts assume the tables a test touches start empty. Power
 * checks and grid sorting read the ASP.NET session, so those tests open a web context with
 * WebContext.Start and close it in a finally block even when an assertion fails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.BusinessFacade.Style;
using Quavador.BraroVan.DradeVio.BusinessFacade.Task;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;

namespace DradeVio.Tests
{
    public class RightTests : TestDatabase
    {
        private readonly StaffBF staff = new StaffBF();
        private readonly DepartmentBF departments = new DepartmentBF();

        /// <summary>
        /// Adds a department to the given enterprise and returns its key by scanning that
        /// enterprise's departments for the exact name; if names repeat, the first matching row
        /// wins, and a name that is never found throws with the name as its message.
        /// </summary>
        private Guid AddDepartment(string name, int enterprise = 1)
        {
            departments.DepartmentAdd(enterprise, name, name + "说明", 1);
            foreach (DataRow row in departments.GetDepartmentByEnterpriseID(enterprise).Rows)
                if ((string)row["Department_Name"] == name) return (Guid)row["Department_ID"];
            throw new InvalidOperationException(name);
        }

        /// <summary>
        /// Adds a member to enterprise 1 whose password is the login prefixed with "pw-", so login
        /// tests can rebuild it, and returns the key found by real name, which is why every test
        /// gives its staff distinct real names; functionary is passed through as the flag
        /// GetIsFunctionary filters on.
        /// </summary>
        private Guid AddStaff(string login, string realName, Guid department, int functionary = 0)
        {
            staff.StaffAdd(login, "pw-" + login, realName, 1, "1", "2", "3", login + "@x.cn", "", new DateTime(1980, 1, 2), department, 1, functionary, 1);
            return new Guid(staff.GetUserIDByRealName(realName, 1));
        }

        [Fact]
        public void StaffAreAddedListedUpdatedAndSearched()
        {
            // Only the first member gets the functionary flag, so GetIsFunctionary later finds one
            // row in the first department and none in the second.
            Guid office = AddDepartment("办公室"), finance = AddDepartment("财务科");
            Guid zhang = AddStaff("zhang", "张三", office, 1);
            AddStaff("li", "李四", finance);

            Assert.Equal(2, staff.GetStaffInfoByEnterpriseID(1).Rows.Count);
            Assert.Equal("办公室", staff.GetStaffById(zhang).Rows[0]["Department_Name"]);
            Assert.Equal("张三", staff.GetRealNameByUserID(zhang));
            Assert.Single(staff.GetIsFunctionary(office, 1).Rows);
            Assert.Empty(staff.GetIsFunctionary(finance, 1).Rows);

            // The update renames the first member and moves that member to the second department,
            // which then holds both staff while the first holds none, as the searches below
            // confirm.
            staff.StaffUpdate(zhang, "zhang", "张三丰", 1, "", "", "", "", DateTime.Today, finance, 1, "new", 0, 2);
            Assert.Equal("张三丰", staff.GetSingleStaffById(zhang).Rows[0]["RealName"]);
            Assert.Equal(2, staff.GetStaffByDepartmentId(finance).Rows.Count);

            // SearchStaff takes a name fragment, a department key as text and the enterprise, and
            // an empty string leaves that filter out; the fragment here matches only the renamed
            // member.
            Assert.Single(staff.SearchStaff("三", "", 1).Rows);
            Assert.Equal(2, staff.SearchStaff("", finance.ToString(), 1).Rows.Count);
            Assert.Empty(staff.SearchStaff("", office.ToString(), 1).Rows);
            // Enterprise 2 has no staff, so the listing is scoped by enterprise.
            Assert.Empty(staff.GetStaffInfoByEnterpriseID(2).Rows);
        }

        [Fact]
        public void AdministratorsAreAddedListedAndDeleted()
        {
            Guid office = AddDepartment("办公室");
            AddStaff("zhang", "张三", office);
            staff.StaffAddAdmin("admin", "pw", "管理员", 1, "", "", "", "", "", DateTime.Today, office, 1, 1);

            // GetAdmin returns only the administrator, not the ordinary member added above, and
            // joins in the user type name.
            DataTable admins = staff.GetAdmin();
            Assert.Single(admins.Rows);
            Assert.Equal("系统管理员", admins.Rows[0]["UserType_Name"]);
            // AdminDel takes the key as a string; afterwards GetStaffInfo still lists the ordinary
            // member, so deleting the administrator leaves other staff in place.
            staff.AdminDel(admins.Rows[0]["Staff_ID"].ToString());
            Assert.Empty(staff.GetAdmin().Rows);
            Assert.Single(staff.GetStaffInfo().Rows);
        }

        [Fact]
        public void LoginNeedsNamePasswordAndEnterprise()
        {
            Guid zhang = AddStaff("zhang", "张三", AddDepartment("办公室"));

            // Login matches login name, password and enterprise together; a wrong password, or the
            // right credentials in enterprise 2, gives an empty table rather than an error.
            DataTable login = staff.Login("zhang", "pw-zhang", 1);
            Assert.Equal(zhang, login.Rows[0]["Staff_ID"]);
            Assert.Empty(staff.Login("zhang", "wrong", 1).Rows);
            Assert.Empty(staff.Login("zhang", "pw-zhang", 2).Rows);
        }

        [Fact]
        public void PasswordChangesOnlyWithTheOldOne()
        {
            Guid zhang = AddStaff("zhang", "张三", AddDepartment("办公室"));

            // CheckOldPwd is given the same password twice here; it is true while that password is
            // current and false after the change below.
            Assert.True(staff.CheckOldPwd(zhang, "pw-zhang", "pw-zhang"));
            // ModifyPassword returns 1 when the old password matches and 0 otherwise, and on 0 the
            // stored password stays, as the login that follows shows.
            Assert.Equal(0, staff.ModifyPassword(zhang, "wrong", "new"));
            Assert.Single(staff.Login("zhang", "pw-zhang", 1).Rows);
            Assert.Equal(1, staff.ModifyPassword(zhang, "pw-zhang", "new"));
            Assert.False(staff.CheckOldPwd(zhang, "pw-zhang", "pw-zhang"));
            Assert.Single(staff.Login("zhang", "new", 1).Rows);
        }

        [Fact]
        public void ThirdPartyCopiesAreWrittenReadAndWiped()
        {
            Guid office = AddDepartment("办公室");
            AddStaff("zhang", "张三", office);
            // Every staff row of enterprise 1 is copied, with its key, real name and department
            // key as text, into the third-party staff copy; the department is copied by a separate
            // call.
            foreach (DataRow row in staff.GetStaffInfoByEnterpriseID(1).Rows)
                staff.OtherStaffAdd(row["Staff_ID"].ToString(), (string)row["RealName"], row["Department_ID"].ToString(), 1, 1);
            staff.OtherDepartmentAdd(office.ToString(), "办公室", 1, 1);

            Assert.Single(staff.GetOtherStaffByEnterprise(1).Rows);
            Assert.Single(staff.GetOtherStaffByDepartment(office).Rows);
            Assert.Equal("张三", staff.GetStaffInfoForOther().Rows[0]["RealName"]);
            Assert.Single(departments.GetDepartmentForOther().Rows);
            // Both copies are removed by enterprise, the staff copy and then the department copy,
            // after which the enterprise readers and the unfiltered staff reader are empty.
            staff.DelOtherDepartmentSatff(1);
            staff.DelOtherDepartment(1);
            Assert.Empty(staff.GetStaffInfoForOther().Rows);
            Assert.Empty(staff.GetOtherDepartMentByEnterprise(1).Rows);
        }

        [Fact]
        public void DepartmentsAreAddedUpdatedAndDeleted()
        {
            Guid office = AddDepartment("办公室");
            AddDepartment("财务科");
            AddDepartment("别的单位", 2);

            // The enterprise 2 department is left out of the per-enterprise list but counted by
            // GetDepartmentInfo, which spans all enterprises: 2 against 3.
            Assert.Equal(2, departments.GetDepartmentByEnterpriseID(1).Rows.Count);
            Assert.Equal(3, departments.GetDepartmentInfo().Rows.Count);
            // DepartmentUpdate takes enterprise, key, new name, description and one more number,
            // and returns 1 here.
            Assert.Equal(1, departments.DepartmentUpdate(1, office, "综合办", "", 3));
            Assert.Equal("综合办", departments.DepartmentGetSingle(office).Rows[0]["Department_Name"]);
            departments.DepartmentDele(office);
            // GetDeptByEnterpriseID is a second per-enterprise reader; after the delete it shows
            // only the remaining department.
            Assert.Single(departments.GetDeptByEnterpriseID(1).Rows);
        }

        [Fact]
        public void PositionsHoldStaff()
        {
            Guid office = AddDepartment("办公室");
            Guid zhang = AddStaff("zhang", "张三", office), li = AddStaff("li", "李四", office);
            PositionBF positions = new PositionBF();
            positions.PositionAdd(1, "主任", "", office);
            positions.PositionAdd(1, "科员", "", office);
            // Position keys are found by name; any row not named as the director is taken as the
            // clerk, which holds because only two positions exist.
            Guid director = Guid.Empty, clerk = Guid.Empty;
            foreach (DataRow row in positions.GetPositionByEnterpriseID(1).Rows)
                if ((string)row["Position_Name"] == "主任") director = (Guid)row["Position_ID"]; else clerk = (Guid)row["Position_ID"];

            // PositionAddByStaff takes staff keys joined with commas and gives both members the
            // director position.
            positions.PositionAddByStaff(director, zhang + "," + li);
            Assert.Equal(2, staff.GetStaffByPositionId(director).Rows.Count);
            // AddPositionToStaff replaces the member's position rather than adding a second one:
            // the director list drops from two to one and the member's position reads back as the
            // clerk.
            positions.AddPositionToStaff(li, clerk.ToString());
            Assert.Single(staff.GetStaffByPositionId(director).Rows);
            Assert.Equal("科员", positions.GetPositionByStaffID(li).Rows[0]["Position_Name"]);

            // UpdatePosition takes enterprise, department, key, new name and description.
            positions.UpdatePosition(1, office, clerk, "干事", "");
            Assert.Equal("干事", positions.GetPositionById(clerk).Rows[0]["Position_Name"]);
            // Deleting the director leaves one position, both within its department and overall.
            positions.PositionDelete(director);
            Assert.Single(positions.GetPositionByDepartmentID(office.ToString()).Rows);
            Assert.Single(positions.GetPositionInfo().Rows);
        }

        [Fact]
        public void ModulesFormATree()
        {
            ModuleBF modules = new ModuleBF();
            // An empty last argument makes a top-level module; the two children pass the top
            // module's key as their parent.
            modules.ModuleAdd("办公", "", "", "", "", "");
            string top = modules.ModuleGetTop().Rows[0]["Module_ID"].ToString();
            modules.ModuleAdd("会议", "", "meeting.aspx", "main", "", top);
            modules.ModuleAdd("车辆", "", "car.aspx", "main", "", top);

            Assert.Single(modules.ModuleGetTop().Rows);
            DataTable subs = modules.ModuleGetSubBySuper(top);
            Assert.Equal(2, subs.Rows.Count);
            // The first child row is used whatever its name; renaming and deleting work the same
            // for either child, and afterwards the top module and one child remain, two rows in
            // all.
            string car = subs.Rows[0]["Module_ID"].ToString();
            modules.ModuleUpdate(car, "车辆管理", "", "car.aspx", "main", "", top);
            Assert.Equal("车辆管理", modules.ModuleGetSingle(car).Rows[0]["Module_Name"]);
            modules.ModuleDele(car);
            Assert.Equal(2, modules.ModuleGetAll().Rows.Count);
        }

        [Fact]
        public void PowersAreGrantedThroughPositions()
        {
            Guid office = AddDepartment("办公室");
            Guid zhang = AddStaff("zhang", "张三", office);
            PositionBF positions = new PositionBF();
            positions.PositionAdd(1, "主任", "", office);
            string director = positions.GetPositionByEnterpriseID(1).Rows[0]["Position_ID"].ToString();
            positions.AddPositionToStaff(zhang, director);
            ModuleBF modules = new ModuleBF();
            modules.ModuleAdd("会议", "", "", "", "", "");
            string module = modules.ModuleGetTop().Rows[0]["Module_ID"].ToString();

            PowerBF powers = new PowerBF();
            // P1 is tied to the director position and P2 to no position, so at first only P1
            // reaches the member who holds that position.
            powers.PowerAdd(module, "查看", "", director, 1, "P1");
            powers.PowerAdd(module, "删除", "", "", 1, "P2");
            Assert.Equal(2, powers.PowerGetInfoByModuleID(module).Rows.Count);
            // A power with an empty module key is listed only under the empty key, not under the
            // module.
            powers.PowerAdd("", "登录", "", "", 1, "P0");
            Assert.Single(powers.PowerGetInfoByModuleID("").Rows);
            Assert.Single(powers.PowerGetInfoByPositionID(director).Rows);
            // The second row of the module's powers is taken as P2, which the next assertion
            // checks through PowerGetSingle.
            string p2 = powers.PowerGetInfoByModuleID(module).Rows[1]["Power_ID"].ToString();
            Assert.Equal("P2", powers.PowerGetSingle(module, p2).Rows[0]["Power_No"]);

            // GetPowerByStaffID reads the staff key from Session["Staff_ID"], so before it is set
            // even P1 is refused.
            WebContext.Start(Folder);
            try
            {
                Assert.False(powers.GetPowerByStaffID("P1"));
                HttpContext.Current.Session["Staff_ID"] = zhang.ToString();
                Assert.True(powers.GetPowerByStaffID("P1"));
                Assert.False(powers.GetPowerByStaffID("P2"));

                // PowerAddByPositionIDForTreeview sets the director's powers within the module to
                // the listed ones: P2 is granted and P1, not listed, is taken away; the overload
                // without a code then returns the member's powers as one row.
                powers.PowerAddByPositionIDForTreeview(director, p2, module);
                Assert.False(powers.GetPowerByStaffID("P1"));
                Assert.True(powers.GetPowerByStaffID("P2"));
                Assert.Single(powers.GetPowerByStaffID().Rows);
            }
            finally
            {
                WebContext.Stop();
            }
            // Updating P2 with an empty position leaves no position holding it, so
            // PowerGetPostionByPower is empty.
            powers.PowerUpdate(module, p2, "删除", "", "", "P2", 0);
            Assert.Empty(powers.PowerGetPostionByPower(p2).Rows);
            powers.PowerDele(p2);
            Assert.Single(powers.PowerGetInfoByModuleID(module).Rows);
            // UserTypeGetAll finds two rows although this test adds no user types.
            Assert.Equal(2, powers.UserTypeGetAll().Rows.Count);
        }

        [Fact]
        public void DesktopImagesAreOnePerType()
        {
            DesktopImageBF images = new DesktopImageBF();
            // The last argument is the image type; a second image for the same enterprise and type
            // replaces the first, so enterprise 1 shows two images and type 1 holds the later one.
            images.UpdateImage("a", "top.jpg", "/img/top.jpg", DateTime.Now, 1, 1);
            images.UpdateImage("b", "top2.jpg", "/img/top2.jpg", DateTime.Now, 1, 1);
            images.UpdateImage("c", "left.jpg", "/img/left.jpg", DateTime.Now, 1, 2);

            Assert.Equal(2, images.GetImages(1).Rows.Count);
            Assert.Equal("top2.jpg", images.GetSingleImage(1, 1).Rows[0]["ImageName"]);
            // DeleteImage removes by enterprise and type, after which CheckImage finds nothing.
            images.DeleteImage(1, 1);
            Assert.Empty(images.CheckImage(1, 1).Rows);
        }

        [Fact]
        public void StylesHoldSubStyles()
        {
            StyleBF styles = new StyleBF();
            styles.AddMainStyleByName("蓝色");
            // The new main style's Id is read back from the full list and the first sub style's
            // SubId from its list; sub styles are addressed by main Id and SubId together.
            int main = Convert.ToInt32(styles.GetStyleAll().Rows[0]["Id"]);
            styles.AddSubStyleByName(main, "浅蓝");
            styles.AddSubStyleByName(main, "深蓝");
            int sub = Convert.ToInt32(styles.GetSubStyleById(main).Rows[0]["SubId"]);

            styles.SaveSubStyleById(main, sub, "天蓝");
            Assert.Equal("天蓝", styles.GetSubStyleBySid(main, sub).Rows[0]["Name"]);
            styles.DeleteSubStyleById(main, sub);
            Assert.Single(styles.GetSubStyleById(main).Rows);
            styles.UpdateMainStyle(main, "绿色");
            Assert.Equal("绿色", styles.GetMainStyleById(main).Rows[0]["Name"]);
            // Deleting the only main style leaves GetStyleAll empty.
            styles.DeleteMainStyle(main);
            Assert.Empty(styles.GetStyleAll().Rows);
        }

        [Fact]
        public void LogLinesAreWrittenWithTheirTime()
        {
            // AddLog's second argument lands in the Title column and LogTime takes the current
            // time, checked to within a minute.
            Common.AddLog("登录", "张三登录", "从办公室登录");

            DataTable log = SQLHelper.ExecuteDataTable("select * from Log");
            Assert.Equal("张三登录", log.Rows[0]["Title"]);
            Assert.True(DateTime.Now - (DateTime)log.Rows[0]["LogTime"] < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void GridSortsAscendingThenDescending()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Rows.Add("b");
            table.Rows.Add("a");
            table.Rows.Add("c");
            // SetSortedData keeps its toggle in the session, so the web context must be open
            // before the first call.
            WebContext.Start(Folder);
            try
            {
                // The first call sorts ascending and stores DESC in Session["Sort"] for the next
                // call; the second call with the same event sorts descending, sets the event's
                // SortDirection to Descending and stores ASC, so repeated sorts on one column
                // alternate.
                GridViewSortEventArgs e = new GridViewSortEventArgs("Name", SortDirection.Ascending);
                DataView view = Sort.SetSortedData(table, e);
                Assert.Equal("a", view[0]["Name"]);
                Assert.Equal("DESC", HttpContext.Current.Session["Sort"]);
                view = Sort.SetSortedData(table, e);
                Assert.Equal("c", view[0]["Name"]);
                Assert.Equal(SortDirection.Descending, e.SortDirection);
                Assert.Equal("ASC", HttpContext.Current.Session["Sort"]);
            }
            finally
            {
                WebContext.Stop();
            }
        }
    }
}
