-- Database schema of the MES server (Microsoft SQL Server, T-SQL; batches separated by GO).
-- Tables and columns are those the server code's SQL uses (003 DataBase, 004 DataBase/Pub/SelmeVel).
-- IDENTITY(1,1) where the code inserts without the key; plain int keys where the code computes MAX+1.
-- Run on an empty database, then seed.sql.

-- Security, login and menu

CREATE TABLE DeptInfo (
    DeptID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeptName nvarchar(50) NULL,
    LastDeptID int NULL,
    ParentDeptID int NULL,
    DeptAbbr nvarchar(20) NULL
)
GO

CREATE TABLE WorkUser (
    UserID int NOT NULL PRIMARY KEY,
    UserCardID nvarchar(50) NULL,
    UserName nvarchar(50) NULL,
    Password nvarchar(50) NULL,
    DeptID int NULL,
    Tel nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    Phone nvarchar(50) NULL,
    Mobile nvarchar(50) NULL,
    Forbid nvarchar(1) NULL,
    Degree nvarchar(1) NULL DEFAULT '0',
    IsLock nvarchar(1) NULL DEFAULT '0',
    OldDeptID int NULL,
    PostsDate datetime NULL,
    UnderGoDate datetime NULL,
    Photo image NULL,
    K3FUserID int NULL
)
GO

CREATE TABLE WorkUserIdentity (
    UserID int NOT NULL,
    IdentityID int NOT NULL,
    PRIMARY KEY (UserID, IdentityID)
)
GO

CREATE TABLE BaseIdentityInfo (
    IdentityID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdentityName nvarchar(50) NULL,
    MneMonic nvarchar(50) NULL,
    Remark nvarchar(200) NULL
)
GO

CREATE TABLE IdentityFunInfo (
    IdentityID int NOT NULL,
    FunID nvarchar(20) NOT NULL,
    PRIMARY KEY (IdentityID, FunID)
)
GO

CREATE TABLE BaseFunInfo (
    FunID nvarchar(20) NOT NULL PRIMARY KEY,
    FunName nvarchar(50) NULL,
    MneMonic nvarchar(50) NULL,
    FunKind nvarchar(1) NULL,
    LastFunctionID nvarchar(20) NULL,
    IsInterface nvarchar(1) NULL,
    Remark nvarchar(200) NULL,
    MenuSeq int NULL,
    ErpFunID nvarchar(20) NULL,
    FunENName nvarchar(50) NULL
)
GO

CREATE TABLE FunFormInfo (
    FunID nvarchar(20) NOT NULL,
    FormName nvarchar(100) NOT NULL,
    ControlName nvarchar(100) NOT NULL,
    PRIMARY KEY (FunID, FormName, ControlName)
)
GO

CREATE TABLE BaseIdentityRange (
    IdentityID int NOT NULL,
    FInStockID int NULL,
    DeptID int NULL,
    GroupID nvarchar(20) NULL,
    BillTypeID nvarchar(10) NULL
)
GO

CREATE TABLE GroupInfo (
    GroupID nvarchar(20) NOT NULL PRIMARY KEY,
    GroupName nvarchar(50) NULL
)
GO

CREATE TABLE rBillType (
    BillTypeID nvarchar(10) NOT NULL PRIMARY KEY,
    BillTypeName nvarchar(50) NULL,
    PreTicket nvarchar(10) NULL
)
GO

CREATE TABLE rStockInfo (
    StockID nvarchar(20) NOT NULL PRIMARY KEY,
    FInStockID int NULL,
    Stock nvarchar(10) NULL,
    StockName nvarchar(50) NULL,
    ShortStockName nvarchar(20) NULL,
    DeptID int NULL,
    Property nvarchar(50) NULL,
    UserID int NULL,
    ParentStockID nvarchar(20) NULL
)
GO

