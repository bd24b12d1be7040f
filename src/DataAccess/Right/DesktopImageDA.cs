/*
 * Writes desktop image rows through SQLHelper.Replace, and reads or deletes them by enterprise and
 * type.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Right
{
    /// <summary>
    /// 桌面图片 数据访问类：每个单位每种类型一张
    /// </summary>
    public class DesktopImageDA
    {
        /// <summary>
        /// 保存单位某类型的图片，已有的被替换
        /// </summary>
        public void UpdateImage(string image_id, string imagename, string imagepath, DateTime updatetime, int enterprise_id, int type)
        {
            // Values are passed in the same order as the column array, six of each.
            SQLHelper.Replace("DesktopImage", new[] { "Image_ID", "ImageName", "ImagePath", "UpdateTime", "Enterprise_ID", "Type" }, image_id, imagename, imagepath, updatetime, enterprise_id, type);
        }

        public void DeleteImage(int Enterprise_ID, int Type)
        {
            // Removes every row for the enterprise and type pair, whatever its Image_ID.
            SQLHelper.ExecuteNonQuery("delete from DesktopImage where Enterprise_ID=@Enterprise_ID and Type=@Type", "@Enterprise_ID", Enterprise_ID, "@Type", Type);
        }

        public DataTable CheckImage(int Enterprise_ID, int Type)
        {
            // Runs the same query as GetSingleImage; an empty table means nothing is stored for
            // that enterprise and type.
            return GetSingleImage(Enterprise_ID, Type);
        }

        public DataTable GetSingleImage(int Enterprise_ID, int Type)
        {
            return SQLHelper.ExecuteDataTable("select * from DesktopImage where Enterprise_ID=@Enterprise_ID and Type=@Type", "@Enterprise_ID", Enterprise_ID, "@Type", Type);
        }

        public DataTable GetImages(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from DesktopImage where Enterprise_ID=@Enterprise_ID order by Type", "@Enterprise_ID", Enterprise_ID);
        }
    }
}
