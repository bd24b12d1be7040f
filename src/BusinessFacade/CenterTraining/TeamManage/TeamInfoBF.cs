/*
 * Wraps the team data-access object so pages can add, update, delete and read teams and the staff
 * assigned to them. Each method passes its arguments unchanged, and in the same order, to the
 * matching TeamInfoDA method. Any exception is caught and thrown again, so failures still reach
 * the caller. No value is checked or converted on this layer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TeamManage;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TeamManage
{
	/// <summary>
	/// TeamInfoBF 的摘要说明。
	/// </summary>
	public class TeamInfoBF
	{
		/// <summary>
		/// One data-access instance is created with each TeamInfoBF and shared by all of its
		/// methods.
		/// </summary>
		Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TeamManage.TeamInfoDA da=new TeamInfoDA();//数据层管理器
		public TeamInfoBF()
		{
		}

		/// <summary>
		/// TeamSize is passed as a string, so any numeric check belongs to the caller or the data
		/// layer.
		/// </summary>
		public void AddTeamInfo(string TeamID,string TeamName,string TeamKind,string TeamSize,string Leader,string Phone,string Note,int EnterPrise_ID)
		{
			try
			{
				da.AddTeamInfo(TeamID,TeamName,TeamKind,TeamSize,Leader,Phone,Note,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The 25 staff fields include integer codes such as sex, literacy and disability level,
		/// which are passed through without range checks. TeamID ties the person to a team, and
		/// EnterPrise_ID is passed along with it.
		/// </summary>
		public void AddTeamStaffInfo(string StaffID,string StaffName,int StaffSex,int StaffAge,string Nation,string Birthday,
			string IDNumber,int Literacy,int MaritalStatus,string Administrative,int Residence,string FamilyAddress,
			string DisabilityNo,int DisabilityLevel,int DisabilityType,string Causes,string Site,string Guardian,string Phone,
			string MedicalKind,string Features,string UnitAndDuty,string AssnAndDuty,string TeamID,int EnterPrise_ID)
		{
			try
			{
				da.AddTeamStaffInfo(StaffID,StaffName,StaffSex,StaffAge,Nation,Birthday,
					IDNumber,Literacy,MaritalStatus,Administrative,Residence,FamilyAddress,
					DisabilityNo,DisabilityLevel,DisabilityType,Causes,Site,Guardian,Phone,
					MedicalKind,Features,UnitAndDuty,AssnAndDuty,TeamID,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletion is keyed by TeamID alone; no enterprise ID is passed.
		/// </summary>
		public void DelTeamInfo(string TeamID)
		{
			try
			{
				da.DelTeamInfo(TeamID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void DelTeamStaffInfo(string StaffID)
		{
			try
			{
				da.DelTeamStaffInfo(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void UpdateTeamInfo(string TeamID,string TeamName,string TeamKind,string TeamSize,string Leader,string Phone,string Note,int EnterPrise_ID)
		{
			try
			{
				da.UpdateTeamInfo(TeamID,TeamName,TeamKind,TeamSize,Leader,Phone,Note,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void UpdateTeamStaffInfo(string StaffID,string StaffName,int StaffSex,int StaffAge,string Nation,string Birthday,
			string IDNumber,int Literacy,int MaritalStatus,string Administrative,int Residence,string FamilyAddress,
			string DisabilityNo,int DisabilityLevel,int DisabilityType,string Causes,string Site,string Guardian,string Phone,
			string MedicalKind,string Features,string UnitAndDuty,string AssnAndDuty,string TeamID,int EnterPrise_ID)
		{
			try
			{
				da.UpdateTeamStaffInfo(StaffID,StaffName,StaffSex,StaffAge,Nation,Birthday,
					IDNumber,Literacy,MaritalStatus,Administrative,Residence,FamilyAddress,
					DisabilityNo,DisabilityLevel,DisabilityType,Causes,Site,Guardian,Phone,
					MedicalKind,Features,UnitAndDuty,AssnAndDuty,TeamID,EnterPrise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public DataTable GetAllTeamInfo(int Enterprise_ID)
		{
			// The empty table is only a starting value. It is replaced by the data-layer result,
			// and if that call throws, the exception propagates, so a caller never receives this
			// empty placeholder on failure. A null result from the data layer is returned as null.
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetAllTeamInfo(Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// Filters by both StaffID and Enterprise_ID, unlike GetSingleTeamStaffInfo, which takes
		/// StaffID only.
		/// </summary>
		public DataTable GetAllTeamStaffInfo(string StaffID,int Enterprise_ID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetAllTeamStaffInfo(StaffID,Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
		public DataTable GetSingleTeamInfo(string TeamID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetSingleTeamInfo(TeamID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		public DataTable GetSingleTeamStaffInfo(string StaffID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.GetSingleTeamStaffInfo(StaffID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// StaffName and TeamID are passed on as given, so the data layer decides how empty strings
		/// are matched.
		/// </summary>
		public DataTable SearchTeamStaffInfo(string StaffName,string TeamID,int Enterprise_ID)
		{
			DataTable dt=new DataTable();
			try
			{
				dt=da.SearchTeamStaffInfo(StaffName,TeamID,Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}
	}
}
