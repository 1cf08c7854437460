/*
 * Provides the base that HeadBodyBase builds on: it holds a DataObject for the local database, a
 * second one for the ERP database, and the ArgsBase reply object. The SqlDB property reopens a
 * closed connection each time it is read. The SetData overloads run queries with paging taken from
 * Args and pass the resulting DataSet to Args.PutData, writing ReturnMsg on failure. StartTrans
 * and StopTrans wrap the DataObject transaction calls and copy ErrCodeID into Args when those
 * calls fail.
 */
using System.Data;
using RenriRo.MES.Server.Pub.Args;
using Common.DataBase;

namespace RenriRo.MES.Server.Pub{
    /// <summary>
    /// FunctionBase 的摘要描述。
    /// </summary>
    public class FunctionBase
    {
        /// <summary>
        /// 資料庫對象
        /// </summary>
        protected DataObject m_SqlDB;
        /// <summary>
        /// ERP資料庫對象
        /// </summary>
        protected DataObject m_ERPDB;
        /// <summary>
        /// Args 對象
        /// </summary>
        protected ArgsBase m_argsBase;

        /// <summary>
        /// 取得或設定本地局端資料庫連線對象
        /// </summary>
        public DataObject SqlDB
        {
            // Every read goes through this check, so each base.SqlDB access in a derived class may
            // reopen the connection before use.
            get 
            { 
                //當資料庫非連線狀態(畫面切換時會連線中斷)
                if (m_SqlDB != null)
                    if (!m_SqlDB.IsOpen)
                        m_SqlDB.OpenDataBase();

                // Returns null when no DataObject has been assigned, and callers then fail on
                // their first member access.
                return m_SqlDB; 
            }
            set { m_SqlDB = value; }
        }

        /// <summary>
        /// 取得或設定 arg 對象的值
        /// </summary>
        public ArgsBase Args
        {
            get { return m_argsBase; }
            set { m_argsBase = value; }
        }

        /// <summary>
        /// 無參數建構函式
        /// </summary>
        public FunctionBase()
        {
        }

        /// <summary>
        /// 帶參數建構函式
        /// </summary>
        /// <param name="SqlDB">訪問的資料對象</param>
        /// <param name="argsBase">返回值封殼</param>
        public FunctionBase(DataObject SqlDB, ref ArgsBase argsBase)
        {
            // Both arguments are stored as they are; the reply object is shared with the caller,
            // so values later written to ReturnMsg or passed to PutData are visible through the
            // caller's reference.
            m_SqlDB = SqlDB;
            m_argsBase = argsBase;
        }

        /// <summary>
        /// 查詢數據
        /// </summary>
        /// <param name="strSql">查詢字符串</param>
        /// <returns>執行是成功 true</returns>
        protected virtual bool SetData(string strSql)
        {
            // The single-query overload passes an empty table name to the three-argument overload.
            return SetData(SqlDB, strSql, string.Empty);
        }

        /// <summary>
        /// 設置 參數存儲過程參數值
        /// </summary>
        /// <returns>執行是成功 true</returns>
        protected virtual bool SetData(string[] strSql, string[] tableName)
        {
            return SetData(SqlDB, strSql, tableName, null);
        }

        /// <summary>
        /// 設置 參數存儲過程參數值
        /// </summary>
        /// <returns>執行是成功 true</returns>
        protected bool SetData(DataObject dataObj, string[] strSql, string[] tableName, System.Data.DataSet objDs)
        {
            bool isOk = false;
            // Without an Args object the method returns false and writes no message, because
            // ReturnMsg lives on Args.
            if (m_argsBase == null)
            {
                return false;
            }
            if (dataObj != null)
            {
                // The SQL and table-name arrays must be non-empty and of equal length; otherwise
                // the method returns false with no message, and a null array throws instead.
                if (strSql.Length > 0 && tableName.Length > 0 && strSql.Length == tableName.Length)
                {
                    if (objDs == null)
                    {
                        objDs = new DataSet();
                    }

                    for (int i = 0; i < strSql.Length; i++)
                    {
                        // Each query adds a table named by tableName[i] to the same DataSet, using
                        // the paging values from Args.
                        isOk = dataObj.ExecuteReturnDS(strSql[i], this.Args.Page, this.Args.ShowRecord, tableName[i], ref objDs);
                        if (!isOk)
                        {
                            // Stops at the first failing query. Example: with three queries where
                            // the second fails, i stops at 1, the third never runs, and the one
                            // table already loaded is not passed to PutData.
                            break;
                        }
                    }

                    if (isOk)
                    {
                        // isOk is already true at this point, so a false result from PutData does
                        // not change the return value.
                        if (m_argsBase.PutData(objDs))
                        {
                            isOk = true;
                        }
                    }
                    else
                    {
                        this.Args.ReturnMsg = "錯誤信息：" + dataObj.ErrMsg + "\r\n 錯誤明細：" + dataObj.NativeErrorMessage;
                    }
                    // Disposes the DataSet even when the caller supplied it; setting the parameter
                    // to null affects only the local copy.
                    objDs.Dispose();
                    objDs = null;
                }
            }
            return isOk;
        }

