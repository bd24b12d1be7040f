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
create table DeptWorkType (TypeID integer primary key autoincrement, TypeName nvarchar(100), Createdate datetime, DepartmentID int, Enterprise_ID int, StaffID nvarchar(50), Dis ntext);
create table DeptWorkDaily (ID integer primary key autoincrement, Tile nvarchar(200), StaffID nvarchar(50), Type int, DepartmentID int, Department_ID nvarchar(50), Enterprise_ID int, CreateTime datetime, Dis ntext, TargetID nvarchar(50));
create table DeptWorkWeekly (ID integer primary key autoincrement, Tile nvarchar(200), StaffID nvarchar(50), Type nvarchar(50), DepartmentID int, Enterprise_ID int, CreateTime datetime, Dis ntext, shijianduan nvarchar(100));
create table DeptWorkAttach (AttachID integer primary key autoincrement, AddID int, RandomName nvarchar(200), TrueName nvarchar(200), Weekly int);
create table DeptWorkReport (ReportID nvarchar(50) primary key, Title nvarchar(200), StaffID nvarchar(50), Dis ntext, Enterprise_ID int, CreateTime datetime default (datetime('now','localtime')), ReportBy nvarchar(50), ReportTime datetime);
create table DeptWorkReportAttach (AttachID nvarchar(50) primary key, RandomName nvarchar(200), AddID nvarchar(50), TrueName nvarchar(200), Enterprise_ID int);
create table InforType (InfoTypeID uniqueidentifier primary key, InfoType nvarchar(100), Description nvarchar(500), Enterprise_ID int);
create table Infor (InforId nvarchar(50) primary key, Title nvarchar(200), InfoContent ntext, InfoSender nvarchar(50), InforType nvarchar(50), LeaderId nvarchar(50), StartDate datetime, Enterprise_ID int, InfoPeople ntext, IsShowAll bit);
create table InforPeople (InforReturnId uniqueidentifier primary key, InforId nvarchar(50), UserId nvarchar(50), IsRead bit, LeaderReturn ntext, ReturnTime datetime);
create table InforAttach (AttachID uniqueidentifier primary key, AddID nvarchar(50), RandomName nvarchar(200), TrueName nvarchar(200));
create table CommonThingsType (OfficeTypeID uniqueidentifier primary key, OfficeTypeName nvarchar(100), OfficeTypeNameDescription nvarchar(500), Enterprise_ID int);
create table CommonThingsInfo (OfficeID uniqueidentifier primary key, OfficeName nvarchar(100), OfficeTypeID uniqueidentifier, OfficeSpec nvarchar(100), OfficeProductCount int, OfficeRegisterDate datetime, Enterprise_ID int);
create table AssetInfo (ID uniqueidentifier primary key, CommodityName nvarchar(100), Supplier nvarchar(100), Amount int, Price float, InDepotDate datetime, CreateDate datetime, DepartmtName nvarchar(100), Enterprise_ID int, Staff_ID uniqueidentifier);
create table MobileSmsType (InfoTypeID uniqueidentifier primary key, InfoType nvarchar(100), Description nvarchar(500), Enterprise_ID int);
create table MobileSmsLinkMan (LinkManID uniqueidentifier primary key, Name nvarchar(50), Type nvarchar(50), Tel nvarchar(50), Description nvarchar(500), Enterprise_ID int);
create table MobileSmsRegister (Enterprise_ID int primary key, sn nvarchar(50), pwd nvarchar(50));
-- Name: who it is for (a staff, a contact or a type id)
create table MobileSms (SmsID uniqueidentifier primary key, Name nvarchar(50), Dis ntext, IsRead bit default 0, SendTime datetime default (datetime('now','localtime')), Enterprise_ID int);
create table NoticeFiles (DatumFilesID nvarchar(50) primary key, Title nvarchar(200), Details ntext, ArtSource nvarchar(100), CreateBy nvarchar(50), Type int, SubType nvarchar(50), Enterprise_ID int, CreateTime datetime default (datetime('now','localtime')));
create table NoticeAttach (AttachID nvarchar(50) primary key, DatumFilesID nvarchar(50), RandomName nvarchar(200), TrueName nvarchar(200), Enterprise_ID int);
create table VideoOnlineFile (VideoID integer primary key autoincrement, FileName nvarchar(200), FileUpload datetime, FileSize nvarchar(50), RandomName nvarchar(200), VideoType int, FileDescribe nvarchar(500));

-- Petitions office and tasks


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

