/*
 * Wraps PowerDA to manage permissions, the modules they belong to and the positions that hold
 * them, and answers permission checks for the staff member stored in the current web session. Most
 * methods forward one call unchanged. Only the two GetPowerByStaffID overloads read
 * Session["Staff_ID"], so they need a live HttpContext and return no permissions when no staff id
 * is stored.
 */
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
    /// <summary>
    /// PowerBF 的摘要说明
    /// </summary>
    public class PowerBF
    {
        private PowerDA db = new PowerDA();

        public PowerBF()
        {
        }

        /// <summary>
        /// 添加权限
        /// </summary>
        public void PowerAdd(string Module_ID, string Power_Name, string Power_Desc, string PositionStr, int Power_Type, string Power_No)
        {
            db.PowerAdd(Module_ID, Power_Name, Power_Desc, PositionStr, Power_Type, Power_No);
        }

        /// <summary>
        /// 修改权限
        /// </summary>
        public void PowerUpdate(string Module_ID, string Power_ID, string Power_Name, string Power_Desc, string PositionStr, string Power_No, int UserType_ID)
        {
            db.PowerUpdate(Module_ID, Power_ID, Power_Name, Power_Desc, PositionStr, Power_No, UserType_ID);
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        public void PowerDele(string Power_ID)
        {
            db.PowerDele(Power_ID);
        }

        /// <summary>
        /// 根据权限ID和模块ID获得权限信息
        /// </summary>
        public DataTable PowerGetSingle(string Module_ID, string Power_ID)
        {
            return db.PowerGetSingle(Module_ID, Power_ID);
        }

        /// <summary>
        /// 根据模块获得权限信息
        /// </summary>
        public DataTable PowerGetInfoByModuleID(string Module_ID)
        {
            return db.PowerGetInfoByModuleID(Module_ID);
        }

        /// <summary>
        /// 根据权限ID获得岗位信息
        /// </summary>
        public DataTable PowerGetPostionByPower(string Power_ID)
        {
            return db.PowerGetPostionByPower(Power_ID);
        }

        /// <summary>
        /// 根据岗位ID获得权限
        /// </summary>
        public DataTable PowerGetInfoByPositionID(string Position_ID)
        {
            return db.PowerGetInfoByPositionID(Position_ID);
        }

        /// <summary>
        /// 添加权限到岗位
        /// </summary>
        public void PowerAddByPositionID(string Position_ID, string PowerStr)
        {
            // PowerStr is forwarded as one string; PowerDA defines how it lists the permissions.
            db.PowerAddByPositionID(Position_ID, PowerStr);
        }

        /// <summary>
        /// 添加权限到岗位
        /// </summary>
        public void PowerAddByPositionIDForTreeview(string Position_ID, string PowerStr, string Module_ID)
        {
            db.PowerAddByPositionIDForTreeview(Position_ID, PowerStr, Module_ID);
        }

        /// <summary>
        /// 获取当前用户有没有某个权限
        /// </summary>
        public bool GetPowerByStaffID(string Power_No)
        {
            bool operater = false;

            // With no staff id in the session, the check answers false without querying the
            // database.
            if (System.Web.HttpContext.Current.Session["Staff_ID"] == null)
                return false;

            string sStaffID = System.Web.HttpContext.Current.Session["Staff_ID"].ToString();
            DataTable dt = db.GetPowerByStaffID(sStaffID);

            if (dt.Rows.Count > 0)
            {
                // The loop does not stop at a match, so duplicate rows are harmless; the result is
                // true if any row's Power_No equals the argument exactly, case included.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Power_No"].ToString() == Power_No)
                    {
                        operater = true;
                    }
                }
            }

            return operater;
        }

        /// <summary>
        /// 获取当前人员所有权限
        /// </summary>
        public DataTable GetPowerByStaffID()
        {
            // Starts as an empty table with no columns and is returned as is when the session
            // holds no staff id, so callers should test Rows.Count rather than read columns.
            DataTable dt = new DataTable();
            string sStaffID = string.Empty;

            if (System.Web.HttpContext.Current.Session["Staff_ID"] != null)
            {
                sStaffID = System.Web.HttpContext.Current.Session["Staff_ID"].ToString();
                dt = db.GetPowerByStaffID(sStaffID);
            }

            return dt;
        }

        /// <summary>  
        /// 获取所有的用户权限  
        /// </summary>
        public DataTable UserTypeGetAll()
        {
            return db.UserTypeGetAll();
        }
    }
}
