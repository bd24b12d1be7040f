/*
 * Wraps AdjunctDA so attachment rows can be added, removed one at a time or by group, and read.
 * Each method calls the data layer inside a try block whose catch rethrows the caught exception,
 * so callers get the same exception type the data layer raised. A single key identifies one
 * attachment, and AdjunctID groups several attachments so they can be read or deleted together.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining
{
    public class AdjunctBF
    {
        #region 附件 操作

        /// <summary>
        /// Created along with the facade and used by every method, so each facade instance keeps
        /// one data-access object.
        /// </summary>
        AdjunctDA da = new AdjunctDA();

        public void AddAdjunct(string RandomName, string AdjunctID, string TrueName)
        {
            try
            {
                da.AddAdjunct(RandomName, AdjunctID, TrueName);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        public void DelSingleAdjunct(string CenterTrainingKey)
        {
            try
            {
                da.DelSingleAdjunct(CenterTrainingKey);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Removes every attachment sharing this group key, whereas DelSingleAdjunct removes only
        /// the one row selected by its key.
        /// </summary>
        public void DelAllByAdjunctID(string AdjunctID)
        {
            try
            {
                da.DelAllByAdjunctID(AdjunctID);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// The result is assigned only when the data call succeeds; on failure the catch rethrows,
        /// so the unassigned local is never returned.
        /// </summary>
        public DataTable GetAllAdjunctID(string AdjunctID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllAdjunctID(AdjunctID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dt;
        }

        public DataTable GetSingleAdjunct(string CenterTrainingKey)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingleAdjunct(CenterTrainingKey);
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
