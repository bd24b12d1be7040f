/*
 * Reads and writes the vehicle tables: the older CarUseInfo register, CarInfor with its CarType
 * and CarStyle lookups, drivers, licence types, approving directors and CarOutCheck trip requests.
 * Most statements are single SQL calls through SQLHelper, and counts go through the Count helper.
 * Trip requests follow a fixed path. InsertOutCarCheck stores the request with a leader and a
 * state. GetOutCarCheckByOutNowLearder shows that leader the requests in state 0, and
 * AgreeOutCarCheck writes the decision. GetAlreadyOutCarCheck then lists the requests in state 1.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.CarManage
{
    /// <summary>
    /// 车辆管理 数据访问类：车辆登记(旧 CarUseInfo、新 CarInfor)、车辆类型、型号、驾照类型、驾驶员、主任、外出登记
    /// </summary>
    public class CarManageDA
    {
        private const string CarUse = "select * from CarUseInfo ";
        /// <summary>
        /// c.* already has a CarType column holding the type id, so the type's name is aliased to
        /// CarTypeName. FromFactory joins to CarStyleId and Driver joins to DriverID. The left
        /// joins keep cars whose type, style or driver has no matching row, with null names.
        /// </summary>
        private const string Car = "select c.*,t.CarType CarTypeName,s.CarStyle,d.DriverName from CarInfor c left join CarType t on t.CarTypeId=c.CarType left join CarStyle s on s.CarStyleId=c.FromFactory left join CarDriverInfor d on d.DriverID=c.Driver ";
        /// <summary>
        /// Adds the car's plate to each trip request by joining OutCarId to CarInfor.CarID; a
        /// request whose car is gone keeps a null CarNumber.
        /// </summary>
        private const string Out = "select o.*,c.CarNumber from CarOutCheck o left join CarInfor c on c.CarID=o.OutCarId ";

        /// <summary>
        /// Turns the single scalar of a count or exists query into an int; the SQLite integer comes
        /// back as a 64-bit value.
        /// </summary>
        private static int Count(string sql, params object[] p) { return Convert.ToInt32(SQLHelper.ExecuteScalar(sql, p)); }

        #region 旧车辆登记：str1 车牌，str5 车辆ID，str6 状态
        public void DeleteCarUseInfo(int CarID)
        {
            // Matches on the integer ID column alone, unlike DeleteCarInfo, which matches on
            // Car_ID plus the enterprise.
            SQLHelper.ExecuteNonQuery("delete from CarUseInfo where ID=@ID", "@ID", CarID);
        }

        public DataTable GetCarInfo(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(CarUse + "where Enterprise_ID=@E order by ID", "@E", Enterprise_ID);
        }

        public DataTable GetCarUseInfo()
        {
            // Returns rows from every enterprise, with no Enterprise_ID condition.
            return SQLHelper.ExecuteDataTable(CarUse + "order by ID");
        }

        public DataTable GetOneCarInfo(Guid carId, int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(CarUse + "where Car_ID=@Car_ID and Enterprise_ID=@E", "@Car_ID", carId, "@E", Enterprise_ID);
        }

        public void UpdateCarInfo(string str1, string str2, string str3, string str4, Guid str5, int str6, string str7, int Enterprise_ID)
        {
            // str5 (Car_ID) and Enterprise_ID pick the row and are not changed. Every other column
            // is overwritten with the given values, nulls included.
            SQLHelper.ExecuteNonQuery("update CarUseInfo set CarNum=@s1,CarName=@s2,StartTime=@s3,EndTime=@s4,CarState=@s6,Remark=@s7 where Car_ID=@s5 and Enterprise_ID=@E",
                "@s1", str1, "@s2", str2, "@s3", str3, "@s4", str4, "@s5", str5, "@s6", str6, "@s7", str7, "@E", Enterprise_ID);
        }

        public void DeleteCarInfo(Guid carId, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CarUseInfo where Car_ID=@Car_ID and Enterprise_ID=@E", "@Car_ID", carId, "@E", Enterprise_ID);
        }

        public void InsertCarInfo(string str1, string str2, string str3, string str4, Guid str5, int str6, string str7, int Enterprise_ID)
        {
            // The caller supplies Car_ID here; CarInfor rows, by contrast, get their Guid inside
            // InsertCarInfor.
            SQLHelper.ExecuteNonQuery("insert into CarUseInfo(CarNum,CarName,StartTime,EndTime,Car_ID,CarState,Remark,Enterprise_ID) values(@s1,@s2,@s3,@s4,@s5,@s6,@s7,@E)",
                "@s1", str1, "@s2", str2, "@s3", str3, "@s4", str4, "@s5", str5, "@s6", str6, "@s7", str7, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 按车牌、名称、起止时间、车辆、状态、备注查询；空条件不限
        /// </summary>
        public DataTable SearchCarInfo(string str1, string str2, string str3, string str4, Guid str5, string str6, string str7, int Enterprise_ID)
        {
            // Each empty filter is skipped: '' for the text filters, and Guid.Empty for str5,
            // since @s5 and @Empty are both Guid strings compared to each other. date() on both
            // sides compares only the day, so a trip starting late on the start day still counts.
            // The str6 state is matched exactly, while plate, name and remark are substring
            // matches.
            return SQLHelper.ExecuteDataTable(CarUse + "where Enterprise_ID=@E and ifnull(CarNum,'') like '%'||@s1||'%' and ifnull(CarName,'') like '%'||@s2||'%' and (@s3='' or date(StartTime)>=date(@s3))" +
                " and (@s4='' or date(EndTime)<=date(@s4)) and (@s5=@Empty or Car_ID=@s5) and (@s6='' or CarState=@s6) and ifnull(Remark,'') like '%'||@s7||'%' order by ID",
                "@s1", str1 ?? "", "@s2", str2 ?? "", "@s3", str3 ?? "", "@s4", str4 ?? "", "@s5", str5.ToString(), "@Empty", Guid.Empty.ToString(), "@s6", str6 ?? "", "@s7", str7 ?? "", "@E", Enterprise_ID);
        }

        public DataTable SearchCarInfobynum(string str1)
        {
            // Exact plate match across all enterprises.
            return SQLHelper.ExecuteDataTable(CarUse + "where CarNum=@s1", "@s1", str1);
        }

        public DataTable SearchCarInfoAll()
        {
            // Same rows as GetCarUseInfo, covering every enterprise.
            return GetCarUseInfo();
        }

        /// <summary>
        /// 车牌已存在返回 1，否则 0
        /// </summary>
        public int GetJustCarInfo(string carnum)
        {
            // exists yields 0 or 1 directly. The check spans all enterprises, so a plate
            // registered by another enterprise also gives 1.
            return Count("select exists(select 1 from CarUseInfo where CarNum=@s1)", "@s1", carnum);
        }

        public DataTable GetCarNum(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select Car_ID,CarNum from CarUseInfo where Enterprise_ID=@E order by CarNum", "@E", Enterprise_ID);
        }
        #endregion

        #region 车辆信息
        public void UpdateCarInfor(string CarId, string FromFactory, string EngineNumber, string CarType, DateTime begintime, bool YearCheck, bool CarStatus, string CarNumber, string Driver, string CarColor, DateTime SendDate, string CarFrameNumber, string YearCheckdate)
        {
            // The row is found by CarID alone; Enterprise_ID is not part of the condition and is
            // left unchanged.
            SQLHelper.ExecuteNonQuery("update CarInfor set FromFactory=@FromFactory,EngineNumber=@EngineNumber,CarType=@CarType,BeginTime=@BeginTime,YearCheck=@YearCheck,CarStatus=@CarStatus,CarNumber=@CarNumber," +
                "Driver=@Driver,CarColor=@CarColor,SendDate=@SendDate,CarFrameNumber=@CarFrameNumber,YearCheckDate=@YearCheckDate where CarID=@CarID",
                "@CarID", CarId, "@FromFactory", FromFactory, "@EngineNumber", EngineNumber, "@CarType", CarType, "@BeginTime", begintime, "@YearCheck", YearCheck, "@CarStatus", CarStatus,
                "@CarNumber", CarNumber, "@Driver", Driver, "@CarColor", CarColor, "@SendDate", SendDate, "@CarFrameNumber", CarFrameNumber, "@YearCheckDate", YearCheckdate);
        }

        /// <summary>
        /// 查找重复：Index 0 按车牌、1 按发动机号(本企业车辆)、2 按驾驶证号(本企业驾驶员)
        /// </summary>
        public DataTable CheckCarInfor(int Index, string CarNumber, string EngineNumber, int Enterprise_ID, string DriveNumber)
        {
            return SQLHelper.ExecuteDataTable("select CarID ID from CarInfor where Enterprise_ID=@E and ((@I=0 and CarNumber=@C) or (@I=1 and EngineNumber=@N))" +
                " union all select DriverID from CarDriverInfor where @I=2 and Enterprise_ID=@E and DriveNumber=@D",
                "@I", Index, "@C", CarNumber, "@N", EngineNumber, "@E", Enterprise_ID, "@D", DriveNumber);
        }

        public void InsertCarInfor(string FromFactory, string EngineNumber, string CarType, DateTime begintime, bool YearCheck, bool CarStatus, string CarNumber, string Driver, string CarColor, DateTime SendDate, string CarFrameNumber, int Enterprise_ID, string YearCheckDate)
        {
            // CarType is stored as a CarType.CarTypeId value and Driver as a DriverID, matching
            // the joins in Car.
            SQLHelper.ExecuteNonQuery("insert into CarInfor(CarID,FromFactory,EngineNumber,CarType,BeginTime,YearCheck,CarStatus,CarNumber,Driver,CarColor,SendDate,CarFrameNumber,Enterprise_ID,YearCheckDate)" +
                " values(@CarID,@FromFactory,@EngineNumber,@CarType,@BeginTime,@YearCheck,@CarStatus,@CarNumber,@Driver,@CarColor,@SendDate,@CarFrameNumber,@E,@YearCheckDate)",
                "@CarID", Guid.NewGuid(), "@FromFactory", FromFactory, "@EngineNumber", EngineNumber, "@CarType", CarType, "@BeginTime", begintime, "@YearCheck", YearCheck, "@CarStatus", CarStatus,
                "@CarNumber", CarNumber, "@Driver", Driver, "@CarColor", CarColor, "@SendDate", SendDate, "@CarFrameNumber", CarFrameNumber, "@E", Enterprise_ID, "@YearCheckDate", YearCheckDate);
        }

        /// <summary>
        /// 车辆及其型号(FromFactory)、类型、驾驶员名称
        /// </summary>
        public DataTable GetCarInfor(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable(Car + "where c.Enterprise_ID=@E order by c.CarNumber", "@E", Enterprise_ID);
        }

        public void DeleteCarInfor(string CarID)
        {
            SQLHelper.ExecuteNonQuery("delete from CarInfor where CarID=@CarID", "@CarID", CarID);
        }

        public DataTable GetOneCarInfor(string CarId)
        {
            // Found by CarID alone, so no enterprise condition applies.
            return SQLHelper.ExecuteDataTable(Car + "where c.CarID=@CarID", "@CarID", CarId);
        }

        public DataTable GetManageCarNum(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select CarID,CarNumber from CarInfor where Enterprise_ID=@E order by CarNumber", "@E", Enterprise_ID);
        }

        /// <summary>
        /// 已年检的车辆
        /// </summary>
        public DataTable GetCarYearCheckInfor(int Enterprise_ID)
        {
            // Only cars whose YearCheck column equals 1, sorted by plate.
            return SQLHelper.ExecuteDataTable(Car + "where c.Enterprise_ID=@E and c.YearCheck=1 order by c.CarNumber", "@E", Enterprise_ID);
        }

        public void UpdateCarYearCheck(string CarID, bool IsYearCheck, string YearCheckDate)
        {
            // Sets both the flag and its date in one statement.
            SQLHelper.ExecuteNonQuery("update CarInfor set YearCheck=@Y,YearCheckDate=@D where CarID=@ID", "@ID", CarID, "@Y", IsYearCheck, "@D", YearCheckDate);
        }

        public int FDJNumber(string EngineNumber, int Enterprise_ID)
        {
            // Counts cars in this enterprise with this engine number; a result above 0 means the
            // number is already in use.
            return Count("select count(*) from CarInfor where EngineNumber=@N and Enterprise_ID=@E", "@N", EngineNumber, "@E", Enterprise_ID);
        }

        public int PaizhaoNumber(string CarNumber, int Enterprise_ID)
        {
            // The same count for plates, limited to this enterprise, unlike GetJustCarInfo.
            return Count("select count(*) from CarInfor where CarNumber=@N and Enterprise_ID=@E", "@N", CarNumber, "@E", Enterprise_ID);
        }

        /// <summary>
        /// 截取字符串，超长部分以 ... 代替
        /// </summary>
        public string CutString(string str, int len)
        {
            // A null input gives "".
            if (str == null) return "";
            // len counts UTF-16 characters and must not be negative, or Substring throws. For
            // example, ("ABCDEFG", 3) gives "ABC...", and a string of exactly len characters is
            // returned unchanged.
            return str.Length > len ? str.Substring(0, len) + "..." : str;
        }
        #endregion

        #region 车辆类型、型号、驾照类型
        public DataTable GetCarType(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CarType where Enterprise_ID=@E order by CarType", "@E", Enterprise_ID);
        }

        public void AddCarType(string CarType, string CarTypeDescription, int Enterprise_ID)
        {
            // Each new type gets a fresh Guid as CarTypeId, which CarInfor.CarType later refers
            // to.
            SQLHelper.ExecuteNonQuery("insert into CarType(CarTypeId,CarType,CarTypeDescription,Enterprise_ID) values(@ID,@T,@D,@E)", "@ID", Guid.NewGuid(), "@T", CarType, "@D", CarTypeDescription, "@E", Enterprise_ID);
        }

        public void UpdateCarType(string CarType, string CarTypeDescription, string CarTypeId)
        {
            SQLHelper.ExecuteNonQuery("update CarType set CarType=@T,CarTypeDescription=@D where CarTypeId=@ID", "@ID", CarTypeId, "@T", CarType, "@D", CarTypeDescription);
        }

        public void DeleteCarType(string CarTypeID)
        {
            // Only the type row is removed. Cars still holding this id keep it, and the left join
            // then shows a null CarTypeName.
            SQLHelper.ExecuteNonQuery("delete from CarType where CarTypeId=@ID", "@ID", CarTypeID);
        }

        public DataTable GetOneCarType(string CarTypeId)
        {
            return SQLHelper.ExecuteDataTable("select * from CarType where CarTypeId=@ID", "@ID", CarTypeId);
        }

        public DataTable GetCarStyple(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CarStyle where Enterprise_ID=@E order by CarStyle", "@E", Enterprise_ID);
        }

        public void AddCarStyle(string CarStyle, string CarStyleDescription, int Enterprise_ID)
        {
            // Each new style gets a fresh Guid as CarStyleId, which CarInfor.FromFactory refers
            // to.
            SQLHelper.ExecuteNonQuery("insert into CarStyle(CarStyleId,CarStyle,CarStyleDescription,Enterprise_ID) values(@ID,@S,@D,@E)", "@ID", Guid.NewGuid(), "@S", CarStyle, "@D", CarStyleDescription, "@E", Enterprise_ID);
        }

        public void UpdateCarStyle(string CarStyle, string CarStyleDescription, string CarStyleId)
        {
            SQLHelper.ExecuteNonQuery("update CarStyle set CarStyle=@S,CarStyleDescription=@D where CarStyleId=@ID", "@ID", CarStyleId, "@S", CarStyle, "@D", CarStyleDescription);
        }

        public void DeleteCarStyle(string CarStyleID)
        {
            // Cars still holding this style id keep it and show a null CarStyle through the left
            // join.
            SQLHelper.ExecuteNonQuery("delete from CarStyle where CarStyleId=@ID", "@ID", CarStyleID);
        }

        public DataTable GetOneCarStyle(string CarStyleId)
        {
            return SQLHelper.ExecuteDataTable("select * from CarStyle where CarStyleId=@ID", "@ID", CarStyleId);
        }

        /// <summary>
        /// 驾照类型：准驾车型为各企业共用
        /// </summary>
        public DataTable GetCarDriver(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CarLicenceType order by LicenceType");
        }
        #endregion

        #region 驾驶员
        public void AddDriverInfor(string DriverName, string AddressOrUnit, bool IfChecked, bool Gender, string DriveNumber, string DocumentNumber, DateTime ReceiverCardDate, string DriveCarStyple, DateTime AvailableStartDate, DateTime AvailableEndDate, string Checkeddate, int Enterprise_ID)
        {
            // Each driver gets a fresh Guid as DriverID; Checkeddate is stored as the string
            // given.
            SQLHelper.ExecuteNonQuery("insert into CarDriverInfor(DriverID,DriverName,AddressOrUnit,IfChecked,Gender,DriveNumber,DocumentNumber,ReceiverCardDate,DriveCarStyple,AvailableStartDate,AvailableEndDate,Checkeddate,Enterprise_ID)" +
                " values(@ID,@Name,@Addr,@IfChecked,@Gender,@DriveNumber,@DocumentNumber,@Receive,@Style,@Start,@End,@Checkeddate,@E)",
                "@ID", Guid.NewGuid(), "@Name", DriverName, "@Addr", AddressOrUnit, "@IfChecked", IfChecked, "@Gender", Gender, "@DriveNumber", DriveNumber, "@DocumentNumber", DocumentNumber,
                "@Receive", ReceiverCardDate, "@Style", DriveCarStyple, "@Start", AvailableStartDate, "@End", AvailableEndDate, "@Checkeddate", Checkeddate, "@E", Enterprise_ID);
        }

        public void UpdateDriverInfor(string DriverName, string AddressOrUnit, bool Gender, string DriveNumber, string DocumentNumber, DateTime ReceiverCardDate, string DriveCarStyple, DateTime AvailableStartDate, DateTime AvailableEndDate, string DriverID, bool IfChecked, string Checkeddate)
        {
            // The row is found by DriverID, and Enterprise_ID is left unchanged. IfChecked and
            // Checkeddate are overwritten along with the rest.
            SQLHelper.ExecuteNonQuery("update CarDriverInfor set DriverName=@Name,AddressOrUnit=@Addr,Gender=@Gender,DriveNumber=@DriveNumber,DocumentNumber=@DocumentNumber,ReceiverCardDate=@Receive," +
                "DriveCarStyple=@Style,AvailableStartDate=@Start,AvailableEndDate=@End,IfChecked=@IfChecked,Checkeddate=@Checkeddate where DriverID=@ID",
                "@ID", DriverID, "@Name", DriverName, "@Addr", AddressOrUnit, "@IfChecked", IfChecked, "@Gender", Gender, "@DriveNumber", DriveNumber, "@DocumentNumber", DocumentNumber,
                "@Receive", ReceiverCardDate, "@Style", DriveCarStyple, "@Start", AvailableStartDate, "@End", AvailableEndDate, "@Checkeddate", Checkeddate);
        }

        public DataTable GetDriverInfor(int Enterprise_ID)
        {
            return SQLHelper.ExecuteDataTable("select * from CarDriverInfor where Enterprise_ID=@E order by DriverName", "@E", Enterprise_ID);
        }

        public void DeleteDriverInfor(string ID)
        {
            SQLHelper.ExecuteNonQuery("delete from CarDriverInfor where DriverID=@ID", "@ID", ID);
        }

        public DataTable GetOneDriverInfor(string DriverId)
        {
            return SQLHelper.ExecuteDataTable("select * from CarDriverInfor where DriverID=@ID", "@ID", DriverId);
        }

        /// <summary>
        /// 已年检的驾驶员
        /// </summary>
        public DataTable GetYearCheckedDriverInfor(int Enterprise_ID)
        {
            // Only drivers whose IfChecked column equals 1, sorted by name.
            return SQLHelper.ExecuteDataTable("select * from CarDriverInfor where Enterprise_ID=@E and IfChecked=1 order by DriverName", "@E", Enterprise_ID);
        }

        public void UpdateDriverYearCheck(string DriverId, bool IfChecked, string Checkeddate)
        {
            SQLHelper.ExecuteNonQuery("update CarDriverInfor set IfChecked=@C,Checkeddate=@D where DriverID=@ID", "@ID", DriverId, "@C", IfChecked, "@D", Checkeddate);
        }

        public int DriveNumber(string DriveNumber, int Enterprise_ID)
        {
            // Counts this enterprise's drivers with the licence number; this is the count form of
            // CheckCarInfor with Index 2.
            return Count("select count(*) from CarDriverInfor where DriveNumber=@N and Enterprise_ID=@E", "@N", DriveNumber, "@E", Enterprise_ID);
        }
        #endregion

        #region 审批主任、外出登记：OutState 0 待审，1 同意，其它为不同意
        public void AddDirector(string StaffID, int Enterprise_ID)
        {
            SQLHelper.ExecuteNonQuery("insert into CarDirector(Staff_ID,Enterprise_ID) values(@S,@E)", "@S", StaffID, "@E", Enterprise_ID);
        }

        public DataTable GetAllDirector(int Enterprise_ID)
        {
            // The left join keeps a director whose Staff row is gone, with a null RealName. SQLite
            // sorts such nulls first.
            return SQLHelper.ExecuteDataTable("select d.Staff_ID,s.RealName from CarDirector d left join Staff s on s.Staff_ID=d.Staff_ID where d.Enterprise_ID=@E order by s.RealName", "@E", Enterprise_ID);
        }

        public DataTable GetOutCarCheck(string OutCreatePerson, int Enterprise_ID)
        {
            // Requests the given person created, newest first.
            return SQLHelper.ExecuteDataTable(Out + "where o.OutCreatePerson=@P and o.Enterprise_ID=@E order by o.CreateDate desc", "@P", OutCreatePerson, "@E", Enterprise_ID);
        }

        public void DeleteOutCarCheck(string OutId)
        {
            SQLHelper.ExecuteNonQuery("delete from CarOutCheck where OutId=@ID", "@ID", OutId);
        }

        public DataTable GetOneOutCarCheck(string OutId)
        {
            return SQLHelper.ExecuteDataTable(Out + "where o.OutId=@ID", "@ID", OutId);
        }

        public void InsertOutCarCheck(string OutPerson, string OutCarId, DateTime OutStartTime, DateTime OutEndTime, string OutAddress, string OutPlanKil, string OutCreatePerson, DateTime CreateDate, string OutOneLeader, int OutState, int Enterprise_ID)
        {
            // OutId is a fresh Guid. OutState comes from the caller, and
            // GetOutCarCheckByOutNowLearder only lists requests saved with 0.
            SQLHelper.ExecuteNonQuery("insert into CarOutCheck(OutId,OutPerson,OutCarId,OutStartTime,OutEndTime,OutAddress,OutPlanKil,OutCreatePerson,CreateDate,OutOneLeader,OutState,Enterprise_ID)" +
                " values(@ID,@Person,@Car,@Start,@End,@Addr,@Kil,@Creator,@Date,@Leader,@State,@E)",
                "@ID", Guid.NewGuid(), "@Person", OutPerson, "@Car", OutCarId, "@Start", OutStartTime, "@End", OutEndTime, "@Addr", OutAddress, "@Kil", OutPlanKil,
                "@Creator", OutCreatePerson, "@Date", CreateDate, "@Leader", OutOneLeader, "@State", OutState, "@E", Enterprise_ID);
        }

        public void UpdateOutCarCheck(string OutPerson, string OutCarId, DateTime OutStartTime, DateTime OutEndTime, string OutAddress, string OutPlanKil, string OutId)
        {
            // Leaves OutState, OutOneLeader and OutCreatePerson untouched, so editing a request
            // keeps its approval state.
            SQLHelper.ExecuteNonQuery("update CarOutCheck set OutPerson=@Person,OutCarId=@Car,OutStartTime=@Start,OutEndTime=@End,OutAddress=@Addr,OutPlanKil=@Kil where OutId=@ID",
                "@ID", OutId, "@Person", OutPerson, "@Car", OutCarId, "@Start", OutStartTime, "@End", OutEndTime, "@Addr", OutAddress, "@Kil", OutPlanKil);
        }

        public void AgreeOutCarCheck(string OutId, int OutState)
        {
            // Stores whatever state is passed, with no check of the current one, so a decided
            // request can be set again.
            SQLHelper.ExecuteNonQuery("update CarOutCheck set OutState=@State where OutId=@ID", "@ID", OutId, "@State", OutState);
        }

        /// <summary>
        /// 该领导审批同意的外出
        /// </summary>
        public DataTable GetAlreadyOutCarCheck(string OutNowLearder)
        {
            // Filtered by leader only, with no enterprise condition, newest trip first.
            return SQLHelper.ExecuteDataTable(Out + "where o.OutOneLeader=@L and o.OutState=1 order by o.OutStartTime desc", "@L", OutNowLearder);
        }

        /// <summary>
        /// 等待该领导审批的外出
        /// </summary>
        public DataTable GetOutCarCheckByOutNowLearder(string OutNowLearder)
        {
            // Oldest request first, so the one that has waited longest comes to the top.
            return SQLHelper.ExecuteDataTable(Out + "where o.OutOneLeader=@L and o.OutState=0 order by o.CreateDate", "@L", OutNowLearder);
        }
        #endregion
    }
}
