/*
 * Forwards delete, edit and list operations for seal records to SealManageDA, creating a new
 * data-access object inside each call rather than holding one. Every method wraps the call in a
 * try block whose catch rethrows the caught exception, so failures reach the caller without being
 * logged or swallowed. Each method takes Enterprise_ID alongside the record Id.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.SealManage;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.SealManage
{
    /// <summary>
    /// Has no fields, so no state is shared between calls and each call gets a fresh SealManageDA.
    /// </summary>
    public class SealManageBF
    {
        #region 历史印章  (200912)

        /// <summary>
        /// 删除印章
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Enterprise_ID"></param>
        public void DelSealManage(int Id, int Enterprise_ID)
        {
            SealManageDA sealmanageda = new SealManageDA();
            try
            {
                sealmanageda.DelSealManage(Id, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改印章
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="SealName"></param>
        /// <param name="SealKind"></param>
        /// <param name="SealPurpose"></param>
        /// <param name="SealBorrowDate"></param>
        /// <param name="SealBackDate"></param>
        /// <param name="SealRemark"></param>
        /// <param name="SealDepartment"></param>
        /// <param name="StaffID"></param>
        /// <param name="Enterprise_ID"></param>
        public void EditSealManage(int Id, string SealName, string SealKind, string SealPurpose, string SealBorrowDate, string SealBackDate, string SealRemark, string SealDepartment, string StaffID, int Enterprise_ID)
        {
            // SealBorrowDate and SealBackDate are strings. They are forwarded without parsing or
            // any check that the return date follows the borrow date.
            SealManageDA sealmanageda = new SealManageDA();
            try
            {
                sealmanageda.EditSealManage(Id, SealName, SealKind, SealPurpose, SealBorrowDate, SealBackDate, SealRemark, SealDepartment, StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查看所有印章
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllSealManage(int Id, int Enterprise_ID)
        {
            // Id is forwarded with Enterprise_ID even though the method lists records; any
            // filtering on it is not done here.
            SealManageDA sealda = new SealManageDA();
            try
            {
                // The return sits inside the try. Every path either returns this result or throws
                // from the catch, so no other return is needed.
                return sealda.GetAllSealManage(Id, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion
    }
}
