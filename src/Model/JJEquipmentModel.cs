/*
 * Describes one equipment-store item keyed by a Guid; Amount is an int count and Unit names what
 * it counts.
 */
using System;

namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 器材库专用品
    /// </summary>
    public class JJEquipmentModel
    {
        public Guid EquipmentID { get; set; }
        public string GoodsName { get; set; }
        public string Specification { get; set; }
        public int Amount { get; set; }
        public string Unit { get; set; }
        public string Remark { get; set; }
        public int EnterPrise_ID { get; set; }
    }
}
