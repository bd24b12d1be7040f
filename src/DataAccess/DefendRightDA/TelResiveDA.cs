/*
 * Stores rights-protection phone calls in TelResive per enterprise. Inserts get a new GUID key,
 * updates and deletes go by ID, and listing and searching by call Time range and caller name share
 * one query.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.DefendRightDA
{
    /// <summary>
    /// 维权来电 数据访问类
    /// </summary>
    public class TelResiveDA
    {
        public void InsertResiveTel(string time, string address, string name, string question, string departmentName, string result, string signature, int EnterPrise_ID)
        {
            // The ID is a new Guid on every call, so the caller never supplies a key and repeated
            // calls create separate rows; EnterPrise_ID is set only here.
            SQLHelper.ExecuteNonQuery("insert into TelResive(ID,Time,Address,Name,Question,DepartmentName,Result,Signature,EnterPrise_ID) values(@ID,@Time,@Address,@Name,@Question,@DepartmentName,@Result,@Signature,@EnterPrise_ID)",
                "@ID", Guid.NewGuid(), "@Time", time, "@Address", address, "@Name", name, "@Question", question, "@DepartmentName", departmentName,
                "@Result", result, "@Signature", signature, "@EnterPrise_ID", EnterPrise_ID);
        }

        public void UpdateResiveTel(string id, string time, string address, string name, string question, string departmentName, string result, string signature)
        {
            // Every editable field is rewritten from the arguments, so a caller must pass the
            // current values of fields it is not changing; EnterPrise_ID keeps its stored value.
            SQLHelper.ExecuteNonQuery("update TelResive set Time=@Time,Address=@Address,Name=@Name,Question=@Question,DepartmentName=@DepartmentName,Result=@Result,Signature=@Signature where ID=@ID",
                "@ID", id, "@Time", time, "@Address", address, "@Name", name, "@Question", question, "@DepartmentName", departmentName, "@Result", result, "@Signature", signature);
        }

        public void DelItemByID(string DelID)
        {
            SQLHelper.ExecuteNonQuery("delete from TelResive where ID=@ID", "@ID", DelID);
        }

        public DataTable GetItemByID(string id)
        {
            return SQLHelper.ExecuteDataTable("select * from TelResive where ID=@ID", "@ID", id);
        }

        public DataTable GetAllitems(int EnterPrise_ID)
        {
            // Empty criteria return all calls of the enterprise, newest Time first.
            return Search("", "", "", EnterPrise_ID);
        }

        /// <summary>
        /// 按来电日期范围、反映人查询，空条件不限
        /// </summary>
        public DataTable Search(string begindate, string enddate, string name, int EnterPrise_ID)
        {
            // Null inputs become "" before binding, and the dates are bound as @Start and @End.
            // The name test is a substring match that reads a NULL Name as '', so an empty name
            // keeps every call and "abc" matches "xabcy".
            return SQLHelper.ExecuteDataTable("select * from TelResive where EnterPrise_ID=@EnterPrise_ID" + SQLHelper.DateBetween("Time")
                + " and ifnull(Name,'') like '%'||@Name||'%' order by Time desc",
                "@EnterPrise_ID", EnterPrise_ID, "@Start", begindate ?? "", "@End", enddate ?? "", "@Name", name ?? "");
        }
    }
}
