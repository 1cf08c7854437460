/*
 * Wraps one SQL Server connection and at most one open transaction, and uses them to run
 * statements and read results. The connection opens lazily on the first call that needs it, and
 * every command created while a transaction is held joins it. The usual order is: set the
 * connection string, BeginTrans, run ExecuteSql or read calls, then Commit or Rollback.
 * SqlExceptions are caught and recorded in the base class's error members, so callers see failures
 * as -1 row counts or false returns. m_sLastSql holds each query while it runs, and most methods
 * clear it only on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SelmeVel.PublicClass
{
    public class DbSqlServer : DbBase
    {
        /// <summary>
        /// Created on demand by Open and set back to null by Close, so each reopen builds a new
        /// SqlConnection.
        /// </summary>
        protected SqlConnection m_scConnection; //SqlConnection對象
        /// <summary>
        /// Non-null only between a successful BeginTrans and the next Commit or Rollback; while it
        /// is set, every command is attached to it.
        /// </summary>
        protected SqlTransaction m_stTransaction; //SqlTransaction對象

        public DbSqlServer()
        {
            m_scConnection = null;
            m_stTransaction = null;
        }

        #region    基本功能函數
        /// <summary>
        /// 釋放對象
        /// </summary>
        public void Dispose()
        {
            // Because the connection string is cleared after closing, a later Open fails until a
            // new string is set.
            Close();
            m_sConnectString = "";
        }

        /// <summary>
        /// 打開數據連接
        /// </summary>
        public bool Open()
        {
            // Returns m_bConnected. It creates the connection if needed and opens it only when it
            // is Closed or Broken, so calling it on an open connection does nothing. The
            // empty-string case is thrown and caught here, so it ends as a recorded error rather
            // than reaching the caller.
            try
            {
                if (string.IsNullOrEmpty(m_sConnectString))
                {
                    throw (new Exception("未設置連結字符串！"));
                }
                
                if (m_scConnection == null)                  
                {
                    m_scConnection = new SqlConnection(m_sConnectString);
                }

                if ((m_scConnection.State == ConnectionState.Broken) || (m_scConnection.State == ConnectionState.Closed))
                {
                    m_scConnection.Open();
                    m_bConnected = true;
                }
            }
            catch (Exception e)
            {
                // On failure the connection string is kept as the last SQL and then cleared, so
                // every later Open fails with the not-set error until the string is set again.
                m_sLastSql = m_sConnectString;
                SetError(e.Message);
                m_sConnectString = "";
            }
            return m_bConnected;
        }
    
        /// <summary>
        /// 關閉數據連接
        /// </summary>
        public bool Close()
        {
            // The connection object is always dropped in finally, even if closing threw, and the
            // call returns true when the wrapper counts itself disconnected.
            try
            {
                if (m_scConnection != null)
                {
                    if ((m_scConnection.State != ConnectionState.Closed))
                    {
                        m_scConnection.Close();
                    }
                    m_scConnection.Dispose();
                }
                m_bConnected = false;
            }
            catch (SqlException e)
            {
                m_sLastSql = m_sConnectString;
                SetError(e.Message);
            }
            finally
            {
                m_scConnection = null;
            }
            return !m_bConnected;
        }
        #endregion
        
        #region    常規操作函數

        /// <summary>
        /// Runs one statement in its own transaction: it commits when the row count is 0 or more
        /// and rolls back when ExecuteSql reports -1. Example: a DELETE that matches no rows
        /// returns 0 and still commits. ExecuteNonQuery itself returns -1 for statements other than
        /// INSERT, UPDATE or DELETE, so those are rolled back too. If BeginTrans fails, it returns
        /// -1 without running anything. Call it only when no transaction is open on this wrapper.
        /// </summary>
        public int ExecuteAlone(string sSql, SqlParameter[] spArrParams)
        {
            int nAffectedRows = -1;
            if (BeginTrans())
            {
                nAffectedRows = ExecuteSql(sSql, spArrParams);
                if (nAffectedRows >= 0)
                {
                    Commit();
                }
                else
                {
                    Rollback();
                }
            }
            return nAffectedRows;
        }

        /// <summary>
        /// Same commit-or-rollback rule for a statement without parameters.
        /// </summary>
        public int ExecuteAlone(string sSql)
        {
            int nAffectedRows = -1;
            if (BeginTrans())
            {
                nAffectedRows = ExecuteSql(sSql);
                if (nAffectedRows >= 0)
                {
                    Commit();
                }
                else
                {
                    Rollback();
                }
            }
            return nAffectedRows;
        }

        /// <summary>
        /// Opens the connection if needed and returns the affected row count. It returns -1 when
        /// the connection can't be opened or a SqlException is caught, and that exception's message
        /// is recorded through SetError. Other exception types pass through to the caller.
        /// </summary>
        public int ExecuteSql(string sQuery, SqlParameter[] spArrParams)
        {
            int nAffectedRows = -1;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                        ocmdQueryInfo.Parameters.AddRange(spArrParams);
                    nAffectedRows = ocmdQueryInfo.ExecuteNonQuery();
                    m_sLastSql = "";
                }
                catch (SqlException e)
                {
                    SetError(e.Message);
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        // Clearing the parameters detaches the SqlParameter objects from this
                        // command, because a parameter can belong to only one collection and
                        // callers may pass the same array to another command.
                        ocmdQueryInfo.Parameters.Clear();
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                }
            }
            return nAffectedRows;
        }

        // 注解:
        //     執行指定的SQL語句，並返回受該影響的行數。
        public int ExecuteSql(string sQuery)
        {
            int nAffectedRows = -1;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                    nAffectedRows = ocmdQueryInfo.ExecuteNonQuery();
                    m_sLastSql = "";
                }
                catch (SqlException e)
                {
                    SetError(e.Message);
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                }
            }
            return nAffectedRows;
        }

        // 註解:
        //     執行指定的SQL語句，並將返回的結果填入一個數據集。
        public override bool GetDataSet(out DataSet dsReturn,string sQuery)
        {
            // Fills a new DataSet with one table per result set the query returns. The result is
            // false when the connection can't be opened or a SqlException occurs.
            bool bResult = false;
            dsReturn = null;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                SqlDataAdapter sdaData = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                    sdaData = new SqlDataAdapter(ocmdQueryInfo);
                    dsReturn = new DataSet();
                    sdaData.Fill(dsReturn);
                    bResult = true;
                    m_sLastSql = "";
                }
                catch (SqlException e)
                {
                    SetError(e.Message);
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                    if (sdaData != null)
                    {
                        sdaData.Dispose();
                        sdaData = null;
                    }
                }
            }
            return bResult;
        }

        // 返回類型:
        //     對象的第一行第一列。 如果結果集爲空，則返回 null。 如果結果集包含多個列或多個行，則最多隻返回第一行第一列。
        // 註解:
        //     執行指定的SQL語句（查詢語句），讀取其中的一個值。
        public bool GetScalar(out Object objReturn, string sQuery, SqlParameter[] spArrParams)
        {
            // True means only that the query ran. objReturn can still be null for an empty result,
            // or DBNull for a NULL cell, so callers check the value itself. Example: SELECT
            // COUNT(*) always yields an int here.
            bool bResult = false;
            objReturn = null;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                    ocmdQueryInfo.Parameters.AddRange(spArrParams);
                    objReturn = ocmdQueryInfo.ExecuteScalar();
                    bResult = true;
                    m_sLastSql = "";
                }
                catch (SqlException e)
                {
                    SetError(e.Message);
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        ocmdQueryInfo.Parameters.Clear();
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                }
            }
            return bResult;
        }

        // 返回類型:
        //     對象的第一行第一列。 如果結果集爲空，則返回 null。 如果結果集包含多個列或多個行，則最多隻返回第一行第一列。
        // 註解:
        //     執行指定的SQL語句（查詢語句），讀取其中的一個值。
        public override bool GetScalar(out Object objReturn, string sQuery)
        {
            bool bResult = false;
            objReturn = null;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                    objReturn = ocmdQueryInfo.ExecuteScalar();
                    bResult = true;
                    m_sLastSql = "";
                }
                catch (SqlException e)
                {
                    SetError(e.Message);
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                }
            }
            return bResult;
        }
        #endregion
        
        #region    事務處理函數
        // 註解:
        //     在處理事務操作上下文時啓動一個事務。
        public bool BeginTrans()
        {
            // Opens the connection if needed and stores the new transaction so that later commands
            // attach to it. Returns false when the connection can't be opened or SQL Server
            // rejects the transaction.
            bool bResult = false;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                try
                {
                    m_stTransaction = m_scConnection.BeginTransaction();
                    bResult = true;
                }
                catch (SqlException e2)
                {
                    SetError(e2.Message);
                }
            }
            return bResult;
        }
        //
        // 摘要:
        //     提交在SqlConnection中作爲連接的本地事務創建的事務。
        public bool Commit()
        {
            // Must follow a successful BeginTrans. Whether the commit succeeds or raises a
            // SqlException, the transaction is disposed and cleared in finally, so later commands
            // run outside any transaction.
            bool bResult = false;
            try
            {
                m_stTransaction.Commit();
                bResult = true;
            }
            catch (SqlException e2)
            {
                SetError(e2.Message);
            }
            finally
            {
                m_stTransaction.Dispose();
                m_stTransaction = null;
            }
            return bResult;
        }
        //
        // 摘要:
        //     在SqlConnection中作爲連接的本地事務創建的事務回滾。
        public bool Rollback()
        {
            // Same precondition and cleanup as Commit; a false return means the rollback itself
            // raised a SqlException.
            bool bResult = false;
            try
            {
                m_stTransaction.Rollback();
                bResult = true;
            }
            catch (SqlException e2)
            {
                SetError(e2.Message);
            }
            finally
            {
                m_stTransaction.Dispose();
                m_stTransaction = null;
            }
            return bResult;
        }
        
        public bool InsertAndGetIdentityInt32(out int nRowsChanged, out int nIdentityID, String sQuery)
        {
            bool bResult = false;
            nRowsChanged = nIdentityID = -1;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected && m_stTransaction != null)
            {
                string sComSQL = sQuery + ";SELECT @@rowcount AS RowChanged,@@identity AS IdentityID";
                DataRow drRow;
                if (GetFirstDataRow(out drRow, sComSQL) && drRow != null)
                {
                    GetSafeInt32(drRow["RowChanged"], out nRowsChanged);
                    GetSafeInt32(drRow["IdentityID"], out nIdentityID);
                    bResult = true;
                }
            }

            return bResult;
        }

        //增加標識與返回
        public bool InsertAndGetIdentityInt64(out int nRowsChanged, out long lnIdentityID, String sQuery)
        {
            // Same as the Int32 form, but reads the identity as a 64-bit value; the row count is
            // still 32-bit.
            bool bResult = false;
            nRowsChanged = -1; lnIdentityID = -1;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected && m_stTransaction != null)
            {
               
                string sComSQL = sQuery + ";SELECT @@rowcount AS RowChanged,@@identity AS IdentityID";
               
                DataRow drRow;
                if (GetFirstDataRow(out drRow, sComSQL) && drRow != null)
                {
                    GetSafeInt32(drRow["RowChanged"], out nRowsChanged);
                    GetSafeInt64(drRow["IdentityID"], out lnIdentityID);
                    bResult = true;
                }
            }

            return bResult;
        }

        #endregion

        #region   數據檢索函數
        
        /// <summary>
        /// Parameterized form of GetDataSet. Unlike the other query methods, it writes the error
        /// text straight to m_sLastErrorMessage instead of through SetError, and it leaves
        /// m_sLastSql holding the query after success.
        /// </summary>
        public bool GetDataSet(out DataSet dsReturn, string sQuery, SqlParameter[] spArrParams)//要求有參數傳遞SQL語句
        {
            bool bResult = false;
            dsReturn = null;
            if (!m_bConnected)
            {
                Open();
            }
            if (m_bConnected)
            {
                SqlCommand ocmdQueryInfo = null;
                SqlDataAdapter sdaData = null;
                try
                {
                    m_sLastSql = sQuery;
                    ocmdQueryInfo = new SqlCommand(sQuery, m_scConnection);
                    if (m_stTransaction != null)
                    {
                        ocmdQueryInfo.Transaction = m_stTransaction;
                    }
                    ocmdQueryInfo.Parameters.AddRange(spArrParams);
                    sdaData = new SqlDataAdapter(ocmdQueryInfo);
                    dsReturn = new DataSet();
                    sdaData.Fill(dsReturn);
                    bResult = true;
                }
                catch (SqlException e)
                {
                    m_sLastErrorMessage = e.Message;
                }
                finally
                {
                    if (ocmdQueryInfo != null)
                    {
                        ocmdQueryInfo.Parameters.Clear();
                        ocmdQueryInfo.Dispose();
                        ocmdQueryInfo = null;
                    }
                    if (sdaData != null)
                    {
                        sdaData.Dispose();
                        sdaData = null;
                    }
                }
            }
            return bResult;
        }

        // 註解:
        //     執行指定的SQL語句，並返回數據表內容。
        public bool GetDataTable(out DataTable dtReturn, string sCommandSql, SqlParameter[] spArrParams)
        {
            // Returns only the first table of the result and drops any further result sets.
            // Returns false when the query fails or produces no result set.
            bool bResult = false;
            dtReturn = null;
            DataSet dsTemp = new DataSet();
            if (GetDataSet(out dsTemp, sCommandSql, spArrParams)
                && dsTemp != null
                && dsTemp.Tables.Count > 0)
            {
                dtReturn = dsTemp.Tables[0];
                bResult = true;
            }
            if (dsTemp != null)
            {
                dsTemp.Dispose();
            }
            dsTemp = null;
            return bResult;
        }

        // 註解:
        //     獲取第一行數據，只有結果恰好一行時才返回該行，該函數常用於返回一個唯一的值
        public bool GetFirstDataRow(out DataRow drReturn, string sQuery, SqlParameter[] spArrParams)
        {
            // True means the query ran. drReturn is set only for exactly one row and is null for
            // zero or several rows, so callers must check it. Example: an aggregate such as MAX
            // without GROUP BY always yields one row.
            bool bResult = false;
            drReturn = null;
            DataTable dt;
            if (GetDataTable(out dt, sQuery, spArrParams))
            {
                bResult = true;
                if (dt.Rows.Count == 1)
                {
                    drReturn = dt.Rows[0];
                }
                dt.Dispose();
                dt = null;
            }
            return bResult;
        }



        // 註解:
        //     獲取第一行數據，有多行時也返回第一行
        public bool GetDataRowFirst(out DataRow drReturn, string sQuery, SqlParameter[] spArrParams)
        {
            // Same success rule as GetFirstDataRow, but takes the first of any number of rows;
            // drReturn is null only for an empty result.
            bool bResult = false;
            drReturn = null;
            DataTable dt;
            if (GetDataTable(out dt, sQuery, spArrParams))
            {
                bResult = true;
                if (dt.Rows.Count > 0)
                {
                    drReturn = dt.Rows[0];
                }
                dt.Dispose();
                dt = null;
            }
            return bResult;
        }
        #endregion
    }
}
