/*
 * Covers children's training guidance: a child file, eight developmental assessment tables of
 * identical shape, long-term goals, monthly plans, training records and a weekly training plan.
 * Child files and assessments are written as model objects through CentreRecordSql.Save, while
 * goals, plans and records pass column arrays and values in matching order to SQLHelper.Save.
 * Every per-child list uses the private List helper, which filters by ChildID and EnterPrise_ID
 * and sorts by a column the caller chooses. Each table's single-row read and delete work through
 * CentreRecordSql by that table's own key.
 */
using System;
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.Model;

namespace Quavador.BraroVan.DradeVio.DataAccess.CenterTraining.TrainingGuide
{
    /// <summary>
    /// 儿童训练指导：儿童档案、八个领域的发育评估（表名即领域名，结构相同）、长期目标、月计划、训练安排表、训练记录
    /// </summary>
    public class TrainingGuideDA
    {
        /// <summary>
        /// Ten names for ChildTrainLong; the long-term Add and Update pass their ten values in this
        /// order, with ID first.
        /// </summary>
        private static readonly string[] LongCols = { "ID", "ChildName", "Gender", "Birthday", "StartDate", "AimDate", "Aim", "SetTeacher", "ChildID", "EnterPrise_ID" };
        /// <summary>
        /// Ten names for ChildTrainMonth, in the order used by the month Add and Update; FrameDate
        /// second.
        /// </summary>
        private static readonly string[] MonthCols = { "ID", "FrameDate", "MonthGoal", "ChildName", "WorkTeacher", "WorkContent", "Way", "Theory", "ChildID", "EnterPrise_ID" };
        /// <summary>
        /// Eleven names for ChildTrainRecord; TrainTime is also the sort column of its list.
        /// </summary>
        private static readonly string[] RecordCols = { "ID", "ChildName", "TrainTime", "TrainForm", "TrainPlace", "TrainContent", "TrainProcess", "HomeWork", "TeacherSign", "ChildID", "EnterPrise_ID" };
        /// <summary>
        /// Builds 32 names: ID and TableTime, then for each i from 1 to 7 the group TrainContent,
        /// TrainTime, TrainTeacher and TrainOffice with i appended, then ChildID and EnterPrise_ID.
        /// For example, i = 2 adds TrainContent2, TrainTime2, TrainTeacher2 and TrainOffice2 right
        /// after TrainOffice1.
        /// </summary>
        private static readonly string[] PlanCols = new[] { "ID", "TableTime" }
            .Concat(Enumerable.Range(1, 7).SelectMany(i => new[] { "TrainContent" + i, "TrainTime" + i, "TrainTeacher" + i, "TrainOffice" + i }))
            .Concat(new[] { "ChildID", "EnterPrise_ID" }).ToArray();

        /// <summary>
        /// table and order are joined into the SQL text rather than bound, so they must be plain
        /// table and column names; every call in this class passes a fixed literal. ChildID and
        /// EnterPrise_ID are bound and both must match, so another enterprise's child gives an
        /// empty table. The sort is ascending, so the earliest entry comes first.
        /// </summary>
        private static DataTable List(string table, string ChildID, int EnterPrise_ID, string order)
        {
            return SQLHelper.ExecuteDataTable("select * from " + table + " where ChildID=@ChildID and EnterPrise_ID=@EnterPrise_ID order by " + order,
                "@ChildID", ChildID, "@EnterPrise_ID", EnterPrise_ID);
        }

        #region 儿童档案
        /// <summary>
        /// Add and Update differ only in the flag passed to CentreRecordSql.Save; the table name is
        /// the only part that changes from one type to the next.
        /// </summary>
        public void AddChildInfo(ChildInfoModel model) { CentreRecordSql.Save("ChildInfo", model, true); }
        public void UpdateChildInfo(ChildInfoModel model) { CentreRecordSql.Save("ChildInfo", model, false); }
        /// <summary>
        /// Child files are deleted and read by ChildID, while every other table here is keyed by
        /// ID.
        /// </summary>
        public void DelChildInfo(string ChildID) { CentreRecordSql.Del("ChildInfo", "ChildID", ChildID); }
        public DataTable GetSingleChildInfo(string ChildID) { return CentreRecordSql.Single("ChildInfo", "ChildID", ChildID); }

