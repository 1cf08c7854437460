/*
 * Runs a handheld form that records inspection entries for a work order through asynchronous
 * web-service calls, whose answers all come back to FrmFQC_OnThreadWebResult. Load asks for the
 * work-order list and the unit table, and the list answer then fetches the first order's records
 * into the grid. Double-clicking a grid row copies it into the detail tabs and stores its ID for
 * update. Append, update and delete all go through Web_PdaSaveWorkOrderFQC with different flags,
 * and a successful save reloads the current order. ValidUserEnter gates saving, while Enter keys
 * and scanner input move focus or fill fields.
 */
#region using

using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using System;
using System.Windows.Forms;
using System.Data;

#endregion

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// 首件檢驗
    /// </summary>
    public partial class FrmFQC : FrmBase
    {
        /// <summary>
        /// ID text of the grid row last double-clicked. Empty means no row is being edited, and
        /// btnUpdate_Click then refuses with an error instead of sending.
        /// </summary>
        private string m_sFQCID = "";
        /// <summary>
        /// Work order number confirmed by the last records answer; the save-success branch reloads
        /// with it. ClearControl blanks it, so it stays empty between a lookup request and its
        /// answer.
        /// </summary>
        private string m_sWorkOrderNo = "";
        /// <summary>
        /// ID of the loaded work order. btnAppend_Click needs it above zero, and it drops back to
        /// zero whenever fields are cleared or a new lookup starts.
        /// </summary>
        private int m_nWorkOrderID = 0;
        /// <summary>
        /// Table that the last records answer bound to dgData. ClearControl empties its rows but
        /// keeps it bound, so the grid shows nothing until new data arrives.
        /// </summary>
        private DataTable m_dtFQC = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmFQC()
        {
            InitializeComponent();

            // Append stays off until a records answer for a work order arrives and turns it on;
            // before that there is no order ID to save under.
            btnAppend.Enabled = false;

            // Replaces the designer's fixed sample date and time texts with the current date and
            // time, and resets all inputs and the edit state.
            ClearControl();
        }

        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFQC_Load(object sender, EventArgs e)
        {
            // 重新通过webservice取得工作单列表
            Manager.CmdSet.Web_PdaGetFQCWorkOrder(Handle);

            // 取得單位信息
            Manager.CmdSet.Web_GetData(Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "");
        }

        /// <summary>
        /// Form 関閉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFQC_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Button2 (No) is the default, so the default answer keeps the form open. Choosing
                // No sets Cancel, and the close is abandoned.
                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(
                 "您確認退出此窗體？", "提示",
                 System.Windows.Forms.MessageBoxButtons.YesNo,
                 System.Windows.Forms.MessageBoxIcon.Question,
                 System.Windows.Forms.MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // If showing the question fails, the message is shown instead; Cancel is still
                // false, so the form then closes.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Form closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFQC_Closed(object sender, EventArgs e)
        {
            // Cursor.Current is shared by the whole application, so it is set back to the default
            // here so that a changed cursor does not outlast the form.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// webservice回調訊息處理
        /// </summary>
        /// <param name="args"></param>
        private void FrmFQC_OnThreadWebResult(ArgsBase args)
        {
            DataTable dt;

            // Results for every form arrive through this event. Only answers whose Hwnd matches
            // this form's handle, which is passed with each request, are handled here.
            if (args.Hwnd == Handle.ToInt32())
            {
                // A failed call of any kind only shows the returned message; no field, flag or
                // grid changes.
                if (args.OperatorResult)
                {
                    if (args.MainOperationFunction == emMainOperationFunction.UnitsManager)
                    {
                        // Only the GetData answer for units is handled; it fills the four unit
                        // combos used on both detail tabs.
                        if (args.SubOperationFunction == emSubOperationFunction.GetData)
                        {
                            //共通代码數據查詢
                            if (null != args.ReturnData)
                            {
                                // An empty DataSet leaves the unit combos unbound, so every unit
                                // SelectedIndex stays below zero and validation will ask for a
                                // unit whenever a quantity is entered.
                                if (args.ReturnData.Tables.Count > 0)
                                {
                                    cbFqcMultipleQtyUnitID.DataSource = args.ReturnData.Tables[0];
                                    cbFqcMultipleQtyUnitID.DisplayMember = "UnitName";
                                    cbFqcMultipleQtyUnitID.ValueMember = "ID";
                                    // The default unit IDs are 12 for the whole quantity,
                                    // out-of-stock and remainder combos, and 13 for the roll
                                    // quantity at 1000. These are chosen by value against the ID
                                    // column.
                                    cbFqcMultipleQtyUnitID.SelectedValue = 12;

                                    // Each further combo gets its own Copy of the table. Combos
                                    // bound to one DataTable share a position through the form's
                                    // BindingContext, so picking a unit in one would move the
                                    // others.
                                    cbFqcRemainderQtyUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                    cbFqcRemainderQtyUnitID.DisplayMember = "UnitName";
                                    cbFqcRemainderQtyUnitID.ValueMember = "ID";
                                    cbFqcRemainderQtyUnitID.SelectedValue = 13;

                                    cbOutQtyUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                    cbOutQtyUnitID.DisplayMember = "UnitName";
                                    cbOutQtyUnitID.ValueMember = "ID";
                                    cbOutQtyUnitID.SelectedValue = 12;

                                    cbRemainderQtyUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                    cbRemainderQtyUnitID.DisplayMember = "UnitName";
                                    cbRemainderQtyUnitID.ValueMember = "ID";
                                    cbRemainderQtyUnitID.SelectedValue = 12;
                                }
                            }
                        }
                    }
                    else if (args.MainOperationFunction == emMainOperationFunction.HandheldManager)
                    {
                        // The list of work orders arrives here, after the request sent from
                        // FrmFQC_Load.
                        if (args.SubOperationFunction == emSubOperationFunction.PdaGetFQCWorkOrder)   // 取得工单清单
                        {
                            if (null != args.ReturnData)
                            {
                                if (args.ReturnData.Tables.Count > 0)
                                {
                                    dt = args.ReturnData.Tables[0];

                                    // Display and value are both the order number, so a picked or
                                    // typed entry can be sent back as the order number without a
                                    // lookup.
                                    cbWorkOrder.DataSource = dt;
                                    cbWorkOrder.DisplayMember = "WorkOrderNo";
                                    cbWorkOrder.ValueMember = "WorkOrderNo";

                                    // An empty list leaves the combo bound but starts no fetch.
                                    // Otherwise the first order's records are requested at once,
                                    // so the form opens already showing that order.
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Web_PdaGetWorkOrderFQC is called directly, not through
                                        // GetWorkOrder, so the inputs are not cleared again at
                                        // this point.
                                        Manager.CmdSet.Web_PdaGetWorkOrderFQC(Handle, dt.Rows[0]["WorkOrderNo"].ToString());
                                    }
                                }
                            }
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderFQC)  // 取得工單對應的首件消息
                        {
                            // The answer is bound to the grid and the returned table is kept so
                            // ClearControl can empty it later. A null result leaves the order
                            // fields and the append button as they were.
                            m_dtFQC = DataGridBindDataTable(dgData, args.ReturnData);

                            if (null != m_dtFQC)
                            {
                                // The answer carries the order number in m_sID and the order ID as
                                // text in ValueString. Convert.ToInt32 parses the ID and throws if
                                // that text is not a number. Tab 2 then shows the freshly loaded
                                // list.
                                cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                                m_nWorkOrderID = Convert.ToInt32(args.ValueString);
                                tcFQC.SelectedIndex = 2;

                                // Append becomes usable only from here on, once an order ID is
                                // known.
                                btnAppend.Enabled = true;
                            }
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderFQC)  // 首件數據處理成功
                        {
                            // The message shown comes from the service, for add, update and delete
                            // alike.
                            ShowPrompt(args.ReturnMsg);

                            // The argument is read before GetWorkOrder's ClearControl blanks
                            // m_sWorkOrderNo. The reload clears every input and the edit state and
                            // then asks for the records again, so the detail tabs start fresh
                            // after any save.
                            GetWorkOrder(m_sWorkOrderNo);

                            // Tab 0 is shown, ready for the next entry.
                            tcFQC.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    ShowError(args.ReturnMsg);
                }
            }
        }

        /// <summary>
        /// 按鍵掉落下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter (carriage return). This handler and every other key handler
            // below act only when the user confirms a field with it.
            if (e.KeyChar == 13)
            {
                PrepareGetWorkOrder();
            }
        }

        /// <summary>
        /// 扫描前准备
        /// </summary>
        private void PrepareGetWorkOrder()
        {
            string sWorkOrder = cbWorkOrder.Text.Trim();

            // The IDs are reset before checking the input. An empty entry then leaves append
            // refusing with its error, instead of saving under the order that was loaded before.
            m_nWorkOrderID = 0;
            m_sWorkOrderNo = "";

            // Empty or blank input stops here with an error and focus back on the combo, and no
            // request is sent.
            if (string.IsNullOrEmpty(sWorkOrder))
            {
                ShowError("請輸入工作單號！");
                cbWorkOrder.Focus();
            }
            else
            {
                GetWorkOrder(sWorkOrder);
            }
        }

        /// <summary>
        /// 根据工作单号查询对应的工单ID
        /// </summary>
        /// <param name="sWorkOrder"></param>
        private void GetWorkOrder(string sWorkOrder)
        {
            // Clearing first means nothing from the previous order stays on screen while the
            // request is pending; the answer comes later through FrmFQC_OnThreadWebResult.
            ClearControl();

            Manager.CmdSet.Web_PdaGetWorkOrderFQC(Handle, sWorkOrder);
        }

        /// <summary>
        /// 清除前臺控件狀態
        /// </summary>
        private void ClearControl()
        {
            // The table is null until the first records answer, so the guard avoids a
            // NullReferenceException on the first call from the constructor.
            if (null != m_dtFQC)
            {
                m_dtFQC.Clear();
            }

            // DateTime.Now is read once and used for every part, so the date and time fields all
            // come from the same moment.
            DateTime dt = DateTime.Now;
            tbYearStart.Text = dt.Year.ToString();
            tbMonthStart.Text = dt.Month.ToString();
            tbDayStart.Text = dt.Day.ToString();
            tbHourStart.Text = dt.Hour.ToString();
            tbMinuteStart.Text = dt.Minute.ToString();

            tbYearEnd.Text = dt.Year.ToString();
            tbMonthEnd.Text = dt.Month.ToString();
            tbDayEnd.Text = dt.Day.ToString();
            // The end date defaults to today, but the end hour and minute are left blank. The end
            // time therefore has to be typed or scanned, and ValidUserEnter then requires it to be
            // later than the start.
            tbHourEnd.Text = "";
            tbMinuteEnd.Text = "";

            tbFqcMultipleQty.Text = "";
            tbFqcRemainderQty.Text = "";

            // Setting Checked to false raises CheckStateChanged, which clears and disables the
            // out-of-stock fields. The lines below repeat that work because no event fires when
            // the box was already unchecked.
            cbIsOutStock.Checked = false;
            tbOutQty.Text = "";
            tbOutQty.Enabled = false;
            cbOutQtyUnitID.Enabled = false;

            tbRemainderQty.Text = "";

            tbBackMaterialPosition.Text = "";

            // Both result boxes start unticked, and ValidUserEnter refuses to save until exactly
            // one is ticked.
            cbQualified.Checked = false;
            cbUnqualified.Checked = false;

            tbRemarks.Text = "";

            // Update becomes available again only after a grid row is double-clicked.
            btnUpdate.Enabled = false;

            m_nWorkOrderID = 0;
            // The chained assignment empties both the order number and the edited row ID.
            m_sWorkOrderNo = m_sFQCID = "";
        }

        /// <summary>
        /// 触发查詢事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search button takes the same path as pressing Enter in the work-order combo.
            PrepareGetWorkOrder();
        }

        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 页面双击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgData_DoubleClick(object sender, EventArgs e)
        {
            // The ID is cleared first, so a double-click that resolves no row leaves nothing
            // marked for update.
            m_sFQCID = "";

            // The helper is given the grid, column 0 and the "序號=" prefix. A null result means no
            // row was resolved, and nothing else changes.
            DataRow dr = GetDataGridCurrentDataRow(sender, 0, "序號=");

            if (null != dr)
            {
                btnUpdate.Enabled = true;

                // The 序號 text becomes the record ID that btnUpdate_Click converts to int and sends
                // with flag 2.
                m_sFQCID = dr["序號"].ToString();

                DateTime dt;

                // Each nullable column is copied only when it is not DBNull. A null cell keeps
                // whatever the field already held, which can be from ClearControl or from an
                // earlier row.
                if (!IsDBNull(dr["開始時間"]))
                {
                    // The cast needs the column to hold DateTime values; any other type throws
                    // InvalidCastException.
                    dt = (DateTime)dr["開始時間"];

                    // The parts are written without zero padding, so a time of 08:05 shows as "8"
                    // and "5".
                    tbYearStart.Text = dt.Year.ToString();
                    tbMonthStart.Text = dt.Month.ToString();
                    tbDayStart.Text = dt.Day.ToString();
                    tbHourStart.Text = dt.Hour.ToString();
                    tbMinuteStart.Text = dt.Minute.ToString();
                }

                if (!IsDBNull(dr["完成時間"]))
                {
                    dt = (DateTime)dr["完成時間"];

                    tbYearEnd.Text = dt.Year.ToString();
                    tbMonthEnd.Text = dt.Month.ToString();
                    tbDayEnd.Text = dt.Day.ToString();
                    tbHourEnd.Text = dt.Hour.ToString();
                    tbMinuteEnd.Text = dt.Minute.ToString();
                }

                if (!IsDBNull(dr["整數"]))
                {
                    tbFqcMultipleQty.Text = dr["整數"].ToString();
                }

                if (!IsDBNull(dr["整數單位值"]))
                {
                    // The raw cell value is matched against the combo's ID value member, so the
                    // unit selected follows the stored unit ID.
                    cbFqcMultipleQtyUnitID.SelectedValue = dr["整數單位值"];
                }

                if (!IsDBNull(dr["卷數"]))
                {
                    tbFqcRemainderQty.Text = dr["卷數"].ToString();
                }

                if (!IsDBNull(dr["卷數單位值"]))
                {
                    cbFqcRemainderQtyUnitID.SelectedValue = dr["卷數單位值"];
                }

                // The box is ticked only when the text is exactly "有". Setting it raises
                // CheckStateChanged, which clears tbOutQty when the box becomes unticked. That is
                // why this line comes before the out-of-stock quantity is copied at 1242, which
                // would otherwise be wiped.
                cbIsOutStock.Checked = "有" == dr["今次有否出存貨"].ToString();

                if (!IsDBNull(dr["存貨"]))
                {
                    tbOutQty.Text = dr["存貨"].ToString();
                }

                if (!IsDBNull(dr["存貨單位值"]))
                {
                    cbOutQtyUnitID.SelectedValue = dr["存貨單位值"];
                }

                if (!IsDBNull(dr["余數"]))
                {
                    tbRemainderQty.Text = dr["余數"].ToString();
                }

                if (!IsDBNull(dr["余數單位值"]))
                {
                    cbRemainderQtyUnitID.SelectedValue = dr["余數單位值"];
                }

                // Columns read without a DBNull check rely on DBNull.ToString returning an empty
                // string, so a null cell empties the field.
                tbBackMaterialPosition.Text = dr["回料區位置"].ToString();
                // Any 結果 text other than "合格" ticks the unqualified box, so exactly one result box
                // is ticked after loading and validation passes for this part.
                cbQualified.Checked = "合格" == dr["結果"].ToString();
                cbUnqualified.Checked = !cbQualified.Checked;
                tbRemarks.Text = dr["Remarks"].ToString();

                // Tab 0 is shown so the loaded times are visible for editing before update is
                // pressed.
                tcFQC.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// datagrid GotFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgData_GotFocus(object sender, EventArgs e)
        {
            // Both grid events highlight the whole current row, so after focus or a cell move the
            // user sees the full row that double-click and delete act on.
            DataGridSelectFullRow(sender);
        }

        /// <summary>
        /// 當前cell更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgData_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridSelectFullRow(sender);
        }

        /// <summary>
        /// 增加首件信息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAppend_Click(object sender, EventArgs e)
        {
            // A loaded order is required; m_nWorkOrderID is above zero only after a records answer
            // has set it.
            if (m_nWorkOrderID > 0)
            {
                // On invalid input, ValidUserEnter has already shown its message and moved focus,
                // and nothing is sent.
                if (ValidUserEnter())
                {
                    string sData = "";
                    FQCArgs fqcArgs = new FQCArgs();

                    // The three save paths differ in this flag: 1 here, 2 in btnUpdate_Click and 3
                    // in btnDelete_Click.
                    fqcArgs.m_nFlag = 1;
                    fqcArgs.m_nWorkOrderID = m_nWorkOrderID;

                    // GetDateTime builds the times from the same trimmed parts that ValidUserEnter
                    // has just accepted.
                    fqcArgs.m_dtStartTime = GetDateTime(
                        tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());

                    fqcArgs.m_dtEndTime = GetDateTime(
                        tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());

                    // Each quantity goes out as a value plus a null flag. Empty text only sets the
                    // flag; otherwise the text is parsed, so "12.5" becomes 12.5m with the flag
                    // false.
                    sData = tbFqcMultipleQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsFqcMultipleQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dFqcMultipleQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsFqcMultipleQtyNull = false;
                    }

                    // A unit is sent whenever one is selected, even when its quantity is empty.
                    // SelectedIndex below zero means no unit was chosen and sets the null flag
                    // instead.
                    if (cbFqcMultipleQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nFqcMultipleQtyUnitID = Convert.ToInt32(cbFqcMultipleQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull = false;
                    }

                    sData = tbFqcRemainderQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsFqcRemainderQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dFqcRemainderQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsFqcRemainderQtyNull = false;
                    }

                    if (cbFqcRemainderQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nFqcRemainderQtyUnitID = Convert.ToInt32(cbFqcRemainderQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull = false;
                    }

                    // The out-of-stock flag travels apart from its quantity. When it is false,
                    // ValidUserEnter does not look at tbOutQty, so whatever text the box holds is
                    // packed as it stands.
                    fqcArgs.m_bIsOutStock = cbIsOutStock.Checked;

                    sData = tbOutQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsOutQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dOutQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsOutQtyNull = false;
                    }

                    if (cbOutQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsOutQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nOutQtyUnitID = Convert.ToInt32(cbOutQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsOutQtyUnitIDNull = false;
                    }

                    sData = tbRemainderQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsRemainderQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dRemainderQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsRemainderQtyNull = false;
                    }

                    if (cbRemainderQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsRemainderQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nRemainderQtyUnitID = Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsRemainderQtyUnitIDNull = false;
                    }

                    fqcArgs.m_sBackMaterialPosition = tbBackMaterialPosition.Text.Trim();
                    // Only cbQualified is sent. Validation has ensured exactly one of the two
                    // boxes is ticked, so false here stands for the unqualified box.
                    fqcArgs.m_bQualified = cbQualified.Checked;

                    fqcArgs.m_sRemarks = tbRemarks.Text.Trim();

                    // The request is asynchronous. Its success answer shows the service message
                    // and reloads the order, which also clears these inputs.
                    Manager.CmdSet.Web_PdaSaveWorkOrderFQC(Handle, fqcArgs);

                    return;
                }
            }
            else
            {
                // This is reached when no order has been loaded, or the last lookup has not
                // answered yet.
                ShowError("請先輸入工作單并查詢！");
            }
        }

        /// <summary>
        /// 删除首件信息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete uses the grid's current row, not the row chosen by double-click, so it works
            // without m_sFQCID.
            DataRow dr = GetDataGridCurrentDataRow(dgData, 0, "序號=");

            if (null != dr)
            {
                string sFQCID = dr["序號"].ToString();

                // Nothing is sent unless the user answers Yes to the question that names the
                // record.
                if (DialogResult.Yes == ShowQuestion("確認", "您要刪除序號為：" + sFQCID + "的數據嗎？"))
                {
                    FQCArgs fqcArgs = new FQCArgs();
                    // Only the flag and the record ID are filled in. Convert.ToInt32 throws if the
                    // 序號 text is not numeric.
                    fqcArgs.m_nFlag = 3;
                    fqcArgs.m_nID = Convert.ToInt32(sFQCID);

                    Manager.CmdSet.Web_PdaSaveWorkOrderFQC(Handle, fqcArgs);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便刪除！");
            }
        }

        /// <summary>
        /// 效验用户的输入
        /// </summary>
        /// <returns></returns>
        public bool ValidUserEnter()
        {
            // The checks run in a fixed order, and each block runs only while bIsValided is still
            // true. Only the first problem found is reported and focused.
            bool bIsValided = true;

            string sData = "";

            DateTime dtStart, dtEnd;
            // Both values start as now, but they are compared only when both time blocks passed
            // and overwrote them with parsed values.
            dtStart = dtEnd = DateTime.Now;

            // The day check gets the year, month and day together. Hour and minute are checked
            // only after the date passes.
            if (ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
            {
                if (ValidHour(tbHourStart.Text.Trim()))
                {
                    if (ValidMinute(tbMinuteStart.Text.Trim()))
                    {
                        dtStart = GetDateTime(
                        tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());
                    }
                    else
                    {
                        bIsValided = false;
                        ShowError("請輸入正確的分鐘！");
                        tbMinuteStart.Focus();
                    }
                }
                else
                {
                    bIsValided = false;
                    ShowError("請輸入正確的小時！");
                    tbHourStart.Focus();
                }
            }
            else
            {
                bIsValided = false;
                ShowError("請輸入正確的首檢開始日期！");
                tbYearStart.Focus();
            }

            if (bIsValided)
            {
                // The end time gets the same nested checks as the start, run only when the start
                // was accepted.
                if (ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
                {
                    if (ValidHour(tbHourEnd.Text.Trim()))
                    {
                        if (ValidMinute(tbMinuteEnd.Text.Trim()))
                        {
                            dtEnd = GetDateTime(
                        tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
                        }
                        else
                        {
                            bIsValided = false;
                            ShowError("請輸入正確的分鐘！");
                            tbMinuteEnd.Focus();
                        }
                    }
                    else
                    {
                        bIsValided = false;
                        ShowError("請輸入正確的小時！");
                        tbHourEnd.Focus();
                    }
                }
                else
                {
                    bIsValided = false;
                    ShowError("請輸入正確的首檢結束日期！");
                    tbYearEnd.Focus();
                }
            }

            if (bIsValided)
            {
                // Equal times fail too: a start of 08:30 and an end of 08:30 on the same day are
                // rejected, while an end of 08:31 passes.
                if (dtEnd > dtStart)
                {
                    // 都有效
                }
                else
                {
                    bIsValided = false;
                    ShowError("完成時間必須大于開始時間！");
                }
            }

            if (bIsValided)
            {
                // An empty whole quantity is allowed here. A filled one must pass ValidDecimal and
                // then needs a unit chosen.
                sData = tbFqcMultipleQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    // 无数据我们认为不需要输入
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        bIsValided = false;
                        ShowError("請輸入正確的整數數量！");
                        tbFqcMultipleQty.Focus();
                        tbFqcMultipleQty.SelectAll();
                    }
                    else
                    {
                        if (cbFqcMultipleQtyUnitID.SelectedIndex < 0)
                        {
                            bIsValided = false;
                            ShowError("請選擇的整數數量單位！");
                            tbFqcMultipleQty.Focus();
                        }
                    }
                }
            }

            if (bIsValided)
            {
                // The roll quantity follows the same rule: it is optional alone, but when filled
                // it needs a valid number and a unit.
                sData = tbFqcRemainderQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        bIsValided = false;
                        ShowError("請輸入正確的散數數量！");
                        tbFqcRemainderQty.Focus();
                        tbFqcRemainderQty.SelectAll();
                    }
                    else
                    {
                        if (cbFqcRemainderQtyUnitID.SelectedIndex < 0)
                        {
                            bIsValided = false;
                            ShowError("請選擇散數數量單位！");
                            tbFqcMultipleQty.Focus();
                        }
                    }
                }
            }

            if (bIsValided)
            {
                // At least one of the two first-page quantities is required. Each alone may be
                // empty, but both empty fails.
                if (string.IsNullOrEmpty(tbFqcMultipleQty.Text.Trim()) && string.IsNullOrEmpty(tbFqcRemainderQty.Text.Trim()))
                {
                    bIsValided = false;
                    ShowError("請最少輸入一個數量！");
                    tbFqcMultipleQty.Focus();
                }
            }

            if (bIsValided)
            {
                // The out-of-stock quantity is required, and must be a valid number with a unit,
                // only while the box is ticked.
                if (cbIsOutStock.Checked)
                {
                    sData = tbOutQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        bIsValided = false;
                        ShowError("請輸入今次出存貨數量！");
                        tbOutQty.Focus();
                    }
                    else
                    {
                        if (!ValidDecimal(sData))
                        {
                            bIsValided = false;
                            ShowError("請輸入正確的今次出存貨數量！");
                            tbOutQty.Focus();
                            tbOutQty.SelectAll();
                        }
                        else
                        {
                            if (cbOutQtyUnitID.SelectedIndex < 0)
                            {
                                bIsValided = false;
                                ShowError("請選擇今次出存貨數量單位！");
                                tbFqcMultipleQty.Focus();
                            }
                        }
                    }
                }
            }

            if (bIsValided)
            {
                // The remainder quantity on the second page is optional; when given, it needs a
                // valid number and a unit.
                sData = tbRemainderQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    // 不是必需输入的
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        bIsValided = false;
                        ShowError("請輸入正確的余數數量！");
                        tbRemainderQty.Focus();
                        tbRemainderQty.SelectAll();
                    }
                    else
                    {
                        if (cbRemainderQtyUnitID.SelectedIndex < 0)
                        {
                            bIsValided = false;
                            ShowError("請選擇余數數量單位！");
                            tbFqcMultipleQty.Focus();
                        }
                    }
                }
            }

            if (bIsValided)
            {
                // Exactly one result box must be ticked. None fails, and both fails with its own
                // message; qualified alone or unqualified alone passes.
                if (cbQualified.Checked || cbUnqualified.Checked)
                {
                    if (cbQualified.Checked && cbUnqualified.Checked)
                    {
                        bIsValided = false;
                        ShowError("不能同時選擇，請選擇是否合格！");
                    }
                }
                else
                {
                    bIsValided = false;
                    ShowError("請選擇是否合格！");
                }
            }

            return bIsValided;
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // An update needs a row picked by double-click, whose ID is in m_sFQCID.
            if (!string.IsNullOrEmpty(m_sFQCID))
            {
                if (ValidUserEnter())
                {
                    string sData = "";
                    FQCArgs fqcArgs = new FQCArgs();

                    // Flag 2 carries the row ID in m_nID as well as the order ID, so the service
                    // receives the record's ID along with the order it belongs to.
                    fqcArgs.m_nFlag = 2;

                    fqcArgs.m_nID = Convert.ToInt32(m_sFQCID);
                    fqcArgs.m_nWorkOrderID = m_nWorkOrderID;

                    fqcArgs.m_dtStartTime = GetDateTime(
                        tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());

                    fqcArgs.m_dtEndTime = GetDateTime(
                        tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());

                    // The fields are packed exactly as in btnAppend_Click, so any change to the
                    // packing has to be made in both places.
                    sData = tbFqcMultipleQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsFqcMultipleQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dFqcMultipleQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsFqcMultipleQtyNull = false;
                    }

                    if (cbFqcMultipleQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nFqcMultipleQtyUnitID = Convert.ToInt32(cbFqcMultipleQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsFqcMultipleQtyUnitIDNull = false;
                    }

                    sData = tbFqcRemainderQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsFqcRemainderQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dFqcRemainderQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsFqcRemainderQtyNull = false;
                    }

                    if (cbFqcRemainderQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nFqcRemainderQtyUnitID = Convert.ToInt32(cbFqcRemainderQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsFqcRemainderQtyUnitIDNull = false;
                    }

                    fqcArgs.m_bIsOutStock = cbIsOutStock.Checked;

                    sData = tbOutQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsOutQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dOutQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsOutQtyNull = false;
                    }

                    if (cbOutQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsOutQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nOutQtyUnitID = Convert.ToInt32(cbOutQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsOutQtyUnitIDNull = false;
                    }

                    sData = tbRemainderQty.Text.Trim();
                    if (string.IsNullOrEmpty(sData))
                    {
                        fqcArgs.m_bIsRemainderQtyNull = true;
                    }
                    else
                    {
                        fqcArgs.m_dRemainderQty = Convert.ToDecimal(sData);
                        fqcArgs.m_bIsRemainderQtyNull = false;
                    }

                    if (cbRemainderQtyUnitID.SelectedIndex < 0)
                    {
                        fqcArgs.m_bIsRemainderQtyUnitIDNull = true;
                    }
                    else
                    {
                        fqcArgs.m_nRemainderQtyUnitID = Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
                        fqcArgs.m_bIsRemainderQtyUnitIDNull = false;
                    }

                    fqcArgs.m_sBackMaterialPosition = tbBackMaterialPosition.Text.Trim();
                    fqcArgs.m_bQualified = cbQualified.Checked;

                    fqcArgs.m_sRemarks = tbRemarks.Text.Trim();

                    Manager.CmdSet.Web_PdaSaveWorkOrderFQC(Handle, fqcArgs);

                    // The edit state is dropped right after sending, before the answer comes back,
                    // so another update needs a fresh double-click.
                    m_sFQCID = "";
                    btnUpdate.Enabled = false;
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以進行修改！");
            }

            // This runs on every path, including a failed check and the no-row error, so the
            // second detail tab is shown; a successful save answer later switches to tab 0.
            tcFQC.SelectedIndex = 1;
        }

        #region register onenter events

        /// <summary>
        /// 整數數量控件按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFqcMultipleQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus forward. An empty whole quantity skips to the roll quantity, a
            // valid one moves to its unit combo, and an invalid one is selected for retyping.
            if (e.KeyChar == 13)
            {
                string sData = tbFqcMultipleQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    tbFqcRemainderQty.Focus();
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        ShowError("請輸入正確的整數數量！");
                        tbFqcMultipleQty.Focus();
                        tbFqcMultipleQty.SelectAll();
                    }
                    else
                    {
                        cbFqcMultipleQtyUnitID.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 散數控件按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFqcRemainderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An empty roll quantity jumps to the out-of-stock box. A valid value moves focus to
            // the unit only when none is chosen; otherwise focus stays where it is.
            if (e.KeyChar == 13)
            {
                string sData = tbFqcRemainderQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    cbIsOutStock.Focus();
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        ShowError("請輸入正確的散數數量！");
                        tbFqcRemainderQty.Focus();
                        tbFqcRemainderQty.SelectAll();
                    }
                    else
                    {
                        if (cbFqcRemainderQtyUnitID.SelectedIndex < 0)
                        {
                            cbFqcRemainderQtyUnitID.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 今次存貨數量按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Here, unlike the first-page quantities, pressing Enter on an empty out-of-stock
            // quantity is reported as an error.
            if (e.KeyChar == 13)
            {
                string sData = tbOutQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    ShowError("請輸入存貨數量！");
                    tbOutQty.Focus();
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        ShowError("請輸入正確的存貨數量！");
                        tbOutQty.Focus();
                        tbOutQty.SelectAll();
                    }
                    else
                    {
                        if (cbOutQtyUnitID.SelectedIndex < 0)
                        {
                            cbOutQtyUnitID.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 余數數量按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRemainderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter on an empty remainder reports an error, although ValidUserEnter
            // accepts an empty remainder when saving.
            if (e.KeyChar == 13)
            {
                string sData = tbRemainderQty.Text.Trim();
                if (string.IsNullOrEmpty(sData))
                {
                    ShowError("請輸入余數數量！");
                    tbRemainderQty.Focus();
                }
                else
                {
                    if (!ValidDecimal(sData))
                    {
                        ShowError("請輸入正確的余數數量！");
                        tbRemainderQty.Focus();
                        tbRemainderQty.SelectAll();
                    }
                    else
                    {
                        if (cbRemainderQtyUnitID.SelectedIndex < 0)
                        {
                            cbRemainderQtyUnitID.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 今次有沒有出存貨事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIsOutStock_CheckStateChanged(object sender, EventArgs e)
        {
            // This fires for user clicks and for code that sets Checked. Ticking enables the
            // quantity and unit and focuses the quantity; unticking clears the quantity and
            // disables both.
            if (cbIsOutStock.Checked)
            {
                tbOutQty.Enabled = true;
                cbOutQtyUnitID.Enabled = true;

                tbOutQty.Focus();
            }
            else
            {
                tbOutQty.Text = "";
                tbOutQty.Enabled = false;
                cbOutQtyUnitID.Enabled = false;
            }
        }

        /// <summary>
        /// 开始时间-年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbYearStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter chain runs from start year to month, day, hour and minute, then through
            // the end parts to the whole quantity; each step stays on its field when the check
            // fails.
            if (e.KeyChar == 13)
            {
                if (ValidYear(tbYearStart.Text.Trim()))
                {
                    tbMonthStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的年份，只能是最近兩年！");
                    tbYearStart.Focus();
                }
            }
        }

        /// <summary>
        /// 开始时间-月份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMonthStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidMonth(tbMonthStart.Text.Trim()))
                {
                    tbDayStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的月份！");
                    tbMonthStart.Focus();
                }
            }
        }

        /// <summary>
        /// 开始时间-日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDayStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The day is checked together with the entered year and month, not on its own.
                if (ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
                {
                    tbHourStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的日期！");
                    tbDayStart.Focus();
                }
            }
        }

        /// <summary>
        /// 开始时间-小时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbHourStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidHour(tbHourStart.Text.Trim()))
                {
                    tbMinuteStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的小時！");
                    tbHourStart.Focus();
                }
            }
        }

        /// <summary>
        /// 开始时间-分钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMinuteStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidMinute(tbMinuteStart.Text.Trim()))
                {
                    // The start minute hands on to the end year, linking the start and end halves
                    // of the chain.
                    tbYearEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    tbMinuteStart.Focus();
                }
            }
        }

        /// <summary>
        /// 结束时间-年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbYearEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidYear(tbYearEnd.Text.Trim()))
                {
                    tbMonthEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的年份，只能是最近兩年！");
                    tbYearEnd.Focus();
                }
            }
        }

        /// <summary>
        /// 结束时间-月份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMonthEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidMonth(tbMonthEnd.Text.Trim()))
                {
                    tbDayEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的月份！");
                    tbMonthEnd.Focus();
                }
            }
        }

        /// <summary>
        /// 结束时间-天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDayEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
                {
                    tbHourEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的日期！");
                    tbDayEnd.Focus();
                }
            }
        }

        /// <summary>
        /// 结束时间-小时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbHourEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidHour(tbHourEnd.Text.Trim()))
                {
                    tbMinuteEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的小時！");
                    tbHourEnd.Focus();
                }
            }
        }

        /// <summary>
        /// 结束时间-分钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMinuteEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (ValidMinute(tbMinuteEnd.Text.Trim()))
                {
                    // The last time field passes focus on to the quantities.
                    tbFqcMultipleQty.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    tbMinuteEnd.Focus();
                }
            }
        }

        #endregion

        /// <summary>
        /// 掃描條碼時觸發事件
        /// </summary>
        /// <param name="sData"></param>
        protected override void ProcessScanData(string sData)
        {
            // Scans are upper-cased, so "starttime" and "STARTTIME" act the same, and scanned
            // positions are stored in upper case.
            string sValue = sData.ToUpper();

            // On tab 0 only the two time command codes have an effect; any other scan there is
            // ignored.
            if (0 == tcFQC.SelectedIndex)
            {
                DateTime dt = DateTime.Now;
                if ("STARTTIME" == sValue)
                {
                    // The minute box's Enabled state gates the whole stamp. All five start parts
                    // get the current time, to the minute.
                    if (tbMinuteStart.Enabled)
                    {
                        tbYearStart.Text = dt.Year.ToString();
                        tbMonthStart.Text = dt.Month.ToString();
                        tbDayStart.Text = dt.Day.ToString();
                        tbHourStart.Text = dt.Hour.ToString();
                        tbMinuteStart.Text = dt.Minute.ToString();
                    }
                }
                else if ("ENDTIME" == sValue)
                {
                    // The end stamp works the same way and fills in the end hour and minute that
                    // ClearControl left blank.
                    if (tbMinuteEnd.Enabled)
                    {
                        tbYearEnd.Text = dt.Year.ToString();
                        tbMonthEnd.Text = dt.Month.ToString();
                        tbDayEnd.Text = dt.Day.ToString();
                        tbHourEnd.Text = dt.Hour.ToString();
                        tbMinuteEnd.Text = dt.Minute.ToString();
                    }
                }
            }
            else if (1 == tcFQC.SelectedIndex)
            {
                // On tab 1, any scan replaces the back material position. Scans on the list tab
                // are ignored.
                tbBackMaterialPosition.Text = sValue;
            }
        }
    }
}
