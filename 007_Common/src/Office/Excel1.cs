/*
 * Automates an Excel application through COM interop. Open adds workbooks to an internal list.
 * SelectWorkSheet stores the sheet that ReadCell, WriteCell and GetStyleRange then act on. Save
 * writes a workbook back. Most methods catch exceptions into LastError and signal failure with
 * false, null or an empty string. Methods given no file name act on the first workbook opened.
 * Dispose closes every listed workbook without saving, then kills the Excel process that owns the
 * application's window.
 */
namespace Common.Office 
{
	using System;
	using Microsoft.Office.Interop.Excel;
	using System.Collections;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 主要用来在服务器端进行Excel的操作
	/// 限制：模块对象不能作为静态变量，只能作为局部变量使用，这是由于reg导致的,同时注意模块应设置主线程才可运行。
	/// </summary>
	public class Excel1 : IDisposable
	{
		/// <summary>
		/// Created with each instance, so every Excel1 has its own Excel application, which Dispose
		/// ends.
		/// </summary>
		private ApplicationClass excel = new ApplicationClass();

		[DllImport("User32.dll", EntryPoint="GetWindowThreadProcessId", CharSet=CharSet.Auto)]
		public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

		public string FileName
		{
			get { return FFileName; }
			set { FFileName = value; }
		}

		public string LastError
		{
			get
			{
				return FLastError;
			}
			set { FLastError = value; }
		}

		/// <summary>
		/// Looks a workbook up by its exact FullName, so the full path is needed; when no match is
		/// found it returns null and sets LastError.
		/// </summary>
		public Workbook this[string _FullFileName]
		{
			get
			{
				return this.GetWorkBook(_FullFileName);
			}
		}

		public bool Open(string _FileName)
		{
			return this.Open(_FileName,System.Type.Missing);
		}

		public bool Open(string _FileName,object Password)
		{
			try
			{
				this.FileName = _FileName;
				// The password is the fifth argument; the single-argument Open passes Type.Missing
				// there, so no password is given.
				Workbook wb = excel.Workbooks.Open(FFileName,
					false, 
					Type.Missing, 
					Type.Missing, 
					Password, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing, 
					Type.Missing);

				this.FOpendWorkBookList.Add(wb);


				return true;

			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}

			return false;
		}

		public void CloseFile(string _FullFileName)
		{
			// Walks backwards so RemoveAt cannot shift entries not yet visited; only the first
			// match is closed, and a name not in the list does nothing.
			for (int i = FOpendWorkBookList.Count - 1; i >= 0; i-- )
			{
				if (((Workbook)FOpendWorkBookList[i]).FullName == _FullFileName)
				{
					((Workbook)FOpendWorkBookList[i]).Close( false,string.Empty, false);

					FOpendWorkBookList.RemoveAt(i);

					return;
				}
			}
		}

		public void CloseAll()
		{
			foreach(Workbook wb in FOpendWorkBookList)
			{
				// Passing false closes without saving, so unsaved edits are lost.
				wb.Close(false,string.Empty,false);
				System.Threading.Thread.Sleep(50);
			}

			FOpendWorkBookList.Clear();
		}

		private Workbook GetWorkBook(string _FullFileName)
		{
			foreach(Workbook wb in FOpendWorkBookList)
			{
				if(wb.FullName == _FullFileName)
					return wb;
			}

			LastError = string.Format("文件 {0} 还未打开!",_FullFileName);

			return null;
		}

		public bool GetAllWorkSheets(ref string WorkSheets)
		{
			try
			{
				//取打开的第一个Workbook文件的Sheets
				if (FOpendWorkBookList.Count > 0)
				{
					Workbook wb = (Workbook)FOpendWorkBookList[0];

					foreach(Worksheet ws in wb.Worksheets)
					{
						// Names are appended with a leading comma, which Substring(1) removes.
						// Starting from "" with sheets A and B gives ",A,B", then "A,B".
						WorkSheets = WorkSheets + "," + ws.Name;
					}

					WorkSheets = WorkSheets.Substring(1);
					return true;
				}
				else
				{
					LastError = "没有已打开的Excel文件!";
				}
			}
			catch(Exception e)
			{
				LastError = e.Message;
			}

			return false;
		}

		public bool GetAllWorkSheets(string _FullFileName ,ref string WorkSheets)
		{
			try
			{
				Workbook wb = this[_FullFileName];
				if (wb != null)
				{

					foreach(Worksheet ws in wb.Worksheets)
					{
						WorkSheets = WorkSheets + "," + ws.Name;
					}

					WorkSheets = WorkSheets.Substring(1);
					return true;
				}
			}
			catch(Exception e)
			{
				LastError = e.Message;
			}

			return false;
		}

