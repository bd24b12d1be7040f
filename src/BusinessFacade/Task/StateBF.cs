/*
 * Manages task type names per enterprise by forwarding to one StateDA created with the facade.
 * Most methods wrap the call in try/catch and throw the caught exception again; CheckTypeName has
 * no such wrapper, and failures reach callers either way.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Task;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Task
{
    public class StateBF
    {
        StateDA da = new StateDA();

        public StateBF()
        { }

        //绑定任务类型数据
        public DataTable BindTypeName(int Enterprise_ID)
        {
            try
            {
                return da.BindTypeName(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //添加任务类型
        public void AddTypeName(Guid Thingsid, string TypeName,int Enterprise_ID)
        {
            try
            {
                // Thingsid is supplied by the caller, who must create the Guid; CheckTypeName is
                // not called here, so this method does not reject a duplicate name.
                da.AddTypeName(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查是否存在任务类型
        /// </summary>
        /// <param name="TypeName">任务类型</param>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns></returns>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            return da.CheckTypeName(TypeName,Enterprise_ID);
        }

        //根据任务类型ID获取任务类型
        public DataTable getTypeNameByID(Guid typeid)
        {
            try
            {
                return da.getTypeNameByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //编辑任务类型
        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            try
            {
                da.EditTypeName(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //删除任务类型
        public int DeleteTypeName(string Typenameid)
        {
            try
            {
                // Takes the ID as a string while getTypeNameByID and EditTypeName take a Guid; the
                // int result is returned from StateDA unchanged.
                return da.DeleteTypeName(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
