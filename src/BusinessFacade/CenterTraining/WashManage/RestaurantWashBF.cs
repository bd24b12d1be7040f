/*
 * Provides business-layer pass-through for canteen records. Add and update take a whole
 * RestaurantWashModel, while delete and single lookup take a string ID. Each call goes to one
 * RestaurantWashDA, and any exception is caught and rethrown unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.WashManage;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.WashManage
{
    public class RestaurantWashBF
    {
        /// <summary>
        /// 添加食堂信息
        /// </summary>
        /// <param name="wash"></param>
        public void AddRestaurantWashInfo(RestaurantWashModel wash)
        {
            try
            {
                // The model object is passed as given, with no field checks here, so validation is
                // left to the data layer.
                da.AddRestaurantWashInfo(wash);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除食堂信息
        /// </summary>
        /// <param name="ID"></param>
        public void DelRestaurantWashInfo(string ID)
        {
            try
            {
                da.DelRestaurantWashInfo(ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 编辑食堂信息
        /// </summary>
        /// <param name="wash"></param>
        public void UpdateRestaurantWashInfo(RestaurantWashModel wash)
        {
            try
            {
                da.UpdateRestaurantWashInfo(wash);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 取出全部的食堂信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllRestaurantWashInfo(int EnterPrise_ID)
        {
            // This placeholder table is replaced by the data layer's result, and a failure
            // rethrows rather than returning it.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllRestaurantWashInfo(EnterPrise_ID); 
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出单个的食堂信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleRestaurantWashInfo(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleRestaurantWashInfo(ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// Initialized with the object, before the empty constructor runs, so every method can use
        /// it.
        /// </summary>
        RestaurantWashDA da = new RestaurantWashDA();
        public RestaurantWashBF()
        { }
    }
}
