/*
 * Loads every dispute category, ordered by C_ID, as DisputeCategoryInfo objects; this class has no
 * write methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL
{
    /// <summary>
    /// 纠纷类型 数据访问类
    /// </summary>
    public class DisputeCategory
    {
        public IList<DisputeCategoryInfo> GetCategorys()
        {
            List<DisputeCategoryInfo> list = new List<DisputeCategoryInfo>();
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select * from DisputeCategory order by C_ID").Rows)
            {
                // Convert.ToInt32 accepts whatever integer type the provider returns for C_ID,
                // where a direct cast would need an exact int.
                list.Add(new DisputeCategoryInfo { C_ID = Convert.ToInt32(r["C_ID"]), CategoryName = r["CategoryName"] as string });
            }
            return list;
        }
    }
}
