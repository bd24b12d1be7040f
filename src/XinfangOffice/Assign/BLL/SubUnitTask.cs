/*
 * Links tasks to sub-units by task Guid and unit id, forwarding each call to one static DAL
 * SubUnitTask shared by all instances.
 */
using System;
using System.Collections.Generic;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.BLL
{
    public class SubUnitTask
    {
        private static readonly Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL.SubUnitTask dal = new Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL.SubUnitTask();

        public void Add(Guid taskid, int subUnitID)
        {
            dal.Add(taskid, subUnitID);
        }

        public void Del(Guid taskid, int subUnitID)
        {
            dal.Del(taskid, subUnitID);
        }

        public IList<SubUnitTaskInfo> GetUnitTasks(Guid taskID)
        {
            return dal.GetUnitTasks(taskID);
        }

        /// <summary>
        /// This overload takes only the task id, unlike Del(taskid, subUnitID), which also takes a
        /// unit.
        /// </summary>
        public void Del(Guid taskID)
        {
            dal.Del(taskID);
        }
    }
}
