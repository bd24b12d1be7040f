/*
 * Passes equipment-store operations to one JJEquipmentDA instance. Add and update take a whole
 * JJEquipmentModel; delete and single lookup take an equipment ID string; the list, search and
 * count queries return the data layer's results. Each method catches and rethrows any exception,
 * so failures reach the caller with their original type. The read methods start from a placeholder
 * value that the data-layer result always replaces.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.Model;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.Equipment;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.Equipment
{
    public class JJEquipmentBF
    {
        /// <summary>
        /// No access modifier, so the field is private; it is created with the facade and shared by
        /// all methods.
        /// </summary>
        JJEquipmentDA da = new JJEquipmentDA();
        /// <summary>
        /// 添加器材库专用品
        /// </summary>
        /// <param name="equipment">添加器材库模型</param>
        public void AddEquipment(JJEquipmentModel equipment)
        {
            try
            {
                // No field of the model is checked or filled in here; the data layer receives it
                // as the caller built it.
                da.AddEquipment(equipment);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 删除器材库专用品
        /// </summary>
        /// <param name="equipmentID">器材库ID</param>
        public void DelEquipment(string equipmentID)
        {
            try
            {
                // Deletes by the equipmentID string alone, with no Enterprise_ID passed.
                da.DelEquipment(equipmentID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 修改器材库专用品
        /// </summary>
        /// <param name="equipment">修改器材库模型</param>
        public void UpdateEquipment(JJEquipmentModel equipment)
        {
            try
            {
                da.UpdateEquipment(equipment);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 返回企业下的器材库。
        /// </summary>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns>返回数据列DataTable集合</returns>
        public DataTable GetAllEquipments(int Enterprise_ID)
        {
            // This empty table is replaced by the data layer's result on success and never
            // returned on failure, because the catch rethrows; a null result from the data layer
            // would therefore be returned as null.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllEquipments(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 获取指定的器材库专用品
        /// </summary>
        /// <param name="equipmentID">器材库ID</param>
        /// <returns>返回数据列DataTable集合</returns>
        public DataTable GetSingleEquipment(string equipmentID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleEquipment(equipmentID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 查询库存量
        /// </summary>
        /// <param name="goodsName">品名</param>
        /// <param name="EnterPrise_ID">企业ID</param>
        /// <returns>返回DataTable</returns>
        public DataTable SearchEquipment(string goodsName, int EnterPrise_ID)
        {
            // SearchEquipment follows the same placeholder-then-replace pattern as
            // GetAllEquipments, filtering by goodsName and EnterPrise_ID as given.
            DataTable dt = new DataTable();
            try
            {
                dt = da.SearchEquipment(goodsName, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 获得相似商品总共的数量。
        /// </summary>
        /// <param name="goodsName">相似商品名称</param>
        /// <returns>返回一个数量</returns>
        public int getEquipmentCount(string goodsName)
        {
            int num = 0;
            try
            {
                // Counts by goodsName alone, with no enterprise ID unlike SearchEquipment; the
                // initial 0 is always overwritten or bypassed by the rethrow, so the result is
                // exactly the data layer's count.
                num = da.getEquipmentCount(goodsName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return num;

        }

    }
}
