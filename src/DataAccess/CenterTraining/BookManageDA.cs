/*
 * Keeps the enterprise's book catalogue in BookManage, where one row holds both the book's details
 * and its current loan (State, OutName, OutTime, BackTime). Each insert gets a new Guid gID.
 * Catalogue edits and deletes match on book number (BookID) within the enterprise, while loan
 * updates and GetBookManage use gID. The three SearchBook overloads all go through one private
 * Search that passes "" for unused filters so those filters match everything.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining
{
    /// <summary>
    /// 图书管理 数据访问类：BookID 为书号，gID 为记录键；借阅情况记在书上（State、OutName、OutTime、BackTime）
    /// </summary>
    public class BookManageDA
    {
        public DataTable GetAllBook(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from BookManage where Enterprise_ID=@Enterprise_ID order by BookID", "@Enterprise_ID", Enterprise_ID);
        }

        public void DeleteBookByID(string ID, string Enterprise_ID)
        {
            // Matches on BookID, not gID, so every row in the enterprise with that book number is
            // deleted.
            SQLHelper.ExecuteNonQuery("delete from BookManage where BookID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        public void AddBookinfo(string BookID, string BookName, string BookSort, string BookAuthor, string Nationality, string Remark, string Enterprise_ID, string gStaff_ID)
        {
            // Every call writes a fresh Guid as gID, so adding the same BookID twice gives two
            // rows; gStaff_ID is stored in the Staff_ID column.
            SQLHelper.Save("BookManage", null, true, "gID,BookID,BookName,BookSort,BookAuthor,Nationality,Remark,Enterprise_ID,Staff_ID".Split(','),
                Guid.NewGuid(), BookID, BookName, BookSort, BookAuthor, Nationality, Remark, Enterprise_ID, gStaff_ID);
        }

        public DataTable GetBookById(string ID, string Enterprise_ID)
        {
            // Can return several rows when a BookID repeats; GetBookManage below looks up a single
            // record by gID instead.
            return SQLHelper.ExecuteDataTable("select * from BookManage where BookID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        public DataTable GetBookManage(string ID, string Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from BookManage where gID=@ID and Enterprise_ID=@Enterprise_ID", "@ID", ID, "@Enterprise_ID", Enterprise_ID);
        }

        public void EditBookInfoByID(string BookID, string BookName, string BookSort, string BookAuthor, string Nationality, string Enterprise_ID, string gStaff_ID, string Remark)
        {
            // Keyed by BookID and Enterprise_ID like the delete, so all rows with that book number
            // change. The loan fields and gID are left as they are.
            SQLHelper.ExecuteNonQuery("update BookManage set BookName=@BookName,BookSort=@BookSort,BookAuthor=@BookAuthor,Nationality=@Nationality,Staff_ID=@Staff_ID,Remark=@Remark where BookID=@BookID and Enterprise_ID=@Enterprise_ID",
                "@BookID", BookID, "@BookName", BookName, "@BookSort", BookSort, "@BookAuthor", BookAuthor, "@Nationality", Nationality,
                "@Enterprise_ID", Enterprise_ID, "@Staff_ID", gStaff_ID, "@Remark", Remark);
        }

        /// <summary>
        /// 按书号、书名、状态、借出日期区间、借阅人查询
        /// </summary>
        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID, string State, string OutTimeB, string OutTimeE, string OutName)
        {
            return Search(BookID, BookName, Enterprise_ID, State, OutTimeB, OutTimeE, OutName, "", "");
        }

        /// <summary>
        /// 按书号、书名、类别、作者查询
        /// </summary>
        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID, string BookSort, string BookAuthor)
        {
            return Search(BookID, BookName, Enterprise_ID, "", "", "", "", BookSort, BookAuthor);
        }

        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID, string State)
        {
            return Search(BookID, BookName, Enterprise_ID, State, "", "", "", "", "");
        }

        /// <summary>
        /// 空条件不限
        /// </summary>
        private static DataTable Search(string BookID, string BookName, string Enterprise_ID, string State, string OutTimeB, string OutTimeE, string OutName, string BookSort, string BookAuthor)
        {
            // Each text filter is a substring LIKE on an ifnull'd column: "" matches every row,
            // including nulls, while a non-empty filter drops rows whose column is null. State ""
            // skips the state test, and the OutTime range clause comes from SQLHelper.DateBetween
            // with @OutTimeB and @OutTimeE bound below. Example: SearchBook("", "", e, "B") leaves
            // every other filter at "", so it returns only enterprise e's rows in state B.
            return SQLHelper.ExecuteDataTable("select * from BookManage where Enterprise_ID=@Enterprise_ID and ifnull(BookID,'') like '%'||@BookID||'%' and ifnull(BookName,'') like '%'||@BookName||'%'"
                + " and (@State='' or State=@State)" + SQLHelper.DateBetween("OutTime", "@OutTimeB", "@OutTimeE")
                + " and ifnull(OutName,'') like '%'||@OutName||'%' and ifnull(BookSort,'') like '%'||@BookSort||'%' and ifnull(BookAuthor,'') like '%'||@BookAuthor||'%' order by BookID",
                "@BookID", BookID ?? "", "@BookName", BookName ?? "", "@Enterprise_ID", Enterprise_ID, "@State", State ?? "", "@OutTimeB", OutTimeB ?? "", "@OutTimeE", OutTimeE ?? "",
                "@OutName", OutName ?? "", "@BookSort", BookSort ?? "", "@BookAuthor", BookAuthor ?? "");
        }

        /// <summary>
        /// 修改借阅情况
        /// </summary>
        public void UpdateBookManage(string gID, string State, string name, string OutTime, string BackTime, string Remark, string Enterprise_ID)
        {
            // The name argument is stored as OutName. All four loan fields and Remark are
            // overwritten together, so any field not meant to change must be passed with its
            // current value.
            SQLHelper.ExecuteNonQuery("update BookManage set State=@State,OutName=@OutName,OutTime=@OutTime,BackTime=@BackTime,Remark=@Remark where gID=@gID and Enterprise_ID=@Enterprise_ID",
                "@gID", gID, "@State", State, "@OutName", name, "@OutTime", OutTime, "@BackTime", BackTime, "@Remark", Remark, "@Enterprise_ID", Enterprise_ID);
        }
    }
}
