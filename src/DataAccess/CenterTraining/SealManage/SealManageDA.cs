/*
 * Keeps an enterprise's seal register in the SealManage table. Delete and list are scoped by both
 * Id and Enterprise_ID, and EditSealManage writes through SQLHelper.Replace with ten column names
 * matched to ten values.
 */
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.SealManage
{
    /// <summary>
    /// 印章管理 数据访问类
    /// </summary>
    public class SealManageDA
    {
        public void DelSealManage(int Id, int Enterprise_ID)
        {
            // Both conditions must match, so an Id that belongs to another enterprise deletes
            // nothing.
            SQLHelper.ExecuteNonQuery("delete from SealManage where Id=@Id and Enterprise_ID=@Enterprise_ID", "@Id", Id, "@Enterprise_ID", Enterprise_ID);
        }

        /// <summary>
        /// 编辑：Id 还没有记录时新增（Id 为 0 时自动编号），否则修改
        /// </summary>
        public void EditSealManage(int Id, string SealName, string SealKind, string SealPurpose, string SealBorrowDate, string SealBackDate, string SealRemark, string SealDepartment, string StaffID, int Enterprise_ID)
        {
            // The cast to object lets the conditional return either null or the int; the ten
            // values follow the order of the split column list.
            SQLHelper.Replace("SealManage", "Id,SealName,SealKind,SealPurpose,SealBorrowDate,SealBackDate,SealRemark,SealDepartment,StaffID,Enterprise_ID".Split(','),
                Id == 0 ? null : (object)Id, SealName, SealKind, SealPurpose, SealBorrowDate, SealBackDate, SealRemark, SealDepartment, StaffID, Enterprise_ID);
        }

        /// <summary>
        /// 单位的印章；Id 不为 0 时只取该枚
        /// </summary>
        public DataTable GetAllSealManage(int Id, int Enterprise_ID)
        {
            // An Id of 0 makes "@Id=0" true and turns the Id test off, which gives every seal of
            // the enterprise in Id order.
            return SQLHelper.ExecuteDataTable("select * from SealManage where Enterprise_ID=@Enterprise_ID and (@Id=0 or Id=@Id) order by Id", "@Id", Id, "@Enterprise_ID", Enterprise_ID);
        }
    }
}