CREATE TABLE rImages (
    ImageID nvarchar(50) NOT NULL,
    TypeName nvarchar(50) NOT NULL,
    Images image NULL,
    Remark nvarchar(200) NULL,
    PRIMARY KEY (ImageID, TypeName)
)
GO

-- System

CREATE TABLE SettingInfo (
    KeyID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    KeyValue nvarchar(500) NULL,
    Remark nvarchar(200) NULL,
    ItemKind nvarchar(50) NULL,
    ParentItemKind nvarchar(50) NULL
)
GO

CREATE TABLE WorkLog (
    WorkLogID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LInterID int NULL,
    UserID int NULL,
    [Date] datetime NULL,
    Dictate nvarchar(max) NULL,
    Result nvarchar(max) NULL,
    LogDate datetime NULL,
    FunID nvarchar(20) NULL,
    KindID int NULL
)
GO

CREATE TABLE WorkLogKind (
    KindID int NOT NULL PRIMARY KEY,
    KindName nvarchar(50) NULL
)
GO

CREATE TABLE FormCode (
    CodeID int NOT NULL PRIMARY KEY,
    FormCode int NULL
)
GO

CREATE TABLE LockInfo (
    FunType int NOT NULL PRIMARY KEY,
    LockID nvarchar(50) NULL,
    Locked int NULL,
    LockTime datetime NULL,
    [Value] nvarchar(50) NULL
)
GO

CREATE TABLE FileInfo (
    FileID int NOT NULL PRIMARY KEY,
    SystemName nvarchar(50) NULL,
    [FileName] nvarchar(200) NULL,
    Directory nvarchar(200) NULL,
    LastUpdate datetime NULL,
    UpdateDescription nvarchar(500) NULL,
    UpdateUser nvarchar(50) NULL,
    IsMain int NULL,
    [Status] int NULL
)
GO

CREATE TABLE CommandSql (
    CommandID int NOT NULL PRIMARY KEY,
    StrSql nvarchar(max) NULL
)
GO

CREATE TABLE SearchField (
    SearchFieldID int NOT NULL PRIMARY KEY,
    SQLItemID int NULL,
    FieldName nvarchar(100) NULL
)
GO

CREATE TABLE BaseInfoSearchSource (
    SearchFieldID int NOT NULL,
    SourceID int NOT NULL,
    PRIMARY KEY (SearchFieldID, SourceID)
)
GO

CREATE TABLE SearchFiledsSource (
    SourceID int NOT NULL PRIMARY KEY,
    Tables nvarchar(500) NULL,
    DisplayField nvarchar(200) NULL,
    ValueField nvarchar(200) NULL,
    OtherFields nvarchar(500) NULL,
    Conditions nvarchar(1000) NULL
)
GO

CREATE TABLE CompanyInfo (
    CompanyCode nvarchar(20) NOT NULL PRIMARY KEY,
    CompanyName nvarchar(100) NULL,
    ShortName nvarchar(50) NULL,
    Phone nvarchar(50) NULL,
    [Address] nvarchar(200) NULL,
    CustType nvarchar(1) NULL,
    Remark nvarchar(200) NULL
)
GO

-- Production master data

CREATE TABLE Units (
    ID int NOT NULL PRIMARY KEY,
    UnitName nvarchar(20) NULL,
    UnitType int NULL
)
GO

CREATE TABLE Process (
    ID int NOT NULL PRIMARY KEY,
    ProcessName nvarchar(50) NULL
)
GO

CREATE TABLE Machines (
    ID int NOT NULL PRIMARY KEY,
    MachineName nvarchar(50) NULL
)
GO

CREATE TABLE HaltReason (
    ID int NOT NULL PRIMARY KEY,
    HaltReason nvarchar(100) NULL
)
GO

CREATE TABLE MasterFile (
    ID int NOT NULL PRIMARY KEY,
    MasterFileNo nvarchar(50) NULL,
    MouldCarvityA int NULL,
    MouldCarvityB int NULL
)
GO

