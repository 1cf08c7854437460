/*
 * Serves handheld requests for the shop-floor steps of a work order: cutting, raw material issue
 * and receipt, goods separation, material returns with QC and store confirmation, production
 * steps, finished-goods inspection, stock, packing, machine halts and delivery bills. Most steps
 * have three methods. A list method returns unfinished work order numbers, a detail method
 * resolves the number in Args.m_sID and queries its rows, and a save method writes according to
 * m_nFlag. Data moves through the shared Args object: OperatorResult carries success, ReturnMsg
 * the text for the user, and ValueString the resolved order ID. SQL guards such as Finished=0 turn
 * a blocked write into zero changed rows instead of an error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Logic.Args;


namespace RenriRo.MES.Server.Logic.DataBase.WorkFlow
{
    /// <summary>
    /// 手持终端管理类
    /// </summary>
    public class HandheldManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
    {
        /// <summary>
        /// SQLServer数据库访问对象
        /// </summary>
        private SelmeVel.PublicClass.DbSqlServer m_dbSqlServer = new SelmeVel.PublicClass.DbSqlServer();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sqlDB">数据库连接对象</param>
        /// <param name="argsBase">参数</param>
        public HandheldManager(DataObject sqlDB, ref ArgsBase argsBase)
            : base(sqlDB, ref argsBase)
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public HandheldManager()
        {
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="sValue">字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string SqlText(string sValue)
        {
            // Doubles every single quote so the value fits inside a quoted SQL literal: it's
            // becomes it''s. A null input returns null, and string.Format renders a null argument
            // as an empty string, so a null remark is written as ''.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// 获取工作单据丼保存小字典
        /// </summary>
        /// <param name="sWorkOrderID">工作单序号字符串</param>
        private void GetWorkOrder(string sWorkOrderID)
        {
        }

        #region 分切管理
        /// <summary>
        /// 获取分切工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialCutWorkOrder()
        {
            // Lists the numbers of unfinished work orders that still have at least one cutting row
            // with no StartTime, newest order date first. OperatorResult is set before SetData, so
            // the return value reflects whatever SetData leaves in it.
            this.Args.OperatorResult = true;
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND ID IN(SELECT DISTINCT(WorkOrderID) FROM MaterialCut WHERE StartTime IS NULL) ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的分切数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialCut()
        {
            this.Args.OperatorResult = true;
            // Returns every cutting row of the order whose number is in Args.m_sID. Units is
            // joined five times (aliases a to e), so each measure comes with both its unit name
            // and its unit ID, and the column aliases are the captions the handheld shows. LEFT
            // JOINs keep a row even when a unit ID matches nothing, which gives a null unit name.
            string sSql = "SELECT mc.ID 序號,mc.MaterialID 原料,mc.MaterialWidth 原料封度,d.UnitName 原料封度單位,mc.MaterialWidthUnitID 原料封度單位值,mc.MaterialHeight 原料長度,e.UnitName 原料長度單位,mc.MaterialHeightUnitID 原料長度單位值,CASE mc.IsBack WHEN 0 THEN '無' WHEN 1 THEN '有' END 有無回料,mc.LabelWidth 闊度,a.UnitName 闊度單位,mc.LabelWidthUnitID 闊度單位值,mc.LabelHeight 長度,b.UnitName 長度單位,mc.LabelHeightUnitID 長度單位值,mc.Quantity 數量,c.UnitName 數量單位,mc.QuantityUnitID 數量單位值,mc.PmcRemarks 'PMC Remarks',mc.StartTime 開始時間,mc.EndTime 完成時間,CASE mc.AddupTime WHEN 0 THEN '否' WHEN 1 THEN '是' END 纍計時間,mc.CutRemarks 分切Remarks FROM MaterialCut mc WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mc.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mc.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mc.QuantityUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=mc.MaterialWidthUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=mc.MaterialHeightUnitID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mc.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            // m_sID is escaped with SqlText because it goes inside the quoted '{0}' literal; an
            // unknown number yields an empty result rather than a failure.
            string sSQL = string.Format(sSql, SqlText(this.Args.m_sID));
            this.SetData(sSQL);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存评审数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialCut()
        {
            // Starts pessimistic: OperatorResult stays false unless the update changes a row, and
            // the finally block uses that same flag to choose commit or rollback.
            this.Args.OperatorResult = false;
            // This cast requires Args to be a MaterialCutArgs; any other Args type throws
            // InvalidCastException here, before the try block.
            MaterialCutArgs mArgs = (MaterialCutArgs)this.Args;
            // The subquery guard makes the update a no-op when the cutting row's work order has
            // Finished other than 0, so a closed order shows up as zero changed rows.
            // Placeholders: {0} is the cutting row ID, {1} and {2} the start and end time, {3} the
            // operator, {4} the server time, {5} AddupTime and {6} the remarks.
            string sUpdate = "UPDATE MaterialCut SET StartTime='{1}', EndTime='{2}', OperateUserID={3}, OperateTime='{4}',AddupTime='{5}',CutRemarks='{6}' WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialCut WHERE ID={0}))";
            // m_bAddupTime is a bool, so it is formatted as True or False inside quotes, which SQL
            // Server converts to a bit. The operate time is the server clock in yyyy-MM-dd
            // HH:mm:ss form, not a value sent by the client.
            string sSQL = string.Format(sUpdate, mArgs.m_nID, mArgs.m_dtStartTime, mArgs.m_dtEndTime, Convert.ToInt32(mArgs.UserID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),mArgs.m_bAddupTime,SqlText(mArgs.m_sCutRemarks));
            // Default message for the paths that set nothing else, such as BeginTransaction or
            // Execute returning false.
            this.Args.ReturnMsg = "系統出錯！";
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        // ChangeRows is zero both when the ID matches no row and when the
                        // closed-order guard blocked the update; both cases get the closed-order
                        // message.
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫入分切數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫入分切數據失敗，可能該工作單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text replaces the message while OperatorResult is still false, so
                // finally rolls back.
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                // Runs on every path, including exceptions, so each attempt ends with a commit
                // when a row changed and a rollback otherwise.
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 分切管理

        #region 原材料发料单管理
        /// <summary>
        /// 获取原材料发料单工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialOutWorkOrder()
        {
            // Offers unfinished orders that still have a material-issue row with no StockUserID,
            // that is, material the store has not yet issued, newest first.
            this.Args.OperatorResult = true;
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND ID IN(SELECT DISTINCT(WorkOrderID) FROM MaterialOut WHERE StockUserID IS NULL) ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的原材料发料单数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialOut()
        {
            this.Args.OperatorResult = true;
            // Returns all issue rows of the order. The issuing store user (wua, via StockUserID)
            // and the receiving production user (wub, via ProductUserID) are resolved to names,
            // and each stays null until that side has acted. The length unit is joined through the
            // LabelHeightID column of MaterialOut.
            string sSql = "SELECT mo.ID 序號,mo.MaterialID 物料,mo.MaterialName 物料名稱,mo.LabelWidth 封度,a.UnitName 封度單位,mo.LabelWidthUnitID 封度單位值,mo.LabelHeight 長度,b.UnitName 長度單位,mo.LabelHeightID 長度單位值,mo.Quantity 數量,c.UnitName 數量單位,mo.QuantityUnitID 數量單位值,mo.PmcPosition 指示位置,mo.PmcRemarks 'PMC Remarks',wua.UserName 庫房發料,mo.StockPosition 實際位置,mo.StockOutTime 發料時間,mo.StockRemarks 庫房Remarks,wub.UserName 生產收料,mo.ProductTime 收料時間,mo.ProductRemarks 生產Remarks FROM MaterialOut mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.LabelHeightID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mo.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mo.StockUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mo.ProductUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mo.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            string sSQL = string.Format(sSql, SqlText(this.Args.m_sID));
            this.SetData(sSQL);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存评审数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialOut()
        {
            // Records the store issue by setting the issuing user, time, actual position and
            // remarks on one MaterialOut row.
            this.Args.OperatorResult = false;
            // ProductUserID IS NULL blocks a re-issue once production has received the row. {0} is
            // quoted, so the ID is compared as a literal.
            string sUpdate = "UPDATE MaterialOut SET StockUserID={1}, StockOutTime='{2}', StockPosition='{3}', StockRemarks='{4}' WHERE ID='{0}' AND ProductUserID IS NULL";
            // Parameter mapping: m_sID is the MaterialOut row ID, ValueString1 the actual stock
            // position and ValueString the store remarks. Callers must fill these generic Args
            // fields in that way.
            string sSQL = string.Format(sUpdate, SqlText(this.Args.m_sID), Convert.ToInt32(this.Args.UserID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(this.Args.ValueString1), SqlText(this.Args.ValueString));
            this.Args.ReturnMsg = "系統出錯！";
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        // Zero rows means the ID was not found or production had already received
                        // that row.
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "發料成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "發料失敗，可能該物料已被生產收料！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取原材料发料确认单工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialOutConfirmWorkOrder()
        {
            // Lists unfinished orders with issue rows not yet received by production
            // (ProductUserID IS NULL). This includes rows the store has not issued yet, which the
            // confirm save then refuses.
            this.Args.OperatorResult = true;
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND ID IN(SELECT DISTINCT(WorkOrderID) FROM MaterialOut WHERE ProductUserID IS NULL) ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的原材料发料确认单数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialOutConfirm()
        {
            this.Args.OperatorResult = true;
            // Same shape as the issue detail query, but without the store user, positions and
            // issue time: only the store remarks plus the production receipt columns.
            string sSql = "SELECT mo.ID 序號,mo.MaterialID 物料,mo.MaterialName 物料名稱,mo.LabelWidth 封度,a.UnitName 封度單位,mo.LabelWidthUnitID 封度單位值,mo.LabelHeight 長度,b.UnitName 長度單位,mo.LabelHeightID 長度單位值,mo.Quantity 數量,c.UnitName 數量單位,mo.StockRemarks 庫房Remarks,mo.QuantityUnitID 數量單位值,wub.UserName 生產收料,mo.ProductTime 收料時間,mo.ProductRemarks 生產Remarks FROM MaterialOut mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.LabelHeightID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mo.QuantityUnitID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mo.ProductUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mo.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            string sSQL = string.Format(sSql, SqlText(this.Args.m_sID));
            this.SetData(sSQL);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存评审数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialOutConfirm()
        {
            this.Args.OperatorResult = false;
            // Records production receipt. Two guards must both hold: StockUserID IS NOT NULL, so
            // the material must first have been issued through PdaSaveWorkOrderMaterialOut, and
            // the owning work order must still have Finished=0.
            string sUpdate = "UPDATE MaterialOut SET ProductUserID={1}, ProductTime='{2}', ProductRemarks='{3}' WHERE ID='{0}' AND StockUserID IS NOT NULL AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialOut WHERE ID='{0}'))";
            // Here ValueString carries the production remarks and m_sID the MaterialOut row ID;
            // the receiver is the session UserID.
            string sSQL = string.Format(sUpdate, SqlText(this.Args.m_sID), Convert.ToInt32(this.Args.UserID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(this.Args.ValueString));
            this.Args.ReturnMsg = "系統出錯！";
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "收料成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            // Zero changed rows covers a closed order, a row not yet issued, and
                            // an unknown ID alike.
                            this.Args.ReturnMsg = "收料失敗，可能該工作單已被關閉或是還未發料！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 原材料发料单管理

        #region 分货管理
        /// <summary>
        /// 获取分货工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetSeparateGoodsWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Offers every unfinished order, newest first, with no filter on existing separation
            // rows, because those rows are created through this module.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的分货数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderSeparateGoods()
        {
            this.Args.OperatorResult = false;
            // The failure message naming the requested number is set up front and is cleared only
            // once the lookup finds the order.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            string sSQlSQL = "SELECT sg.ID 序號,sg.StartTime 開始時間,sg.EndTime 完成時間,sg.Quantity 分貨數量,u.UnitName 分貨數量單位,sg.QuantityUnitID 分貨數量單位值,sg.Remarks 分貨Remarks,wu.UserName 錄入人,sg.OperateTime 錄入時間  FROM SeparateGoods sg WITH(NOLOCK) LEFT JOIN Units u WITH(NOLOCK) ON u.id=sg.QuantityUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sg.OperateUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=sg.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            // The first query resolves the number to the order ID; the detail query runs only if
            // that order exists.
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            // GetFirstDataRow can report success with a null row, which is how a missing order
            // shows up, so both checks are needed before the order counts as found.
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                // The resolved WorkOrder.ID goes back in ValueString, which gives the handheld the
                // value it sends as m_nWorkOrderID when inserting.
                this.Args.ValueString = dr["ID"].ToString();
                // The detail query still filters by WorkOrderNo through the join, not by the ID
                // just read.
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderSeparateGoods()
        {
            this.Args.OperatorResult = false;
            SeparateGoodsArgs sArgs = (SeparateGoodsArgs)this.Args;
            string sSQL = "";
            // The insert is wrapped in IF EXISTS, so nothing is written for a finished or unknown
            // order; ChangeRows then stays 0 and the closed-order message results.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) INSERT INTO SeparateGoods(WorkOrderID, StartTime, EndTime, Quantity, QuantityUnitID, OperateUserID, OperateTime, Remarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, '{6}', '{7}')";
            // Update and delete use the ID-based guard instead: the row's own work order must have
            // Finished=0.
            string sUpdate = "UPDATE SeparateGoods SET StartTime='{1}', EndTime='{2}', Quantity={3}, QuantityUnitID={4}, OperateUserID={5}, OperateTime='{6}', Remarks='{7}' WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM SeparateGoods WHERE ID={0}))";
            string sDelete = "DELETE FROM SeparateGoods WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM SeparateGoods WHERE ID={0}))";
            // m_nFlag chooses the statement: 1 inserts using m_nWorkOrderID, while 2 updates and 3
            // deletes using the SeparateGoods row ID in m_nID. Any other value leaves sSQL empty.
            switch (sArgs.m_nFlag)
            {
                case 1:
                    // GetCurrentTimeString from the base class supplies OperateTime. Quantity and
                    // unit ID go in unquoted as numbers, and the remarks are escaped and quoted.
                    sSQL = string.Format(sInsert, sArgs.m_nWorkOrderID, sArgs.m_dtStartTime, sArgs.m_dtEndTime, sArgs.m_dQuantity, sArgs.m_nQuantityUnitID, Convert.ToInt32(sArgs.UserID), this.GetCurrentTimeString(), SqlText(sArgs.m_sRemarks));
                    break;
                case 2:
                    sSQL = string.Format(sUpdate, sArgs.m_nID, sArgs.m_dtStartTime, sArgs.m_dtEndTime, sArgs.m_dQuantity, sArgs.m_nQuantityUnitID, Convert.ToInt32(sArgs.UserID), this.GetCurrentTimeString(), SqlText(sArgs.m_sRemarks));
                    break;
                case 3:
                    sSQL = string.Format(sDelete, sArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫分貨數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫分貨數據失敗，可能該工作單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 分货管理

        #region 回料管理
        /// <summary>
        /// 获取回料工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialBackWorkOrder()
        {
            // Same unfinished-order list as for separation, because return rows are created
            // through this module.
            this.Args.OperatorResult = true;
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的回料数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialBack()
        {
            this.Args.OperatorResult = false;
            // Follows the separation lookup: validate the number, return its ID in ValueString,
            // then list its return rows.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            // BackType is shown as a caption through CASE, with '1' and '2' mapped to the two
            // return kinds, and is also returned raw as the value column used for editing; any
            // other value gives a null caption. The QC confirmer comes from QCConfirmUserID, which
            // the save method uses as a lock.
            string sSQlSQL = "SELECT mb.ID 序號,CASE mb.BackType WHEN '1' THEN '加工' when '2' THEN '剩料' END 類型,mb.BackType 類型值,mb.MaterialID 物料,mb.MaterialName 物料名稱,mb.LabelWidth 封度, a.UnitName 封度單位,mb.LabelWidthUnitID 封度單位值,mb.LabelHeight 長度,b.UnitName 長度單位,mb.LabelHeightUnitID 長度單位值,mb.Quantity 數量,c.UnitName 數量單位, mb.QuantityUnitID 數量單位值,wua.UserName 錄入人,mb.OperateTime 錄入時間,mb.ProductRemarks 回料Remarks,wub.UserName QC確認,mb.QCConfirmTime QC確認時間,mb.QCRemarks QCRemarks FROM MaterialBack mb WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mb.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mb.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mb.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mb.OperateUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mb.QCConfirmUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mb.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialBack()
        {
            this.Args.OperatorResult = false;
            // This cast requires Args to be a MaterialBackArgs; another type throws before the try
            // block.
            MaterialBackArgs mbArgs = (MaterialBackArgs)this.Args;
            string sSQL = "";
            // Inserts only for an open order. BackType, dimensions, quantities and unit IDs are
            // unquoted numbers, while material ID, name and remarks are escaped and quoted.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) INSERT INTO MaterialBack(WorkOrderID, BackType, MaterialID, MaterialName, LabelWidth, LabelWidthUnitID, LabelHeight, LabelHeightUnitID, Quantity, QuantityUnitID, ProductRemarks, OperateUserID, OperateTime)VALUES({0}, {1}, '{2}', '{3}', {4}, {5}, {6}, {7}, {8}, {9}, '{10}', {11}, '{12}')";
            // Update and delete both require QCConfirmUserID IS NULL, so a return that QC has
            // confirmed can no longer be edited or removed here, on top of the open-order guard.
            string sUpdate = "UPDATE MaterialBack SET BackType={1}, MaterialID='{2}', MaterialName='{3}', LabelWidth={4}, LabelWidthUnitID={5}, LabelHeight={6}, LabelHeightUnitID={7}, Quantity={8}, QuantityUnitID={9}, ProductRemarks='{10}', OperateUserID={11}, OperateTime='{12}' WHERE ID={0} AND QCConfirmUserID IS NULL AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialBack WHERE ID={0}))";
            string sDelete = "DELETE FROM MaterialBack WHERE ID={0} AND QCConfirmUserID IS NULL AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialBack WHERE ID={0}))";
            switch (mbArgs.m_nFlag)
            {
                case 1:
                    // The insert is keyed on m_nWorkOrderID and the update on m_nID; both refresh
                    // OperateUserID and OperateTime from the session user and the server clock.
                    sSQL = string.Format(sInsert, mbArgs.m_nWorkOrderID, mbArgs.m_nBackType,
                        SqlText(mbArgs.m_sMaterialID), SqlText(mbArgs.m_sMaterialName), mbArgs.m_dLabelWidth, mbArgs.m_nLabelWidthUnitID,
                        mbArgs.m_dLabelHeight, mbArgs.m_nLabelHeightUnitID,
                        mbArgs.m_dQuantity, mbArgs.m_nQuantityUnitID,
                        SqlText(mbArgs.m_sProductRemarks), Convert.ToInt32(mbArgs.UserID), this.GetCurrentTimeString());
                    break;
                case 2:
                    sSQL = string.Format(sUpdate, mbArgs.m_nID, mbArgs.m_nBackType,
                        SqlText(mbArgs.m_sMaterialID), SqlText(mbArgs.m_sMaterialName), mbArgs.m_dLabelWidth, mbArgs.m_nLabelWidthUnitID,
                        mbArgs.m_dLabelHeight, mbArgs.m_nLabelHeightUnitID,
                        mbArgs.m_dQuantity, mbArgs.m_nQuantityUnitID,
                        SqlText(mbArgs.m_sProductRemarks), Convert.ToInt32(mbArgs.UserID), this.GetCurrentTimeString());
                    break;
                case 3:
                    sSQL = string.Format(sDelete, mbArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫回料數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫回料數據失敗，可能該工作單已被關閉！";
                        }
                    }
                    else
                    {
                        // A false result from Execute is reported as a conflict: the same material
                        // may have only one return of each of the two kinds.
                        this.Args.ReturnMsg = "同一物料，只能存在一种“加工”或“剩料”類型的回料！";
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 回料管理

        #region 回料QC确认管理
        /// <summary>
        /// 获取回料工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialBackQCWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Lists unfinished orders that have return rows not yet confirmed by QC.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND ID IN(SELECT DISTINCT(WorkOrderID) FROM MaterialBack WHERE QCConfirmUserID IS NULL) ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的回料数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialBackQC()
        {
            this.Args.OperatorResult = true;

            // Adds the store confirmer (wuc) and the filter wo.Finished=0, so a closed order
            // returns no rows. There is no prior ID lookup, so an unknown number also yields an
            // empty result with OperatorResult true.
            string sSql = "SELECT mb.ID 序號,CASE mb.BackType WHEN '1' THEN '加工' when '2' THEN '剩料' END 類型,mb.BackType 類型值,mb.MaterialID 物料,mb.MaterialName 物料名稱,mb.LabelWidth 封度, a.UnitName 封度單位,mb.LabelWidthUnitID 封度單位值,mb.LabelHeight 長度,b.UnitName 長度單位,mb.LabelHeightUnitID 長度單位值,mb.Quantity 數量,c.UnitName 數量單位, mb.QuantityUnitID 數量單位值,wua.UserName 錄入人,mb.OperateTime 錄入時間,mb.ProductRemarks 回料Remarks,wub.UserName QC確認,mb.QCConfirmTime QC確認時間,mb.QCRemarks QCRemarks,wuc.UserName 庫房確認,mb.StockConfirmTime 庫房確認時間,mb.StockRemarks 庫房Remarks FROM MaterialBack mb WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mb.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mb.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mb.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mb.OperateUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mb.QCConfirmUserID LEFT JOIN WorkUser wuc WITH(NOLOCK) ON wuc.UserID=mb.StockConfirmUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mb.WorkOrderID WHERE wo.WorkOrderNo='{0}' AND wo.Finished=0";
            string sSQL = string.Format(sSql, SqlText(this.Args.m_sID));
            this.SetData(sSQL);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialBackQC()
        {
            this.Args.OperatorResult = false;
            // QC confirmation is allowed only while StockConfirmUserID IS NULL, so QC data is
            // fixed once the store has confirmed; the order must also still be open.
            string sUpdate = "UPDATE MaterialBack SET QCConfirmUserID={1}, QCConfirmTime='{2}', QCRemarks='{3}' WHERE ID='{0}' AND StockConfirmUserID IS NULL AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialBack WHERE ID='{0}'))";
            // m_sID is the MaterialBack row ID and ValueString the QC remarks; the confirmer is
            // the session UserID.
            string sSQL = string.Format(sUpdate, SqlText(this.Args.m_sID), Convert.ToInt32(this.Args.UserID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(this.Args.ValueString));
            this.Args.ReturnMsg = "系統出錯！";
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "QC確認成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "QC確認失敗，可能該回料已被庫房確認或者工單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 回料QC确认管理

         #region 回料库房确认管理
        /// <summary>
        /// 获取回料工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMaterialBackInWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Lists orders with return rows not yet confirmed by the store, including rows QC has
            // not confirmed, which the save then refuses.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND ID IN(SELECT DISTINCT(WorkOrderID) FROM MaterialBack WHERE StockConfirmUserID IS NULL) ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的回料数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMaterialBackIn()
        {
            this.Args.OperatorResult = true;

            string sSql = "SELECT mb.ID 序號,CASE mb.BackType WHEN '1' THEN '加工' when '2' THEN '剩料' END 類型,mb.BackType 類型值,mb.MaterialID 物料,mb.MaterialName 物料名稱,mb.LabelWidth 封度, a.UnitName 封度單位,mb.LabelWidthUnitID 封度單位值,mb.LabelHeight 長度,b.UnitName 長度單位,mb.LabelHeightUnitID 長度單位值,mb.Quantity 數量,c.UnitName 數量單位, mb.QuantityUnitID 數量單位值,wua.UserName 錄入人,mb.OperateTime 錄入時間,mb.ProductRemarks 回料Remarks,wub.UserName QC確認,mb.QCConfirmTime QC確認時間,mb.QCRemarks QCRemarks,wuc.UserName 庫房確認,mb.StockConfirmTime 庫房確認時間,mb.StockRemarks 庫房Remarks FROM MaterialBack mb WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mb.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mb.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mb.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mb.OperateUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mb.QCConfirmUserID LEFT JOIN WorkUser wuc WITH(NOLOCK) ON wuc.UserID=mb.StockConfirmUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=mb.WorkOrderID WHERE wo.WorkOrderNo='{0}' AND wo.Finished=0";
            string sSQL = string.Format(sSql, SqlText(this.Args.m_sID));
            this.SetData(sSQL);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderMaterialBackIn()
        {
            this.Args.OperatorResult = false;
            // Store confirmation requires QCConfirmUserID IS NOT NULL. This fixes the order of the
            // return flow: production records the return, QC confirms it, then the store confirms
            // it.
            string sUpdate = "UPDATE MaterialBack SET StockConfirmUserID={1}, StockConfirmTime='{2}', StockRemarks='{3}' WHERE ID='{0}' AND QCConfirmUserID IS NOT NULL AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM MaterialBack WHERE ID='{0}'))";
            string sSQL = string.Format(sUpdate, SqlText(this.Args.m_sID), Convert.ToInt32(this.Args.UserID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(this.Args.ValueString));
            // ReturnMsg is written only on success, on zero rows or on an exception, so when
            // BeginTransaction or Execute returns false it keeps whatever text Args held on entry.
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "庫房確認成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "庫房確認失敗，可能該工作单已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 回料库房确认管理

        #region 生产管理
        /// <summary>
        /// 获取生产工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetProductionWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Production orders are those with WorkOrderType=1; Remarks is returned next to each
            // number.
            string sSQl = "SELECT WorkOrderNo,Remarks FROM WorkOrder WHERE Finished=0 AND WorkOrderType=1 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的生产数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderProduction()
        {
            this.Args.OperatorResult = false;
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            // Also reads WorkOrderType, so the method can tell a missing order from one that is
            // not a production order.
            string sWorkOrderSQL = "SELECT wo.ID,wo.WorkOrderType FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            // Shows only steps whose EndTime is NULL, so finished steps drop out of this view.
            // Sample quantity and its unit are merged into one text column, which under SQL
            // Server's default null handling is null when either part is null. CountType values 1
            // to 4 get captions and are also returned raw.
            string sProductionSQL = "SELECT p.ID 序號,p.Serial 生產工序,p.SetupTime 設定時間,p.StartTime 啟動時間, cast(p.SimpleQty AS nvarchar)+ ' ' + a.UnitName 樣品數量,CASE p.Qualified WHEN -1 THEN '未檢驗' WHEN 0 THEN '不合格' WHEN 1 THEN '合格' END 檢驗結果, wua.UserName 首檢人,p.InspectStartTime 首檢開始時間,p.InspectEndTime 首檢結束時間,p.InspectRemarks 首檢Remarks,CASE p.Cutted WHEN 0 THEN '否' WHEN 1 THEN '是' END 隨機分條,CASE p.CountType WHEN 1 THEN 'Kpcs' WHEN 2 THEN 'Meter' WHEN 3 THEN 'Roll' WHEN 4 THEN '車頭' END 計數類型,p.CountType 計數類型值,p.CountQuantity 計數數量,b.UnitName 計數數量單位,p.CountQuantityUnitID 計數數量單位值,p.ProductQuantity 產品數量,c.UnitName 產品數量單位,p.ProductQuantityUnitID 產品數量單位值, p.EndTime 完成時間,wub.UserName 生產人,p.ProductTime 生產錄入時間, CASE p.Finished WHEN 0 THEN '否' WHEN 1 THEN '是' END 生產完成,p.ProductionRemarks 生產Remarks FROM Production p WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=p.SimpleQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=p.CountQuantityUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=p.ProductQuantityUnitID  LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=p.InspectUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=p.ProductUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=p.WorkOrderID WHERE wo.WorkOrderNo='{0}' and wo.WorkOrderType=1 AND p.EndTime is NULL";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                // WorkOrderType is compared as text, so only a value whose string form is exactly
                // "1" is accepted.
                if ("1" == dr["WorkOrderType"].ToString())
                {
                    this.Args.OperatorResult = true;
                    this.Args.ReturnMsg = "";
                    this.Args.ValueString = dr["ID"].ToString();
                    sSql = string.Format(sProductionSQL, SqlText(this.Args.m_sID));
                    // A new DataSet replaces ReturnData and receives up to three tables:
                    // Production, Process and MouldCavity. A query that fails simply leaves its
                    // table out.
                    this.Args.ReturnData = new DataSet();
                    DataTable dt = null;
                    if (this.GetDataTable(out dt, sSql))
                    {
                        dt.TableName = "Production";
                        // A copy is added because a DataTable can belong to only one DataSet at a
                        // time.
                        this.Args.ReturnData.Tables.Add(dt.Copy());
                    }
                    // Lists the planned process and machine for each step of this order, ordered
                    // by ProcessSerial, using the WorkOrderID parameter instead of text
                    // formatting.
                    sSql = "SELECT mop.ID 序號,mop.WorkOrderID,mop.ProcessSerial,mop.ProcessID,p.ProcessName,mop.MachineID,m.MachineName FROM WorkOrderProcess mop WITH(NOLOCK) LEFT JOIN Process p WITH(NOLOCK) ON mop.ProcessID=p.ID LEFT JOIN Machines m WITH(NOLOCK) ON mop.MachineID=m.ID WHERE mop.WorkOrderID=@WorkOrderID ORDER BY mop.WorkOrderID,mop.ProcessSerial";
                    // ValueString holds WorkOrder.ID as text at this point, so converting it back
                    // yields the same integer read from the first query.
                    SqlParameter[] sps = new SqlParameter[] { new SqlParameter("@WorkOrderID", Convert.ToInt32(this.Args.ValueString)) };
                    dt = null;
                    if (this.GetDataTable(out dt, sSql, sps))
                    {
                        dt.TableName = "Process";
                        this.Args.ReturnData.Tables.Add(dt.Copy());
                    }
                    // The same parameter array feeds the cavity query, which returns the order's
                    // MouldCavityA and MouldCavityB values.
                    sSql = "SELECT wo.MouldCavityA,wo.MouldCavityB FROM WorkOrder wo WITH(NOLOCK) WHERE wo.ID=@WorkOrderID";
                    dt = null;
                    if (this.GetDataTable(out dt, sSql, sps))
                    {
                        dt.TableName = "MouldCavity";
                        this.Args.ReturnData.Tables.Add(dt.Copy());
                    }
                }
                else
                {
                    // The order exists but is not a production order, so OperatorResult stays
                    // false and nothing is queried.
                    this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID +"非生產工單！";
                }
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 查看当前的工作单新生产工序是否可以加入
        /// </summary>
        /// <param name="nWorkOrderID">工作单序号</param>
        /// <param name="nSerial">生产工序序号</param>
        /// <returns>可以还是不可以</returns>
        public string CanSaveProductSerial(int nWorkOrderID, int nSerial)
        {
            // Returns an empty string when step nSerial may be added to the order, otherwise the
            // message of the first rule that fails. Each check runs only while no error has been
            // found: the order is not finished, the same step is not already finished, the same
            // step has no row awaiting inspection (InspectUserID IS NULL), and a step above 1
            // directly follows the highest existing step.
            bool bIsError = false;
            string sError = "";
            string sFinishSQL = "SELECT ID FROM WorkOrder WHERE Finished=1 AND ID={0}";
            string sHadProduceSQL = "SELECT ID FROM Production WHERE Finished=1 AND WorkOrderID={0} AND Serial={1}";
            string sSerialSQL = "SELECT MAX(Serial) AS Serial FROM Production WHERE WorkOrderID={0}";
            string sUnConfirmSQL = "SELECT ID FROM Production WHERE InspectUserID IS NULL AND WorkOrderID={0} AND Serial={1}";

            // Any row here means the order has Finished=1. An order ID that matches no row passes
            // this check.
            string sSql = string.Format(sFinishSQL, nWorkOrderID);
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                sError = "該工單已生產完成，不允許再增加工序！";
                bIsError = true;
            }

            if (!bIsError)
            {
                dr = null;
                // Blocks a repeat of a serial whose production row is already finished.
                sSql = string.Format(sHadProduceSQL, nWorkOrderID, nSerial);
                if(this.GetFirstDataRow(out dr, sSql) && dr != null)
                {
                    sError = "當前工單工序" + nSerial.ToString() + "已生產完成，不允許再增加相同工序！";
                    bIsError = true;
                }
            }

            if (!bIsError)
            {
                dr = null;
                // A serial that still has a row without an inspector cannot get another row.
                sSql = string.Format(sUnConfirmSQL, nWorkOrderID, nSerial);
                if (this.GetFirstDataRow(out dr, sSql) && dr != null)
                {
                    sError = "當前工單工序" + nSerial.ToString() + "還未QC，不允許再增加相同工序！";
                    bIsError = true;
                }
            }

            if (!bIsError)
            {
                dr = null;
                // Serial 1 or lower skips the sequence rule, so the first step can start once the
                // earlier checks pass.
                if (nSerial > 1)
                {
                    // MAX over no rows still returns one row with a NULL Serial, so dr is normally
                    // non-null here even for an order with no steps.
                    sSql = string.Format(sSerialSQL, nWorkOrderID);
                    if (this.GetFirstDataRow(out dr, sSql) && dr != null)
                    {
                        int nMaxSerial = 0;
                        // When GetSafeInt32 cannot read Serial, the message says the step can only
                        // be 1.
                        if (this.GetSafeInt32(out nMaxSerial, dr["Serial"]))
                        {
                            // Example: with steps 1 and 2 on record, MAX is 2 and nNeedSerial is
                            // 3. A request for 3 passes, and a request for 4 gets the message
                            // naming 3. A request for 2 also fails, because only MAX plus one is
                            // accepted above 1.
                            int nNeedSerial = Convert.ToInt32(dr["Serial"]) + 1;
                            if(nNeedSerial != nSerial)
                            {
                                sError = "不能跳工序生產，新增工序只能爲" + nNeedSerial.ToString() + "！";
                                bIsError = true;
                            }
                        }
                        else
                        {
                            sError = "不能跳工序生產，生產工序只能爲1！";
                            bIsError = true;
                        }
                    }
                }
            }
            
            // Callers treat an empty result as permission to insert.
            return sError;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderProduction()
        {
            this.Args.OperatorResult = false;
            // This cast requires Args to be a ProductionArgs; another type throws before the try
            // block.
            ProductionArgs pArgs = (ProductionArgs)this.Args;
            int nResult = 0;
            string sError = "";
            SqlParameter[] sps = null;

            // The separate m_dbSqlServer object is pointed at the ConnectionString entry of the
            // web user configuration before use. All four production writes below run through its
            // ExecuteAlone, whose return value is read as the number of changed rows.
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));
            // Nullable values become DBNull according to the m_bIs...Null flags; the count and
            // product quantities are not part of a new row.
            string sNewProduction = "INSERT INTO Production(WorkOrderID,Serial,SetupTime,StartTime,Cutted,EndTime,ProductUserID,ProductTime,Finished,ProductionRemarks)VALUES(@WorkOrderID,@Serial,@SetupTime,@StartTime,@Cutted,@EndTime,@ProductUserID,@ProductTime,@Finished,@ProductionRemarks)";
            // Flag 2 edits a step only while InspectStartTime IS NULL, that is, before first
            // inspection has begun.
            string sUpdateProduction = "UPDATE Production SET SetupTime=@SetupTime,StartTime=@StartTime,Cutted=@Cutted,EndTime=@EndTime,CountType=@CountType,CountQuantity=@CountQuantity,CountQuantityUnitID=@CountQuantityUnitID,ProductQuantity=@ProductQuantity,ProductQuantityUnitID=@ProductQuantityUnitID,Finished=@Finished,ProductionRemarks=@ProductionRemarks WHERE ID=@ID AND InspectStartTime IS NULL";
            // Flag 4 completes a step only after inspection has started and while Finished is 0;
            // setup, start and cut fields are left untouched.
            string sUpdateProduction2 = "UPDATE Production SET EndTime=@EndTime,CountType=@CountType,CountQuantity=@CountQuantity,CountQuantityUnitID=@CountQuantityUnitID,ProductQuantity=@ProductQuantity,ProductQuantityUnitID=@ProductQuantityUnitID,Finished=@Finished,ProductionRemarks=@ProductionRemarks WHERE ID=@ID AND InspectStartTime IS NOT NULL AND Finished=0";
            // Deletion is likewise limited to steps whose inspection has not begun.
            string sDeleteProduction = "DELETE FROM Production WHERE ID=@ID AND InspectStartTime IS NULL";
            try
            {
                // The SqlDB transaction brackets the flag switch, and finally commits or rolls it
                // back according to OperatorResult.
                if (this.SqlDB.BeginTransaction())
                {
                    // 1 adds, 2 edits, 3 deletes and 4 completes a step; any other flag leaves
                    // nResult at 0, so the method fails.
                    switch (pArgs.m_nFlag)
                    {
                        case 1://增加记录
                            //判断当前的ID和序号是否存在
                            sError = CanSaveProductSerial(pArgs.m_nWorkOrderID, pArgs.m_nSerial);
                            // Only an empty message from CanSaveProductSerial allows the insert;
                            // otherwise that message becomes ReturnMsg and nResult stays 0.
                            if (string.IsNullOrEmpty(sError))
                            {
                                // Each value is cast to object, so DBNull.Value and a typed value
                                // share one expression type. The production user and time come
                                // from the session UserID and the server clock.
                                sps = new SqlParameter[]{
                                    new SqlParameter("@WorkOrderID", pArgs.m_nWorkOrderID), 
                                    new SqlParameter("@Serial", pArgs.m_nSerial),
                                    new SqlParameter("@SetupTime", pArgs.m_dtSetupTime),
                                    new SqlParameter("@StartTime", pArgs.m_bIsStartTimeNull?DBNull.Value:(object)pArgs.m_dtStartTime),
                                    new SqlParameter("@Cutted", pArgs.m_bIsCuttedNull?DBNull.Value:(object)pArgs.m_bCutted),
                                    new SqlParameter("@EndTime", pArgs.m_bIsEndTimeNull?DBNull.Value:(object)pArgs.m_dtEndTime),
                                    new SqlParameter("@ProductUserID", pArgs.UserID),
                                    new SqlParameter("@ProductTime", DateTime.Now),
                                    new SqlParameter("@Finished", pArgs.m_bIsFinishedNull?DBNull.Value:(object)pArgs.m_nFinished),
                            new SqlParameter("@ProductionRemarks", pArgs.m_bIsProductionRemarksNull?DBNull.Value:(object)pArgs.m_sProductionRemarks)
                        };
                                // The failure text is set before executing so it remains if no row
                                // is inserted; success overwrites it below.
                                this.Args.ReturnMsg = "寫生產數據失敗，該工作單已被關閉或者已存在未被QC檢驗的工序！";
                                nResult = m_dbSqlServer.ExecuteAlone(sNewProduction, sps);
                            }
                            else
                                this.Args.ReturnMsg = sError;
                            break;
                        case 2://修改记录
                            // Each branch presets its own failure text. An edit fails when the
                            // step's inspection has begun or the ID is unknown.
                            this.Args.ReturnMsg = "寫生產數據失敗，該工序應已被被QC檢驗！";
                            sps = new SqlParameter[]{
                        new SqlParameter("@ID", pArgs.m_nID), 
                        new SqlParameter("@SetupTime", pArgs.m_dtSetupTime),
                        new SqlParameter("@StartTime", pArgs.m_bIsStartTimeNull?DBNull.Value:(object)pArgs.m_dtStartTime),
                        new SqlParameter("@Cutted", pArgs.m_bIsCuttedNull?DBNull.Value:(object)pArgs.m_bCutted),
                        new SqlParameter("@EndTime", pArgs.m_bIsEndTimeNull?DBNull.Value:(object)pArgs.m_dtEndTime), 
                        new SqlParameter("@CountType", pArgs.m_bIsCountTypeNull?DBNull.Value:(object)pArgs.m_nCountType),
                        new SqlParameter("@CountQuantity", pArgs.m_bIsCountQuantityNull?DBNull.Value:(object)pArgs.m_dCountQuantity),
                        new SqlParameter("@CountQuantityUnitID", pArgs.m_bIsCountQuantityUnitIDNull?DBNull.Value:(object)pArgs.m_nCountQuantityUnitID),
                        new SqlParameter("@ProductQuantity", pArgs.m_bIsProductQuantityNull?DBNull.Value:(object)pArgs.m_dProductQuantity),
                        new SqlParameter("@ProductQuantityUnitID", pArgs.m_bIsProductQuantityUnitIDNull?DBNull.Value:(object)pArgs.m_nProductQuantityUnitID),
                        new SqlParameter("@Finished", pArgs.m_bIsFinishedNull?DBNull.Value:(object)pArgs.m_nFinished),
                        new SqlParameter("@ProductionRemarks", pArgs.m_bIsProductionRemarksNull?DBNull.Value:(object)pArgs.m_sProductionRemarks)
                    };
                            nResult = m_dbSqlServer.ExecuteAlone(sUpdateProduction, sps);
                            break;
                        case 3://删除记录
                            this.Args.ReturnMsg = "刪除生產數據失敗，該工序應已被QC檢驗！";
                            sps = new SqlParameter[] { new SqlParameter("@ID", pArgs.m_nID) };
                            nResult = m_dbSqlServer.ExecuteAlone(sDeleteProduction, sps);
                            break;
                        case 4://完成记录
                            this.Args.ReturnMsg = "寫生產數據失敗，該工序應已完成！";
                            sps = new SqlParameter[]{
                        new SqlParameter("@ID", pArgs.m_nID), 
                        new SqlParameter("@EndTime", pArgs.m_bIsEndTimeNull?DBNull.Value:(object)pArgs.m_dtEndTime), 
                        new SqlParameter("@CountType", pArgs.m_bIsCountTypeNull?DBNull.Value:(object)pArgs.m_nCountType),
                        new SqlParameter("@CountQuantity", pArgs.m_bIsCountQuantityNull?DBNull.Value:(object)pArgs.m_dCountQuantity),
                        new SqlParameter("@CountQuantityUnitID", pArgs.m_bIsCountQuantityUnitIDNull?DBNull.Value:(object)pArgs.m_nCountQuantityUnitID),
                        new SqlParameter("@ProductQuantity", pArgs.m_bIsProductQuantityNull?DBNull.Value:(object)pArgs.m_dProductQuantity),
                        new SqlParameter("@ProductQuantityUnitID", pArgs.m_bIsProductQuantityUnitIDNull?DBNull.Value:(object)pArgs.m_nProductQuantityUnitID),
                        new SqlParameter("@Finished", pArgs.m_bIsFinishedNull?DBNull.Value:(object)pArgs.m_nFinished),
                        new SqlParameter("@ProductionRemarks", pArgs.m_bIsProductionRemarksNull?DBNull.Value:(object)pArgs.m_sProductionRemarks)
                    };
                            nResult = m_dbSqlServer.ExecuteAlone(sUpdateProduction2, sps);
                            break;
                    }
                    // Any positive count is success, whichever branch ran.
                    if (nResult > 0)
                    {
                        this.Args.ReturnMsg = "寫生產數據成功！";
                        this.Args.OperatorResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from CanSaveProductSerial or ExecuteAlone lands here with
                // OperatorResult false, so finally rolls back.
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 生产管理

        #region QC确认管理
        /// <summary>
        /// 获取生产确认单工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetQCConfirmWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Same production-order list as PdaGetProductionWorkOrder, but without remarks.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 AND WorkOrderType=1 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的生产确认单数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderQCConfirm()
        {
            this.Args.OperatorResult = false;
            // Resolves the number and checks WorkOrderType like the production detail method, but
            // fills the result through SetData instead of a DataSet of several tables.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID,wo.WorkOrderType FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            // Unlike the production view, this lists every step, finished ones included. Count and
            // product quantities are joined with their unit names as text, and
            // dbo.GetWorkOrderMouldCavity supplies a cavity column. Sample quantity stays split
            // into value, unit name and unit ID for editing.
            string sProductionSQL = "SELECT p.ID 序號,p.Serial 生產工序,p.SetupTime 設定時間,p.StartTime 啟動時間,p.SimpleQty 樣品數量,a.UnitName 樣品數量單位,p.SimpleQtyUnitID 樣品數量單位值,CASE p.Qualified WHEN -1 THEN '未檢驗' WHEN 0 THEN '不合格' WHEN 1 THEN '合格' END 檢驗結果, wua.UserName 首檢人,p.InspectStartTime 首檢開始時間,p.InspectEndTime 首檢結束時間,p.InspectRemarks 首檢Remarks,CASE p.Cutted WHEN 0 THEN '否' WHEN 1 THEN '是' END 隨機分條,dbo.GetWorkOrderMouldCavity(wo.ID) 模腔數,CASE p.CountType WHEN 1 THEN 'Kpcs' WHEN 2 THEN 'Meter' WHEN 3 THEN 'Roll' WHEN 4 THEN '車頭' END 計數類型,cast(p.CountQuantity AS nvarchar)+ ' ' + b.UnitName 計數數量,cast(p.ProductQuantity AS nvarchar)+ ' ' + c.UnitName 產品數量,p.EndTime 完成時間,wub.UserName 生產人,p.ProductTime 生產錄入時間,CASE p.Finished WHEN 0 THEN '否' WHEN 1 THEN '是' END 生產完成,p.ProductionRemarks 生產Remarks FROM Production p WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=p.SimpleQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=p.CountQuantityUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=p.ProductQuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=p.InspectUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=p.ProductUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=p.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                if ("1" == dr["WorkOrderType"].ToString())
                {
                    this.Args.OperatorResult = true;
                    this.Args.ReturnMsg = "";
                    this.Args.ValueString = dr["ID"].ToString();
                    sSql = string.Format(sProductionSQL, SqlText(this.Args.m_sID));
                    this.SetData(sSql);
                }
                else
                {
                    this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "非生產工單！";
                }
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderQCConfirm()
        {
            this.Args.OperatorResult = false;
            // This cast requires Args to be a ProductionArgs; it runs outside any try block.
            ProductionArgs pArgs = (ProductionArgs)this.Args;
            // Writes through m_dbSqlServer, as production saves do, and no SqlDB transaction is
            // opened in this method.
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            // Writes sample quantity, inspection result, inspector, times and remarks for one
            // step, matched only by ID, so saving again overwrites the earlier inspection. The
            // InspectStartTime written here is what unlocks flag 4 and locks flags 2 and 3 in
            // PdaSaveWorkOrderProduction.
            string sConfirmProduction = "UPDATE Production SET SimpleQty=@SimpleQty,SimpleQtyUnitID=@SimpleQtyUnitID,Qualified=@Qualified,InspectUserID=@InspectUserID,InspectStartTime=@InspectStartTime,InspectEndTime=@InspectEndTime,InspectRemarks=@InspectRemarks WHERE ID=@ID";
            SqlParameter[] sps = new SqlParameter[]
            {
                new SqlParameter("@ID", pArgs.m_nID),
                new SqlParameter("@SimpleQty", pArgs.m_bIsSimpleQtyNull?DBNull.Value:(object)pArgs.m_dSimpleQty),
                new SqlParameter("@SimpleQtyUnitID", pArgs.m_bIsSimpleQtyUnitIDNull?DBNull.Value:(object)pArgs.m_nSimpleQtyUnitID),
                new SqlParameter("@Qualified",pArgs.m_nQualified),
                new SqlParameter("@InspectUserID",pArgs.UserID),
                new SqlParameter("@InspectStartTime",pArgs.m_bIsInspectStartTimeNull?DBNull.Value:(object)pArgs.m_dtInspectStartTime),
                new SqlParameter("@InspectEndTime",pArgs.m_bIsInspectEndTimeNull?DBNull.Value:(object)pArgs.m_dtInspectEndTime),
                new SqlParameter("@InspectRemarks",pArgs.m_bIsInspectRemarksNull?DBNull.Value:(object)pArgs.m_sInspectRemarks)
            };
            // Zero means no Production row has that ID.
            int nResult = m_dbSqlServer.ExecuteAlone(sConfirmProduction, sps);
            if (nResult > 0)
            {
                this.Args.ReturnMsg = "寫QC數據成功！";
                this.Args.OperatorResult = true;
            }
            else
            {
                this.Args.ReturnMsg = "寫QC數據失敗，可能該生產工序已完成！";
            }
            return this.Args.OperatorResult;
        }
        #endregion QC确认管理

        #region 成品检验管理
        /// <summary>
        /// 获取成品检验工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetFQCWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Offers every unfinished order, newest first, since inspection rows are created
            // through this module.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的成品检验数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderFQC()
        {
            this.Args.OperatorResult = false;
            // Follows the separation lookup: validate the number, return its ID in ValueString,
            // then list the order's inspection rows.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            // IsOutStock and Qualified are shown as captions. Qualified -1 is captioned as not
            // inspected, but the save method writes only 1 or 0.
            string sSQlSQL = "SELECT fqc.ID 序號,fqc.StartTime 開始時間, fqc.EndTime 完成時間,fqc.FqcRemainderQty 卷數,a.UnitName 卷數單位,fqc.FqcRemainderQtyUnitID 卷數單位值,fqc.FqcMultipleQty 整數,b.UnitName 整數單位,fqc.FqcMultipleQtyUnitID 整數單位值,CASE fqc.IsOutStock WHEN 0 THEN '無' WHEN 1 THEN '有' END 今次有否出存貨,fqc.OutQty 存貨,c.UnitName 存貨單位,fqc.OutQtyUnitID 存貨單位值,fqc.RemainderQty 余數,d.UnitName 余數單位,fqc.RemainderQtyUnitID 余數單位值,fqc.BackMaterialPosition 回料區位置,CASE fqc.Qualified WHEN -1 THEN '未檢驗' WHEN 0 THEN '不合格' WHEN 1 THEN '合格' END 結果,wu.UserName 錄入人, fqc.OperateTime 錄入時間,fqc.Remarks FROM fqc WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=fqc.FqcRemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=fqc.FqcMultipleQtyUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=fqc.OutQtyUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=fqc.RemainderQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=fqc.OperateUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=fqc.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderFQC()
        {
            this.Args.OperatorResult = false;
            // This cast requires Args to be an FQCArgs; another type throws before the try block.
            FQCArgs fqcArgs = (FQCArgs)this.Args;
            string sSQL = "";
            // Insert guarded by the open-order check, with 17 values. Nullable numeric fields are
            // rendered either as the bare word NULL or as the number's ToString text, both
            // unquoted.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) INSERT INTO FQC(WorkOrderID, StartTime, EndTime, FqcMultipleQty, FqcMultipleQtyUnitID, FqcRemainderQty, FqcRemainderQtyUnitID, IsOutStock, OutQty, OutQtyUnitID, RemainderQty, RemainderQtyUnitID, BackMaterialPosition, Qualified, OperateUserID, OperateTime, Remarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, '{12}', {13}, {14}, '{15}', '{16}')";
            string sUpdate = "UPDATE FQC SET StartTime='{1}', EndTime='{2}', FqcMultipleQty={3}, FqcMultipleQtyUnitID={4}, FqcRemainderQty={5}, FqcRemainderQtyUnitID={6}, IsOutStock={7}, OutQty={8}, OutQtyUnitID={9}, RemainderQty={10}, RemainderQtyUnitID={11}, BackMaterialPosition='{12}', Qualified={13}, OperateUserID={14}, OperateTime='{15}', Remarks='{16}' WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM FQC WHERE ID={0}))";
            string sDelete = "DELETE FROM FQC WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM FQC WHERE ID={0}))";
            // Flag 1 inserts keyed on m_nWorkOrderID, flag 2 updates and flag 3 deletes keyed on
            // m_nID; any other value leaves sSQL empty.
            switch (fqcArgs.m_nFlag)
            {
                case 1:
                    // m_bIsOutStock and m_bQualified become 1 or 0. With m_bIsOutQtyNull set, {8}
                    // becomes NULL, so the statement stores a database null rather than 0.
                    sSQL = string.Format(sInsert, fqcArgs.m_nWorkOrderID,
                        fqcArgs.m_dtStartTime, fqcArgs.m_dtEndTime,
                        fqcArgs.m_bIsFqcMultipleQtyNull ? "NULL" : fqcArgs.m_dFqcMultipleQty.ToString(),
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull ? "NULL" : fqcArgs.m_nFqcMultipleQtyUnitID.ToString(),
                        fqcArgs.m_bIsFqcRemainderQtyNull ? "NULL" : fqcArgs.m_dFqcRemainderQty.ToString(),
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull ? "NULL" : fqcArgs.m_nFqcRemainderQtyUnitID.ToString(),
                        fqcArgs.m_bIsOutStock ? 1 : 0,
                        fqcArgs.m_bIsOutQtyNull ? "NULL" : fqcArgs.m_dOutQty.ToString(),
                        fqcArgs.m_bIsOutQtyUnitIDNull ? "NULL" : fqcArgs.m_nOutQtyUnitID.ToString(),
                        fqcArgs.m_bIsRemainderQtyNull ? "NULL" : fqcArgs.m_dRemainderQty.ToString(),
                        fqcArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : fqcArgs.m_nRemainderQtyUnitID.ToString(),
                        SqlText(fqcArgs.m_sBackMaterialPosition),
                        fqcArgs.m_bQualified ? 1 : 0,
                        Convert.ToInt32(fqcArgs.UserID), this.GetCurrentTimeString(),
                        SqlText(fqcArgs.m_sRemarks));
                    break;
                case 2:
                    sSQL = string.Format(sUpdate, fqcArgs.m_nID,
                        fqcArgs.m_dtStartTime, fqcArgs.m_dtEndTime,
                        fqcArgs.m_bIsFqcMultipleQtyNull ? "NULL" : fqcArgs.m_dFqcMultipleQty.ToString(),
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull ? "NULL" : fqcArgs.m_nFqcMultipleQtyUnitID.ToString(),
                        fqcArgs.m_bIsFqcRemainderQtyNull ? "NULL" : fqcArgs.m_dFqcRemainderQty.ToString(),
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull ? "NULL" : fqcArgs.m_nFqcRemainderQtyUnitID.ToString(),
                        fqcArgs.m_bIsOutStock ? 1 : 0,
                        fqcArgs.m_bIsOutQtyNull ? "NULL" : fqcArgs.m_dOutQty.ToString(),
                        fqcArgs.m_bIsOutQtyUnitIDNull ? "NULL" : fqcArgs.m_nOutQtyUnitID.ToString(),
                        fqcArgs.m_bIsRemainderQtyNull ? "NULL" : fqcArgs.m_dRemainderQty.ToString(),
                        fqcArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : fqcArgs.m_nRemainderQtyUnitID.ToString(),
                        SqlText(fqcArgs.m_sBackMaterialPosition),
                        fqcArgs.m_bQualified ? 1 : 0,
                        Convert.ToInt32(fqcArgs.UserID), this.GetCurrentTimeString(),
                        SqlText(fqcArgs.m_sRemarks));
                    break;
                case 3:
                    sSQL = string.Format(sDelete, fqcArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫成品檢驗數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫成品檢驗數據失敗，可能該工作單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 成品检验管理

        #region 存货管理
        /// <summary>
        /// 获取存货工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetStockGoodsWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Offers every unfinished order, newest first.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的存货数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderStockGoods()
        {
            this.Args.OperatorResult = false;
            // Validates the number, returns the order ID in ValueString, then lists its stock rows
            // with unit name and recording user.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            string sSQlSQL = "SELECT sm.ID 序號,sm.StockQty 余數,u.UnitName 余數單位,sm.StockQtyUnitID 余數單位值,sm.StockPosition 位置,wu.UserName 錄入人,sm.OperateTime 錄入時間,sm.Remarks FROM StockGoods sm WITH(NOLOCK) LEFT JOIN Units u WITH(NOLOCK) ON u.ID=sm.StockQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sm.OperateUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=sm.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderStockGoods()
        {
            this.Args.OperatorResult = false;
            StockGoodsArgs sgArgs = (StockGoodsArgs)this.Args;
            string sSQL = "";
            // Acts as an upsert in one statement. For an open order it inserts the first stock
            // row, and if the order already has one it updates every StockGoods row of that order
            // instead. A finished or unknown order fails the outer IF EXISTS, so nothing is
            // written.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) BEGIN IF NOT EXISTS(SELECT ID FROM StockGoods WHERE WorkOrderID={0}) INSERT INTO StockGoods(WorkOrderID, StockQty, StockQtyUnitID, StockPosition, OperateUserID, OperateTime, Remarks)VALUES({0}, {1}, {2}, '{3}', {4}, '{5}', '{6}') ELSE UPDATE StockGoods SET StockQty={1}, StockQtyUnitID={2}, StockPosition='{3}', OperateUserID={4}, OperateTime='{5}', Remarks='{6}' WHERE WorkOrderID={0} END";
            string sDelete = "DELETE FROM StockGoods WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM StockGoods WHERE ID={0}))";
            // Only flags 1 and 3 are handled, since flag 1 already covers updating; any other
            // value leaves sSQL empty.
            switch (sgArgs.m_nFlag)
            {
                case 1:
                    // StockQty and its unit become the word NULL when flagged as null; position
                    // and remarks are escaped and quoted.
                    sSQL = string.Format(
                        sInsert, sgArgs.m_nWorkOrderID,
                        sgArgs.m_bIsStockQtyNull ? "NULL" : sgArgs.m_dStockQty.ToString(),
                        sgArgs.m_bIsStockQtyUnitIDNull ? "NULL" : sgArgs.m_nStockQtyUnitID.ToString(),
                        SqlText(sgArgs.m_sStockPosition), Convert.ToInt32(sgArgs.UserID),
                        this.GetCurrentTimeString(), SqlText(sgArgs.m_sRemarks));
                    break;
                case 3:
                    // Deletes one stock row by its ID under the open-order guard.
                    sSQL = string.Format(sDelete, sgArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫存貨數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫存貨數據失敗，可能該工作單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 存货管理

        #region 包装管理
        /// <summary>
        /// 获取包装工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetPackingWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Offers every unfinished order, newest first.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的包装数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderPacking()
        {
            this.Args.OperatorResult = false;
            // Validates the number, returns its ID in ValueString, then lists the order's packing
            // rows with remainder and multiple quantities and their units.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            string sSQlSQL = "SELECT p.ID 序號,p.StartTime 開始時間,p.EndTime 完成時間,p.RemainderQty 卷數數量,a.UnitName 卷數數量單位,p.RemainderQtyUnitID 卷數數量單位值,p.MultipleQty 整數數量,b.UnitName 整數數量單位,p.MultipleQtyUnitID 整數數量單位值,wu.UserName 錄入人,p.OperateTime 錄入時間,p.Remarks FROM Packing p WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=p.RemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=p.MultipleQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=p.OperateUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=p.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderPacking()
        {
            this.Args.OperatorResult = false;
            PackingArgs pArgs = (PackingArgs)this.Args;
            string sSQL = "";
            // The insert includes FqcID, which links a packing row to an inspection row; when
            // m_bIsFqcIDNull is set, the literal NULL is written.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) INSERT INTO Packing(WorkOrderID, StartTime, EndTime, MultipleQty, MultipleQtyUnitID, RemainderQty, RemainderQtyUnitID, OperateUserID, OperateTime, Remarks, FqcID)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, {7}, '{8}', '{9}', {10})";
            string sUpdate = "UPDATE Packing SET StartTime='{1}', EndTime='{2}', MultipleQty={3}, MultipleQtyUnitID={4}, RemainderQty={5}, RemainderQtyUnitID={6}, OperateUserID={7}, OperateTime='{8}', Remarks='{9}', FqcID={10} WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM Packing WHERE ID={0}))";
            string sDelete = "DELETE FROM Packing WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM Packing WHERE ID={0}))";
            switch (pArgs.m_nFlag)
            {
                case 1:
                    // Arguments follow the column order: multiple quantity before remainder
                    // quantity, then operator, time, remarks and FqcID.
                    sSQL = string.Format(sInsert, pArgs.m_nWorkOrderID, pArgs.m_dtStartTime, pArgs.m_dtEndTime,
                        pArgs.m_bIsMultipleQtyNull ? "NULL" : pArgs.m_dMultipleQty.ToString(),
                        pArgs.m_bIsMultipleQtyUnitIDNull ? "NULL" : pArgs.m_nMultipleQtyUnitID.ToString(),
                        pArgs.m_bIsRemainderQtyNull ? "NULL" : pArgs.m_dRemainderQty.ToString(),
                        pArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : pArgs.m_nRemainderQtyUnitID.ToString(),
                        Convert.ToInt32(pArgs.UserID), this.GetCurrentTimeString(), SqlText(pArgs.m_sRemarks),
                        pArgs.m_bIsFqcIDNull ? "NULL" : pArgs.m_nFqcID.ToString());
                    break;
                case 2:
                    sSQL = string.Format(sUpdate, pArgs.m_nID, pArgs.m_dtStartTime, pArgs.m_dtEndTime,
                        pArgs.m_bIsMultipleQtyNull ? "NULL" : pArgs.m_dMultipleQty.ToString(),
                        pArgs.m_bIsMultipleQtyUnitIDNull ? "NULL" : pArgs.m_nMultipleQtyUnitID.ToString(),
                        pArgs.m_bIsRemainderQtyNull ? "NULL" : pArgs.m_dRemainderQty.ToString(),
                        pArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : pArgs.m_nRemainderQtyUnitID.ToString(),
                        Convert.ToInt32(pArgs.UserID), this.GetCurrentTimeString(), SqlText(pArgs.m_sRemarks),
                        pArgs.m_bIsFqcIDNull ? "NULL" : pArgs.m_nFqcID.ToString());
                    break;
                case 3:
                    // Deletes one packing row by its ID under the open-order guard.
                    sSQL = string.Format(sDelete, pArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    if (this.SqlDB.Execute(sSQL))
                    {
                        if (this.SqlDB.ChangeRows > 0)
                        {
                            this.Args.ReturnMsg = "寫包裝數據成功！";
                            this.Args.OperatorResult = true;
                        }
                        else
                        {
                            this.Args.ReturnMsg = "寫包裝數據失敗，可能該工作單已被關閉！";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 包装管理

        #region 机台故障管理
        /// <summary>
        /// 获取机台故障工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetMachineHaltWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Offers every unfinished order, newest first.
            string sSQl = "SELECT WorkOrderNo FROM WorkOrder WHERE Finished=0 ORDER BY WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的机台故障数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderMachineHalt()
        {
            this.Args.OperatorResult = false;
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            string sWorkOrderSQL = "SELECT wo.ID FROM WorkOrder wo WITH(NOLOCK) WHERE WorkOrderNo='{0}'";
            // Formatting with yyyy-MM-dd drops the time, so the cut-off is midnight at the start
            // of the day two days back. On day D, halts started at any time on D-2, D-1 or D count
            // as recent.
            DateTime dt = DateTime.Now.AddDays(-2);
            string sLimitOn = dt.ToString("yyyy-MM-dd");
            // The list is not limited to the entered work order. It returns the current user's
            // halts on any order that are still open (EndTime NULL) or started after the cut-off;
            // style 120 tells CONVERT how to read the yyyy-MM-dd text.
            string sSQlSQL = "SELECT mh.ID 序號,mh.MachineID 機臺序號,m.MachineName 機臺,mh.HaltReasonID 停機原因序號,hr.HaltReason 停機原因,wo.ID 工作單序號,wo.WorkOrderNo 工作單號,mh.StartTime 停機時間,mh.EndTime 開機時間,mh.Remarks FROM MachineHalt mh WITH(NOLOCK) LEFT JOIN WorkOrder wo WITH(NOLOCK) ON mh.WorkOrderID=wo.ID LEFT JOIN Machines m WITH(NOLOCK) ON mh.MachineID=m.ID LEFT JOIN HaltReason hr WITH(NOLOCK) ON mh.HaltReasonID=hr.ID WHERE mh.OperateUserID={0} AND (mh.EndTime IS NULL OR mh.StartTime>CONVERT(datetime, '{1}', 120))";
            // The work order number only confirms that the order exists and supplies its ID in
            // ValueString.
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                // UserID is formatted into {0} as an integer and the cut-off into {1}.
                sSql = string.Format(sSQlSQL, Convert.ToInt32(this.Args.UserID), sLimitOn);
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 保存机台故障数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveMachineHalt()
        {
            // No SqlDB transaction is used here: the single statement runs through
            // m_dbSqlServer.ExecuteAlone, and success means a positive return.
            this.Args.OperatorResult = false;
            try
            {
                // The cast sits inside the try block, so a wrong Args type ends up as ReturnMsg
                // instead of propagating.
                MachineHaltArgs mhArgs = (MachineHaltArgs)this.Args;
                m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));
                string sSQL = "";
                // Operator and time are set on mhArgs from the session user and the server clock
                // before the switch, overwriting anything the handheld sent.
                mhArgs.m_nOperateUserID = Convert.ToInt32(mhArgs.UserID);
                mhArgs.m_dtOperateTime = DateTime.Now;
                SqlParameter[] sps = null;
                switch (mhArgs.m_nFlag)
                {
                    case 1:
                        // The new row's ID comes from GetTableMaxIDInt32 on MachineHalt.ID and is
                        // stored in mhArgs, so the caller sees the ID that was written.
                        mhArgs.m_nID = m_dbSqlServer.GetTableMaxIDInt32("MachineHalt", "ID");
                        // EndTime and Remarks may be DBNull, which lets a halt be recorded while
                        // the machine is still down.
                        sSQL = "INSERT INTO MachineHalt(ID,WorkOrderID,MachineID,HaltReasonID,StartTime,EndTime,OperateUserID,OperateTime,Remarks)VALUES(@ID,@WorkOrderID,@MachineID,@HaltReasonID,@StartTime,@EndTime,@OperateUserID,@OperateTime,@Remarks)";
                        sps = new SqlParameter[]{
                            new SqlParameter("@ID", mhArgs.m_nID),
                            new SqlParameter("@WorkOrderID", mhArgs.m_nWorkOrderID),
                            new SqlParameter("@MachineID", mhArgs.m_nMachineID),
                            new SqlParameter("@HaltReasonID", mhArgs.m_nHaltReasonID),
                            new SqlParameter("@StartTime", mhArgs.m_dtStartTime),
                            new SqlParameter("@EndTime", mhArgs.m_bIsEndTimeNull?DBNull.Value:(object)mhArgs.m_dtEndTime),
                            new SqlParameter("@OperateUserID", mhArgs.m_nOperateUserID), 
                            new SqlParameter("@OperateTime", mhArgs.m_dtOperateTime), 
                            new SqlParameter("@Remarks", mhArgs.m_bIsRemarksNull?DBNull.Value:(object)mhArgs.m_sRemarks)};
                        break;
                    case 2:
                        // Only the user who recorded a halt can edit it, through the OperateUserID
                        // match; WorkOrderID and OperateTime stay unchanged.
                        sSQL = "UPDATE MachineHalt SET MachineID=@MachineID,HaltReasonID=@HaltReasonID,StartTime=@StartTime,EndTime=@EndTime,Remarks=@Remarks WHERE ID=@ID AND OperateUserID=@OperateUserID";
                        sps = new SqlParameter[]{
                            new SqlParameter("@ID", mhArgs.m_nID),
                            new SqlParameter("@MachineID", mhArgs.m_nMachineID),
                            new SqlParameter("@HaltReasonID", mhArgs.m_nHaltReasonID),
                            new SqlParameter("@StartTime", mhArgs.m_dtStartTime),
                            new SqlParameter("@EndTime", mhArgs.m_bIsEndTimeNull?DBNull.Value:(object)mhArgs.m_dtEndTime),
                            new SqlParameter("@OperateUserID", mhArgs.m_nOperateUserID),
                            new SqlParameter("@Remarks", mhArgs.m_bIsRemarksNull?DBNull.Value:(object)mhArgs.m_sRemarks)};
                        break;
                    case 3:
                        // Deletion is restricted to the recording user in the same way.
                        sSQL = "DELETE FROM MachineHalt WHERE ID=@ID AND OperateUserID=@OperateUserID";
                        sps = new SqlParameter[] { new SqlParameter("@ID", mhArgs.m_nID), new SqlParameter("@OperateUserID", mhArgs.m_nOperateUserID) };
                        break;
                }
                // For an unknown flag, sSQL is empty and sps null; OperatorResult becomes true
                // only on a positive result.
                if (m_dbSqlServer.ExecuteAlone(sSQL, sps) > 0)
                {
                    this.Args.ReturnMsg = "寫機臺故障數據成功！";
                    this.Args.OperatorResult = true;
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            return this.Args.OperatorResult;
        }
        #endregion 机台故障管理

        #region  送货管理
        /// <summary>
        /// 获取送货工作单
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetDeliveryBillWorkOrder()
        {
            this.Args.OperatorResult = true;
            // Returns the master file number and customer order number next to each open order,
            // newest first; the LEFT JOIN keeps orders without a master file.
            string sSQl = "SELECT wo.WorkOrderNo,mf.MasterFileNo,wo.CustomerOrderNo FROM WorkOrder wo WITH(NOLOCK) LEFT JOIN MasterFile mf WITH(NOLOCK) ON mf.ID=wo.MasterFileID WHERE wo.Finished=0 ORDER BY wo.WorkOrderDate DESC";
            this.SetData(sSQl);
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 获取指定ID的送货数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaGetWorkOrderDeliveryBill()
        {
            this.Args.OperatorResult = false;
            // Resolves the order and also returns header details for the delivery screen before
            // listing its delivery bills.
            this.Args.ReturnMsg = "您輸入的工作單號：" + this.Args.m_sID + "不存在！";
            string sSql = "";
            // Width and height are built as value, space and unit name. Under SQL Server's default
            // null concatenation a missing unit makes the whole text null, which DBNull.ToString
            // turns into an empty string below.
            string sWorkOrderSQL = "SELECT wo.ID,mf.MasterFileNo,wo.CustomerNo,wo.CustomerOrderNo,wo.MaterialID 物料,cast(wo.LabelWidth as nvarchar )+' '+b.UnitName 闊度,cast(wo.LabelHeight as nvarchar )+' '+c.UnitName 高度 FROM WorkOrder wo WITH(NOLOCK) LEFT JOIN MasterFile mf WITH(NOLOCK) ON mf.ID=wo.MasterFileID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=wo.WidthUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=wo.HeightUnitID WHERE WorkOrderNo='{0}'";
            string sSQlSQL = "SELECT db.ID 序號,db.DeliveryNo 單號,db.DeliveryDate 日期,db.RemainderQty 余數數量,a.UnitName 余數數量單位,db.RemainderQtyUnitID 余數數量單位值,db.MultipleQty 整數數量,b.UnitName 整數數量單位,db.MultipleQtyUnitID 整數數量單位值,db.MultiplePerCarton 整數每箱數量,c.UnitName 整數每箱數量單位,db.MultiplePerCartonUnitID 整數每箱數量單位值,db.MultipleCartons 整數箱數量,d.UnitName 整數箱數量單位,db.MultipleCartonsUnitID 整數箱數量單位值,db.MultipleCartonNo 整數箱紙箱號,db.RemainderPerCarton 尾數每箱數量,e.UnitName 尾數每箱數量單位,db.RemainderPerCartonUnitID 尾數每箱數量單位值,db.RemainderCartons 尾數箱數量,f.UnitName 尾數箱數量單位,db.RemainderCartonsUnitID 尾數箱數量單位值,db.RemainderCartonNo 尾數箱紙箱號,db.Receiver 收貨人,wu.UserName 錄入人,db.OperateTime 錄入時間,db.Remarks FROM DeliveryBill db WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=db.RemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=db.MultipleQtyUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=db.MultiplePerCartonUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=db.MultipleCartonsUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=db.RemainderPerCartonUnitID LEFT JOIN Units f WITH(NOLOCK) ON f.ID=db.RemainderCartonsUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=db.OperateUserID LEFT JOIN WorkOrder wo WITH(NOLOCK) ON wo.ID=db.WorkOrderID WHERE wo.WorkOrderNo='{0}'";
            sSql = string.Format(sWorkOrderSQL, SqlText(this.Args.m_sID));
            DataRow dr = null;
            if (this.GetFirstDataRow(out dr, sSql) && dr != null)
            {
                this.Args.OperatorResult = true;
                this.Args.ReturnMsg = "";
                this.Args.ValueString = dr["ID"].ToString();
                // Header values travel in generic Args fields: ValueString1 holds the master file,
                // ValueString2 the customer and ValueString3 the customer order, while
                // WorkDateTime, WorkLogUserID and WorkLogUser carry the material, width and height
                // text. The handheld must read them from these same fields.
                this.Args.ValueString1 = dr["MasterFileNo"].ToString();
                this.Args.ValueString2 = dr["CustomerNo"].ToString();
                this.Args.ValueString3 = dr["CustomerOrderNo"].ToString();
                this.Args.WorkDateTime = dr["物料"].ToString();
                this.Args.WorkLogUserID = dr["闊度"].ToString();
                this.Args.WorkLogUser = dr["高度"].ToString();
                sSql = string.Format(sSQlSQL, SqlText(this.Args.m_sID));
                this.SetData(sSql);
            }
            return this.Args.OperatorResult;
        }
        /// <summary>
        /// 输出一个自动生成的出货单号
        /// </summary>
        /// <returns>返回的出货单号</returns>
        private string GetDeliveryNo()
        {
            // Builds the next delivery number as a year letter followed by four digits, based on
            // the highest existing number with the same letter.
            string sRtn = "";
            int nYear = DateTime.Now.Year;
            // The letter is 'A' advanced by the years elapsed since the base year in the code: the
            // base year gives 'A', the next year 'B', and so on.
            char c = (char)((int)'A' + (nYear - 2016));
            int nOrderNo = 0;
            // Descending text order finds the highest number because every number has one letter
            // followed by a zero-padded serial of the same width.
            string sSQL = "SELECT TOP 1 DeliveryNo FROM DeliveryBill WITH(NOLOCK) WHERE DeliveryNo LIKE '" + c + "%' ORDER BY DeliveryNo DESC";
            DataRow dr = null;
            // If the lookup itself fails, sRtn stays empty.
            if (this.GetFirstDataRow(out dr, sSQL))
            {
                if (dr == null)
                {
                    // No number with this year's letter exists yet, so the sequence starts at
                    // 0001.
                    sRtn = string.Format("{0}0001", c);
                }
                else
                {
                    // Substring(1) drops the letter: for B0041 it yields 0041, parsed as 41, and
                    // the result is B0042, with D4 padding the serial to four digits.
                    nOrderNo = Convert.ToInt32(dr["DeliveryNo"].ToString().Substring(1));
                    sRtn = string.Format("{0}{1:D4}", c, nOrderNo + 1);
                }
            }
            return sRtn;
        }
        /// <summary>
        /// 保存工作数据
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool PdaSaveWorkOrderDeliveryBill()
        {
            this.Args.OperatorResult = false;
            // This cast requires Args to be a DeliveryBillArgs; another type throws before the try
            // block.
            DeliveryBillArgs dbArgs = (DeliveryBillArgs)this.Args;
            string sSQL = "";
            // Delivery number and date are quoted text. Quantities and carton counts use the same
            // number-or-NULL rendering as the other modules, and carton numbers, receiver and
            // remarks are escaped.
            string sInsert = "IF EXISTS(SELECT ID FROM WorkOrder WHERE Finished=0 AND ID={0}) INSERT INTO DeliveryBill(WorkOrderID, DeliveryNo, DeliveryDate, MultipleQty, MultipleQtyUnitID, RemainderQty, RemainderQtyUnitID, MultiplePerCarton, MultiplePerCartonUnitID, MultipleCartons, MultipleCartonsUnitID, MultipleCartonNo, RemainderPerCarton, RemainderPerCartonUnitID, RemainderCartons, RemainderCartonsUnitID, RemainderCartonNo, Receiver, OperateUserID, OperateTime, Remarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, '{11}', {12}, {13}, {14}, {15}, '{16}', '{17}', {18}, '{19}', '{20}')";
            // The update leaves DeliveryNo and WorkOrderID unchanged, so the number assigned at
            // insert stays with the row.
            string sUpdate = "UPDATE DeliveryBill SET DeliveryDate='{1}', MultipleQty={2}, MultipleQtyUnitID={3}, RemainderQty={4}, RemainderQtyUnitID={5}, MultiplePerCarton={6}, MultiplePerCartonUnitID={7}, MultipleCartons={8}, MultipleCartonsUnitID={9}, MultipleCartonNo='{10}', RemainderPerCarton={11}, RemainderPerCartonUnitID={12}, RemainderCartons={13}, RemainderCartonsUnitID={14}, RemainderCartonNo='{15}', Receiver='{16}', OperateUserID={17}, OperateTime='{18}', Remarks='{19}' WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM DeliveryBill WHERE ID={0}))";
            string sDelete = "DELETE FROM DeliveryBill WHERE ID={0} AND 0=(SELECT Finished FROM WorkOrder WHERE ID=(SELECT WorkOrderID FROM DeliveryBill WHERE ID={0}))";
            // Each branch presets its own failure message, which remains unless the write changes
            // a row.
            switch (dbArgs.m_nFlag)
            {
                case 1:
                    // The message also names an existing identical delivery number as a possible
                    // cause of failure.
                    this.Args.ReturnMsg = "增加送貨數據失敗，可能該工作單已被關閉或是已存在相同送貨單號，請稍后再試！";
                    // The generated number is stored back on dbArgs, so the caller can read it
                    // from the Args object after the call.
                    dbArgs.m_sDeliveryNo = GetDeliveryNo();
                    sSQL = string.Format(sInsert, dbArgs.m_nWorkOrderID, dbArgs.m_sDeliveryNo, dbArgs.m_dtDeliveryDate,
                        dbArgs.m_bIsMultipleQtyNull ? "NULL" : dbArgs.m_dMultipleQty.ToString(),
                        dbArgs.m_bIsMultipleQtyUnitIDNull ? "NULL" : dbArgs.m_nMultipleQtyUnitID.ToString(),
                        dbArgs.m_bIsRemainderQtyNull ? "NULL" : dbArgs.m_dRemainderQty.ToString(),
                        dbArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : dbArgs.m_nRemainderQtyUnitID.ToString(),
                        dbArgs.m_bIsMultiplePerCartonNull ? "NULL" : dbArgs.m_dMultiplePerCarton.ToString(),
                        dbArgs.m_bIsMultiplePerCartonUnitIDNull ? "NULL" : dbArgs.m_nMultiplePerCartonUnitID.ToString(),
                        dbArgs.m_bIsMultipleCartonsNull ? "NULL" : dbArgs.m_dMultipleCartons.ToString(),
                        dbArgs.m_bIsMultipleCartonsUnitIDNull ? "NULL" : dbArgs.m_nMultipleCartonsUnitID.ToString(),
                        SqlText(dbArgs.m_sMultipleCartonNo),
                        dbArgs.m_bIsRemainderPerCartonNull ? "NULL" : dbArgs.m_dRemainderPerCarton.ToString(),
                        dbArgs.m_bIsRemainderPerCartonUnitIDNull ? "NULL" : dbArgs.m_nRemainderPerCartonUnitID.ToString(),
                        dbArgs.m_bIsRemainderCartonsNull ? "NULL" : dbArgs.m_dRemainderCartons.ToString(),
                        dbArgs.m_bIsRemainderCartonsUnitIDNull ? "NULL" : dbArgs.m_nRemainderCartonsUnitID.ToString(),
                        SqlText(dbArgs.m_sRemainderCartonNo), SqlText(dbArgs.m_sReceiver), Convert.ToInt32(dbArgs.UserID), this.GetCurrentTimeString(), SqlText(dbArgs.m_sRemarks));
                    break;
                case 2:
                    this.Args.ReturnMsg = "修改送貨數據失敗，可能該工作單已被關閉！";
                    sSQL = string.Format(sUpdate, dbArgs.m_nID, dbArgs.m_dtDeliveryDate,
                        dbArgs.m_bIsMultipleQtyNull ? "NULL" : dbArgs.m_dMultipleQty.ToString(),
                        dbArgs.m_bIsMultipleQtyUnitIDNull ? "NULL" : dbArgs.m_nMultipleQtyUnitID.ToString(),
                        dbArgs.m_bIsRemainderQtyNull ? "NULL" : dbArgs.m_dRemainderQty.ToString(),
                        dbArgs.m_bIsRemainderQtyUnitIDNull ? "NULL" : dbArgs.m_nRemainderQtyUnitID.ToString(),
                        dbArgs.m_bIsMultiplePerCartonNull ? "NULL" : dbArgs.m_dMultiplePerCarton.ToString(),
                        dbArgs.m_bIsMultiplePerCartonUnitIDNull ? "NULL" : dbArgs.m_nMultiplePerCartonUnitID.ToString(),
                        dbArgs.m_bIsMultipleCartonsNull ? "NULL" : dbArgs.m_dMultipleCartons.ToString(),
                        dbArgs.m_bIsMultipleCartonsUnitIDNull ? "NULL" : dbArgs.m_nMultipleCartonsUnitID.ToString(),
                        SqlText(dbArgs.m_sMultipleCartonNo),
                        dbArgs.m_bIsRemainderPerCartonNull ? "NULL" : dbArgs.m_dRemainderPerCarton.ToString(),
                        dbArgs.m_bIsRemainderPerCartonUnitIDNull ? "NULL" : dbArgs.m_nRemainderPerCartonUnitID.ToString(),
                        dbArgs.m_bIsRemainderCartonsNull ? "NULL" : dbArgs.m_dRemainderCartons.ToString(),
                        dbArgs.m_bIsRemainderCartonsUnitIDNull ? "NULL" : dbArgs.m_nRemainderCartonsUnitID.ToString(),
                        SqlText(dbArgs.m_sRemainderCartonNo), SqlText(dbArgs.m_sReceiver), Convert.ToInt32(dbArgs.UserID), this.GetCurrentTimeString(), SqlText(dbArgs.m_sRemarks));
                    break;
                case 3:
                    this.Args.ReturnMsg = "刪除送貨數據失敗，可能該工作單已被關閉！";
                    sSQL = string.Format(sDelete, dbArgs.m_nID);
                    break;
            }
            try
            {
                if (this.SqlDB.BeginTransaction())
                {
                    // Execute and ChangeRows are checked in one condition; any false result leaves
                    // the branch's preset message in place.
                    if (this.SqlDB.Execute(sSQL) && this.SqlDB.ChangeRows > 0)
                    {
                        this.Args.ReturnMsg = "寫送貨數據成功！";
                        this.Args.OperatorResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            finally
            {
                if (this.Args.OperatorResult)
                    this.SqlDB.CommitTransaction();
                else
                    this.SqlDB.RollBackTransaction();
            }
            return this.Args.OperatorResult;
        }
        #endregion 送货管理
    }
}
