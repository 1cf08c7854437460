/*
 * Holds the shared state and helpers for a database wrapper: the last error and SQL, the
 * connection string, and null-aware value conversions. GetScalar and GetDataSet simply fail here,
 * so every query helper yields null, false or a fallback ID until a subclass overrides them.
 * GetDataTable, the row helpers and the max-ID helpers are all built on those two calls. An error
 * is a flag plus a message: SetError raises it and the first read clears it, so each error can be
 * fetched only once.
 */
using System;
using System.Data;

namespace SelmeVel.PublicClass
{
	public class DbBase
	{
		protected string	m_sLastErrorMessage;//最后错误
		protected string	m_sLastSql;	//最后执行的SQL语句
		protected string	m_sConnectString;//连接字符串
		protected bool		m_bConnected;//连接状态

		protected bool		m_bError;//是否出错

		public DbBase()
		{
			m_bError				= false;
			m_sLastErrorMessage		= "";
			m_sLastSql				= "";
			m_sConnectString		= "";
			m_bConnected			= false;
		}

		/// <summary>
		/// Raises the flag that the GetLastErrorMessage overloads test; m_sLastSql is left as it
		/// is.
		/// </summary>
		protected void SetError( string sError )
		{
			m_sLastErrorMessage = sError;
			m_bError			= true;
		}
		/// <summary>
		/// 清除错误设置
		/// </summary>
		public void ClearError()
		{
			m_sLastErrorMessage = m_sLastSql = "";
			m_bError			= false;
		}
		/// <summary>
		/// 返回最后错误信息（已去掉错误标记）
		/// </summary>
		/// <param name="sLastError"></param>
		/// <param name="sLastSql"></param>
		/// <returns></returns>
		public bool GetLastErrorMessage( out string sLastError ,out string sLastSql )
		{
			// Reading consumes the error: message, SQL and flag are reset, so a second call
			// returns false with empty strings.
			bool bResult = false;
			sLastError	= "";
			sLastSql	= "";
			if ( m_bError )
			{
				bResult		= true;
				sLastError	= m_sLastErrorMessage;
				sLastSql	= m_sLastSql;
				m_sLastErrorMessage = m_sLastSql = "";
				m_bError			= false;
			}
			return bResult;
		}

		/// <summary>
		/// 返回最后错误信息（已去掉错误标记和SQL语句）
		/// </summary>
		/// <returns></returns>
		public string GetLastErrorMessage()
		{
			// Clears the message and the flag but not m_sLastSql. With the flag down, the
			// two-output overload returns empty strings anyway.
			string sLastError = "";
			if ( m_bError )
			{
				sLastError = m_sLastErrorMessage;
				m_sLastErrorMessage = "";
				m_bError			= false;
			}
			return sLastError;
		}
		/// <summary>
		/// 返回当前连接字符串
		/// </summary>
		/// <returns></returns>
		public string GetConnectString()
		{
			return m_sConnectString;
		}

		/// <summary>
		/// 设置连接字符串
		/// </summary>
		/// <param name="sConnectString"></param>
		public void SetConnectString( string sConnectString )
		{
			m_sConnectString = sConnectString;
		}
		/// <summary>
		/// 返回连接状态
		/// </summary>
		/// <returns></returns>
		public bool IsConnected()
		{
			return m_bConnected;
		}

		/// <summary>
		/// 返回安全的字符串
		/// </summary>
		/// <param name="obField"></param>
		/// <returns></returns>
		public string GetSafeString( object obField )
		{
			// Returns "" for null and DBNull, otherwise ToString(), so 5 gives "5".
			string sResult = "";
			if ( !IsDBNull( obField ) )
			{
				sResult = obField.ToString();
			}
			return sResult;
		}
		/// <summary>
		/// 返回安全的int32数据
		/// </summary>
		/// <param name="obField"></param>
		/// <param name="nValue"></param>
		/// <returns></returns>
		public bool GetSafeInt32( object obField, out int nValue )
		{
			bool bResult = false;
			// nValue is 0 with false for null or DBNull. Convert.ToInt32 throws, uncaught, for
			// text that is not a number or for a value outside the int range, e.g. "abc" or
			// 3000000000.
			nValue = 0;
			if ( !IsDBNull( obField ) )
			{
				bResult = true;
				nValue = Convert.ToInt32( obField );
			}
			return bResult;
		}

		/// <summary>
		/// 返回安全的Int64
		/// </summary>
		/// <param name="obField"></param>
		/// <param name="lnValue"></param>
		/// <returns></returns>
		public bool GetSafeInt64( object obField, out Int64 lnValue )
		{
			bool bResult = false;
			lnValue = 0;
			if ( !IsDBNull( obField ) )
			{
				bResult = true;
				// Follows the same rule with the long range. Convert rounds a fractional value to
				// even, so 2.5 gives 2.
				lnValue = Convert.ToInt64( obField );
			}
			return bResult;
		}
		/// <summary>
		/// 判断数据是否为系统空值
		/// </summary>
		/// <param name="obField"></param>
		/// <returns></returns>
		public bool IsDBNull( object obField )
		{
			bool bIsNull = true;
			// Null, DBNull.Value and any object whose type code is DBNull all count as empty.
			if ( null != obField 
				&& System.DBNull.Value != obField 
				&& (System.Type.GetTypeCode( obField.GetType() ) != System.TypeCode.DBNull ) )
			{
				bIsNull = false;
			}
			return bIsNull;
		}

