/*
 * Reads, deletes and saves TrainingCheck rows, each scoped to one enterprise by EnterPrise_ID, and
 * CheckID 0 means "all rows" when reading and "new row" when saving.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingManage
{
    /// <summary>
    /// 培训考察（TrainingCheck）；CheckID 为 0 表示新增（AddTrainingCheck）或全部（GetAllTrainingCheck）
    /// </summary>
    public class TrainingCheckDA
    {
        public DataTable GetAllTrainingCheck(int CheckID, int EnterPrise_ID)
        {
            // The (@CheckID=0 or CheckID=@CheckID) test lets one statement serve both list and
            // single fetch: CheckID 0 returns every check of the enterprise, newest CheckDate
            // first, while CheckID 7 returns at most that one row.
            return SQLHelper.ExecuteDataTable("select * from TrainingCheck where EnterPrise_ID=@EnterPrise_ID and (@CheckID=0 or CheckID=@CheckID) order by CheckDate desc",
                "@EnterPrise_ID", EnterPrise_ID, "@CheckID", CheckID);
        }

        public void DelTrainingCheck(int CheckID, int EnterPrise_ID)
        {
            // Both CheckID and EnterPrise_ID must match, so a CheckID of another enterprise
            // deletes nothing.
            SQLHelper.ExecuteNonQuery("delete from TrainingCheck where CheckID=@CheckID and EnterPrise_ID=@EnterPrise_ID", "@CheckID", CheckID, "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>CheckID 为 0 时新增，否则修改该条</summary>
        public void AddTrainingCheck(string CheckPerson, string CheckDate, string CheckFashion, string CheckRemark, string StaffID, int EnterPrise_ID, int CheckID)
        {
            // A CheckID of 0 is sent as null rather than 0, so the caller supplies no key value
            // for a new check; any other CheckID is the key of the row being replaced.
            SQLHelper.Replace("TrainingCheck", new[] { "CheckID", "CheckPerson", "CheckDate", "CheckFashion", "CheckRemark", "StaffID", "EnterPrise_ID" },
                CheckID == 0 ? null : (object)CheckID, CheckPerson, CheckDate, CheckFashion, CheckRemark, StaffID, EnterPrise_ID);
        }
    }
}
