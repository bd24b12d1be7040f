/*
 * Returns the dispute category list by delegating to the data-access DisputeCategory.
 */
using System.Collections.Generic;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.BLL
{
    /// <summary>
    /// 信访纠纷业务层实现
    /// </summary>
    public class DisputeCategory
    {
        /// <summary>
        /// Static and readonly, so one data-access object is shared by every instance of this
        /// class.
        /// </summary>
        private static readonly Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL.DisputeCategory dal = new DAL.DisputeCategory();

        #region 获取纠纷类型列表
        /// <summary>
        /// 获取纠纷类型列表
        /// </summary>
        /// <returns>纠纷类型列表</returns>
        public IList<DisputeCategoryInfo> GetCategorys()
        {
            return dal.GetCategorys();
        }
        #endregion
    }
}
