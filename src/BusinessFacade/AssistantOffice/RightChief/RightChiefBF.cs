/*
 * Every public method passes its arguments unchanged to one RightChiefDA object and returns that
 * object's result, adding no checks or conversions. Any exception from the data layer reaches the
 * caller as it is. The methods form two groups: one works on records keyed by a ChiefID string,
 * and the other works on type rows keyed by a mainid string. The list calls are scoped by an
 * integer Enterprise_ID.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.RightChief;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.RightChief
{
	/// <summary>
	/// RightChiefBF 的摘要说明。
	/// </summary>
	public class RightChiefBF
	{
		/// <summary>
		/// Created once for each facade instance and shared by every method, so a caller that keeps
		/// one RightChiefBF reuses the same data-access object across calls.
		/// </summary>
		RightChiefDA RightDs = new RightChiefDA();

		public RightChiefBF() {}

        /// <summary>
        /// Takes no CreateDate or Enterprise_ID, unlike AddRightChief; only the row picked by
        /// ChiefID is targeted, and all nine strings are forwarded in the order given.
        /// </summary>
        public void EditRightChief(string Matters, string Type, string According, string Openly, string OpenTime, string Ranye, string Based, string Contractors, string ChiefID)
        {
            RightDs.EditRightChief(Matters, Type, According, Openly, OpenTime, Ranye, Based, Contractors, ChiefID);
        }
        public void EditRightChiefType(string mainid, string name)
        {
            RightDs.EditRightChiefType(mainid, name);
        }
        public void AddRightChief(string Matters, string Type, string According, string Openly, string OpenTime, string Ranye, string Based, string Contractors, DateTime CreateDate, string ChiefID, int Enterprise_ID)
        {
            RightDs.AddRightChief(Matters, Type, According, Openly, OpenTime, Ranye, Based, Contractors, CreateDate, ChiefID,Enterprise_ID);
        }
        /// <summary>
        /// The argument order here is name then mainid, while EditRightChiefType takes mainid then
        /// name; both are strings, so a swapped call compiles and is passed on as written.
        /// </summary>
        public void AddRightChiefType(string name, string mainid, int Enterprise_ID)
        {
            RightDs.AddRightChiefType(name, mainid, Enterprise_ID);
        }
        public void DeleteRightChief(string ChiefID)
        {
            RightDs.DeleteRightChief(ChiefID);
        }
        public void DeleteRightChiefType(string mainid)
        {
            RightDs.DeleteRightChiefType(mainid);
        }
        /// <summary>
        /// Unlike GetAllRightChiefType, this takes no Enterprise_ID, so nothing here limits the
        /// result to one enterprise.
        /// </summary>
        public DataTable GetAllType()
        {
            return RightDs.GetAllType();
        }
        public DataTable GetAllRightChief(int Enterprise_ID)
        {
            return RightDs.GetAllRightChief(Enterprise_ID);
        }
        public DataTable GetAllRightChiefType(int Enterprise_ID)
        {
            return RightDs.GetAllRightChiefType(Enterprise_ID);
        }
        public DataTable GetRightChief(string ChiefID)
        {
            return RightDs.GetRightChief(ChiefID);
        }
        public DataTable GetRightChiefType(string mainid)
        {
            return RightDs.GetRightChiefType(mainid);
        }
        public DataTable GetDtRightType(string Type)
        {
            return RightDs.GetDtRightType(Type);
        }
        /// <summary>
        /// The integer comes straight from RightChiefDA, and this class gives it no meaning of its
        /// own.
        /// </summary>
        public int CheckRightTypeName(string name, int Enterprise_ID)
        {
            return RightDs.CheckRightTypeName(name, Enterprise_ID);
        }
        public DataTable GetSingeFiles(string typeid)
        {
            return RightDs.GetSingeFiles(typeid);
        }
	}
}
