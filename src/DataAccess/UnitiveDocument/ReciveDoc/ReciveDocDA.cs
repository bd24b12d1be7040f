/*
 * Data access for received documents: one DocReciveInfo row per document, one DocReciveStep row
 * per recipient per batch, and DocReciveFile rows for attached files. Sending a batch inserts its
 * recipients and sets the document's ReciveStatus to 1 and its StepID to that batch number. Each
 * later opinion or return upserts the reviewer's step row and may send a next batch numbered one
 * higher than the passed step. A document becomes finished (2) only through an approval with no
 * next batch while no step row is still pending, and the listing queries all extend the Info or
 * Step prefixes with a where condition.
 */
using System;
using System.Data;
using static Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.DocSql;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.ReciveDoc
{
    /// <summary>
    /// 收文 数据访问类。ReciveStatus：0 登记未发送，1 流转中，2 办结；
    /// 每批（StepID）的接收人一人一行（DocReciveStep），IsPostil：0 待批，1 已批，2 退回
    /// </summary>
    public class ReciveDocDA
    {
        /// <summary>
        /// Column order shared by AddDocInfo and UpdateDocInfo; their value arguments follow it
        /// after ReciveID (and after EventID on insert).
        /// </summary>
        private const string Cols = "ReciveNo,ReciveStatus,ReciveDate,ComeUnits,FileNo,TimeSpan,FileTitle,Confidential,Remarks,Staff_ID,OrderID,Enterprise_ID";
        /// <summary>
        /// Ends with an open where clause that List completes. The left join keeps documents whose
        /// registering staff row is missing, with RealName null.
        /// </summary>
        private const string Info = "select i.*,s.RealName from DocReciveInfo i left join Staff s on s.Staff_ID=i.Staff_ID where ";
        /// <summary>
        /// The inner join drops step rows whose document is gone and exposes i.StepID, so callers
        /// can compare a step row with the document's current batch.
        /// </summary>
        private const string Step = "select t.*,s.RealName,i.FileTitle,i.ReciveNo from DocReciveStep t join DocReciveInfo i on i.ReciveID=t.ReciveID left join Staff s on s.Staff_ID=t.Staff_ID where ";

        public void AddDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits, string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID, int OrderID, string EventID, int Enterprise_ID)
        {
            SQLHelper.Save("DocReciveInfo", null, true, ("ReciveID,EventID," + Cols).Split(','), ReciveID, EventID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits, FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, OrderID, Enterprise_ID);
        }

        public void UpdateDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits, string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID, int OrderID, int Enterprise_ID)
        {
            // EventID is written only by AddDocInfo, and this column list leaves it out.
            SQLHelper.Save("DocReciveInfo", "ReciveID", false, ("ReciveID," + Cols).Split(','), ReciveID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits, FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, OrderID, Enterprise_ID);
        }

        public void DeleteDocInfo(string ReciveID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocReciveInfo where ReciveID=@R", "@R", ReciveID);
        }

        /// <summary>删除收文及其流转记录</summary>
        public void DelRuningDoc(string ReciveID)
        {
            // Both deletes run in one command text with the same @R; DeleteDocInfo, by contrast,
            // removes only the info row and leaves its step rows.
            SQLHelper.ExecuteNonQuery("delete from DocReciveInfo where ReciveID=@R; delete from DocReciveStep where ReciveID=@R", "@R", ReciveID);
        }

        private static DataTable List(string cond, params object[] p)
        {
            // Sorted by OrderID ascending, then newest ReciveDate first among documents with the
            // same OrderID.
            return SQLHelper.ExecuteDataTable(Info + cond + " order by i.OrderID,i.ReciveDate desc", p);
        }

        /// <summary>未发送的收文</summary>
        public DataTable GetAllDocOutSide(int Enterprise_ID)
        {
            return List("i.Enterprise_ID=@E and i.ReciveStatus=0", "@E", Enterprise_ID);
        }

        /// <summary>已发送的（历史）收文</summary>
        public DataTable GetAllHDocOutSide(int Enterprise_ID)
        {
            return List("i.Enterprise_ID=@E and i.ReciveStatus>0", "@E", Enterprise_ID);
        }

        public DataTable GetAllRuningDoc(int Enterprise_ID)
        {
            return List("i.Enterprise_ID=@E and i.ReciveStatus=1", "@E", Enterprise_ID);
        }

        public DataTable GetSingleDocInfo(string ReciveID)
        {
            return List("i.ReciveID=@R", "@R", ReciveID);
        }

        public DataTable GetAllDocInfo()
        {
            // The condition "1" is true for every row, so this returns all documents of all units.
            return List("1");
        }

        public DataTable GetAllDocByEventID(string EventID)
        {
            return List("i.EventID=@E", "@E", EventID);
        }

        /// <summary>查询已办结的收文；空条件不限</summary>
        public DataTable SearchFinishRuningDoc(string FileTitle, string ReciveNo, string StartTime, string EndTime, int Enterprise_ID)
        {
            // Only finished documents (status 2) are searched. Null terms become "" so the like
            // test matches everything, ifnull lets null titles and numbers match an empty term,
            // and SQLHelper.DateBetween adds the ReciveDate range on @St and @En.
            return List("i.Enterprise_ID=@E and i.ReciveStatus=2 and ifnull(i.FileTitle,'') like '%'||@T||'%' and ifnull(i.ReciveNo,'') like '%'||@N||'%'" + SQLHelper.DateBetween("i.ReciveDate", "@St", "@En"),
                "@E", Enterprise_ID, "@T", FileTitle ?? "", "@N", ReciveNo ?? "", "@St", StartTime ?? "", "@En", EndTime ?? "");
        }

        /// <summary>发给第一批接收人</summary>
        public void SendDocInfo(string ReciveID, string Staff_IDStr)
        {
            Send(ReciveID, 1, Staff_IDStr);
        }

        private static void Send(string id, int step, string ids)
        {
            // The insert is handed to ExecuteEach with the comma-separated ids bound through
            // @Staff_ID, and ReceiveTime is set to local now. insert or ignore skips a recipient
            // already in this batch, since the unique key on (ReciveID,StepID,Staff_ID) that
            // Postil's upsert relies on rejects the duplicate.
            SQLHelper.ExecuteEach(ids, "@Staff_ID", "insert or ignore into DocReciveStep(ReciveID,StepID,Staff_ID,ReceiveTime) values(@R,@S,@Staff_ID," + Now + ")", "@R", id, "@S", step);
            // Runs after the inserts and moves the document to this batch; GetNextStep,
            // GetMydDocument and AddExamine read this StepID. Status is set to 1 even if it was 2
            // before.
            SQLHelper.ExecuteNonQuery("update DocReciveInfo set ReciveStatus=1,StepID=@S where ReciveID=@R", "@R", id, "@S", step);
        }

        /// <summary>批审：记下 Staff_ID 在第 StepID 批的意见，发给下一批 Staff_IDStr；
        /// 没有下一批且无人待批时办结。返回仍待批的人数</summary>
        public int PostilDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr, string PostilDesc)
        {
            // Example: with two people pending in batch 1 and no next batch, the first approval
            // leaves one pending and returns 1; the second returns 0 and marks the document
            // finished.
            return Postil(Staff_ID, ReciveID, StepID, Staff_IDStr, PostilDesc, 1);
        }

        /// <summary>退回：意见记为退回，发给 Staff_IDStr</summary>
        public void BackDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr, string PostilDesc)
        {
            // With an empty Staff_IDStr nothing is sent and ReciveStatus is left as it is, because
            // only approvals (state 1) can finish a document.
            Postil(Staff_ID, ReciveID, StepID, Staff_IDStr, PostilDesc, 2);
        }

        /// <summary>领导批示：在当前批次批审</summary>
        public void AddExamine(string Staff_ID, string ReciveID, string Staff_IDStr, string PostilDesc)
        {
            // Uses the document's stored StepID; for an unknown ReciveID, Number gives 0, so the
            // opinion is stored under batch 0 and any next batch becomes 1.
            Postil(Staff_ID, ReciveID, GetStepIDByDocID(ReciveID), Staff_IDStr, PostilDesc, 1);
        }

        private static int Postil(string staff, string id, int step, string next, string desc, int state)
        {
            // This is a SQLite upsert: a recipient already in the batch has IsPostil, PostilDesc
            // and PostilTime overwritten, while someone not sent this batch gets a new row with no
            // ReceiveTime. The conflict target requires a unique index on
            // (ReciveID,StepID,Staff_ID).
            SQLHelper.ExecuteNonQuery("insert into DocReciveStep(ReciveID,StepID,Staff_ID,IsPostil,PostilDesc,PostilTime) values(@R,@S,@Staff,@P,@D," + Now + ") on conflict(ReciveID,StepID,Staff_ID) do update set IsPostil=@P,PostilDesc=@D,PostilTime=" + Now,
                "@R", id, "@S", step, "@Staff", staff, "@P", state, "@D", desc);
            // A next list counts only if something other than commas and spaces remains, so ","
            // behaves like no next batch. The next batch is numbered from the passed step, not
            // from the stored StepID.
            if ((next ?? "").Trim(',', ' ') != "")
            {
                Send(id, step + 1, next);
            }
            else if (state == 1)
            {
                // The not exists test looks at every batch of the document, so it stays in flow
                // while anyone anywhere still has IsPostil 0.
                SQLHelper.ExecuteNonQuery("update DocReciveInfo set ReciveStatus=2 where ReciveID=@R and not exists(select 1 from DocReciveStep where ReciveID=@R and IsPostil=0)", "@R", id);
            }
            // This is counted after any send, so recipients who were just sent are included in the
            // returned number.
            return Number("select count(*) from DocReciveStep where ReciveID=@R and IsPostil=0", "@R", id);
        }

        /// <summary>已办结时为 1</summary>
        public int ReciveIDIsPass(string ReciveID)
        {
            // Counts rows that have status 2, so the result is non-zero only once the document is
            // finished.
            return Number("select count(*) from DocReciveInfo where ReciveID=@R and ReciveStatus=2", "@R", ReciveID);
        }

        /// <summary>删除该批未批的人</summary>
        public void DelNextstr(string ReciveID, int StepID)
        {
            // Rows that already hold an opinion or a return are kept; only pending rows of that
            // batch go.
            SQLHelper.ExecuteNonQuery("delete from DocReciveStep where ReciveID=@R and StepID=@S and IsPostil=0", "@R", ReciveID, "@S", StepID);
        }

        public DataTable GetAllBackStep(string ReciveID)
        {
            // Gives the distinct batch numbers in which at least one recipient returned the
            // document, in ascending order.
            return SQLHelper.ExecuteDataTable("select distinct StepID from DocReciveStep where ReciveID=@R and IsPostil=2 order by StepID", "@R", ReciveID);
        }

        public int GetStepIDByDocID(string ReciveID)
        {
            return Number("select StepID from DocReciveInfo where ReciveID=@R", "@R", ReciveID);
        }

        /// <summary>当前批次加 1，返回新批次</summary>
        public int GETNowStep(string ReciveID)
        {
            // The update yields no rows, so the scalar comes from the following select; for
            // example, StepID 2 becomes 3 and 3 is returned. No step rows are created here.
            return Number("update DocReciveInfo set StepID=StepID+1 where ReciveID=@R; select StepID from DocReciveInfo where ReciveID=@R", "@R", ReciveID);
        }

        private static DataTable AtStep(string id, int step, string cond)
        {
            // A negative step compares against the document's current i.StepID instead of @S,
            // which stays bound but unused. cond goes after the step test, so it must start with "
            // and ".
            return SQLHelper.ExecuteDataTable(Step + "t.ReciveID=@R and t.StepID=" + (step < 0 ? "i.StepID" : "@S") + cond, "@R", id, "@S", step);
        }

        /// <summary>当前批次的接收人</summary>
        public DataTable GetNextStep(string ReciveID)
        {
            // -1 picks the current-batch branch in AtStep.
            return AtStep(ReciveID, -1, "");
        }

        public DataTable GetStep(string ReciveID, int StepID)
        {
            return AtStep(ReciveID, StepID, "");
        }

        /// <summary>
        /// This runs the same query as GetStep.
        /// </summary>
        public DataTable GetReceiver(string ReciveID, int Step)
        {
            return AtStep(ReciveID, Step, "");
        }

        /// <summary>该批未批的人</summary>
        public DataTable GetNextStaffstr(string ReciveID, int StepID)
        {
            return AtStep(ReciveID, StepID, " and t.IsPostil=0");
        }

        public DataTable GetPostiler(string ReciveID, int StepID)
        {
            return AtStep(ReciveID, StepID, " and t.IsPostil=1");
        }

        /// <summary>该批的意见（已批与退回）</summary>
        public DataTable GetPostilByStepID(string ReciveID, int StepID)
        {
            return AtStep(ReciveID, StepID, " and t.IsPostil>0");
        }

        /// <summary>该批接收人的员工信息</summary>
        public DataTable GetStaffByStepID(string ReciveID, int Step)
        {
            return SQLHelper.ExecuteDataTable("select s.* from Staff s join DocReciveStep t on t.Staff_ID=s.Staff_ID where t.ReciveID=@R and t.StepID=@S", "@R", ReciveID, "@S", Step);
        }

        /// <summary>经办过的所有员工</summary>
        public DataTable GetSumStepStaffByDocID(string ReciveID)
        {
            return SQLHelper.ExecuteDataTable("select distinct t.Staff_ID,s.RealName from DocReciveStep t left join Staff s on s.Staff_ID=t.Staff_ID where t.ReciveID=@R", "@R", ReciveID);
        }

        /// <summary>待办：当前批次中待我批的流转中收文</summary>
        public DataTable GetMydDocument(string StaffID)
        {
            // t.StepID=i.StepID hides pending rows left over from earlier batches, and
            // ReciveStatus=1 hides documents that are not in flow.
            return SQLHelper.ExecuteDataTable(Step + "t.Staff_ID=@S and t.IsPostil=0 and t.StepID=i.StepID and i.ReciveStatus=1 order by t.ReceiveTime desc", "@S", StaffID);
        }

        /// <summary>我的批示（意见）</summary>
        public DataTable GetMyPostil(string StaffID)
        {
            return SQLHelper.ExecuteDataTable(Step + "t.Staff_ID=@S and t.IsPostil>0 order by t.PostilTime desc", "@S", StaffID);
        }

        /// <summary>我批过的收文</summary>
        public DataTable GetMyPostiled(string StaffID)
        {
            // Matches documents where the staff member approved or returned in any batch.
            return List("i.ReciveID in (select ReciveID from DocReciveStep where Staff_ID=@S and IsPostil>0)", "@S", StaffID);
        }

        /// <summary>我登记的、已有人批过的收文</summary>
        public DataTable GetPostiledDocument(string StaffID)
        {
            // Any approval (IsPostil=1) by anyone counts; a document that has only returns does
            // not.
            return List("i.Staff_ID=@S and i.ReciveID in (select ReciveID from DocReciveStep where IsPostil=1)", "@S", StaffID);
        }

        public void AddFiles(string FileID, string ReciveID, string FileName, int FileSize, string FilePath)
        {
            SQLHelper.Save("DocReciveFile", null, true, "FileID,ReciveID,FileName,FileSize,FilePath".Split(','), FileID, ReciveID, FileName, FileSize, FilePath);
        }

        public void DelFiles(string FileID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocReciveFile where FileID=@F", "@F", FileID);
        }

        public DataTable GetAllFiles(string ReciveID)
        {
            // Orders by SQLite's rowid, since this table has no date column to sort by.
            return SQLHelper.ExecuteDataTable("select * from DocReciveFile where ReciveID=@R order by rowid", "@R", ReciveID);
        }

        public DataTable GetSingleFiles(string FileID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocReciveFile where FileID=@F", "@F", FileID);
        }
    }
}
