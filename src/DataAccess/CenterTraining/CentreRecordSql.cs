using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 培训中心记录共用：按模型属性写一行（第一个属性为 Guid 键，新增时为空则生成并写回模型）、按键删除和取单条
    /// </summary>
    internal static class CentreRecordSql
    {
        public static void Save(string table, object model, bool add)
        {
            PropertyInfo[] ps = model.GetType().GetProperties();
            if (add && (Guid)ps[0].GetValue(model, null) == Guid.Empty)
            {
                ps[0].SetValue(model, Guid.NewGuid(), null);
            }
            SQLHelper.Save(table, ps[0].Name, add, ps.Select(p => p.Name).ToArray(), ps.Select(p => p.GetValue(model, null)).ToArray());
        }

        public static void Del(string table, string key, object id)
        {
            SQLHelper.ExecuteNonQuery("delete from " + table + " where " + key + "=@ID", "@ID", id);
        }

        public static DataTable Single(string table, string key, object id)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where " + key + "=@ID", "@ID", id);
        }
    }
}
