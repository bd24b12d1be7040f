/*
 * Stores and queries the outgoing-document workflow: the document row and its body, the steps it
 * passes through, one receiver row per person per step, countersign lists, postils, delegations,
 * distribution to other units, attachments, templates, seals and short phrases. The document's
 * Step_ID is the shared state. SendDocument and SendStep move it forward and set the document in
 * flow, BackDocument moves it back, and many methods use the Cur subquery, so they act on whatever
 * step the document is at when they run. The calls fit together as AddDocument, then AddStep with
 * SendDocument or SendStep, then PostDocument per receiver, ending in FinishDocument or
 * FaileDocument.
 */
using System;
using System.Data;
using static Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.DocSql;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.FlowEx
{
    /// <summary>
    /// 发文流转 数据访问类。Doc_Status：0 草稿，1 流转中，2 办结，3 作废；
    /// 每一步的接收人一人一行（DocFlowReceiver），IsRead=1 表示已处理
    /// </summary>
    public class SentDocDA
    {
        /// <summary>
        /// Shared column list for document saves. AddDocument prefixes Doc_ID,TaskID,EventID and
        /// UpdateDocument prefixes only Doc_ID, so updates never touch TaskID or EventID. Values
        /// must follow this order.
        /// </summary>
        private const string Cols = "Flow_ID,Step_ID,Staff_ID,Doc_Status,IsRunning,Title,Doc_Level,Tel,Organizers,Topic,Typist,CheckMan,Number,DateTime,DocNo,PriSend,SecSend,HeadType,Head,HeadEnd,OrderID,Dis,Staff";
        /// <summary>
        /// Document rows with the sender's RealName. The left join keeps documents whose Staff_ID
        /// has no Staff row, giving them a null name. Callers append a where clause, which is why
        /// the text ends with a space.
        /// </summary>
        private const string Docs = "select d.*,s.RealName from DocFlowDocument d left join Staff s on s.Staff_ID=d.Staff_ID ";
        private const string Recv = "select r.*,s.RealName from DocFlowReceiver r left join Staff s on s.Staff_ID=r.Staff_ID where r.Doc_ID=@D and r.Step_ID=";
        private const string Cur = "(select Step_ID from DocFlowDocument where Doc_ID=@D)";
        /// <summary>
        /// Postils joined with their document title. The inner join drops postils whose document
        /// row no longer exists. The text ends in 'where ' for the caller's condition.
        /// </summary>
        private const string Postils = "select p.*,d.Title,s.RealName from DocFlowPostil p join DocFlowDocument d on d.Doc_ID=p.Doc_ID left join Staff s on s.Staff_ID=p.Staff_ID where ";
        private const string Send = "insert into DocFlowReceiver(Doc_ID,Step_ID,Staff_ID,OrderID,IsRunning,ReceiveTime) values(@D,@S,@Staff_ID,@O,@R," + Now + "); update DocFlowDocument set Step_ID=@S,Doc_Status=1,IsRunning=1 where Doc_ID=@D";
        /// <summary>
        /// Column order for seal saves; AddSecSign passes its values in this order.
        /// </summary>
        private const string Sign = "SecSignID,SecSign,Remark,CreateDate,Staff_ID,DocPath,FileVirtualName";
        /// <summary>
        /// Column order for template saves; AddTemplate passes its values in this order.
        /// </summary>
        private const string Tpl = "Template_ID,Template,Remark,CreateDate,Staff_ID,DocPath,FileVirtualName";

        public void AddDocument(string Doc_ID, string Flow_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, string Doc_Level, string Tel, string Organizers, string TaskID, string Topic, string Typist, string CheckMan, int Number, DateTime DateTime, string DocNo, string PriSend, string SecSend, string HeadType, string Head, string HeadEnd, int orderid, string Dis, string Staff, string EventID)
        {
            // This is the only place TaskID and EventID are written. The value list mirrors
            // 'Doc_ID,TaskID,EventID' followed by Cols.
            SQLHelper.Save("DocFlowDocument", null, true, ("Doc_ID,TaskID,EventID," + Cols).Split(','), Doc_ID, TaskID, EventID, Flow_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, Doc_Level, Tel, Organizers, Topic, Typist, CheckMan, Number, DateTime, DocNo, PriSend, SecSend, HeadType, Head, HeadEnd, orderid, Dis, Staff);
        }

        public void UpdateDocument(string Doc_ID, string Flow_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, string Doc_Level, string Tel, string Organizers, string Topic, string Typist, string CheckMan, int Number, DateTime DateTime, string DocNo, string PriSend, string SecSend, string HeadType, string Head, string HeadEnd, int orderid, string Dis, string Staff)
        {
            // Doc_ID is both the first column and the key named to Save.
            SQLHelper.Save("DocFlowDocument", "Doc_ID", false, ("Doc_ID," + Cols).Split(','), Doc_ID, Flow_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, Doc_Level, Tel, Organizers, Topic, Typist, CheckMan, Number, DateTime, DocNo, PriSend, SecSend, HeadType, Head, HeadEnd, orderid, Dis, Staff);
        }

        /// <summary>正文</summary>
        public void AddDocInfo(string Doc_ID, byte[] DocDesc)
        {
            // One body row per document holding the byte array. UpdateDocInfo changes nothing
            // until this row exists.
            SQLHelper.ExecuteNonQuery("insert into DocFlowBody(Doc_ID,DocDesc) values(@D,@B)", "@D", Doc_ID, "@B", DocDesc);
        }

        public void UpdateDocInfo(string Doc_ID, byte[] DocDesc)
        {
            SQLHelper.ExecuteNonQuery("update DocFlowBody set DocDesc=@B where Doc_ID=@D", "@D", Doc_ID, "@B", DocDesc);
        }

        public DataTable GetDocument(string Doc_ID)
        {
            return SQLHelper.ExecuteDataTable(Docs + "where d.Doc_ID=@D", "@D", Doc_ID);
        }

        public DataTable GetDocInfo(string Doc_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowBody where Doc_ID=@D", "@D", Doc_ID);
        }

        /// <summary>删除文档及其正文</summary>
        public void DelDoc(string Doc_ID)
        {
            // Both deletes share @D in one batch. Receivers, steps, postils and files of the
            // document are left in place.
            SQLHelper.ExecuteNonQuery("delete from DocFlowDocument where Doc_ID=@D; delete from DocFlowBody where Doc_ID=@D", "@D", Doc_ID);
        }

        public DataTable GetMyDraft(string StaffID)
        {
            // Drafts are Doc_Status 0 rows created by this staff member, newest first.
            return SQLHelper.ExecuteDataTable(Docs + "where d.Staff_ID=@S and d.Doc_Status=0 order by d.DateTime desc", "@S", StaffID);
        }

        /// <summary>待我处理：当前步骤轮到我且未处理的流转中文档</summary>
        public DataTable GetMydDocument(string StaffID)
        {
            // Joining on r.Step_ID=d.Step_ID limits receiver rows to the document's current step.
            // IsRunning=1 excludes people still queued behind an earlier OrderID, and IsRead=0
            // excludes those who have already passed the document on.
            return SQLHelper.ExecuteDataTable(Docs + "join DocFlowReceiver r on r.Doc_ID=d.Doc_ID and r.Step_ID=d.Step_ID where r.Staff_ID=@S and r.IsRead=0 and r.IsRunning=1 and d.Doc_Status=1 order by r.ReceiveTime desc", "@S", StaffID);
        }

        public DataTable GetDocByEventID(string EventID)
        {
            return SQLHelper.ExecuteDataTable(Docs + "where d.EventID=@E", "@E", EventID);
        }

        public string GetFlowTitle(string FlowID)
        {
            // ExecuteScalar takes the first row's Title. Convert.ToString yields an empty string
            // when that result is null or DBNull.
            return Convert.ToString(SQLHelper.ExecuteScalar("select Title from DocFlowDocument where Flow_ID=@F", "@F", FlowID));
        }

        public DataTable GetType(int Enterprise_ID)
        {
            // Distinct non-blank HeadType values used by the enterprise's staff. NULL head types
            // drop out as well, because NULL<>'' is not true.
            return SQLHelper.ExecuteDataTable("select distinct d.HeadType from DocFlowDocument d join Staff s on s.Staff_ID=d.Staff_ID where s.Enterprise_ID=@E and d.HeadType<>''", "@E", Enterprise_ID);
        }

        /// <summary>记下步骤：发送人 Staff_ID，接收人 Staff_IDStr</summary>
        public void AddStep(int Step_ID, string Staff_ID, string Flow_ID, string StepName, string Staff_IDStr, string Doc_ID)
        {
            // One row per step of the document, holding the sender and the raw receiver list
            // string, with CreateTime from Now.
            SQLHelper.ExecuteNonQuery("insert into DocFlowStep(Doc_ID,Step_ID,Flow_ID,StepName,Staff_ID,Staff_IDStr,CreateTime) values(@D,@S,@F,@N,@Staff,@Str," + Now + ")",
                "@D", Doc_ID, "@S", Step_ID, "@F", Flow_ID, "@N", StepName, "@Staff", Staff_ID, "@Str", Staff_IDStr);
        }

        /// <summary>发给 Staff_ID（第 Step_ID 步，顺序 Order_ID，IsRunning=0 时等前面的人处理完），文档转到该步</summary>
        public void SendDocument(string Doc_ID, string Staff_ID, int Step_ID, int Order_ID, int IsRunning)
        {
            // IsRunning 1 lets this receiver act at once. IsRunning 0 queues them until
            // PostDocument activates the next lowest OrderID.
            SQLHelper.ExecuteNonQuery(Send, "@D", Doc_ID, "@S", Step_ID, "@Staff_ID", Staff_ID, "@O", Order_ID, "@R", IsRunning);
        }

        /// <summary>同时发给 StaffIDStr 中的每个员工</summary>
        public void SendStep(string Doc_ID, string StaffIDStr, string Flow_ID, int Step_ID)
        {
            // Runs Send once for each staff ID in StaffIDStr, with OrderID 0 and IsRunning 1, so
            // every receiver of the step can act at the same time. The document update inside Send
            // repeats with the same values for each receiver.
            SQLHelper.ExecuteEach(StaffIDStr, "@Staff_ID", Send, "@D", Doc_ID, "@S", Step_ID, "@O", 0, "@R", 1);
        }

        /// <summary>员工处理完本步；按顺序下一位接收人开始处理</summary>
        public void PostDocument(string StaffID, string DocID)
        {
            // The first statement marks this staff member's row at the current step as done and
            // stamps ReadTime. The second activates the waiting receiver (IsRunning=0) with the
            // lowest OrderID at that step. Example: with OrderID 1 running and 2 and 3 waiting,
            // once 1 posts, 2 becomes running and 3 keeps waiting. If no one is waiting, the
            // subquery is null and nothing changes. The document's status and step stay as they
            // are.
            SQLHelper.ExecuteNonQuery("update DocFlowReceiver set IsRead=1,ReadTime=" + Now + " where Doc_ID=@D and Staff_ID=@S and Step_ID=" + Cur +
                "; update DocFlowReceiver set IsRunning=1 where rowid=(select rowid from DocFlowReceiver where Doc_ID=@D and Step_ID=" + Cur + " and IsRunning=0 order by OrderID limit 1)",
                "@D", DocID, "@S", StaffID);
        }

        /// <summary>退回到第 step 步：删去其后的步骤和接收人，该步接收人重新待处理</summary>
        public void BackDocument(string DocID, int step)
        {
            // Later receivers and steps are deleted first, then the step is set and the target
            // step's receivers are reopened. Example: a document at step 4 sent back to 2 loses
            // the rows of steps 3 and 4, and its step 2 receivers get IsRead 0. IsRunning is not
            // touched, and postils of later steps remain for GetPostilByStepIDBack.
            SQLHelper.ExecuteNonQuery("delete from DocFlowReceiver where Doc_ID=@D and Step_ID>@S; delete from DocFlowStep where Doc_ID=@D and Step_ID>@S; update DocFlowDocument set Step_ID=@S,Doc_Status=1 where Doc_ID=@D; update DocFlowReceiver set IsRead=0 where Doc_ID=@D and Step_ID=@S", "@D", DocID, "@S", step);
        }

        public void FaileDocument(string DocID)
        {
            // Status 3 with IsRunning 0; the step and receiver rows stay as they were.
            SQLHelper.ExecuteNonQuery("update DocFlowDocument set Doc_Status=3,IsRunning=0 where Doc_ID=@D", "@D", DocID);
        }

        public void FinishDocument(string DocID)
        {
            // Status 2, which is the value SearchEndDoc selects.
            SQLHelper.ExecuteNonQuery("update DocFlowDocument set Doc_Status=2,IsRunning=0 where Doc_ID=@D", "@D", DocID);
        }

        /// <summary>员工在当前步骤的处理状态：1 已处理，0 待处理，-1 不是接收人</summary>
        public int GetDocumentStatusByStaff(string Staff_ID, string DocID)
        {
            // Scalar subquery over the current step. coalesce turns a missing receiver row into
            // -1, while an existing row returns its IsRead of 0 or 1.
            return Number("select coalesce((select IsRead from DocFlowReceiver where Doc_ID=@D and Staff_ID=@S and Step_ID=" + Cur + "),-1)", "@D", DocID, "@S", Staff_ID);
        }

        public int GetStepIDByDocID(string DocID)
        {
            // Wraps Cur in a select so the current step number comes back as a scalar.
            return Number("select " + Cur, "@D", DocID);
        }

        public DataTable GetReceiver(string DocID, int Step)
        {
            // Recv ends in 'r.Step_ID=', so '@S' here completes that comparison.
            return SQLHelper.ExecuteDataTable(Recv + "@S order by r.OrderID", "@D", DocID, "@S", Step);
        }

        /// <summary>当前步骤的接收人</summary>
        public DataTable GetStaffInStep(string DocID)
        {
            // Cur fills the step slot, so the list follows the document's step at query time.
            return SQLHelper.ExecuteDataTable(Recv + Cur + " order by r.OrderID", "@D", DocID);
        }

        public DataTable GetSignIner(string DocID)
        {
            // Current-step receivers with IsSignIn 1.
            return SQLHelper.ExecuteDataTable(Recv + Cur + " and r.IsSignIn=1", "@D", DocID);
        }

        public DataTable GetUnSignIner(string DocID)
        {
            // Current-step receivers with IsSignIn 0.
            return SQLHelper.ExecuteDataTable(Recv + Cur + " and r.IsSignIn=0", "@D", DocID);
        }

        /// <summary>签收</summary>
        public void SignInDoc(string StaffID, string DocID)
        {
            SignIn(StaffID, DocID, 1);
        }

        public void CancelSignINDoc(string StaffID, string DocID)
        {
            SignIn(StaffID, DocID, 0);
        }

        private static void SignIn(string staff, string doc, int signedIn)
        {
            // SignInTime is rewritten on both sign-in and cancel, so after a cancel it holds the
            // cancel time. Only the row at the current step changes.
            SQLHelper.ExecuteNonQuery("update DocFlowReceiver set IsSignIn=@V,SignInTime=" + Now + " where Doc_ID=@D and Staff_ID=@S and Step_ID=" + Cur, "@D", doc, "@S", staff, "@V", signedIn);
        }

        /// <summary>某步的接收时间与处理完（发出）时间</summary>
        public DataTable GetReceivTimeAndSentTime(int Step, string DocID)
        {
            // ReadTime is aliased SentTime because PostDocument stamps ReadTime when the receiver
            // finishes and passes the document on. It stays null until then.
            return SQLHelper.ExecuteDataTable("select r.Staff_ID,s.RealName,r.ReceiveTime,r.ReadTime as SentTime from DocFlowReceiver r left join Staff s on s.Staff_ID=r.Staff_ID where r.Doc_ID=@D and r.Step_ID=@S order by r.OrderID", "@D", DocID, "@S", Step);
        }

        /// <summary>收到过该文档的所有员工</summary>
        public DataTable GetStaffByDocID(string DocID)
        {
            // distinct collapses a person who received the document at several steps into one row.
            return SQLHelper.ExecuteDataTable("select distinct r.Staff_ID,s.RealName from DocFlowReceiver r left join Staff s on s.Staff_ID=r.Staff_ID where r.Doc_ID=@D", "@D", DocID);
        }

        /// <summary>每步的接收人数与已处理人数</summary>
        public DataTable GetSumStepStaffByDocID(string DocID)
        {
            // sum(IsRead) counts finished receivers because IsRead is 0 or 1. For example, three
            // receivers with two done give StaffCount 3 and ReadCount 2.
            return SQLHelper.ExecuteDataTable("select Step_ID,count(*) as StaffCount,sum(IsRead) as ReadCount from DocFlowReceiver where Doc_ID=@D group by Step_ID order by Step_ID", "@D", DocID);
        }

        private static DataTable Steps(string DocID, int StepID, string cond)
        {
            // @S is always bound even when cond does not use it, so callers that need no step pass
            // any number.
            return SQLHelper.ExecuteDataTable("select t.*,s.RealName from DocFlowStep t left join Staff s on s.Staff_ID=t.Staff_ID where t.Doc_ID=@D" + cond, "@D", DocID, "@S", StepID);
        }

        /// <summary>文档的所有步骤（含发送人姓名）</summary>
        public DataTable GetStepByStaffID(string DocID)
        {
            // Returns every step of the document in step order; the 0 only fills the unused @S.
            return Steps(DocID, 0, " order by t.Step_ID");
        }

        public DataTable GetStep(string DocID, int StepID)
        {
            return Steps(DocID, StepID, " and t.Step_ID=@S");
        }

        /// <summary>可退回的步骤：StepID 之前的</summary>
        public DataTable GetStepForBack(string DocID, int StepID)
        {
            return Steps(DocID, StepID, " and t.Step_ID<@S order by t.Step_ID");
        }

        /// <summary>上一步</summary>
        public DataTable GetStrUpStep(string Doc_ID, int StepID)
        {
            // Returns the highest step below StepID, so gaps are skipped. With steps 1, 2 and 4
            // and StepID 4, it returns step 2.
            return Steps(Doc_ID, StepID, " and t.Step_ID<@S order by t.Step_ID desc limit 1");
        }

        /// <summary>会签人，pp 为会签的批次</summary>
        public void AddHq(string Doc_ID, string Staff_IDStr, int pp)
        {
            // Each staff member in Staff_IDStr gets a row with batch number pp in OrderID.
            SQLHelper.ExecuteEach(Staff_IDStr, "@Staff_ID", "insert into DocFlowHuiqian(Doc_ID,Staff_ID,OrderID) values(@D,@Staff_ID,@O)", "@D", Doc_ID, "@O", pp);
        }

        public void DelHq(string DocID, string StaffID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowHuiqian where Doc_ID=@D and Staff_ID=@S", "@D", DocID, "@S", StaffID);
        }

        public void DelAllHq(string Doc_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowHuiqian where Doc_ID=@D", "@D", Doc_ID);
        }

        public DataTable GetHuiqian(string DocID)
        {
            return Hq(DocID, "");
        }

        /// <summary>下一批会签人：批次最小的未会签者</summary>
        public DataTable GetNextHQStaff(string DocID)
        {
            // Takes the smallest OrderID among all remaining rows. No signed flag is checked, so a
            // batch counts as done only once DelHq has removed each of its rows. Example: with
            // rows in batches 1 and 2, batch 2 is returned only after batch 1's rows are deleted.
            return Hq(DocID, " and h.OrderID=(select min(OrderID) from DocFlowHuiqian where Doc_ID=@D)");
        }

        private static DataTable Hq(string doc, string cond)
        {
            return SQLHelper.ExecuteDataTable("select h.*,s.RealName from DocFlowHuiqian h left join Staff s on s.Staff_ID=h.Staff_ID where h.Doc_ID=@D" + cond + " order by h.OrderID", "@D", doc);
        }

        /// <summary>记下签批方式，返回该文档的签批方式</summary>
        public DataTable AddSignType(string Doc_ID, string Staffstr, string StepName)
        {
            // Inserts a new row on each call and returns all rows for the document, so repeated
            // calls accumulate. GetSingleSignTypeByDocID picks the latest by rowid, and
            // DelSignType clears them.
            return SQLHelper.ExecuteDataTable("insert into DocFlowSignType(Doc_ID,Staffstr,StepName) values(@D,@S,@N); select * from DocFlowSignType where Doc_ID=@D", "@D", Doc_ID, "@S", Staffstr, "@N", StepName);
        }

        public void DelSignType(string Doc_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowSignType where Doc_ID=@D", "@D", Doc_ID);
        }

        public DataTable GetSingleSignTypeByDocID(string DocID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowSignType where Doc_ID=@D order by rowid desc limit 1", "@D", DocID);
        }

        /// <summary>批注记在文档的当前步骤</summary>
        public void AddPostil(string DocID, string StaffID, string PostilContent, int PostilType)
        {
            // IsHuiqian 0 marks an ordinary postil; AddPostilHuiqian passes 1.
            Postil(DocID, StaffID, PostilContent, PostilType, 0);
        }

        /// <summary>会签意见</summary>
        public void AddPostilHuiqian(string DocID, string StaffID, string PostilContent, int PostilType)
        {
            Postil(DocID, StaffID, PostilContent, PostilType, 1);
        }

        private static void Postil(string doc, string staff, string content, int type, int hq)
        {
            // Step_ID is taken from Cur when the row is inserted. A postil must therefore be
            // written before the document moves to its next step, or it lands on the new step.
            SQLHelper.ExecuteNonQuery("insert into DocFlowPostil(Doc_ID,Step_ID,Staff_ID,PostilContent,PostilType,IsHuiqian,PostilTime) values(@D," + Cur + ",@S,@C,@T,@H," + Now + ")",
                "@D", doc, "@S", staff, "@C", content, "@T", type, "@H", hq);
        }

        /// <summary>我在流转中文档上的批注</summary>
        public DataTable GetMyPostil(string StaffID)
        {
            // Only documents with Doc_Status 1; newest postil first by Postil_ID.
            return SQLHelper.ExecuteDataTable(Postils + "p.Staff_ID=@S and d.Doc_Status=1 order by p.Postil_ID desc", "@S", StaffID);
        }

        public DataTable GetMyAllPostil(string StaffID)
        {
            return SQLHelper.ExecuteDataTable(Postils + "p.Staff_ID=@S order by p.Postil_ID desc", "@S", StaffID);
        }

        /// <summary>我批注过的文档</summary>
        public DataTable GetPostiledDocument(string StaffID)
        {
            // The in-subquery lists each document once, however many postils the staff member left
            // on it.
            return SQLHelper.ExecuteDataTable(Docs + "where d.Doc_ID in (select Doc_ID from DocFlowPostil where Staff_ID=@S)", "@S", StaffID);
        }

        public DataTable GetDocumentPostil(string DocID)
        {
            return StepPostils(DocID, 0, "");
        }

        private static DataTable StepPostils(string doc, int step, string cond)
        {
            // @S is always bound and is unused when cond is empty.
            return SQLHelper.ExecuteDataTable(Postils + "p.Doc_ID=@D" + cond, "@D", doc, "@S", step);
        }

        public DataTable GetPostilByStepID(string DocID, int StepID)
        {
            return StepPostils(DocID, StepID, " and p.Step_ID=@S");
        }

        /// <summary>该步 PostilType 大于 0 的批注</summary>
        public DataTable GetPostilByStepIDDeger0(string DocID, int StepID)
        {
            return StepPostils(DocID, StepID, " and p.Step_ID=@S and p.PostilType>0");
        }

        /// <summary>到该步为止的批注，按步骤先后</summary>
        public DataTable GetPostilByStepIDForShow(string DocID, int StepID)
        {
            // Ordering by Step_ID and then Postil_ID gives the postils in step order, and in
            // insertion order within each step.
            return StepPostils(DocID, StepID, " and p.Step_ID<=@S order by p.Step_ID,p.Postil_ID");
        }

        public DataTable GetPostilByStepIDLastOne(string DocID, int StepID)
        {
            // Only the most recent postil of the step, by Postil_ID.
            return StepPostils(DocID, StepID, " and p.Step_ID=@S order by p.Postil_ID desc limit 1");
        }

        /// <summary>该步之后的批注（退回到该步时越过的）</summary>
        public DataTable GetPostilByStepIDBack(string DocID, int StepID)
        {
            return StepPostils(DocID, StepID, " and p.Step_ID>@S order by p.Postil_ID");
        }

        /// <summary>在该步批注过的员工</summary>
        public DataTable GetPostiler(string DocID, int StepID)
        {
            // distinct gives one row per staff member, however many postils they left at the step.
            return SQLHelper.ExecuteDataTable("select distinct p.Staff_ID,s.RealName from DocFlowPostil p left join Staff s on s.Staff_ID=p.Staff_ID where p.Doc_ID=@D and p.Step_ID=@S", "@D", DocID, "@S", StepID);
        }

        /// <summary>RestSTaff 请假时由 DoSTaff 代办</summary>
        public void AddWeiTuoThing(string RestSTaff, string DoSTaff)
        {
            // A new Guid becomes the ID that DelWeituo later takes.
            SQLHelper.ExecuteNonQuery("insert into DocFlowWeituo(ID,RestStaff,DoStaff,CreateTime) values(@ID,@R,@S," + Now + ")", "@ID", Guid.NewGuid(), "@R", RestSTaff, "@S", DoSTaff);
        }

        public void DelWeituo(string ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowWeituo where ID=@ID", "@ID", ID);
        }

        /// <summary>我委托的代办人</summary>
        public DataTable GetweiTuoStaff(string StaffID)
        {
            // RealName here is the delegate's name, joined on DoStaff.
            return SQLHelper.ExecuteDataTable("select w.*,s.RealName from DocFlowWeituo w left join Staff s on s.Staff_ID=w.DoStaff where w.RestStaff=@S", "@S", StaffID);
        }

        /// <summary>委托我代办的人</summary>
        public DataTable GetWeituoRestStaff(string UserID)
        {
            // RealName here is the delegating person's name, joined on RestStaff.
            return SQLHelper.ExecuteDataTable("select w.*,s.RealName from DocFlowWeituo w left join Staff s on s.Staff_ID=w.RestStaff where w.DoStaff=@S", "@S", UserID);
        }

        /// <summary>分发到其他单位 DrpID</summary>
        public void SendDocToOther(string Doc_ID, int DrpID, string EventID, string title, string DocNo, int Enterprise_ID)
        {
            // One row per receiving unit, each with its own Guid ID, the unit DrpID and the
            // sending enterprise, stamped with Now.
            SQLHelper.ExecuteNonQuery("insert into DocFlowOther(ID,Doc_ID,DrpID,EventID,Title,DocNo,Enterprise_ID,SendTime) values(@ID,@D,@P,@E,@T,@N,@En," + Now + ")",
                "@ID", Guid.NewGuid(), "@D", Doc_ID, "@P", DrpID, "@E", EventID, "@T", title, "@N", DocNo, "@En", Enterprise_ID);
        }

        /// <summary>分发给单位 DrpID 的文档</summary>
        public DataTable GetFlowExOther(int DrpID)
        {
            // Takes the first table of GetFlowExOtherForJB, so both methods return the same rows.
            return GetFlowExOtherForJB(DrpID).Tables[0];
        }

        public DataSet GetFlowExOtherForJB(int DrpID)
        {
            return SQLHelper.ExecuteDataSet("select * from DocFlowOther where DrpID=@P order by SendTime desc", "@P", DrpID);
        }

        public DataTable GetOtherUnitByDocID(string DocID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowOther where Doc_ID=@D", "@D", DocID);
        }

        /// <summary>记下分发文档在对方单位的接收人与步骤，返回分发记录</summary>
        public DataTable UpdateForOther(string DocID, string StaffIDStr, int StepID)
        {
            // Updates every distribution row of the document, one per receiving unit, with the
            // same receiver string and step, then returns them all.
            return SQLHelper.ExecuteDataTable("update DocFlowOther set Staff_IDStr=@Str,StepID=@S where Doc_ID=@D; select * from DocFlowOther where Doc_ID=@D", "@D", DocID, "@Str", StaffIDStr, "@S", StepID);
        }

        /// <summary>对方单位已阅，返回该记录</summary>
        public DataTable UpdateIsReadOther(string ID, string EDitTime)
        {
            // EditTime comes from the caller's string rather than from Now.
            return SQLHelper.ExecuteDataTable("update DocFlowOther set IsRead=1,EditTime=@T where ID=@ID; select * from DocFlowOther where ID=@ID", "@ID", ID, "@T", EDitTime);
        }

        public void AddFiles(string File_ID, string Doc_ID, string FileName, int FileSize, string FilePath)
        {
            // Values follow the inline column list position by position.
            SQLHelper.Save("DocFlowFile", null, true, "File_ID,Doc_ID,FileName,FileSize,FilePath".Split(','), File_ID, Doc_ID, FileName, FileSize, FilePath);
        }

        public void DelFiles(string File_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowFile where File_ID=@F", "@F", File_ID);
        }

        public DataTable GetOneFiles(string File_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowFile where File_ID=@F", "@F", File_ID);
        }

        public DataTable GetAllFiles(string DocID)
        {
            // Takes the first table of GetAllFilesForJB, so both methods return the same rows.
            return GetAllFilesForJB(DocID).Tables[0];
        }

        public DataSet GetAllFilesForJB(string DocID)
        {
            return SQLHelper.ExecuteDataSet("select * from DocFlowFile where Doc_ID=@D order by rowid", "@D", DocID);
        }

        /// <summary>附件加上正文（FileName 为“正文”的一行）</summary>
        public DataTable GetAllFilesAndZW(string DocID, string Enterprise_ID)
        {
            // The body row puts Doc_ID in the File_ID column, uses length(DocDesc) as its size in
            // bytes and has an empty FilePath. Callers can tell it apart from real attachments by
            // the '正文' name or the empty path.
            return SQLHelper.ExecuteDataTable("select File_ID,FileName,FileSize,FilePath from DocFlowFile where Doc_ID=@D union all select Doc_ID,'正文',length(DocDesc),'' from DocFlowBody where Doc_ID=@D", "@D", DocID);
        }

        public void AddTemplate(string Template_ID, string Template, string Remark, DateTime CreateDate, string Staff_ID, string DocPath, string FileVirtualName)
        {
            // Values follow the Tpl order position by position.
            SQLHelper.Save("DocFlowTemplate", null, true, Tpl.Split(','), Template_ID, Template, Remark, CreateDate, Staff_ID, DocPath, FileVirtualName);
        }

        public DataTable GetOneTemplate(string TemplateID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowTemplate where Template_ID=@ID", "@ID", TemplateID);
        }

        public DataTable GetAllTemplate()
        {
            // Templates of every staff member, newest first.
            return SQLHelper.ExecuteDataTable("select * from DocFlowTemplate order by CreateDate desc");
        }

        public void DeleteTemplate(string TemplateID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowTemplate where Template_ID=@ID", "@ID", TemplateID);
        }

        /// <summary>签章</summary>
        public void AddSecSign(string SecSignID, string SecSign, string Remark, DateTime CreateDate, string Staff_ID, string DocPath, string FileVirtualName)
        {
            // Values follow the Sign order position by position.
            SQLHelper.Save("DocFlowSecSign", null, true, Sign.Split(','), SecSignID, SecSign, Remark, CreateDate, Staff_ID, DocPath, FileVirtualName);
        }

        public DataTable GetSingleSecSign(string SecSignID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowSecSign where SecSignID=@ID", "@ID", SecSignID);
        }

        public DataTable GetAllSecSign()
        {
            return SQLHelper.ExecuteDataTable("select * from DocFlowSecSign order by CreateDate desc");
        }

        public void DeleteSecSign(string SecSignID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowSecSign where SecSignID=@ID", "@ID", SecSignID);
        }

        /// <summary>常用语</summary>
        public void Addshortcut(string Dis, DateTime createTime, string StaffID)
        {
            // CreateTime comes from the caller, unlike most inserts here, which use Now.
            SQLHelper.ExecuteNonQuery("insert into DocFlowShortcut(Dis,CreateTime,Staff_ID) values(@T,@C,@S)", "@T", Dis, "@C", createTime, "@S", StaffID);
        }

        public void Deleteshortcut(int TemplateID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocFlowShortcut where ID=@ID", "@ID", TemplateID);
        }

        public DataTable Getshortcut(string StaffID)
        {
            // One staff member's short phrases, in ID order.
            return SQLHelper.ExecuteDataTable("select * from DocFlowShortcut where Staff_ID=@S order by ID", "@S", StaffID);
        }

        /// <summary>该员工所在部门的主管领导</summary>
        public DataTable GetFunctionary(string Staff_ID, int Enterprise_ID)
        {
            // The inner select finds the staff member's department. The leaders returned must also
            // belong to Enterprise_ID and are ordered by OrderID.
            return SQLHelper.ExecuteDataTable("select * from Staff where IsFunctionary=1 and Enterprise_ID=@E and Department_ID=(select Department_ID from Staff where Staff_ID=@S) order by OrderID", "@S", Staff_ID, "@E", Enterprise_ID);
        }

        public DataTable GetStaffIsFunctionary()
        {
            // Department leaders from all enterprises, ordered by OrderID.
            return SQLHelper.ExecuteDataTable("select * from Staff where IsFunctionary=1 order by OrderID");
        }

        /// <summary>发文管理：未归档的文档</summary>
        public DataTable GetAllManagerDoc()
        {
            // IsGui 0 means not archived; documents of every status are included.
            return SQLHelper.ExecuteDataTable(Docs + "where d.IsGui=0 order by d.DateTime desc");
        }

        public DataTable GetAllManagerDocByType(string Type)
        {
            return SQLHelper.ExecuteDataTable(Docs + "where d.IsGui=0 and d.HeadType=@T order by d.DateTime desc", "@T", Type);
        }

        /// <summary>已归档的文档</summary>
        public DataTable GetAllManagerDocGui()
        {
            return SQLHelper.ExecuteDataTable(Docs + "where d.IsGui=1 order by d.DateTime desc");
        }

        /// <summary>归档</summary>
        public void SetGui(string Doc_ID)
        {
            SQLHelper.ExecuteNonQuery("update DocFlowDocument set IsGui=1 where Doc_ID=@D", "@D", Doc_ID);
        }

        public void SetGuiToBack(string Doc_ID)
        {
            SQLHelper.ExecuteNonQuery("update DocFlowDocument set IsGui=0 where Doc_ID=@D", "@D", Doc_ID);
        }

        /// <summary>查询已办结的文档；空条件不限</summary>
        public DataTable SearchEndDoc(string HeadType, int Enterprise_ID, string StartTime, string EndTime, string DocNo, string Department_ID)
        {
            // A blank HeadType, DocNo or Department_ID removes that filter, and the date clause
            // comes from SQLHelper.DateBetween on @St and @En. The Enterprise_ID condition is on
            // the sender's Staff row, so documents without a matching Staff row are left out even
            // though Docs uses a left join.
            return SQLHelper.ExecuteDataTable(Docs + "where d.Doc_Status=2 and s.Enterprise_ID=@E and (@H='' or d.HeadType=@H)" + SQLHelper.DateBetween("d.DateTime", "@St", "@En") + " and ifnull(d.DocNo,'') like '%'||@N||'%' and (@Dep='' or s.Department_ID=@Dep) order by d.DateTime desc",
                "@H", HeadType ?? "", "@E", Enterprise_ID, "@St", StartTime ?? "", "@En", EndTime ?? "", "@N", DocNo ?? "", "@Dep", Department_ID ?? "");
        }

        /// <summary>单位所有流转中的文档</summary>
        public DataTable GetAllDoingDoc(int Enterprise_ID)
        {
            // Doc_Status 1 only. Like SearchEndDoc, the enterprise is taken from the sender's
            // Staff row.
            return SQLHelper.ExecuteDataTable(Docs + "where d.Doc_Status=1 and s.Enterprise_ID=@E order by d.DateTime desc", "@E", Enterprise_ID);
        }
    }
}
