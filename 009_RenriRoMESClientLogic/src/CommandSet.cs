/*
 * Builds request objects for a MES web service, queues them on one ThreadWebService instance and
 * passes that service's results on to subscribers. Each public Web_ method fills an ArgsBase or
 * one of its subclasses with the caller's window handle, a main operation, a sub-operation and a
 * compression choice, then calls SendData. SendData stamps the logged-in user's identity onto most
 * requests, queues them with AddTask and raises OnSendRequest. Results come back through
 * ThreadWebService.dgThreadWebResult into ThreadWebResult, which forwards them to
 * dgWebServiceResult handlers. OpenWebService must run before any Web_ call, and CloseWebService
 * or Dispose stops the service and clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Xml;
using Common.Xml;

using RenriRo.MES.Client.SystemLayer;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.Logic
{
	/// <summary>
	/// Holds one optional ThreadWebService, created by OpenWebService and cleared by
	/// CloseWebService, plus two multicast delegates that callers subscribe to. Every public
	/// request method only returns once the request is queued; the reply arrives later through
	/// dgWebServiceResult, so callers must subscribe before sending.
	/// </summary>
	public class CommandSet : IDisposable
	{
		/// <summary>
		/// Private backing delegate for dgWebServiceResult; ThreadWebResult reads it, and only the
		/// custom accessors below change it.
		/// </summary>
		private event ThreadWebResult _dgWebServiceResult;
		/// <summary>
		/// The add and remove accessors lock on this instance while they rebuild the invocation
		/// list, so concurrent subscribe and unsubscribe calls do not lose each other's changes.
		/// Each handler receives the service's success flag and the ArgsBase that describes the
		/// finished request.
		/// </summary>
		public event ThreadWebResult dgWebServiceResult
		{
			add
			{
				lock (this)
				{
					this._dgWebServiceResult = (ThreadWebResult)Delegate.Combine(this._dgWebServiceResult,value);
				}
			}
			remove
			{
				lock(this)
				{
					this._dgWebServiceResult = (ThreadWebResult)Delegate.Remove(this._dgWebServiceResult,value);
				}
			}
		}
    
		/// <summary>
		/// Backing delegate for OnSendRequest, raised by SendData after each request has been
		/// handed to the service queue.
		/// </summary>
		private event Delegate_OnSendRequest __OnSendRequest;
		/// <summary>
		/// The accessors lock on the same object as dgWebServiceResult, so both subscription lists
		/// share one lock. A handler sees every request that passes SendData's operation check, and
		/// it sees it after AddTask has already run.
		/// </summary>
		public event Delegate_OnSendRequest OnSendRequest
		{
			add
			{
				lock(this)
				{
					this.__OnSendRequest += value;
				}
			}
			remove
			{
				lock(this)
				{
					this.__OnSendRequest -= value;
				}
			}
		}
    
		/// <summary>
		/// Handler that OpenWebService attaches to ThreadWebService.dgThreadWebResult. It forwards
		/// each result unchanged to the dgWebServiceResult subscribers and does nothing when there
		/// are none. It runs on whatever thread the service raises its callback on.
		/// </summary>
		private void ThreadWebResult(bool InvokeResult, ArgsBase args)
		{
			if(this._dgWebServiceResult != null) 
			{
				this._dgWebServiceResult(InvokeResult, args);
			}
		}

		/// <summary>
		/// Null until OpenWebService runs, and null again after CloseWebService. SendData,
		/// SetWebServiceInfo and the subscribe call in OpenWebService all dereference it, so any
		/// Web_ call made while it is null throws NullReferenceException.
		/// </summary>
		ThreadWebService m_webService = null;
	
		#region 操作统一公共函数（增删改查）

        /// <summary>
        /// 查询函数（公用）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="FunctionKind"></param>
        /// <param name="CompressType"></param>
        /// <param name="SearchCondition"></param>
        public void Web_GetData(IntPtr FormHandle, emMainOperationFunction FunctionKind, emCompressType CompressType, string SearchCondition,string FunID)
		{
			// Paged and unpaged queries both go through GetData. This overload sends Page and
			// ShowRecord as 0 and copies the caller's FunID and search text into the request.
			ArgsBase args = new ArgsBase();
            // IntPtr.ToInt32 throws OverflowException when a handle value does not fit in 32 bits,
            // which can only happen in a 64-bit process; every Web_ method converts the handle the
            // same way.
            args.Hwnd = FormHandle.ToInt32();
			args.Page =0;
			args.ShowRecord=0;
            args.FunID = FunID;
            args.ValueString = SearchCondition;
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.GetData;
			args.CompressType  = CompressType;
			//UserInfo
            args.IsUserNameKind = Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserID"].ToString();
			SendData(args);
		}

		/// <summary>
		/// 查询函数（公用）
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="CompressType"></param>
		/// <param name="SearchCondition"></param>
        /// <param name="CurrPage"></param>
        /// <param name="PageRecord"></param>
		public void Web_GetData(IntPtr FormHandle, emMainOperationFunction FunctionKind, emCompressType CompressType, string SearchCondition,int CurrPage,int PageRecord,string FunID)
		{
            // Same request as the overload above except that Page and ShowRecord take the caller's
            // values; for example, CurrPage 2 with PageRecord 50 is sent as Page=2, ShowRecord=50
            // unchanged.
            ArgsBase args = new ArgsBase();
            args.Hwnd = FormHandle.ToInt32();
            args.Page = CurrPage;
            args.ShowRecord = PageRecord;
            args.ValueString = SearchCondition;
            args.FunID = FunID;
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetData;
            args.CompressType = CompressType;
			//UserInfo
            args.IsUserNameKind = Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserID"].ToString();
			SendData(args);
		}

		/// <summary>
		/// 获取整个F结构Data的函数（公用）
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_GetData(IntPtr FormHandle, emMainOperationFunction FunctionKind, ArgsBase args)
		{
            // This overload takes a caller-built ArgsBase and overwrites only the handle and
            // routing fields, so any Page, ShowRecord, FunID or ValueString the caller set is sent
            // unchanged. Compression is fixed to SharpZipLib, and IsUserNameKind is left as the
            // caller set it.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetData;
            args.CompressType = emCompressType.SharpZipLib;
			SendData(args);  
		}

        /// <summary>
        /// 根据一个F结构Data的函数（公用）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="FunctionKind"></param>
        /// <param name="args"></param>
        public void Web_GetOneData(IntPtr FormHandle, emMainOperationFunction FunctionKind, ArgsBase args)
        {
            // Differs from the ArgsBase overload of Web_GetData only in using the GetOneData
            // sub-operation and no compression. The caller's object is changed in place and
            // queued, so reusing it for a second call also changes the routing of the first.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetOneData;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		/// <summary>
		/// 按ID值读取ID及名称
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="KeyID"></param>
        public void Web_GetKeyValue(IntPtr FormHandle, int KeyID)
		{
			// The variable is typed as ArgsBase but holds a new SettingInfoArgs, so the cast that
			// sets KeyID always succeeds.
			ArgsBase args = new SettingInfoArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.SettingInfoManager;
			args.SubOperationFunction = emSubOperationFunction.GetSettingInfo;
			args.CompressType = emCompressType.None;
            ((SettingInfoArgs)args).KeyID = KeyID;
			SendData(args);
		}

        /// <summary>
        /// 获取所有的查询字段数据
        /// </summary>
        /// <param name="SQLItemID"></param>
        public void Web_GetSearchFields(IntPtr FormHandle, int SQLItemID)
        {
            // SearchManager requests carry only SQLItemID or SearchFieldID on a fresh SearchArgs;
            // this one asks for the list of search fields.
            ArgsBase args = new SearchArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.SearchManager;
            args.SubOperationFunction = emSubOperationFunction.GetSearchFields;
            args.CompressType = emCompressType.None;
            ((SearchArgs)args).SQLItemID = SQLItemID;
            SendData(args);
        }

        /// <summary>
        /// 获取字段的数据格式，控件，控件参数
        /// </summary>
        /// <param name="SearchFieldID"></param>
        public void Web_GetBaseInfoForSearch(IntPtr FormHandle, int SearchFieldID)
        {
            // Same SearchArgs pattern as Web_GetSearchFields, but keyed by SearchFieldID and
            // routed to GetBaseInfoForSearch.
            ArgsBase args = new SearchArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.SearchManager;
            args.SubOperationFunction = emSubOperationFunction.GetBaseInfoForSearch;
            args.CompressType = emCompressType.None;
            ((SearchArgs)args).SearchFieldID = SearchFieldID;
            SendData(args);
        }

        /// <summary>
        /// 获取字段内容列表
        /// </summary>
        /// <param name="SearchFieldID"></param>
        public void Web_GetOneFieldDataList(IntPtr FormHandle, int SearchFieldID)
        {
            // Shares the SearchFieldID key with Web_GetBaseInfoForSearch; only the sub-operation,
            // GetOneFieldListData, differs.
            ArgsBase args = new SearchArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.SearchManager;
            args.SubOperationFunction = emSubOperationFunction.GetOneFieldListData;
            args.CompressType = emCompressType.None;
            ((SearchArgs)args).SearchFieldID = SearchFieldID;
            SendData(args);
        }

        #endregion

		#region 组织架构管理

        /// <summary>
        /// 得到所有部门
        /// </summary>
        /// <param name="FormHandle"></param>
        public void Web_GetDeptList(IntPtr FormHandle, emCompressType CompressType, string ValueString)
        {
            // Unlike most requests in this file, the caller chooses the compression here.
            // DeptManager is not UserManager, so SendData stamps the current user's ID and card
            // onto the request.
            ArgsBase args = new ArgsBase();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.DeptManager;
            args.SubOperationFunction = emSubOperationFunction.GetDeptList;
            args.ValueString = ValueString;
            args.CompressType = CompressType;
            SendData(args);
        }

        /// <summary>
        /// 批量打印报表
        /// </summary>
        /// <param name="Handle"></param>
        /// <param name="args"></param>
        public void Web_ShowData(IntPtr Handle, ArgsBase args, emShowDataFunction ShowDataFunction)
        {
            // Compression is fixed to SharpZipLib, and the report variant travels in
            // ShowDataFunction under the ShowDataCommand main operation with the Execute
            // sub-operation.
            args.Hwnd = Handle.ToInt32();
            args.ShowDataFunction = ShowDataFunction;
            args.MainOperationFunction = emMainOperationFunction.ShowDataCommand;
            args.SubOperationFunction = emSubOperationFunction.Execute;
            args.CompressType = emCompressType.SharpZipLib;
            SendData(args);
        }

		#endregion
	
		#region 用户身份管理

		/// <summary>
		/// 得到用户身份列表信息
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="CompressType"></param>
		/// <param name="ValueString"></param>
		public void Web_GetIdentityList(IntPtr FormHandle, emCompressType CompressType, string ValueString)
		{
			// Same shape as Web_GetDeptList, routed to IdentityManager instead; the caller's
			// ValueString is passed through as the filter text.
			ArgsBase args = new ArgsBase();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.IdentityManager;
			args.SubOperationFunction = emSubOperationFunction.GetIdentityList;
            args.ValueString = ValueString;
			args.CompressType = CompressType;
			SendData(args);
		}

		#endregion

		#region 登录及权限管理

        /// <summary>
        /// 管理员和高级用户（专门是为密码修改关联到这主界面上而做代码修改的）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserCardID"></param>
        /// <param name="Pwd"></param>
        public void Web_CheckUserPwd(IntPtr FormHandle, string UserCardID, string Pwd)
        {
            // Every request in this region uses the UserManager main operation, so SendData never
            // overwrites the UserCardID and PassWord set here with the logged-in user's values.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.PassWord = Pwd;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.CheckUserPwd;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 检查用户工号是否已存在（用于新增时检查）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserCardID">新用户工号</param>
        /// <param name="CheckIdentity">是否包含此身份ID</param>
        public void Web_IsUserExisted(IntPtr FormHandle, string UserCardID, string CheckIdentity)
        {
            // The card number to check goes in UserCardID, and the identity to include goes in
            // ValueString, as the server side expects for IsUserExisted.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.ValueString = CheckIdentity;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.IsUserExisted;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserID"></param>
        public void Web_ResetPassword(IntPtr FormHandle, string UserID)
        {
            // Only UserID is filled in. Because the main operation is UserManager, SendData leaves
            // it as the target user's ID and does not replace it with the caller's own.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserID = UserID;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.ResetPassword;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 人事调动
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="DeptID"></param>
        /// <param name="UserIDList"></param>
        public void Web_UserMoveTo(IntPtr FormHandle, string DeptID, string UserIDList)
        {
            // DeptID names the destination department, and UserIDList is passed on as a single
            // string without being parsed here.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.DeptID = DeptID;
            args.UserIDList = UserIDList;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.UserMoveTo;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 无需验证取得用户信息
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserCardID"></param>
        public void Web_GetUserInfoByUserCardIDNoVerified(IntPtr FormHandle, string UserCardID)
        {
            // Carries only the card number. As with every UserManager request, SendData does not
            // stamp the current user's identity onto it.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.GetUserInfoByUserCardIDNoVerified;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		/// <summary>
		/// 开始导入用户照片信息
		/// </summary>
		/// <param name="dsExcel"></param>
		public void Web_ImportUserPhoto(IntPtr FormHandle, DataSet dsExcel)
		{
			// The DataSet is attached to the request as given; no rows are checked or reshaped
			// before queuing.
			UserArgs args = new UserArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.DsExcel = dsExcel;
			args.MainOperationFunction = emMainOperationFunction.UserManager;
			args.SubOperationFunction = emSubOperationFunction.ImportUserPhoto;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

      
        /// <summary>
        /// 通过部门ID获取在职的用户 u.FlagActive=1 and u.FlagLeave=0
        /// </summary>
        /// <param name="DeptID"></param>
        public void Web_GetWorkUserByDeptID(IntPtr FormHandle, string DeptID)
        {
            // Sets the department ID after the routing fields; the order makes no difference
            // because SendData only runs at the end.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.GetWorkUserByDeptID; //在职的用户
            args.CompressType = emCompressType.None;
            args.DeptID  = DeptID;
            SendData(args);
        }

        /// <summary>
        /// 保存身份信息
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="ds"></param>
        /// <param name="CheckedIdentityList"></param>
        public void Web_SaveUserIdentity(IntPtr FormHandle, DataSet ds, ArrayList CheckedIdentityList)
        {
            // ArrayList.ToArray returns a new object[], so changes to CheckedIdentityList after
            // this call do not alter the queued request. A null list throws NullReferenceException
            // here, before anything is queued.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.SaveUserIdentity;
            args.CompressType = emCompressType.None;
            args.DS = ds;
            args.IdentityIDInfoList = CheckedIdentityList.ToArray();
            SendData(args);
        }

        /// <summary>
        /// 判断是否有选择标准用户，否则不能继续设置
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="DeptID"></param>
        public void Web_CheckDeptIsUser(IntPtr FormHandle, string DeptID)
        {
            // Typed as ArgsBase but built as DeptArgs, so the cast that sets DeptID always
            // succeeds. DeptManager requests get the current user's identity stamped on by
            // SendData.
            ArgsBase args = new DeptArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.DeptManager;
            args.SubOperationFunction = emSubOperationFunction.CheckDeptIsUser;
            args.CompressType = emCompressType.None;
            ((DeptArgs)args).DeptID = DeptID;
            SendData(args);
        }

		#endregion

		#region 青龙一期操作统一公共函数

		/// <summary>
		/// 新增
		/// </summary>
		/// <param name="FormHandle">窗口句柄</param>
		public void Web_NewData(IntPtr FormHandle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
            // The generic create, update, delete and custom methods that follow share one pattern:
            // set the handle, main operation, a fixed sub-operation and no compression on the
            // caller's object, then queue it. Unless the main operation is UserManager or
            // IsNeedGetUserID is true, SendData also overwrites the object's UserID and
            // UserCardID.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.NewData;
            args.CompressType = emCompressType.None;
            SendData(args);
		}
		/// <summary>
		/// 修改
		/// </summary>
		/// <param name="FormHandle">窗口句柄</param>
		public void Web_UpdateData(IntPtr FormHandle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
            // Same pattern as Web_NewData with the UpdateData sub-operation. All data fields come
            // from the caller's args.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.UpdateData;
            args.CompressType = emCompressType.None;
            SendData(args);
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void  Web_DeleteData(IntPtr FormHandle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
            // Same pattern with the DeleteData sub-operation. What gets deleted is described
            // entirely by the caller's args.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.DeleteData;
            args.CompressType = emCompressType.None;
            SendData(args);
		}

		/// <summary>
		/// 自定义
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_CustomFunc(IntPtr FormHandle, emMainOperationFunction FunctionKind,ArgsBase args)
		{
            // CustomFunc and Custom1Func differ only in the sub-operation sent; what each does is
            // decided by the service handler for the chosen main operation.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.CustomFunc;
            args.CompressType = emCompressType.None;
            SendData(args);
		}


		/// <summary>
		/// 自定义1
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_Custom1Func(IntPtr FormHandle, emMainOperationFunction FunctionKind, ArgsBase args)
		{
            // Identical to Web_CustomFunc except for the Custom1Func sub-operation.
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.Custom1Func;
            args.CompressType = emCompressType.None;
            SendData(args);
		}
		#endregion

		#region 青龙一期标准业务

		/// <summary>
		/// 智能查询表头
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		/// <param name="CurrPage"></param>
		/// <param name="PageRecord"></param>
		public void Web_GetHeadData(IntPtr Handle, emMainOperationFunction FunctionKind, ArgsBase args, int CurrPage, int PageRecord)
		{
			// Paged header query: the caller's page number and page size overwrite whatever Page
			// and ShowRecord the args already held.
			args.Hwnd = Handle.ToInt32();
			args.Page = CurrPage;
			args.ShowRecord = PageRecord;
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.GetHeadData;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// Unpaged form of Web_GetHeadData that sends Page and ShowRecord as 0; any paging values
		/// already on args are discarded.
		/// </summary>
		public void Web_GetHeadData(IntPtr Handle, emMainOperationFunction FunctionKind, ArgsBase args)
		{
			args.Hwnd = Handle.ToInt32();
			args.Page = 0;
			args.ShowRecord = 0;
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.GetHeadData;
			args.CompressType = emCompressType.None;
			SendData(args);
		}
	
        /// <summary>
        /// 智能查询表体
        /// </summary>
        /// <param name="Handle"></param>
        /// <param name="args"></param>
        public void Web_GetBodyata_HB(IntPtr Handle, emMainOperationFunction FunctionKind, ArgsBase args, int CurrPage, int PageRecord)
        {
            // Body (detail) query routed as GetBodyData_HB, with paging taken from the arguments
            // in the same way as Web_GetHeadData.
            args.Hwnd = Handle.ToInt32();
            args.Page = CurrPage;
            args.ShowRecord = PageRecord;
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetBodyData_HB;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// Unpaged body query; like the header overload, it forces Page and ShowRecord to 0.
        /// </summary>
        public void Web_GetBodyata_HB(IntPtr Handle, emMainOperationFunction FunctionKind, ArgsBase args)
        {
            args.Hwnd = Handle.ToInt32();
            args.Page = 0;
            args.ShowRecord = 0;
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetBodyData_HB;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
		/// <summary>
		/// 根据一个ID获得表头信息
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="args"></param>
		public void Web_GetOneData_HB(IntPtr Handle, emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Single-record header lookup; the record key must already be on args, because this
			// method sets only routing fields.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.GetOneData_HB;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表头追加
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_HeadAppend(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// The header and body append, modify, delete and confirm methods below all follow this
			// shape and differ only in the sub-operation. Each one changes the caller's args in
			// place before queuing it.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.HeadAppend;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表体追加
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_BodyAppend(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Body append; the rows to add travel on the caller's args.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.BodyAppend;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表头修改
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_HeadModify(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Header modify; only the routing changes here, so the edited data must already be set
			// on args.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.HeadModify;
            args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		///表体修改
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_BodyModify(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Body modify; it mirrors Web_HeadModify with the BodyModify sub-operation.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.BodyModify;
            args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表头删除
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_HeadDelete(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Header delete; the keys to remove come from args.
			args.Hwnd = Handle.ToInt32();
            args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.HeadDelete;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表体的删除
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_BodyDelete(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Body delete; it mirrors Web_HeadDelete with the BodyDelete sub-operation.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.BodyDelete;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表头确认
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_HeadConfirm(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Header confirm; routed as HeadConfirm with no compression.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.HeadConfirm;
            args.CompressType = emCompressType.None;
			SendData(args);
		}

		/// <summary>
		/// 表体确认
		/// </summary>
		/// <param name="Handle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="args"></param>
		public void Web_BodyConfirm(IntPtr Handle,emMainOperationFunction FunctionKind, ArgsBase args)
		{
			// Body confirm; it mirrors Web_HeadConfirm with the BodyConfirm sub-operation.
			args.Hwnd = Handle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.BodyConfirm;
            args.CompressType = emCompressType.None;
			SendData(args);
		}

        /// <summary>
        /// 常用单据的取数
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="FunctionKind"></param>
        public void Web_ComMandGetData(IntPtr FormHandle, emMainOperationFunction FunctionKind)
        {
            // Sends an otherwise empty ArgsBase with the GetAdvTree sub-operation; only the main
            // operation tells the service which document type to load.
            ArgsBase args = new ArgsBase();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = FunctionKind;
            args.SubOperationFunction = emSubOperationFunction.GetAdvTree;
            args.CompressType  = emCompressType.None;
            SendData(args);
        }        

		#endregion

		#region 青龙一期标准业务自定义

		/// <summary>
		/// 根据身份ID查询身份信息
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="IdentityID"></param>
		public void Web_GetUserInfoByIdentityID(IntPtr FormHandle, string IdentityID)
		{
			// IdentityArgs is created and then cast back, so the cast that sets IdentityID always
			// succeeds.
			ArgsBase args = new IdentityArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.IdentityManager;
			args.SubOperationFunction = emSubOperationFunction.GetUserInfoByIdentityID;
			args.CompressType = emCompressType.None;
			((IdentityArgs)args).IdentityID = Convert.ToInt32(IdentityID);
			SendData(args);  
		}

		/// <summary>
		/// 查询用户IdentityInfo explorer管理器
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="userid"></param>
		public void Web_GetUserIdentityData(IntPtr FormHandle,emMainOperationFunction FunctionKind, string userid, string usercardid)
		{
			// The user ID travels in ValueString and the card number in UserCardID.
			ArgsBase args = new IdentityArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.GetUserIdentityData;
			args.ValueString = userid;
			// When FunctionKind is not UserManager and IsNeedGetUserID is false, SendData replaces
			// this UserCardID with the logged-in user's card, so the value set here only survives
			// for UserManager calls or when IsNeedGetUserID is true.
			args.UserCardID = usercardid;
			args.CompressType = emCompressType.None;
			SendData(args);  
		}

        /// <summary>
        /// 保存身份权限设置
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="ds"></param>
        /// <param name="list"></param>
        public void Web_SaveUserSetRight(IntPtr FormHandle, DataSet ds, ArrayList list)
        {
            // Like Web_SaveUserIdentity, it copies the list into a new object[] with ToArray, so a
            // null list throws here before anything is queued.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.DS = ds;
            args.UserIdentityList = list.ToArray();
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.SaveUserSetRight;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		/// <summary>
		/// 查询当前登录用户的权限信息
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		public void Web_UserPropedomGetData(IntPtr FormHandle, emMainOperationFunction FunctionKind)
		{
			// Carries no key of its own. Whether SendData stamps the current user's ID onto it
			// depends on the FunctionKind the caller passes.
			ArgsBase args = new UserArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction = emSubOperationFunction.UserPropedomGetData;
			args.CompressType = emCompressType.None;
			SendData(args);  
		}

        /// <summary>
        /// 工号验证
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserCardID"></param>
        public void Web_ValidationForUserCardID(IntPtr FormHandle, string UserCardID)
        {
            // Card number check under UserManager, so the card sent is the one given here rather
            // than the logged-in user's.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.ValidationForUserCardID;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
		#endregion

		#region FTP远程文件发布自动升级

		/// <summary>
		/// 开始更新程序
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="SystemName"></param>
        public void Web_BeginStartUpdate(IntPtr FormHandle, string SystemName)
		{
			// The begin step of an update uses the BeginUploadFile sub-operation; SystemName is
			// set through the FileArgs cast before the routing fields, which makes no difference
			// because nothing is sent until SendData.
			ArgsBase args = new FileArgs();
			((FileArgs)args).SystemName= SystemName;
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.AutoUpdateManager;
			args.SubOperationFunction = emSubOperationFunction.BeginUploadFile;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

        /// <summary>
        /// 更新完成确认
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="SystemName">系统名称</param>
        public void Web_BeginEndUpdate(IntPtr FormHandle, string SystemName)
		{
			// The matching end step uses EndUploadFile with the same SystemName field.
			ArgsBase args = new FileArgs();
            args.Hwnd = FormHandle.ToInt32();
            ((FileArgs)args).SystemName = SystemName;
			args.MainOperationFunction = emMainOperationFunction.AutoUpdateManager;
			args.SubOperationFunction = emSubOperationFunction.EndUploadFile;
			args.CompressType = emCompressType.None;
			SendData(args);
		}
		#endregion

		#region 统计报表获取基本查询信息
		/// <summary>
		/// 从数据库中获取报表查询条件
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="FunctionKind"></param>
		/// <param name="Conditions"></param>
		public void Web_GetBaseReportInfo(IntPtr FormHandle,emMainOperationFunction FunctionKind, emSubOperationFunction SunfunctionKind,string Conditions,string nOrderBy,string nFlag)
		{
			// The caller chooses both the main operation and the sub-operation, so this method can
			// reach any handler. Conditions goes into ValueString.
			ArgsBase args = new ArgsBase();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction =  SunfunctionKind;
			args.CompressType = emCompressType.None;
			args.ValueString = Conditions;
			// The order-by text goes into ValueString3 and the flag into ValueString2, not in
			// numeric order; the service must read them from these same slots.
			args.ValueString3 = nOrderBy;
			args.ValueString2 = nFlag;
			SendData(args);
		}

        /// <summary>
        /// 获取结存明细表
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="FunctionKind"></param>
        /// <param name="SunfunctionKind"></param>
        /// <param name="Conditions"></param>
        /// <param name="Kind">1--微型环境, 2--蓄电池系统--铅酸元件, 3--铅酸机组</param>
		public void Web_GetBaseRecodeReportInfo(IntPtr FormHandle,emMainOperationFunction FunctionKind, emSubOperationFunction SunfunctionKind,string Conditions,string Kind)
		{
			// The Kind code travels in ValueString1, next to the conditions in ValueString; the
			// documented values are 1, 2 and 3.
			ArgsBase args = new ArgsBase();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = FunctionKind;
			args.SubOperationFunction =  SunfunctionKind;
			args.CompressType = emCompressType.None;
			args.ValueString = Conditions;
			args.ValueString1 = Kind;
			SendData(args);
		}
		#endregion

        #region 获取子件ID最大序列号

        /// <summary>
        /// 获取子件ID最大序列号
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nMasterFileID">子件ID</param>
        public void Web_GetMasterFileMaxSerial(IntPtr FormHandle, int nMasterFileID)
        {
            // Uses MasterFileProcessArgs and its int part ID, routed to MasterFileProcess, to ask
            // for the highest step serial.
            MasterFileProcessArgs args = new MasterFileProcessArgs();
            args.m_nMasterFileID = nMasterFileID;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.MasterFileProcess;
            args.SubOperationFunction = emSubOperationFunction.GetMasterFileMaxSerial;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 获取子件工艺
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nMasterFileID">子件ID</param>
        public void Web_GetMasterFileProcess(IntPtr FormHandle, int nMasterFileID)
        {
            // Here the same part ID goes into MasterFileArgs.m_nID under the MasterFile main
            // operation, not into m_nMasterFileID.
            MasterFileArgs args = new MasterFileArgs();
            args.m_nID = nMasterFileID;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.MasterFile;
            args.SubOperationFunction = emSubOperationFunction.GetMasterFileProcess;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 删除子件工序
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nMasterFileID">子件ID</param>
        /// <param name="nSerial">工序号</param>
        public void Web_DeleteMasterFileProcess(IntPtr FormHandle, int nMasterFileID, int nSerial)
        {
            MasterFileProcessArgs args = new MasterFileProcessArgs();
            args.m_nMasterFileID = nMasterFileID;
            args.m_nProcessSerial = nSerial;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.MasterFileProcess;
            // Deleting a process step uses DeleteMasterFileProcess, and both the
            // part ID and the step serial must be set.
            args.SubOperationFunction = emSubOperationFunction.DeleteMasterFileProcess;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 删除作业单工序
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nWorkOrderID">作业单ID</param>
        /// <param name="nSerial">工序号</param>
        public void Web_DeleteWorkOrderProcess(IntPtr FormHandle, int nWorkOrderID, int nSerial)
        {
            WorkOrderProcessArgs args = new WorkOrderProcessArgs();
            args.m_nWorkOrderID = nWorkOrderID;
            args.m_nProcessSerial = nSerial;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.WorkOrderProcess;
            // Deleting a work-order step uses DeleteWorkOrderProcess, with both the work-order ID and the
            // serial set.
            args.SubOperationFunction = emSubOperationFunction.DeleteWorkOrderProcess;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		#endregion

		#region 青龙 交货单 - 生产
		/// <summary>
		/// 得到所有的标识符
		/// </summary>
		/// <param name="FormHandle"></param>
		public void Web_GetSignage(IntPtr FormHandle)
		{
			// A DeliveryOrderArgs is sent with no key set; only the PcGetSignage routing under
			// WorkOrderManager identifies the request.
			DeliveryOrderArgs args = new DeliveryOrderArgs();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
			args.SubOperationFunction = emSubOperationFunction.PcGetSignage;
			args.CompressType = emCompressType.None;
			SendData(args);  
		}

        /// <summary>
        /// 获取作业单生产数
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="sWorkOrderID"></param>
        public void Web_GetWorkOrderProduction(IntPtr FormHandle, string sWorkOrderID)
        {
            // The work order ID stays a string in m_sID and is not parsed.
            DeliveryOrderArgs args = new DeliveryOrderArgs();
            args.m_sID = sWorkOrderID;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            args.SubOperationFunction = emSubOperationFunction.PcGetWorkOrderProduction;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 获取作业单配料
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nWorkOrderID"></param>
        public void Web_PcGetWorkOrderMaterialCut(IntPtr FormHandle, int nWorkOrderID)
        {
			// Takes an int work order ID but sends it as text in the base m_sID field, so the
			// service receives, for example, "125" for 125.
			ArgsBase args = new ArgsBase();
			args.m_sID = nWorkOrderID.ToString();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
			args.SubOperationFunction = emSubOperationFunction.PcGetWorkOrderMaterialCut;
			args.CompressType = emCompressType.None;
			SendData(args);
        }

        /// <summary>
        /// 保存作业单配料（补开用）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="Args"></param>
        public void Web_PcSaveWorkOrderMaterialCut(IntPtr FormHandle, MaterialCutArgs Args)
        {
            // Typed args built by the caller; only the handle and routing are overwritten, and the
            // material rows must already be set on Args.
            Args.Hwnd = FormHandle.ToInt32();
            Args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            Args.SubOperationFunction = emSubOperationFunction.PcSaveWorkOrderMaterialCut;
            Args.CompressType = emCompressType.None;
            SendData(Args);
        }

        /// <summary>
        /// 保存作业单领料（补开用）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="Args"></param>
        public void Web_PcSaveWorkOrderMaterialOut(IntPtr FormHandle, MaterialOutArgs Args)
        {
            // Same pattern as Web_PcSaveWorkOrderMaterialCut with MaterialOutArgs and the
            // PcSaveWorkOrderMaterialOut sub-operation.
            Args.Hwnd = FormHandle.ToInt32();
            Args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            Args.SubOperationFunction = emSubOperationFunction.PcSaveWorkOrderMaterialOut;
            Args.CompressType = emCompressType.None;
            SendData(Args);
        }

        /// <summary>
        /// 获取作业单领料
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nWorkOrderID"></param>
        public void Web_PcGetWorkOrderMaterialOut(IntPtr FormHandle, int nWorkOrderID)
        {
            // Same int-to-string m_sID conversion as Web_PcGetWorkOrderMaterialCut, routed to
            // PcGetWorkOrderMaterialOut.
            ArgsBase args = new ArgsBase();
            args.m_sID = nWorkOrderID.ToString();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            args.SubOperationFunction = emSubOperationFunction.PcGetWorkOrderMaterialOut;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

        /// <summary>
        /// 保存作业单领料清单（补开领料清单）
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="Args"></param>
        public void Web_PcSaveWorkOrderMaterialPlan(IntPtr FormHandle, MaterialPlanArgs Args)
        {
            // Caller-built MaterialPlanArgs; this method changes routing fields only.
            Args.Hwnd = FormHandle.ToInt32();
            Args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            Args.SubOperationFunction = emSubOperationFunction.PcSaveWorkOrderMaterialPlan;
            Args.CompressType = emCompressType.None;
            SendData(Args);
        }

        /// <summary>
        /// 获取作业单领料清单
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nWorkOrderID"></param>
        public void Web_PcGetWorkOrderMaterialPlan(IntPtr FormHandle, int nWorkOrderID)
        {
            // Sends the work order ID as text in m_sID, like the other Get methods for work-order
            // material.
            ArgsBase args = new ArgsBase();
            args.m_sID = nWorkOrderID.ToString();
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
            args.SubOperationFunction = emSubOperationFunction.PcGetWorkOrderMaterialPlan;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		/// <summary>
		/// 获取作业单工艺清单
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="nWorkOrderID"></param>
		public void Web_GetWorkOrderProcess(IntPtr FormHandle, int nWorkOrderID)
		{
			// Loads the work order's process list through WorkOrderManager with the ID sent as
			// text.
			ArgsBase args = new ArgsBase();
			args.m_sID = nWorkOrderID.ToString();
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.WorkOrderManager;
			args.SubOperationFunction = emSubOperationFunction.GetWorkOrderProcess;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

        /// <summary>
        /// 获取作业单工序最大序列号
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="nWorkOrderID"></param>
        public void Web_GetWorkOrderMaxSerial(IntPtr FormHandle, int nWorkOrderID)
        {
            // Unlike Web_GetWorkOrderProcess, this sends the ID as an int in
            // WorkOrderProcessArgs.m_nWorkOrderID and routes to WorkOrderProcess.
            WorkOrderProcessArgs args = new WorkOrderProcessArgs();
            args.m_nWorkOrderID = nWorkOrderID;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.WorkOrderProcess;
            args.SubOperationFunction = emSubOperationFunction.GetWorkOrderMaxSerial;
            args.CompressType = emCompressType.None;
            SendData(args);
        }

		/// <summary>
		/// 获取交货单明细
		/// </summary>
		/// <param name="FormHandle"></param>
		/// <param name="sDeliveryID"></param>
		public void Web_GetDeliveryDetails(IntPtr FormHandle, string sDeliveryID)
		{
			// The delivery order ID is sent unparsed in m_sID under DeliveryOrderManager.
			DeliveryOrderArgs args = new DeliveryOrderArgs();
			args.m_sID = sDeliveryID;
			args.Hwnd = FormHandle.ToInt32();
			args.MainOperationFunction = emMainOperationFunction.DeliveryOrderManager;
			args.SubOperationFunction = emSubOperationFunction.PcGetDeliveryDetails;
			args.CompressType = emCompressType.None;
			SendData(args);
		}

        /// <summary>
        /// 获取交货单对账单
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="sDeliveryBillID"></param>
        public void Web_PcGetDeliveryReport(IntPtr FormHandle, string sDeliveryBillID)
        {
            // Uses DeliveryBillArgs but the same m_sID string key and the same
            // DeliveryOrderManager main operation as Web_GetDeliveryDetails.
            DeliveryBillArgs args = new DeliveryBillArgs();
            args.m_sID = sDeliveryBillID;
            args.Hwnd = FormHandle.ToInt32();
            args.MainOperationFunction = emMainOperationFunction.DeliveryOrderManager;
            args.SubOperationFunction = emSubOperationFunction.PcGetDeliveryReport;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
		#endregion

        #region 其它操作

        /// <summary>
        /// 人员登录，自动更新本地用户信息文件
        /// </summary>
        /// <param name="FormHandle"></param>
        /// <param name="UserCardID"></param>
        /// <param name="Password"></param>
        public void Web_Login(IntPtr FormHandle, string UserCardID, string Password,string strSqlValues)
        {
            // Login runs as VerifyPassword under UserManager, so SendData skips the identity stamp
            // and does not need m_mySelfStatus to hold a logged-in user yet. strSqlValues is
            // passed through in ValueString.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.PassWord = Password;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.VerifyPassword;
            args.CompressType = emCompressType.None;
            args.ValueString = strSqlValues;
            SendData(args);
        }

        /// <summary>
        /// 修改密码(考虑到这个是最常用的一个操作，所以将此功能抽出并略写一行代码)
        /// </summary>
        /// <param name="FormHandle">窗体句柄</param>
        /// <param name="UserCardID">用户工号</param>
        /// <param name="NewPassword">新密码</param>
        public void Web_ChangePassword(IntPtr FormHandle, string UserCardID, string Password, string NewPassword)
        {
            // Sends the current and the new password together, and SendData keeps the caller's
            // card number because the main operation is UserManager.
            UserArgs args = new UserArgs();
            args.Hwnd = FormHandle.ToInt32();
            args.UserCardID = UserCardID;
            args.PassWord = Password;
            args.NewPassWord = NewPassword;
            args.MainOperationFunction = emMainOperationFunction.UserManager;
            args.SubOperationFunction = emSubOperationFunction.ChangePassword;
            args.CompressType = emCompressType.None;
            SendData(args);
        }
        #endregion


		/// <summary>
		/// 发送请求
		/// </summary>
		/// <param name="args">请求WEB服务的参数</param>
		private bool SendData(ArgsBase args)
		{
            // A request whose main operation or sub-operation is None is dropped: nothing is
            // queued, OnSendRequest is not raised and false is returned. Every caller here ignores
            // the result, so a dropped request gives no visible sign.
            if (args.MainOperationFunction == emMainOperationFunction.None ||
                args.SubOperationFunction == emSubOperationFunction.None)
            {
                return false;
            }
			// All three conditions must hold for the stamp: the sub-operation is not
			// VerifyPassword, the main operation is not UserManager, and IsNeedGetUserID is false.
			// For example, a DeptManager request with IsNeedGetUserID false is stamped, while any
			// UserManager request keeps the IDs it was given.
			if (args.SubOperationFunction != emSubOperationFunction.VerifyPassword 
                && args.MainOperationFunction != emMainOperationFunction.UserManager
                && args.IsNeedGetUserID == false)
			{
                // Overwrites any UserID and UserCardID the caller set with the logged-in user's
                // values from Manager.m_mySelfStatus.
                args.UserID = Manager.m_mySelfStatus.UserID;//重要！！不可忽略
				args.UserCardID = Manager.m_mySelfStatus.UserCard;
			}
			// Queues the request on the service. This is where a call made before OpenWebService,
			// or after CloseWebService, throws because m_webService is null.
			this.m_webService.AddTask(args);
            // OnSendRequest handlers run on the calling thread after the task is queued, so the
            // reply may in principle arrive before they finish.
            if (this.__OnSendRequest != null)
            {
                this.__OnSendRequest(args);
            }
            return true;
		}

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <returns></returns>
		public bool OpenWebService()
		{
            // Creates the service and subscribes ThreadWebResult only on the first open. Later
            // calls reuse the same instance without adding a second subscription, but they still
            // read the configuration again and call Start again.
            if (m_webService == null)
            {
                m_webService = new ThreadWebService();
                // This subscription is the only link that routes service results to
                // dgWebServiceResult handlers; Dispose removes it.
                m_webService.dgThreadWebResult += new ThreadWebResult(this.ThreadWebResult);
            }

            structWebserviceInfo webInfo = new structWebserviceInfo();
            // Each setting is read from the Common.Xml.Config store by key; a missing key leaves
            // that field as whatever GetKeyValue returns for it.
            webInfo.ServiceUrl = Common.Xml.Config.GetKeyValue("WebServiceURL");
            // A missing IsUseAgent key is treated as an empty string, so the proxy is used only
            // when the value equals "true" ignoring case, for example "True" or "TRUE".
            webInfo.IsUseProxy = (Common.Xml.Config.GetKeyValue("IsUseAgent") ?? "").ToLower() == "true";
            webInfo.UserName = Common.Xml.Config.GetKeyValue("AgentUserName");
            webInfo.Password = Common.Xml.Config.GetKeyValue("AgentPassword");
            webInfo.UpdateUrl = Common.Xml.Config.GetKeyValue("UpdateUrl");
            webInfo.SocketIP = Common.Xml.Config.GetKeyValue("SocketIP");
            webInfo.SocketPort = Common.Xml.Config.GetKeyValue("SocketPort");
            // Returns whatever Start reports. The service instance stays assigned even when Start
            // returns false, so later calls reuse it.
            return this.m_webService.Start(webInfo);
		}

		/// <summary>
		/// Passes new connection settings straight to the running service. It needs OpenWebService
		/// to have run first, since m_webService is dereferenced here.
		/// </summary>
		public bool SetWebServiceInfo(structWebserviceInfo webInfo)
		{
			return this.m_webService.SetWebServiceInfo(webInfo);
		}

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void CloseWebService()
        {
            // Calling this twice is harmless: the second call finds the field null and does
            // nothing.
            if (this.m_webService != null)
            {
                this.m_webService.Stop();
                // Clearing the field makes the next OpenWebService build a fresh service and
                // subscribe to it again.
                this.m_webService = null;
            }
        }

        /// <summary>
        /// IDispose释放内存
        /// </summary>
        public void Dispose()
        {
            // Removes the result subscription before stopping the service. Removing a new delegate
            // works because delegates compare equal when their target and method match.
            if (this.m_webService != null)
            {
                this.m_webService.dgThreadWebResult -= new ThreadWebResult(this.ThreadWebResult);
            }
            // Stops and clears the service. Events subscribed on this object stay attached, so a
            // later OpenWebService would deliver results to them again.
            CloseWebService();
        }
    }
}
