/*
 * Adds, updates, deletes, lists and searches daily log entries that record attendance counts and
 * notes for an enterprise, all through one DailyManageLogDA. Each method wraps its data call in a
 * try block whose catch rethrows the same exception. The read methods start with an empty
 * DataTable and then replace it with the data layer's result, so that first table is never
 * returned.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.DailyManageLog;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.DailyManageLog
{
	public class DailyManageLogBF
	{
		/// <summary>
		/// Created when the facade is constructed and used by every method in the class.
		/// </summary>
		DailyManageLogDA da = new DailyManageLogDA();
		public DailyManageLogBF()
		{
		
		}

        #region 业务日志_添加、修改、查询、删除、检索
        /// 业务日志_添加
        //添加
        public void Add(string CreateDate, string Recorder, int Turnout, int Absent, int Sum, string Ratio,
            string Remark, string AffairLog, int Enterprise_ID, string Staff_ID)
        {
            try
            {
                // Turnout, Absent, Sum and Ratio are passed exactly as given; nothing here derives
                // Sum or Ratio from the other counts, so the caller must supply values that agree.
                da.Add(CreateDate, Recorder, Turnout, Absent, Sum, Ratio,
             Remark, AffairLog, Enterprise_ID, Staff_ID);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }



        /// 业务日志_修改
        public void Update(Guid LogId,string CreateDate,string Recorder,int Turnout,int Absent,int Sum,string Ratio,
            string Remark,string AffairLog)
        {
            try
            {
                // LogId is a Guid here, but Delete and GetSingle take it as a string, so callers
                // convert between the two forms.
                da.Update(LogId,CreateDate,Recorder,Turnout,Absent,Sum,Ratio,
                  Remark,AffairLog);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// 业务日志_显示该企业所有信息
        public DataTable GetALL(int Enterprise_ID)
        {
            // This empty table is only a starting value; the assignment below replaces it with the
            // data layer's result.
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetALL(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }

        //删除
        public void Delete(string LogId)
        {
            try
            {
                da.Delete(LogId);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }


         //根据ID显示将要修改 DailyManageLog记录的数据
        public DataTable GetSingle(string LogId, int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Passes the enterprise along with the key, so the lookup is limited to that
                // enterprise.
                dt = da.GetSingle(LogId,Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }



        public DataTable SearhLog(string Recorder, string StartDate,string StopDate,int Enterprise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                // Recorder and both date bounds are strings passed through as given, and the
                // search is limited to the given enterprise.
                dt = da.SearhLog(Recorder,StartDate,StopDate,Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }
        #endregion
	}
}
