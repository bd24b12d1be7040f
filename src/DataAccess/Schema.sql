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
create table VisitState (
    Thingsid uniqueidentifier primary key,
    TypeName nvarchar(50),
    Enterprise_ID int
);
create table Advice (
    ID nvarchar(50) primary key,
    Name nvarchar(100),
    Station nvarchar(100),
    AdviceDate datetime,
    StaffID nvarchar(50),
    CreateTime datetime,
    Dis ntext,
    Enterprise_ID int,
    StateID nvarchar(50)
);
create table AdviceAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);
create table ImportantCaseType (
    Type_ID integer primary key autoincrement,
    TypeName nvarchar(50),
    Remark nvarchar(500),
    CreateTime datetime,
    Enterprise_ID int
);
create table ImportantCase (
    Case_ID nvarchar(50) primary key,
    CaseName nvarchar(100),
    VisitorEnterprise nvarchar(100),
    VisitorTelephone nvarchar(50),
    Type_ID int,
    CaseTime datetime,
    CaseDetail ntext,
    State_ID nvarchar(50),
    Staff_ID nvarchar(50),
    RegisterTime datetime,
    Enterprise_ID int
);
create table ImportantCaseAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);
create table LetterType (
    TypeID integer primary key autoincrement,
    TypeName nvarchar(50),
    CreateDate datetime,
    Enterprise_ID int
);
create table LetterInfo (
    LXF_ID nvarchar(50) primary key,
    LetterName nvarchar(100),
    LetterEnterprise nvarchar(100),
    LetterType int,
    LetterTime datetime,
    CreateTime datetime,
    Detail ntext,
    Enterprise_ID int,
    State nvarchar(50)
);
create table LetterAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);
create table VisitTelephoneType (
    TypeID integer primary key autoincrement,
    TypeName nvarchar(50),
    CreateDate datetime,
    Enterprise_ID int
);
create table VisitTelephone (
    ID nvarchar(50) primary key,
    Name nvarchar(100),
    Contect nvarchar(200),
    TeleDate datetime,
    TeleType int,
    Dis ntext,
    CreateTime datetime,
    StaffID nvarchar(50),
    Enterprise_ID int,
    StateID nvarchar(50)
);
create table VisitTelephoneAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);
create table VisitZFType (
    TypeID integer primary key autoincrement,
    TypeName nvarchar(50),
    CreateDate datetime,
    Enterprise_ID int
);
create table VisitZFThingType (
    TypeID integer primary key autoincrement,
    TypeName nvarchar(50),
    CreateDate datetime,
    Enterprise_ID int
);
create table VisitingInfo (
    ID nvarchar(50) primary key,
    ZFName nvarchar(100),
    ZFpeople nvarchar(100),
    ZFType int,
    ZFThingType int,
    ZFdate datetime,
    StaffID nvarchar(50),
    CreateTime datetime,
    ZF_Dis ntext,
    Enterprise_ID int,
    State nvarchar(50)
);
create table VisitingAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);
create table KeepSecret (
    BMGZ_ID nvarchar(50) primary key,
    WorkName nvarchar(100),
    WorkContent ntext,
    CarryOut nvarchar(500),
    DepartmentID uniqueidentifier,
    CreateTime datetime,
    Enterprise_ID int
);
create table KeepSecretAttach (
    Attach_ID integer primary key autoincrement,
    ID nvarchar(50),
    TrueName nvarchar(200),
    RandomName nvarchar(200),
    CreateTime datetime
);


-- Administration office: cars, meetings, leave, duty, supervision, memorabilia, rights list, rules


-- Office information: department work, messages, common items, assets, short messages, notices, videos


-- Petitions office and tasks


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

