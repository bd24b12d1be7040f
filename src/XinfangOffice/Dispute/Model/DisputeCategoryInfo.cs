/*
 * Pairs a category id with its display name, as read by DisputeCategory and joined into
 * DisputeInfo.
 */
namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model
{
    /// <summary>
    /// 纠纷类型
    /// </summary>
    public class DisputeCategoryInfo
    {
        public int C_ID { get; set; }
        public string CategoryName { get; set; }
    }
}
