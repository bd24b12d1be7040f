/*
 * Reads and writes the visit office's reception records. Each record carries two independent type
 * lists, a reception type and a matter type, plus a state and attachments. Type and attachment
 * work goes to VisitTable with one of three table constants, and record queries build on the
 * shared Select text. The caller supplies each record ID, AddFiles stores it, and attachments are
 * then added under that ID. DeleteInformation and DelAttachByID must both be called to remove a
 * record with its files.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 接访 数据访问类：表 VisitingInfo，接访类型 VisitZFType，事项类型 VisitZFThingType，附件 VisitingAttach；记录ID由调用者给出
    /// </summary>
    public class VisitingDA
    {
        private const string Attach = "VisitingAttach";
        private const string ZFTypes = "VisitZFType";
        private const string ThingTypes = "VisitZFThingType";
        /// <summary>
        /// VisitZFType and VisitZFThingType both have a TypeName column, so they are aliased
        /// ZFTypeName and ZFThingTypeName. The left joins keep records whose type, state or staff
        /// row is missing, with those names null.
        /// </summary>
        private const string Select = "select v.*,t.TypeName as ZFTypeName,h.TypeName as ZFThingTypeName,s.TypeName as StateName,f.RealName from VisitingInfo v left join VisitZFType t on t.TypeID=v.ZFType left join VisitZFThingType h on h.TypeID=v.ZFThingType left join VisitState s on s.Thingsid=v.State left join Staff f on f.Staff_ID=v.StaffID ";

        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            // Newest first by ZFdate.
            return SQLHelper.ExecuteDataTable(Select + "where v.Enterprise_ID=@Enterprise_ID order by v.ZFdate desc", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteInformation(string ID)
        {
            // Attachments in VisitingAttach are not removed here.
            SQLHelper.ExecuteNonQuery("delete from VisitingInfo where ID=@ID", "@ID", ID);
        }

        public DataTable GetAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void DelAttachByID(string DelID)
        {
            VisitTable.DeleteAttaches(Attach, DelID);
        }

        public DataTable GetAllTypeZFType(int Enterprise_ID)
        {
            // Same query as GetAllZFType; GetAllTypeZFThingType likewise matches
            // GetAllZFThingType.
            return VisitTable.Types(ZFTypes, Enterprise_ID);
        }

        public DataTable GetAllTypeZFThingType(int Enterprise_ID)
        {
            return VisitTable.Types(ThingTypes, Enterprise_ID);
        }

        /// <summary>
        /// 某接访类型的记录
        /// </summary>
        public DataTable GetDtByZFType(int DelID)
        {
            // This method and GetDtByZFThingType both bind @Type, but each tests a different
            // column. Rows are matched on that column alone.
            return SQLHelper.ExecuteDataTable(Select + "where v.ZFType=@Type", "@Type", DelID);
        }

        /// <summary>
        /// 某事项类型的记录
        /// </summary>
        public DataTable GetDtByZFThingType(int DelID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where v.ZFThingType=@Type", "@Type", DelID);
        }

        public void DeleteZFType(int DelID)
        {
            // VisitingInfo rows that reference the deleted type keep its ID, so their ZFTypeName
            // reads as null in later queries.
            VisitTable.DeleteType(ZFTypes, DelID);
        }

        public void DeleteZFThingType(int DelID)
        {
            // Has the same effect on ZFThingType references as DeleteZFType has on ZFType.
            VisitTable.DeleteType(ThingTypes, DelID);
        }

        public DataTable GetSingleZFType(int TypeID)
        {
            return VisitTable.Type(ZFTypes, TypeID);
        }

        public DataTable GetSingleZFThingType(int TypeID)
        {
            return VisitTable.Type(ThingTypes, TypeID);
        }

        public int CheckZFTypeName(string TypeName, int Enterprise_ID)
        {
            // Counts only within VisitZFType; the same name may already exist in VisitZFThingType.
            return VisitTable.CheckType(ZFTypes, TypeName, Enterprise_ID);
        }

        public int CheckZFThingTypeName(string TypeName, int Enterprise_ID)
        {
            return VisitTable.CheckType(ThingTypes, TypeName, Enterprise_ID);
        }

        public void AddZFTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            VisitTable.AddType(ZFTypes, TypeName, Createdate, Enterprise_ID);
        }

        public void AddZFThingTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            VisitTable.AddType(ThingTypes, TypeName, Createdate, Enterprise_ID);
        }

        public void UpdateZFType(int TypeID, string TypeName)
        {
            VisitTable.UpdateType(ZFTypes, TypeID, TypeName);
        }

        public void UpdateZFThingType(int TypeID, string TypeName)
        {
            VisitTable.UpdateType(ThingTypes, TypeID, TypeName);
        }

        public DataTable GetSingeFiles(string ID)
        {
            // Returns the record with its joined names; an unknown ID gives no rows.
            return SQLHelper.ExecuteDataTable(Select + "where v.ID=@ID", "@ID", ID);
        }

        public DataTable GetAllZFType(int Enterprise_ID)
        {
            return VisitTable.Types(ZFTypes, Enterprise_ID);
        }

        public DataTable GetAllZFThingType(int Enterprise_ID)
        {
            return VisitTable.Types(ThingTypes, Enterprise_ID);
        }

        public DataTable GetAllAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void UpdateFiles(string ID, string ZFName, string ZFpeople, int ZFType, int ZFThingType, DateTime ZFdate, string ZF_Dis, int Enterprise_ID, string state)
        {
            // Changes only the row whose ID and Enterprise_ID both match. StaffID and CreateTime
            // keep the values AddFiles wrote.
            SQLHelper.ExecuteNonQuery("update VisitingInfo set ZFName=@ZFName,ZFpeople=@ZFpeople,ZFType=@ZFType,ZFThingType=@ZFThingType,ZFdate=@ZFdate,ZF_Dis=@ZF_Dis,State=@State where ID=@ID and Enterprise_ID=@Enterprise_ID",
                "@ID", ID, "@ZFName", ZFName, "@ZFpeople", ZFpeople, "@ZFType", ZFType, "@ZFThingType", ZFThingType, "@ZFdate", ZFdate,
                "@ZF_Dis", ZF_Dis, "@Enterprise_ID", Enterprise_ID, "@State", state);
        }

        public void AddFiles(string GetID, string ZFName, string ZFpeople, int ZFType, int ZFThingType, DateTime ZFdate, string StaffID, DateTime CreateTime, string ZF_Dis, int Enterprise_ID, string state)
        {
            // StaffID and CreateTime are written only here.
            SQLHelper.ExecuteNonQuery("insert into VisitingInfo(ID,ZFName,ZFpeople,ZFType,ZFThingType,ZFdate,StaffID,CreateTime,ZF_Dis,Enterprise_ID,State) values(@ID,@ZFName,@ZFpeople,@ZFType,@ZFThingType,@ZFdate,@StaffID,@CreateTime,@ZF_Dis,@Enterprise_ID,@State)",
                "@ID", GetID, "@ZFName", ZFName, "@ZFpeople", ZFpeople, "@ZFType", ZFType, "@ZFThingType", ZFThingType, "@ZFdate", ZFdate,
                "@StaffID", StaffID, "@CreateTime", CreateTime, "@ZF_Dis", ZF_Dis, "@Enterprise_ID", Enterprise_ID, "@State", state);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // AddID is the reception record's ID; the arguments are reordered for
            // VisitTable.AddAttach.
            VisitTable.AddAttach(Attach, AddID, TrueName, RandomName, CreateTime);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            // Looks up one attachment by Attach_ID; unlike GetAllAttach, it ignores the record ID.
            return VisitTable.Attach(Attach, AttachID);
        }

        public void DeleteAttach(int AttachID)
        {
            VisitTable.DeleteAttach(Attach, AttachID);
        }

        /// <summary>
        /// 检索：Tile 匹配 ZFName，people 匹配 ZFpeople，日期在 ZFdate 上，Type、Thing 小于等于 0 或 state 为空时不限
        /// </summary>
        public DataTable SearchInformation(string Tile, string startdate, string enddate, int Type, int Thing, string people, int Enterprise_ID, string state)
        {
            // Each filter value is turned into an empty string when null, since a NULL parameter
            // would make its test null and exclude all rows. Tile and people are both substring
            // matches. With Tile "" and people "ab", only records whose ZFpeople contains ab are
            // kept, and ifnull still lets rows with a null ZFName pass.
            return SQLHelper.ExecuteDataTable(Select + "where v.Enterprise_ID=@Enterprise_ID and ifnull(v.ZFName,'') like '%'||@Tile||'%' and ifnull(v.ZFpeople,'') like '%'||@People||'%' and (@Type<=0 or v.ZFType=@Type) and (@Thing<=0 or v.ZFThingType=@Thing) and (@State='' or v.State=@State)"
                + SQLHelper.DateBetween("v.ZFdate") + " order by v.ZFdate desc",
                "@Tile", Tile ?? "", "@Start", startdate ?? "", "@End", enddate ?? "", "@Type", Type, "@Thing", Thing, "@People", people ?? "", "@Enterprise_ID", Enterprise_ID, "@State", state ?? "");
        }
    }
}
