using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument
{
    /// <summary>
    /// 公文模块共用：当前时间、取数、逐个员工执行
    /// </summary>
    internal static class DocSql
    {
        internal const string Now = "datetime('now','localtime')";

        /// <summary>第一行第一列转为 int，没有时为 0</summary>
        internal static int Number(string sql, params object[] p)
        {
            object o = SQLHelper.ExecuteScalar(sql, p);
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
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
                SQLHelper.ExecuteNonQuery(sql, q);
            }
        }
    }
}
