/*
 * Hands archive records to the ArchivesManageDA held in da: listing them by enterprise, fetching
 * or deleting one by a string ID, and adding one. Each method forwards its arguments unchanged and
 * in order. Each also wraps the call in a try/catch that rethrows the same exception object, so
 * failures reach the caller.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ArchivesManage;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ArchivesManage
{
    /// <summary>
    /// ArchivesManageBF 的摘要说明。
    /// </summary>
    public class ArchivesManageBF
    {
        ArchivesManageDA da;

        public ArchivesManageBF()
        {
            // This is set in the constructor, so it is ready before any method can run.
            da = new ArchivesManageDA();
        }
 
        #region 公共方法
        /// <summary>
        /// 创建：2007-1-16
        /// 功能说明:得到所有往来档案管理列表
        /// 调用地点: 往来档案管理列表页面/Archives_Manage_list.aspx
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetAllArchivesManage(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllArchivesManage(Enterprise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // This return compiles and runs only after a successful call, because the catch above
            // always throws and dt is assigned only in the try.
            return dt;

        }
        #endregion


        #region 查看
        /// <summary>
        /// 创建：2007-1-16
        /// 功能说明:查看指定往来信息内容/
        /// 调用地点: 往来档案管理查看页面/SeeArchivesManage.aspx
        /// </summary>
        /// <returns>返回DataTable</returns>
        public DataTable GetSingleArchivesManage(string ID)
        {

            DataTable dt;
            try
            {
                // Only the string ID is passed, with no enterprise id, so the data layer alone
                // decides which record it matches.
                dt = da.GetSingleArchivesManage(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 创建：2007-1-16
        /// 功能说明:对当前往来档案信息删除
        /// 调用地点: 往来档案管理列表页面/Archives_Manage_list.aspx
        /// </summary>
        /// <returns>无</returns>
        public void DelArchivesManage(string ID)
        {
            try
            {
                // As in GetSingleArchivesManage, ID travels without Enterprise_ID.
                da.DelArchivesManage(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        
        #region 添加
        /// <summary>
        /// 创建：2007-1-16
        /// 功能说明:添加往来档案信息
        /// 调用地点: 往来档案管理添加页面/addArchives_Manage.aspx
        /// </summary>
        /// <returns>无</returns>
        public void AddArchivesManage(string ID, string Name, string Telephone, string Business, string Sex, string BusinessType, string Remark, string StaffID, int EnterPrise_ID)
        {
            try
            {
                // The caller must produce ID because no key is generated here. Sex and
                // BusinessType are free strings that are passed on unchecked.
                da.AddArchivesManage(ID, Name, Telephone, Business, Sex, BusinessType, Remark, StaffID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
