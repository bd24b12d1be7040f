/*
 * Stores and queries imported provincial disability population data split across sixteen
 * Cdeml-prefixed tables, one per part named in Parts. Each *Add method writes one row through the
 * private Add helper, which derives the table name and the leading ID column from the part name,
 * and DeleteAll wipes every part in one batch. Reads go through ByCitizen for parts keyed by
 * CitizenInfoID, or join through CdemlEvaluationDisabilityInfo and CdemlHearingDisability for
 * parts that hang off those rows. CitizeninfoGetAll pages a filtered citizen list and counts the
 * same matches using the shared Search clause.
 */
using System.Data;
using System.Linq;
using Quavador.BraroVan.DradeVio.DataAccess.CenterTraining;

namespace Quavador.BraroVan.DradeVio.DataAccess.ProvinceData
{
    /// <summary>
    /// 省残疾人人口基础数据（导入）：公民信息及其各部分，表名为 Cdeml + 部分名，键为 部分名 + ID
    /// </summary>
    public class CdemlDA
    {
        /// <summary>
        /// DeleteAll clears only the tables named here; a new part table is cleared by it only if
        /// its name is appended to this list.
        /// </summary>
        private const string Parts = "CitizenInfo,VisionDisability,HearingDisability,SpeechDisability,IQDisability,BodyDisability,MentalDisability,EvaluationDisabilityInfo,"
            + "AuthenticationInfo,CheckInfo,ExtensionMeta,MetaInfo,Guardian,WorkUnit,LeftEarHearing,RightEarHearing";

        /// <summary>
        /// Shared by the page query and the count query so both see the same matches. Text filters
        /// match substrings: an empty value turns the pattern into '%%', which matches anything,
        /// and ifnull lets null columns match too. Exact filters are skipped when their value is
        /// ''. Because of the left joins, a citizen with two evaluation or authentication rows
        /// appears once per combination.
        /// </summary>
        private const string Search = " from CdemlCitizenInfo c left join CdemlEvaluationDisabilityInfo e on e.CitizenInfoID=c.CitizenInfoID"
            + " left join CdemlAuthenticationInfo a on a.EvaluationDisabilityInfoID=e.EvaluationDisabilityInfoID"
            + " where ifnull(e.DisabilityNo,'') like '%'||@DisabilityNo||'%' and ifnull(c.IdCardNo,'') like '%'||@IdCardNo||'%' and ifnull(c.Name,'') like '%'||@Name||'%'"
            + " and (@Gender='' or c.Gender=@Gender) and (@DisabilityType='' or a.DisabilityType=@DisabilityType) and (@DisabilityLevel='' or a.DisabilityLevel=@DisabilityLevel)";

        /// <summary>
        /// 写一行：列名为 部分名ID 加 cols
        /// </summary>
        private static void Add(string part, string cols, params object[] values)
        {
            // The column list is the part's ID column followed by cols, so values must give the ID
            // first and then one value per listed column, in the same order. For example,
            // Add("WorkUnit", "WorkUnitName,WorkUnitType,CitizenInfoID", ...) targets table
            // CdemlWorkUnit with columns WorkUnitID, WorkUnitName, WorkUnitType and CitizenInfoID,
            // and needs four values.
            SQLHelper.Save("Cdeml" + part, null, true, (part + "ID," + cols).Split(','), values);
        }

        private static DataTable ByCitizen(string part, string CitizenInfoID)
        {
            // The part name is concatenated into the SQL, so it has to name a part table that has
            // a CitizenInfoID column; in this class it is only called with constant names.
            return SQLHelper.ExecuteDataTable("select * from Cdeml" + part + " where CitizenInfoID=@ID", "@ID", CitizenInfoID);
        }

        /// <summary>
        /// 清空全部导入数据
        /// </summary>
        public void DeleteAll()
        {
            // Builds one string of sixteen delete statements, such as "delete from
            // CdemlCitizenInfo;delete from CdemlVisionDisability;...", and sends it in a single
            // call.
            SQLHelper.ExecuteNonQuery(string.Concat(Parts.Split(',').Select(p => "delete from Cdeml" + p + ";")));
        }

