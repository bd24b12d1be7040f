/*
 * Stores the equipment store's items in JJEquipment. Writes go through CentreRecordSql.Save, which
 * takes the key from JJEquipmentModel's first property, while delete and single fetch key on
 * EquipmentID. Listing and counting match on goods name.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.Equipment
{
    /// <summary>
    /// 器材库专用品 数据访问类
    /// </summary>
    public class JJEquipmentDA
    {
        public void AddEquipment(JJEquipmentModel equipment) { CentreRecordSql.Save("JJEquipment", equipment, true); }
        public void UpdateEquipment(JJEquipmentModel equipment) { CentreRecordSql.Save("JJEquipment", equipment, false); }
        public void DelEquipment(string equipmentID) { CentreRecordSql.Del("JJEquipment", "EquipmentID", equipmentID); }
        public DataTable GetSingleEquipment(string equipmentID) { return CentreRecordSql.Single("JJEquipment", "EquipmentID", equipmentID); }

        public DataTable GetAllEquipments(int Enterprise_ID)
        {
            // An empty name matches every row, so this lists the enterprise's whole stock ordered
            // by GoodsName.
            return SearchEquipment("", Enterprise_ID);
        }

        /// <summary>
        /// 按品名查询单位的库存，空品名不限
        /// </summary>
        public DataTable SearchEquipment(string goodsName, int EnterPrise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from JJEquipment where EnterPrise_ID=@EnterPrise_ID and ifnull(GoodsName,'') like '%'||@GoodsName||'%' order by GoodsName",
                "@GoodsName", goodsName ?? "", "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>
        /// 品名相似的物品数量合计
        /// </summary>
        public int getEquipmentCount(string goodsName)
        {
            // Not limited to one enterprise: it sums Amount over every row whose name contains
            // goodsName, and ifnull turns the no-match case into 0. Example: two matching rows
            // with Amount 3 and 5 give 8.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select ifnull(sum(Amount),0) from JJEquipment where ifnull(GoodsName,'') like '%'||@GoodsName||'%'", "@GoodsName", goodsName ?? ""));
        }
    }
}
