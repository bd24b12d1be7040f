/*
 * Exposes the car module's operations on vehicles, usage records, drivers, vehicle types and
 * models, directors, annual inspections and outing registrations. Each public method forwards its
 * arguments, in the same order, to one CarManageDA object and returns that object's result
 * unchanged. The facade adds no validation, defaulting or type conversion, and exceptions from the
 * data layer propagate to the caller. Checks such as duplicate plate, engine or licence numbers
 * are separate methods that the insert methods here do not call, so a caller that needs them must
 * call them first.
 */
using System;
using Quavador.BraroVan.DradeVio.DataAccess.AssistantOffice.CarManage;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.AssistantOffice.CarManage
{
    /// <summary>
    /// Holds no state other than the CarDA field, so two facade instances differ only in which
    /// data-access object they call.
    /// </summary>
    public class CarManageBF
    {
        /// <summary>
        /// The field initializer creates this object once per facade instance, before the
        /// constructor body runs. Every method uses it and none replaces it.
        /// </summary>
        CarManageDA CarDA = new CarManageDA();

        /// <summary>
        /// The body is empty, so constructing a facade means constructing exactly one CarManageDA
        /// through the field initializer.
        /// </summary>
        public CarManageBF() { }
        

        #region 删除用车记录
        /// <summary>
        /// Takes an int key, while the car record methods below take Guid or string keys. Each
        /// method must get the key type it declares, because nothing here converts between them.
        /// </summary>
        public void DeleteCarUseInfo(int CarID)
        {
            CarDA.DeleteCarUseInfo(CarID);
        }
        #endregion

        #region 查询车辆情况
        /// <summary>
        /// 查询车辆情况
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetCarInfo(int Enterprise_ID)
        {
            // Returns the data layer's table for one enterprise as is. An enterprise with no cars
            // gets whatever the data layer produces; nothing here substitutes a table.
            return CarDA.GetCarInfo(Enterprise_ID);
        }
        #endregion

        #region 查询车辆用车情况
        /// <summary>
        /// 查询车辆用车情况
        /// </summary>
        /// <returns></returns>
        public DataTable GetCarUseInfo()
        {
            // Takes no Enterprise_ID, so the facade does not pass any enterprise scope for usage
            // records.
            return CarDA.GetCarUseInfo();
        }
        /// <summary>
        /// 根据车辆ID查询情况
        /// </summary>
        /// <param name="carId"></param>
        /// <returns></returns>
        public DataTable GetOneCarInfo(Guid carId, int Enterprise_ID)
        {
            // Unlike GetOneCarInfor further down, this lookup takes a Guid together with the
            // enterprise. The two are separate data-layer paths.
            return CarDA.GetOneCarInfo(carId, Enterprise_ID);
        }
        #endregion

        #region 修改车辆情况
        /// <summary>
        /// 修改车辆情况
        /// </summary>
        public void UpdateCarInfo(string str1, string str2, string str3, string str4,
            Guid str5, int str6, string str7, int Enterprise_ID)
        {
            // The seven leading values are positional. Because str1 to str4 and str7 are all
            // strings, swapping two of them still compiles and reaches the data layer unchanged.
            CarDA.UpdateCarInfo(str1, str2, str3, str4, str5, str6, str7, Enterprise_ID);
        }
        #endregion

        #region 删除车辆情况
        /// <summary>
        /// 根据车辆ID删除车辆情况
        /// </summary>
        /// <param name="carId"></param>
        /// <returns></returns>
        public void DeleteCarInfo(Guid carId, int Enterprise_ID)
        {
            // Pairs the Guid key with Enterprise_ID, whereas DeleteCarInfor takes only a string
            // key. Callers must pick the method that matches the key they hold.
            CarDA.DeleteCarInfo(carId, Enterprise_ID);
        }
        #endregion

        #region 添加车辆情况
        /// <summary>
        /// 添加车辆情况
        /// </summary>
        public void InsertCarInfo(string str1, string str2, string str3, string str4,
            Guid str5, int str6, string str7, int Enterprise_ID)
        {
            // Has the same parameter list as UpdateCarInfo. An accidental call to the other method
            // compiles and is not detected here.
            CarDA.InsertCarInfo(str1, str2, str3, str4, str5, str6, str7, Enterprise_ID);
        }
        #endregion

        #region 根据情况和时间查询车辆情况
        /// <summary>
        /// Here str6 is a string, while InsertCarInfo and UpdateCarInfo take an int in that
        /// position.
        /// </summary>
        public DataTable SearchCarInfo(string str1, string str2, string str3, string str4,
            Guid str5, string str6, string str7, int Enterprise_ID)
        {
            return CarDA.SearchCarInfo(str1, str2, str3, str4, str5, str6, str7, Enterprise_ID);
        }
        #endregion

        #region  根据车牌查询该车车辆情况
        /// <summary>
        /// No Enterprise_ID is passed, so the plate search is not narrowed to an enterprise by this
        /// method.
        /// </summary>
        public DataTable SearchCarInfobynum(string str1)
        {
            return CarDA.SearchCarInfobynum(str1);
        }
        #endregion

        #region  查询所有车辆情况
        /// <summary>
        /// Takes no arguments at all, so no enterprise or filter value is supplied from here.
        /// </summary>
        public DataTable SearchCarInfoAll()
        {
            return CarDA.SearchCarInfoAll();
        }
        #endregion

        #region 查询是否已经存在这个车牌
        /// <summary>
        /// 查看是否存在该车
        /// </summary>
        /// <param name="carnum"></param>
        /// <returns></returns>
        /// 0代表不存在
        /// 1代表有
        public int GetJustCarInfo(string carnum)
        {
            // The int comes back from the data layer untouched. Nothing here maps it to a bool or
            // checks that it is only 0 or 1.
            return CarDA.GetJustCarInfo(carnum);
        }
        #endregion

        #region 查询ID和车牌
        public DataTable GetCarNum(int Enterprise_ID)
        {
            return CarDA.GetCarNum(Enterprise_ID);
        }
        #endregion

        #region 更新汽车信息
        /// <summary>
        /// Takes the key as a string first and no Enterprise_ID, unlike InsertCarInfor, which
        /// places Enterprise_ID near the end. YearCheckdate is a string while begintime and
        /// SendDate are DateTime values, and the thirteen positional arguments must keep exactly
        /// this order.
        /// </summary>
        public void UpdateCarInfor(string CarId, string FromFactory, string EngineNumber, string CarType, DateTime begintime, Boolean YearCheck, Boolean CarStatus, string CarNumber, string Driver, string CarColor, DateTime SendDate,string CarFrameNumber,string YearCheckdate)
        {
            CarDA.UpdateCarInfor(CarId, FromFactory, EngineNumber, CarType, begintime, YearCheck, CarStatus,CarNumber, Driver, CarColor, SendDate,CarFrameNumber, YearCheckdate);       
        }
        #endregion

        #region 验证车牌、发动及编号
        /// <summary>
        /// Index is forwarded without interpretation; the facade itself does not choose which of
        /// the numbers is checked. DriveNumber comes last, after Enterprise_ID.
        /// </summary>
        public DataTable CheckCarInfor(int Index, string CarNumber, string EngineNumber, int Enterprise_ID,string DriveNumber)
        {
            return CarDA.CheckCarInfor(Index, CarNumber, EngineNumber, Enterprise_ID,DriveNumber);
        }
        #endregion

        #region 添加汽车信息
        /// <summary>
        /// No duplicate check happens here. FDJNumber, PaizhaoNumber or CheckCarInfor must be
        /// called beforehand if the plate or engine number has to be unique.
        /// </summary>
        public void InsertCarInfor(string FromFactory, string EngineNumber, string CarType,
            DateTime begintime, Boolean YearCheck, Boolean CarStatus,
            string CarNumber, string Driver, string CarColor, DateTime SendDate, string CarFrameNumber, int Enterprise_ID, string YearCheckDate)
        {
            CarDA.InsertCarInfor(FromFactory, EngineNumber, CarType, begintime, YearCheck, CarStatus,
                CarNumber, Driver, CarColor, SendDate, CarFrameNumber, Enterprise_ID, YearCheckDate);
        }
        #endregion

        #region 根据企业获取车辆类型
        /// <summary>
        /// Enterprise-scoped list used for the type choices; the result is the data layer's table
        /// as returned.
        /// </summary>
        public DataTable GetCarType(int Enterprise_ID)
        {
            return CarDA.GetCarType(Enterprise_ID);
        }
        #endregion

        #region 根据企业获取驾照类型
        public DataTable GetCarDriver(int Enterprise_ID)
        {
            return CarDA.GetCarDriver(Enterprise_ID);
        }
        #endregion

        #region 获取车辆型号、车辆类型、驾驶员
        /// <summary>
        /// Takes the same argument as GetCarInfo but calls a different data-layer method. The two
        /// names differ only in their last letter, so they are easy to confuse.
        /// </summary>
        public DataTable GetCarInfor(int Enterprise_ID)
        {
            return CarDA.GetCarInfor(Enterprise_ID);
        }
        #endregion

        /// <summary>
        /// 获取汽车型号
        /// </summary>
        /// <param name="Enterprise_ID">企业ID</param>
        /// <returns></returns>
        public DataTable GetCarStyple(int Enterprise_ID)
        {
            return CarDA.GetCarStyple(Enterprise_ID);
        }

        #region 删除汽车信息
        /// <summary>
        /// Takes a string key and no Enterprise_ID, unlike DeleteCarInfo with its Guid and
        /// enterprise.
        /// </summary>
        public void DeleteCarInfor(string CarID)
        {
            CarDA.DeleteCarInfor(CarID);
        }
        #endregion

        #region 根据存在ID得到汽车信息
        /// <summary>
        /// String-keyed counterpart of GetOneCarInfo; no enterprise is passed.
        /// </summary>
        public DataTable GetOneCarInfor(string CarId)
        {
            return CarDA.GetOneCarInfor(CarId);
        }
        #endregion

        #region 添加驾驶员证件信息
        /// <summary>
        /// 添加驾驶员
        /// </summary>
        /// <param name="DriverName"></param>
        /// <param name="AddressOrUnit"></param>
        /// <param name="IfChecked"></param>
        /// <param name="Gender"></param>
        /// <param name="DriveNumber"></param>
        /// <param name="DocumentNumber"></param>
        /// <param name="ReceiverCardDate"></param>
        /// <param name="DriveCarStyple"></param>
        /// <param name="AvailableStartDate"></param>
        /// <param name="AvailableEndDate"></param>
        /// <param name="Checkeddate"></param>
        /// <param name="Enterprise_ID"></param>
        public void AddDriverInfor(string DriverName, string AddressOrUnit, Boolean IfChecked, Boolean Gender, string DriveNumber,
            string DocumentNumber, DateTime ReceiverCardDate, string DriveCarStyple, DateTime AvailableStartDate, DateTime AvailableEndDate,
            string Checkeddate, int Enterprise_ID)
        {
            // IfChecked is third and Checkeddate is a string, not a DateTime, so an unset
            // inspection date reaches the data layer as text.
            CarDA.AddDriverInfor(DriverName, AddressOrUnit, IfChecked, Gender, DriveNumber,
            DocumentNumber, ReceiverCardDate, DriveCarStyple, AvailableStartDate, AvailableEndDate,
            Checkeddate, Enterprise_ID);
        }
        /// <summary>
        /// 修改驾驶员
        /// </summary>
        /// <param name="DriverName"></param>
        /// <param name="AddressOrUnit"></param>
        /// <param name="Gender"></param>
        /// <param name="DriveNumber"></param>
        /// <param name="DocumentNumber"></param>
        /// <param name="ReceiverCardDate"></param>
        /// <param name="DriveCarStyple"></param>
        /// <param name="AvailableStartDate"></param>
        /// <param name="AvailableEndDate"></param>
        /// <param name="DriverID"></param>
        /// <param name="IfChecked"></param>
        /// <param name="Checkeddate"></param>
        public void UpdateDriverInfor(string DriverName, string AddressOrUnit,Boolean Gender, string DriveNumber,
            string DocumentNumber, DateTime ReceiverCardDate, string DriveCarStyple,
            DateTime AvailableStartDate, DateTime AvailableEndDate, string DriverID,Boolean IfChecked, string Checkeddate)
        {
            // The parameter order differs from AddDriverInfor: Gender follows AddressOrUnit
            // directly, and IfChecked moves to after DriverID. No Enterprise_ID is passed, so the
            // record is identified by DriverID alone.
            CarDA.UpdateDriverInfor(DriverName, AddressOrUnit, Gender, DriveNumber,
           DocumentNumber, ReceiverCardDate, DriveCarStyple,
           AvailableStartDate, AvailableEndDate, DriverID, IfChecked, Checkeddate);
        }
        #endregion 

        #region 根据企业ID获取所有驾驶员信息
        public DataTable GetDriverInfor(int Enterprise_ID)
        {
            return CarDA.GetDriverInfor(Enterprise_ID);
        }
        #endregion

        #region 删除驾驶员信息
        /// <summary>
        /// Deletes by a string ID only; no enterprise is passed.
        /// </summary>
        public void DeleteDriverInfor(string ID)
        {
            CarDA.DeleteDriverInfor(ID);
        }
        #endregion

        #region 根据存在ID得到驾驶员信息
        public DataTable GetOneDriverInfor(string DriverId)
        {
            return CarDA.GetOneDriverInfor(DriverId);
        }
        #endregion

        #region 获取汽车年检
        /// <summary>
        /// Covers car inspections; driver inspections come from GetYearCheckedDriverInfor.
        /// </summary>
        public DataTable GetCarYearCheckInfor(int Enterprise_ID)
        {
            return CarDA.GetCarYearCheckInfor(Enterprise_ID);
        }
        #endregion


        /// <summary>
        /// The catch rethrows the caught exception, so a failure still reaches the caller; nothing
        /// is logged or retried.
        /// </summary>
        public void AddDirector(string StaffID, int Enterprise_ID)
        {
            try
            {
                CarDA.AddDirector(StaffID, Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取主任列表
        /// </summary>
        /// <param name="Enterprise_ID">企业编号</param>
        /// <returns></returns>
        public DataTable GetAllDirector(int Enterprise_ID)
        {
            // dt is assigned only inside the try. It is definitely assigned at the return because
            // the catch always throws.
            DataTable dt;
            try
            {
                dt = CarDA.GetAllDirector(Enterprise_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 获取驾驶员年检
        /// </summary>
        /// <param name="Enterprise_ID"></param>
        /// <returns></returns>
        public DataTable GetYearCheckedDriverInfor(int Enterprise_ID)
        {
            return CarDA.GetYearCheckedDriverInfor(Enterprise_ID);
        }

        #region 汽车类型
        /// <summary>
        /// 删除汽车类型
        /// </summary>
        /// <param name="CarTypeID"></param>
        /// <returns></returns>
        public void DeleteCarType(string CarTypeID)
        {
            // The delete and update methods for types and models take string IDs and no
            // Enterprise_ID; only the add methods carry the enterprise.
            CarDA.DeleteCarType(CarTypeID);
        }

        /// <summary>
        /// 添加汽车类型
        /// </summary>
        /// <param name="CarType"></param>
        /// <param name="CarTypeDescription"></param>
        public void AddCarType(string CarType, string CarTypeDescription, int Enterprise_ID)
        {
            CarDA.AddCarType(CarType, CarTypeDescription, Enterprise_ID);
        }

        /// <summary>
        /// 修改汽车类型
        /// </summary>
        /// <param name="CarType"></param>
        /// <param name="CarTypeDescription"></param>
        /// <param name="CarTypeId"></param>
        public void UpdateCarType(string CarType, string CarTypeDescription, string CarTypeId)
        {
            CarDA.UpdateCarType(CarType,CarTypeDescription, CarTypeId);
        }

        /// <summary>
        /// 根据记录ID查询汽车类型
        /// </summary>
        /// <param name="CarTypeId"></param>
        /// <returns></returns>
        public DataTable GetOneCarType(string CarTypeId)
        {
            return CarDA.GetOneCarType(CarTypeId);
        }
        /// <summary>
        /// 添加汽车型号
        /// </summary>
        /// <param name="CarStyle"></param>
        /// <param name="CarStyleDescription"></param>
        /// <param name="Enterprise_ID"></param>
        public void AddCarStyle(string CarStyle, string CarStyleDescription, int Enterprise_ID)
        {
            CarDA.AddCarStyle(CarStyle, CarStyleDescription, Enterprise_ID);
        }
        public void UpdateCarStyle(string CarStyle, string CarStyleDescription, string CarStyleId)
        {
            CarDA.UpdateCarStyle(CarStyle, CarStyleDescription, CarStyleId);
        }
        public void DeleteCarStyle(string CarStyleID)
        {
            CarDA.DeleteCarStyle(CarStyleID);
        }
        public DataTable GetOneCarStyle(string CarStyleId)
        {
            return CarDA.GetOneCarStyle(CarStyleId);
        }
        #endregion




        /// <summary>
        /// Returns whatever string the data layer's CutString produces for str and len; this method
        /// does no processing itself.
        /// </summary>
        public string CutString(string str, int len)
        {
            return CarDA.CutString(str, len);
        }

        #region 汽车/驾驶员年检
        /// <summary>
        /// YearCheckDate is a string here, as in UpdateCarInfor, while IsYearCheck is forwarded as
        /// given.
        /// </summary>
        public void UpdateCarYearCheck(string CarID, Boolean IsYearCheck, string YearCheckDate)
        {
            CarDA.UpdateCarYearCheck(CarID, IsYearCheck, YearCheckDate);
        }

        /// <summary>
        /// Updates only the driver's inspection flag and date, keyed by a string DriverId.
        /// </summary>
        public void UpdateDriverYearCheck(string DriverId, Boolean IfChecked, string Checkeddate)
        {
            CarDA.UpdateDriverYearCheck(DriverId, IfChecked, Checkeddate);
        }
        #endregion

        /// <summary>
        /// FDJNumber, PaizhaoNumber and DriveNumber each return the data layer's int for one
        /// identifier within an enterprise. None of the insert methods calls them.
        /// </summary>
        public int FDJNumber(string EngineNumber, int Enterprise_ID)
        {
            return CarDA.FDJNumber(EngineNumber, Enterprise_ID);
        }

        public int PaizhaoNumber(string CarNumber, int Enterprise_ID)
        {
            return CarDA.PaizhaoNumber(CarNumber, Enterprise_ID);
        }

        public int DriveNumber(string DriveNumber, int Enterprise_ID)
        {
            return CarDA.DriveNumber(DriveNumber, Enterprise_ID);
        }

        #region 外出登记

        /// <summary>
        /// 获取外出登记
        /// </summary>
        /// <returns></returns>
        public DataTable GetOutCarCheck(string OutCreatePerson, int Enterprise_ID)
        {
            // Filters by both the creating person and the enterprise, both forwarded unchanged.
            return CarDA.GetOutCarCheck(OutCreatePerson,Enterprise_ID);
        }

        /// <summary>
        /// 删除外出登记
        /// </summary>
        /// <param name="OutId"></param>
        public void DeleteOutCarCheck(string OutId)
        {
            CarDA.DeleteOutCarCheck(OutId);
        }

        /// <summary>
        /// 查看单个外出登记
        /// </summary>
        /// <param name="OutId">外出登记ID</param>
        public DataTable GetOneOutCarCheck(string OutId)
        {
            return CarDA.GetOneOutCarCheck(OutId);
        }
        /// <summary>
        /// 查看该企业汽车
        /// </summary>
        /// <returns></returns>
        public DataTable GetManageCarNum(int Enterprise_ID)
        {
            return CarDA.GetManageCarNum(Enterprise_ID);
        }

        /// <summary>
        /// CreateDate and OutState are supplied by the caller; nothing here fills them in or checks
        /// them.
        /// </summary>
        public void InsertOutCarCheck(string OutPerson, string OutCarId,
           DateTime OutStartTime, DateTime OutEndTime, string OutAddress, string OutPlanKil,
           string OutCreatePerson, DateTime CreateDate, string OutOneLeader, int OutState, int Enterprise_ID)
        {
            CarDA.InsertOutCarCheck(OutPerson, OutCarId, OutStartTime, OutEndTime, OutAddress, OutPlanKil, OutCreatePerson, CreateDate, OutOneLeader, OutState, Enterprise_ID);
        }

        /// <summary>
        /// Takes no OutState, Enterprise_ID or CreateDate. In this class, AgreeOutCarCheck is the
        /// only method that sends an OutState for an existing OutId.
        /// </summary>
        public void UpdateOutCarCheck(string OutPerson, string OutCarId,
           DateTime OutStartTime, DateTime OutEndTime, string OutAddress, string OutPlanKil, string OutId)
        {
            CarDA.UpdateOutCarCheck(OutPerson, OutCarId, OutStartTime, OutEndTime, OutAddress, OutPlanKil, OutId);
        }

        /// <summary>
        /// OutState is forwarded as given; no set of allowed values is enforced here.
        /// </summary>
        public void AgreeOutCarCheck(string OutId, int OutState)
        {
            CarDA.AgreeOutCarCheck(OutId, OutState);
        }

        /// <summary>
        /// 查看已经外出汽车用车信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAlreadyOutCarCheck(string OutNowLearder)
        {
            // Both this method and the next take only OutNowLearder and share a summary, yet they
            // call different data-layer methods.
            return CarDA.GetAlreadyOutCarCheck(OutNowLearder);
        }

        /// <summary>
        /// 查看已经外出汽车用车信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetOutCarCheckByOutNowLearder(string OutNowLearder)
        {
            return CarDA.GetOutCarCheckByOutNowLearder(OutNowLearder);
        }
        #endregion
    }
}
