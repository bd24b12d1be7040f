/*
 * Reads and writes any of several type tables that share the Thingsid, TypeName and Enterprise_ID
 * columns. The caller passes the table name, which is pasted into each statement, while the values
 * are bound as parameters. Bind and Check are limited to one Enterprise_ID, while ByID, Edit and
 * Delete find rows by Thingsid alone.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess
{
    /// <summary>
    /// 单位的类型表（Thingsid、TypeName、Enterprise_ID）共用的读写：状态、物品名称和单位、场地用品类型
    /// </summary>
    internal static class TypeList
    {
        public static DataTable Bind(string table, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where Enterprise_ID=@Enterprise_ID order by TypeName", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// Add does not check for a duplicate name itself; Check gives the number of same-named
        /// rows in the unit, and 0 means the name is free.
        /// </summary>
        public static void Add(string table, Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into " + table + "(Thingsid,TypeName,Enterprise_ID) values(@Thingsid,@TypeName,@Enterprise_ID)",
                "@Thingsid", Thingsid, "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 单位中同名类型的个数
        /// </summary>
        public static int Check(string table, string TypeName, int Enterprise_ID)
        {
            // Convert.ToInt32 turns the scalar count(*) into an int, so a unit with no rows of
            // that name gives 0.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from " + table + " where TypeName=@TypeName and Enterprise_ID=@Enterprise_ID",
                "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID));
        }

        public static DataTable ByID(string table, Guid Thingsid)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where Thingsid=@Thingsid", "@Thingsid", Thingsid);
        }

        public static void Edit(string table, Guid Thingsid, string TypeName)
        {
            // Only TypeName changes, and Enterprise_ID is not in the where clause, so the row is
            // matched by Thingsid only.
            SQLHelper.ExecuteNonQuery("update " + table + " set TypeName=@TypeName where Thingsid=@Thingsid", "@Thingsid", Thingsid, "@TypeName", TypeName);
        }

        /// <summary>
        /// 删除类型，返回删除的行数
        /// </summary>
        public static int Delete(string table, string Thingsid)
        {
            // Thingsid is a string here but a Guid in Add, ByID and Edit; the result is the
            // affected row count, which is 0 when nothing matched.
            return SQLHelper.ExecuteNonQuery("delete from " + table + " where Thingsid=@Thingsid", "@Thingsid", Thingsid);
        }
    }
}
