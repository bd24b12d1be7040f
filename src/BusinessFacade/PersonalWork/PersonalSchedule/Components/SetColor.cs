/*
 * Picks a background colour for a schedule row from its time and row index.
 */
using System;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components
{
    public class SetColor
    {
        public SetColor()
        {            
        }

        public static string SetBGColor(int row, DateTime dt)
        {
            String strReturn;           

            // The window starts at the date part of dt joined to ScheduleWorkSiestaTime[0] and
            // ends at the same date joined to [1]. The start is included and the end excluded. A
            // time inside the window gets "#F7EFE6" whatever the row. Otherwise even rows get
            // "#F2F5F9" and odd rows get "#DEE6EF"; for example, row 3 outside the window gives
            // "#DEE6EF".
            if ( dt >= Convert.ToDateTime(dt.ToString("yyyy-MM-dd") + " " + TimeInterval.ScheduleWorkSiestaTime[0]) &&
                dt < Convert.ToDateTime(dt.ToString("yyyy-MM-dd") + " " + TimeInterval.ScheduleWorkSiestaTime[1])
                )
                strReturn = "#F7EFE6";               
            else if ( row % 2 == 0 )
                strReturn = "#F2F5F9";            
            else
                strReturn = "#DEE6EF";
            
            return strReturn;                                                    
        }
    }
}
