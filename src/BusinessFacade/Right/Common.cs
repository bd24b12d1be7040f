using System.Web;
using Quavador.BraroVan.DradeVio.Log;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
    #region 日志记录
    /// <summary>
    /// 日志记录
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="LogType">日志类型</param>
        /// <param name="Title">日志标题</param>
        /// <param name="Body">日志内容</param>
        public static void AddLog(string LogType,string Title, string Body)
        {
            // A new LogBF is built on every call, so this static helper keeps no state between log
            // entries.
            LogBF lbf = new LogBF();
            lbf.AddLog(LogType, Title, Body);
        }
    }
    #endregion
}
