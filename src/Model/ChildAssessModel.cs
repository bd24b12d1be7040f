/*
 * Defines the common fields of a child development assessment, and eight empty subclasses reuse
 * them. Each assessment area therefore gets its own type while the data shape stays identical. A
 * field added to the base class appears in all eight.
 */
namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 儿童发育评估（八个领域共用的字段）
    /// </summary>
    public class ChildAssessModel
    {
        public string ID { get; set; }
        public string ChildID { get; set; }
        public string ChildName { get; set; }
        /// <summary>
        /// The date is held as a string, so any parsing or ordering by date happens wherever the
        /// value is used.
        /// </summary>
        public string AssessDate { get; set; }
        public string Assessor { get; set; }
        public string Content { get; set; }
        public string Result { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Present on every assessment type through inheritance, like the enterprise id on the
        /// other models.
        /// </summary>
        public int EnterPrise_ID { get; set; }
    }

    /// <summary>大运动</summary>
    public class ChildBulkyActionModel : ChildAssessModel { }
    /// <summary>认知</summary>
    public class ChildCognitionModel : ChildAssessModel { }
    /// <summary>情感</summary>
    public class ChildFeelingModel : ChildAssessModel { }
    /// <summary>精细动作</summary>
    public class ChildFineActionModel : ChildAssessModel { }
    /// <summary>生活自理</summary>
    public class ChildLifeSelfModel : ChildAssessModel { }
    /// <summary>社会交往</summary>
    public class ChildSociabilityDomainModel : ChildAssessModel { }
    /// <summary>语言交流</summary>
    public class ChildSpeechCommunicationModel : ChildAssessModel { }
    /// <summary>整体发展</summary>
    public class ChildWholeDevelopModel : ChildAssessModel { }
}
