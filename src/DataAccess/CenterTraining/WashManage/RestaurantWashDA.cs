/*
 * Keeps RestaurantWash records per enterprise. Add, update, delete and single fetch go through
 * CentreRecordSql with a RestaurantWashModel or an ID, and listing runs its own query.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.WashManage
{
    /// <summary>
    /// 食堂清洗 数据访问类
    /// </summary>
    public class RestaurantWashDA
    {
        /// <summary>
        /// Passes true here and false in UpdateRestaurantWashInfo, with the same table and model.
        /// </summary>
        public void AddRestaurantWashInfo(RestaurantWashModel wash) { CentreRecordSql.Save("RestaurantWash", wash, true); }
        public void UpdateRestaurantWashInfo(RestaurantWashModel wash) { CentreRecordSql.Save("RestaurantWash", wash, false); }
        public void DelRestaurantWashInfo(string ID) { CentreRecordSql.Del("RestaurantWash", "ID", ID); }
        public DataTable GetSingleRestaurantWashInfo(string ID) { return CentreRecordSql.Single("RestaurantWash", "ID", ID); }

        public DataTable GetAllRestaurantWashInfo(int EnterPrise_ID)
        {
            // Only this enterprise's washes are returned, ordered by date(WashDate) with the
            // newest first.
            return SQLHelper.ExecuteDataTable("select * from RestaurantWash where EnterPrise_ID=@EnterPrise_ID order by date(WashDate) desc", "@EnterPrise_ID", EnterPrise_ID);
        }
    }
}
