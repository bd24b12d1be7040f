/*
 * Forwards meal ticket adds, deletes and queries to a TicketMealManageDA created in the
 * constructor, rethrowing any exception as caught. The query methods start from an empty DataTable
 * that is replaced by the call's result, so on success callers get exactly what TicketMealManageDA
 * returns.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TicketMealManage;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TicketMealManage
{
    public class TicketMealManageBF
    {
        private TicketMealManageDA da;

        public TicketMealManageBF()
        {
            this.da = new TicketMealManageDA();
        }
        public void AddTicketMeal(string StaffID, int Enterprise_ID,string TicketName, int Number, DateTime DateTime, string Type)
        {
            try
            {
                // StaffID, Enterprise_ID and the DateTime all come from the caller. Nothing is
                // read from the session or the clock here.
                da.AddTicketMeal(StaffID,Enterprise_ID,TicketName, Number, DateTime, Type);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void DelTicketMeal(string ID)
        {
            try
            {
                da.DelTicketMeal(ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public DataTable GetAllTicketMeal(int Enterprise_ID, string Type)
        {
            DataTable dt = new DataTable();
            try
            {
                // Type filters the list together with Enterprise_ID. GetSingleTicketMeal below
                // takes only a string ID, with no enterprise scope.
                dt = da.GetAllTicketMeal(Enterprise_ID, Type);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        public DataTable GetSingleTicketMeal(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleTicketMeal(ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        public DataTable GatherTicketInfo(string Type, string StrDateTime, string EndDateTime, int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // The date range arrives as two unparsed strings. Type comes first here, but last
                // in AddTicketMeal.
                dt = da.GatherTicketInfo(Type, StrDateTime, EndDateTime, Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
    }
}
