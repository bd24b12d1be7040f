/*
 * Passes type-name operations to the StateDA held in da, with each argument unchanged and in the
 * same order, and returns that object's result as is. Every method except CheckTypeName wraps its
 * call in a try/catch that rethrows the caught exception. In all cases, a failure in the data
 * layer therefore reaches the caller.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;
	/// <summary>
	/// Summary description for StateBF.
	/// </summary>
namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    public class StateBF
    {
        /// <summary>
        /// Each facade instance gets one StateDA from this initializer, and every method uses it.
        /// </summary>
        StateDA da = new StateDA();

        public StateBF()
        {
        }

        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:绑定类型名
        /// 调用地点: 新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public DataTable BindTypeName(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.BindTypeName(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // dt is assigned only inside the try. This return still compiles because the catch
            // always throws, so it runs only after da.BindTypeName has succeeded.
            return dt;
        }
        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:添加种类
        /// 调用地点:新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID)
        {
            try
            {
                // The caller supplies Thingsid, because no Guid is generated here. AddTypeName
                // does not call CheckTypeName, so the caller must check for a duplicate name
                // first.
                da.AddTypeName(Thingsid, TypeName, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:检查添加的种类名是否已存在
        /// 调用地点:新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            // The int from da.CheckTypeName is returned without being read, so the caller decides
            // what its value means.
            return
            da.CheckTypeName(TypeName, Enterprise_ID);
        }
        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:查看选择种类
        /// 调用地点:新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public DataTable getTypeNameByID(Guid typeid)
        {
            DataTable dt;
            try
            {
                dt = da.getTypeNameByID(typeid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:编辑种类
        /// 调用地点:新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public void EditTypeName(Guid Thingsid, string TypeName)
        {
            try
            {
                // No Enterprise_ID is passed, so Thingsid alone tells the data layer which type to
                // edit.
                da.EditTypeName(Thingsid, TypeName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 创建:2007-12-19
        /// 功能说明:删除种类
        /// 调用地点:新闻类型设置页面
        /// </summary>
        /// <returns></returns>
        public int DeleteTypeName(string Typenameid)
        {
            try
            {
                // The int result is passed back unread. Typenameid is a string, while
                // getTypeNameByID and EditTypeName take a Guid, so the caller must supply it in a
                // form the data layer accepts.
                return da.DeleteTypeName(Typenameid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
