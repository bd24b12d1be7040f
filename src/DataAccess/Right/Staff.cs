/*
 * Reads and writes staff records, department copies and admin accounts through SQLHelper, passing
 * SQL text with its parameters given as alternating name and value arguments. Staff queries share
 * one select that left-joins each staff row to its department's name, and callers append their own
 * where and order-by clauses. Updates go through SQLHelper.Save with a column-name list whose
 * order must match the values passed. A parallel pair of tables, SP_Staff and SP_Department, holds
 * copies keyed by string IDs and enterprise, added and deleted separately from the main Staff
 * table.
 */
using System;
using System.Data;
using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 员工 数据访问类
    /// </summary>
    public class Staff
    {
        /// <summary>
        /// The left join keeps staff whose department is missing, giving them a null
        /// Department_Name. The trailing space lets callers append "where ..." or "order by ..."
        /// straight onto this text.
        /// </summary>
        private const string StaffWithDepartment = "select s.*,d.Department_Name from Staff s left join Department d on s.Department_ID=d.Department_ID ";
        /// <summary>
        /// Column names for SQLHelper.Save, paired by position with the values its callers pass.
        /// Staff_ID comes first, and each caller passes its values in this same order, so
        /// reordering this array means reordering the argument lists in StaffUpdate and
        /// StaffUpdateForSingle.
        /// </summary>
        private static readonly string[] Profile = { "Staff_ID", "Staff_Name", "RealName", "Sex", "Phone", "HomePhone", "Mobile", "Email", "Birthday", "Department_ID", "Enterprise_ID", "Password" };

        /// <summary>
        /// A fresh Guid is generated for Staff_ID on each call, so two calls with the same data
        /// insert two rows. The method returns nothing, so the caller never learns the new ID.
        /// </summary>
        public void StaffAdd(string Staff_Name, string Password, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email,
            string Email_Pwd, DateTime Birthday, Guid Department_ID, int enterprise_id, int IsFunctionary, int orderid)
        {
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,Staff_Name,Password,RealName,Sex,Phone,HomePhone,Mobile,Email,Email_Pwd,Birthday,Department_ID,Enterprise_ID,IsFunctionary,OrderID) "
                + "values(@Staff_ID,@Staff_Name,@Password,@RealName,@Sex,@Phone,@HomePhone,@Mobile,@Email,@Email_Pwd,@Birthday,@Department_ID,@Enterprise_ID,@IsFunctionary,@OrderID)",
                "@Staff_ID", Guid.NewGuid(), "@Staff_Name", Staff_Name, "@Password", Password, "@RealName", Realname, "@Sex", Sex, "@Phone", Phone,
                "@HomePhone", HomePhone, "@Mobile", Mobile, "@Email", Email, "@Email_Pwd", Email_Pwd, "@Birthday", Birthday,
                "@Department_ID", Department_ID, "@Enterprise_ID", enterprise_id, "@IsFunctionary", IsFunctionary, "@OrderID", orderid);
        }

        /// <summary>
        /// 第三方权限的员工副本
        /// </summary>
        public void OtherStaffAdd(string Staff_ID, string RealName, string DepartmentID, int EnterpriseID, int OrderID)
        {
            // IDs here are strings, not Guids. Lookups such as GetOtherStaffByDepartment convert
            // their Guid to a string to compare against what was stored.
            SQLHelper.ExecuteNonQuery("insert into SP_Staff(Staff_ID,RealName,DepartmentID,EnterpriseID,OrderID) values(@Staff_ID,@RealName,@DepartmentID,@EnterpriseID,@OrderID)",
                "@Staff_ID", Staff_ID, "@RealName", RealName, "@DepartmentID", DepartmentID, "@EnterpriseID", EnterpriseID, "@OrderID", OrderID);
        }

        /// <summary>
        /// 第三方权限的部门副本
        /// </summary>
        public void OtherDepartmentAdd(string DepartmentID, string DepartmentName, int EnterpriseID, int OrderID)
        {
            SQLHelper.ExecuteNonQuery("insert into SP_Department(DepartmentID,DepartmentName,EnterpriseID,OrderID) values(@DepartmentID,@DepartmentName,@EnterpriseID,@OrderID)",
                "@DepartmentID", DepartmentID, "@DepartmentName", DepartmentName, "@EnterpriseID", EnterpriseID, "@OrderID", OrderID);
        }

        public void DelOtherDepartmentSatff(int EnterpriseID)
        {
            // Removes only the copied staff for one enterprise. SP_Department is cleared
            // separately by DelOtherDepartment, and neither call touches the other table.
            SQLHelper.ExecuteNonQuery("delete from SP_Staff where EnterpriseID=@EnterpriseID", "@EnterpriseID", EnterpriseID);
        }

        public void DelOtherDepartment(int EnterpriseID)
        {
            SQLHelper.ExecuteNonQuery("delete from SP_Department where EnterpriseID=@EnterpriseID", "@EnterpriseID", EnterpriseID);
        }

        /// <summary>
        /// 添加管理员：UserType_ID 为管理员类型
        /// </summary>
        public void StaffAddAdmin(string Staff_Name, string Password, string Realname, int Sex, string OfficePhone, string Phone, string Mobile, string Email,
            string Email_Pwd, DateTime Birthday, Guid Department_ID, int enterprise_id, int usertype_id)
        {
            // Unlike StaffAdd, this writes OfficePhone and UserType_ID, and it leaves
            // IsFunctionary and OrderID unset. Admin rows are the ones GetAdmin and AdminDel later
            // select by a non-zero UserType_ID.
            SQLHelper.ExecuteNonQuery("insert into Staff(Staff_ID,Staff_Name,Password,RealName,Sex,OfficePhone,Phone,Mobile,Email,Email_Pwd,Birthday,Department_ID,Enterprise_ID,UserType_ID) "
                + "values(@Staff_ID,@Staff_Name,@Password,@RealName,@Sex,@OfficePhone,@Phone,@Mobile,@Email,@Email_Pwd,@Birthday,@Department_ID,@Enterprise_ID,@UserType_ID)",
                "@Staff_ID", Guid.NewGuid(), "@Staff_Name", Staff_Name, "@Password", Password, "@RealName", Realname, "@Sex", Sex, "@OfficePhone", OfficePhone,
                "@Phone", Phone, "@Mobile", Mobile, "@Email", Email, "@Email_Pwd", Email_Pwd, "@Birthday", Birthday,
                "@Department_ID", Department_ID, "@Enterprise_ID", enterprise_id, "@UserType_ID", usertype_id);
        }

        public void StaffUpdate(Guid Staff_ID, string Staff_Name, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email, DateTime Birthday, Guid Department_ID, int enterprise_ID, string passwrod, int IsFunctionary, int orderid)
        {
            // Profile's 12 columns plus the 2 appended here make 14 names, matching the 14 values
            // passed, from Staff_ID through orderid.
            SQLHelper.Save("Staff", "Staff_ID", false, Profile.Concat(new[] { "IsFunctionary", "OrderID" }).ToArray(),
                Staff_ID, Staff_Name, Realname, Sex, Phone, HomePhone, Mobile, Email, Birthday, Department_ID, enterprise_ID, passwrod, IsFunctionary, orderid);
        }

        /// <summary>
        /// 员工修改自己的资料
        /// </summary>
        public void StaffUpdateForSingle(Guid Staff_ID, string Staff_Name, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email, DateTime Birthday, Guid Department_ID, int enterprise_ID, string passwrod)
        {
            // Uses Profile alone, so IsFunctionary and OrderID are not in the column list for this
            // save.
            SQLHelper.Save("Staff", "Staff_ID", false, Profile, Staff_ID, Staff_Name, Realname, Sex, Phone, HomePhone, Mobile, Email, Birthday, Department_ID, enterprise_ID, passwrod);
        }

        public DataTable GetStaffInfo()
        {
            // Rows come grouped by enterprise, then by OrderID within each enterprise.
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "order by s.Enterprise_ID,s.OrderID");
        }

        /// <summary>
        /// 供第三方权限复制的员工数据
        /// </summary>
        public DataTable GetStaffInfoForOther()
        {
            return SQLHelper.ExecuteDataTable("select * from SP_Staff order by EnterpriseID,OrderID");
        }

        public DataTable GetStaffById(Guid staff_id)
        {
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Staff_ID=@Staff_ID", "@Staff_ID", staff_id);
        }

        public DataTable GetStaffByEnterpriseID(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Enterprise_ID=@Enterprise_ID order by s.OrderID", "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetOtherStaffByEnterprise(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from SP_Staff where EnterpriseID=@EnterpriseID order by OrderID", "@EnterpriseID", Enterprise_ID);
        }

        public DataTable GetOtherDepartMentByEnterprise(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from SP_Department where EnterpriseID=@EnterpriseID order by OrderID", "@EnterpriseID", Enterprise_ID);
        }

        public DataTable GetOtherStaffByDepartment(Guid DepartmentID)
        {
            // SP_Staff stores DepartmentID as text, so the Guid is passed in string form to match.
            return SQLHelper.ExecuteDataTable("select * from SP_Staff where DepartmentID=@DepartmentID order by OrderID", "@DepartmentID", DepartmentID.ToString());
        }

        public DataTable GetSingleStaffById(Guid staff_id)
        {
            // Reads the Staff table alone, without the department join, so no Department_Name
            // column is returned.
            return SQLHelper.ExecuteDataTable("select * from Staff where Staff_ID=@Staff_ID", "@Staff_ID", staff_id);
        }

        public DataTable GetStaffByPositionId(Guid Position_ID)
        {
            // Using "in" returns each staff row once, even if StaffPosition lists the same staff
            // and position pair more than once.
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Staff_ID in (select Staff_ID from StaffPosition where Position_ID=@Position_ID) order by s.OrderID",
                "@Position_ID", Position_ID);
        }

        public DataTable GetStaffByDepartmentId(Guid Department_ID)
        {
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Department_ID=@Department_ID order by s.OrderID", "@Department_ID", Department_ID);
        }

        /// <summary>
        /// 修改密码：原密码相符时才修改，返回修改的行数（0 为原密码不符）
        /// </summary>
        public int ModifyPassword(Guid StaffId, string OldPassword, string NewPassword)
        {
            // Both the ID and the old password sit in the where clause, so a wrong old password
            // updates no row, and no separate check is needed beforehand.
            return SQLHelper.ExecuteNonQuery("update Staff set Password=@NewPassword where Staff_ID=@Staff_ID and Password=@OldPassword",
                "@Staff_ID", StaffId, "@OldPassword", OldPassword, "@NewPassword", NewPassword);
        }

        /// <summary>
        /// 登录：用户名、密码、单位都相符时返回该员工，否则没有行
        /// </summary>
        public DataTable Login(string userName, string passWord, int enterprise_id)
        {
            // On a match the row also carries Department_Name from the shared join.
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Staff_Name=@Staff_Name and s.Password=@Password and s.Enterprise_ID=@Enterprise_ID",
                "@Staff_Name", userName, "@Password", passWord, "@Enterprise_ID", enterprise_id);
        }

        /// <summary>
        /// 验证原始密码
        /// </summary>
        public bool CheckOldPwd(Guid Staff_ID, string password, string repwd)
        {
            // Counts the rows matching both ID and password, so any count above zero means the
            // password matched.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from Staff where Staff_ID=@Staff_ID and Password=@Password",
                "@Staff_ID", Staff_ID, "@Password", password)) > 0;
        }

        /// <summary>
        /// 管理员：UserType_ID 不为 0 的员工
        /// </summary>
        public DataTable GetAdmin()
        {
            return SQLHelper.ExecuteDataTable("select s.*,u.UserType_Name from Staff s left join UserType u on s.UserType_ID=u.UserType_ID where s.UserType_ID<>0 order by s.Enterprise_ID");
        }

        public void AdminDel(string Staff_ID)
        {
            // The UserType_ID<>0 condition keeps this from deleting an ordinary staff row, even
            // when it is given that row's ID.
            SQLHelper.ExecuteNonQuery("delete from Staff where Staff_ID=@Staff_ID and UserType_ID<>0", "@Staff_ID", Staff_ID);
        }

        public DataTable GetStaffInfoByStaffName(string staffname, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Staff_Name=@Staff_Name and s.Enterprise_ID=@Enterprise_ID",
                "@Staff_Name", staffname, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 部门领导
        /// </summary>
        public DataTable GetIsFunctionary(Guid gdepartment_Id, int enterprise_id)
        {
            // Only rows with IsFunctionary exactly 1 are returned, so any other value counts as
            // not a leader.
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Department_ID=@Department_ID and s.Enterprise_ID=@Enterprise_ID and s.IsFunctionary=1 order by s.OrderID",
                "@Department_ID", gdepartment_Id, "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetStaffInfoByRealName(string realname, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.RealName=@RealName and s.Enterprise_ID=@Enterprise_ID",
                "@RealName", realname, "@Enterprise_ID", Enterprise_ID);
        }

        public string GetRealNameByUserID(Guid userid)
        {
            // If no row is found, ExecuteScalar's null, or a DBNull, converts to an empty string
            // rather than null.
            return Convert.ToString(SQLHelper.ExecuteScalar("select RealName from Staff where Staff_ID=@Staff_ID", "@Staff_ID", userid));
        }

        public string GetUserIDByRealName(string username, int Enterprise_ID)
        {
            // There is no order by, so when several staff in one enterprise share a real name,
            // which Staff_ID comes back is not set by this query. No match gives an empty string.
            return Convert.ToString(SQLHelper.ExecuteScalar("select Staff_ID from Staff where RealName=@RealName and Enterprise_ID=@Enterprise_ID",
                "@RealName", username, "@Enterprise_ID", Enterprise_ID));
        }

        public DataTable GetAllDepartment(int EnterPriseID)
        {
            // Delegates to DepartmentDA, so department rows come from its query, not from
            // SP_Department.
            return new DepartmentDA().GetDepartmentByEnterpriseID(EnterPriseID);
        }

        /// <summary>
        /// 组合查询：姓名包含 realName，部门为 departmentID；空条件不限
        /// </summary>
        public DataTable SearchStaff(string realName, string departmentID, int EnterPrise_ID)
        {
            // The pattern is built in SQL by concatenation. For example, realName "Li" becomes
            // '%Li%', while null or "" becomes '%%', which matches everything. ifnull turns a null
            // RealName into '', so unnamed staff still match the empty pattern. A null or empty
            // departmentID makes the first half of the or true, turning the department filter off.
            return SQLHelper.ExecuteDataTable(StaffWithDepartment + "where s.Enterprise_ID=@Enterprise_ID and ifnull(s.RealName,'') like '%'||@RealName||'%' "
                + "and (@Department_ID='' or s.Department_ID=@Department_ID) order by s.OrderID",
                "@Enterprise_ID", EnterPrise_ID, "@RealName", realName ?? "", "@Department_ID", departmentID ?? "");
        }
    }
}
