/*
 * Holds one task-to-unit link; SubUnitName comes from a join and is null when the unit is unknown.
 */
using System;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model
{
    /// <summary>
    /// 接受子任务的下级单位
    /// </summary>
    public class SubUnitTaskInfo
    {
        public Guid TaskID { get; set; }
        public int SubUnitID { get; set; }
        public string SubUnitName { get; set; }
    }
}
