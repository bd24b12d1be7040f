/*
 * Passes module create, update, delete and lookup calls straight to one ModuleDA held in a field,
 * returning its DataTables with no checks or error handling of its own.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
    public class ModuleBF
    {
        ModuleDA db = new ModuleDA();
        public ModuleBF()
        { }

        /// <summary>
        /// No Module_ID is taken here, so this method does not choose the new module's identifier;
        /// Super_Module_ID is a string passed as given.
        /// </summary>
        public void ModuleAdd(string Module_Name, string Module_Desc, string Module_Url, string Module_Target, string Icon, string Super_Module_ID)
        {
            db.ModuleAdd(Module_Name, Module_Desc, Module_Url, Module_Target, Icon, Super_Module_ID);
        }

        public void ModuleUpdate(string Module_ID, string Module_Name, string Module_Desc, string Module_Url, string Module_Target, string Icon, string Super_Module_ID)
        {
            db.ModuleUpdate(Module_ID, Module_Name, Module_Desc, Module_Url, Module_Target, Icon, Super_Module_ID);
        }

        public void ModuleDele(string Module_ID)
        {
            db.ModuleDele(Module_ID);
        }

        public DataTable ModuleGetAll()
        {
            return db.ModuleGetAll();
        }

        public DataTable ModuleGetSingle(string Module_ID)
        {
            return db.ModuleGetSingle(Module_ID);
        }

        public DataTable ModuleGetSubBySuper(string Super_Module_ID)
        {
            return db.ModuleGetSubBySuper(Super_Module_ID);
        }

        public DataTable ModuleGetTop()
        {
            return db.ModuleGetTop();
        }


    }
}
