/*
 * Holds one canteen cleaning record keyed by a Guid, with the date as a string and the staff
 * member referenced only by the StaffID string.
 */
using System;

namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 食堂清洗记录
    /// </summary>
    public class RestaurantWashModel
    {
        public Guid ID { get; set; }
        public string RestaurantName { get; set; }
        public string WashDate { get; set; }
        public string WashContent { get; set; }
        public string Charge { get; set; }
        public string Remark { get; set; }
        public string StaffID { get; set; }
        public int EnterPrise_ID { get; set; }
    }
}
