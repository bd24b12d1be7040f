/*
 * Passes asset-record requests (list by enterprise, add, edit, delete, fetch one and search) to
 * one AssetManageInfoDA instance, adding no logic of its own. Every method wraps its single
 * data-layer call in try/catch and rethrows the caught exception, so callers get the data layer's
 * results and exception types as they are. Input forms differ between methods: add takes its dates
 * as strings, while edit takes DateTime values, so each caller prepares dates to suit the method
 * it uses.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.AssetsWork;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.AssetsManage
{
    /// <summary>
    /// AssetManageInfoBF 的摘要说明。资产管理业务逻辑类
    /// </summary>
    public class AssetManageInfoBF
    {
        /// <summary>
        /// Created with the facade and shared by every method; the empty constructor below adds
        /// nothing to this setup.
        /// </summary>
        private AssetManageInfoDA da = new AssetManageInfoDA(); //实例化数据操作类

        public AssetManageInfoBF()
        {
        }

        /// <summary>
        /// 根据企业标识获取对应的资产信息
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetAssetsByEnterprise_ID(int Enterprise_ID)
        {
            try
            {
                return da.GetAssetsByEnterprise_ID(Enterprise_ID);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object, so the caller receives the data layer's
                // exception type; nothing is logged, wrapped or swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// 添加资产信息
        /// </summary>
        public void AddAssetsInfo(string CommodityName, string Supplier, int Amount, float Price, string InDepotDate, string CreateDate, string DepartmtName, int Enterprise_ID, Guid gStaff_ID)
        {
            try
            {
               // InDepotDate and CreateDate arrive as strings here, while EditAssetsInfo takes
               // DateTime values; no parsing or format check of the strings happens in this class.
               da.AddAssetsInfo(CommodityName, Supplier, Amount, Price, InDepotDate, CreateDate, DepartmtName, Enterprise_ID, gStaff_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改资产信息
        /// </summary>
        public void EditAssetsInfo(string CommodityName, string Supplier, int Amount, float Price, System.DateTime InDepotDate, System.DateTime CreateDate, string DepartmtName, int Enterprise_ID, Guid guidID)
        {
            try
            {
                // The record to change is named by guidID together with Enterprise_ID; every other
                // value is forwarded unchanged, with no validation of Amount or Price.
                da.EditAssetsInfo(CommodityName, Supplier, Amount, Price, InDepotDate, CreateDate, DepartmtName, Enterprise_ID, guidID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除某条资产信息
        /// </summary>
        public void AssWork_DeleteAssetsByID(Guid ID, int Enterprise_ID)
        {
            try
            {
                // Deletion takes the record ID as a Guid, while GetAssetsByID takes it as a
                // string, so callers convert the key differently for the two calls.
                da.AssWork_DeleteAssetsByID(ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据标识获取相应的资产信息
        /// </summary>
        public DataTable GetAssetsByID(string ID, int Enterprise_ID)
        {
            try
            {
                return da.GetAssetsByID(ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询物品信息
        /// </summary>
        /// <returns></returns>
        public DataTable SearchGetMyInfor(string CommodityName, string Supplier, string DepartmtName, string SDate, string EDate, int Enterprise_ID)
        {
            try
            {
                // All criteria, including the SDate/EDate range, are forwarded as raw strings; no
                // trimming, parsing or handling of empty values happens here.
                return da.SearchGetMyInfor(CommodityName, Supplier, DepartmtName, SDate, EDate, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
