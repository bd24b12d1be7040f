using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 信访状态 数据访问类（表 VisitState）
    /// </summary>
    public class StateDA
    {
        public DataTable BindTypeName(int Enterprise_ID)
        {
            return VisitTable.States(Enterprise_ID);
        }

        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into VisitState(Thingsid,TypeName,Enterprise_ID) values(@Thingsid,@TypeName,@Enterprise_ID)",
                "@Thingsid", Thingsid, "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 单位中同名状态的个数
        /// </summary>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from VisitState where TypeName=@TypeName and Enterprise_ID=@Enterprise_ID",
                "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID));
        }

        public DataTable getTypeNameByID(Guid typeid)
        {
            return SQLHelper.ExecuteDataTable("select * from VisitState where Thingsid=@Thingsid", "@Thingsid", typeid);
        }

        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            SQLHelper.ExecuteNonQuery("update VisitState set TypeName=@TypeName where Thingsid=@Thingsid", "@Thingsid", Thingsid, "@TypeName", TypeName);
        }

        /// <summary>
        /// 删除状态，返回删除的行数
        /// </summary>
        public int DeleteTypeName(string Typenameid)
        {
            return SQLHelper.ExecuteNonQuery("delete from VisitState where Thingsid=@Thingsid", "@Thingsid", Typenameid);
        }
    }
}
