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


-- Office information: department work, messages, common items, assets, short messages, notices, videos


-- Petitions office and tasks
create table XinfangItem (
    DocID nvarchar(50) primary key,
    Author nvarchar(100),
    Detail ntext,
    Staff_ID uniqueidentifier,
    Comment ntext,
    IStatus int,
    IsTemp int default 0,
    RegDate datetime,
    DeliverStaff_ID uniqueidentifier,
    DeliverDate datetime,
    DeliverSug ntext,
    RequestTime datetime,
    ReportDate datetime,
    Report ntext
);
create table XinfangAttach (
    AttachID integer primary key autoincrement,
    DocID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    UploadTime datetime,
    AType nvarchar(50)
);
create table XinfangTask (
    TaskID uniqueidentifier primary key,
    TaskContent ntext,
    AssignDate datetime,
    RequestDate datetime
);
create table XinfangAssign (
    AssignID uniqueidentifier primary key,
    TaskID uniqueidentifier,
    Department nvarchar(100),
    Headway ntext,
    CompleteDate datetime
);
create table XinfangSubUnit (
    SubUnitID integer primary key autoincrement,
    SubUnitName nvarchar(100)
);
create table MailOfficeItem (
    MailID uniqueidentifier primary key,
    Receive datetime,
    Channel nvarchar(50),
    Mailfrom nvarchar(100),
    MailBody ntext,
    Dept nvarchar(100),
    Leader nvarchar(50),
    Require datetime,
    Report datetime,
    Reply ntext,
    Comment ntext,
    Repeat nvarchar(50),
    ZDSJ nvarchar(50)
);
create table MailVisit (
    VID nvarchar(50) primary key,
    Name nvarchar(50),
    VisitDate datetime,
    Content ntext,
    Result ntext,
    EnterPrise_ID int
);
create table MailVisitAttach (
    AttachID uniqueidentifier primary key,
    VID nvarchar(50),
    AttachName nvarchar(200),
    TrueName nvarchar(200)
);
create table TelResive (
    ID uniqueidentifier primary key,
    Time nvarchar(50),
    Address nvarchar(100),
    Name nvarchar(50),
    Question ntext,
    DepartmentName nvarchar(100),
    Result ntext,
    Signature nvarchar(50),
    EnterPrise_ID int
);
create table ResolveAntiDissension (
    ID uniqueidentifier primary key,
    Unit nvarchar(100),
    Time nvarchar(50),
    Question ntext,
    Result ntext,
    BZ ntext,
    Enterprise_ID int,
    CreateDate datetime,
    CreateStaffID uniqueidentifier,
    ExamineStaffID uniqueidentifier,
    State int
);
create table ResolveAntiStaff (
    Staff_ID uniqueidentifier,
    Enterprise_ID int,
    unique (Staff_ID, Enterprise_ID)
);
create table AssignSubTask (
    ID uniqueidentifier primary key,
    Content ntext,
    AssignDate datetime,
    DemandDate datetime
);
create table AssignSubUnitTask (
    TaskID uniqueidentifier,
    SubUnitID int
);
create table AssignSubUnitReport (
    TaskID uniqueidentifier,
    UnitID int,
    Content ntext,
    ReportDate datetime,
    FileName nvarchar(200),
    Att blob,
    AttType nvarchar(50),
    primary key (TaskID, UnitID)
);
create table DisputeCategory (
    C_ID integer primary key autoincrement,
    CategoryName nvarchar(100)
);
create table DisputeInvestigation (
    I_ID uniqueidentifier primary key,
    UnitID int,
    ReportDate datetime
);
create table DisputeItem (
    D_ID uniqueidentifier primary key,
    I_ID uniqueidentifier,
    C_ID int,
    Content ntext,
    Result ntext
);
create table TaskInfo (
    TaskID uniqueidentifier primary key,
    TaskName nvarchar(200),
    Content ntext,
    TargetID uniqueidentifier,
    Enterprise_ID int,
    State nvarchar(50),
    CreateDate datetime,
    IsView bit default 0,
    IsDelete int default 0
);
create table TaskPerson (
    TaskID uniqueidentifier,
    Staff_ID uniqueidentifier
);
create table TaskAttach (
    AttachID uniqueidentifier primary key,
    OwnerID uniqueidentifier,
    AttachName nvarchar(200),
    TrueName nvarchar(200)
);
create table TaskReport (
    ReportID uniqueidentifier primary key,
    TaskID uniqueidentifier,
    Content ntext,
    Staff_ID uniqueidentifier,
    ReportDate datetime
);
create table TaskOther (
    OtherTaskID uniqueidentifier primary key,
    Title nvarchar(200),
    TaskContent ntext,
    SenderID uniqueidentifier,
    CreateDate datetime
);
create table TaskOtherPerson (
    OtherTaskID uniqueidentifier,
    Staff_ID uniqueidentifier
);
create table TaskWithOther (
    OtherTaskID uniqueidentifier,
    TaskID nvarchar(50),
    TypeID int,
    ActorsID ntext
);
create table TaskState (
    TypeID uniqueidentifier primary key,
    TypeName nvarchar(100),
    Enterprise_ID int
);


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

