/*
 * Stores and lists asset records in AssetInfo, one enterprise at a time. Every query and change
 * here carries an Enterprise_ID condition or value. The list, lookup and search methods share one
 * select that left-joins Staff to add the registering staff member's RealName. An asset whose
 * Staff_ID matches no staff still appears, with a null RealName.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.AssetsWork
{
    /// <summary>
    /// 资产管理 数据访问类（AssetInfo），列表带登记人姓名
    /// </summary>
    public class AssetManageInfoDA
    {
        /// <summary>
        /// Ends in a space so that callers can append their where clause directly.
        /// </summary>
        private const string Assets = "select a.*,s.RealName from AssetInfo a left join Staff s on s.Staff_ID=a.Staff_ID ";

        public DataTable GetAssetsByEnterprise_ID(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Assets + "where a.Enterprise_ID=@E order by a.InDepotDate desc", "@E", Enterprise_ID);
        }

        public void AddAssetsInfo(string CommodityName, string Supplier, int Amount, float Price, string InDepotDate, string CreateDate, string DepartmtName, int Enterprise_ID, Guid gStaff_ID)
        {
            // Each insert gets a new Guid as its ID. Price goes from float to decimal to double,
            // and the decimal step keeps about seven significant digits. So 19.99f is stored as
            // 19.99 rather than 19.989999771118164.
            SQLHelper.ExecuteNonQuery("insert into AssetInfo(ID,CommodityName,Supplier,Amount,Price,InDepotDate,CreateDate,DepartmtName,Enterprise_ID,Staff_ID) values(@ID,@Name,@Supplier,@Amount,@Price,@In,@Create,@Dept,@E,@Staff)",
                "@ID", Guid.NewGuid(), "@Name", CommodityName, "@Supplier", Supplier, "@Amount", Amount, "@Price", (double)(decimal)Price, "@In", InDepotDate, "@Create", CreateDate, "@Dept", DepartmtName, "@E", Enterprise_ID, "@Staff", gStaff_ID);
        }

        public void EditAssetsInfo(string CommodityName, string Supplier, int Amount, float Price, DateTime InDepotDate, DateTime CreateDate, string DepartmtName, int Enterprise_ID, Guid guidID)
        {
            SQLHelper.ExecuteNonQuery("update AssetInfo set CommodityName=@Name,Supplier=@Supplier,Amount=@Amount,Price=@Price,InDepotDate=@In,CreateDate=@Create,DepartmtName=@Dept where ID=@ID and Enterprise_ID=@E",
                "@ID", guidID, "@Name", CommodityName, "@Supplier", Supplier, "@Amount", Amount, "@Price", (double)(decimal)Price, "@In", InDepotDate, "@Create", CreateDate, "@Dept", DepartmtName, "@E", Enterprise_ID);
        }

        /// <summary>
        /// Because of the Enterprise_ID condition, an ID that belongs to another enterprise deletes
        /// nothing.
        /// </summary>
        public void AssWork_DeleteAssetsByID(Guid ID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from AssetInfo where ID=@ID and Enterprise_ID=@E", "@ID", ID, "@E", Enterprise_ID);
        }

        public DataTable GetAssetsByID(string ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Assets + "where a.ID=@ID and a.Enterprise_ID=@E", "@ID", ID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 检索资产：名称、供应商、部门包含所给文字，入库日期在 SDate 与 EDate 之间；空的条件不限
        /// </summary>
        public DataTable SearchGetMyInfor(string CommodityName, string Supplier, string DepartmtName, string SDate, string EDate, int Enterprise_ID)
        {
            // Null filters become "", and '%'||''||'%' gives '%%', which matches any text. ifnull
            // turns null columns into '' so those rows still match instead of dropping out. For
            // example, CommodityName "chair" matches "office chair". SDate and EDate are bound as
            // @Start and @End for the clause that DateBetween appends.
            return SQLHelper.ExecuteDataTable(Assets + "where a.Enterprise_ID=@E and ifnull(a.CommodityName,'') like '%'||@Name||'%' and ifnull(a.Supplier,'') like '%'||@Supplier||'%' and ifnull(a.DepartmtName,'') like '%'||@Dept||'%'"
                + SQLHelper.DateBetween("a.InDepotDate") + " order by a.InDepotDate desc",
                "@E", Enterprise_ID, "@Name", CommodityName ?? "", "@Supplier", Supplier ?? "", "@Dept", DepartmtName ?? "", "@Start", SDate ?? "", "@End", EDate ?? "");
        }
    }
}
