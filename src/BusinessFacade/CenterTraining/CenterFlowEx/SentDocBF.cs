/*
 * Exposes sent-document workflow operations over one SentDocDA instance created by the
 * constructor: documents, their attachments, flow steps, recipients, annotations, drafts and
 * statistics. Every public method other than the constructor forwards its arguments to the
 * SentDocDA method of the same name and returns whatever that method returns. Only AddPostil
 * changes an argument before forwarding it. Each call sits inside a try/catch that throws the
 * caught exception again, so a data-layer failure still reaches the caller, with nothing logged or
 * retried here. The class keeps no other state and enforces no order between calls such as
 * AddDocument, AddStep and SendDocument.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.CenterFlowEx;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.CenterFlowEx
{
    /// <summary>
    /// Each new instance builds its own SentDocDA, so two facades never share one; the instance
    /// holds no other data.
    /// </summary>
    public class SentDocBF
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced, so every method on one facade goes
        /// through the same SentDocDA object.
        /// </summary>
        private SentDocDA da;
        public SentDocBF()
        {
            da = new SentDocDA();
        }

        #region 获取附件列表

        /// <summary>
        /// 获取附件列表
        /// </summary>
        /// <param name="Doc_ID"></param>
        /// <returns></returns>
        public DataTable GetDocument(string Doc_ID)
        {
            // The local only carries the data-layer result to the return statement; a null or
            // empty table from SentDocDA is handed back as is, with no check here.
            DataTable dt;
            // An exception from the call is caught and thrown again, so the caller gets the same
            // exception object; no rollback or cleanup happens in this layer.
            try
            {
                dt = da.GetDocument(Doc_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取附近信息

        /// <summary>
        /// 获取附近信息
        /// </summary>
        /// <param name="File_ID"></param>
        /// <returns></returns>
        public DataTable GetOneFiles(string File_ID)
        {
            DataTable dt;
            try
            {
                // Takes a single file identifier rather than a document identifier; the shape of
                // the returned table is set entirely by SentDocDA.GetOneFiles.
                dt = da.GetOneFiles(File_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 删除附件信息

        /// <summary>
        /// 删除附件信息
        /// </summary>
        /// <param name="File_ID"></param>
        public void DelFiles(string File_ID)
        {
            try
            {
                // Returns void, so a caller learns nothing about how many rows were affected and
                // sees a failure only as an exception.
                da.DelFiles(File_ID);
            }
            catch (Exception ex) { throw ex; }

        }

        #endregion

        #region 获取附件列表

        /// <summary>
        /// 获取附件列表
        /// </summary>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public DataTable GetAllFiles(string DocID)
        {
            DataTable dt;
            try
            {
                // DocID is forwarded as given, including null or an empty string, since this layer
                // does no validation.
                dt = da.GetAllFiles(DocID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 添加附件

        /// <summary>
        /// 添加附件
        /// </summary>
        public void AddFiles(string File_ID, string Doc_ID, string FileName, int FileSize, string FilePath)
        {
            try
            {
                // File_ID comes from the caller rather than being generated here, and FileSize is
                // an int, so a size above int.MaxValue cannot be passed through this method.
                da.AddFiles(File_ID, Doc_ID, FileName, FileSize, FilePath);
            }
            catch (Exception ex) { throw ex; }

        }

        #endregion        

        #region 更新主文档表

        /// <summary>
        /// 更新文档表
        /// </summary>
        /// <param name="Doc_ID">文档ID</param>
        /// <param name="Step_ID">文档的步骤ID</param>
        /// <param name="Staff_ID">发文人ID</param>
        /// <param name="Doc_Status">文档状态（审阅中，转发）</param>
        /// <param name="IsRunning">文档运行状态（0：正常输出 1：暂时封存 2：作废）</param>
        /// <param name="Title">主题</param>
        /// <param name="DateTime">时间</param>
        public void UpdateDocument(string Doc_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, DateTime DateTime, string DocNo)
        {
            try
            {
                // Arguments go to the data layer in declaration order; Doc_Status and IsRunning
                // are adjacent ints, so swapping them at a call site would compile and pass each
                // value into the other's parameter.
                da.UpdateDocument(Doc_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, DateTime, DocNo);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 添加流程步骤表

        /// <summary>
        /// 添加流程步骤表
        /// </summary>
        /// <param name="Step_ID">文档步骤ID</param>
        /// <param name="StepName">步骤名称</param>
        /// <param name="Staff_IDStr">会签人名单</param>
        /// <param name="Doc_ID">文档ID</param>
        public void AddStep(int Step_ID, string Staff_ID, string StepName, string Staff_IDStr, string Doc_ID)
        {
            try
            {
                // Staff_ID and Staff_IDStr are both strings forwarded in declaration order; the
                // compiler cannot catch a call site that swaps them.
                da.AddStep(Step_ID, Staff_ID, StepName, Staff_IDStr, Doc_ID);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 添加文档

        /// <summary>
        /// 添加文档
        /// </summary>
        /// <param name="Doc_ID">文档ID</param>
        /// <param name="Step_ID">文档步骤ID</param>
        /// <param name="Staff_ID">发文人ID</param>
        /// <param name="Doc_Status">文档状态（审阅中，转发）</param>
        /// <param name="IsRunning">是否运行</param>
        /// <param name="Title">主题</param>
        /// <param name="DateTime">时间</param>
        public void AddDocument(string Doc_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, DateTime DateTime, string DocNo)
        {
            try
            {
                // Uses the same argument list and order as UpdateDocument; Doc_ID is passed
                // through rather than created here, so the caller chooses the identifier of a new
                // document.
                da.AddDocument(Doc_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, DateTime, DocNo);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 发送文档

        /// <summary>
        /// 发送文档
        /// </summary>
        /// <param name="Staff_ID">会签人名单</param>
        /// <param name="Doc_ID">文档ID</param>
        /// <param name="Step_ID">文档步骤ID</param>
        /// <param name="Order_ID">文档流程顺序（发、阅、出）</param>
        /// <param name="IsRunning">文档是否运行</param>
        public void SendDocument(string Doc_ID, string Staff_ID, int Step_ID, int Order_ID, int IsRunning)
        {
            try
            {
                // Step_ID, Order_ID and IsRunning are three ints forwarded in that order; because
                // a swap among them still compiles, call sites must follow this order exactly.
                da.SendDocument(Doc_ID, Staff_ID, Step_ID, Order_ID, IsRunning);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 统计步骤下的所有员工

        /// <summary>
        /// 统计步骤下的所有员工
        /// </summary>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public DataTable GetSumStepStaffByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSumStepStaffByDocID(DocID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region GetFunctionary（发文管理—获取主管领导）

        /// <summary>
        /// 发文管理—获取主管领导
        /// </summary>
        /// <returns>员工部门联系表</returns>
        public DataTable GetFunctionary(string Staff_ID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // Both the staff ID and the enterprise ID are forwarded unchanged; no default
                // enterprise is applied here.
                dt = da.GetFunctionary(Staff_ID, Enterprise_ID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region 获取我的草稿

        /// <summary>
        /// 获取我的草稿
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetMyDraft(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyDraft(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region 删除草稿

        /// <summary>
        /// 删除草稿
        /// </summary>
        /// <param name="Doc_ID"></param>
        public void DelDoc(string Doc_ID)
        {
            try
            {
                // Returns nothing, so the caller gets no indication of whether a draft with this
                // Doc_ID existed.
                da.DelDoc(Doc_ID);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 根据DocID获取StepID

        /// <summary>
        /// 根据DocID获取StepID
        /// </summary>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public int GetStepIDByDocID(string DocID)
        {
            // The int comes straight from SentDocDA.GetStepIDByDocID; this method adds no special
            // value or mapping for an unknown DocID.
            int StepID = 0;
            try
            {
                StepID = da.GetStepIDByDocID(DocID);
                return StepID;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获得该文档下的所有员工

        /// <summary>
        /// 获得该文档下的所有员工
        /// </summary>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public DataTable GetStaffByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStaffByDocID(DocID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取步骤下的批注

        /// <summary>
        /// 获取步骤下的批注
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetPostilByStepIDForShow(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                // Neither DocID nor StepID is range-checked here, so a negative or unknown StepID
                // reaches the data layer unchanged.
                dt = da.GetPostilByStepIDForShow(DocID, StepID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 收文退回（退回的时候选择退回步骤）

        /// <summary>
        /// 收文退回（退回的时候选择退回步骤）
        /// </summary>
        /// <returns></returns>
        public DataTable GetStepForBack(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                // The current DocID and StepID are forwarded as is; the rows returned are whatever
                // SentDocDA.GetStepForBack selects, with no filtering in this layer.
                dt = da.GetStepForBack(DocID, StepID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取我的常用语

        /// <summary>
        /// 获取我的常用语
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable Getshortcut(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.Getshortcut(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 添加批注

        /// <summary>
        /// 添加批注
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="StaffID"></param>
        /// <param name="PostilContent"></param>
        /// <param name="PostilType"></param>
        /// <param name="Type"></param>
        public void AddPostil(string DocID, string StaffID, string PostilContent, int PostilType, int Type)
        {
            try
            {
                // Only an exactly empty string gets a default text; null or whitespace-only
                // content is forwarded unchanged.
                if (PostilContent == "")
                {
                    // Type picks the default: 0 gives the agreement wording and any other value,
                    // for example 1 or -1, gives the disagreement wording. So content "" with Type
                    // 0 is stored as the agreement text, "" with Type 2 as the disagreement text,
                    // and non-empty content with any Type is stored as typed.
                    if (Type == 0)
                    {
                        PostilContent = "同意";
                    }
                    else
                    {
                        PostilContent = "不同意";
                    }
                }
                // Type is not forwarded, so it matters only when the content was empty; PostilType
                // is a separate value passed through unchanged.
                da.AddPostil(DocID, StaffID, PostilContent, PostilType);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 撤消发文

        /// <summary>
        /// 撤消发文
        /// </summary>
        /// <param name="StaffID"></param>
        /// <param name="DocID"></param>
        public void PostDocument(string StaffID, string DocID)
        {
            try
            {
                // StaffID comes before DocID here, while most other methods take DocID first; both
                // are strings, so a swapped call still compiles.
                da.PostDocument(StaffID, DocID);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 回退发文

        /// <summary>
        /// 回退发文
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="step"></param>
        public void BackDocument(string DocID, int step)
        {
            try
            {
                // step is forwarded without checking it against the document's current step or
                // against zero.
                da.BackDocument(DocID, step);
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取我的批注（辅助发文）

        /// <summary>
        /// 获取我的批注（辅助发文）
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetMyPostil(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyPostil(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取委托人列表

        /// <summary>
        /// Returns whatever table SentDocDA.GetWeituoRestStaff builds for UserID, with the same
        /// catch-and-throw handling as the other methods.
        /// </summary>
        public DataTable GetWeituoRestStaff(string UserID)
        {
            DataTable dt;
            try
            {
                dt = da.GetWeituoRestStaff(UserID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion 

        #region 获取我的所有批注带有路径

        /// <summary>
        /// 获取我的批注
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetMyAllPostil(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyAllPostil(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 根据步骤ID获取该步骤

        /// <summary>
        /// 根据步骤ID获取该步骤
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetStep(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStep(DocID, StepID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取接收和发送的时间

        /// <summary>
        /// 获取接收和发送的时间
        /// </summary>
        /// <param name="Step"></param>
        /// <param name="DocID"></param>
        /// <returns></returns>
        public DataTable GetReceivTimeAndSentTime(int Step, string DocID)
        {
            DataTable dt;
            try
            {
                // Unlike GetStep and GetPostiler, this method takes the step number before the
                // document ID and forwards them in that order.
                dt = da.GetReceivTimeAndSentTime(Step, DocID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取某一步骤下接收文档的人员列表

        /// <summary>
        /// 获取某一步骤下接收文档的人员列表
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="Step"></param>
        /// <returns></returns>
        public DataTable GetReceiver(string DocID, int Step)
        {
            DataTable dt;
            try
            {
                // Takes DocID first and the step second, as GetStep does.
                dt = da.GetReceiver(DocID, Step);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取某一步骤下批阅过文档的人员列表

        /// <summary>
        /// 获取某一步骤下批阅过文档的人员列表
        /// </summary>
        /// <param name="DocID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetPostiler(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostiler(DocID, StepID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 获取所有文档

        /// <summary>
        /// 获取所有文档
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllManagerDoc()
        {
            DataTable dt;
            try
            {
                // Takes no staff or enterprise argument, so any limit on which documents appear
                // lies with SentDocDA.GetAllManagerDoc.
                dt = da.GetAllManagerDoc();
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        /// <summary>
        /// 查看我的已发回来的文档
        /// </summary>
        /// <param name="StaffID">员工ID</param>
        /// <returns></returns>
        public DataTable GetMydDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                // StaffID is forwarded unchanged; the table is returned as the data layer builds
                // it.
                dt = da.GetMydDocument(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same pattern as GetMydDocument: StaffID is forwarded and the table returned without
        /// change.
        /// </summary>
        public DataTable GetPostiledDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostiledDocument(StaffID);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #region 发文统计

        /// <summary>
        /// 发文统计
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable SearchEndDoc(int Enterprise_ID, string StartTime, string EndTime, string DocNo)
        {
            DataTable dt;
            try
            {
                // StartTime and EndTime are strings rather than DateTime values, so their format
                // is not checked here; empty strings are forwarded as is.
                dt = da.SearchEndDoc(Enterprise_ID, StartTime, EndTime, DocNo);
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 发送文到对口业务部门的总经理办公室

        /// <summary>
        /// DrpID and Enterprise_ID are ints and EventID, title and DocNo strings, all forwarded in
        /// declaration order with no step or status change made in this layer.
        /// </summary>
        public void SendDocToOther(string Doc_ID, int DrpID, string EventID, string title, string DocNo, int Enterprise_ID)
        {            
            try
            {
                da.SendDocToOther(Doc_ID, DrpID, EventID, title, DocNo, Enterprise_ID);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion


    }
}
