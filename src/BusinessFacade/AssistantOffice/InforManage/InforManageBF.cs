/*
 * Pass-through facade for internal messages (通讯), covering their recipients, read and reply
 * records, attachments and message types. Every method forwards to one shared InforManageDA
 * instance and either returns its DataTable or returns nothing. The only work done in this layer
 * is converting two string ids to Guid before the call. Apart from that instance the class holds
 * no state, validates no input and catches no exceptions, so data-access errors surface directly
 * to callers.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.InforManage 
{  
    //内部通讯BF层
	public class InforManageBF
	{

		/// <summary>
		/// Created once per facade object and shared by every method below.
		/// </summary>
		private Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.InforManage.InforManageDA InforManage = new Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.InforManage.InforManageDA();
		//增加通讯
		public void Infor_AddFiles(string InforId,string Title,string InfoContent,string InfoSender,string InforType,string LeaderId,DateTime StartDate,int Enterprise_ID,string InfoPeople,bool IsShowAll)
		{
			// All ten arguments, including InfoPeople and IsShowAll, are forwarded untouched in
			// the order received.
			this.InforManage.Infor_AddFiles(InforId,Title,InfoContent,InfoSender,InforType,LeaderId,StartDate,Enterprise_ID,InfoPeople,IsShowAll);
		}
		/// <summary>
		/// The arguments are the stored name first, then the owning id, then the original file
		/// name, and they are forwarded in that order.
		/// </summary>
		public void AddAttach(string RandomName, string AddID, string TrueName)
		{
			this.InforManage.AddAttach(RandomName,AddID,TrueName);
		}
		//获得所有附件
		public DataTable GetAllAttach(string InforId)
		{
			return this.InforManage.GetAllAttach(InforId);
		}
		//获得所有回复信息
		public DataTable GetAllInforReturn(string InforId)
		{
			return this.InforManage.GetAllInforReturn(InforId);
		}
		//GetInfoReturnMan
		public DataTable GetInfoReturnMan(string UserID,string InforId)
		{
			return this.InforManage.GetInfoReturnMan(UserID,InforId);
		}
		//获取部门信息
		public DataTable GetDepartmentInfo(int EnterpriseID)
		{
			return this.InforManage.GetDepartmentInfo(EnterpriseID);
		}
		//获取目标人员信息
		public DataTable GetTargetPersonInfo(string Department)
		{
			// The Guid constructor throws before the data layer is reached: ArgumentNullException
			// for null, FormatException for text that is not a GUID. For example, passing a
			// department name instead of its id fails here.
			return this.InforManage.GetTargetPersonInfo(new Guid(Department));
		}
		//获取通讯类型
		public DataTable GetInfoType(int Enterprise_ID)
		{
			return this.InforManage.GetInfoType(Enterprise_ID);
		}
		//获取所有通讯
		public DataTable GetAllInfor(int Enterprise_ID)
		{
			return this.InforManage.GetAllInfor(Enterprise_ID);
		}
		//单个通讯删除
		public void DeleteInfor(string InforId)
		{
			this.InforManage.DeleteInfor(InforId);
		}
		//删除通讯人
		public void DeleteOneInfoPeople(string InforId,string UserId)
		{
			this.InforManage.DeleteOneInfoPeople(InforId,UserId);
		}
		//搜索通讯
		public DataTable SearchInfor(string InfoTitle,int Enterprise_ID)
		{		
			return this.InforManage.SearchInfor(InfoTitle,Enterprise_ID);
		}
		//搜索我的通讯
		public DataTable SearchMyInfor(string InfoTitle,int Enterprise_ID,string InfoPeopleID)
		{
			return this.InforManage.SearchMyInfor(InfoTitle,Enterprise_ID,InfoPeopleID);
		}
		//搜索通讯回复
		public DataTable SearchReturnInfor(string InfoTitle,bool IsAdmit,int Enterprise_ID)
		{
			return this.InforManage.SearchReturnInfor(InfoTitle,IsAdmit,Enterprise_ID);
		}
		//通过单个通讯类型搜索通讯
		public DataTable SearchInforByInfoType(string InfoType,int Enterprise_ID,string InfoPeopleID)
		{
			// This overload also passes InfoPeopleID, which is the only difference from
			// SearchAllInforByInfoType.
			return this.InforManage.SearchInforByInfoType(InfoType,Enterprise_ID,InfoPeopleID);
		}
		public DataTable SearchAllInforByInfoType(string InfoType,int Enterprise_ID)
		{
			// Same as SearchInforByInfoType, except that no InfoPeopleID argument is passed.
			return this.InforManage.SearchAllInforByInfoType(InfoType,Enterprise_ID);
		}
		//通过单个通讯类型搜索通讯回复
		public DataTable SearchReturnInforByInfoType(string InfoType,bool IsAdmit,int Enterprise_ID)
		{
			return this.InforManage.SearchReturnInforByInfoType(InfoType,IsAdmit,Enterprise_ID);
		}
		//获取一个通讯的详细
		public DataTable GetOneInfor(string InforId)
		{
			return this.InforManage.GetOneInfor(InforId);
		}
		//获得单个通讯回复
		public DataTable GetSingleInforReturn(string InforReturnId)
		{
			return this.InforManage.GetSingleInforReturn(InforReturnId);
		}
		//获得单个附件
		public DataTable GetSingleAttach(string AttachID)
		{
			return this.InforManage.GetSingleAttach(AttachID);
		}
		//删除附件
		public void DeleteAttach(string AttachID)
		{
			this.InforManage.DeleteAttach(AttachID);
		}
		//修改通讯
		public void Infor_UpdateFiles(string Inforid,string Title,string InforContent,string InfoSender,string InforType,string LeaderId,DateTime StartDate,string actorsId,bool Admit)
		{
			// Unlike Infor_AddFiles, this takes actorsId and Admit and has no Enterprise_ID,
			// InfoPeople or IsShowAll.
			this.InforManage.Infor_UpdateFiles(Inforid,Title,InforContent,InfoSender,InforType,LeaderId,StartDate,actorsId,Admit);
		}
		//删除通讯人
		public void DeleteInfoPeople(string InforId)
		{
			// Takes only the message id, unlike DeleteOneInfoPeople, which also takes a user id.
			this.InforManage.DeleteInfoPeople(InforId);
		}
		//获取个人通讯
		public DataTable GetMyInfor(string InfoPeopleId)
		{
			return this.InforManage.GetMyInfor(InfoPeopleId);
		}
		//更新通讯人
		public void UpdateInfoPeople(string InforId,string InfoPeople)
		{
			this.InforManage.UpdateInfoPeople(InforId,InfoPeople);
		}
		//增加通讯类型
		public void AddInforType(string InfoType,string Description,int Enterprise_ID)
		{
			this.InforManage.AddInforType(InfoType,Description,Enterprise_ID);
		}
		//删除单个通讯类型
		public void DeleteSingleInforType(string InforId)
		{
			this.InforManage.DeleteSingleInforType(InforId);
		}
		//取单个通讯类型
		public DataTable GetOneInforType(string InfoID)
		{
			return this.InforManage.GetOneInforType(InfoID);
		}
		//取单个通讯类型
		public DataTable GetInforType(string InfoTypeID)
		{
			return this.InforManage.GetInforType(InfoTypeID);
		}
		//取通讯类型
		public DataTable GetInfoByType(string InforId)
		{
			return this.InforManage.GetInfoByType(InforId);
		}
		//取通讯目标
		public DataTable GetOneInfoTypePerson(string InforID)
		{
			// Uses the same string-to-Guid conversion as GetTargetPersonInfo, so an InforID that
			// is not a GUID throws before any data access.
			return this.InforManage.GetOneInfoTypePerson(new Guid(InforID));
		}
		//通讯是否读取
		public void UpdageInforRead(string InforId,string LeaderReturn,bool IsRead,string UserId)
		{
			// Takes the same four arguments as AddInforRead. The facade does not check whether a
			// read record already exists, so the caller decides whether to add or update.
			this.InforManage.UpdageInforRead(InforId,LeaderReturn,IsRead,UserId);
		}
		public void AddInforRead(string InforId,string LeaderReturn,bool IsRead,string UserID)
		{
			this.InforManage.AddInforRead(InforId,LeaderReturn,IsRead,UserID);
		}
		//获取是否读取的类型
		public DataTable GetReadOrNoInfoType(int Enterprise_ID, bool Read)
		{
			return this.InforManage.GetReadOrNoInfoType(Enterprise_ID,Read);
		}
		//更新通讯类型（2006-01-16）
		public void UpdateInforType(string InfoType,string Description,string InfoTypeID)
		{
			this.InforManage.UpdateInforType(InfoType,Description,InfoTypeID);
		}
		//获取企业部门人员信息
		public DataTable GetStaffInfoByEnterprise(int Enterprise_ID)
		{
			return this.InforManage.GetStaffInfoByEnterprise(Enterprise_ID);
		}
	}

}
