/*
 * Department records in DeptInfo are queried, created, renamed and deleted through DataTableBase
 * hooks that share one DeptArgs held in Args. Each record may point to a parent department through
 * lastdeptid. The list and tree queries join DeptInfo to itself to show the parent's name, and
 * they show 0 as the parent number when there is none. Inserts and deletes first run checks
 * through SqlDB.ExecuteReturnDS and stop with a message in ReturnMsg if the name is taken, the
 * department has children, or workuser rows still belong to it. Only after these checks pass is
 * the statement added to sqllist. Public helpers answer tree questions and report whether users
 * belong to a department.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient ;
using Common.DataBase;
using RenriRo;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Logic.Pub;


namespace RenriRo.MES.Server.Logic.DataBase
{
	/// <summary>
	/// DeptManager 的摘要说明。
	/// </summary>
	public class DeptManager : DataTableBase
	{
		#region 1.构造函数
		public DeptManager( DataObject SqlDB, ref ArgsBase argsBase ) : base( SqlDB, ref argsBase )	{}
		public DeptManager( ):base()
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
                // The LEFT JOIN keeps top-level departments whose lastdeptid matches no row. For
                // those, the parent name is NULL and IsNull turns the missing parent number into
                // 0. WHERE 1=1 lets an optional condition be appended with AND.
                SQLStatement = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,IsNull(di.lastdeptid,0) 上級部門編號  FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";
				
				//如果查询语句不为空
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
				{
                    // ValueString is spliced in as raw SQL and can refer to the aliases di and
                    // dil.
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
				}
				//改变查询SQL排序
                SQLStatement = SQLStatement + " order by di.DeptID";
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
			try
			{
                // DeptID is handled as text here: it is escaped and placed inside quotes.
                SQLStatement = string.Format("SELECT DeptID,DeptName,lastdeptID FROM DeptInfo WHERE DeptID='{0}'",SqlText(((DeptArgs)Args).DeptID));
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
		protected override bool AfterGetOneData( DataRow drData, ref string ErrorMsg )
		{
			try
			{
				DeptArgs argsDept = ( DeptArgs ) Args ;

				argsDept.DeptID = drData["DeptId"].ToString();
				argsDept.DeptName = drData["DeptName"].ToString();
				// ToString on a DBNull gives an empty string, so a department without a parent
				// gets LastDeptID "" rather than causing an exception.
				argsDept.LastDeptID=drData["lastdeptid"].ToString();
				return true ;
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
				DataSet dsSqlDataSetReturned = new DataSet();
				DeptArgs argsDept = ( DeptArgs ) Args ;

				/************************
				检查是否存在部门名称
				*************************/
                string strSQL = string.Format(" SELECT DeptName FROM DeptInfo WHERE DeptName='{0}' ",SqlText(argsDept.DeptName));
				// If the query fails, the insert stops with a generic message. If it succeeds and
				// returns any row, the name is already taken and the insert also stops.
				if(!SqlDB.ExecuteReturnDS( strSQL, ref dsSqlDataSetReturned ))
				{
					Args.ReturnMsg = "異常操作，未知錯誤 ... " ;
					return false ;
				}
				if( dsSqlDataSetReturned!=null && 
					dsSqlDataSetReturned.Tables.Count>0 &&
					dsSqlDataSetReturned.Tables[0].Rows.Count>0)
				{
					Args.ReturnMsg = "已經存在一個相同部門名稱！" ;
					return false ;
				}
				/************************
				增加部門
				*************************/				
                strSQL = string.Format("INSERT INTO DeptInfo(DeptName,lastDeptID) VALUES ('{0}',{1})", SqlText(argsDept.DeptName), funPubMethod.IsNull(argsDept.LastDeptID));
                // DeptID is not in the column list, so its value comes from the database side.
                // LastDeptID passes through funPubMethod.IsNull and is placed unquoted, so
                // whatever that returns must be valid SQL at that position.
                sqllist.Add(strSQL);

				return true;
			}
			catch( Exception e )
			{
				Args.ReturnMsg = GetExceptionDescription( e ) ;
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
				DeptArgs argsDept = ( DeptArgs ) Args ;

                // As in the insert, LastDeptID goes in unquoted after funPubMethod.IsNull, while
                // DeptID is matched as quoted text in the WHERE clause.
                string strSQL = string.Format("UPDATE DeptInfo SET DeptName='{1}',lastDeptID={2} WHERE DeptID='{0}'", SqlText(argsDept.DeptID), SqlText(argsDept.DeptName), funPubMethod.IsNull(argsDept.LastDeptID));

                sqllist.Add(strSQL);

				return true;
			}
			catch( Exception e )
			{
				Args.ReturnMsg = GetExceptionDescription( e );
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
				DataSet dsSqlDataSetReturned = new DataSet();
				DeptArgs argsDept = ( DeptArgs ) Args ;
				/******************************
				 *删除部门之前，检查是否有子部门
				 ******************************/

                string strSQL = string.Format("select deptid from deptinfo where lastdeptid='{0}' ", SqlText(argsDept.DeptID));
				// Children are checked first: any row whose lastdeptid equals this DeptID blocks
				// the delete.
				if(!SqlDB.ExecuteReturnDS( strSQL, ref dsSqlDataSetReturned ))
				{
					Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
					return false ;
				}
				if( dsSqlDataSetReturned!=null && 
					dsSqlDataSetReturned.Tables.Count>0 &&
					dsSqlDataSetReturned.Tables[0].Rows.Count>0)
				{
					Args.ReturnMsg = "該部門存在子部門，請先刪除子部門！" ;
					return false ;
				}
				/******************************
				 *删除部门之前，检查是否有人员属于该部门
				 ******************************/
                strSQL = string.Format(" SELECT DeptID FROM workuser WHERE DeptID='{0}' ", SqlText(argsDept.DeptID));
				// Users are checked next: any workuser row with this DeptID also blocks the
				// delete. Both checks must find nothing before the DELETE is queued.
				if(!SqlDB.ExecuteReturnDS( strSQL, ref dsSqlDataSetReturned ))
				{
					Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
					return false ;
				}
				if( dsSqlDataSetReturned!=null && 
					dsSqlDataSetReturned.Tables.Count>0 &&
					dsSqlDataSetReturned.Tables[0].Rows.Count>0)
				{
					Args.ReturnMsg = "該部門存在人員，不能刪除該部門！" ;
					return false ;
				}

                // The DELETE is only added to sqllist here, not executed, and this line is reached
                // only when neither check found a row.
                strSQL = string.Format("DELETE DeptInfo WHERE DeptID='{0}'", SqlText(argsDept.DeptID));
                sqllist.Add(strSQL);

				return true;
			}
			catch( Exception e )
			{
				Args.ReturnMsg = GetExceptionDescription( e );
				return false ;
			}
		}

		protected override bool BeforeGetAdvTree( ref string SQLStatement, ref string ErrorMsg )
		{
			try
			{
                // This returns the same columns as BeforeGetData, using CASE instead of IsNull to
                // turn a missing parent into 0. No ValueString filter or ORDER BY is added, so
                // every department comes back in whatever order the database returns.
                SQLStatement = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,case when di.lastdeptid is null then 0 else  di.lastdeptid end 上級部門編號  FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";
				return true ;
		
			}
			catch(Exception e)
			{ 
				ErrorMsg = e.Message;
				return false;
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
				DataTable dataTable = null ;
				
				//如果是增加时检查时
				if( IsInsert )
				{						
                    // On insert, any department already using the name counts as existing.
                    if (GetDataTable(out dataTable, "SELECT TOP 1 DeptID FROM DeptInfo WHERE DeptName='" + SqlText(((DeptArgs)Args).DeptName) + "'") && dataTable != null && dataTable.Rows.Count > 0)					
					{
						bReturnValue = true;						
					}
				}
				else   //修改时检查
				{
                    // On update, the current DeptID is excluded, so a department that keeps its
                    // own name passes the check.
                    if (GetDataTable(out dataTable, "SELECT TOP 1 DeptID FROM DeptInfo WHERE DeptName='" + SqlText(((DeptArgs)Args).DeptName) + "' AND DeptID<>'" + SqlText(((DeptArgs)Args).DeptID) + "'") && dataTable != null && dataTable.Rows.Count > 0)					
					{
						bReturnValue = true;						
					}
				}

			}
			catch (Exception e)
			{
				// An error leaves the result false, which looks the same as "no duplicate" except
				// for the text in ReturnMsg.
				Args.ReturnMsg = e.Message;
			}
			return bReturnValue;
		}

        /// <summary>
        /// /取得部門資料列表
        /// </summary>
        /// <returns></returns> 
        public bool GetDataList()
        {
            try
            {
                string strCommand = string.Empty, strCommand1 = string.Empty;
                // This is the same query as BeforeGetData, but this path loads the result itself
                // through SetData and sorts by DeptAbbr instead of DeptID.
                strCommand = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,IsNull(di.lastdeptid,0) 上級部門編號  FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";
                //如果查询语句不为空
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    strCommand = string.Format("{0} AND {1}", strCommand, Args.ValueString);
                }

                strCommand = string.Format("{0} ORDER BY di.DeptAbbr", strCommand);
                // OperatorResult is set to true only when SetData succeeds. A failure leaves it
                // unchanged and puts the database error description in ReturnMsg.
                if (SetData(strCommand))
                {
                    Args.OperatorResult = true;
                    return true;
                }
                else
                {
                    Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                    return false;
                }
            }
            catch (Exception e)
            {
                Args.ReturnMsg = GetExceptionDescription(e);
                return false;
            }
        }

		#endregion
		protected override bool CheckIsInUsing()
		{
			return base.CheckIsInUsing();
		}

		protected override string OnDataIsExists()
		{			
            return string.Format("部門ID:{0} 部門名稱:{1} 已存在!", ((DeptArgs)Args).DeptID, ((DeptArgs)Args).DeptName);
		}

		protected override string OnDataIsUsing()
		{
			return "此部門正在使用中,不能刪除!";
		}

		/// <summary>
		/// 判断某个上级部门下面是否还有下属部门
		/// </summary>
		/// <returns>true--成功;false--出现异常</returns>
		public bool Check_IsEndDept()
		{
            string strSQL = "SELECT * FROM DeptInfo WHERE LastDeptID=N'{0}'";
			// The args' LastDeptID, not DeptID, is the parent to search under. The N prefix makes
			// the literal Unicode.
			strSQL = string.Format(strSQL,SqlText(((DeptArgs)Args).LastDeptID));
			DataSet dsReturn = new DataSet();
			if(!SqlDB.ExecuteReturnDS(strSQL,ref dsReturn))
			{
				Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
				return false;
			}
			// IsEnd becomes true when no department names this parent, for example a leaf
			// department. The return value only reports whether the query ran.
			if(dsReturn!= null && dsReturn.Tables.Count>0 && dsReturn.Tables[0].Rows.Count>0)
			{
				((DeptArgs)Args).IsEnd = false;
			}
			else
			{
				((DeptArgs)Args).IsEnd = true;
			}
			return true;
		}

		/// <summary>
		/// 根据父级部门，找到该部门的子部门信息
		/// </summary>
        public bool GetDeptInfoByParent()
		{
            string strSQL = "SELECT * FROM DeptInfo WHERE LastDeptID=N'{0}' ORDER BY DeptAbbr";
			strSQL = string.Format(strSQL,SqlText(((DeptArgs)Args).LastDeptID));
			// There is no try/catch here, so an exception from SetData reaches the caller. The
			// loaded children are ordered by DeptAbbr.
			return SetData(strSQL);
		}

        /// <summary>
        /// 判断部门是否有人检入
        /// </summary>
        /// <returns>true--有人检入;false--无人检入或出现异常</returns>
        public bool CheckDeptIsUser()
        {
            try
            {
                string strCommand = string.Empty;
                DataSet dsReturned = new DataSet();
                strCommand = "SELECT * FROM workuser WHERE DeptID='{0}'";
                strCommand = string.Format(strCommand,SqlText(((DeptArgs)Args).DeptID));
                // There are three outcomes. A failed query returns false with ReturnMsg set. Found
                // rows return true with OperatorResult true. No rows return true with
                // OperatorResult false. Callers must therefore read OperatorResult for the answer,
                // not the return value.
                if(SqlDB.ExecuteReturnDS(strCommand, ref dsReturned))
                {
                    if (dsReturned.Tables != null && dsReturned.Tables.Count>0 && dsReturned.Tables[0].Rows.Count>0)
                    {
                        Args.OperatorResult = true;
                        return true;
                    }
                }
                else
                {
                    Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                    return false;
                }
                Args.OperatorResult=false;
                return true;
            }
            catch (Exception e)
            {
                Args.ReturnMsg = GetExceptionDescription(e);
                return false;
            }
        }

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText( object value )
		{
			// Null becomes an empty string, and each ' is doubled so the value fits inside a
			// quoted literal.
			return value == null ? string.Empty : value.ToString().Replace( "'", "''" );
		}
	}
}
