/*
 * Maps a request's two codes onto server-side work. Create turns the main operation code into a
 * new handler object, and Execute takes a sub operation code and calls the matching method on that
 * handler. Each Execute case casts the handler to the one class that owns the method, so a request
 * succeeds only when its main code built a handler of that class; the generic data operations cast
 * to DataTableBase instead. Callers run Create first, set the handler up, then pass it to Execute.
 * Execute returns the handler's own boolean, or false when the sub code has no case or an
 * exception is thrown while casting or running.
 */
using System;
using RenriRo.MES.Server.Pub;

namespace RenriRo.MES.Server.System
{
    class OperationFactory
    {
        /// <summary>
        /// Builds a fresh handler for each call, so handlers keep no state between requests. Any
        /// main code without a case here, None included, gives back null, and the caller has to
        /// check for that before using the result.
        /// </summary>
        public static FunctionBase Create(emMainOperationFunction mainOperationFunction)
        {
            FunctionBase functionBase = null;
            switch (mainOperationFunction)
            {
                // Builds DataTableBase itself rather than a subclass, which is the exact type the
                // GetSystemTime sub code and the generic data sub codes (GetData through
                // Custom1Func, GetAdvTree) cast to in Execute.
                case emMainOperationFunction.SystemFunction:  //通用功能表
                    functionBase = new RenriRo.MES.Server.Pub.DataBase.DataTableBase();
                    break;

                // Pairs with the Execute sub code, which casts the handler to
                // Pub.Args.DataBase.ShowDataCommandBase, so the class built here has to be that
                // type for the call to go through.
                case emMainOperationFunction.ShowDataCommand:  //查看數據
                    functionBase = new RenriRo.MES.Server.Logic.DataBase.BaseData.ShowDataCommand();
                    break;

                // The UserManager instance is what the password, card-ID, login, rights and
                // worker-lookup sub codes cast to; a request with any of those sub codes must
                // carry this main code.
                case emMainOperationFunction.UserManager:  //用戶信息表
                    functionBase = new Logic.DataBase.UserManager();
                    break;

                // Needed by the CheckDeptIsUser sub code, which casts to DeptManager; no other
                // dedicated sub code uses this class.
                case emMainOperationFunction.DeptManager://部门信息
                    functionBase = new Logic.DataBase.DeptManager(); break;

                case emMainOperationFunction.UnitsManager://单位信息
                    functionBase = new Logic.DataBase.BaseData.UnitsManager();
                    break;

                case emMainOperationFunction.WorkProcess://工序信息
                    functionBase = new Logic.DataBase.BaseData.WorkProcess();
                    break;

                case emMainOperationFunction.Machines://机器信息
                    functionBase = new Logic.DataBase.BaseData.Machines();
                    break;

                case emMainOperationFunction.HaltReason://停机信息
                    functionBase = new RenriRo.MES.Server.Logic.DataBase.BaseData.HaltReason();
                    break;

                // MasterFile serves the GetMasterFileProcess sub code, while
                // GetMasterFileMaxSerial and DeleteMasterFileProcess need the MasterFileProcess
                // handler from the next case, so reading a master file's processes and editing
                // them take different main codes.
                case emMainOperationFunction.MasterFile://主数据
                    functionBase = new Logic.DataBase.BaseData.MasterFile();
                    break;

                // Target of GetMasterFileMaxSerial and DeleteMasterFileProcess in Execute;
                // GetMasterFileProcess with this main code fails the cast to MasterFile and
                // returns false.
                case emMainOperationFunction.MasterFileProcess://主数据工序
                    functionBase = new Logic.DataBase.BaseData.MasterFileProcess();
                    break;

                case emMainOperationFunction.FunManager://系統功能表
                    functionBase = new Logic.DataBase.FunManager();
                    break;

                case emMainOperationFunction.BaseFunInfoManager://基本標准功能表
                    functionBase = new Logic.DataBase.BaseFunInfoManager();
                    break;

                // IdentityManager is cast to by GetUserInfoByIdentityID and GetUserIdentityData;
                // the other Identity* handlers below have no dedicated sub code and are reached
                // only through the generic DataTableBase cases.
                case emMainOperationFunction.IdentityManager://角色信息
                    functionBase = new Logic.DataBase.IdentityManager();
                    break;

                case emMainOperationFunction.IdentityRangeManager://角色权限信息
                    functionBase = new Logic.DataBase.IdentityRangeManager();
                    break;

                case emMainOperationFunction.IdentityDeptManager://角色机构信息
                    functionBase = new Logic.DataBase.IdentityDeptManager();
                    break;

                case emMainOperationFunction.IdentityGroupManager://角色角色组信息
                    functionBase = new Logic.DataBase.IdentityGroupManager();
                    break;

                case emMainOperationFunction.IdentityBillTypeManager://角色单据信息
                    functionBase = new Logic.DataBase.IdentityBillTypeManager();
                    break;

                // Serves GetSearchFields and GetBaseInfoForSearch, both of which cast to
                // SearchManager.
                case emMainOperationFunction.SearchManager: //字段条件检索
                    functionBase = new Logic.DataBase.SearchManager();
                    break;

                // Serves the GetSettingInfo sub code, which casts to SettingInfoManager.
                case emMainOperationFunction.SettingInfoManager://系统设置
                    functionBase = new Logic.DataBase.SettingInfoManager();
                    break;

                case emMainOperationFunction.WorkLogManager://工作日志管理
                    functionBase = new Logic.DataBase.WorkLogManager();
                    break;

                // BeginUploadFile and EndUploadFile both cast to this class; since each request
                // gets its own instance, the two calls never share one handler object.
                case emMainOperationFunction.AutoUpdateManager://自動更新管理
                    functionBase = new Logic.DataBase.AutoUpdateManager();
                    break;


                // CustomerManager, CommReportInfo and MachineHalt have no sub code of their own in
                // Execute, so they only run through the generic cases that cast to DataTableBase.
                case emMainOperationFunction.CustomerManager:
                    functionBase = new Logic.DataBase.BaseData.CustomerManager();
                    break;

                case emMainOperationFunction.CommReportInfo:
                    functionBase = new Logic.DataBase.ReportManager.CommReportInfo();
                    break;

                // WorkOrderProcess handles GetWorkOrderMaxSerial and DeleteWorkOrderProcess, while
                // GetWorkOrderProcess needs the WorkOrderManager handler, mirroring the
                // MasterFile/MasterFileProcess split above.
                case emMainOperationFunction.WorkOrderProcess:
                    functionBase = new Logic.DataBase.WorkFlow.WorkOrderProcess();
                    break;

                case emMainOperationFunction.MachineHalt:
                    functionBase = new Logic.DataBase.BaseData.MachineHalt();
                    break;

                // WorkOrderManager takes GetWorkOrderProcess, every Pc* material, production and
                // signage sub code, but not the two delivery Pc* codes.
                case emMainOperationFunction.WorkOrderManager:
                    functionBase = new Logic.DataBase.WorkFlow.WorkOrderManager();
                    break;

                // PcGetDeliveryDetails and PcGetDeliveryReport cast to DeliveryOrderManager, so
                // they need this main code rather than WorkOrderManager.
                case emMainOperationFunction.DeliveryOrderManager:
                    functionBase = new Logic.DataBase.WorkFlow.DeliveryOrderManager();
                    break;

                // Every Pda* sub code in Execute casts to HandheldManager, so all handheld
                // requests must be built with this main code.
                case emMainOperationFunction.HandheldManager :
                    functionBase = new Logic.DataBase.WorkFlow.HandheldManager();
                    break;
            }
            return functionBase;
        }

