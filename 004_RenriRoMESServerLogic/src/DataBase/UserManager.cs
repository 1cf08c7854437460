/*
 * Manages user accounts in the WorkUser table: several login and password checks, photo storage,
 * list and detail queries, bulk import from a spreadsheet DataSet, identity and degree assignment,
 * and moving users between departments. Each public method reads its input from the shared Args
 * object, mostly cast to UserArgs. It builds SQL text with values escaped by SqlText or
 * SqlTextList, runs it through SqlDB, and reports back through Args.ReturnMsg, Args.OperatorResult
 * and fields on UserArgs. The login-style methods first run the forbid, black-list and undergo
 * status checks in that order and stop at the first call that fails. The protected Before/After
 * overrides only return SQL text or append statements to the list they are given; they do not
 * execute them.
 */
#region namespace
using System;
using System.Data ;
using System.IO;
using System.Collections  ;
using Common.DataBase;
using System.Data.SqlClient;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Logic.Pub;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

#endregion

namespace RenriRo.MES.Server.Logic.DataBase
{
	/// <summary>
	///  提供用戶操作的相關方法
	/// </summary>
	public class UserManager:DataTableBase
	{
		/// <summary>
		/// Prefix placed before each relative path read from the spreadsheet in ImportUserPhoto to
		/// form the file path that is checked on disk.
		/// </summary>
		private string WebPath=string.Empty;
		/// <summary>
		/// Methods below cast Args to UserArgs; such a cast throws InvalidCastException if the
		/// object is of another type.
		/// </summary>
		public UserManager(DataObject sqlDB,ref ArgsBase argsBase): base(sqlDB,ref argsBase){}
		public UserManager(){}

		#region SqlText
		/// <summary>
		/// 將值中的單引號轉義，用於SQL字串常量
		/// </summary>
		private static string SqlText(object value)
		{
			// Null and DBNull both give an empty string, so a missing value becomes '' inside the
			// quotes rather than the text of the object.
			if(value==null || value==DBNull.Value)
				return string.Empty;
			// Doubling each single quote keeps the value inside one SQL string literal: it's
			// becomes it''s, which the server reads back as it's.
			return value.ToString().Replace("'","''");
		}

		/// <summary>
		/// 將逗號分隔的值列表轉為SQL字串常量列表，用於IN子句
		/// </summary>
		private static string SqlTextList(object values)
		{
			if(values==null || values==DBNull.Value)
				return string.Empty;
			// Splits on commas only; spaces and any quotes the caller put around items are removed
			// per item below.
			string[] items=values.ToString().Split(',');
			for(int i=0;i<items.Length;i++)
			{
				// Spaces are trimmed first, then surrounding quotes, then the item is escaped and
				// re-quoted; for input 1, '2',3 the items become '1','2','3', and an empty item
				// becomes ''.
				items[i]="'"+SqlText(items[i].Trim().Trim('\''))+"'";
			}
			// The joined text is meant to sit inside IN ( ... ); null input returns an empty
			// string instead.
			return string.Join(",",items);
		}
		#endregion

