/*
 * Wraps a ThreadWebService worker so handheld screens can queue requests to the backend server and
 * get replies back through events. OpenWebService reads the service URL and proxy flag from
 * Config.XML beside the executable and starts the worker. It then attaches two private forwarders,
 * so results and error strings reach whoever subscribed to dgWebServiceResult or
 * OnWebServiceException. Each public Web_ method fills an ArgsBase or a subclass with a window
 * handle, a main and sub operation code, a compression mode and its payload, then passes it to
 * SendData. SendData rejects requests lacking either operation code, stamps most of them with the
 * logged-in operator from Manager.m_mySelfStatus, queues them on the worker and raises
 * OnSendRequest. OpenWebService must run before any send, and CloseWebService or Dispose stops the
 * worker.
 */
using System;
using WebService = RenriRo.MES.Handheld.SystemLayer.WebService;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;
namespace RenriRo.MES.Handheld.Logic
{
    /// <summary>
    /// 发送命令集
    /// </summary>
    public class CommandSet : IDisposable
    {
        /// <summary>
        /// 与后台WebServer进行交互的线程
        /// </summary>
        private ThreadWebService m_webService = null;

        /// <summary>
        /// Web线程返回结果
        /// </summary>
        public event ThreadWebResult dgWebServiceResult;
        /// <summary>
        /// Private forwarder that OpenWebService attaches to the worker's dgThreadWebResult; it
        /// hands each result args object unchanged to the dgWebServiceResult subscribers. The
        /// method has the same name as the delegate type, which is why the subscription reads new
        /// ThreadWebResult(ThreadWebResult): the first name resolves to the type, the second to
        /// this method.
        /// </summary>
        private void ThreadWebResult(WebService.ArgsBase args)
        {
            // With no subscriber the event field is null, so the result is dropped and nobody sees
            // it.
            if (dgWebServiceResult != null)
            {
                dgWebServiceResult(args);
            }
        }

        /// <summary>
        /// Web线程异常
        /// </summary>
        public event Delegate_OnWebServiceException OnWebServiceException;
        /// <summary>
        /// Forwards the worker's error text unchanged to OnWebServiceException subscribers;
        /// CommandSet itself does nothing else with the error.
        /// </summary>
        private void WebServiceException(string ErrorString)
        {
            // Without a subscriber the error string is discarded, so failures on the worker go
            // unreported to the screens.
            if (OnWebServiceException != null)
            {
                OnWebServiceException(ErrorString);
            }
        }

        /// <summary>
        /// 发送数据事件
        /// </summary>
        public event Delegate_OnSendRequest OnSendRequest;
        
        #region 打开WebService
        /// <summary>
        /// 打开WebService
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public bool OpenWebService()
        {
            // An existing worker is reused. The field becomes null only through CloseWebService,
            // so after a close the next open builds a fresh worker.
            if (m_webService == null)
            {
                m_webService = new ThreadWebService();
            }
            // Settings are read from the config file on every open, so an edited Config.XML takes
            // effect at the next OpenWebService.
            StructWebserviceInfo webInfo = new StructWebserviceInfo();
            // The path is built from the application's base directory rather than the current
            // working directory, so Config.XML has to sit next to the executable.
            string sConfigFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.XML");
            webInfo.ServiceUrl = Common.Xml.Config.GetExeUserConfig(sConfigFile, "Url");
            // Only the exact string "1" turns the proxy on. Values such as "true", "01" or " 1"
            // give false, as does any other value, including null, because the comparison is a
            // plain string equality.
            webInfo.IsUseProxy = Common.Xml.Config.GetExeUserConfig(sConfigFile, "IsUseProxy") == "1";
            webInfo.UserName = "admin";
            webInfo.Password = "<PASSWORD>";
            // The result of Start is passed straight back to the caller, and the handlers below
            // are attached whether Start succeeded or not.
            bool bSuccess=m_webService.Start(
                webInfo
            );
            // The handlers are attached after Start returns, on the same worker object. Because
            // that object is kept until CloseWebService, another OpenWebService call on an
            // instance that is still open attaches another pair to it.
            m_webService.dgThreadWebResult += new ThreadWebResult(ThreadWebResult);
            // Forwarded through WebServiceException, so handlers added later are reached too.
            m_webService.OnWebServiceException += new Delegate_OnWebServiceException(WebServiceException);
            
            // Callers get Start's result unchanged; no later step alters it.
            return bSuccess;
        }

