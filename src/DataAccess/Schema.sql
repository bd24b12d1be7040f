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
-- 发文：Doc_Status 0 草稿、1 流转中、2 办结、3 作废；IsGui 1 已归档
create table DocFlowDocument (
    Doc_ID nvarchar(50) primary key, Flow_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50), Doc_Status int, IsRunning int,
    Title nvarchar(200), Doc_Level nvarchar(50), Tel nvarchar(50), Organizers nvarchar(100), TaskID nvarchar(50), Topic nvarchar(200),
    Typist nvarchar(50), CheckMan nvarchar(50), Number int, DateTime datetime, DocNo nvarchar(100), PriSend nvarchar(500), SecSend nvarchar(500),
    HeadType nvarchar(100), Head nvarchar(200), HeadEnd nvarchar(200), OrderID int, Dis ntext, Staff nvarchar(500), EventID nvarchar(50), IsGui bit default 0
);
create table DocFlowBody (Doc_ID nvarchar(50) primary key, DocDesc blob);
-- 步骤：发送人 Staff_ID，接收人 Staff_IDStr
create table DocFlowStep (
    Doc_ID nvarchar(50), Step_ID int, Flow_ID nvarchar(50), StepName nvarchar(100), Staff_ID nvarchar(50), Staff_IDStr ntext, CreateTime datetime
);
-- 接收人：一步一人一行；IsRunning 0 时等同步骤中前面的人；IsRead 1 已处理
create table DocFlowReceiver (
    Doc_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50), OrderID int, IsRunning int default 1, IsRead bit default 0,
    IsSignIn bit default 0, ReceiveTime datetime, ReadTime datetime, SignInTime datetime
);
create table DocFlowPostil (
    Postil_ID integer primary key autoincrement, Doc_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50),
    PostilContent ntext, PostilType int, IsHuiqian bit default 0, PostilTime datetime
);
create table DocFlowHuiqian (Doc_ID nvarchar(50), Staff_ID nvarchar(50), OrderID int);
create table DocFlowSignType (Doc_ID nvarchar(50), Staffstr ntext, StepName nvarchar(100));
create table DocFlowWeituo (ID uniqueidentifier primary key, RestStaff nvarchar(50), DoStaff nvarchar(50), CreateTime datetime);
create table DocFlowOther (
    ID uniqueidentifier primary key, Doc_ID nvarchar(50), DrpID int, EventID nvarchar(50), Title nvarchar(200), DocNo nvarchar(100),
    Enterprise_ID int, Staff_IDStr ntext, StepID int, IsRead bit default 0, SendTime datetime, EditTime datetime
);
create table DocFlowFile (File_ID nvarchar(50) primary key, Doc_ID nvarchar(50), FileName nvarchar(200), FileSize int, FilePath nvarchar(500));
create table DocFlowTemplate (
    Template_ID nvarchar(50) primary key, Template nvarchar(200), Remark nvarchar(500), CreateDate datetime, Staff_ID nvarchar(50), DocPath nvarchar(500), FileVirtualName nvarchar(200)
);
create table DocFlowSecSign (
    SecSignID nvarchar(50) primary key, SecSign nvarchar(200), Remark nvarchar(500), CreateDate datetime, Staff_ID nvarchar(50), DocPath nvarchar(500), FileVirtualName nvarchar(200)
);
create table DocFlowShortcut (ID integer primary key autoincrement, Dis ntext, CreateTime datetime, Staff_ID nvarchar(50));
-- 收文：ReciveStatus 0 登记未发送、1 流转中、2 办结；StepID 当前批次
create table DocReciveInfo (
    ReciveID nvarchar(50) primary key, ReciveNo nvarchar(100), ReciveStatus int, ReciveDate datetime, ComeUnits nvarchar(200), FileNo nvarchar(100),
    TimeSpan nvarchar(50), FileTitle nvarchar(200), Confidential nvarchar(50), Remarks ntext, Staff_ID nvarchar(50), OrderID int,
    EventID nvarchar(50), Enterprise_ID int, StepID int default 0
);
-- 收文接收人：一批一人一行；IsPostil 0 待批、1 已批、2 退回
create table DocReciveStep (
    ReciveID nvarchar(50), StepID int, Staff_ID nvarchar(50), IsPostil int default 0, PostilDesc ntext, ReceiveTime datetime, PostilTime datetime,
    unique (ReciveID, StepID, Staff_ID)
);
create table DocReciveFile (FileID nvarchar(50) primary key, ReciveID nvarchar(50), FileName nvarchar(200), FileSize int, FilePath nvarchar(500));
-- 档案
create table DocManageType (Type_ID nvarchar(50) primary key, TypeName nvarchar(100), TypeDescription nvarchar(500), CreateDate datetime, Enterprise_ID int);
create table DocManageFile (
    Doc_ID nvarchar(50) primary key, Doc_Num nvarchar(100), Title nvarchar(200), PageCount int, PigeonholeDate datetime, File_Num nvarchar(100),
    Type_ID nvarchar(50), Department_ID nvarchar(50), Principal nvarchar(50), KeepTime nvarchar(50), RecordBy nvarchar(50), RecordDate datetime,
    Remark ntext, CreateDate datetime, Enterprise_ID int
);
create table DocManageAttach (
    Attach_ID nvarchar(50) primary key, AttachName nvarchar(200), FilePath nvarchar(500), Doc_ID nvarchar(50), CreateDate datetime, Enterprise_ID int
);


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

