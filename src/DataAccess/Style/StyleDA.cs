/*
 * Reads and writes the two-level style lists: Style rows, and the SubStyle rows under them keyed
 * by MainId and SubId. Each method makes one SQLHelper call.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.Style
{
    /// <summary>
    /// 样式及子样式 数据访问类
    /// </summary>
    public class StyleDA
    {
        public DataTable GetStyleAll()
        {
            return SQLHelper.ExecuteDataTable("select * from Style order by Id");
        }

        public DataTable GetSubStyleById(int MainId)
        {
            // Sub styles of one main style, ordered by SubId; an unknown MainId gives an empty
            // table.
            return SQLHelper.ExecuteDataTable("select * from SubStyle where MainId=@MainId order by SubId", "@MainId", MainId);
        }

        public DataTable GetSubStyleBySid(int MainId, int SubId)
        {
            return SQLHelper.ExecuteDataTable("select * from SubStyle where MainId=@MainId and SubId=@SubId", "@MainId", MainId, "@SubId", SubId);
        }

        public void SaveSubStyleById(int MainId, int SubId, string Name)
        {
            // A sub style is identified by the pair MainId and SubId, so the update and the delete
            // both filter on the pair.
            SQLHelper.ExecuteNonQuery("update SubStyle set Name=@Name where MainId=@MainId and SubId=@SubId", "@MainId", MainId, "@SubId", SubId, "@Name", Name);
        }

        public void DeleteSubStyleById(int MainId, int SubId)
        {
            SQLHelper.ExecuteNonQuery("delete from SubStyle where MainId=@MainId and SubId=@SubId", "@MainId", MainId, "@SubId", SubId);
        }

        public void AddSubStyleByName(int MainId, string Name)
        {
            // No SubId is supplied here; its value comes from the table definition.
            SQLHelper.ExecuteNonQuery("insert into SubStyle(MainId,Name) values(@MainId,@Name)", "@MainId", MainId, "@Name", Name);
        }

        public void AddMainStyleByName(string Name)
        {
            SQLHelper.ExecuteNonQuery("insert into Style(Name) values(@Name)", "@Name", Name);
        }

        public void DeleteMainStyle(int Id)
        {
            SQLHelper.ExecuteNonQuery("delete from Style where Id=@Id", "@Id", Id);
        }

        public void UpdateMainStyle(int Id, string Name)
        {
            SQLHelper.ExecuteNonQuery("update Style set Name=@Name where Id=@Id", "@Id", Id, "@Name", Name);
        }

        public DataTable GetMainStyleById(int Id)
        {
            return SQLHelper.ExecuteDataTable("select * from Style where Id=@Id", "@Id", Id);
        }
    }
}
