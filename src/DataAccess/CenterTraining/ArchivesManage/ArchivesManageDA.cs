using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ArchivesManage
{
    /// <summary>
    /// 往来档案管理 数据访问类
    /// </summary>
    public class ArchivesManageDA
    {
        public void AddArchivesManage(string ID, string Name, string Telephone, string Business, string Sex, string BusinessType, string Remark, string StaffID, int EnterPrise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into CenterArchivesManage(ID,Name,Telephone,Business,Sex,BusinessType,Remark,StaffID,EnterPrise_ID) values(@ID,@Name,@Telephone,@Business,@Sex,@BusinessType,@Remark,@StaffID,@E)",
                "@ID", ID, "@Name", Name, "@Telephone", Telephone, "@Business", Business, "@Sex", Sex, "@BusinessType", BusinessType, "@Remark", Remark, "@StaffID", StaffID, "@E", EnterPrise_ID);
        }

        public void DelArchivesManage(string ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CenterArchivesManage where ID=@ID", "@ID", ID);
        }

        public DataTable GetAllArchivesManage(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterArchivesManage where EnterPrise_ID=@E order by Name", "@E", Enterprise_ID);
        }

        public DataTable GetSingleArchivesManage(string ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterArchivesManage where ID=@ID", "@ID", ID);
        }
    }
}
