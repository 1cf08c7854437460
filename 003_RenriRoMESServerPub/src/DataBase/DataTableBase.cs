/*
 * Runs server-side data operations against SQL Server: new, update, delete, custom batch, list
 * read and single-row read, each driven by virtual hooks that subclasses override to supply SQL.
 * The write entry points run a pre-check, open a transaction on SqlDB, let a Before hook fill an
 * ArrayList of statements, run them with ExecuteBatch, then commit or roll back. Every outcome is
 * reported through Args.ReturnMsg and Args.OperatorResult. For the UserManager and
 * AutoUpdateManager functions, a photo is first written to the rimages table over its own
 * connection. Below these sit user, department and permission lookups built with single quotes
 * doubled, and helpers that run parameterized commands on a connection opened from the
 * ConnectionString setting.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args;

using Common.DataBase;
using Common.Xml;

namespace RenriRo.MES.Server.Pub.DataBase
{
	/// <summary>
	/// Base class for table operations. The base hooks accept everything and add no SQL, so a
	/// subclass that overrides nothing runs empty batches. BeforeCheckIsExists is the exception: by
	/// default it returns false, which sends CheckIsExists down its error branch.
	/// </summary>
	public class DataTableBase
		: FunctionBase
	{
		#region Variable
		/// <summary>
		/// 数据库句柄
		/// </summary>
		private emDatabaseHandle m_databaseHandle;
		/// <summary>
        /// 表单代码ID
		/// </summary>
		private int m_formCodeID;
		/// <summary>
		/// 服务器当前时间
		/// </summary>
		private string nSvrCurrentTime = string.Empty;
		#endregion

		/// <summary>
		/// Read-only view of m_databaseHandle for subclasses; nothing in this class assigns the
		/// field.
		/// </summary>
		protected emDatabaseHandle DatabaseHandle
		{
			get{return this.m_databaseHandle;}
		}
        /// <summary>
        /// 表单代码ID
        /// </summary>
        public int FormCodeID
        {
            get { return this.m_formCodeID; }
            set { this.m_formCodeID = value; }
        }
        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        public string SvrCurrentTime
        {
            // Queries the database clock on every read rather than reusing the cached field, so
            // each access costs one round trip through SqlDB.
            get
            {
                string vStrSQL = string.Empty;
                string vCurrDate = string.Empty;

                // GETDATE() is evaluated on the database server, so the value follows the server's
                // clock and time zone, not this process's.
                vStrSQL = "SELECT GETDATE() currDT ";

                DataSet vDs = new DataSet();
                SqlDB.ExecuteReturnDS(vStrSQL, ref vDs);
                // When the query returns no table or no row, the local clock is used instead,
                // formatted as "yyyy-MM-dd HH:mm:ss", for example "2020-01-31 08:05:09".
                if (vDs == null || vDs.Tables.Count <= 0 || vDs.Tables[0].Rows.Count <= 0)
                {
                    vCurrDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    // The database value is a DateTime converted with ToString() under the current
                    // culture, so its text format can differ from the fixed fallback format above.
                    vCurrDate = vDs.Tables[0].Rows[0]["currDT"].ToString();
                }
                if (vDs != null)
                {
                    vDs.Dispose();
                }
                vDs = null;

                // The field only keeps the last value read; nothing in this class reads it back.
                nSvrCurrentTime = vCurrDate;
                return nSvrCurrentTime;
            }
        }

		#region Constructor
		/// <summary>
		/// Hands the database object and the argument bag to FunctionBase; every data method here
		/// reads them back through SqlDB and Args.
		/// </summary>
		public DataTableBase(DataObject SqlDB,ref ArgsBase argsBase)
			: base(SqlDB,ref argsBase)
		{
		}
		public DataTableBase()
		{
		}
		#endregion

		#region 新增
		/// <summary>
		/// 新建数据前的操作
		/// </summary>
		/// <param name="sqllist">SQL语句占位</param>
		protected virtual bool BeforeNewData(ref System.Collections.ArrayList sqllist)
		{
            // Overrides append SQL strings to sqllist. Returning false rolls the transaction back
            // without setting ReturnMsg, so an override that refuses must set Args.ReturnMsg
            // itself.
            return true;
		}
		/// <summary>
		/// Insert flow: the duplicate check comes first, then a transaction. Inside it,
		/// BeforeNewData builds the statements, the photo is stored for the two photo-bearing
		/// functions, and ExecuteBatch runs the list. A commit is followed by OperatorResult =
		/// true; every failure path returns false.
		/// </summary>
		protected virtual bool NewUserData()
		{
			try
			{
				ArrayList sqllist = new ArrayList();

				// Runs before BeginTransaction, so the duplicate query is not part of the
				// transaction. Passing true tells the hook this is an insert.
				if (this.CheckIsExists(true))
				{
					this.Args.ReturnMsg = this.OnDataIsExists();
					return false;
				}

				// From here on, every exit path either commits or rolls back; the catch below
				// rolls back on any exception thrown inside.
				SqlDB.BeginTransaction();

				try
				{
					if (!BeforeNewData(ref sqllist))
					{
						SqlDB.RollBackTransaction();
						return false;
					}

					// Functions other than UserManager and AutoUpdateManager carry no photo, so
					// the batch runs and commits directly.
					if (this.Args.MainOperationFunction != emMainOperationFunction.UserManager
						&& this.Args.MainOperationFunction != emMainOperationFunction.AutoUpdateManager)
					{
						if (!SqlDB.ExecuteBatch(sqllist))
						{
							SqlDB.RollBackTransaction();
							this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
							return false;
						}
						SqlDB.CommitTransaction();
						this.Args.OperatorResult = true;
						return true;
					}
					else
					{
						//插入照片
						if (this.Args.MainOperationFunction == emMainOperationFunction.UserManager)
						{
							if (this.Args.Photo != null)
							{
								// The user's photo is keyed by Args.UserID with image type
								// "workuser". A failed write rolls back and returns; ReturnMsg has
								// already been set inside UpdateImages.
								if (!UpdateImages("", this.Args.UserID, "workuser", this.Args.Photo, SqlDB.ConnectionString))
								{
									SqlDB.RollBackTransaction();
									return false;
								}
							}
						}

						if (this.Args.MainOperationFunction == emMainOperationFunction.AutoUpdateManager)
						{
							if (this.Args.Photo != null)
							{
                                // For AutoUpdateManager, the image row is keyed by
                                // Args.ValueString, and Args.ValueString1 is stored as its type
                                // name.
                                if (!UpdateImages("", this.Args.ValueString, this.Args.ValueString1, this.Args.Photo, SqlDB.ConnectionString))
                                {
                                    SqlDB.RollBackTransaction();
                                    return false;
                                }
							}
						}

						// The image write above has already completed on its own connection. A
						// failure in this batch rolls back only SqlDB's transaction.
						try
						{
                            if (!SqlDB.ExecuteBatch(sqllist))
							{
								this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
								SqlDB.RollBackTransaction();
								return false;
							}
							else
							{
								SqlDB.CommitTransaction();
								this.Args.OperatorResult = true;
								return true;
							}
						}
						catch(Exception error)
						{
							SqlDB.RollBackTransaction();
							this.Args.ReturnMsg = this.GetExceptionDescription(error);
							return false;
						}
					}
				}
				catch(Exception error)
				{
					// Catches exceptions from the hook or the photo step. The message includes the
					// stack trace from GetExceptionDescription, and the transaction is rolled
					// back.
					this.Args.ReturnMsg = this.GetExceptionDescription(error);
					SqlDB.RollBackTransaction();
					return false;
				}
			}
			catch(Exception error)
			{
				// Reached only by failures before BeginTransaction, such as inside CheckIsExists.
				// No transaction exists yet, so there is nothing to roll back.
				this.Args.ReturnMsg = error.Message;
				return false;
			}
		}
		/// <summary>
		/// 新建数据
		/// </summary>
		public bool NewData()
		{
			// Public insert entry point; it has no override hook of its own, so subclasses change
			// behaviour through NewUserData or the Before hooks.
			return this.NewUserData();
		}
		#endregion

		#region 修改
		/// <summary>
		/// 修改数据前的操作
		/// </summary>
		/// <param name="sqllist">SQL语句占位</param>
		protected virtual bool BeforeUpdateData(ref System.Collections.ArrayList sqllist)
		{
			// Same contract as BeforeNewData: append statements, or return false after setting
			// Args.ReturnMsg.
			return true;
		}
		/// <summary>
		/// Mirrors NewUserData for updates. CheckIsExists gets false so the hook can tell an update
		/// from an insert. The UserManager photo uses type name "WorkUser", and the
		/// AutoUpdateManager branch calls UpdateImages without a Photo check.
		/// </summary>
		protected virtual bool UpdateUserData()
		{
			try
			{
				ArrayList sqllist = new ArrayList();

				// As in insert, the duplicate check runs outside the transaction and any hit stops
				// the update with the existing-record message.
				if (this.CheckIsExists(false))
				{
					this.Args.ReturnMsg = this.OnDataIsExists();
					return false;
				}

				SqlDB.BeginTransaction();

				try
				{
					if (!BeforeUpdateData(ref sqllist))
					{
						SqlDB.RollBackTransaction();
						return false;
					}

					if (this.Args.MainOperationFunction != emMainOperationFunction.UserManager
						&& this.Args.MainOperationFunction != emMainOperationFunction.AutoUpdateManager)
					{
						if (!SqlDB.ExecuteBatch(sqllist))
						{
							SqlDB.RollBackTransaction();
							this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
							return false;
						}
						SqlDB.CommitTransaction();
						this.Args.OperatorResult = true;
						return true;
					}
					else
					{
						SqlConnection vImgSqlConn = new SqlConnection(SqlDB.ConnectionString);
						if (this.Args.MainOperationFunction == emMainOperationFunction.UserManager)
						{
							if (this.Args.Photo != null)
							{
                                // Writes the user's photo before the batch; a failure rolls back
                                // SqlDB's transaction and returns false with ReturnMsg set by
                                // UpdateImages.
                                if (!UpdateImages("", this.Args.UserID, "WorkUser", this.Args.Photo, SqlDB.ConnectionString))
                                {
                                    SqlDB.RollBackTransaction();
                                    return false;
                                }
								if (vImgSqlConn != null)
								{
									vImgSqlConn.Close();
								}
							}
						}
						else if (this.Args.MainOperationFunction == emMainOperationFunction.AutoUpdateManager)
						{
                            // Unlike the UserManager branch, this call has no null check on Photo.
                            // UpdateImages reads nImages.Length inside its try block, so a null
                            // Photo makes it return false, and the save is then rolled back.
                            if (!UpdateImages("", this.Args.ValueString, this.Args.ValueString1, this.Args.Photo, SqlDB.ConnectionString))
                            {
                                SqlDB.RollBackTransaction();
                                return false;
                            }
						}

						try
						{
							// The statement batch runs only after the image step succeeds, so a
							// failed image write never reaches ExecuteBatch.
							if (!SqlDB.ExecuteBatch(sqllist))
							{
                                this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
								SqlDB.RollBackTransaction();
								return false;
							}
							else
							{
								SqlDB.CommitTransaction();
								this.Args.OperatorResult = true;
								return true;
							}
						}
						catch(Exception error)
						{
							SqlDB.RollBackTransaction();
							this.Args.ReturnMsg = this.GetExceptionDescription(error);
							return false;
						}
						finally
						{
							if (vImgSqlConn != null)
							{
								vImgSqlConn.Close();
							}
						}
					}
				}
				catch(Exception error)
				{
					this.Args.ReturnMsg = this.GetExceptionDescription(error);
					SqlDB.RollBackTransaction();
					return false;
				}
			}
			catch(Exception error)
			{
				this.Args.ReturnMsg = error.Message;
				return false;
			}
		}
		/// <summary>
		/// Virtual, unlike NewData and DeleteData, so a subclass can replace the whole update entry
		/// point.
		/// </summary>
		public virtual bool UpdateData()
		{
			return this.UpdateUserData();
		}
		#endregion

		#region 删除
		protected virtual bool BeforeDeleteData(ref System.Collections.ArrayList sqllist)
		{
			// Default adds no delete statements, so a subclass that overrides nothing commits an
			// empty batch and still reports success.
			return true;
		}
		/// <summary>
		/// Delete flow: the in-use check, then a transaction around BeforeDeleteData and
		/// ExecuteBatch. There is no duplicate check and no photo step.
		/// </summary>
		protected virtual bool DeleteUserData()
		{
			try
			{
				// A true result from CheckIsInUsing blocks the delete with OnDataIsUsing's
				// message; the base versions return false and an empty string.
				if (this.CheckIsInUsing())
				{
					this.Args.ReturnMsg = this.OnDataIsUsing();
					return false;
				}

				ArrayList sqllist = new ArrayList();

				SqlDB.BeginTransaction();

				try
				{
					if (!BeforeDeleteData(ref sqllist))
					{
						SqlDB.RollBackTransaction();
						return false;
					}

					// A batch failure reports SqlDB.ErrorSQL and NativeErrorMessage through
					// GetDataBaseExcuteErrorDescription, then rolls back.
					if (!SqlDB.ExecuteBatch(sqllist))
					{
						this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
						SqlDB.RollBackTransaction();
						return false;
					}

					SqlDB.CommitTransaction();
					this.Args.OperatorResult = true;
					return true;
				}
				catch(Exception error)
				{
					this.Args.ReturnMsg = this.GetExceptionDescription(error);
					SqlDB.RollBackTransaction();
					return false;
				}
			}
			catch(Exception error)
			{
				// Only exceptions from CheckIsInUsing or from building the list reach here, before
				// any transaction exists.
				this.Args.ReturnMsg = this.GetExceptionDescription(error);
				return false;
			}
		}
		public bool DeleteData()
		{
			return this.DeleteUserData();
		}
		#endregion

		#region 修改或增加图片
		/// <summary>
		/// 修改或插入图片
		/// </summary>
        private bool UpdateImages(string nRemark, string nRecordID, string nImageType, byte[] nImages, string ConnString)
		{
			//SqlDB -> SqlConnection
			SqlConnection objConn = new SqlConnection(ConnString);
			// Opened before the try, so a failure to connect is not caught here; it propagates to
			// the caller's catch, which rolls back SqlDB's transaction.
			objConn.Open();

			try
			{
				string vCurrString = string.Empty;

				// The existence test runs through SqlDB, but the write below runs on objConn. Key
				// values are quote-doubled for the test and passed as parameters for the write.
				if (this.CheckRecordExists(SqlDB,
					"rimages where imageid='" + SqlSafe(nRecordID) + "' and typename='" + SqlSafe(nImageType) + "'"))
				{
                    // An existing row for this id and type is overwritten, replacing both the
                    // image bytes and the remark.
                    vCurrString = @"UPDATE rimages SET images=@Photo,remark = @Remark WHERE imageid=@RecordID and typeName=@ImageType ";
				}
				else
				{
                    // Otherwise a new rimages row is inserted, so each id and type pair ends up
                    // with one row written by this method.
                    vCurrString = @"insert into rimages (imageid,images,typename,remark) values (@RecordID,@Photo,@ImageType,@Remark)";
				}
                SqlCommand vCurrCommand = new SqlCommand(vCurrString, objConn);
                vCurrCommand.CommandText = vCurrString;
                vCurrCommand.Connection = objConn;
                // The Image parameter is sized to the byte array length; for a 2048-byte photo the
                // declared size is 2048. A null array throws here and is caught below.
                vCurrCommand.Parameters.Add("@Photo", SqlDbType.Image, nImages.Length);
                vCurrCommand.Parameters["@Photo"].Value = nImages;
                // Null keys and remark are stored as empty strings rather than DBNull.
                vCurrCommand.Parameters.AddWithValue("@RecordID", nRecordID ?? string.Empty);
                vCurrCommand.Parameters.AddWithValue("@ImageType", nImageType ?? string.Empty);
                vCurrCommand.Parameters.AddWithValue("@Remark", nRemark ?? string.Empty);
                vCurrCommand.ExecuteNonQuery();
			}
			catch (Exception vErrorOne)
			{
                // Every exception, including a null photo or a SQL error, becomes false with the
                // exception text in ReturnMsg. The connection is closed before returning.
                string vDb_ErrMsg = GetDataBaseExcuteErrorDescription();
                this.Args.ReturnMsg = this.GetExceptionDescription(vErrorOne);
				if (objConn.State != System.Data.ConnectionState.Closed) 
				{
					objConn.Close();
				}
				return false;
			}
			// Success path: the command has already executed on its own connection, so the image
			// row is in place whatever the caller's transaction later does.
			if (objConn.State != System.Data.ConnectionState.Closed) 
			{
				objConn.Close();
			}
			return true;

		}
		#endregion

		#region 自定义功能
		/// <summary>
		/// 业务逻辑处理前先进行预处理
		/// </summary>
        protected virtual bool BeforeCustomFunc(ref System.Collections.ArrayList sqllist, ref string ErrorMsg)
		{
			// Overrides fill sqllist and may put a reason in ErrorMsg. That reason is shown after
			// a fixed prefix when false is returned.
			return true;
		}
		/// <summary>
		/// 自定义功能函数
		/// </summary>
		public virtual bool CustomFunc()
		{
			// Runs an arbitrary statement batch from BeforeCustomFunc inside one transaction.
			// There is no existence or in-use check, unlike the insert, update and delete paths.
			ArrayList sqllist = new ArrayList();

            //定义错误提示
            string ErrorMsg = string.Empty;

			// BeginTransaction sits outside the try, so an exception from it reaches the caller
			// directly, with no ReturnMsg set.
			SqlDB.BeginTransaction();
			try
			{
                //取得语句
                if (!this.BeforeCustomFunc(ref sqllist, ref ErrorMsg))
				{
                    SqlDB.RollBackTransaction();
                    // Unlike the insert and update hooks, a false from BeforeCustomFunc is always
                    // reported, with ErrorMsg appended on a new line.
                    this.Args.ReturnMsg = string.Format("組織新增SQL語句錯誤!\r\n{0}", ErrorMsg);
					return false;
				}

				//执行语句
				if (!SqlDB.ExecuteBatch(sqllist))
				{
					SqlDB.RollBackTransaction();
					// The message is built inline with the same layout as
					// GetDataBaseExcuteErrorDescription: the failing SQL, then the native error
					// text.
					this.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",SqlDB.ErrorSQL,SqlDB.NativeErrorMessage);
					return false;
				}
					
				SqlDB.CommitTransaction();

				//返回值
				this.Args.OperatorResult = true;
				return true;
			}
			catch(Exception error)
			{
				//数据库事务回滚
				SqlDB.RollBackTransaction();

				// Reports only error.Message, without the stack trace that GetExceptionDescription
				// would add.
				this.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}",error.Message);
				return false;
			}
		}

		/// <summary>
		/// 自定义功能函数1
		/// </summary>
		public virtual bool Custom1Func()
		{
			// Default does nothing and returns true without touching Args.OperatorResult.
			return true;
		}
		#endregion

		#region 特别判断
		/// <summary>
		/// 检查数据是否在使用中
		/// </summary>
		protected virtual bool CheckIsInUsing()
		{
			// Override to return true when the record is referenced elsewhere; DeleteUserData then
			// stops before opening a transaction.
			return false;
		}
		/// <summary>
		/// 数据使用中时的消息响应
		/// </summary>
		protected virtual string OnDataIsUsing()
		{
			// Message placed in ReturnMsg when CheckIsInUsing returns true; the default is empty.
			return string.Empty;
		}
		/// <summary>
		/// 在编辑时检查数据是否存在
		/// </summary>
        protected virtual bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
		{
			// An override must return true and set SQLStatement to a query whose rows mean a
			// duplicate, or set IsIgnore to skip the check. Returning false counts as failing to
			// build the query.
			return false;
		}
		/// <summary>
		/// Returns true to stop the save and false to let it go on. Building the query and running
		/// it are kept apart, so each failure gets its own message.
		/// </summary>
		protected virtual bool CheckIsExists(bool IsInsert)
		{
			try
			{
				string nSQLStatement = string.Empty;
				string ErrorMsg = string.Empty;
				bool nIsIgnore = false;
                if (this.BeforeCheckIsExists(IsInsert, ref nSQLStatement, ref ErrorMsg, ref nIsIgnore))
				{
					// An override can return true with IsIgnore set to skip the check for this
					// call; no query runs and the save continues.
					if (nIsIgnore)
					{
						return false;
					}

                    DataSet vDSData = new DataSet();
					try
					{
                        // Only a row in the first table counts as a duplicate. A failed query
                        // returns true with the error in ReturnMsg, so the save stops.
                        if (SqlDB.ExecuteReturnDS(nSQLStatement, ref vDSData))
						{
                            if (vDSData.Tables.Count > 0 && vDSData.Tables[0].Rows.Count > 0)
							{
								this.Args.ReturnMsg = this.OnDataIsExists();
								return true;
							}
							else
							{
								return false;
							}
						}
						else
						{
							this.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",SqlDB.ErrorSQL,SqlDB.NativeErrorMessage);
							return true;
						}
					}
					finally
					{
                        vDSData.Clear();
                        vDSData.Dispose();
					}
				}
				else
				{
					// Also taken with the base hook, which returns false. ReturnMsg then gets this
					// prefix, yet false is returned and the save proceeds; a later success does
					// not clear that text.
					this.Args.ReturnMsg = string.Format("組織刪除SQL語句錯誤!\r\n{0}",ErrorMsg);
					return false;
				}
			}
			catch(Exception error)
			{
				// Exceptions from the hook or the query give false, so the save continues with
				// error.Message left in ReturnMsg.
				this.Args.ReturnMsg = error.Message;
				return false;
			}
		}
		protected virtual string OnDataIsExists()
		{
			// Default duplicate message. Both NewUserData and UpdateUserData write it to ReturnMsg
			// after CheckIsExists returns true.
			return "記錄已存在！";
		}
		#endregion

		#region 获取数据
		protected virtual bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
		{
			// Overrides set SQLStatement to the read query. Returning false lets an override keep
			// its own ReturnMsg, since GetUserData only fills an empty one.
			return true;
		}
		/// <summary>
		/// Builds the read query through BeforeGetData and passes it to SetData. A false from
		/// SetData is reported with SqlDB's last SQL and error text.
		/// </summary>
		protected virtual bool GetUserData()
		{
			try
			{
				string nSQLStatement = string.Empty;
				string ErrorMsg = string.Empty;
				if (this.BeforeGetData(ref nSQLStatement, ref ErrorMsg))
				{
					if (this.SetData(nSQLStatement))
					{
						this.Args.OperatorResult = true;
						return true;
					}
					else
					{
						this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
						return false;
					}
				}
				else
				{
					// A message already placed by the hook is preserved; the generic prefix plus
					// ErrorMsg is used only when ReturnMsg is null or empty.
					if (this.Args.ReturnMsg == null || this.Args.ReturnMsg == "")
					{
						this.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}",ErrorMsg);
					}
					return false;
				}
			}
			catch(Exception error)
			{
				this.Args.ReturnMsg = this.GetExceptionDescription(error);
				return false;
			}
		}
		public virtual bool GetData()
		{
			return this.GetUserData();
		}
		#endregion

		#region 获取数据加入操作权限
		protected virtual bool BeforeGetAdvTree(ref string SQLStatement, ref string ErrorMsg)
		{
			return true;
		}
		/// <summary>
		/// Same shape as GetUserData but driven by BeforeGetAdvTree, so a subclass can supply a
		/// separate query for this read.
		/// </summary>
		public virtual bool GetAdvTree()
		{
			try
			{
				string nSQLStatement = string.Empty;
				string ErrorMsg = string.Empty;
				if (this.BeforeGetAdvTree(ref nSQLStatement, ref ErrorMsg))
				{
					if (this.SetData(nSQLStatement))
					{
						this.Args.OperatorResult = true;
						return true;
					}
					else
					{
						this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
						return false;
					}
				}
				else
				{
					if (this.Args.ReturnMsg == null || this.Args.ReturnMsg == "")
					{
						this.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}",ErrorMsg);
					}
					return false;
				}
			}
			catch(Exception error)
			{
				this.Args.ReturnMsg = this.GetExceptionDescription(error);
				return false;
			}
		}
		#endregion

		#region 获得单个实体
		protected virtual bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
		{
			return true;
		}
		/// <summary>
		/// Receives the first row only. It must copy out what it needs, because the DataSet is
		/// cleared and disposed as soon as this method returns.
		/// </summary>
		protected virtual bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
		{
			return true;
		}
		/// <summary>
		/// Single-record read: BeforeGetOneData supplies the query, and only the first row of the
		/// first result table reaches AfterGetOneData. Extra rows are ignored.
		/// </summary>
		protected virtual bool GetOneUserData()
		{
			string SQLStatement = string.Empty;
			string ErrorMsg = string.Empty;
			if (this.BeforeGetOneData(ref SQLStatement, ref ErrorMsg))
			{
				DataSet theDataSet = new DataSet();
				
				try
				{
					if (SqlDB.ExecuteReturnDS(SQLStatement, ref theDataSet))
					{
						if (theDataSet.Tables.Count > 0)
						{
							if (theDataSet.Tables[0].Rows.Count > 0)
							{
								// A false from AfterGetOneData is reported with the assembly-error
								// prefix and its ErrorMsg.
								if (this.AfterGetOneData(theDataSet.Tables[0].Rows[0], ref ErrorMsg))
								{
									this.Args.OperatorResult = true;
									return true;
								}
								else
								{
									this.Args.ReturnMsg = string.Format("組裝數據對象時錯誤!\r\n{0}",ErrorMsg);
									return false;
								}
							}
							else
							{
								// Zero rows counts as a failure with a not-found message, not an
								// empty success.
								this.Args.ReturnMsg = "沒有找到數據!";
								return false;
							}
						}
						else
						{
							// A successful call with no result table is reported like a database
							// error, using SqlDB's last SQL and message.
							this.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",SqlDB.ErrorSQL,SqlDB.NativeErrorMessage);
							return false;
						}
					}
					else
					{
						this.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",SqlDB.ErrorSQL,SqlDB.NativeErrorMessage);
						return false;
					}
				}
				finally
				{
					// Runs on every exit from the try, which is why rows handed to AfterGetOneData
					// cannot be kept by reference.
					theDataSet.Clear();
					theDataSet.Dispose();
				}
			}
			else
			{
				this.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}",ErrorMsg);
				return false;
			}
		}
		/// <summary>
		/// GetOneUserData has no catch of its own; this wrapper turns any exception into false with
		/// the bare exception message.
		/// </summary>
		public bool GetOneData()
		{
			bool brtn = false;

			try
			{
				brtn = this.GetOneUserData();
			}
			catch(Exception error)
			{
				this.Args.ReturnMsg = error.Message;
			}

			return brtn;
		}
		/// <summary>
		///从CommandSql获取sql语句
		/// </summary>
		protected bool GetCommandSql(int CommandID, ref string RstrSQL)
		{
			try
			{
				// RstrSQL is reset first, so callers get an empty string whenever no single
				// matching row is found.
				RstrSQL = string.Empty;
				string sqlCommand = "SELECT * FROM CommandSql WHERE CommandID={0}";
				sqlCommand = string.Format(sqlCommand, CommandID);
				DataSet setCommand = new DataSet();
				this.SqlDB.ExecuteReturnDS(sqlCommand, ref setCommand);

				// Only exactly one CommandSql row is accepted; zero or several rows leave RstrSQL
				// empty, yet the method still returns true.
				if (setCommand.Tables != null && setCommand.Tables.Count > 0 && setCommand.Tables[0].Rows.Count == 1)
				{
					RstrSQL = setCommand.Tables[0].Rows[0]["StrSql"].ToString();
				}
				// True means only that no exception occurred, so callers must test RstrSQL for
				// emptiness as well.
				return true;
			}
			catch (Exception ex)
			{
				this.Args.ReturnMsg = ex.Message;
				return false;
			}
		}
		#endregion

		#region 错误信息
		/// <summary>
		/// 获取错误描述
		/// </summary>
		protected string GetExceptionDescription(Exception error)
		{
			// Puts the stack trace first and the message after a line break; it is used by most
			// catch blocks in the write paths.
			return string.Format("程序執行錯誤!{0}\r\n錯誤信息:{1}",error.StackTrace,error.Message);
		}
		protected string GetTranscationExceptionDescription(Exception error)
		{
			// Same layout as GetExceptionDescription, with a prefix stating that the transaction
			// was rolled back.
			return string.Format("在事務生命周期內程序出現錯誤!事務已回滾!{0}\r\n錯誤信息:{1}",error.StackTrace,error.Message);
		}
		protected string GetDataBaseExcuteErrorDescription()
		{
			return string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",SqlDB.ErrorSQL,SqlDB.NativeErrorMessage);
		}
		protected string GetDataBaseExcuteErrorDescription(DataObject dataObject)
		{
			// Overload for a DataObject other than SqlDB, reading that object's last failing SQL
			// and native error.
			return string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}",dataObject.ErrorSQL,dataObject.NativeErrorMessage);
		}
		protected string GetGenerateFormCodeErrorDescription()
		{
			// Reports only the native error text of SqlDB, without the SQL statement.
			return string.Format("獲取ID號錯誤!\r\n錯誤信息:{0}",SqlDB.NativeErrorMessage);
		}
		protected string GetGenerateFormCodeErrorDescription(DataObject dataObject)
		{
			return string.Format("獲取ID號錯誤!\r\n錯誤信息:{0}",dataObject.NativeErrorMessage);
		}
		#endregion

		#region 功能函数
		/// <summary>
		/// 获取系统时间
		/// </summary>
		public bool GetSystemTime()
		{
			// Uses this server process's clock, not the database's GETDATE as SvrCurrentTime does.
			this.Args.SystemTime = System.DateTime.Now;
			this.Args.OperatorResult = true;
			return true;
		}
        /// <summary>
        /// Fills the caller's DataSet with one row per permission range of the user's identities.
        /// It returns true even when ExecuteReturnDS fails, and exceptions are rethrown.
        /// </summary>
        public bool GetIdentityRangeInfo(string UserID, ref DataSet IdentityRangeDS)
        {
            try
            {
                string vStrSQL = string.Empty;
                vStrSQL = @"SELECT wu.UserID,wu.UserCardID,wu.UserName,wu.K3FUserID ,
                                   bir.IdentityID,bir.FInStockID,bir.DeptID,bir.GroupID,bir.BillTypeID
                            FROM WorkUser wu,WorkUserIdentity wui,BaseIdentityRange bir 
                            WHERE wu.UserID=wui.UserID AND wui.IdentityID=bir.IdentityID 
                                AND wu.UserID='{0}'";
                vStrSQL = string.Format(vStrSQL, SqlSafe(UserID));

                this.SqlDB.ExecuteReturnDS(vStrSQL, ref IdentityRangeDS);

                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        /// <summary>
        /// 根据工号获取该用户的所有权限字符串
        /// </summary>
        public bool GetIdentityRangeInfo(string UserID, ref string FInStockIDList, ref string DeptIDList, ref string GroupIDList, ref string BillTypeList)
        {
            // Collects the user's permission ranges into comma lists. Values are appended to
            // whatever the ref strings already hold, so callers should pass empty, non-null
            // strings; the trims below read Length.
            try
            {
                string vStrSQL = string.Empty;
                vStrSQL = @"SELECT wu.UserID,wu.UserCardID,wu.UserName,wu.K3FUserID ,
                                   bir.IdentityID,bir.FInStockID,bir.DeptID,bir.GroupID,bir.BillTypeID
                            FROM WorkUser wu,WorkUserIdentity wui,BaseIdentityRange bir 
                            WHERE wu.UserID=wui.UserID AND wui.IdentityID=bir.IdentityID 
                                AND wu.UserID='{0}'";
                vStrSQL = string.Format(vStrSQL, SqlSafe(UserID));

                DataSet IdentityRangeDS = new DataSet();
                this.SqlDB.ExecuteReturnDS(vStrSQL, ref IdentityRangeDS);

                if ((IdentityRangeDS.Tables != null) && (IdentityRangeDS.Tables.Count > 0) && (IdentityRangeDS.Tables[0].Rows.Count > 0))
                {
                    // Each non-empty column value is appended with a trailing comma. For rows with
                    // FInStockID 3 and 7 and DeptID D1 and D2, the loop gives "3,7," and
                    // "'D1','D2',".
                    for (int i = 0; i < IdentityRangeDS.Tables[0].Rows.Count; i++)
                    {
                        if (IdentityRangeDS.Tables[0].Rows[i]["FInStockID"].ToString() != "")
                        {
                            FInStockIDList += IdentityRangeDS.Tables[0].Rows[i]["FInStockID"].ToString() + ",";
                        }
                        if (IdentityRangeDS.Tables[0].Rows[i]["DeptID"].ToString() != "")
                        {
                            DeptIDList += "'" + IdentityRangeDS.Tables[0].Rows[i]["DeptID"].ToString() + "',";
                        }
                        if (IdentityRangeDS.Tables[0].Rows[i]["GroupID"].ToString() != "")
                        {
                            GroupIDList += "'" + IdentityRangeDS.Tables[0].Rows[i]["GroupID"].ToString() + "',";
                        }
                        if (IdentityRangeDS.Tables[0].Rows[i]["BillTypeID"].ToString() != "")
                        {
                            BillTypeList += IdentityRangeDS.Tables[0].Rows[i]["BillTypeID"].ToString() + ",";
                        }
                    }
                }


                // Removes one final character, the trailing comma, so "3,7," becomes "3,7" and
                // "'D1','D2'," becomes "'D1','D2'". Empty lists stay empty.
                if (FInStockIDList.Length > 0) FInStockIDList = FInStockIDList.Substring(0, FInStockIDList.Length - 1);
                if (DeptIDList.Length > 0) DeptIDList = DeptIDList.Substring(0, DeptIDList.Length - 1);
                if (GroupIDList.Length > 0) GroupIDList = GroupIDList.Substring(0, GroupIDList.Length - 1);
                if (BillTypeList.Length > 0) BillTypeList = BillTypeList.Substring(0, BillTypeList.Length - 1);

                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// True when at least one of the user's identities lists FunID in IdentityFunInfo; false
        /// when none does. Both values are quote-doubled into the SQL.
        /// </summary>
        public bool CheckUserFunInfoByBunID(string FunID, string UserID)
        {
            try
            {
                string vStrSQL = string.Empty;
                vStrSQL = @"SELECT * FROM WorkUser wu,WorkUserIdentity wui,IdentityFunInfo ifi 
                            WHERE wu.UserID=wui.UserID AND wui.IdentityID=ifi.IdentityID  
                                AND wu.UserID='{0}' AND ifi.FunID='{1}'";
                vStrSQL = string.Format(vStrSQL, SqlSafe(UserID), SqlSafe(FunID));

                DataSet vDS = new DataSet();
                this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS);

                if ((vDS.Tables != null) && (vDS.Tables.Count > 0) && (vDS.Tables[0].Rows.Count > 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        /// <summary>
        /// 根据部门获取包含下属部门字符串
        /// </summary>
        /// <param name="DeptID"></param>
        /// <param name="strWhereDeptID"></param>
        public void GetDeptList(string DeptID, ref string strWhereDeptID)
        {
            // Recursively appends every descendant of DeptID, depth-first, each quoted and
            // followed by a comma. DeptID itself is not added. If A has children B and C and B has
            // child D, the result is "'B','D','C',", trailing comma included.
            string vStrSQL = string.Empty;
            vStrSQL = "SELECT * FROM deptinfo WHERE parentdeptid ='{0}'";
            vStrSQL = string.Format(vStrSQL, SqlSafe(DeptID));

            DataSet vDeptDs = new DataSet();
            this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDeptDs);

            if ((vDeptDs.Tables != null) && (vDeptDs.Tables.Count > 0) && (vDeptDs.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < vDeptDs.Tables[0].Rows.Count; i++)
                {
                    strWhereDeptID += "'" + vDeptDs.Tables[0].Rows[i]["DeptID"].ToString() + "',";
                    // The recursive call passes the same ref string, so each subtree is appended
                    // right after its parent, before the next sibling.
                    GetDeptList(vDeptDs.Tables[0].Rows[i]["DeptID"].ToString(), ref strWhereDeptID);
                }
            }
        }

        /// <summary>
        /// 基础信息--判读是否是是末级部门
        /// </summary>
        /// <param name="DeptID"></param>
        /// <param name="IsTrue"></param>
        public bool Check_IsFinalDept(string DeptID, ref bool IsTrue)
        {
            // Returns false only when the query fails. IsTrue reports whether no DeptInfo row
            // names DeptID in LastDeptID, that is, whether the department has no child.
            string vStrSQL = string.Empty;
            vStrSQL = @"SELECT * FROM DeptInfo WHERE LastDeptID=N'{0}'";
            vStrSQL = string.Format(vStrSQL, SqlSafe(DeptID));

            DataSet vDS = new DataSet();
            if (!this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS))
            {
                this.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                return false;
            }

            // No rows means nothing points to this department, so it is final; any row means it
            // has at least one child.
            if ((vDS == null) || (vDS.Tables.Count <= 0) || (vDS.Tables[0].Rows.Count <= 0))
            {
                IsTrue = true;
            }
            else
            {
                IsTrue = false;
            }

            return true;
        }

        /// <summary>
        /// 基础信息--判断工号是否被禁用
        /// </summary>
        /// <param name="UserCardID"></param>
        /// <param name="IsForbid"></param>
        public bool Check_IsUserForbid(string UserCardID, ref bool IsForbid)
        {
            string vStrSQL = string.Empty;
            // The one value is matched against both UserName and UserCardID, so either identifies
            // the user. IsForbid is true when that user has Forbid = '1'.
            vStrSQL = @"SELECT UserID FROM WorkUser WHERE Forbid = '1' AND (UserName='{0}' OR UserCardID='{0}')";
            vStrSQL = string.Format(vStrSQL, SqlSafe(UserCardID));

            DataSet vDS = new DataSet();
            if (!this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS))
            {
                this.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                return false;
            }

            if ((vDS == null) || (vDS.Tables.Count <= 0) || (vDS.Tables[0].Rows.Count <= 0))
            {
                IsForbid = false;
            }
            else
            {
                IsForbid = true;
            }

            return true;
        }

        /// <summary>
        /// 检查工号是否被锁定
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="IsLock"></param>
        public bool Check_UserIsLock(string UserID, ref bool IsLock)
        {
            string vStrSQL = string.Empty;
            // Matches either UserID or UserCardID with N-prefixed literals. IsLock is true when
            // any matching row has IsLock = '1'.
            vStrSQL = @"SELECT * FROM WorkUser WHERE IsLock=N'1' AND (UserID=N'{0}' OR UserCardID=N'{0}')";
            vStrSQL = string.Format(vStrSQL, SqlSafe(UserID));

            DataSet vDS = new DataSet();
            if (!this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS))
            {
                this.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                return false;
            }

            if ((vDS == null) || (vDS.Tables.Count <= 0) || (vDS.Tables[0].Rows.Count <= 0))
            {
                IsLock = false;
            }
            else
            {
                IsLock = true;
            }

            return true;
        }

        /// <summary>
        /// 检查用户是否黑名单
        /// </summary>
        /// <param name="UserCardID"></param>
        /// <param name="IsForbid"></param>
        public bool Check_IsUserBlack(string UserCardID, ref bool IsForbid)
        {
            string vStrSQL = string.Empty;
            // The user is flagged when the department they belong to has a name containing the
            // text in the LIKE pattern. The lookup is by UserName or UserCardID.
            vStrSQL = @"SELECT di.DeptID FROM DeptInfo di,WorkUser wu WHERE di.DeptID=wu.DeptID AND 
                            (wu.UserName='{0}' OR wu.UserCardID='{0}') AND di.DeptName LIKE '%黑名單%'";
            vStrSQL = string.Format(vStrSQL, SqlSafe(UserCardID));

            DataSet vDS = new DataSet();
            if (!this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS))
            {
                this.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                return false;
            }

            if ((vDS == null) || (vDS.Tables.Count <= 0) || (vDS.Tables[0].Rows.Count <= 0))
            {
                IsForbid = false;
            }
            else
            {
                IsForbid = true;
            }

            return true;
        }

        /// <summary>
        /// 用户是否离岗
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="IsTrue"></param>
        public bool Check_IsUserUndergo(string UserID, ref bool IsTrue)
        {
            string vStrSQL = string.Empty;
            // Same department-name test as Check_IsUserBlack with a different LIKE pattern; IsTrue
            // reports a match.
            vStrSQL = @"SELECT di.DeptID FROM DeptInfo di,WorkUser wu WHERE di.DeptID=wu.DeptID AND 
                            (wu.UserName='{0}' OR wu.UserCardID='{0}') 
                            AND di.DeptName LIKE '%離崗%'";
            vStrSQL = string.Format(vStrSQL, SqlSafe(UserID));

            DataSet vDS = new DataSet();
            if (!this.SqlDB.ExecuteReturnDS(vStrSQL, ref vDS))
            {
                this.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                return false;
            }

            if ((vDS == null) || (vDS.Tables.Count <= 0) || (vDS.Tables[0].Rows.Count <= 0))
            {
                IsTrue = false;
            }
            else
            {
                IsTrue = true;
            }

            return true;
        }


        /// <summary>
        /// 公共查询
        /// </summary>
        /// <param name="objDo">数据库类</param>
        /// <param name="nCondition">SQL语句</param>
        /// <returns>True:语句成功执行并返回至少一条记录／False:语句执行错误或无记录返回</returns>
        public bool CheckRecordExists(DataObject objDo, string nCondition)
        {
            // nCondition is a table name plus an optional WHERE clause, for example "rimages where
            // imageid='7'", which gives "select * from rimages where imageid='7'". Values inside
            // it must already have their quotes doubled.
            string vStrSQL = string.Format("select * from {0}", nCondition);

            DataSet vDS = new DataSet();
            objDo.ExecuteReturnDS(vStrSQL, ref vDS);
            if (vDS.Tables.Count > 0 && vDS.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles each single quote so a value stays inside its SQL literal: O'Neil becomes
            // O''Neil. Null is returned as null, and string.Format then inserts it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
		#endregion

        #region app函数部分

        /// <summary>
        /// 执行语句并返回是否成功
        /// </summary>
        /// <param name="sSql">语句</param>
        /// <param name="spArrParams">参数数组</param>
        /// <returns>返回成功标识：
        /// -1:出错
        ///  1:成功</returns>
        public int Execute(string sSql, SqlParameter[] spArrParams)
        {
            // Returns the ExecuteNonQuery result, which is the affected row count for INSERT,
            // UPDATE and DELETE, or -1 for other statements. It also returns -1 when a
            // SqlException is swallowed; other exceptions propagate.
            int nRt = -1;

            // Uses its own connection from the ConnectionString setting, not SqlDB, so it is
            // outside any transaction opened on SqlDB.
            SqlConnection sqlConn = new SqlConnection(Config.GetWebUserConfig("ConnectionString"));
            SqlCommand sqlComm = null;
            try
            {
                sqlComm = new SqlCommand(sSql,sqlConn);
                sqlComm.Parameters.AddRange(spArrParams);
                sqlConn.Open();
                nRt = sqlComm.ExecuteNonQuery();
            }
            catch (SqlException) {}
            finally
            {
                // The parameters are cleared from the command so the same SqlParameter objects can
                // be added to another command later; a parameter can belong to only one collection
                // at a time.
                if (null != sqlComm)
                {
                    sqlComm.Parameters.Clear();
                    sqlComm.Dispose();
                    sqlComm = null;
                }
                if (null != sqlConn)
                {
                    sqlConn.Close();
                    sqlConn = null;
                }
            }

            return nRt;
        }

        /// <summary>
        /// 执行指定查询语句．返回DataSet
        /// </summary>
        /// <param name="dsReturn">返回的DataSet</param>
        /// <param name="sQuery">查询语句</param>
        /// <param name="spArrParams">参数数组</param>		
        /// <returns>返回成功标识</returns>
        public bool GetDataSet(out DataSet dsReturn, string sQuery, SqlParameter[] spArrParams)
        {
            // Returns true only when Fill completes. After a SqlException, false is returned but
            // dsReturn may already hold a new, partly filled DataSet.
            bool bRt = false;
            dsReturn = null;

            SqlConnection sqlConn = new SqlConnection(Config.GetWebUserConfig("ConnectionString"));
            SqlCommand sqlCmd = null;
            SqlDataAdapter sda = null;

            try
            {
                sqlCmd = new SqlCommand(sQuery, sqlConn);
                sqlCmd.Parameters.AddRange(spArrParams);
                sda = new SqlDataAdapter(sqlCmd);
                dsReturn = new DataSet();
                // Fill opens the closed connection itself and closes it again when done, so no
                // explicit Open is needed here.
                sda.Fill(dsReturn);
                bRt = true;

            }
            catch (SqlException) {}
            finally
            {
                if (null != sqlCmd)
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlCmd = null;
                }
                if (null != sda)
                {
                    sda.Dispose();
                    sda = null;
                }
                if (null != sqlConn)
                {
                    sqlConn.Close();
                    sqlConn = null;
                }
            }

            return bRt;
        }

        /// <summary>
        /// 得到DataTable
        /// </summary>
        /// <param name="dtReturn">返回的DataTable</param>
        /// <param name="sCommandSql">Sql语句</param>
        /// <returns>True:执行sql后取得DataTable／False:出错</returns>
        public bool GetDataTable(out DataTable dtReturn, string sCommandSql)
        {
            bool bRt = false;
            dtReturn = null;

            // Runs through SqlDB, unlike the parameterized overload below, so it takes part in
            // whatever state SqlDB holds, including an open transaction.
            DataSet DsTable = new DataSet();
            if (SqlDB.ExecuteReturnDS(sCommandSql, ref DsTable))
            {
                if (DsTable.Tables.Count > 0)
                {
                    // The table is handed out and its DataSet is then disposed; disposing a
                    // DataSet does not clear its tables, so the rows stay readable.
                    dtReturn = DsTable.Tables[0];
                    bRt = true;
                }
            }
            DsTable.Dispose();
            DsTable = null;

            return bRt;
        }

        /// <summary>
        /// 得到DataTable
        /// </summary>
        /// <param name="dtReturn">返回的DataTable</param>
        /// <param name="sCommandSql">Sql语句</param>
        /// <returns>True:执行sql后取得DataTable／False:出错</returns>
        public bool GetDataTable(out DataTable dtReturn, string sCommandSql, SqlParameter[] spArrParams)
        {
            bool bRt = false;
            dtReturn = null;

            DataSet DsTable = new DataSet();
            // The DataSet created above is replaced by the one GetDataSet assigns through its out
            // parameter.
            if (this.GetDataSet(out DsTable, sCommandSql, spArrParams))
            {
                if (null != DsTable && DsTable.Tables.Count > 0)
                {
                    dtReturn = DsTable.Tables[0];
                    bRt = true;
                }
            }
            DsTable.Dispose();
            DsTable = null;

            return bRt;
        }

        /// <summary>
        /// 得到第一行的数据,没有返回Null
        /// </summary>
        public bool GetFirstDataRow(out DataRow drReturn,string sQuery)
        {
            bool bRt = false;
            drReturn = null;

            DataTable dt;
            if (this.GetDataTable(out dt,sQuery))
            {
                bRt = true;
                // Success does not depend on the row count. drReturn stays null unless exactly one
                // row came back, so callers must test it for null.
                if (dt.Rows.Count == 1)
                {
                    drReturn = dt.Rows[0];
                }
                dt.Dispose();
                dt = null;
            }

            return bRt;
        }

        /// <summary>
        /// 得到第一行的数据,没有返回Null
        /// </summary>
        /// <param name="drReturn">返回的DataRow</param>
        /// <param name="sQuery">Sql语句</param>
        /// <param name="spArrParams">语句语句参数集</param>
        public bool GetFirstDataRow(out DataRow drReturn, string sQuery, SqlParameter[] spArrParams)
        {
            bool bRt = false;
            drReturn = null;

            DataTable dtReturn;
            if (this.GetDataTable(out dtReturn, sQuery, spArrParams))
            {
                bRt = true;
                if (dtReturn.Rows.Count == 1)
                {
                    drReturn = dtReturn.Rows[0];
                }
                dtReturn.Dispose();
                dtReturn = null;
            }

            return bRt;
        }

        /// <summary>
        /// 得到数据行中的第一行，如果没有(dt为null或dt.Rows.Count=0)返回Null
        /// </summary>
        /// <param name="drReturn">返回的DataRow</param>
        /// <param name="sQuery">Sql语句</param>
        /// <param name="spArrParams">语句语句参数集</param>
        public bool GetDataRowsFirst(out DataRow drReturn, string sQuery, SqlParameter[] spArrParams)
        {
            bool bRt = false;
            drReturn = null;

            DataTable dt;
            if (this.GetDataTable(out dt, sQuery, spArrParams))
            {
                bRt = true;
                // Unlike GetFirstDataRow, any non-zero row count gives the first row; only an
                // empty result leaves drReturn null.
                if (dt.Rows.Count > 0)
                {
                    drReturn = dt.Rows[0];
                }
                dt.Dispose();
                dt = null;
            }

            return bRt;
        }

        /// <summary>
        /// 得到datarows集合
        /// </summary>
        /// <param name="drReturn">返回的DataRow集合</param>
        /// <param name="sQuery">Sql语句</param>
        public bool GetDataRows(out DataRowCollection drReturn, string sQuery)
        {
            bool bRt = false;
            drReturn = null;

            DataTable dt;
            if (this.GetDataTable(out dt, sQuery))
            {
                bRt = true;
                if (dt.Rows.Count > 0)
                {
                    // An empty result gives true with drReturn null, not an empty collection.
                    drReturn = dt.Rows;
                }
                dt.Dispose();
                dt = null;
            }

            return bRt;
        }

        /// <summary>
        /// 取得指定表下面指定键的最大整数值+1
        /// </summary>
        /// <param name="sIDField">键字段名</param>
        /// <param name="sTable">表名</param>
        /// <returns>最大整数值+1</returns>
        public int GetTableMaxID(string sIDField,string sTable)
        {
            int nReturnValue = -1;
            // Field and table names are concatenated into the SQL as given, so only known
            // identifiers belong here.
            string SqlString = "SELECT MAX("+sIDField+") AS MaxKeyID FROM "+sTable;
            DataRow drMaxRow;
            if ( this.GetFirstDataRow(out drMaxRow, SqlString) )
            {
                if (null != drMaxRow)
                {
                    // MAX returns one row even for an empty table, holding DBNull. Max 41 gives
                    // 42, an empty table gives 1, and a failed query leaves -1.
                    if (drMaxRow[0] != null && drMaxRow[0] != System.DBNull.Value)
                    {
                        nReturnValue = Convert.ToInt32( drMaxRow[0] )+1;
                    }
                    else
                    {
                        nReturnValue = 1;
                    }
                }
                else
                {
                    nReturnValue = 1;
                }
            }

            return nReturnValue;

        }

        /// <summary>
        /// 插入语句并返回自动增加列的值
        /// </summary>
        /// <param name="nRowsChanged">受影响的行数</param>
        /// <param name="nIdentityID">自动增加列的值</param>
        /// <param name="sQuery">sql语句</param>
        /// <returns>True:参数赋值成功／False:出错</returns>
        public bool InsertAndGetIdentityInt32(out int nRowsChanged, out int nIdentityID, string sQuery)
        {
            bool bRt = false;
            nRowsChanged = nIdentityID = -1;

            // Appends a query that reads @@rowcount and @@identity straight after the caller's
            // statement in the same batch, so both describe that statement.
            string stringSql = sQuery + ";SELECT @@rowcount AS RowChanged,@@identity AS IdentityID";
            DataRow drReturn;
            // Fails when the row is missing or either value is DBNull. For example, an insert into
            // a table with no identity column leaves @@identity NULL, so false is returned.
            if (this.GetFirstDataRow(out drReturn, stringSql)
                && null != drReturn
                && this.GetSafeInt32(out nRowsChanged, drReturn["RowChanged"])
                && this.GetSafeInt32(out nIdentityID, drReturn["IdentityID"]))
            {
                bRt = true;
            }

            return bRt;
        }

        /// <summary>
        /// 判断字段对象是否为空
        /// </summary>
        /// <param name="obField">字段对象</param>
        /// <returns>True:为空／False不为空</returns>
        public bool IsDBNull(object obField)
        {
            bool bRt = true;
            // Treats null, DBNull.Value and any object whose type code is DBNull as empty;
            // everything else, including an empty string, counts as a value.
            if (null != obField && System.DBNull.Value != obField	   //非null
                && System.TypeCode.DBNull != System.Type.GetTypeCode(obField.GetType()))
            {
                bRt = false;
            }

            return bRt;
        }

        /// <summary>
        /// 获取Int32字段的值,如果为空或错误,返回false
        /// </summary>
        /// <param name="nReturn">返回的Int32</param>
        /// <param name="obField">对象</param>
        /// <returns>返回成功标识</returns>
        public bool GetSafeInt32(out int nReturn, object obField)
        {
            bool bRt = false;
            nReturn = 0;

            // Only null and DBNull give false. Other values go to Convert.ToInt32, which throws
            // for text that is not a number instead of returning false.
            if (null != obField && System.TypeCode.DBNull != System.Type.GetTypeCode(obField.GetType()))
            {
                // Decimal values such as @@identity are rounded by Convert.ToInt32, with ties
                // going to the even number: 12.5 becomes 12.
                nReturn = Convert.ToInt32(obField);
                bRt = true;
            }

            return bRt;
        }

        /// <summary>
        /// 获取字符串字段的值,如果为空，返回string.Empty
        /// </summary>
        /// <param name="obField">对象</param>
        /// <returns>值</returns>
        public string GetSafeStr(object obField)
        {
            string nReturn = "";

            // Null and DBNull both become an empty string, so callers cannot tell a missing value
            // from a stored empty one.
            if (null != obField && System.TypeCode.DBNull != System.Type.GetTypeCode(obField.GetType()))
            {
                nReturn = obField.ToString();

            }

            return nReturn;
        }

        /// <summary>
        /// 获取当前时间,字符串型
        /// </summary>
        public string GetCurrentTimeString()
        {
            // Local clock of this process, in the same fixed format SvrCurrentTime uses when the
            // database query returns nothing.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion
    }
}
