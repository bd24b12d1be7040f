/*
 * Reads and writes per-enterprise image records, keyed by an enterprise ID and an int type,
 * through one DesktopImageDA created by the constructor. Every method forwards its arguments to
 * the DesktopImageDA method of the same name; only GetImages wraps the call in try/catch, which
 * throws the caught exception again, so failures reach callers either way.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Right;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Right
{
    public class DesktopImageBF
    {
        private DesktopImageDA da;
        public DesktopImageBF()
        {
            da = new DesktopImageDA();
        }
        /// <summary>
        /// 更改Logo，Banner的图片路径
        /// </summary>
        /// <param name="image_id"></param>
        /// <param name="imagename"></param>
        /// <param name="imagepath"></param>
        /// <param name="enterprise_id"></param>
        public void UpdateImage(string image_id, string imagename, string imagepath, DateTime updatetime, int enterprise_id, int type)
        {
            // image_id is a string and type an int; updatetime comes from the caller rather than
            // from the clock here.
            da.UpdateImage(image_id, imagename, imagepath, updatetime, enterprise_id, type);
        }
        /// <summary>
        /// 根据Enterprise_ID和type删除图片路径
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <param name="Type"></param>
        public void DeleteImage(int Enterprise_ID, int Type)
        {
            da.DeleteImage(Enterprise_ID, Type);
        }
        /// <summary>
        /// 根据Enterpriseid来检查是否有这类型的记录
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable CheckImage(int Enterprise_ID, int Type)
        {
            // Returns rows rather than a bool, so callers test the row count themselves.
            return da.CheckImage(Enterprise_ID, Type);
        }
        /// <summary>
        /// 通过Enterpriseid获取图片
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Enterprise_ID"></param>
        public DataTable GetSingleImage(int Enterprise_ID, int Type)
        {
            return da.GetSingleImage(Enterprise_ID, Type);
        }
        #region 回取图片路径
        /// <summary>
        /// 回取图片路径
        /// </summary>
        /// <returns>图片表</returns>
        public DataTable GetImages(int Enterprise_ID)
        {
            try
            {
                return da.GetImages(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

    }
}
