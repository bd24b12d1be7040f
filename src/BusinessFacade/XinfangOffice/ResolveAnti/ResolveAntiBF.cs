/*
 * Wraps ResolveAntiDA for dispute-resolution records. It forwards searches, adds, edits, state
 * changes, deletes and staff lookups, and returns the DataTables from it unchanged. All calls go
 * through the single da field, which is created with each ResolveAntiBF instance. Every method
 * catches and rethrows the same exception object, so data-layer failures reach the caller with
 * their original type and message.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.XinfangOffice.ResolveAnti;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.XinfangOffice.ResolveAnti
{
    public class ResolveAntiBF
    {
        private ResolveAntiDA da = new ResolveAntiDA();
        /// <summary>
        /// State and both dates are strings handed over unparsed, with no conversion or range check
        /// done here.
        /// </summary>
        public DataTable SearchResolveAnti(string Question, string State, string SDate, string EDate, int Enterprise_ID)
        {
            try
            {
                return da.SearchResolveAnti(Question, State, SDate, EDate, Enterprise_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }

        /// <summary>
        /// Unlike EditDissension, adding also carries the creation date, creator, examiner and an
        /// integer State, so the caller fixes the record's initial state here.
        /// </summary>
        public void AddDissension(string Unit, string Time, string Question, string Result, string BZ, int Enterprise_ID, DateTime CreateDate, Guid CreateStaffID, Guid ExamineStaffID, int State)
        {
            try
            {
                da.AddDissension(Unit, Time, Question, Result, BZ, Enterprise_ID, CreateDate, CreateStaffID, ExamineStaffID, State);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }
        /// <summary>
        /// The record is identified by the string ID together with Enterprise_ID, the same pair
        /// GetDissensionById and DeleteAssetsByID use.
        /// </summary>
        public void EditDissension(string ID, string Unit, string Time, string Question, string Result, string BZ, int Enterprise_ID)
        {
            try
            {
                da.EditDissension(ID, Unit, Time, Question, Result, BZ, Enterprise_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }

        public DataTable GetDissensionById(string ID, int Enterprise_ID)
        {
            try
            {
                return da.GetDissensionById(ID, Enterprise_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }

        /// <summary>
        /// Staff_ID is passed through as a string, while AddDissension takes staff IDs as Guid.
        /// </summary>
        public DataTable GetAllDissension(int Enterprise_ID, string Staff_ID)
        {
            try
            {
                return da.GetAllDissension(Enterprise_ID, Staff_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }

        public DataTable GetDissensionByState(int Enterprise_ID, int State, string Staff_ID)
        {
            try
            {
                return da.GetDissensionByState(Enterprise_ID, State, Staff_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }
        public void AddStaffByType(string StaffID, int Enterprise_ID)
        {
            try
            {
                da.AddStaffByType(StaffID, Enterprise_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }
        /// <summary>
        /// StateId is a string here, while AddDissension and GetDissensionByState take State as an
        /// int.
        /// </summary>
        public void ChangeState(string ID, int Enterprise_ID, string StateId)
        {
            try
            {
                da.ChangeState(ID, Enterprise_ID, StateId);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }
        public void DeleteAssetsByID(string ID, int Enterprise_ID)
        {
            try
            {
                da.DeleteAssetsByID(ID, Enterprise_ID);
            }
            catch (Exception Err)
            {
                throw Err;
            }
        }
        /// <summary>
        /// 获取所有人员
        /// </summary>
        public DataTable GetAllStaff(int Enterprise_ID)
        {
            // dt holds the DA result only so that it can be returned after the try block.
            DataTable dt;
            try
            {
                dt = da.GetAllStaff(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
    }
}
