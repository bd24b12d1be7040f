/*
 * Holds one dispute on an investigation sheet; I_ID names the sheet and C_ID the category, and
 * CategoryName is filled only when reading.
 */
using System;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model
{
    /// <summary>
    /// 矛盾纠纷排查表中的一条纠纷
    /// </summary>
    public class DisputeInfo
    {
        public Guid D_ID { get; set; }
        public Guid I_ID { get; set; }
        public int C_ID { get; set; }
        public string CategoryName { get; set; }
        public string Content { get; set; }
        public string Result { get; set; }
    }
}
