/*
 * Stores a document flow across several tables. CenterDoc holds the document and CenterDocStep
 * holds each step and its sender. CenterDocReceiver holds each receiver of a step, with IsRead 0
 * (pending) or 1 (reviewed), and CenterDocPostil and CenterDocFile hold comments and attachments.
 * A document counts as sent once it has any receiver row, which is what separates drafts from the
 * sent lists. Sending expands a comma-separated staff list into receiver rows, commenting marks
 * the commenter's pending rows as reviewed, and withdrawing or going back deletes receiver and
 * step rows; the current step is the highest receiver Step_ID.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.CenterFlowEx
{
    /// <summary>
    /// 培训中心发文流转 数据访问类：文档、步骤（发送人）、每步的接收人（IsRead 待批阅/已批阅）、批注、附件
    /// 已发送的文档 = 有接收人的文档，其余是草稿
    /// </summary>
    public class SentDocDA
    {
        /// <summary>
        /// 把逗号分隔的员工ID串 @Str 拆成行 ids(Id)
        /// </summary>
        internal const string Ids = "with recursive ids(Id,Rest) as (select '',@Str||',' union all select lower(trim(substr(Rest,1,instr(Rest,',')-1))),substr(Rest,instr(Rest,',')+1) from ids where Rest<>'') ";
        /// <summary>
        /// AddDocument and UpdateDocument pass their values in this order, with Doc_ID first as the
        /// key.
        /// </summary>
        private const string Cols = "Doc_ID,Step_ID,Staff_ID,Doc_Status,IsRunning,Title,DateTime,DocNo";
        /// <summary>
        /// Ends with "where " so callers append the condition. The left join keeps documents whose
        /// drafter has no Staff row, with RealName null.
        /// </summary>
        private const string Doc = "select d.*,s.RealName from CenterDoc d left join Staff s on s.Staff_ID=d.Staff_ID where ";
        /// <summary>
        /// Starts with a space and carries no and/not of its own, so callers write "and" or "and
        /// not" before it.
        /// </summary>
        private const string Sent = " exists(select 1 from CenterDocReceiver r where r.Doc_ID=d.Doc_ID)";
        private const string Receivers = "select r.*,s.RealName from CenterDocReceiver r left join Staff s on s.Staff_ID=r.Staff_ID where r.Doc_ID=@Doc_ID and r.Step_ID=@Step_ID";

        public void AddDocument(string Doc_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, DateTime DateTime, string DocNo)
        {
            SQLHelper.Save("CenterDoc", "Doc_ID", true, Cols.Split(','), Doc_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, DateTime, DocNo);
        }

        public void UpdateDocument(string Doc_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, DateTime DateTime, string DocNo)
        {
            SQLHelper.Save("CenterDoc", "Doc_ID", false, Cols.Split(','), Doc_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, DateTime, DocNo);
        }

        public DataTable GetDocument(string Doc_ID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.Doc_ID=@ID", "@ID", Doc_ID);
        }

        public void DelDoc(string Doc_ID)
        {
            CentreRecordSql.Del("CenterDoc", "Doc_ID", Doc_ID);
        }

        public void AddFiles(string File_ID, string Doc_ID, string FileName, int FileSize, string FilePath)
        {
            SQLHelper.Save("CenterDocFile", null, true, "File_ID,Doc_ID,FileName,FileSize,FilePath".Split(','), File_ID, Doc_ID, FileName, FileSize, FilePath);
        }

        public void DelFiles(string File_ID)
        {
            CentreRecordSql.Del("CenterDocFile", "File_ID", File_ID);
        }

        public DataTable GetOneFiles(string File_ID)
        {
            return CentreRecordSql.Single("CenterDocFile", "File_ID", File_ID);
        }

        public DataTable GetAllFiles(string DocID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterDocFile where Doc_ID=@ID order by FileName", "@ID", DocID);
        }

        /// <summary>
        /// 保存步骤；Staff_ID 是发送人，Staff_IDStr 是会签人名单
        /// </summary>
        public void AddStep(int Step_ID, string Staff_ID, string StepName, string Staff_IDStr, string Doc_ID)
        {
            SQLHelper.Replace("CenterDocStep", "Doc_ID,Step_ID,Staff_ID,StepName,Staff_IDStr".Split(','), Doc_ID, Step_ID, Staff_ID, StepName, Staff_IDStr);
        }

        /// <summary>
        /// 发送到某步骤的接收人（一个ID或逗号分隔的ID串），接收人待批阅
        /// </summary>
        public void SendDocument(string Doc_ID, string Staff_ID, int Step_ID, int Order_ID, int IsRunning)
        {
            // Ids splits @Str. For "a, B" the seed row is ('', "a, B,"); the next row takes "a"
            // and leaves " B,"; the next trims and lowercases " B" to "b" and leaves "", which
            // ends the recursion. The Id<>'' filter drops the seed row and any empty entries such
            // as the one in "a,,b". Each remaining Id becomes one receiver row with the same step,
            // Order_ID, IsRunning and SendTime, stored lowercased.
            SQLHelper.ExecuteNonQuery(Ids + "insert or replace into CenterDocReceiver(Doc_ID,Step_ID,Staff_ID,Order_ID,IsRunning,SendTime) select @Doc_ID,@Step_ID,Id,@Order_ID,@IsRunning,@Now from ids where Id<>''",
                "@Doc_ID", Doc_ID, "@Str", Staff_ID, "@Step_ID", Step_ID, "@Order_ID", Order_ID, "@IsRunning", IsRunning, "@Now", DateTime.Now);
        }

        /// <summary>
        /// 各步骤的接收人数 StaffCount 与已批阅人数 ReadCount
        /// </summary>
        public DataTable GetSumStepStaffByDocID(string DocID)
        {
            // Returns one row per step that has receivers, with StepName from a left join, so it
            // is null when the step row is gone. Example: three receivers at step 2, one of whom
            // commented, give StaffCount 3 and ReadCount 1.
            return SQLHelper.ExecuteDataTable("select r.Step_ID,p.StepName,count(*) as StaffCount,sum(r.IsRead) as ReadCount from CenterDocReceiver r left join CenterDocStep p on p.Doc_ID=r.Doc_ID and p.Step_ID=r.Step_ID where r.Doc_ID=@ID group by r.Step_ID,p.StepName order by r.Step_ID", "@ID", DocID);
        }

        /// <summary>
        /// 员工所在部门的主管领导
        /// </summary>
        public DataTable GetFunctionary(string Staff_ID, int Enterprise_ID)
        {
            // The subquery picks the given staff member's department; an unknown Staff_ID yields
            // null and so an empty table.
            return SQLHelper.ExecuteDataTable("select s.*,d.Department_Name from Staff s left join Department d on d.Department_ID=s.Department_ID where s.Enterprise_ID=@E and s.IsFunctionary=1 and s.Department_ID=(select Department_ID from Staff where Staff_ID=@ID) order by s.OrderID",
                "@ID", Staff_ID, "@E", Enterprise_ID);
        }

        public DataTable GetMyDraft(string StaffID)
        {
            // Drafts are this staff member's documents that have no receiver row yet.
            return SQLHelper.ExecuteDataTable(Doc + "d.Staff_ID=@ID and not" + Sent + " order by d.DateTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 文档当前（最后发送到的）步骤，未发送为 0
        /// </summary>
        public int GetStepIDByDocID(string DocID)
        {
            // ifnull makes a document with no receivers return 0 instead of null, so
            // Convert.ToInt32 gets a number. The step is read from receivers, not from
            // CenterDoc.Step_ID.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select ifnull(max(Step_ID),0) from CenterDocReceiver where Doc_ID=@ID", "@ID", DocID));
        }

        public DataTable GetStaffByDocID(string DocID)
        {
            // distinct collapses someone who received the document at several steps into one row.
            return SQLHelper.ExecuteDataTable("select distinct r.Staff_ID,s.RealName from CenterDocReceiver r left join Staff s on s.Staff_ID=r.Staff_ID where r.Doc_ID=@ID", "@ID", DocID);
        }

        public DataTable GetPostilByStepIDForShow(string DocID, int StepID)
        {
            return SQLHelper.ExecuteDataTable("select p.*,s.RealName from CenterDocPostil p left join Staff s on s.Staff_ID=p.Staff_ID where p.Doc_ID=@ID and p.Step_ID=@Step order by p.PostilTime",
                "@ID", DocID, "@Step", StepID);
        }

        /// <summary>
        /// 可退回的步骤：StepID 之前的步骤
        /// </summary>
        public DataTable GetStepForBack(string DocID, int StepID)
        {
            // Only steps strictly before StepID, so the current step itself is never offered.
            return SQLHelper.ExecuteDataTable("select * from CenterDocStep where Doc_ID=@ID and Step_ID<@Step order by Step_ID", "@ID", DocID, "@Step", StepID);
        }

        public DataTable Getshortcut(string StaffID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowShortcut where Staff_ID=@ID order by CreateTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 批注记在该员工收到文档的最后一步，他在文档中待批阅的接收记录变为已批阅
        /// </summary>
        public void AddPostil(string DocID, string StaffID, string PostilContent, int PostilType)
        {
            // The insert selects an aggregate with no group by, which always yields one row. A
            // comment is therefore written even when the staff member never received the document
            // (Step_ID 0); otherwise it goes on the highest step they received. The update then
            // marks every pending receiver row of theirs in this document as reviewed, across all
            // steps, with the same @Now.
            SQLHelper.ExecuteNonQuery("insert into CenterDocPostil(Doc_ID,Step_ID,Staff_ID,PostilContent,PostilType,PostilTime) select @Doc,ifnull(max(Step_ID),0),@Staff,@Content,@Type,@Now from CenterDocReceiver where Doc_ID=@Doc and Staff_ID=@Staff;"
                + "update CenterDocReceiver set IsRead=1,ReadTime=@Now where Doc_ID=@Doc and Staff_ID=@Staff and IsRead=0",
                "@Doc", DocID, "@Staff", StaffID, "@Content", PostilContent, "@Type", PostilType, "@Now", DateTime.Now);
        }

        /// <summary>
        /// 撤消发文：删去 StaffID 发送的步骤中还未批阅的接收人，以及因此没有接收人的步骤
        /// </summary>
        public void PostDocument(string StaffID, string DocID)
        {
            // Receivers are deleted first so the second statement can find steps left with none.
            // Steps that still have a reviewed receiver stay, along with that receiver.
            SQLHelper.ExecuteNonQuery("delete from CenterDocReceiver where Doc_ID=@Doc and IsRead=0 and Step_ID in (select Step_ID from CenterDocStep where Doc_ID=@Doc and Staff_ID=@Staff);"
                + "delete from CenterDocStep where Doc_ID=@Doc and Staff_ID=@Staff and Step_ID not in (select Step_ID from CenterDocReceiver where Doc_ID=@Doc)",
                "@Doc", DocID, "@Staff", StaffID);
        }

        /// <summary>
        /// 回退到步骤 step：删去其后的步骤和接收人，该步的接收人重新待批阅
        /// </summary>
        public void BackDocument(string DocID, int step)
        {
            // Later receivers and steps are deleted first, then the target step's receivers are
            // reset to pending with ReadTime cleared, then CenterDoc.Step_ID is set. Example:
            // going back from step 3 to 2 removes step 3 and its receivers, so GetStepIDByDocID
            // then returns 2 if step 2 has receivers.
            SQLHelper.ExecuteNonQuery("delete from CenterDocReceiver where Doc_ID=@Doc and Step_ID>@Step;delete from CenterDocStep where Doc_ID=@Doc and Step_ID>@Step;"
                + "update CenterDocReceiver set IsRead=0,ReadTime=null where Doc_ID=@Doc and Step_ID=@Step;update CenterDoc set Step_ID=@Step where Doc_ID=@Doc",
                "@Doc", DocID, "@Step", step);
        }

        /// <summary>
        /// 等我批阅的文档（ReceiveStep 为我收到的步骤）
        /// </summary>
        public DataTable GetMyPostil(string StaffID)
        {
            // Returns one row per pending receiver row, so a document pending at two steps appears
            // twice. The inner join drops receiver rows with no CenterDoc row.
            return SQLHelper.ExecuteDataTable("select d.*,s.RealName,r.Step_ID as ReceiveStep,r.SendTime from CenterDocReceiver r join CenterDoc d on d.Doc_ID=r.Doc_ID left join Staff s on s.Staff_ID=d.Staff_ID where r.Staff_ID=@ID and r.IsRead=0 order by r.SendTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 委托 UserID 代办的员工
        /// </summary>
        public DataTable GetWeituoRestStaff(string UserID)
        {
            return SQLHelper.ExecuteDataTable("select w.*,s.RealName from DocFlowWeituo w left join Staff s on s.Staff_ID=w.RestStaff where w.DoStaff=@ID", "@ID", UserID);
        }

        /// <summary>
        /// 我的所有批注，带文档标题和文号
        /// </summary>
        public DataTable GetMyAllPostil(string StaffID)
        {
            return SQLHelper.ExecuteDataTable("select p.*,d.Title,d.DocNo from CenterDocPostil p join CenterDoc d on d.Doc_ID=p.Doc_ID where p.Staff_ID=@ID order by p.PostilTime desc", "@ID", StaffID);
        }

        public DataTable GetStep(string DocID, int StepID)
        {
            return SQLHelper.ExecuteDataTable("select p.*,s.RealName from CenterDocStep p left join Staff s on s.Staff_ID=p.Staff_ID where p.Doc_ID=@ID and p.Step_ID=@Step", "@ID", DocID, "@Step", StepID);
        }

        /// <summary>
        /// 该步骤收到文档的时间 ReceivTime 与最后批阅的时间 SentTime
        /// </summary>
        public DataTable GetReceivTimeAndSentTime(int Step, string DocID)
        {
            // min and max skip nulls, so SentTime is the latest review among those who reviewed.
            // With no receivers at that step, both come back null in a single row.
            return SQLHelper.ExecuteDataTable("select min(SendTime) as ReceivTime,max(ReadTime) as SentTime from CenterDocReceiver where Doc_ID=@ID and Step_ID=@Step", "@ID", DocID, "@Step", Step);
        }

        public DataTable GetReceiver(string DocID, int Step)
        {
            return SQLHelper.ExecuteDataTable(Receivers, "@Doc_ID", DocID, "@Step_ID", Step);
        }

        public DataTable GetPostiler(string DocID, int StepID)
        {
            return SQLHelper.ExecuteDataTable(Receivers + " and r.IsRead=1", "@Doc_ID", DocID, "@Step_ID", StepID);
        }

        /// <summary>
        /// 所有已发送的文档
        /// </summary>
        public DataTable GetAllManagerDoc()
        {
            return SQLHelper.ExecuteDataTable(Doc + Sent + " order by d.DateTime desc");
        }

        /// <summary>
        /// 我起草并已发送的文档
        /// </summary>
        public DataTable GetMydDocument(string StaffID)
        {
            return SQLHelper.ExecuteDataTable(Doc + "d.Staff_ID=@ID and" + Sent + " order by d.DateTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 我批阅过的文档
        /// </summary>
        public DataTable GetPostiledDocument(string StaffID)
        {
            // The in-subquery lists each document once, however many steps the staff member
            // reviewed.
            return SQLHelper.ExecuteDataTable(Doc + "d.Doc_ID in (select Doc_ID from CenterDocReceiver where Staff_ID=@ID and IsRead=1) order by d.DateTime desc", "@ID", StaffID);
        }

        /// <summary>
        /// 发文统计：单位已发送的文档，按日期范围和文号
        /// </summary>
        public DataTable SearchEndDoc(int Enterprise_ID, string StartTime, string EndTime, string DocNo)
        {
            // The enterprise comes from the drafter's Staff row, so documents whose drafter has no
            // Staff row are left out. The date clause from SQLHelper.DateBetween is given @Start
            // and @End.
            return SQLHelper.ExecuteDataTable(Doc + "s.Enterprise_ID=@E and" + Sent + SQLHelper.DateBetween("d.DateTime") + " and ifnull(d.DocNo,'') like '%'||@DocNo||'%' order by d.DateTime desc",
                "@E", Enterprise_ID, "@Start", StartTime ?? "", "@End", EndTime ?? "", "@DocNo", DocNo ?? "");
        }

        /// <summary>
        /// 发文转给对口业务部门：成为一份外部传入的收文（CenterReciveDoc.FromDoc_ID）
        /// </summary>
        public void SendDocToOther(string Doc_ID, int DrpID, string EventID, string title, string DocNo, int Enterprise_ID)
        {
            // Each call inserts a new row with a fresh Guid ReciveID and the current time, so
            // calling twice creates two incoming documents.
            SQLHelper.ExecuteNonQuery("insert into CenterReciveDoc(ReciveID,FromDoc_ID,DrpID,EventID,FileTitle,FileNo,Enterprise_ID,ReciveDate) values(@ID,@Doc_ID,@DrpID,@EventID,@Title,@DocNo,@E,@Now)",
                "@ID", Guid.NewGuid(), "@Doc_ID", Doc_ID, "@DrpID", DrpID, "@EventID", EventID, "@Title", title, "@DocNo", DocNo, "@E", Enterprise_ID, "@Now", DateTime.Now);
        }
    }
}