        public void Citizeninfo_Add(string CitizenInfoID, string OldId, string IdCardNo, string Name, string Gender, string Nationality, string MarriageStatus, string BirthDate, string HomeTown, string EducationDegree, string RegisterAddress, string PresentAddress, string ZipCode, string PhoneNumber, string Photo, string HouseholdKind, string CreateTime, string CityId, string Memo)
        {
            // The citizen row is the root that most other parts point to through CitizenInfoID.
            Add("CitizenInfo", "OldId,IdCardNo,Name,Gender,Nationality,MarriageStatus,BirthDate,HomeTown,EducationDegree,RegisterAddress,PresentAddress,ZipCode,PhoneNumber,Photo,HouseholdKind,CreateTime,CityId,Memo",
                CitizenInfoID, OldId, IdCardNo, Name, Gender, Nationality, MarriageStatus, BirthDate, HomeTown, EducationDegree, RegisterAddress, PresentAddress, ZipCode, PhoneNumber, Photo, HouseholdKind, CreateTime, CityId, Memo);
        }

        public void VisionDisabilityAdd(string VisionDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string LeftEyeRectify, string RightEyeRectify, string LeftEyeShot, string RightEyeShot, string CitizenInfoID)
        {
            Add("VisionDisability", "OldId,DisabilityLevel,DisabilityReason,LeftEyeRectify,RightEyeRectify,LeftEyeShot,RightEyeShot,CitizenInfoID",
                VisionDisabilityID, OldId, DisabilityLevel, DisabilityReason, LeftEyeRectify, RightEyeRectify, LeftEyeShot, RightEyeShot, CitizenInfoID);
        }

        public void HearingDisabilityAdd(string HearingDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string Memo, string BasicNoise, string AverageLoss, string Speech, string CitizenInfoID)
        {
            // The HearingDisabilityID given here is the key that rows from LeftEarHearingAdd and
            // RightEarHearingAdd refer to.
            Add("HearingDisability", "OldId,DisabilityLevel,DisabilityReason,Memo,BasicNoise,AverageLoss,Speech,CitizenInfoID",
                HearingDisabilityID, OldId, DisabilityLevel, DisabilityReason, Memo, BasicNoise, AverageLoss, Speech, CitizenInfoID);
        }

        public void SpeechDisabilityAdd(string SpeechDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string Memo, string HindranceType, string SpeechClearance, string SpeechAbility, string CitizenInfoID)
        {
            Add("SpeechDisability", "OldId,DisabilityLevel,DisabilityReason,Memo,HindranceType,SpeechClearance,SpeechAbility,CitizenInfoID",
                SpeechDisabilityID, OldId, DisabilityLevel, DisabilityReason, Memo, HindranceType, SpeechClearance, SpeechAbility, CitizenInfoID);
        }

        public void IQDisabilityAdd(string IQDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string Memo, string StableIQDegree, string IQDegree, string DevelopingIQDegree, string CitizenInfoID)
        {
            Add("IQDisability", "OldId,DisabilityLevel,DisabilityReason,Memo,StableIQDegree,IQDegree,DevelopingIQDegree,CitizenInfoID",
                IQDisabilityID, OldId, DisabilityLevel, DisabilityReason, Memo, StableIQDegree, IQDegree, DevelopingIQDegree, CitizenInfoID);
        }

        public void BodyDisabilityAdd(string BodyDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string BodyDetail, string Memo, string CitizenInfoID)
        {
            Add("BodyDisability", "OldId,DisabilityLevel,DisabilityReason,BodyDetail,Memo,CitizenInfoID", BodyDisabilityID, OldId, DisabilityLevel, DisabilityReason, BodyDetail, Memo, CitizenInfoID);
        }

        public void MentalDisabilityAdd(string MentalDisabilityID, string OldId, string DisabilityLevel, string DisabilityReason, string Memo, string DASIIValue, string CitizenInfoID)
        {
            Add("MentalDisability", "OldId,DisabilityLevel,DisabilityReason,Memo,DASIIValue,CitizenInfoID", MentalDisabilityID, OldId, DisabilityLevel, DisabilityReason, Memo, DASIIValue, CitizenInfoID);
        }

        public void EvaluationDisabilityInfoAdd(string EvaluationDisabilityInfoID, string DisabilityNo, string OperationPersonName, string FillPersonName, string FillDate, string Memo, string CitizenInfoID)
        {
            // EvaluationDisabilityInfoID is the link for AuthenticationInfo and CheckInfo rows,
            // which carry no CitizenInfoID of their own. DisabilityNo from this table is one of
            // the Search filters.
            Add("EvaluationDisabilityInfo", "DisabilityNo,OperationPersonName,FillPersonName,FillDate,Memo,CitizenInfoID",
                EvaluationDisabilityInfoID, DisabilityNo, OperationPersonName, FillPersonName, FillDate, Memo, CitizenInfoID);
        }