		/// <summary>
		/// 用来返回单一结果的执行方式
		/// </summary>
		/// <param name="objReturn"></param>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public virtual bool GetScalar( out object objReturn,string sQuery )
		{
			// The base version fails with no result; a subclass must override it for the max-ID
			// helpers to return real values.
			objReturn = null;
			return false;
		}

		/// <summary>
		/// 用来返回结果集合的执行方式
		/// </summary>
		/// <param name="dsReturn"></param>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public virtual bool GetDataSet( out DataSet dsReturn ,string sQuery )
		{
			// The base version fails; the DataTable and DataRow helpers depend on an override.
			dsReturn = null;
			return false;
		}
		/// <summary>
		/// 执行查询SQL，返回第一个DataTable
		/// </summary>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public DataTable GetDataTable( string sQuery)
		{
			DataTable dtReturn = null;
			DataSet ds;
			if( GetDataSet( out ds , sQuery ) && null != ds )
			{
				// Only a result with exactly one table is returned. Zero or several tables give
				// null, the same as a failed query.
				if ( 1 == ds.Tables.Count )
				{
					dtReturn = ds.Tables[0];
				}
				// The DataSet is disposed, but the table reference taken above is still returned.
				ds.Dispose();
				ds = null;
			}
			return dtReturn;
		}
		/// <summary>
		/// 执行SQL语句返回第一个DataRow，如果出错或者没有数据返回null
		/// </summary>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public DataRow GetFirstDataRow( string sQuery)
		{
			DataRow drReturn = null;
			DataTable tbl = GetDataTable( sQuery );
			// An empty table also gives null, so null can mean either failure or no rows.
			if ( null != tbl && tbl.Rows.Count > 0 )
			{
				drReturn = tbl.Rows[0];
			}
			if ( null != tbl )
			{
				tbl.Dispose();
			}
			tbl = null;
			return drReturn;
		}

		/// <summary>
		/// 获取结果集中第一个DataRow，必须存在结果集中
		/// </summary>
		/// <param name="drReturn"></param>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public bool GetFirstDataRow( out DataRow drReturn,string sQuery  )
		{
			bool bResult = false;
			drReturn = null;
			DataTable tbl = GetDataTable( sQuery );
			if( null != tbl )
			{
				// True only means the query ran. The row is set only when there is exactly one
				// row, so 0 or 2 rows give true with a null row.
				if ( 1 == tbl.Rows.Count )
				{
					drReturn = tbl.Rows[0];
				}
				tbl.Dispose();
				tbl = null;
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// 成功执行返回DataRows 否则返回 null
		/// </summary>
		/// <param name="sQuery"></param>
		/// <returns></returns>
		public DataRowCollection GetDataRows( string sQuery)
		{
			DataRowCollection drcReturn = null;
			DataTable tbl = GetDataTable( sQuery );
			if ( null != tbl )
			{
				// An empty result gives an empty collection, not null.
				drcReturn = tbl.Rows;
				tbl.Dispose();
				tbl = null;
			}
			return drcReturn;
		}
        /// <summary>
        /// 返回表的最大ID的32位整数，如果表中没有数据则返回1
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sIDField">必须是唯一的有效的ID标识栏位</param>
        /// <returns></returns>
        public int GetTableMaxIDInt32(string sTable, string sIDField)
        {
            // Returns -1 if GetScalar fails or gives null, and 1 if MAX is DBNull, as for an empty
            // table. Otherwise it returns MAX+1, e.g. 41 gives 42. Table and field names are
            // concatenated into the SQL as given.
            int nIDInt32 = -1;
            string sQuery = "SELECT MAX(" + sIDField + ") AS MaxKeyID FROM " + sTable;

            object objScalar;
            if ( GetScalar( out objScalar , sQuery) && null != objScalar )
            {
                if ( GetSafeInt32( objScalar , out nIDInt32 ) )
                {
                    nIDInt32 ++;
                }
                else
                {
                    nIDInt32 = 1;
                }
            }
            return nIDInt32;
        }

		/// <summary>
		/// 返回表的最大ID的64位整数，如果没有数据则返回1
		/// </summary>
		/// <param name="sIDField">ID记录字段，必须是有效的唯一的ID字段</param>
		/// <param name="sTable"></param>
		/// <returns></returns>
		public Int64 GetTableMaxIDInt64(string sIDField, string sTable)
		{
			// Takes the field first and then the table, the reverse of GetTableMaxIDInt32. Any
			// failure, null or DBNull gives 1; otherwise it returns MAX+1, e.g. 99 gives 100.
			Int64 lnIDInt64 = 1;
			string sQuery = "SELECT MAX(" + sIDField + ") AS MaxKeyID FROM " + sTable;

            object objScalar;
			if ( GetScalar( out objScalar , sQuery ) && null != objScalar
				&& GetSafeInt64( objScalar , out lnIDInt64 ) )
			{
				lnIDInt64 ++;
			}
			else
			{
				lnIDInt64 = 1;
			}
			return lnIDInt64;
		}

	}
}
