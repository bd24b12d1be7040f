using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Rules;


namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.Rules
{
    /// <summary>
    /// Facade over RulesDA for rules records and their attachments. Every method forwards to the
    /// data layer with no checks, so unknown or zero IDs reach the database as given.
    /// </summary>
    public class RulesBF
    {
        /// <summary>
        /// Each facade instance gets its own RulesDA from the field initializer, which runs before
        /// the constructor body.
        /// </summary>
        RulesDA rda = new RulesDA();
        public RulesBF()
        { 
        }
        /// <summary>
        /// 获取所有规章制度信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllRules(int Enterprise_ID)
        {
            return rda.GetAllRules(Enterprise_ID);
        }
        /// <summary>
        /// 删除规章制度信息
        /// </summary>
        /// <param name="RulesID"></param>
        public void DeleteRules(int RulesID)
        {
            // This method does not call DelAttachByID, so attachment removal is a separate step.
            rda.DeleteRules(RulesID);
        }
        /// <summary>
        /// 获取规章制度的所有附件
        /// </summary>
        /// <param name="RulesID"></param>
        /// <returns></returns>
        public DataTable GetAttach(int RulesID)
        {
            return rda.GetAttach(RulesID);
        }
        /// <summary>
        /// 获取单个附件
        /// </summary>
        /// <param name="AttachID"></param>
        /// <returns></returns>
        public DataTable GetSingleAttach(int AttachID)
        {
            return rda.GetSingleAttach(AttachID);
        }
        /// <summary>
        /// 删除某个规章制度的所有附件
        /// </summary>
        /// <param name="DelID"></param>
        public void DelAttachByID(int DelID)
        {
            rda.DelAttachByID(DelID);
        }
        /// <summary>
        /// 添加规章制度
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="CreateBy"></param>
        /// <param name="Detail"></param>
        /// <param name="CreateTime"></param>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public int AddRules(string Title, string CreateBy, string Detail, DateTime CreateTime, int Enterprise_ID)
        {
           // The int from RulesDA.AddRules is returned unchanged.
           return rda.AddRules(Title, CreateBy, Detail, CreateTime, Enterprise_ID);
        }
        /// <summary>
        /// 获取单个规章制度
        /// </summary>
        /// <param name="RulesID"></param>
        /// <returns></returns>
        public DataTable GetSingeRule(int RulesID) {
            return rda.GetSingeRule(RulesID);
        }
        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="RandomName"></param>
        /// <param name="ID"></param>
        /// <param name="TrueName"></param>
        public void AddAttach(string RandomName, int ID, string TrueName) {
            // RandomName and TrueName are both strings, so swapping them still compiles. Keep the
            // order RandomName, ID, TrueName.
            rda.AddAttach(RandomName, ID, TrueName);
        }
        /// <summary>
        /// 删除单个附件
        /// </summary>
        /// <param name="AttachID"></param>
        public void DeleteAttach(int AttachID) {
            rda.DeleteAttach(AttachID);
        }
        /// <summary>
        /// 修改规章制度信息
        /// </summary>
        /// <param name="RulesID"></param>
        /// <param name="Title"></param>
        /// <param name="Detail"></param>
        public void UpdateRules(int RulesID, string Title, string Detail) {
            rda.UpdateRules(RulesID, Title, Detail);
        }
    }
}
