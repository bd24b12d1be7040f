/*
 * Stores external-mail data: per-user account settings in WebMailSetting, mails in WebMailInfo and
 * their attachments in WebMailAttach. A received mail is saved with SaveExtMail, whose returned
 * MailID is what ReceiveWebMailFile takes to link an attachment. Written mails are saved with
 * AddWebMailIntoDataBase. Deletion reuses the internal mail class's Delete with the WebMailInfo
 * table and the MailFolderType column.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.WebMail
{
    /// <summary>
    /// 外部邮件 数据访问类：邮箱配置（WebMailSetting）、邮件（WebMailInfo）、附件（WebMailAttach）；
    /// MailFolderType：1 收件箱 2 发件箱 3 草稿箱 4 回收站
    /// </summary>
    public class MailDA
    {
        public DataTable GetAllMailSeting(string User_id)
        {
            return SQLHelper.ExecuteDataTable("select * from WebMailSetting where User_id=@U order by ID", "@U", User_id);
        }

        public DataTable GetAllMailSeting1(string User_id, int ID)
        {
            // Also requires User_id, so an ID that belongs to another user returns an empty table.
            return SQLHelper.ExecuteDataTable("select * from WebMailSetting where User_id=@U and ID=@ID", "@U", User_id, "@ID", ID);
        }

        public DataTable GetAllWebMailAttach(int MailID)
        {
            return SQLHelper.ExecuteDataTable("select * from WebMailAttach where MailID=@ID", "@ID", MailID);
        }

        public void SetMailIsRead(int MailID)
        {
            SQLHelper.ExecuteNonQuery("update WebMailInfo set MailReadFlag=1 where MailID=@ID", "@ID", MailID);
        }

        public void DelMailSeting(int Del)
        {
            SQLHelper.ExecuteNonQuery("delete from WebMailSetting where ID=@ID", "@ID", Del);
        }

        /// <summary>
        /// 将选中的邮件（MailIDStr 以逗号分隔）从 MailFolderType 文件夹删除
        /// </summary>
        public bool MailRemove(int MailFolderType, string MailIDStr)
        {
            // Deletes outright rather than moving to the recycle bin, and only rows that are both
            // in that folder and in the list; the comma wrapping matches whole IDs, so "5" does
            // not hit mail 15.
            return SQLHelper.ExecuteNonQuery("delete from WebMailInfo where MailFolderType=@F and instr(','||@IDs||',',','||MailID||',')>0", "@F", MailFolderType, "@IDs", MailIDStr) > 0;
        }

        /// <summary>
        /// 回收站（type 为 4）中的彻底删除，其他的移到回收站
        /// </summary>
        public bool DeleteWebMail(int MailID, int type)
        {
            // The single ID becomes a one-item list, e.g. 7 becomes "7".
            return MailDelete(MailID.ToString(), type);
        }

        public bool MailDelete(string MailIDStr, int type)
        {
            return Mail.MailDA.Delete("WebMailInfo", "MailFolderType", MailIDStr, type);
        }

        /// <summary>
        /// 与该用户同单位、填了 Email 的员工
        /// </summary>
        public DataTable GetAllEmail(string User_id)
        {
            // The subquery finds the user's enterprise; an unknown User_id yields NULL there, the
            // comparison is never true and the table comes back empty. Staff with a null or empty
            // Email are left out.
            return SQLHelper.ExecuteDataTable("select Staff_ID,RealName,Email from Staff where ifnull(Email,'')<>'' and Enterprise_ID=(select Enterprise_ID from Staff where Staff_ID=@U) order by OrderID", "@U", User_id);
        }

        public void AddMailSeting(string MailAddress, string PopSever, int PopPort, string SmtpSever, int SmtpPort, string UserName, string PassWord, DateTime CreateDate, string User_id, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into WebMailSetting(MailAddress,PopSever,PopPort,SmtpSever,SmtpPort,UserName,PassWord,CreateDate,User_id,Enterprise_ID) values(@A,@PS,@PP,@SS,@SP,@N,@PW,@C,@U,@E)",
                "@A", MailAddress, "@PS", PopSever, "@PP", PopPort, "@SS", SmtpSever, "@SP", SmtpPort, "@N", UserName, "@PW", PassWord, "@C", CreateDate, "@U", User_id, "@E", Enterprise_ID);
        }

        public void UpdateMailSeting(int ID, string MailAddress, string PopSever, int PopPort, string SmtpSever, int SmtpPort, string UserName, string PassWord)
        {
            // CreateDate, User_id and Enterprise_ID keep their stored values.
            SQLHelper.ExecuteNonQuery("update WebMailSetting set MailAddress=@A,PopSever=@PS,PopPort=@PP,SmtpSever=@SS,SmtpPort=@SP,UserName=@N,PassWord=@PW where ID=@ID",
                "@A", MailAddress, "@PS", PopSever, "@PP", PopPort, "@SS", SmtpSever, "@SP", SmtpPort, "@N", UserName, "@PW", PassWord, "@ID", ID);
        }

        public DataTable GetSigleMailSeting(int ID)
        {
            return SQLHelper.ExecuteDataTable("select * from WebMailSetting where ID=@ID", "@ID", ID);
        }

        /// <summary>
        /// 已配置该邮件地址的个数
        /// </summary>
        public int CheckMailSeting(string MailAddress)
        {
            // Counts across all users, not just the caller's accounts.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from WebMailSetting where MailAddress=@A", "@A", MailAddress));
        }

        public DataTable GetAllWebMailInfo()
        {
            // Returns all users' mails, newest first, with no user filter.
            return SQLHelper.ExecuteDataTable("select * from WebMailInfo order by MailSendDate desc");
        }

        public DataTable GetAllWebMailList(int MailFolderType, string User_id)
        {
            return SQLHelper.ExecuteDataTable("select * from WebMailInfo where MailFolderType=@F and User_id=@U order by MailSendDate desc", "@F", MailFolderType, "@U", User_id);
        }

        public DataTable GetSigleWebMailInfo(int MailID)
        {
            return SQLHelper.ExecuteDataTable("select * from WebMailInfo where MailID=@ID", "@ID", MailID);
        }

        /// <summary>
        /// 移到回收站
        /// </summary>
        public void DelWebMailInfo(int Del)
        {
            // Always moves the mail to folder 4, even when it is already there; DeleteWebMail
            // instead removes it when type is 4.
            SQLHelper.ExecuteNonQuery("update WebMailInfo set MailFolderType=4 where MailID=@ID", "@ID", Del);
        }

        /// <summary>
        /// 存一封写好的邮件，返回其 MailID
        /// </summary>
        public int AddWebMailIntoDataBase(string MailSubject, string MailBody, string MailSender, int MailSendLevel, DateTime MailSendDate, int MailFolderType, string User_id, int MailImportance, int MailReadFlag)
        {
            // The insert and last_insert_rowid() run in one command, so the rowid is the one this
            // insert produced on the same SQLite connection; Convert.ToInt32 narrows it to int.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into WebMailInfo(MailSubject,MailBody,MailSender,MailSendLevel,MailSendDate,MailFolderType,User_id,MailImportance,MailReadFlag)"
                + " values(@S,@B,@From,@L,@D,@F,@U,@I,@R); select last_insert_rowid()",
                "@S", MailSubject, "@B", MailBody, "@From", MailSender, "@L", MailSendLevel, "@D", MailSendDate, "@F", MailFolderType, "@U", User_id, "@I", MailImportance, "@R", MailReadFlag));
        }

        /// <summary>
        /// 存一封收到的邮件到收件箱（未读），返回其 MailID
        /// </summary>
        public int SaveExtMail(string MailSubject, string MailFromName, string MailBody, int MailIntactSize, string MailImportance, string MailHTMLBody, string User_id, string WebMailID)
        {
            // Folder 1 and read flag 0 are fixed in the SQL; MailSendDate is the time of saving,
            // from DateTime.Now, not a date taken from the mail.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into WebMailInfo(MailSubject,MailSender,MailBody,MailIntactSize,MailImportance,MailHTMLBody,User_id,WebMailID,MailSendDate,MailFolderType,MailReadFlag)"
                + " values(@S,@From,@B,@Size,@I,@H,@U,@W,@D,1,0); select last_insert_rowid()",
                "@S", MailSubject, "@From", MailFromName, "@B", MailBody, "@Size", MailIntactSize, "@I", MailImportance, "@H", MailHTMLBody, "@U", User_id, "@W", WebMailID, "@D", DateTime.Now));
        }

        public void ReceiveWebMailFile(int MailID, string WebMailID, string filename, int intactSize, string FileRandomName, string FileVisualPath)
        {
            // MailID ties the attachment to the WebMailInfo row saved by SaveExtMail;
            // GetAllWebMailAttach reads attachments back by that ID.
            SQLHelper.ExecuteNonQuery("insert into WebMailAttach(MailID,WebMailID,FileName,IntactSize,FileRandomName,FileVisualPath) values(@ID,@W,@N,@Size,@R,@V)",
                "@ID", MailID, "@W", WebMailID, "@N", filename, "@Size", intactSize, "@R", FileRandomName, "@V", FileVisualPath);
        }
    }
}
