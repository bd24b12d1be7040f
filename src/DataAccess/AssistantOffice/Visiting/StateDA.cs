/*
 * Manages the visit state list by passing the table name VisitState to each TypeList call.
 * VisitTelephone.StateID and VisitingInfo.State join to the Thingsid keys kept here to get their
 * StateName column.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 信访状态 数据访问类（表 VisitState）
    /// </summary>
    public class StateDA
    {
        public DataTable BindTypeName(int Enterprise_ID) { return TypeList.Bind("VisitState", Enterprise_ID); }
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("VisitState", Thingsid, TypeName, Enterprise_ID); }
        public int CheckTypeName(string TypeName, int Enterprise_ID) { return TypeList.Check("VisitState", TypeName, Enterprise_ID); }
        public DataTable getTypeNameByID(Guid typeid) { return TypeList.ByID("VisitState", typeid); }
        public void EditTypeName(Guid Thingsid, string TypeName) { TypeList.Edit("VisitState", Thingsid, TypeName); }
        /// <summary>
        /// Takes the key as a string, unlike the Guid taken by EditTypeName and getTypeNameByID.
        /// </summary>
        public int DeleteTypeName(string Typenameid) { return TypeList.Delete("VisitState", Typenameid); }
    }
}
