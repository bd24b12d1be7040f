/*
 * Routes book catalogue and lending requests to a BookManageDA created with the object. Every data
 * method wraps its single call in a try/catch that rethrows the caught exception, so failures
 * reach the caller as thrown. Enterprise_ID arrives as a string throughout. GetAllBook alone
 * converts it to int before the call, and the rest forward it as text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining
{
    public class BookManageBF
    {
        /// <summary>
        /// Shared by all calls on one instance. The empty constructor adds nothing beyond this
        /// initializer.
        /// </summary>
        BookManageDA da = new BookManageDA();
        public BookManageBF()
        { 
        }

        //返回所有书籍的信息
        public DataTable GetAllBook(string Enterprise_ID)
        {
            try
            {
                // Convert.ToInt32 turns "12" into 12, returns 0 for a null string, and throws
                // FormatException for text such as "abc", which the catch passes on to the caller.
                return da.GetAllBook(Convert.ToInt32(Enterprise_ID));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //删除书籍信息
        public void DeleteBookByID(string ID, string Enterprise_ID)
        {
            try
            {
                da.DeleteBookByID(ID, Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //添加书籍
        public void AddBookinfo(string BookID, string BookName, string BookSort, string BookAuthor,
            string Nationality, string Remark, string Enterprise_ID, string gStaff_ID)
        {
            try
            {
                
                // BookID comes from the caller, so no ID is generated here.
                da.AddBookinfo(BookID, BookName, BookSort, BookAuthor, Nationality, Remark, 
                    Enterprise_ID, gStaff_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //根据ID返回书籍信息
        public DataTable GetBookById(string ID, string Enterprise_ID)
        {
            try
            {
                return da.GetBookById(ID, Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //根据gID查询书籍详情
        public DataTable GetBookManage(string ID, string Enterprise_ID)
        {
            try
            {
                return da.GetBookManage(ID, Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //修改书籍信息
        public void EditBookInfoByID(string BookID, string BookName, string BookSort, string BookAuthor,
            string Nationality, string Enterprise_ID, string gStaff_ID, string Remark)
        {
            try
            {
                // The parameter order differs from AddBookinfo: Remark is last here but comes
                // before Enterprise_ID there. All parameters are strings, so a misordered call
                // still compiles.
                da.EditBookInfoByID(BookID, BookName, BookSort, BookAuthor,
            Nationality, Enterprise_ID, gStaff_ID, Remark);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //查询书籍
        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID, string State,
            string OutTimeB, string OutTimeE, string OutName)
        {
            // The empty table is only a starting value. On success it is replaced by whatever
            // SearchBook returns (a null result is passed on as null), and on failure the catch
            // rethrows, so the empty table never reaches the caller.
            DataTable table = new DataTable();
            try
            {
                table = da.SearchBook( BookID,  BookName,  Enterprise_ID,  State, OutTimeB, OutTimeE,  OutName);
            }
            catch (Exception e)
            {
                throw e;
            }
            return table;
        }
        //按类型查询书籍
        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID, 
            string BookSort, string BookAuthor)
        {
            try
            {
                // The three SearchBook overloads differ only by how many strings they take. Four
                // selects the State filter, five the BookSort and BookAuthor filter, and seven
                // adds lending dates and OutName to State.
                return da.SearchBook(BookID, BookName, Enterprise_ID, BookSort, BookAuthor);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //根据状态查询书籍
        public DataTable SearchBook(string BookID, string BookName, string Enterprise_ID,
            string State )
        {
            try
            {
                return da.SearchBook(BookID, BookName, Enterprise_ID, State);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //修改书籍借阅信息
        public void UpdateBookManage(string gID, string State, string name, string OutTime, 
            string BackTime, string Remark, string Enterprise_ID)
        {
            try
            {
                // OutTime and BackTime are strings forwarded unparsed. The record is identified by
                // gID together with Enterprise_ID.
                da.UpdateBookManage(gID, State, name, OutTime,
            BackTime, Remark, Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