        public DataTable GetAllChildInfo(int EnterPrise_ID)
        {
            // Sorted by file number, then name; children whose number is null come ahead of the
            // rest.
            return SQLHelper.ExecuteDataTable("select * from ChildInfo where EnterPrise_ID=@EnterPrise_ID order by ChildNo,ChildName", "@EnterPrise_ID", EnterPrise_ID);
        }

        /// <summary>
        /// 还没有档案号的儿童
        /// </summary>
        public DataTable GetChildNoInfo()
        {
            // Both null and empty-string numbers count as missing, because ifnull maps null to ''
            // before the comparison.
            return SQLHelper.ExecuteDataTable("select * from ChildInfo where ifnull(ChildNo,'')='' order by ChildName");
        }
        #endregion

        #region 发育评估
        /// <summary>
        /// The eight assessment groups that follow repeat one pattern: model-based add and update,
        /// delete and single read by ID, and a per-child list sorted by AssessDate. Only the table
        /// name changes between groups.
        /// </summary>
        public void AddChildBulkyAction(ChildBulkyActionModel model) { CentreRecordSql.Save("ChildBulkyAction", model, true); }
        public void UpdateChildBulkyAction(ChildBulkyActionModel model) { CentreRecordSql.Save("ChildBulkyAction", model, false); }
        public void DelChildBulkyAction(string ID) { CentreRecordSql.Del("ChildBulkyAction", "ID", ID); }
        public DataTable GetSingleChildBulkyAction(string ID) { return CentreRecordSql.Single("ChildBulkyAction", "ID", ID); }
        /// <summary>
        /// Lists one child's assessments with the oldest first, since List sorts in ascending
        /// order.
        /// </summary>
        public DataTable GetAllChildBulkyAction(string ChildID, int EnterPrise_ID) { return List("ChildBulkyAction", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildCognition(ChildCognitionModel model) { CentreRecordSql.Save("ChildCognition", model, true); }
        public void UpdateChildCognition(ChildCognitionModel model) { CentreRecordSql.Save("ChildCognition", model, false); }
        public void DelChildCognition(string ID) { CentreRecordSql.Del("ChildCognition", "ID", ID); }
        public DataTable GetSingleChildCognition(string ID) { return CentreRecordSql.Single("ChildCognition", "ID", ID); }
        public DataTable GetAllChildCognition(string ChildID, int EnterPrise_ID) { return List("ChildCognition", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildFeeling(ChildFeelingModel model) { CentreRecordSql.Save("ChildFeeling", model, true); }
        public void UpdateChildFeeling(ChildFeelingModel model) { CentreRecordSql.Save("ChildFeeling", model, false); }
        public void DelChildFeeling(string ID) { CentreRecordSql.Del("ChildFeeling", "ID", ID); }
        public DataTable GetSingleChildFeeling(string ID) { return CentreRecordSql.Single("ChildFeeling", "ID", ID); }
        public DataTable GetAllChildFeeling(string ChildID, int EnterPrise_ID) { return List("ChildFeeling", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildFineAction(ChildFineActionModel model) { CentreRecordSql.Save("ChildFineAction", model, true); }
        public void UpdateChildFineAction(ChildFineActionModel model) { CentreRecordSql.Save("ChildFineAction", model, false); }
        public void DelChildFineAction(string ID) { CentreRecordSql.Del("ChildFineAction", "ID", ID); }
        public DataTable GetSingleChildFineAction(string ID) { return CentreRecordSql.Single("ChildFineAction", "ID", ID); }
        public DataTable GetAllChildFineAction(string ChildID, int EnterPrise_ID) { return List("ChildFineAction", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildLifeSelf(ChildLifeSelfModel model) { CentreRecordSql.Save("ChildLifeSelf", model, true); }
        public void UpdateChildLifeSelf(ChildLifeSelfModel model) { CentreRecordSql.Save("ChildLifeSelf", model, false); }
        public void DelChildLifeSelf(string ID) { CentreRecordSql.Del("ChildLifeSelf", "ID", ID); }
        public DataTable GetSingleChildLifeSelf(string ID) { return CentreRecordSql.Single("ChildLifeSelf", "ID", ID); }
        public DataTable GetAllChildLifeSelf(string ChildID, int EnterPrise_ID) { return List("ChildLifeSelf", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildSociabilityDomain(ChildSociabilityDomainModel model) { CentreRecordSql.Save("ChildSociabilityDomain", model, true); }
        public void UpdateChildSociabilityDomain(ChildSociabilityDomainModel model) { CentreRecordSql.Save("ChildSociabilityDomain", model, false); }
        public void DelChildSociabilityDomain(string ID) { CentreRecordSql.Del("ChildSociabilityDomain", "ID", ID); }
        public DataTable GetSingleChildSociabilityDomain(string ID) { return CentreRecordSql.Single("ChildSociabilityDomain", "ID", ID); }
        public DataTable GetAllChildSociabilityDomain(string ChildID, int EnterPrise_ID) { return List("ChildSociabilityDomain", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildSpeechCommunication(ChildSpeechCommunicationModel model) { CentreRecordSql.Save("ChildSpeechCommunication", model, true); }
        public void UpdateChildSpeechCommunication(ChildSpeechCommunicationModel model) { CentreRecordSql.Save("ChildSpeechCommunication", model, false); }
        public void DelChildSpeechCommunication(string ID) { CentreRecordSql.Del("ChildSpeechCommunication", "ID", ID); }
        public DataTable GetSingleChildSpeechCommunication(string ID) { return CentreRecordSql.Single("ChildSpeechCommunication", "ID", ID); }
        public DataTable GetAllChildSpeechCommunication(string ChildID, int EnterPrise_ID) { return List("ChildSpeechCommunication", ChildID, EnterPrise_ID, "AssessDate"); }

        public void AddChildWholeDevelop(ChildWholeDevelopModel model) { CentreRecordSql.Save("ChildWholeDevelop", model, true); }
        public void UpdateChildWholeDevelop(ChildWholeDevelopModel model) { CentreRecordSql.Save("ChildWholeDevelop", model, false); }
        public void DelChildWholeDevelop(string ID) { CentreRecordSql.Del("ChildWholeDevelop", "ID", ID); }
        public DataTable GetSingleChildWholeDevelop(string ID) { return CentreRecordSql.Single("ChildWholeDevelop", "ID", ID); }
        /// <summary>
        /// The eighth and last assessment table; because it shares the AssessDate column, the same
        /// List call serves it like the other seven.
        /// </summary>
        public DataTable GetAllChildWholeDevelop(string ChildID, int EnterPrise_ID) { return List("ChildWholeDevelop", ChildID, EnterPrise_ID, "AssessDate"); }
        #endregion

        #region 长期目标、月计划、训练记录
        public void AddChildTrainLong(string ID, string ChildName, string Gender, string Birthday, string StartDate, string AimDate, string Aim, string SetTeacher, string ChildID, int EnterPrise_ID)
        {
            // Unlike the insert calls in the other data classes here, this one names ID as the key
            // column while the true flag still marks an insert. Values follow LongCols, with the
            // caller's ID first.
            SQLHelper.Save("ChildTrainLong", "ID", true, LongCols, ID, ChildName, Gender, Birthday, StartDate, AimDate, Aim, SetTeacher, ChildID, EnterPrise_ID);
        }

        public void UpdateChildTrainLong(string ID, string ChildName, string Gender, string Birthday, string StartDate, string AimDate, string Aim, string SetTeacher, string ChildID, int EnterPrise_ID)
        {
            // Passes the same ten values, with ID as the key of the row to change.
            SQLHelper.Save("ChildTrainLong", "ID", false, LongCols, ID, ChildName, Gender, Birthday, StartDate, AimDate, Aim, SetTeacher, ChildID, EnterPrise_ID);
        }

        public void DelChildTrainLong(string ID) { CentreRecordSql.Del("ChildTrainLong", "ID", ID); }
        public DataTable GetSingleChildTrainLong(string ID) { return CentreRecordSql.Single("ChildTrainLong", "ID", ID); }
        /// <summary>
        /// Goals are listed by StartDate in ascending order.
        /// </summary>
        public DataTable GetAllChildTrainLong(string ChildID, int EnterPrise_ID) { return List("ChildTrainLong", ChildID, EnterPrise_ID, "StartDate"); }

        public void AddChildTrainMonth(string ID, string FrameDate, string MonthGoal, string ChildName, string WorkTeacher, string WorkContent, string Way, string Theory, string ChildID, int EnterPrise_ID)
        {
            // Values follow MonthCols; FrameDate, second here, is also the sort column of the
            // month list.
            SQLHelper.Save("ChildTrainMonth", "ID", true, MonthCols, ID, FrameDate, MonthGoal, ChildName, WorkTeacher, WorkContent, Way, Theory, ChildID, EnterPrise_ID);
        }

        public void UpdateChildTrainMonth(string ID, string FrameDate, string MonthGoal, string ChildName, string WorkTeacher, string WorkContent, string Way, string Theory, string ChildID, int EnterPrise_ID)
        {
            // Uses the same order as the month insert, with ID selecting the row.
            SQLHelper.Save("ChildTrainMonth", "ID", false, MonthCols, ID, FrameDate, MonthGoal, ChildName, WorkTeacher, WorkContent, Way, Theory, ChildID, EnterPrise_ID);
        }

        public void DelChildTrainMonth(string ID) { CentreRecordSql.Del("ChildTrainMonth", "ID", ID); }
        public DataTable GetSingleChildTrainMonth(string ID) { return CentreRecordSql.Single("ChildTrainMonth", "ID", ID); }
        /// <summary>
        /// Monthly plans are listed by FrameDate in ascending order.
        /// </summary>
        public DataTable GetAllChildTrainMonth(string ChildID, int EnterPrise_ID) { return List("ChildTrainMonth", ChildID, EnterPrise_ID, "FrameDate"); }

        public void AddChildTrainRecord(string ID, string ChildName, string TrainTime, string TrainForm, string TrainPlace, string TrainContent, string TrainProcess, string HomeWork, string TeacherSign, string ChildID, int EnterPrise_ID)
        {
            // Eleven values in RecordCols order, with the caller supplying ID.
            SQLHelper.Save("ChildTrainRecord", "ID", true, RecordCols, ID, ChildName, TrainTime, TrainForm, TrainPlace, TrainContent, TrainProcess, HomeWork, TeacherSign, ChildID, EnterPrise_ID);
        }

        public void UpdateChildTrainRecord(string ID, string ChildName, string TrainTime, string TrainForm, string TrainPlace, string TrainContent, string TrainProcess, string HomeWork, string TeacherSign, string ChildID, int EnterPrise_ID)
        {
            // Uses the same order, with ID as the key.
            SQLHelper.Save("ChildTrainRecord", "ID", false, RecordCols, ID, ChildName, TrainTime, TrainForm, TrainPlace, TrainContent, TrainProcess, HomeWork, TeacherSign, ChildID, EnterPrise_ID);
        }

        public void DelChildTrainRecord(string ID) { CentreRecordSql.Del("ChildTrainRecord", "ID", ID); }
        public DataTable GetSingleChildTrainRecord(string ID) { return CentreRecordSql.Single("ChildTrainRecord", "ID", ID); }
        /// <summary>
        /// Records come back in ascending TrainTime order.
        /// </summary>
        public DataTable GetAllChildTrainRecord(string ChildID, int EnterPrise_ID) { return List("ChildTrainRecord", ChildID, EnterPrise_ID, "TrainTime"); }
        #endregion

        #region 训练安排表（一周七项）
        public void AddChildTrainPlan(string ID, string TableTime, string TrainContent1, string TrainTime1, string TrainTeacher1, string TrainOffice1, string TrainContent2, string TrainTime2, string TrainTeacher2, string TrainOffice2, string TrainContent3, string TrainTime3, string TrainTeacher3, string TrainOffice3, string TrainContent4, string TrainTime4, string TrainTeacher4, string TrainOffice4, string TrainContent5, string TrainTime5, string TrainTeacher5, string TrainOffice5, string TrainContent6, string TrainTime6, string TrainTeacher6, string TrainOffice6, string TrainContent7, string TrainTime7, string TrainTeacher7, string TrainOffice7, string ChildID, int EnterPrise_ID)
        {
            // Thirty-two values in PlanCols order: ID, TableTime, the seven four-field groups in
            // turn, then ChildID and EnterPrise_ID. A value out of place lands in the neighbouring
            // slot's column.
            SQLHelper.Save("ChildTrainPlan", "ID", true, PlanCols, ID, TableTime, TrainContent1, TrainTime1, TrainTeacher1, TrainOffice1, TrainContent2, TrainTime2, TrainTeacher2, TrainOffice2, TrainContent3, TrainTime3, TrainTeacher3, TrainOffice3, TrainContent4, TrainTime4, TrainTeacher4, TrainOffice4, TrainContent5, TrainTime5, TrainTeacher5, TrainOffice5, TrainContent6, TrainTime6, TrainTeacher6, TrainOffice6, TrainContent7, TrainTime7, TrainTeacher7, TrainOffice7, ChildID, EnterPrise_ID);
        }

        public void UpdateChildTrainPlan(string ID, string TableTime, string TrainContent1, string TrainTime1, string TrainTeacher1, string TrainOffice1, string TrainContent2, string TrainTime2, string TrainTeacher2, string TrainOffice2, string TrainContent3, string TrainTime3, string TrainTeacher3, string TrainOffice3, string TrainContent4, string TrainTime4, string TrainTeacher4, string TrainOffice4, string TrainContent5, string TrainTime5, string TrainTeacher5, string TrainOffice5, string TrainContent6, string TrainTime6, string TrainTeacher6, string TrainOffice6, string TrainContent7, string TrainTime7, string TrainTeacher7, string TrainOffice7, string ChildID, int EnterPrise_ID)
        {
            // Uses the same order as the plan insert, with ID naming the row to change.
            SQLHelper.Save("ChildTrainPlan", "ID", false, PlanCols, ID, TableTime, TrainContent1, TrainTime1, TrainTeacher1, TrainOffice1, TrainContent2, TrainTime2, TrainTeacher2, TrainOffice2, TrainContent3, TrainTime3, TrainTeacher3, TrainOffice3, TrainContent4, TrainTime4, TrainTeacher4, TrainOffice4, TrainContent5, TrainTime5, TrainTeacher5, TrainOffice5, TrainContent6, TrainTime6, TrainTeacher6, TrainOffice6, TrainContent7, TrainTime7, TrainTeacher7, TrainOffice7, ChildID, EnterPrise_ID);
        }

        public void DelChildTrainPlan(string ID) { CentreRecordSql.Del("ChildTrainPlan", "ID", ID); }
        public DataTable GetSingleChildTrainPlan(string ID) { return CentreRecordSql.Single("ChildTrainPlan", "ID", ID); }
        /// <summary>
        /// Plans are listed by TableTime in ascending order.
        /// </summary>
        public DataTable GetAllChildTrainPlan(string ChildID, int EnterPrise_ID) { return List("ChildTrainPlan", ChildID, EnterPrise_ID, "TableTime"); }
        #endregion
    }
}
