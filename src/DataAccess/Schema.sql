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
-- 发文：CenterDocStep.Staff_ID 是该步的发送人；CenterDocReceiver 每步每个接收人一行，IsRead 0 待批阅 1 已批阅
create table CenterDoc (
    Doc_ID uniqueidentifier primary key, Step_ID int, Staff_ID uniqueidentifier, Doc_Status int, IsRunning int,
    Title nvarchar(200), DateTime datetime, DocNo nvarchar(50)
);
create table CenterDocStep (
    Doc_ID uniqueidentifier, Step_ID int, Staff_ID uniqueidentifier, StepName nvarchar(100), Staff_IDStr ntext,
    primary key (Doc_ID, Step_ID)
);
create table CenterDocReceiver (
    Doc_ID uniqueidentifier, Step_ID int, Staff_ID uniqueidentifier, Order_ID int, IsRunning int,
    SendTime datetime, IsRead bit not null default 0, ReadTime datetime,
    primary key (Doc_ID, Step_ID, Staff_ID)
);
create table CenterDocPostil (
    Postil_ID integer primary key autoincrement, Doc_ID uniqueidentifier, Step_ID int, Staff_ID uniqueidentifier,
    PostilContent ntext, PostilType int, PostilTime datetime
);
create table CenterDocFile (File_ID uniqueidentifier primary key, Doc_ID uniqueidentifier, FileName nvarchar(200), FileSize int, FilePath nvarchar(300));
create table CenterDocShortcut (Shortcut_ID integer primary key autoincrement, Staff_ID uniqueidentifier, Dis nvarchar(500), CreateTime datetime);
create table CenterDocWeituo (RestStaff_ID uniqueidentifier, DoStaff_ID uniqueidentifier);
-- 收文：State 0 登记 1 流转中 2 办结；FromDoc_ID 不为空的是发文转来的外部文件
create table CenterReciveDoc (
    ReciveID uniqueidentifier primary key, ReciveNo nvarchar(50), ReciveStatus int, ReciveDate datetime, ComeUnits nvarchar(200),
    FileNo nvarchar(100), TimeSpan nvarchar(50), FileTitle nvarchar(200), Confidential nvarchar(50), Remarks ntext,
    Staff_ID uniqueidentifier, OrderID int, EventID uniqueidentifier, Enterprise_ID int,
    State int not null default 0, FromDoc_ID uniqueidentifier, DrpID int
);
-- 收文流转：每步每个人员一行，IsRead 0 待批阅 1 已批阅（PostilDesc 意见，Staff_IDStr 交给下一步的人员）
create table CenterReciveStep (
    ReciveID uniqueidentifier, StepID int, Staff_ID uniqueidentifier, SendTime datetime,
    IsRead bit not null default 0, ReadTime datetime, PostilDesc ntext, Staff_IDStr ntext,
    primary key (ReciveID, StepID, Staff_ID)
);
create table CenterReciveFile (FileID uniqueidentifier primary key, ReciveID uniqueidentifier, FileName nvarchar(200), FileSize int, FilePath nvarchar(300));
create table CenterAdjunct (CenterTrainingKey uniqueidentifier primary key, AdjunctID nvarchar(50), RandomName nvarchar(200), TrueName nvarchar(200));
create table CenterArchivesManage (
    ID uniqueidentifier primary key, Name nvarchar(50), Telephone nvarchar(50), Business nvarchar(100), Sex nvarchar(10),
    BusinessType nvarchar(50), Remark ntext, StaffID uniqueidentifier, EnterPrise_ID int
);
create table CenterArchives (
    ID uniqueidentifier primary key, RollNo nvarchar(50), RollName nvarchar(200), Amount int, Location nvarchar(100),
    FileDate nvarchar(30), Remark ntext, State nvarchar(20), EnterPrise_ID int
);
create table CenterArchivesLend (
    ManageID uniqueidentifier primary key, ID uniqueidentifier, RollName nvarchar(200), LendPeople nvarchar(50), LendPeriod nvarchar(50),
    Amount int, LendOperator nvarchar(50), LendDate nvarchar(30), ReturnDate nvarchar(30), State nvarchar(20), EnterPrise_ID int
);


-- Letters and visits office


-- Administration office: cars, meetings, leave, duty, supervision, memorabilia, rights list, rules


-- Office information: department work, messages, common items, assets, short messages, notices, videos


-- Petitions office and tasks


-- Training guide and purchase approval


-- Training centre services


-- Training centre records and province data


-- Performance targets, job centre, office supplies


-- System desk: online staff, staff types

