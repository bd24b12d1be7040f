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
-- 初始数据
insert into UserType(UserType_Name) values ('系统管理员'), ('企业管理员');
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
    Staff_ID nvarchar(50),
    Position_ID nvarchar(50)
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
    Module_ID nvarchar(50),
    Power_Name nvarchar(100),
    Power_Desc nvarchar(500),
    Power_Type int,
    Power_No nvarchar(50),
    UserType_ID int
);
create table PositionPower (
    Position_ID nvarchar(50),
    Power_ID nvarchar(50)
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
    UserId nvarchar(50),
    StaffId nvarchar(50),
    Enterprise_ID int
);
create table LinkmanTypeRelation (
    Type int primary key,
    TypeName nvarchar(50)
);
insert into LinkmanTypeRelation values (1, '内部员工'), (2, '自定义联系人');
create table LinkmanList (
    ID uniqueidentifier primary key,
    Type int,
    Linkman_ID uniqueidentifier,
    Staff_ID uniqueidentifier,
    Enterprise_ID int
);
create table LinkmanCustomType (
    ID nvarchar(50) primary key,
    Type nvarchar(50),
    CreateTime nvarchar(30),
    TypeDescription nvarchar(500),
    Staff_ID nvarchar(50),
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
    Linkman_ID nvarchar(50) primary key,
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
    Staff_ID nvarchar(50),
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
    User_id nvarchar(50),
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
    User_id nvarchar(50),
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
    Enterprise_ID int, Staff_IDStr ntext, StepID int, IsRead bit default 0, SendTime datetime, EditTime nvarchar(30)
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
create table DocManageType (Type_ID nvarchar(50) primary key, TypeName nvarchar(100), TypeDescription nvarchar(500), CreateDate nvarchar(30), Enterprise_ID int);
create table DocManageFile (
    Doc_ID nvarchar(50) primary key, Doc_Num nvarchar(100), Title nvarchar(200), PageCount int, PigeonholeDate nvarchar(30), File_Num nvarchar(100),
    Type_ID nvarchar(50), Department_ID nvarchar(50), Principal nvarchar(50), KeepTime nvarchar(50), RecordBy nvarchar(50), RecordDate nvarchar(30),
    Remark ntext, CreateDate nvarchar(30), Enterprise_ID int
);
create table DocManageAttach (
    Attach_ID nvarchar(50) primary key, AttachName nvarchar(200), FilePath nvarchar(500), Doc_ID nvarchar(50), CreateDate nvarchar(30), Enterprise_ID int
);


-- Training centre documents: sent and received documents, attachments, archives
-- 发文：CenterDocStep.Staff_ID 是该步的发送人；CenterDocReceiver 每步每个接收人一行，IsRead 0 待批阅 1 已批阅
create table CenterDoc (
    Doc_ID nvarchar(50) primary key, Step_ID int, Staff_ID nvarchar(50), Doc_Status int, IsRunning int,
    Title nvarchar(200), DateTime datetime, DocNo nvarchar(50)
);
create table CenterDocStep (
    Doc_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50), StepName nvarchar(100), Staff_IDStr ntext,
    primary key (Doc_ID, Step_ID)
);
create table CenterDocReceiver (
    Doc_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50), Order_ID int, IsRunning int,
    SendTime datetime, IsRead bit not null default 0, ReadTime datetime,
    primary key (Doc_ID, Step_ID, Staff_ID)
);
create table CenterDocPostil (
    Postil_ID integer primary key autoincrement, Doc_ID nvarchar(50), Step_ID int, Staff_ID nvarchar(50),
    PostilContent ntext, PostilType int, PostilTime datetime
);
create table CenterDocFile (File_ID nvarchar(50) primary key, Doc_ID nvarchar(50), FileName nvarchar(200), FileSize int, FilePath nvarchar(300));
-- 收文：State 0 登记 1 流转中 2 办结；FromDoc_ID 不为空的是发文转来的外部文件
create table CenterReciveDoc (
    ReciveID nvarchar(50) primary key, ReciveNo nvarchar(50), ReciveStatus int, ReciveDate datetime, ComeUnits nvarchar(200),
    FileNo nvarchar(100), TimeSpan nvarchar(50), FileTitle nvarchar(200), Confidential nvarchar(50), Remarks ntext,
    Staff_ID nvarchar(50), OrderID int, EventID nvarchar(50), Enterprise_ID int,
    State int not null default 0, FromDoc_ID nvarchar(50), DrpID int
);
-- 收文流转：每步每个人员一行，IsRead 0 待批阅 1 已批阅（PostilDesc 意见，Staff_IDStr 交给下一步的人员）
create table CenterReciveStep (
    ReciveID nvarchar(50), StepID int, Staff_ID nvarchar(50), SendTime datetime,
    IsRead bit not null default 0, ReadTime datetime, PostilDesc ntext, Staff_IDStr ntext,
    primary key (ReciveID, StepID, Staff_ID)
);
create table CenterReciveFile (FileID nvarchar(50) primary key, ReciveID nvarchar(50), FileName nvarchar(200), FileSize int, FilePath nvarchar(300));
create table CenterAdjunct (CenterTrainingKey uniqueidentifier primary key, AdjunctID nvarchar(50), RandomName nvarchar(200), TrueName nvarchar(200));
create table CenterArchivesManage (
    ID nvarchar(50) primary key, Name nvarchar(50), Telephone nvarchar(50), Business nvarchar(100), Sex nvarchar(10),
    BusinessType nvarchar(50), Remark ntext, StaffID nvarchar(50), EnterPrise_ID int
);
create table CenterArchives (
    ID nvarchar(50) primary key, RollNo nvarchar(50), RollName nvarchar(200), Amount int, Location nvarchar(100),
    FileDate nvarchar(30), Remark ntext, State nvarchar(20), EnterPrise_ID int
);
create table CenterArchivesLend (
    ManageID nvarchar(50) primary key, ID nvarchar(50), RollName nvarchar(200), LendPeople nvarchar(50), LendPeriod nvarchar(50),
    Amount int, LendOperator nvarchar(50), LendDate nvarchar(30), ReturnDate nvarchar(30), State nvarchar(20), EnterPrise_ID int
);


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
    CreateTime nvarchar(30),
    Enterprise_ID int
);
create table ImportantCase (
    Case_ID nvarchar(50) primary key,
    CaseName nvarchar(100),
    VisitorEnterprise nvarchar(100),
    VisitorTelephone nvarchar(50),
    Type_ID int,
    CaseTime nvarchar(30),
    CaseDetail ntext,
    State_ID nvarchar(50),
    Staff_ID nvarchar(50),
    RegisterTime nvarchar(30),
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
    LicenceType nvarchar(50)
);
-- 初始数据：机动车驾驶证准驾车型
insert into CarLicenceType(LicenceType) values ('A1'), ('A2'), ('A3'), ('B1'), ('B2'), ('C1'), ('C2');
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
    Staff_ID nvarchar(50),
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
create table CommonThingsInfo (OfficeID uniqueidentifier primary key, OfficeName nvarchar(100), OfficeTypeID uniqueidentifier, OfficeSpec nvarchar(100), OfficeProductCount int, OfficeRegisterDate nvarchar(30), Enterprise_ID int);
create table AssetInfo (ID uniqueidentifier primary key, CommodityName nvarchar(100), Supplier nvarchar(100), Amount int, Price float, InDepotDate nvarchar(30), CreateDate nvarchar(30), DepartmtName nvarchar(100), Enterprise_ID int, Staff_ID uniqueidentifier);
create table MobileSmsType (InfoTypeID uniqueidentifier primary key, InfoType nvarchar(100), Description nvarchar(500), Enterprise_ID int);
create table MobileSmsLinkMan (LinkManID uniqueidentifier primary key, Name nvarchar(50), Type nvarchar(50), Tel nvarchar(50), Description nvarchar(500), Enterprise_ID int);
create table MobileSmsRegister (Enterprise_ID int primary key, sn nvarchar(50), pwd nvarchar(50));
-- Name: who it is for (a staff, a contact or a type id)
create table MobileSms (SmsID uniqueidentifier primary key, Name nvarchar(50), Dis ntext, SendTime datetime default (datetime('now','localtime')), Enterprise_ID int);
create table NoticeFiles (DatumFilesID nvarchar(50) primary key, Title nvarchar(200), Details ntext, ArtSource nvarchar(100), CreateBy nvarchar(50), Type int, SubType nvarchar(50), Enterprise_ID int, CreateTime datetime default (datetime('now','localtime')));
create table NoticeAttach (AttachID nvarchar(50) primary key, DatumFilesID nvarchar(50), RandomName nvarchar(200), TrueName nvarchar(200), Enterprise_ID int);
create table VideoOnlineFile (VideoID integer primary key autoincrement, FileName nvarchar(200), FileUpload datetime, FileSize nvarchar(50), RandomName nvarchar(200), VideoType int, FileDescribe nvarchar(500));

