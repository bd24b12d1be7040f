/*
 * Stores and reads correspondence contact records in CenterArchivesManage. Rows are inserted with
 * an ID the caller supplies and listed per enterprise by name. Single rows are deleted or fetched
 * by ID through the shared CentreRecordSql helpers.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ArchivesManage
{
    /// <summary>
    /// 往来档案管理 数据访问类
    /// </summary>
    public class ArchivesManageDA
    {
        public void AddArchivesManage(string ID, string Name, string Telephone, string Business, string Sex, string BusinessType, string Remark, string StaffID, int EnterPrise_ID)
        {
            // The key argument to SQLHelper.Save is null and ID is written as an ordinary column,
            // so the caller provides the ID. Column names and values pair up by position.
            SQLHelper.Save("CenterArchivesManage", null, true, "ID,Name,Telephone,Business,Sex,BusinessType,Remark,StaffID,EnterPrise_ID".Split(','), ID, Name, Telephone, Business, Sex, BusinessType, Remark, StaffID, EnterPrise_ID);
        }

        public void DelArchivesManage(string ID)
        {
            CentreRecordSql.Del("CenterArchivesManage", "ID", ID);
        }

        public DataTable GetAllArchivesManage(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterArchivesManage where EnterPrise_ID=@E order by Name", "@E", Enterprise_ID);
        }

        public DataTable GetSingleArchivesManage(string ID)
        {
            return CentreRecordSql.Single("CenterArchivesManage", "ID", ID);
        }
    }
}
