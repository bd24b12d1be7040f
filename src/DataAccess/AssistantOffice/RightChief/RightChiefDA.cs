/*
 * Maintains an enterprise's list of power items in RightChief and their types in RightChiefType,
 * with IDs for both supplied by the caller. Item queries join the type name in as TypeName.
 * Deleting a type leaves its items in place, so they then show a null TypeName.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.RightChief
{
    /// <summary>
    /// 权力清单 数据访问类：事项(RightChief，Type 为类型ID)、事项类型(RightChiefType)
    /// </summary>
    public class RightChiefDA
    {
        /// <summary>
        /// Left join on mainid keeps items whose type is missing; the trailing space lets a where
        /// clause follow.
        /// </summary>
        private const string Chief = "select c.*,t.name TypeName from RightChief c left join RightChiefType t on t.mainid=c.Type ";

        public void EditRightChief(string Matters, string Type, string According, string Openly, string OpenTime, string Ranye, string Based, string Contractors, string ChiefID)
        {
            // CreateDate and Enterprise_ID are left unchanged, so an edited item keeps its place
            // in the list.
            SQLHelper.ExecuteNonQuery("update RightChief set Matters=@Matters,Type=@Type,According=@According,Openly=@Openly,OpenTime=@OpenTime,Ranye=@Ranye,Based=@Based,Contractors=@Contractors where ChiefID=@ID",
                "@ID", ChiefID, "@Matters", Matters, "@Type", Type, "@According", According, "@Openly", Openly, "@OpenTime", OpenTime, "@Ranye", Ranye, "@Based", Based, "@Contractors", Contractors);
        }

        public void EditRightChiefType(string mainid, string name)
        {
            SQLHelper.ExecuteNonQuery("update RightChiefType set name=@Name where mainid=@ID", "@ID", mainid, "@Name", name);
        }

        public void AddRightChief(string Matters, string Type, string According, string Openly, string OpenTime, string Ranye, string Based, string Contractors, DateTime CreateDate, string ChiefID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into RightChief(ChiefID,Matters,Type,According,Openly,OpenTime,Ranye,Based,Contractors,CreateDate,Enterprise_ID)" +
                " values(@ID,@Matters,@Type,@According,@Openly,@OpenTime,@Ranye,@Based,@Contractors,@Create,@E)",
                "@ID", ChiefID, "@Matters", Matters, "@Type", Type, "@According", According, "@Openly", Openly, "@OpenTime", OpenTime, "@Ranye", Ranye, "@Based", Based,
                "@Contractors", Contractors, "@Create", CreateDate, "@E", Enterprise_ID);
        }

        public void AddRightChiefType(string name, string mainid, int Enterprise_ID)
        {
            // mainid comes from the caller and is what items store in their Type column.
            SQLHelper.ExecuteNonQuery("insert into RightChiefType(mainid,name,Enterprise_ID) values(@ID,@Name,@E)", "@ID", mainid, "@Name", name, "@E", Enterprise_ID);
        }

        public void DeleteRightChief(string ChiefID)
        {
            // Removes only the item row, matched by ID alone.
            SQLHelper.ExecuteNonQuery("delete from RightChief where ChiefID=@ID", "@ID", ChiefID);
        }

        public void DeleteRightChiefType(string mainid)
        {
            // Items with this Type are not touched.
            SQLHelper.ExecuteNonQuery("delete from RightChiefType where mainid=@ID", "@ID", mainid);
        }

        public DataTable GetAllType()
        {
            // Has no enterprise condition and returns the types of every enterprise, unlike
            // GetAllRightChiefType.
            return SQLHelper.ExecuteDataTable("select * from RightChiefType order by name");
        }

        public DataTable GetAllRightChief(int Enterprise_ID)
        {
            // Newest items first.
            return SQLHelper.ExecuteDataTable(Chief + "where c.Enterprise_ID=@E order by c.CreateDate desc", "@E", Enterprise_ID);
        }

        public DataTable GetAllRightChiefType(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from RightChiefType where Enterprise_ID=@E order by name", "@E", Enterprise_ID);
        }

        public DataTable GetRightChief(string ChiefID)
        {
            return SQLHelper.ExecuteDataTable(Chief + "where c.ChiefID=@ID", "@ID", ChiefID);
        }

        public DataTable GetRightChiefType(string mainid)
        {
            return SQLHelper.ExecuteDataTable("select * from RightChiefType where mainid=@ID", "@ID", mainid);
        }

        /// <summary>
        /// 事项的类型(Type 为类型ID)
        /// </summary>
        public DataTable GetDtRightType(string Type)
        {
            // Runs the same query as GetRightChiefType, using the item's Type value as mainid.
            return GetRightChiefType(Type);
        }

        /// <summary>
        /// 同名类型的个数
        /// </summary>
        public int CheckRightTypeName(string name, int Enterprise_ID)
        {
            // Counts exact name matches within one enterprise; a nonzero result means the name is
            // already used there.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from RightChiefType where name=@Name and Enterprise_ID=@E", "@Name", name, "@E", Enterprise_ID));
        }

        /// <summary>
        /// 某类型的事项
        /// </summary>
        public DataTable GetSingeFiles(string typeid)
        {
            // Matches Type alone, with no enterprise condition.
            return SQLHelper.ExecuteDataTable(Chief + "where c.Type=@ID order by c.CreateDate desc", "@ID", typeid);
        }
    }
}