        /// <summary>
        /// 设置线程WebService的信息
        /// </summary>
        /// <param name="webInfo">WebService结构信息</param>
        /// <returns>是否成功</returns>
        public bool SetWebServiceInfo(StructWebserviceInfo webInfo)
        {
            // Needs an earlier OpenWebService. m_webService is null before the first open and
            // after CloseWebService, and this call then throws NullReferenceException. The new
            // settings go to the worker only; Config.XML is not written back.
            return m_webService.SetWebServiceInfo(webInfo);
        }
        #endregion

        #region 关闭WebService
        /// <summary>
        /// 关闭WebService
        /// </summary>
        public void CloseWebService()
        {
            // Once the worker is gone, repeated calls do nothing, which lets Dispose call this
            // after CloseWebService has already run.
            if (m_webService != null)
            {
                // Stop is called before the reference is dropped. The forwarders attached in
                // OpenWebService are not removed here; only Dispose detaches them.
                m_webService.Stop();
                // After this, SendData and SetWebServiceInfo dereference a null field, so a new
                // OpenWebService is required before sending again.
                m_webService = null;
            }
        }
        #endregion

        #region 获取用户数据
        /// <summary>
        /// 获取用户数据
        /// </summary>
        public void Web_GetUserInfo()
        {
            // A UserArgs is created, but no card or handle is set on it. GetData is not an exempt
            // sub-operation, so SendData fills UserID and UserCardID from the logged-in operator,
            // and Hwnd keeps its default.
            WebService.ArgsBase args = new WebService.UserArgs();

            args.MainOperationFunction = WebService.emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.GetData;
            // No compression is asked for, so the reply comes back uncompressed.
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 发送数据
        /// <summary>
        /// 发送指令数据给后台Server
        /// </summary>
        /// <param name="args">指令相关内容</param>
        /// <returns>是否发送成功</returns>
        private bool SendData(WebService.ArgsBase args)
        {
            // A request missing either operation code is refused before anything else happens:
            // nothing is queued, OnSendRequest is not raised and false is returned. For example,
            // Web_NewData called with FunctionKind None ends here. No public method reads the
            // return value, so such a request simply disappears.
            if (args.MainOperationFunction == emMainOperationFunction.None
                || args.SubOperationFunction == emSubOperationFunction.None)
            {
                return false;
            }
            else
            {
                // Every other sub-operation is stamped with the logged-in operator, which
                // overwrites any UserID or UserCardID the caller set. For instance, a save method
                // that has already copied these fields from Manager.m_mySelfStatus gets the same
                // values written again here. Only VerifyPassword and GetSystemTime keep whatever
                // the caller put in.
                if (args.SubOperationFunction != emSubOperationFunction.VerifyPassword && args.SubOperationFunction != emSubOperationFunction.GetSystemTime)
                {
                    args.UserID = Manager.m_mySelfStatus.UserID;
                    args.UserCardID = Manager.m_mySelfStatus.UserCard;
                }
                // The request is handed to the worker's task list. The reply comes later through
                // dgWebServiceResult, not as a return value here. Without an earlier
                // OpenWebService, m_webService is null and this throws NullReferenceException.
                m_webService.AddTask(
                    args
                );
            }
            // OnSendRequest fires only after queueing and gets the same args object, already
            // stamped, so listeners see the operator and routing fields as queued.
            if (OnSendRequest != null)
            {
                OnSendRequest(args);
            }
            // true means only that the request passed the operation-code check and was queued, not
            // that the server accepted it.
            return true;
        }

        #endregion

        #region IDisposable 成员
        /// <summary>
        /// Detaches the forwarders before closing. A new delegate built from the same target and
        /// method compares equal to the one added in OpenWebService, so -= removes that handler.
        /// </summary>
        public void Dispose()
        {
            if (m_webService != null)
            {
                m_webService.dgThreadWebResult -= new ThreadWebResult(ThreadWebResult);
                m_webService.OnWebServiceException -= new Delegate_OnWebServiceException(WebServiceException);
            }
            // CloseWebService then stops the worker and clears the field; a second Dispose finds
            // the field null and does nothing.
            CloseWebService();
        }

        #endregion

        #region 获得服务器时间
        /// <summary>
        /// 获得服务器时间
        /// </summary>
        /// <param name="FormHandle"></param>
        public void Web_GetSystemTime(IntPtr FormHandle)
        {
            // FormHandle is never copied into args, so Hwnd, and likewise CompressType, keep
            // whatever defaults ArgsBase gives them.
            WebService.ArgsBase args = new WebService.ArgsBase();

            args.MainOperationFunction = emMainOperationFunction.SystemFunction;
            // GetSystemTime is exempt from the operator stamp in SendData, so it can be sent before
            // anyone logs in.
            args.SubOperationFunction = emSubOperationFunction.GetSystemTime;
            SendData(args);
        }
        #endregion

        #region webService数据交互
        #region ShowData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">查询类型</param>
        /// <param name="ShowDataFunction">用户界面功能类型</param>
        public void Web_ShowData(IntPtr Handle, WebService.ArgsBase args, emShowDataFunction ShowDataFunction)
        {
            // IntPtr.ToInt32 throws OverflowException if the handle value does not fit in 32 bits,
            // which can happen in a 64-bit process; every method here converts handles this way.
            args.Hwnd = Handle.ToInt32();
            // The caller's own args object is modified and queued, so after the call its fields
            // hold these routing values.
            args.ShowDataFunction = ShowDataFunction;

            args.MainOperationFunction = emMainOperationFunction.ShowDataCommand;
            args.SubOperationFunction = emSubOperationFunction.Execute;
            // ShowData requests are the only ones here with compression fixed to SharpZipLib.
            // Web_GetData and Web_GetOneData take the mode from the caller, and every other method
            // that sets a mode uses None.
            args.CompressType = emCompressType.SharpZipLib;
            SendData(args);
        }

        #endregion

        #region NewData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="FormHandle">请求处理窗口的句柄</param>
        /// <param name="FunctionKind">功能类型</param>
        /// <param name="args">插入类型</param>
        public void Web_NewData(IntPtr FormHandle, emMainOperationFunction FunctionKind, WebService.ArgsBase args)
        {
            // Web_NewData, Web_UpdateData and Web_DeleteData build the same request apart from the
            // sub-operation. The main function comes from the caller, so FunctionKind None makes
            // SendData reject the request.
            args.Hwnd = FormHandle.ToInt32();

            args.MainOperationFunction = FunctionKind;
            // NewData selects creation; the caller's args subclass carries the record content and
            // is modified in place.
            args.SubOperationFunction = emSubOperationFunction.NewData;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="FormHandle">请求处理窗口的句柄</param>
        /// <param name="FunctionKind">功能类型</param>
        /// <param name="args">更新类型</param>
        public void Web_UpdateData(IntPtr FormHandle, emMainOperationFunction FunctionKind, WebService.ArgsBase args)
        {
            // Same shape as Web_NewData, with UpdateData as the sub-operation; the caller's args
            // object carries the payload.
            args.Hwnd = FormHandle.ToInt32();

            args.MainOperationFunction = FunctionKind;
            // A caller passing an args object reused from an earlier request gets its routing
            // fields overwritten here.
            args.SubOperationFunction = emSubOperationFunction.UpdateData;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region DeleteData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="FormHandle">请求处理窗口的句柄</param>
        /// <param name="FunctionKind">功能类型</param>
        /// <param name="args">删除类型</param>
        public void Web_DeleteData(IntPtr FormHandle, emMainOperationFunction FunctionKind, WebService.ArgsBase args)
        {
            // Same shape as Web_NewData and Web_UpdateData, differing only in the DeleteData
            // sub-operation.
            args.Hwnd = FormHandle.ToInt32();

            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.DeleteData;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region GetWebData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="FormHandle">请求处理窗口的句柄</param>
        /// <param name="FunctionKind">功能类型</param>
        /// <param name="CompressType">返回数据类型</param>
        /// <param name="SearchCondition">查询类型</param>
        public void Web_GetData(IntPtr FormHandle, emMainOperationFunction FunctionKind,
            emCompressType CompressType, string SearchCondition)
        {
            // A fresh ArgsBase is built here, so the caller supplies only routing, the compression
            // mode and the search text.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = FormHandle.ToInt32();
            // Page and ShowRecord are both set to 0 explicitly rather than left to the
            // constructor.
            args.Page = 0;
            args.ShowRecord = 0;
            // The search condition is the only payload and travels in ValueString, queued as
            // given, including null or empty.
            args.ValueString = SearchCondition;

            args.MainOperationFunction = FunctionKind;
            // GetData asks for the list; Web_GetOneData sends the same request.
            args.SubOperationFunction = emSubOperationFunction.GetData;
            // The compression mode is taken from the caller, so the reply may come back compressed
            // or plain.
            args.CompressType = CompressType;
            SendData(args);
        }
        #endregion

        #region GetOneWebData
        /// <summary>
        /// 按照Server的数据类型转化数据请求
        /// </summary>
        /// <param name="FormHandle">请求处理窗口的句柄</param>
        /// <param name="FunctionKind">功能类型</param>
        /// <param name="CompressType">返回数据类型</param>
        /// <param name="SearchCondition">查询类型</param>
        public void Web_GetOneData(IntPtr FormHandle, emMainOperationFunction FunctionKind,
            emCompressType CompressType, string SearchCondition)
        {
            // Built field for field like Web_GetData, so only SearchCondition and the compression
            // mode vary between calls.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = FormHandle.ToInt32();
            args.Page = 0;
            args.ShowRecord = 0;
            args.ValueString = SearchCondition;

            args.MainOperationFunction = FunctionKind;
            // GetData is used here too; no single-record sub-operation is chosen.
            args.SubOperationFunction = emSubOperationFunction.GetData;
            args.CompressType = CompressType;
            SendData(args);
        }
        #endregion
        #region SaveLogin
        /// <summary>
        /// 前台操作员登陆
        /// </summary>
        /// <param name="FormHandle">请求登陆的窗口句柄</param>
        /// <param name="UserCardID">前台操作员账户</param>
        /// <param name="Password">前台操作员密码</param>
        public void Web_Login(IntPtr FormHandle, string UserCardID, string Password)
        {
            // The card and password are set through casts to UserArgs, which is the type actually
            // created, so the casts cannot fail.
            WebService.ArgsBase args = new WebService.UserArgs();
            ((WebService.UserArgs)args).UserCardID = UserCardID;
            ((WebService.UserArgs)args).PassWord = Password;
            // The window handle tells the reply which form asked; here that is the login form.
            args.Hwnd = FormHandle.ToInt32();

            args.MainOperationFunction = emMainOperationFunction.UserManager;
            // VerifyPassword is exempt from the operator stamp in SendData, so the card ID entered here
            // is sent as typed rather than replaced by the current operator.
            args.SubOperationFunction = emSubOperationFunction.VerifyPassword;
            // No compression is used for the login reply.
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region Web_GetUserIDByUserCardID
        /// <summary>
        /// 根据UserCardID获取UserID
        /// </summary>
        /// <param name="FormHandle">发送的句柄</param>
        /// <param name="UserCardID">用户工卡号</param>
        public void Web_GetUserIDByUserCardID(IntPtr FormHandle, string UserCardID)
        {
            // The card to look up goes in NewUserCardID. GetUserIDByUserCardID is not exempt, so
            // SendData still stamps UserID and UserCardID with the logged-in operator, and the
            // request carries both the operator and the card being looked up.
            WebService.ArgsBase args = new WebService.UserArgs();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.GetUserIDByUserCardID;
            args.CompressType = emCompressType.None;
            args.Hwnd = FormHandle.ToInt32();
            ((WebService.UserArgs)args).NewUserCardID = UserCardID;
            SendData(args);
        }
        #endregion

        #region 终端UserLogin
        public void Web_TerminalUserLogin(IntPtr FormHandle, string UserCardID, string FunID)
        {
            // TerminalUserLogin is not one of the two exempt sub-operations, so SendData stamps
            // the operator fields from Manager.m_mySelfStatus before queueing. FunID is sent in
            // TerminalFunID.
            WebService.ArgsBase args = new WebService.UserArgs();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.TerminalUserLogin;
            args.CompressType = emCompressType.None;
            args.Hwnd = FormHandle.ToInt32();
            ((WebService.UserArgs)args).UserCardID = UserCardID;
            ((WebService.UserArgs)args).TerminalFunID = FunID;
            SendData(args);
        }
        #endregion

        #region MC3000终端UserLogin
        public void Web_MC3000UserLogin(IntPtr FormHandle, string UserCardID)
        {
            // Built like Web_TerminalUserLogin but with the MC3000UserLogin sub-operation and no
            // function ID.
            WebService.ArgsBase args = new WebService.UserArgs();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.MC3000UserLogin;
            args.CompressType = emCompressType.None;
            args.Hwnd = FormHandle.ToInt32();
            ((WebService.UserArgs)args).UserCardID = UserCardID;
            SendData(args);
        }
        #endregion

        #region 获取一个用户信息
        public void Web_GetOneUserInfo(IntPtr FormHandle, string UserCardID, string pwd)
        {
            // Sends both a card and a password. The card goes in NewUserCardID rather than
            // UserCardID, and the operator fields are again stamped by SendData.
            WebService.ArgsBase args = new WebService.UserArgs();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.GetUserInfo;
            args.CompressType = emCompressType.None;
            args.Hwnd = FormHandle.ToInt32();
            ((WebService.UserArgs)args).NewUserCardID = UserCardID;
            ((WebService.UserArgs)args).PassWord = pwd;
            SendData(args);
        }
        #endregion
        #region 原料出货
        #region 获取原料出货工单网络请求
        /// <summary>
        /// All work-order requests below share the main function HandheldManager. The
        /// sub-operation alone selects the step on the server, so adding a step means adding a
        /// sub-operation, not a main function.
        /// </summary>
        public void Web_PdaGetMaterialOutWorkOrder(IntPtr Handle)
        {
            // List request: only routing is set, with no m_sID. Each stage below follows the same
            // trio: a Web_PdaGet...WorkOrder list call with just a handle, a
            // Web_PdaGetWorkOrder... call adding a work order in m_sID, and a Web_PdaSave... call
            // carrying the entered data.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialOutWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料出货工单网络请求
        /// <summary>
        /// 获取原料出货工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrder">工单</param>
        public void Web_PdaGetWorkOrderMaterialOut(IntPtr Handle, string sWorkOrder)
        {
            // The work order number travels in m_sID with no check here, so null or empty text is
            // queued as given.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialOut;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrder;
            SendData(args);
        }
        #endregion

        #region 生成原料出货
        /// <summary>
        /// 生成原料出货
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sMaterialOutID">原料出货ID</param>
        /// <param name="sLocaiton">库位</param>
        public void Web_PdaSaveWorkOrderMaterialOut(IntPtr Handle, string sMaterialOutID,string sLocaiton,string sRemarks)
        {
            // The save packs three strings into generic ArgsBase fields rather than a dedicated
            // args type.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialOut;
            args.CompressType = emCompressType.None;
            args.m_sID = sMaterialOutID;
            // The parameter order is location then remarks, but the fields are the other way
            // round: remarks go in ValueString and the location in ValueString1, so the server's
            // reading of these two fields has to match.
            args.ValueString = sRemarks;
            args.ValueString1 = sLocaiton;
            // SendData writes these two fields again from the same source before queueing, so the
            // values sent are whatever Manager.m_mySelfStatus holds at that moment.
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 原料出货确认
        #region 获取原料出货确认工单网络请求
        /// <summary>
        /// List request for the shipment-confirmation stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMaterialOutConfirmWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialOutConfirmWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料出货确认工单网络请求
        /// <summary>
        /// 获取原料出货确认工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrder">工单</param>
        public void Web_PdaGetWorkOrderMaterialOutConfirm(IntPtr Handle, string sWorkOrder)
        {
            // The work order for the confirmation stage goes in m_sID, as for the other per-order
            // requests.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialOutConfirm;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrder;
            SendData(args);
        }
        #endregion

        #region 保存原料出货确认
        /// <summary>
        /// 保存原料出货确认
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sMaterialOutID">原料出货ID</param>
        public void Web_PdaSaveWorkOrderMaterialOutConfirm(IntPtr Handle, string sMaterialOutID, string sRemarks)
        {
            // Like the material-out save but without a location: the ID goes in m_sID, the remarks
            // in ValueString, and ValueString1 is left unset.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialOutConfirm;
            args.CompressType = emCompressType.None;
            args.m_sID = sMaterialOutID;
            args.ValueString = sRemarks;
            // SendData stamps these same operator fields again, so these assignments and the later
            // ones agree.
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 原料切割
        #region 获取原料切割工单网络请求
        /// <summary>
        /// List request for the cutting stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMaterialCutWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialCutWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料切割工单网络请求
        /// <summary>
        /// 获取原料切割工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderMaterialCut(IntPtr Handle,string sWorkOrderNo)
        {
            // Cutting per-order request; the work order number is the only payload.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialCut;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存原料切割
        /// <summary>
        /// 保存原料切割
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderMaterialCut(IntPtr Handle, MaterialCutArgs args)
        {
            // Unlike the string-based saves, the cutting details come in the caller's
            // MaterialCutArgs, which is filled in place and queued, so the caller's object ends up
            // carrying the routing and operator fields.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialCut;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 原料退库
        #region 获取原料退库工单网络请求
        /// <summary>
        /// List request for the material-return stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMaterialBackWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialBackWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料退库工单网络请求
        /// <summary>
        /// 获取原料退库工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderMaterialBack(IntPtr Handle,string sWorkOrderNo)
        {
            // Material-return per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialBack;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存原料退库
        /// <summary>
        /// 保存原料退库
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderMaterialBack(IntPtr Handle, MaterialBackArgs args)
        {
            // The caller's MaterialBackArgs carries the return details and is queued as modified
            // here.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialBack;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 原料退库确认
        #region 获取原料退库确认工单网络请求
        /// <summary>
        /// List request for the return QC stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMaterialBackQCWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialBackQCWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料退库确认工单网络请求
        /// <summary>
        /// 获取原料退库确认工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderMaterialBackQC(IntPtr Handle, string sWorkOrderNo)
        {
            // Return QC per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialBackQC;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存原料退库确认
        /// <summary>
        /// 保存原料退库确认
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sMaterialBackQCID">工单</param>
        public void Web_PdaSaveWorkOrderMaterialBackQC(IntPtr Handle, string sMaterialBackQCID, string sRemarks)
        {
            // The QC record ID goes in m_sID and the remarks in ValueString; no location is sent
            // for this step.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialBackQC;
            args.CompressType = emCompressType.None;
            args.m_sID = sMaterialBackQCID;
            args.ValueString = sRemarks;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 原料退库入库
        #region 获取原料退库入库工单网络请求
        /// <summary>
        /// List request for the return put-away stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMaterialBackInWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMaterialBackInWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取原料退库入库工单网络请求
        /// <summary>
        /// 获取原料退库入库工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderMaterialBackIn(IntPtr Handle, string sWorkOrderNo)
        {
            // Put-away per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMaterialBackIn;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存原料退库入库
        /// <summary>
        /// 保存原料退库入库
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sMaterialBackQCID">工单</param>
        public void Web_PdaSaveWorkOrderMaterialBackIn(IntPtr Handle, string sMaterialBackQCID, string sRemarks)
        {
            // Takes the same two strings as the QC save and fills the same fields. Only the
            // PdaSaveWorkOrderMaterialBackIn sub-operation separates the two on the wire, even
            // though the parameter keeps the QC name.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderMaterialBackIn;
            args.CompressType = emCompressType.None;
            args.m_sID = sMaterialBackQCID;
            args.ValueString = sRemarks;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 生产
        #region 获取生产工单网络请求
        /// <summary>
        /// List request for the production stage; only routing is set.
        /// </summary>
        public void Web_PdaGetProductionWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetProductionWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取生产工单网络请求
        /// <summary>
        /// 获取生产工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderProduction(IntPtr Handle, string sWorkOrderNo)
        {
            // Production per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderProduction;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存生产
        /// <summary>
        /// 保存生产
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderProduction(IntPtr Handle, ProductionArgs args)
        {
            // The production figures arrive in the caller's ProductionArgs, which this method
            // completes with routing and operator fields.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderProduction;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 生产确认
        #region 获取生产确认工单网络请求
        /// <summary>
        /// List request for the production-confirmation stage; only routing is set.
        /// </summary>
        public void Web_PdaGetQCConfirmWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetQCConfirmWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取生产确认工单网络请求
        /// <summary>
        /// 获取生产确认工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderQCConfirm(IntPtr Handle, string sWorkOrderNo)
        {
            // Confirmation per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderQCConfirm;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存生产确认
        /// <summary>
        /// 保存生产确认
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderQCConfirm(IntPtr Handle, ProductionArgs args)
        {
            // Takes the same ProductionArgs type as the production save; only the sub-operation
            // differs, so one args object shape serves both steps.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderQCConfirm;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 收货
        #region 获取收货工单网络请求
        /// <summary>
        /// List request for the goods-receiving stage; only routing is set.
        /// </summary>
        public void Web_PdaGetSeparateGoodsWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetSeparateGoodsWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取收货工单网络请求
        /// <summary>
        /// 获取收货工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderSeparateGoods(IntPtr Handle, string sWorkOrderNo)
        {
            // Receiving per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderSeparateGoods;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存工单收货
        /// <summary>
        /// 保存工单收货
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderSeparateGoods(IntPtr Handle, SeparateGoodsArgs args)
        {
            // The caller's SeparateGoodsArgs carries the receipt data and is modified in place
            // before queueing.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderSeparateGoods;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 入库
        #region 获取入库工单网络请求
        /// <summary>
        /// List request for the stock-in stage; only routing is set.
        /// </summary>
        public void Web_PdaGetStockGoodsWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetStockGoodsWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取入库工单网络请求
        /// <summary>
        /// 获取入库工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderStockGoods(IntPtr Handle, string sWorkOrderNo)
        {
            // Stock-in per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderStockGoods;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion

        #region 保存入库
        /// <summary>
        /// 保存入库
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderStockGoods(IntPtr Handle, StockGoodsArgs args)
        {
            // The caller's StockGoodsArgs carries the stock-in data; routing and operator fields
            // are added here.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderStockGoods;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 全检
        #region 获取全检工单网络请求
        /// <summary>
        /// List request for the full-inspection stage; only routing is set.
        /// </summary>
        public void Web_PdaGetFQCWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetFQCWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取全检工单网络请求
        /// <summary>
        /// 获取全检工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderFQC(IntPtr Handle, string sWorkOrderNo)
        {
            // Inspection per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderFQC;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion

        #region 保存全检
        /// <summary>
        /// 保存全检
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderFQC(IntPtr Handle, FQCArgs args)
        {
            // The caller's FQCArgs carries the inspection results and is completed here with
            // routing and operator fields.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderFQC;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 包装
        #region 获取包装工单网络请求
        /// <summary>
        /// List request for the packing stage; only routing is set.
        /// </summary>
        public void Web_PdaGetPackingWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetPackingWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取包装工单网络请求
        /// <summary>
        /// 获取包装工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderPacking(IntPtr Handle, string sWorkOrderNo)
        {
            // Packing per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderPacking;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion

        #region 保存包装
        /// <summary>
        /// 保存包装
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderPacking(IntPtr Handle, PackingArgs args)
        {
            // The caller's PackingArgs carries the packing data; routing and operator fields are
            // added here.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderPacking;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 机台暂停
        #region 获取工单网络请求
        /// <summary>
        /// List request for the machine-halt stage; only routing is set.
        /// </summary>
        public void Web_PdaGetMachineHaltWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetMachineHaltWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取工单网络请求
        /// <summary>
        /// 获取工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderMachineHalt(IntPtr Handle, string sWorkOrderNo)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderMachineHalt;
            // This is the only per-order request that copies the operator fields itself. SendData
            // stamps them on every per-order request anyway, so what is sent matches the other
            // stages.
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveMachineHalt(IntPtr Handle, MachineHaltArgs args)
        {
            // The sub-operation is PdaSaveMachineHalt, without WorkOrder in its name; the halt
            // details come in the caller's MachineHaltArgs.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveMachineHalt;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #region 出货
        #region 获取出货工单网络请求
        /// <summary>
        /// List request for the delivery stage; only routing is set.
        /// </summary>
        public void Web_PdaGetDeliveryBillWorkOrder(IntPtr Handle)
        {
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetDeliveryBillWorkOrder;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion

        #region 获取出货工单网络请求
        /// <summary>
        /// 获取出货工单
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="sWorkOrderNo">工单号</param>
        public void Web_PdaGetWorkOrderDeliveryBill(IntPtr Handle, string sWorkOrderNo)
        {
            // Delivery per-order request with the work order in m_sID.
            WebService.ArgsBase args = new WebService.ArgsBase();
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaGetWorkOrderDeliveryBill;
            args.CompressType = emCompressType.None;
            args.m_sID = sWorkOrderNo;
            SendData(args);
        }
        #endregion
        #region 保存出货
        /// <summary>
        /// 保存出货
        /// </summary>
        /// <param name="Handle">请求处理窗口的句柄</param>
        /// <param name="args">工单</param>
        public void Web_PdaSaveWorkOrderDeliveryBill(IntPtr Handle, DeliveryBillArgs args)
        {
            // The caller's DeliveryBillArgs carries the shipment data and is modified in place;
            // like every save, it goes out uncompressed with the operator stamped by SendData.
            args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = WebService.emMainOperationFunction.HandheldManager;
            args.SubOperationFunction = emSubOperationFunction.PdaSaveWorkOrderDeliveryBill;
            args.CompressType = emCompressType.None;
            args.UserID = Manager.m_mySelfStatus.UserID;
            args.UserCardID = Manager.m_mySelfStatus.UserCard;
            SendData(args);
        }
        #endregion
        #endregion
        #endregion
    }
}
