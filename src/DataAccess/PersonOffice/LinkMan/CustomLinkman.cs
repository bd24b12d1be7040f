/*
 * Carries one custom contact between MyLinkman and its callers; each property has the same name as
 * a LinkmanCustom column.
 */
using System;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan
{
    /// <summary>
    /// 自定义联系人（TypeId 为自定义类别的 ID）
    /// </summary>
    public class CustomLinkman
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Company { get; set; }
        public string Duty { get; set; }
        public string OfficePhone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// Kept as a string and compared with LinkmanCustomType.ID in MyLinkman's join.
        /// </summary>
        public string TypeId { get; set; }
    }
}
