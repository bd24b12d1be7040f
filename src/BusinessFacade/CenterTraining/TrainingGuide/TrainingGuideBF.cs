/*
 * Forwards child assessment and training work to one TrainingGuideDA instance. It has add, delete,
 * update and read calls for a child info entry, eight assessment areas and four kinds of training
 * entry: long-term, monthly, per-session record, and a seven-slot plan. Assessment writes take
 * model objects, while training writes take loose strings followed by ChildID and EnterPrise_ID.
 * List queries filter by ChildID and EnterPrise_ID (child info by enterprise alone), and
 * single-entry reads take one id. Each method forwards unchanged, rethrows the exception object it
 * caught, and returns the data layer's table as is; nothing here makes a child's info exist before
 * its assessments or plans are added.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingGuide;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.CenterTraining.TrainingGuide
{
    public class TrainingGuideBF
    {
        #region Data Operator
        /// <summary>
        /// One data-access object per facade, created at construction and used by every method
        /// below; the facade keeps no other state.
        /// </summary>
        private TrainingGuideDA da = new TrainingGuideDA();
        #region Child Bulky Action
        /// <summary>
        /// The model reference is handed over as is, with no copy and no null check here, so a null
        /// model or missing fields are left to the data layer.
        /// </summary>
        public void AddChildBulkyAction(ChildBulkyActionModel model)
        {
            try
            {
                da.AddChildBulkyAction(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same pass-through as AddChildBulkyAction, but for the cognition model; the facade adds
        /// no id or enterprise value of its own.
        /// </summary>
        public void AddChildCognition(ChildCognitionModel model)
        {
            try
            {
                da.AddChildCognition(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The method takes no separate ChildID, so any link to a child has to travel inside the
        /// model object.
        /// </summary>
        public void AddChildFeeling(ChildFeelingModel model)
        {
            try
            {
                da.AddChildFeeling(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns nothing, so a caller knows the fine-action entry was accepted only because no
        /// exception came back.
        /// </summary>
        public void AddChildFineAction(ChildFineActionModel model)
        {
            try
            {
                da.AddChildFineAction(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Adds the child info entry whose ChildID the per-child list queries below take. No call
        /// here makes this run before the assessment adds.
        /// </summary>
        public void AddChildInfo(ChildInfoModel model)
        {
            try
            {
                da.AddChildInfo(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Catching and rethrowing leaves the exception type raised by the data layer unchanged for
        /// the caller.
        /// </summary>
        public void AddChildLifeSelf(ChildLifeSelfModel model)
        {
            try
            {
                da.AddChildLifeSelf(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Holds no transaction, so adding several assessment areas for one child is a series of
        /// separate calls that can stop partway.
        /// </summary>
        public void AddChildSociabilityDomain(ChildSociabilityDomainModel model)
        {
            try
            {
                da.AddChildSociabilityDomain(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The speech-communication model is forwarded unchanged, like the other model-based adds
        /// in this region.
        /// </summary>
        public void AddChildSpeechCommunication(ChildSpeechCommunicationModel model)
        {
            try
            {
                da.AddChildSpeechCommunication(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// No totals or summary are worked out here from the other areas' entries; the
        /// whole-develop model is stored as the caller built it.
        /// </summary>
        public void AddChildWholeDevelop(ChildWholeDevelopModel model)
        {
            try
            {
                da.AddChildWholeDevelop(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Deletes take a string ID rather than the model, and only that ID reaches the data layer.
        /// </summary>
        public void DelChildBulkyAction(string ID)
        {
            try
            {
                da.DelChildBulkyAction(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// An unknown or empty ID gets no special handling here; what happens then is up to the
        /// data layer.
        /// </summary>
        public void DelChildCognition(string ID)
        {
            try
            {
                da.DelChildCognition(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Feeling entry removed by ID with the same forward-and-rethrow pattern as the other
        /// deletes.
        /// </summary>
        public void DelChildFeeling(string ID)
        {
            try
            {
                da.DelChildFeeling(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelChildFineAction(string ID)
        {
            try
            {
                da.DelChildFineAction(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the other deletes this one takes a ChildID. No assessment, training or plan
        /// entries are deleted here alongside the child info.
        /// </summary>
        public void DelChildInfo(string ChildID)
        {
            try
            {
                da.DelChildInfo(ChildID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes one life-self entry by its ID. The facade does not look the entry up first.
        /// </summary>
        public void DelChildLifeSelf(string ID)
        {
            try
            {
                da.DelChildLifeSelf(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sociability-domain entry deleted by ID; nothing is returned to say whether a row
        /// matched.
        /// </summary>
        public void DelChildSociabilityDomain(string ID)
        {
            try
            {
                da.DelChildSociabilityDomain(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelChildSpeechCommunication(string ID)
        {
            try
            {
                da.DelChildSpeechCommunication(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Whole-develop entries are deleted one ID at a time; there is no bulk delete for a child
        /// here.
        /// </summary>
        public void DelChildWholeDevelop(string ID)
        {
            try
            {
                da.DelChildWholeDevelop(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Update takes the whole model, the same type as the add, and the facade does not compare
        /// it with stored data before forwarding.
        /// </summary>
        public void UpdateChildBulkyAction(ChildBulkyActionModel model)
        {
            try
            {
                da.UpdateChildBulkyAction(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Cognition update forwards the model reference unchanged; any change made to the model
        /// after this call is not seen by the facade.
        /// </summary>
        public void UpdateChildCognition(ChildCognitionModel model)
        {
            try
            {
                da.UpdateChildCognition(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Feeling update follows the same model-in, nothing-out shape as the add.
        /// </summary>
        public void UpdateChildFeeling(ChildFeelingModel model)
        {
            try
            {
                da.UpdateChildFeeling(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpdateChildFineAction(ChildFineActionModel model)
        {
            try
            {
                da.UpdateChildFineAction(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Child info update passes the same model type used by AddChildInfo.
        /// </summary>
        public void UpdateChildInfo(ChildInfoModel model)
        {
            try
            {
                da.UpdateChildInfo(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpdateChildLifeSelf(ChildLifeSelfModel model)
        {
            try
            {
                da.UpdateChildLifeSelf(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sociability-domain update; a failure from the data layer is rethrown, so no partial
        /// result is reported here.
        /// </summary>
        public void UpdateChildSociabilityDomain(ChildSociabilityDomainModel model)
        {
            try
            {
                da.UpdateChildSociabilityDomain(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void UpdateChildSpeechCommunication(ChildSpeechCommunicationModel model)
        {
            try
            {
                da.UpdateChildSpeechCommunication(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Last of the model-based updates; it forwards the whole-develop model to
        /// UpdateChildWholeDevelop.
        /// </summary>
        public void UpdateChildWholeDevelop(ChildWholeDevelopModel model)
        {
            try
            {
                da.UpdateChildWholeDevelop(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// List query for one child within one enterprise. The two filters go in the order ChildID
        /// then EnterPrise_ID, matching the data-access call.
        /// </summary>
        public DataTable GetAllChildBulkyAction(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildBulkyAction(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Cognition list for a child; a null from the data layer replaces the empty table made
        /// above and is returned as null.
        /// </summary>
        public DataTable GetAllChildCognition(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildCognition(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllChildFeeling(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildFeeling(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Fine-action list, filtered the same way as the other per-child area lists.
        /// </summary>
        public DataTable GetAllChildFineAction(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildFineAction(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// The only assessment-region list with no ChildID: it asks for all child info of one
        /// enterprise.
        /// </summary>
        public DataTable GetAllChildInfo(int EnterPrise_ID)
        {
            DataTable dt =  new DataTable() ;
            try
            {
                dt=da.GetAllChildInfo( EnterPrise_ID);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllChildLifeSelf(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildLifeSelf(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Sociability-domain entries for a child; the table's columns are whatever the data layer
        /// returns.
        /// </summary>
        public DataTable GetAllChildSociabilityDomain(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildSociabilityDomain(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllChildSpeechCommunication(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildSpeechCommunication(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Last per-child area list. Like the others, it adds no sorting or paging of its own.
        /// </summary>
        public DataTable GetAllChildWholeDevelop(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildWholeDevelop(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Single-entry reads take only the entry ID, with no enterprise argument, so no enterprise
        /// scoping is applied at this layer.
        /// </summary>
        public DataTable GetSingleChildBulkyAction(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildBulkyAction(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildCognition(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildCognition(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildFeeling(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildFeeling(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildFineAction(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildFineAction(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Reads child info by ChildID, the same key DelChildInfo takes.
        /// </summary>
        public DataTable GetSingleChildInfo(string ChildID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildInfo(ChildID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildLifeSelf(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildLifeSelf(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildSociabilityDomain(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildSociabilityDomain(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Speech-communication entry by ID; a lookup that finds nothing gives whatever table or
        /// null the data layer returns.
        /// </summary>
        public DataTable GetSingleChildSpeechCommunication(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildSpeechCommunication(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildWholeDevelop(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildWholeDevelop(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Takes no arguments, neither child nor enterprise, and returns the result of
        /// GetChildNoInfo unchanged.
        /// </summary>
        public DataTable GetChildNoInfo()
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetChildNoInfo();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region Child Train
        /// <summary>
        /// Birthday, StartDate and AimDate are strings passed through unparsed. ChildID and
        /// EnterPrise_ID come last, as in every training add.
        /// </summary>
        public void AddChildTrainLong(string ID, string ChildName, string Gender, string Birthday, string StartDate, string AimDate, string Aim, string SetTeacher, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.AddChildTrainLong(ID, ChildName, Gender, Birthday, StartDate, AimDate, Aim, SetTeacher, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// FrameDate and MonthGoal lead the list, and ChildName travels with ChildID, so the name
        /// is stored as given rather than looked up from child info here.
        /// </summary>
        public void AddChildTrainMonth(string ID, string FrameDate, string MonthGoal, string ChildName, string WorkTeacher, string WorkContent, string Way, string Theory, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.AddChildTrainMonth(ID, FrameDate, MonthGoal, ChildName, WorkTeacher, WorkContent, Way, Theory, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Per-session record with eleven positional strings and ints; swapping two string
        /// arguments compiles fine but stores values in the wrong fields.
        /// </summary>
        public void AddChildTrainRecord(string ID, string ChildName, string TrainTime, string TrainForm, string TrainPlace, string TrainContent, string TrainProcess, string HomeWork, string TeacherSign, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.AddChildTrainRecord(ID, ChildName, TrainTime, TrainForm, TrainPlace, TrainContent, TrainProcess, HomeWork, TeacherSign, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Deletes a long-term training entry by its ID alone.
        /// </summary>
        public void DelChildTrainLong(string ID)
        {
            try
            {
                da.DelChildTrainLong(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelChildTrainMonth(string ID)
        {
            try
            {
                da.DelChildTrainMonth(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Its add and update sit in the Child Plan region below, but the delete takes the same
        /// single ID as the other training deletes.
        /// </summary>
        public void DelChildTrainPlan(string ID)
        {
            try
            {
                da.DelChildTrainPlan(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void DelChildTrainRecord(string ID)
        {
            try
            {
                da.DelChildTrainRecord(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same ten-argument list and order as AddChildTrainLong.
        /// </summary>
        public void UpdateChildTrainLong(string ID, string ChildName, string Gender, string Birthday, string StartDate, string AimDate, string Aim, string SetTeacher, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.UpdateChildTrainLong(ID, ChildName, Gender, Birthday, StartDate, AimDate, Aim, SetTeacher, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Mirrors AddChildTrainMonth argument for argument, so the two must change together with
        /// the data-access signatures.
        /// </summary>
        public void UpdateChildTrainMonth(string ID, string FrameDate, string MonthGoal, string ChildName, string WorkTeacher, string WorkContent, string Way, string Theory, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.UpdateChildTrainMonth(ID, FrameDate, MonthGoal, ChildName, WorkTeacher, WorkContent, Way, Theory, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Mirrors AddChildTrainRecord; TeacherSign and HomeWork are plain strings forwarded
        /// unchanged.
        /// </summary>
        public void UpdateChildTrainRecord(string ID, string ChildName, string TrainTime, string TrainForm, string TrainPlace, string TrainContent, string TrainProcess, string HomeWork, string TeacherSign, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.UpdateChildTrainRecord(ID, ChildName, TrainTime, TrainForm, TrainPlace, TrainContent, TrainProcess, HomeWork, TeacherSign, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Training lists filter by ChildID and EnterPrise_ID, in that order, just as the
        /// assessment lists do.
        /// </summary>
        public DataTable GetAllChildTrainLong(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildTrainLong(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllChildTrainMonth(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildTrainMonth(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Plan list for a child; each returned row comes back as the data layer built it,
        /// seven-slot layout included.
        /// </summary>
        public DataTable GetAllChildTrainPlan(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildTrainPlan(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetAllChildTrainRecord(string ChildID, int EnterPrise_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetAllChildTrainRecord(ChildID, EnterPrise_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Single training reads drop EnterPrise_ID and take only the entry ID.
        /// </summary>
        public DataTable GetSingleChildTrainLong(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildTrainLong(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildTrainMonth(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildTrainMonth(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// Reads one plan entry by ID, the same key DelChildTrainPlan uses.
        /// </summary>
        public DataTable GetSingleChildTrainPlan(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildTrainPlan(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public DataTable GetSingleChildTrainRecord(string ID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetSingleChildTrainRecord(ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region Child Plan
        /// <summary>
        /// Seven numbered slots, each with content, time, teacher and office strings, run in order
        /// 1 to 7 between TableTime and ChildID. That makes the list 32 arguments: ID, TableTime,
        /// 28 slot values, ChildID and EnterPrise_ID. Because everything is positional, shifting
        /// one parameter moves every later value into the wrong slot.
        /// </summary>
        public void AddChildTrainPlan(string ID, string TableTime, string TrainContent1, string TrainTime1, string TrainTeacher1, string TrainOffice1, string TrainContent2, string TrainTime2, string TrainTeacher2, string TrainOffice2, string TrainContent3, string TrainTime3, string TrainTeacher3, string TrainOffice3, string TrainContent4, string TrainTime4, string TrainTeacher4, string TrainOffice4, string TrainContent5, string TrainTime5, string TrainTeacher5, string TrainOffice5, string TrainContent6, string TrainTime6, string TrainTeacher6, string TrainOffice6, string TrainContent7, string TrainTime7, string TrainTeacher7, string TrainOffice7, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.AddChildTrainPlan(ID, TableTime, TrainContent1, TrainTime1, TrainTeacher1, TrainOffice1, TrainContent2, TrainTime2, TrainTeacher2, TrainOffice2, TrainContent3, TrainTime3, TrainTeacher3, TrainOffice3, TrainContent4, TrainTime4, TrainTeacher4, TrainOffice4, TrainContent5, TrainTime5, TrainTeacher5, TrainOffice5, TrainContent6, TrainTime6, TrainTeacher6, TrainOffice6, TrainContent7, TrainTime7, TrainTeacher7, TrainOffice7, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Takes the identical 32-argument list as AddChildTrainPlan; keep both lists and the
        /// data-access signatures in step when a slot is added or renamed.
        /// </summary>
        public void UpdateChildTrainPlan(string ID, string TableTime, string TrainContent1, string TrainTime1, string TrainTeacher1, string TrainOffice1, string TrainContent2, string TrainTime2, string TrainTeacher2, string TrainOffice2, string TrainContent3, string TrainTime3, string TrainTeacher3, string TrainOffice3, string TrainContent4, string TrainTime4, string TrainTeacher4, string TrainOffice4, string TrainContent5, string TrainTime5, string TrainTeacher5, string TrainOffice5, string TrainContent6, string TrainTime6, string TrainTeacher6, string TrainOffice6, string TrainContent7, string TrainTime7, string TrainTeacher7, string TrainOffice7, string ChildID, int EnterPrise_ID)
        {
            try
            {
                da.UpdateChildTrainPlan(ID, TableTime, TrainContent1, TrainTime1, TrainTeacher1, TrainOffice1, TrainContent2, TrainTime2, TrainTeacher2, TrainOffice2, TrainContent3, TrainTime3, TrainTeacher3, TrainOffice3, TrainContent4, TrainTime4, TrainTeacher4, TrainOffice4, TrainContent5, TrainTime5, TrainTeacher5, TrainOffice5, TrainContent6, TrainTime6, TrainTeacher6, TrainOffice6, TrainContent7, TrainTime7, TrainTeacher7, TrainOffice7, ChildID, EnterPrise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        #endregion
    }
}
