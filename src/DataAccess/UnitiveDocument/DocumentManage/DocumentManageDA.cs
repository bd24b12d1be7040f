/*
 * Data access for archive management: archive types (DocManageType), archive records
 * (DocManageFile) and their attachments (DocManageAttach), each row tagged with Enterprise_ID.
 * Record listings share one query that left-joins the type name, department name and principal's
 * real name, and callers add extra conditions to it. Records are inserted and updated through
 * SQLHelper.Save with a column list built from Cols, so the value arguments must follow that
 * column order. The delete methods here each remove rows from one table only, so a record's
 * attachments go through DelAttachByID or DeleteAttach separately.
 */
using System;
using System.Data;
using static Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.DocSql;

namespace Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.DocumentManage
{
    /// <summary>
    /// 档案管理 数据访问类：档案类型、档案、附件
    /// </summary>
    public class DocumentManageDA
    {
        /// <summary>
        /// Column order shared by AddFiles and UpdateFiles; both pass their values in this order
        /// after their leading columns, so adding or moving a column means changing both argument
        /// lists.
        /// </summary>
        private const string Cols = "Doc_Num,Title,PageCount,PigeonholeDate,File_Num,Type_ID,Department_ID,Principal,KeepTime,Remark,Enterprise_ID";
        private const string Files = "select f.*,t.TypeName,d.Department_Name,p.RealName as PrincipalName from DocManageFile f left join DocManageType t on t.Type_ID=f.Type_ID left join Department d on d.Department_ID=f.Department_ID left join Staff p on p.Staff_ID=f.Principal where f.Enterprise_ID=@E ";

        public DataTable GetAllType(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocManageType where Enterprise_ID=@E order by CreateDate", "@E", Enterprise_ID);
        }

        public DataTable GetFileTypeByID(string type_id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocManageType where Type_ID=@ID and Enterprise_ID=@E", "@ID", type_id, "@E", Enterprise_ID);
        }

        /// <summary>已用该名称的类型数</summary>
        public int CheckTypeName(string typename, int Enterprise_ID)
        {
            // This gives 0 when the name is free; AddFileType and UpdateType don't run this check
            // themselves.
            return Number("select count(*) from DocManageType where TypeName=@N and Enterprise_ID=@E", "@N", typename, "@E", Enterprise_ID);
        }

        public void AddFileType(string type_id, string typename, string typedescription, string createdate, int Enterprise_ID)
        {
            // Every insert in this document passes true to Save and every update passes false; the
            // values follow the five column names in order.
            SQLHelper.Save("DocManageType", null, true, "Type_ID,TypeName,TypeDescription,CreateDate,Enterprise_ID".Split(','), type_id, typename, typedescription, createdate, Enterprise_ID);
        }

        public void UpdateType(string type_id, string typename, string typedescription, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("update DocManageType set TypeName=@N,TypeDescription=@D where Type_ID=@ID and Enterprise_ID=@E", "@ID", type_id, "@N", typename, "@D", typedescription, "@E", Enterprise_ID);
        }

        public void DeleteType(string Del_ID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocManageType where Type_ID=@ID and Enterprise_ID=@E", "@ID", Del_ID, "@E", Enterprise_ID);
        }

