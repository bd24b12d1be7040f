/*
 * Passes secrecy-work records and their attachments to the KeepSecretDA held in kda. Every method
 * calls the same-named kda method with its arguments unchanged and in the same order, and returns
 * whatever that call returns. Nothing is validated here, so ids, names and times reach the data
 * layer exactly as the caller gives them.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.KeepSecretWork;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.KeepSecretWork
{
    /// <summary>
    /// KeepSecret 的摘要说明。
    /// </summary>
    public class KeepSecretBF
    {
        /// <summary>
        /// The field initializer creates this before the empty constructor body runs, and every
        /// call on one KeepSecretBF uses this same instance.
        /// </summary>
        KeepSecretDA kda = new KeepSecretDA();
        public KeepSecretBF()
        {
        }
		//获得所有保密工作信息列表
        public DataTable GetAllSecret(int Enterprise_ID)
        {
            return kda.GetAllSecret(Enterprise_ID);
        }

        //删除保密工作信息列表
        public void DeleteSecretInfo(string BMGZ_ID, int Enterprise_ID)
        {
            // Unlike GetsingleSecret, this call sends Enterprise_ID to the data layer along with
            // BMGZ_ID.
            kda.DeleteSecretInfo(BMGZ_ID,Enterprise_ID);
        }

		//根据ID获得附件
        public DataTable GetAttach(string ID)
        {
            return kda.GetAttach(ID);
        }

        /// <summary>
        /// 创建：2007-3-20
        /// 功能说明:得到当前保密工作的信息
        /// 调用地点: 保密工作修改页面/EditSecret.aspx
        /// </summary>
        /// <returns>返回DataTable,用于向页面绑定数据</returns>
        public DataTable GetsingleSecret(string BMGZ_ID)
        {
            return kda.GetsingleSecret(BMGZ_ID);
        }
		
        //得到保密工作的附件信息
        public DataTable SearchAttach(string ID)
        {
            return kda.SearchAttach(ID);
        }

        //得到单一附件
        public DataTable SearchSingleAttach(int AttachID)
        {
            return kda.SearchSingleAttach(AttachID);
        }

        //删除附件
        public void DelAttach(string ID)
        {
            // Attachments are reached two ways: by the string ID used here, in GetAttach and in
            // InsertAttach, or by the int AttachID used in DelAttachByAttachID and
            // SearchSingleAttach.
            kda.DelAttach(ID);
        }

        //根据AttachID删除附件
        public void DelAttachByAttachID(int AttachID)
        {
            kda.DelAttachByAttachID(AttachID);
        }

        //添加保密信息
        public void AddSecret(string BMGZ_ID_NEW, string WorkName, string WorkContent, string CarryOut, Guid DepartmentID, DateTime CreateTime,int Enterprise_ID)
        {
            try
            {
                // BMGZ_ID_NEW and CreateTime come from the caller, because no key or timestamp is
                // made here. The catch rethrows the same exception object, so a failed insert
                // still reaches the caller.
                kda.AddSecret(BMGZ_ID_NEW, WorkName, WorkContent, CarryOut, DepartmentID, CreateTime,Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //插入附件数据
        public void InsertAttach(string ID, string TrueName, string RandomName, DateTime CreateTime)
        {
            try
            {
                kda.InsertAttach(ID, TrueName, RandomName, CreateTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        //修改
        public void UpdateSecret(string BMGZ_ID, string WorkName, string WorkContent, string CarryOut, Guid DepartmentID,int Enterprise_ID)
        {
            // There is no CreateTime parameter, so the time given to AddSecret cannot be changed
            // through this call.
            kda.UpdateSecret(BMGZ_ID, WorkName, WorkContent, CarryOut, DepartmentID,Enterprise_ID);
        }
    }
}
