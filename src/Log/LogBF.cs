/*
 * Writes one row into the Log table through SQLHelper, holding the three given texts and the
 * moment of the call; nothing is read back.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess;

namespace Quavador.BraroVan.DradeVio.Log
{
    /// <summary>
    /// 日志记录
    /// </summary>
    public class LogBF
    {
        /// <summary>
        /// 写一条日志，记下写入时间
        /// </summary>
        public void AddLog(string LogType, string Title, string Body)
        {
            // LogTime is local time.
            SQLHelper.ExecuteNonQuery("insert into Log(LogType,Title,Body,LogTime) values(@LogType,@Title,@Body,@LogTime)",
                "@LogType", LogType, "@Title", Title, "@Body", Body, "@LogTime", DateTime.Now);
        }
    }
}
