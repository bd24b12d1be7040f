/*
 * Runs one pass through the business layer against an emptied SQLite file. It adds a department
 * and reads back its generated ID, then adds two staff members under that department. It then logs
 * in with a right and a wrong password, lists the department's staff and writes one log entry.
 * Each step reads rows that earlier steps wrote, so the calls must run in this order.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Quavador.BraroVan.DradeVio.BusinessFacade.Right;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Example
{
    /// <summary>
    /// Does what a page of the office system would: a department, two staff, a login, a log line.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The file path is the Data Source of the shared connection string. Deleting the file
            // removes every row an earlier run left, and the Rows[0] reads below rely on starting
            // empty.
            string file = new SqliteConnectionStringBuilder(SQLHelper.ConnectionString).DataSource;
            if (File.Exists(file)) File.Delete(file);
            Console.WriteLine("Database: " + Path.GetFullPath(file));

            DepartmentBF departments = new DepartmentBF();
            departments.DepartmentAdd(1, "办公室", "综合办公室", 1);
            // Row 0 is taken to be the department just added, which holds because the database
            // started empty. Department_ID is unboxed straight to Guid.
            Guid office = (Guid)departments.GetDepartmentByEnterpriseID(1).Rows[0]["Department_ID"];

            StaffBF staff = new StaffBF();
            staff.StaffAdd("zhangsan", "secret", "张三", 1, "0731-1234567", "", "13800000001", "zhangsan@example.cn", "", new DateTime(1980, 5, 1), office, 1, 1, 1);
            staff.StaffAdd("lisi", "secret2", "李四", 0, "0731-7654321", "", "13800000002", "lisi@example.cn", "", new DateTime(1985, 9, 9), office, 1, 0, 2);

            // The right password is expected to return a row, because the loop below reads Rows[0]
            // for every column.
            DataTable login = staff.Login("zhangsan", "secret", 1);
            Console.WriteLine("Login zhangsan/secret: " + login.Rows.Count + " row");
            foreach (DataColumn column in login.Columns)
                Console.WriteLine("  " + column.ColumnName + " = " + login.Rows[0][column]);

            DataTable wrong = staff.Login("zhangsan", "wrong", 1);
            Console.WriteLine("Login zhangsan/wrong: " + (wrong.Rows.Count == 0 ? "no row came back" : wrong.Rows.Count + " rows"));

            Console.WriteLine("Staff of 办公室:");
            foreach (DataRow row in staff.GetStaffByDepartmentId(office).Rows)
                Console.WriteLine("  " + row["RealName"] + " (" + row["Staff_Name"] + ")");

            Common.AddLog("登录", "张三登录", "zhangsan 登录成功");
            // The first Log row is read back to show what AddLog stored.
            DataRow log = SQLHelper.ExecuteDataTable("select * from Log").Rows[0];
            Console.WriteLine("Log: " + log["LogTime"] + " " + log["LogType"] + " " + log["Title"]);
        }
    }
}
