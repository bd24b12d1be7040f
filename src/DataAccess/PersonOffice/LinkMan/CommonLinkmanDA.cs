/*
 * Reads and writes shared contacts in CommonLinkman. Every reader extends the List query, so
 * results are always limited by enterprise and Type_ID. Inserts and updates both go through
 * SQLHelper.Save with one column list.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan
{
    /// <summary>
    /// 公共联系人 数据访问类；Staff_ID 为空时不按员工筛选
    /// </summary>
    public class CommonLinkmanDA
    {
        private const string List = "select * from CommonLinkman where Enterprise_ID=@E and Type_ID=@T and (@S='' or Staff_ID=@S)";

        /// <summary>
        /// This order must match the value order in AddLinkman and UpdateLinkmanInfo; Linkman_ID
        /// comes first and is also named as the key column.
        /// </summary>
        private static readonly string[] Columns = { "Linkman_ID", "Name", "Gender", "Age", "FamilyAddress", "FamilyTelephone", "Family_Zip", "UnitAddress", "UnitTelephone", "Unit_Zip",
            "Mobile", "Email", "Memo", "Staff_ID", "Enterprise_ID", "Type_ID" };

        public DataTable GetAllLinkmanInformation(string Staff_ID, int Enterprise_ID, int Type_ID)
        {
            return SQLHelper.ExecuteDataTable(List + " order by Name", "@S", Staff_ID ?? "", "@E", Enterprise_ID, "@T", Type_ID);
        }

        public void DeleteLinkman(string Linkman_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CommonLinkman where Linkman_ID=@ID", "@ID", Linkman_ID);
        }

        public DataTable GetLinkmanInfoByLinkmanID(string Linkman_ID, string Staff_ID, int Enterprise_ID, int Type_ID)
        {
            // Also scoped by enterprise, type and staff, so an ID that falls outside them returns
            // an empty table.
            return SQLHelper.ExecuteDataTable(List + " and Linkman_ID=@ID", "@ID", Linkman_ID, "@S", Staff_ID ?? "", "@E", Enterprise_ID, "@T", Type_ID);
        }

        public void AddLinkman(string Linkman_ID, string Name, int Gender, string Age, string FamilyAddress, string FamilyTelephone, string Family_Zip, string UnitAddress, string UnitTelephone, string Unit_Zip, string Mobile, string Email, string Memo, string Staff_ID, int Enterprise_ID, int Type_ID)
        {
            // Differs from UpdateLinkmanInfo only in the true flag passed to SQLHelper.Save.
            SQLHelper.Save("CommonLinkman", "Linkman_ID", true, Columns, Linkman_ID, Name, Gender, Age, FamilyAddress, FamilyTelephone, Family_Zip, UnitAddress, UnitTelephone, Unit_Zip, Mobile, Email, Memo, Staff_ID, Enterprise_ID, Type_ID);
        }

        public void UpdateLinkmanInfo(string Linkman_ID, string Name, int Gender, string Age, string FamilyAddress, string FamilyTelephone, string Family_Zip, string UnitAddress, string UnitTelephone, string Unit_Zip, string Mobile, string Email, string Memo, string Staff_ID, int Enterprise_ID, int Type_ID)
        {
            SQLHelper.Save("CommonLinkman", "Linkman_ID", false, Columns, Linkman_ID, Name, Gender, Age, FamilyAddress, FamilyTelephone, Family_Zip, UnitAddress, UnitTelephone, Unit_Zip, Mobile, Email, Memo, Staff_ID, Enterprise_ID, Type_ID);
        }

        /// <summary>
        /// 按姓名（模糊）、性别（小于 0 为不限）查找
        /// </summary>
        public DataTable SearchLinkmanInfo(string Name, int Gender, string Staff_ID, int Enterprise_ID, int Type_ID)
        {
            // Gender -1 makes @G<0 true and returns both genders, while 0 returns only rows with
            // Gender 0. A null Name becomes "", which matches every name.
            return SQLHelper.ExecuteDataTable(List + " and ifnull(Name,'') like '%'||@N||'%' and (@G<0 or Gender=@G) order by Name",
                "@N", Name ?? "", "@G", Gender, "@S", Staff_ID ?? "", "@E", Enterprise_ID, "@T", Type_ID);
        }
    }
}
