/*
 * Passes room payment work straight through to one RoomPaymentDA instance. That work is adding,
 * deleting, updating and reading payment info entries and payment records, plus reading and
 * updating a set of payment rate figures. Each RoomPaymentBF object creates its own data-access
 * object, and every method forwards its arguments unchanged and in the same order. No validation,
 * conversion or check of the link between a record's PayID and an info entry happens here, so any
 * such rule lives in the data layer. Each catch block rethrows the exception object it caught, so
 * the caller sees the data layer's exception type, and each query returns whatever table the data
 * layer yields.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.RoomPayment;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.RoomPayment
{
    public class RoomPaymentBF
    {
        #region Data operate
        /// <summary>
        /// Created once per facade instance and shared by every method below. Nothing here replaces
        /// or disposes it, so it lives as long as the facade does.
        /// </summary>
        private RoomPaymentDA da = new RoomPaymentDA();

        #region PaymentInfo
        /// <summary>
        /// Age, the parent fields and the begin date all arrive as strings and are forwarded
        /// unparsed, so any format check happens before this call or in the data layer. PayID is
        /// supplied by the caller and is not generated here.
        /// </summary>
        public void AddRoomPaymentInfo(string PayID, string PayName, int PaySex, string PayAge, string PayParentName, string PayParentPhone, string PayParentMobile, string PayParentAddress, string PayBeginDate, int PayState, int EnterPrise_ID)
        {
            try
            {
                da.AddRoomPaymentInfo(PayID, PayName, PaySex, PayAge, PayParentName, PayParentPhone, PayParentMobile, PayParentAddress, PayBeginDate, PayState, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// PayID ties the record to a payment info entry, but this method makes no call to confirm
        /// that entry exists. Rent amounts and dates stay strings, as in the info methods.
        /// </summary>
        public void AddRoomPaymentRecord(string RecordID, string SerialNo, int RecordLayout, string RecordRent, string RecordRoomNo, string RecordPaymentRent, string RecordPaymentDate, string RecordPaymentEndDate, int RecordState, string PayID, int EnterPrise_ID)
        {
            try
            {
                da.AddRoomPaymentRecord(RecordID, SerialNo, RecordLayout, RecordRent, RecordRoomNo, RecordPaymentRent, RecordPaymentDate, RecordPaymentEndDate, RecordState, PayID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Only the PayID reaches the data layer, and this facade makes no separate call for
        /// payment records that carry the same PayID.
        /// </summary>
        public void DelRoomPaymentInfo(string PayID)
        {
            try
            {
                da.DelRoomPaymentInfo(PayID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelRoomPaymentRecord(string RecordID)
        {
            try
            {
                da.DelRoomPaymentRecord(RecordID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same eleven arguments in the same order as AddRoomPaymentInfo, so caller code
        /// that builds one list can feed both.
        /// </summary>
        public void UpdateRoomPaymentInfo(string PayID, string PayName, int PaySex, string PayAge, string PayParentName, string PayParentPhone, string PayParentMobile, string PayParentAddress, string PayBeginDate, int PayState, int EnterPrise_ID)
        {
            try
            {
                da.UpdateRoomPaymentInfo(PayID, PayName, PaySex, PayAge, PayParentName, PayParentPhone, PayParentMobile, PayParentAddress, PayBeginDate, PayState, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpdateRoomPaymentRecord(string RecordID, string SerialNo, int RecordLayout, string RecordRent, string RecordRoomNo, string RecordPaymentRent, string RecordPaymentDate, string RecordPaymentEndDate, int RecordState, string PayID, int EnterPrise_ID)
        {
            try
            {
                da.UpdateRoomPaymentRecord(RecordID, SerialNo, RecordLayout, RecordRent, RecordRoomNo, RecordPaymentRent, RecordPaymentDate, RecordPaymentEndDate, RecordState, PayID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The assignment replaces the empty table created above, so a null from the data layer is
        /// returned as null rather than as an empty table.
        /// </summary>
        public DataTable GetAllRoomPaymentInfo(int EnterPrise_ID)
        {
            DataTable dt = new DataTable() ;
            try
            {
                dt = da.GetAllRoomPaymentInfo(EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllRoomPaymentRecord(int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllRoomPaymentRecord(EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Same shape as GetAllRoomPaymentRecord: one enterprise id goes in, and the data layer's
        /// table comes out.
        /// </summary>
        public DataTable GetAllRoomPaymentApprova(int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllRoomPaymentApprova(EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllReminder(int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllReminder(EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Looks up by PayID alone, with no EnterPrise_ID argument, unlike
        /// GetSingleRoomPaymentRecord below.
        /// </summary>
        public DataTable GetSingleRoomPaymentInfo(string PayID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleRoomPaymentInfo(PayID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleRoomPaymentRecord(string RecordID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleRoomPaymentRecord(RecordID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Differs from GetSingleRoomPaymentRecord only in dropping EnterPrise_ID; both forward
        /// RecordID unchanged to different data-access methods.
        /// </summary>
        public DataTable GetSinglePaymentRecord(string RecordID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSinglePaymentRecord(RecordID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Takes only a name string and passes no enterprise id. SearchRoomPayment below has the
        /// same signature but calls a different data-access method.
        /// </summary>
        public DataTable SearchRoomPaymentName(string PayName)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.SearchRoomPaymentName(PayName);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// RecordState is an int while RecordPaymentDate is a string. All four filters go to the
        /// data layer as given, with no defaults filled in for empty values.
        /// </summary>
        public DataTable SearchRoomPaymentRecord(string PayName, int RecordState, string RecordPaymentDate, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.SearchRoomPaymentRecord(PayName, RecordState, RecordPaymentDate, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable SearchRoomPayment(string PayName)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.SearchRoomPayment(PayName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion

        #region Payment

        /// <summary>
        /// Sixteen values in order: an ID, then host, eat and sum for day, week and month, then
        /// host, eat and sum for the C-prefixed day and week. Sums are forwarded as given and are
        /// not recomputed. For example, host 30 and eat 20 with sum 60 reach the data layer
        /// unchanged.
        /// </summary>
        public void UpdatePaymentInfo(int ID, decimal DayHost, decimal DayEat, decimal DaySum, decimal WeekHost, decimal WeekEat, decimal WeekSum, decimal MonthHost, decimal MonthEat, decimal MonthSum, decimal CDayHost, decimal CDayEat, decimal CDaySum, decimal CWeekHost, decimal CWeekEat, decimal CWeekSum)
        {
            try
            {
                da.UpdatePaymentInfo(ID, DayHost, DayEat, DaySum, WeekHost, WeekEat, WeekSum, MonthHost, MonthEat, MonthSum, CDayHost, CDayEat, CDaySum, CWeekHost, CWeekEat, CWeekSum);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Takes no enterprise id, unlike the room payment queries above.
        /// </summary>
        public DataTable GetAllPaymentInfo()
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllPaymentInfo();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #endregion
    }
}
