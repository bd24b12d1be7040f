/*
 * Holds one training-center archive record as plain settable properties with no behavior; FileDate
 * is kept as a string, and each record carries an integer enterprise id.
 */
namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 培训中心档案信息（CenterArchives）
    /// </summary>
    public class ArichivalModel
    {
        public string ID { get; set; }
        public string RollNo { get; set; }
        public string RollName { get; set; }
        public int Amount { get; set; }
        public string Location { get; set; }
        public string FileDate { get; set; }
        public string Remark { get; set; }
        public string State { get; set; }
        public int EnterPrise_ID { get; set; }
    }
}
