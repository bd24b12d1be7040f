/*
 * Holds one letter or visit record, with a string key, a DateTime date and no enterprise id.
 */
using System;

namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 来信来访（维权）
    /// </summary>
    public class MailVisitModel
    {
        public string VID { get; set; }
        public string Name { get; set; }
        public DateTime VisitDate { get; set; }
        public string Content { get; set; }
        public string Result { get; set; }
    }
}
