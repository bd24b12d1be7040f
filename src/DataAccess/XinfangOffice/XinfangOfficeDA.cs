/*
 * Data access for petition letters (XinfangItem), their attachments (XinfangAttach), supervision
 * tasks (XinfangTask) with per-department assignments (XinfangAssign), and the sub-unit list. A
 * letter's IStatus is moved by separate calls: Deliver sets 1 together with the handler, Report
 * sets 2 with the reply, and Finish sets 3, and none of them reads the current status first.
 * Letter lists go through List, which fixes IsTemp and appends one of the Wait, Accomplish or
 * Handled conditions bound to @S. Deleting a letter or a task leaves its attachments or
 * assignments for the caller to remove with DelAttachByDocID or DeleteAssginsByTaskID.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice
{
    /// <summary>
    /// 信访来信、附件、督办任务 数据访问类
    /// 来信状态 IStatus：登记时由调用者给出（一般 0），转办 1，回复 2，办结 3；IsTemp=1 为暂存箱中的来信
    /// </summary>
    public class XinfangOfficeDA
    {
        /// <summary>
        /// s is the registering staff and d is the staff the letter was delivered to; DeliverName
        /// stays null until Deliver sets DeliverStaff_ID.
        /// </summary>
        private const string Items = "select i.*,s.RealName,d.RealName as DeliverName from XinfangItem i left join Staff s on s.Staff_ID=i.Staff_ID left join Staff d on d.Staff_ID=i.DeliverStaff_ID ";

        public void AddItem(string docid, string Author, string Detail, string Staff_ID, string Comment, int IStatus)
        {
            // Formal registration is AddTempItem with IsTemp 0.
            AddTempItem(docid, Author, Detail, Staff_ID, Comment, IStatus, 0);
        }

        /// <summary>
        /// 登记来信；同一 docid 再登记时替换原来的（暂存的来信转为正式登记）
        /// </summary>
        public void AddTempItem(string docid, string Author, string Detail, string Staff_ID, string Comment, int IStatus, int IsTemp)
        {
            // RegDate is DateTime.Now at every call, so registering the same docid again stamps a
            // new registration time.
            SQLHelper.Replace("XinfangItem", new[] { "DocID", "Author", "Detail", "Staff_ID", "Comment", "IStatus", "IsTemp", "RegDate" },
                docid, Author, Detail, Staff_ID, Comment, IStatus, IsTemp, DateTime.Now);
        }

        public void UpDateItem(string docID, string Author, string Detail, string PrimaryStaff, string Comment, int IStatus)
        {
            // Sets IStatus to the given value directly; delivery, reply and RegDate columns are
            // not in the set list.
            SQLHelper.ExecuteNonQuery("update XinfangItem set Author=@Author,Detail=@Detail,Staff_ID=@Staff_ID,Comment=@Comment,IStatus=@IStatus where DocID=@DocID",
                "@DocID", docID, "@Author", Author, "@Detail", Detail, "@Staff_ID", PrimaryStaff, "@Comment", Comment, "@IStatus", IStatus);
        }

        /// <summary>
        /// 只删除来信本身，附件由调用者随后删除
        /// </summary>
        public void DelItem(string docid)
        {
            SQLHelper.ExecuteNonQuery("delete from XinfangItem where DocID=@DocID", "@DocID", docid);
        }

        /// <summary>
        /// 转办给 Staff_ID
        /// </summary>
        public void Deliver(string Staff_ID, string itmeid, DateTime DeliverDate, string DeliverSug, DateTime rt)
        {
            // Sets IStatus to 1 whatever it was, so calling this on a finished letter puts it back
            // into the handler's waiting list.
            SQLHelper.ExecuteNonQuery("update XinfangItem set DeliverStaff_ID=@Staff_ID,DeliverDate=@Date,DeliverSug=@Sug,RequestTime=@rt,IStatus=1 where DocID=@DocID",
                "@Staff_ID", Staff_ID, "@DocID", itmeid, "@Date", DeliverDate, "@Sug", DeliverSug, "@rt", rt);
        }

        public void Report(string itemid, DateTime ReportDate, string Report)
        {
            // IStatus 2 moves the letter into the registrar's waiting list and into the handler's
            // Handled list.
            SQLHelper.ExecuteNonQuery("update XinfangItem set ReportDate=@Date,Report=@Report,IStatus=2 where DocID=@DocID", "@DocID", itemid, "@Date", ReportDate, "@Report", Report);
        }

        public void Finish(string itemid)
        {
            // IStatus 3 moves the letter from the registrar's waiting list to GetAccomplish, while
            // the handler's Handled list (IStatus>=2) still shows it.
            SQLHelper.ExecuteNonQuery("update XinfangItem set IStatus=3 where DocID=@DocID", "@DocID", itemid);
        }

        public DataTable GetDocByID(string docID)
        {
            return SQLHelper.ExecuteDataTable(Items + "where i.DocID=@DocID", "@DocID", docID);
        }

        private DataTable List(int temp, string where, object staff)
        {
            // @S is always bound, as null when the where text doesn't use it; where must start
            // with " and ". Results come newest RegDate first.
            return SQLHelper.ExecuteDataTable(Items + "where i.IsTemp=@Temp" + where + " order by i.RegDate desc", "@Temp", temp, "@S", staff);
        }

        public DataTable GetAllItems()
        {
            // No staff filter is applied; this returns every formally registered letter.
            return List(0, "", null);
        }

        public DataTable GetAllITemptems()
        {
            // Same as GetAllItems but for letters held with IsTemp 1.
            return List(1, "", null);
        }

        /// <summary>
        /// 待办：本人登记未转办或已回复待办结的，转办给本人未回复的
        /// </summary>
        public DataTable GetWaitItemsByStaff_ID(string Staff_ID)
        {
            return List(0, Wait, Staff_ID);
        }

        public DataTable GetWaitTempItemsByStaff_ID(string Staff_ID)
        {
            return List(1, Wait, Staff_ID);
        }

        /// <summary>
        /// "and" binds tighter than "or", so this reads (registrar and status 0 or 2) or (handler
        /// and status 1). For example, a letter registered by A and delivered to B waits for B
        /// while at 1, for A at 2, and for neither at 3.
        /// </summary>
        private const string Wait = " and (i.Staff_ID=@S and i.IStatus in (0,2) or i.DeliverStaff_ID=@S and i.IStatus=1)";
        /// <summary>
        /// This is the registrar's view only; a handler does not see finished letters through it.
        /// </summary>
        private const string Accomplish = " and i.Staff_ID=@S and i.IStatus=3";
        /// <summary>
        /// Covers both replied (2) and finished (3) letters delivered to the staff member.
        /// </summary>
        private const string Handled = " and i.DeliverStaff_ID=@S and i.IStatus>=2";

        /// <summary>
        /// 本人登记、已办结的来信
        /// </summary>
        public DataTable GetAccomplish(string staffid)
        {
            return List(0, Accomplish, staffid);
        }

        public DataTable GetAccomplishTemp(string staffid)
        {
            return List(1, Accomplish, staffid);
        }

        /// <summary>
        /// 转办给本人、本人已回复的来信
        /// </summary>
        public DataTable GetHandled(Guid staffid)
        {
            // Takes a Guid where the other staff filters take a string; either way the value is
            // bound to @S.
            return List(0, Handled, staffid);
        }

        public DataTable GetHandledTemp(Guid staffid)
        {
            return List(1, Handled, staffid);
        }

        public void InsertAttach(string ID, string TrueName, string RandomName, DateTime uploadTime, string atype)
        {
            // AttachID is not supplied, so the database assigns it, and both attachment lists sort
            // by it.
            SQLHelper.ExecuteNonQuery("insert into XinfangAttach(DocID,TrueName,RandomName,UploadTime,AType) values(@DocID,@TrueName,@RandomName,@Time,@AType)",
                "@DocID", ID, "@TrueName", TrueName, "@RandomName", RandomName, "@Time", uploadTime, "@AType", atype);
        }

        public DataTable GetAttachByDocID(string ID, string atype)
        {
            // atype separates kinds of attachment on the same letter; the overload below returns
            // every kind.
            return SQLHelper.ExecuteDataTable("select * from XinfangAttach where DocID=@DocID and AType=@AType order by AttachID", "@DocID", ID, "@AType", atype);
        }

        public DataTable GetAttachByDocID(string docid)
        {
            return SQLHelper.ExecuteDataTable("select * from XinfangAttach where DocID=@DocID order by AttachID", "@DocID", docid);
        }

        public DataTable GetAttachByAttachID(int AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from XinfangAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void DelAttchByAttchID(int AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from XinfangAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void DelAttachByDocID(string docid)
        {
            SQLHelper.ExecuteNonQuery("delete from XinfangAttach where DocID=@DocID", "@DocID", docid);
        }

        /// <summary>
        /// Column order shared by InsertTask and UpDateTaskByID; both pass values in this order,
        /// with TaskID named as the key column.
        /// </summary>
        private static readonly string[] TaskColumns = { "TaskID", "TaskContent", "AssignDate", "RequestDate" };

        public void InsertTask(Guid TaskID, string TaskContent, DateTime AssignDate, DateTime RequestDate)
        {
            // The only difference from UpDateTaskByID is the true flag passed to Save.
            SQLHelper.Save("XinfangTask", "TaskID", true, TaskColumns, TaskID, TaskContent, AssignDate, RequestDate);
        }

        public void UpDateTaskByID(Guid TaskID, string TaskContent, DateTime AssignDate, DateTime RequestDate)
        {
            SQLHelper.Save("XinfangTask", "TaskID", false, TaskColumns, TaskID, TaskContent, AssignDate, RequestDate);
        }

        public DataTable GetTaskbyID(Guid TaskID)
        {
            return SQLHelper.ExecuteDataTable("select * from XinfangTask where TaskID=@TaskID", "@TaskID", TaskID);
        }

        public DataTable GetAllTasks()
        {
            return SQLHelper.ExecuteDataTable("select * from XinfangTask order by AssignDate desc");
        }

        public void DeleteTaskByID(Guid TaskID)
        {
            // The task's assignments stay in XinfangAssign; DeleteAssginsByTaskID removes them.
            SQLHelper.ExecuteNonQuery("delete from XinfangTask where TaskID=@TaskID", "@TaskID", TaskID);
        }

        /// <summary>
        /// 督办任务分派到部门，Headway 为进展情况
        /// </summary>
        public void InsertAssign(Guid AssignID, Guid TaskID, string Department, string Headway, DateTime CompleteDate)
        {
            // Department is stored as text and CompleteDate is required; GetAssignsByTaskID sorts
            // a task's assignments by that date.
            SQLHelper.ExecuteNonQuery("insert into XinfangAssign(AssignID,TaskID,Department,Headway,CompleteDate) values(@AssignID,@TaskID,@Department,@Headway,@CompleteDate)",
                "@AssignID", AssignID, "@TaskID", TaskID, "@Department", Department, "@Headway", Headway, "@CompleteDate", CompleteDate);
        }

        public DataTable GetAssignsByTaskID(Guid TaskID)
        {
            return SQLHelper.ExecuteDataTable("select * from XinfangAssign where TaskID=@TaskID order by CompleteDate", "@TaskID", TaskID);
        }

        public void DeleteAssginsByTaskID(Guid TaskID)
        {
            SQLHelper.ExecuteNonQuery("delete from XinfangAssign where TaskID=@TaskID", "@TaskID", TaskID);
        }

        public DataTable GetAllSubUnit()
        {
            // This list is not limited to any unit or staff and is ordered by SubUnitID.
            return SQLHelper.ExecuteDataTable("select * from XinfangSubUnit order by SubUnitID");
        }
    }
}
