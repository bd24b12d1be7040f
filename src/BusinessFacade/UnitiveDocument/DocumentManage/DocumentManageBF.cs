/*
 * Delegates document-management calls to a DocumentManageDA created in the constructor: file
 * types, archived documents with their attachments, department and person lists, and document
 * search. Apart from the department key, every argument passes through unchanged, and nearly every
 * call also takes the enterprise ID. GetPrincipalInfo is the one method that converts a value: it
 * turns the department string into a Guid before the call.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.DocumentManage;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.DocumentManage
{
    public class DocumentManageBF
    {
        /// <summary>
        /// Assigned in the constructor and used by every method in the class.
        /// </summary>
        DocumentManageDA da;

        public DocumentManageBF()
        {
            da = new DocumentManageDA();
        }

        DocumentManageDA rda = new DocumentManageDA();

        //读取
        public DataTable GetAllType(int Enterprise_ID)
        {
            return da.GetAllType(Enterprise_ID);
        }

        public void DeleteType(string Del_ID,int Enterprise_ID)
        {
            // The type key is a string and the delete is limited to the given enterprise.
            da.DeleteType(Del_ID, Enterprise_ID);
        }

        public DataTable GetFileTypeByID(string type_id, int Enterprise_ID)
        {
            return da.GetFileTypeByID(type_id, Enterprise_ID);
        }

        /// <summary>
        /// Returns the data layer's integer result for this name in the enterprise without
        /// interpreting it.
        /// </summary>
        public int CheckTypeName(string typename, int Enterprise_ID)
        {
            return da.CheckTypeName(typename,Enterprise_ID);
        }

        /// <summary>
        /// The caller supplies the type key and the creation date as strings; neither is generated
        /// or checked here.
        /// </summary>
        public void AddFileType(string type_id, string typename, string typedescription, 
            string createdate, int Enterprise_ID)
        {
            da.AddFileType(type_id,typename,typedescription,createdate,Enterprise_ID); 
        }

        public void UpdateType(string type_id, string typename, string typedescription, int Enterprise_ID)
        {
            da.UpdateType(type_id,typename,typedescription,Enterprise_ID);
        }

        //读取
        public DataTable GetDtByType(string Del_ID,int Enterprise_ID)
        {
            return da.GetDtByType(Del_ID,Enterprise_ID);
        }




        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            return da.GetAllComInformation(Enterprise_ID);
        }
        public void DeleteInformation(string doc_id, int Enterprise_ID)
        {
            da.DeleteInformation(doc_id,Enterprise_ID); 
        }
        public DataTable GetAttach(string doc_id, int Enterprise_ID)
        {
            return da.GetAttach(doc_id, Enterprise_ID); 
        }
        public void DelAttachByID(string doc_id, int Enterprise_ID)
        {
            da.DelAttachByID(doc_id, Enterprise_ID); 
        }
        /// <summary>
        /// GetSingeFiles and GetSingeFile take the same arguments but call different data methods,
        /// so the two can return different rows for one document.
        /// </summary>
        public DataTable GetSingeFiles(string doc_id, int Enterprise_ID)
        {
            return da.GetSingeFiles(doc_id, Enterprise_ID); 
        }
        public DataTable GetSingeFile(string doc_id, int Enterprise_ID)
        {
            return da.GetSingeFile(doc_id,Enterprise_ID); 
        }

        public DataTable GetAllAttach(string doc_id, int Enterprise_ID)
        {
            return da.GetAllAttach(doc_id,Enterprise_ID);
        }

        /// <summary>
        /// Updates the descriptive fields but not recordby, recorddate or createdate, which stay as
        /// AddFiles stored them.
        /// </summary>
        public void UpdateFiles(string doc_id, string doc_num, string title, int pagecount,
            string pigeonholedate,string file_num,string Type_ID, string Department_ID,string principal,
            string keeptime, string remark, int Enterprise_ID)
        {
            da.UpdateFiles(doc_id,
         doc_num,
         title,
         pagecount,
         pigeonholedate,
         file_num,
         Type_ID,
         Department_ID,
         principal,
         keeptime,
         remark, 
         Enterprise_ID);
        }

        /// <summary>
        /// The doc_id key and every date argument are strings supplied by the caller and passed
        /// through in the data layer's order.
        /// </summary>
        public void AddFiles(string doc_id, string doc_num, string title, int pagecount,
          string pigeonholedate, string file_num, string Type_ID, string Department_ID, string principal,
          string keeptime, string recordby, string recorddate, string remark, string createdate, int Enterprise_ID)
        {              
            da.AddFiles(doc_id,
           doc_num,
           title,
         pagecount,
         pigeonholedate,
         file_num,
         Type_ID,
         Department_ID,
         principal,
         keeptime,
        recordby,
        recorddate,
         remark, createdate,Enterprise_ID);
        }

        /// <summary>
        /// Doc_ID links the attachment to its document, and filepath is stored as given.
        /// </summary>
        public void AddAttach(string attach_id, string attachname, string filepath, 
            string Doc_ID, string createdate, int Enterprise_ID)
        {
            da.AddAttach(attach_id,attachname,filepath,Doc_ID,createdate,Enterprise_ID);
        }
        public DataTable GetSingleAttach(string attach_id,int Enterprise_ID)
        {
            return da.GetSingleAttach(attach_id,Enterprise_ID);
        }

        public void DeleteAttach(string attach_id, int Enterprise_ID)
        {
            da.DeleteAttach(attach_id,Enterprise_ID);
        }

        //部门、人员
        public DataTable GetDepartmentInfo(int EnterpriseID)
        {
            return da.GetDepartmentInfo(EnterpriseID);
        }

        public DataTable GetPrincipalInfo(string Department)
        {
            // new Guid throws on a null or malformed string, so Department must be a Guid in text
            // form, for example a value from the department table.
            return da.GetPrincipalInfo(new Guid(Department));
        }

        /// <summary>
        /// Adds type and department filters to the search, whereas SearchFile below filters only by
        /// number, title and date range.
        /// </summary>
        public DataTable SearchFiles(string doc_num, string title,
            string startdate, string enddate, string Type_ID, string Department_ID, int Enterprise_ID)
        {
            return da.SearchFiles(doc_num, title, startdate, enddate, Type_ID, Department_ID, Enterprise_ID);
        }
        public DataTable SearchFile(string doc_num, string title, 
            string startdate, string enddate,  int Enterprise_ID)
        {
            return da.SearchFile(doc_num, title, startdate, enddate, Enterprise_ID);
        }

    }
}
