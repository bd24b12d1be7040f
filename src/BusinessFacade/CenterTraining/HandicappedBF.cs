/*
 * Forwards employer-unit and job-posting operations to one UnitsDA instance, passing every
 * argument through unchanged and returning its DataTables. A unit form carries 24 fields, all
 * strings apart from the integer enterprise ID. Jobs are tied to a form: AddJobs takes the form ID
 * as a string, while the form lookups, job updates and deletes take Guid keys. Each call sits in a
 * try block whose catch rethrows the caught exception, so failures surface to the caller.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.UnitsDA;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining
{
    public class HandicappedBF
    {
        /// <summary>
        /// One data-access object per HandicappedBF instance, used by every method.
        /// </summary>
        UnitsDA da = new UnitsDA();
        /// <summary>
        /// AddUnits and UpdateUnits take the same 24 parameters in the same order; since nearly all
        /// are strings, swapped arguments still compile and are forwarded as passed.
        /// </summary>
        public void AddUnits(string FormId, string ID, string CreateDate, string UnitName, string Trade, string FictitiousPerson, string UnitKind, string Address, 
            string LinkMan, string LinkNum, string HandicappedKind, string HandicappeLevel, string EngageArea, string JobKink, string JobTerm,
            string StopTime, string Remark_A, string UnitSynopsis, string Remark_B, string DisposalEnd, string Booker, string MakeOutMan,
            int Enterprise_ID, string Staff_ID)
        {
            try
            {
                da.AddUnits(FormId, ID, CreateDate, UnitName, Trade, FictitiousPerson, UnitKind, Address, LinkMan, LinkNum, HandicappedKind, HandicappeLevel,
                    EngageArea, JobKink, JobTerm, StopTime, Remark_A, UnitSynopsis, Remark_B, DisposalEnd, Booker, MakeOutMan, Enterprise_ID,Staff_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateUnits(string FormId, string ID, string CreateDate, string UnitName, string Trade, string FictitiousPerson, string UnitKind, string Address,
            string LinkMan, string LinkNum, string HandicappedKind, string HandicappeLevel, string EngageArea, string JobKink, string JobTerm,
            string StopTime, string Remark_A, string UnitSynopsis, string Remark_B, string DisposalEnd, string Booker, string MakeOutMan,
            int Enterprise_ID, string Staff_ID)
        {
            try
            {
                da.UpdateUnits(FormId, ID, CreateDate, UnitName, Trade, FictitiousPerson, UnitKind, Address, LinkMan, LinkNum, HandicappedKind, HandicappeLevel,
                    EngageArea, JobKink, JobTerm, StopTime, Remark_A, UnitSynopsis, Remark_B, DisposalEnd, Booker, MakeOutMan, Enterprise_ID, Staff_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FormId arrives as a string here, whereas GetByFormId and GetJobByFormId take it as a
        /// Guid.
        /// </summary>
        public void AddJobs(string FormId, string JobKind, string Num, string Sex, string AgeBound, string BottomEmolument, string StudyDegree, string Technology, string Others)
        {
            try
            {
                da.AddJobs(FormId ,JobKind ,Num ,Sex ,AgeBound ,BottomEmolument ,StudyDegree ,Technology ,Others);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到单位基本信息
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="FormId"></param>
        /// <returns></returns>
        public DataTable GetByFormId(int Enterprise_ID,Guid FormId)
        {
            // The empty table is replaced by the data layer's result on success; if the call
            // throws, nothing is returned.
            DataTable dt = new DataTable();

            try
            {
                dt = da.GetByFormId(Enterprise_ID ,FormId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        public DataTable GetJobByFormId(Guid FormId)
        {
            DataTable dt = new DataTable();

            try
            {
                dt = da.GetJobByFormId(FormId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// A job is updated by its own Guid, not by its form ID.
        /// </summary>
        public void UpdateJobs(Guid JobID, string JobKind, string Num, string Sex, string AgeBound,string BottomEmolument, string StudyDegree, string Technology, string Others)
        {
            try
            {
                da.UpdateJobs(JobID, JobKind, Num, Sex, AgeBound, BottomEmolument, StudyDegree, Technology, Others);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteHandicappedUnits(Guid FormId)
        {
            try
            {
                // Deletion is keyed by the form Guid only, with no enterprise ID passed.
                da.DeleteHandicappedUnits(FormId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetAllHandicappedUnits(int Enterprise_ID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Lists every unit for one enterprise; the table comes straight from the data
                // layer.
                dt = da.GetAllHandicappedUnits(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 组合查询
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="ID"></param>
        /// <param name="SDate"></param>
        /// <param name="EDate"></param>
        /// <param name="UnitName"></param>
        /// <returns></returns>
        public DataTable GetAllSearch(int Enterprise_ID, string ID, string SDate, string EDate, string UnitName)
        {
            DataTable dt = new DataTable();

            try
            {
                // All five filters go through as given, with dates as strings, so this method sets
                // no rule for empty values or date formats.
                dt = da.GetAllSearch(Enterprise_ID ,ID ,SDate,EDate,UnitName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        public DataTable GetByID(string ID)
        {
            DataTable dt = new DataTable();

            try
            {
                // Looks up by the string ID with no enterprise filter, unlike GetByFormId.
                dt = da.GetByID(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
    }
}