		/// <summary>
		/// Login for the main client: after the status checks it matches the card id and the MD5
		/// hash of the typed password, then loads four tables in one SetData call. False comes back
		/// only when a status check cannot run or blocks, or SetData fails. A wrong password or a
		/// failed first query sets ReturnMsg and returns true without setting OperatorResult, so
		/// success is told apart by OperatorResult and the loaded tables.
		/// </summary>
		public bool VerifyPassword()
		{
			//驗證密碼
			//首先檢查用戶是否禁用
			bool bool_IsUserForbid=false;
			bool bool_IsUserUnderGo=false;
			bool bool_IsUserBlack=false;
			// Each check returns false when it could not run, and that ends the login at once; the
			// ref flags are read only after all three calls have succeeded.
			if (!this.Check_IsUserForbid(((UserArgs)this.Args).UserCardID,ref bool_IsUserForbid))
			{
				return  false;
			}

			//檢查用戶狀態
			if (!this.Check_IsUserBlack(((UserArgs)this.Args).UserCardID,ref bool_IsUserBlack))
			{
				return  false;
			}

			if (!this.Check_IsUserUndergo(((UserArgs)this.Args).UserCardID,ref bool_IsUserUnderGo))
			{
				return  false;
			}

			// Either flag set blocks the login with the no-permission message before any password
			// query runs.
			if (bool_IsUserForbid || bool_IsUserUnderGo)
			{
				//表示用户的状态异常(比如用户禁用或者离岗,不能登录系统)
				Args.ReturnMsg="您無使用該系統的權限！";
				return  false;
			}

			// The password column holds an MD5 hash, so the typed password is hashed the same way
			// and compared as text; only the card id is escaped because the hash is produced here
			// rather than taken from input.
			string SQLStatement=string.Format("SELECT UserID FROM WorkUser WHERE UserCardID='{0}' AND PassWord='{1}'",SqlText(((UserArgs) this.Args).UserCardID),Common.Data.Encrypt.MD5.MD5EncryptString(((UserArgs)this.Args).PassWord));
			DataSet result=new DataSet();
			if(this.SqlDB.ExecuteReturnDS(SQLStatement, ref result))
			{
				// A row means both card id and hash matched; zero rows means either one is wrong.
				if(result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
				{
					string[] sqls=new string[4];
					// Table UserInfo: the user row with its department name; the left join keeps
					// the user even when DeptID has no DeptInfo row, leaving DeptName null.
					sqls[0]=string.Format("SELECT a.userid,a.usercardid,a.username,a.password,a.deptid,a.forbid,b.DeptName,a.degree FROM WorkUser a left join DeptInfo b on a.DeptID = b.DeptID where a.UserCardID = '{0}'",SqlText(((UserArgs)this.Args).UserCardID));
					// Table UserPropedomAndInfo: menu functions reached through user, identity and
					// function links, limited to IsInterface='1' and ordered by MenuSeq then
					// funid; distinct drops repeats when two identities grant the same function.
					sqls[1]=string.Format("SELECT distinct d.funid,e.funname,e.LastFunctionID, e.IsInterface,a.userCardID,e.MenuSeq,e.funkind,e.remark,a.UserID FROM WorkUser a, WorkUserIdentity b, BaseIdentityInfo c, IdentityFunInfo d, BaseFunInfo e WHERE a.UserID = b.UserID AND b.IdentityID = c.IdentityID AND c.IdentityID = d.IdentityID AND d.FunID = e.FunID AND a.UserCardID = '{0}' AND IsInterface='1'Order by e.MenuSeq,d.funid ",SqlText(((UserArgs)this.Args).UserCardID));
					// Table FunFormInfo: form and control rows for every function any of the
					// user's identities grant, keyed by the UserID the credential query just
					// returned rather than by card id.
					sqls[2]=string.Format("SELECT FunID,FormName,ControlName FROM funforminfo WHERE funid IN ( SELECT distinct ifi.funid FROM WorkUserIdentity ui,identityfuninfo ifi WHERE ui.identityid=ifi.identityid AND ui.UserID='{0}') ORDER BY FunID",result.Tables[0].Rows[0]["UserID"].ToString());
					//AssetUserInfo
					sqls[3]="Select Wu.UserID,Wu.UserCardID,Wu.Password from WorkUser wu Inner join ( Select UserID from WorkUserIdentity where IdentityID in(Select IdentityID from dbo.IdentityFunInfo where FunID='007018')) a on a.UserID=Wu.UserID where Wu.Forbid=0 ";
					// The four table names pair with the four statements by position, so
					// reordering one array requires reordering the other.
					if(this.SetData(sqls,new string[] {"UserInfo","UserPropedomAndInfo","FunFormInfo","AssetUserInfo" }))
					{
						Args.OperatorResult=true;
					}
					else
					{
						Args.OperatorResult=false;
					}
					return Args.OperatorResult;
				}
				else
				{
					Args.ReturnMsg="用戶名或密碼不正確!";
					return  true;
				}
			}
			// Reached only when the credential query itself failed; the database error text
			// becomes the message.
			Args.ReturnMsg=this.SqlDB.ErrMsg ;
			return  true;
		}
		public bool ImportImages()  //導入用戶用像
		{
			try
			{
				DataSet objDataSet=new DataSet();
				// Holds the UserID found for the card, not the card itself; staying 0 means no
				// user was found.
				int nUserCardID=0;
				if(this.SqlDB.ExecuteReturnDS(string.Format("select Userid from workuser where usercardid='{0}'",SqlText(((UserArgs)this.Args).UserCardID)),ref objDataSet))
				{

					if(objDataSet!=null&&objDataSet.Tables.Count>0 &&objDataSet.Tables[0].Rows.Count >0)
					{
						// Convert.ToInt32 throws on a non-numeric id, and the catch below turns
						// that into a failure result.
						nUserCardID=Convert.ToInt32(objDataSet.Tables[0].Rows[0][0].ToString());
					}
				}
				// Zero or below covers both no matching row and a failed lookup query.
				if(nUserCardID <1)
				{
					Args.ReturnMsg=string.Format("沒有找到這個用戶{0}",((UserArgs) this.Args).UserCardID);
					return false;
				}
				string SQLStatement=string.Empty;
				// Choosing update or insert means a user who already has a workuser image row gets
				// it overwritten instead of gaining a second one; the id is numeric here, so it is
				// concatenated without escaping.
				if(this.CheckRecordExists(this.SqlDB," rimages where imageid='" +nUserCardID +"' and typename='workuser'"))
				{
					SQLStatement=String.Format("UPDATE rimages SET images=@Photo,remark = '{2}' WHERE imageid='{0}' and typeName='{1}' ",nUserCardID ,"workuser" ,"");
				}
				else
				{
					SQLStatement=string.Format("insert into rimages (imageid,images,typename,remark) values ('{0}',@Photo,'{1}','{2}')",nUserCardID,"workuser","");
				}
		
				SqlConnection con = new SqlConnection(this.SqlDB.ConnectionString);
				con.Open();
				SqlCommand cmd = new SqlCommand(SQLStatement, con);	 
				cmd.CommandText = SQLStatement;
				cmd.Connection=con;
				// The parameter size is the photo's byte length; a null Args.Photo throws on
				// Length and ends in the catch.
				cmd.Parameters.Add("@Photo",System.Data.SqlDbType.Image,Args.Photo.Length);
				cmd.Parameters["@Photo"].Value=Args.Photo ;
				cmd.ExecuteNonQuery();
				// After the write, the reply carries both the card id and the resolved UserID.
				Args.UserCardID=((UserArgs)Args).UserCardID ;
				Args.UserID=nUserCardID.ToString();
				if (con!=null)
					con.Close();
				Args.OperatorResult=true;
				return true;
			}
			catch(Exception)
			{
				string error=GetDataBaseExcuteErrorDescription();
				this.Args.ReturnMsg= error;
				return false;
			}
		}

		#region GetOneUserInfo method
		/// <summary>
		/// 根據UseCardID和Password 獲取用戶信息
		/// </summary>
		/// <returns>True 獲取成功 False 獲取失敗 </returns> 
		public bool GetOneUserInfo()
		{
			// Matches NewUserCardID, not UserCardID, with the hashed PassWord and hands the
			// single-column query to SetData; whether a row matched is read from the data SetData
			// stores.
			try
			{
				//處理數據
				string SQLStatement =string.Empty;
				//找用戶名及密碼

				SQLStatement=string.Format ("SELECT UserID FROM WorkUser WHERE UserCardID='{0}' AND PassWord='{1}'",SqlText(((UserArgs) this.Args).NewUserCardID),Common.Data.Encrypt.MD5.MD5EncryptString(((UserArgs)this.Args).PassWord));
				return this.SetData(SQLStatement);
			}
			catch(Exception ex)
			{
				Args.ReturnMsg= this.GetExceptionDescription(ex);
				return false ;
			}
		}
		#endregion

		#region ChangePassword
		/// <summary>
		/// 修改用戶密碼
		/// </summary>
		/// <returns></returns>
		public bool ChangePassword()
		{
			// The old credentials are checked first with UserCardID and the hash of the current
			// PassWord; the update runs only when that query returns a row.
			string SQLStatement=string.Format("SELECT UserID FROM WorkUser WHERE UserCardID='{0}' AND PassWord='{1}'",SqlText(((UserArgs) this.Args).UserCardID),Common.Data.Encrypt.MD5.MD5EncryptString(((UserArgs)this.Args).PassWord));
			DataSet result=new DataSet();
			if(!this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
			{
				this.Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
				return  false;
			}
			if(result!=null&&result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
			{
				// The new password is hashed the same way as at login, so later credential checks
				// compare against this value; the update is keyed by card id, so every WorkUser
				// row with that card receives it.
				SQLStatement=string.Format("UPDATE WorkUser SET PassWord=N'{0}' WHERE UserCardID=N'{1}'",Common.Data.Encrypt.MD5.MD5EncryptString(((UserArgs)this.Args).NewPassWord),SqlText(((UserArgs)this.Args).UserCardID));
				if(!this.SqlDB.Execute(SQLStatement))
				{
					Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
					return  false;
				}
				Args.OperatorResult=true;
				return  true;
			}
			// The query ran but matched no row, meaning a wrong card or a wrong current password.
			this.Args.ReturnMsg="用戶卡號或密碼不正確，請重輸！";
			return  false;

		}



		#endregion

		#region 工序終端-用戶登錄
		/// <summary>
		/// 工序終端-用戶登錄
		/// </summary>
		/// <returns></returns>
		public bool TerminalUserLogin()
		{
			//首先檢查用戶是否禁用
			bool bool_IsUserForbid=false;
			// Login for a process terminal: the same three status checks, then a lookup that
			// requires the user to hold TerminalFunID through one of their identities. Once the
			// checks pass, the method returns true whatever the lookup finds. Success is carried
			// by UserArgs.IsLogined, and UserID, UserName and ShiftList are filled only when a row
			// is found.
			bool bool_IsUserUnderGo=false;
			bool bool_IsUserBlack=false;
			if (!this.Check_IsUserForbid(((UserArgs)this.Args).UserCardID,ref bool_IsUserForbid))
			{
				return  false;
			}

			//檢查用戶狀態
			if (!this.Check_IsUserBlack(((UserArgs)this.Args).UserCardID,ref bool_IsUserBlack))
			{
				return  false;
			}

			if (!this.Check_IsUserUndergo(((UserArgs)this.Args).UserCardID,ref bool_IsUserUnderGo))
			{
				return  false;
			}

			if (bool_IsUserForbid ||  bool_IsUserUnderGo)
			{
				//表示用户的状态异常(比如用户禁用或者离岗,不能登录系统)
				Args.ReturnMsg="您無使用該系統的權限！";
				return  false;
			}

			// The join also takes SettingInfo key 3628 so ShiftList comes back in the same row;
			// without that settings row the join yields nothing and the login reads as missing
			// permission.
			string SQLStatement=string.Format("SELECT wu.userid,wu.username,si.KeyValue ShiftList FROM workuser wu,workuseridentity ui,identityfuninfo ifi ,SettingInfo si WHERE wu.userid=ui.userid AND ui.identityid=ifi.identityid AND ifi.funid='{0}' AND usercardid='{1}' AND si.KeyID=3628 ",SqlText(((UserArgs) this.Args).TerminalFunID),SqlText(((UserArgs) this.Args).UserCardID));
			// OperatorResult is set and IsLogined reset before the query, so a failed or empty
			// lookup still reports a completed call with IsLogined false.
			this.Args.OperatorResult=true;
			((UserArgs) this.Args).IsLogined=false;
			DataSet result=new DataSet();
			try
			{
				if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					if(result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
					{
						((UserArgs) this.Args).IsLogined=true;
						((UserArgs) this.Args).UserID=result.Tables[0].Rows[0]["UserID"].ToString ();
						((UserArgs) this.Args).UserName=result.Tables[0].Rows[0]["UserName"].ToString ();		
						((UserArgs) this.Args).ShiftList=result.Tables[0].Rows[0]["ShiftList"].ToString ();		
					}
					else
					{
						// No row: the card is unknown, lacks the terminal function, or the
						// settings row is absent.
						this.Args.ReturnMsg=string.Format("工卡號 {0} 不存在 或 沒有權限!",((UserArgs) this.Args).UserCardID);
					}
				}
				else
				{
					this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
				}
			}
			finally
			{
				// Clearing and disposing in finally is possible because the needed values were
				// already copied into UserArgs as strings.
				result.Clear();
				result.Dispose();
			}
			return true;
		}
		#endregion

		#region 取得中三款一致性工具的功能編號
		/// <summary>
		/// 取得用戶的功能編號
		/// </summary>
		/// <param name="sqlmade"></param>
		/// <returns></returns>
		private bool GetMC3000FunIDs(ref string sqlmade)
		{
			// Collects the ids of kind-3 functions with IsInterface above zero granted to
			// UserArgs.UserID and stores them in FunIDList. On success sqlmade receives the same
			// query text so the caller can load it again as a table. No rows, a failed query or an
			// exception all return false with sqlmade unchanged.
			string SQLStatement=string.Format("SELECT bfi.funid,bfi.funname,bfi.FunKind, bfi.IsInterface,bfi.remark  FROM BaseFunInfo bfi, workuseridentity wui,identityfuninfo ifi WHERE bfi.FunID=ifi.FunID AND  wui.identityid=ifi.identityid AND wui.userid='{0}' AND bfi.funkind=3 and bfi.isinterface>0",SqlText(((UserArgs)this.Args).UserID));
			DataSet result=new DataSet();
			try
			{
				if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					if(result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
					{
						this.Args.OperatorResult=true;
						((UserArgs) this.Args).FunIDList=new ArrayList ();
						foreach(DataRow dr in result.Tables[0].Rows)
						{
							((UserArgs) this.Args).FunIDList.Add(dr["FunID"].ToString());
						}
						sqlmade=SQLStatement;
						return true;
					}
					else
					{
						this.Args.ReturnMsg=string.Format("工號:{0} 沒有權限!",((UserArgs) this.Args).UserCardID);
					}
				}
			}
			catch(Exception ex)
			{
				this.Args.ReturnMsg = this.GetExceptionDescription(ex);
			}
			finally
			{
				result.Clear();
				result.Dispose();
			}
			return false;
		}
		#endregion

		#region 驗證工號是否已錄入
        /// <summary>
        /// Tests whether a card id is still free. OperatorResult is the reverse of existence: false
        /// when WorkUser already has the card, true when it does not. The return value is true
        /// whenever the query ran and produced a table, and false when it failed, with no message,
        /// or threw.
        /// </summary>
        public bool ValidationForUserCardID()
        {
            try
            {
                //判断是否有存在該工號
                string SQLStatement = string.Format("SELECT UserID,UserName FROM WorkUser WHERE UserCardID='{0}'",SqlText(((UserArgs)this.Args).UserCardID));
                DataSet result = new DataSet();
                try
                {
                    if (this.SqlDB.ExecuteReturnDS(SQLStatement, ref result) && result.Tables.Count>0)
                    {
                        if (result.Tables[0].Rows.Count > 0)
                        {
                            this.Args.OperatorResult = false;
                            return true;
                        }
                        else
                        {
                            this.Args.OperatorResult = true;
                            return true;
                        }
                    }
                }
                finally
                {
                    result.Clear();
                    result.Dispose();
                }
            }
            catch (Exception ex)
            {
                // On an exception the card is reported as not free along with the error text.
                this.Args.OperatorResult = false ;
                this.Args.ReturnMsg ="獲取人員ID失敗!\r\n錯誤信息:"+ ex.Message;          
            }
            return false;
        }
		#endregion

		#region 登入作業中心
		/// <summary>
		/// 登入作業中心
		/// </summary>
		/// <returns></returns>
		public bool MC3000UserLogin()
		{
			//用戶和密碼輸入都沒有問題！進行登錄驗證
			//首先檢查用戶是否禁用
			bool bool_IsUserForbid=false;
			// Login for the operation center: status checks, then a credential match in which the
			// typed name may be either the card id or the user name. On a match it fetches the
			// function ids and loads two tables, fun and user, and returns true.
			bool bool_IsUserUnderGo=false;
			bool bool_IsUserBlack=false;
			if (!this.Check_IsUserForbid(((UserArgs)this.Args).UserCardID,ref bool_IsUserForbid))
			{
				return  false;
			}

			//檢查用戶狀態
			if (!this.Check_IsUserBlack(((UserArgs)this.Args).UserCardID,ref bool_IsUserBlack))
			{
				return  false;
			}

			if (!this.Check_IsUserUndergo(((UserArgs)this.Args).UserCardID,ref bool_IsUserUnderGo))
			{
				return  false;
			}

			if (bool_IsUserForbid ||  bool_IsUserUnderGo)
			{
				//表示用户的状态异常(比如用户禁用或者离岗,不能登录系统)
				Args.ReturnMsg="您無使用該系統的權限！";
				return  false;
			}

            // Both {0} placeholders take the same escaped text, so one input is compared with
            // UserCardID and with username; if one user's card id equals another user's name, both
            // rows match and only the first is used below.
            string SQLStatement = string.Format("SELECT a.userid,a.usercardid,a.username,a.degree, b.DeptName FROM WorkUser a left join DeptInfo b on a.DeptID = b.DeptID where (a.UserCardID = '{0}' or a.username= '{0}') AND password=N'{1}'", SqlText(((UserArgs)this.Args).UserCardID), Common.Data.Encrypt.MD5.MD5EncryptString(((UserArgs)this.Args).PassWord));
			DataSet result=new DataSet();
			try
			{
				if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					if(result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
					{
						((UserArgs) this.Args).UserID=result.Tables[0].Rows[0]["UserID"].ToString ();
						((UserArgs) this.Args).UserName=result.Tables[0].Rows[0]["UserName"].ToString ();
						//當驗證成功後,獲取當前用戶的功能編號
						string strSql="";
						// When no qualifying function ids are found, strSql stays empty and UserID
						// is blanked, while the user row is still loaded below.
						if(!this.GetMC3000FunIDs(ref strSql))
							((UserArgs) this.Args).UserID="";
						string[] tblName=new string[2];
						string[] strSqls=new string[2];
						// The tables pair by position: fun gets the function query and user gets
						// the credential query run a second time.
						strSqls[0]=strSql;
						strSqls[1]=SQLStatement;
						tblName[0]="fun";
						tblName[1]="user";
						this.SetData(strSqls,tblName);
						return  true;
					}
					else
					{
						((UserArgs) this.Args).UserID="";						
						this.Args.ReturnMsg="用戶名或密碼錯誤！";

					}
				}
			}
			catch(Exception ex)
			{
				this.Args.ReturnMsg = this.GetExceptionDescription(ex);
			}
			finally
			{
				result.Clear();
				result.Dispose();
			}
			return  false;
		}
		#endregion

		#region 檢查某個用戶是否有某個功能號
		/// <summary>
		/// 檢查某個用戶是否有某個功能號
		/// </summary>
		/// <param name="UserID"></param>
		/// <param name="FunID"></param>
		/// <returns></returns>
		public bool CheckUserHaveRight(string UserID,string FunID)
		{
			// True only when the query runs and at least one identity of UserID grants FunID; a
			// failed query and no match both give false, and nothing is written to Args. There is
			// no catch, so an exception reaches the caller after the cleanup in finally.
			string SQLStatement=string.Format("SELECT * FROM workuseridentity wui,identityfuninfo ifi WHERE wui.identityid=ifi.identityid AND ifi.funid='{0}' AND wui.userid='{1}'",SqlText(FunID),SqlText(UserID));
			DataSet result=new DataSet();
			try
			{
				if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					if(result.Tables.Count>0&&result.Tables[0].Rows.Count>0)
					{
						return  true;
					}
				}
			}
			finally
			{
				result.Clear();
				result.Dispose();
			}
			return  false;

		}
		#endregion

		#region
		/// <summary>
		/// 根據工卡號獲取用戶編號
		/// </summary>
		/// <returns></returns>
		public bool GetUserIDByUserCardID()
		{
			// Looks up NewUserCardID and copies the first row's UserID and UserName into UserArgs
			// with OperatorResult true. An unknown card sets a not-found message; a failed query
			// returns false without a message.
			try
			{
				//判断是否有存在該工號
				string SQLStatement = string.Format("SELECT UserID,UserName FROM WorkUser WHERE UserCardID='{0}'",SqlText(((UserArgs)this.Args).NewUserCardID));
				DataSet result = new DataSet();
				try
				{
					if (this.SqlDB.ExecuteReturnDS(SQLStatement, ref result) && result.Tables.Count>0)
					{
						if (result.Tables[0].Rows.Count > 0)
						{
							((UserArgs) this.Args).UserID=result.Tables[0].Rows[0]["UserID"].ToString();
							((UserArgs) this.Args).UserName=result.Tables[0].Rows[0]["UserName"].ToString();	
							((UserArgs) this.Args).ReturnData=result;
							Args.OperatorResult=true;
							return true;
						}
						else
						{
							this.Args.ReturnMsg = string.Format("工卡為 {0} 不存在!",this.Args.UserCardID);
						}
					}
				}
				finally
				{
					result.Clear();
					result.Dispose();
				}
			}
			catch (Exception ex)
			{
				this.Args.ReturnMsg ="獲取人員ID失敗!\r\n錯誤信息:"+ ex.Message;          
			}
			return false;
		}
		#endregion

		#region BeforeGetData
		/// <summary>
		/// MC0001:用戶管理
		/// 獲取數據之前執行
		/// </summary>
		protected override  bool BeforeGetData(ref string SQLStatement,ref string ErrorMsg)
		{
			try
			{
                // Column aliases are the grid headers, and CASE turns Degree codes into labels,
                // for example '3' into the operator label, with any other value giving null. The
                // inner join leaves out users whose DeptID has no deptinfo row. The trailing where
                // 1=1 lets a filter be added with AND without testing for an existing WHERE.
                SQLStatement = "select wu.UserID 用戶編號,wu.UserCardID 工卡號, wu.UserName 姓名,di.deptname 部門,wu.Tel 電話,wu.Email Email, Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級 from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 ";
				// ValueString is inserted as a raw SQL condition in parentheses, so an OR inside
				// it stays bound to the filter; wu.DeptID='5' gives ... where 1=1 AND
				// (wu.DeptID='5') ORDER BY wu.UserCardID.
				if(this.Args.ValueString!=string.Empty)
				{
					SQLStatement=string.Format("{0} AND ({1})",SQLStatement,this.Args.ValueString);
				}
				SQLStatement=string.Format("{0} ORDER BY wu.UserCardID",SQLStatement);
				return true;
			}
			catch(Exception ex)
			{
				ErrorMsg=ex.Message;
				return false;
			}
		}
		#endregion
	
		#region  BeforeGetOneData
		/// <summary>
		/// MC0001:用戶管理
		/// 獲取某筆記錄之前執行
		/// </summary>
		protected override  bool BeforeGetOneData(ref string SQLStatement,ref string ErrorMsg)
		{
			try
			{

                // Selects one user by UserArgs.UserID, including the password hash and forbid
                // flag. The inner join means a user whose department is missing from deptinfo
                // returns no row. AfterGetOneData reads these columns by name, so renaming them
                // here breaks it.
                SQLStatement = "select wu.UserID,wu.UserCardID,wu.UserName,wu.Password,wu.DeptID,di.deptname,wu.Tel,wu.email,wu.forbid from WorkUser wu inner join deptinfo di on wu.deptid=di.deptid WHERE 1=1 and UserID=N'" + SqlText(((UserArgs) this.Args).UserID)+ "'";
				return true;
			}
			catch(Exception ex)
			{
				ErrorMsg=ex.Message;
				return false;
			}
		}
		#endregion

		#region AfterGetOneData
		/// <summary>
		/// MC0001:用戶管理
		/// 獲取單筆數據之後執行
		/// </summary>
		protected override  bool AfterGetOneData(DataRow drData,ref string ErrorMsg)
		{
			try
			{
				// Copies the loaded row into UserArgs, then appends the user's identity ids; any
				// column named here must be present in the row that BeforeGetOneData selects.
				UserArgs userArgs=(UserArgs)Args;
				userArgs.UserID=drData["UserID"].ToString();
				userArgs.UserCardID=drData["UserCardID"].ToString();
				userArgs.UserName=drData["UserName"].ToString();
                userArgs.DeptName = drData["deptname"].ToString();
                // Email may be null in the database, and DBNull becomes an empty string.
                userArgs.Email = drData["Email"] == DBNull.Value ? "" : drData["Email"].ToString();
                userArgs.Tel = drData["Tel"].ToString();
				// IsLock receives the text of the forbid column.
				userArgs.IsLock =drData["forbid"].ToString();

                if (drData["DeptID"] != null)
                {
                    userArgs.DeptID = drData["DeptID"].ToString();
                }
				//人員所屬身份
				string SQLStatement=string.Format("SELECT IdentityID FROM WorkUserIdentity WHERE UserID='{0}'",SqlText(userArgs.UserID));
				DataSet result=new DataSet();
				try
				{
					if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
					{
						// An existing list is appended to, not replaced, so reusing one UserArgs
						// across calls accumulates identity ids.
						if( userArgs.IdentityIDInfoList==null)
							userArgs.IdentityIDInfoList=new ArrayList() ;
						// A failed query skips the loop; an exception from it reaches the outer
						// catch, which sets ErrorMsg and returns false.
						foreach(DataRow drItem in result.Tables[0].Rows)
						{
							userArgs.IdentityIDInfoList.Add(drItem["IdentityID"].ToString());
						}
					}
				}
				finally
				{
					result.Clear();
					result.Dispose();
				}
				return  true;
			}
			catch(Exception ex)
			{
				ErrorMsg=ex.Message;
				return false;
			}
		}
		#endregion

		#region 插入之前執行
		/// <summary>
		/// MC0001:用戶管理
		/// 插入用戶信息之前執行
		/// </summary>
		protected override  bool BeforeNewData(ref ArrayList sqllist)
		{
			//UserID,UserCard,UserName,PassWord,DeptID 創建
			try
			{
				// Builds, without executing, the statements for a new user: one WorkUser insert
				// followed by one WorkUserIdentity insert per entry in IdentityIDInfoList, all
				// using the id from GetTableMaxID. The password stored is the hash of a fixed
				// default value, not one taken from Args.
				UserArgs userArgs=(UserArgs)Args;
				int WorkUserID=GetTableMaxID("UserID","WorkUser");
				string maxUserID=WorkUserID.ToString();
				userArgs.UserID=maxUserID; // the new user's id: its photo is stored under it, and the reply carries it
				// The user row is queued before its identity links, so when the list runs in order
				// the links follow the user they name.
				sqllist.Add(string.Format("INSERT INTO WorkUser(UserID,Usercardid,Username,Password,DeptID,Tel,Email,forbid) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')",
					maxUserID,SqlText(userArgs.UserCardID),SqlText(userArgs.UserName),Common.Data.Encrypt.MD5.MD5EncryptString("888888"),SqlText(userArgs.DeptID),SqlText(userArgs.Tel),SqlText(userArgs.Email),SqlText(userArgs.IsLock)));
				Args.OperatorResult=true;
				// IdentityIDInfoList must not be null; a null list throws here and the catch
				// returns false.
				foreach(string IDentityID in userArgs.IdentityIDInfoList)
				{
					sqllist.Add(string.Format("INSERT INTO WorkUserIdentity(UserID,IdentityID) VALUES('{0}','{1}')",maxUserID,SqlText(IDentityID)));
				}
				return  true;
			}
			catch(Exception ex)
			{
				Args.ReturnMsg=GetExceptionDescription(ex);
				return  false;
			}
		}
		#endregion

		#region 更新之前執行
		/// <summary>
		/// MC0001:用戶管理
		/// 更新用戶信息之前執行
		/// </summary>
		protected override  bool BeforeUpdateData(ref ArrayList sqllist)
		{
			try
			{
				// Replaces the user's fields and identities in list order: update WorkUser, delete
				// all its identity links, then insert the current set. The delete has to come
				// before the inserts so that kept identities are not duplicated and removed ones
				// disappear. The password is not part of this update.
				UserArgs userArgs=(UserArgs)Args;
                sqllist.Add(string.Format("Update WorkUser Set UserCardID='{1}',UserName='{2}',DeptID='{3}',Tel='{4}',Email='{5}',forbid='{6}' WHERE UserID='{0}'", SqlText(userArgs.UserID),SqlText(userArgs.UserCardID), SqlText(userArgs.UserName), SqlText(userArgs.DeptID), SqlText(userArgs.Tel), SqlText(userArgs.Email), SqlText(userArgs.IsLock)));
				sqllist.Add(String.Format("DELETE WorkUserIdentity WHERE UserID='{0}'",SqlText(userArgs.UserID)));
				foreach(string IDentityID in userArgs.IdentityIDInfoList)
				{
					sqllist.Add(String.Format("INSERT INTO WorkUserIdentity(UserID,IdentityID) VALUES('{0}','{1}')",SqlText(userArgs.UserID),SqlText(IDentityID)));
				}

				// The work-log statement naming the user goes into the same list through
				// funPubMethod.AddWorkLog, so it runs with the other statements of this edit.
				string wlStr="修改用戶名為："+userArgs.UserName+"的用戶信息！";
				funPubMethod.AddWorkLog(((UserArgs)this.Args).WorkLogUserID,"",wlStr,2,ref sqllist);

				return true;
			}
			catch(Exception ex)
			{
				Args.ReturnMsg=GetExceptionDescription(ex);
				return  false;
			}
		}
		#endregion

		#region 刪除之前執行
		/// <summary>
		/// MC0001:用戶管理
		/// 刪除之前執行
		/// </summary>
		protected override  bool BeforeDeleteData(ref ArrayList sqllist)
		{
			try
			{
				// Refuses deletion for the card ids admin and superadmin, compared after trimming
				// and lower-casing so that ' Admin ' is refused too, and for UserID 1. Otherwise
				// it queues the removal of the identity links and then the user row.
				UserArgs userArgs=(UserArgs)Args;
				// 如果是用戶管理員，不允許刪除
				if(userArgs.UserCardID!=null && (userArgs.UserCardID.ToLower().Trim()=="admin" || userArgs.UserCardID.ToLower().Trim()=="superadmin"))
				{
					Args.ReturnMsg="此用戶為超級用戶，不能刪除！";
					return false;
				}
				if(userArgs.UserID=="1")
				{
					Args.ReturnMsg="此用戶為超級用戶，不能刪除！";
					return false;
				}
				// 刪除身份
				sqllist.Add(String.Format("DELETE WorkUserIdentity WHERE UserID='{0}'",SqlText(userArgs.UserID)));
				sqllist.Add(String.Format("DELETE WorkUser WHERE UserID='{0}'",SqlText(userArgs.UserID)));
				return  true;
			}
			catch(Exception ex)
			{
				Args.ReturnMsg=GetExceptionDescription(ex);
				return  false;
			}
		}
		#endregion

        #region 獲取用戶樹菜單之前執行
        /// <summary>
        /// MC0001:用戶管理
		/// 獲取用戶樹菜單之前執行
        /// </summary>
        protected override  bool BeforeGetAdvTree(ref string SQLStatement,ref string ErrorMsg)
        {
            try
            {
                // Returns one flat list for a tree. Every department becomes a type '1' row with
                // its parent department, and every user whose degree is '0' becomes a type '2' row
                // with its DeptID in the parent column, so users hang under their department. For
                // example, user 12 in department 4 yields the row 12, name, 4, '2'. UNION also
                // drops exact duplicate rows.
                SQLStatement = "select di.deptid 部門ID,di.deptname 部門名稱,di.lastdeptid 上級部門ID,'1' 類型 from deptinfo di union select wu.userid 部門ID,wu.username 部門名稱,wu.deptid 上級部門ID ,'2' 類型 from workuser wu  where wu.degree='{0}' ";
                // The only placeholder is filled with 0, so the filter reads degree='0'.
                SQLStatement = string.Format(SQLStatement,0);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }
        #endregion

		#region UserManager.GetData
		/// <summary>
		/// 獲取數據
		/// </summary>
		/// <returns>True 成功 False 失敗</returns>
		/// 
		public bool GetDataList()
		{
			//獲取用戶數據列表
			try
			{
				// The same list query as BeforeGetData but with no filter and no ordering, run
				// directly through SetData; OperatorResult is set only on success.
				string SQLStatement;

                SQLStatement = "select wu.UserID 用戶編號,wu.UserCardID 工卡號, wu.UserName 姓名,di.deptname 部門,wu.Tel 電話,wu.Email Email, Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級 from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 ";
				if(this.SetData( SQLStatement))
				{
					((ArgsBase) this.Args).OperatorResult=true;
					return  true;
				}
				this.Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
				return  false;

			}
			catch (Exception ex)
			{
				Args.ReturnMsg=this.GetExceptionDescription(ex);
				return  false;
			}

		}
		#endregion
        #region SaveBlob
        private bool SaveBlob(string FilePath, string UserCardID)
        {
            return true;
        }
        #endregion

        #region 功能特殊方法BeforeCustomFunc
        /// <summary>
        /// Queues inserts for users read from the first table of UserArgs.DsExcel: column 0 card
        /// id, 1 name, 2 department id, 3 email, 4 mobile, 5 phone, each trimmed, with blank cells
        /// read as empty. Rows without a card id and rows whose card already exists add nothing. A
        /// row with a card but no name stops the whole import with false. New users get an id from
        /// funPubMethod.GetFormCode, the hashed default password and forbid '0'.
        /// </summary>
        protected override bool BeforeCustomFunc(ref ArrayList sqllist,ref string ErrorMsg)
        {
            // Runs once per row to test whether the card exists; the N prefix makes the literal
            // Unicode.
            string SelectString = "SELECT * FROM WorkUser WHERE UserCardID=N'{0}'";
            string insertString = "INSERT INTO WorkUser(UserID,Usercardid,Username,Password,DeptID,forbid,Email,Phone,Mobile) VALUES(N'{0}',N'{1}',N'{2}',N'{3}',N'{4}',N'{5}',N'{6}',N'{7}',N'{8}')";
            DataSet ds = null;
            string maxuserID = "";
            string UserCardID = "";
            string UserName = "";
            string DepartmentID = "";
            string MobileNumber = "";
            string PhoneNumber = "";
            string email = "";
            try
            {
                UserArgs args = (UserArgs)this.Args;
                if(args.DsExcel!=null && args.DsExcel.Tables.Count>0 && args.DsExcel.Tables[0].Rows.Count>0)
                {
                    try
                    {
                        foreach (DataRow dr in args.DsExcel.Tables[0].Rows)
                        {
                            // A DBNull cell converts to an empty string, so it is treated like a
                            // blank cell.
                            if (dr[0] != null && dr[0].ToString().Trim() != string.Empty)
                            {
                                UserCardID = dr[0].ToString().Trim();
                            }
                            else
                            {
                                UserCardID = "";
                            }
                            if (dr[1] != null && dr[1].ToString().Trim() != string.Empty)
                            {
                                UserName = dr[1].ToString().Trim();
                            }
                            else
                            {
                                UserName = "";
                            }
                            if (dr[2] != null && dr[2].ToString().Trim() != string.Empty)
                            {
                                DepartmentID = dr[2].ToString().Trim();
                            }
                            else
                            {
                                DepartmentID = "";
                            }
                            if (dr[3] != null && dr[3].ToString().Trim() != string.Empty)
                            {
                                email = dr[3].ToString().Trim();
                            }
                            else
                            {
                                email = "";
                            }
                            if (dr[4] != null && dr[4].ToString().Trim() != string.Empty)
                            {
                                MobileNumber = dr[4].ToString().Trim();
                            }
                            else
                            {
                                MobileNumber = "";
                            }

                            if (dr[5] != null && dr[5].ToString().Trim() != string.Empty)
                            {
                                PhoneNumber = dr[5].ToString().Trim();
                            }
                            else
                            {
                                PhoneNumber = "";
                            }

                            //判斷工號是否存在，如果存在，不導入
                            string CheckSelectString = string.Format(SelectString, SqlText(UserCardID));
                            ds = new DataSet();
                            // The existence query runs before the blank-card test, and a failure
                            // of any one of these queries aborts the whole import with the
                            // database error.
                            if (!this.SqlDB.ExecuteReturnDS(CheckSelectString, ref ds))
                            {
                                this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                                return false;
                            }

                            if (UserCardID == "")
                            {
                                continue;
                            }
                            else
                            {
                                // A missing name is fatal for the batch even when the card already
                                // exists; statements queued for earlier rows remain in sqllist.
                                if (UserName == "")
                                {
                                    ErrorMsg = "Excel文檔中部門人員姓名沒提供，請錄入!";
                                    return false;
                                }
                                else
                                {
                                    // The existence test sees only rows already in WorkUser, not
                                    // inserts queued earlier in this loop.
                                    if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                                    {
                                        int outID = funPubMethod.GetFormCode(this.SqlDB, 2, 1);
                                        maxuserID = outID.ToString();
                                        // Placeholders 7 and 8 are Phone and Mobile, so sheet
                                        // column 5 lands in Phone and column 4 in Mobile.
                                        CheckSelectString = string.Format(insertString, maxuserID, SqlText(UserCardID), SqlText(UserName), Common.Data.Encrypt.MD5.MD5EncryptString("888888"), SqlText(DepartmentID), "0", SqlText(email),SqlText(PhoneNumber),SqlText(MobileNumber));
                                        sqllist.Add(CheckSelectString);
                                    }
                                }
                            }

                        }
                        // True means the loop finished; the list may hold no new statements if
                        // every card was blank or already present.
                        return true;
                    }
                    catch (Exception er)
                    {
                        ErrorMsg = this.GetExceptionDescription(er);
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorMsg =ex.Message;
                return false ;
            }
            // Reached when DsExcel is null or its first table has no rows; ErrorMsg is not set on
            // this path.
            return false;
        }
        #endregion

        #region ImportUserPhoto
        /// <summary>
        /// 導入用戶照片
        /// </summary>
        /// <returns>True 成功 False 失敗</returns>
        public bool ImportUserPhoto()
        {
            // Walks the first table of DsExcel, with column 0 the card id and column 1 a relative
            // file path, and skips rows missing either value. For each card whose check query
            // returns no row, it joins WebPath and the path, and when that file exists it passes
            // the path to SaveBlob. A SaveBlob failure, a query failure or an exception returns
            // false; an empty sheet returns false with a no-data message.
            string UserCardID = "";
            string FilePathFromExcel = "";
            string FilePath = "";

            UserArgs args = (UserArgs)this.Args;
            //定義一個SQL語句，用來檢查此工卡號是否存在數據庫用或存在照片，如果有，則不需導入
            string SelectString = "SELECT UserCardID FROM WorkUser WHERE UserCardID=N'{0}' AND DBMS_LOB.GETLENGTH(Photo)>0";
            DataSet ds = null;

            if (args.DsExcel != null && args.DsExcel.Tables.Count > 0 && args.DsExcel.Tables[0].Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow dr in args.DsExcel.Tables[0].Rows)
                    {
                        //檢查工卡號不能為空
                        UserCardID = (dr[0] != null && dr[0] != DBNull.Value && dr[0].ToString().Trim() != string.Empty) ? dr[0].ToString().Trim() : "";
                        //檢查文件原文件路徑不能為空
                        FilePathFromExcel  = (dr[1] != null && dr[1] != DBNull.Value && dr[1].ToString().Trim() != string.Empty) ? dr[1].ToString().Trim() : "";
                        // Both fields must be non-blank; DBNull and whitespace count as blank.
                        if (UserCardID.Trim() == string.Empty ||  FilePathFromExcel.Trim() == string.Empty)
                            continue;

                        //判斷工號是否已經存在，不存在，則導入,存在不進行處理
                        string SqlString = string.Format(SelectString, SqlText(UserCardID));
                        ds = new DataSet();
                        if (!this.SqlDB.ExecuteReturnDS(SqlString, ref ds))
                        {
                            args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                            return false;
                        }

                        //若記錄不存在或者存在但資義居顯示沒有數據，導入
                        if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                        {
                            FilePath = WebPath + FilePathFromExcel;
                            //判斷文件原文件路徑是否存在，如果存在，則導入照片，否則不處理照片
                            if (File.Exists(FilePath))
                            {
                                //調用函數把照片保存到服務器（第一個參數為導入文件的路徑，第二個為接收文件的用戶的工卡號）
                                if (!SaveBlob(FilePath, UserCardID))
                                {
                                    args.ReturnMsg = "導入圖片失敗！";
                                    return false;
                                }
                            }
                        }
                    }

                    // OperatorResult becomes true once every row has been visited.
                    args.OperatorResult = true;
                    return true;
                }
                catch (Exception ex)
                {
                    args.ReturnMsg = this.GetExceptionDescription(ex);
                    return false;
                }
            }
            else
            {
                args.ReturnMsg = "Excel中沒有數據！";
                return false;
            }
        }
        #endregion

        #region IsExistUser
        /// <summary>
        /// 檢查指定的用戶是否存在
        /// </summary>
        /// <param name="userCardID">用戶卡號</param>
        /// <returns>存在則返回該用戶記錄，否則返回null</returns>
        private System.Data.DataRow IsExistUser(string userCardID)
        {
            // Returns the first WorkUser row for the card, or null when there is none, the query
            // fails or anything throws; a caller cannot tell those cases apart.
            DataSet ds = new DataSet();
            try
            {
                string s = string.Format("SELECT * FROM WorkUser WHERE UserCardID=N'{0}'", SqlText(userCardID));
                if (this.SqlDB.ExecuteReturnDS(s, ref ds))
                {
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        return ds.Tables[0].Rows[0];
                    }
                }

                return  null ;
            }
            catch 
            {
                return null;
            }
        }
        #endregion

        #region CheckIsInUsing
        /// <summary>
        /// 檢查數據是否可以被刪除或者修改
        /// </summary>
        /// <returns>True 可以  False 不可以</returns>
        protected override bool CheckIsInUsing()
        {
            //執行父類的檢查
            return base.CheckIsInUsing();
        }
        #endregion

        #region CheckIsExists
        /// <summary>
        /// 檢查數據是否存在
        /// </summary>
        /// <param name="IsInsert">True 插入 False 更新</param>
        /// <returns>True 存在 False 不存在</returns>
        protected override bool CheckIsExists(bool IsInsert)
        {
            // Returns true when another user already holds the name or the card id. The name is
            // checked first, and the card only when the name is free. On update, rows with the
            // user's own UserID are excluded, so saving a user without changing name or card is
            // not a clash. For example, inserting card 1001 named Lee while a user named Lee
            // exists returns true without querying the card. An exception sets ReturnMsg and keeps
            // the result found so far.
            bool bReturn = false;
            DataTable dtResult = null;
            try
            {
                if(IsInsert)
                {
                    //插入需要檢查存在性
                    //先檢查名稱是否被占用
                    if (this.GetDataTable(out dtResult,"SELECT TOP 1 UserID FROM WorkUser WHERE UserName='" + SqlText(((UserArgs)this.Args).UserName) + "'") && dtResult !=null && dtResult.Rows.Count > 0)
                    {
                        bReturn=true;
                    }

                    //再次檢查用戶卡號是否被占用
                    if (!bReturn && this.GetDataTable(out dtResult, "SELECT TOP 1 UserID FROM WorkUser WHERE UserCardID='" + SqlText(((UserArgs)this.Args).UserCardID) + "'") && dtResult != null && dtResult.Rows.Count > 0)
                    {
                        bReturn=true;
                    }
                }
                else
                {
                    //修改需要檢查存在性
                    //先檢查名稱是否被占用
                    if (this.GetDataTable(out dtResult, "SELECT TOP 1 UserID FROM WorkUser WHERE UserName='" + SqlText(((UserArgs)this.Args).UserName) + "' AND UserID<>'" + SqlText(((UserArgs)this.Args).UserID) + "'") && dtResult != null && dtResult.Rows.Count > 0)
                    {
                        bReturn=true;
                    }

                    //再次檢查用戶卡號是否被占用
                    if (!bReturn && this.GetDataTable(out dtResult, "SELECT TOP 1 UserID FROM WorkUser WHERE UserCardID='" + SqlText(((UserArgs)this.Args).UserCardID) + "' AND UserID<>'" + SqlText(((UserArgs)this.Args).UserID) + "'") && dtResult != null && dtResult.Rows.Count > 0)
                    {
                        bReturn=true;
                    }
                }
            }
            catch(Exception ex)
            {
                this.Args.ReturnMsg =ex.Message ;
            }
            return bReturn;
        }
        #endregion

        #region 當修改或插入數據時，表明數據已存在後，給出相應提示
        /// <summary>
        /// The message names both values because CheckIsExists does not record whether the name or
        /// the card clashed.
        /// </summary>
        protected override string OnDataIsExists()
        {
            return string.Format("用戶卡號:{0} 或者 用戶姓名:{1} 已存在!",((UserArgs)this.Args).UserCardID,((UserArgs)this.Args).UserName);
        }

        #endregion

        #region 當刪除數據時，表明數據已被使用後，給出相應提示
        protected override string OnDataIsUsing()
        {
            return "此用戶正在使用中,不能刪除!";
        }
        #endregion

        //子系統相關用戶
        #region 獲取數據By DeptID

        /// <summary>
        /// 獲取指定部門下的人員資料
        /// </summary>
        /// <returns></returns>
        public bool GetWorkUserByDeptID()
        {
            // Lists the users of a department and of the departments GetDeptList collects for it;
            // with DeptID null or empty it lists every user. Both paths use the inner join, so
            // users whose DeptID has no deptinfo row are left out.
            try
            {
                //處理數據
                string SQLStatement;
                //如果傳入部門ID為null，就找所有員工的信息
                if(((UserArgs)this.Args).DeptID == "" || ((UserArgs)this.Args).DeptID ==null)
                {
                    SQLStatement="select wu.UserID 用戶編號,wu.UserCardID 工卡號, wu.UserName 姓名,di.deptname 部門,wu.Tel 電話,wu.Email Email, Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級 from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1  ORDER BY wu.UserCardID";
                }
                else
                {
                    //根據部門ID找出其下面所有部門ID的人員
                    string args = string.Empty;
                    // The text GetDeptList writes into args is placed as written before the
                    // department's own quoted id inside IN(...).
                    GetDeptList(((UserArgs)this.Args).DeptID, ref args);
                    SQLStatement = "select wu.UserID 用戶編號,wu.UserCardID 工卡號, wu.UserName 姓名,di.deptname 部門,wu.Tel 電話,wu.Email Email, Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級 from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 "+ 
                        " AND wu.DeptID in("+args+ "'" + SqlText(((UserArgs)this.Args).DeptID) + "') ORDER BY wu.UserCardID";
                }
                return this.SetData(SQLStatement);
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = this.GetExceptionDescription(ex);
                return false;
            }
        }

        #endregion

        #region 功能：重置密碼
        /// <summary>
        /// 重置密碼
        /// </summary>
        /// <returns></returns>
        public bool ResetPassword()
        {
            // Sets the password of UserArgs.UserID to the hash of the same fixed default used for
            // new users. Only the return value reports the result; OperatorResult is not changed.
            // An unknown UserID updates nothing and still returns true if the statement executes.
            string SQLStatement="UPDATE WorkUser SET Password=N'{0}' WHERE UserID=N'{1}'";
            SQLStatement=string.Format(SQLStatement,Common.Data.Encrypt.MD5.MD5EncryptString("888888"),SqlText(((UserArgs)this.Args).UserID));
            if(!this.SqlDB.Execute(SQLStatement))
            {
                Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
                return  false;
            }
            return  true;
        }

        #endregion

        #region GetUserInfo
        /// <summary>
        /// Loads every DeptInfo row through SetData with no user filter.
        /// </summary>
        public bool GetUserInfo()
		{
			string SQLStatement="SELECT * FROM DeptInfo";
			return this.SetData(SQLStatement);
		}
		#endregion

		#region 功能# :MC0075
		/// <summary>
		/// 根據工卡號獲取用戶可見功能類型列表及一些用戶信息
		/// </summary>
		/// <returns></returns>
		public bool GetUserInfoByUserCardID()
		{
			//檢查用戶是否禁用或者為黑名單用戶
			bool IsForbid=false,IsUnderGo=false,IsBlack=false;

			// Status checks first, with the forbid and undergo flags blocking under a
			// tool-specific message. Then the card is resolved to its UserID, and the two tables
			// UserPermissions and UserInfo are loaded for that id.
			if (!this.Check_IsUserForbid(Args.UserCardID,ref IsForbid))
			{
				return false;
			}

			if (!this.Check_IsUserBlack(Args.UserCardID,ref IsBlack))
			{
				return  false;
			}

			if (!this.Check_IsUserUndergo(Args.UserCardID,ref IsUnderGo))
			{
				return false;
			}

			if (IsForbid || IsUnderGo)
			{
				//表示用户的状态异常(比如用户禁用或者离岗,不能登录系统)
				Args.ReturnMsg="該用戶無使用任何工具的權限！";
				return false;
			}

			string SQLStatement=string.Format("SELECT userid FROM workuser WHERE usercardid='{0}'",SqlText(Args.UserCardID));
			DataSet result=new DataSet();
			try
			{
				//首先根據工卡號查找出來用戶編號
				if(this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					if(result!=null && result.Tables.Count>0 &&result.Tables[0].Rows.Count>0)
					{
						// Holds the UserID from the first column, which is what
						// BuildGetUserInfoSqls expects.
						string userCardID=result.Tables[0].Rows[0][0].ToString ();
						if(userCardID!=string.Empty)
						{
							string[] sqls=new string[2];
							string[] tblname=new string[2];
							BuildGetUserInfoSqls(userCardID,ref sqls,ref tblname);
							if(this.SetData(sqls,tblname))
							{
								Args.OperatorResult=true;
								return true ;
							}
						}
					}
					else
					{
						Args.ReturnMsg="用戶卡號不存在！";
						return  false ;
					}
				}
				else
				{
					Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
					return false ;
				}
			}
			finally
			{
				result.Clear();
				result.Dispose();
			}
			// Reached when the resolved UserID is empty or SetData fails; the query-failure and
			// unknown-card cases return earlier with their own messages.
			Args.OperatorResult=false ;
			return false;
		}

		#region BuildSqls Method
		/// <summary>
		/// Fills both arrays in place at positions 0 and 1, so each must have length 2 or more.
		/// UserPermissions gets the distinct function ids granted by any of the user's identities.
		/// UserInfo gets the user row joined to its department, so a user without a matching
		/// department gets no UserInfo row.
		/// </summary>
		private void BuildGetUserInfoSqls(string userid,ref string[] sqls,ref string[] tbname)
		{
			tbname[0]="UserPermissions";
			tbname[1]="UserInfo";
			//功能號獲取
			sqls[0]=string.Format("SELECT distinct ifi.funid FROM WorkUserIdentity ui,identityfuninfo ifi WHERE ui.identityid=ifi.identityid AND ui.UserID='{0}'",SqlText(userid));
			//用戶信息獲取
			sqls[1]=string.Format("SELECT USERID,USERCARDID,USERNAME,wu.DEPTID,di.DeptName,EMAIL,PHOTO,Phone,Mobile,IsLock FROM workuser wu,deptinfo di WHERE wu.deptid=di.deptid AND userID='{0}'",SqlText(userid));

		}
		#endregion
		#endregion

		#region GetUserInfoByID
		/// <summary>
		/// 根據用戶編號獲取用戶信息
		/// </summary>
		/// <returns></returns>
		public bool GetUserInfoByID()
		{
			// ValueString carries the UserID; Trim throws on null, and an empty value returns
			// false without a message.
			string UserID=((UserArgs)this.Args).ValueString.Trim();
			if(UserID==string.Empty)
			{
				return false;
			}
			string[] sqls=new string[2];
			string[] tblname=new string[2];
			BuildGetUserInfoSqls(UserID,ref sqls,ref tblname);
			if(this.SetData(sqls,tblname))
			{
				Args.OperatorResult=true;
			}
			else
			{
				Args.OperatorResult=false ;
			}
			return Args.OperatorResult;
		}
		#endregion

		#region GetWarningInfo
		public bool GetWarningInfo()
		{
			//SQL語句
            string[] sqls = new string[1];
            // Lists materials needing restock: stock is summed per material over rMaterielStorage,
            // and a material is kept when its safety stock is positive and at least that sum. With
            // a safety stock of 100, rows of 30 and 50 total 80 and it is listed; a total of
            // exactly 100 is also listed; 120 is not. Materials with no storage rows are absent
            // because of the join.
            sqls[0] = "select mi.materielcode 料號,mi.materielname 名稱,ms.storagenum 當前庫存,mi.safetystock 安全庫存,mi.packnum 最少包裝數,mi.materielid 物料ID,mi.materieltype 類型 "
                + "from rmaterielinfo mi, (select sum(storagenum) storagenum,materielid from rMaterielStorage group by materielid) ms "
                + "where mi.materielid=ms.materielid and mi.safetystock>0 and mi.safetystock>=ms.storagenum";
            //表名
            string[] tbname = new string[1];
			tbname[0]="StockWarning";
			//連接數據庫
			if(this.SetData(sqls,tbname))
			{
				Args.OperatorResult=true;
			}
			else
			{
				Args.OperatorResult=false ;
			}
			return Args.OperatorResult;
		}
		#endregion

		#region Check_IsUserExisted method
		/// <summary>
		/// 檢查用戶是否存在
		/// </summary>
		/// <returns></returns>
		public bool Check_IsUserExisted(string UserCardID,ref bool IsExisted,ref string UserID,ref string UserName)
		{
			// Reports existence through IsExisted and, when found, the first row's UserID and
			// UserName; the return value only says whether the query ran. When nothing is found,
			// UserID and UserName keep the values the caller passed in.
			try
			{
				
				string SQLStatement="SELECT * FROM WorkUser WHERE UserCardID=N'{0}'";
				SQLStatement =string.Format(SQLStatement,SqlText(UserCardID));
				DataSet result=new DataSet();
				if(!this.SqlDB.ExecuteReturnDS(SQLStatement,ref result))
				{
					this.Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
					return  false;
				}

				if(result!=null && result.Tables.Count>0 &&  result.Tables[0].Rows.Count>0)
				{
					IsExisted=true;
					UserID=result.Tables[0].Rows[0]["UserID"].ToString() ;
					UserName=result.Tables[0].Rows[0]["UserName"].ToString();
				}
					
				else
				{
					IsExisted=false;
				}
				return  true ;
			}
			catch(Exception ex)
			{
				this.Args.ReturnMsg =this.GetExceptionDescription(ex);
				return  false ;
			}
		}

		/// <summary>
		/// Resolves Args.UserCardID to a user. When ValueString is 'true', ignoring case and
		/// surrounding spaces, it also applies the lock, forbid, black-list and undergo checks in
		/// that order; the first that fails or is set stops the call, and UserName goes into Args
		/// for the message. On success Args.UserID and Args.UserName are set. With the checks off,
		/// an unknown card returns true with both empty.
		/// </summary>
		public bool Check_IsUserExisted()
		{
			bool IsExisted=false;
			string UserID="",UserName="";


			if(!this.Check_IsUserExisted(Args.UserCardID,ref IsExisted,ref UserID,ref UserName))
			{
				return false;
			}

			if(Args.ValueString.Trim().ToLower()=="true")
			{
				//檢查用戶是否禁用可以或者為黑名單用戶
				bool bool_IsUserLock=false;
				bool bool_IsUserForbid=false;
				bool bool_IsUserUnderGo=false;
				bool bool_IsUserBlack=false;

				if (!this.Check_UserIsLock(UserID,ref bool_IsUserLock))
				{
					return false;
				}

				if (bool_IsUserLock)
				{
					Args.UserName=UserName;
					Args.ReturnMsg="該用戶已經被鎖定！";
					return false;
				}


				if (!this.Check_IsUserForbid(UserID,ref bool_IsUserForbid))
				{
					return false;
				}

				if (bool_IsUserForbid)
				{
					Args.UserName=UserName;
					Args.ReturnMsg="該用戶已經被禁用！";
					return false;
				}

				 
				if(!this.Check_IsUserBlack(UserID,ref bool_IsUserBlack))
				{
					Args.UserName=UserName;
					return false;
				}

				if(bool_IsUserBlack)
				{
					Args.UserName=UserName;
					Args.ReturnMsg="該用戶被列入黑名單！";
					return false;
				}

				if(!this.Check_IsUserUndergo(UserID,ref bool_IsUserUnderGo))
				{
					return false;
				}

				if(bool_IsUserUnderGo)
				{
					Args.UserName=UserName;
					Args.ReturnMsg="該用戶已經離崗！";
					return false;
				}
			}

			Args.UserID=UserID;
			Args.UserName=UserName;
			return true;
		}


        /// <summary>
        /// 根據工號、密碼檢查是否存在相應的用戶（用戶登錄檢查）
        /// </summary>
        /// <param name="userCardID"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool CheckUserPwd(string userCardID, string pwd)
        {
            // The same card-or-name plus hashed-password match as MC3000UserLogin, but it only
            // reports whether a row exists; a failed query returns false with no message, and an
            // exception sets ReturnMsg.
            string sql = string.Format("SELECT a.userid,a.usercardid,a.username,a.degree, b.DeptName FROM WorkUser a left join DeptInfo b on a.DeptID = b.DeptID where (a.UserCardID = '{0}' or a.username= '{0}') AND password=N'{1}'", SqlText(userCardID), Common.Data.Encrypt.MD5.MD5EncryptString(pwd));
            DataSet ds = new DataSet();
            try
            {
                if (this.SqlDB.ExecuteReturnDS(sql, ref ds))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = this.GetExceptionDescription(ex);
                return false;
            }
        }


        /// <summary>
        /// 根據工號、密碼緝獲用戶登錄部分信息
        /// </summary>
        /// <returns></returns>
        public bool CheckUserPwd()
        {
            // OperatorResult is set only on a match; a mismatch leaves it and ReturnMsg as they
            // were.
            if (!CheckUserPwd(((UserArgs)this.Args).UserCardID, ((UserArgs)this.Args).PassWord))
            {
                return false;
            }
            else
            {
                Args.OperatorResult = true;
                return true ;
            }
        }
        #endregion

        #region GetUserInfoByIdentityID
        /// <summary>
        /// 根據身份標示ID提取所屬人員信息
        /// </summary>
        /// <returns></returns>
        public bool GetUserInfoByIdentityID()
        {
            try
            {
                //處理數據

                string SQLStatement=string.Empty;
                // ValueString is the identity id, and the query lists every user linked to it,
                // ordered by card id. The inner join to BaseIdentityInfo requires the identity to
                // exist there, while the left join keeps users whose department is missing.
                SQLStatement="Select wu.UserCardID 工卡號,wu.UserName 用戶名稱,di.deptname 所屬部門 ,wu.Email 電郵,Phone 固定電話,Mobile 手機,wu.UserID 用戶ID,wu.DeptID 部門ID" + 
                    " FROM WorkUser wu inner join WorkUserIdentity wui on wu.userid=wui.userid" +
                    " inner join BaseIdentityInfo bii on wui.identityid=bii.identityid left join DeptInfo di on wu.DeptID=di.DeptID" +
                    " WHERE wui.identityid='{0}' ORDER BY wu.UserCardID";
                SQLStatement=string.Format(SQLStatement,SqlText(((UserArgs)this.Args).ValueString));
                return this.SetData(SQLStatement);
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = this.GetExceptionDescription(ex);
                return false;
            }
        }
        #endregion

        #region SaveUserIdentity()
        /// <summary>
        /// Gives every user in the first table of UserArgs.DS the same identity set from
        /// IdentityIDInfoList. All statements go in one batch, committed on success and rolled back
        /// otherwise. If DS is null the batch is empty and is still executed; a null
        /// IdentityIDInfoList throws into the catch.
        /// </summary>
        public bool SaveUserIdentity()
        {
            //保存用戶賦予的身份到表WorkUserIdentity
            ArrayList UserIDSqlist=new ArrayList();
            try
            {
                UserArgs args = (UserArgs)this.Args;
                
                if (args.DS != null )
                {
                    for (int i = 0; i < args.DS.Tables[0].Rows.Count; i++)
                    {
                        // Delete comes before insert for each user, so the result is exactly the
                        // new set; users 5 and 7 with identities A and B give six statements:
                        // delete 5, insert 5-A, 5-B, delete 7, insert 7-A, 7-B.
                        UserIDSqlist.Add(string.Format("DELETE WorkUserIdentity WHERE UserID='{0}'", SqlText(args.DS.Tables[0].Rows[i]["UserID"])));
                        foreach (string IDentityID in ((UserArgs)this.Args).IdentityIDInfoList)
                        {
                            UserIDSqlist.Add(string.Format("INSERT INTO WorkUserIdentity(UserID,IdentityID) VALUES('{0}','{1}')", SqlText(args.DS.Tables[0].Rows[i]["UserID"]), SqlText(IDentityID)));
                        }
                    }
                }

				// Commit or rollback follows the batch result; when an exception is thrown,
				// neither is called here.
				if (SqlDB.ExecuteBatch(UserIDSqlist) )
				{
					SqlDB.CommitTransaction() ;
					Args.OperatorResult=true;
					return true;
				}
				SqlDB.RollBackTransaction();
				Args.ReturnMsg=this.GetDataBaseExcuteErrorDescription();
				return false;
			}
			catch(Exception ex)
			{
				Args.ReturnMsg=this.GetExceptionDescription(ex);
				return  false;
			}
		}

		#endregion


        #region UserMoveTo
        /// <summary>
        /// 提供將某個組下面的用戶移動到其它組的功能
        /// </summary>
        /// <returns></returns>
        public bool UserMoveTo()
        {
            //檢查待移動的部門是不是一個最後一級部門，如果不是，則返回.
            bool IsFinalDept = false;
            // Moves the users in the comma-separated UserIDList into DeptID, but only when
            // Check_IsFinalDept reports the target as a final-level department.
            if (!Check_IsFinalDept(((UserArgs)Args).DeptID, ref IsFinalDept))
            {
                return false;
            }

            if (!IsFinalDept)
            {
                Args.ReturnMsg = "此部門不是最后一級部門，不能將用戶移動到該部門！";
                return false;
            }

            //修改OldDeptID字段
            string SqlStr = "UPDATE WorkUser SET OldDeptID=DeptID WHERE UserID IN ({0})";
            // The old department is saved first: this statement copies DeptID into OldDeptID while
            // it still holds the current value, and only the next one overwrites DeptID. In the
            // other order OldDeptID would receive the new department.
            SqlStr = string.Format(SqlStr, SqlTextList(((UserArgs)Args).UserIDList));
            ArrayList SqlList = new ArrayList();
            SqlList.Add(SqlStr);

            SqlStr = "UPDATE WorkUser SET DeptID=N'{0}' WHERE UserID IN ({1})";
            SqlStr = string.Format(SqlStr, SqlText(((UserArgs)Args).DeptID), SqlTextList(((UserArgs)Args).UserIDList));
            SqlList.Add(SqlStr);

            // Both updates go in one ExecuteBatch call; no commit or rollback is called here, and
            // OperatorResult is not set.
            if (!SqlDB.ExecuteBatch(SqlList))
            {
                Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                return false;
            }
            return true;

        }
        #endregion

        #region GetUserIdentityByUserCardID
        /// <summary>
        /// Loads two tables for one card id. UserPermissions holds every IdentityFunInfo row
        /// reachable from the user's identities, with repeats when identities share a function.
        /// UserInfo holds the full user row plus the department name.
        /// </summary>
        public bool GetUserIdentityByUserCardID()
        {
            try
            {
                string[] sqls=new string[2];
                sqls[0] = "SELECT ifi.* FROM WorkUserIdentity wui,IdentityFunInfo ifi,WorkUser wu WHERE wui.IdentityID=ifi.IdentityID AND wui.UserID=wu.UserID AND wu.UserCardID=N'" + SqlText(Args.UserCardID) + "'";
                sqls[1] = "SELECT wu.*,di.DeptName FROM WorkUser wu,DeptInfo di WHERE wu.DeptID=di.DeptID AND UserCardID=N'" + SqlText(Args.UserCardID) + "'";
                string[] tblNames = new string[2];
                tblNames[0] = "UserPermissions";
                tblNames[1] = "UserInfo";
                return this.SetData(sqls, tblNames);
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = this.GetExceptionDescription(ex);
                return false ;
            }
        }
        #endregion

        #region GetUserInfoByUserCardIDNoVerified
        /// <summary>
        /// 人員中心-后台管理系統
        /// 根据工卡号获取用户的个人信息
        /// </summary>
        /// <returns></returns>
        public bool GetUserInfoByUserCardIDNoVerified()
        {
            //需要返回的数据结构 UserID,UserCardID,UserName,DeptID,Forbid,Phone,Mobile,PostsDate,UnderGoDate,OldDeptID,IsLock,DeptName
            string sql = "SELECT wu.UserID,wu.UserCardID,wu.UserName,wu.DeptID,wu.Forbid,wu.Phone,wu.Mobile,wu.PostsDate,wu.UnderGoDate,wu.OldDeptID,wu.IsLock,di.DeptName FROM WorkUser wu left join deptinfo di on wu.deptid=di.deptid WHERE wu.UserCardID=N'{0}'";
            // Returns the listed columns for the card without any status or password check; the
            // left join keeps users without a department row.
            sql = string.Format(sql, SqlText(((UserArgs)this.Args).UserCardID));
            return this.SetData(sql);
        }
        #endregion

        #region GetDeptInfoByUserID()
        /// <summary>
        /// 根據用戶編號獲取其所屬部門信息
        /// </summary>
        /// <returns></returns>
        public bool GetDeptInfoByUserID()
        {
            string sql = "select * from deptinfo where deptid in(select deptid from workuser where userid='{0}')";
            // Selects the department rows of the given UserID through a subquery; an unknown id
            // yields an empty table.
            sql = string.Format(sql, SqlText(((UserArgs)this.Args).UserID));
            return this.SetData(sql);
        }
        #endregion

        #region SaveUserSetRight()
        /// <summary>
        /// Two passes in one batch. Every user id in UserIdentityList is first reset to degree '0',
        /// then each row of the first table of DS sets its user's Degree. A user in both ends with
        /// the DS value because that statement comes later, while users only in the first list end
        /// at '0'. The batch is committed on success and rolled back otherwise.
        /// </summary>
        public bool SaveUserSetRight()
        {
            //更改身份標示前，先更改用戶權限,設是普通用戶
            //在賦與新的權限
            ArrayList UserIDSqlist = new ArrayList();
            try
            {
                UserArgs args = (UserArgs)this.Args;

                for (int i = 0; i < args.UserIdentityList.Count; i++)
                {
                    UserIDSqlist.Add(string.Format("Update WorkUser Set Degree='{0}' where userID='{1}' ",0, SqlText(args.UserIdentityList[i])));

                }
                if (args.DS != null)
                {
                    for (int i = 0; i < args.DS.Tables[0].Rows.Count; i++)
                    {
                        UserIDSqlist.Add(string.Format("Update WorkUser Set Degree='{0}' where userID='{1}' ", SqlText(args.DS.Tables[0].Rows[i]["Degree"]), SqlText(args.DS.Tables[0].Rows[i]["UserID"])));

                    }
                }



                if (SqlDB.ExecuteBatch(UserIDSqlist))
                {
                    SqlDB.CommitTransaction();
                    Args.OperatorResult = true;
                    return true;
                }
                SqlDB.RollBackTransaction();
                Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                return false;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = this.GetExceptionDescription(ex);
                return false;
            }
        }
        #endregion

        #region 用户权限类型GetData
        /// <summary>
        /// 用户权限类型GetData
        /// </summary>
        /// <returns></returns>
        public bool UserPropedomGetData()
        {
            //處理數據
            DataSet ds = new DataSet();
            // Loads three tables, one per degree: listVSuperAdmin for '1', listVAdmin for '2' and
            // listVOperator for '3', the same codes the list query labels. Users at degree '0' or
            // without a deptinfo row appear in none of them.
            string[] sqls = new string[3];
            string[] tableName = new string[3];
            sqls[0] = string.Format("select wu.userid,wu.username,wu.degree,di.DeptName from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 and wu.degree='{0}' ", 1);
            sqls[1] = string.Format("select wu.userid,wu.username,wu.degree,di.DeptName from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 and wu.degree='{0}' ", 2);
            sqls[2] = string.Format("select wu.userid,wu.username,wu.degree,di.DeptName from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 and wu.degree='{0}' ", 3);
            tableName[0] = "listVSuperAdmin";
            tableName[1] = "listVAdmin";
            tableName[2] = "listVOperator";

            if (this.SetData(sqls, tableName))
            {
                ((ArgsBase)this.Args).OperatorResult = true;

            }
            else
            {
                ((ArgsBase)this.Args).OperatorResult = false;
            }
            return ((ArgsBase)this.Args).OperatorResult;

        }
        #endregion
    }
}
