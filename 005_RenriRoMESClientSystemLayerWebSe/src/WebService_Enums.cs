using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RenriRo.MES.Client.SystemLayer.WebService
{
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [GeneratedCode("System.Xml", "2.0.50727.8827")]
    public enum emMainOperationFunction
    {
        None = 0,
        /// <summary>
        /// 系统模块
        /// </summary>
        SystemFunction = 1,
        UserManager = 2,
        DeptManager = 3,
        UnitsManager = 4,
        WorkProcess = 5,
        Machines = 6,
        HaltReason = 7,
        MasterFile = 8,
        MasterFileProcess = 9,
        /// <summary>
        /// 权限管理
        /// </summary>
        FunManager = 10,
        /// <summary>
        /// 权限管理 /功能注册
        /// </summary>
        BaseFunInfoManager = 11,
        /// <summary>
        /// 权限管理 /角色权限定义
        /// </summary>
        IdentityManager = 12,
        /// <summary>
        /// 权限管理 /角色权限定义
        /// </summary>
        IdentityRangeManager = 13,
        /// <summary>
        /// 角色权限部门范围定义
        /// </summary>
        IdentityDeptManager = 14,
        /// <summary>
        /// 权限管理 /群组角色管理
        /// </summary>
        IdentityGroupManager = 15,
        /// <summary>
        /// 角色权限单据
        /// </summary>
        IdentityBillTypeManager = 16,
        /// <summary>
        /// 自动更新管理模块
        /// </summary>
        AutoUpdateManager = 17,
        SettingInfoManager = 18,
        /// <summary>
        /// 查询管理模块
        /// </summary>
        SearchManager = 19,
        ShowDataCommand = 20,
        WorkLogManager = 21,
        /// <summary>
        /// 设备停机管理模块
        /// </summary>
        MachineHalt = 22,
        /// <summary>
        /// 设备报表管理模块
        /// </summary>
        CommReportInfo = 23,

        WorkOrderManager = 24,
        WorkOrderProcess = 25,
        DeliveryOrderManager = 26,
        CustomerManager = 27,
        HandheldManager = 28
    }

    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.8827")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum emShowDataFunction
    {
        None = 0,
        ShowChangeModelInfo = 1,
        GetPickBillInfoForPurchase = 2,
        GetFaultInfoList = 3,
        ShowInspectReason = 4,
        GetPurchaseForPrint = 5
    }

    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.8827")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum emSubOperationFunction
    {
        None = 0,
        /// <summary>
        /// 获取数据
        /// </summary>
        GetData = 1,
        GetOneData = 2,
        /// <summary>
        /// 新增
        /// </summary>
        NewData = 3,
        /// <summary>
        /// 修改
        /// </summary>
        UpdateData = 4,
        /// <summary>
        /// 删除
        /// </summary>
        DeleteData = 5,
        CustomFunc = 6,
        Custom1Func = 7,
        Validate = 8,
        /// <summary>
        /// 修改密码
        /// </summary>
        ChangePassword = 9,
        /// <summary>
        /// 终端登陆验证
        /// </summary>
        TerminalUserLogin = 10,
        /// <summary>
        /// MC3000登陆验证
        /// </summary>
        MC3000UserLogin = 11,
        /// <summary>
        /// 根据UserCardID返回UserID
        /// </summary>
        GetUserIDByUserCardID = 12,
        /// <summary>
        /// 查询操作
        /// </summary>
        GetSearchFields = 13,
        GetBaseInfoForSearch = 14,
        GetOneFieldListData = 15,
        GetUserInfo = 16,
        GetUserInfoByUserCardID = 17,
        GetUserInfoByID = 18,
        /// <summary>
        /// 重置用户密码
        /// </summary>
        ResetPassword = 19,
        UserMoveTo = 20,
        GetUserIdentityByUserCardID = 21,
        GetUserInfoByUserCardIDNoVerified = 22,
        GetDeptInfoByUserID = 23,
        GetSystemTime = 24,
        GetDeptList = 25,
        GetIdentityList = 26,
        GetHeadData = 27,
        GetBodyData_HB = 28,
        GetOneData_HB = 29,

        HeadAppend = 30,
        BodyAppend = 31,
        HeadModify = 32,
        BodyModify = 33,
        HeadDelete = 34,
        BodyDelete = 35,
        HeadConfirm = 36,
        BodyConfirm = 37,
        Execute = 38,
        GetOneUserInfo = 39,
        IsUserExisted = 40,
        CheckUserPwd = 41,
        CheckIsEndDept = 42,
        GetDeptInfoByParent = 43,
        GetWorkUserByDeptID = 44,
        GetUserInfoByIdentityID = 45,
        SaveUserIdentity = 46,
        CheckDeptIsUser = 47,
        ImportPhoto = 48,
        ImportUserPhoto = 49,
        GetAdvTree = 50,
        /// <summary>
        /// 保存用户权限设置
        /// </summary>
        SaveUserSetRight = 51,
        UserPropedomGetData = 52,
        GetUserIdentityData = 53,
        EndUploadFile = 54,
        BeginUploadFile = 55,
        /// <summary>
        /// 验证是否有问题
        /// </summary>
        ValidationForUserCardID = 56,
        GetSettingInfo = 57,
        GetMasterFileMaxSerial = 58,
        GetMasterFileProcess = 59,
        DeleteMasterFileProcess = 60,
        GetWorkOrderMaxSerial = 61,
        GetWorkOrderProcess = 62,
        DeleteWorkOrderProcess = 63,

        PcGetWorkOrderProduction = 64,
        PcGetWorkOrderMaterialPlan = 65,
        PcSaveWorkOrderMaterialPlan = 66,
        PcGetWorkOrderMaterialCut = 67,
        PcSaveWorkOrderMaterialCut = 68,
        PcSaveWorkOrderMaterialOut = 69,
        PcGetWorkOrderMaterialOut = 70,

        PcGetDeliveryDetails = 71,
        PcGetDeliveryReport = 72,
        PcGetSignage = 73,

        PdaGetMaterialCutWorkOrder = 74,
        PdaGetWorkOrderMaterialCut = 75,
        PdaSaveWorkOrderMaterialCut = 76,

        PdaGetMaterialOutWorkOrder = 77,
        PdaGetWorkOrderMaterialOut = 78,
        PdaSaveWorkOrderMaterialOut = 79,

        PdaGetMaterialOutConfirmWorkOrder = 80,
        PdaGetWorkOrderMaterialOutConfirm = 81,
        PdaSaveWorkOrderMaterialOutConfirm = 82,

        PdaGetMaterialBackWorkOrder = 83,
        PdaGetWorkOrderMaterialBack = 84,
        PdaSaveWorkOrderMaterialBack = 85,

        PdaGetMaterialBackQCWorkOrder = 86,
        PdaGetWorkOrderMaterialBackQC = 87,
        PdaSaveWorkOrderMaterialBackQC = 88,

        PdaGetMaterialBackInWorkOrder = 89,
        PdaGetWorkOrderMaterialBackIn = 90,
        PdaSaveWorkOrderMaterialBackIn = 91,

        PdaGetProductionWorkOrder = 92,
        PdaGetWorkOrderProduction = 93,
        PdaSaveWorkOrderProduction = 94,

        PdaGetQCConfirmWorkOrder = 95,
        PdaGetWorkOrderQCConfirm = 96,
        PdaSaveWorkOrderQCConfirm = 97,

        PdaGetSeparateGoodsWorkOrder = 98,
        PdaGetWorkOrderSeparateGoods = 99,
        PdaSaveWorkOrderSeparateGoods = 100,

        PdaGetFQCWorkOrder = 101,
        PdaGetWorkOrderFQC = 102,
        PdaSaveWorkOrderFQC = 103,

        PdaGetPackingWorkOrder = 104,
        PdaGetWorkOrderPacking = 105,
        PdaSaveWorkOrderPacking = 106,

        PdaGetMachineHaltWorkOrder = 107,
        PdaGetWorkOrderMachineHalt = 108,
        PdaSaveMachineHalt = 109,

        PdaGetStockGoodsWorkOrder = 110,
        PdaGetWorkOrderStockGoods = 111,
        PdaSaveWorkOrderStockGoods = 112,

        PdaGetDeliveryBillWorkOrder = 113,
        PdaGetWorkOrderDeliveryBill = 114,
        PdaSaveWorkOrderDeliveryBill = 115,
        VerifyPassword = 116,
    }

}
