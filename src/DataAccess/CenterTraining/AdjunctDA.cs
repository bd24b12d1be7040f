/*
 * Keeps attachments of training-centre records in CenterAdjunct. Each row holds its own
 * CenterTrainingKey and the AdjunctID of the record it belongs to. Adding goes through
 * SQLHelper.Save, single-row reads and deletes go through CentreRecordSql by CenterTrainingKey,
 * and whole-record reads and deletes are plain SQL on AdjunctID.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 培训中心附件 数据访问类：AdjunctID 是附件所属记录，CenterTrainingKey 是附件自己的键
    /// </summary>
    public class AdjunctDA
    {
        public void AddAdjunct(string RandomName, string AdjunctID, string TrueName)
        {
            // The column names split from one string are matched by position to the values, and
            // the key is a new Guid on each call.
            SQLHelper.Save("CenterAdjunct", null, true, "CenterTrainingKey,AdjunctID,RandomName,TrueName".Split(','), Guid.NewGuid(), AdjunctID, RandomName, TrueName);
        }

        public void DelSingleAdjunct(string CenterTrainingKey)
        {
            CentreRecordSql.Del("CenterAdjunct", "CenterTrainingKey", CenterTrainingKey);
        }

        public void DelAllByAdjunctID(string AdjunctID)
        {
            SQLHelper.ExecuteNonQuery("delete from CenterAdjunct where AdjunctID=@ID", "@ID", AdjunctID);
        }

        public DataTable GetAllAdjunctID(string AdjunctID)
        {
            return SQLHelper.ExecuteDataTable("select * from CenterAdjunct where AdjunctID=@ID order by TrueName", "@ID", AdjunctID);
        }

        public DataTable GetSingleAdjunct(string CenterTrainingKey)
        {
            return CentreRecordSql.Single("CenterAdjunct", "CenterTrainingKey", CenterTrainingKey);
        }
    }
}
