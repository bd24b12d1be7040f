namespace Quavador.BraroVan.DradeVio.DataAccess
{
    /// <summary>
    /// 办公信息各模块共用的检索条件
    /// </summary>
    internal static class OfficeInfoSql
    {
        /// <summary>
        /// 日期列在 start 与 end 两个参数之间（含），空的一端不限
        /// </summary>
        public static string Between(string column, string start = "@Start", string end = "@End")
        {
            return " and (" + start + "='' or date(" + column + ")>=date(" + start + ")) and (" + end + "='' or date(" + column + ")<=date(" + end + "))";
        }
    }
}
