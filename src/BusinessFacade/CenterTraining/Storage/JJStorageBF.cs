/*
 * Forwards add, delete, update, list, single-record and search operations for stock in/out records
 * to one JJStorageDA held in a field. JJStorageModel objects and key strings are passed through
 * unchanged. Each method wraps its call in a try block whose catch rethrows, so data-layer
 * failures reach the caller. The query methods first assign an empty DataTable and then overwrite
 * it with the data layer's result, so the placeholder is never what the caller receives.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.Storage;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.Storage
{
    public class JJStorageBF
    {
        /// <summary>
        /// Created once per facade instance and shared by all six methods.
        /// </summary>
        JJStorageDA da = new JJStorageDA();

        #region 添加新出入库信息
        /// <summary>
        /// 添加新出入库信息
        /// </summary>
        /// <param name="storage">出入库实例</param>
        public void AddStorage(JJStorageModel storage)
        {
            try
            {
                // storage is forwarded as is; no null or field check happens here.
                da.AddStorage(storage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion

        #region 删除出入库信息
        /// <summary>
        /// 删除出入库信息
        /// </summary>
        /// <param name="storageID">出入库编号</param>
        public void DelStorage(string storageID)
        {
            try
            {
                da.DelStorage(storageID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion


        #region 更新出入库信息
        /// <summary>
        /// 更新出入库信息
        /// </summary>
        /// <param name="storage">出入库实例</param>
        public void UpdateStorage(JJStorageModel storage)
        {
            try
            {
                da.UpdateStorage(storage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion


        #region 获取所有出入库信息
        /// <summary>
        /// 获取所有出入库信息
        /// </summary>
        public DataTable GetAllStorages(int Enterprise_ID)
        {
            // Trace: if da.GetAllStorages returns null, dt becomes null and null is returned, and
            // the empty table created here is discarded. If the call throws, the catch rethrows,
            // so this empty table is never returned either way.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllStorages(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        } 
        #endregion


        #region 获取单条出入库详细信息
        /// <summary>
        /// 获取单条出入库详细信息
        /// </summary>
        /// <param name="storageID">出入库编号</param>
        public DataTable GetSingleStorage(string storageID)
        {
            // storageID is passed as a string without parsing, so its format is checked only by
            // the data layer.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleStorage(storageID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        } 
        #endregion


        #region 搜索出入库记录
        /// <summary>
        /// 搜索出入库记录
        /// </summary>
        /// <param name="beginDate">起始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="goodsname">搜索名称</param>
        public DataTable SearchStorage(string beginDate, string endDate, string goodsname,int EnterPrise_ID)
        {
            // The date bounds are strings. No parsing or ordering check happens here, so a begin
            // date after the end date reaches the data layer as given.
            DataTable dt = new DataTable();
            try
            {
                dt = da.SearchStorage(beginDate, endDate, goodsname, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        } 
        #endregion
    }
}