		public bool SelectWorkSheet(string _FullFileName,object index)
		{
			try
			{
				Workbook wb = this[_FullFileName];
				if (wb != null)
				{
					// Worksheets accepts a 1-based position or a sheet name as the index; the
					// result replaces the shared current sheet.
					worksheet = (Worksheet)wb.Worksheets[index];
					return true;
				}
			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}

			return false;
		}

		public bool SelectWorkSheet(object index)
		{
			try
			{
				if (FOpendWorkBookList.Count > 0)
				{
					Workbook wb = (Workbook)FOpendWorkBookList[0];
					worksheet = (Worksheet)wb.Worksheets[index];
					return true;
				}
				else
				{
					this.LastError = "没有已打开的Excel文件!";

				}
			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}

			return false;
		}

		public string ReadCell(object RowIndex, object ColumnIndex)
		{
			try
			{
				if(this.worksheet != null)
				{
					Range r = (Range)worksheet.Cells[RowIndex,ColumnIndex];
					if(r != null)
					{
						//用Text判断-返回为###的话就用Value2
						if(r.Text.ToString().IndexOf("#") >= 0)
							return r.Value2.ToString();
						else
							return r.Text.ToString();
					}
				}
				else
					this.LastError = "请先选择Sheet!"; 
				
			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}
			
			return string.Empty;
		}

		/// <summary>
		/// RangeString is "row,column", e.g. "3,2" reads row 3, column 2; both parts go to Cells as
		/// strings.
		/// </summary>
		public string ReadCell(string RangeString)
		{
			string[] cols = RangeString.Split(new char[]{','});
			string strColIndex = cols[1];
			string strRowIndex = RangeString.Split(new char[]{','})[0];

			return ReadCell(strRowIndex,strColIndex);
		}

		public object GetStyleRange(object RowIndex, object ColumnIndex)
		{
			if(this.worksheet != null)
				return worksheet.Cells[RowIndex,ColumnIndex];
			else
				this.LastError = "请先选择Sheet!";

			return null;
		}

		public void WriteCell(object RowIndex, object ColumnIndex, object Value)
		{
			WriteCell(RowIndex, ColumnIndex, Value, null);
		}

		public void WriteCell(object RowIndex, object ColumnIndex, object Value,object StyleRange)
		{
			try
			{
				if(this.worksheet != null)
				{
					Range r = (Range)worksheet.Cells[RowIndex,ColumnIndex];
					if(r != null)
					{
						// Number format, font name and font size are copied from the style cell
						// before the value is written.
						if (StyleRange != null)
						{
							r.NumberFormat = ((Range)StyleRange).NumberFormat;
							r.Font.Name = ((Range)StyleRange).Font.Name;
							r.Font.Size = ((Range)StyleRange).Font.Size;
						}

						r.set_Value(System.Reflection.Missing.Value,Value);
					}
				}
				else
					this.LastError = "请先选择Sheet!"; 
			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}
		}

		public void WriteCell(string RangeString,object Value)
		{
			string[] cols = RangeString.Split(new char[]{','});
			string strColIndex = cols[1];
			string strRowIndex = RangeString.Split(new char[]{','})[0];

			WriteCell(strRowIndex,strColIndex,Value);
		}

		public bool Save()
		{
			try
			{
				if (FOpendWorkBookList.Count > 0)
				{
					Workbook wb = (Workbook)FOpendWorkBookList[0];
					wb.Save();
					return true;
				}
				else
				{
					this.LastError = "没有已打开的Excel文件!";
				}
			}
			catch(Exception e)
			{
				this.LastError = e.Message;
			}
            
			return false;
		}

		public bool Save(string _FullFileName)
		{
			// Returns false when the file is not open; the indexer has already set LastError.
			Workbook wb = this[_FullFileName];
			if (wb != null)
			{
				wb.Save();
				return true;
			}

			return false;
		}

		public void Dispose()
		{
			if (FOpendWorkBookList.Count > 0)
			{
				CloseAll();
			}
			
			//kill excel process
			if (excel.Hwnd == 0) return; // no Excel window (Hwnd 0): nothing to kill
			IntPtr intptr = new IntPtr(excel.Hwnd);
			int processid = 0;
			// Finds the process that owns Excel's main window, then kills it to end the
			// application.
			GetWindowThreadProcessId(intptr,out processid);
			System.Diagnostics.Process p = Process.GetProcessById(processid);
			p.Kill();
		}

		/// <summary>
		/// Workbooks in the order they were opened; entry 0 is the one used by methods without a
		/// file name.
		/// </summary>
		private ArrayList FOpendWorkBookList = new ArrayList();
		private string FFileName = string.Empty;
		private string FLastError = string.Empty;

		//当前选中的sheet
		private Worksheet worksheet;
	}
}
