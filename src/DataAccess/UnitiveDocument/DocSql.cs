/*
 * Shared helpers for the document modules: a SQLite expression for the current local time, and a
 * scalar reader that turns "no result" into 0.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument
{
    /// <summary>
    /// 公文模块共用：当前时间、取数
    /// </summary>
    internal static class DocSql
    {
        /// <summary>
        /// This is spliced into SQL text as an expression rather than bound as a parameter, so the
        /// database works out the time when the statement runs.
        /// </summary>
        internal const string Now = "datetime('now','localtime')";

        /// <summary>第一行第一列转为 int，没有时为 0</summary>
        internal static int Number(string sql, params object[] p)
        {
            object o = SQLHelper.ExecuteScalar(sql, p);
            // A query with no row gives null and a SQL NULL gives DBNull, and both become 0; for
            // example, GetStepIDByDocID on an unknown id returns 0.
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }
    }
}
