/*
 * Reads and writes AssignSubTask rows through SQLHelper and maps them to SubTaskInfo. Create and
 * Change both call SQLHelper.Save with the same column list: Create passes true and Change passes
 * false. Reads go through the private List helper, which appends a where or order clause to one
 * select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Assign.DAL
{
    /// <summary>
    /// 子任务 数据访问类
    /// </summary>
    public class SubTask
    {
        /// <summary>
        /// The order must match the value arguments passed to SQLHelper.Save in Create and Change,
        /// and the first entry is the key column named there.
        /// </summary>
        private static readonly string[] Columns = { "ID", "Content", "AssignDate", "DemandDate" };

        public void Create(Guid ID, string content, DateTime AssignDate, DateTime DemandDate)
        {
            SQLHelper.Save("AssignSubTask", "ID", true, Columns, ID, content, AssignDate, DemandDate);
        }

        public void Change(SubTaskInfo subTaskInfo)
        {
            SQLHelper.Save("AssignSubTask", "ID", false, Columns, subTaskInfo.ID, subTaskInfo.content, subTaskInfo.AssignDate, subTaskInfo.DemandDate);
        }

        /// <summary>
        /// 撤销（删除）子任务
        /// </summary>
        public void Cancel(Guid taskid)
        {
            SQLHelper.ExecuteNonQuery("delete from AssignSubTask where ID=@ID", "@ID", taskid);
        }

        public SubTaskInfo GetSubTask(Guid TaskID)
        {
            IList<SubTaskInfo> tasks = List("where ID=@ID", TaskID);
            return tasks.Count > 0 ? tasks[0] : null;
        }

        public IList<SubTaskInfo> GetSubTasks()
        {
            return List("order by AssignDate desc", null);
        }

        private static IList<SubTaskInfo> List(string where, object id)
        {
            List<SubTaskInfo> list = new List<SubTaskInfo>();
            // The @ID parameter is bound even when the clause does not use it, as in GetSubTasks,
            // which passes null.
            foreach (DataRow r in SQLHelper.ExecuteDataTable("select * from AssignSubTask " + where, "@ID", id).Rows)
            {
                // The Guid and DateTime casts throw if those columns hold DBNull, while a null
                // Content simply maps to null through as.
                list.Add(new SubTaskInfo { ID = (Guid)r["ID"], content = r["Content"] as string, AssignDate = (DateTime)r["AssignDate"], DemandDate = (DateTime)r["DemandDate"] });
            }
            return list;
        }
    }
}
