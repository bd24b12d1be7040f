/*
 * Passes province citizen and disability data to CdemlDA. A citizen record is written with
 * Citizeninfo_Add, and each detail record carries that record's CitizenInfoID. Authentication and
 * check records carry an EvaluationDisabilityInfoID, and left and right ear records carry a
 * HearingDisabilityID. The caller must therefore supply the parent record's ID when adding a child
 * record. Every value, dates included, is passed through as a string. Each method catches and
 * rethrows, so data-layer failures reach the caller unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Quavador.BraroVan.DradeVio.DataAccess.ProvinceData;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.ProvinceData
{
    /// <summary>
    /// CdemlBF 的摘要说明。
    /// </summary>
    public class CdemlBF
    {
        /// <summary>
        /// One CdemlDA per facade object, shared by all add, delete and read calls.
        /// </summary>
        CdemlDA da = new CdemlDA();

        /// <summary>
        /// The caller supplies both CitizenInfoID and OldId; this layer generates no keys. Nineteen
        /// string values are forwarded in declared order.
        /// </summary>
        public void Citizeninfo_Add(string CitizenInfoID,string OldId,string IdCardNo,string Name,string Gender,string Nationality,string MarriageStatus,string BirthDate,string HomeTown,string EducationDegree,string RegisterAddress,string PresentAddress,string ZipCode,string PhoneNumber,string Photo,string HouseholdKind,string CreateTime,string CityId,string Memo)
        {
            try
            {
                da.Citizeninfo_Add(CitizenInfoID,OldId,IdCardNo,Name,Gender,Nationality,MarriageStatus,BirthDate,HomeTown,EducationDegree,RegisterAddress,PresentAddress,ZipCode,PhoneNumber,Photo,HouseholdKind,CreateTime,CityId,Memo);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Takes no argument or filter and simply forwards the call. What is removed is decided
        /// entirely by the data layer.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                da.DeleteAll();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Links to a citizen through the final CitizenInfoID argument, as do the other per-type
        /// disability adds.
        /// </summary>
        public void VisionDisabilityAdd(string VisionDisabilityID,string OldId,string DisabilityLevel,string DisabilityReason,string LeftEyeRectify,string RightEyeRectify,string LeftEyeShot,string RightEyeShot,string CitizenInfoID)
        {
            try
            {
                da.VisionDisabilityAdd(VisionDisabilityID,OldId,DisabilityLevel,DisabilityReason,LeftEyeRectify,RightEyeRectify,LeftEyeShot,RightEyeShot,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// Its HearingDisabilityID is the key that LeftEarHearingAdd and RightEarHearingAdd must
        /// later be given.
        /// </summary>
        public void HearingDisabilityAdd(string HearingDisabilityID,string OldId,string DisabilityLevel,string DisabilityReason,string Memo,string BasicNoise,string AverageLoss,string Speech,string CitizenInfoID)
        {
            try
            {
                da.HearingDisabilityAdd(HearingDisabilityID,OldId,DisabilityLevel,DisabilityReason,Memo,BasicNoise,AverageLoss,Speech,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        public void SpeechDisabilityAdd(string SpeechDisabilityID,string OldId,string DisabilityLevel,string DisabilityReason,string Memo,string HindranceType,string SpeechClearance,string SpeechAbility,string CitizenInfoID)
        {
            try
            {
                da.SpeechDisabilityAdd(SpeechDisabilityID,OldId,DisabilityLevel,DisabilityReason,Memo,HindranceType,SpeechClearance,SpeechAbility,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        public void IQDisabilityAdd(string IQDisabilityID,string OldId,string DisabilityLevel,string DisabilityReason,string Memo,string StableIQDegree,string IQDegree,string DevelopingIQDegree,string CitizenInfoID)
        {
            try
            {
                da.IQDisabilityAdd(IQDisabilityID,OldId,DisabilityLevel,DisabilityReason,Memo,StableIQDegree,IQDegree,DevelopingIQDegree,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }
             
        /// <summary>
        /// Unlike the vision, hearing, speech and IQ adds, this passes BodyDetail and Memo instead
        /// of three measurement values.
        /// </summary>
        public void BodyDisabilityAdd(string BodyDisabilityID, string OldId,string DisabilityLevel,string DisabilityReason,string BodyDetail,string Memo,string CitizenInfoID)
        {
            try
            {
                da.BodyDisabilityAdd(BodyDisabilityID, OldId,DisabilityLevel,DisabilityReason,BodyDetail,Memo,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }

        }

        public void MentalDisabilityAdd(string MentalDisabilityID,string OldId,string DisabilityLevel,string DisabilityReason,string Memo,string DASIIValue,string CitizenInfoID)
        {
            try
            {
                da.MentalDisabilityAdd(MentalDisabilityID,OldId,DisabilityLevel,DisabilityReason,Memo,DASIIValue,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// The EvaluationDisabilityInfoID set here links AuthenticationInfoAdd and CheckInfoAdd
        /// back to this evaluation.
        /// </summary>
        public void EvaluationDisabilityInfoAdd(string EvaluationDisabilityInfoID,string DisabilityNo,string OperationPersonName,string FillPersonName,string FillDate,string Memo,string CitizenInfoID)
        {
            try
            {
                da.EvaluationDisabilityInfoAdd(EvaluationDisabilityInfoID,DisabilityNo,OperationPersonName,FillPersonName,FillDate,Memo,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// The parameter is spelled Opioion and is passed through under that name.
        /// </summary>
        public void AuthenticationInfoAdd(string AuthenticationInfoID,string Opioion,string Pattern,string DisabilityLevel,string DisabilityType,string PersonName,string AuthenticationTime,string Hospital,string EvaluationDisabilityInfoID)
        {
            try
            {
                da.AuthenticationInfoAdd(AuthenticationInfoID,Opioion,Pattern,DisabilityLevel,DisabilityType,PersonName,AuthenticationTime,Hospital,EvaluationDisabilityInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// Initial and recheck times and persons are strings and are not checked against each other
        /// here.
        /// </summary>
        public void CheckInfoAdd(string CheckInfoID,string InitalCheckTime,string InitalCheckPerson,string RecheckTime,string RecheckPerson,string EvaluationDisabilityInfoID)
        {
            try
            {
                da.CheckInfoAdd(CheckInfoID,InitalCheckTime,InitalCheckPerson,RecheckTime,RecheckPerson,EvaluationDisabilityInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// Stores a name and value pair for a citizen, so extra attributes can be added without new
        /// parameters.
        /// </summary>
        public void ExtensionMetaAdd(string ExtensionMetaID,string MetaName,string MetaValue,string CitizenInfoID)
        {
            try
            {
                da.ExtensionMetaAdd(ExtensionMetaID,MetaName,MetaValue,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }
        /// <summary>
        /// DeleteFlag is a string passed as given; this layer does not remove anything itself.
        /// </summary>
        public void MetaInfoAdd(string MetaInfoID,string UpdateTime,string DeleteFlag,string CitizenInfoID)
        {
            try
            {
                da.MetaInfoAdd(MetaInfoID,UpdateTime,DeleteFlag,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        public void GuardianAdd(string GuardianID,string GuardianName,string GuardianPhoneNumber,string GuardianRelation,string CitizenInfoID)
        {
            try
            {
                da.GuardianAdd(GuardianID,GuardianName,GuardianPhoneNumber,GuardianRelation,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }
        public void WorkUnitAdd(string WorkUnitID,string WorkUnitName,string WorkUnitType,string CitizenInfoID)
        {
            try
            {
                da.WorkUnitAdd(WorkUnitID,WorkUnitName,WorkUnitType,CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
        }

        /// <summary>
        /// 左耳
        /// </summary>
        /// <param name="LeftEarHearingID"></param>
        /// <param name="HearingType"></param>
        /// <param name="LeftEarHearing">左耳听力</param>
        /// <param name="HearingDisabilityID">听力残疾ID</param>
        public void LeftEarHearingAdd(string LeftEarHearingID,string HearingType,string LeftEarHearing,string HearingDisabilityID)
        {
            // The same HearingType and HearingDisabilityID shape is used for RightEarHearingAdd.
            try
            {
                da.LeftEarHearingAdd(LeftEarHearingID, HearingType, LeftEarHearing, HearingDisabilityID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// 右耳
        /// </summary>
        /// <param name="RightEarHearingID"></param>
        /// <param name="HearingType"></param>
        /// <param name="RightEarHearing">右耳听力</param>
        /// <param name="HearingDisabilityID">听力残疾ID</param>
        public void RightEarHearingAdd(string RightEarHearingID,string HearingType,string RightEarHearing,string HearingDisabilityID)
        {
            try
            {
                da.RightEarHearingAdd(RightEarHearingID, HearingType, RightEarHearing, HearingDisabilityID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// startindex and endindex are passed through to bound the result range, and the filters go
        /// along with them. The result is a DataSet rather than a single table.
        /// </summary>
        public DataSet CitizeninfoGetAll(int startindex, int endindex, string DisabilityNo, string IdCardNo, string Name, string Gender, string DisabilityType, string DisabilityLevel)
        {
            // This placeholder set is replaced by the data layer's result. On failure the catch
            // rethrows, so it is never returned.
            DataSet ds = new DataSet();
            try
            {
                ds = da.CitizeninfoGetAll(startindex, endindex, DisabilityNo, IdCardNo, Name, Gender, DisabilityType, DisabilityLevel);
            }
            catch (Exception e)
            {

                throw e;

            }
            return ds;
        }

        /// <summary>
        /// CitizeninfoGetSingle and GetCitizenInfoSingle take the same ID but call two different
        /// data-access methods.
        /// </summary>
        public DataTable CitizeninfoGetSingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.CitizeninfoGetSingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }
        
        public DataTable GetCitizenInfoSingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetCitizenInfoSingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        public DataTable GetCheckInfoSingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetCheckInfoSingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        /// <summary>
        /// Returns a DataSet rather than a DataTable, unlike the other per-type single reads.
        /// </summary>
        public DataSet GetHearingDisabilitySingle(string CitizenInfoID)
        {
            DataSet ds = new DataSet();
            try
            {
                ds = da.GetHearingDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;

            }
            return ds;
        }

        public DataTable GetMentalDisabilitySingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetMentalDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        public DataTable GetIQDisabilitySingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetIQDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        public DataTable GetSpeechDisabilitySingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetSpeechDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        public DataTable GetVisionDisabilitySingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetVisionDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {

                throw e;
            }
            return dt;
        }

        public DataTable GetBodyDisabilitySingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetBodyDisabilitySingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;

        }

        public DataTable GetEvaluationDisabilityInfoSingle(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt= da.GetEvaluationDisabilityInfoSingle(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// Keyed by CitizenInfoID like the single reads, and the result table comes back unchanged.
        /// </summary>
        public DataTable GetDisabilityType(string CitizenInfoID)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = da.GetDisabilityType(CitizenInfoID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;    
        }

    }
}
