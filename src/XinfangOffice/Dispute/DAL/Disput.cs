/*
 * Reads and writes DisputeItem rows, each tied to one investigation sheet through I_ID and one
 * category through C_ID. Create and Update share Save, which passes a fixed column list to
 * SQLHelper.Save with true or false. Both lookups go through List, which joins the category name
 * and filters on a chosen column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL
{
    /// <summary>
    /// 矛盾纠纷 数据访问类
    /// </summary>
    public class Disput
    {
        public void Create(DisputeInfo disInfo)
        {
            Save(true, disInfo);
        }

        public void Update(DisputeInfo disInfo)
        {
            Save(false, disInfo);
        }

        private static void Save(bool add, DisputeInfo d)
        {
            SQLHelper.Save("DisputeItem", "D_ID", add, new[] { "D_ID", "I_ID", "C_ID", "Content", "Result" }, d.D_ID, d.I_ID, d.C_ID, d.Content, d.Result);
        }

        public void Del(Guid DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from DisputeItem where D_ID=@ID", "@ID", DelID);
        }

        public DisputeInfo GetDispute(Guid D_ID)
        {
            IList<DisputeInfo> list = List("D_ID", D_ID);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 一张排查表中的纠纷
        /// </summary>
        public IList<DisputeInfo> GetDisputes(Guid I_ID)
        {
            return List("I_ID", I_ID);
        }

        private static IList<DisputeInfo> List(string column, Guid id)
        {
            List<DisputeInfo> list = new List<DisputeInfo>();
            // column is concatenated into the SQL text, so only the fixed names D_ID and I_ID
            // passed by the callers belong here; results are sorted by category.
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select d.*,c.CategoryName from DisputeItem d left join DisputeCategory c on c.C_ID=d.C_ID where d." + column + "=@ID order by d.C_ID", "@ID", id).Rows)
            {
                // CategoryName is null when the C_ID has no DisputeCategory row, and Save never
                // writes it back.
                list.Add(new DisputeInfo { D_ID = (Guid)r["D_ID"], I_ID = (Guid)r["I_ID"], C_ID = Convert.ToInt32(r["C_ID"]), CategoryName = r["CategoryName"] as string,
                    Content = r["Content"] as string, Result = r["Result"] as string });
            }
            return list;
        }
    }
}
