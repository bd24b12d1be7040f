using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.CdCatalogManage;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.CdCatalogManage
{
	/// <summary>
	/// CdCatalogManageBF 的摘要说明。
	/// </summary>
	public class CdCatalogManageBF
	{
		/// <summary>
		/// Created once in the constructor and shared by every call on this instance.
		/// </summary>
		private CdCatalogManageDA da;
		public CdCatalogManageBF()
		{
			da=new CdCatalogManageDA();
		}
		/// <summary>
		/// 获取所有文件主目录
		/// </summary>
		/// <returns></returns>
        public DataTable GetAllCdCatalogMaster(int EnterPrise_ID)
		{
			// This empty table is only a placeholder and is replaced by whatever the data layer
			// returns. A null result from there therefore reaches the caller as null, not as an
			// empty table.
			DataTable dt=new DataTable();
			try
			{
                dt = da.GetAllCdCatalogMaster(EnterPrise_ID);
			}
			catch(Exception ex)
			{
				// Rethrows the same exception object, so callers see the data layer's exception
				// type and no result is returned on failure.
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 增加项
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="CD_Content"></param>
		/// <param name="Remark"></param>
		/// <param name="Enterprise_ID"></param>
		/// <param name="StaffID"></param>
		public void AddCdCatalogMaster(Guid ID,string CD_Content,string Remark, int Enterprise_ID,string StaffID)
		{
			try
			{
				// The master ID is a Guid here but a string in the delete, single-fetch and update
				// methods. Callers must convert between the two forms.
				da.AddCdCatalogMaster(ID,CD_Content,Remark,Enterprise_ID,StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 增加子项
		/// </summary>
		/// <param name="CD_Name"></param>
		/// <param name="CD_Number"></param>
		/// <param name="ID_Slave"></param>
		public void AddCdCatalogSlave(string CD_Name,string CD_Number,string ID_Slave)
		{
			try
			{
				da.AddCdCatalogSlave(CD_Name,CD_Number,ID_Slave);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除项
		/// </summary>
		/// <param name="ID"></param>
        public void DelCdCatalogMaster(string ID)
		{
			try
			{
				da.DelCdCatalogMaster(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 删除子项
		/// </summary>
		/// <param name="SID"></param>
		public void DelCdCatalogSlave(string SID)
		{
			try
			{
				da.DelCdCatalogSlave(SID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 取得主目录下的所有子项
		/// </summary>
		/// <param name="ID_Slave"></param>
		/// <returns></returns>
		public DataTable GetAllIdSlaveCdCatalogSlave(string ID_Slave)
		{
			DataTable dt=new DataTable();
			try
			{
                dt = da.GetAllIdSlaveCdCatalogSlave(ID_Slave);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获得单个文件编目
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
        public System.Data.DataTable GetSingleCdCatalogMaster(string ID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetSingleCdCatalogMaster(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 获得文件子编目信息
		/// </summary>
		/// <param name="SID"></param>
		/// <returns></returns>
        public System.Data.DataTable GetSingleCdCatalogSlave(string SID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetSingleCdCatalogSlave(SID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 更新主编目项
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="CD_Content"></param>
		/// <param name="Remark"></param>
		/// <param name="Enterprise_ID"></param>
		/// <param name="StaffID"></param>
        public void UpdateCdCatalogMaster(string ID, string CD_Content, string Remark, int Enterprise_ID, string StaffID)
		{
			try
			{
                da.UpdateCdCatalogMaster(ID, CD_Content, Remark, Enterprise_ID, StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 更新文件子编目
		/// </summary>
		/// <param name="SID"></param>
		/// <param name="CD_Name"></param>
		/// <param name="CD_Number"></param>
		public void UpdateCdCatalogSlave(string SID, string CD_Name,string CD_Number)
		{
			try
			{
				da.UpdateCdCatalogSlave(SID,CD_Name,CD_Number);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 查询（两项查询）
		/// </summary>
		/// <param name="Content"></param>
		/// <param name="Remark"></param>
		/// <param name="Enterprise_ID"></param>
		/// <returns></returns>
        public DataTable CD_Search(string Content, string Remark, int Enterprise_ID)
		{
			DataTable dt=new DataTable();
			try
			{
                // Content and Remark are forwarded unchanged, with no trimming or empty-value
                // handling at this layer.
                dt = da.CD_Search(Content, Remark, Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 单内容查询
		/// </summary>
		/// <param name="CDContent"></param>
		/// <returns></returns>
		public DataTable GetSingleByCDContent(string CDContent)
		{
			DataTable dt=new DataTable();
			try
			{
				// Unlike CD_Search, this lookup and GetSingleByRemark take no Enterprise_ID, so
				// this layer does not narrow them to one enterprise.
				dt=da.GetSingleByCDContent(CDContent);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		/// <summary>
		/// 单备注查询
		/// </summary>
		/// <param name="Remark"></param>
		/// <returns></returns>
		public DataTable GetSingleByRemark(string Remark)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetSingleByRemark(Remark);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
	}
}
