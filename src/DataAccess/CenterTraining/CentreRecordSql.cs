/*
 * Shared helpers for the training-centre tables. Save maps a model's public properties straight to
 * columns, and Del and Single build a one-column key query with the value bound as @ID.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 培训中心共用：按模型属性写一行（第一个属性为键，新增时为空则生成 Guid 并写回模型）、按键删除和取单条
    /// </summary>
    internal static class CentreRecordSql
    {
        public static void Save(string table, object model, bool add)
        {
            PropertyInfo[] ps = model.GetType().GetProperties();
            // The first property in the array from GetProperties is treated as the key column.
            object key = ps[0].GetValue(model, null);
            if (add && (key == null || key.Equals(Guid.Empty) || key.Equals("")))
            {
                // The new key is a Guid for a Guid property and its string form otherwise. It is
                // written back to the model so the caller can read the ID that was saved.
                ps[0].SetValue(model, ps[0].PropertyType == typeof(Guid) ? (object)Guid.NewGuid() : Guid.NewGuid().ToString(), null);
            }
            // Values are read after the key is set, so the generated key is saved; every property
            // becomes a column, paired by position.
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
