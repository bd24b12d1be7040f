/*
 * Handles petition letters and related tasks through one XinfangOfficeDA. Letters go into a main
 * table or a temporary one, and can be delivered to staff, replied to, finished and listed per
 * staff member. Their attachments are recorded in the data layer while the files sit under a
 * physical folder. Most methods pass through unchanged. DelItem deletes the files on disk, Deliver
 * fills in a default deadline, Report and InsertAttach stamp the current time, and DeleteTaskByID
 * removes a task's assignments before the task itself.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice;
using System.Data;
using System.IO;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.XinfangOffice
{
    //新访公司BLL类
    public class XinfangOfficeBF
    {
        /// <summary>
        /// Created along with the facade and shared by every method.
        /// </summary>
        XinfangOfficeDA da = new XinfangOfficeDA();
    
        public XinfangOfficeBF()
        { 
        }

        //増加信访文件到详细表
        public void AddItem(string docid,string Author,string Detail,string Staff_ID,string Comment,int IStatus)
        {
            da.AddItem(docid, Author, Detail, Staff_ID, Comment, IStatus); 
        }

        //增加文件对暂存
        public void AddTempItem(string docid, string Author, string Detail, string Staff_ID, string Comment, int IStatus,int IsTemp)
        {
            // Differs from AddItem by the IsTemp flag, which is passed to a separate data method
            // used for temporary storage.
            da.AddTempItem(docid, Author, Detail, Staff_ID, Comment, IStatus,IsTemp);
        }
        
        
       
        //删除信访文件
        public void DelItem(string docid,string filePhysicalPath)
        {
            // The attachment rows are still read after the item row is removed; only
            // DelAttachByDocID at the end deletes them, so their stored names are still available
            // for the file cleanup.
            da.DelItem(docid);
            // Uses the one-argument overload, so attachments of every type for the letter are
            // found.
            DataTable dt = da.GetAttachByDocID(docid);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string RandomName = dt.Rows[i]["RandomName"].ToString();
                string file = filePhysicalPath + RandomName;
                if (File.Exists(file))
                {
                    try
                    {
                        // Any failure to delete is ignored, so the remaining files and the
                        // attachment rows are still processed.
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }      
            }
            da.DelAttachByDocID(docid);
        }
         
        //转办信件
        public void Deliver(string Staff_ID,string itmeid,string DeliverSug,string RequestTime)
        {
            // Default deadline is one day after now, so a letter delivered at 09:00 with no
            // request time is due at 09:00 the next day.
            DateTime rt = DateTime.Now.AddDays(1);
            if (!string.IsNullOrEmpty(RequestTime))
            {
                // Convert.ToDateTime throws FormatException on a string it cannot parse, and then
                // no deliver call is made.
                rt = Convert.ToDateTime(RequestTime);
            }
            da.Deliver(Staff_ID,itmeid, DateTime.Now,DeliverSug, rt);
        }
        
        //回复来信意见
        public void Report(string itemid,string Report)
        {
            // The reply time is taken from the server clock, not from the caller.
            da.Report(itemid, DateTime.Now,Report);
        }
        //结束本文

        public void Finish(string itemid)
        {
            da.Finish(itemid);
        }
        public DataTable GetAllitems()
        {
            return da.GetAllItems();
        }

        public DataTable GetWaitItemsByStaff_ID(string Staff_ID)
        {
            return da.GetWaitItemsByStaff_ID(Staff_ID);
        }
        public DataTable GetDocByID(string docID)
        {
            return da.GetDocByID(docID);
        }

        public void InsertAttach(string ID, string TrueName, string RandomName,string atype)
        {
            da.InsertAttach(ID, TrueName, RandomName, DateTime.Now,atype);
        }
        /// <summary>
        /// Filters by attachment type, while the overload below returns attachments of every type.
        /// </summary>
        public DataTable GetAttachByDocID(string ID,string atype)
        {
            return da.GetAttachByDocID(ID, atype);
        }
        public DataTable GetAttachByDocID(string ID)
        {
            return da.GetAttachByDocID(ID);
        }

        public void UpDateItem(string docID, string Author, string Detail,string PrimaryStaff,string Comment,int IStatus)
        {
            da.UpDateItem(docID, Author, Detail, PrimaryStaff, Comment, IStatus);
        }

        public void DelAttchByAttchID(int AttachID)
        {
            da.DelAttchByAttchID(AttachID);
        }

        public DataTable GetAttachByAttachID (int AttachID)
        {
            return da.GetAttachByAttachID(AttachID);
        }

        public DataTable GetAccomplishTemp(string staffid)
        { 
            return da.GetAccomplishTemp(staffid) ;
        }
        public DataTable GetAccomplish(string staffid)
        {
            return da.GetAccomplish(staffid) ;
        }
        public DataTable GetHandled(Guid staffid)
        {
            return da.GetHandled(staffid);
        }

        public DataTable GetHandledTemp(Guid staffid)
        {
            return da.GetHandledTemp(staffid);
        }

        public void InsertTask(Guid TaskID, string TaskContent, DateTime AssignDate, DateTime RequestDate)
        {
            da.InsertTask(TaskID, TaskContent, AssignDate, RequestDate);
        }

        public void InsertAssign(Guid AssignID, Guid TaskID, string Department, string Headway, DateTime CompleteDate)
        {
            da.InsertAssign(AssignID, TaskID, Department, Headway, CompleteDate);
        }

        public DataTable GetTaskbyID(Guid TaskID)
        {
            return da.GetTaskbyID(TaskID);
        }

        public DataTable GetAssignsByTaskID(Guid TaskID)
        {
            return da.GetAssignsByTaskID(TaskID);
        }

        public DataTable GetAllTasks()
        {
            return da.GetAllTasks();
        }

        public void DeleteAssginsByTaskID(Guid TaskID)
        {
            da.DeleteAssginsByTaskID(TaskID);
        }
        public void UpDateTaskByID(Guid TaskID, string TaskContent, DateTime AssignDate, DateTime RequestDate)
        {
            da.UpDateTaskByID(TaskID, TaskContent,AssignDate,RequestDate);
        }

        public void DeleteTaskByID(Guid TaskID)
        {
            // Assignments are removed first so that no assignment rows for the task are left once
            // the task row is gone.
            da.DeleteAssginsByTaskID(TaskID);
            da.DeleteTaskByID(TaskID);
        }

        public DataTable GetAllSubUnit()
        {
            return da.GetAllSubUnit();
        }

        //取暂存表中的所有来信
        public object GetAllTempitems()
        {
            // Declared to return object, so callers must cast to whatever the data call returns.
            return da.GetAllITemptems();
        }

        //取本人暂存箱中的待处理文件
        public object GetWaitTempItemsByStaff_ID(string Staff_ID)
        {
            return da.GetWaitTempItemsByStaff_ID(Staff_ID);
        }
   }
}
