/*
 * Manages teams and their members in TeamInfo and TeamStaffInfo. Writes pass column arrays and
 * values in matching order to SQLHelper.Save; single rows and deletes use CentreRecordSql or the
 * Staffs join. Member lists go through one private query, Members, in which empty arguments switch
 * filters off, so GetAllTeamStaffInfo and SearchTeamStaffInfo differ only in which filters they
 * fill.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TeamManage
{
    /// <summary>
    /// 团队（TeamInfo）及其队员（TeamStaffInfo）
    /// </summary>
    public class TeamInfoDA
    {
        /// <summary>
        /// Eight names, matched one for one by the team Add and Update.
        /// </summary>
        private static readonly string[] TeamCols = "TeamID TeamName TeamKind TeamSize Leader Phone Note EnterPrise_ID".Split(' ');
        /// <summary>
        /// Twenty-five names. The first string ends in a space so that "DisabilityNo" and
        /// "DisabilityLevel" stay separate after joining. TeamID, second to last, ties a member to
        /// a team.
        /// </summary>
        private static readonly string[] StaffCols = ("StaffID StaffName StaffSex StaffAge Nation Birthday IDNumber Literacy MaritalStatus Administrative Residence FamilyAddress DisabilityNo "
            + "DisabilityLevel DisabilityType Causes Site Guardian Phone MedicalKind Features UnitAndDuty AssnAndDuty TeamID EnterPrise_ID").Split(' ');
        /// <summary>
        /// The left join keeps a member whose team row is gone, with TeamName null; callers append
        /// their condition after "where ".
        /// </summary>
        private const string Staffs = "select s.*,t.TeamName from TeamStaffInfo s left join TeamInfo t on t.TeamID=s.TeamID where ";

        public void AddTeamInfo(string TeamID, string TeamName, string TeamKind, string TeamSize, string Leader, string Phone, string Note, int EnterPrise_ID)
        {
            SQLHelper.Save("TeamInfo", null, true, TeamCols, TeamID, TeamName, TeamKind, TeamSize, Leader, Phone, Note, EnterPrise_ID);
        }

        public void UpdateTeamInfo(string TeamID, string TeamName, string TeamKind, string TeamSize, string Leader, string Phone, string Note, int EnterPrise_ID)
        {
            SQLHelper.Save("TeamInfo", "TeamID", false, TeamCols, TeamID, TeamName, TeamKind, TeamSize, Leader, Phone, Note, EnterPrise_ID);
        }

        public void AddTeamStaffInfo(string StaffID, string StaffName, int StaffSex, int StaffAge, string Nation, string Birthday, string IDNumber, int Literacy, int MaritalStatus, string Administrative, int Residence, string FamilyAddress, string DisabilityNo, int DisabilityLevel, int DisabilityType, string Causes, string Site, string Guardian, string Phone, string MedicalKind, string Features, string UnitAndDuty, string AssnAndDuty, string TeamID, int EnterPrise_ID)
        {
            // Inserts in StaffCols order; the int codes such as StaffSex and Literacy are stored
            // exactly as given.
            SQLHelper.Save("TeamStaffInfo", null, true, StaffCols, StaffID, StaffName, StaffSex, StaffAge, Nation, Birthday, IDNumber, Literacy, MaritalStatus, Administrative, Residence, FamilyAddress,
                DisabilityNo, DisabilityLevel, DisabilityType, Causes, Site, Guardian, Phone, MedicalKind, Features, UnitAndDuty, AssnAndDuty, TeamID, EnterPrise_ID);
        }

        public void UpdateTeamStaffInfo(string StaffID, string StaffName, int StaffSex, int StaffAge, string Nation, string Birthday, string IDNumber, int Literacy, int MaritalStatus, string Administrative, int Residence, string FamilyAddress, string DisabilityNo, int DisabilityLevel, int DisabilityType, string Causes, string Site, string Guardian, string Phone, string MedicalKind, string Features, string UnitAndDuty, string AssnAndDuty, string TeamID, int EnterPrise_ID)
        {
            // Uses the same order, with StaffID as the key.
            SQLHelper.Save("TeamStaffInfo", "StaffID", false, StaffCols, StaffID, StaffName, StaffSex, StaffAge, Nation, Birthday, IDNumber, Literacy, MaritalStatus, Administrative, Residence, FamilyAddress,
                DisabilityNo, DisabilityLevel, DisabilityType, Causes, Site, Guardian, Phone, MedicalKind, Features, UnitAndDuty, AssnAndDuty, TeamID, EnterPrise_ID);
        }

        public void DelTeamInfo(string TeamID)
        {
            CentreRecordSql.Del("TeamInfo", "TeamID", TeamID);
        }

        public void DelTeamStaffInfo(string StaffID)
        {
            CentreRecordSql.Del("TeamStaffInfo", "StaffID", StaffID);
        }

        public DataTable GetAllTeamInfo(int Enterprise_ID)
        {
            // Teams come back in name order.
            return SQLHelper.ExecuteDataTable("select * from TeamInfo where EnterPrise_ID=@Enterprise_ID order by TeamName", "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>队员（带团队名）；StaffID 为空时本企业全部</summary>
        public DataTable GetAllTeamStaffInfo(string StaffID, int Enterprise_ID)
        {
            // An empty StaffID lists every member; a non-empty one narrows the list to that
            // member, still only inside Enterprise_ID.
            return Members("", "", Enterprise_ID, StaffID);
        }

        public DataTable GetSingleTeamInfo(string TeamID)
        {
            return CentreRecordSql.Single("TeamInfo", "TeamID", TeamID);
        }

        public DataTable GetSingleTeamStaffInfo(string StaffID)
        {
            // Looks the member up by StaffID alone, with the team name attached.
            return SQLHelper.ExecuteDataTable(Staffs + "s.StaffID=@StaffID", "@StaffID", StaffID);
        }

        /// <summary>姓名按包含查，团队相等；空条件不限</summary>
        public DataTable SearchTeamStaffInfo(string StaffName, string TeamID, int Enterprise_ID)
        {
            // Passing "" for StaffID disables the single-member filter, so only name and team
            // decide.
            return Members(StaffName, TeamID, Enterprise_ID, "");
        }

        private static DataTable Members(string StaffName, string TeamID, int Enterprise_ID, string StaffID)
        {
            // Every filter is either a contains-match on an ifnull'd column or an "empty or equal"
            // test, and null arguments are bound as "". For example, an empty StaffName and empty
            // TeamID give the enterprise's whole roster, while setting TeamID alone gives that
            // team's members in name order.
            return SQLHelper.ExecuteDataTable(Staffs + "s.EnterPrise_ID=@Enterprise_ID and ifnull(s.StaffName,'') like '%'||@StaffName||'%' and (@TeamID='' or s.TeamID=@TeamID) "
                + "and (@StaffID='' or s.StaffID=@StaffID) order by s.StaffName", "@Enterprise_ID", Enterprise_ID, "@StaffName", StaffName ?? "", "@TeamID", TeamID ?? "", "@StaffID", StaffID ?? "");
        }
    }
}
