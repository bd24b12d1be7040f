/*
 * Business wrapper that passes sub-task creation, cancellation, lookup, listing and changes to the
 * data-layer SubTask class. The Create and Cancel overloads that take a SubTaskInfo unpack it and
 * delegate to their Guid-based overloads. Change and the lookups call the data layer directly.
 */
using System;
using System.Collections.Generic;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.BLL
{
    public class SubTask
    {
        /// <summary>
        /// The field is static readonly, so every instance of this class shares one DAL.SubTask for
        /// the lifetime of the process.
        /// </summary>
        private static readonly DAL.SubTask dal=new DAL.SubTask();
        public void Create(Guid ID, string content, DateTime AssignDate, DateTime DemandDate)
        {
            dal.Create(ID,content,AssignDate,DemandDate);
        }
        public void Create(SubTaskInfo taskinfo)
        {
            // Reads only ID, content, AssignDate and DemandDate. A null taskinfo throws a
            // NullReferenceException here, before the data layer is reached.
            Create(taskinfo.ID, taskinfo.content, taskinfo.AssignDate,taskinfo.DemandDate);
        }

        public void Cancel(SubTaskInfo taskinfo)
        {
            // Only the ID of the entity is used; its other fields are ignored.
            Cancel(taskinfo.ID);
        }

        public void Cancel(Guid taskid)
        {
            dal.Cancel(taskid);
        }

        public SubTaskInfo GetSubTask(Guid TaskID)
        {
            return dal.GetSubTask(TaskID);
        }

        public IList<SubTaskInfo> GetSubTasks()
        {
            return dal.GetSubTasks();
        }

        /// <summary>
        /// 改变子任务的属性
        /// </summary>
        /// <param name="subTaskInfo">子任务的实体</param>
        public void Change(SubTaskInfo subTaskInfo)
        {
            // Unlike Create and Cancel, passes the whole entity to the data layer.
            dal.Change(subTaskInfo);
        }
    }
}
