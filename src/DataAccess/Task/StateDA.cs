using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Task
{
    /// <summary>
    /// 任务类型（状态） 数据访问类
    /// </summary>
    public class StateDA
    {
        public DataTable BindTypeName(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from TaskState where Enterprise_ID=@Enterprise_ID order by TypeName", "@Enterprise_ID", Enterprise_ID);
        }

        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into TaskState(TypeID,TypeName,Enterprise_ID) values(@TypeID,@TypeName,@Enterprise_ID)", "@TypeID", Thingsid, "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 企业中同名任务类型的个数
        /// </summary>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from TaskState where TypeName=@TypeName and Enterprise_ID=@Enterprise_ID", "@TypeName", TypeName, "@Enterprise_ID", Enterprise_ID));
        }

        public DataTable getTypeNameByID(Guid typeid)
        {
            return SQLHelper.ExecuteDataTable("select * from TaskState where TypeID=@TypeID", "@TypeID", typeid);
        }

        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            SQLHelper.ExecuteNonQuery("update TaskState set TypeName=@TypeName where TypeID=@TypeID", "@TypeID", Thingsid, "@TypeName", TypeName);
        }

        /// <summary>
        /// 删除任务类型，返回删除的行数
        /// </summary>
        public int DeleteTypeName(string Typenameid)
        {
            return SQLHelper.ExecuteNonQuery("delete from TaskState where TypeID=@TypeID", "@TypeID", Typenameid);
        }
    }
}
