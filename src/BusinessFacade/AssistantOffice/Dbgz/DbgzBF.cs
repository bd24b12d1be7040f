/*
 * Pass-through business layer for the records the comments call 督办. Each method forwards its
 * arguments unchanged to one data-access object and returns its result, with no checks or
 * transformation of its own.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Dbgz 
{
    public class DbgzBF
    {
        /// <summary>
        /// Created once per facade instance and used by every method. The facade keeps no other
        /// state.
        /// </summary>
        private Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Dbgz.DbgzDA da = new Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Dbgz.DbgzDA();
        public DbgzBF()
        { }
        /// <summary>
        /// 增加督办
        /// </summary>
        public void DBGZ_Add(string Db_ID, string duban_name, string duban_dep, DateTime createtime, string finishtime, string Remark, int Enterprise_ID)
        {
            // createtime arrives as a DateTime, but finishtime is forwarded as the caller's string
            // without being parsed here.
            da.DBGZ_Add(Db_ID, duban_name, duban_dep, createtime, finishtime, Remark, Enterprise_ID);
        }
        /// <summary>
        /// 编辑督办
        /// </summary>
        public void DBGZ_Edit(string EditID, string DBGZ_name, string DBGZ_department, string DBGZ_finishtime, string Remark)
        {
            // The catch rethrows the caught exception, so a data-access failure still reaches the
            // caller.
            try
            {
                da.DBGZ_Edit(EditID, DBGZ_name, DBGZ_department, DBGZ_finishtime, Remark);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获得单个督办
        /// </summary>
        public DataTable GetSingleDbgz(int Enterprise_ID)
        {
            // Despite the name, the only key passed is the enterprise id. The table comes straight
            // from the data-access call.
            return da.GetSingleDbgz(Enterprise_ID);
        }
        /// <summary>
        /// 删除督办
        /// </summary>
        public void Delete(string Db_ID)
        {
            da.Delete(Db_ID);
        }
        /// <summary>
        /// 获取所有督办
        /// </summary>
        public DataTable GetAllDbgz(string Db_ID)
        {
            return da.GetAllDbgz(Db_ID);
        }
    }
}