        /// <summary>
        /// 設置 參數存儲過程參數值
        /// </summary>
        /// <returns>執行是成功 true</returns>
        protected virtual bool SetData(string strSql, string tableName)
        {
            // Uses the SqlDB property, so the connection is reopened if it has been closed.
            return SetData(SqlDB, strSql, tableName);
        }

        /// <summary>
        /// 設置 參數存儲過程參數值
        /// </summary>
        /// <returns>執行是成功 true</returns>
        protected bool SetData(DataObject dataObj, string strSql, string tableName)
        {
            bool isOk = false;
            if (m_argsBase == null)
            {
                return false;
            }
            if (dataObj != null)
            {
                DataSet objDs = new System.Data.DataSet();
                // Paging comes from Args.Page and Args.ShowRecord; tableName names the resulting
                // table.
                isOk = dataObj.ExecuteReturnDS(strSql, this.Args.Page, this.Args.ShowRecord, tableName, ref objDs);

                if (isOk)
                {
                    if (m_argsBase.PutData(objDs))
                    {
                        isOk = true;
                    }
                }
                else
                {
                    // On failure the message combines ErrMsg and NativeErrorMessage from the
                    // DataObject.
                    this.Args.ReturnMsg = "錯誤信息：" + dataObj.ErrMsg + "\r\n 錯誤明細：" + dataObj.NativeErrorMessage;
                }
                // The DataSet is disposed after PutData has run, on both the success and the
                // failure path.
                objDs.Dispose();
                objDs = null;
            }
            return isOk;
        }

        /// <summary>
        /// 查詢數據
        /// </summary>
        /// <returns>執行是成功 true</returns>
        protected virtual bool Search(string strSql, ref DataSet objDs)
        {
            bool isOk = false;
            if (objDs == null)
            {
                objDs = new System.Data.DataSet();
            }         

            // Unlike SetData, this leaves the results in the caller's DataSet and does not touch
            // Args, so a failed query gives no message.
            isOk= SqlDB.ExecuteReturnDS(strSql, ref objDs);
            return isOk;
        }

        /// <summary>
        /// 開啟事務功能
        /// </summary>
        /// <returns>成功:true</returns>
        public bool StartTrans()
        {
            // An open transaction counts as success, so nested StartTrans calls share a single
            // transaction.
            if (SqlDB.IsBeginTrans)
            {
                return true;
            }

            if (!SqlDB.IsBeginTrans)
            {
                bool isSuccess = SqlDB.BeginTransaction();
                if (!isSuccess)
                {
                    // Copies the DataObject error code into Args so the caller can report it.
                    this.Args.ErrCodeID = SqlDB.ErrCodeID;
                    return false;
                }
            }            
            return true;
        }

        /// <summary>
        /// 如果開啟了事務，那麼提交或者回滾
        /// </summary>
        /// <param name="isCommit"> true:提交 false:回滾</param>
        /// <returns>成功:true</returns>
        public bool StopTrans(bool isCommit)
        {
            bool isSuccess = false;
            // With no open transaction isSuccess stays false, so StopTrans returns false even
            // though there was nothing to finish.
            if (SqlDB.IsBeginTrans)
            {
                if (isCommit)
                {
                    isSuccess = SqlDB.CommitTransaction();
                    if (!isSuccess)
                    {
                        // A failed commit records the error code and returns false; the
                        // transaction is not rolled back here.
                        this.Args.ErrCodeID = SqlDB.ErrCodeID;
                        return false;
                    }
                }
                else
                {
                    isSuccess = SqlDB.RollBackTransaction();
                    if (!isSuccess)
                    {
                        // A failed rollback records the error code in the same way.
                        this.Args.ErrCodeID = SqlDB.ErrCodeID;
                        return false;
                    }
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 載入
        /// </summary>
        public virtual void Load()
        {
        }

        /// <summary>
        /// Excel 資料集
        /// </summary>
        public DataSet DsExcel;
    }
}
