/*
 * Maintains CD catalogue masters (CdCatalogMaster) and their child entries (CdCatalogSlave), whose
 * ID_Slave column holds the master ID. Both tables are written through SQLHelper.Save with fixed
 * column lists whose order must match the value order. Single-row delete and fetch go through
 * CentreRecordSql. Only GetAllCdCatalogMaster and CD_Search filter by enterprise.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.CdCatalogManage
{
    /// <summary>
    /// 光盘编目 数据访问类：主目录（CdCatalogMaster）及其子项（CdCatalogSlave，ID_Slave 为主目录 ID）
    /// </summary>
    public class CdCatalogManageDA
    {
        /// <summary>
        /// Add and Update pass values as ID, CD_Content, Remark, Enterprise_ID, StaffID to match
        /// this order.
        /// </summary>
        private static readonly string[] MasterCols = { "ID", "CD_Content", "Remark", "Enterprise_ID", "StaffID" };
        /// <summary>
        /// Used only for updates, with SID first as the key; inserts use their own list without
        /// SID.
        /// </summary>
        private static readonly string[] SlaveCols = { "SID", "CD_Name", "CD_Number" };

        public DataTable GetAllCdCatalogMaster(int EnterPrise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CdCatalogMaster where Enterprise_ID=@Enterprise_ID order by CD_Content", "@Enterprise_ID", EnterPrise_ID);
        }

        public void AddCdCatalogMaster(Guid ID, string CD_Content, string Remark, int Enterprise_ID, string StaffID)
        {
            SQLHelper.Save("CdCatalogMaster", "ID", true, MasterCols, ID, CD_Content, Remark, Enterprise_ID, StaffID);
        }

        public void UpdateCdCatalogMaster(string ID, string CD_Content, string Remark, int Enterprise_ID, string StaffID)
        {
            SQLHelper.Save("CdCatalogMaster", "ID", false, MasterCols, ID, CD_Content, Remark, Enterprise_ID, StaffID);
        }

        public void AddCdCatalogSlave(string CD_Name, string CD_Number, string ID_Slave)
        {
            // No SID value is written here; ID_Slave links the entry to its master.
            SQLHelper.Save("CdCatalogSlave", "SID", true, new[] { "CD_Name", "CD_Number", "ID_Slave" }, CD_Name, CD_Number, ID_Slave);
        }

        public void UpdateCdCatalogSlave(string SID, string CD_Name, string CD_Number)
        {
            SQLHelper.Save("CdCatalogSlave", "SID", false, SlaveCols, SID, CD_Name, CD_Number);
        }

        /// <summary>
        /// Touches only CdCatalogMaster; entries in CdCatalogSlave with this ID_Slave are not
        /// removed by this call.
        /// </summary>
        public void DelCdCatalogMaster(string ID) { CentreRecordSql.Del("CdCatalogMaster", "ID", ID); }
        public void DelCdCatalogSlave(string SID) { CentreRecordSql.Del("CdCatalogSlave", "SID", SID); }
        public DataTable GetSingleCdCatalogMaster(string ID) { return CentreRecordSql.Single("CdCatalogMaster", "ID", ID); }
        public DataTable GetSingleCdCatalogSlave(string SID) { return CentreRecordSql.Single("CdCatalogSlave", "SID", SID); }

        public DataTable GetAllIdSlaveCdCatalogSlave(string ID_Slave)
        {
            return SQLHelper.ExecuteDataTable("select * from CdCatalogSlave where ID_Slave=@ID_Slave order by CD_Number", "@ID_Slave", ID_Slave);
        }

        /// <summary>
        /// 按内容、备注查询单位的主目录，空条件不限
        /// </summary>
        public DataTable CD_Search(string Content, string Remark, int Enterprise_ID)
        {
            // Both filters are substring matches joined by and, and ifnull lets rows with a null
            // content or remark match an empty filter.
            return SQLHelper.ExecuteDataTable("select * from CdCatalogMaster where Enterprise_ID=@Enterprise_ID and ifnull(CD_Content,'') like '%'||@Content||'%' and ifnull(Remark,'') like '%'||@Remark||'%' order by CD_Content",
                "@Content", Content ?? "", "@Remark", Remark ?? "", "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetSingleByCDContent(string CDContent)
        {
            // There is no enterprise filter, so an empty or null CDContent returns every master of
            // every enterprise.
            return SQLHelper.ExecuteDataTable("select * from CdCatalogMaster where ifnull(CD_Content,'') like '%'||@CDContent||'%' order by CD_Content", "@CDContent", CDContent ?? "");
        }

        public DataTable GetSingleByRemark(string Remark)
        {
            return SQLHelper.ExecuteDataTable("select * from CdCatalogMaster where ifnull(Remark,'') like '%'||@Remark||'%' order by CD_Content", "@Remark", Remark ?? "");
        }
    }
}