        public void AuthenticationInfoAdd(string AuthenticationInfoID, string Opioion, string Pattern, string DisabilityLevel, string DisabilityType, string PersonName, string AuthenticationTime, string Hospital, string EvaluationDisabilityInfoID)
        {
            // AuthenticationInfo supplies the DisabilityType and DisabilityLevel columns that the
            // Search filters and GetDisabilityType read.
            Add("AuthenticationInfo", "Opioion,Pattern,DisabilityLevel,DisabilityType,PersonName,AuthenticationTime,Hospital,EvaluationDisabilityInfoID",
                AuthenticationInfoID, Opioion, Pattern, DisabilityLevel, DisabilityType, PersonName, AuthenticationTime, Hospital, EvaluationDisabilityInfoID);
        }

        public void CheckInfoAdd(string CheckInfoID, string InitalCheckTime, string InitalCheckPerson, string RecheckTime, string RecheckPerson, string EvaluationDisabilityInfoID)
        {
            Add("CheckInfo", "InitalCheckTime,InitalCheckPerson,RecheckTime,RecheckPerson,EvaluationDisabilityInfoID", CheckInfoID, InitalCheckTime, InitalCheckPerson, RecheckTime, RecheckPerson, EvaluationDisabilityInfoID);
        }

        public void ExtensionMetaAdd(string ExtensionMetaID, string MetaName, string MetaValue, string CitizenInfoID)
        {
            Add("ExtensionMeta", "MetaName,MetaValue,CitizenInfoID", ExtensionMetaID, MetaName, MetaValue, CitizenInfoID);
        }

        public void MetaInfoAdd(string MetaInfoID, string UpdateTime, string DeleteFlag, string CitizenInfoID)
        {
            Add("MetaInfo", "UpdateTime,DeleteFlag,CitizenInfoID", MetaInfoID, UpdateTime, DeleteFlag, CitizenInfoID);
        }

        public void GuardianAdd(string GuardianID, string GuardianName, string GuardianPhoneNumber, string GuardianRelation, string CitizenInfoID)
        {
            Add("Guardian", "GuardianName,GuardianPhoneNumber,GuardianRelation,CitizenInfoID", GuardianID, GuardianName, GuardianPhoneNumber, GuardianRelation, CitizenInfoID);
        }

        public void WorkUnitAdd(string WorkUnitID, string WorkUnitName, string WorkUnitType, string CitizenInfoID)
        {
            Add("WorkUnit", "WorkUnitName,WorkUnitType,CitizenInfoID", WorkUnitID, WorkUnitName, WorkUnitType, CitizenInfoID);
        }

        public void LeftEarHearingAdd(string LeftEarHearingID, string HearingType, string LeftEarHearing, string HearingDisabilityID)
        {
            // Ear rows refer to their hearing-disability row, not to the citizen, so they are read
            // through GetHearingDisabilitySingle rather than ByCitizen.
            Add("LeftEarHearing", "HearingType,LeftEarHearing,HearingDisabilityID", LeftEarHearingID, HearingType, LeftEarHearing, HearingDisabilityID);
        }

        public void RightEarHearingAdd(string RightEarHearingID, string HearingType, string RightEarHearing, string HearingDisabilityID)
        {
            Add("RightEarHearing", "HearingType,RightEarHearing,HearingDisabilityID", RightEarHearingID, HearingType, RightEarHearing, HearingDisabilityID);
        }

        /// <summary>
        /// 分页查询：Tables[0] 为第 startindex 到 endindex 条（从 1 数起），Tables[1] 的 RecordCount 为符合条件的总数；空条件不限
        /// </summary>
        public DataSet CitizeninfoGetAll(int startindex, int endindex, string DisabilityNo, string IdCardNo, string Name, string Gender, string DisabilityType, string DisabilityLevel)
        {
            // Converts the 1-based inclusive range into offset and limit: startindex 11 and
            // endindex 20 give @Skip 10 and @Size 10, so rows 11 to 20 are returned. Ordering by
            // Name then CitizenInfoID keeps ties in a fixed order between pages. The two
            // statements run as one batch, and null filters are passed as '' so Search leaves them
            // unrestricted.
            return SQLHelper.ExecuteDataSet("select c.*,e.DisabilityNo,a.DisabilityType,a.DisabilityLevel" + Search + " order by c.Name,c.CitizenInfoID limit @Size offset @Skip;"
                + "select count(*) as RecordCount" + Search,
                "@Skip", startindex - 1, "@Size", endindex - startindex + 1, "@DisabilityNo", DisabilityNo ?? "", "@IdCardNo", IdCardNo ?? "", "@Name", Name ?? "", "@Gender", Gender ?? "",
                "@DisabilityType", DisabilityType ?? "", "@DisabilityLevel", DisabilityLevel ?? "");
        }

