/*
 * Wraps archive and loan records around a single ArchivesInfoDA instance, forwarding every
 * argument unchanged and returning its DataTable results. Each method puts the data-layer call in
 * a try block whose catch rethrows the same exception object, so failures reach the caller instead
 * of being swallowed or turned into an empty result. Queries are scoped by an integer enterprise
 * ID, while deletes and the attachment lookup take only a string ID. Archive records travel as an
 * ArichivalModel object; loan and return updates pass individual fields, with dates and state kept
 * as strings.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ArchivesManagement;
using Quavador.BraroVan.DradeVio.Model;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ArchivesManagement
{
    public class ArchivalInfoBF
    {
        /// <summary>
        /// Shared by all methods of one ArchivalInfoBF instance; a new instance gets its own
        /// data-access object.
        /// </summary>
        ArchivesInfoDA da = new ArchivesInfoDA();
        /// <summary>
        /// 获得档案信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetArchivalInfo(int EnterPrise_ID)
        {
            // Left unassigned until the call succeeds; the final return still compiles because the
            // catch always throws.
            DataTable dt;

            try
            {
                dt = da.GetArchivalInfo(EnterPrise_ID);
            }
            catch (Exception ex)
            {
                // Rethrows the caught object itself, so callers see the data layer's exception
                // type and message.
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 搜索档案信息
        /// </summary>
        /// <returns></returns>
        public DataTable SearchArchivalInfo(string RollName, string State, int EnterPrise_ID)
        {
            DataTable dt;

            try
            {
                // Roll name and state are passed as given, so this method puts no rule on empty or
                // null filters.
                dt = da.SearchArchivalInfo(RollName, State,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 按状态查询档案信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetArchivalInfoByState(string ID, string State, int EnterPrise_ID)
        {
            DataTable dt;

            try
            {
                // ID and state are forwarded together with the enterprise ID, with no check here
                // on either string.
                dt = da.GetArchivalInfoByState(ID, State,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 按ID号查询档案信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetArchivalInfoById(string ID, int EnterPrise_ID)
        {
            DataTable dt;

            try
            {
                dt = da.GetArchivalInfoById(ID,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 查询借出管理信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetLendManagement(string RollName,string LendPeople,string LendDate, int EnterPrise_ID)
        {
            DataTable dt;

            try
            {
                // LendDate is a string filter and is not parsed here, so its format goes to the
                // data layer exactly as the caller wrote it.
                dt = da.GetLendManagement(RollName, LendPeople, LendDate, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 按ID号查询借出管理信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetLendManagementById(string ID, string State, int EnterPrise_ID)
        {
            DataTable dt;

            try
            {
                dt = da.GetLendManagementById(ID, State,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 添加档案信息
        /// </summary>
        /// <returns></returns>
        public void AddArchivalInfo(Quavador.BraroVan.DradeVio.Model.ArichivalModel Archival)
        {
            try
            {
                // The model object is handed over as is; this layer does not validate its fields.
                da.AddArchivalInfo(Archival);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改档案信息
        /// </summary>
        /// <returns></returns>
        public void UpdateArchivalInfo(Quavador.BraroVan.DradeVio.Model.ArichivalModel Archival)
        {
            try
            {
                da.UpdateArchivalInfo(Archival);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改借出档案信息
        /// </summary>
        /// <returns></returns>
        public void UpdateLendManagement(string ManageID, string ID, string RollName, string LendPeople, string LendPeriod, int Amount, string LendOperator, string LendDate, string State, int EnterPrise_ID)
        {
            try
            {
                // Amount is the only numeric field; every other loan value, including dates and
                // state, is forwarded as a string in declared order.
                da.UpdateLendManagement(ManageID ,ID , RollName ,LendPeople ,LendPeriod ,Amount ,LendOperator ,LendDate ,State,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改归档档案信息
        /// </summary>
        /// <returns></returns>
        public void UpdateReturnManagement(string ID, string ReturnDate, string State, int EnterPrise_ID)
        {
            try
            {
                // Records a return by ID with a string return date and new state, scoped to the
                // enterprise.
                da.UpdateReturnManagement(ID,ReturnDate,State,EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除档案信息
        /// </summary>
        /// <returns></returns>
        public void DelArchivalInfo(string ID)
        {
            try
            {
                // Deletes by ID alone, with no enterprise ID in the call.
                da.DelArchivalInfo(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除借货管理
        /// </summary>
        /// <returns></returns>
        public void DelLendManagement(string ManageID)
        {
            try
            {
                // Removes a loan record by its ManageID rather than by the archive ID.
                da.DelLendManagement(ManageID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询单项记录的附件信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSingleReportAttach(string id)
        {
            DataTable dt;

            try
            {
                // Looks up attachments for one record by string ID without an enterprise filter.
                dt = da.GetSingleReportAttach(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }


        #region 删除副总件举报附件
        /// <summary>
        /// 删除副总件举报附件
        /// </summary>
        /// <param name="id"></param>
        public void DeleteSingleReportAttach(string id)
        {
            try
            {
                // Deletes attachments by string ID, again without an enterprise filter.
                da.DeleteSingleReportAttach(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