        /// <summary>
        /// 功能分發處理函數
        /// </summary>
        /// <param name="subOperationFunction"></param>
        /// <param name="funBase"></param>
        public static bool Execute(emSubOperationFunction subOperationFunction, FunctionBase funBase)
        {
            // Starts false, so a sub code with no case, or one whose call throws, leaves the
            // method returning false.
            bool bResult = false;
            // The try covers the casts as well as the calls: an InvalidCastException from a
            // handler of the wrong class, or a NullReferenceException when funBase is null, lands
            // in the catch below.
            try
            {
                // The main code given to Create decides which sub codes can work. For example, a
                // UserManager handler with VerifyPassword runs the method, while a DeptManager
                // handler with VerifyPassword fails the cast and yields false.
                switch (subOperationFunction)
                {
                    // Casts to DataTableBase, which the SystemFunction main code builds directly.
                    case emSubOperationFunction.GetSystemTime:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).GetSystemTime();
                        break;
                    case emSubOperationFunction.Execute:    //查看數據
                        // Runs the handler through ShowDataCommandBase, so this sub code pairs
                        // with the ShowDataCommand main code.
                        bResult = ((Pub.Args.DataBase.ShowDataCommandBase)funBase).Execute();
                        break;
                    case emSubOperationFunction.VerifyPassword:         //驗證密碼
                        bResult = ((Logic.DataBase.UserManager)funBase).VerifyPassword();
                        break;
                    /********** UI標准功能 ************/
                    case emSubOperationFunction.GetData:
                        // GetData through Custom1Func all go through DataTableBase, so they run on
                        // any handler object that is a DataTableBase, not on one particular
                        // manager class.
                        bResult = ((Pub.DataBase.DataTableBase)funBase).GetData();
                        break;
                    case emSubOperationFunction.GetOneData:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).GetOneData();
                        break;
                    case emSubOperationFunction.NewData:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).NewData();
                        break;
                    case emSubOperationFunction.UpdateData:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).UpdateData();
                        break;
                    case emSubOperationFunction.DeleteData:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).DeleteData();
                        break;
                    case emSubOperationFunction.CustomFunc:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).CustomFunc();
                        break;
                    case emSubOperationFunction.Custom1Func:
                        bResult = ((Pub.DataBase.DataTableBase)funBase).Custom1Func();
                        break;
                    /*****************************************************/
                    case emSubOperationFunction.ResetPassword:         //重置密碼
                        // ResetPassword, like VerifyPassword, ChangePassword and the other user
                        // cases, needs a handler built from the UserManager main code.
                        bResult = ((Logic.DataBase.UserManager)funBase).ResetPassword();
                        break;
                    case emSubOperationFunction.CheckDeptIsUser:       //跳檢機構成員
                        // Only a DeptManager handler passes this cast.
                        bResult = ((Logic.DataBase.DeptManager)funBase).CheckDeptIsUser();
                        break;
                    case emSubOperationFunction.GetAdvTree:       //查看數據
                        // Like the generic data cases above, this goes through DataTableBase
                        // rather than a specific manager.
                        bResult = ((Pub.DataBase.DataTableBase)funBase).GetAdvTree();
                        break;
                    case emSubOperationFunction.GetUserInfoByIdentityID:
                        bResult = ((Logic.DataBase.IdentityManager)funBase).GetUserInfoByIdentityID();
                        break;
                    case emSubOperationFunction.GetWorkUserByDeptID:
                        bResult = ((Logic.DataBase.UserManager)funBase).GetWorkUserByDeptID();
                        break;
                    case emSubOperationFunction.GetUserIdentityData:
                        bResult = ((Logic.DataBase.IdentityManager)funBase).GetUserIdentityData();
                        break;
                    case emSubOperationFunction.BeginUploadFile:
                        // Begin and end of an upload come as two separate requests and two
                        // separate Execute calls, each on its own AutoUpdateManager instance.
                        bResult = ((Logic.DataBase.AutoUpdateManager)funBase).BeginUploadFile();
                        break;
                    case emSubOperationFunction.EndUploadFile:
                        bResult = ((Logic.DataBase.AutoUpdateManager)funBase).EndUploadFile();
                        break;
                    case emSubOperationFunction.SaveUserSetRight:
                        bResult = ((Logic.DataBase.UserManager)funBase).SaveUserSetRight();
                        break;
                    case emSubOperationFunction.UserPropedomGetData:
                        bResult = ((Logic.DataBase.UserManager)funBase).UserPropedomGetData();
                        break;

                    case emSubOperationFunction.ChangePassword:         //修改密碼
                        bResult = ((Logic.DataBase.UserManager)funBase).ChangePassword();
                        break;
                    case emSubOperationFunction.MC3000UserLogin:        
                        bResult = ((Logic.DataBase.UserManager)funBase).MC3000UserLogin();
                        break;
                    case emSubOperationFunction.ValidationForUserCardID:
                        bResult = ((Logic.DataBase.UserManager)funBase).ValidationForUserCardID();
                        break;
                    /********************Search  ***********************************/
                    case emSubOperationFunction.GetSearchFields:
                        bResult = ((Logic.DataBase.SearchManager)funBase).GetSearchFields();
                        break;
                    case emSubOperationFunction.GetBaseInfoForSearch:
                        bResult = ((Logic.DataBase.SearchManager)funBase).GetBaseInfoForSearch();
                        break;
                    /*********************User 【系统设置】*******************************/
                    case emSubOperationFunction.GetSettingInfo:
                        bResult = ((Logic.DataBase.SettingInfoManager)funBase).GetSettingInfo();
                        break;

                    /************** {{ 主数据工序 }} *****************************/
                    case emSubOperationFunction.GetMasterFileMaxSerial:
                        // The max-serial and delete cases cast to MasterFileProcess, while the
                        // read in between casts to MasterFile, so each needs its matching main
                        // code.
                        bResult = ((Logic.DataBase.BaseData.MasterFileProcess)funBase).GetMasterFileMaxSerial();
                        break;
                    case emSubOperationFunction.GetMasterFileProcess:
                        bResult = ((Logic.DataBase.BaseData.MasterFile)funBase).GetMasterFileProcess();
                        break;
                    case emSubOperationFunction.DeleteMasterFileProcess:
                        bResult = ((Logic.DataBase.BaseData.MasterFileProcess)funBase).DeleteMasterFileProcess();
                        break;

                    /***********{{  工單  }}***************************************/
                    case emSubOperationFunction.GetWorkOrderMaxSerial:          //工单最大工序设置
                        // Same split as the master-file cases: max serial and delete go to
                        // WorkOrderProcess, the read goes to WorkOrderManager.
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderProcess)funBase).GetWorkOrderMaxSerial();
                        break;
                    case emSubOperationFunction.GetWorkOrderProcess:
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).GetWorkOrderProcess();
                        break;
                    case emSubOperationFunction.DeleteWorkOrderProcess:
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderProcess)funBase).DeleteWorkOrderProcess();
                        break;

                    /*************************电脑版与网页版******************************************/
                    case emSubOperationFunction.PcGetWorkOrderProduction://工单 生产任务单查询
                        // The Pc* get/save pairs for production, material plan, material out and
                        // material cut all cast to WorkOrderManager.
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcGetWorkOrderProduction();
                        break;
                    case emSubOperationFunction.PcGetWorkOrderMaterialPlan://工单 物料需求单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcGetWorkOrderMaterialPlan();
                        break;
                    case emSubOperationFunction.PcSaveWorkOrderMaterialPlan://工单 保存物料需求单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcSaveWorkOrderMaterialPlan();
                        break;
                    case emSubOperationFunction.PcGetWorkOrderMaterialOut://发料单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcGetWorkOrderMaterialOut();
                        break;
                    case emSubOperationFunction.PcSaveWorkOrderMaterialOut://发料单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcSaveWorkOrderMaterialOut();
                        break;
                    case emSubOperationFunction.PcGetWorkOrderMaterialCut://切料单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcGetWorkOrderMaterialCut();
                        break;
                    case emSubOperationFunction.PcSaveWorkOrderMaterialCut://切料单
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcSaveWorkOrderMaterialCut();
                        break;
                    case emSubOperationFunction.PcGetDeliveryDetails:
                        // The delivery reads are the only Pc* cases on DeliveryOrderManager;
                        // sending them with the WorkOrderManager main code fails the cast.
                        bResult = ((Logic.DataBase.WorkFlow.DeliveryOrderManager)funBase).PcGetDeliveryDetails();
                        break;
                    case emSubOperationFunction.PcGetDeliveryReport:
                        bResult = ((Logic.DataBase.WorkFlow.DeliveryOrderManager)funBase).PcGetDeliveryReport();
                        break;
                    case emSubOperationFunction.PcGetSignage:
                        // PcGetSignage also casts to WorkOrderManager, not to the delivery handler
                        // it follows.
                        bResult = ((Logic.DataBase.WorkFlow.WorkOrderManager)funBase).PcGetSignage();
                        break;
                    /*************pda *************************************/
                    #region 写综单
                    case emSubOperationFunction.PdaGetMaterialCutWorkOrder:
                        // The Pda cases come in groups of three per step: a GetXxxWorkOrder, a
                        // GetWorkOrderXxx and a SaveWorkOrderXxx, each cast to HandheldManager.
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialCutWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialCut:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialCut();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialCut:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialCut();
                        break;
                    case emSubOperationFunction.PdaGetMaterialOutWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialOutWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialOut:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialOut();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialOut:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialOut();
                        break;
                    case emSubOperationFunction.PdaGetMaterialOutConfirmWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialOutConfirmWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialOutConfirm:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialOutConfirm();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialOutConfirm:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialOutConfirm();
                        break;
                    case emSubOperationFunction.PdaGetMaterialBackWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialBackWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialBack:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialBack();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialBack:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialBack();
                        break;
                    case emSubOperationFunction.PdaGetMaterialBackQCWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialBackQCWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialBackQC:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialBackQC();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialBackQC:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialBackQC();
                        break;
                    case emSubOperationFunction.PdaGetMaterialBackInWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMaterialBackInWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMaterialBackIn:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMaterialBackIn();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderMaterialBackIn:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderMaterialBackIn();
                        break;
                    case emSubOperationFunction.PdaGetProductionWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetProductionWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderProduction:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderProduction();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderProduction:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderProduction();
                        break;
                    case emSubOperationFunction.PdaGetQCConfirmWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetQCConfirmWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderQCConfirm:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderQCConfirm();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderQCConfirm:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderQCConfirm();
                        break;
                    case emSubOperationFunction.PdaGetSeparateGoodsWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetSeparateGoodsWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderSeparateGoods:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderSeparateGoods();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderSeparateGoods:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderSeparateGoods();
                        break;
                    case emSubOperationFunction.PdaGetFQCWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetFQCWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderFQC:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderFQC();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderFQC:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderFQC();
                        break;

                    case emSubOperationFunction.PdaGetStockGoodsWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetStockGoodsWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderStockGoods:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderStockGoods();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderStockGoods:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderStockGoods();
                        break;

                    case emSubOperationFunction.PdaGetPackingWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetPackingWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderPacking:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderPacking();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderPacking:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderPacking();
                        break;

                    case emSubOperationFunction.PdaGetMachineHaltWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetMachineHaltWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderMachineHalt:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderMachineHalt();
                        break;
                    case emSubOperationFunction.PdaSaveMachineHalt:
                        // The save for machine halt drops the WorkOrder part of the name but still
                        // casts to HandheldManager; the MachineHalt main code does not serve it.
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveMachineHalt();
                        break;

                    case emSubOperationFunction.PdaGetDeliveryBillWorkOrder:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetDeliveryBillWorkOrder();
                        break;
                    case emSubOperationFunction.PdaGetWorkOrderDeliveryBill:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaGetWorkOrderDeliveryBill();
                        break;
                    case emSubOperationFunction.PdaSaveWorkOrderDeliveryBill:
                        bResult = ((Logic.DataBase.WorkFlow.HandheldManager)funBase).PdaSaveWorkOrderDeliveryBill();
                        break;

                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the message reaches the console and the method still returns false, so the
                // caller gets the same value as a handler that returned false. Exceptions stopped
                // here also never reach the catch in OperationProcess.GetData, so args.ReturnMsg
                // gets no text for them.
                Console.WriteLine(ex.Message);
            }

            return bResult;
        }
    }
}