        /// <summary>
        /// Same as the other single-part reads; GetCitizenInfoSingle returns this row with guardian
        /// and work unit columns added.
        /// </summary>
        public DataTable CitizeninfoGetSingle(string CitizenInfoID) { return ByCitizen("CitizenInfo", CitizenInfoID); }

        /// <summary>
        /// 公民信息连同监护人、工作单位
        /// </summary>
        public DataTable GetCitizenInfoSingle(string CitizenInfoID)
        {
            // Left joins keep a citizen with no guardian or work unit, leaving those columns null.
            // Several guardians or work units give one row per combination.
            return SQLHelper.ExecuteDataTable("select c.*,g.GuardianName,g.GuardianPhoneNumber,g.GuardianRelation,w.WorkUnitName,w.WorkUnitType from CdemlCitizenInfo c"
                + " left join CdemlGuardian g on g.CitizenInfoID=c.CitizenInfoID left join CdemlWorkUnit w on w.CitizenInfoID=c.CitizenInfoID where c.CitizenInfoID=@ID", "@ID", CitizenInfoID);
        }

        public DataTable GetCheckInfoSingle(string CitizenInfoID)
        {
            // Check rows are keyed by evaluation, so the citizen is reached through
            // CdemlEvaluationDisabilityInfo.
            return SQLHelper.ExecuteDataTable("select k.* from CdemlCheckInfo k join CdemlEvaluationDisabilityInfo e on e.EvaluationDisabilityInfoID=k.EvaluationDisabilityInfoID where e.CitizenInfoID=@ID",
                "@ID", CitizenInfoID);
        }

        /// <summary>
        /// 听力残疾：Tables[0] 听力残疾，Tables[1] 左耳，Tables[2] 右耳
        /// </summary>
        public DataSet GetHearingDisabilitySingle(string CitizenInfoID)
        {
            // Shared filter for both ear tables. Its trailing ';' also ends each ear statement, so
            // the three selects form one batch in the order hearing, left ear, right ear.
            const string Of = " where HearingDisabilityID in (select HearingDisabilityID from CdemlHearingDisability where CitizenInfoID=@ID);";
            return SQLHelper.ExecuteDataSet("select * from CdemlHearingDisability where CitizenInfoID=@ID;select * from CdemlLeftEarHearing" + Of + "select * from CdemlRightEarHearing" + Of,
                "@ID", CitizenInfoID);
        }

        /// <summary>
        /// Each of these reads every row of one part whose CitizenInfoID matches, and returns an
        /// empty table when there are none.
        /// </summary>
        public DataTable GetMentalDisabilitySingle(string CitizenInfoID) { return ByCitizen("MentalDisability", CitizenInfoID); }
        public DataTable GetIQDisabilitySingle(string CitizenInfoID) { return ByCitizen("IQDisability", CitizenInfoID); }
        public DataTable GetSpeechDisabilitySingle(string CitizenInfoID) { return ByCitizen("SpeechDisability", CitizenInfoID); }
        public DataTable GetVisionDisabilitySingle(string CitizenInfoID) { return ByCitizen("VisionDisability", CitizenInfoID); }
        public DataTable GetBodyDisabilitySingle(string CitizenInfoID) { return ByCitizen("BodyDisability", CitizenInfoID); }
        public DataTable GetEvaluationDisabilityInfoSingle(string CitizenInfoID) { return ByCitizen("EvaluationDisabilityInfo", CitizenInfoID); }

        /// <summary>
        /// 公民的鉴定信息（残疾类别、等级）
        /// </summary>
        public DataTable GetDisabilityType(string CitizenInfoID)
        {
            // Same join path as GetCheckInfoSingle; gives one row per authentication across all of
            // the citizen's evaluations.
            return SQLHelper.ExecuteDataTable("select a.* from CdemlAuthenticationInfo a join CdemlEvaluationDisabilityInfo e on e.EvaluationDisabilityInfoID=a.EvaluationDisabilityInfoID where e.CitizenInfoID=@ID",
                "@ID", CitizenInfoID);
        }
    }
}
