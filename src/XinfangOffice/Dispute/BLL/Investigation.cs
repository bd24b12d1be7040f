/*
 * Business-layer pass-through for investigation reports: both methods forward to one shared
 * DAL.Investigation instance.
 */
using System;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.BLL
{
    /// <summary>
    /// 业务逻辑类Investigation 的摘要说明
    /// </summary>
    public class Investigation
    {
        /// <summary>
        /// Static, so every BLL Investigation object and every thread shares this one DAL instance.
        /// </summary>
        private static readonly Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL.Investigation dal = new Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL.Investigation();

        //得到某个月的某个项目的信息
        public InvestigationInfo GetInves(int UnitID, int month, int year)
        {
            // Arguments reach the DAL in the same order: unit, month, year.
            return dal.GetInves(UnitID, month,year);
        }


        //创建报表
        public void Create(Guid I_ID, int unitID, DateTime reportDate)
        {
            dal.Create(I_ID, unitID, reportDate);
        }
    }
}
