/*
 * Records incoming letters in LetterInfo, with their types and attachments handled by the shared
 * VisitTable helpers given the LetterType and LetterAttach table names. Listings join in the type
 * name and a state name from VisitState. Letter IDs come from the caller. Deleting a letter leaves
 * its attachments for DelAttachByID.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 来信 数据访问类：表 LetterInfo，种类 LetterType，附件 LetterAttach；来信ID由调用者给出
    /// </summary>
    public class LetterDA
    {
        private const string Attach = "LetterAttach";
        private const string Types = "LetterType";
        /// <summary>
        /// Has no where clause, so callers append one; left joins keep letters whose type or state
        /// row is missing.
        /// </summary>
        private const string Select = "select l.*,t.TypeName,s.TypeName as StateName from LetterInfo l left join LetterType t on t.TypeID=l.LetterType left join VisitState s on s.Thingsid=l.State ";

        /// <summary>
        /// 检索：Tile 匹配来信内容 Detail，people 匹配来信人 LetterName，日期在 LetterTime 上，Type 小于等于 0 或 state 为空时不限
        /// </summary>
        public DataTable SearchAllLetterInfo(string Tile, string startdate, string enddate, int Type, string people, int Enterprise_ID, string state)
        {
            // Tile is matched against the letter content Detail, not a title, and people against
            // LetterName. Null strings become empty and disable their test, and a Type of 0 or
            // below lists all types. @Start and @End go to the date condition from
            // SQLHelper.DateBetween on LetterTime.
            return SQLHelper.ExecuteDataTable(Select + "where l.Enterprise_ID=@Enterprise_ID and ifnull(l.Detail,'') like '%'||@Tile||'%' and ifnull(l.LetterName,'') like '%'||@People||'%' and (@Type<=0 or l.LetterType=@Type) and (@State='' or l.State=@State)"
                + SQLHelper.DateBetween("l.LetterTime") + " order by l.LetterTime desc",
                "@Tile", Tile ?? "", "@Start", startdate ?? "", "@End", enddate ?? "", "@Type", Type, "@People", people ?? "", "@Enterprise_ID", Enterprise_ID, "@State", state ?? "");
        }

        public DataTable GetAllLetterType(int Enterprise_ID)
        {
            return VisitTable.Types(Types, Enterprise_ID);
        }

        public DataTable GetLetterTypeByType_ID(int DelID)
        {
            return VisitTable.Type(Types, DelID);
        }

        public void DeleteLetterType(int DelID)
        {
            VisitTable.DeleteType(Types, DelID);
        }

        public int CheckLetterType(string Type_Name, int Enterprise_ID)
        {
            return VisitTable.CheckType(Types, Type_Name, Enterprise_ID);
        }

        public void AddLetterType(string Type_Name, DateTime CreateTime, int Enterprise_ID)
        {
            VisitTable.AddType(Types, Type_Name, CreateTime, Enterprise_ID);
        }

        public void UpdateLetterType(int Type_ID, string Type_Name)
        {
            VisitTable.UpdateType(Types, Type_ID, Type_Name);
        }

        /// <summary>
        /// 某种类的来信
        /// </summary>
        public DataTable GetDtByLetterType(int LetterType)
        {
            // Matches LetterType alone, without an enterprise condition.
            return SQLHelper.ExecuteDataTable(Select + "where l.LetterType=@LetterType", "@LetterType", LetterType);
        }

        public DataTable GetAllLetterInfo(int Enterprise_ID)
        {
            // Newest LetterTime first.
            return SQLHelper.ExecuteDataTable(Select + "where l.Enterprise_ID=@Enterprise_ID order by l.LetterTime desc", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteLetterInfo(string LXF_ID)
        {
            // Matches LXF_ID alone; attachments remain until DelAttachByID is called with the same
            // ID.
            SQLHelper.ExecuteNonQuery("delete from LetterInfo where LXF_ID=@LXF_ID", "@LXF_ID", LXF_ID);
        }

        public DataTable GetAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void DelAttachByID(string DelID)
        {
            VisitTable.DeleteAttaches(Attach, DelID);
        }

        public void AddLetterInfo(string GetID, string LetterName, string LetterEnterprise, int LetterType, DateTime LetterTime, DateTime CreateTime, string Detail, int Enterprise_ID, string state)
        {
            // GetID becomes LXF_ID, and the same ID keys the letter's attachments.
            SQLHelper.ExecuteNonQuery("insert into LetterInfo(LXF_ID,LetterName,LetterEnterprise,LetterType,LetterTime,CreateTime,Detail,Enterprise_ID,State) values(@LXF_ID,@LetterName,@LetterEnterprise,@LetterType,@LetterTime,@CreateTime,@Detail,@Enterprise_ID,@State)",
                "@LXF_ID", GetID, "@LetterName", LetterName, "@LetterEnterprise", LetterEnterprise, "@LetterType", LetterType, "@LetterTime", LetterTime,
                "@CreateTime", CreateTime, "@Detail", Detail, "@Enterprise_ID", Enterprise_ID, "@State", state);
        }

        public void UpdateLetterInfo(string LXF_ID, string LetterName, string LetterEnterprise, int LetterType, DateTime LetterTime, string Detail, int Enterprise_ID, string state)
        {
            // CreateTime is not changed, and a letter of another enterprise matches nothing.
            SQLHelper.ExecuteNonQuery("update LetterInfo set LetterName=@LetterName,LetterEnterprise=@LetterEnterprise,LetterType=@LetterType,LetterTime=@LetterTime,Detail=@Detail,State=@State where LXF_ID=@LXF_ID and Enterprise_ID=@Enterprise_ID",
                "@LXF_ID", LXF_ID, "@LetterName", LetterName, "@LetterEnterprise", LetterEnterprise, "@LetterType", LetterType, "@LetterTime", LetterTime,
                "@Detail", Detail, "@Enterprise_ID", Enterprise_ID, "@State", state);
        }

        public DataTable GetAllAttach(string ID)
        {
            // Makes the same call as GetAttach.
            return VisitTable.Attaches(Attach, ID);
        }

        public DataTable GetSingleLetterInfo(string LXF_ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where l.LXF_ID=@LXF_ID", "@LXF_ID", LXF_ID);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            return VisitTable.Attach(Attach, AttachID);
        }

        public void DeleteAttach(int AttachID)
        {
            VisitTable.DeleteAttach(Attach, AttachID);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // RandomName comes first here but is passed third to VisitTable.AddAttach.
            VisitTable.AddAttach(Attach, AddID, TrueName, RandomName, CreateTime);
        }
    }
}
