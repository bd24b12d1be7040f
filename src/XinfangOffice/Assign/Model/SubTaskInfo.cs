/*
 * Holds one subtask as SubTask reads it from and writes it to AssignSubTask.
 */
using System;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model
{
    /// <summary>
    /// 分派给下级单位的子任务
    /// </summary>
    public class SubTaskInfo
    {
        public Guid ID { get; set; }
        public string content { get; set; }
        public DateTime AssignDate { get; set; }
        public DateTime DemandDate { get; set; }
    }
}
