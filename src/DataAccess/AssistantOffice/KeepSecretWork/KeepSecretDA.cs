/*
 * Stores secrecy-work records in KeepSecret, each tied to an enterprise and a department.
 * Attachments are handled by passing the KeepSecretAttach table name to the shared VisitTable
 * helpers. Record IDs come from the caller, and listings join in the department name. Deleting a
 * record leaves its attachments, which DelAttach removes separately.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.KeepSecretWork
{
    /// <summary>
    /// 保密工作 数据访问类：表 KeepSecret，附件 KeepSecretAttach；记录ID由调用者给出
    /// </summary>
    public class KeepSecretDA
    {
        private const string Attach = "KeepSecretAttach";
        /// <summary>
        /// Left join, so a record whose DepartmentID matches no Department row is still listed,
        /// with a null Department_Name; the trailing space lets callers append a where clause
        /// directly.
        /// </summary>
        private const string Select = "select k.*,d.Department_Name from KeepSecret k left join Department d on d.Department_ID=k.DepartmentID ";

        public DataTable GetAllSecret(int Enterprise_ID)
        {
            // Newest first by CreateTime, which UpdateSecret never changes, so editing a record
            // does not move it in this list.
            return SQLHelper.ExecuteDataTable(Select + "where k.Enterprise_ID=@Enterprise_ID order by k.CreateTime desc", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteSecretInfo(string BMGZ_ID, int Enterprise_ID)
        {
            // Both keys must match, so a BMGZ_ID belonging to another enterprise deletes nothing
            // and raises no error. Attachments keyed by the same ID stay until DelAttach is
            // called.
            SQLHelper.ExecuteNonQuery("delete from KeepSecret where BMGZ_ID=@BMGZ_ID and Enterprise_ID=@Enterprise_ID", "@BMGZ_ID", BMGZ_ID, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public DataTable GetsingleSecret(string BMGZ_ID)
        {
            // Selects by BMGZ_ID alone, without an enterprise condition.
            return SQLHelper.ExecuteDataTable(Select + "where k.BMGZ_ID=@BMGZ_ID", "@BMGZ_ID", BMGZ_ID);
        }

        public DataTable SearchAttach(string ID)
        {
            // Makes the same call as GetAttach.
            return VisitTable.Attaches(Attach, ID);
        }

        public DataTable SearchSingleAttach(int AttachID)
        {
            return VisitTable.Attach(Attach, AttachID);
        }

        public void DelAttach(string ID)
        {
            VisitTable.DeleteAttaches(Attach, ID);
        }

        public void DelAttachByAttachID(int AttachID)
        {
            VisitTable.DeleteAttach(Attach, AttachID);
        }

        public void AddSecret(string BMGZ_ID_NEW, string WorkName, string WorkContent, string CarryOut, Guid DepartmentID, DateTime CreateTime, int Enterprise_ID)
        {
            // BMGZ_ID_NEW is stored as given, so the caller chooses the key; the same value is the
            // ID later passed to InsertAttach for this record's files.
            SQLHelper.ExecuteNonQuery("insert into KeepSecret(BMGZ_ID,WorkName,WorkContent,CarryOut,DepartmentID,CreateTime,Enterprise_ID) values(@BMGZ_ID,@WorkName,@WorkContent,@CarryOut,@DepartmentID,@CreateTime,@Enterprise_ID)",
                "@BMGZ_ID", BMGZ_ID_NEW, "@WorkName", WorkName, "@WorkContent", WorkContent, "@CarryOut", CarryOut, "@DepartmentID", DepartmentID, "@CreateTime", CreateTime, "@Enterprise_ID", Enterprise_ID);
        }

        public void InsertAttach(string ID, string TrueName, string RandomName, DateTime CreateTime)
        {
            VisitTable.AddAttach(Attach, ID, TrueName, RandomName, CreateTime);
        }

        public void UpdateSecret(string BMGZ_ID, string WorkName, string WorkContent, string CarryOut, Guid DepartmentID, int Enterprise_ID)
        {
            // CreateTime and Enterprise_ID are not updated; the enterprise only narrows the match,
            // so a wrong one updates zero rows silently.
            SQLHelper.ExecuteNonQuery("update KeepSecret set WorkName=@WorkName,WorkContent=@WorkContent,CarryOut=@CarryOut,DepartmentID=@DepartmentID where BMGZ_ID=@BMGZ_ID and Enterprise_ID=@Enterprise_ID",
                "@BMGZ_ID", BMGZ_ID, "@WorkName", WorkName, "@WorkContent", WorkContent, "@CarryOut", CarryOut, "@DepartmentID", DepartmentID, "@Enterprise_ID", Enterprise_ID);
        }
    }
}
