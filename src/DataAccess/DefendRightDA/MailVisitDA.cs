/*
 * Handles rights-protection letters and visits in MailVisit and their attachments in
 * MailVisitAttach, joined by VID. AddMailVisit fills in a missing VID before inserting, so
 * afterwards the caller's model holds the key that AddAttach needs. The full list and the search
 * share one query in MailVisitSearch. Attachments are added with their own GUID and are listed by
 * VID or fetched and deleted by AttachID.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.DefendRightDA
{
    /// <summary>
    /// 维权来信来访 数据访问类
    /// </summary>
    public class MailVisitDA
    {
        /// <summary>
        /// 添加来信来访；Visit.VID 为空时生成
        /// </summary>
        public void AddMailVisit(MailVisitModel Visit, int EnterPrise_ID)
        {
            // The new key is written back into the passed model, so after the call Visit.VID holds
            // the generated GUID text; a VID that is already set is kept.
            if (string.IsNullOrEmpty(Visit.VID)) Visit.VID = Guid.NewGuid().ToString();
            SQLHelper.ExecuteNonQuery("insert into MailVisit(VID,Name,VisitDate,Content,Result,EnterPrise_ID) values(@VID,@Name,@VisitDate,@Content,@Result,@EnterPrise_ID)",
                "@VID", Visit.VID, "@Name", Visit.Name, "@VisitDate", Visit.VisitDate, "@Content", Visit.Content, "@Result", Visit.Result, "@EnterPrise_ID", EnterPrise_ID);
        }

        public void UpdateMailVisit(MailVisitModel Visit)
        {
            // The row is chosen by VID alone, and EnterPrise_ID is not in the set list, so an
            // update never moves a record to another enterprise.
            SQLHelper.ExecuteNonQuery("update MailVisit set Name=@Name,VisitDate=@VisitDate,Content=@Content,Result=@Result where VID=@VID",
                "@VID", Visit.VID, "@Name", Visit.Name, "@VisitDate", Visit.VisitDate, "@Content", Visit.Content, "@Result", Visit.Result);
        }

        public void DelMailVisit(string VID)
        {
            // This statement removes only the MailVisit row; attachment rows are deleted one at a
            // time by DelAttachByAttachID.
            SQLHelper.ExecuteNonQuery("delete from MailVisit where VID=@VID", "@VID", VID);
        }

        public DataTable GetAllMailVisit(int EnterPrise_ID)
        {
            // Empty dates and name put no limit on the search, so all of the enterprise's records
            // come back, newest VisitDate first.
            return MailVisitSearch("", "", "", EnterPrise_ID);
        }

        public DataTable GetSingleMailVisit(string VID)
        {
            return SQLHelper.ExecuteDataTable("select * from MailVisit where VID=@VID", "@VID", VID);
        }

        /// <summary>
        /// 按来信来访日期范围、姓名查询，空条件不限
        /// </summary>
        public DataTable MailVisitSearch(string beginDate, string endDate, string name, int EnterPrise_ID)
        {
            // Null dates and name become "" before binding, and the dates are bound as @Start and
            // @End. The name test is a substring match that reads a NULL Name as '', so an empty
            // name keeps every row and "abc" matches "xabcy".
            return SQLHelper.ExecuteDataTable("select * from MailVisit where EnterPrise_ID=@EnterPrise_ID" + SQLHelper.DateBetween("VisitDate")
                + " and ifnull(Name,'') like '%'||@Name||'%' order by VisitDate desc",
                "@EnterPrise_ID", EnterPrise_ID, "@Start", beginDate ?? "", "@End", endDate ?? "", "@Name", name ?? "");
        }

        public void AddAttach(string AttachName, string MVID, string TrueName)
        {
            // Each attachment gets a new GUID as AttachID, and MVID is stored as its VID to link
            // it to a letter or visit.
            SQLHelper.ExecuteNonQuery("insert into MailVisitAttach(AttachID,VID,AttachName,TrueName) values(@AttachID,@VID,@AttachName,@TrueName)",
                "@AttachID", Guid.NewGuid(), "@VID", MVID, "@AttachName", AttachName, "@TrueName", TrueName);
        }

        public DataTable GetAttachByAttachID(string AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from MailVisitAttach where AttachID=@AttachID", "@AttachID", AttachID);
        }

        public DataTable GetAttachByVID(string VID)
        {
            // Returns every attachment of one letter or visit, ordered by TrueName.
            return SQLHelper.ExecuteDataTable("select * from MailVisitAttach where VID=@VID order by TrueName", "@VID", VID);
        }

        public void DelAttachByAttachID(string AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from MailVisitAttach where AttachID=@AttachID", "@AttachID", AttachID);
        }
    }
}