CREATE TABLE MasterFileProcess (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MasterFileID int NULL,
    ProcessSerial int NULL,
    ProcessID int NULL,
    MachineID int NULL
)
GO

-- Work orders and shop floor

CREATE TABLE WorkOrder (
    ID int NOT NULL PRIMARY KEY,
    WorkOrderNo nvarchar(50) NULL,
    WorkOrderType int NULL,
    WorkOrderDate datetime NULL,
    MasterFileID int NULL,
    CustomerNo nvarchar(50) NULL,
    CustomerOrderNo nvarchar(50) NULL,
    OrderQuantity decimal(18,4) NULL,
    OrderQuantityUnitID int NULL,
    LabelWidth decimal(18,4) NULL,
    WidthUnitID int NULL,
    LabelHeight decimal(18,4) NULL,
    HeightUnitID int NULL,
    MaterialID nvarchar(50) NULL,
    SpotInventory decimal(18,4) NULL,
    SpotInventoryUnitID int NULL,
    SpotPosition nvarchar(50) NULL,
    Quantity decimal(18,4) NULL,
    QuantityUnitID int NULL,
    MachineQuantity int NULL,
    MachineQuantityUnitID int NULL,
    MouldCavityA int NULL,
    MouldCavityB int NULL,
    ExpectedTime decimal(18,4) NULL,
    Remarks nvarchar(500) NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Finished int NULL DEFAULT 0
)
GO

CREATE TABLE WorkOrderProcess (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    ProcessSerial int NULL,
    ProcessID int NULL,
    MachineID int NULL
)
GO

CREATE TABLE WorkOrderMachines (
    WorkOrderID int NOT NULL,
    MachineID int NOT NULL,
    PRIMARY KEY (WorkOrderID, MachineID)
)
GO

CREATE TABLE MaterialPlan (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    MaterialID nvarchar(50) NULL,
    MaterialName nvarchar(100) NULL,
    MaterialWidth decimal(18,4) NULL,
    MaterialWidthUnitID int NULL,
    MaterialHeight decimal(18,4) NULL,
    MaterialHeightUnitID int NULL,
    PmcRemarks nvarchar(500) NULL
)
GO

CREATE TABLE MaterialOut (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    MaterialID nvarchar(50) NULL,
    MaterialName nvarchar(100) NULL,
    LabelWidth decimal(18,4) NULL,
    LabelWidthUnitID int NULL,
    LabelHeight decimal(18,4) NULL,
    LabelHeightID int NULL,
    Quantity decimal(18,4) NULL,
    QuantityUnitID int NULL,
    PmcPosition nvarchar(50) NULL,
    PmcRemarks nvarchar(500) NULL,
    StockUserID int NULL,
    StockOutTime datetime NULL,
    StockPosition nvarchar(50) NULL,
    StockRemarks nvarchar(500) NULL,
    ProductUserID int NULL,
    ProductTime datetime NULL,
    ProductRemarks nvarchar(500) NULL
)
GO

CREATE TABLE MaterialCut (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    MaterialID nvarchar(50) NULL,
    MaterialName nvarchar(100) NULL,
    MaterialWidth decimal(18,4) NULL,
    MaterialWidthUnitID int NULL,
    MaterialHeight decimal(18,4) NULL,
    MaterialHeightUnitID int NULL,
    IsBack int NULL,
    LabelWidth decimal(18,4) NULL,
    LabelWidthUnitID int NULL,
    LabelHeight decimal(18,4) NULL,
    LabelHeightUnitID int NULL,
    Quantity decimal(18,4) NULL,
    QuantityUnitID int NULL,
    PmcRemarks nvarchar(500) NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    AddupTime bit NULL,
    CutRemarks nvarchar(500) NULL
)
GO

