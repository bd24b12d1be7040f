using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.CommonThings;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.CommonThings
{
	/// <summary>
	/// CommonThingsBF 的摘要说明。
	/// </summary>
	public class CommonThingsBF
	{
		public CommonThingsBF()
		{
		}
		/// <summary>
		/// Each facade instance creates its own data-access object and keeps it for the instance's
		/// whole lifetime.
		/// </summary>
		CommonThingsDA comDA = new CommonThingsDA ();
		/// <summary>
		/// 首次载入或直接查看的时候显示所有物品
		/// </summary>
		/// <returns></returns>
		public DataTable GetOfficeBaseInfo(int Enterprise_ID)
		{
			return comDA.GetOfficeBaseInfo(Enterprise_ID);
		}
		/// <summary>
		/// 所有物品的速索接口
		/// </summary>
		/// <param name="OfficeName"></param>
		/// <param name="OfficeTypeID"></param>
		/// <param name="OfficeSpec"></param>
		/// <param name="OfficeRegisterDate"></param>
		/// <param name="OfficeEndRegisterDate"></param>
		/// <returns></returns>
		public DataTable SearchOfficeBaseInfo(string OfficeName,Guid OfficeTypeID,string OfficeSpec,string OfficeRegisterDate,string OfficeEndRegisterDate,int Enterprise_ID)
		{
			// Name, spec and both date bounds are passed on as raw strings. Nothing here checks
			// that the dates parse or that the start is not after the end.
			return comDA.SearchOfficeBaseInfo(OfficeName ,OfficeTypeID ,OfficeSpec ,OfficeRegisterDate ,OfficeEndRegisterDate,Enterprise_ID );
		}
		/// <summary>
		/// 删除办公物品的基本信息
		/// </summary>
		/// <param name="OfficeID">办公物品ID</param>
		public void DeleteOfficeBaseInfo(Guid OfficeID,int Enterprise_ID)
		{
			comDA.DeleteOfficeBaseInfo(OfficeID,Enterprise_ID); 
		}
		/// <summary>
		/// 编辑物品的类型
		/// </summary>
		/// <param name="OfficeTypeID">物品类型ID</param>
		/// <param name="OfficeTypeName">物品类型名称</param>
		/// <param name="OfficeTypeNameDescription">物品类型描述</param>
		public void EditOfficeTypeInfo(Guid OfficeTypeID,string OfficeTypeName,string OfficeTypeNameDescription,int Enterprise_ID)
		{
			comDA.EditOfficeTypeInfo(OfficeTypeID ,OfficeTypeName ,OfficeTypeNameDescription,Enterprise_ID ); 
		}
		/// <summary>
		/// 获得物品类型的信息
		/// </summary>
		/// <returns></returns>
		public DataTable GetOfficeTypeInfo(int Enterprise_ID)
		{
			return comDA.GetOfficeTypeInfo(Enterprise_ID);
		}
		/// <summary>
		/// 获得物品类型的具体信息
		/// </summary>
		/// <param name="Type_ID"></param>
		/// <returns></returns>
		public DataTable GetDetailOfficeTypeInfo(Guid Type_ID,int Enterprise_ID)
		{
			return comDA.GetDetailOfficeTypeInfo(Type_ID,Enterprise_ID);
		}
		/// <summary>
		/// 添加办公物品
		/// </summary>
		/// <param name="OfficeName">物品名称</param>
		/// <param name="OfficeTypeID">物品类型</param>
		/// <param name="OfficeSpec">物品规格</param>
		/// <param name="OfficeProductCount">物品数量</param>
		public void AddOfficeBaseInfo(string OfficeName,Guid OfficeTypeID,string OfficeSpec,int OfficeProductCount,string OfficeRegisterDate,int Enterprise_ID)
		{
			// The count is not range-checked here, so zero or negative values are passed on
			// unchanged.
			comDA.AddOfficeBaseInfo(OfficeName,OfficeTypeID,OfficeSpec,OfficeProductCount,OfficeRegisterDate,Enterprise_ID);
		}
		/// <summary>
		/// 修改物品基本信息
		/// </summary>
		/// <param name="Office_ID">物品ID</param>
		/// <param name="OfficeName">物品名称</param>
		/// <param name="OfficeTypeID">物品类型</param>
		/// <param name="OfficeSpec">物品规格</param>
		/// <param name="OfficeProductCount">物品数量</param>
		public void UpdateOfficeBaseInfo(Guid Office_ID,string OfficeName, Guid OfficeTypeID,string OfficeSpec,int OfficeProductCount ,string OfficeRegisterDate,int Enterprise_ID)
		{
			comDA.UpdateOfficeBaseInfo(Office_ID,OfficeName,OfficeTypeID,OfficeSpec,OfficeProductCount,OfficeRegisterDate,Enterprise_ID);
		}

		/// <summary>
		/// 获得物品详细信息
		/// </summary>
		/// <param name="OfficeID">物品ID</param>
		/// <returns></returns>
		public DataTable GetDetailOfficeBaseInfo(Guid OfficeID)
		{
			// This is the only member here without an Enterprise_ID, so the lookup is keyed by the
			// office ID alone.
			return comDA.GetDetailOfficeBaseInfo(OfficeID);
		}
	}
}
