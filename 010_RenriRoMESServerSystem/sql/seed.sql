-- Seed rows the MES programs need to start and to open every menu entry (run after schema.sql).
-- Login: card admin, password 888888 (stored as 007 Common.Data.Encrypt.MD5.MD5EncryptString gives it:
-- lower-case MD5 hex of the UTF-8 text, 16 characters from the 9th).
-- Menu: BaseFunInfo rows for the FunIDs that the desktop (006 FrmMain) and handheld (008 FrmMain) dispatch;
-- identity 1 (超級管理員) holds all of them. Group names, unit names and the shift list are placeholders.

-- Department (users must have one: the user lists INNER JOIN DeptInfo)
SET IDENTITY_INSERT DeptInfo ON;
INSERT INTO DeptInfo (DeptID, DeptName, LastDeptID, ParentDeptID, DeptAbbr) VALUES (1, N'管理部', NULL, NULL, N'01');
SET IDENTITY_INSERT DeptInfo OFF;
GO

-- Admin user: UserCardID/UserName admin, password 888888, Degree '1' = 超級管理員
INSERT INTO WorkUser (UserID, UserCardID, UserName, Password, DeptID, Tel, Email, Phone, Mobile, Forbid, Degree, IsLock)
VALUES (1, N'admin', N'admin', N'77804d2ba1922c33', 1, N'', N'', N'', N'', N'0', N'1', N'0');
GO

-- Identities; IdentityManager compares the names 超級管理員 and 系統管理員
SET IDENTITY_INSERT BaseIdentityInfo ON;
INSERT INTO BaseIdentityInfo (IdentityID, IdentityName, MneMonic, Remark) VALUES (1, N'超級管理員', N'CJGLY', N'');
INSERT INTO BaseIdentityInfo (IdentityID, IdentityName, MneMonic, Remark) VALUES (2, N'系統管理員', N'XTGLY', N'');
INSERT INTO BaseIdentityInfo (IdentityID, IdentityName, MneMonic, Remark) VALUES (3, N'操作員', N'CZY', N'');
SET IDENTITY_INSERT BaseIdentityInfo OFF;
GO

INSERT INTO WorkUserIdentity (UserID, IdentityID) VALUES (1, 1);
GO

-- Desktop menu (FunKind '1'): groups have LastFunctionID '' and are ordered by FunID; leaves by MenuSeq
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001', N'基礎資料', N'', N'1', N'', N'1', N'', 1, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001001', N'部門信息管理', N'', N'1', N'001', N'1', N'', 1, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001002', N'人員信息管理', N'', N'1', N'001', N'1', N'', 2, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001003', N'身份配置', N'', N'1', N'001', N'1', N'', 3, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001004', N'工藝信息管理', N'', N'1', N'001', N'1', N'', 4, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001005', N'機器設置', N'', N'1', N'001', N'1', N'', 5, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001006', N'主檔信息維護', N'', N'1', N'001', N'1', N'', 6, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'001007', N'停機原因管理', N'', N'1', N'001', N'1', N'', 7, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'002', N'生產管理', N'', N'1', N'', N'1', N'', 2, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'002001', N'工作單管理', N'', N'1', N'002', N'1', N'', 1, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'002002', N'機臺停機', N'', N'1', N'002', N'1', N'', 2, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'002003', N'電子看板', N'', N'1', N'002', N'1', N'', 3, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'002004', N'生產訂單導入', N'', N'1', N'002', N'1', N'', 4, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'003', N'送貨管理', N'', N'1', N'', N'1', N'', 3, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'003001', N'送貨單管理', N'', N'1', N'003', N'1', N'', 1, N'', N'');
GO

