/*
 * Exposes department maintenance and lookups through one DepartmentDA with no try/catch.
 * Departments are keyed by a Guid ID, and enterprises by an int. Int results and tables come back
 * exactly as the data layer produces them.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
    /// <summary>
    /// 部门管理 业务逻辑类
    /// </summary>
    public class DepartmentBF
    {
        /// <summary>
        /// Created with the object and used by every method, so no constructor is needed.
        /// </summary>
        DepartmentDA depDA = new DepartmentDA();

		/// <summary>
		/// 部门增加
		/// </summary>
		public int DepartmentAdd(int enterprise_id,string department_name, string department_desc, int orderid)
		{
			// The returned int comes from the data layer and is not interpreted here. No
			// department ID is passed, so creating it is left to the data layer.
			return depDA.DepartmentAdd(enterprise_id,department_name,department_desc,orderid);
		}

		/// <summary>
		/// 部门修改
		/// </summary>
		public int DepartmentUpdate(int enterprise_id,Guid department_id, string department_name, string department_desc, int orderid)
		{
			// Takes both the enterprise ID and the Guid department ID, and the data layer's int
			// result is returned unchanged.
			return depDA.DepartmentUpdate(enterprise_id,department_id,department_name,department_desc,orderid);			
		}

        /// <summary>
        /// 获得部门信息
        /// </summary>
        /// <returns>部门信息</returns>
        public DataTable GetDepartmentInfo()
        {
            // Calls the data-access method spelled GetDepartmentInof. No enterprise filter is
            // passed.
            return depDA.GetDepartmentInof();
        }

        /// <summary>
        /// 从SP_Department获得部门信息
        /// </summary>
        /// <returns>部门信息</returns>
        public DataTable GetDepartmentForOther()
        {
            return depDA.GetDepartmentForOther();
        }

        /// <summary>
        /// 通过Department_ID获得部门单条信息
        /// </summary>
        /// <param name="Department_ID">部门ID</param>
        /// <returns>部门单条信息</returns>
        public DataTable DepartmentGetSingle(Guid Department_ID)
        {
            return depDA.DepartmentGetSingle(Department_ID);
        }

        /// <summary>
        /// 删除一条部门记录
        /// </summary>
        /// <param name="Department_ID">部门ID</param>
        public void DepartmentDele(Guid Department_ID)
        {
            // Returns nothing, so a caller learns of a failure only through an exception from the
            // data layer.
            depDA.DepartmentDele(Department_ID);
        }

        /// <summary>
        /// 从Department表中取出某个单位的所有部门列表
        /// </summary>
        /// <param name="Enterprise_ID">单位id</param>
        /// <returns></returns>
        public DataTable GetDepartmentByEnterpriseID(int Enterprise_ID)
        {
            return depDA.GetDepartmentByEnterpriseID(Enterprise_ID);

        }

        /// <summary>
        /// 通过Enterprise_id关联View_DepOffice获取信息的
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetDeptByEnterpriseID(int Enterprise_ID)
        {
            // This calls a different data-access query from GetDepartmentByEnterpriseID even
            // though the argument is the same.
            return depDA.GetDeptByEnterpriseID(Enterprise_ID);
        }
    }

}
