/*
 * Forwards student registration adds, updates, deletes, single lookups, enterprise-wide lists and
 * filtered searches to one StudentRegisterDA object. Every method wraps its call in a try/catch
 * that throws the caught exception again, so the data layer's failures reach callers unchanged in
 * type. Dates such as Birthday, RegisterDate and the search bounds travel as strings, and no
 * parsing happens here.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.StudentRegister;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.StudentRegister
{
	/// <summary>
	/// StudentRegisterBF 的摘要说明。
	/// </summary>
	public class StudentRegisterBF
	{
		/// <summary>
		/// Shared by all methods of the instance, and created when the facade is constructed.
		/// </summary>
		private StudentRegisterDA da = new StudentRegisterDA();

		public StudentRegisterBF()
		{
		}

		/// <summary>
		/// The ID here is a Guid, while UpdateStudentRegister, GetSingleStudentRegister and
		/// DelStudentRegister take it as a string, so callers convert between the two forms
		/// themselves.
		/// </summary>
		public void AddStudentRegister(Guid ID, string Name, string Sex, string Birthday, string Degree, 
			string CardNumber, string DeformityKind, string DeformityCardNumber, string FamilyAddress, 
			string Family_Name1, string Family_Name2, string RelationShip1, string RelationShip2,
			string Phone_Name1, string Phone_Name2, string Health_Name1, string Health_Name2, 
			string Study_Behave, string Study_Grade, string Daily_Behave, string PhotoPath, 
			int EnterPrise_ID, string StaffID, string Speciality, string RegisterDate,string Telephone,string Work_Unit1,string Work_Unit2)
		{
			try
			{
				// All 28 values are forwarded in the declared order; many are adjacent strings, so
				// a swap such as Family_Name1 and Family_Name2 compiles and is stored as given.
				da.AddStudentRegister(ID,Name,Sex,Birthday,Degree,CardNumber,DeformityKind,DeformityCardNumber,FamilyAddress,
				Family_Name1,Family_Name2,RelationShip1,RelationShip2,Phone_Name1,Phone_Name2,Health_Name1,Health_Name2,
				Study_Behave,Study_Grade,Daily_Behave,PhotoPath,EnterPrise_ID,StaffID,Speciality,RegisterDate,
				Telephone,Work_Unit1,Work_Unit2);
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void UpdateStudentRegister(string ID, string Name, string Sex, string Birthday, string Degree, 
			string CardNumber, string DeformityKind, string DeformityCardNumber, string FamilyAddress, 
			string Family_Name1, string Family_Name2, string RelationShip1, string RelationShip2,
			string Phone_Name1, string Phone_Name2, string Health_Name1, string Health_Name2, 
			string Study_Behave, string Study_Grade, string Daily_Behave, string PhotoPath, 
			int EnterPrise_ID, string StaffID, string Speciality, string RegisterDate,string Telephone,string Work_Unit1,string Work_Unit2)
		{
			try
			{
				// The argument list mirrors AddStudentRegister apart from the string ID, so the
				// two calls must be changed together.
				da.UpdateStudentRegister(ID,Name,Sex,Birthday,Degree,CardNumber,DeformityKind,DeformityCardNumber,FamilyAddress,
					Family_Name1,Family_Name2,RelationShip1,RelationShip2,Phone_Name1,Phone_Name2,Health_Name1,Health_Name2,
					Study_Behave,Study_Grade,Daily_Behave,PhotoPath,EnterPrise_ID,StaffID,Speciality,RegisterDate,Telephone,
					Work_Unit1,Work_Unit2);
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public DataTable GetAllStudentRegister(int EnterPrise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetAllStudentRegister(EnterPrise_ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		/// <summary>
		/// Looks up by ID only, without the EnterPrise_ID that GetAllStudentRegister uses.
		/// </summary>
		public DataTable GetSingleStudentRegister(string ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.GetSingleStudentRegister(ID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return dt;
		}

		public void DelStudentRegister(string ID)
		{
			try
			{
				da.DelStudentRegister(ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// SarDate and EndDate are passed as raw strings alongside the other filters, and
		/// Enterprise_ID goes last.
		/// </summary>
		public DataTable SearchStudentRegister(string Name, string SarDate, string EndDate, string Degree, 
			string DeformityKind, string Speciality, int Enterprise_ID)
		{
			DataTable dt = new DataTable();
			try
			{
				dt = da.SearchStudentRegister(Name,SarDate,EndDate,Degree,DeformityKind,Speciality,Enterprise_ID);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return dt;
		}

	}
}
