/*
 * Gives the incoming-document module one entry point for the incoming-document records and their
 * approval workflow. Every method hands its arguments straight to a single ReciveDocDA held in the
 * field da and returns that call's result unchanged. The methods fall into three groups: document
 * add, edit, delete and query; workflow calls that send, annotate, return and locate steps and
 * their staff; and attachment handling. Only PostilDocInfo and GetAllDocByEventID change an
 * argument before passing it on. Most methods catch and rethrow, so failures from the data layer
 * reach the caller as the same exception object.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.ReciveDoc;
using System.Data;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.ReciveDoc
{
    /// <summary>
    /// Holds no state except its data-access object, so two instances differ only in which
    /// ReciveDocDA they call.
    /// </summary>
    public class ReciveDocBF
    {
        /// <summary>
        /// 声明数据访问层对象
        /// </summary>
        private ReciveDocDA da;

        /// <summary>
        /// The constructor is the only place da is assigned, and every method below relies on that.
        /// Each facade instance gets its own ReciveDocDA.
        /// </summary>
        public ReciveDocBF()
        {
            da = new ReciveDocDA();
        }

        /// <summary>
        /// 添加收文
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="ReciveNo"></param>
        /// <param name="ReciveStatus"></param>
        /// <param name="ReciveDate"></param>
        /// <param name="ComeUnits"></param>
        /// <param name="FileNo"></param>
        /// <param name="TimeSpan"></param>
        /// <param name="FileTitle"></param>
        /// <param name="Confidential"></param>
        /// <param name="Remarks"></param>
        /// <param name="Staff_ID"></param>
        /// <param name="OrderID"></param>
        /// <param name="EventID"></param>
        public void AddDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits,
            string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID,
            int OrderID,string EventID,int Enterprise_ID)
        {
            // The catch rethrows the same exception object and does not log or wrap it. Callers
            // therefore get the data layer's exception type, and the same pattern repeats in most
            // methods below.
            try
            {
                // Arguments are passed in the declared order. TimeSpan here is a string parameter
                // that shares the name of the System type, and EventID is supplied only on this
                // add path.
                da.AddDocInfo(ReciveID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits,
                    FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, 
                    OrderID,EventID,Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 修改收文信息
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="ReciveNo"></param>
        /// <param name="ReciveStatus"></param>
        /// <param name="ReciveDate"></param>
        /// <param name="ComeUnits"></param>
        /// <param name="FileNo"></param>
        /// <param name="TimeSpan"></param>
        /// <param name="FileTitle"></param>
        /// <param name="Confidential"></param>
        /// <param name="Remarks"></param>
        /// <param name="Staff_ID"></param>
        /// <param name="OrderID"></param>
        public void UpdateDocInfo(string ReciveID, string ReciveNo, int ReciveStatus, DateTime ReciveDate, string ComeUnits,
            string FileNo, string TimeSpan, string FileTitle, string Confidential, string Remarks, string Staff_ID,
            int OrderID,int Enterprise_ID)
        {
            try
            {
                // No EventID is passed here, so the event value given at creation is not supplied
                // again when a document is updated. Enterprise_ID is still passed.
                da.UpdateDocInfo(ReciveID, ReciveNo, ReciveStatus, ReciveDate, ComeUnits,
                    FileNo, TimeSpan, FileTitle, Confidential, Remarks, Staff_ID, 
                    OrderID,Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// 删除收文
        /// </summary>
        /// <param name="ReciveID"></param>
        public void DeleteDocInfo(string ReciveID)
        {
            try
            {
                // Only the ID is passed; whatever else the delete touches is decided by the data
                // layer.
                da.DeleteDocInfo(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 取出所有的传入的外部文件
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDocOutSide()
        {
            // dt needs no initial value. The catch always rethrows, so on every path that reaches
            // the return, dt has been assigned.
            DataTable dt;
            try
            {
                dt = da.GetAllDocOutSide();
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }


        /// <summary>
        /// 取出单条收文信息
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public DataTable GetSingleDocInfo(string ReciveID)
        {
            DataTable dt;
            try
            {
                // The single record comes back as a DataTable rather than a row, so callers read
                // its row themselves.
                dt = da.GetSingleDocInfo(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出所有的收文
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDocInfo()
        {
            DataTable dt;
            try
            {
                // Unlike GetAllRuningDoc and SearchFinishRuningDoc, this takes no enterprise or
                // staff argument, so no scoping is added at this layer.
                dt = da.GetAllDocInfo();
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 发送收文工作流
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="Staff_IDStr"></param>
        public void SendDocInfo(string ReciveID,string Staff_IDStr)
        {
            try
            {
                // Staff_IDStr is passed on as one string. Its format is whatever the data layer
                // expects, and this facade neither parses nor checks it.
                da.SendDocInfo(ReciveID,Staff_IDStr);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 得到收文的下一步骤
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public DataTable GetNextStep(string ReciveID)
        {
            DataTable dt;
            try
            {
                // Returns the data layer's table for the document's next step; GetNextStaffstr
                // then takes a StepID to list that step's staff.
                dt = da.GetNextStep(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }


        /// <summary>
        /// 取出我的批阅人员推送过来的文件
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetMyPostil(string StaffID)
        {
            DataTable dt;
            try
            {
                // Scoped by StaffID alone; GetMyPostiled and GetPostiledDocument use the same key
                // for the already-annotated lists.
                dt = da.GetMyPostil(StaffID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 返回下一步骤的人员
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetNextStaffstr(string ReciveID, int StepID)
        {
            DataTable dt;
            try
            {
                // The StepID is an int chosen by the caller, for example from GetNextStep or
                // GetStepIDByDocID.
                dt = da.GetNextStaffstr(ReciveID, StepID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 通过收文ID返回该文的所有人员
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public DataTable GetSumStepStaffByDocID(string ReciveID)
        {
            DataTable dt;
            try
            {
                // Returns the staff across all steps for one ReciveID, while GetReceiver and
                // GetStaffByStepID narrow this to a single step.
                dt = da.GetSumStepStaffByDocID(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 收文批阅
        /// </summary>
        /// <param name="Staff_ID"></param>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <param name="Staff_IDStr"></param>
        /// <param name="PostilDesc"></param>
        public int PostilDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr,string PostilDesc)
        {
            try
            {
                // Only an exact empty string is replaced with the default "已阅"; a null PostilDesc
                // is passed through as null. For example, "" becomes "已阅", and "ok" stays "ok".
                if (PostilDesc == "") {
                    PostilDesc = "已阅";
                }
                // The int result comes straight from the data layer and is not interpreted here.
                return da.PostilDocInfo(Staff_ID, ReciveID, StepID, Staff_IDStr,PostilDesc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 判断这篇公文是否已经走完
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public int ReciveIDIsPass(string ReciveID)
        {
            try
            {
               // The int is returned unchanged. What its values mean is defined by the data layer,
               // not by this facade.
               return da.ReciveIDIsPass(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 取出自己创建的收文
        /// </summary>
        /// <returns></returns>
        public DataTable GetMydDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                // The name GetMydDocument matches the data-access method it calls.
                dt = da.GetMydDocument(StaffID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出自己已经批阅的文件
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetMyPostiled(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyPostiled(StaffID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出已批阅完成的文件
        /// </summary>
        /// <param name="StaffID"></param>
        /// <returns></returns>
        public DataTable GetPostiledDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                // Takes a StaffID like GetMyPostiled but calls a separate data-access query.
                dt = da.GetPostiledDocument(StaffID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 通过entID得到所有的运行的文
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetAllRuningDoc(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                // This is scoped by Enterprise_ID, whereas the staff-keyed lists above are scoped
                // by StaffID.
                dt = da.GetAllRuningDoc(Enterprise_ID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出某个步骤的所有批阅意见
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetPostilByStepID(string ReciveID, int StepID)
        {
            DataTable dt;
            try
            {
                // Takes the same (ReciveID, StepID) pair as GetPostiler. This call returns the
                // annotations themselves; GetPostiler returns the annotators.
                dt = da.GetPostilByStepID(ReciveID, StepID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 返回公文重划
        /// </summary>
        /// <param name="Staff_ID"></param>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <param name="Staff_IDStr"></param>
        /// <param name="PostilDesc"></param>
        public void BackDocInfo(string Staff_ID, string ReciveID, int StepID, string Staff_IDStr, string PostilDesc)
        {
            try
            {
                // Uses the same argument shape as PostilDocInfo but returns nothing. It also
                // applies no default text, so an empty PostilDesc reaches the data layer as "".
                da.BackDocInfo(Staff_ID, ReciveID, StepID, Staff_IDStr, PostilDesc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void DelNextstr(string ReciveID,int StepID)
        {
            try
            {
                // Takes the same document and step pair as GetNextStaffstr.
                da.DelNextstr(ReciveID,StepID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 取出公文的所有步骤
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public DataTable GetAllBackStep(string ReciveID)
        {
            DataTable dt;
            try
            {
                // Lists the steps for a document; GetStep below fetches one of them by StepID.
                dt = da.GetAllBackStep(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// 取出公文的某步骤
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetStep(string ReciveID,int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStep(ReciveID, StepID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出公文通过的最后一步
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public int GetStepIDByDocID(string ReciveID)
        {
            // The initial 0 is never returned on failure, because the catch rethrows. On success
            // it is overwritten by the data layer's value.
            int StepID = 0;
            try
            {
                StepID = da.GetStepIDByDocID(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return StepID;
        }

        /// <summary>
        /// 取出当前步骤的人员
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="Step"></param>
        /// <returns></returns>
        public DataTable GetReceiver(string ReciveID, int Step)
        {
            DataTable dt;
            try
            {
                // Has the same (ReciveID, int) signature as GetStaffByStepID but calls a different
                // data-access method.
                dt = da.GetReceiver(ReciveID, Step);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 取出某个步骤曾经批阅过的人员
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public DataTable GetPostiler(string ReciveID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostiler(ReciveID, StepID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        
        /// <summary>
        /// 取出收文作文的全部附件
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllFiles(string ReciveID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllFiles(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 添加公文作文附件
        /// </summary>
        /// <param name="FileID"></param>
        /// <param name="ReciveID"></param>
        /// <param name="FileName"></param>
        /// <param name="FileSize"></param>
        /// <param name="FilePath"></param>
        public void AddFiles(string FileID, string ReciveID, string FileName, int FileSize, string FilePath)
        {
            try
            {
                // FileSize is an int, so the caller must supply a size that fits in Int32. FileID
                // is supplied by the caller, not generated here.
                da.AddFiles(FileID, ReciveID, FileName, FileSize, FilePath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 删除公文附件
        /// </summary>
        /// <param name="FileID"></param>
        public void DelFiles(string FileID)
        {
            try
            {
                // Removes a single attachment by its own FileID; GetAllFiles lists a document's
                // attachments by ReciveID.
                da.DelFiles(FileID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 删除运行中的公文
        /// </summary>
        /// <param name="ReciveID"></param>
        public void DelRuningDoc(string ReciveID)
        {
            try
            {
                // A separate call from DeleteDocInfo, with the same ReciveID argument.
                da.DelRuningDoc(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取收文附件
        /// </summary>
        /// <param name="FileID"></param>
        /// <returns></returns>
        public DataTable GetSingleFiles(string FileID)
        {
            DataTable dt;
            try
            {
                // Keyed by FileID, matching the IDs passed to AddFiles and DelFiles.
                dt = da.GetSingleFiles(FileID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 通过DocID和stepID取Staff_ID
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <param name="Step"></param>
        /// <returns></returns>
        public DataTable GetStaffByStepID(string ReciveID, int Step)
        {
            DataTable dt;
            try
            {
                dt = da.GetStaffByStepID(ReciveID,Step);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 搜索已经完成的收文
        /// </summary>
        /// <param name="FileTitle"></param>
        /// <param name="ReciveNo"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public DataTable SearchFinishRuningDoc(string FileTitle,string ReciveNo,string StartTime,string EndTime,int Enterprise_ID)
        {
            // There is no try/catch here, and the exception behaviour matches the rethrowing
            // methods. The dates arrive as strings, and any parsing is left to the data layer.
            return da.SearchFinishRuningDoc(FileTitle,ReciveNo,StartTime,EndTime,Enterprise_ID);
        }

        /// <summary>
        /// 根据EventID取相应的文
        /// </summary>
        /// <param name="EventID"></param>
        /// <returns></returns>
        public DataTable GetAllDocByEventID(string EventID)
        {
            // Both null and "" are replaced. Checking == "" first is fine for null, because string
            // equality in C# handles a null operand.
            if (EventID =="" || EventID == null) {
                // Substitutes a fixed all-zero GUID string so that the data layer always receives
                // a non-empty EventID.
                EventID = "00000000-0000-0000-0000-000000000000";
            }
            DataTable dt;
            try
            {
                dt = da.GetAllDocByEventID(EventID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 通过ReciveID得到相应的步骤
        /// </summary>
        /// <param name="ReciveID"></param>
        /// <returns></returns>
        public int GETNowStep(string ReciveID)
        {
            try
            {
               // The int step value is returned as the data layer gives it.
               return da.GETNowStep(ReciveID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
