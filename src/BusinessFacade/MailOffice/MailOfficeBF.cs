/*
 * Serves mail-inquiry records through two data-access objects: MailOfficeDA handles the inquiry
 * rows, and XinfangOfficeDA handles their attachments. Every method forwards in one call with no
 * catch, so exceptions reach the caller directly. The only work done here is turning Guid ids into
 * strings for the attachment calls, stamping the current time and converting the report year to a
 * number.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.MailOffice;
using Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.MailOffice
{
    public class MailOfficeBF
    {
        /// <summary>
        /// Attachment storage shared with the Xinfang office code; attachments are keyed by the
        /// inquiry's Guid as a string plus the atype value the caller passes.
        /// </summary>
        XinfangOfficeDA XFda = new XinfangOfficeDA();
        MailOfficeDA da = new MailOfficeDA();
        
        #region Add
        /// <summary>
        /// 添加函询信息
        /// </summary>
        public void AddItem(Guid MailID, DateTime Receive, string Channel, string Mailfrom, string MailBody, string Dept, string Leader, DateTime Require, 
            DateTime Report, string Reply, string Comment, string Repeat, string ZDSJ)
        {
            da.AddItem(MailID, Receive, Channel, Mailfrom, MailBody, Dept, Leader, Require, Report, Reply, Comment,Repeat, ZDSJ);
        }

        /// <summary>
        /// 添加附件信息
        /// </summary>
        public void InsertAttach(Guid id, string TrueName, string RandomName, string atype)
        {
            // id.ToString() gives the standard hyphenated Guid form, and the upload time comes
            // from DateTime.Now on the server, not from the caller.
            XFda.InsertAttach(id.ToString(), TrueName, RandomName, DateTime.Now, atype);
        }
        #endregion

        #region Del
        /// <summary>
        /// 删除附件
        /// </summary>
        public void DelAttchByAttchID(int AttachID)
        {
            XFda.DelAttchByAttchID(AttachID);
        }
        #endregion

        #region Get
        /// <summary>
        /// 获得附件
        /// </summary>
        public DataTable GetAttachByAttachID(int AttachID)
        {
            return XFda.GetAttachByAttachID(AttachID);
        }
        
        /// <summary>
        /// 获得附件信息
        /// </summary>
        public DataTable GetAttachByDocID(Guid ID,string atype)
        {
            // The lookup key must match what InsertAttach stored, and it does, because both
            // methods convert the Guid with the same default ToString format.
            return XFda.GetAttachByDocID(ID.ToString(), atype);
        }

        /// <summary>
        /// 获取函询信息
        /// </summary>
        public DataTable GetAllitems()
        {
            return da.GetAllitems();
        }

        /// <summary>
        /// 获得来函来件类型信息
        /// </summary>
        public DataTable GetChannel()
        {
            return da.GetChannel();
        }

        public DataTable GetItemsbyChannel(string querystr)
        {
            return da.GetItemsbyChannel(querystr);
        }
        /// <summary>
        /// 获取承办部门信息
        /// </summary>
        public object GetDept()
        {
            // Declared as object rather than DataTable, so callers cast or bind it as whatever
            // MailOfficeDA.GetDept returns.
            return da.GetDept();
        }

        /// <summary>
        /// 根据编号获得函询信息
        /// </summary>
        public DataTable GetItemforID(Guid guid)
        {
            return da.GetItemforID(guid);
        }

        /// <summary>
        /// 检索函询信息
        /// </summary>
        public DataTable Search(DateTime begindate, DateTime enddate, string sfrname)
        {
            return da.Search(begindate, enddate, sfrname);
        }
        #endregion

        #region Del
        /// <summary>
        /// 根据编号删除函询
        /// </summary>
        public void DelItemByID(Guid DelID)
        {
            da.DelItemByID(DelID);
        }
        #endregion

        /// <summary>
        /// 获得所有流转状态列表
        /// </summary>
        public DataTable GetAllZDSJ()
        {
            return da.GetAllZDSJ();
        }

        public DataTable GetLast7Day()
        {
            // The reference moment is DateTime.Now at the time of the call, so results depend on
            // the server clock; MailOfficeDA decides how the seven days are counted back from it.
            return da.GetLast7Day(System.DateTime.Now);
        }

        #region Update

        /// <summary>
        /// 修改函询信息
        /// </summary>
        public void UpdateItemByID(Guid MailID, DateTime Receive, string Channel, string Mailfrom, string MailBody, string Dept, string Leader, DateTime Require,
            DateTime Report, string Reply, string Comment, string Repeat, string ZDSJ)
        {
            da.UpdateItemByID(MailID, Receive, Channel, Mailfrom, MailBody, Dept, Leader, Require, Report, Reply, Comment, Repeat, ZDSJ);
        }
        #endregion

        #region Report
        /// <summary>
        /// 获得统计函件信息
        /// </summary>
        /// <param name="year"></param>
        public DataTable GetReport2(string year)
        {
            // Convert.ToInt32 turns a null year into 0 and throws FormatException for text that is
            // not an integer, before MailOfficeDA is ever called.
            return da.GetReport2(Convert.ToInt32(year));
        }

        #endregion
    }
}
