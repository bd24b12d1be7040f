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
create table RoomBed (BedID uniqueidentifier primary key, BedNum nvarchar(50), RoomID uniqueidentifier, BedLocation nvarchar(100), SunShine nvarchar(20), Expense decimal,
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
    TestDetail_ID uniqueidentifier primary key,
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
    UnitName nvarchar(200), UnitYear nvarchar(10), ManageNo nvarchar(50), Legal nvarchar(50), Address nvarchar(200),
    WorkerNum int, PayAmount nvarchar(20), Area nvarchar(50) default ''
);
create table JobRentBackInfo (
    ID nvarchar(50) primary key,
    PayerName nvarchar(200), ManageNo nvarchar(50), InDate nvarchar(30), InvoiceNo nvarchar(50), Amount nvarchar(20),
    BackAmount nvarchar(20), Area nvarchar(50) default ''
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

