/*
 * Keeps the link rows in AssignSubUnitTask that record which sub-units a task was given to. Add
 * and the first Del overload write or remove one link, and the second Del removes every link of a
 * task. GetUnitTasks reads the links back with unit names joined in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL
{
    /// <summary>
    /// 子任务分派的下级单位 数据访问类
    /// </summary>
    public class SubUnitTask
    {
        public void Add(Guid taskid, int subUnitID)
        {
            // This is a plain insert, so adding the same pair twice either duplicates the row or
            // fails, depending on the table's constraints.
            SQLHelper.ExecuteNonQuery("insert into AssignSubUnitTask(TaskID,SubUnitID) values(@TaskID,@SubUnitID)", "@TaskID", taskid, "@SubUnitID", subUnitID);
        }

        public void Del(Guid taskid, int subUnitID)
        {
            SQLHelper.ExecuteNonQuery("delete from AssignSubUnitTask where TaskID=@TaskID and SubUnitID=@SubUnitID", "@TaskID", taskid, "@SubUnitID", subUnitID);
        }

        public void Del(Guid taskID)
        {
            // Removes links only; report rows in AssignSubUnitReport for the task are not touched
            // here.
            SQLHelper.ExecuteNonQuery("delete from AssignSubUnitTask where TaskID=@TaskID", "@TaskID", taskID);
        }

        /// <summary>
        /// 任务分派到的单位，带单位名称
        /// </summary>
        public IList<SubUnitTaskInfo> GetUnitTasks(Guid taskID)
        {
            List<SubUnitTaskInfo> list = new List<SubUnitTaskInfo>();
            // The left join keeps links whose unit has no XinfangSubUnit row, and SubUnitName is
            // then null.
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select t.*,u.SubUnitName from AssignSubUnitTask t left join XinfangSubUnit u on u.SubUnitID=t.SubUnitID where t.TaskID=@TaskID order by t.SubUnitID",
                "@TaskID", taskID).Rows)
            {
                list.Add(new SubUnitTaskInfo { TaskID = (Guid)r["TaskID"], SubUnitID = Convert.ToInt32(r["SubUnitID"]), SubUnitName = r["SubUnitName"] as string });
            }
            return list;
        }
    }
}
