using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.Model;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Visiting
{
    /// <summary>
    /// Facade over ImportantCaseDA; members forward their arguments unchanged.
    /// </summary>
    public class ImportantCaseBF
    {
        
        /// <summary>
        /// Set once in the constructor and never reassigned.
        /// </summary>
        private ImportantCaseDA da;
        public ImportantCaseBF()
        {
            da = new ImportantCaseDA();
        }
        #region 功能函数

        /// <summary>
        /// 信息查询
        /// </summary>
        /// <param name="casename"></param>
        /// <returns></returns>
        public DataTable SearchCaseInfo(string casename, string visitorenterprise, string startdate, string enddate, int type_id, string state_id, int enterprise_id)
        {
            // Every filter value goes through as given. Empty strings and zero ids are not dropped
            // here, so their meaning is decided by the data layer.
            return da.SearchCaseInfo(casename, visitorenterprise, startdate, enddate, type_id, state_id, enterprise_id);
        }
        
        #endregion


        /// <summary>
        /// 得到所有重要案件当前状态类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllState(int Enterprise_ID)
        {
            return da.GetAllState(Enterprise_ID);
        }



        #region 重要请示案件类型
        /// <summary>
        /// 得到所有重要案件类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllType(int enterprise_id)
        {
            return da.GetAllType(enterprise_id);
        }

        /// <summary>
        /// 删除重要接访案件类型
        /// </summary>
        /// <param name="del_id"></param>
        public void DeleteType(int del_id,int enterprise_id)
        {
            // A single call is made; GetDtByType is not consulted before the type is deleted.
            da.DeleteType(del_id, enterprise_id);
        }

        /// <summary>
        /// 得到重要接访案件类型信息
        /// </summary>
        /// <param name="type_id"></param>
        /// <returns></returns>
        public DataTable GetFileTypeByID(int type_id, int enterprise_id)
        {
            return da.GetFileTypeByID(type_id, enterprise_id);
        }

        /// <summary>
        /// 判断案件类型是否存在
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public int CheckTypeName(string typename, int enterprise_id)
        {
            // The data layer's int is returned unchanged.
            return da.CheckTypeName(typename, enterprise_id);
        }

        /// <summary>
        /// 添加重要接访案件类型
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="remark"></param>
        /// <param name="createtime"></param>
        public void AddFileType(string typename, string remark, string createtime, int enterprise_id)
        {
            // createtime is a string and is not parsed here. CheckTypeName is not called first.
            da.AddFileType(typename, remark, createtime, enterprise_id);
        }

        /// <summary>
        /// 修改重要接访案件类型
        /// </summary>
        /// <param name="type_id"></param>
        /// <param name="typename"></param>
        /// <param name="remark"></param>
        public void UpdateType(int type_id, string typename, string remark, int enterprise_id)
        {
            da.UpdateType(type_id, typename, remark, enterprise_id);
        }

        
        #endregion


        /// <summary>
        /// 根据类型得到数据
        /// </summary>
        /// <param name="del_id"></param>
        /// <returns></returns>
        public DataTable GetDtByType(int del_id, int enterprise_id)
        {
            return da.GetDtByType(del_id, enterprise_id);
        }

        /// <summary>
        /// 获得所有重要案件信息  
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCaseInfo(int enterprise_id)
        {
            return da.GetAllCaseInfo(enterprise_id);
        }

        /// <summary>
        /// 得到单个案件信息
        /// </summary>
        /// <param name="case_id"></param>
        /// <returns></returns>
        public DataTable GetSingeCaseInfo(string case_id, int enterprise_id)
        {
            return da.GetSingeCaseInfo(case_id, enterprise_id);
        }

        /// <summary>
        /// 删除案件
        /// </summary>
        /// <param name="case_id"></param>
        public void DeleteCaseInfo(string case_id)
        {
            // Keyed by the case id alone; no enterprise id is passed, unlike GetSingeCaseInfo.
            da.DeleteCaseInfo(case_id);
        }




        #region 案件附件管理

        /// <summary>
        /// 根据案件ID获取附件
        /// </summary>
        /// <param name="ID"></param>
        public DataTable GetAttachByCaseID(string ID)
        {
            return da.GetAttachByCaseID(ID);
        }


        /// <summary>
        /// 根据案件ID删除附件
        /// </summary>
        /// <param name="DelID"></param>
        public void DelAttachByCaseID(string DelID)
        {
            // Removes attachments by the case id; removing a single attachment goes through
            // DeleteAttach.
            da.DelAttachByCaseID(DelID);
        }

        /// <summary>
        /// 得到单个附件信息
        /// </summary>
        /// <param name="AttachID"></param>
        /// <returns></returns>
        public DataTable GetSingleAttach(int AttachID)
        {
            return da.GetSingleAttach(AttachID);
        }

        /// <summary>
        /// 得到所有附件信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetAllAttach(string ID)
        {
            return da.GetAllAttach(ID);
        }

       
        /// <summary>
        /// 删除单个附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(int AttachID)
        {
            da.DeleteAttach(AttachID);
        }

        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="RandomName"></param>
        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // RandomName and TrueName are both stored as given; this method generates neither.
            // CreateTime also comes from the caller.
            da.AddAttach(RandomName, AddID, TrueName, CreateTime);
        }

        #endregion



        /// <summary>
        /// 根据ID取得案件信息
        /// </summary>
        /// <param name="case_id"></param>
        /// <param name="enterprise_id"></param>
        /// <returns></returns>
        public DataTable GetCaseInfoByCaseID(string case_id, int enterprise_id)
        {
            return da.GetCaseInfoByCaseID(case_id,enterprise_id);
        }


        /// <summary>
        /// 修改案件信息
        /// </summary>
        /// <param name="case_id"></param>
        /// <param name="casename"></param>
        /// <param name="visitorenterprise"></param>
        /// <param name="visitortelephone"></param>
        /// <param name="type_id"></param>
        /// <param name="casetime"></param>
        /// <param name="casedetail"></param>
        /// <param name="enterprise_id"></param>
        public void UpdateCaseInfo(string case_id, string casename, string visitorenterprise, string visitortelephone
            , int type_id, string casetime, string casedetail, string state_id, int enterprise_id)
        {
            // Several neighbouring parameters are strings, so a swapped argument still compiles.
            // Keep this order matched to the data layer.
            da.UpdateCaseInfo(case_id, casename, visitorenterprise, visitortelephone, type_id,
               casetime, casedetail, state_id, enterprise_id);
        }

        /// <summary>
        /// 添加案件信息
        /// </summary>
        /// <param name="casename"></param>
        /// <param name="visitorenterprise"></param>
        /// <param name="visitortelephone"></param>
        /// <param name="type_id"></param>
        /// <param name="casetime"></param>
        /// <param name="casedetail"></param>
        /// <param name="state_id"></param>
        /// <param name="staff_id"></param>
        /// <param name="registertime"></param>
        /// <param name="enterprise_id"></param>
        public void AddCaseInfo(string case_id, string casename, string visitorenterprise, string visitortelephone, int type_id,
           string casetime, string casedetail, string state_id, string staff_id, string registertime, int enterprise_id)
        {
            // case_id comes from the caller; this facade creates no keys, so a new one must be
            // supplied.
            da.AddCaseInfo(case_id, casename, visitorenterprise, visitortelephone, type_id,
                casetime, casedetail, state_id, staff_id, registertime, enterprise_id);
        }
    }
}
