/*
 * Handles task types by passing the table name TaskState and each argument straight to TypeList.
 * Every method is a one-line forward, so its behaviour and return value are those of the matching
 * TypeList member.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Task
{
    /// <summary>
    /// 任务类型（状态） 数据访问类
    /// </summary>
    public class StateDA
    {
        public DataTable BindTypeName(int Enterprise_ID) { return TypeList.Bind("TaskState", Enterprise_ID); }
        public void AddTypeName(Guid Thingsid, string TypeName, int Enterprise_ID) { TypeList.Add("TaskState", Thingsid, TypeName, Enterprise_ID); }
        public int CheckTypeName(string TypeName, int Enterprise_ID) { return TypeList.Check("TaskState", TypeName, Enterprise_ID); }
        public DataTable getTypeNameByID(Guid typeid) { return TypeList.ByID("TaskState", typeid); }
        public void EditTypeName(Guid Thingsid, string TypeName) { TypeList.Edit("TaskState", Thingsid, TypeName); }
        public int DeleteTypeName(string Typenameid) { return TypeList.Delete("TaskState", Typenameid); }
    }
}
