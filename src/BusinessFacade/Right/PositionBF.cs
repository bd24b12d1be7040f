/*
 * Forwards position operations to one PositionDA object: add, lookup by enterprise, department, id
 * or staff, update, delete, and linking positions to staff. No checks or conversions happen here,
 * so results and exceptions come straight from PositionDA. Department ids appear both as Guid and
 * as string, and staff or position lists travel as single strings whose format this class does not
 * touch.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
	/// <summary>
	/// PositionBF 的摘要说明。
	/// </summary>
	public class PositionBF
	{
		/// <summary>
		/// A shared data-access object created with the facade.
		/// </summary>
		private PositionDA posDA=new PositionDA();
		public PositionBF()
		{
		}

		//添加职位
		public int PositionAdd(int enterpriseid,string position_name,string position_desc,Guid department_id)
		{
			// The int result of the add call is returned unchanged.
			return posDA.PositionAdd(enterpriseid,position_name,position_desc,department_id);
		}

		//获取职位信息
		public DataTable GetPositionInfo()
		{
			// Calls PositionDA.GetPositionInof, whose spelling differs from this wrapper's name,
			// so a rename must touch both.
			return posDA.GetPositionInof();
		}

		
		//根据企业id获取职位信息
		public DataTable GetPositionByEnterpriseID(int enterprise_id)
		{
			return posDA.GetPositionByEnterpriseID(enterprise_id);
		}

		//根据职位id获取职位信息
		public DataTable GetPositionById(Guid position_id)
		{
			return posDA.GetPositionByID(position_id);
		}

		//删除职位信息
		public void PositionDelete(Guid Position_ID)
		{
			posDA.PositionDelete(Position_ID);
		}

		//修改职位信息
		public void UpdatePosition(int enterpriseid,Guid department_id,Guid position_id,string position_name,string position_desc)
		{
			// The order here is enterpriseid, department_id, position_id, name, desc; PositionAdd
			// puts name and desc before the department Guid.
			posDA.UpdatePosition(enterpriseid,department_id,position_id,position_name,position_desc);
		}
		//添加职位

		public void PositionAddByStaff(Guid Position_ID,string StaffStr)
		{
			// StaffStr is forwarded as one string and is not split or checked here.
			posDA.PositionAddByStaff(Position_ID,StaffStr);
		}
		//根据staff_id获取职位信息

		public DataTable GetPositionByStaffID(Guid staff_id)
		{
			return posDA.GetPositionByStaffID(staff_id);
		}
		//将职位和职员对应
		
		public void AddPositionToStaff(Guid staff_id,string positionStr)
		{
			// The mirror of PositionAddByStaff: a staff Guid with a string of positions.
			posDA.AddPositionToStaff(staff_id,positionStr);
		}
		//根据部门获取职位信息
		public DataTable GetPositionByDepartmentID(string Department_ID)
		{
			// Department_ID is a string here, while PositionAdd takes the department as a Guid.
			return posDA.GetPositionByDepartmentID(Department_ID);
		}
	}
}
