/*
 * Declares the argument classes that carry work-order records through web service calls, covering
 * material out, material plan, packing, stock, separation, delivery, production and material
 * return, along with the enums that select which operation to run. Each class derives from
 * ArgsBase and exposes only public fields, which XmlSerializer writes as elements in the tempuri
 * namespace. Int, decimal and DateTime fields cannot hold null, so many of them have a paired
 * m_bIs...Null flag that marks the value as absent. The three enums name a main function area, a
 * show-data query and a sub-operation, and XmlSerializer sends each enum member by its name.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialOutArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public string m_sMaterialID;
        
        /// <remarks/>
        public string m_sMaterialName;
        
        /// <remarks/>
        public decimal m_dLabelWidth;
        
        /// <remarks/>
        public int m_nLabelWidthUnitID;
        
        /// <remarks/>
        public decimal m_dLabelHeight;
        
        /// <remarks/>
        public int m_nLabelHeightID;
        
        /// <remarks/>
        public decimal m_dQuantity;
        
        /// <remarks/>
        public int m_nQuantityUnitID;
        
        /// <remarks/>
        public string m_sPmcPosition;
        
        /// <remarks/>
        public string m_sPmcRemarks;
        
        /// <remarks/>
        public int m_nStockUserID;
        
        /// <remarks/>
        public bool m_bIsStockUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtStockOutTime;
        
        /// <remarks/>
        public bool m_bIsStockOutTimeNull;
        
        /// <remarks/>
        public string m_sStockRemarks;
        
        /// <remarks/>
        public int m_nProductUserID;
        
        /// <remarks/>
        public bool m_bIsProductUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtProductTime;
        
        /// <remarks/>
        public bool m_bIsProductTimeNull;
        
        /// <remarks/>
        public string m_sProductRemarks;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialPlanArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public string m_sMaterialID;
        
        /// <remarks/>
        public string m_sMaterialName;
        
        /// <remarks/>
        public decimal m_dMaterialWidth;
        
        /// <remarks/>
        public int m_nMaterialWidthUnitID;
        
        /// <remarks/>
        public decimal m_dMaterialHeight;
        
        /// <remarks/>
        public int m_nMaterialHeightUnitID;
        
        /// <remarks/>
        public string m_sPmcRemarks;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PackingArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public System.DateTime m_dtPackingDate;
        
        /// <remarks/>
        public System.DateTime m_dtStartTime;
        
        /// <remarks/>
        public System.DateTime m_dtEndTime;
        
        /// <remarks/>
        public decimal m_dMultipleQty;
        
        /// <remarks/>
        public bool m_bIsMultipleQtyNull;
        
        /// <remarks/>
        public int m_nMultipleQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsMultipleQtyUnitIDNull;
        
        /// <remarks/>
        public decimal m_dRemainderQty;
        
        /// <remarks/>
        public bool m_bIsRemainderQtyNull;
        
        /// <remarks/>
        public int m_nRemainderQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsRemainderQtyUnitIDNull;
        
        /// <remarks/>
        public int m_nOperateUserID;
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime;
        
        /// <remarks/>
        public int m_nFqcID;
        
        /// <remarks/>
        public bool m_bIsFqcIDNull;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class StockGoodsArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public decimal m_dStockQty;
        
        /// <remarks/>
        public bool m_bIsStockQtyNull;
        
        /// <remarks/>
        public int m_nStockQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsStockQtyUnitIDNull;
        
        /// <remarks/>
        public string m_sStockPosition;
        
        /// <remarks/>
        public int m_nOperateUserID;
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SeparateGoodsArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public System.DateTime m_dtStartTime;
        
        /// <remarks/>
        public System.DateTime m_dtEndTime;
        
        /// <remarks/>
        public decimal m_dQuantity;
        
        /// <remarks/>
        public int m_nQuantityUnitID;
        
        /// <remarks/>
        public int m_nOperateUserID;
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DeliveryBillArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public string m_sDeliveryNo;
        
        /// <remarks/>
        public System.DateTime m_dtDeliveryDate;
        
        /// <remarks/>
        public decimal m_dMultipleQty;
        
        /// <remarks/>
        public bool m_bIsMultipleQtyNull;
        
        /// <remarks/>
        public int m_nMultipleQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsMultipleQtyUnitIDNull;
        
        /// <remarks/>
        public decimal m_dRemainderQty;
        
        /// <remarks/>
        public bool m_bIsRemainderQtyNull;
        
        /// <remarks/>
        public int m_nRemainderQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsRemainderQtyUnitIDNull;
        
        /// <remarks/>
        public decimal m_dMultiplePerCarton;
        
        /// <remarks/>
        public bool m_bIsMultiplePerCartonNull;
        
        /// <remarks/>
        public int m_nMultiplePerCartonUnitID;
        
        /// <remarks/>
        public bool m_bIsMultiplePerCartonUnitIDNull;
        
        /// <remarks/>
        public decimal m_dMultipleCartons;
        
        /// <remarks/>
        public bool m_bIsMultipleCartonsNull;
        
        /// <remarks/>
        public int m_nMultipleCartonsUnitID;
        
        /// <remarks/>
        public bool m_bIsMultipleCartonsUnitIDNull;
        
        /// <remarks/>
        public string m_sMultipleCartonNo;
        
        /// <remarks/>
        public decimal m_dRemainderPerCarton;
        
        /// <remarks/>
        public bool m_bIsRemainderPerCartonNull;
        
        /// <remarks/>
        public int m_nRemainderPerCartonUnitID;
        
        /// <remarks/>
        public bool m_bIsRemainderPerCartonUnitIDNull;
        
        /// <remarks/>
        public decimal m_dRemainderCartons;
        
        /// <remarks/>
        public bool m_bIsRemainderCartonsNull;
        
        /// <remarks/>
        public int m_nRemainderCartonsUnitID;
        
        /// <remarks/>
        public bool m_bIsRemainderCartonsUnitIDNull;
        
        /// <remarks/>
        public string m_sRemainderCartonNo;
        
        /// <remarks/>
        public string m_sReceiver;
        
        /// <remarks/>
        public int m_nOperateUserID;
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ProductionArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public int m_nSerial;
        
        /// <remarks/>
        public System.DateTime m_dtSetupTime;
        
        /// <remarks/>
        public System.DateTime m_dtStartTime;
        
        /// <remarks/>
        public bool m_bIsStartTimeNull;
        
        /// <remarks/>
        public decimal m_dSimpleQty;
        
        /// <remarks/>
        public bool m_bIsSimpleQtyNull;
        
        /// <remarks/>
        public int m_nSimpleQtyUnitID;
        
        /// <remarks/>
        public bool m_bIsSimpleQtyUnitIDNull;
        
        /// <remarks/>
        public int m_nQualified;
        
        /// <remarks/>
        public int m_nInspectUserID;
        
        /// <remarks/>
        public bool m_bIsInspectUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtInspectStartTime;
        
        /// <remarks/>
        public bool m_bIsInspectStartTimeNull;
        
        /// <remarks/>
        public System.DateTime m_dtInspectEndTime;
        
        /// <remarks/>
        public bool m_bIsInspectEndTimeNull;
        
        /// <remarks/>
        public string m_sInspectRemarks;
        
        /// <remarks/>
        public bool m_bIsInspectRemarksNull;
        
        /// <remarks/>
        public bool m_bCutted;
        
        /// <remarks/>
        public bool m_bIsCuttedNull;
        
        /// <remarks/>
        public System.DateTime m_dtEndTime;
        
        /// <remarks/>
        public bool m_bIsEndTimeNull;
        
        /// <remarks/>
        public int m_nCountType;
        
        /// <remarks/>
        public bool m_bIsCountTypeNull;
        
        /// <remarks/>
        public decimal m_dCountQuantity;
        
        /// <remarks/>
        public bool m_bIsCountQuantityNull;
        
        /// <remarks/>
        public int m_nCountQuantityUnitID;
        
        /// <remarks/>
        public bool m_bIsCountQuantityUnitIDNull;
        
        /// <remarks/>
        public decimal m_dProductQuantity;
        
        /// <remarks/>
        public bool m_bIsProductQuantityNull;
        
        /// <remarks/>
        public int m_nProductQuantityUnitID;
        
        /// <remarks/>
        public bool m_bIsProductQuantityUnitIDNull;
        
        /// <remarks/>
        public int m_nProductUserID;
        
        /// <remarks/>
        public bool m_bIsProductUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtProductTime;
        
        /// <remarks/>
        public bool m_bIsProductTimeNull;
        
        /// <remarks/>
        public int m_nFinished;
        
        /// <remarks/>
        public bool m_bIsFinishedNull;
        
        /// <remarks/>
        public string m_sProductionRemarks;
        
        /// <remarks/>
        public bool m_bIsProductionRemarksNull;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialBackArgs : ArgsBase {
        
        /// <remarks/>
        public int m_nID;
        
        /// <remarks/>
        public int m_nWorkOrderID;
        
        /// <remarks/>
        public int m_nBackType;
        
        /// <remarks/>
        public string m_sMaterialID;
        
        /// <remarks/>
        public string m_sMaterialName;
        
        /// <remarks/>
        public decimal m_dLabelWidth;
        
        /// <remarks/>
        public int m_nLabelWidthUnitID;
        
        /// <remarks/>
        public decimal m_dLabelHeight;
        
        /// <remarks/>
        public int m_nLabelHeightUnitID;
        
        /// <remarks/>
        public decimal m_dQuantity;
        
        /// <remarks/>
        public int m_nQuantityUnitID;
        
        /// <remarks/>
        public string m_sProductRemarks;
        
        /// <remarks/>
        public int m_nOperateUserID;
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime;
        
        /// <remarks/>
        public int m_nQCConfirmUserID;
        
        /// <remarks/>
        public bool m_bIsQCConfirmUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtQCConfirmTime;
        
        /// <remarks/>
        public bool m_bIsQCConfirmTimeNull;
        
        /// <remarks/>
        public string m_sQCRemarks;
        
        /// <remarks/>
        public int m_nStockConfirmUserID;
        
        /// <remarks/>
        public bool m_bIsStockConfirmUserIDNull;
        
        /// <remarks/>
        public System.DateTime m_dtStockConfirmTime;
        
        /// <remarks/>
        public bool m_bIsStockConfirmTimeNull;
        
        /// <remarks/>
        public string m_sStockRemarks;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum emMainOperationFunction {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        SystemFunction,
        
        /// <remarks/>
        UserManager,
        
        /// <remarks/>
        DeptManager,
        
        /// <remarks/>
        UnitsManager,
        
        /// <remarks/>
        WorkProcess,
        
        /// <remarks/>
        Machines,
        
        /// <remarks/>
        HaltReason,
        
        /// <remarks/>
        MasterFile,
        
        /// <remarks/>
        MasterFileProcess,
        
        /// <remarks/>
        FunManager,
        
        /// <remarks/>
        BaseFunInfoManager,
        
        /// <remarks/>
        IdentityManager,
        
        /// <remarks/>
        IdentityRangeManager,
        
        /// <remarks/>
        IdentityDeptManager,
        
        /// <remarks/>
        IdentityGroupManager,
        
        /// <remarks/>
        IdentityBillTypeManager,
        
        /// <remarks/>
        AutoUpdateManager,
        
        /// <remarks/>
        SettingInfoManager,
        
        /// <remarks/>
        SearchManager,
        
        /// <remarks/>
        ShowDataCommand,

        /// <remarks/>
        WorkLogManager,

        /// <remarks/>
        MachineHalt,

        /// <remarks/>
        CommReportInfo,
        
        /// <remarks/>
        WorkOrderManager,
        
        /// <remarks/>
        WorkOrderProcess,
        
        /// <remarks/>
        DeliveryOrderManager,
        
        /// <remarks/>
        CustomerManager,
        
        /// <remarks/>
        HandheldManager,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum emShowDataFunction {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        ShowChangeModelInfo,

        /// <summary>
        /// This member has no explicit value, so it takes the next integer after
        /// ShowChangeModelInfo: None is 0, ShowChangeModelInfo is 1, this member is 2 and
        /// GetFaultInfoList is 3. XmlSerializer writes the member name, not the number, so renaming
        /// it changes what goes over the wire. Inserting a member above it shifts the integer value
        /// of this member and of every member after it, which matters to any code that casts these
        /// values to int.
        /// </summary>
        GetPickBillInfoForPurchase,

        /// <remarks/>
        GetFaultInfoList,
        
        /// <remarks/>
        ShowInspectReason,

        /// <remarks/>
        GetPurchaseForPrint,

    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum emSubOperationFunction {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        GetData,
        
        /// <remarks/>
        GetOneData,
        
        /// <remarks/>
        NewData,
        
        /// <remarks/>
        UpdateData,
        
        /// <remarks/>
        DeleteData,

        /// <remarks/>
        CustomFunc,

        /// <remarks/>
        Custom1Func,

        /// <remarks/>
        Validate,
        
        /// <remarks/>
        ChangePassword,
        
        /// <remarks/>
        TerminalUserLogin,

        /// <remarks/>
        MC3000UserLogin,

        /// <remarks/>
        GetUserIDByUserCardID,
        
        /// <remarks/>
        GetSearchFields,
        
        /// <remarks/>
        GetBaseInfoForSearch,
        
        /// <remarks/>
        GetOneFieldListData,
        
        /// <remarks/>
        GetUserInfo,
        
        /// <remarks/>
        GetUserInfoByUserCardID,
        
        /// <remarks/>
        GetUserInfoByID,
        
        /// <remarks/>
        ResetPassword,
        
        /// <remarks/>
        UserMoveTo,
        
        /// <remarks/>
        GetUserIdentityByUserCardID,
        
        /// <remarks/>
        GetUserInfoByUserCardIDNoVerified,
        
        /// <remarks/>
        GetDeptInfoByUserID,
        
        /// <remarks/>
        GetSystemTime,
        
        /// <remarks/>
        GetDeptList,
        
        /// <remarks/>
        GetIdentityList,
        
        /// <remarks/>
        GetHeadData,
        
        /// <remarks/>
        GetBodyData_HB,
        
        /// <remarks/>
        GetOneData_HB,
        
        /// <remarks/>
        HeadAppend,
        
        /// <remarks/>
        BodyAppend,
        
        /// <remarks/>
        HeadModify,
        
        /// <remarks/>
        BodyModify,
        
        /// <remarks/>
        HeadDelete,
        
        /// <remarks/>
        BodyDelete,
        
        /// <remarks/>
        HeadConfirm,
        
        /// <remarks/>
        BodyConfirm,
        
        /// <remarks/>
        Execute,
        
        /// <remarks/>
        GetOneUserInfo,
        
        /// <remarks/>
        IsUserExisted,
        
        /// <remarks/>
        CheckUserPwd,
        
        /// <remarks/>
        CheckIsEndDept,
        
        /// <remarks/>
        GetDeptInfoByParent,
        
        /// <remarks/>
        GetWorkUserByDeptID,
        
        /// <remarks/>
        GetUserInfoByIdentityID,
        
        /// <remarks/>
        SaveUserIdentity,
        
        /// <remarks/>
        CheckDeptIsUser,

		/// <remarks/>
		ImportPhoto,

        /// <remarks/>
        ImportUserPhoto,

        /// <remarks/>
        GetAdvTree,

        /// <remarks/>
        SaveUserSetRight,

        /// <remarks/>
        UserPropedomGetData,

        /// <remarks/>
        GetUserIdentityData,

		/// <remarks/>
		EndUploadFile,

		/// <remarks/>
		BeginUploadFile,

		/// <remarks/>
		ValidationForUserCardID,

		/// <remarks/>
		GetSettingInfo,

		/// <remarks/>
		GetMasterFileMaxSerial,

		/// <remarks/>
		GetMasterFileProcess,

		/// <remarks/>
		DeleteMasterFileProcess,

		/// <remarks/>
		GetWorkOrderMaxSerial,

		/// <remarks/>
		GetWorkOrderProcess,

		/// <remarks/>
		DeleteWorkOrderProcess,

		/// <remarks/>
		PcGetWorkOrderProduction,
		
		/// <remarks/>
		PcGetWorkOrderMaterialPlan,
		
		/// <remarks/>
		PcSaveWorkOrderMaterialPlan,
		
		/// <remarks/>
		PcGetWorkOrderMaterialCut,
		
		/// <remarks/>
		PcSaveWorkOrderMaterialCut,
		
		/// <remarks/>
		PcSaveWorkOrderMaterialOut,
		
		/// <remarks/>
		PcGetWorkOrderMaterialOut,

		/// <remarks/>
		PcGetDeliveryDetails,

		/// <remarks/>
		PcGetDeliveryReport,

		/// <remarks/>
		PdaGetMaterialCutWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialCut,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialCut,
		
		/// <remarks/>
		PdaGetMaterialOutWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialOut,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialOut,
		
		/// <remarks/>
		PdaGetMaterialOutConfirmWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialOutConfirm,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialOutConfirm,
		
		/// <remarks/>
		PdaGetMaterialBackWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialBack,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialBack,
		
		/// <remarks/>
		PdaGetMaterialBackQCWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialBackQC,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialBackQC,
		
		/// <remarks/>
		PdaGetMaterialBackInWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMaterialBackIn,
		
		/// <remarks/>
		PdaSaveWorkOrderMaterialBackIn,
		
		/// <remarks/>
		PdaGetProductionWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderProduction,
		
		/// <remarks/>
		PdaSaveWorkOrderProduction,
		
		/// <remarks/>
		PdaGetQCConfirmWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderQCConfirm,
		
		/// <remarks/>
		PdaSaveWorkOrderQCConfirm,
		
		/// <remarks/>
		PdaGetSeparateGoodsWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderSeparateGoods,
		
		/// <remarks/>
		PdaSaveWorkOrderSeparateGoods,
		
		/// <remarks/>
		PdaGetFQCWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderFQC,
		
		/// <remarks/>
		PdaSaveWorkOrderFQC,
		
		/// <remarks/>
		PdaGetPackingWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderPacking,
		
		/// <remarks/>
		PdaSaveWorkOrderPacking,
		
		/// <remarks/>
		PdaGetMachineHaltWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderMachineHalt,
		
		/// <remarks/>
		PdaSaveMachineHalt,
		
		/// <remarks/>
		PdaGetStockGoodsWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderStockGoods,
		
		/// <remarks/>
		PdaSaveWorkOrderStockGoods,
		
		/// <remarks/>
		PdaGetDeliveryBillWorkOrder,
		
		/// <remarks/>
		PdaGetWorkOrderDeliveryBill,
		
		/// <remarks/>
		PdaSaveWorkOrderDeliveryBill,

		/// <summary>
		/// As the last member with no explicit value, this is one greater than
		/// PdaSaveWorkOrderDeliveryBill. New members added after it leave every earlier integer
		/// value unchanged. The trailing comma is legal in a C# enum, so another member can follow
		/// without editing this line.
		/// </summary>
		VerifyPassword,
    }
}
