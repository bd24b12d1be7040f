/*
 * Holds one child's record as settable properties, with both an id and an archive number and an
 * integer enterprise id.
 */
namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 儿童档案
    /// </summary>
    public class ChildInfoModel
    {
        /// <summary>
        /// A separate key from ChildNo; the assessment models hold a string ChildID of the same
        /// name.
        /// </summary>
        public string ChildID { get; set; }
        /// <summary>档案号</summary>
        public string ChildNo { get; set; }
        public string ChildName { get; set; }
        public string Gender { get; set; }
        public string Birthday { get; set; }
        public string Guardian { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Disability { get; set; }
        public string Remark { get; set; }
        public int EnterPrise_ID { get; set; }
    }
}
