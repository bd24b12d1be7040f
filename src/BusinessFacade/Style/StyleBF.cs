/*
 * Forwards main-style and sub-style operations to a StyleDA instance: listing, fetching, adding,
 * renaming and deleting. Sub-styles are addressed by MainId together with SubId. Only
 * DeleteMainStyle, UpdateMainStyle and GetMainStyleById wrap their call in try/catch and rethrow;
 * the others call straight through, which gives callers the same behaviour.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.Style;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.Style
{
    /// <summary>
    /// StyleBF 的摘要说明。
    /// </summary>
    public class StyleBF
    {

        /// <summary>
        /// Uses the da field declared at the bottom of the class; field initializers run before the
        /// constructor body whatever their position in the source, so da is set before any method
        /// can run.
        /// </summary>
        public DataTable GetStyleAll()
        {
            return da.GetStyleAll();
        }
        public DataTable GetSubStyleById(int MainId)
        {
            return da.GetSubStyleById(MainId);
        }
        /// <summary>
        /// A single sub-style is keyed by both MainId and SubId, and the save and delete calls
        /// below use the same pair.
        /// </summary>
        public DataTable GetSubStyleBySid(int MainId, int SubId)
        {
            return da.GetSubStyleBySid(MainId, SubId);
        }
        public void SaveSubStyleById(int MainId, int SubId, string Name)
        {
            da.SaveSubStyleById(MainId, SubId, Name);
        }
        public void DeleteSubStyleById(int MainId, int SubId)
        {
            da.DeleteSubStyleById(MainId, SubId);
        }
        public void AddSubStyleByName(int MainId, string Name)
        {
            da.AddSubStyleByName(MainId, Name);
        }
        /// <summary>
        /// Takes no id, and the new main style's id is not returned to the caller.
        /// </summary>
        public void AddMainStyleByName(string Name)
        {
            da.AddMainStyleByName(Name);
        }
        /// <summary>
        /// 删除主类
        /// </summary>
        /// <param name="Id">主类的ID</param>
        public void DeleteMainStyle(int Id)
        {
            try
            {
                // Deletes only through this one call; nothing in this class removes the sub-styles
                // that share this MainId first.
                da.DeleteMainStyle(Id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更改主类信息
        /// </summary>
        /// <param name="Id">主类的ID</param>
        /// <param name="Name">主类的名字</param>
        public void UpdateMainStyle(int Id,string Name)
        {
            try
            {
                da.UpdateMainStyle(Id, Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据主类的ID查询主类
        /// </summary>
        /// <param name="Id">主类的ID</param>
        /// <returns>返回数据集DataTable</returns>

        public DataTable GetMainStyleById(int Id)
        {
            DataTable dt;
            try
            {
                // The DataTable is left unassigned until the data call returns; definite
                // assignment holds because the catch always rethrows.
                dt = da.GetMainStyleById(Id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Placed after the methods but initialised at construction, before the empty constructor
        /// body runs.
        /// </summary>
        private StyleDA da = new StyleDA();
        public StyleBF()
        {
        }
    }
}