-- Petitions office and tasks
create table XinfangItem (
    DocID nvarchar(50) primary key,
    Author nvarchar(100),
    Detail ntext,
    Staff_ID nvarchar(50),
    Comment ntext,
    IStatus int,
    IsTemp int default 0,
    RegDate datetime,
    DeliverStaff_ID nvarchar(50),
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
-- 初始数据
insert into XinfangSubUnit(SubUnitName) values ('办公室'), ('一分中心'), ('二分中心'), ('三分中心');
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
-- 初始数据：常见民间纠纷类别
insert into DisputeCategory(CategoryName) values ('婚姻家庭'), ('邻里'), ('房屋宅基地'), ('合同'), ('生产经营'), ('损害赔偿'), ('劳动争议'), ('其他');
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
    SenderID nvarchar(50),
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
    Thingsid uniqueidentifier primary key,
    TypeName nvarchar(100),
    Enterprise_ID int
);


-- Training guide and purchase approval
create table ChildInfo (ChildID nvarchar(50) primary key, ChildNo nvarchar(50), ChildName nvarchar(50), Gender nvarchar(10), Birthday nvarchar(50),
    Guardian nvarchar(50), Phone nvarchar(50), Address nvarchar(200), Disability nvarchar(100), Remark ntext, EnterPrise_ID int);
