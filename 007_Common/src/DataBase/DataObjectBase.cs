/*
 * Keeps one database connection and at most one transaction for a data-access layer, choosing
 * SqlClient, OracleClient or OleDb classes from DataBaseType. Callers set DataBaseType and
 * ConnectionString, call OpenDataBase, then optionally BeginTransaction followed by
 * CommitTransaction or RollBackTransaction, and Dispose closes the connection. Derived classes get
 * commands and adapters built for the same provider, with CommandTimeout taken from SQLTimeOut.
 * Failures are not thrown: they are caught, written to the console and stored as ErrCodeID, whose
 * text ErrMsg looks up in Error. At commit or rollback a timestamp line is added to FSQLList, and
 * if IsWriteLog is set the list is written to a log file named after the transaction start time.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Collections;

namespace Common.DataBase
{
    /// <summary>
    /// 数据库基类,其它数据库涉及的类都从此类继承，有事物处理功能
    /// </summary>
    public class DataObjectBase : IDisposable
    {
        #region 属性
        /// <summary>
        /// 当前DAO层要访问的数据库类型
        /// </summary>
        private emDataBaseType m_databaseType;
        /// <summary>
        /// 当前DAO层要访问的数据库类型
        /// </summary>
        public emDataBaseType DataBaseType
        {
            get
            {
                return m_databaseType;
            }
            set
            {
                m_databaseType = value;
            }
        }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private String m_connString = String.Empty;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public String ConnectionString
        {
            get
            {
                return m_connString;
            }
            set
            {
                m_connString = value;
            }
        }

        /// <summary>
        /// 数据连接对象
        /// </summary>
        private DbConnection m_dbConn;
        /// <summary>
        /// 数据连接对象
        /// </summary>
        public DbConnection DBConn
        {
            get
            {
                return m_dbConn;
            }
        }

        /// <summary>
        /// 事物对象
        /// </summary>
        private DbTransaction m_transaction;
        /// <summary>
        /// 事物对象
        /// </summary>
        public DbTransaction TransAction
        {
            get
            {
                return m_transaction;
            }
            set
            {
                m_transaction = value;
            }
        }
        /// <summary>
        /// 是否激活了事物
        /// </summary>
        public bool IsBeginTrans
        {
            get
            {
                if (m_transaction == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 数据库是否打开
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (m_dbConn == null)
                {
                    return false;
                }
                else if (m_dbConn.State == System.Data.ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 操作失败的原因
        /// </summary>
        public String ErrMsg
        {
            get
            {
                // Codes not listed in Error, including the initial value 0, give an empty string.
                return Error.Description(m_errCodeID);
            }
        }

        /// <summary>
        /// 存放错误原因
        /// </summary>
        String m_NativeErrorMessage = String.Empty;
        /// <summary>
        /// 原生的错误描述信息
        /// </summary>
        public String NativeErrorMessage
        {
            get
            {
                return m_NativeErrorMessage;
            }
            set
            {
                m_NativeErrorMessage = value;
            }
        }

        /// <summary>
        /// DataBase Operate Errorid
        /// </summary>
        private int m_errCodeID;
        /// <summary>
        /// DataBase Operate Errorid
        /// </summary>
        public int ErrCodeID
        {
            get
            {
                return m_errCodeID;
            }
            set
            {
                m_errCodeID = value;
            }
        }

        //存放错误发生时的行数
        private int m_errLine;
        /// <summary>
        /// 出错的程序行号
        /// </summary>
        public int ErrorLine
        {
            get
            {
                return m_errLine;
            }
            set
            {
                m_errLine = value;
            }
        }

        /// <summary>
        /// Together with ErrorLine and NativeErrorMessage, these are only stored here for callers
        /// to set and read; the methods of this class set only ErrCodeID.
        /// </summary>
        String m_errSql = String.Empty;
        /// <summary>
        /// 错误的SQL语句
        /// </summary>
        public String ErrorSQL
        {
            get
            {
                return m_errSql;
            }
            set
            {
                m_errSql = value;
            }
        }

        /// <summary>
        /// 是否写入日志
        /// </summary>
        private bool FIsWriteLog;
        public bool IsWriteLog
        {
            get
            {
                return FIsWriteLog;
            }
            set
            {
                FIsWriteLog = value;
            }
        }
        /// <summary>
        /// SQL语句集合
        /// </summary>
        protected ArrayList FSQLList = new ArrayList();

        #endregion
        #region 构造函数
        /// <summary>
        /// Default constructor 
        /// </summary>
        public DataObjectBase()
        {

        }
        #endregion

        #region 方法
        public void Dispose()
        {
            // Only closes the connection; an active transaction is not committed or rolled back
            // here.
            CloseDataBase();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        public bool OpenDataBase()
        {
            try
            {
                // An already open connection is reused as it is, and ConnectionString is not
                // applied to it again.
                if (IsOpen)
                {
                    return true;
                }

                if (m_dbConn == null)
                {
                    // The provider is chosen only when no connection object exists, so
                    // DataBaseType must be set before the first open; changing it later does not
                    // replace the connection.
                    GetDbConnection(ref m_dbConn);
                }
                // The connection string is applied again on every open, so a changed
                // ConnectionString takes effect the next time a closed connection is opened.
                m_dbConn.ConnectionString = m_connString;
                m_dbConn.Open();
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                m_errCodeID = Error.ERR_DATABASE_NOTOPEN;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        /// <param name="dbConn">DbConnection数据库操作对象</param>
        public bool OpenDataBase(DbConnection dbConn)
        {
            // Replaces the held connection with the one passed in; if that one is already open, it
            // is used with its own connection string.
            m_dbConn = dbConn;
            return OpenDataBase();
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        /// <param name="dbConn">DbConnection数据库操作对象</param>
        /// <param name="strConn">连接字符串</param>
        public bool OpenDataBase(DbConnection dbConn, string strConn)
        {
            m_connString = strConn;
            return OpenDataBase(dbConn);
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public bool CloseDataBase()
        {
            // A null or already closed connection returns false without setting an error code;
            // only an exception from Close sets ERR_DATABASE_CLOSEFAIL.
            if (m_dbConn != null && m_dbConn.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    m_dbConn.Close();
                    return true;
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                    m_errCodeID = Error.ERR_DATABASE_CLOSEFAIL;
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 启动操作事物,在执行数据库命令前调用
        /// </summary>
        public bool BeginTransaction()
        {
            bool result = false;

            try
            {
                // Calls cannot be nested: while a transaction is active, a second call starts
                // nothing and still returns true. The connection must already be open, otherwise
                // the exception sets ERR_DATABASE_TRANSFAIL.
                if (m_transaction == null)
                {
                    m_transaction = m_dbConn.BeginTransaction();
                    // The start time goes down to ten-millionths of a second and becomes part of
                    // the log file name, so each transaction gets its own log file.
                    startTranTime = DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff");
                    FSQLList.Clear();
                }
                result = true;
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                m_errCodeID = Error.ERR_DATABASE_TRANSFAIL;
            }
            return result;
        }

        /// <summary>
        /// 提交事物,在数据库命令成功执行后执行
        /// </summary>
        public bool CommitTransaction()
        {
            bool result = false;
            try
            {
                if (m_transaction != null)
                {
                    m_transaction.Commit();
                    // Clearing the field lets IsBeginTrans report false and lets BeginTransaction
                    // start a new transaction; if Commit throws, the field is kept and the result
                    // is false.
                    m_transaction = null;
                    result = true;
                    // Logging errors are caught on their own so that a failed log write does not
                    // turn a successful commit into a failure.
                    try
                    {
                        FSQLList.Add(string.Format("事务时间标志:{0},提交时间:{1}", startTranTime, DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff")));
                        WriteLog();
                        startTranTime = string.Empty;
                        FSQLList.Clear();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
                // With no active transaction, nothing happens and the method still reports
                // success.
                result = true;
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                m_errCodeID = Error.ERR_DATABASE_TRANSFAIL;
            }
            return result;
        }

        /// <summary>
        /// 回滚数据源到事物起始状态.
        /// </summary>
        public bool RollBackTransaction()
        {
            bool result = false;
            try
            {
                if (m_transaction != null)
                {
                    m_transaction.Rollback();
                    // As with commit, the field is cleared only after Rollback succeeds, and a
                    // failed log write does not change the true result.
                    m_transaction = null;
                    result = true;
                    try
                    {
                        FSQLList.Add(string.Format("事务时间标志:{0},回滚时间:{1}", startTranTime, DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒fffffff")));
                        WriteLog();
                        startTranTime = string.Empty;
                        FSQLList.Clear();
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
                result = true;
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                m_errCodeID = Error.ERR_DATABASE_TRANSFAIL;
            }
            return result;
        }
        #endregion

        #region "protected 函数"
        /// <summary>
        /// 返回数据库连接对象
        /// </summary>
        /// <param name="dbConnection">数据连接对象</param>
        private void GetDbConnection(ref DbConnection dbConnection)
        {
            // Any type other than SqlServer or Oracle falls to OleDb.
            switch (m_databaseType)
            {
                case emDataBaseType.SqlServer:      // SQLServer
                    dbConnection = new System.Data.SqlClient.SqlConnection();
                    break;
                case emDataBaseType.Oracle:     // Oracle
                    dbConnection = new System.Data.OracleClient.OracleConnection();
                    break;
                default:// OLEDB
                    dbConnection = new System.Data.OleDb.OleDbConnection();
                    break;
            }
        }

        /// <summary>
        /// 返回数据库命令对象
        /// </summary>
        /// <param name="dbCommand">数据库命令对象实例</param>
        protected void GetDbCommond(ref DbCommand dbCommand)
        {

            switch (m_databaseType)
            {
                case emDataBaseType.SqlServer:      // SQLServer
                    dbCommand = new System.Data.SqlClient.SqlCommand();
                    dbCommand.CommandTimeout = SQLTimeOut;
                    break;
                case emDataBaseType.Oracle:     // Oracle
                    dbCommand = new System.Data.OracleClient.OracleCommand();
                    dbCommand.CommandTimeout = SQLTimeOut;
                    break;
                default:// OLEDB
                    dbCommand = new System.Data.OleDb.OleDbCommand();
                    dbCommand.CommandTimeout = SQLTimeOut;
                    break;
            }
        }

        /// <summary>
        /// 返回数据库适配器对象
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="dbAdapter">数据库适配器对象实例</param>
        protected void GetDbDataAdapter(string strSql, ref DbDataAdapter dbAdapter)
        {
            switch (m_databaseType)
            {
                case emDataBaseType.SqlServer:      // SQLServer
                    // The connection is cast to the provider's own type, so m_dbConn must have
                    // been created for the same DataBaseType or the cast throws.
                    dbAdapter = new System.Data.SqlClient.SqlDataAdapter(strSql, (System.Data.SqlClient.SqlConnection)m_dbConn);
                    dbAdapter.SelectCommand.CommandTimeout = SQLTimeOut;
                    break;
                case emDataBaseType.Oracle:     // Oracle
                    dbAdapter = new System.Data.OracleClient.OracleDataAdapter(strSql, (System.Data.OracleClient.OracleConnection)m_dbConn);
                    dbAdapter.SelectCommand.CommandTimeout = SQLTimeOut;
                    break;
                default:// OLEDB
                    dbAdapter = new System.Data.OleDb.OleDbDataAdapter(strSql, (System.Data.OleDb.OleDbConnection)m_dbConn);
                    dbAdapter.SelectCommand.CommandTimeout = SQLTimeOut;
                    break;
            }
        }
        #endregion

        #region "private 函数"
        /// <summary>
        /// 事物开始结束之间的SQL操作日志文件
        /// </summary>
        private void WriteLog()
        {
            if (!FIsWriteLog)
            {
                return;
            }
            // FileMode.Append creates the file if it is missing, but the directory must already
            // exist; an exception here is caught by the commit or rollback caller.
            FileStream kFile = new FileStream( string.Format(@"c:\temp\sqllog_{0}.txt", startTranTime), FileMode.Append);
            try
            {
                StreamWriter kWriter = new StreamWriter(kFile);
                try
                {
                    // The count subtracts one for the timestamp line that commit or rollback adds
                    // just before calling this method; for example, three statements plus that
                    // line give a count of 3.
                    kWriter.WriteLine(string.Format("总计执行SQL语句：{0} 条", FSQLList.Count -1));
                    for (int i = 0; i < FSQLList.Count; i++)
                    {
                        kWriter.WriteLine(FSQLList[i].ToString());
                    }
                }
                finally
                {
                    if (kWriter != null)
                    {
                        kWriter.Close();
                        kWriter.Dispose();
                    }

                }
            }
            finally
            {
                if (kFile != null)
                {
                    kFile.Close();
                    kFile.Dispose();
                }
            }
        }
        #endregion

        #region "protected 变量"

        /// <summary>
        /// 事物开始时间标志
        /// </summary>
        protected string startTranTime = string.Empty;

        #endregion
        #region "private 变量"
        /// <summary>
        /// SQL执行超时时间
        /// </summary>
        private int FSQLTimeOut = 120;
        /// <summary>
        /// SQL执行超时时间
        /// </summary>
        public int SQLTimeOut
        {
            get
            {
                return FSQLTimeOut;
            }
            set
            {
                FSQLTimeOut = value;
            }
        }
        #endregion
    }

}
