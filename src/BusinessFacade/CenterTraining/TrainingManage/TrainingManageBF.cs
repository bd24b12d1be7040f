/*
 * Passes training-record calls straight to TrainingManageDA and rethrows any exception it raises
 * unchanged.
 */
using System;
using System.Data;

using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingManage;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainingManage
{
    public class TrainingManageBF
    {
        TrainingManageDA da = new TrainingManageDA();
        public void AddTrainingManage(string TrainingID,string TrainingLession,string TrainingTeacher,
            string DutyDepartment,string TrainingSatDate,
            string TrainingEndDate,string FacilityDemand,
            string PlanJoinPeaple,string TrainingContent,
            string Remark,string TrainingCrePerson,
            string Pigeonhole,string Number,int Enterprise_ID,string StaffID,string EditOrAdd)
        {
            try
            {
                // All sixteen values, including the dates, Number and EditOrAdd, are forwarded as
                // given. This class does not read EditOrAdd, so whether a call adds or edits is
                // left to TrainingManageDA.
                da.AddTrainingManage(TrainingID, TrainingLession, TrainingTeacher, DutyDepartment,
                    TrainingSatDate, TrainingEndDate, FacilityDemand,
                    PlanJoinPeaple, TrainingContent, Remark,
                    TrainingCrePerson, Pigeonhole, Number, Enterprise_ID,StaffID,EditOrAdd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetAllTrainingManage(string TrainingID,int Enterprise_ID)
        {
            // This empty table is always replaced by the data-access result, or dropped when that
            // call throws, so callers get exactly what TrainingManageDA returns.
            DataTable dt = new DataTable();
            try
            {
                dt=da.GetAllTrainingManage(TrainingID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public void DelTrainingManage(string TrainingID)
        {
            try
            {
                da.DelTrainingManage(TrainingID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
