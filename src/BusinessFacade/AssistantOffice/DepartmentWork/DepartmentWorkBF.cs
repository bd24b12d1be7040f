/*
 * Passes department work requests straight through to a single DepartmentWorkDA. Every public
 * method hands its arguments unchanged to the DepartmentWorkDA method of the same name and returns
 * that call's result, so nothing is validated, converted or cached here. The methods form groups:
 * module types, two parallel sets of item, attachment and search methods (one set unsuffixed, the
 * other ending in 1, 11 or 111), and report headers with their attachments. Type and item IDs are
 * int, while report and report attachment IDs are strings. The only state is the DepartmentWorkDA
 * held for the object's lifetime, which all calls on one instance share.
 */
using System;
using System.Data;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.DepartmentWork;
namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.DepartmentWork
{
    public class DepartmentWorkBF
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned, so every call on one
        /// DepartmentWorkBF goes through the same DepartmentWorkDA.
        /// </summary>
        private DepartmentWorkDA da;

        //构造函数
        public DepartmentWorkBF()
        {
            // Built here rather than passed in, so a DepartmentWorkBF cannot be given a different
            // DepartmentWorkDA.
            this.da = new DepartmentWorkDA();
        }
        /// <summary>
        /// 信息模块管理
        /// </summary>
        //查询某单位的全部模块
        public DataTable GetAllType(int Enterprise_ID, int DepartmentID)
        {
            // Enterprise_ID comes before DepartmentID here and in the other lookups, but
            // CheckTypeName and AddTypeName take DepartmentID first. Both are int, so a swapped
            // call still compiles and sends each value to the wrong parameter.
            return da.GetAllType(Enterprise_ID, DepartmentID);
        }
        //按照目标查询
        public DataTable GetAllTargetByDeparID(int Enterprise_ID, int DepartmentID)
        {
            return da.GetAllTargetByDeparID(Enterprise_ID,DepartmentID);
        }

        //通过部门ID获得沟通对象email信息
        public DataTable GetTargetByDepartmentID(string DepartmentID)
        {
            // Unlike the other department lookups, the department ID arrives as a string and is
            // forwarded as text without being parsed to int.
            return da.GetTargetByDepartmentID(DepartmentID);
        }
        //删除分类列表
        public void DeleteType(int DelID)
        {
            // Removes a type by ID with no check here for items that still use that type.
            da.DeleteType(DelID);
        }
        //查看模块分类详细
        public DataTable GetSingleType(int TypeID)
        {
            return da.GetSingleType(TypeID);
        }
        //检查重命
        public int CheckTypeName(string TypeName, int DepartmentID, int Enterprise_ID)
        {
            // The int result is returned as is. AddTypeName does not call this method, so a caller
            // that wants unique names must call CheckTypeName first and then add.
            return da.CheckTypeName(TypeName, DepartmentID, Enterprise_ID);
        }
        //添加模块分类
        public void AddTypeName(string TypeName, DateTime Createdate, int DepartmentID, int Enterprise_ID, string StaffID, string Dis)
        {
            // Createdate is supplied by the caller rather than read from the clock, so the date
            // passed on is whatever the caller gives.
            da.AddTypeName(TypeName, Createdate, DepartmentID, Enterprise_ID, StaffID, Dis);
        }
        //修改模块类型
        public void UpdateType(int TypeID, string TypeName, string Dis)
        {
            da.UpdateType(TypeID, TypeName, Dis);
        }

        //查看全部信息
        //查询某单位的部门信息
        //所有日计划
        public DataTable GetAllComInformation(int Enterprise_ID, int DepartmentID)
        {
	
            return da.GetAllComInformation(Enterprise_ID, DepartmentID);
        }
        //所有周计划
        public DataTable GetAllComInformation1(int Enterprise_ID, int DepartmentID)
        {
	
            // Takes the same parameters as GetAllComInformation. The two differ only in which
            // DepartmentWorkDA method they reach.
            return da.GetAllComInformation1(Enterprise_ID, DepartmentID);
        }
        //删除信息
        //删除某一信息 //日
        public void DeleteInformation(int ID)
        {
            da.DeleteInformation(ID);
        }
        //删除某一信息  //周
        public void DeleteInformation1(int ID)
        {
            // Deletes by int ID alone, with no enterprise or department check in this class.
            da.DeleteInformation1(ID);
        }
        //获取附件信息
        public DataTable GetAttach(int ID)
        {
            return da.GetAttach(ID);
        }

        public DataTable GetAttach1(int ID)
        {
            // Same int-ID shape as GetAttach. Only the target DepartmentWorkDA method differs.
            return da.GetAttach1(ID);
        }
        //删除附件信息
        public void DelAttachByID(int DelID)
        {
            da.DelAttachByID(DelID);
        }

        public void DelAttachByID1(int DelID)
        {
            da.DelAttachByID1(DelID);
        }
        //查看日计划信息
        public DataTable GetSingeFiles(int ID)
        {
            return da.GetSingeFiles(ID);
        }
        //查看周计划总结信息
        public DataTable GetSingeFiles1(int ID)
        {
            return da.GetSingeFiles1(ID);
        }
        //获取附件信息
        public DataTable GetAllAttach(int ID)
        {
            return da.GetAllAttach(ID);
        }
        //更新日计划
        public void UpdateFiles(int ID, string Tile, int Type, int DepartmentID, string Department_ID, int Enterprise_ID, string Dis, string TargetID)
        {
            // Forwards both an int DepartmentID and a string Department_ID. They are independent
            // parameters, so keeping them consistent is up to the caller.
            da.UpdateFiles(ID, Tile, Type, DepartmentID, Department_ID, Enterprise_ID, Dis, TargetID);
        }
        //更新周计划
        public void UpdateFiles11(int ID, string Tile, string Type, int DepartmentID, int Enterprise_ID, string Dis, string shijianduan)
        {
            // The two update variants differ in shape: here Type is a string, and shijianduan
            // takes the place of Department_ID and TargetID.
            da.UpdateFiles11(ID, Tile, Type, DepartmentID, Enterprise_ID, Dis, shijianduan);
        }
        //添加日计划
        public int AddFiles(string Tile, string StaffID, int Type, int DepartmentID, string Department_ID, int Enterprise_ID, DateTime CreateTime, string Dis, 
            string TargetID)
        {
            // The item ID is not an input. The int produced by DepartmentWorkDA.AddFiles is the
            // only value handed back. AddReport, by contrast, takes its ReportID from the caller.
            return da.AddFiles(Tile, StaffID, Type, DepartmentID, Department_ID, Enterprise_ID, CreateTime, Dis, TargetID);
        }

        //添加周计划
        public int AddFiles11(string Tile, string StaffID, string Type, int DepartmentID, int Enterprise_ID, DateTime CreateTime, string Dis, string shijianduan)
        {
            return da.AddFiles11(Tile, StaffID, Type, DepartmentID, Enterprise_ID, CreateTime, Dis, shijianduan);
        }
        //添加附件 日
        public void AddAttach(string RandomName, int AddID, string TrueName)
        {
            // AddID is an int from the caller and is forwarded unchecked alongside the random and
            // true file names.
            da.AddAttach(RandomName, AddID, TrueName);
        }

        //添加附件 周
        public void AddAttach111(string RandomName, int AddID, string TrueName)
        {
            da.AddAttach111(RandomName, AddID, TrueName);
        }
        //查看附件信息
        public DataTable GetSingleAttach(int AttachID)
        {
            return da.GetSingleAttach(AttachID);
        }
        //删除附件信息
        public void DeleteAttach(int AttachID)
        {
            da.DeleteAttach(AttachID);
        }

        public DataTable GetSingleAttach111(int AttachID)
        {
            return da.GetSingleAttach111(AttachID);
        }
        //删除附件信息
        public void DeleteAttach111(int AttachID)
        {
            da.DeleteAttach111(AttachID);
        }
        //按类型查询信息
        //普通查询 日
        public DataTable GetInformationByTypeAndStation(int Enterprise_ID, int Type)
        {
            return da.GetInformationByTypeAndStation(Enterprise_ID, Type);
        }

        //按编号查询
        public DataTable GetNamebyID(int Enterprise_ID, int DepartmentID)
        {

            return da.GetNamebyID(Enterprise_ID, DepartmentID);
        }

        //检索 日
        public DataTable SearchInformation(string Tile, string startdate, string enddate, int Type, int Enterprise_ID, int DepartmentID)
        {
            // Dates arrive as strings and are not parsed here, so an empty or oddly formatted
            // value reaches SearchInformation unchanged.
            return da.SearchInformation(Tile, startdate, enddate, Type, Enterprise_ID, DepartmentID);
        }
        //检索  周
        public DataTable SearchPlanInformation(string Tile, string startdate, string enddate, int Enterprise_ID, int DepartmentID)
        {
            return da.SearchPlanInformation(Tile, startdate, enddate, Enterprise_ID, DepartmentID);
        }

        //按目标查询 日
        public DataTable SearchInformationBy(string Tile, string startdate, string enddate, int Type, string target, int Enterprise_ID, int DepartmentID)
        {

            // Adds a string target filter to the SearchInformation parameters.
            // SearchPlanInformationBy has no target and takes Type as a string instead.
            return da.SearchInformationBy(Tile, startdate, enddate, Type, target, Enterprise_ID, DepartmentID);

        }
        //按目标查询 周
        public DataTable SearchPlanInformationBy(string Tile, string startdate, string enddate, string Type, int Enterprise_ID, int DepartmentID)
        {

            return da.SearchPlanInformationBy(Tile, startdate, enddate, Type, Enterprise_ID, DepartmentID);

        }
        /// <summary>
        /// 汇报管理 
        /// </summary>
        //查块列表
        public DataTable GetDtByType(int DelID)
        {
            return da.GetDtByType(DelID);
        }
        /// <summary>
        /// 汇报函头管理
        /// </summary>
        //返回全部汇报函头
        public DataTable GetAllReport(int Enterprise_ID)
        {
            // Report header methods are scoped by Enterprise_ID alone, with no DepartmentID,
            // unlike the item methods above.
            return da.GetAllReport(Enterprise_ID);
        }
        //检索汇报函头
        public DataTable SearchReport(string Title, string CreateBy, string ReportBy, string CreateSTime, string CreateETime, string ReportSTime, string ReportETime, int Enterprise_ID)
        {
            // Takes two date ranges, creation and report time, each as start and end strings
            // forwarded unparsed.
            return da.SearchReport(Title, CreateBy, ReportBy, CreateSTime, CreateETime, ReportSTime, ReportETime, Enterprise_ID);
        }
        //所有拟稿人
        public DataTable GetReportBy(int Enterprise_ID)
        {
	
            return da.GetReportBy(Enterprise_ID);
        }
        //所有创建人
        public DataTable GetCreateBy(int Enterprise_ID)
        {
	
            return da.GetCreateBy(Enterprise_ID);
        }


        //添加汇报函头
        public void AddReport(string ReportID, string Title, string StaffID, string Dis,int Enterprise_ID)
        {
            // ReportID is chosen by the caller, so this class does nothing to keep that key
            // unique.
            da.AddReport(ReportID, Title, StaffID, Dis, Enterprise_ID);
        }

        //修改汇报函头
        public void UpdateReport(string ReportID, string Title, string Dis)
        {
            da.UpdateReport(ReportID, Title, Dis);
        }
        //更新拟稿人姓名
        public void UpdateReportName(string ReportID, string ReportBy)
        {
            // Changes only ReportBy. UpdateReport changes Title and Dis, so changing all three
            // takes two calls.
            da.UpdateReportName(ReportID,ReportBy);
        }

        //查看汇报函头详细
        public DataTable GetSingeReport(string ID)
        {
            return da.GetSingeReport(ID);
        }
        //删除汇报函头信息
        public void DeleteReport(string ID)
        {
            // Deletes the header by its string ID. Report attachments have their own delete
            // methods, which this method does not call.
            da.DeleteReport(ID);
        }
        //删除附件信息
        public void DelReportAttachByID(string DelID)
        {
            da.DelReportAttachByID(DelID);
        }
        //获取附件信息
        public DataTable GetReportAttach(string ID)
        {
            return da.GetReportAttach(ID);
        }

        //获取附件信息
        public DataTable GetAllReportAttach(string ID)
        {
            return da.GetAllReportAttach(ID);
        }
        //添加附件
        public void AddReportAttach(string AttachID, string RandomName, string AddID, string TrueName, int Enterprise_ID)
        {
            // AttachID and AddID are caller-supplied strings, unlike the int IDs of item
            // attachments. Enterprise_ID is forwarded here but has no counterpart in AddAttach.
            da.AddReportAttach(AttachID, RandomName, AddID, TrueName, Enterprise_ID);
        }
        //查看附件信息
        public DataTable GetSingleReportAttach(string AttachID)
        {
            return da.GetSingleReportAttach(AttachID);
        }
        //删除附件信息
        public void DeleteReportAttach(string AttachID)
        {
            da.DeleteReportAttach(AttachID);
        }
    }
}
