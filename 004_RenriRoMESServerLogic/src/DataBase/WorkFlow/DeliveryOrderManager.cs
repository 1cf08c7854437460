/*
 * Delivery orders are handled through DataTableBase hooks that share a DeliveryOrderArgs in Args.
 * Single records are read from and written to DeliveryList, while the list query returns rows from
 * WorkOrder with their master file and unit names. The insert and update hooks do not just append
 * to sqllist: each opens its own transaction on SqlDB, runs its statement, and commits only when
 * exactly one row changed, rolling back otherwise. Deletion removes a DeliveryBill row in its own
 * transaction, and CheckIsInUsing reports the order as in use while DeliveryDetail still refers to
 * its ID. Two public methods load delivery-bill detail and report rows through SetData for a given
 * Args.m_sID.
 */
using System;
using System.Collections;
using System.Data;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Logic.Pub;

namespace RenriRo.MES.Server.Logic.DataBase.WorkFlow
{
	/// <summary>
	/// DeliveryOrderManager 的摘要说明。
	/// </summary>
	public class DeliveryOrderManager : DataTableBase
	{
		#region 1.构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public DeliveryOrderManager( DataObject SqlDB, ref ArgsBase argsBase ) : base( SqlDB, ref argsBase )	{}

		/// <summary>
		/// 无参构造函数
		/// </summary>
		public DeliveryOrderManager( ):base()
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
                // Each quantity and size column joins a number with a unit name, for example
                // OrderQuantity 500 with unit pcs gives "500 pcs". Under SQL Server's default null
                // concatenation, a missing unit row makes that whole column NULL. The base query
                // has no WHERE clause.
                SQLStatement = "SELECT wo.ID 序號,wo.WorkOrderNo 'WS/P.O.工作單號',wo.CustomerOrderNo 訂貨單號,wo.MaterialID 物料,mf.MasterFileNo 'Master File 編號',cast(wo.OrderQuantity as nvarchar )+' '+a.UnitName 訂貨數量,cast(wo.LabelWidth as nvarchar )+' '+b.UnitName 闊度,cast(wo.LabelHeight as nvarchar )+' '+c.UnitName 高度 FROM WorkOrder wo WITH(NOLOCK) LEFT JOIN MasterFile mf WITH(NOLOCK)ON mf.ID=wo.MasterFileID LEFT JOIN Units a WITH(NOLOCK) ON a.ID=wo.OrderQuantityUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=wo.WidthUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=wo.HeightUnitID ";
                //如果查询语句不为空
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    // Because there is no WHERE yet, the filter is added with "where". ValueString
                    // must be a complete condition over the aliases wo, mf, a, b and c, and the
                    // result is then sorted newest WorkOrderDate first.
                    SQLStatement = string.Format("{0} where {1}", SQLStatement, Args.ValueString);
                }
                //排序
                SQLStatement = string.Format("{0} ORDER BY wo.WorkOrderDate DESC",SQLStatement);
                return true;
            }
            catch (Exception e)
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
                SQLStatement = "SELECT dl.ID ,dl.DeliveryNo ,dl.WorkNo ,dl.OrderNo ,dl.MaterialID ,dl.MasterNo ,dl.LabelWidth ,dl.WidthUnitID ,dl.LabelHeight ,dl.HeightUnitID ,dl.Remarks ,dl.OperateUserID ,dl.OperateTime ,dl.Finished FROM DeliveryList dl WITH(NOLOCK) WHERE ID='{0}'";
				// The ID is escaped and quoted, so it is compared as text.
				SQLStatement = string.Format(SQLStatement,SqlText(((DeliveryOrderArgs)Args).m_sID));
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
				DeliveryOrderArgs argsDept = ( DeliveryOrderArgs ) Args ;

                argsDept.m_sID = drData["ID"].ToString();
                argsDept.m_sDeliveryNo = drData["DeliveryNo"].ToString();
                argsDept.m_sWorkNo = drData["WorkNo"].ToString();
                argsDept.m_sOrderNo = drData["OrderNo"].ToString();
                argsDept.m_sMaterialID = drData["MaterialID"].ToString();
                argsDept.m_sMasterNo = drData["MasterNo"].ToString();
                // Decimals are parsed from their ToString text. A NULL column gives "", which
                // makes Convert.ToDecimal throw a FormatException that is reported through
                // ErrorMsg. The int casts below fail the same way on NULL.
                argsDept.m_dLabelWidth =Convert.ToDecimal(drData["LabelWidth"].ToString());
                argsDept.m_nWidthUnitID = (int)drData["WidthUnitID"];
                argsDept.m_dLabelHeight = System.Convert.ToDecimal(drData["LabelHeight"].ToString());
                argsDept.m_nHeightUnitID = (int)drData["HeightUnitID"];
                // OperateUserID, OperateTime and Finished are selected but not copied into the
                // args.
                argsDept.m_sRemarks = drData["Remarks"].ToString();				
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
            bool result = false;
			DeliveryOrderArgs DeptInfo = ( DeliveryOrderArgs ) Args ;
            // ReturnMsg starts as a network-failure message and is cleared only on success, so any
            // failure path that does not overwrite it reports this text.
            Args.ReturnMsg = "未知錯誤，可能是網絡故障，請稍后重試！";
            string strSql = "";
            string strSqlInsert = "INSERT INTO DeliveryList(DeliveryNo,WorkNo,OrderNo,MaterialID,MasterNo,LabelWidth,WidthUnitID,LabelHeight,HeightUnitID,Remarks,OperateUserID,OperateTime)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}',GetDate())";
            try
            {
                // DeliveryNo is blanked before the statement is built, so each new row stores an
                // empty delivery number and any value the caller set is replaced.
                DeptInfo.m_sDeliveryNo = "";
                // The numeric values {5} to {8} are quoted just like the strings. OperateUserID
                // comes from the args' UserID, and OperateTime comes from the server's GetDate().
                strSql=string.Format(strSqlInsert,SqlText(DeptInfo.m_sDeliveryNo),SqlText(DeptInfo.m_sWorkNo),SqlText(DeptInfo.m_sOrderNo),SqlText(DeptInfo.m_sMaterialID),SqlText(DeptInfo.m_sMasterNo),DeptInfo.m_dLabelWidth,DeptInfo.m_nWidthUnitID,DeptInfo.m_dLabelHeight,DeptInfo.m_nHeightUnitID,SqlText(DeptInfo.m_sRemarks),SqlText(DeptInfo.UserID));
                // The row is written here instead of being added to sqllist. If BeginTransaction
                // fails, the && skips Execute and result stays false.
                if (SqlDB.BeginTransaction() && SqlDB.Execute(strSql))
                {
                    // Exactly one changed row counts as success. Any other count keeps result
                    // false and sets a failure message.
                    if (1 == SqlDB.ChangeRows)
                    {
                        Args.ReturnMsg = "";
                        result = true;
                    }
                    else
                    {
                        Args.ReturnMsg = "增加數據失敗，請稍后重試！";
                    }

                }
            }
            catch (Exception)
            {
                Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                result = false;
            }
            // Commit or rollback runs after the try, so it runs on every path, including after an
            // exception or a failed BeginTransaction.
            if (result)
            {
                SqlDB.CommitTransaction();
            }
            else
            {
                SqlDB.RollBackTransaction();
            }
            return result;
                
		}

		/// <summary>
		/// 更改实例
		/// </summary>
		/// <param name="sqllist">SQL语句列表</param>
		/// <returns>返回执行是否成功,操作说明</returns>
		protected override bool BeforeUpdateData( ref ArrayList sqllist )
		{
            bool result = false;
            DeliveryOrderArgs DeptInfo = (DeliveryOrderArgs)Args;
            Args.ReturnMsg = "未知錯誤，可能是網絡故障，請稍后重試！";
            string strSql = "";
            string strSqlInsert = "";
            // {0} is the ID in the WHERE clause. DeliveryNo is not in the SET list, so it is never
            // changed here, and every update resets Finished to 0.
            strSqlInsert = "UPDATE DeliveryList SET WorkNo='{1}',OrderNo='{2}',MaterialID='{3}',MasterNo='{4}',LabelWidth='{5}',WidthUnitID='{6}',LabelHeight='{7}',HeightUnitID='{8}',Remarks='{9}',OperateUserID='{10}',OperateTime=GetDate(),Finished=0 WHERE ID='{0}'";
            try
            {
                strSql = string.Format(strSqlInsert, SqlText(DeptInfo.m_sID), SqlText(DeptInfo.m_sWorkNo),SqlText(DeptInfo.m_sOrderNo),SqlText(DeptInfo.m_sMaterialID),SqlText(DeptInfo.m_sMasterNo),DeptInfo.m_dLabelWidth,DeptInfo.m_nWidthUnitID,DeptInfo.m_dLabelHeight,DeptInfo.m_nHeightUnitID,SqlText(DeptInfo.m_sRemarks),SqlText(DeptInfo.UserID));
                // This follows the same pattern as the insert: its own transaction, exactly one
                // changed row required, then commit or rollback below.
                if (SqlDB.BeginTransaction() && SqlDB.Execute(strSql))
                {
                    if (1 == SqlDB.ChangeRows)
                    {
                        Args.ReturnMsg = "";
                        result = true;
                    }
                    else
                    {
                        Args.ReturnMsg = "修改數據失敗，請稍后重試！";
                    }

                }
            }
            catch (Exception)
            {
                Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                result = false;
            }
            if (result)
            {
                SqlDB.CommitTransaction();
            }
            else
            {
                SqlDB.RollBackTransaction();
            }
            return result;
		}

		/// <summary>
		/// 删除实例
		/// </summary>
		/// <param name="sqllist">SQL语句列表</param>
		/// <returns>返回执行是否成功,操作说明</returns>
		protected override bool BeforeDeleteData( ref ArrayList sqllist )
		{	
			bool result = false;
            // The delete targets DeliveryBill, matching its ID as quoted text.
            string sqlDelParent = "DELETE FROM DeliveryBill WHERE ID='{0}'";
            string strSqlRet = "";
			try
			{
				DeliveryOrderArgs args = ( DeliveryOrderArgs ) Args ;
                strSqlRet = string.Format(sqlDelParent,SqlText(args.m_sID));
				SqlDB.BeginTransaction();
				// Success requires Execute to succeed and at least one row to be removed. An
				// unknown ID rolls back and returns false without setting ReturnMsg.
				if (SqlDB.Execute (strSqlRet,true) && SqlDB.ChangeRows > 0)
					result = true;
				if(result)
				{
					SqlDB.CommitTransaction();
				}
				else
				{
					SqlDB.RollBackTransaction();
				}
			}
			catch(Exception)
			{				
                // result stays false, so the caller sees a failed delete along with the database
                // error description.
                Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
			}
			return result;
		}
        /// <summary>
        /// 送貨單明細
        /// </summary>
        /// <returns>返回操作結果</returns>
        public bool PcGetDeliveryDetails()
        {
            bool result = false;
            string strSql = "";
            // The rows are the DeliveryBill entries of one work order, matched on WorkOrderID. The
            // quantity column wraps each part in ISNULL, so MultipleQty 10 with unit roll and no
            // remainder gives "10 roll 0 ". The packing columns have no ISNULL, so a single NULL
            // part makes the whole column NULL.
            string strSelect = "SELECT db.ID 序號,db.DeliveryNo 單號,db.DeliveryDate 日期,cast(ISNULL(db.MultipleQty,0) as nvarchar )+' '+ISNULL(b.UnitName,'')+' '+cast(ISNULL(db.RemainderQty,0) as nvarchar )+' '+ISNULL(a.UnitName,'') 數量,'每箱 '+cast(db.MultiplePerCarton as nvarchar )+' '+c.UnitName+' 共 '+cast(db.MultipleCartons as nvarchar )+' '+d.UnitName+' 紙箱號:'+db.MultipleCartonNo 包裝,'每箱 '+cast(db.RemainderPerCarton as nvarchar )+' '+e.UnitName+' 共 '+cast(db.RemainderCartons as nvarchar )+' '+f.UnitName+' 紙箱號:'+db.RemainderCartonNo 尾數包裝,db.Receiver 收貨人,wu.UserName 錄入人,db.OperateTime 錄入時間,db.Remarks FROM DeliveryBill db WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=db.RemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=db.MultipleQtyUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=db.MultiplePerCartonUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=db.MultipleCartonsUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=db.RemainderPerCartonUnitID LEFT JOIN Units f WITH(NOLOCK) ON f.ID=db.RemainderCartonsUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=db.OperateUserID WHERE db.WorkOrderID='{0}'";
            // Args.m_sID is used here as a work-order ID.
            strSql = string.Format(strSelect, SqlText(Args.m_sID));
            try
            {
                SetData(strSql);
                // result reflects only whether SetData threw, since the bool it returns is not
                // read.
                result = true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 送貨報告
        /// </summary>
        /// <returns>返回操作結果</returns>
        public bool PcGetDeliveryReport()
        {
            bool result = false;
            string strSql = "";
            // This loads one DeliveryBill row by its own ID, joined through WorkOrderID to the
            // work order, master file and unit names. The delivery date is split into year, month
            // and day columns.
            string strSelect = "SELECT db.ID 序號,wo.WorkOrderNo,wo.CustomerOrderNo,wo.MaterialID,mf.MasterFileNo,cast(wo.OrderQuantity as nvarchar )+' '+aa.UnitName 訂貨數量,cast(wo.LabelWidth as nvarchar )+' '+bb.UnitName 闊度,cast(wo.LabelHeight as nvarchar )+' '+cc.UnitName 高度,db.DeliveryNo 單號,year(db.DeliveryDate) DeliveryYear, month(db.DeliveryDate) DeliveryMonth,day(db.DeliveryDate) DeliveryDay,cast(ISNULL(db.MultipleQty,0) as nvarchar )+' '+ISNULL(b.UnitName,'')+' '+cast(ISNULL(db.RemainderQty,0) as nvarchar )+' '+ISNULL(a.UnitName,'') 數量,'每箱 '+cast(db.MultiplePerCarton as nvarchar )+' '+c.UnitName+' 共 '+cast(db.MultipleCartons as nvarchar )+' '+d.UnitName+' 紙箱號:'+db.MultipleCartonNo 包裝,'每箱 '+cast(db.RemainderPerCarton as nvarchar )+' '+e.UnitName+' 共 '+cast(db.RemainderCartons as nvarchar )+' '+f.UnitName+' 紙箱號:'+db.RemainderCartonNo 尾數包裝,db.Receiver 收貨人,wu.UserName 錄入人,db.OperateTime 錄入時間,db.Remarks FROM DeliveryBill db WITH(NOLOCK) LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=db.WorkOrderID LEFT JOIN MasterFile mf WITH(NOLOCK)ON mf.ID=wo.MasterFileID LEFT JOIN Units aa WITH(NOLOCK) ON aa.ID=wo.OrderQuantityUnitID LEFT JOIN Units bb WITH(NOLOCK) ON bb.ID=wo.WidthUnitID LEFT JOIN Units cc WITH(NOLOCK) ON cc.ID=wo.HeightUnitID LEFT JOIN Units a WITH(NOLOCK) ON a.ID=db.RemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=db.MultipleQtyUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=db.MultiplePerCartonUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=db.MultipleCartonsUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=db.RemainderPerCartonUnitID LEFT JOIN Units f WITH(NOLOCK) ON f.ID=db.RemainderCartonsUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=db.OperateUserID WHERE db.ID='{0}'";
            strSql = string.Format(strSelect, SqlText(Args.m_sID));
            try
            {
                SetData(strSql);
                result = true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = ex.Message;
            }
            return result;
        }
		protected override bool CheckIsInUsing()
		{
			bool result = false;
            DataRow dr = null;
            // Any DeliveryDetail row with this ID as DeliveryID marks the order as in use. A
            // failed lookup or a null row counts as not in use.
            string Sql = "SELECT TOP 1 DeliveryID FROM DeliveryDetail WHERE DeliveryID='{0}'";
            Sql = string.Format(Sql,SqlText(((DeliveryOrderArgs)Args).m_sID));
            if (GetFirstDataRow(out dr,Sql)&&dr!=null)
            {
                result = true;
            }
			
			return result;
		}

		protected override string OnDataIsUsing()
		{			
            // The message shows the same m_sID that the in-use check looked up.
            return string.Format("序號為{0}的送貨單已包裝，不能刪除！", ((DeliveryOrderArgs)Args).m_sID);
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText( object value )
		{
			// Null becomes an empty string, and each ' is doubled so the value fits inside a
			// quoted SQL literal.
			return value == null ? string.Empty : value.ToString().Replace( "'", "''" );
		}


		#endregion
	}
}
