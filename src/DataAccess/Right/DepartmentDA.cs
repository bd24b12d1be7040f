/*
 * Creates, edits, deletes and lists rows of the Department table, generating a new Guid key on
 * insert. Reads return either all departments ordered by enterprise and OrderID or those of one
 * enterprise, one of them with a per-department staff count. A separate read lists SP_Department.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 部门管理 数据访问类
    /// </summary>
    public class DepartmentDA
    {
        /// <summary>
        /// 部门增加，返回影响的行数
        /// </summary>
        public int DepartmentAdd(int enterprise_id, string department_name, string department_desc, int orderid)
        {
            // The key is a fresh Guid that is not returned to the caller, who gets only the
            // affected row count, 1 on success.
            return SQLHelper.ExecuteNonQuery("insert into Department(Department_ID,Enterprise_ID,Department_Name,Department_Desc,OrderID) values(@ID,@Enterprise_ID,@Name,@Desc,@OrderID)",
                "@ID", Guid.NewGuid(), "@Enterprise_ID", enterprise_id, "@Name", department_name, "@Desc", department_desc, "@OrderID", orderid);
        }

        /// <summary>
        /// 部门修改，返回影响的行数
        /// </summary>
        public int DepartmentUpdate(int enterprise_id, Guid department_id, string department_name, string department_desc, int orderid)
        {
            // Enterprise_ID is overwritten too, so this can move a department to another
            // enterprise; an unknown department_id yields 0.
            return SQLHelper.ExecuteNonQuery("update Department set Enterprise_ID=@Enterprise_ID,Department_Name=@Name,Department_Desc=@Desc,OrderID=@OrderID where Department_ID=@ID",
                "@ID", department_id, "@Enterprise_ID", enterprise_id, "@Name", department_name, "@Desc", department_desc, "@OrderID", orderid);
        }

        public DataTable GetDepartmentInof()
        {
            return SQLHelper.ExecuteDataTable("select * from Department order by Enterprise_ID,OrderID");
        }

        /// <summary>
        /// 第三方权限的部门（SP_Department）
        /// </summary>
        public DataTable GetDepartmentForOther()
        {
            // SP_Department names its column EnterpriseID rather than Enterprise_ID.
            return SQLHelper.ExecuteDataTable("select * from SP_Department order by EnterpriseID,OrderID");
        }

        public DataTable DepartmentGetSingle(Guid Department_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Department where Department_ID=@ID", "@ID", Department_ID);
        }

        public void DepartmentDele(Guid Department_ID)
        {
            // Deletes only the department row; Staff and Position rows that point at it are not
            // touched by this statement.
            SQLHelper.ExecuteNonQuery("delete from Department where Department_ID=@ID", "@ID", Department_ID);
        }

        public DataTable GetDepartmentByEnterpriseID(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Department where Enterprise_ID=@Enterprise_ID order by OrderID", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 单位的部门及其员工数
        /// </summary>
        public DataTable GetDeptByEnterpriseID(int Enterprise_ID)
        {
            // The correlated count gives 0 for a department with no staff; three Staff rows
            // carrying its Department_ID give a StaffCount of 3.
            return SQLHelper.ExecuteDataTable("select d.*,(select count(*) from Staff s where s.Department_ID=d.Department_ID) as StaffCount from Department d where d.Enterprise_ID=@Enterprise_ID order by d.OrderID",
                "@Enterprise_ID", Enterprise_ID);
        }
    }
}
