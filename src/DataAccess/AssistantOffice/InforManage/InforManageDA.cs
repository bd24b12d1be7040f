/*
 * Handles internal messages: the message rows (Infor), their types, one row per receiver holding a
 * read flag and reply (InforPeople), and attachments. Queries are built from shared fragments.
 * Columns adds the type name and sender name, and Names holds the left joins that supply them. All
 * covers every message. Mine inner-joins InforPeople on the user bound as @P, so only messages
 * with a receiver row for that user are returned. The receiver list is kept twice: as the
 * InfoPeople column on Infor, and as InforPeople rows. Separate methods write each copy, and none
 * here keeps them in step.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.InforManage
{
    /// <summary>
    /// 内部通讯 数据访问类：通讯(Infor)、类型(InforType)、接收人及其阅读和回复(InforPeople)、附件(InforAttach)
    /// </summary>
    public class InforManageDA
    {
        /// <summary>
        /// This fragment has no trailing from. Callers append more columns and then the from
        /// clause, as GetReadOrNoInfoType does.
        /// </summary>
        private const string Columns = "select i.*,t.InfoType as InfoTypeName,s.RealName as SenderName";
        private const string Names = " left join InforType t on t.InfoTypeID=i.InforType left join Staff s on s.Staff_ID=i.InfoSender ";
        /// <summary>
        /// Names ends with a space, so All can be followed directly by "where" or "order by". Left
        /// joins keep messages whose type or sender is missing, with null names.
        /// </summary>
        private const string All = Columns + " from Infor i" + Names;
        // 发给 @P 的通讯，带其阅读标记和回复
        private const string Mine = Columns + ",p.IsRead,p.LeaderReturn from Infor i join InforPeople p on p.InforId=i.InforId and p.UserId=@P" + Names;
        /// <summary>
        /// Receiver rows with the staff name. The trailing space lets "where" follow directly.
        /// </summary>
        private const string People = "select p.*,s.RealName from InforPeople p left join Staff s on s.Staff_ID=p.UserId ";

        /// <summary>
        /// 增加通讯；InfoPeople 为接收人列表，IsShowAll 为是否公开回复
        /// </summary>
        public void Infor_AddFiles(string InforId, string Title, string InfoContent, string InfoSender, string InforType, string LeaderId, DateTime StartDate, int Enterprise_ID, string InfoPeople, bool IsShowAll)
        {
            // Only the Infor row is written, with the receiver list as one string. Receivers get
            // their InforPeople rows through AddInforRead.
            SQLHelper.ExecuteNonQuery("insert into Infor(InforId,Title,InfoContent,InfoSender,InforType,LeaderId,StartDate,Enterprise_ID,InfoPeople,IsShowAll) values(@ID,@Title,@Content,@Sender,@Type,@Leader,@Start,@E,@People,@All)",
                "@ID", InforId, "@Title", Title, "@Content", InfoContent, "@Sender", InfoSender, "@Type", InforType, "@Leader", LeaderId, "@Start", StartDate, "@E", Enterprise_ID, "@People", InfoPeople, "@All", IsShowAll);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName)
        {
            // AttachID is generated here and not returned. AddID carries the InforId, which
            // GetAllAttach queries by.
            SQLHelper.ExecuteNonQuery("insert into InforAttach(AttachID,AddID,RandomName,TrueName) values(@ID,@AddID,@Random,@True)",
                "@ID", Guid.NewGuid(), "@AddID", AddID, "@Random", RandomName, "@True", TrueName);
        }

        public DataTable GetAllAttach(string InforId)
        {
            return SQLHelper.ExecuteDataTable("select * from InforAttach where AddID=@ID order by TrueName", "@ID", InforId);
        }

        /// <summary>
        /// 通讯的回复（有回复内容的接收人）
        /// </summary>
        public DataTable GetAllInforReturn(string InforId)
        {
            // ifnull(...,'')<>'' drops both null and empty replies. ReturnTime is reset on every
            // UpdageInforRead, so the order follows each receiver's last update.
            return SQLHelper.ExecuteDataTable(People + "where p.InforId=@ID and ifnull(p.LeaderReturn,'')<>'' order by p.ReturnTime", "@ID", InforId);
        }

        public DataTable GetInfoReturnMan(string UserID, string InforId)
        {
            // Zero rows when the user is not a receiver. AddInforRead inserts without checking for
            // an existing row, so a user added twice returns two rows.
            return SQLHelper.ExecuteDataTable(People + "where p.UserId=@User and p.InforId=@ID", "@User", UserID, "@ID", InforId);
        }

        public DataTable GetDepartmentInfo(int EnterpriseID)
        {
            return SQLHelper.ExecuteDataTable("select * from Department where Enterprise_ID=@E order by OrderID", "@E", EnterpriseID);
        }

        public DataTable GetTargetPersonInfo(Guid DepartmentID)
        {
            // Takes the department key as a Guid, not a string.
            return SQLHelper.ExecuteDataTable("select * from Staff where Department_ID=@D order by OrderID", "@D", DepartmentID);
        }

        public DataTable GetInfoType(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from InforType where Enterprise_ID=@E order by InfoType", "@E", Enterprise_ID);
        }

        public DataTable GetAllInfor(int Enterprise_ID)
        {
            // Newest StartDate first, including messages not addressed to anyone.
            return SQLHelper.ExecuteDataTable(All + "where i.Enterprise_ID=@E order by i.StartDate desc", "@E", Enterprise_ID);
        }

        public void DeleteInfor(string InforId)
        {
            // Removes only the Infor row. Receiver rows and attachments are in other tables and
            // are deleted by DeleteInfoPeople and DeleteAttach.
            SQLHelper.ExecuteNonQuery("delete from Infor where InforId=@ID", "@ID", InforId);
        }

        public void DeleteOneInfoPeople(string InforId, string UserId)
        {
            // The InfoPeople string on Infor still lists the user. UpdateInfoPeople rewrites that
            // string.
            SQLHelper.ExecuteNonQuery("delete from InforPeople where InforId=@ID and UserId=@User", "@ID", InforId, "@User", UserId);
        }

        public DataTable SearchInfor(string InfoTitle, int Enterprise_ID)
        {
            // A null title is bound as '', so '%%' matches every message of the enterprise,
            // including those with a null title.
            return SQLHelper.ExecuteDataTable(All + "where i.Enterprise_ID=@E and ifnull(i.Title,'') like '%'||@Title||'%' order by i.StartDate desc", "@E", Enterprise_ID, "@Title", InfoTitle ?? "");
        }

        public DataTable SearchMyInfor(string InfoTitle, int Enterprise_ID, string InfoPeopleID)
        {
            // @P fills the join inside Mine, so this returns only matching messages addressed to
            // that user, with that user's IsRead and reply.
            return SQLHelper.ExecuteDataTable(Mine + "where i.Enterprise_ID=@E and ifnull(i.Title,'') like '%'||@Title||'%' order by i.StartDate desc",
                "@E", Enterprise_ID, "@Title", InfoTitle ?? "", "@P", InfoPeopleID);
        }

        public DataTable SearchReturnInfor(string InfoTitle, bool IsAdmit, int Enterprise_ID)
        {
            // IsAdmit is compared with IsShowAll, which selects messages whose replies are public
            // or those whose replies are not.
            return SQLHelper.ExecuteDataTable(All + "where i.Enterprise_ID=@E and ifnull(i.Title,'') like '%'||@Title||'%' and i.IsShowAll=@Admit order by i.StartDate desc",
                "@E", Enterprise_ID, "@Title", InfoTitle ?? "", "@Admit", IsAdmit);
        }

        /// <summary>
        /// 发给 InfoPeopleID 的某类型通讯；空的类型不限
        /// </summary>
        public DataTable SearchInforByInfoType(string InfoType, int Enterprise_ID, string InfoPeopleID)
        {
            // When the type is null or empty, the condition @Type='' is true and every type
            // passes. Given a type ID, only messages of that type remain.
            return SQLHelper.ExecuteDataTable(Mine + "where i.Enterprise_ID=@E and (@Type='' or i.InforType=@Type) order by i.StartDate desc",
                "@E", Enterprise_ID, "@Type", InfoType ?? "", "@P", InfoPeopleID);
        }

        public DataTable SearchAllInforByInfoType(string InfoType, int Enterprise_ID)
        {
            // Same type test as above, over all messages of the enterprise rather than one user's.
            return SQLHelper.ExecuteDataTable(All + "where i.Enterprise_ID=@E and (@Type='' or i.InforType=@Type) order by i.StartDate desc", "@E", Enterprise_ID, "@Type", InfoType ?? "");
        }

        public DataTable SearchReturnInforByInfoType(string InfoType, bool IsAdmit, int Enterprise_ID)
        {
            // Adds the IsShowAll test to the type filter.
            return SQLHelper.ExecuteDataTable(All + "where i.Enterprise_ID=@E and (@Type='' or i.InforType=@Type) and i.IsShowAll=@Admit order by i.StartDate desc",
                "@E", Enterprise_ID, "@Type", InfoType ?? "", "@Admit", IsAdmit);
        }

        public DataTable GetOneInfor(string InforId)
        {
            // Matches on the ID alone, giving one row or none.
            return SQLHelper.ExecuteDataTable(All + "where i.InforId=@ID", "@ID", InforId);
        }

        public DataTable GetSingleInforReturn(string InforReturnId)
        {
            // InforReturnId is the key generated by AddInforRead.
            return SQLHelper.ExecuteDataTable(People + "where p.InforReturnId=@ID", "@ID", InforReturnId);
        }

        public DataTable GetSingleAttach(string AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from InforAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void DeleteAttach(string AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from InforAttach where AttachID=@ID", "@ID", AttachID);
        }

        /// <summary>
        /// 修改通讯；actorsId 为接收人列表，Admit 为是否公开回复
        /// </summary>
        public void Infor_UpdateFiles(string Inforid, string Title, string InforContent, string InfoSender, string InforType, string LeaderId, DateTime StartDate, string actorsId, bool Admit)
        {
            // Rewrites every column except Enterprise_ID. Existing InforPeople rows, with their
            // read flags and replies, are left as they were.
            SQLHelper.ExecuteNonQuery("update Infor set Title=@Title,InfoContent=@Content,InfoSender=@Sender,InforType=@Type,LeaderId=@Leader,StartDate=@Start,InfoPeople=@People,IsShowAll=@All where InforId=@ID",
                "@ID", Inforid, "@Title", Title, "@Content", InforContent, "@Sender", InfoSender, "@Type", InforType, "@Leader", LeaderId, "@Start", StartDate, "@People", actorsId, "@All", Admit);
        }

        public void DeleteInfoPeople(string InforId)
        {
            // Clears every receiver row of the message, losing read flags and replies with them.
            SQLHelper.ExecuteNonQuery("delete from InforPeople where InforId=@ID", "@ID", InforId);
        }

        public DataTable GetMyInfor(string InfoPeopleId)
        {
            // There is no where clause, so the order follows Mine directly. It lists the user's
            // messages across all enterprises.
            return SQLHelper.ExecuteDataTable(Mine + "order by i.StartDate desc", "@P", InfoPeopleId);
        }

        public void UpdateInfoPeople(string InforId, string InfoPeople)
        {
            // Changes only the stored receiver string, not the InforPeople rows.
            SQLHelper.ExecuteNonQuery("update Infor set InfoPeople=@People where InforId=@ID", "@ID", InforId, "@People", InfoPeople);
        }

        public void AddInforType(string InfoType, string Description, int Enterprise_ID)
        {
            // The type key is generated here and not returned.
            SQLHelper.ExecuteNonQuery("insert into InforType(InfoTypeID,InfoType,Description,Enterprise_ID) values(@ID,@Type,@Desc,@E)",
                "@ID", Guid.NewGuid(), "@Type", InfoType, "@Desc", Description, "@E", Enterprise_ID);
        }

        public void DeleteSingleInforType(string InforId)
        {
            // The parameter is matched against InfoTypeID. Messages of the deleted type remain,
            // and their InfoTypeName becomes null through the left join.
            SQLHelper.ExecuteNonQuery("delete from InforType where InfoTypeID=@ID", "@ID", InforId);
        }

        public DataTable GetOneInforType(string InfoID)
        {
            // Returns exactly what GetInforType returns for the same key.
            return GetInforType(InfoID);
        }

        public DataTable GetInforType(string InfoTypeID)
        {
            return SQLHelper.ExecuteDataTable("select * from InforType where InfoTypeID=@ID", "@ID", InfoTypeID);
        }

        /// <summary>
        /// 某类型的通讯
        /// </summary>
        public DataTable GetInfoByType(string InforId)
        {
            // The argument is matched against the type column, with no enterprise filter.
            return SQLHelper.ExecuteDataTable(All + "where i.InforType=@Type order by i.StartDate desc", "@Type", InforId);
        }

        /// <summary>
        /// 通讯的接收人及其阅读标记
        /// </summary>
        public DataTable GetOneInfoTypePerson(Guid InfoID)
        {
            // Receivers are sorted by staff name. Rows whose staff record is missing have a null
            // name.
            return SQLHelper.ExecuteDataTable(People + "where p.InforId=@ID order by s.RealName", "@ID", InfoID);
        }

        /// <summary>
        /// 更新接收人的阅读标记和回复
        /// </summary>
        public void UpdageInforRead(string InforId, string LeaderReturn, bool IsRead, string UserId)
        {
            // The reply and the read flag are always written together, so a caller that only marks
            // a message read must pass the existing reply or it is overwritten. If no receiver row
            // matches, nothing changes.
            SQLHelper.ExecuteNonQuery("update InforPeople set LeaderReturn=@Return,IsRead=@Read,ReturnTime=datetime('now','localtime') where InforId=@ID and UserId=@User",
                "@ID", InforId, "@Return", LeaderReturn, "@Read", IsRead, "@User", UserId);
        }

        /// <summary>
        /// 增加接收人（带阅读标记和回复）
        /// </summary>
        public void AddInforRead(string InforId, string LeaderReturn, bool IsRead, string UserID)
        {
            // Each call adds a new row with a fresh InforReturnId, even when the user is already a
            // receiver.
            SQLHelper.ExecuteNonQuery("insert into InforPeople(InforReturnId,InforId,UserId,IsRead,LeaderReturn,ReturnTime) values(@Key,@ID,@User,@Read,@Return,datetime('now','localtime'))",
                "@Key", Guid.NewGuid(), "@ID", InforId, "@User", UserID, "@Read", IsRead, "@Return", LeaderReturn);
        }

        /// <summary>
        /// 单位内已读（或未读）的通讯，每个接收人一行
        /// </summary>
        public DataTable GetReadOrNoInfoType(int Enterprise_ID, bool Read)
        {
            // There is one row per receiver. With Read false, a message that three receivers have
            // not read appears three times.
            return SQLHelper.ExecuteDataTable(Columns + ",p.UserId,p.IsRead from Infor i join InforPeople p on p.InforId=i.InforId" + Names + "where i.Enterprise_ID=@E and p.IsRead=@Read order by i.StartDate desc",
                "@E", Enterprise_ID, "@Read", Read);
        }

        public void UpdateInforType(string InfoType, string Description, string InfoTypeID)
        {
            // Matches on the type key only.
            SQLHelper.ExecuteNonQuery("update InforType set InfoType=@Type,Description=@Desc where InfoTypeID=@ID", "@ID", InfoTypeID, "@Type", InfoType, "@Desc", Description);
        }

        public DataTable GetStaffInfoByEnterprise(int Enterprise_ID)
        {
            // The left join keeps staff without a department. Their d.OrderID is null, which
            // affects where they sort.
            return SQLHelper.ExecuteDataTable("select s.*,d.Department_Name from Staff s left join Department d on d.Department_ID=s.Department_ID where s.Enterprise_ID=@E order by d.OrderID,s.OrderID",
                "@E", Enterprise_ID);
        }
    }
}
