/*
 * Runs SQL against SQL Server, Oracle or OleDB over the inherited DBConn and TransAction, and
 * opens the connection in the constructor. Public methods check that the connection is open, then
 * go through ExecuteSQL, FillDataSet or ExecuteProcReturnDS. Those build provider-specific
 * parameters from ProcParameter entries and attach the current TransAction. Every result is a
 * bool; on failure ErrCodeID and NativeErrorMessage describe the problem. Each statement is
 * appended to FSQLList with the transaction time mark and a timestamp before it runs.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
namespace Common.DataBase
{
	/// <summary>
	///  数据库接口对象
	/// </summary>
	public class DataObject:DataObjectBase
    {

        /// <summary>
        /// Set only by ExecuteSQL, so dataset fills and stored procedures leave it at its earlier
        /// value.
        /// </summary>
        private int m_changeRows = 0;
        /// <summary>
        /// 变化行数
        /// </summary>
        public int ChangeRows
        {
            get { return m_changeRows; }
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="databaseType">数据库类型</param>
		/// <param name="strConn">连接字符串</param>
		/// <param name="sqlTimeOut">事务超时间</param>
		public DataObject(emDataBaseType databaseType,string strConn, int sqlTimeOut)
		{
			
			// All settings are assigned before OpenDataBase because the constructor opens the
			// connection immediately.
			this.ConnectionString = strConn;
			this.DataBaseType = databaseType;
			this.SQLTimeOut = sqlTimeOut;
			this.OpenDataBase();
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="databaseType">数据库类型</param>
		/// <param name="strConn">连接字符串</param>
		public DataObject(emDataBaseType databaseType,string strConn)
		{

			// Same as the three-argument constructor, except that SQLTimeOut keeps whatever value
			// the base class holds.
			this.ConnectionString = strConn;
			this.DataBaseType = databaseType;
			this.OpenDataBase();
		}

		/// <summary>
		/// 执行无结果集的查询语句
		/// </summary>
		/// <param name="strSql">sql语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>true or false</returns>
		public bool Execute(string strSql,object[] parameters)
		{
			// Each entry in parameters must be a ProcParameter, since ExecuteSQL casts every one.
			// The zero-affected-rows rule is off on this path.
			this.NativeErrorMessage=string.Empty;
			if (this.DBConn.State == ConnectionState.Open)
			{
				try
				{
					return this.ExecuteSQL(strSql,parameters,false);
				}
				catch(Exception e)
				{
					this.NativeErrorMessage=e.Message;
					this.ErrCodeID=Error.ERR_DATABASE_EXECUTEFAIL;
					return false;
				}
			}
			else
			{
				this.ErrCodeID=Error.ERR_DATABASE_NOTOPEN;
				return false;
			}
		}

		/// <summary>
		/// 执行无结果集的查询语句
		/// </summary>
		/// <param name="strSql">sql语句</param>
        /// <returns>true or false</returns>
        public bool Execute(string strSql)
        {
            // Both single-statement overloads share _Execute; this one never treats zero affected
            // rows as a failure.
            return _Execute(strSql, false);
        }
        /// <summary>
		/// 执行无结果集的查询语句(Update 语句修改行数为 0 认为失败)
		/// </summary>
		/// <param name="strSql">sql语句</param>
		/// <returns>true or false</returns>
		public bool Execute(string strSql, bool ChangeRowsZeroFail)
		{
            return _Execute(strSql, ChangeRowsZeroFail);
        }

        /// <summary>
        /// Runs ExecuteSQL with no parameters. This catch only sees exceptions raised outside
        /// ExecuteSQL's own try block, such as those from logging or from GetDbCommond.
        /// </summary>
        private bool _Execute(string strSql, bool ChangeRowsZeroFail)
        {
            this.NativeErrorMessage = string.Empty;
            if (this.DBConn.State == ConnectionState.Open)
            {
                try
                {
                    return this.ExecuteSQL(strSql, null, ChangeRowsZeroFail);
                }
                catch (Exception e)
                {
                    this.NativeErrorMessage = e.Message;
                    this.ErrCodeID = Error.ERR_DATABASE_EXECUTEFAIL;
                    return false;
                }
            }
            else
            {
                this.ErrCodeID = Error.ERR_DATABASE_NOTOPEN;
                return false;
            }
        }
		/// <summary>
		/// 执行有结果集的Sql语句，并存入内置数据集中
		/// </summary>
		/// <param name="strSql">SQL语句</param>
        /// <param name="objDs">数据集</param>
        /// <returns>true or false</returns>
        public bool ExecuteReturnDS(string strSql, ref DataSet objDs)
		{
            // Passes an empty table name, so FillDataSet uses Fill(DataSet), which chooses the
            // table name itself.
            return ExecuteReturnDS(strSql, string.Empty, ref objDs);
		}

		/// <summary>
		/// 执行有结果集的Sql语句，并存入内置数据集中
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="iPage">当前页数(页数从1开始，如果为1表示第一页)</param>
		/// <param name="iShowRecord">一页显示的记录数，如果为0表示不分页</param>
		/// <param name="strTableName">表名</param>
		/// <param name="objDs">数据集</param>
		/// <returns>true or false</returns>
		public bool ExecuteReturnDS(string strSql,int iPage,int iShowRecord,string strTableName, ref DataSet objDs)
		{
			this.NativeErrorMessage=string.Empty;
			// Paging applies only when the page size is positive; zero or a negative size falls
			// back to the unpaged overload.
			if (iShowRecord>0)
			{
				int iStartPos=0;
				// Pages count from 1. Page 3 with 20 rows per page gives start 40, so the fill
				// takes rows 40 to 59. Page 0 gives a negative start, which Fill rejects with an
				// exception, and the method returns false.
				iStartPos=(iPage-1)*iShowRecord;
				if (this.DBConn.State == ConnectionState.Open)
				{
					try
					{
						// A null DataSet is replaced by a new one, which the caller gets back
						// through the ref parameter; an existing DataSet is filled in place.
						if (objDs == null)
						{
							objDs = new DataSet();
						}
                        if (FillDataSet(strSql, strTableName, iStartPos, iShowRecord, ref objDs))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
					}
					catch(Exception e)
					{
						this.NativeErrorMessage=e.Message;
						this.ErrCodeID=Error.ERR_DATABASE_EXECUTEFAIL;
						return false;
					}
				}
				else
				{
					this.ErrCodeID=Error.ERR_DATABASE_NOTOPEN;
					return false;
				}
			}
			else
			{
                return ExecuteReturnDS(strSql, strTableName, ref objDs);
			}
		}

		/// <summary>
		/// 执行有结果集的Sql语句，并存入内置数据集中
		/// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="objDs">数据集</param>
        /// <returns>true or false</returns>
        public bool ExecuteReturnDS(string strSql, string strTableName, ref DataSet objDs)
        {
            this.NativeErrorMessage = string.Empty;
            if (this.DBConn.State == ConnectionState.Open)
            {
                try
                {
                    if (objDs == null)
                    {
                        objDs = new DataSet();
                    }
                    if (FillDataSet(strSql, strTableName, 0, 0, ref objDs))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    this.NativeErrorMessage = e.Message;
                    this.ErrCodeID = Error.ERR_DATABASE_EXECUTEFAIL;
                    return false;
                }
            }
            else
            {
                this.ErrCodeID = Error.ERR_DATABASE_NOTOPEN;
                return false;
            }
        }

		/// <summary>
		/// 执行批量操作
		/// 使用事务 
		/// </summary>
		/// <param name="arrSql">Sql语句列表</param>
        /// <returns>true or false</returns>
        public bool ExecuteBatch(ArrayList arrSql)
        {
            return _ExecuteBatch(arrSql, false);
        }
        /// <summary>
		/// 执行批量操作(Update 语句修改行数为 0 认为失败)
		/// 使用事务 
		/// </summary>
		/// <param name="arrSql">Sql语句列表</param>
		/// <param name="ChangeRowsZeroFail">Update时影响行数为0认为操作失败</param>
        /// <returns>true or false</returns>
        public bool ExecuteBatch(ArrayList arrSql, bool ChangeRowsZeroFail)
        {
            return _ExecuteBatch(arrSql, ChangeRowsZeroFail);
        }
        /// <summary>
        /// Runs each statement in order on the current TransAction and stops at the first failure;
        /// earlier statements are not undone here. ErrorLine is 1-based, so a failure on the third
        /// statement leaves ErrorLine 3 and that statement in ErrorSQL. After success both fields
        /// hold the last statement, and an empty list returns true without touching the database.
        /// </summary>
        private bool _ExecuteBatch(ArrayList arrSql, bool ChangeRowsZeroFail)
        {
            this.ErrorSQL = string.Empty;
            this.ErrorLine = -1;
            this.NativeErrorMessage = string.Empty;
            if (this.DBConn.State == ConnectionState.Open)
            {
                try
                {
                    if (arrSql.Count > 0)
                    {
                        for (int i = 0; i < arrSql.Count; i++)
                        {
                            this.ErrorLine = i + 1;
                            this.ErrorSQL = arrSql[i].ToString();
                            // Each entry becomes SQL through ToString, so any object whose
                            // ToString gives the statement text can be in the list.
                            if (!this.ExecuteSQL(arrSql[i].ToString(), null, ChangeRowsZeroFail))
                            {
                                this.ErrCodeID = Error.ERR_DATABASE_EXECUTEFAIL;
                                return false;
                            }
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    this.NativeErrorMessage = e.Message;
                    this.ErrCodeID = Error.ERR_DATABASE_EXECUTEFAIL;
                    return false;
                }
            }
            else
            {
                this.ErrCodeID = Error.ERR_DATABASE_NOTOPEN;
                return false;
            }
        }
		/// <summary>
		/// 执行SQL
		/// </summary>
        private bool ExecuteSQL(string strSql, object[] parameters, bool ChangeRowsZeroFail)
		{
			// Logged before execution, so a statement that fails still appears in FSQLList.
			this.FSQLList.Add(string.Format("事务时间标志:{0},语句执行时间:{1},语句:{2}",this.startTranTime,DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff"),strSql));
			NativeErrorMessage=string.Empty;
			if (this.DBConn.State == ConnectionState.Open)
			{

				System.Data.Common.DbCommand myCommand = null;
				this.GetDbCommond(ref myCommand);
				try
				{
					myCommand.Transaction=this.TransAction;
					myCommand.CommandText = strSql;
					myCommand.Connection=this.DBConn;
					if (parameters!=null && parameters.Length>0)
					{
						for (int i=0;i<parameters.Length;i++)
						{
							System.Data.Common.DbParameter parameter=null;
							// Each ProcParameter's DataType is cast to OleDbType, OracleType or
							// SqlDbType, depending on DataBaseType. For VarBinary on OleDB and SQL
							// Server, the value comes from ObjectValue instead of Value.
							switch(this.DataBaseType)
							{
								case emDataBaseType.OleDB:
									
									parameter = new System.Data.OleDb.OleDbParameter(((ProcParameter)parameters[i]).Name,(System.Data.OleDb.OleDbType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
									
									if (((ProcParameter)parameters[i]).DataType == (int)System.Data.OleDb.OleDbType.VarBinary)
									{
										parameter.Value = ((ProcParameter)parameters[i]).ObjectValue;
									}
									else
									{
										parameter.Value = ((ProcParameter)parameters[i]).Value;
									}
									break;
								case emDataBaseType.Oracle:
									
									parameter = new System.Data.OracleClient.OracleParameter(((ProcParameter)parameters[i]).Name,(System.Data.OracleClient.OracleType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
									parameter.Value = ((ProcParameter)parameters[i]).Value;
									break;
								case emDataBaseType.SqlServer:
									
									parameter = new System.Data.SqlClient.SqlParameter(((ProcParameter)parameters[i]).Name,(System.Data.SqlDbType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
									if (((ProcParameter)parameters[i]).DataType == (int)System.Data.SqlDbType.VarBinary)
									{
										parameter.Value = ((ProcParameter)parameters[i]).ObjectValue;
									}
									else
									{
										parameter.Value = ((ProcParameter)parameters[i]).Value;
									}
									break;
							}
							parameter.Direction = ((ProcParameter)parameters[i]).Direction;
							myCommand.Parameters.Add(parameter);
						}
					}
					this.m_changeRows=myCommand.ExecuteNonQuery();
					myCommand.Dispose();
					myCommand=null;
                    // The UPDATE check is a substring search on the upper-cased text. With the
                    // flag on, update t set a=1 where id=9 touching no rows fails with
                    // ERR_DATABASE_CHANGEROWSZERO, while an INSERT or DELETE affecting zero rows
                    // still succeeds.
                    if ((ChangeRowsZeroFail) && (this.m_changeRows == 0) && (strSql.ToUpper().IndexOf("UPDATE ") >= 0))
                    {
                        this.NativeErrorMessage = Error.Description(Error.ERR_DATABASE_CHANGEROWSZERO);
                        this.ErrCodeID = Error.ERR_DATABASE_CHANGEROWSZERO;
                        return false;
                    }
                    return true;
				}
				catch(Exception e)
				{
					this.NativeErrorMessage=e.Message;
					this.ErrCodeID=Error.ERR_DATABASE_EXECUTEFAIL;
					return false;
				}
			}
			else
			{
				this.ErrCodeID=Error.ERR_DATABASE_NOTOPEN;
				return false;
			}
		}

		/// <summary>
		/// 填充数据集
		/// </summary>
		/// <param name="strSql">sql语句</param>
		/// <param name="strTableName">表名</param>
		/// <param name="iStartPos">开始行</param>
		/// <param name="iShowRecord">查询数据行数</param>
		/// <param name="objDs">数据集</param>
		/// <returns>true or false</returns>
        private bool FillDataSet(string strSql, string strTableName, int iStartPos, int iShowRecord, ref DataSet objDs)
        {
            this.FSQLList.Add(string.Format("事务时间标志:{0},语句执行时间:{1},语句:{2}", this.startTranTime, DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff"), strSql));
            NativeErrorMessage = string.Empty;
            System.Data.Common.DbDataAdapter dbDataAdapter = null;
            this.GetDbDataAdapter(strSql, ref dbDataAdapter);
            try
            {
                if (objDs == null)
                {
                    objDs = new DataSet();
                }
                // SqlClient rejects a command on a connection with an open transaction unless the
                // command carries it, so the select is bound to TransAction.
                dbDataAdapter.SelectCommand.Transaction = this.TransAction;
                // iShowRecord 0 means the whole result. The paged Fill overload needs a table
                // name, so NewTable is used when none is given.
                if (iShowRecord == 0)
                {
                    if (strTableName != string.Empty)
                    {
                        dbDataAdapter.Fill(objDs, strTableName);
                    }
                    else
                    {
                        dbDataAdapter.Fill(objDs);
                    }
                }
                else
                {
                    if (strTableName == string.Empty)
                    {
                        strTableName = "NewTable";
                    }
                    dbDataAdapter.Fill(objDs, iStartPos, iShowRecord, strTableName);
                }
                dbDataAdapter.Dispose();
                dbDataAdapter = null;
                return true;
            }
            catch (Exception e)
            {
                this.NativeErrorMessage = e.Message;
                this.ErrCodeID = Error.ERR_DATABASE_EXECUTEFAIL;
                return false;
            }
        }
		/// <summary>
		/// 执行存储过程
		/// </summary>
		/// <param name="strSQL">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>true or false</returns>
		public bool ExecuteProc(string strSQL, ref object[] parameters)
		{
			// Always passes a non-null DataSet, so the procedure runs through Fill, and any rows
			// it returns are discarded along with objDs.
			DataSet objDs=new DataSet();
			return ExecuteProcReturnDS(strSQL,ref parameters,ref objDs);
		}

		/// <summary>
		/// 执行带结果集的存储过程
		/// </summary>
		/// <param name="strSql">Sql语句</param>
		/// <param name="objDs">数据集</param>
		/// <param name="parameters">参数</param>
		/// <returns>true or false</returns>
		public bool ExecuteProcReturnDS(string strSql,ref object[] parameters, ref DataSet objDs)
		{
			this.FSQLList.Add(string.Format("事务时间标志:{0},语句执行时间:{1},语句:{2}",this.startTranTime,DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff"),strSql));
			this.NativeErrorMessage=string.Empty;
			if (this.DBConn.State == ConnectionState.Open)
			{
				try
				{
					System.Data.Common.DbCommand myCommand=null;
					this.GetDbCommond(ref myCommand);
					System.Data.Common.DbDataAdapter dataAdapter=null;
					this.GetDbDataAdapter(strSql,ref dataAdapter);
					// The adapter's own select command is replaced by myCommand, so Fill runs the
					// stored-procedure command with its parameters and transaction.
					dataAdapter.SelectCommand = myCommand;
					myCommand.CommandType = System.Data.CommandType.StoredProcedure;
					myCommand.Transaction=this.TransAction;
					myCommand.CommandText = strSql;
					myCommand.Connection=this.DBConn;
					
					// Unlike ExecuteSQL, parameters must not be null here; reading Length on null
					// throws and is reported as a procedure failure.
					if (parameters.Length>0)
					{
						for (int i=0;i<parameters.Length;i++)
						{
							System.Data.Common.DbParameter parameter=null;
							// OleDB gets OleDB parameters; any other provider than SQL Server gets
							// Oracle parameters.
							if (this.DataBaseType==emDataBaseType.SqlServer)
							{
								parameter = new System.Data.SqlClient.SqlParameter(((ProcParameter)parameters[i]).Name,(System.Data.SqlDbType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
							}
							else if (this.DataBaseType==emDataBaseType.OleDB)
							{
								parameter = new System.Data.OleDb.OleDbParameter(((ProcParameter)parameters[i]).Name,(System.Data.OleDb.OleDbType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
							}
							else
							{
								parameter = new System.Data.OracleClient.OracleParameter(((ProcParameter)parameters[i]).Name,(System.Data.OracleClient.OracleType)(((ProcParameter)parameters[i]).DataType),((ProcParameter)parameters[i]).Length);
							}
							parameter.Value = ((ProcParameter)parameters[i]).Value;
							parameter.Direction = ((ProcParameter)parameters[i]).Direction;
							myCommand.Parameters.Add(parameter);
						}
					}
					// With a null DataSet the procedure runs without reading results; otherwise
					// Fill runs it and adds its result tables.
					if (objDs==null)
					{
						myCommand.ExecuteNonQuery();
					}
					else
					{
						dataAdapter.Fill(objDs);
					}
					// After the procedure has run, Output and InputOutput values are copied back
					// into the caller's ProcParameter objects as strings, found by Name in the
					// command's parameter collection.
					for (int j=0;j<parameters.Length;j++)
					{
						if (((ProcParameter)parameters[j]).Direction == ParameterDirection.InputOutput || ((ProcParameter)parameters[j]).Direction == ParameterDirection.Output)
						{
							((ProcParameter)parameters[j]).Value = myCommand.Parameters[((ProcParameter)parameters[j]).Name].Value.ToString();
						}
					}
					myCommand.Dispose();
					myCommand=null;
					dataAdapter.Dispose();
					dataAdapter=null;
					
					return true;
				}
				catch(Exception e)
				{
					this.NativeErrorMessage=e.Message;
					// Procedure failures report ERR_DATABASE_EXECPROCFAIL instead of the general
					// execute error code.
					this.ErrCodeID=Error.ERR_DATABASE_EXECPROCFAIL;
					return false;
				}
			}
			else
			{
				this.ErrCodeID=Error.ERR_DATABASE_NOTOPEN;
				return false;
			}
		}
	}
}
