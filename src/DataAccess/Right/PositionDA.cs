/*
 * Maintains positions and the StaffPosition links between staff and positions. Position reads
 * share PositionWithDepartment, which adds the department name. The two assignment methods replace
 * a set of links: each first deletes the existing links on one side, then inserts one link per ID
 * in a comma-separated list, using the Hold insert in both directions.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 职位 数据访问类
    /// </summary>
    public class PositionDA
    {
        /// <summary>
        /// The left join keeps positions with no matching department, with Department_Name null.
        /// The trailing space allows where or order by to be appended.
        /// </summary>
        private const string PositionWithDepartment = "select p.*,d.Department_Name from Position p left join Department d on p.Department_ID=d.Department_ID ";
        /// <summary>
        /// Used by both assignment methods; which parameter comes from the list and which stays
        /// fixed depends on the caller.
        /// </summary>
        private const string Hold = "insert into StaffPosition(Staff_ID,Position_ID) values(@Staff_ID,@Position_ID)";

        /// <summary>
        /// 添加职位，返回影响的行数
        /// </summary>
        public int PositionAdd(int enterpriseid, string position_name, string position_desc, Guid department_id)
        {
            // A fresh Guid becomes Position_ID; the caller gets only the affected row count.
            return SQLHelper.ExecuteNonQuery("insert into Position(Position_ID,Enterprise_ID,Position_Name,Position_Desc,Department_ID) values(@Position_ID,@Enterprise_ID,@Name,@Desc,@Department_ID)",
                "@Position_ID", Guid.NewGuid(), "@Enterprise_ID", enterpriseid, "@Name", position_name, "@Desc", position_desc, "@Department_ID", department_id);
        }

        public DataTable GetPositionInof()
        {
            return SQLHelper.ExecuteDataTable(PositionWithDepartment + "order by p.Enterprise_ID,p.Position_Name");
        }

        public DataTable GetPositionByEnterpriseID(int enterprise_id)
        {
            return SQLHelper.ExecuteDataTable(PositionWithDepartment + "where p.Enterprise_ID=@Enterprise_ID order by p.Position_Name", "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetPositionByID(Guid position_id)
        {
            return SQLHelper.ExecuteDataTable(PositionWithDepartment + "where p.Position_ID=@Position_ID", "@Position_ID", position_id);
        }

        public void PositionDelete(Guid Position_ID)
        {
            // StaffPosition links to this position are not deleted by this statement.
            SQLHelper.ExecuteNonQuery("delete from Position where Position_ID=@Position_ID", "@Position_ID", Position_ID);
        }

        public void UpdatePosition(int enterpriseid, Guid department_id, Guid position_id, string position_name, string position_desc)
        {
            SQLHelper.ExecuteNonQuery("update Position set Enterprise_ID=@Enterprise_ID,Department_ID=@Department_ID,Position_Name=@Name,Position_Desc=@Desc where Position_ID=@Position_ID",
                "@Position_ID", position_id, "@Enterprise_ID", enterpriseid, "@Department_ID", department_id, "@Name", position_name, "@Desc", position_desc);
        }

        /// <summary>
        /// 职位的员工改为 StaffStr（逗号分隔的员工ID）
        /// </summary>
        public void PositionAddByStaff(Guid Position_ID, string StaffStr)
        {
            // Deleting first makes the result equal the list rather than adding to it; the delete
            // runs even when StaffStr names no staff.
            SQLHelper.ExecuteNonQuery("delete from StaffPosition where Position_ID=@Position_ID", "@Position_ID", Position_ID);
            // StaffStr supplies the @Staff_ID values, while Position_ID stays fixed as
            // @Position_ID for the Hold insert.
            SQLHelper.ExecuteEach(StaffStr, "@Staff_ID", Hold, "@Position_ID", Position_ID);
        }

        public DataTable GetPositionByStaffID(Guid staff_id)
        {
            return SQLHelper.ExecuteDataTable(PositionWithDepartment + "where p.Position_ID in (select Position_ID from StaffPosition where Staff_ID=@Staff_ID) order by p.Position_Name",
                "@Staff_ID", staff_id);
        }

        /// <summary>
        /// 员工的职位改为 positionStr（逗号分隔的职位ID）
        /// </summary>
        public void AddPositionToStaff(Guid staff_id, string positionStr)
        {
            SQLHelper.ExecuteNonQuery("delete from StaffPosition where Staff_ID=@Staff_ID", "@Staff_ID", staff_id);
            // Mirrors PositionAddByStaff: here the list supplies @Position_ID values and staff_id
            // stays fixed.
            SQLHelper.ExecuteEach(positionStr, "@Position_ID", Hold, "@Staff_ID", staff_id);
        }

        public DataTable GetPositionByDepartmentID(string Department_ID)
        {
            return SQLHelper.ExecuteDataTable(PositionWithDepartment + "where p.Department_ID=@Department_ID order by p.Position_Name", "@Department_ID", Department_ID);
        }
    }
}
