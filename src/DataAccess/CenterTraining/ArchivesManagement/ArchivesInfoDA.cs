/*
 * Manages archive records in CenterArchives and their lending records in CenterArchivesLend.
 * Archive rows are saved from an ArichivalModel through CentreRecordSql, and every search treats
 * an empty filter as "any". Lending and returning each write the lend record first and then copy
 * the new State onto the archive row, so the archive's State follows the latest lend or return
 * call. Attachment lookups are handed to AdjunctDA.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ArchivesManagement
{
    /// <summary>
    /// 档案信息与借出管理 数据访问类；借出和归还同时改变档案的 State
    /// </summary>
    public class ArchivesInfoDA
    {
        private const string Lend = "select * from CenterArchivesLend where EnterPrise_ID=@E and ";

        public void AddArchivalInfo(ArichivalModel Archival)
        {
            CentreRecordSql.Save("CenterArchives", Archival, true);
        }

        public void UpdateArchivalInfo(ArichivalModel Archival)
        {
            CentreRecordSql.Save("CenterArchives", Archival, false);
        }

        public void DelArchivalInfo(string ID)
        {
            CentreRecordSql.Del("CenterArchives", "ID", ID);
        }

        public DataTable GetArchivalInfo(int EnterPrise_ID)
        {
            // Empty RollName and State match every row, so this returns the enterprise's whole
            // archive list ordered by RollNo.
            return SearchArchivalInfo("", "", EnterPrise_ID);
        }

        public DataTable SearchArchivalInfo(string RollName, string State, int EnterPrise_ID)
        {
            // The pattern is '%'||value||'%', so an empty value matches every row, and ifnull
            // turns a null RollName into '' so such rows still match. Null arguments are bound as
            // '' for the same reason, and State '' skips the state test.
            return SQLHelper.ExecuteDataTable("select * from CenterArchives where EnterPrise_ID=@E and ifnull(RollName,'') like '%'||@RollName||'%' and (@State='' or State=@State) order by RollNo",
                "@E", EnterPrise_ID, "@RollName", RollName ?? "", "@State", State ?? "");
        }

        public DataTable GetArchivalInfoByState(string ID, string State, int EnterPrise_ID)
        {
            // With State empty the state test is skipped; otherwise an archive in another state
            // gives an empty table.
            return SQLHelper.ExecuteDataTable("select * from CenterArchives where EnterPrise_ID=@E and ID=@ID and (@State='' or State=@State)", "@E", EnterPrise_ID, "@ID", ID, "@State", State ?? "");
        }

        public DataTable GetArchivalInfoById(string ID, int EnterPrise_ID)
        {
            return GetArchivalInfoByState(ID, "", EnterPrise_ID);
        }

        /// <summary>
        /// 借出记录：按卷名、借出人、借出日期查询
        /// </summary>
        public DataTable GetLendManagement(string RollName, string LendPeople, string LendDate, int EnterPrise_ID)
        {
            // date() on both sides compares only the calendar day, so a LendDate that also carries
            // a time still matches a date-only filter; newest loans come first.
            return SQLHelper.ExecuteDataTable(Lend + "ifnull(RollName,'') like '%'||@RollName||'%' and ifnull(LendPeople,'') like '%'||@People||'%' and (@Date='' or date(LendDate)=date(@Date)) order by LendDate desc",
                "@E", EnterPrise_ID, "@RollName", RollName ?? "", "@People", LendPeople ?? "", "@Date", LendDate ?? "");
        }

        /// <summary>
        /// 档案 ID 的借出记录，State 为空时不限
        /// </summary>
        public DataTable GetLendManagementById(string ID, string State, int EnterPrise_ID)
        {
            return SQLHelper.ExecuteDataTable(Lend + "ID=@ID and (@State='' or State=@State) order by LendDate desc", "@E", EnterPrise_ID, "@ID", ID, "@State", State ?? "");
        }

        /// <summary>
        /// 保存借出记录 ManageID（调用者给出）：已有时修改，没有时新增；档案改为 State
        /// </summary>
        public void UpdateLendManagement(string ManageID, string ID, string RollName, string LendPeople, string LendPeriod, int Amount, string LendOperator, string LendDate, string State, int EnterPrise_ID)
        {
            string[] columns = "ManageID,ID,RollName,LendPeople,LendPeriod,Amount,LendOperator,LendDate,State,EnterPrise_ID".Split(',');
            object[] values = { ManageID, ID, RollName, LendPeople, LendPeriod, Amount, LendOperator, LendDate, State, EnterPrise_ID };
            // The update-mode Save is tried first, and only when it returns 0 is the same
            // column/value set saved in insert mode. This lets one call both create and edit a
            // loan keyed by ManageID.
            if (SQLHelper.Save("CenterArchivesLend", "ManageID", false, columns, values) == 0)
                SQLHelper.Save("CenterArchivesLend", "ManageID", true, columns, values);
            // Runs after either branch, copying State onto the archive row with the same ID.
            SQLHelper.ExecuteNonQuery("update CenterArchives set State=@State where ID=@ID", "@ID", ID, "@State", State);
        }

        /// <summary>
        /// 归还档案 ID：未归还的借出记录记下归还日期，借出记录和档案改为 State
        /// </summary>
        public void UpdateReturnManagement(string ID, string ReturnDate, string State, int EnterPrise_ID)
        {
            // The first statement touches only open loans (ReturnDate is null), so a loan already
            // returned keeps its earlier date. The second statement sets the archive's State even
            // when no open loan was found.
            SQLHelper.ExecuteNonQuery("update CenterArchivesLend set ReturnDate=@Date,State=@State where ID=@ID and EnterPrise_ID=@E and ReturnDate is null;update CenterArchives set State=@State where ID=@ID",
                "@ID", ID, "@Date", ReturnDate, "@State", State, "@E", EnterPrise_ID);
        }

        public void DelLendManagement(string ManageID)
        {
            CentreRecordSql.Del("CenterArchivesLend", "ManageID", ManageID);
        }

        /// <summary>
        /// 记录 id 的附件（CenterAdjunct）
        /// </summary>
        public DataTable GetSingleReportAttach(string id)
        {
            return new AdjunctDA().GetAllAdjunctID(id);
        }

        /// <summary>
        /// 删除一个附件（键 CenterTrainingKey）
        /// </summary>
        public void DeleteSingleReportAttach(string id)
        {
            new AdjunctDA().DelSingleAdjunct(id);
        }
    }
}
