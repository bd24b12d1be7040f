/*
 * Passes duty-roster requests straight to one DutyDA instance held by each DutyBF object and
 * returns its results unchanged. Single-record lookup and delete take a string duty ID. Listing,
 * upload-path and position queries filter by an integer enterprise ID. No method validates,
 * converts or catches anything, so null or malformed strings and any data-layer exception reach
 * the caller as they are.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.DutyManage ;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.DutyManage 
{
    public class DutyBF
    {
        /// <summary>
        /// Created with each DutyBF instance; every method below routes through this one object.
        /// </summary>
        DutyDA Duty = new DutyDA();
        /// <summary>
        /// 获取单个带班信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetOneDutyInfo(string DutyID)
        {            
            return Duty.GetOneDutyInfo(DutyID);
        }


        /// <summary>
        /// 删除带班信息
        /// </summary>
        /// <returns></returns>
        public void DeleteDutyInfo(string dutyID)
        {
            Duty.DeleteDutyInfo(dutyID);
        }
        /// <summary>
        /// 上传Excel
        /// </summary>
        /// <returns></returns>
        public void InsertUploadFile(string strPath, string strName, string BeginTime, string EndTime, int Enterprise)
        {
            // The begin and end times are forwarded as strings without parsing.
            Duty.InsertUploadFile(strPath, strName, BeginTime, EndTime, Enterprise);
        }

        /// <summary>
        /// 获取上传Excel的路径
        /// </summary>
        /// <returns></returns>
        public DataTable GetDutyUploadFile(int Enterprise_ID)
        {
            return Duty.GetDutyUploadFile(Enterprise_ID);
        }

        /// <summary>
        /// 获取带班省职位
        /// </summary>
        /// <returns></returns>
        public DataTable GetDutyPosition(int Enterprise_ID)
        {
            return Duty.GetDutyPosition(Enterprise_ID);
        }

        /// <summary>
        /// 网站信息录入
        /// </summary>
        /// <returns></returns>
        public void Insertdate(string strdate, string strphone, string strfax, string strnote, string strname, int Enterprise_ID)
        {
            Duty.Insertdate(strdate,strphone,strfax,strnote,strname,Enterprise_ID);
        }

        /// <summary>
        /// 获取所有带班信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDutyInfo(int Enterprise_ID)
        {
            return Duty.GetDutyInfo(Enterprise_ID);
        }
    }
}
