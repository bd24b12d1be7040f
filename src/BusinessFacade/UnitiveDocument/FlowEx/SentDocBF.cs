/*
 * Serves as the business facade for document flow: each public method forwards its arguments to
 * the SentDocDA object created in the constructor and returns that object's result. Data-layer
 * exceptions are caught and rethrown, except in AddTemplate, Addshortcut, GetType and
 * GetAllManagerDocByType, which call the data layer with no try block at all. Only two methods add
 * logic of their own: AddPostil supplies a default comment text when it is given an empty one, and
 * GetDocByEventID replaces a null or empty event ID before it queries. Documents are addressed by
 * Doc_ID and move through integer-numbered steps, and postils, sign-ins, files, templates and
 * signatures are attached to them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Quavador.BraroVan.DradeVio.DataAccess.UnitiveDocument.FlowEx;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.UnitiveDocument.FlowEx
{
    /// <summary>
    /// SentDocBF 的摘要说明
    /// </summary>
    public class SentDocBF
    {
        /// <summary>
        /// Set once in the constructor and then used by every method, so each SentDocBF holds its
        /// own SentDocDA and instances share no state.
        /// </summary>
        SentDocDA da;
        public SentDocBF()
        {
            da = new SentDocDA();
        }
        /// <summary>
        /// Builds a document from 26 separate values. Doc_ID comes from the caller and is not
        /// generated here. EventID is stored with the rest, and GetDocByEventID takes a value of
        /// the same name.
        /// </summary>
        public void AddDocument(string Doc_ID, string Flow_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, string Doc_Level, string Tel, string Organizers, string TaskID, string Topic,
            string Typist, string CheckMan, int Number, DateTime DateTime, string DocNo, string PriSend, string SecSend, string HeadType, string Head, string HeadEnd, int orderid, string Dis, string Staff,string EventID)
        {
            try
            {
                // Arguments go out in declaration order. The parameter named DateTime has the type
                // DateTime, which C# accepts because it resolves a type name and a same-named
                // identifier by context.
                da.AddDocument(Doc_ID, Flow_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, Doc_Level, Tel, Organizers, TaskID, Topic, Typist, CheckMan, Number, DateTime, DocNo, PriSend, SecSend, HeadType, Head, HeadEnd, orderid, Dis, Staff,EventID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// RestSTaff and DoSTaff are passed in that order. DelWeituo later removes an entry by its
        /// own ID and not by this pair.
        /// </summary>
        public void AddWeiTuoThing(string RestSTaff, string DoSTaff)
        {
            try
            {
                da.AddWeiTuoThing(RestSTaff, DoSTaff);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Although it is an update, it returns the DataTable that SentDocDA.UpdateIsReadOther
        /// produces. EDitTime stays a string, and no date conversion happens in this layer.
        /// </summary>
        public DataTable UpdateIsReadOther(string ID, string EDitTime)
        {
            DataTable dt;
            try
            {
                dt = da.UpdateIsReadOther(ID, EDitTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Takes the same fields as AddDocument except TaskID and EventID, so those two values
        /// cannot be changed through this method.
        /// </summary>
        public void UpdateDocument(string Doc_ID, string Flow_ID, int Step_ID, string Staff_ID, int Doc_Status, int IsRunning, string Title, string Doc_Level, string Tel, string Organizers, string Topic,
            string Typist, string CheckMan, int Number, DateTime DateTime, string DocNo, string PriSend, string SecSend, string HeadType, string Head, string HeadEnd, int orderid, string Dis, string Staff)
        {
            try
            {
                da.UpdateDocument(Doc_ID, Flow_ID, Step_ID, Staff_ID, Doc_Status, IsRunning, Title, Doc_Level, Tel, Organizers, Topic, Typist, CheckMan, Number, DateTime, DocNo, PriSend, SecSend, HeadType, Head, HeadEnd, orderid, Dis, Staff);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetMyDraft and GetMydDocument both look up by StaffID and return the data layer's table
        /// unchanged; they differ only in which SentDocDA query they call.
        /// </summary>
        public DataTable GetMyDraft(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyDraft(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetMydDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMydDocument(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Staff_ID is a single value, while Staff_IDStr is forwarded as one string; no splitting
        /// or parsing of it happens in this layer.
        /// </summary>
        public void AddStep(int Step_ID, string Staff_ID, string Flow_ID, string StepName, string Staff_IDStr, string Doc_ID)
        {
            try
            {
                da.AddStep(Step_ID, Staff_ID, Flow_ID, StepName, Staff_IDStr, Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// pp is an integer passed straight through. DelAllHq clears entries by Doc_ID alone, and
        /// DelHq clears them by Doc_ID together with one StaffID.
        /// </summary>
        public void AddHq(string Doc_ID, string Staff_IDStr, int pp)
        {
            try
            {
                da.AddHq(Doc_ID, Staff_IDStr, pp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the table that the data layer's insert produces. DelSignType removes entries by
        /// Doc_ID, and GetSingleSignTypeByDocID reads them by Doc_ID.
        /// </summary>
        public DataTable AddSignType(string Doc_ID, string Staffstr, string StepName)
        {
            DataTable dt;
            try
            {
                dt = da.AddSignType(Doc_ID, Staffstr, StepName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// The step, order and running flag all come from the caller. GetStepIDByDocID is the call
        /// that returns a document's step number as an int.
        /// </summary>
        public void SendDocument(string Doc_ID, string Staff_ID, int Step_ID, int Order_ID, int IsRunning)
        {
            try
            {
                da.SendDocument(Doc_ID, Staff_ID, Step_ID, Order_ID, IsRunning);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetMyPostil and GetMyAllPostil take the same StaffID but run different SentDocDA
        /// queries, so their result sets can differ.
        /// </summary>
        public DataTable GetMyPostil(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyPostil(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetweiTuoStaff(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetweiTuoStaff(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// DrpID is the same integer key that GetFlowExOther and GetFlowExOtherForJB take. The
        /// title, DocNo and Enterprise_ID travel alongside Doc_ID and EventID unchanged.
        /// </summary>
        public void SendDocToOther(string Doc_ID, int DrpID,string EventID,string title,string DocNo,int Enterprise_ID)
        {
            try
            {
                da.SendDocToOther(Doc_ID, DrpID, EventID, title, DocNo, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelSignType(string Doc_ID)
        {
            try
            {
                da.DelSignType(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelWeituo(string ID)
        {
            try
            {
                da.DelWeituo(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelAllHq(string Doc_ID)
        {
            try
            {
                da.DelAllHq(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetStrUpStep(string Doc_ID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStrUpStep(Doc_ID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetMyAllPostil(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetMyAllPostil(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// SignInDoc and CancelSignINDoc take StaffID first and DocID second; DocID-first methods
        /// such as DelHq use the opposite order.
        /// </summary>
        public void SignInDoc(string StaffID, string DocID)
        {
            try
            {
                da.SignInDoc(StaffID, DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void CancelSignINDoc(string StaffID, string DocID)
        {
            try
            {
                da.CancelSignINDoc(StaffID, DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        public DataTable GetFlowExOther(int DrpID)
        {
            DataTable dt;
            try
            {
                dt = da.GetFlowExOther(DrpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so callers must pick the table they need from
        /// it.
        /// </summary>
        public DataSet GetFlowExOtherForJB(int DrpID)
        {
            DataSet ds;
            try
            {
                ds = da.GetFlowExOtherForJB(DrpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
        public DataTable GetWeituoRestStaff(string UserID)
        {
            DataTable dt;
            try
            {
                dt = da.GetWeituoRestStaff(UserID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// StaffID comes before DocID here, as it does in SignInDoc.
        /// </summary>
        public void PostDocument(string StaffID, string DocID)
        {
            try
            {
                da.PostDocument(StaffID, DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Type only selects the default text and is never forwarded; PostilType is the value that
        /// reaches the data layer.
        /// </summary>
        public void AddPostil(string DocID, string StaffID, string PostilContent, int PostilType,int Type)
        {
            try
            {
                // Only an exactly empty string triggers the default. A null or whitespace-only
                // PostilContent skips this branch and is forwarded as it is.
                if (PostilContent == "")
                { 
                    if(Type==0)
                    {
                        // With Type 0 and empty content, the stored text becomes 同意 (agree).
                        PostilContent = "同意";
                    }
                    else{
                        // Any other Type, such as 1 or -1, with empty content stores 不同意
                        // (disagree).
                        PostilContent = "不同意";
                
                    }
                }
                da.AddPostil(DocID, StaffID, PostilContent, PostilType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void AddPostilHuiqian(string DocID, string StaffID, string PostilContent, int PostilType)
        {
            try
            {
                // Unlike AddPostil, no default text is filled in here, so empty content is
                // forwarded empty.
                da.AddPostilHuiqian(DocID, StaffID, PostilContent, PostilType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void BackDocument(string DocID, int step)
        {
            try
            {
                // The target step is an integer chosen by the caller. GetStepForBack and
                // GetPostilByStepIDBack take a DocID and step number in the same way.
                da.BackDocument(DocID, step);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void FaileDocument(string DocID)
        {
            try
            {
                // FaileDocument and FinishDocument both act on DocID alone, with no staff or step
                // argument.
                da.FaileDocument(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void FinishDocument(string DocID)
        {
            try
            {
                da.FinishDocument(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int GetDocumentStatusByStaff(string Staff_ID, string DocID)
        {
            int i;
            try
            {
                // The status comes back as a plain int and is returned unchanged, with no mapping
                // to named states in this layer.
                i=da.GetDocumentStatusByStaff(Staff_ID, DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return i;
        }
        public void AddDocInfo(string Doc_ID, byte[] DocDesc)
        {
            try
            {
                // The document content travels as a raw byte array. GetDocInfo reads it back as a
                // DataTable, not as bytes.
                da.AddDocInfo(Doc_ID, DocDesc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateDocInfo(string Doc_ID, byte[] DocDesc)
        {
            try
            {
                da.UpdateDocInfo(Doc_ID, DocDesc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetDocument(string Doc_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetDocument(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetDocInfo(string Doc_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetDocInfo(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// GetUnSignIner and GetSignIner both take only DocID, and each forwards to its own
        /// SentDocDA query.
        /// </summary>
        public DataTable GetUnSignIner(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetUnSignIner(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSignIner(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSignIner(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// GetPostiler and GetReceiver both take a DocID plus a step number, in that order.
        /// </summary>
        public DataTable GetPostiler(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostiler(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetReceiver(string DocID, int Step)
        {
            DataTable dt;
            try
            {
                dt = da.GetReceiver(DocID, Step);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetStaffInStep(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStaffInStep(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetPostiledDocument(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostiledDocument(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Despite its name, it is keyed by DocID alone; no staff ID is passed.
        /// </summary>
        public DataTable GetStepByStaffID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStepByStaffID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetDocumentPostil(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetDocumentPostil(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// One of the few calls that returns a single string instead of a table.
        /// </summary>
        public string GetFlowTitle(string FlowID)
        {
            string s;
            try
            {
                s = da.GetFlowTitle(FlowID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return s;
        }
        public DataTable GetStep(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStep(DocID,StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetOtherUnitByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetOtherUnitByDocID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetStepForBack(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStepForBack(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Returns the DataTable produced by the data-layer update. StaffIDStr is forwarded as one
        /// unsplit string.
        /// </summary>
        public DataTable UpdateForOther(string DocID, string StaffIDStr, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.UpdateForOther(DocID, StaffIDStr, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// The argument order is reversed here: the step number comes before DocID, unlike GetStep
        /// or GetPostiler.
        /// </summary>
        public DataTable GetReceivTimeAndSentTime(int Step, string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetReceivTimeAndSentTime(Step, DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public int GetStepIDByDocID(string DocID)
        {
            int i;
            try
            {
                i = da.GetStepIDByDocID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return i;
        }
        /// <summary>
        /// File_ID is supplied by the caller. FileSize is an int, so sizes above 2,147,483,647
        /// cannot be passed.
        /// </summary>
        public void AddFiles(string File_ID, string Doc_ID, string FileName, int FileSize, string FilePath)
        {
            try
            {
                da.AddFiles(File_ID, Doc_ID, FileName, FileSize, FilePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetOneTemplate(string TemplateID)
        {
            DataTable dt;
            try
            {
                dt = da.GetOneTemplate(TemplateID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public void DelFiles(string File_ID)
        {
            try
            {
                da.DelFiles(File_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes a document by Doc_ID only. Its files have their own removal through DelFiles by
        /// File_ID.
        /// </summary>
        public void DelDoc(string Doc_ID)
        {
            try
            {
                da.DelDoc(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// SetGui and SetGuiToBack take only Doc_ID. GetAllManagerDocGui is the list query with the
        /// matching name.
        /// </summary>
        public void SetGui(string Doc_ID)
        {
            try
            {
                da.SetGui(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void SetGuiToBack(string Doc_ID)
        {
            try
            {
                da.SetGuiToBack(Doc_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelHq(string DocID, string StaffID)
        {
            try
            {
                da.DelHq(DocID, StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DeleteTemplate(string TemplateID)
        {
            try
            {
                da.DeleteTemplate(TemplateID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike DeleteTemplate, this takes an int ID, while Addshortcut creates entries without
        /// being given an ID.
        /// </summary>
        public void Deleteshortcut(int TemplateID)
        {
            try
            {
                da.Deleteshortcut(TemplateID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Enterprise_ID is a string here, although most enterprise-scoped calls in this class take
        /// an int.
        /// </summary>
        public DataTable GetAllFilesAndZW(string DocID, string Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllFilesAndZW(DocID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllFiles(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllFiles(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Like GetFlowExOtherForJB, it returns a DataSet, so callers choose the table themselves.
        /// </summary>
        public DataSet GetAllFilesForJB(string DocID)
        {
            DataSet ds;
            try
            {
                ds = da.GetAllFilesForJB(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }
        public DataTable GetOneFiles(string File_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetOneFiles(File_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// There is no try block, so a data-layer exception leaves this method directly.
        /// </summary>
        public void AddTemplate(string Template_ID, string Template, string Remark, DateTime CreateDate, string Staff_ID,string DocPath,string FileVirtualName)
        {
            da.AddTemplate(Template_ID, Template, Remark, CreateDate, Staff_ID,DocPath,FileVirtualName);
        }
        /// <summary>
        /// There is no try block either. The description, creation time and StaffID are forwarded
        /// as given.
        /// </summary>
        public void Addshortcut(string Dis, DateTime createTime, string StaffID)
        {
            da.Addshortcut(Dis, createTime, StaffID);
        }
        public DataTable GetStaffByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetStaffByDocID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetFunctionary(string Staff_ID, int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetFunctionary(Staff_ID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Staff_IDStr is forwarded unsplit together with the flow and step number.
        /// </summary>
        public void SendStep(string Doc_ID, string StaffIDStr, string Flow_ID, int Step_ID)
        {
            try
            {
                da.SendStep(Doc_ID, StaffIDStr, Flow_ID, Step_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so nothing in this layer scopes the result by enterprise or staff.
        /// </summary>
        public DataTable GetAllManagerDoc()
        {
            DataTable dt;
            try
            {
                dt = da.GetAllManagerDoc();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllManagerDocGui()
        {
            DataTable dt;
            try
            {
                dt = da.GetAllManagerDocGui();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllTemplate()
        {
            DataTable dt;
            try
            {
                dt = da.GetAllTemplate();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable Getshortcut(string StaffID)
        {
            DataTable dt;
            try
            {
                dt = da.Getshortcut(StaffID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetStaffIsFunctionary()
        {
            DataTable dt;
            try
            {
                dt = da.GetStaffIsFunctionary();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSumStepStaffByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSumStepStaffByDocID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Every filter except Enterprise_ID is a raw string, and none is parsed or checked for
        /// empty values before it is forwarded.
        /// </summary>
        public DataTable SearchEndDoc(string HeadType, int Enterprise_ID, string StartTime, string EndTime, string DocNo, string Department_ID)
        {
            DataTable dt;
            try
            {
                dt = da.SearchEndDoc(HeadType, Enterprise_ID, StartTime, EndTime, DocNo, Department_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllDoingDoc(int Enterprise_ID)
        {
            DataTable dt;
            try
            {
                dt = da.GetAllDoingDoc(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetNextHQStaff(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetNextHQStaff(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Has the same shape as AddTemplate but, unlike it, wraps the call in a try block.
        /// </summary>
        public void AddSecSign(string SecSignID, string SecSign, string Remark, DateTime CreateDate, string Staff_ID,string DocPath,string FileVirtualName)
        {
            try
            {
                da.AddSecSign(SecSignID, SecSign, Remark, CreateDate, Staff_ID,DocPath,FileVirtualName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetSingleSecSign(string SecSignID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingleSecSign(SecSignID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllSecSign()
        {
            DataTable dt;
            try
            {
                dt = da.GetAllSecSign();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public void DeleteSecSign(string SecSignID)
        {
            try
            {
                da.DeleteSecSign(SecSignID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetPostilByStepID and its Deger0, ForShow, LastOne and Back variants all take DocID and
        /// StepID; they differ only in which SentDocDA query runs.
        /// </summary>
        public DataTable GetPostilByStepID(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostilByStepID(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetPostilByStepIDDeger0(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostilByStepIDDeger0(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetPostilByStepIDForShow(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostilByStepIDForShow(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetPostilByStepIDLastOne(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostilByStepIDLastOne(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetHuiqian(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetHuiqian(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleSignTypeByDocID(string DocID)
        {
            DataTable dt;
            try
            {
                dt = da.GetSingleSignTypeByDocID(DocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetPostilByStepIDBack(string DocID, int StepID)
        {
            DataTable dt;
            try
            {
                dt = da.GetPostilByStepIDBack(DocID, StepID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// This overloads object.GetType() with an int parameter and does not replace it; there is
        /// no try block.
        /// </summary>
        public DataTable GetType(int Enterprise_ID)
        {
            return da.GetType(Enterprise_ID);
        }
        /// <summary>
        /// There is no try block; the Type string is forwarded unchanged.
        /// </summary>
        public DataTable GetAllManagerDocByType(string Type)
        {
            return da.GetAllManagerDocByType(Type);
        }

        public DataTable GetDocByEventID(string EventID)
        {
            DataTable dt;
            // The string == operator is a static comparison, so testing for null after testing for
            // "" throws nothing.
            if (EventID == "" || EventID == null)
            {
                // Replaces a missing ID with the string form of Guid.Empty, so the data layer
                // receives a GUID-shaped value instead of null or an empty string.
                EventID = Guid.Empty.ToString();
            }
            try
            {
                dt = da.GetDocByEventID(EventID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

      }
}
