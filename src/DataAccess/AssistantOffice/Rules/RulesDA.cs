/*
 * Reads and writes regulations (Rules rows) and their attachment records (RulesAttach) through
 * SQLHelper using parameterised SQLite statements. Attachments are tied to a rule by RulesID.
 * AddRules returns the new rowid, which is the ID that AddAttach takes. Removing a rule and
 * removing its attachments are separate calls.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Rules
{
    /// <summary>
    /// 规章制度 数据访问类：规章制度(Rules)及其附件(RulesAttach)
    /// </summary>
    public class RulesDA
    {
        public DataTable GetAllRules(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Rules where Enterprise_ID=@E order by CreateTime desc", "@E", Enterprise_ID);
        }

        public void DeleteRules(int RulesID)
        {
            // Only the Rules row is removed. Its RulesAttach rows stay unless DelAttachByID is
            // called with the same ID.
            SQLHelper.ExecuteNonQuery("delete from Rules where RulesID=@ID", "@ID", RulesID);
        }

        public DataTable GetAttach(int RulesID)
        {
            return SQLHelper.ExecuteDataTable("select * from RulesAttach where RulesID=@ID order by AttachID", "@ID", RulesID);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            return SQLHelper.ExecuteDataTable("select * from RulesAttach where AttachID=@ID", "@ID", AttachID);
        }

        /// <summary>
        /// 删除规章制度 DelID 的所有附件
        /// </summary>
        public void DelAttachByID(int DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from RulesAttach where RulesID=@ID", "@ID", DelID);
        }

        /// <summary>
        /// 添加规章制度，返回新ID
        /// </summary>
        public int AddRules(string Title, string CreateBy, string Detail, DateTime CreateTime, int Enterprise_ID)
        {
            // The insert and last_insert_rowid() run as one command, so the returned scalar is the
            // new rule's rowid, converted to int.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("insert into Rules(Title,CreateBy,Detail,CreateTime,Enterprise_ID) values(@Title,@By,@Detail,@Time,@E);select last_insert_rowid()",
                "@Title", Title, "@By", CreateBy, "@Detail", Detail, "@Time", CreateTime, "@E", Enterprise_ID));
        }

        public DataTable GetSingeRule(int RulesID)
        {
            return SQLHelper.ExecuteDataTable("select * from Rules where RulesID=@ID", "@ID", RulesID);
        }

        public void AddAttach(string RandomName, int ID, string TrueName)
        {
            // ID is the owning RulesID; RandomName and TrueName are stored exactly as given.
            SQLHelper.ExecuteNonQuery("insert into RulesAttach(RulesID,RandomName,TrueName) values(@ID,@Random,@True)", "@ID", ID, "@Random", RandomName, "@True", TrueName);
        }

        public void DeleteAttach(int AttachID)
        {
            SQLHelper.ExecuteNonQuery("delete from RulesAttach where AttachID=@ID", "@ID", AttachID);
        }

        public void UpdateRules(int RulesID, string Title, string Detail)
        {
            // CreateBy, CreateTime and Enterprise_ID keep the values written by AddRules.
            SQLHelper.ExecuteNonQuery("update Rules set Title=@Title,Detail=@Detail where RulesID=@ID", "@ID", RulesID, "@Title", Title, "@Detail", Detail);
        }
    }
}
