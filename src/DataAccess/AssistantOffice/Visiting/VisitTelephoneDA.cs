/*
 * Reads and writes the visit office's phone-call records, together with their type list and
 * attachments. Plain type and attachment work goes to VisitTable with this class's table
 * constants. Record queries start from the shared Select text and append a where clause. The
 * caller creates the record ID, stores the record with AddFiles, then adds attachments under that
 * ID. Deleting a record and deleting its attachments are separate calls.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 信访电话记录 数据访问类：表 VisitTelephone，种类 VisitTelephoneType，附件 VisitTelephoneAttach；记录ID由调用者给出
    /// </summary>
    public class VisitTelephoneDA
    {
        private const string Attach = "VisitTelephoneAttach";
        private const string Types = "VisitTelephoneType";
        /// <summary>
        /// The left joins keep a call record even when its type, state or staff row is missing, and
        /// the joined TypeName, StateName or RealName is then null. Each query appends its where
        /// clause after the trailing space.
        /// </summary>
        private const string Select = "select v.*,t.TypeName,s.TypeName as StateName,f.RealName from VisitTelephone v left join VisitTelephoneType t on t.TypeID=v.TeleType left join VisitState s on s.Thingsid=v.StateID left join Staff f on f.Staff_ID=v.StaffID ";

        public DataTable GetSingleType(int TypeID)
        {
            return VisitTable.Type(Types, TypeID);
        }

        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            return VisitTable.CheckType(Types, TypeName, Enterprise_ID);
        }

        public void AddTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            VisitTable.AddType(Types, TypeName, Createdate, Enterprise_ID);
        }

        public void UpdateType(int TypeID, string TypeName)
        {
            VisitTable.UpdateType(Types, TypeID, TypeName);
        }

        public DataTable GetAllTypeType(int Enterprise_ID)
        {
            return VisitTable.Types(Types, Enterprise_ID);
        }

        /// <summary>
        /// 某种类的电话记录
        /// </summary>
        public DataTable GetDtByType(int DelID)
        {
            // Matches on TeleType alone, with no ordering. DeleteType leaves such rows in place,
            // so this shows which records still carry a type.
            return SQLHelper.ExecuteDataTable(Select + "where v.TeleType=@TeleType", "@TeleType", DelID);
        }

        public void DeleteType(int DelID)
        {
            VisitTable.DeleteType(Types, DelID);
        }

        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where v.Enterprise_ID=@Enterprise_ID order by v.TeleDate desc", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteInformation(string ID)
        {
            // Only the call row is removed; its attachments stay until DelAttachByID is called
            // with the same ID.
            SQLHelper.ExecuteNonQuery("delete from VisitTelephone where ID=@ID", "@ID", ID);
        }

        public DataTable GetAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void DelAttachByID(string DelID)
        {
            VisitTable.DeleteAttaches(Attach, DelID);
        }

        public DataTable GetSingeFiles(string ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where v.ID=@ID", "@ID", ID);
        }

        public DataTable GetAllType(int Enterprise_ID)
        {
            // Runs the same query as GetAllTypeType.
            return VisitTable.Types(Types, Enterprise_ID);
        }

        public DataTable GetAllAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void UpdateFiles(string ID, string Name, string contect, DateTime Teledate, int TeleType, string Dis, int Enterprise_ID, string StateID)
        {
            // The row must match both ID and Enterprise_ID, so a record of another enterprise
            // stays unchanged. StaffID and CreateTime are not touched.
            SQLHelper.ExecuteNonQuery("update VisitTelephone set Name=@Name,Contect=@Contect,TeleDate=@TeleDate,TeleType=@TeleType,Dis=@Dis,StateID=@StateID where ID=@ID and Enterprise_ID=@Enterprise_ID",
                "@ID", ID, "@Name", Name, "@Contect", contect, "@TeleDate", Teledate, "@TeleType", TeleType, "@Dis", Dis, "@Enterprise_ID", Enterprise_ID, "@StateID", StateID);
        }

        public void AddFiles(string GetID, string Name, string contect, DateTime Teledate, int TeleType, string Dis, DateTime CreateTime, string StaffID, int Enterprise_ID, string StateID)
        {
            SQLHelper.ExecuteNonQuery("insert into VisitTelephone(ID,Name,Contect,TeleDate,TeleType,Dis,CreateTime,StaffID,Enterprise_ID,StateID) values(@ID,@Name,@Contect,@TeleDate,@TeleType,@Dis,@CreateTime,@StaffID,@Enterprise_ID,@StateID)",
                "@ID", GetID, "@Name", Name, "@Contect", contect, "@TeleDate", Teledate, "@TeleType", TeleType, "@Dis", Dis,
                "@CreateTime", CreateTime, "@StaffID", StaffID, "@Enterprise_ID", Enterprise_ID, "@StateID", StateID);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // Reorders the arguments for VisitTable.AddAttach. AddID is the call record's ID, and
            // RandomName and TrueName go to their own columns.
            VisitTable.AddAttach(Attach, AddID, TrueName, RandomName, CreateTime);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            return VisitTable.Attach(Attach, AttachID);
        }

        public void DeleteAttach(int AttachID)
        {
            VisitTable.DeleteAttach(Attach, AttachID);
        }

        /// <summary>
        /// 检索：Tile 匹配 Name，日期在 TeleDate 上，Type 小于等于 0 或 StateID 为空时不限
        /// </summary>
        public DataTable SearchInformation(string Tile, string startdate, string enddate, int Type, int Enterprise_ID, string StateID)
        {
            // Null inputs become empty strings, because a NULL parameter would make the like and
            // equality tests null and drop every row. With Tile "" the pattern is '%%', which
            // matches any name, and ifnull lets rows with no Name match too. Tile "ab" gives
            // '%ab%'.
            return SQLHelper.ExecuteDataTable(Select + "where v.Enterprise_ID=@Enterprise_ID and ifnull(v.Name,'') like '%'||@Tile||'%' and (@Type<=0 or v.TeleType=@Type) and (@StateID='' or v.StateID=@StateID)"
                + SQLHelper.DateBetween("v.TeleDate") + " order by v.TeleDate desc",
                "@Tile", Tile ?? "", "@Start", startdate ?? "", "@End", enddate ?? "", "@Type", Type, "@Enterprise_ID", Enterprise_ID, "@StateID", StateID ?? "");
        }
    }
}
