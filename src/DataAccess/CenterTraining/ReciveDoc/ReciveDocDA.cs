/*
 * Registers incoming documents in CenterReciveDoc, routes them to staff step by step through
 * CenterReciveStep, and keeps their attachments in CenterReciveFile. SendDocInfo adds the first
 * step and sets State 1. Each PostilDocInfo call marks one reader's row read, adds the next step
 * for the staff that reader named, and sets State 2 once no unread row remains. Steps start at 1,
 * and several staff can share a step, each with one row. Most reads start from Doc or Step and
 * append a condition.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.CenterFlowEx;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ReciveDoc
{
    /// <summary>
    /// 培训中心收文 数据访问类：登记、流转（CenterReciveStep 每步每人一行，IsRead 待批阅/已批阅）、附件
    /// State：0 登记，1 流转中，2 办结
    /// </summary>
    public class ReciveDocDA
    {
        /// <summary>
        /// Registration columns. AddDocInfo appends EventID after Enterprise_ID, and the value
        /// lists follow this order, not the methods' parameter order.
        /// </summary>
        private const string Cols = "ReciveID,ReciveNo,ReciveStatus,ReciveDate,ComeUnits,FileNo,TimeSpan,FileTitle,Confidential,Remarks,Staff_ID,OrderID,Enterprise_ID";
        /// <summary>
        /// Ends in 'where ' for the caller's condition. RealName is the name of the staff member
        /// who registered the document.
        /// </summary>
        private const string Doc = "select d.*,s.RealName from CenterReciveDoc d left join Staff s on s.Staff_ID=d.Staff_ID where ";
        private const string Step = "select r.*,s.RealName from CenterReciveStep r left join Staff s on s.Staff_ID=r.Staff_ID where r.ReciveID=@ID and r.StepID=@Step";

        public void AddDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits, string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID, int OrderID, string EventID, int Enterprise_ID)
        {
            // EventID comes before Enterprise_ID in the parameters but after it here, matching the
            // column list.
            SQLHelper.Save("CenterReciveDoc", null, true, (Cols + ",EventID").Split(','), ReciveID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits, FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, OrderID, Enterprise_ID, EventID);
        }

        public void UpdateDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits, string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID, int OrderID, int Enterprise_ID)
        {
            // EventID is not in Cols, so an update does not write it.
            SQLHelper.Save("CenterReciveDoc", "ReciveID", false, Cols.Split(','), ReciveID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits, FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, OrderID, Enterprise_ID);
        }

        public void DeleteDocInfo(string ReciveID)
        {
            CentreRecordSql.Del("CenterReciveDoc", "ReciveID", ReciveID);
        }

        /// <summary>
        /// 删除运行中的公文及其流转记录
        /// </summary>
        public void DelRuningDoc(string ReciveID)
        {
            // Step rows are deleted before the document in the same batch, so no step rows remain
            // for the removed ReciveID.
            SQLHelper.ExecuteNonQuery("delete from CenterReciveStep where ReciveID=@ID;delete from CenterReciveDoc where ReciveID=@ID", "@ID", ReciveID);
        }

        /// <summary>
        /// 发文转来的外部文件
        /// </summary>
        public DataTable GetAllDocOutSide()
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.FromDoc_ID is not null order by d.ReciveDate desc");
        }

        public DataTable GetSingleDocInfo(string ReciveID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.ReciveID=@ID", "@ID", ReciveID);
        }

        public DataTable GetAllDocInfo()
        {
            // '1' is an always-true condition that keeps Doc's trailing where valid.
            return SQLHelper.ExecuteDataTable(Doc + "1 order by d.ReciveDate desc");
        }

        public DataTable GetMydDocument(string StaffID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.Staff_ID=@ID order by d.ReciveDate desc", "@ID", StaffID);
        }

        public DataTable GetMyPostiled(string StaffID)
        {
            // Documents in which this staff member has read at least one step.
            return SQLHelper.ExecuteDataTable(Doc + "d.ReciveID in (select ReciveID from CenterReciveStep where Staff_ID=@ID and IsRead=1) order by d.ReciveDate desc", "@ID", StaffID);
        }

        /// <summary>
        /// 已办结、由我登记或经我流转的收文
        /// </summary>
        public DataTable GetPostiledDocument(string StaffID)
        {
            // @ID is bound once and used twice. A finished document qualifies if this staff member
            // registered it or has any step row for it, read or not.
            return SQLHelper.ExecuteDataTable(Doc + "d.State=2 and (d.Staff_ID=@ID or d.ReciveID in (select ReciveID from CenterReciveStep where Staff_ID=@ID)) order by d.ReciveDate desc", "@ID", StaffID);
        }

        public DataTable GetAllRuningDoc(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.Enterprise_ID=@E and d.State=1 order by d.ReciveDate desc", "@E", Enterprise_ID);
        }

        public DataTable SearchFinishRuningDoc(string FileTitle, string ReciveNo, string StartTime, string EndTime, int Enterprise_ID)
        {
            // @Start and @End are bound for the fragment DateBetween appends; nothing else in this
            // SQL uses them. Empty title or number patterns match every row, including rows where
            // those columns are null.
            return SQLHelper.ExecuteDataTable(Doc + "d.Enterprise_ID=@E and d.State=2 and ifnull(d.FileTitle,'') like '%'||@Title||'%' and ifnull(d.ReciveNo,'') like '%'||@No||'%'" + SQLHelper.DateBetween("d.ReciveDate") + " order by d.ReciveDate desc",
                "@E", Enterprise_ID, "@Title", FileTitle ?? "", "@No", ReciveNo ?? "", "@Start", StartTime ?? "", "@End", EndTime ?? "");
        }

        public DataTable GetAllDocByEventID(string EventID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.EventID=@ID order by d.ReciveDate desc", "@ID", EventID);
        }

        /// <summary>
        /// 发送给 Staff_IDStr（逗号分隔）作为下一步，公文进入流转
        /// </summary>
        public void SendDocInfo(string ReciveID, string Staff_IDStr)
        {
            // @Str is reached only through the SentDocDA.Ids prefix, which must give a row source
            // named ids with an Id column. Every new row gets one more than the document's highest
            // StepID: with steps 1 and 2 present they get 3, and with none they get 1. Empty Ids
            // are skipped. insert or ignore drops rows the table's constraints reject instead of
            // failing the batch.
            SQLHelper.ExecuteNonQuery(SentDocDA.Ids + "insert or ignore into CenterReciveStep(ReciveID,StepID,Staff_ID,SendTime) select @ID,(select ifnull(max(StepID),0)+1 from CenterReciveStep where ReciveID=@ID),Id,@Now from ids where Id<>'';"
                + "update CenterReciveDoc set State=1 where ReciveID=@ID", "@ID", ReciveID, "@Str", Staff_IDStr, "@Now", DateTime.Now);
        }

        /// <summary>
        /// 批阅：记下 Staff_ID 在 StepID 的意见，Staff_IDStr 收到 StepID+1；无人待批阅时办结。返回仍待批阅的人数
        /// </summary>
        public int PostilDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr, string PostilDesc)
        {
            // The reader's row is updated first so the State check no longer counts it as unread.
            // New rows go to the caller's StepID+1, not to the document's highest step plus one.
            // ExecuteScalar yields the final select's count, because the update and insert
            // statements return no rows. Example: A and B share step 2. A posts with an empty Str;
            // B is still unread, so State stays 1 and 1 is returned. B posts naming C; C gets step
            // 3 unread, and 1 is returned. C posts with an empty Str; 0 is returned and State
            // becomes 2.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("update CenterReciveStep set IsRead=1,ReadTime=@Now,PostilDesc=@Desc,Staff_IDStr=@Str where ReciveID=@ID and StepID=@Step and Staff_ID=@Staff;"
                + SentDocDA.Ids + "insert or ignore into CenterReciveStep(ReciveID,StepID,Staff_ID,SendTime) select @ID,@Step+1,Id,@Now from ids where Id<>'';"
                + "update CenterReciveDoc set State=case when exists(select 1 from CenterReciveStep where ReciveID=@ID and IsRead=0) then 1 else 2 end where ReciveID=@ID;"
                + "select count(*) from CenterReciveStep where ReciveID=@ID and IsRead=0",
                "@Staff", Staff_ID, "@ID", ReciveID, "@Step", StepID, "@Str", Staff_IDStr, "@Desc", PostilDesc, "@Now", DateTime.Now));
        }

        /// <summary>
        /// 退回重划：Staff_ID 在 StepID 写下意见，公文交给 Staff_IDStr 作为下一步
        /// </summary>
        public void BackDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr, string PostilDesc)
        {
            // Same effect as PostilDocInfo; the unread count it returns is discarded.
            PostilDocInfo(Staff_ID, ReciveID, StepID, Staff_IDStr, PostilDesc);
        }

        /// <summary>
        /// 删除 StepID 之后的步骤
        /// </summary>
        public void DelNextstr(string ReciveID, int StepID)
        {
            // After this, a PostilDocInfo call at StepID writes its StepID+1 rows afresh instead
            // of adding to rows already there.
            SQLHelper.ExecuteNonQuery("delete from CenterReciveStep where ReciveID=@ID and StepID>@Step", "@ID", ReciveID, "@Step", StepID);
        }

        /// <summary>
        /// 是否已办结：1 是，0 否
        /// </summary>
        public int ReciveIDIsPass(string ReciveID)
        {
            // Counts matching finished rows, so it yields 1 for a finished document as long as
            // ReciveID is unique.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from CenterReciveDoc where ReciveID=@ID and State=2", "@ID", ReciveID));
        }

        public DataTable GetNextStep(string ReciveID)
        {
            // The same number SendDocInfo would use for the next step, returned as a one-row
            // table: 1 for a document never sent.
            return SQLHelper.ExecuteDataTable("select ifnull(max(StepID),0)+1 as StepID from CenterReciveStep where ReciveID=@ID", "@ID", ReciveID);
        }

        /// <summary>
        /// 等我批阅的收文
        /// </summary>
        public DataTable GetMyPostil(string StaffID)
        {
            // The inner join drops step rows whose document is gone. RealName is the document's
            // registrant; StepID and SendTime come from the pending step.
            return SQLHelper.ExecuteDataTable("select d.*,s.RealName,r.StepID,r.SendTime from CenterReciveStep r join CenterReciveDoc d on d.ReciveID=r.ReciveID left join Staff s on s.Staff_ID=d.Staff_ID where r.Staff_ID=@ID and r.IsRead=0 order by r.SendTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 该步骤批阅人交给下一步的人员串
        /// </summary>
        public DataTable GetNextStaffstr(string ReciveID, int StepID)
        {
            // Only readers who passed the document on: read rows with a non-empty Staff_IDStr.
            return SQLHelper.ExecuteDataTable("select Staff_ID,Staff_IDStr from CenterReciveStep where ReciveID=@ID and StepID=@Step and IsRead=1 and Staff_IDStr<>''", "@ID", ReciveID, "@Step", StepID);
        }

        public DataTable GetSumStepStaffByDocID(string ReciveID)
        {
            // distinct returns each staff member once, even when they appear in several steps.
            return SQLHelper.ExecuteDataTable("select distinct r.Staff_ID,s.RealName from CenterReciveStep r left join Staff s on s.Staff_ID=r.Staff_ID where r.ReciveID=@ID", "@ID", ReciveID);
        }

        /// <summary>
        /// 各步骤及其人员姓名
        /// </summary>
        public DataTable GetAllBackStep(string ReciveID)
        {
            // One row per step, with its staff names joined by commas. A staff ID with no Staff
            // row adds no name, because group_concat skips nulls.
            return SQLHelper.ExecuteDataTable("select r.StepID,group_concat(s.RealName) as RealName from CenterReciveStep r left join Staff s on s.Staff_ID=r.Staff_ID where r.ReciveID=@ID group by r.StepID order by r.StepID", "@ID", ReciveID);
        }

        public DataTable GetStep(string ReciveID, int StepID)
        {
            return SQLHelper.ExecuteDataTable(Step, "@ID", ReciveID, "@Step", StepID);
        }

        /// <summary>
        /// Same rows as GetStep: every staff member of the step, read or not.
        /// </summary>
        public DataTable GetReceiver(string ReciveID, int Step)
        {
            return GetStep(ReciveID, Step);
        }

        public DataTable GetStaffByStepID(string ReciveID, int Step)
        {
            return GetStep(ReciveID, Step);
        }

        public DataTable GetPostilByStepID(string ReciveID, int StepID)
        {
            // Only staff who have already read the step, earliest reader first.
            return SQLHelper.ExecuteDataTable(Step + " and r.IsRead=1 order by r.ReadTime", "@ID", ReciveID, "@Step", StepID);
        }

        public DataTable GetPostiler(string ReciveID, int StepID)
        {
            return GetPostilByStepID(ReciveID, StepID);
        }

        /// <summary>
        /// 已有人批阅的最后一步
        /// </summary>
        public int GetStepIDByDocID(string ReciveID)
        {
            // Differs from GETNowStep by counting only read rows. With steps 1 and 2 read and step
            // 3 sent but unread, this returns 2 and GETNowStep returns 3.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select ifnull(max(StepID),0) from CenterReciveStep where ReciveID=@ID and IsRead=1", "@ID", ReciveID));
        }

        /// <summary>
        /// 当前步骤（最后一步），未发送为 0
        /// </summary>
        public int GETNowStep(string ReciveID)
        {
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select ifnull(max(StepID),0) from CenterReciveStep where ReciveID=@ID", "@ID", ReciveID));
        }

        public void AddFiles(string FileID, string ReciveID, string FileName, int FileSize, string FilePath)
        {
            // FileID comes from the caller, not from a generated Guid.
            SQLHelper.Save("CenterReciveFile", null, true, "FileID,ReciveID,FileName,FileSize,FilePath".Split(','), FileID, ReciveID, FileName, FileSize, FilePath);
        }

        public void DelFiles(string FileID)
        {
            CentreRecordSql.Del("CenterReciveFile", "FileID", FileID);
        }

        public DataTable GetSingleFiles(string FileID)
        {
            return CentreRecordSql.Single("CenterReciveFile", "FileID", FileID);
        }

        public DataTable GetAllFiles(string ReciveID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterReciveFile where ReciveID=@ID order by FileName", "@ID", ReciveID);
        }
    }
}
