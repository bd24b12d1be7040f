/*
 * Forwards contact-person operations to one CommonLinkmanDA object without try/catch or checks, so
 * results and exceptions come straight from the data layer. Every listing, lookup, add, update and
 * search call carries Staff_ID, Enterprise_ID and Type_ID together, which scopes the work to one
 * staff member, enterprise and type. DeleteLinkman is the exception and passes only Linkman_ID.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.LinkMan
{
	/// <summary>
	/// CommonLinkmanBF 的摘要说明。
	/// </summary>
	public class CommonLinkmanBF
	{
		private CommonLinkmanDA da;

		public CommonLinkmanBF()
		{
			// Built once per facade, and every call reuses it.
			da = new CommonLinkmanDA();
		}
		
		public DataTable GetAllLinkmanInformation(string Staff_ID,int Enterprise_ID,int Type_ID)
		{
			return da.GetAllLinkmanInformation(Staff_ID,Enterprise_ID,Type_ID);
		}

		public void DeleteLinkman(string Linkman_ID)
		{
			da.DeleteLinkman(Linkman_ID);

		}

		/// <summary>
		/// The lookup sends the staff, enterprise and type values along with Linkman_ID, while
		/// DeleteLinkman sends Linkman_ID alone.
		/// </summary>
		public DataTable GetLinkmanInfoByLinkmanID(string Linkman_ID, string Staff_ID, int Enterprise_ID, int Type_ID)
		{
			return da.GetLinkmanInfoByLinkmanID(Linkman_ID, Staff_ID, Enterprise_ID, Type_ID);
		}

		/// <summary>
		/// Gender is an int while Age is a string; the sixteen values are forwarded in declared
		/// order, matching UpdateLinkmanInfo exactly.
		/// </summary>
		public void AddLinkman(string Linkman_ID,string Name,int Gender,string Age,string FamilyAddress,string FamilyTelephone,string Family_Zip,string UnitAddress,string UnitTelephone,string Unit_Zip,string Mobile,string Email,string Memo,string Staff_ID,int Enterprise_ID,int Type_ID)
		{
			da.AddLinkman(Linkman_ID,Name,Gender,Age,FamilyAddress,FamilyTelephone,Family_Zip,UnitAddress,UnitTelephone,Unit_Zip,Mobile,Email,Memo,Staff_ID,Enterprise_ID,Type_ID);
		}

		public void UpdateLinkmanInfo(string Linkman_ID,string Name,int Gender,string Age,string FamilyAddress,string FamilyTelephone,string Family_Zip,string UnitAddress,string UnitTelephone,string Unit_Zip,string Mobile,string Email,string Memo,string Staff_ID,int Enterprise_ID,int Type_ID)
		{
			da.UpdateLinkmanInfo(Linkman_ID,Name,Gender,Age,FamilyAddress,FamilyTelephone,Family_Zip,UnitAddress,UnitTelephone,Unit_Zip,Mobile,Email,Memo,Staff_ID,Enterprise_ID,Type_ID);
		}

		/// <summary>
		/// Name and Gender are the search filters, and the other three arguments provide the usual
		/// scope.
		/// </summary>
		public DataTable SearchLinkmanInfo(string Name,int Gender,string Staff_ID,int Enterprise_ID,int Type_ID)
		{
			return da.SearchLinkmanInfo(Name,Gender,Staff_ID,Enterprise_ID,Type_ID);
		}
	}
}
