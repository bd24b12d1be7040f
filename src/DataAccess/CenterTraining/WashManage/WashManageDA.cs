/*
 * Keeps WashManage rows per enterprise, with delete by ID, one Replace-based save for both add and
 * edit, and a read that returns all rows or one.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.WashManage
{
    /// <summary>
    /// 洗衣管理 数据访问类
    /// </summary>
    public class WashManageDA
    {
        public void DelWashManage(string ID)
        {
            CentreRecordSql.Del("WashManage", "ID", ID);
        }

        /// <summary>
        /// 编辑：ID 还没有记录时新增，否则修改
        /// </summary>
        public void EditWashManage(string ID, string WashName, string Charge, string StaffID, int EnterPrise_ID)
        {
            // All five columns are written, keyed by ID, so the caller supplies the ID even for a
            // new record.
            SQLHelper.Replace("WashManage", new[] { "ID", "WashName", "Charge", "StaffID", "EnterPrise_ID" }, ID, WashName, Charge, StaffID, EnterPrise_ID);
        }

        /// <summary>
        /// 单位的洗衣记录；ID 不为空时只取该条
        /// </summary>
        public DataTable GetWashManage(int EnterPrise_ID, string ID)
        {
            // ifnull(@ID,'') treats a null ID like an empty one, so either returns every row of
            // the enterprise ordered by WashName. Any other ID returns only that row, and only if
            // it belongs to the enterprise.
            return SQLHelper.ExecuteDataTable("select * from WashManage where EnterPrise_ID=@EnterPrise_ID and (ifnull(@ID,'')='' or ID=@ID) order by WashName",
                "@EnterPrise_ID", EnterPrise_ID, "@ID", ID);
        }
    }
}
