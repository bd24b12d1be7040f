/*
 * Facade for training check records. Fetch, delete and add calls each go to one TrainingCheckDA
 * instance inside a catch that rethrows, so any data-access exception still reaches the caller
 * unchanged in type.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainingManage 
{
    public class TrainingCheckBF
    {
        private Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingManage.TrainingCheckDA da = new Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingManage.TrainingCheckDA();

        #region  查询考察
        /// <summary>
        /// 查询考察
        /// </summary>
        public DataTable GetAllTrainingCheck(int CheckID, int EnterPrise_ID)
        {
            // On success this empty table is replaced by the data-access result. On failure the
            // rethrow means it is never returned.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllTrainingCheck(CheckID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region  删除考察
        /// <summary>
        /// 删除考察
        /// </summary>
        public void DelTrainingCheck(int CheckID, int EnterPrise_ID)
        {
            try
            {
                // Both the check id and the enterprise id are forwarded.
                da.DelTrainingCheck(CheckID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region  添加考察
        /// <summary>
        /// 添加考察
        /// </summary>
	    public  void AddTrainingCheck(string CheckPerson,string CheckDate,string CheckFashion,string CheckRemark,string StaffID,int EnterPrise_ID,int CheckID)
        {
            try
            {
                // CheckDate arrives as a string and CheckID comes from the caller rather than
                // being generated here. Both are forwarded as given.
                da.AddTrainingCheck(CheckPerson, CheckDate, CheckFashion, CheckRemark, StaffID, EnterPrise_ID, CheckID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
