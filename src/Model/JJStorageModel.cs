/*
 * Records one stock movement keyed by a Guid; the direction exists only as StorageType text, so
 * Amount stays a plain int and StorageDate a string.
 */
using System;

namespace Quavador.BraroVan.DradeVio.Model
{
    /// <summary>
    /// 出入库记录，StorageType 为 入库/出库
    /// </summary>
    public class JJStorageModel
    {
        public Guid StorageID { get; set; }
        public string GoodsName { get; set; }
        public string StorageType { get; set; }
        public int Amount { get; set; }
        public string StorageDate { get; set; }
        public string Handler { get; set; }
        public string Remark { get; set; }
        public int EnterPrise_ID { get; set; }
    }
}
