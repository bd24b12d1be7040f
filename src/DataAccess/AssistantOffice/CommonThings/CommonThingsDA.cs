/*
 * Keeps office items and their types per enterprise. Listing, searching and single lookups share
 * one select that left-joins CommonThingsType to add OfficeTypeName; an item whose type is missing
 * keeps a null name. Types are saved through SQLHelper.Replace. Items are added, updated and
 * deleted with plain SQL, each new item getting a fresh Guid.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.CommonThings
{
    /// <summary>
    /// 办公物品 数据访问类：物品(CommonThingsInfo)及其类型(CommonThingsType)
    /// </summary>
    public class CommonThingsDA
    {
        /// <summary>
        /// Ends in a space so callers can append a where clause.
        /// </summary>
        private const string Things = "select o.*,t.OfficeTypeName from CommonThingsInfo o left join CommonThingsType t on t.OfficeTypeID=o.OfficeTypeID ";

        public DataTable GetOfficeBaseInfo(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Things + "where o.Enterprise_ID=@E order by o.OfficeRegisterDate desc", "@E", Enterprise_ID);
        }

        /// <summary>
        /// 检索物品；Guid.Empty 的类型及空的条件不限
        /// </summary>
        public DataTable SearchOfficeBaseInfo(string OfficeName, Guid OfficeTypeID, string OfficeSpec, string OfficeRegisterDate, string OfficeEndRegisterDate, int Enterprise_ID)
        {
            // @Type and @Any are both bound from Guids, so (@Type=@Any) is true exactly when
            // OfficeTypeID is Guid.Empty, and the type filter then drops out. Null text filters
            // become "", which gives the pattern '%%' that matches any value, and ifnull keeps
            // null columns matching. The two dates go to @Start and @End for the DateBetween
            // clause.
            return SQLHelper.ExecuteDataTable(Things + "where o.Enterprise_ID=@E and ifnull(o.OfficeName,'') like '%'||@Name||'%' and (@Type=@Any or o.OfficeTypeID=@Type) and ifnull(o.OfficeSpec,'') like '%'||@Spec||'%'"
                + SQLHelper.DateBetween("o.OfficeRegisterDate") + " order by o.OfficeRegisterDate desc",
                "@E", Enterprise_ID, "@Name", OfficeName ?? "", "@Type", OfficeTypeID, "@Any", Guid.Empty, "@Spec", OfficeSpec ?? "", "@Start", OfficeRegisterDate ?? "", "@End", OfficeEndRegisterDate ?? "");
        }

        public void DeleteOfficeBaseInfo(Guid OfficeID, int Enterprise_ID)
        {
            // The Enterprise_ID condition means an ID from another enterprise deletes nothing.
            SQLHelper.ExecuteNonQuery("delete from CommonThingsInfo where OfficeID=@ID and Enterprise_ID=@E", "@ID", OfficeID, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 保存物品类型：没有此 ID 时增加，有则修改
        /// </summary>
        public void EditOfficeTypeInfo(Guid OfficeTypeID, string OfficeTypeName, string OfficeTypeNameDescription, int Enterprise_ID)
        {
            // The column names and the values after them line up by position, so OfficeTypeID, the
            // key, comes first in both.
            SQLHelper.Replace("CommonThingsType", new[] { "OfficeTypeID", "OfficeTypeName", "OfficeTypeNameDescription", "Enterprise_ID" },
                OfficeTypeID, OfficeTypeName, OfficeTypeNameDescription, Enterprise_ID);
        }

        public DataTable GetOfficeTypeInfo(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CommonThingsType where Enterprise_ID=@E order by OfficeTypeName", "@E", Enterprise_ID);
        }

        public DataTable GetDetailOfficeTypeInfo(Guid Type_ID, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CommonThingsType where OfficeTypeID=@ID and Enterprise_ID=@E", "@ID", Type_ID, "@E", Enterprise_ID);
        }

        public void AddOfficeBaseInfo(string OfficeName, Guid OfficeTypeID, string OfficeSpec, int OfficeProductCount, string OfficeRegisterDate, int Enterprise_ID)
        {
            // Each item gets a new Guid as OfficeID; OfficeRegisterDate is stored as the string
            // given.
            SQLHelper.ExecuteNonQuery("insert into CommonThingsInfo(OfficeID,OfficeName,OfficeTypeID,OfficeSpec,OfficeProductCount,OfficeRegisterDate,Enterprise_ID) values(@ID,@Name,@Type,@Spec,@Count,@Date,@E)",
                "@ID", Guid.NewGuid(), "@Name", OfficeName, "@Type", OfficeTypeID, "@Spec", OfficeSpec, "@Count", OfficeProductCount, "@Date", OfficeRegisterDate, "@E", Enterprise_ID);
        }

        public void UpdateOfficeBaseInfo(Guid Office_ID, string OfficeName, Guid OfficeTypeID, string OfficeSpec, int OfficeProductCount, string OfficeRegisterDate, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("update CommonThingsInfo set OfficeName=@Name,OfficeTypeID=@Type,OfficeSpec=@Spec,OfficeProductCount=@Count,OfficeRegisterDate=@Date where OfficeID=@ID and Enterprise_ID=@E",
                "@ID", Office_ID, "@Name", OfficeName, "@Type", OfficeTypeID, "@Spec", OfficeSpec, "@Count", OfficeProductCount, "@Date", OfficeRegisterDate, "@E", Enterprise_ID);
        }

        public DataTable GetDetailOfficeBaseInfo(Guid OfficeID)
        {
            // Found by OfficeID alone, with no enterprise condition.
            return SQLHelper.ExecuteDataTable(Things + "where o.OfficeID=@ID", "@ID", OfficeID);
        }
    }
}
