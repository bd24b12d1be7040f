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
            Save("insert into DisputeItem(D_ID,I_ID,C_ID,Content,Result) values(@D_ID,@I_ID,@C_ID,@Content,@Result)", disInfo);
        }

        public void Update(DisputeInfo disInfo)
        {
            Save("update DisputeItem set I_ID=@I_ID,C_ID=@C_ID,Content=@Content,Result=@Result where D_ID=@D_ID", disInfo);
        }

        private static void Save(string sql, DisputeInfo d)
        {
            SQLHelper.ExecuteNonQuery(sql, "@D_ID", d.D_ID, "@I_ID", d.I_ID, "@C_ID", d.C_ID, "@Content", d.Content, "@Result", d.Result);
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
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select d.*,c.CategoryName from DisputeItem d left join DisputeCategory c on c.C_ID=d.C_ID where d." + column + "=@ID order by d.C_ID", "@ID", id).Rows)
            {
                list.Add(new DisputeInfo { D_ID = (Guid)r["D_ID"], I_ID = (Guid)r["I_ID"], C_ID = Convert.ToInt32(r["C_ID"]), CategoryName = r["CategoryName"] as string,
                    Content = r["Content"] as string, Result = r["Result"] as string });
            }
            return list;
        }
    }
}
