/*
 * Lets pages manage a user's mail-account settings, list, read and delete stored mails, and pull
 * new mail from a POP3 server into the database. Most methods hand their arguments straight to one
 * shared MailDA. ReceiveMails is the exception: it loads one account setting through
 * GetAllMailSeting1 and connects over POP3. For each message it calls SaveExtMail to store the
 * text and obtain a new mail ID, then writes each attachment under ~/UpLoad/WebMail/<Username> and
 * records it through ReceiveWebMailFile with that ID. Because it reads the current user from the
 * ASP.NET session, it works only inside a web request.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.WebMail;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.WebMail
{
	/// <summary>
	/// MainBF 的摘要说明。
	/// </summary>
	public class MainBF
	{
		/// <summary>
		/// A single data-access object is shared by every method of this instance, including the
		/// receive path.
		/// </summary>
		MailDA da= new MailDA();

		#region---获取邮件配置---
		/// <summary>
		/// 获取邮件配置
        /// </summary>
        /// <param name="User_id">用户ID</param>
        /// <returns>成功返回DataTable，否则返回为空</returns>
        public DataTable GetAllMailSeting(string User_id)
        {
            return da.GetAllMailSeting(User_id);
        }
        #endregion
        #region---单条获取邮件配置---
        /// <summary>
        /// 获取邮件配置
        /// </summary>
        /// <param name="User_id">用户ID</param>
        /// <returns>成功返回DataTable，否则返回为空</returns>
        public DataTable GetAllMailSeting1(string User_id, int ID)
		{
			// Selects one setting by user and setting ID. ReceiveMails uses only the first row of
			// this result and does nothing when the result is empty.
			return da.GetAllMailSeting1(User_id,ID);
		}
		#endregion
		#region---读取在收件箱信息已读的附件---
		/// <summary>
		/// 读取在收件箱里信件已读的附件
		/// </summary>
		/// <param name="MailID">读取的信件编号</param>
		/// <returns>成功返回附件信息</returns>
		public DataTable GetAllWebMailAttach(int MailID)
		{
			return da.GetAllWebMailAttach(MailID);
		}
		#endregion
		#region---修改邮件阅读状态---
		/// <summary>
		/// 修改邮件阅读状态
        /// </summary>
        /// <param name="MailID"></param>
		public void SetMailIsRead(int MailID)
		{
			da.SetMailIsRead(MailID);
		}
		#endregion
		#region---删除邮件配置信息---
		/// <summary>
		/// 删除邮件配置
		/// </summary>
		/// <param name="Del"></param>
		public void DelMailSeting(int Del)
		{
			da.DelMailSeting(Del);
		}
		#endregion
		#region---收箱文件夹内批量删除邮件---多选复选框方式
		/// <summary>
		/// 收箱文件夹内批量删除邮件---多选复选框方式
		/// </summary>
		/// <param name="MailIDStr"></param>
		/// <returns></returns>
		public  bool MailRemove(int MailFolderType , string  MailIDStr ) //将选中的邮件从某个文件夹删除
		{
			// The mail IDs arrive as one string and are passed on untouched; the data layer
			// decides both their format and what the bool result means.
			return da.MailRemove(MailFolderType,MailIDStr);
		}
		#endregion
		#region---删除邮件到回收夹---
		/// <summary>
		/// 删除邮件到回收夹
		/// </summary>
		/// <param name="MailID"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool DeleteWebMail(int MailID,int type)
		{
			return da.DeleteWebMail(MailID,type);
		}
		#endregion
		#region---多选删除邮件到回收夹---
		/// <summary>
		/// 多选删除邮件到回收夹
		/// </summary>
		/// <param name="MailIDStr"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool MailDelete(string MailIDStr,int type)
		{
			return da.MailDelete(MailIDStr,type);
		}
		#endregion
		#region---获取所有拥有邮箱账户的员工Email---
		public DataTable GetAllEmail(string User_id)
		{
			return da.GetAllEmail(User_id);
		}
		#endregion
		#region---增加邮件配置---
		/// <summary>
		/// 增加邮件配置
		/// </summary>
		/// <param name="MailAddress">邮件地址</param>
		/// <param name="PopSever">接收邮件的Pop3服务器</param>
		/// <param name="PopPort">连接接收邮件服务器Pop3的端口</param>
		/// <param name="SmtpSever">用户发送邮件的SMTP服务器</param>
		/// <param name="SmtpPort">连接发送邮件服务器SMTP的端口</param>
		/// <param name="UserName">用户通过邮箱服务器验证所填写的用户名</param>
		/// <param name="PassWord">用户通过邮箱服务器验证的密码</param>
		/// <param name="CreateDate">邮件配置时间</param>
		/// <param name="User_id">用户ID</param>
		public void AddMailSeting(string MailAddress, string PopSever, int PopPort, string SmtpSever, int SmtpPort, string UserName, string PassWord, DateTime CreateDate,string User_id,int Enterprise_ID)
		{
			// CreateDate comes from the caller rather than being stamped here, and the password is
			// passed on as given, with no change on this layer.
			da.AddMailSeting(MailAddress, PopSever, PopPort, SmtpSever, SmtpPort, UserName, PassWord,CreateDate ,User_id,Enterprise_ID);
		}
		#endregion
		#region---修改邮件设置---
		/// <summary>
		/// 修改邮件设置
		/// </summary>
		/// <param name="ID">设置编号</param>
		/// <param name="MailAddress">邮件地址</param>
		/// <param name="PopSever">接收邮件的Pop3服务器</param>
		/// <param name="PopPort">连接接收邮件服务器Pop3的端口</param>
		/// <param name="SmtpSever">用户发送邮件的SMTP服务器</param>
		/// <param name="SmtpPort">连接发送邮件服务器SMTP的端口</param>
		/// <param name="UserName">用户通过邮箱服务器验证所填写的用户名</param>
		/// <param name="PassWord">用户通过邮箱服务器验证的密码</param>
		public void UpdateMailSeting(int ID, string MailAddress, string PopSever, int PopPort, string SmtpSever, int SmtpPort, string UserName, string PassWord)
		{
			// Unlike AddMailSeting, this takes no user or enterprise ID, so the row is chosen by
			// ID alone.
			da.UpdateMailSeting(ID,MailAddress, PopSever, PopPort, SmtpSever, SmtpPort, UserName, PassWord);
		}
		#endregion
		#region---读取邮件设置---
		/// <summary>
		/// 读取邮件设置
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public DataTable GetSigleMailSeting(int ID)
		{
			return da.GetSigleMailSeting(ID);
		}
		#endregion
		#region---查询邮件设置里是否存在该邮件地址---
		/// <summary>
		/// 查询邮件设置里是否存在该邮件地址
		/// </summary>
		/// <param name="MailAddress"></param>
		/// <returns></returns>
		public int CheckMailSeting( string MailAddress)
		{
			return da.CheckMailSeting(MailAddress);
		}
		#endregion
		#region---读取邮件---
        #region---读取所有邮件---
        /// <summary>
		/// 读取所有邮件
		/// </summary>
		/// <returns></returns>
		public DataTable GetAllWebMailInfo()
		{
			return da.GetAllWebMailInfo();
		}
		#endregion
		#region---根据类型读取邮件---
		/// <summary>
		/// 根据类型读取邮件
		/// </summary>
		/// <param name="MailFolderType">1 收箱 2 发箱 3 草稿 4 回收</param>
		/// <returns></returns>
		public DataTable GetAllWebMailList(int MailFolderType,string User_id)
		{
			return da.GetAllWebMailList(MailFolderType,User_id);
		}
		#endregion
		#region---读取邮件---
		/// <summary>
		/// 读取邮件
		/// </summary>
		/// <param name="MailID">读取的信件编号</param>
		/// <returns>成功返回指定邮件信息</returns>
		public DataTable GetSigleWebMailInfo(int MailID)
		{
			return da.GetSigleWebMailInfo(MailID);
		}
		#endregion
		#endregion
		#region---管理邮件---
        #region---删除邮件到回收夹---
        /// <summary>
        /// 删除邮件到回收夹
        /// </summary>
        /// <param name="Del">要删除的信件编号</param>
		public void DelWebMailInfo(int Del)
		{
			da.DelWebMailInfo(Del);
		}
		#endregion
		#endregion
		#region---发送邮件---
		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <param name="MailSubject">邮件标题</param>
		/// <param name="MailBody">邮件正文</param>
		/// <param name="MailSender">发件人</param>
		/// <param name="MailSendLevel">发信优先级</param>
		/// <param name="MailSendDate">发送日期</param>
		/// <param name="MailFolderType">1 收件箱 2 发件箱 3 草稿箱 4 回收站</param>
		/// <returns></returns>
		public int AddWebMailIntoDataBase(string MailSubject,string MailBody,string MailSender,int MailSendLevel,DateTime MailSendDate,int MailFolderType , string User_id ,int MailImportance,int MailReadFlag)
		{
			return da.AddWebMailIntoDataBase(MailSubject,MailBody,MailSender,MailSendLevel,MailSendDate,MailFolderType,User_id,MailImportance,MailReadFlag);
		}
		#endregion
		#region---接收邮件---
		/// <summary>
		/// 接收邮件
		/// </summary>
		/// <param name="Username"></param>
		/// <param name="Server"></param>
		/// <param name="EmailID"></param>
		public void ReceiveMails(string Username ,System.Web.HttpServerUtility Server,int EmailID)
		{
			jmail.Message Msg;
			// The POP3 object is created before the settings lookup. It is connected only when a
			// setting row with a POP server and a user name exists.
			jmail.POP3 POP3 = new jmail.POP3Class();
            jmail.Attachments MailAttachments;
            jmail.Attachment MailAttachment;

            string MailPopserver, MailAddress, MailUserName, MailPassWord;

            // Requires Session["Staff_ID"]; if the session or that key is missing, ToString throws
            // before any connection is made. The Username parameter names only the attachment
            // folder, while this session value selects the settings and is saved as the owner of
            // each mail.
            string User_id = System.Web.HttpContext.Current.Session["Staff_ID"].ToString();
			
			DataTable MailConnect = GetAllMailSeting1(User_id,EmailID);
			if (MailConnect.Rows.Count>0)//读取邮件配置
			{
				MailAddress  = MailConnect.Rows[0]["MailAddress"].ToString();
				MailUserName =MailConnect.Rows[0]["UserName"].ToString();
				MailPassWord =MailConnect.Rows[0]["PassWord"].ToString();
				MailPopserver=   MailConnect.Rows[0]["PopSever"].ToString();
			    try
                {                   
                    // Returning here, inside the try, still runs the finally block, which
                    // disconnects POP3 and clears it.
                    if (MailPopserver == "" || MailUserName == "")
                        return;
                    // PopPort is read from the row with Convert.ToInt32, so a DBNull or
                    // non-numeric value throws here and passes through the catch.
                    POP3.Connect(MailUserName, MailPassWord, MailPopserver, Convert.ToInt32(MailConnect.Rows[0]["PopPort"]));
                    // Messages are addressed with indexes 1 through POP3.Count, so a mailbox with
                    // no messages skips the loop entirely.
                    for (int i = 1; i <= POP3.Count; i++)
                    {//邮件i个数
                        Msg = POP3.Messages[i];
                        // These are set on each message before any of its fields or attachments
                        // are read below.
                        Msg.Charset = "GB2312";//设置邮件的字符集
                        Msg.Encoding = "Base64";
                        Msg.ISOEncodeHeaders = false;
                        MailAttachments = Msg.Attachments;
                        // The server's unique ID for the message is stored with the mail row and
                        // with each of its attachment records.
                        string WebMailID = POP3.GetMessageUID(i);//返回邮件唯一标示
                        // The mail row must be saved first, because the ID it returns is what
                        // links each attachment record below.
                        int MailID = SaveExtMail(Msg, Username, User_id, MailAddress, WebMailID);//保存邮件标题内容到数据库
                            if (MailAttachments.Count >= 1)
                            {//附件
                                for (int j = 0; j < MailAttachments.Count; j++)//循环附件
                                {
                                    MailAttachment = MailAttachments[j];
                                    // Example: an attachment named "report.doc" becomes 32 hex
                                    // digits from a new GUID, an underscore, then "report.doc".
                                    // GetFileName drops any directory part of the name, and the
                                    // GUID keeps two attachments with the same name from
                                    // overwriting each other. With Username "user", the virtual
                                    // path is "/user/" followed by that name.
                                    string FileRandomName = Guid.NewGuid().ToString("N") + "_" + System.IO.Path.GetFileName(MailAttachment.Name);
                                        string FileVisualPath = "/" + Username + "/" + FileRandomName;
                                        //判断这个用户存不存在
                                        if (!System.IO.Directory.Exists(Server.MapPath(@"~/UpLoad/WebMail/" + Username)))
                                        {
                                            // Creates the per-user folder on first use;
                                            // CreateDirectory also builds any missing parent
                                            // folders.
                                            System.IO.Directory.CreateDirectory(Server.MapPath(@"~/UpLoad/WebMail") + "/" + Username);
                                        }
                                        //判断这个文件存不存在
                                        if (System.IO.File.Exists(Server.MapPath(@"~/UpLoad/WebMail/" + Username + "/" + FileRandomName)))
                                        {
                                            // Removes any file already at the target path before
                                            // saving; with a fresh GUID in the name, this matters
                                            // only on a collision.
                                            System.IO.File.Delete(Server.MapPath(@"~/UpLoad/WebMail/" + Username + "/" + FileRandomName));
                                        }
                                    MailAttachment.SaveToFile(Server.MapPath(@"~/UpLoad/WebMail/" + Username + "/" + FileRandomName));//接收邮件附件的储存路径
                                    // The attachment is recorded only after its file is written,
                                    // so a failed save leaves no attachment row, though the mail
                                    // row is already stored.
                                    ReceiveWebMailFile(WebMailID, MailAttachment, FileVisualPath, FileRandomName, MailID);//保存附件
                                }
                            }
                        }                        
				
                }
                catch
				{
					// Disconnects and sets POP3 to null before rethrowing, so the finally block,
					// which checks for null, does not disconnect a second time. The bare throw
					// keeps the original exception.
					POP3.Disconnect() ;
					POP3 = null;
					throw;
				}
                finally
                {
                    // After a normal pass or the early return POP3 is still set, so this is where
                    // the usual disconnect happens.
                    if (POP3 != null)
                    {
                        POP3.Disconnect();
                        POP3 = null;
                    }
                }

			}
		}
		#endregion
		#region---保存邮件标题内容到数据库---
		/// <summary>
		/// 保存邮件标题内容到数据库
		/// </summary>
		/// <param name="JMsg"></param>
		/// <param name="Username"></param>
		/// <param name="User_id"></param>
		/// <param name="Email"></param>
		/// <param name="WebMailID"></param>
		/// <returns></returns>
		public int SaveExtMail(jmail.Message JMsg,string Username,string User_id,string Email, string WebMailID)
		{
            string MailSubject, MailBody, MailHTMLBody, MailFromName, MailImportance;
            int MailIntactSize;
				// Each field that may be null falls back to a default: empty text for the HTML
				// body, body and sender name, and "无" for the subject. The data layer therefore
				// never receives null for these.
				if(JMsg.HTMLBody!=null)MailHTMLBody=JMsg.HTMLBody.ToString();else MailHTMLBody="";
				if(JMsg.Subject!=null)MailSubject=JMsg.Subject.ToString();else MailSubject="无";
				if(JMsg.Body!=null)MailBody=JMsg.Body.ToString();else MailBody="";
				if(JMsg.FromName!=null)MailFromName=JMsg.FromName.ToString();else MailFromName="";
				// Priority and Size are each read in their own try block. If reading either
				// throws, importance becomes an empty string and size becomes 0, and the save
				// still goes ahead.
				try{MailImportance=JMsg.Priority.ToString();}catch{MailImportance="";}
				try{MailIntactSize=JMsg.Size;}catch{MailIntactSize=0;}

            int AddMailID;

			try
			{
				// Sends only subject, sender, both bodies, size, importance, user and the server
				// message ID. The returned ID becomes the MailID that ReceiveMails links
				// attachments to.
				AddMailID=da.SaveExtMail(MailSubject,MailFromName,MailBody,
					MailIntactSize,MailImportance,MailHTMLBody,
					User_id,
					WebMailID);
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return AddMailID;
		}
		#endregion
		#region---保存附件---
		/// <summary>
		/// 保存附件
		/// </summary>
		/// <param name="WebMailID"></param>
		/// <param name="att"></param>
		/// <param name="FileVisualPath"></param>
		/// <param name="FileRandomName"></param>
		/// <param name="MailID"></param>
		public void ReceiveWebMailFile(string WebMailID,jmail.Attachment att,string FileVisualPath,string FileRandomName, int MailID)
		{
			// Stores the attachment's original name and size alongside the GUID-prefixed file name
			// and the virtual path, so the file on disk can be traced back to the sender's name
			// for it.
			da.ReceiveWebMailFile(MailID,WebMailID,att.Name.ToString(),att.Size,FileRandomName,FileVisualPath);
		}
		#endregion
	}
}
