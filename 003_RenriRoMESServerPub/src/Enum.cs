namespace RenriRo.MES.Server.Pub
{
    /// <summary>
    /// 單據類型
    /// </summary>
    public enum emBillType
    {
        /// <summary>
        /// 1
        /// </summary>
        借用預約單 = 1,
        /// <summary>
        /// 2
        /// </summary>
        調撥單,
        /// <summary>
        /// 3
        /// </summary>
        借用單,
        /// <summary>
        /// 4
        /// </summary>
        歸還單,
        /// <summary>
        /// 5
        /// </summary>
        遺失單,
        /// <summary>
        /// 6
        /// </summary>
        檢定移庫單,
        /// <summary>
        /// 7
        /// </summary>
        保養移庫單,
        /// <summary>
        /// 8
        /// </summary>
        其他出庫單,
        /// <summary>
        /// 9
        /// </summary>
        其他入庫單,
        /// <summary>
        /// 10
        /// </summary>
        檢定計劃單,
        /// <summary>
        /// 11
        /// </summary>
        保養計劃單,
        /// <summary>
        /// 12
        /// </summary>
        領用寄存單,
        /// <summary>
        /// 13
        /// </summary>
        待報廢單,
        /// <summary>
        /// 14
        /// </summary>
        報廢單,
        /// <summary>
        /// 15
        /// </summary>
        待維修移庫單,
        /// <summary>
        /// 17
        /// </summary>
        檢定結果單 = 17,
        /// <summary>
        /// 18
        /// </summary>
        保養結果單,
        /// <summary>
        /// 19
        /// </summary>
        預約借用移庫單,
        //SAP出庫單
        SAP出庫單 = 20,
        //去污計劃單
        去污計劃單 = 21,
        //維修計劃單
        維修計劃單 = 16,

        /// <summary>
        /// 33
        /// </summary>
        報廢計劃單 = 33,
    }

    /// <summary>
    /// 物項狀態
    /// </summary>
    public enum emMaterialStatusType
    {
        /// <summary>
        /// 0
        /// </summary>
        正常 = 0,
        /// <summary>
        /// 1
        /// </summary>
        預約占用,
        /// <summary>
        /// 2
        /// </summary>
        待借用,
        /// <summary>
        /// 3
        /// </summary>
        借用,
        /// <summary>
        /// 4
        /// </summary>
        丟失,
        /// <summary>
        /// 5
        /// </summary>
        待檢定,
        /// <summary>
        /// 6
        /// </summary>
        送檢,
        /// <summary>
        /// 7
        /// </summary>
        鎖庫占用,
        /// <summary>
        /// 8
        /// </summary>
        待報廢,
        /// <summary>
        /// 9
        /// </summary>
        報廢,
        /// <summary>
        /// 10
        /// </summary>
        待維修,
        /// <summary>
        /// 11
        /// </summary>
        維修,
        /// <summary>
        /// 12
        /// </summary>
        限用,
        /// <summary>
        /// 13
        /// </summary>
        輕度污染,
        /// <summary>
        /// 14
        /// </summary>
        重污染,
        /// <summary>
        /// 15
        /// </summary>
        隔離,
        /// <summary>
        /// 16
        /// </summary>
        損壞,
        /// <summary>
        /// 17
        /// </summary>
        折舊,
    }

    /// <summary>
    /// 導入單據生成表
    /// </summary>
    public enum emFormCodeToTbl
    {
        /// <summary>
        /// 101
        /// </summary>
        催還歷史表 = 101,

    }

    /// <summary>
    /// 工具借用類型
    /// </summary>
    public enum emToolsBorrowType
    {
        /// <summary>
        /// 0
        /// </summary>
        預約借用 = 0,
        /// <summary>
        /// 1
        /// </summary>
        直接借用,
        /// <summary>
        /// 2
        /// </summary>
        物項領用,
        /// <summary>
        /// 3
        /// </summary>
        物項歸還,

    }

    /// <summary>
    /// 物品歸還需填報的狀態
    /// </summary>
    public enum emGiveBackToolStatus
    {
        /// <summary>
        /// 1
        /// </summary>
        正常 = 1,
        /// <summary>
        /// 2
        /// </summary>
        報廢,
        /// <summary>
        /// 3
        /// </summary>
        維修,
        /// <summary>
        /// 4
        /// </summary>
        限用,
        /// <summary>
        /// 5
        /// </summary>
        輕度污染,
        /// <summary>
        /// 6
        /// </summary>
        重污染

    }

    //數據庫操作代號
    public enum emDatabaseHandle
    {
        /// <summary>
        /// 0
        /// </summary>
        None = 0,
        /// <summary>
        /// 1
        /// </summary>
        Add = 1,
        /// <summary>
        /// 2
        /// </summary>
        Edit = 2,
        /// <summary>
        /// 3
        /// </summary>
        Delete = 3,
    }

    /// <summary>
    /// 操作主功能類型，如果需加功能，需要在對應的類中取得相應的變量，如獲取ArgsBase的emMainOperationFunction值 
    /// </summary>
    public enum emMainOperationFunction
    {
        /// <summary>
        /// 0無
        /// </summary>
        None = 0,
        /// <summary>
        /// 1係統功能
        /// </summary>
        SystemFunction = 1,
        /// <summary>
        /// 2用戶管理
        /// </summary>
        UserManager = 2,
        /// <summary>
        /// 3部門管理
        /// </summary>
        DeptManager = 3,
        /// <summary>
        /// 4組織機構
        /// </summary>
        UnitsManager = 4,
        /// <summary>
        /// 5工序
        /// </summary>
        WorkProcess = 5,
        /// <summary>
        /// 6设备
        /// </summary>
        Machines = 6,
        /// <summary>
        /// 7故障原因
        /// </summary>
        HaltReason = 7,
        /// <summary>
        /// 8唛头
        /// </summary>
        MasterFile = 8,
        /// <summary>
        /// 9唛头工序
        /// </summary>
        MasterFileProcess = 9,
        /// <summary>
        /// 10身份信息-功能树
        /// </summary>
        FunManager = 10,
        /// <summary>
        /// 11基礎功信息管理
        /// </summary>
        BaseFunInfoManager = 11,
        /// <summary>
        /// 12身份信息配置
        /// </summary>
        IdentityManager = 12,
        /// <summary>
        /// 13身份所屬範圍配置
        /// </summary>
        IdentityRangeManager = 13,
        /// <summary>
        /// 14身份所屬層級權限配置
        /// </summary>
        IdentityDeptManager = 14,
        /// <summary>
        /// 15身份所屬分組權限配置
        /// </summary>
        IdentityGroupManager = 15,
        /// <summary>
        /// 16身份所屬單據類型權限配置
        /// </summary>
        IdentityBillTypeManager = 16,
        /// <summary>
        /// 17自動更新配制檔管理
        /// </summary>
        AutoUpdateManager = 17,
        /// <summary>
        /// 18基礎設定項配置
        /// </summary>
        SettingInfoManager = 18,
        /// <summary>
        /// 19數據查詢
        /// </summary>
        SearchManager = 19,
        /// <summary>
        /// 20业务提取
        /// </summary>
        ShowDataCommand = 20,
        /// <summary>
        /// 21工作日誌
        /// </summary>
        WorkLogManager = 21,
        /// <summary>
        /// 22工单暂停
        /// </summary>
        MachineHalt = 22,
        /// <summary>
        /// 23報表Server
        /// </summary>
        CommReportInfo = 23,
        /// <summary>
        /// 24工单
        /// </summary>
        WorkOrderManager = 24,
        /// <summary>
        /// 25工单工序
        /// </summary>
        WorkOrderProcess = 25,
        /// <summary>
        /// 26送货单
        /// </summary>
        DeliveryOrderManager = 26,
        /// <summary>
        /// 27客户
        /// </summary>
        CustomerManager = 27,        
        /// <summary>
        /// 28Hnadheld掃描登錄
        /// </summary>
        HandheldManager = 28,
        
    }

    /// <summary>
    /// 操作功能項，如果需加功能，需要在對應的類中取得相應的變量，如GetBaseInfoForDefine。
    /// </summary>
    public enum emSubOperationFunction
    {
        /// <summary>
        /// 0
        /// </summary>
        None = 0,
        /// <summary>
        /// 1
        /// </summary>
        GetData = 1,
        /// <summary>
        /// 2
        /// </summary>
        GetOneData,
        /// <summary>
        /// 3
        /// </summary>
        NewData,
        /// <summary>
        /// 4
        /// </summary>
        UpdateData,
        /// <summary>
        /// 5
        /// </summary>
        DeleteData,
        /// <summary>
        /// 6
        /// </summary>
        CustomFunc,
        /// <summary>
        /// 7
        /// </summary>
        Custom1Func,
        /// <summary>
        /// 8
        /// </summary>
        Validate,

        /// <summary>
        /// 9
        /// </summary>
        ChangePassword,
        /// <summary>
        /// 10
        /// </summary>
        TerminalUserLogin,
        /// <summary>
        /// 11
        /// </summary>
        MC3000UserLogin,
        /// <summary>
        /// 12
        /// </summary>
        GetUserIDByUserCardID,

        // 13-26:系统管理功能
        /// <summary>
        /// 13
        /// </summary>
        GetSearchFields,
        /// <summary>
        /// 14
        /// </summary>
        GetBaseInfoForSearch,
        /// <summary>
        /// 15
        /// </summary>
        GetOneFieldListData,
        /// <summary>
        /// 16
        /// </summary>
        GetUserInfo,
        /// <summary>
        /// 17
        /// </summary>
        GetUserInfoByUserCardID,
        /// <summary>
        /// 18
        /// </summary>
        GetUserInfoByID,
        /// <summary>
        /// 19
        /// </summary>
        ResetPassword,
        /// <summary>
        /// 20
        /// </summary>
        UserMoveTo,
        /// <summary>
        /// 21
        /// </summary>
        GetUserIdentityByUserCardID,

        /// <summary>
        /// 22
        /// </summary>
        GetUserInfoByUserCardIDNoVerified,
        /// <summary>
        /// 23
        /// </summary>
        GetDeptInfoByUserID,
        /// <summary>
        /// 24
        /// </summary>
        GetSystemTime,
        /// <summary>
        /// 25
        /// </summary>
        GetDeptList,
        /// <summary>
        /// 26
        /// </summary>
        GetIdentityList,

        // 27-37:單據功能
        /// <summary>
        /// 27
        /// </summary>
        GetHeadData,
        /// <summary>
        /// 28
        /// </summary>
        GetBodyData_HB,
        /// <summary>
        /// 29
        /// </summary>
        GetOneData_HB,
        /// <summary>
        /// 30
        /// </summary>
        HeadAppend,
        /// <summary>
        /// 31
        /// </summary>
        BodyAppend,

        /// <summary>
        /// 32
        /// </summary>
        HeadModify,
        /// <summary>
        /// 33
        /// </summary>
        BodyModify,

        /// <summary>
        /// 34
        /// </summary>
        HeadDelete,
        /// <summary>
        /// 35
        /// </summary>
        BodyDelete,

        /// <summary>
        /// 36
        /// </summary>
        HeadConfirm,
        /// <summary>
        /// 37
        /// </summary>
        BodyConfirm,

        // 38:運算功能
        /// <summary>
        /// 38
        /// </summary>
        Execute,

        // 39-42:登錄窗體用
        /// <summary>
        /// 39
        /// </summary>
        GetOneUserInfo,
        /// <summary>
        /// 40
        /// </summary>
        IsUserExisted,
        /// <summary>
        /// 41
        /// </summary>
        CheckUserPwd,
        /// <summary>
        /// 42
        /// </summary>
        CheckIsEndDept,
        /// <summary>
        /// 43
        /// </summary>
        GetDeptInfoByParent,
        /// <summary>
        /// 44
        /// </summary>
        GetWorkUserByDeptID,
        /// <summary>
        /// 45
        /// </summary>
        GetUserInfoByIdentityID,

        // 用戶身份管理
        /// <summary>
        /// 46
        /// </summary>
        SaveUserIdentity,

        // 新部門管理
        /// <summary>
        /// 47
        /// </summary>
        CheckDeptIsUser,

        //導AD照片
        /// <summary>
        /// 48
        /// </summary>
        ImportPhoto,

        //導用戶頭像
        /// <summary>
        /// 49
        /// </summary>
        ImportUserPhoto,

        /// <summary>
        /// 50
        /// </summary>
        GetAdvTree,

        /// <summary>
        /// 51
        /// </summary>
        SaveUserSetRight,

        /// <summary>
        /// 52
        /// </summary>
        UserPropedomGetData,

        /// <summary>
        /// 53
        /// </summary>
        GetUserIdentityData,

        // 更新配制檔管理
        /// <summary>
        /// 54
        /// </summary>
        EndUploadFile,
        /// <summary>
        /// 55
        /// </summary>
        BeginUploadFile,

        /// <summary>
        /// 56
        /// </summary>
        ValidationForUserCardID,

        /// <summary>
        /// 57
        /// </summary>
        GetSettingInfo,

        /// <summary>
        /// 58
        /// </summary>
        GetMasterFileMaxSerial,
        /// <summary>
        /// 59
        /// </summary>
        GetMasterFileProcess,
        /// <summary>
        /// 60
        /// </summary>
        DeleteMasterFileProcess,

        /// <summary>
        /// 61
        /// </summary>
        GetWorkOrderMaxSerial,
        /// <summary>
        /// 62
        /// </summary>
        GetWorkOrderProcess,
        /// <summary>
        /// 63
        /// </summary>
        DeleteWorkOrderProcess,

        //PC
        /// <summary>
        /// 64
        /// </summary>
        PcGetWorkOrderProduction,
        /// <summary>
        /// 65
        /// </summary>
        PcGetWorkOrderMaterialPlan,
        /// <summary>
        /// 66
        /// </summary>
        PcSaveWorkOrderMaterialPlan,
        /// <summary>
        /// 67
        /// </summary>
        PcGetWorkOrderMaterialCut,
        /// <summary>
        /// 68
        /// </summary>
        PcSaveWorkOrderMaterialCut,
        /// <summary>
        /// 69
        /// </summary>
        PcSaveWorkOrderMaterialOut,
        /// <summary>
        /// 70
        /// </summary>
        PcGetWorkOrderMaterialOut,
        /// <summary>
        /// 71
        /// </summary>
        PcGetDeliveryDetails,
        /// <summary>
        /// 72
        /// </summary>
        PcGetDeliveryReport,
        /// <summary>
        /// 73
        /// </summary>
        PcGetSignage,

        //PDA
        /// <summary>
        /// 74
        /// </summary>
        PdaGetMaterialCutWorkOrder,
        /// <summary>
        /// 75
        /// </summary>
        PdaGetWorkOrderMaterialCut,
        /// <summary>
        /// 76
        /// </summary>
        PdaSaveWorkOrderMaterialCut,

        /// <summary>
        /// 77
        /// </summary>
        PdaGetMaterialOutWorkOrder,
        /// <summary>
        /// 78
        /// </summary>
        PdaGetWorkOrderMaterialOut,
        /// <summary>
        /// 79
        /// </summary>
        PdaSaveWorkOrderMaterialOut,

        /// <summary>
        /// 80
        /// </summary>
        PdaGetMaterialOutConfirmWorkOrder,
        /// <summary>
        /// 81
        /// </summary>
        PdaGetWorkOrderMaterialOutConfirm,
        /// <summary>
        /// 82
        /// </summary>
        PdaSaveWorkOrderMaterialOutConfirm,

        /// <summary>
        /// 83
        /// </summary>
        PdaGetMaterialBackWorkOrder,
        /// <summary>
        /// 84
        /// </summary>
        PdaGetWorkOrderMaterialBack,
        /// <summary>
        /// 85
        /// </summary>
        PdaSaveWorkOrderMaterialBack,

        /// <summary>
        /// 86
        /// </summary>
        PdaGetMaterialBackQCWorkOrder,
        /// <summary>
        /// 87
        /// </summary>
        PdaGetWorkOrderMaterialBackQC,
        /// <summary>
        /// 88
        /// </summary>
        PdaSaveWorkOrderMaterialBackQC,

        /// <summary>
        /// 89
        /// </summary>
        PdaGetMaterialBackInWorkOrder,
        /// <summary>
        /// 90
        /// </summary>
        PdaGetWorkOrderMaterialBackIn,
        /// <summary>
        /// 91
        /// </summary>
        PdaSaveWorkOrderMaterialBackIn,

        /// <summary>
        /// 92
        /// </summary>
        PdaGetProductionWorkOrder,
        /// <summary>
        /// 93
        /// </summary>
        PdaGetWorkOrderProduction,
        /// <summary>
        /// 94
        /// </summary>
        PdaSaveWorkOrderProduction,

        /// <summary>
        /// 95
        /// </summary>
        PdaGetQCConfirmWorkOrder,
        /// <summary>
        /// 96
        /// </summary>
        PdaGetWorkOrderQCConfirm,
        /// <summary>
        /// 97
        /// </summary>
        PdaSaveWorkOrderQCConfirm,

        /// <summary>
        /// 98
        /// </summary>
        PdaGetSeparateGoodsWorkOrder,
        /// <summary>
        /// 99
        /// </summary>
        PdaGetWorkOrderSeparateGoods,
        /// <summary>
        /// 100
        /// </summary>
        PdaSaveWorkOrderSeparateGoods,

        /// <summary>
        /// 101
        /// </summary>
        PdaGetFQCWorkOrder,
        /// <summary>
        /// 102
        /// </summary>
        PdaGetWorkOrderFQC,
        /// <summary>
        /// 103
        /// </summary>
        PdaSaveWorkOrderFQC,

        /// <summary>
        /// 104
        /// </summary>
        PdaGetPackingWorkOrder,
        /// <summary>
        /// 105
        /// </summary>
        PdaGetWorkOrderPacking,
        /// <summary>
        /// 106
        /// </summary>
        PdaSaveWorkOrderPacking,

        /// <summary>
        /// 107
        /// </summary>
        PdaGetMachineHaltWorkOrder,
        /// <summary>
        /// 108
        /// </summary>
        PdaGetWorkOrderMachineHalt,
        /// <summary>
        /// 109
        /// </summary>
        PdaSaveMachineHalt,

        /// <summary>
        /// 110
        /// </summary>
        PdaGetStockGoodsWorkOrder,
        /// <summary>
        /// 111
        /// </summary>
        PdaGetWorkOrderStockGoods,
        /// <summary>
        /// 112
        /// </summary>
        PdaSaveWorkOrderStockGoods,

        /// <summary>
        /// 113
        /// </summary>
        PdaGetDeliveryBillWorkOrder,
        /// <summary>
        /// 114
        /// </summary>
        PdaGetWorkOrderDeliveryBill,
        /// <summary>
        /// 115
        /// </summary>
        PdaSaveWorkOrderDeliveryBill,
        VerifyPassword,
    }

    /// <summary>
    /// 顯示數據功能類型，如果需加功能，需要在對應的類中取得相應的變量，如獲取ArgsBase的emShowDataFunction值 
    /// </summary>
    public enum emShowDataFunction
    {
        /// <summary>
        /// 0
        /// </summary>
        None = 0,

        /// <summary>
        /// 1
        /// </summary>
        ShowChangeModelInfo,

        //查询获取收货单
        /// <summary>
        /// 2
        /// </summary>
        GetPickBillInfoForPurchase,
        /// <summary>
        /// 3
        /// </summary>
        GetFaultInfoList,
        /// <summary>
        /// 4
        /// </summary>
        ShowInspectReason,
        /// <summary>
        /// 5
        /// </summary>
        GetPurchaseForPrint,


    }

    /// <summary>
    /// 壓縮類型
    /// </summary>
    public enum emCompressType
    {
        /// <summary>
        /// 0
        /// </summary>
        None = 0,
        /// <summary>
        /// 1
        /// </summary>
        ZLib,
        /// <summary>
        /// 2
        /// </summary>
        SharpZipLib,
    }

    //庫存儲位類型
    public enum emStockPositionKind
    {
        /// <summary>
        /// 0
        /// </summary>
        正常儲位 = 0,
        /// <summary>
        /// 1
        /// </summary>
        維修儲位,
        /// <summary>
        /// 2
        /// </summary>
        報廢儲位,
        /// <summary>
        /// 3
        /// </summary>
        臨時存放儲位,
        /// <summary>
        /// 4
        /// </summary>
        寄存儲位,
        /// <summary>
        /// 5
        /// </summary>
        領用儲位,
        /// <summary>
        /// 6
        /// </summary>
        借用儲位,
        /// <summary>
        /// 7
        /// </summary>
        丟失儲位,
        /// <summary>
        /// 8
        /// </summary>
        待報廢儲位,
        /// <summary>
        /// 9
        /// </summary>
        待維修儲位,
        /// <summary>
        /// 10
        /// </summary>
        待檢儲位,
        /// <summary>
        /// 11
        /// </summary>
        檢定儲位,
        /// <summary>
        /// 12
        /// </summary>
        保養儲位,
        /// <summary>
        /// 13
        /// </summary>
        去污儲位,

        /// <summary>
        /// 18
        /// </summary>
        待維護儲位=18,
        /// <summary>
        /// 19
        /// </summary>
        維護儲位,
        /// <summary>
        /// 20
        /// </summary>
        待去污儲位,
    }

    /// <summary>
    /// 工作日誌種類
    /// </summary>
    public enum emWorkLogKind
    {
        // 系統管理
        /// <summary>
        /// 1
        /// </summary>
        身份配置 = 1,
        /// <summary>
        /// 2
        /// </summary>
        人員信息,
        /// <summary>
        /// 3
        /// </summary>
        部門信息,

        // 基礎信息管理
        /// <summary>
        /// 4
        /// </summary>
        基礎信息配置,
        /// <summary>
        /// 23
        /// </summary>
        報廢原因 = 23,


        /// <summary>
        /// 7
        /// </summary>
        倉庫信息 = 7,
        /// <summary>
        /// 8
        /// </summary>
        貨架類型,
        /// <summary>
        /// 9
        /// </summary>
        貨架信息,

        /// <summary>
        /// 17
        /// </summary>
        生產車間信息 = 17,

        /// <summary>
        /// 18
        /// </summary>
        生產線信息,

        /// <summary>
        /// 22
        /// </summary>
        工藝流程管理 = 22,

        /// <summary>
        /// 21
        /// </summary>
        生產設備信息 = 21,

        /// <summary>
        /// 10
        /// </summary>
        客戶信息 = 10,

        /// <summary>
        /// 28
        /// </summary>
        入庫上架 = 28,

        /// <summary>
        /// 12
        /// </summary>
        移位 = 12,

        /// <summary>
        /// 20
        /// </summary>
        設備類型信息 = 20,
    }
}
