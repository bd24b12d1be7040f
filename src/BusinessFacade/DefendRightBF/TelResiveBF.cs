/*
 * Passes phone record entries to a TelResiveDA for adding, listing, reading, deleting, updating
 * and searching. Each method wraps one TelResiveDA call in a try/catch that rethrows the caught
 * exception. Adding, listing and searching carry EnterPrise_ID, while single-record reads, updates
 * and deletes use only the string id.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.DefendRightDA;
using System.Data;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.DefendRightBF
{
    public class TelResiveBF
    {
        TelResiveDA da = new TelResiveDA();
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="time">时间</param>
        /// <param name="address">电话号码</param>
        /// <param name="name">反应人</param>
        /// <param name="question">反应的问题</param>
        /// <param name="departmentName">处理部门</param>
        /// <param name="result">处理结果</param>
        /// <param name="signature">处理人</param>
        public void AddResiveTel(string time, string address, string name,
            string question, string departmentName, string result, string signature, int EnterPrise_ID)
        {
            try
            {
                // AddResiveTel maps to TelResiveDA.InsertResiveTel. The other methods keep the
                // same name on both sides. time is a string, so no date check happens before the
                // call.
                da.InsertResiveTel(time, address, name, question, departmentName, result, signature, EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
       
        /// <summary>
        /// 返回所有表中的数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllitems(int EnterPrise_ID)
        {
            try
            {
                return da.GetAllitems(EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 通过id得到信息
        /// </summary>
        public DataTable GetItemByID(string id)
        {
            try
            {
                // The record is found by id alone, with no EnterPrise_ID passed.
                return da.GetItemByID(id);
            }
            catch (Exception e)
            {
                throw e;
            }
            
        }
        /// <summary>
        /// 删除一个单条记录
        /// </summary>
        public void DelItemByID(string DelID)
        {
            try
            {
                da.DelItemByID(DelID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        public void UpdateResiveTel(string id, string time, string address, string name,
            string question, string departmentName, string result, string signature)
        {
            try
            {
                // EnterPrise_ID is not passed, so the record is chosen by id alone. The other
                // arguments follow AddResiveTel's order, with id in front.
                da.UpdateResiveTel(id, time, address, name, question, departmentName, result, signature);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable Search(string begindate, string enddate, string name, int EnterPrise_ID)
        {
            try
            {
                // begindate and enddate are strings handed over unparsed, so either may be empty
                // or in any format when it reaches TelResiveDA.Search.
                return da.Search(begindate, enddate, name, EnterPrise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
