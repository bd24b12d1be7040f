/*
 * Records goods going in and out of store in JJStorage. Single-row writes, deletes and reads go
 * through CentreRecordSql by StorageID, and both list methods end in one parameterised search.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.Storage
{
    /// <summary>
    /// 出入库 数据访问类
    /// </summary>
    public class JJStorageDA
    {
        public void AddStorage(JJStorageModel storage) { CentreRecordSql.Save("JJStorage", storage, true); }
        public void UpdateStorage(JJStorageModel storage) { CentreRecordSql.Save("JJStorage", storage, false); }
        public void DelStorage(string storageID) { CentreRecordSql.Del("JJStorage", "StorageID", storageID); }
        public DataTable GetSingleStorage(string storageID) { return CentreRecordSql.Single("JJStorage", "StorageID", storageID); }

        public DataTable GetAllStorages(int Enterprise_ID)
        {
            // With the name and both dates empty, every filter is off and the whole enterprise's
            // list comes back.
            return SearchStorage("", "", "", Enterprise_ID);
        }

        /// <summary>
        /// 按日期区间、品名搜索，空条件不限
        /// </summary>
        public DataTable SearchStorage(string beginDate, string endDate, string goodsname, int EnterPrise_ID)
        {
            // Null arguments become "", so the name filter then matches all rows. Ordering by
            // date() sorts by day, and rows whose date cannot be read give null, which sorts last
            // in descending order.
            return SQLHelper.ExecuteDataTable("select * from JJStorage where EnterPrise_ID=@EnterPrise_ID and ifnull(GoodsName,'') like '%'||@GoodsName||'%'"
                + SQLHelper.DateBetween("StorageDate", "@Begin", "@End") + " order by date(StorageDate) desc",
                "@Begin", beginDate ?? "", "@End", endDate ?? "", "@GoodsName", goodsname ?? "", "@EnterPrise_ID", EnterPrise_ID);
        }
    }
}
