-- 数据库结构：打开一个还没有表的数据库时执行

-- Right: staff, departments, positions, modules, powers, desktop images, styles, log
create table Department (
    Department_ID uniqueidentifier primary key,
    Enterprise_ID int not null,
    Department_Name nvarchar(100),
    Department_Desc nvarchar(500),
    OrderID int
);
create table Staff (
    Staff_ID uniqueidentifier primary key,
    Staff_Name nvarchar(50),
    Password nvarchar(100),
    RealName nvarchar(50),
    Sex int,
    Phone nvarchar(50),
    HomePhone nvarchar(50),
    OfficePhone nvarchar(50),
    Mobile nvarchar(50),
    Email nvarchar(100),
    Email_Pwd nvarchar(100),
    Birthday datetime,
    Department_ID uniqueidentifier,
    Enterprise_ID int,
    IsFunctionary int default 0,
    OrderID int,
    UserType_ID int default 0
);
create table UserType (
    UserType_ID integer primary key autoincrement,
    UserType_Name nvarchar(50)
);
create table SP_Department (
    DepartmentID nvarchar(50),
    DepartmentName nvarchar(100),
    EnterpriseID int,
    OrderID int
);
create table SP_Staff (
    Staff_ID nvarchar(50),
    RealName nvarchar(50),
    DepartmentID nvarchar(50),
    EnterpriseID int,
    OrderID int
);
create table Position (
    Position_ID uniqueidentifier primary key,
    Enterprise_ID int,
    Position_Name nvarchar(100),
    Position_Desc nvarchar(500),
    Department_ID uniqueidentifier
);
create table StaffPosition (
    Staff_ID uniqueidentifier,
    Position_ID uniqueidentifier
);
create table Module (
    Module_ID uniqueidentifier primary key,
    Module_Name nvarchar(100),
    Module_Desc nvarchar(500),
    Module_Url nvarchar(200),
    Module_Target nvarchar(50),
    Icon nvarchar(200),
    Super_Module_ID nvarchar(50)
);
create table Power (
    Power_ID uniqueidentifier primary key,
    Module_ID uniqueidentifier,
    Power_Name nvarchar(100),
    Power_Desc nvarchar(500),
    Power_Type int,
    Power_No nvarchar(50),
    UserType_ID int
);
create table PositionPower (
    Position_ID uniqueidentifier,
    Power_ID uniqueidentifier
);
create table DesktopImage (
    Image_ID nvarchar(50),
    ImageName nvarchar(200),
    ImagePath nvarchar(500),
    UpdateTime datetime,
    Enterprise_ID int,
    Type int,
    unique (Enterprise_ID, Type)
);
create table Style (
    Id integer primary key autoincrement,
    Name nvarchar(100)
);
create table SubStyle (
    SubId integer primary key autoincrement,
    MainId int,
    Name nvarchar(100)
);
create table Log (
    Log_ID integer primary key autoincrement,
    LogType nvarchar(50),
    Title nvarchar(200),
    Body ntext,
    LogTime datetime
);

-- Personal office: schedule, contacts, internal mail, web mail


-- Unitive documents: document flow, received documents, document archive


-- Training centre documents: sent and received documents, attachments, archives


-- Letters and visits office


