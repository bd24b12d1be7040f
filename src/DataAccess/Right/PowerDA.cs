/*
 * Stores permissions (Power rows, each tied to a module) and grants them to positions through
 * PositionPower rows, running every statement through SQLHelper. Grant lists arrive as
 * comma-separated ids. Each write first deletes the grants it is about to rewrite, then
 * ExecuteEach runs the shared Grant insert once per id, so the list given becomes the complete set
 * for that power, position or module. Reads return DataTables, which are empty rather than null
 * when nothing matches.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 权限 数据访问类：权限属于模块，授予职位（PositionPower）
    /// </summary>
    public class PowerDA
    {
        private const string Grant = "insert into PositionPower(Position_ID,Power_ID) values(@Position_ID,@Power_ID)";

        /// <summary>
        /// 添加权限，并授予 PositionStr（逗号分隔的职位ID）
        /// </summary>
        public void PowerAdd(string Module_ID, string Power_Name, string Power_Desc, string PositionStr, int Power_Type, string Power_No)
        {
            // The id is made here rather than by the database, so the same value can go into the
            // Power row and into every grant that follows.
            Guid powerId = Guid.NewGuid();
            SQLHelper.ExecuteNonQuery("insert into Power(Power_ID,Module_ID,Power_Name,Power_Desc,Power_Type,Power_No) values(@Power_ID,@Module_ID,@Name,@Desc,@Type,@No)",
                "@Power_ID", powerId, "@Module_ID", Module_ID, "@Name", Power_Name, "@Desc", Power_Desc, "@Type", Power_Type, "@No", Power_No);
            SQLHelper.ExecuteEach(PositionStr, "@Position_ID", Grant, "@Power_ID", powerId.ToString());
        }

        /// <summary>
        /// 修改权限，其授予的职位改为 PositionStr
        /// </summary>
        public void PowerUpdate(string Module_ID, string Power_ID, string Power_Name, string Power_Desc, string PositionStr, string Power_No, int UserType_ID)
        {
            SQLHelper.ExecuteNonQuery("update Power set Module_ID=@Module_ID,Power_Name=@Name,Power_Desc=@Desc,Power_No=@No,UserType_ID=@UserType_ID where Power_ID=@Power_ID",
                "@Power_ID", Power_ID, "@Module_ID", Module_ID, "@Name", Power_Name, "@Desc", Power_Desc, "@No", Power_No, "@UserType_ID", UserType_ID);
            // Clearing every grant of this power before inserting makes PositionStr the full list,
            // so an empty or null PositionStr leaves the power granted to no position.
            SQLHelper.ExecuteNonQuery("delete from PositionPower where Power_ID=@Power_ID", "@Power_ID", Power_ID);
            SQLHelper.ExecuteEach(PositionStr, "@Position_ID", Grant, "@Power_ID", Power_ID);
        }


        public void PowerDele(string Power_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from Power where Power_ID=@Power_ID", "@Power_ID", Power_ID);
        }

        public DataTable PowerGetSingle(string Module_ID, string Power_ID)
        {
            // Both ids must match, so a Power_ID that belongs to another module gives an empty
            // table.
            return SQLHelper.ExecuteDataTable("select * from Power where Module_ID=@Module_ID and Power_ID=@Power_ID", "@Module_ID", Module_ID, "@Power_ID", Power_ID);
        }

        public DataTable PowerGetInfoByModuleID(string Module_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Power where Module_ID=@Module_ID order by Power_No", "@Module_ID", Module_ID);
        }

        public DataTable PowerGetPostionByPower(string Power_ID)
        {
            return SQLHelper.ExecuteDataTable("select p.* from Position p join PositionPower pp on p.Position_ID=pp.Position_ID where pp.Power_ID=@Power_ID order by p.Position_Name",
                "@Power_ID", Power_ID);
        }

        public DataTable PowerGetInfoByPositionID(string Position_ID)
        {
            return SQLHelper.ExecuteDataTable("select w.* from Power w join PositionPower pp on w.Power_ID=pp.Power_ID where pp.Position_ID=@Position_ID order by w.Power_No",
                "@Position_ID", Position_ID);
        }

        /// <summary>
        /// 职位的权限改为 PowerStr（逗号分隔的权限ID）
        /// </summary>
        public void PowerAddByPositionID(string Position_ID, string PowerStr)
        {
            // Removes the position's grants in all modules, unlike
            // PowerAddByPositionIDForTreeview, so PowerStr must list every permission the position
            // is to keep.
            SQLHelper.ExecuteNonQuery("delete from PositionPower where Position_ID=@Position_ID", "@Position_ID", Position_ID);
            SQLHelper.ExecuteEach(PowerStr, "@Power_ID", Grant, "@Position_ID", Position_ID);
        }

        /// <summary>
        /// 职位在模块 Module_ID 内的权限改为 PowerStr，其他模块的不变
        /// </summary>
        public void PowerAddByPositionIDForTreeview(string Position_ID, string PowerStr, string Module_ID)
        {
            // The subquery limits the delete to powers of Module_ID, so grants in other modules
            // survive. The ids in PowerStr are then inserted as given, without any check on their
            // module.
            SQLHelper.ExecuteNonQuery("delete from PositionPower where Position_ID=@Position_ID and Power_ID in (select Power_ID from Power where Module_ID=@Module_ID)",
                "@Position_ID", Position_ID, "@Module_ID", Module_ID);
            SQLHelper.ExecuteEach(PowerStr, "@Power_ID", Grant, "@Position_ID", Position_ID);
        }


        /// <summary>
        /// 员工经其职位得到的所有权限
        /// </summary>
        public DataTable GetPowerByStaffID(string sStaffID)
        {
            // distinct collapses repeats: a staff member in two positions that both hold one power
            // would otherwise get that Power row twice.
            return SQLHelper.ExecuteDataTable("select distinct w.* from Power w join PositionPower pp on w.Power_ID=pp.Power_ID join Position p on p.Position_ID=pp.Position_ID "
                + "join StaffPosition sp on sp.Position_ID=p.Position_ID where sp.Staff_ID=@Staff_ID", "@Staff_ID", sStaffID);
        }

        public DataTable UserTypeGetAll()
        {
            return SQLHelper.ExecuteDataTable("select * from UserType order by UserType_ID");
        }
    }
}