create table ChildBulkyAction (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildCognition (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildFeeling (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildFineAction (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildLifeSelf (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildSociabilityDomain (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildSpeechCommunication (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildWholeDevelop (ID nvarchar(50) primary key, ChildID nvarchar(50), ChildName nvarchar(50), AssessDate nvarchar(50), Assessor nvarchar(50), Content ntext, Result ntext, Remark ntext, EnterPrise_ID int);
create table ChildTrainLong (ID nvarchar(50) primary key, ChildName nvarchar(50), Gender nvarchar(10), Birthday nvarchar(50), StartDate nvarchar(50),
    AimDate nvarchar(50), Aim ntext, SetTeacher nvarchar(50), ChildID nvarchar(50), EnterPrise_ID int);
create table ChildTrainMonth (ID nvarchar(50) primary key, FrameDate nvarchar(50), MonthGoal ntext, ChildName nvarchar(50), WorkTeacher nvarchar(50),
    WorkContent ntext, Way ntext, Theory ntext, ChildID nvarchar(50), EnterPrise_ID int);
create table ChildTrainRecord (ID nvarchar(50) primary key, ChildName nvarchar(50), TrainTime nvarchar(50), TrainForm nvarchar(100), TrainPlace nvarchar(100),
    TrainContent ntext, TrainProcess ntext, HomeWork ntext, TeacherSign nvarchar(50), ChildID nvarchar(50), EnterPrise_ID int);
create table ChildTrainPlan (ID nvarchar(50) primary key, TableTime nvarchar(50),
    TrainContent1 ntext, TrainTime1 nvarchar(50), TrainTeacher1 nvarchar(50), TrainOffice1 nvarchar(100), TrainContent2 ntext, TrainTime2 nvarchar(50), TrainTeacher2 nvarchar(50), TrainOffice2 nvarchar(100), TrainContent3 ntext, TrainTime3 nvarchar(50), TrainTeacher3 nvarchar(50), TrainOffice3 nvarchar(100), TrainContent4 ntext, TrainTime4 nvarchar(50), TrainTeacher4 nvarchar(50), TrainOffice4 nvarchar(100), TrainContent5 ntext, TrainTime5 nvarchar(50), TrainTeacher5 nvarchar(50), TrainOffice5 nvarchar(100), TrainContent6 ntext, TrainTime6 nvarchar(50), TrainTeacher6 nvarchar(50), TrainOffice6 nvarchar(100), TrainContent7 ntext, TrainTime7 nvarchar(50), TrainTeacher7 nvarchar(50), TrainOffice7 nvarchar(100),
    ChildID nvarchar(50), EnterPrise_ID int);
create table StockApproveStaff (Staff_ID uniqueidentifier, StaffType int, Enterprise_ID int);
create table StockType (Thingsid uniqueidentifier primary key, TypeName nvarchar(100), Enterprise_ID int);
create table StockUnit (Thingsid uniqueidentifier primary key, TypeName nvarchar(100), Enterprise_ID int);
create table StockApply (StockApplyID uniqueidentifier primary key, Motif nvarchar(200), StockName nvarchar(200), StockDepartment uniqueidentifier,
    ApplicationName uniqueidentifier, ApplicationDepartment uniqueidentifier, StockState int, Enterprise_ID int, StockOneLeader uniqueidentifier,
    StockOneTime nvarchar(50), StockTwoLeader uniqueidentifier, StockTwoTime nvarchar(50), StockNowLeader uniqueidentifier, Remark ntext, CreateDate datetime);
create table StockThings (ThingsID uniqueidentifier primary key, StockApplyID uniqueidentifier, ThingsName uniqueidentifier, ThingsUnit uniqueidentifier, ThingsNum int, UnitPrise decimal,
    CreateDate datetime, FactNum int, FactValue decimal, FactGotDate datetime, Purpose nvarchar(200), BankrollFrom nvarchar(100), Remark ntext, PlanValue decimal);
create table StockThingsTemp (ThingsID uniqueidentifier primary key, StockApplyID uniqueidentifier, ThingsName uniqueidentifier, ThingsUnit uniqueidentifier, ThingsNum int, UnitPrise decimal,
    CreateDate datetime, FactNum int, FactValue decimal, FactGotDate datetime, Purpose nvarchar(200), BankrollFrom nvarchar(100), Remark ntext, PlanValue decimal);
create table StockRefund (ID uniqueidentifier primary key, Title nvarchar(200), Name nvarchar(50), Sex nvarchar(10), RefundmentTime nvarchar(50), Cause ntext,
    RefundmentMoney decimal, RefundmentPeople nvarchar(50), Staff_ID uniqueidentifier, OneLeader nvarchar(50), OneTime nvarchar(50), TwoLeader nvarchar(50),
    TwoTime nvarchar(50), ThreeLeader nvarchar(50), ThreeTime nvarchar(50), Enterprise_ID int, StartDate nvarchar(50), EndDate nvarchar(50), State nvarchar(20),
    ChargeID nvarchar(50), NowLeader nvarchar(50));


-- Training centre services
create table GroundApply (ID uniqueidentifier primary key, Enterprise_ID int, Staff_ID nvarchar(50), CampaignName nvarchar(200), GroundName nvarchar(100), State nvarchar(20),
    Proposer nvarchar(50), ApplyTime nvarchar(30), ApplyReason ntext, ApplyPeoNum int, FactPeoNum int, Captain nvarchar(50), OneLeader nvarchar(50), OneTime nvarchar(30),
    TwoLeader nvarchar(50), TwoTime nvarchar(30), NowLeader nvarchar(50), StartDate nvarchar(30), EndDate nvarchar(30));
create table GroundType (Thingsid uniqueidentifier primary key, TypeName nvarchar(100), Enterprise_ID int);
create table LogisticsEquipment (ID nvarchar(50) primary key, FacilityName nvarchar(100), Putlocated nvarchar(100), Users nvarchar(50), OutDate nvarchar(30), PutDate nvarchar(30), EnterPrise_ID int);
create table LogisticsRoom (ID nvarchar(50) primary key, RoomNumber nvarchar(50), Regional nvarchar(100), Users nvarchar(50), ApplicationType nvarchar(50), Notes ntext,
    Occupancy nvarchar(50), Usage nvarchar(100), Maintenance nvarchar(200), Safeguard nvarchar(200), Type nvarchar(20), EnterPrise_ID int);
create table RoomInfo (RoomID uniqueidentifier primary key, RoomNum nvarchar(50), Principal nvarchar(50), Waiter nvarchar(50), BedNum int, WindowNum int, Aspect nvarchar(20),
    CanUse nvarchar(20), Fitment nvarchar(100), Area nvarchar(20), UseState nvarchar(20), RoomGenus nvarchar(50), Remark ntext, Sex nvarchar(10), Enterprise_ID int,
    StaffID nvarchar(50), CheckIn nvarchar(30), CheckOut nvarchar(30));
create table RoomBed (BedID uniqueidentifier primary key, BedNum nvarchar(50), RoomID nvarchar(50), BedLocation nvarchar(100), SunShine nvarchar(20), Expense nvarchar(20),
    BedState nvarchar(20), BedRemark ntext, CreatDate nvarchar(30), CheckIn nvarchar(30), CheckOut nvarchar(30));
create table RoomPaymentInfo (PayID nvarchar(50) primary key, PayName nvarchar(50), PaySex int, PayAge nvarchar(10), PayParentName nvarchar(50), PayParentPhone nvarchar(50),
    PayParentMobile nvarchar(50), PayParentAddress nvarchar(200), PayBeginDate nvarchar(30), PayState int, EnterPrise_ID int);
create table RoomPaymentRecord (RecordID nvarchar(50) primary key, SerialNo nvarchar(50), RecordLayout int, RecordRent nvarchar(20), RecordRoomNo nvarchar(50), RecordPaymentRent nvarchar(20),
    RecordPaymentDate nvarchar(30), RecordPaymentEndDate nvarchar(30), RecordState int, PayID nvarchar(50), EnterPrise_ID int);
create table RoomPaymentFee (ID integer primary key autoincrement, DayHost decimal, DayEat decimal, DaySum decimal, WeekHost decimal, WeekEat decimal, WeekSum decimal,
    MonthHost decimal, MonthEat decimal, MonthSum decimal, CDayHost decimal, CDayEat decimal, CDaySum decimal, CWeekHost decimal, CWeekEat decimal, CWeekSum decimal);
create table StudentRegister (ID uniqueidentifier primary key, Name nvarchar(50), Sex nvarchar(10), Birthday nvarchar(30), Degree nvarchar(50), CardNumber nvarchar(50),
    DeformityKind nvarchar(50), DeformityCardNumber nvarchar(50), FamilyAddress nvarchar(200), Family_Name1 nvarchar(50), Family_Name2 nvarchar(50), RelationShip1 nvarchar(20),
    RelationShip2 nvarchar(20), Phone_Name1 nvarchar(50), Phone_Name2 nvarchar(50), Health_Name1 nvarchar(100), Health_Name2 nvarchar(100), Study_Behave ntext, Study_Grade ntext,
    Daily_Behave ntext, PhotoPath nvarchar(200), EnterPrise_ID int, StaffID nvarchar(50), Speciality nvarchar(100), RegisterDate nvarchar(30), Telephone nvarchar(50),
    Work_Unit1 nvarchar(100), Work_Unit2 nvarchar(100));
create table TeachLog (TeachLogId uniqueidentifier primary key, CreateDate nvarchar(30), Week nvarchar(20), CourseNumber nvarchar(50), CourseName nvarchar(100), ClassName nvarchar(100),
    Address nvarchar(100), Teacher nvarchar(50), Assistant nvarchar(50), Student ntext, LogContent ntext, Remark ntext, Recorder nvarchar(50), Enterprise_ID int, StaffID uniqueidentifier);
create table TeacherInfo (teach_ID nvarchar(50) primary key, teach_name nvarchar(50), teach_sex nvarchar(10), teach_birthday nvarchar(30), teach_hobby nvarchar(200), teach_Trad nvarchar(100),
    teach_speciality nvarchar(200), teach_introduction ntext, image_path nvarchar(200), createDate nvarchar(30), EnterPrise_ID int, Type nvarchar(20));
create table TeamInfo (TeamID nvarchar(50) primary key, TeamName nvarchar(100), TeamKind nvarchar(50), TeamSize nvarchar(20), Leader nvarchar(50), Phone nvarchar(50), Note ntext, EnterPrise_ID int);
create table TeamStaffInfo (StaffID nvarchar(50) primary key, StaffName nvarchar(50), StaffSex int, StaffAge int, Nation nvarchar(20), Birthday nvarchar(30), IDNumber nvarchar(50),
    Literacy int, MaritalStatus int, Administrative nvarchar(100), Residence int, FamilyAddress nvarchar(200), DisabilityNo nvarchar(50), DisabilityLevel int, DisabilityType int,
    Causes nvarchar(200), Site nvarchar(100), Guardian nvarchar(50), Phone nvarchar(50), MedicalKind nvarchar(50), Features ntext, UnitAndDuty nvarchar(200), AssnAndDuty nvarchar(200),
    TeamID nvarchar(50), EnterPrise_ID int);
create table TicketMeal (ID uniqueidentifier primary key, StaffID nvarchar(50), Enterprise_ID int, TicketName nvarchar(100), Number int, DateTime datetime, Type nvarchar(20));
create table TrainCourse (CourseID nvarchar(50) primary key, MonFirstCourse nvarchar(100), MonSecondCourse nvarchar(100), MonThirdCourse nvarchar(100), MonFourthCourse nvarchar(100),
    TuesdayFirstCourse nvarchar(100), TuesdaySecondCourse nvarchar(100), TuesdayThirdCourse nvarchar(100), TuesdayFourthCourse nvarchar(100), WedFirstCourse nvarchar(100),
    WedSecondCourse nvarchar(100), WedThirdCourse nvarchar(100), WedFourthCourse nvarchar(100), ThurFirstCourse nvarchar(100), ThurSecondCourse nvarchar(100),
    ThurThirdCourse nvarchar(100), ThurFourthCourse nvarchar(100), FriFirstCourse nvarchar(100), FriSecondCourse nvarchar(100), FriThirdCourse nvarchar(100),
    FriFourthCourse nvarchar(100), Class nvarchar(100), Enterprise_ID int);
create table TrainingCheck (CheckID integer primary key autoincrement, CheckPerson nvarchar(50), CheckDate nvarchar(30), CheckFashion nvarchar(100), CheckRemark ntext, StaffID nvarchar(50), EnterPrise_ID int);
create table TrainingPlan (TrainingID nvarchar(50) primary key, TrainingLession nvarchar(200), TrainingTeacher nvarchar(50), DutyDepartment nvarchar(100), TrainingSatDate nvarchar(30),
    TrainingEndDate nvarchar(30), FacilityDemand ntext, PlanJoinPeaple ntext, TrainingContent ntext, Remark ntext, TrainingCrePerson nvarchar(50), Pigeonhole nvarchar(20),
    Number nvarchar(20), Enterprise_ID int, StaffID nvarchar(50));


-- Training centre records and province data
create table WashManage (ID nvarchar(50) primary key, WashName nvarchar(100), Charge nvarchar(50), StaffID nvarchar(50), EnterPrise_ID int);
create table RestaurantWash (ID uniqueidentifier primary key, RestaurantName nvarchar(100), WashDate nvarchar(30), WashContent ntext, Charge nvarchar(50), Remark ntext, StaffID nvarchar(50), EnterPrise_ID int);
-- 图书：BookID 书号；State、OutName、OutTime、BackTime 为借阅情况
create table BookManage (gID uniqueidentifier primary key, BookID nvarchar(50), BookName nvarchar(200), BookSort nvarchar(50), BookAuthor nvarchar(100), Nationality nvarchar(50),
    Remark ntext, Enterprise_ID int, Staff_ID nvarchar(50), State nvarchar(20), OutName nvarchar(50), OutTime nvarchar(30), BackTime nvarchar(30));
create table CdCatalogMaster (ID uniqueidentifier primary key, CD_Content nvarchar(200), Remark ntext, Enterprise_ID int, StaffID nvarchar(50));
create table CdCatalogSlave (SID integer primary key autoincrement, CD_Name nvarchar(200), CD_Number nvarchar(50), ID_Slave nvarchar(50));
create table DailyManageLog (LogId uniqueidentifier primary key, CreateDate nvarchar(30), Recorder nvarchar(50), Turnout int, Absent int, Sum int, Ratio nvarchar(20),
    Remark ntext, AffairLog ntext, Enterprise_ID int, Staff_ID nvarchar(50));
create table JJEquipment (EquipmentID uniqueidentifier primary key, GoodsName nvarchar(100), Specification nvarchar(100), Amount int, Unit nvarchar(20), Remark ntext, EnterPrise_ID int);
-- 排课：一天六节，每节课程名、班级、地点
create table GetClaTable (ID uniqueidentifier primary key, CreateDate nvarchar(30), Enterprise_ID int, Teacher nvarchar(50),
    OneName nvarchar(50), OneClass nvarchar(50), OnePlace nvarchar(50), TwoName nvarchar(50), TwoClass nvarchar(50), TwoPlace nvarchar(50), ThreeName nvarchar(50), ThreeClass nvarchar(50), ThreePlace nvarchar(50), FourName nvarchar(50), FourClass nvarchar(50), FourPlace nvarchar(50), FiveName nvarchar(50), FiveClass nvarchar(50), FivePlace nvarchar(50), SixName nvarchar(50), SixClass nvarchar(50), SixPlace nvarchar(50),
    ArrangePeo nvarchar(50), StaffID nvarchar(50), ClassDate nvarchar(30));
create table GetClaStat (ID uniqueidentifier primary key, Enterprise_ID int, StaffID nvarchar(50), CreateDate nvarchar(30), Name nvarchar(50), Type nvarchar(20),
    Aone nvarchar(50), Atwo nvarchar(50), Athree nvarchar(50), Afour nvarchar(50), Afive nvarchar(50), Asix nvarchar(50), Aseven nvarchar(50), Aeight nvarchar(50), Anine nvarchar(50), Aten nvarchar(50), Bone nvarchar(50), Btwo nvarchar(50), Bthree nvarchar(50), Bfour nvarchar(50), Bfive nvarchar(50), Bsix nvarchar(50), Bseven nvarchar(50), Beight nvarchar(50), Bnine nvarchar(50), Bten nvarchar(50), Cone nvarchar(50), Ctwo nvarchar(50), Cthree nvarchar(50), Cfour nvarchar(50), Cfive nvarchar(50), Csix nvarchar(50), Cseven nvarchar(50), Ceight nvarchar(50), Cnine nvarchar(50), Cten nvarchar(50), Celeven nvarchar(50),
    Month nvarchar(10), Remark ntext, Year nvarchar(10));
create table SealManage (Id integer primary key autoincrement, SealName nvarchar(100), SealKind nvarchar(50), SealPurpose nvarchar(200), SealBorrowDate nvarchar(30),
    SealBackDate nvarchar(30), SealRemark ntext, SealDepartment nvarchar(100), StaffID nvarchar(50), Enterprise_ID int);
-- 出入库：StorageType 入库/出库
create table JJStorage (StorageID uniqueidentifier primary key, GoodsName nvarchar(100), StorageType nvarchar(20), Amount int, StorageDate nvarchar(30), Handler nvarchar(50), Remark ntext, EnterPrise_ID int);
create table HandicappedUnit (FormId nvarchar(50) primary key, ID nvarchar(50), CreateDate nvarchar(30), UnitName nvarchar(200), Trade nvarchar(100), FictitiousPerson nvarchar(50),
    UnitKind nvarchar(50), Address nvarchar(200), LinkMan nvarchar(50), LinkNum nvarchar(50), HandicappedKind nvarchar(50), HandicappeLevel nvarchar(50), EngageArea nvarchar(100),
    JobKink nvarchar(100), JobTerm nvarchar(100), StopTime nvarchar(30), Remark_A ntext, UnitSynopsis ntext, Remark_B ntext, DisposalEnd ntext, Booker nvarchar(50),
    MakeOutMan nvarchar(50), Enterprise_ID int, Staff_ID nvarchar(50));
create table HandicappedUnitJob (JobID uniqueidentifier primary key, FormId nvarchar(50), JobKind nvarchar(100), Num nvarchar(20), Sex nvarchar(10), AgeBound nvarchar(50),
    BottomEmolument nvarchar(50), StudyDegree nvarchar(50), Technology nvarchar(100), Others ntext);
-- 省残疾人人口基础数据（导入）
create table CdemlCitizenInfo (CitizenInfoID nvarchar(50) primary key, OldId nvarchar(50), IdCardNo nvarchar(50), Name nvarchar(50), Gender nvarchar(10), Nationality nvarchar(50),
    MarriageStatus nvarchar(20), BirthDate nvarchar(30), HomeTown nvarchar(100), EducationDegree nvarchar(50), RegisterAddress nvarchar(200), PresentAddress nvarchar(200),
    ZipCode nvarchar(20), PhoneNumber nvarchar(50), Photo ntext, HouseholdKind nvarchar(50), CreateTime nvarchar(30), CityId nvarchar(50), Memo ntext);
create table CdemlVisionDisability (VisionDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), LeftEyeRectify nvarchar(50), RightEyeRectify nvarchar(50), LeftEyeShot nvarchar(50), RightEyeShot nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlHearingDisability (HearingDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), Memo nvarchar(50), BasicNoise nvarchar(50), AverageLoss nvarchar(50), Speech nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlSpeechDisability (SpeechDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), Memo nvarchar(50), HindranceType nvarchar(50), SpeechClearance nvarchar(50), SpeechAbility nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlIQDisability (IQDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), Memo nvarchar(50), StableIQDegree nvarchar(50), IQDegree nvarchar(50), DevelopingIQDegree nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlBodyDisability (BodyDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), BodyDetail nvarchar(50), Memo nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlMentalDisability (MentalDisabilityID nvarchar(50) primary key, OldId nvarchar(50), DisabilityLevel nvarchar(50), DisabilityReason nvarchar(50), Memo nvarchar(50), DASIIValue nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlEvaluationDisabilityInfo (EvaluationDisabilityInfoID nvarchar(50) primary key, DisabilityNo nvarchar(50), OperationPersonName nvarchar(50), FillPersonName nvarchar(50), FillDate nvarchar(50), Memo nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlAuthenticationInfo (AuthenticationInfoID nvarchar(50) primary key, Opioion nvarchar(50), Pattern nvarchar(50), DisabilityLevel nvarchar(50), DisabilityType nvarchar(50), PersonName nvarchar(50), AuthenticationTime nvarchar(50), Hospital nvarchar(50), EvaluationDisabilityInfoID nvarchar(50));
create table CdemlCheckInfo (CheckInfoID nvarchar(50) primary key, InitalCheckTime nvarchar(50), InitalCheckPerson nvarchar(50), RecheckTime nvarchar(50), RecheckPerson nvarchar(50), EvaluationDisabilityInfoID nvarchar(50));
create table CdemlExtensionMeta (ExtensionMetaID nvarchar(50) primary key, MetaName nvarchar(50), MetaValue nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlMetaInfo (MetaInfoID nvarchar(50) primary key, UpdateTime nvarchar(50), DeleteFlag nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlGuardian (GuardianID nvarchar(50) primary key, GuardianName nvarchar(50), GuardianPhoneNumber nvarchar(50), GuardianRelation nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlWorkUnit (WorkUnitID nvarchar(50) primary key, WorkUnitName nvarchar(50), WorkUnitType nvarchar(50), CitizenInfoID nvarchar(50));
create table CdemlLeftEarHearing (LeftEarHearingID nvarchar(50) primary key, HearingType nvarchar(50), LeftEarHearing nvarchar(50), HearingDisabilityID nvarchar(50));
create table CdemlRightEarHearing (RightEarHearingID nvarchar(50) primary key, HearingType nvarchar(50), RightEarHearing nvarchar(50), HearingDisabilityID nvarchar(50));


-- Performance targets, job centre, office supplies
create table CLTargetName (
    TargetName_ID uniqueidentifier primary key,
    Name nvarchar(200),
    CreateTime nvarchar(30),
    TargetYear nvarchar(10),
    EnterPrise_ID int,
    Department_ID nvarchar(50)
);
create table CLProject (
    Project_ID uniqueidentifier primary key,
    TargetName_ID nvarchar(50),
    Project_Name nvarchar(200),
    CreateDate nvarchar(30),
    EnterPrise_ID int
);
create table CLTestDetail (
    TestDetail_ID nvarchar(50) primary key,
    Project_ID nvarchar(50),
    TestContent ntext,
    Basis ntext,
    Score int,
    Remark ntext,
    CreateDate nvarchar(30),
    CreateUser nvarchar(50),
    EnterPrise_ID int
);
create table CLTargetReport (
    Report_ID nvarchar(50) primary key,
    Report_Name nvarchar(200),
    Report_type nvarchar(50),
    TestDetail_ID nvarchar(50),
    EnterPrise_ID int,
    CreateDate nvarchar(30),
    content ntext
);
create table CLReportAttach (
    AttachID uniqueidentifier primary key,
    RandomName nvarchar(200),
    ReportID nvarchar(50),
    TrueName nvarchar(200)
);
create table JobUnitInfo (
    UnitID nvarchar(50) primary key,
    UnitName nvarchar(200), ManageNo nvarchar(50), UnitAddress nvarchar(200), RegistType nvarchar(50), ChargeOffice nvarchar(100),
    Legal nvarchar(50), LegalPhone nvarchar(50), Linkman nvarchar(50), LinkmanPhone nvarchar(50), UnitYear nvarchar(10), UnitMonth nvarchar(10),
    Inclerk nvarchar(50), ShouldNum nvarchar(20), AlreadyNum nvarchar(20), LackNum nvarchar(20), Fines nvarchar(20), PayAmount nvarchar(20),
    ActualPayment nvarchar(20), Notes ntext, InputName nvarchar(50), EnterPrise_ID int, Area nvarchar(50) default ''
);
create table JobWorkersInfo (
    WorkerID nvarchar(50) primary key,
    WorkerName nvarchar(50), WorkerSex int, WorkerAge int, CertificateNo nvarchar(50), DisabilityType int, JobTime nvarchar(30),
    Duty nvarchar(100), Address nvarchar(200), UnitYear nvarchar(10), UnitID nvarchar(50), EnterPrise_ID int
);
create table JobYearInfo (
    ID integer primary key autoincrement,
    JObYear nvarchar(10),
    Salary nvarchar(20),
    EnterPrise_ID int
);
create table JobRentInfo (
    ID nvarchar(50) primary key,
    UnitName nvarchar(200), UnitYear nvarchar(10), ManageNo nvarchar(50), Legal nvarchar(50), Address nvarchar(200), Area nvarchar(50) default ''
);
create table JobRentBackInfo (
    ID nvarchar(50) primary key,
    PayerName nvarchar(200), ManageNo nvarchar(50), InDate nvarchar(30), Area nvarchar(50) default ''
);
create table OfficeThingsName (
    Thingsid uniqueidentifier primary key,
    TypeName nvarchar(100),
    Enterprise_ID int
);
create table OfficeThingsUnit (
    Thingsid uniqueidentifier primary key,
    TypeName nvarchar(100),
    Enterprise_ID int
);
create table OfficeThingsRole (
    StaffID nvarchar(50),
    Enterprise_ID int,
    RoleType int
);
create table OfficeApply (
    OfficeApplyID uniqueidentifier primary key,
    Title nvarchar(200),
    ApplyMan uniqueidentifier,
    Department_ID uniqueidentifier,
    ExamineMan uniqueidentifier,
    Enterprise_ID int,
    ApplyDate nvarchar(30),
    ExamineStatus int default 0,
    Useful int default 1
);
create table OfficeApplyThings (
    ThingsID uniqueidentifier primary key,
    OfficeApplyID uniqueidentifier,
    ThingsName uniqueidentifier,
    ThingsUnit uniqueidentifier,
    ThingsNum int
);


-- System desk: online staff, staff types
create table SysOnline (
    StaffID nvarchar(50) primary key,
    HostAddr nvarchar(50),
    SessionID nvarchar(100),
    UpdateTime datetime,
    IsReadSm nvarchar(10)
);
create table SysStaffType (
    StaffTypeID int,
    StaffID nvarchar(50),
    primary key (StaffTypeID, StaffID)
);

