/*
 * Keeps Advice records of an enterprise, their AdviceAttach attachments and the list of states
 * they can take. Record reads go through the shared Select, which adds the state name and the
 * recording staff member's name beside the raw IDs. Attachment work is passed to VisitTable with
 * the table name AdviceAttach, and state options come from TypeList. GetAllAttach and GetAttach
 * run the same lookup.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 来函来访（建议）数据访问类：表 Advice，附件 AdviceAttach；记录ID由调用者给出
    /// </summary>
    public class AdviceDA
    {
        /// <summary>
        /// Table name handed to every VisitTable call, so each attachment method in this class
        /// works on AdviceAttach.
        /// </summary>
        private const string Attach = "AdviceAttach";
        /// <summary>
        /// The left joins keep an Advice row even when its StateID or StaffID has no match;
        /// StateName and RealName are then null. The trailing space lets a where clause follow
        /// directly.
        /// </summary>
        private const string Select = "select a.*,s.TypeName as StateName,f.RealName from Advice a left join VisitState s on s.Thingsid=a.StateID left join Staff f on f.Staff_ID=a.StaffID ";

        public DataTable GetAllState(int Enterprise_ID)
        {
            // States are the VisitState entries; their Thingsid is the value Advice.StateID is
            // joined on in Select.
            return TypeList.Bind("VisitState", Enterprise_ID);
        }

        public DataTable GetSingeFiles(string ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where a.ID=@ID", "@ID", ID);
        }

        public DataTable GetAllAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void UpdateFiles(string ID, string name, string station, DateTime Advicedate, string Dis, int Enterprise_ID, string StateID)
        {
            // Only a row of the given enterprise is changed. StaffID and CreateTime keep the
            // values written by AddFiles.
            SQLHelper.ExecuteNonQuery("update Advice set Name=@Name,Station=@Station,AdviceDate=@AdviceDate,Dis=@Dis,StateID=@StateID where ID=@ID and Enterprise_ID=@Enterprise_ID",
                "@ID", ID, "@Name", name, "@Station", station, "@AdviceDate", Advicedate, "@Dis", Dis, "@Enterprise_ID", Enterprise_ID, "@StateID", StateID);
        }

        public void AddFiles(string GetID, string name, string station, DateTime Advicedate, string StaffID, DateTime CreateTime, string Dis, int Enterprise_ID, string StateID)
        {
            SQLHelper.ExecuteNonQuery("insert into Advice(ID,Name,Station,AdviceDate,StaffID,CreateTime,Dis,Enterprise_ID,StateID) values(@ID,@Name,@Station,@AdviceDate,@StaffID,@CreateTime,@Dis,@Enterprise_ID,@StateID)",
                "@ID", GetID, "@Name", name, "@Station", station, "@AdviceDate", Advicedate, "@StaffID", StaffID, "@CreateTime", CreateTime, "@Dis", Dis, "@Enterprise_ID", Enterprise_ID, "@StateID", StateID);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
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

        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Select + "where a.Enterprise_ID=@Enterprise_ID order by a.AdviceDate desc", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteInformation(string ID)
        {
            // Removes only the Advice row; its attachments are removed separately with
            // DelAttachByID.
            SQLHelper.ExecuteNonQuery("delete from Advice where ID=@ID", "@ID", ID);
        }

        public DataTable GetAttach(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void DelAttachByID(string DelID)
        {
            VisitTable.DeleteAttaches(Attach, DelID);
        }

        /// <summary>
        /// 检索：Tile 匹配 Name，Station 匹配 Station，日期在 AdviceDate 上；空条件不限
        /// </summary>
        public DataTable SearchInformation(string Tile, string startdate, string enddate, string Station, int Enterprise_ID, string StateID)
        {
            // Each filter treats an empty string as no limit. A null Tile becomes "", giving like
            // '%%', which matches every row because ifnull turns a null Name into ''. An empty
            // StateID skips the state test. The dates are bound as @Start and @End for the clause
            // DateBetween adds on AdviceDate.
            return SQLHelper.ExecuteDataTable(Select + "where a.Enterprise_ID=@Enterprise_ID and ifnull(a.Name,'') like '%'||@Tile||'%' and ifnull(a.Station,'') like '%'||@Station||'%' and (@StateID='' or a.StateID=@StateID)"
                + SQLHelper.DateBetween("a.AdviceDate") + " order by a.AdviceDate desc",
                "@Tile", Tile ?? "", "@Start", startdate ?? "", "@End", enddate ?? "", "@Station", Station ?? "", "@Enterprise_ID", Enterprise_ID, "@StateID", StateID ?? "");
        }
    }
}
