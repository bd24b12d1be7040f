/*
 * Business layer for dispute records that forwards each get, list, create, update and delete call
 * to a DAL Disput object and returns its results unchanged.
 */
using System;
using System.Collections.Generic;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.BLL
{
    /// <summary>
    /// 矛盾纠纷表BLL类
    /// </summary>
    public class Dispute
    {
        /// <summary>
        /// Because this field is static, one Disput instance is shared by every Dispute object, and
        /// by any threads using them, for the life of the process.
        /// </summary>
        private static readonly Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL.Disput dal = new Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL.Disput();
        /// <summary>
        ///获取矛盾纠纷表基本信息
        /// </summary>
        /// <param name="D_ID">矛盾纠纷表ID</param>
        /// <returns>矛盾纠纷表基本信息</returns>
        public Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model.DisputeInfo GetDispute(System.Guid D_ID)
        {
            return dal.GetDispute(D_ID);
        }

        /// <summary>
        /// 创建矛盾纠纷表
        /// </summary>
        /// <param name="disInfo">矛盾纠纷表实体</param>
        public void Create(Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model.DisputeInfo disInfo)
        {
            dal.Create(disInfo);
        }

        /// <summary>
        /// 获取矛盾纠纷表实体集
        /// </summary>
        /// <returns>矛盾纠纷表实体集</returns>
        public System.Collections.Generic.IList<Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model.DisputeInfo> GetDisputes(System.Guid I_ID)
        {
            // Lists are fetched by I_ID, a different key from the D_ID that GetDispute takes.
            return dal.GetDisputes(I_ID);
        }

        public void Update(Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model.DisputeInfo disInfo)
        {
            dal.Update(disInfo);
        }

        /// <summary>
        /// Deletion takes only the Guid, with no entity passed in.
        /// </summary>
        public void Del(Guid DelID)
        {
            dal.Del(DelID);
        }
    }
}
