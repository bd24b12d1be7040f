using System;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    /// <summary>
    /// Summary description for VisitingBF.
    /// </summary>
    public class VisitingBF
    {
        /// <summary>
        /// Pass-through facade. Every method forwards its arguments unchanged to one VisitingDA and
        /// adds no validation. Null, empty or unknown ids reach the data layer as given, and any
        /// exception from it propagates untouched.
        /// </summary>
        VisitingDA da;
        public VisitingBF()
        {
            // Each facade instance creates and owns its own data-access object. Nothing here is
            // shared between instances.
            da = new VisitingDA();
        }

        /// <summary>
        /// 获得所有接待信息列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllComInformation(int Enterprise_ID)
        {
            // This lookup is scoped by enterprise id. The calls below that take only a record id
            // (ID, TypeID, AttachID) pass no enterprise id at this layer.
            return da.GetAllComInformation(Enterprise_ID);
        }

        /// <summary>
        /// 删除接待信息
        /// </summary>
        /// <param name="ID"></param>
        public void DeleteInformation(string ID)
        {
            da.DeleteInformation(ID);
        }

        /// <summary>
        /// 根据ID获得附件
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetAttach(string ID)
        {
            return da.GetAttach(ID);
        }

        /// <summary>
        /// 根据ID删除附件
        /// </summary>
        /// <param name="DelID"></param>
        public void DelAttachByID(string DelID)
        {
            da.DelAttachByID(DelID);
        }

        /// <summary>
        /// 获得接待档案类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllTypeZFType(int Enterprise_ID)
        {
            return da.GetAllTypeZFType(Enterprise_ID);
        }

        /// <summary>
        /// 获得费用类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllTypeZFThingType(int Enterprise_ID)
        {
            return da.GetAllTypeZFThingType(Enterprise_ID);
        }

        /// <summary>
        /// 通过Type获得接待类型表
        /// </summary>
        /// <param name="DelID"></param>
        /// <returns></returns>
        public DataTable GetDtByZFType(int DelID)
        {
            return da.GetDtByZFType(DelID);
        }

        /// <summary>
        /// 通过Type费用类型表
        /// </summary>
        /// <param name="DelID"></param>
        /// <returns></returns>
        public DataTable GetDtByZFThingType(int DelID)
        {
            return da.GetDtByZFThingType(DelID);
        }

        /// <summary>
        /// 删除接待类型表
        /// </summary>
        /// <param name="DelID"></param>
        public void DeleteZFType(int DelID)
        {
            da.DeleteZFType(DelID);
        }

        /// <summary>
        /// 删除接待费用类型表
        /// </summary>
        /// <param name="DelID"></param>
        public void DeleteZFThingType(int DelID)
        {
            da.DeleteZFThingType(DelID);
        }

        /// <summary>
        /// 获得单一类型表
        /// </summary>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public DataTable GetSingleZFType(int TypeID)
        {
            return da.GetSingleZFType(TypeID);
        }

        /// <summary>
        /// 获得单一费用类型
        /// </summary>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public DataTable GetSingleZFThingType(int TypeID)
        {
            return da.GetSingleZFThingType(TypeID);
        }
        /// <summary>
        /// 检查接待类型名称是否重复
        /// </summary>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public int CheckZFTypeName(string TypeName, int Enterprise_ID)
        {
            // The check receives the enterprise id, and the data layer's int comes back unchanged.
            // This facade does not interpret the value.
            return da.CheckZFTypeName(TypeName, Enterprise_ID);
        }

        /// <summary>
        /// 检查接待费用类型名称是否重复
        /// </summary>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public int CheckZFThingTypeName(string TypeName, int Enterprise_ID)
        {
            return da.CheckZFThingTypeName(TypeName, Enterprise_ID);
        }

        /// <summary>
        /// 添加接待类型名称
        /// </summary>
        /// <param name="TypeName"></param>
        /// <param name="Createdate"></param>
        public void AddZFTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            // The creation date comes from the caller; it is not read from the clock here.
            da.AddZFTypeName(TypeName, Createdate, Enterprise_ID);
        }

        /// <summary>
        /// 添加接待费用类型名称
        /// </summary>
        /// <param name="TypeName"></param>
        /// <param name="Createdate"></param>
        public void AddZFThingTypeName(string TypeName, DateTime Createdate, int Enterprise_ID)
        {
            da.AddZFThingTypeName(TypeName, Createdate, Enterprise_ID);
        }

        /// <summary>
        /// 更改接待类型名
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="TypeName"></param>
        public void UpdateZFType(int TypeID, string TypeName)
        {
            // Renames by id only, with no duplicate-name check on this path. Callers that want
            // unique names call CheckZFTypeName first.
            da.UpdateZFType(TypeID, TypeName);
        }

        /// <summary>
        /// 更改接待费用类型名
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="TypeName"></param>
        public void UpdateZFThingType(int TypeID, string TypeName)
        {
            da.UpdateZFThingType(TypeID, TypeName);
        }

        /// <summary>
        /// 获得当前接待会议信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>DataTable</returns>
        public DataTable GetSingeFiles(string ID)
        {
            return da.GetSingeFiles(ID);
        }

        /// <summary>
        /// 获得当前所有接待类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllZFType(int Enterprise_ID)
        {
            return da.GetAllZFType(Enterprise_ID);
        }

        /// <summary>
        /// 获得所有接待费用类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllZFThingType(int Enterprise_ID)
        {
            return da.GetAllZFThingType(Enterprise_ID);
        }

        /// <summary>
        /// 获得所有附件
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetAllAttach(string ID)
        {
            return da.GetAllAttach(ID);
        }

        /// <summary>
        /// 更改接待信息
        /// </summary>
        public void UpdateFiles(string ID, string ZFName, string ZFpeople, int ZFType, int ZFThingType, DateTime ZFdate, string ZF_Dis, int Enterprise_ID, string state)
        {
            // Unlike AddFiles, no staff id or creation time is passed, so this method cannot
            // change them.
            da.UpdateFiles(ID, ZFName, ZFpeople, ZFType, ZFThingType, ZFdate, ZF_Dis, Enterprise_ID, state);
        }

        /// <summary>
        /// 添加接待
        /// </summary>
        public void AddFiles(string GetID, string ZFName, string ZFpeople, int ZFType, int ZFThingType, DateTime ZFdate, string StaffID, DateTime CreateTime, string ZF_Dis, int Enterprise_ID, string state)
        {
            // GetID is the new record's key and is chosen by the caller. The facade does not
            // generate it.
            da.AddFiles(GetID, ZFName, ZFpeople, ZFType, ZFThingType, ZFdate, StaffID, CreateTime, ZF_Dis, Enterprise_ID, state);
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="RandomName"></param>
        /// <param name="AddID"></param>
        /// <param name="TrueName"></param>
        /// <param name="CreateTime"></param>
        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // Attachment keys are caller-supplied strings. RandomName and TrueName are passed
            // separately, and neither is derived from the other here.
            da.AddAttach(RandomName, AddID, TrueName, CreateTime);
        }

        /// <summary>
        /// 根据attachID获得附件
        /// </summary>
        /// <param name="AttachID"></param>
        /// <returns></returns>
        public DataTable GetSingleAttach(int AttachID)
        {
            return da.GetSingleAttach(AttachID);
        }

        /// <summary>
        /// 根据AttachID删除附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(int AttachID)
        {
            // Attachments can be removed in two ways: by integer AttachID here, or by the string
            // id given to DelAttachByID.
            da.DeleteAttach(AttachID);
        }
        /// <summary>
        /// 对接待信息按条件查询
        /// </summary>
        /// <returns></returns>
        public DataTable SearchInformation(string Tile, string startdate, string enddate, int Type, int Thing, string people,int Enterprise_ID,string state)
        {
            // The dates arrive as strings and are not parsed here, so any format problem comes
            // from the data layer.
            return da.SearchInformation(Tile, startdate, enddate, Type, Thing, people, Enterprise_ID,state);
        }
    }
}
