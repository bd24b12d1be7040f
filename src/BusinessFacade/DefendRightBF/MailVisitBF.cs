/*
 * Forwards mail-and-visit records and their attachments to one MailVisitDA object that each
 * MailVisitBF creates for itself. Every method passes its arguments through unchanged and returns
 * the data layer's result as it comes back, with no validation or transformation. Exceptions
 * raised by the data layer are caught and rethrown to the caller. Single records and attachments
 * are addressed by string IDs (VID, MVID, AttachID), while listing and searching are scoped by an
 * integer EnterPrise_ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.DataAccess.DefendRightDA;
using Quavador.BraroVan.DradeVio.Model;
using Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.DefendRightBF
{
    /// <summary>
    /// MailVisitBF 的摘要说明
    /// </summary>
    public class MailVisitBF
    {
        /// <summary>
        /// Created along with the facade and used by every method in this class, so each
        /// MailVisitBF talks to its own MailVisitDA.
        /// </summary>
        MailVisitDA mda = new MailVisitDA();
        XinfangOfficeDA XFda = new XinfangOfficeDA();

        #region 附件
        /// <summary>
        /// 给来信来访添加一个附件
        /// </summary>
        /// <param name="AttachName"></param>
        /// <param name="MVID">来信来访对应的ID</param>
        /// <param name="TrueName"></param>
        public void AddAttach(string AttachName, string MVID, string TrueName)
        {
            try
            {
                // MVID ties the new attachment to its mail-visit record; AttachName, MVID and
                // TrueName are handed on in the same order they arrive.
                mda.AddAttach(AttachName, MVID, TrueName);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception so the failure still reaches the caller; nothing
                // is logged or wrapped here.
                throw ex;
            }
        }

        /// <summary>
        /// 根据附件ID获得一个附件
        /// </summary>
        /// <param name="AttachID">附件ID</param>
        /// <returns></returns>
        public DataTable GetAttachByAttachID(string AttachID)
        {
            // Assigned only inside the try, so the return below runs only after the data call has
            // succeeded.
            DataTable dt;
            try
            {
                dt = mda.GetAttachByAttachID(AttachID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 根据来信来访ID获得来信来访附件
        /// </summary>
        /// <param name="VID"></param>
        /// <returns></returns>
        public DataTable GetAttachByVID(string VID)
        {
            DataTable dt;
            try
            {
                // Returns MailVisitDA's table for VID unchanged; an empty result is passed back as
                // it is.
                dt = mda.GetAttachByVID(VID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 根据附件ID删除附件
        /// </summary>
        /// <param name="AttachID">附件ID</param>
        public void DelAttchByAttchID(string AttachID)
        {
            try
            {
                // Callers use this facade spelling, which differs from the data-layer method name
                // it forwards to.
                mda.DelAttachByAttachID(AttachID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 来信来访
        /// <summary>
        /// 添加来信来访
        /// </summary>
        /// <param name="Visit">来信来访实例</param>
        public void AddMailVisit(MailVisitModel Visit, int EnterPrise_ID)
        {
            try
            {
                // The enterprise comes from the separate EnterPrise_ID argument and not from the
                // model, so the caller decides which enterprise the record is stored under.
                mda.AddMailVisit(Visit, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除来信来访
        /// </summary>
        /// <param name="VID"></param>
        public void DelMailVisit(string VID)
        {
            try
            {
                // Only VID is forwarded; attachments are handled by their own methods in the
                // region above.
                mda.DelMailVisit(VID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获得企业的所有来信来访
        /// </summary>
        /// <param name="EnterPrise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllMailVisit(int EnterPrise_ID)
        {
            try
            {
                // Returning from inside the try gives the same result as the dt pattern used
                // elsewhere, and a failure still leaves through the catch.
                return mda.GetAllMailVisit(EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches one record by VID and returns the data layer's table as is.
        /// </summary>
        public DataTable GetSingleMailVisit(string VID)
        {
            try
            {
                return mda.GetSingleMailVisit(VID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateMailVisit(MailVisitModel Visit)
        {
            try
            {
                // The model alone is passed; unlike AddMailVisit, no enterprise ID goes with the
                // update.
                mda.UpdateMailVisit(Visit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 来信来访查询
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="name"></param>
        /// <param name="EnterPrise_ID"></param>
        /// <returns></returns>
        public DataTable MailVisitSearch(string beginDate, string endDate, string name, int EnterPrise_ID)
        {
            DataTable dt;
            try
            {
                // The date bounds and name are not parsed or checked here; they go to
                // MailVisitDA.MailVisitSearch as raw strings, together with the enterprise scope.
                dt = mda.MailVisitSearch(beginDate, endDate, name, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
    }
}
