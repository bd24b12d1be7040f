/*
 * Keeps an enterprise's SMS types, contacts grouped by type, gateway account and messages, in
 * separate tables linked by GUID strings created on insert. A message's Name holds the ID of its
 * recipient, so the queries decide what a message reaches by joining Name to a contact ID or to a
 * type ID. Two searches share a format string whose {0} picks the column checked against a
 * comma-separated list of IDs.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.MobileSms
{
    /// <summary>
    /// 手机短信 数据访问类：短信类型(MobileSmsType)、按类型分的通讯录(MobileSmsLinkMan)、短信网关帐号(MobileSmsRegister)、
    /// 短信(MobileSms：Name 为接收者，即员工、联系人或类型的 ID)
    /// </summary>
    public class MobileSmsDA
    {
        /// <summary>
        /// Left join keeps contacts whose type row is missing, with a null InfoType.
        /// </summary>
        private const string LinkMen = "select l.*,t.InfoType from MobileSmsLinkMan l left join MobileSmsType t on t.InfoTypeID=l.Type ";
        private const string Search = " where m.Enterprise_ID=@E and ifnull(m.Dis,'') like '%'||@Title||'%' and (@List='' or instr(','||@List||',',','||{0}||',')>0)";

        public void AddInforType(string InfoType, string Description, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into MobileSmsType(InfoTypeID,InfoType,Description,Enterprise_ID) values(@ID,@Type,@Desc,@E)",
                "@ID", Guid.NewGuid(), "@Type", InfoType, "@Desc", Description, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 保存单位的短信网关帐号和密码
        /// </summary>
        public void AddRegister(string sn, string pwd, int Enterprise_ID)
        {
            // Column names are paired in order with the values that follow them.
            SQLHelper.Replace("MobileSmsRegister", new[] { "Enterprise_ID", "sn", "pwd" }, Enterprise_ID, sn, pwd);
        }

        /// <summary>
        /// 增加短信：name 为接收者，dis 为内容
        /// </summary>
        public void AddSms(string name, string dis, int Enterprise_ID)
        {
            // SendTime is not set by this insert, though the searches and the send list order by
            // it.
            SQLHelper.ExecuteNonQuery("insert into MobileSms(SmsID,Name,Dis,Enterprise_ID) values(@ID,@Name,@Dis,@E)", "@ID", Guid.NewGuid(), "@Name", name, "@Dis", dis, "@E", Enterprise_ID);
        }

        public void UpdateInforType(string InfoType, string Description, string InfoTypeID)
        {
            SQLHelper.ExecuteNonQuery("update MobileSmsType set InfoType=@Type,Description=@Desc where InfoTypeID=@ID", "@ID", InfoTypeID, "@Type", InfoType, "@Desc", Description);
        }

        public DataTable GetInforType(string InfoTypeID)
        {
            return SQLHelper.ExecuteDataTable("select * from MobileSmsType where InfoTypeID=@ID", "@ID", InfoTypeID);
        }

        public int DeleteSingleInforType(string InforId)
        {
            // Returns the number of deleted rows, so 0 means no type had that ID. Contacts of the
            // type stay and then show a null InfoType through the join.
            return SQLHelper.ExecuteNonQuery("delete from MobileSmsType where InfoTypeID=@ID", "@ID", InforId);
        }

        public void DeleteSmsByID(string id)
        {
            SQLHelper.ExecuteNonQuery("delete from MobileSms where SmsID=@ID", "@ID", id);
        }

        public DataTable GetInfoType(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from MobileSmsType where Enterprise_ID=@E order by InfoType", "@E", Enterprise_ID);
        }

        public DataTable GetLinkManByType(Guid id, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(LinkMen + "where l.Type=@Type and l.Enterprise_ID=@E order by l.Name", "@Type", id, "@E", Enterprise_ID);
        }

        public DataTable GetRegister(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from MobileSmsRegister where Enterprise_ID=@E", "@E", Enterprise_ID);
        }

        /// <summary>
        /// 单位内同名类型的个数
        /// </summary>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            // Counts exact matches of InfoType within the enterprise.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from MobileSmsType where InfoType=@Type and Enterprise_ID=@E", "@Type", TypeName, "@E", Enterprise_ID));
        }

        /// <summary>
        /// 单个联系人
        /// </summary>
        public DataTable GetLinkManByID(string InfoTypeID)
        {
            // The parameter is compared with LinkManID.
            return SQLHelper.ExecuteDataTable(LinkMen + "where l.LinkManID=@ID", "@ID", InfoTypeID);
        }

        /// <summary>
        /// 单条短信
        /// </summary>
        public DataTable GetSendSmsByID(string InfoTypeID)
        {
            return SQLHelper.ExecuteDataTable("select * from MobileSms where SmsID=@ID", "@ID", InfoTypeID);
        }

        /// <summary>
        /// 增加联系人，type 为短信类型 ID
        /// </summary>
        public void AddLinkMan(string name, string type, string tel, string Description, int Enterprise_ID)
        {
            // type is stored as given in Type, which the joins compare with InfoTypeID and with
            // MobileSms.Name.
            SQLHelper.ExecuteNonQuery("insert into MobileSmsLinkMan(LinkManID,Name,Type,Tel,Description,Enterprise_ID) values(@ID,@Name,@Type,@Tel,@Desc,@E)",
                "@ID", Guid.NewGuid(), "@Name", name, "@Type", type, "@Tel", tel, "@Desc", Description, "@E", Enterprise_ID);
        }

        public void UpdateLinkMan(string id, string name, string type, string tel, string Description)
        {
            SQLHelper.ExecuteNonQuery("update MobileSmsLinkMan set Name=@Name,Type=@Type,Tel=@Tel,Description=@Desc where LinkManID=@ID",
                "@ID", id, "@Name", name, "@Type", type, "@Tel", tel, "@Desc", Description);
        }

        public DataTable GetLinkMan(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(LinkMen + "where l.Enterprise_ID=@E order by t.InfoType,l.Name", "@E", Enterprise_ID);
        }

        public void DeleteLinkManByID(string id)
        {
            SQLHelper.ExecuteNonQuery("delete from MobileSmsLinkMan where LinkManID=@ID", "@ID", id);
        }

        /// <summary>
        /// 检索发给联系人的短信：内容包含 title，发送日期在 STime 与 ETime 之间，联系人的类型在 TypeIDList（逗号分隔）中；空的条件不限
        /// </summary>
        public DataTable SearchGetMyInfor(string title, string STime, string ETime, string TypeIDList, int Enterprise_ID)
        {
            // The inner join keeps only messages whose Name is a contact ID, so messages addressed
            // to a type are not returned; the list filter applies to the contact's type. @Start
            // and @End are supplied for the date condition built by SQLHelper.DateBetween.
            return SQLHelper.ExecuteDataTable("select m.*,l.Name as LinkManName,l.Tel from MobileSms m join MobileSmsLinkMan l on l.LinkManID=m.Name"
                + string.Format(Search, "l.Type") + SQLHelper.DateBetween("m.SendTime") + " order by m.SendTime desc",
                "@E", Enterprise_ID, "@Title", title ?? "", "@List", TypeIDList ?? "", "@Start", STime ?? "", "@End", ETime ?? "");
        }

        /// <summary>
        /// 检索短信：同上，但接收者本身在 TypeIDList 中
        /// </summary>
        public DataTable SearchGetSms(string title, string STime, string ETime, string TypeIDList, int Enterprise_ID)
        {
            // No join here: the list filter applies to Name itself, so it matches messages
            // addressed directly to one of the listed IDs.
            return SQLHelper.ExecuteDataTable("select m.* from MobileSms m" + string.Format(Search, "m.Name") + SQLHelper.DateBetween("m.SendTime") + " order by m.SendTime desc",
                "@E", Enterprise_ID, "@Title", title ?? "", "@List", TypeIDList ?? "", "@Start", STime ?? "", "@End", ETime ?? "");
        }

        /// <summary>
        /// 发送列表：每条短信对每个接收的联系人一行（发给类型的短信到该类型的全部联系人）
        /// </summary>
        public DataTable GetSendList(int Enterprise_ID)
        {
            // The or join gives one row for a message sent to a contact and one row per contact
            // for a message sent to a type, so a type with three contacts gives three rows. A
            // message whose Name matches no contact ID or contact type gives no row.
            return SQLHelper.ExecuteDataTable("select m.*,l.Name as LinkManName,l.Tel from MobileSms m join MobileSmsLinkMan l on l.LinkManID=m.Name or l.Type=m.Name where m.Enterprise_ID=@E order by m.SendTime desc,l.Name",
                "@E", Enterprise_ID);
        }
    }
}
