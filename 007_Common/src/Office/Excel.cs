/*
 * Reads a worksheet into a DataSet, and writes the first table of a DataSet to a new worksheet.
 * Both go through an OLE DB connection opened by DataObject with a Jet Excel 8.0 connection
 * string. Each public call opens with OpenExcel, runs SQL text and then calls CloseExcel, which
 * disposes and drops the DataObject when it is open. WriteFile issues one CREATE TABLE and then
 * one INSERT per row. Int16, Int32, Int64 and Double columns become Numeric and every other type
 * becomes Text.
 */
namespace Common.Office 
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using Common.DataBase;

	public class Excel
	{
		public Excel()
		{
			
		}

		private string m_filePath = string.Empty;
		public string FilePath
		{
			get { return m_filePath; }
		}

		/// <summary>
		/// WriteFile rejects tables with more rows than this cap before opening any file.
		/// </summary>
		private const int MAX_ROW_LENGTH = 565535;

		#region 操作数据库的公用变量

		/// <summary>
		/// {0} receives the workbook path in OpenExcel.
		/// </summary>
		private const string m_strConn	= "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= {0};Extended Properties=Excel 8.0;";
		private DataObject	m_dataObject;

		#endregion


		#region 操作Excel的公用方法

		private void OpenExcel(string filePath)
		{
			m_filePath = filePath;
            // A DataObject is built only when none exists, so its connection string keeps the path
            // given at creation. Nulling it in CloseExcel is what lets the next call use a new
            // path.
            if (m_dataObject == null)
			 m_dataObject = new DataObject(emDataBaseType.OleDB,string.Format(m_strConn,m_filePath), 60);
			

			if(m_dataObject.IsOpen) m_dataObject.CloseDataBase();
			m_dataObject.OpenDataBase();
		}

		private void CloseExcel()
		{
			if(m_dataObject == null) return;

			if(m_dataObject.IsOpen)
			{
				m_dataObject.CloseDataBase();
				m_dataObject.Dispose();
				m_dataObject = null;
			}
		}

		#endregion



		#region 读取Excel 数据公用方法  - 因OleDb数据连接对象不支持格式化类型，故，读取时会约定列数据格式

		/// <summary>
		/// 读取Excel中所有的数据
		/// </summary>
		/// <param name="filePath">待读取的Excel文件</param>
		/// <param name="strSheetName">sheet名称</param>
		/// <param name="objDs">DataSet对象</param>
		public bool ReadAll(string filePath, string strSheetName,ref DataSet objDs)
		{
			bool success = false;
			
			OpenExcel(filePath);

			// The sheet name becomes a bracketed table with a trailing $, e.g. "Sheet1" gives
			// select * from [Sheet1$].
			string sql = "select * from [{0}$]";
			
			sql = string.Format(sql,strSheetName);

			// A DataSet passed in is filled in place; otherwise a new one is created and handed
			// back through the ref.
			if(objDs == null)
				objDs = new DataSet();

			success = m_dataObject.ExecuteReturnDS(sql, ref objDs);

			CloseExcel();

			return success;
		}


        public bool WriteFile(string filePath, string strSheetName, DataSet objDs)
        {
            return WriteFile(filePath, strSheetName, objDs, string.Empty);

        }

		/// <summary>
		/// 写入数据到Excel文件
		/// </summary>
		/// <param name="filePath">Excel文件</param>
		/// <param name="strSheetName">sheet名称</param>
		/// <param name="objDs">DataSet对象</param>
        public bool WriteFile(string filePath, string strSheetName, DataSet objDs,string ExportFields)
		{
			bool success = false;

			// Null, table-less, empty or oversized input returns false without touching the file.
			if(objDs == null) return success;
			if(objDs.Tables.Count == 0) return success;

			int rownum = objDs.Tables[0].Rows.Count;
			if(rownum == 0 || rownum > MAX_ROW_LENGTH) return success;
			
			OpenExcel(filePath);

			//建表
			try
			{				
				//创建表，注意表名需即Excel表名。
				int colum = objDs.Tables[0].Columns.Count;
                // {0} stays as a placeholder until the sheet name is filled in after the column
                // list is built.
                string strSql = "CREATE TABLE {0} (";

				for(int i=0; i<colum;++i)
				{
                    // When ExportFields is non-empty, a column is kept only if "Name," occurs in
                    // it, so each name needs a trailing comma, e.g. "Id,Price,". Column headers
                    // come from Caption, but this filter matches ColumnName.
                    if (ExportFields != string.Empty && ExportFields.IndexOf(string.Format("{0},", objDs.Tables[0].Columns[i].ColumnName)) < 0) continue;
					string strType = "Text";
                    if (objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int32") ||
                        objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int16") ||
                        objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int64") ||
                        objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Double") ) strType = "Numeric";

					// Only the final column closes the list with ")"; every other column adds a
					// comma.
					if( i < (colum-1) )
						strSql += string.Format("[{0}] {1},",objDs.Tables[0].Columns[i].Caption.Trim(), strType);
					else
						strSql += string.Format("[{0}] {1})",objDs.Tables[0].Columns[i].Caption.Trim(), strType);
				}

                // If the last column was filtered out, the text ends with a comma, which is
                // swapped for ")". For example, "[A] Text,[B] Numeric," becomes "[A] Text,[B]
                // Numeric)".
                if (strSql[strSql.Length - 1] == ',') strSql = strSql.Substring(0, strSql.Length - 1) + ")";
				// The sheet name is inserted last, so braces in captions would break
				// Format.
				strSql = string.Format(strSql, strSheetName);

				
				success = m_dataObject.Execute(strSql);

				if(success)
				{
					//循环插入记录
					for(int j=0; j<rownum; ++j)
					{
						strSql = "INSERT INTO {0} VALUES(";
						//注意values值需要和excel中登记的类型匹配
						for(int i=0; i<colum;++i)
						{
                            if (ExportFields != string.Empty && ExportFields.IndexOf(string.Format("{0},", objDs.Tables[0].Columns[i].ColumnName)) < 0) continue;

                            if (objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int32") ||
                                objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int16") ||
                                objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Int64") ||
                                objDs.Tables[0].Columns[i].DataType == Type.GetType("System.Double"))
                            {
                                // An empty numeric cell, such as DBNull, is written as 0 so the
                                // Numeric column still gets a number.
                                string strValue = "0";
                                if (objDs.Tables[0].Rows[j].ItemArray[i].ToString() != "")
                                    strValue = objDs.Tables[0].Rows[j].ItemArray[i].ToString();

                                if (i != colum - 1)
                                    strSql += strValue + ",";
                                else
                                    strSql += strValue + ")";
                            }
                            else
                            {
                                // Single quotes are doubled for SQL, and braces are doubled so the
                                // Format call below restores them: it's {x} goes in as 'it''s
                                // {{x}}' and reaches the sheet as it's {x}.
                                string strText = objDs.Tables[0].Rows[j].ItemArray[i].ToString().Replace("'", "''").Replace("{", "{{").Replace("}", "}}");
                                if (i != colum - 1)
                                    strSql += "'" + strText + "',";
                                else
                                    strSql += "'" + strText + "')";
                            }
						}
                        // This repeats the header's fix for a trailing comma left by a filtered
                        // last column.
                        if (strSql[strSql.Length - 1] == ',') strSql = strSql.Substring(0, strSql.Length - 1) + ")";

						strSql = string.Format(strSql, strSheetName);

						success = m_dataObject.Execute(strSql);

                        // Rows after the first failed insert are not attempted.
                        if (!success) 
                            break;
					}

					// A failed insert leaves success false, so a partial write reports failure.
				}
			}
			catch
			{
				// Any exception, including a malformed Format string, ends in false; the
				// connection is still closed below.
				success = false;
			}

			CloseExcel();

			return success;
		}

		#endregion
	}
}
