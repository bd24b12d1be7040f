/*
 * Forwards delete, edit and lookup calls for a single record type to a WashManageDA object created
 * in the constructor. Each call throws any caught exception again, so data-layer failures reach
 * the caller unchanged in type.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.WashManage;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.WashManage
{
	/// <summary>
	/// WashManageBF 的摘要说明。
	/// </summary>
	public class WashManageBF
	{
		private WashManageDA da;

		public WashManageBF()
		{
			// Set here instead of at the field, so the object is ready before any method runs.
			da = new WashManageDA();
		}

		public void DelWashManage(string ID)
		{
			try
			{
				da.DelWashManage(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void EditWashManage(string ID,string WashName,string Charge,string StaffID,int EnterPrise_ID)
		{
			try
			{
				da.EditWashManage(ID,WashName,Charge,StaffID,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}

		}

		/// <summary>
		/// EnterPrise_ID comes before ID here, the reverse of EditWashManage's order.
		/// </summary>
		public DataTable GetWashManage(int EnterPrise_ID,string ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetWashManage(EnterPrise_ID,ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

	}
}
