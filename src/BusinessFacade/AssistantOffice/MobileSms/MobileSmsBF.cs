/*
 * Passes SMS type, contact, personal message and sn/pwd registration requests straight to a
 * MobileSmsDA created with the object, returning each call's result unchanged. All inserts and
 * most lookups carry Enterprise_ID. Updates, deletes and per-type lookups identify rows by an ID
 * alone.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.MobileSms;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.MobileSms
{
    public class MobileSmsBF
    {
        /// <summary>
        /// A field initializer, so the MobileSmsDA exists before any method runs and is shared by
        /// all calls on this instance.
        /// </summary>
        MobileSmsDA da = new MobileSmsDA();
        //添加短信类型
        public void AddInforType(string InfoType, string Description,int Enterprise_ID)
        {
            da.AddInforType(InfoType, Description, Enterprise_ID);
        }
        //添加sn和pwd
        public void AddRegister(string sn, string pwd,int Enterprise_ID)
        {
            da.AddRegister(sn, pwd, Enterprise_ID);
        }
        //添加个性短信
        public void AddSms(string name, string dis, int Enterprise_ID)
        {
            da.AddSms(name, dis, Enterprise_ID);
        }
        //修改短信类型
        public void UpdateInforType(string InfoType, string Description, string InfoTypeID)
        {
            da.UpdateInforType(InfoType, Description, InfoTypeID);
        }
        //查看短信类型详细
        public DataTable GetInforType(string InfoTypeID)
        {
            return da.GetInforType( InfoTypeID);
        }
        //删除短信类型
        public int DeleteSingleInforType(string InforId)
        {
            try
            {
                // The catch rethrows the same exception object that DeleteSingleInforType raised,
                // so callers see its original type. On success the int result is returned as is.
                return da.DeleteSingleInforType(InforId);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //删除个性短信
        public void DeleteSmsByID(string id)
        {
            da.DeleteSmsByID(id);
        }
        //查找短信类型
        public DataTable GetInfoType(int Enterprise_ID)
        {
            return da.GetInfoType(Enterprise_ID);
        }
        //查找联系人
        public DataTable GetLinkManByType(Guid id, int Enterprise_ID)
        {
            // The type ID is a Guid here, whereas GetLinkManByID and GetSendSmsByID take the type
            // ID as a string.
            return da.GetLinkManByType(id, Enterprise_ID);
        }
        //查看sn和pwd
        public DataTable GetRegister(int Enterprise_ID)
        {
            return da.GetRegister(Enterprise_ID);
        }
        //检查重命
        public int CheckTypeName(string TypeName, int Enterprise_ID)
        {
            // Only the name and Enterprise_ID are passed, so the check covers the whole
            // enterprise. AddInforType does not call it, so callers must check before adding.
            return da.CheckTypeName(TypeName, Enterprise_ID);
        }
        //根据类型ID获取联系人
        public DataTable GetLinkManByID(string InfoTypeID)
        {
            return da.GetLinkManByID(InfoTypeID);
        }
        //根据类型ID查询个性短信
        public DataTable GetSendSmsByID(string InfoTypeID)
        {
            return da.GetSendSmsByID(InfoTypeID);
        }
        //添加联系人
        public void AddLinkMan(string name, string type, string tel, string Description,int Enterprise_ID)
        {
            da.AddLinkMan(name, type, tel, Description, Enterprise_ID);
        }
        //修改联系人
        public void UpdateLinkMan(string id, string name, string type, string tel, string Description)
        {
            da.UpdateLinkMan(id, name, type, tel, Description);
        }
        //查看联系人详细
        public DataTable GetLinkMan(int Enterprise_ID)
        {
            return da.GetLinkMan(Enterprise_ID);
        }
        //删除联系人
        public void DeleteLinkManByID(string id)
        {
            da.DeleteLinkManByID(id);
        }
        //查看自定义短信
        public DataTable SearchGetMyInfor(string title, string STime, string ETime, string TypeIDList, int Enterprise_ID)
        {
            // TypeIDList is a single string passed through untouched, so its list format is
            // whatever MobileSmsDA expects. STime and ETime are likewise unparsed strings.
            return da.SearchGetMyInfor( title,  STime,  ETime,  TypeIDList,  Enterprise_ID);
        }
        //查看个性短信
        public DataTable SearchGetSms(string title, string STime, string ETime, string TypeIDList, int Enterprise_ID)
        {
            return da.SearchGetSms(title, STime, ETime, TypeIDList, Enterprise_ID);
        }
        //查看发送短信列表
        public DataTable GetSendList(int Enterprise_ID)
        {
            return da.GetSendList(Enterprise_ID);
        
        }
    }
}