        /// <summary>该类型的档案</summary>
        public DataTable GetDtByType(string Del_ID, int Enterprise_ID)
        {
            // Despite its name, Del_ID is matched against the archive's Type_ID; an empty table
            // means no archive of the unit uses that type.
            return SQLHelper.ExecuteDataTable(Files + "and f.Type_ID=@ID", "@ID", Del_ID, "@E", Enterprise_ID);
        }

        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Files + "order by f.PigeonholeDate desc", "@E", Enterprise_ID);
        }

        public void AddFiles(string doc_id, string doc_num, string title, int pagecount, string pigeonholedate, string file_num, string Type_ID, string Department_ID, string principal, string keeptime, string recordby, string recorddate, string remark, string createdate, int Enterprise_ID)
        {
            // The values run Doc_ID, RecordBy, RecordDate, CreateDate, then the eleven Cols fields
            // ending with Enterprise_ID; the first four are written only here.
            SQLHelper.Save("DocManageFile", null, true, ("Doc_ID,RecordBy,RecordDate,CreateDate," + Cols).Split(','), doc_id, recordby, recorddate, createdate, doc_num, title, pagecount, pigeonholedate, file_num, Type_ID, Department_ID, principal, keeptime, remark, Enterprise_ID);
        }

        public void UpdateFiles(string doc_id, string doc_num, string title, int pagecount, string pigeonholedate, string file_num, string Type_ID, string Department_ID, string principal, string keeptime, string remark, int Enterprise_ID)
        {
            // Doc_ID is named as the key column and also passed first among the values; RecordBy,
            // RecordDate and CreateDate are not in this column list.
            SQLHelper.Save("DocManageFile", "Doc_ID", false, ("Doc_ID," + Cols).Split(','), doc_id, doc_num, title, pagecount, pigeonholedate, file_num, Type_ID, Department_ID, principal, keeptime, remark, Enterprise_ID);
        }

        public void DeleteInformation(string doc_id, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocManageFile where Doc_ID=@D and Enterprise_ID=@E", "@D", doc_id, "@E", Enterprise_ID);
        }

        /// <summary>档案，含类型名、部门名、负责人姓名</summary>
        public DataTable GetSingeFiles(string doc_id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Files + "and f.Doc_ID=@D", "@D", doc_id, "@E", Enterprise_ID);
        }

        public DataTable GetSingeFile(string doc_id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocManageFile where Doc_ID=@D and Enterprise_ID=@E", "@D", doc_id, "@E", Enterprise_ID);
        }

        /// <summary>空条件不限；日期比较归档日期</summary>
        public DataTable SearchFiles(string doc_num, string title, string startdate, string enddate, string Type_ID, string Department_ID, int Enterprise_ID)
        {
            // Null terms become "", and '%'||term||'%' then matches every row, while ifnull makes
            // a null Doc_Num or Title compare as empty. An empty type or department skips its test
            // through @Ty='' or @Dep='', and the date condition comes from SQLHelper.DateBetween
            // on PigeonholeDate with @St and @En. For example, title "plan" with everything else
            // empty returns every record of the unit whose title contains "plan", newest
            // pigeonhole date first.
            return SQLHelper.ExecuteDataTable(Files + "and ifnull(f.Doc_Num,'') like '%'||@N||'%' and ifnull(f.Title,'') like '%'||@T||'%'" + SQLHelper.DateBetween("f.PigeonholeDate", "@St", "@En") + " and (@Ty='' or f.Type_ID=@Ty) and (@Dep='' or f.Department_ID=@Dep) order by f.PigeonholeDate desc",
                "@N", doc_num ?? "", "@T", title ?? "", "@St", startdate ?? "", "@En", enddate ?? "", "@Ty", Type_ID ?? "", "@Dep", Department_ID ?? "", "@E", Enterprise_ID);
        }

        public DataTable SearchFile(string doc_num, string title, string startdate, string enddate, int Enterprise_ID)
        {
            // This runs the same search with type and department passed as "", which the @Ty=''
            // and @Dep='' tests treat as no limit.
            return SearchFiles(doc_num, title, startdate, enddate, "", "", Enterprise_ID);
        }

        public void AddAttach(string attach_id, string attachname, string filepath, string Doc_ID, string createdate, int Enterprise_ID)
        {
            SQLHelper.Save("DocManageAttach", null, true, "Attach_ID,AttachName,FilePath,Doc_ID,CreateDate,Enterprise_ID".Split(','), attach_id, attachname, filepath, Doc_ID, createdate, Enterprise_ID);
        }

        public DataTable GetAttach(string doc_id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocManageAttach where Doc_ID=@D and Enterprise_ID=@E order by CreateDate", "@D", doc_id, "@E", Enterprise_ID);
        }

        /// <summary>档案的附件，含档案标题</summary>
        public DataTable GetAllAttach(string doc_id, int Enterprise_ID)
        {
            // The left join keeps an attachment whose archive row is gone, with Title null; the
            // Doc_ID and Enterprise_ID filters use the attachment's own columns.
            return SQLHelper.ExecuteDataTable("select a.*,f.Title from DocManageAttach a left join DocManageFile f on f.Doc_ID=a.Doc_ID where a.Doc_ID=@D and a.Enterprise_ID=@E order by a.CreateDate", "@D", doc_id, "@E", Enterprise_ID);
        }

        public DataTable GetSingleAttach(string attach_id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DocManageAttach where Attach_ID=@A and Enterprise_ID=@E", "@A", attach_id, "@E", Enterprise_ID);
        }

        public void DeleteAttach(string attach_id, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from DocManageAttach where Attach_ID=@A and Enterprise_ID=@E", "@A", attach_id, "@E", Enterprise_ID);
        }

        /// <summary>删除档案的所有附件</summary>
        public void DelAttachByID(string doc_id, int Enterprise_ID)
        {
            // Removes every attachment row of the archive in one statement; this method only runs
            // SQL and does nothing with the files named in FilePath.
            SQLHelper.ExecuteNonQuery("delete from DocManageAttach where Doc_ID=@D and Enterprise_ID=@E", "@D", doc_id, "@E", Enterprise_ID);
        }

        public DataTable GetDepartmentInfo(int EnterpriseID)
        {
            return SQLHelper.ExecuteDataTable("select * from Department where Enterprise_ID=@E order by OrderID", "@E", EnterpriseID);
        }

        /// <summary>部门的员工（可选作负责人）</summary>
        public DataTable GetPrincipalInfo(Guid deptid)
        {
            // This query has no Enterprise_ID condition; the department Guid alone selects the
            // staff, ordered by OrderID.
            return SQLHelper.ExecuteDataTable("select * from Staff where Department_ID=@D order by OrderID", "@D", deptid);
        }
    }
}
