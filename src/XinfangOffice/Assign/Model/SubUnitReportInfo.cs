/*
 * Mirrors one AssignSubUnitReport row; ReportDate is DateTime.MinValue when none is stored, and
 * Att holds the attachment bytes described by FileName and AttType.
 */
using System;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model
{
    /// <summary>
    /// 下级单位对子任务的报告，带一个附件
    /// </summary>
    public class SubUnitReportInfo
    {
        public Guid TaskID { get; set; }
        public int UnitID { get; set; }
        public string Content { get; set; }
        public DateTime ReportDate { get; set; }
        public string FileName { get; set; }
        public byte[] Att { get; set; }
        public string AttType { get; set; }
    }
}
