/*
 * Machine records in the Machines table are listed, loaded, inserted, renamed and deleted by
 * overriding DataTableBase hooks. The Before... methods either hand back SQL text through a ref
 * parameter or append statements to sqllist, and AfterGetOneData copies a fetched row into the
 * shared Args. The single-record, write and check hooks cast Args to MachineArgs, so the caller
 * must supply one. CheckIsExists rejects a duplicate machine name, and on update it ignores the
 * machine's own row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

using RenriRo.MES.Server.Logic.Args;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
	public class Machines : DataTableBase
	{
		#region 1.构造函数

		/// <summary>
		///  构造函数
		/// </summary>
		public Machines( DataObject SqlDB, ref ArgsBase argsBase ) : base( SqlDB, ref argsBase )	{}

		/// <summary>
		/// 无参构造函数
		/// </summary>
		public Machines( ):base()
		{
		}

		#endregion

		#region 2.重载父类关于增加、删除、修改、查询操作的虚事件

		/// <summary>
		/// 查询操作事件
		/// </summary>
		/// <param name="SQLStatement">返回的SQL语句</param>
		/// <returns></returns>
		protected override bool BeforeGetData( ref string SQLStatement, ref string ErrorMsg )
		{
			try
			{
				// ID>0 leaves out rows with zero or negative IDs, and it gives the optional filter
				// below an existing WHERE to join with AND.
				SQLStatement = "SELECT m.ID 序號,m.MachineName 名稱 FROM Machines m WITH(NOLOCK) WHERE m.ID>0 ";
				//如果查询语句不为空
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
				{
                    // ValueString is inserted verbatim as a SQL condition. For example,
                    // "m.MachineName LIKE 'A%'" gives "... WHERE m.ID>0 AND m.MachineName LIKE
                    // 'A%'". A null or blank value adds nothing.
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
				}
                // ORDER BY is appended after the filter so it stays the last clause.
                SQLStatement = SQLStatement + " ORDER BY m.MachineName";
				return true ;
		
			}
			catch(Exception e)
			{ 
				ErrorMsg = e.Message;
				return false;
			}
		}

		/// <summary>
		/// 查询单结果操作事件
		/// </summary>
		/// <param name="SQLStatement">返回的SQL语句</param>
		/// <returns></returns>
		protected override bool BeforeGetOneData( ref string SQLStatement, ref string ErrorMsg )
		{	
			// The cast sits outside the try, so an Args that is not a MachineArgs throws to the
			// caller instead of returning false with ErrorMsg.
			MachineArgs args = ( MachineArgs ) Args;
			
			try
			{
				// m_nID is formatted as a bare number, without quotes.
				SQLStatement = string.Format("SELECT ID ,MachineName  FROM Machines WITH(NOLOCK) WHERE ID={0}",args.m_nID);

				return true;
					
			}
			catch(Exception e)
			{
				ErrorMsg = e.Message;
				return false;
			}
		}

		/// <summary>
		/// 查询单结果后事件
		/// </summary>
		/// <returns></returns>
		protected override bool AfterGetOneData( System.Data.DataRow drData, ref string ErrorMsg )
		{
			try
			{
				MachineArgs args = ( MachineArgs ) Args;
				// The direct int cast requires the ID column to hold an int. A DBNull or another
				// type throws, and the error is reported through ErrorMsg.
				args.m_nID = ( int ) drData["ID"] ;
                args.m_sMachineName = drData["MachineName"].ToString();

				return true;
			}
			catch( Exception e )
			{
				ErrorMsg = e.Message;
				return false;
			}
		}

		/// <summary>
		/// 增加实例
		/// </summary>
		/// <param name="sqllist">SQL语句列表</param>
		/// <returns>返回执行是否成功,操作说明</returns>
		protected override bool BeforeNewData( ref ArrayList sqllist )
		{
			try
			{
				MachineArgs argsDept = ( MachineArgs ) Args ;
				//取一个唯一的编号
				argsDept.m_nID = GetTableMaxID( "ID", "Machines" ); 

				// The ID assigned by GetTableMaxID just above is written back into the args, so
				// the caller can read it after the insert. It goes into the statement unquoted,
				// while the name is quoted after SqlText doubles its apostrophes.
				string strSQL = @"INSERT INTO Machines(ID,MachineName)VALUES({0},'{1}')";

                sqllist.Add(string.Format(strSQL, argsDept.m_nID, SqlText(argsDept.m_sMachineName)));

				return true;
			}
			catch( Exception e )
			{
				Args.ReturnMsg = GetExceptionDescription( e );
				return false ;
			}
		}

		/// <summary>
		/// 更改实例
		/// </summary>
		/// <param name="sqllist">SQL语句列表</param>
		/// <returns>返回执行是否成功,操作说明</returns>
		protected override bool BeforeUpdateData( ref ArrayList sqllist )
		{
			try
			{
				MachineArgs argsDept = ( MachineArgs ) Args ;

				string strSQL = "UPDATE Machines SET MachineName='{1}' WHERE ID={0}";

                // {0} receives m_nID and {1} the escaped name, even though {1} comes first in the
                // text.
                sqllist.Add(string.Format(strSQL, argsDept.m_nID, SqlText(argsDept.m_sMachineName)));

				return true;
			}
			catch( Exception )
			{
				// An exception here returns false without setting ReturnMsg.
				return false ;
			}
		}

		/// <summary>
		/// 删除实例
		/// </summary>
		/// <param name="sqllist">SQL语句列表</param>
		/// <returns>返回执行是否成功,操作说明</returns>
		protected override bool BeforeDeleteData( ref ArrayList sqllist )
		{
			try
			{
				MachineArgs argsDept = ( MachineArgs ) Args ;

				string strSQL = "DELETE FROM Machines WHERE ID={0}";

                sqllist.Add(string.Format(strSQL, argsDept.m_nID));

				return true;
			}
			catch( Exception e )
			{
				Args.ReturnMsg = GetExceptionDescription( e );
				return false ;
			}
		}

		/// <summary>
		/// 检查该实例是否已存在
		/// </summary>
		/// <param name="IsInsert">是否为增加时检查</param>
		/// <returns>true--数据已经存在;false--数据未找到或出现异常</returns>
		protected override bool CheckIsExists( bool IsInsert )
		{
			bool bReturnValue = false ;
			try
			{
				string strSQL = "" ; //字符串
				DataRow dataRow = null ;
				MachineArgs myArgs = (MachineArgs) Args;
				//如果是增加时检查时
				if( IsInsert )
				{	
                    // On insert, any existing row with the same name counts as a duplicate. This
                    // check passes the name as a SqlParameter rather than through SqlText.
                    strSQL = @"SELECT TOP 1 ID FROM Machines WITH(NOLOCK) WHERE MachineName=@MachineName";

                    SqlParameter[] sp = { new SqlParameter("@MachineName", myArgs.m_sMachineName) };
                    //需要检查的機臺信息已经存在
                    if (GetDataRowsFirst(out dataRow, strSQL, sp))
                    {
                        if (dataRow != null)
                        {
                            bReturnValue = true;
                        }
                    }
				}

				else //修改时检查
				{
                    // On update, ID<>@ID excludes the machine's own row, so saving it with its
                    // current name is not reported as a duplicate.
                    strSQL = @"SELECT TOP 1 ID FROM Machines WITH(NOLOCK) WHERE MachineName=@MachineName AND ID<>@ID";
                    SqlParameter[] sp = { new SqlParameter("@MachineName", myArgs.m_sMachineName), new SqlParameter("@ID", myArgs.m_nID) };
                    //需要检查的機臺信息已经存在
                    if (GetDataRowsFirst(out dataRow, strSQL, sp))
                    {
                        if (dataRow != null)
                        {
                            bReturnValue = true;
                        }
                    }
				}

			}
			catch (Exception e)
			{
				// An error leaves bReturnValue false, so a failed query looks the same as "no
				// duplicate" except for the text in ReturnMsg.
				Args.ReturnMsg = e.Message;
			}
			return bReturnValue;
		}

		#endregion
		protected override bool CheckIsInUsing()
		{
			return base.CheckIsInUsing();
		}


		protected override string OnDataIsExists()
		{			
            return string.Format("機臺ID:{0} 機臺名稱:{1} 已存在!", ((MachineArgs)Args).m_nID, ((MachineArgs)Args).m_sMachineName);
		}

		protected override string OnDataIsUsing()
		{
			return "此機臺正在使用中,不能刪除!";
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText( object value )
		{
			// Null becomes an empty string. Otherwise each ' is doubled, so A'B becomes A''B,
			// which lets the value sit inside a quoted SQL literal.
			return value == null ? string.Empty : value.ToString().Replace( "'", "''" );
		}
	}
}
