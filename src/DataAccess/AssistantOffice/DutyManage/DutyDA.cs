/*
 * Reads and writes duty information (DutyInfo), uploaded duty sheets (DutyUploadFile) and the
 * staff list that duty is drawn from. Each method runs one parameterised statement through
 * SQLHelper and passes name/value pairs after the SQL. Nothing is cached between calls, and the
 * class keeps no state.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.DutyManage
{
    /// <summary>
    /// 带班值班 数据访问类：带班信息(DutyInfo)、上传的带班表(DutyUploadFile)
    /// </summary>
    public class DutyDA
    {
        public DataTable GetOneDutyInfo(string DutyID)
        {
            // The ID is compared as given. It is the string form of the key that Insertdate
            // generates, and DeleteDutyInfo matches on it the same way.
            return SQLHelper.ExecuteDataTable("select * from DutyInfo where DutyID=@ID", "@ID", DutyID);
        }

        public void DeleteDutyInfo(string dutyID)
        {
            SQLHelper.ExecuteNonQuery("delete from DutyInfo where DutyID=@ID", "@ID", dutyID);
        }

        public void InsertUploadFile(string strPath, string strName, string BeginTime, string EndTime, int Enterprise)
        {
            SQLHelper.ExecuteNonQuery("insert into DutyUploadFile(FilePath,FileName,BeginTime,EndTime,Enterprise_ID) values(@Path,@Name,@Begin,@End,@E)",
                "@Path", strPath, "@Name", strName, "@Begin", BeginTime, "@End", EndTime, "@E", Enterprise);
        }

        /// <summary>
        /// 上传的带班表，最新的在前
        /// </summary>
        public DataTable GetDutyUploadFile(int Enterprise_ID)
        {
            // Returns every sheet of the enterprise with no row limit.
            return SQLHelper.ExecuteDataTable("select * from DutyUploadFile where Enterprise_ID=@E order by FileID desc", "@E", Enterprise_ID);
        }

        /// <summary>
        /// 带班人员：企业中有职位的员工及其职位
        /// </summary>
        public DataTable GetDutyPosition(int Enterprise_ID)
        {
            // The inner joins drop staff who hold no position. A person with two positions appears
            // once under each. Rows are grouped by position name, then by the staff display order.
            return SQLHelper.ExecuteDataTable("select s.Staff_ID,s.RealName,p.Position_ID,p.Position_Name from Staff s join StaffPosition sp on sp.Staff_ID=s.Staff_ID" +
                " join Position p on p.Position_ID=sp.Position_ID where s.Enterprise_ID=@E order by p.Position_Name,s.OrderID", "@E", Enterprise_ID);
        }

        public void Insertdate(string strdate, string strphone, string strfax, string strnote, string strname, int Enterprise_ID)
        {
            // The key is made here with Guid.NewGuid() and is not returned, so callers find the
            // row again through GetDutyInfo. The date is stored as the string passed in.
            SQLHelper.ExecuteNonQuery("insert into DutyInfo(DutyID,DutyDate,Phone,Fax,Note,DutyName,Enterprise_ID) values(@ID,@Date,@Phone,@Fax,@Note,@Name,@E)",
                "@ID", Guid.NewGuid(), "@Date", strdate, "@Phone", strphone, "@Fax", strfax, "@Note", strnote, "@Name", strname, "@E", Enterprise_ID);
        }

        public DataTable GetDutyInfo(int Enterprise_ID)
        {
            // Ordering by date(DutyDate) puts rows in calendar-day order. The raw DutyDate text
            // then breaks ties within a day, for example when values carry a time part.
            return SQLHelper.ExecuteDataTable("select * from DutyInfo where Enterprise_ID=@E order by date(DutyDate),DutyDate", "@E", Enterprise_ID);
        }
    }
}
