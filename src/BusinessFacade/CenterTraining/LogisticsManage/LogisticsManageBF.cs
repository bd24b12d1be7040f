/*
 * Serves two kinds of records, equipment entries and room entries, through one LogisticsManageDA
 * object created with the facade. Every method wraps its call in a try/catch that throws the
 * caught exception again, so a failure in the data layer surfaces to the caller unchanged in type.
 * The read methods return the data layer's table directly. Most calls carry an EnterPrise_ID, but
 * the delete calls identify a row by ID alone.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.LogisticsManage;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.LogisticsManage
{
	/// <summary>
	/// LogisticsManageBF 的摘要说明。
	/// </summary>
	public class LogisticsManageBF
	{
		/// <summary>
		/// One data-access object per facade, shared by the equipment and room methods alike.
		/// </summary>
		private LogisticsManageDA da = new LogisticsManageDA();

		public LogisticsManageBF()
		{
		}

		/// <summary>
		/// The ID and both dates arrive as strings and are forwarded without parsing, so any format
		/// rules are left to LogisticsManageDA.
		/// </summary>
		public void AddEquipmentManage(string ID,string FacilityName,string Putlocated,string Users,string OutDate,string PutDate,int EnterPrise_ID)
		{
			try
			{
				da.AddEquipmentManage(ID,FacilityName,Putlocated,Users,OutDate,PutDate,EnterPrise_ID);		
			}
			catch(Exception ex)
			{
				// Rethrows the caught object itself, so callers catch the same exception type the
				// data layer raised.
				throw ex;
			}		
		}

		public void DelEquipmentManage(string ID)
		{
			try
			{
				da.DelEquipmentManage(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			
		}

		public void UpdateEquipmentManage(string ID,string FacilityName,string Putlocated,string Users,string OutDate,string PutDate,int EnterPrise_ID)
		{
			try
			{
				da.UpdateEquipmentManage(ID,FacilityName,Putlocated,Users,OutDate,PutDate,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public DataTable GetAllEquipmentManage(int EnterPrise_ID)
		{
			// This empty table is never what callers get: the data layer's result replaces it, or
			// the rethrow leaves the method first.
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetAllEquipmentManage(EnterPrise_ID);
		
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		
		/// <summary>
		/// The lookup passes both ID and EnterPrise_ID, while DelEquipmentManage passes ID alone.
		/// </summary>
		public DataTable GetSingleEquipmentManage(string ID, int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetSingleEquipmentManage(ID, EnterPrise_ID);
				
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// Type is passed through with the room fields; GetAllRoomInfo and
		/// GetSingleRoomInfoByRoomNumber take the same Type value to select rows.
		/// </summary>
		public void AddRoomInfo(string ID,string RoomNumber,string Regional,string Users,string ApplicationType,string Notes,string Occupancy,string Usage,string Maintenance,string Safeguard,string Type,int EnterPrise_ID)
		{
			try
			{
				da.AddRoomInfo(ID,RoomNumber,Regional,Users,ApplicationType,Notes,Occupancy,Usage,Maintenance,Safeguard,Type,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}		
		}

		/// <summary>
		/// Only the ID reaches the data layer here; no enterprise value goes with the delete.
		/// </summary>
		public void DelRoomInfo(string ID)
		{
			try
			{
				da.DelRoomInfo(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		
		}

		public void UpdateRoomInfo(string ID,string RoomNumber,string Regional,string Users,string ApplicationType,string Notes,string Occupancy,string Usage,string Maintenance,string Safeguard,string Type,int EnterPrise_ID)
		{
			try
			{
				da.UpdateRoomInfo(ID,RoomNumber,Regional,Users,ApplicationType,Notes,Occupancy,Usage,Maintenance,Safeguard,Type,EnterPrise_ID);
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public DataTable GetAllRoomInfo(string Type,int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetAllRoomInfo(Type,EnterPrise_ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		public DataTable GetSingleRoomInfo(string ID, int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetSingleRoomInfo(ID, EnterPrise_ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// Looks equipment up by FacilityName instead of ID, scoped by EnterPrise_ID.
		/// </summary>
		public DataTable GetSingleEquipmentManageByName(string FacilityName, int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetSingleEquipmentManageByName(FacilityName, EnterPrise_ID);
				
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return dt;
		}

		/// <summary>
		/// RoomNumber, Type and EnterPrise_ID are forwarded together, so the same room number can
		/// be looked up under different Type values.
		/// </summary>
		public DataTable GetSingleRoomInfoByRoomNumber(string RoomNumber, string Type, int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetSingleRoomInfoByRoomNumber(RoomNumber, Type, EnterPrise_ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return dt;
		}		

	}
}
