/*
 * Saves, lists and deletes TrainingPlan rows. Saving passes fifteen values in the order of the
 * shared Cols array, so the AddTrainingManage arguments and Cols must stay aligned.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingManage
{
    /// <summary>
    /// 培训计划（TrainingPlan）
    /// </summary>
    public class TrainingManageDA
    {
        /// <summary>
        /// Column names for TrainingPlan, in the exact order AddTrainingManage passes its values;
        /// inserting or reordering a name here shifts every later value into the wrong column.
        /// </summary>
        private static readonly string[] Cols = "TrainingID TrainingLession TrainingTeacher DutyDepartment TrainingSatDate TrainingEndDate FacilityDemand PlanJoinPeaple TrainingContent Remark TrainingCrePerson Pigeonhole Number Enterprise_ID StaffID".Split(' ');

        /// <summary>新增或修改（按 TrainingID 整行替换）</summary>
        public void AddTrainingManage(string TrainingID, string TrainingLession, string TrainingTeacher, string DutyDepartment, string TrainingSatDate, string TrainingEndDate, string FacilityDemand, string PlanJoinPeaple, string TrainingContent, string Remark, string TrainingCrePerson, string Pigeonhole, string Number, int Enterprise_ID, string StaffID, string EditOrAdd)
        {
            // Values follow Cols position by position, so TrainingID fills the first column and
            // StaffID the fifteenth.
            SQLHelper.Replace("TrainingPlan", Cols, TrainingID, TrainingLession, TrainingTeacher, DutyDepartment, TrainingSatDate, TrainingEndDate, FacilityDemand, PlanJoinPeaple, TrainingContent, Remark, TrainingCrePerson, Pigeonhole, Number, Enterprise_ID, StaffID);
        }

        /// <summary>TrainingID 为空时本企业全部</summary>
        public DataTable GetAllTrainingManage(string TrainingID, int Enterprise_ID)
        {
            // A null TrainingID becomes "" so the (@TrainingID='' or ...) test matches all plans
            // of the enterprise; a non-empty ID narrows the result to that plan, newest
            // TrainingSatDate first.
            return SQLHelper.ExecuteDataTable("select * from TrainingPlan where Enterprise_ID=@Enterprise_ID and (@TrainingID='' or TrainingID=@TrainingID) order by TrainingSatDate desc",
                "@Enterprise_ID", Enterprise_ID, "@TrainingID", TrainingID ?? "");
        }

        public void DelTrainingManage(string TrainingID)
        {
            // The row is matched by TrainingID alone; Enterprise_ID is not part of this match.
            CentreRecordSql.Del("TrainingPlan", "TrainingID", TrainingID);
        }
    }
}
