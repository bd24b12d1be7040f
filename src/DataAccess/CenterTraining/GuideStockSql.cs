using System.Linq;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 按列名写一行（训练指导、物品审批共用）：参数名即列名，新增时 insert，否则按键列 update
    /// </summary>
    internal static class GuideStockSql
    {
        public static void Save(string table, string key, bool add, string[] cols, params object[] values)
        {
            object[] p = new object[cols.Length * 2];
            for (int i = 0; i < cols.Length; i++)
            {
                p[2 * i] = "@" + cols[i];
                p[2 * i + 1] = values[i];
            }
            SQLHelper.ExecuteNonQuery(add
                ? "insert into " + table + "(" + string.Join(",", cols) + ") values(@" + string.Join(",@", cols) + ")"
                : "update " + table + " set " + string.Join(",", cols.Select(c => c + "=@" + c)) + " where " + key + "=@" + key, p);
        }
    }
}