CREATE TABLE MaterialBack (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    BackType int NULL,
    MaterialID nvarchar(50) NULL,
    MaterialName nvarchar(100) NULL,
    LabelWidth decimal(18,4) NULL,
    LabelWidthUnitID int NULL,
    LabelHeight decimal(18,4) NULL,
    LabelHeightUnitID int NULL,
    Quantity decimal(18,4) NULL,
    QuantityUnitID int NULL,
    ProductRemarks nvarchar(500) NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    QCConfirmUserID int NULL,
    QCConfirmTime datetime NULL,
    QCRemarks nvarchar(500) NULL,
    StockConfirmUserID int NULL,
    StockConfirmTime datetime NULL,
    StockRemarks nvarchar(500) NULL
)
GO

CREATE TABLE SeparateGoods (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    Quantity decimal(18,4) NULL,
    QuantityUnitID int NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL
)
GO

CREATE TABLE Production (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    Serial int NULL,
    SetupTime datetime NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    Cutted bit NULL,
    CountType int NULL,
    CountQuantity decimal(18,4) NULL,
    CountQuantityUnitID int NULL,
    ProductQuantity decimal(18,4) NULL,
    ProductQuantityUnitID int NULL,
    ProductUserID int NULL,
    ProductTime datetime NULL,
    Finished int NULL,
    ProductionRemarks nvarchar(500) NULL,
    SimpleQty decimal(18,4) NULL,
    SimpleQtyUnitID int NULL,
    Qualified int NULL DEFAULT -1,
    InspectUserID int NULL,
    InspectStartTime datetime NULL,
    InspectEndTime datetime NULL,
    InspectRemarks nvarchar(500) NULL
)
GO

CREATE TABLE FQC (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    FqcMultipleQty decimal(18,4) NULL,
    FqcMultipleQtyUnitID int NULL,
    FqcRemainderQty decimal(18,4) NULL,
    FqcRemainderQtyUnitID int NULL,
    IsOutStock int NULL,
    OutQty decimal(18,4) NULL,
    OutQtyUnitID int NULL,
    RemainderQty decimal(18,4) NULL,
    RemainderQtyUnitID int NULL,
    BackMaterialPosition nvarchar(50) NULL,
    Qualified int NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL
)
GO

CREATE TABLE Packing (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    MultipleQty decimal(18,4) NULL,
    MultipleQtyUnitID int NULL,
    RemainderQty decimal(18,4) NULL,
    RemainderQtyUnitID int NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL,
    FqcID int NULL
)
GO

CREATE TABLE StockGoods (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    StockQty decimal(18,4) NULL,
    StockQtyUnitID int NULL,
    StockPosition nvarchar(50) NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL
)
GO

CREATE TABLE MachineHalt (
    ID int NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    MachineID int NULL,
    HaltReasonID int NULL,
    StartTime datetime NULL,
    EndTime datetime NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL
)
GO

CREATE TABLE DeliveryBill (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WorkOrderID int NULL,
    DeliveryNo nvarchar(20) NULL,
    DeliveryDate datetime NULL,
    MultipleQty decimal(18,4) NULL,
    MultipleQtyUnitID int NULL,
    RemainderQty decimal(18,4) NULL,
    RemainderQtyUnitID int NULL,
    MultiplePerCarton decimal(18,4) NULL,
    MultiplePerCartonUnitID int NULL,
    MultipleCartons decimal(18,4) NULL,
    MultipleCartonsUnitID int NULL,
    MultipleCartonNo nvarchar(50) NULL,
    RemainderPerCarton decimal(18,4) NULL,
    RemainderPerCartonUnitID int NULL,
    RemainderCartons decimal(18,4) NULL,
    RemainderCartonsUnitID int NULL,
    RemainderCartonNo nvarchar(50) NULL,
    Receiver nvarchar(50) NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Remarks nvarchar(500) NULL
)
GO

