/*
 * Wraps one MyLinkman object and forwards custom contacts, user-defined contact types, list
 * membership and position lookups to it unchanged. The MyLinkman object is created with the facade
 * and shared by all methods. Return values, including the string from AddCustomLinkman and the int
 * from CheckCustomLinkmanType, pass straight back to the caller. Several members overlap in name,
 * such as the two GetCustomLinkmanType overloads and GetCustomLinkmanByType versus
 * GetCustomLinkmanByTypeId, and they differ only in the kind of key they take. Staff and contact
 * ids are Guids in some methods and strings in others.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.LinkMan
{
	/// <summary>
    /// LinkmanBF 的摘要说明。
	/// </summary>
	public class LinkmanBF
	{
		/// <summary>
		/// A single MyLinkman instance per facade, used by every method below.
		/// </summary>
		private MyLinkman Linkman = new MyLinkman();
		public LinkmanBF()
        { }
        //根据自定义类别取联系人信息
        public DataTable GetCustomLinkmanByType(int type, System.Guid staffid)
        {
            // The type here is an int, while GetCustomLinkmanByTypeId takes it as a string; the
            // staff Guid is passed in both.
            return Linkman.GetCustomLinkmanByType(type, staffid);
        }
        /// <summary>
        /// 取联系人类别表
        /// </summary>
        public DataTable GetLinkmanTypeRelation()
        {
            return Linkman.GetLinkmanTypeRelation();
        }

        /// <summary>
        /// 更改联系人信息
        /// </summary>
        public void UpdateCustomLinkman(CustomLinkman clinkman)
        {
            // Takes the whole CustomLinkman object, as UpdateCustomLinkmanType does; the two
            // differ only in which MyLinkman method receives it.
            Linkman.UpdateCustomLinkman(clinkman);
        }

        /// <summary>
        /// 编辑单个类型
        /// </summary>
        public void UpdateCustomLinkmanType(CustomLinkman clinkman)
        {
            Linkman.UpdateCustomLinkmanType(clinkman);
        }

        /// <summary>
        /// 编辑2007-02-07
        /// </summary>
        public void UpCustomLinkmanType(string id, string type, string typedescription, string Staff_ID, int Enterprise_ID)
        {
            // Takes separate string fields instead of a CustomLinkman, with Staff_ID and
            // Enterprise_ID as extra scope.
            Linkman.UpCustomLinkmanType(id, type, typedescription, Staff_ID, Enterprise_ID);
        }

        /// <summary>
        /// 查看编辑的联系人类别
        /// </summary>
        public DataTable GetCustomLinkmanType(Guid id)
        {
            // The Guid overload fetches by id, while the (string, int) overload below lists by
            // staff and enterprise.
            return Linkman.GetCustomLinkmanType(id);
        }

        /// <summary>
        /// 查看编辑的联系人
        /// </summary>
        public DataTable GetCustomLinkman(Guid id)
        {
            return Linkman.GetCustomLinkman(id);
        }

        public bool HaveInList(int type, Guid staffid, Guid id)
        {
            // The argument order is type, staffid, id, but AddLinkmanToList takes type, id,
            // staffid; both Guids share a type, so a swapped pair compiles unnoticed.
            return Linkman.HaveInList(type, staffid, id);
        }

        public void AddLinkmanToList(int type, Guid id, Guid staffid,int Enterprise_ID)
        {
            // Nothing here calls HaveInList first; any duplicate check is the caller's job or
            // MyLinkman's.
            Linkman.AddLinkmanToList(type, id, staffid, Enterprise_ID);
        }

        public string AddCustomLinkman(CustomLinkman clinkman, Guid staffid, int Enterprise_ID)
        {
           // The string returned comes from MyLinkman as it is.
           return Linkman.AddCustomLinkman(clinkman, staffid, Enterprise_ID);
        }


        /// <summary>
        /// 按用户查出联系人的全部推广信息
        /// </summary>
        public DataTable GetLinkmenByClientAddmanID(Guid id)
        {
            return Linkman.GetLinkmenByClientAddmanID(id);
        }

        public DataTable GetCustomLinkmanType(string Staff_ID,int Enterprise_ID)
        { 
            return Linkman.GetCustomLinkmanType(Staff_ID,Enterprise_ID);
        }

        public DataTable GetAllCustomLinkmanType(string Staff_ID,int Enterprise_ID)
        { 
            // Takes the same arguments as GetCustomLinkmanType(string, int) but is forwarded to a
            // separately named MyLinkman method.
            return Linkman.GetAllCustomLinkmanType(Staff_ID,Enterprise_ID);
        }

        public DataTable GetCustomLinkmanInfoByType(string type)
        {
            return Linkman.GetCustomLinkmanInfoByType(type);
        }

        public void DelLinkmanFromList(Guid linkmanid)
        {
            // Only the contact's Guid is passed; no type or staff value narrows which list entry
            // goes.
            Linkman.DelLinkmanFromList(linkmanid);
        }

        public DataTable GetMyLinkman(int type,Guid staffid,int Enterprise_ID)
        { 
            return Linkman.GetMyLinkman(type,staffid,Enterprise_ID);
        }

        public DataTable GetInfoByCustomLinkmanType(string delid)
        { 
            // The parameter is named delid, and the value is handed on unchanged.
            return Linkman.GetInfoByCustomLinkmanType(delid);
        }

        public void DeleteCustomLinkmanType(string id,string Staff_ID,int Enterprise_ID)
        {
           Linkman.DeleteCustomLinkmanType(id,Staff_ID,Enterprise_ID);
        }

        public DataTable GetSingleCustomLinkmanType(string id,string Staff_ID,int Enterprise_ID)
        { 
            return Linkman.GetSingleCustomLinkmanType(id,Staff_ID,Enterprise_ID);
        
        }
        public int CheckCustomLinkmanType(string type,string Staff_ID,int Enterprise_ID)
        { 
            // The int result is not interpreted here.
            return Linkman.CheckCustomLinkmanType(type,Staff_ID,Enterprise_ID);
        }

        public void InsertCustomLinkmanType(string id,string type,string createtime,string typedescription,string Staff_ID,int Enterprise_ID)
        { 
            // createtime is a string forwarded without parsing.
            Linkman.InsertCustomLinkmanType(id,type,createtime,typedescription,Staff_ID,Enterprise_ID);
        }
        public DataTable GetPositionByUserId(string UserId)
        { 
            // Position lookups are also sent to the same MyLinkman object.
            return Linkman.GetPositionByUserId(UserId);
        }

        public DataTable GetSearchPosition(string positionid,int Enterprise_ID)
        {
            return Linkman.GetSearchPosition(positionid,Enterprise_ID);
        }

        public DataTable GetCustomLinkmanByTypeId(string type, Guid staffid)
        {
            // The string-typed counterpart of GetCustomLinkmanByType.
            return Linkman.GetCustomLinkmanByTypeId(type, staffid);

        }

	}
}
