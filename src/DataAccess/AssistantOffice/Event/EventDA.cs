/*
 * Stores chronicle entries (Memorabilia), document records (MemorabiliaFiles) and their
 * attachments (MemorabiliaAttach), and lists staff for selection. The caller supplies the Guid
 * keys for new entries and records, so it knows each key before the insert runs. An attachment
 * points at its record through DatumFilesID, which GetAttach lists by. Most file and attachment
 * calls also require the enterprise to match. Every method is a single SQLHelper statement with
 * named parameters.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Event
{
    /// <summary>
    /// 大事记 数据访问类：大事记(Memorabilia)、资料(MemorabiliaFiles)及其附件(MemorabiliaAttach)
    /// </summary>
    public class EventDA
    {
        public DataTable GetStaffInfo(int Enterprise_ID)
        {
            // The left join keeps staff who have no department. For them Department_Name is null.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.Staff_Name,s.RealName,s.Department_ID,d.Department_Name from Staff s left join Department d on d.Department_ID=s.Department_ID" +
                " where s.Enterprise_ID=@E order by s.OrderID,s.RealName", "@E", Enterprise_ID);
        }

        public void EventDele(Guid MemorabiliaID)
        {
            // Only the Memorabilia row is removed. Document records and attachments live in their
            // own tables and are not touched here.
            SQLHelper.ExecuteNonQuery("delete from Memorabilia where MemorabiliaID=@ID", "@ID", MemorabiliaID);
        }

        public void EventAdd(Guid id, string Title, string Matter, DateTime Date, int Enterprise_ID)
        {
            // The row is keyed by the caller's id, so the same value can be used right away with
            // GetEventByID or UpdateEvent.
            SQLHelper.ExecuteNonQuery("insert into Memorabilia(MemorabiliaID,Title,Matter,Date,Enterprise_ID) values(@ID,@Title,@Matter,@Date,@E)",
                "@ID", id, "@Title", Title, "@Matter", Matter, "@Date", Date, "@E", Enterprise_ID);
        }

        public void UpdateEvent(Guid event_memorabiliaID, string event_title, string event_matter, DateTime event_date, int Enterprise_ID)
        {
            // Both the ID and the enterprise must match. With a different enterprise no row
            // changes, and this method does not report whether a row matched. Enterprise_ID itself
            // is never rewritten.
            SQLHelper.ExecuteNonQuery("update Memorabilia set Title=@Title,Matter=@Matter,Date=@Date where MemorabiliaID=@ID and Enterprise_ID=@E",
                "@ID", event_memorabiliaID, "@Title", event_title, "@Matter", event_matter, "@Date", event_date, "@E", Enterprise_ID);
        }

        public DataTable GetEventByID(Guid gMemorabiliaID)
        {
            return SQLHelper.ExecuteDataTable("select * from Memorabilia where MemorabiliaID=@ID", "@ID", gMemorabiliaID);
        }

        /// <summary>
        /// 按日期区间、标题查询大事记，空条件不限
        /// </summary>
        public DataTable SearchEvent(string StartDate, string EndDate, string EventName)
        {
            // A null title becomes '', so the pattern is '%%'. Together with ifnull on Title,
            // every row then passes the title test, even rows whose title is null. A title of "会"
            // keeps only titles containing it. Null dates are bound as empty strings for the
            // fragment appended by DateBetween. Newest dates come first.
            return SQLHelper.ExecuteDataTable("select * from Memorabilia where ifnull(Title,'') like '%'||@N||'%'" + SQLHelper.DateBetween("Date") + " order by Date desc",
                "@Start", StartDate ?? "", "@End", EndDate ?? "", "@N", EventName ?? "");
        }

        public DataTable GetSingeFiles(string DatumFilesID, int Enterprise_ID)
        {
            // Zero rows when the record belongs to another enterprise.
            return SQLHelper.ExecuteDataTable("select * from MemorabiliaFiles where DatumFilesID=@ID and Enterprise_ID=@E", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }

        public void UpdateFiles(string DatumFilesID, string Title, string Details, DateTime Date, int Enterprise_ID)
        {
            // As with UpdateEvent, the record's enterprise must match, or nothing is updated.
            SQLHelper.ExecuteNonQuery("update MemorabiliaFiles set Title=@Title,Details=@Details,Date=@Date where DatumFilesID=@ID and Enterprise_ID=@E",
                "@ID", DatumFilesID, "@Title", Title, "@Details", Details, "@Date", Date, "@E", Enterprise_ID);
        }

        public void AddFiles(Guid id, string Title, string Details, DateTime Date, int Enterprise_ID)
        {
            // The caller's id becomes DatumFilesID. AddAttach and GetAttach later link attachments
            // by this value.
            SQLHelper.ExecuteNonQuery("insert into MemorabiliaFiles(DatumFilesID,Title,Details,Date,Enterprise_ID) values(@ID,@Title,@Details,@Date,@E)",
                "@ID", id, "@Title", Title, "@Details", Details, "@Date", Date, "@E", Enterprise_ID);
        }

        public void AddAttach(string AttachID, string DatumFilesID, string RandomName, string TrueName, int Enterprise_ID)
        {
            // Both the AttachID and the DatumFilesID link come from the caller. This method does
            // not check that the record exists.
            SQLHelper.ExecuteNonQuery("insert into MemorabiliaAttach(AttachID,DatumFilesID,RandomName,TrueName,Enterprise_ID) values(@ID,@Files,@Random,@True,@E)",
                "@ID", AttachID, "@Files", DatumFilesID, "@Random", RandomName, "@True", TrueName, "@E", Enterprise_ID);
        }

        public DataTable GetSingleAttach(string AttachID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from MemorabiliaAttach where AttachID=@ID and Enterprise_ID=@E", "@ID", AttachID, "@E", Enterprise_ID);
        }

        public void DeleteAttach(string AttachID, int Enterprise_ID)
        {
            // Only the database row is deleted. Nothing here touches anything stored under
            // RandomName.
            SQLHelper.ExecuteNonQuery("delete from MemorabiliaAttach where AttachID=@ID and Enterprise_ID=@E", "@ID", AttachID, "@E", Enterprise_ID);
        }

        public DataTable GetAttach(string DatumFilesID, int Enterprise_ID)
        {
            // Lists all attachments of one record, limited to the enterprise, in no set order.
            return SQLHelper.ExecuteDataTable("select * from MemorabiliaAttach where DatumFilesID=@ID and Enterprise_ID=@E", "@ID", DatumFilesID, "@E", Enterprise_ID);
        }
    }
}
