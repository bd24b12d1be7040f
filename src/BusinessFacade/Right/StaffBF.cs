/*
 * Handles staff accounts, administrators, logins, password changes and separate third-party
 * permission data by delegating each call to one DataAccess.Right.Staff instance. Arguments,
 * passwords included, are handed over unchanged. Results come back straight from that object as
 * DataTables, strings, an int or a bool. Staff records are keyed by Guid, while administrator
 * deletion and the third-party staff and department inserts use string IDs with enterprise
 * integers. Only SearchStaff wraps its call in a try/catch, which rethrows; every other method
 * lets exceptions pass through directly.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.Right;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Security.Cryptography;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
   public class StaffBF
    {
        /// <summary>
        /// One Staff data-access object per StaffBF instance; every method below delegates to it.
        /// </summary>
        Quavador.BraroVan.DradeVio.DataAccess.Right.Staff stf = new DataAccess.Right.Staff();
        #region 添加新员工
        /// <summary>
        /// 添加新员工
        /// </summary>
        /// <param name="Staff_Name"></param>
        /// <param name="Password"></param>
        /// <param name="Realname"></param>
        /// <param name="Sex"></param>
        /// <param name="Phone"></param>
        /// <param name="HomePhone"></param>
        /// <param name="Mobile"></param>
        /// <param name="Email"></param>
        /// <param name="Email_Pwd"></param>
        /// <param name="Birthday"></param>
        /// <param name="Department_ID"></param>
        public void StaffAdd(string Staff_Name, string Password, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email,
            string Email_Pwd, DateTime Birthday, Guid Department_ID, int enterprise_id, int IsFunctionary, int orderid)
        {
            // Department is a Guid, IsFunctionary and orderid are integers, and the password
            // string is forwarded exactly as given.
            stf.StaffAdd(Staff_Name, Password, Realname, Sex, Phone, HomePhone, Mobile, Email, Email_Pwd, Birthday, Department_ID,enterprise_id, IsFunctionary, orderid);
        }

        /// <summary>
        /// 添加新的第三方权限数据
        /// </summary>
        /// <param name="Staff_ID"></param>
        /// <param name="RealName"></param>
        /// <param name="DepartmentID"></param>
        /// <param name="EnterpriseID"></param>
        /// <param name="OrderID"></param>
        public void OtherStaffAdd(string Staff_ID, string RealName, string DepartmentID, int EnterpriseID, int OrderID)
        {
            // Third-party staff rows use string IDs for both staff and department, unlike the Guid
            // keys of regular staff.
            stf.OtherStaffAdd(Staff_ID, RealName, DepartmentID, EnterpriseID, OrderID);
        }

        /// <summary>
        /// 添加新的第三方权限部门
        /// </summary>
        /// <param name="DepartmentID"></param>
        /// <param name="DepartmentName"></param>
        /// <param name="EnterpriseID"></param>
        /// <param name="OrderID"></param>
        public void OtherDepartmentAdd(string DepartmentID, string DepartmentName, int EnterpriseID, int OrderID)
        {
            // Adds a third-party department under the enterprise with its own order number.
            stf.OtherDepartmentAdd(DepartmentID, DepartmentName, EnterpriseID, OrderID);
        }

   

        /// <summary>
        /// 删除原有的第三方权限的数据
        /// </summary>
        public void DelOtherDepartmentSatff(int EnterpriseID)
        {
            // Removes the enterprise's third-party staff rows; DelOtherDepartment below does the
            // same for departments, and each must be called separately.
            stf.DelOtherDepartmentSatff(EnterpriseID);
        }
        /// <summary>
        /// Removes third-party departments for the enterprise; nothing here calls the staff delete
        /// first, so the caller sets the order.
        /// </summary>
        public void DelOtherDepartment(int EnterpriseID)
        {
            stf.DelOtherDepartment(EnterpriseID);
        }
        #endregion


        #region 添加管理员
        /// <summary>
        /// 添加管理员
        /// </summary>
        /// <param name="Staff_Name"></param>
        /// <param name="Password"></param>
        /// <param name="Realname"></param>
        /// <param name="Sex"></param>
        /// <param name="OfficePhone"></param>
        /// <param name="Phone"></param>
        /// <param name="Mobile"></param>
        /// <param name="Email"></param>
        /// <param name="Email_Pwd"></param>
        /// <param name="Birthday"></param>
        /// <param name="Department_ID"></param>
        public void StaffAddAdmin(string Staff_Name, string Password, string Realname, int Sex, string OfficePhone, string Phone, string Mobile, string Email,
            string Email_Pwd, DateTime Birthday, Guid Department_ID, int enterprise_id, int usertype_id)
        {
            // Admin creation takes a usertype ID where StaffAdd takes the functionary flag and
            // order, and an office phone where StaffAdd takes a home phone.
            stf.StaffAddAdmin(Staff_Name, Password, Realname, Sex, OfficePhone, Phone, Mobile, Email, Email_Pwd, Birthday, Department_ID, enterprise_id, usertype_id);
        }
        #endregion

        #region 更新员工
        /// <summary>
        /// 更新员工
        /// </summary>
        /// <param name="Staff_ID"></param>
        /// <param name="Staff_Name"></param>
        /// <param name="Realname"></param>
        /// <param name="Sex"></param>
        /// <param name="Phone"></param>
        /// <param name="HomePhone"></param>
        /// <param name="Mobile"></param>
        /// <param name="Email"></param>
        /// <param name="Birthday"></param>
        /// <param name="Department_ID"></param>
        /// <param name="passwrod"></param>
        public void StaffUpdate(Guid Staff_ID, string Staff_Name, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email, DateTime Birthday, Guid Department_ID, int enterprise_ID, string passwrod,int IsFunctionary, int orderid)
        {
            // Full update including the functionary flag and order; the password argument travels
            // with the profile fields in the same call.
            stf.StaffUpdate(Staff_ID, Staff_Name, Realname, Sex, Phone, HomePhone, Mobile, Email, Birthday, Department_ID, enterprise_ID, passwrod, IsFunctionary, orderid);
        }

        /// <summary>
        /// Same fields as StaffUpdate minus the functionary flag and order, so those two values are
        /// not sent.
        /// </summary>
        public void StaffUpdateForSingle(Guid Staff_ID, string Staff_Name, string Realname, int Sex, string Phone, string HomePhone, string Mobile, string Email, DateTime Birthday, Guid Department_ID, int enterprise_ID, string passwrod)
        {
            stf.StaffUpdateForSingle(Staff_ID, Staff_Name, Realname, Sex, Phone, HomePhone, Mobile, Email, Birthday, Department_ID, enterprise_ID, passwrod);
        }

        #endregion

        #region  获取员工

        /// <summary>
        /// 获取员工
        /// </summary>
        /// <returns></returns>
        public DataTable GetStaffInfo()
        {
            // Returns staff with no enterprise filter.
            return stf.GetStaffInfo();
        }

        /// <summary>
        /// 获取第三方权限数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetStaffInfoForOther()
        {
            // Returns third-party permission data with no filter.
            return stf.GetStaffInfoForOther();
        }


        /// <summary>
        /// 根据员工ID查询员工
        /// </summary>
        /// <param name="staff_id"></param>
        /// <returns></returns>
        public DataTable GetStaffById(Guid staff_id)
        {
            // GetSingleStaffById below takes the same staff Guid but calls a different data-layer
            // method.
            return stf.GetStaffById(staff_id);
        }

        /// <summary>
        /// 根据单位得到所有员工
        /// </summary>
        /// <returns></returns>
        public DataTable GetStaffInfoByEnterpriseID(int Enterprise_ID)
        {
            // Forwards to the data-layer method named GetStaffByEnterpriseID, whose name differs
            // from this one.
            return stf.GetStaffByEnterpriseID(Enterprise_ID);
        }

        /// <summary>
        /// 根据单位获取第三方权限数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetOtherStaffByEnterprise(int Enterprise_ID)
        {
            return stf.GetOtherStaffByEnterprise(Enterprise_ID);
        }

        /// <summary>
        /// 查询第三方单位
        /// </summary>
        /// <returns></returns>
        public DataTable GetOtherDepartMentByEnterprise(int Enterprise_ID)
        {
            // Lists the third-party departments for one enterprise.
            return stf.GetOtherDepartMentByEnterprise(Enterprise_ID);
        }

       
        /// <summary>
        /// 根据部门获取第三方权限数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetOtherStaffByDepartment(Guid DepartmentID)
        {
            // Takes the department as a Guid, although third-party departments are added with
            // string IDs.
            return stf.GetOtherStaffByDepartment(DepartmentID);
        }


        /// <summary>
        /// 根据员工ID查询员工
        /// </summary>
        /// <param name="staff_id"></param>
        /// <returns></returns>
        public DataTable GetSingleStaffById(Guid staff_id)
        {
            return stf.GetSingleStaffById(staff_id);
        }

        /// <summary>
        /// 通过部门职位获取员工
        /// </summary>
        /// <param name="Position_ID"></param>
        /// <returns></returns>
        public DataTable GetStaffByPositionId(Guid Position_ID)
        {
            return stf.GetStaffByPositionId(Position_ID);
        }

        /// <summary>
        /// 根据部门查询员工
        /// </summary>
        /// <param name="Department_ID"></param>
        /// <returns></returns>
        public DataTable GetStaffByDepartmentId(Guid Department_ID)
        {
            return stf.GetStaffByDepartmentId(Department_ID);
        }


        #endregion

        #region 修改密码

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="StaffId"></param>
        /// <param name="OldPassword"></param>
        /// <param name="NewPassword"></param>
        /// <returns></returns>
        public int ModifyPassword(Guid StaffId, string OldPassword, string NewPassword)
        {
            // The old and new passwords are passed as plain arguments, and the data layer's
            // integer result is returned as is.
            return stf.ModifyPassword(StaffId, OldPassword, NewPassword);
        } 
        #endregion


        #region 员工登录

        /// <summary>
        /// 员工登录
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="enterprise_id">企业ID</param>
        /// <returns></returns>
        public DataTable Login(string userName, string passWord, int enterprise_id)
        {
            // Returns the data layer's table for the given user name, password and enterprise;
            // this class does not inspect it.
            return stf.Login(userName, passWord, enterprise_id);
        } 
        #endregion


        #region 验证原始密码
        /// <summary>
        /// 验证原始密码
        /// </summary>
        public bool CheckOldPwd(Guid Staff_ID, string password, string repwd)
        {
            // Sends both password and repwd and returns the data layer's bool directly.
            return stf.CheckOldPwd(Staff_ID, password, repwd);
        } 
        #endregion

        #region 获取管理员信息
        /// <summary>
        /// 获取管理员信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAdmin()
        {
            // Administrators are fetched without any enterprise filter.
            return stf.GetAdmin();
        } 
        #endregion


        #region 管理员删除
        public void AdminDel(string Staff_ID)
        {
           // Deletes by a string staff ID, unlike the Guid keys used by the update and lookup
           // methods.
           stf.AdminDel(Staff_ID);
        } 
        #endregion


        #region 通过员工名查找
        /// <summary>
        /// 通过员工名查找
        /// </summary>
        /// <param name="staffname">用户名</param>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns></returns>
        public DataTable GetStaffInfoByStaffName(string staffname, int Enterprise_ID)
        {
            // Searches by login name within one enterprise; GetStaffInfoByRealName below does the
            // same by real name.
            return stf.GetStaffInfoByStaffName(staffname, Enterprise_ID);
        } 
        #endregion

        #region 判断是否是部门领导
        /// <summary>
        /// 判断是否是部门领导
        /// </summary>
        /// <param name="gdepartment_Id">部门ID</param>
        /// <param name="enterprise_id">企业ID</param>
        /// <returns></returns>
        public DataTable GetIsFunctionary(Guid gdepartment_Id, int enterprise_id)
        {
            // Returns a table for the department and enterprise; the caller decides from its rows
            // whether the staff member leads the department.
            return stf.GetIsFunctionary(gdepartment_Id,enterprise_id);
        } 
        #endregion


       
        #region 通过真实姓名查找员工
        public DataTable GetStaffInfoByRealName(string realname, int Enterprise_ID)
        {
            return stf.GetStaffInfoByRealName(realname, Enterprise_ID);
        }
        #endregion

        #region

        /// <summary>
        /// 通过登记ID获取人名
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public string GetRealNameByUserID(Guid userid)
        {
            // Returns a single string rather than a table; GetUserIDByRealName performs the
            // reverse lookup.
            return stf.GetRealNameByUserID(userid);
        }

        #endregion

        #region

        /// <summary>
        /// 通过登记人名查找ID
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public string GetUserIDByRealName(string username, int Enterprise_ID)
        {
            // Maps a real name to an ID string within one enterprise; this method does nothing
            // about duplicate real names.
            return stf.GetUserIDByRealName(username, Enterprise_ID);
        }

        #endregion

        #region 获取单位部门 当前用户可选择
        public DataTable GetAllDepartment(int EnterPriseID)
        {
            // Lists the enterprise's departments for the caller to choose from.
            return stf.GetAllDepartment(EnterPriseID);
        }
        #endregion

        #region 组合查询
        public DataTable SearchStaff(string realName, string departmentID, int EnterPrise_ID)
        {
            // Assigned only inside the try; the return compiles because the catch always throws.
            DataTable dt;

            try
            {
                dt = stf.SearchStaff(realName, departmentID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object; this is the only catch in this class.
                throw ex;
            }
            return dt;
        }
        #endregion
    }
}
