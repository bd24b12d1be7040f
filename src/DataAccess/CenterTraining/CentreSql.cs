namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 按列名写一行，键已有则整行替换（培训中心服务用）：参数名即列名
    /// </summary>
    internal static class CentreSql
    {
        public static void Replace(string table, string[] cols, params object[] values)
        {
            object[] p = new object[cols.Length * 2];
            for (int i = 0; i < cols.Length; i++)
            {
                p[2 * i] = "@" + cols[i];
                p[2 * i + 1] = values[i];
            }
            SQLHelper.ExecuteNonQuery("insert or replace into " + table + "(" + string.Join(",", cols) + ") values(@" + string.Join(",@", cols) + ")", p);
        }
    }
}
