using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument
{
    /// <summary>
    /// 公文模块共用：按列名生成 insert/update（参数名 @列名），逐个员工执行
    /// </summary>
    internal static class DocSql
    {
        internal const string Now = "datetime('now','localtime')";

        internal static DataTable Table(string sql, params object[] p)
        {
            return SQLHelper.ExecuteDataTable(sql, p);
        }

        internal static void Execute(string sql, params object[] p)
        {
            SQLHelper.ExecuteNonQuery(sql, p);
        }

        /// <summary>第一行第一列转为 int，没有时为 0</summary>
        internal static int Number(string sql, params object[] p)
        {
            object o = SQLHelper.ExecuteScalar(sql, p);
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }

        private static object[] Parameters(string[] cols, object[] v)
        {
            object[] p = new object[cols.Length * 2];
            for (int i = 0; i < cols.Length; i++)
            {
                p[2 * i] = "@" + cols[i];
                p[2 * i + 1] = v[i];
            }
            return p;
        }

        /// <summary>values 与 cols（逗号分隔的列名）一一对应</summary>
        internal static void Insert(string table, string cols, params object[] v)
        {
            Execute("insert into " + table + "(" + cols + ") values(@" + cols.Replace(",", ",@") + ")", Parameters(cols.Split(','), v));
        }

        /// <summary>第一列是键，其余列改为 values 中的值</summary>
        internal static void Update(string table, string cols, params object[] v)
        {
            string[] c = cols.Split(',');
            string set = "";
            for (int i = 1; i < c.Length; i++)
            {
                set += (i > 1 ? "," : "") + c[i] + "=@" + c[i];
            }
            Execute("update " + table + " set " + set + " where " + c[0] + "=@" + c[0], Parameters(c, v));
        }

        /// <summary>对 ids（逗号分隔的员工ID）中每个员工执行 sql，员工ID 为 @Staff_ID</summary>
        internal static void Each(string ids, string sql, params object[] p)
        {
            foreach (string id in (ids ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                object[] q = new object[p.Length + 2];
                p.CopyTo(q, 0);
                q[p.Length] = "@Staff_ID";
                q[p.Length + 1] = id.Trim();
                Execute(sql, q);
            }
        }
    }
}
