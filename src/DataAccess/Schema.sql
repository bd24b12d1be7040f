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
create table ScheduleEventType (
    TypeId integer primary key autoincrement,
    EventTypeName nvarchar(50),
    EventImage nvarchar(100),
    EventColor nvarchar(20)
);
create table ScheduleEvent (
    EventId integer primary key autoincrement,
    UserId uniqueidentifier,
    TypeId int,
    Title nvarchar(200),
    Comments ntext,
    FromDateTime datetime,
    ToDateTime datetime,
    IsReoccurringEvents bit not null default 0,
    ReoccurringId int
);
create table ScheduleParticipant (
    EventId int,
    UserId uniqueidentifier
);
create table ScheduleAuthorization (
    UserId uniqueidentifier,
    StaffId uniqueidentifier,
    Enterprise_ID int
);
create table LinkmanTypeRelation (
    Type int primary key,
    TypeName nvarchar(50)
);
insert into LinkmanTypeRelation values (1, '内部员工'), (2, '自定义联系人');
create table LinkmanList (
    Type int,
    Linkman_ID uniqueidentifier,
    Staff_ID uniqueidentifier,
    Enterprise_ID int
);
create table LinkmanCustomType (
    ID uniqueidentifier primary key,
    Type nvarchar(50),
    CreateTime datetime,
    TypeDescription nvarchar(500),
    Staff_ID uniqueidentifier,
    Enterprise_ID int
);
create table LinkmanCustom (
    ID uniqueidentifier primary key,
    Name nvarchar(50),
    Sex nvarchar(10),
    Company nvarchar(100),
    Duty nvarchar(50),
    OfficePhone nvarchar(50),
    Mobile nvarchar(50),
    Email nvarchar(100),
    Address nvarchar(200),
    Memo ntext,
    TypeId nvarchar(50),
    ClientAddmanID uniqueidentifier,
    Enterprise_ID int
);
create table CommonLinkman (
    Linkman_ID uniqueidentifier primary key,
    Name nvarchar(50),
    Gender int,
    Age nvarchar(10),
    FamilyAddress nvarchar(200),
    FamilyTelephone nvarchar(50),
    Family_Zip nvarchar(10),
    UnitAddress nvarchar(200),
    UnitTelephone nvarchar(50),
    Unit_Zip nvarchar(10),
    Mobile nvarchar(50),
    Email nvarchar(100),
    Memo ntext,
    Staff_ID uniqueidentifier,
    Enterprise_ID int,
    Type_ID int
);
create table PersonMail (
    MailID uniqueidentifier primary key,
    UserId uniqueidentifier,
    FolderType int,
    SenderId uniqueidentifier,
    Subject nvarchar(200),
    Body ntext,
    SendDate datetime,
    IsRead bit not null default 0
);
create table PersonMailAttach (
    AttachID uniqueidentifier primary key,
    MailID uniqueidentifier,
    FileName nvarchar(200),
    FilePath nvarchar(500),
    FileSize int
);
create table WebMailSetting (
    ID integer primary key autoincrement,
    MailAddress nvarchar(100),
    PopSever nvarchar(100),
    PopPort int,
    SmtpSever nvarchar(100),
    SmtpPort int,
    UserName nvarchar(100),
    PassWord nvarchar(100),
    CreateDate datetime,
    User_id uniqueidentifier,
    Enterprise_ID int
);
create table WebMailInfo (
    MailID integer primary key autoincrement,
    MailSubject nvarchar(500),
    MailBody ntext,
    MailHTMLBody ntext,
    MailSender nvarchar(200),
    MailSendLevel int,
    MailSendDate datetime,
    MailFolderType int,
    User_id uniqueidentifier,
    MailImportance nvarchar(10),
    MailReadFlag int default 0,
    MailIntactSize int,
    WebMailID nvarchar(200)
);
create table WebMailAttach (
    AttachID integer primary key autoincrement,
    MailID int,
    WebMailID nvarchar(200),
    FileName nvarchar(200),
    IntactSize int,
    FileRandomName nvarchar(200),
    FileVisualPath nvarchar(500)
);


-- Unitive documents: document flow, received documents, document archive


-- Training centre documents: sent and received documents, attachments, archives


-- Letters and visits office


-- Administration office: cars, meetings, leave, duty, supervision, memorabilia, rights list, rules


-- Office information: department work, messages, common items, assets, short messages, notices, videos


-- Petitions office and tasks


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

