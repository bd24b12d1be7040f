/*
 * Maintains the Module table as a tree linked by Super_Module_ID, with a generated Guid key on
 * insert. Top-level modules are read with ModuleGetTop and the children of one module with
 * ModuleGetSubBySuper; all lists are ordered by Module_Name.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 模块 数据访问类；顶级模块的 Super_Module_ID 为空
    /// </summary>
    public class ModuleDA
    {
        public void ModuleAdd(string Module_Name, string Module_Desc, string Module_Url, string Module_Target, string Icon, string Super_Module_ID)
        {
            // A null parent is stored as '', which marks a top-level module.
            SQLHelper.ExecuteNonQuery("insert into Module(Module_ID,Module_Name,Module_Desc,Module_Url,Module_Target,Icon,Super_Module_ID) values(@Module_ID,@Name,@Desc,@Url,@Target,@Icon,@Super)",
                "@Module_ID", Guid.NewGuid(), "@Name", Module_Name, "@Desc", Module_Desc, "@Url", Module_Url, "@Target", Module_Target, "@Icon", Icon, "@Super", Super_Module_ID ?? "");
        }

        public void ModuleUpdate(string Module_ID, string Module_Name, string Module_Desc, string Module_Url, string Module_Target, string Icon, string Super_Module_ID)
        {
            // The update also rewrites the parent, so it can move a module within the tree; the
            // same null-to-'' rule applies.
            SQLHelper.ExecuteNonQuery("update Module set Module_Name=@Name,Module_Desc=@Desc,Module_Url=@Url,Module_Target=@Target,Icon=@Icon,Super_Module_ID=@Super where Module_ID=@Module_ID",
                "@Module_ID", Module_ID, "@Name", Module_Name, "@Desc", Module_Desc, "@Url", Module_Url, "@Target", Module_Target, "@Icon", Icon, "@Super", Super_Module_ID ?? "");
        }

        public void ModuleDele(string Module_ID)
        {
            // Child modules keep their Super_Module_ID after their parent is deleted.
            SQLHelper.ExecuteNonQuery("delete from Module where Module_ID=@Module_ID", "@Module_ID", Module_ID);
        }

        public DataTable ModuleGetAll()
        {
            return SQLHelper.ExecuteDataTable("select * from Module order by Module_Name");
        }

        public DataTable ModuleGetSingle(string Module_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from Module where Module_ID=@Module_ID", "@Module_ID", Module_ID);
        }

        public DataTable ModuleGetSubBySuper(string Super_Module_ID)
        {
            // Passing '' returns top-level modules stored with ''; a null argument is compared
            // with = and matches nothing.
            return SQLHelper.ExecuteDataTable("select * from Module where Super_Module_ID=@Super order by Module_Name", "@Super", Super_Module_ID);
        }

        public DataTable ModuleGetTop()
        {
            // ifnull makes rows with a null parent count as top level, alongside those stored as
            // ''.
            return SQLHelper.ExecuteDataTable("select * from Module where ifnull(Super_Module_ID,'')='' order by Module_Name");
        }
    }
}