-- Administration office: cars, meetings, leave, duty, supervision, memorabilia, rights list, rules
create table CarUseInfo (
    ID integer primary key autoincrement,
    Car_ID uniqueidentifier,
    CarNum nvarchar(50),
    CarName nvarchar(100),
    StartTime nvarchar(50),
    EndTime nvarchar(50),
    CarState int,
    Remark nvarchar(500),
    Enterprise_ID int
);
create table CarInfor (
    CarID uniqueidentifier primary key,
    FromFactory nvarchar(100),
    EngineNumber nvarchar(50),
    CarType nvarchar(50),
    BeginTime datetime,
    YearCheck bit,
    CarStatus bit,
    CarNumber nvarchar(50),
    Driver nvarchar(50),
    CarColor nvarchar(50),
    SendDate datetime,
    CarFrameNumber nvarchar(50),
    YearCheckDate nvarchar(50),
    Enterprise_ID int
);
create table CarType (
    CarTypeId uniqueidentifier primary key,
    CarType nvarchar(100),
    CarTypeDescription nvarchar(500),
    Enterprise_ID int
);
create table CarStyle (
    CarStyleId uniqueidentifier primary key,
    CarStyle nvarchar(100),
    CarStyleDescription nvarchar(500),
    Enterprise_ID int
);
create table CarLicenceType (
    LicenceTypeID integer primary key autoincrement,
    LicenceType nvarchar(50),
    Enterprise_ID int
);
create table CarDriverInfor (
    DriverID uniqueidentifier primary key,
    DriverName nvarchar(50),
    AddressOrUnit nvarchar(200),
    IfChecked bit,
    Gender bit,
    DriveNumber nvarchar(50),
    DocumentNumber nvarchar(50),
    ReceiverCardDate datetime,
    DriveCarStyple nvarchar(50),
    AvailableStartDate datetime,
    AvailableEndDate datetime,
    Checkeddate nvarchar(50),
    Enterprise_ID int
);
create table CarDirector (
    Staff_ID uniqueidentifier,
    Enterprise_ID int
);
create table CarOutCheck (
    OutId uniqueidentifier primary key,
    OutPerson nvarchar(200),
    OutCarId nvarchar(50),
    OutStartTime datetime,
    OutEndTime datetime,
    OutAddress nvarchar(200),
    OutPlanKil nvarchar(50),
    OutCreatePerson nvarchar(50),
    CreateDate datetime,
    OutOneLeader nvarchar(50),
    OutState int,
    Enterprise_ID int
);
create table MeetingRoom (
    RoomID integer primary key autoincrement,
    RoomName nvarchar(100),
    RoomAddr nvarchar(200),
    RoomContent int,
    Equipment nvarchar(500),
    Remark nvarchar(500),
    Enterprise_ID int
);
create table Meeting (
    MeetingID uniqueidentifier primary key,
    MeetingName nvarchar(200),
    StartTime nvarchar(50),
    EndTime nvarchar(50),
    Compere nvarchar(50),
    MeetingNarrate ntext,
    MeetingSum ntext,
    MeetingPerson ntext,
    MeetingAddr nvarchar(200),
    UserNameID nvarchar(50),
    BookTime nvarchar(50),
    Enterprise_ID int,
    TaskID nvarchar(50),
    TypeID int,
    Apparatus nvarchar(500),
    IsDel bit default 0,
    IsView bit default 0
);
create table MeetingFile (
    FileID integer primary key autoincrement,
    FileName nvarchar(200),
    FileSize int,
    FileVisualPath nvarchar(500),
    FileAuthor nvarchar(50),
    FileAddedDate nvarchar(50),
    FileVirtualName nvarchar(200),
    MeetingID nvarchar(50),
    Enterprise_ID int
);
create table LeaveCheck (
    LeaveId uniqueidentifier primary key,
    LeaveName nvarchar(50),
    LeaveDepartment nvarchar(100),
    LeaveReason nvarchar(500),
    LeaveStartTime datetime,
    LeaveEndTime datetime,
    LeaveTotal nvarchar(50),
    LeaveTel nvarchar(50),
    LeaveType nvarchar(50),
    LeaveCreateDate datetime,
    LeaveState int,
    NowLeaveState int,
    LeaveNowLearder nvarchar(50),
    CheckNowTime datetime,
    Enterprise_ID int
);
create table DutyInfo (
    DutyID uniqueidentifier primary key,
    DutyDate nvarchar(50),
    Phone nvarchar(50),
    Fax nvarchar(50),
    Note nvarchar(500),
    DutyName nvarchar(50),
    Enterprise_ID int
);
create table DutyUploadFile (
    FileID integer primary key autoincrement,
    FilePath nvarchar(500),
    FileName nvarchar(200),
    BeginTime nvarchar(50),
    EndTime nvarchar(50),
    Enterprise_ID int
);
create table Dbgz (
    Db_ID nvarchar(50) primary key,
    Duban_Name nvarchar(200),
    Duban_Dep nvarchar(100),
    CreateTime datetime,
    FinishTime nvarchar(50),
    Remark nvarchar(500),
    Enterprise_ID int
);
create table Memorabilia (
    MemorabiliaID uniqueidentifier primary key,
    Title nvarchar(200),
    Matter ntext,
    Date datetime,
    Enterprise_ID int
);
create table MemorabiliaFiles (
    DatumFilesID uniqueidentifier primary key,
    Title nvarchar(200),
    Details ntext,
    Date datetime,
    Enterprise_ID int
);
create table MemorabiliaAttach (
    AttachID nvarchar(50) primary key,
    DatumFilesID nvarchar(50),
    RandomName nvarchar(200),
    TrueName nvarchar(200),
    Enterprise_ID int
);
create table RightChief (
    ChiefID nvarchar(50) primary key,
    Matters nvarchar(500),
    Type nvarchar(50),
    According ntext,
    Openly nvarchar(50),
    OpenTime nvarchar(50),
    Ranye nvarchar(500),
    Based ntext,
    Contractors nvarchar(200),
    CreateDate datetime,
    Enterprise_ID int
);
create table RightChiefType (
    mainid nvarchar(50) primary key,
    name nvarchar(100),
    Enterprise_ID int
);
create table Rules (
    RulesID integer primary key autoincrement,
    Title nvarchar(200),
    CreateBy nvarchar(50),
    Detail ntext,
    CreateTime datetime,
    Enterprise_ID int
);
create table RulesAttach (
    AttachID integer primary key autoincrement,
    RulesID int,
    RandomName nvarchar(200),
    TrueName nvarchar(200)
);


-- Office information: department work, messages, common items, assets, short messages, notices, videos


-- Petitions office and tasks


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

