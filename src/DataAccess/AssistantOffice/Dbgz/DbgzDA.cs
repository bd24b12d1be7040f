/*
 * Adds, edits, lists and deletes supervision items in the Dbgz table. Db_ID comes from the caller
 * as a string and is the only key for edit, delete and lookup. Only listing filters by enterprise.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Dbgz
{
    /// <summary>
    /// 督办工作 数据访问类
    /// </summary>
    public class DbgzDA
    {
        public void DBGZ_Add(string Db_ID, string duban_name, string duban_dep, DateTime createtime, string finishtime, string Remark, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into Dbgz(Db_ID,Duban_Name,Duban_Dep,CreateTime,FinishTime,Remark,Enterprise_ID) values(@ID,@Name,@Dep,@Create,@Finish,@Remark,@E)",
                "@ID", Db_ID, "@Name", duban_name, "@Dep", duban_dep, "@Create", createtime, "@Finish", finishtime, "@Remark", Remark, "@E", Enterprise_ID);
        }

        public void DBGZ_Edit(string EditID, string DBGZ_name, string DBGZ_department, string DBGZ_finishtime, string Remark)
        {
            // CreateTime and Enterprise_ID are not changed; FinishTime is written as the string
            // given.
            SQLHelper.ExecuteNonQuery("update Dbgz set Duban_Name=@Name,Duban_Dep=@Dep,FinishTime=@Finish,Remark=@Remark where Db_ID=@ID",
                "@ID", EditID, "@Name", DBGZ_name, "@Dep", DBGZ_department, "@Finish", DBGZ_finishtime, "@Remark", Remark);
        }

        /// <summary>
        /// 企业的督办事项
        /// </summary>
        public DataTable GetSingleDbgz(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Dbgz where Enterprise_ID=@E order by CreateTime desc", "@E", Enterprise_ID);
        }

        public void Delete(string Db_ID)
        {
            // Matches Db_ID alone, so the enterprise is not checked.
            SQLHelper.ExecuteNonQuery("delete from Dbgz where Db_ID=@ID", "@ID", Db_ID);
        }

        /// <summary>
        /// Db_ID 的督办事项
        /// </summary>
        public DataTable GetAllDbgz(string Db_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Dbgz where Db_ID=@ID", "@ID", Db_ID);
        }
    }
}
