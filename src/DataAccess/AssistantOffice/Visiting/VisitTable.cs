/*
 * Holds the SQL shared by the visit data-access classes, which differ only in table name. One set
 * of statements serves attachment tables, keyed by Attach_ID and grouped by a record ID. The other
 * serves per-enterprise type lists keyed by TypeID. Each method splices the table name into the
 * statement text and passes every value as a parameter, so callers hand in one of their private
 * table-name constants.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 信访各表共用的语句：附件表（Attach_ID, ID, TrueName, RandomName, CreateTime），
    /// 种类表（TypeID, TypeName, CreateDate, Enterprise_ID）
    /// </summary>
    internal static class VisitTable
    {
        public static void AddAttach(string table, string id, string trueName, string randomName, DateTime createTime)
        {
            SQLHelper.ExecuteNonQuery("insert into " + table + "(ID,TrueName,RandomName,CreateTime) values(@ID,@TrueName,@RandomName,@CreateTime)",
                "@ID", id, "@TrueName", trueName, "@RandomName", randomName, "@CreateTime", createTime);
        }

        /// <summary>
        /// Returns a record's attachments in Attach_ID order; an unknown ID gives a table with no
        /// rows.
        /// </summary>
        public static DataTable Attaches(string table, string id)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where ID=@ID order by Attach_ID", "@ID", id);
        }

        public static DataTable Attach(string table, int attachId)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where Attach_ID=@Attach_ID", "@Attach_ID", attachId);
        }

        public static void DeleteAttach(string table, int attachId)
        {
            SQLHelper.ExecuteNonQuery("delete from " + table + " where Attach_ID=@Attach_ID", "@Attach_ID", attachId);
        }

        /// <summary>
        /// Removes every attachment of one record, while DeleteAttach removes a single one by
        /// Attach_ID.
        /// </summary>
        public static void DeleteAttaches(string table, string id)
        {
            SQLHelper.ExecuteNonQuery("delete from " + table + " where ID=@ID", "@ID", id);
        }

        public static DataTable Types(string table, int enterpriseId)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where Enterprise_ID=@Enterprise_ID order by TypeID", "@Enterprise_ID", enterpriseId);
        }

        public static DataTable Type(string table, int typeId)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where TypeID=@TypeID", "@TypeID", typeId);
        }

        /// <summary>
        /// 单位中同名种类的个数
        /// </summary>
        public static int CheckType(string table, string typeName, int enterpriseId)
        {
            // Gives 0 when the name is free in that enterprise; the same name under another
            // Enterprise_ID is not counted.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from " + table + " where TypeName=@TypeName and Enterprise_ID=@Enterprise_ID",
                "@TypeName", typeName, "@Enterprise_ID", enterpriseId));
        }

        public static void AddType(string table, string typeName, DateTime createDate, int enterpriseId)
        {
            SQLHelper.ExecuteNonQuery("insert into " + table + "(TypeName,CreateDate,Enterprise_ID) values(@TypeName,@CreateDate,@Enterprise_ID)",
                "@TypeName", typeName, "@CreateDate", createDate, "@Enterprise_ID", enterpriseId);
        }

        public static void UpdateType(string table, int typeId, string typeName)
        {
            SQLHelper.ExecuteNonQuery("update " + table + " set TypeName=@TypeName where TypeID=@TypeID", "@TypeID", typeId, "@TypeName", typeName);
        }

        /// <summary>
        /// Record rows that still hold the deleted TypeID keep it, so the type name joined for them
        /// reads as null afterwards.
        /// </summary>
        public static void DeleteType(string table, int typeId)
        {
            SQLHelper.ExecuteNonQuery("delete from " + table + " where TypeID=@TypeID", "@TypeID", typeId);
        }
    }
}
