/*
 * Creates and looks up a unit's monthly dispute investigation sheet in DisputeInvestigation; the
 * sheet's I_ID is the value DisputeItem rows carry.
 */
using System;
using System.Data;
using Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.Model;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.BraroVanJTJOA.XinfangOffice.Dispute.DAL
{
    /// <summary>
    /// 月度矛盾纠纷排查表 数据访问类
    /// </summary>
    public class Investigation
    {
        public void Create(Guid I_ID, int unitID, DateTime reportDate)
        {
            SQLHelper.ExecuteNonQuery("insert into DisputeInvestigation(I_ID,UnitID,ReportDate) values(@I_ID,@UnitID,@ReportDate)", "@I_ID", I_ID, "@UnitID", unitID, "@ReportDate", reportDate);
        }

        /// <summary>
        /// 单位某年某月的排查表，没有时为 null
        /// </summary>
        public InvestigationInfo GetInves(int UnitID, int month, int year)
        {
            // strftime returns month and year as text such as '03'. The int cast turns that into 3
            // so it equals the month parameter 3, and the year is handled the same way.
            DataTable dt = SQLHelper.ExecuteDataTable("select * from DisputeInvestigation where UnitID=@UnitID and cast(strftime('%m',ReportDate) as int)=@Month and cast(strftime('%Y',ReportDate) as int)=@Year",
                "@UnitID", UnitID, "@Month", month, "@Year", year);
            // If several rows match the unit and month, only the first one returned is used.
            if (dt.Rows.Count == 0) return null;
            DataRow r = dt.Rows[0];
            return new InvestigationInfo { I_ID = (Guid)r["I_ID"], UnitID = Convert.ToInt32(r["UnitID"]), ReportDate = (DateTime)r["ReportDate"] };
        }
    }
}
