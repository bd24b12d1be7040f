/*
 * Records important visiting cases in ImportantCase with their types, states, registering staff
 * and attachments. Every case query starts from one select that already carries the enterprise
 * condition and joins the type name, the state name from VisitState and the staff RealName. Types
 * live in their own table keyed by an integer Type_ID, while states come from the TypeList
 * binding. Attachments go through VisitTable with the ImportantCaseAttach table name, and case IDs
 * come from the caller.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.Visiting
{
    /// <summary>
    /// 重要接访案件 数据访问类：表 ImportantCase，种类 ImportantCaseType，附件 ImportantCaseAttach
    /// </summary>
    public class ImportantCaseDA
    {
        private const string Attach = "ImportantCaseAttach";
        private const string Select = "select c.*,t.TypeName,s.TypeName as StateName,f.RealName from ImportantCase c left join ImportantCaseType t on t.Type_ID=c.Type_ID left join VisitState s on s.Thingsid=c.State_ID left join Staff f on f.Staff_ID=c.Staff_ID where c.Enterprise_ID=@Enterprise_ID ";

        /// <summary>
        /// 检索：casename、visitorenterprise 模糊匹配，日期在 CaseTime 上，type_id 小于等于 0 或 state_id 为空时不限
        /// </summary>
        public DataTable SearchCaseInfo(string casename, string visitorenterprise, string startdate, string enddate, int type_id, string state_id, int enterprise_id)
        {
            // Null strings become empty, which disables their pattern or state test, and a type_id
            // of 0 or below turns off the type test, so 0 lists every type. @Start and @End are
            // passed for the date condition SQLHelper.DateBetween builds on CaseTime.
            return SQLHelper.ExecuteDataTable(Select + "and ifnull(c.CaseName,'') like '%'||@CaseName||'%' and ifnull(c.VisitorEnterprise,'') like '%'||@VisitorEnterprise||'%' and (@Type_ID<=0 or c.Type_ID=@Type_ID) and (@State_ID='' or c.State_ID=@State_ID)"
                + SQLHelper.DateBetween("c.CaseTime") + " order by c.CaseTime desc",
                "@CaseName", casename ?? "", "@VisitorEnterprise", visitorenterprise ?? "", "@Start", startdate ?? "", "@End", enddate ?? "", "@Type_ID", type_id, "@State_ID", state_id ?? "", "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetAllState(int Enterprise_ID)
        {
            return TypeList.Bind("VisitState", Enterprise_ID);
        }

        public DataTable GetAllType(int enterprise_id)
        {
            // Types are listed by Type_ID ascending.
            return SQLHelper.ExecuteDataTable("select * from ImportantCaseType where Enterprise_ID=@Enterprise_ID order by Type_ID", "@Enterprise_ID", enterprise_id);
        }

        public void DeleteType(int del_id, int enterprise_id)
        {
            // Cases of this type are not touched and then show a null TypeName.
            SQLHelper.ExecuteNonQuery("delete from ImportantCaseType where Type_ID=@Type_ID and Enterprise_ID=@Enterprise_ID", "@Type_ID", del_id, "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetFileTypeByID(int type_id, int enterprise_id)
        {
            return SQLHelper.ExecuteDataTable("select * from ImportantCaseType where Type_ID=@Type_ID and Enterprise_ID=@Enterprise_ID", "@Type_ID", type_id, "@Enterprise_ID", enterprise_id);
        }

        /// <summary>
        /// 单位中同名种类的个数
        /// </summary>
        public int CheckTypeName(string typename, int enterprise_id)
        {
            // Counts exact matches; a nonzero result means the name is already used in the
            // enterprise.
            return Convert.ToInt32(SQLHelper.ExecuteScalar("select count(*) from ImportantCaseType where TypeName=@TypeName and Enterprise_ID=@Enterprise_ID",
                "@TypeName", typename, "@Enterprise_ID", enterprise_id));
        }

        public void AddFileType(string typename, string remark, string createtime, int enterprise_id)
        {
            // Type_ID is not supplied, so the database assigns it; createtime is stored as the
            // string given.
            SQLHelper.ExecuteNonQuery("insert into ImportantCaseType(TypeName,Remark,CreateTime,Enterprise_ID) values(@TypeName,@Remark,@CreateTime,@Enterprise_ID)",
                "@TypeName", typename, "@Remark", remark, "@CreateTime", createtime, "@Enterprise_ID", enterprise_id);
        }

        public void UpdateType(int type_id, string typename, string remark, int enterprise_id)
        {
            SQLHelper.ExecuteNonQuery("update ImportantCaseType set TypeName=@TypeName,Remark=@Remark where Type_ID=@Type_ID and Enterprise_ID=@Enterprise_ID",
                "@Type_ID", type_id, "@TypeName", typename, "@Remark", remark, "@Enterprise_ID", enterprise_id);
        }

        /// <summary>
        /// 某种类的案件
        /// </summary>
        public DataTable GetDtByType(int del_id, int enterprise_id)
        {
            // No order by is appended, so rows come in no set order.
            return SQLHelper.ExecuteDataTable(Select + "and c.Type_ID=@Type_ID", "@Type_ID", del_id, "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetAllCaseInfo(int enterprise_id)
        {
            return SQLHelper.ExecuteDataTable(Select + "order by c.CaseTime desc", "@Enterprise_ID", enterprise_id);
        }

        public DataTable GetSingeCaseInfo(string case_id, int enterprise_id)
        {
            // Only forwards to GetCaseInfoByCaseID.
            return GetCaseInfoByCaseID(case_id, enterprise_id);
        }

        public void DeleteCaseInfo(string case_id)
        {
            // Matches Case_ID alone and leaves the case's attachments for DelAttachByCaseID.
            SQLHelper.ExecuteNonQuery("delete from ImportantCase where Case_ID=@Case_ID", "@Case_ID", case_id);
        }

        public DataTable GetAttachByCaseID(string ID)
        {
            return VisitTable.Attaches(Attach, ID);
        }

        public void DelAttachByCaseID(string DelID)
        {
            VisitTable.DeleteAttaches(Attach, DelID);
        }

        public DataTable GetSingleAttach(int AttachID)
        {
            return VisitTable.Attach(Attach, AttachID);
        }

        public DataTable GetAllAttach(string ID)
        {
            // Makes the same call as GetAttachByCaseID.
            return VisitTable.Attaches(Attach, ID);
        }

        public void DeleteAttach(int AttachID)
        {
            VisitTable.DeleteAttach(Attach, AttachID);
        }

        public void AddAttach(string RandomName, string AddID, string TrueName, DateTime CreateTime)
        {
            // The arguments are reordered here: RandomName comes first in this method but third in
            // VisitTable.AddAttach.
            VisitTable.AddAttach(Attach, AddID, TrueName, RandomName, CreateTime);
        }

        public DataTable GetCaseInfoByCaseID(string case_id, int enterprise_id)
        {
            return SQLHelper.ExecuteDataTable(Select + "and c.Case_ID=@Case_ID", "@Case_ID", case_id, "@Enterprise_ID", enterprise_id);
        }

        public void UpdateCaseInfo(string case_id, string casename, string visitorenterprise, string visitortelephone, int type_id, string casetime, string casedetail, string state_id, int enterprise_id)
        {
            // Staff_ID and RegisterTime keep their first values, and a case of another enterprise
            // matches nothing.
            SQLHelper.ExecuteNonQuery("update ImportantCase set CaseName=@CaseName,VisitorEnterprise=@VisitorEnterprise,VisitorTelephone=@VisitorTelephone,Type_ID=@Type_ID,CaseTime=@CaseTime,CaseDetail=@CaseDetail,State_ID=@State_ID where Case_ID=@Case_ID and Enterprise_ID=@Enterprise_ID",
                "@Case_ID", case_id, "@CaseName", casename, "@VisitorEnterprise", visitorenterprise, "@VisitorTelephone", visitortelephone, "@Type_ID", type_id,
                "@CaseTime", casetime, "@CaseDetail", casedetail, "@State_ID", state_id, "@Enterprise_ID", enterprise_id);
        }

        public void AddCaseInfo(string case_id, string casename, string visitorenterprise, string visitortelephone, int type_id, string casetime, string casedetail, string state_id, string staff_id, string registertime, int enterprise_id)
        {
            // casetime and registertime are stored as the strings the caller gives.
            SQLHelper.ExecuteNonQuery("insert into ImportantCase(Case_ID,CaseName,VisitorEnterprise,VisitorTelephone,Type_ID,CaseTime,CaseDetail,State_ID,Staff_ID,RegisterTime,Enterprise_ID) values(@Case_ID,@CaseName,@VisitorEnterprise,@VisitorTelephone,@Type_ID,@CaseTime,@CaseDetail,@State_ID,@Staff_ID,@RegisterTime,@Enterprise_ID)",
                "@Case_ID", case_id, "@CaseName", casename, "@VisitorEnterprise", visitorenterprise, "@VisitorTelephone", visitortelephone, "@Type_ID", type_id,
                "@CaseTime", casetime, "@CaseDetail", casedetail, "@State_ID", state_id, "@Staff_ID", staff_id, "@RegisterTime", registertime, "@Enterprise_ID", enterprise_id);
        }
    }
}
