/*
 * Handles internal mail in PersonMail, with attachments in PersonMailAttach: listing by folder and
 * owner, reading one mail, marking it read, moving it between folders and deleting it. Delete is
 * shared with the WebMail data class, which passes its own table and folder column.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.Mail
{
    /// <summary>
    /// 内部邮件 数据访问类；每个收件人、发件人各有一份（UserId），FolderType：1 收件箱 2 发件箱 3 草稿箱 4 回收站
    /// </summary>
    public class MailDA
    {
        /// <summary>
        /// Ends in "where "; the left join keeps mails whose sender is not in Staff, with
        /// SenderName null.
        /// </summary>
        internal const string Read = "select m.*,s.RealName as SenderName from PersonMail m left join Staff s on s.Staff_ID=m.SenderId where ";

        /// <summary>
        /// 删除邮件（MailIDs 以逗号分隔）：在回收站（type 为 4）中的彻底删除，其他的移到回收站
        /// </summary>
        internal static bool Delete(string table, string folder, string MailIDs, int type)
        {
            // Both the ID list and each MailID are wrapped in commas so only whole IDs match: for
            // "3,12", ',3,12,' contains ',3,' and ',12,' but not ',1,', so mail 1 is left alone.
            // Returns true when at least one row changed.
            return SQLHelper.ExecuteNonQuery((type == 4 ? "delete from " + table : "update " + table + " set " + folder + "=4") + " where instr(','||@IDs||',',','||MailID||',')>0",
                "@IDs", MailIDs) > 0;
        }

        public DataTable GetMails(int FolderType, string UsernameId)
        {
            return SQLHelper.ExecuteDataTable(Read + "m.FolderType=@F and m.UserId=@U order by m.SendDate desc", "@F", FolderType, "@U", UsernameId);
        }

        public bool MailDelete(string MailID, int type)
        {
            return Delete("PersonMail", "FolderType", MailID, type);
        }

        /// <summary>
        /// 把邮件移到 FolderType 文件夹
        /// </summary>
        public bool MailRemove(int FolderType, Guid MailID)
        {
            // Returns false when no mail has that ID.
            return SQLHelper.ExecuteNonQuery("update PersonMail set FolderType=@F where MailID=@ID", "@F", FolderType, "@ID", MailID) > 0;
        }

        /// <summary>
        /// 清空用户的某文件夹
        /// </summary>
        public bool FolderClear(string UsernId, int type)
        {
            return SQLHelper.ExecuteNonQuery("delete from PersonMail where UserId=@U and FolderType=@F", "@U", UsernId, "@F", type) > 0;
        }

        public DataTable GetMailCompleteInfoDbreader(Guid MailID)
        {
            return SQLHelper.ExecuteDataTable(Read + "m.MailID=@ID", "@ID", MailID);
        }

        public DataTable GetMailAttInfoDbreader(Guid MailID)
        {
            return SQLHelper.ExecuteDataTable("select * from PersonMailAttach where MailID=@ID", "@ID", MailID);
        }

        public void SetMailIsRead(Guid MailID)
        {
            SQLHelper.ExecuteNonQuery("update PersonMail set IsRead=1 where MailID=@ID", "@ID", MailID);
        }

        /// <summary>
        /// 部门的员工（选收件人）
        /// </summary>
        public DataTable TwoDataBind(Guid strInput, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName from Staff where Department_ID=@D and Enterprise_ID=@E order by OrderID", "@D", strInput, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 删除附件，返回删掉的附件行（页面据此删文件）
        /// </summary>
        public DataTable DeleteAttach(string AttachID)
        {
            // The select comes before the delete in the same command, so the rows are read while
            // they still exist.
            return SQLHelper.ExecuteDataTable("select * from PersonMailAttach where AttachID=@ID; delete from PersonMailAttach where AttachID=@ID", "@ID", AttachID);
        }

        public DataTable GetDepartmentList(int Enterprise_ID)
        {
            return new Right.DepartmentDA().GetDepartmentByEnterpriseID(Enterprise_ID);
        }
    }
}
