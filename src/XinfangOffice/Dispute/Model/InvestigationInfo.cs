/*
 * Holds one unit's monthly sheet; the lookup takes the month and year from ReportDate.
 */
using System;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model
{
    /// <summary>
    /// 单位的月度矛盾纠纷排查表
    /// </summary>
    public class InvestigationInfo
    {
        public Guid I_ID { get; set; }
        public int UnitID { get; set; }
        public DateTime ReportDate { get; set; }
    }
}