CREATE TABLE DeliveryList (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeliveryNo nvarchar(20) NULL,
    WorkNo nvarchar(50) NULL,
    OrderNo nvarchar(50) NULL,
    MaterialID nvarchar(50) NULL,
    MasterNo nvarchar(50) NULL,
    LabelWidth decimal(18,4) NULL,
    WidthUnitID int NULL,
    LabelHeight decimal(18,4) NULL,
    HeightUnitID int NULL,
    Remarks nvarchar(500) NULL,
    OperateUserID int NULL,
    OperateTime datetime NULL,
    Finished int NULL DEFAULT 0
)
GO

CREATE TABLE DeliveryDetail (
    DeliveryID int NULL
)
GO

-- Warehouse / materials (004 Pub/funPubMethod.cs, UserManager.GetWarningInfo, CustomerManager)

CREATE TABLE rStockBill (
    StockBillID nvarchar(20) NOT NULL PRIMARY KEY,
    BillTypeID nvarchar(10) NULL,
    Provider nvarchar(50) NULL
)
GO

CREATE TABLE rMaterialInfo (
    MaterialCode nvarchar(50) NOT NULL PRIMARY KEY,
    MaterialName nvarchar(100) NULL,
    MaterialUnit nvarchar(20) NULL,
    UnitName nvarchar(20) NULL,
    ScaleFactor decimal(18,4) NULL,
    MaterialType nvarchar(100) NULL,
    MaterialGroupID int NULL,
    MaterialKind nvarchar(20) NULL,
    IsSN nvarchar(1) NULL,
    SafetyStock decimal(18,4) NULL,
    InspectionLevel nvarchar(1) NULL,
    AlarmDay int NULL,
    IsTest nvarchar(1) NULL,
    Memo nvarchar(200) NULL,
    FdAlarm int NULL,
    v1 nvarchar(50) NULL,
    v2 nvarchar(50) NULL,
    v3 nvarchar(50) NULL,
    v4 nvarchar(50) NULL,
    v5 nvarchar(50) NULL,
    v6 nvarchar(50) NULL
)
GO

CREATE TABLE rMaterialGroupInfo (
    MaterialGroupID int NOT NULL PRIMARY KEY,
    MaterialGroup nvarchar(50) NULL
)
GO

CREATE TABLE rMaterialKindInfo (
    MaterialKind nvarchar(20) NOT NULL PRIMARY KEY,
    MaterialKindName nvarchar(50) NULL
)
GO

CREATE TABLE rStockPosition (
    StockID nvarchar(20) NOT NULL,
    StockPositionID nvarchar(20) NOT NULL,
    PRIMARY KEY (StockID, StockPositionID)
)
GO

CREATE TABLE rMaterielInfo (
    MaterielID int NOT NULL PRIMARY KEY,
    MaterielCode nvarchar(50) NULL,
    MaterielName nvarchar(100) NULL,
    MaterielType nvarchar(100) NULL,
    SafetyStock decimal(18,4) NULL,
    PackNum decimal(18,4) NULL
)
GO

CREATE TABLE rMaterielStorage (
    MaterielID int NULL,
    StorageNum decimal(18,4) NULL
)
GO

CREATE TABLE MaterialPD (
    MaterialPDID nvarchar(20) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE CastingMaster (
    CMNO nvarchar(20) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE rStockCheck (
    StockCheckID nvarchar(20) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE Workflow (
    WorkFlowID int NULL,
    WorkFlowName nvarchar(50) NULL,
    MaterialCode nvarchar(50) NULL
)
GO

-- Mould cavity text of a work order, "A x B" as MasterFile's list shows it (NULL if either is unset).
-- Used by 004 WorkOrderManager (work-order list) and HandheldManager (QC list) as 模腔數.
CREATE FUNCTION dbo.GetWorkOrderMouldCavity (@WorkOrderID int)
RETURNS nvarchar(30)
AS
BEGIN
    RETURN (SELECT CAST(MouldCavityA AS nvarchar(10)) + ' x ' + CAST(MouldCavityB AS nvarchar(10)) FROM WorkOrder WHERE ID = @WorkOrderID)
END
GO