-- Handheld menu (FunKind '2', ordered by MenuSeq); the group row 手持終端功能 is skipped by the handheld.
-- Remark = icon file name under <handheld>\Images\
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800', N'手持終端功能', N'', N'2', N'', N'1', N'', 0, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800001', N'備料裁條', N'', N'2', N'800', N'1', N'800001.png', 1, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800002', N'備料出庫', N'', N'2', N'800', N'1', N'800002.png', 2, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800003', N'托盤出庫確認', N'', N'2', N'800', N'1', N'800003.png', 3, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800004', N'生產領退料', N'', N'2', N'800', N'1', N'800004.png', 4, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800005', N'品檢作業', N'', N'2', N'800', N'1', N'800005.png', 5, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800006', N'分色作業', N'', N'2', N'800', N'1', N'800006.png', 6, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800007', N'成品檢驗', N'', N'2', N'800', N'1', N'800007.png', 7, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800008', N'退料調整', N'', N'2', N'800', N'1', N'800008.png', 8, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800009', N'退料品檢', N'', N'2', N'800', N'1', N'800009.png', 9, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800010', N'退料入庫', N'', N'2', N'800', N'1', N'800010.png', 10, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800011', N'打包作業', N'', N'2', N'800', N'1', N'800011.png', 11, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800012', N'成品入庫', N'', N'2', N'800', N'1', N'800012.png', 12, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800013', N'掃描送貨', N'', N'2', N'800', N'1', N'800013.png', 13, N'', N'');
INSERT INTO BaseFunInfo (FunID, FunName, MneMonic, FunKind, LastFunctionID, IsInterface, Remark, MenuSeq, ErpFunID, FunENName) VALUES (N'800014', N'機台停機', N'', N'2', N'800', N'1', N'800014.png', 14, N'', N'');
GO

-- Identity 1 (超級管理員) is granted every function
INSERT INTO IdentityFunInfo (IdentityID, FunID) SELECT 1, FunID FROM BaseFunInfo;
GO

-- Control rights read by 009 Manager.CheckHaveFun (FormName = the form's Name, ControlName = the right)
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001002', N'FrmUserInfo', N'UserSetRight');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001002', N'FrmUserSetRight', N'New');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001002', N'FrmUserSetRight', N'Edit');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001003', N'FrmIdentityEdit', N'New');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001003', N'FrmIdentityEdit', N'Edit');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001003', N'FrmIdentityEdit', N'Delete');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001006', N'FrmMasterFileProcessEdit', N'New');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001006', N'FrmMasterFileProcessEdit', N'Edit');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001006', N'FrmMasterFileProcessEdit', N'Delete');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001007', N'FrmHaltReasonEdit', N'New');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001007', N'FrmHaltReasonEdit', N'Edit');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'001007', N'FrmHaltReasonEdit', N'Delete');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'002001', N'FrmWorkOrderEdit', N'New');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'002001', N'FrmWorkOrderEdit', N'Edit');
INSERT INTO FunFormInfo (FunID, FormName, ControlName) VALUES (N'002001', N'FrmWorkOrderEdit', N'Delete');
GO

-- Units (no writer in the code). IDs the clients preselect: 1 widths, 4 lengths, 11 QC quantity,
-- 12 quantities (count type Kpcs), 13 rolls, 21 delivery cartons, 31 machine quantity (count type 車頭);
-- 008 FrmProduction: "kPcs toPcs  Meter toM  Roll toRoll  車頭 ToMeter"
INSERT INTO Units (ID, UnitName, UnitType) VALUES (1, N'mm', 1);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (4, N'M', 1);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (11, N'張', 2);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (12, N'Pcs', 2);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (13, N'Roll', 2);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (21, N'箱', 2);
INSERT INTO Units (ID, UnitName, UnitType) VALUES (31, N'Meter', 1);
GO

-- Terminal shift list (UserManager.TerminalUserLogin reads KeyID 3628)
SET IDENTITY_INSERT SettingInfo ON;
INSERT INTO SettingInfo (KeyID, KeyValue, Remark, ItemKind, ParentItemKind) VALUES (3628, N'早班,中班,晚班', N'班次', N'班次', N'系統參數');
SET IDENTITY_INSERT SettingInfo OFF;
GO

-- Work log kinds written by IdentityManager (1), UserManager (2), SettingInfoManager (4), CustomerManager (10)
INSERT INTO WorkLogKind (KindID, KindName) VALUES (1, N'身份管理');
INSERT INTO WorkLogKind (KindID, KindName) VALUES (2, N'用戶管理');
INSERT INTO WorkLogKind (KindID, KindName) VALUES (4, N'系統配置');
INSERT INTO WorkLogKind (KindID, KindName) VALUES (10, N'客戶管理');
GO

-- User-number counter of the Excel user import (funPubMethod.GetFormCode CodeID 2): next UserID 2
INSERT INTO FormCode (CodeID, FormCode) VALUES (2, 1);
GO
