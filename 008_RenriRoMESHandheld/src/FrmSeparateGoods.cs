/*
 * Records goods-separation entries against a work order on a handheld form. Server calls are sent
 * with this form's handle, and their replies come back through FrmSeparateGoods_OnThreadWebResult,
 * which binds the work-order and unit lists, fills the entry grid and re-enables appending.
 * Append, update and delete all build a SeparateGoodsArgs with flag 1, 2 or 3 and send it through
 * the same save call; each save reply shows the server message and reloads the current work order.
 * Appending needs m_nWorkOrderID set by a successful entry load, and updating needs
 * m_sSeparateGoodsID set by double-clicking a grid row. Scanning STARTTIME or ENDTIME on the entry
 * tab fills the matching time fields with the current time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using RenriRo.MES.Handheld.SystemLayer;
using System.ComponentModel;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// Calls ShowError, ShowPrompt, ShowQuestion, the Valid* checks, GetDateTime and the grid
    /// helpers, none of which is defined in this class.
    /// </summary>
    public class FrmSeparateGoods : FrmBase
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcSeparateGoodsList;
        private System.Windows.Forms.TabPage tpSeparateList;
        private System.Windows.Forms.TabPage tpSeparateGoods;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbQuantityUnitID;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnAppend;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbMinuteEnd;
        private System.Windows.Forms.TextBox tbHourEnd;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbDayEnd;
        private System.Windows.Forms.TextBox tbMonthEnd;
        private System.Windows.Forms.TextBox tbYearEnd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMinuteStart;
        private System.Windows.Forms.TextBox tbHourStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbDayStart;
        private System.Windows.Forms.TextBox tbMonthStart;
        private System.Windows.Forms.TextBox tbYearStart;
        /// <summary>
        /// Key of the grid row picked for editing, taken from its 序號 column as text; empty means no
        /// row is picked, and btnUpdate_Click refuses to run while it is empty.
        /// </summary>
        private string m_sSeparateGoodsID = "";
        /// <summary>
        /// Work order number from the last successful entry load; the save-reply branch passes it
        /// to GetWorkOrder to reload the list.
        /// </summary>
        private string m_sWorkOrderNo = "";
        /// <summary>
        /// Numeric work order ID from the last successful entry load; btnAppend_Click only sends
        /// when it is above zero, and ClearControl and PrepareGetWorkOrder reset it to zero.
        /// </summary>
        private int m_nWorkOrderID = 0;
        /// <summary>
        /// Table bound to dgData by the last entry load; ClearControl empties its rows, not the
        /// reference, so the grid stays bound to it.
        /// </summary>
        private DataTable m_dtSeparateGoods = null;
        private System.ComponentModel.IContainer components = null;

        public FrmSeparateGoods()
        {
            InitializeComponent();

            // Fills the date and time boxes with the current time and disables Append and Update
            // until a work order's entries have loaded.
            ClearControl();
        }

        #region Event Process

        private void FrmSeparateGoods_Load(object sender, System.EventArgs e)
        {
            // Both requests go out at once without waiting; each reply is handled on its own
            // branch of the result handler, so their order does not matter.
            Logic.Manager.CmdSet.Web_PdaGetSeparateGoodsWorkOrder(this.Handle);
            // Asks for the unit list with no compression and an empty filter; the reply fills
            // cbQuantityUnitID.
            Logic.Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "");
        }
        private void FrmSeparateGoods_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The second button, No, is the default, so an accidental confirm keeps the form
                // open.
                if (DialogResult.No == MessageBox.Show("您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // Setting Cancel stops the close, so the Closed handler does not run.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FrmSeparateGoods_Closed(object sender, System.EventArgs e)
        {
            // Resets the wait cursor in case a request was still pending when the form closed.
            Cursor.Current = Cursors.Default;					//把光標改為正常顯示
        }
        /// <summary>
        /// Single entry point for every server reply to requests this form sends. Routing is by
        /// main function (units or handheld) and then by sub function; a failed result of any kind
        /// just shows ReturnMsg.
        /// </summary>
        private void FrmSeparateGoods_OnThreadWebResult(ArgsBase args)
        {
            DataTable dtLocation;

            // Replies carry the handle of the form that sent them, so replies meant for other
            // forms are ignored here.
            if (args.Hwnd == ((int)this.Handle))
            {
                if (args.OperatorResult)
                {
                    if (args.MainOperationFunction == emMainOperationFunction.UnitsManager)
                    {
                        if (args.SubOperationFunction == emSubOperationFunction.GetData)
                        {
                            if (null != args.ReturnData)
                            {
                                // An empty DataSet leaves the unit combo unbound, so
                                // ValidUserEnter later rejects the entry because no unit is
                                // selected.
                                if (args.ReturnData.Tables.Count > 0)
                                { 
                                    cbQuantityUnitID.DataSource = args.ReturnData.Tables[0];
                                    cbQuantityUnitID.DisplayMember = "UnitName";
                                    cbQuantityUnitID.ValueMember = "ID";
                                }
                            }
                        }
                    }
                    else if (args.MainOperationFunction == emMainOperationFunction.HandheldManager)
                    {
                        if (args.SubOperationFunction == emSubOperationFunction.PdaGetSeparateGoodsWorkOrder)
                        {
                            if (null != args.ReturnData)
                            {
                                if (args.ReturnData.Tables.Count > 0)
                                {
                                    dtLocation = (DataTable)args.ReturnData.Tables[0];
                                    cbWorkOrder.DataSource = dtLocation;
                                    cbWorkOrder.DisplayMember = "WorkOrderNo";
                                    // Display and value are both the work order number, because
                                    // the lookup request below takes the number, not an ID.
                                    cbWorkOrder.ValueMember = "WorkOrderNo";                                       
                                    if (dtLocation.Rows.Count > 0)
                                    {
                                        // Loads entries for the first work order in the list at
                                        // once, so the grid is filled without the user picking
                                        // one.
                                        Logic.Manager.CmdSet.Web_PdaGetWorkOrderSeparateGoods(this.Handle,dtLocation.Rows[0]["WorkOrderNo"].ToString());
                                    }
                                }
                            }                                
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderSeparateGoods)
                        {
                            // Binds the reply to dgData and keeps the bound table; the code treats
                            // null as no data, and then leaves the work order fields cleared and
                            // Append disabled.
                            m_dtSeparateGoods = DataGridBindDataTable(dgData, args.ReturnData);
                            if (null != m_dtSeparateGoods)
                            {
                                // The reply's m_sID becomes both the combo text and the stored
                                // work order number, so later reloads use the number the server
                                // returned.
                                cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                                // ValueString is parsed as the numeric work order ID; this is what
                                // enables btnAppend_Click to send.
                                m_nWorkOrderID = Convert.ToInt32(args.ValueString);
                                // Index 1 is the list tab, so the user sees the loaded entries
                                // first.
                                tcSeparateGoodsList.SelectedIndex = 1;
                                btnAppend.Enabled = true;
                            }
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderSeparateGoods)
                        {
                            ShowPrompt(args.ReturnMsg);
                            // Reloads the current work order after any add, update or delete.
                            // GetWorkOrder clears the fields and disables Append until that
                            // reload's reply enables it again.
                            GetWorkOrder(m_sWorkOrderNo);
                        }
                    }
                }
                else
                {
                    this.ShowError(args.ReturnMsg);
                }
            }
        }

        private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter, so a scanned or typed number submitted with Enter starts the
            // lookup like the search button.
            if (e.KeyChar == (char)13)
            {
                PrepareGetWorkOrder();
            }
        }
        private void PrepareGetWorkOrder()
        {
            // Takes the combo's free text, not its selected value, so a number not in the list can
            // still be searched.
            string sWorkOrderNo = cbWorkOrder.Text.Trim();

            // Clears the current work order before validating, so a blank search also leaves
            // Append without a valid work order.
            m_nWorkOrderID = 0;
            m_sWorkOrderNo = "";

            if (String.IsNullOrEmpty(sWorkOrderNo))
            {
                ShowError("請輸入工作單號！");
                cbWorkOrder.Focus();
            }
            else
            {
                GetWorkOrder(sWorkOrderNo);
            }
        }
        private void GetWorkOrder(string sWorkOrder)
        {
            // Clears fields and state before sending, so stale values from the last work order
            // cannot be saved against the new one while the reply is pending.
            ClearControl();
            Logic.Manager.CmdSet.Web_PdaGetWorkOrderSeparateGoods(this.Handle, sWorkOrder);
        }
        /// <summary>
        /// Resets the entry tab for a new record. Start fields take the current time as unpadded
        /// numbers, so 9:05 becomes hour "9" and minute "5".
        /// </summary>
        private void ClearControl()
        {
            if (null != m_dtSeparateGoods)
            {
                // Clear removes rows but keeps the table bound to the grid; on the first call from
                // the constructor the table is still null.
                m_dtSeparateGoods.Clear();
            }

            DateTime dtPerid = DateTime.Now;

            this.tbYearStart.Text = dtPerid.Year.ToString();
            this.tbMonthStart.Text = dtPerid.Month.ToString();
            this.tbDayStart.Text = dtPerid.Day.ToString();
            this.tbHourStart .Text = dtPerid.Hour.ToString();
            this.tbMinuteStart .Text = dtPerid.Minute.ToString();

            this.tbYearEnd.Text = dtPerid.Year.ToString();
            this.tbMonthEnd.Text = dtPerid.Month.ToString();
            this.tbDayEnd.Text = dtPerid.Day.ToString();
            // End hour and minute are left blank, unlike the start fields, so an end time must be
            // typed or set by scanning ENDTIME before saving.
            this.tbHourEnd.Text = ""; ;
            this.tbMinuteEnd .Text = "";
            this.tbQuantity.Text = "";
            this.tbRemarks.Text = "";

            this.btnUpdate.Enabled = false;
            this.btnAppend.Enabled = false;
            this.m_nWorkOrderID = 0;
            // Clears the edit key as well, so Update stays refused until a row is double-clicked
            // again.
            this.m_sWorkOrderNo = this.m_sSeparateGoodsID = "";
        }
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            PrepareGetWorkOrder();
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            // Cleared first so that a double-click without a matching row cannot leave an old key
            // behind.
            m_sSeparateGoodsID = "";
            // Looks up the current grid row using the first column and the 序號= filter prefix; the
            // code treats null as no row found.
            DataRow dr = GetDataGridCurrentDataRow(sender, 0, "序號=");
            if (null != dr)
            {
                this.btnUpdate.Enabled = true;
                m_sSeparateGoodsID = dr["序號"].ToString();
                DateTime dtTemp;
                // A null start or finish time in the row leaves those boxes at their current
                // values instead of clearing them.
                if (!IsDBNull(dr["開始時間"]))
                {
                    dtTemp = (DateTime)dr["開始時間"];
                    this.tbYearStart.Text = dtTemp.Year.ToString();
                    this.tbMonthStart .Text = dtTemp.Month.ToString();
                    this.tbDayStart.Text = dtTemp.Day.ToString();
                    this.tbHourStart.Text = dtTemp.Hour.ToString();
                    this.tbMinuteStart .Text = dtTemp.Minute.ToString();
                }
                if (!IsDBNull(dr["完成時間"]))
                {
                    dtTemp = (DateTime)dr["完成時間"];
                    this.tbYearEnd.Text = dtTemp.Year.ToString();
                    this.tbMonthEnd.Text = dtTemp.Month.ToString();
                    this.tbDayEnd.Text = dtTemp.Day.ToString();
                    this.tbHourEnd.Text = dtTemp.Hour.ToString();
                    this.tbMinuteEnd.Text = dtTemp.Minute.ToString();
                }
                this.tbQuantity.Text = dr["分貨數量"].ToString();
                // Selects the unit by its ID value, matching the ValueMember set when the unit
                // list was bound.
                this.cbQuantityUnitID.SelectedValue = dr["分貨數量單位值"];
                this.tbRemarks.Text = dr["分貨Remarks"].ToString();
                // Index 0 is the entry tab, where the loaded values can now be edited.
                tcSeparateGoodsList.SelectedIndex = 0;
            }
        }
        private void dgData_GotFocus(object sender, System.EventArgs e)
        {
            // Both focus and cell changes highlight the whole row, so the row double-click and
            // delete act on is clear to the user.
            DataGridSelectFullRow(sender);
        }
        private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridSelectFullRow(sender);		
        }
        private void btnAppend_Click(object sender, System.EventArgs e)
        {
            string sTemp;
            SeparateGoodsArgs args;

            // Zero means no work order has been loaded successfully; the ID is only set by the
            // entry-load reply.
            if (m_nWorkOrderID > 0)
            {
                if (ValidUserEnter())
                {
                    sTemp = "";
                    args = new SeparateGoodsArgs();
                    // Flag 1 marks an insert for the shared save call; update uses 2 and delete
                    // uses 3.
                    args.m_nFlag = 1;
                    args.m_nWorkOrderID = m_nWorkOrderID;
                    args.m_dtStartTime = GetDateTime(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim(),
                        this.tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    args.m_dtEndTime = GetDateTime(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim(),
                        this.tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
                    // Repeats the order check ValidUserEnter already did; equal times fail because
                    // the test is strict, so a start and end both at 9:05 are refused.
                    if (args.m_dtEndTime > args.m_dtStartTime)
                    {
                        sTemp = this.tbQuantity.Text.Trim();
                        // Safe to convert here because ValidUserEnter has already required the
                        // text to pass ValidDecimal.
                        args.m_dQuantity = Convert.ToDecimal(sTemp);
                        // ValidUserEnter already required SelectedIndex of zero or more, so a unit
                        // value exists.
                        args.m_nQuantityUnitID = Convert.ToInt32(cbQuantityUnitID.SelectedValue);
                        args.m_sRemarks = this.tbRemarks.Text.Trim();
                        Logic.Manager.CmdSet.Web_PdaSaveWorkOrderSeparateGoods(this.Handle, args);
                        // Clears the edit key at once; the save reply then reloads the list
                        // through the result handler.
                        m_sSeparateGoodsID = "";
                    }
                    else
                    {
                        ShowError("完成時間必須大于開始時間！");
                    }
                }
            }
            else
            {
                ShowError("請先輸入工作單并查詢！");
            }
        }
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            string sTemp;
            SeparateGoodsArgs args;

            if (!string.IsNullOrEmpty(m_sSeparateGoodsID))
            {
                if (ValidUserEnter())
                {
                    sTemp = "";
                    args = new SeparateGoodsArgs();
                    args.m_nFlag = 2;
                    // The key came from the grid's 序號 column as text, so it is parsed back to an
                    // integer for the server.
                    args.m_nID = Convert.ToInt32(m_sSeparateGoodsID);
                    args.m_dtStartTime = GetDateTime(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim(),
                        this.tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    args.m_dtEndTime = GetDateTime(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim(),
                        this.tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
                    if (args.m_dtEndTime > args.m_dtStartTime)
                    {
                        sTemp = this.tbQuantity.Text.Trim();
                        args.m_dQuantity = Convert.ToDecimal(sTemp);
                        args.m_nQuantityUnitID = Convert.ToInt32(cbQuantityUnitID.SelectedValue);
                        args.m_sRemarks = this.tbRemarks.Text.Trim();
                        Logic.Manager.CmdSet.Web_PdaSaveWorkOrderSeparateGoods(this.Handle, args);
                        m_sSeparateGoodsID = "";
                    }
                    else
                    {
                        ShowError("完成時間必須大于開始時間！");
                    }
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以進行修改！");
            }
            // Switches to the list tab every time, even when validation failed or no row was
            // picked.
            tcSeparateGoodsList.SelectedIndex = 1;
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            SeparateGoodsArgs args;
            // Uses the grid's current row without needing a double-click, so delete does not
            // depend on m_sSeparateGoodsID.
            DataRow dr = GetDataGridCurrentDataRow(dgData, 0, "序號=");
            if (null != dr)
            {
                string sDeleteID = dr["序號"].ToString();
                // Only an explicit Yes sends the delete; the confirm text shows the row key so the
                // user can check it.
                if (DialogResult.Yes == ShowQuestion("確認", "您要刪除序號為："+sDeleteID+"的數據嗎？"))
                {
                    // A delete carries only the flag and the row ID; no time, quantity or unit is
                    // set.
                    args = new SeparateGoodsArgs();
                    args.m_nFlag = 3;
                    args.m_nID = Convert.ToInt32(sDeleteID);
                    Logic.Manager.CmdSet.Web_PdaSaveWorkOrderSeparateGoods(this.Handle, args);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便刪除！");
            }
        }

        /// <summary>
        /// Checks fields in a fixed order and stops at the first failure, showing one message and
        /// focusing the field at fault. The order is start date and time, end date and time, their
        /// order, quantity, then unit.
        /// </summary>
        public bool ValidUserEnter()
        {
            bool bRet = true;
            DateTime dtStart, dtEnd;
            string sQuantity;

            // Both dates need a starting value for the compiler; they are only compared when bRet
            // is still true, which means both were parsed.
            dtStart = dtEnd = DateTime.Now;

            // ValidDay takes year and month too, so day limits can depend on the month.
            if (ValidDay(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim()))
            {
                if (ValidHour(this.tbHourStart.Text.Trim()))
                {
                    if (ValidMinute(this.tbMinuteStart.Text.Trim()))
                    {
                        dtStart = GetDateTime(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim(),
                            this.tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    }
                    else
                    {
                        bRet = false;
                        ShowError("請輸入正確的分鐘！");
                        tbMinuteStart.Focus();
                    }					
                }
                else
                {
                    bRet = false;
                    ShowError("請輸入正確的小時！");
                    tbHourStart.Focus();					
                }
            }
            else
            {
                bRet = false;
                ShowError("請輸入正確的開始日期！");
                tbYearStart.Focus();
            }

            // The end time is only checked after the start passed, so only one error message is
            // ever shown.
            if (bRet)
            {
                if (ValidDay(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim()))
                {
                    if (ValidHour(this.tbHourEnd.Text.Trim()))
                    {
                        if (ValidMinute(this.tbMinuteEnd.Text.Trim()))
                        {
                            dtEnd = GetDateTime(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim(),
                                this.tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
                        }
                        else
                        {
                            bRet = false;
                            ShowError("請輸入正確的分鐘！");
                            tbMinuteEnd.Focus();
                        }					
                    }
                    else
                    {
                        bRet = false;
                        ShowError("請輸入正確的小時！");
                        tbHourEnd.Focus();					
                    }
                }
                else
                {
                    bRet = false;
                    ShowError("請輸入正確的結束日期！");
                    tbYearEnd.Focus();
                }
            }

            if (bRet)
            {
                // Strictly later is required; an end equal to the start fails with the same
                // message the buttons use.
                if (dtEnd > dtStart)
                {

                }
                else
                {
                    bRet = false;
                    ShowError("完成時間必須大于開始時間！");
                }
            }

            if (bRet)
            { 
                sQuantity = this.tbQuantity.Text.Trim();
                // Blank input gets its own message, separate from text that is not a valid number.
                if (string.IsNullOrEmpty(sQuantity))
                {
                    bRet = false;
                    ShowError("請輸入數量！");
                    this.tbQuantity.Focus();
                }
                else
                {
                    if (!ValidDecimal(sQuantity))
                    {
                        bRet = false;
                        ShowError("請輸入正確的數量！");
                        this.tbQuantity.Focus();
                        // Selects the bad text so the next keystroke replaces it.
                        tbQuantity.SelectAll();
                    }
                }
            }

            if (bRet)
            {
                // Fails when the unit list never loaded or nothing is selected.
                if (cbQuantityUnitID.SelectedIndex < 0)
                {
                    bRet = false;
                    ShowError("請選擇數量單位！");
                    cbQuantityUnitID.Focus();
                }
            }

            return bRet;
        }
        /// <summary>
        /// On Enter, checks the quantity the same way ValidUserEnter does and, if valid, moves on
        /// to the unit combo.
        /// </summary>
        private void tbQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string sQuantity;
            if (e.KeyChar == (char)13)
            {
                sQuantity = this.tbQuantity.Text.Trim();
                if (string.IsNullOrEmpty(sQuantity))
                {
                    ShowError("請輸入數量！");
                    this.tbQuantity.Focus();
                }
                else
                {
                    if (!ValidDecimal(sQuantity))
                    {
                        ShowError("請輸入正確的數量！");
                        this.tbQuantity.Focus();
                        tbQuantity.SelectAll();
                    }
                    else
                    { 
                        cbQuantityUnitID.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Each Enter handler below checks its own box and moves focus to the next one, in the
        /// order start year, month, day, hour, minute, then end year through minute and quantity.
        /// On failure, focus stays on the same box.
        /// </summary>
        private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidYear(this.tbYearStart.Text.Trim()))
                {
                    this.tbMonthStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的年份，只能是最近兩年！");
                    this.tbYearStart.Focus();
                }
            }
        }

        private void tbMonthStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidMonth(this.tbMonthStart.Text.Trim()))
                {
                    this.tbDayStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的月份！");
                    this.tbMonthStart.Focus();
                }
            }
        }

        private void tbDayStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // The day check uses the current year and month boxes, so changing the month after
                // the day is not rechecked here.
                if (ValidDay(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim()))
                {
                    this.tbHourStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的日期！");
                    this.tbDayStart.Focus();
                }
            }
        }

        private void tbHourStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidHour(this.tbHourStart.Text.Trim()))
                {
                    this.tbMinuteStart.Focus();
                }
                else
                {
                    ShowError("請輸入正確的小時！");
                    this.tbHourStart.Focus();
                }
            }
        }

        private void tbMinuteStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidMinute(this.tbMinuteStart.Text.Trim()))
                {
                    // The last start field hands focus to the end year, joining the start and end
                    // chains.
                    this.tbYearEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    this.tbMinuteStart.Focus();
                }
            }
        }

        private void tbYearEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidYear(this.tbYearEnd.Text.Trim()))
                {
                    this.tbMonthEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的年份，只能是最近兩年！");
                    this.tbYearEnd.Focus();
                }
            }
        }

        private void tbMonthEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidMonth(this.tbMonthEnd.Text.Trim()))
                {
                    this.tbDayEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的月份！");
                    this.tbMonthEnd.Focus();
                }
            }
        }

        private void tbDayEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidDay(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim()))
                {
                    this.tbHourEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的日期！");
                    this.tbDayEnd.Focus();
                }
            }
        }

        private void tbHourEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidHour(this.tbHourEnd.Text.Trim()))
                {
                    this.tbMinuteEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的小時！");
                    this.tbHourEnd.Focus();
                }
            }
        }

        private void tbMinuteEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (ValidMinute(this.tbMinuteEnd.Text.Trim()))
                {
                    // The end chain finishes at quantity, whose own Enter handler moves on to the
                    // unit combo.
                    this.tbQuantity.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    this.tbMinuteEnd.Focus();
                }
            }
        }

        /// <summary>
        /// Handles scanner input. Only tab 0, the entry tab, reacts, and the compare ignores case,
        /// so "endtime" also matches.
        /// </summary>
        protected override void ProcessScanData(string sData)
        {
            // Scans made while the list tab is shown are ignored.
            if (0 == tcSeparateGoodsList.SelectedIndex)
            {
                string sUpperData;
                sUpperData = sData.ToUpper();
                DateTime dtCurrent = DateTime.Now;

                if ("STARTTIME" == sUpperData)
                {
                    // Fills all five start fields only when the minute box is enabled, so
                    // disabling that box blocks setting the start time by scan.
                    if (this.tbMinuteStart.Enabled)
                    {
                        this.tbYearStart.Text = dtCurrent.Year.ToString();
                        this.tbMonthStart.Text = dtCurrent.Month.ToString();
                        this.tbDayStart.Text = dtCurrent.Day.ToString();
                        this.tbHourStart.Text = dtCurrent.Hour.ToString();
                        this.tbMinuteStart.Text = dtCurrent.Minute.ToString();
                    }
                }
                else if ("ENDTIME" == sUpperData)
                {
                    // Scanning ENDTIME fills the end hour and minute that ClearControl left blank.
                    if (this.tbMinuteEnd.Enabled)
                    {                        
                        this.tbYearEnd.Text = dtCurrent.Year.ToString();
                        this.tbMonthEnd.Text = dtCurrent.Month.ToString();
                        this.tbDayEnd.Text = dtCurrent.Day.ToString();
                        this.tbHourEnd.Text = dtCurrent.Hour.ToString();
                        this.tbMinuteEnd.Text = dtCurrent.Minute.ToString();
                    }
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only on an explicit dispose, not during finalization,
            // then lets the base class release its own resources.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeparateGoods));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAppend = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcSeparateGoodsList = new System.Windows.Forms.TabControl();
            this.tpSeparateGoods = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbMinuteEnd = new System.Windows.Forms.TextBox();
            this.tbHourEnd = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbDayEnd = new System.Windows.Forms.TextBox();
            this.tbMonthEnd = new System.Windows.Forms.TextBox();
            this.tbYearEnd = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMinuteStart = new System.Windows.Forms.TextBox();
            this.tbHourStart = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDayStart = new System.Windows.Forms.TextBox();
            this.tbMonthStart = new System.Windows.Forms.TextBox();
            this.tbYearStart = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbQuantityUnitID = new System.Windows.Forms.ComboBox();
            this.tpSeparateList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcSeparateGoodsList.SuspendLayout();
            this.tpSeparateGoods.SuspendLayout();
            this.tpSeparateList.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnAppend);
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 244);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 25);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 20);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAppend
            // 
            this.btnAppend.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnAppend.Location = new System.Drawing.Point(4, 3);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(60, 20);
            this.btnAppend.TabIndex = 162;
            this.btnAppend.Text = "增加";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnUpdate.Location = new System.Drawing.Point(89, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 20);
            this.btnUpdate.TabIndex = 171;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 20);
            this.label1.Text = "工作單號";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.panel1.Controls.Add(this.cbWorkOrder);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 27);
            // 
            // cbWorkOrder
            // 
            this.cbWorkOrder.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbWorkOrder.Location = new System.Drawing.Point(74, 2);
            this.cbWorkOrder.Name = "cbWorkOrder";
            this.cbWorkOrder.Size = new System.Drawing.Size(135, 23);
            this.cbWorkOrder.TabIndex = 148;
            this.cbWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWorkOrder_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnSearch.Location = new System.Drawing.Point(209, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "...";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tcSeparateGoodsList
            // 
            this.tcSeparateGoodsList.Controls.Add(this.tpSeparateGoods);
            this.tcSeparateGoodsList.Controls.Add(this.tpSeparateList);
            this.tcSeparateGoodsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSeparateGoodsList.Location = new System.Drawing.Point(0, 27);
            this.tcSeparateGoodsList.Name = "tcSeparateGoodsList";
            this.tcSeparateGoodsList.SelectedIndex = 0;
            this.tcSeparateGoodsList.Size = new System.Drawing.Size(238, 217);
            this.tcSeparateGoodsList.TabIndex = 3;
            // 
            // tpSeparateGoods
            // 
            this.tpSeparateGoods.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tpSeparateGoods.Controls.Add(this.label12);
            this.tpSeparateGoods.Controls.Add(this.label13);
            this.tpSeparateGoods.Controls.Add(this.tbMinuteEnd);
            this.tpSeparateGoods.Controls.Add(this.tbHourEnd);
            this.tpSeparateGoods.Controls.Add(this.label14);
            this.tpSeparateGoods.Controls.Add(this.label15);
            this.tpSeparateGoods.Controls.Add(this.label16);
            this.tpSeparateGoods.Controls.Add(this.tbDayEnd);
            this.tpSeparateGoods.Controls.Add(this.tbMonthEnd);
            this.tpSeparateGoods.Controls.Add(this.tbYearEnd);
            this.tpSeparateGoods.Controls.Add(this.label10);
            this.tpSeparateGoods.Controls.Add(this.label11);
            this.tpSeparateGoods.Controls.Add(this.tbMinuteStart);
            this.tpSeparateGoods.Controls.Add(this.tbHourStart);
            this.tpSeparateGoods.Controls.Add(this.label2);
            this.tpSeparateGoods.Controls.Add(this.label5);
            this.tpSeparateGoods.Controls.Add(this.label4);
            this.tpSeparateGoods.Controls.Add(this.tbDayStart);
            this.tpSeparateGoods.Controls.Add(this.tbMonthStart);
            this.tpSeparateGoods.Controls.Add(this.tbYearStart);
            this.tpSeparateGoods.Controls.Add(this.label9);
            this.tpSeparateGoods.Controls.Add(this.label8);
            this.tpSeparateGoods.Controls.Add(this.tbRemarks);
            this.tpSeparateGoods.Controls.Add(this.label7);
            this.tpSeparateGoods.Controls.Add(this.tbQuantity);
            this.tpSeparateGoods.Controls.Add(this.label6);
            this.tpSeparateGoods.Controls.Add(this.cbQuantityUnitID);
            this.tpSeparateGoods.Location = new System.Drawing.Point(4, 25);
            this.tpSeparateGoods.Name = "tpSeparateGoods";
            this.tpSeparateGoods.Size = new System.Drawing.Size(230, 188);
            this.tpSeparateGoods.Text = "分貨";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(209, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 20);
            this.label12.Text = "分";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(157, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 20);
            this.label13.Text = "時";
            // 
            // tbMinuteEnd
            // 
            this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteEnd.Location = new System.Drawing.Point(179, 88);
            this.tbMinuteEnd.Name = "tbMinuteEnd";
            this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteEnd.TabIndex = 254;
            this.tbMinuteEnd.Text = "20";
            this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
            // 
            // tbHourEnd
            // 
            this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourEnd.Location = new System.Drawing.Point(129, 88);
            this.tbHourEnd.Name = "tbHourEnd";
            this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
            this.tbHourEnd.TabIndex = 253;
            this.tbHourEnd.Text = "01";
            this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(209, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 20);
            this.label14.Text = "日";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(157, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 20);
            this.label15.Text = "月";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(107, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 20);
            this.label16.Text = "年";
            // 
            // tbDayEnd
            // 
            this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayEnd.Location = new System.Drawing.Point(179, 60);
            this.tbDayEnd.Name = "tbDayEnd";
            this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
            this.tbDayEnd.TabIndex = 252;
            this.tbDayEnd.Text = "20";
            this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
            // 
            // tbMonthEnd
            // 
            this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthEnd.Location = new System.Drawing.Point(129, 60);
            this.tbMonthEnd.Name = "tbMonthEnd";
            this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMonthEnd.TabIndex = 251;
            this.tbMonthEnd.Text = "01";
            this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
            // 
            // tbYearEnd
            // 
            this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearEnd.Location = new System.Drawing.Point(67, 60);
            this.tbYearEnd.Name = "tbYearEnd";
            this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
            this.tbYearEnd.TabIndex = 250;
            this.tbYearEnd.Text = "2018";
            this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(209, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 20);
            this.label10.Text = "分";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(157, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 20);
            this.label11.Text = "時";
            // 
            // tbMinuteStart
            // 
            this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteStart.Location = new System.Drawing.Point(179, 31);
            this.tbMinuteStart.Name = "tbMinuteStart";
            this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteStart.TabIndex = 249;
            this.tbMinuteStart.Text = "20";
            this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
            // 
            // tbHourStart
            // 
            this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourStart.Location = new System.Drawing.Point(129, 31);
            this.tbHourStart.Name = "tbHourStart";
            this.tbHourStart.Size = new System.Drawing.Size(26, 23);
            this.tbHourStart.TabIndex = 248;
            this.tbHourStart.Text = "01";
            this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(209, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 20);
            this.label2.Text = "日";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(157, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 20);
            this.label5.Text = "月";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(107, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 20);
            this.label4.Text = "年";
            // 
            // tbDayStart
            // 
            this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayStart.Location = new System.Drawing.Point(179, 3);
            this.tbDayStart.Name = "tbDayStart";
            this.tbDayStart.Size = new System.Drawing.Size(26, 23);
            this.tbDayStart.TabIndex = 247;
            this.tbDayStart.Text = "20";
            this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
            // 
            // tbMonthStart
            // 
            this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthStart.Location = new System.Drawing.Point(129, 3);
            this.tbMonthStart.Name = "tbMonthStart";
            this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
            this.tbMonthStart.TabIndex = 246;
            this.tbMonthStart.Text = "01";
            this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
            // 
            // tbYearStart
            // 
            this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearStart.Location = new System.Drawing.Point(67, 3);
            this.tbYearStart.Name = "tbYearStart";
            this.tbYearStart.Size = new System.Drawing.Size(39, 23);
            this.tbYearStart.TabIndex = 245;
            this.tbYearStart.Text = "2018";
            this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(-2, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.Text = "結束時間";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-2, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 20);
            this.label8.Text = "開始時間";
            // 
            // tbRemarks
            // 
            this.tbRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbRemarks.Location = new System.Drawing.Point(68, 146);
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Size = new System.Drawing.Size(159, 23);
            this.tbRemarks.TabIndex = 155;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-2, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 20);
            this.label7.Text = "分貨備注";
            // 
            // tbQuantity
            // 
            this.tbQuantity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.tbQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbQuantity.Location = new System.Drawing.Point(68, 117);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(72, 23);
            this.tbQuantity.TabIndex = 152;
            this.tbQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbQuantity_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-2, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 20);
            this.label6.Text = "分貨數量";
            // 
            // cbQuantityUnitID
            // 
            this.cbQuantityUnitID.Location = new System.Drawing.Point(139, 117);
            this.cbQuantityUnitID.Name = "cbQuantityUnitID";
            this.cbQuantityUnitID.Size = new System.Drawing.Size(72, 23);
            this.cbQuantityUnitID.TabIndex = 149;
            // 
            // tpSeparateList
            // 
            this.tpSeparateList.Controls.Add(this.dgData);
            this.tpSeparateList.Controls.Add(this.panel3);
            this.tpSeparateList.Location = new System.Drawing.Point(4, 25);
            this.tpSeparateList.Name = "tpSeparateList";
            this.tpSeparateList.Size = new System.Drawing.Size(230, 188);
            this.tpSeparateList.Text = "列表";
            // 
            // dgData
            // 
            this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.dgData.Location = new System.Drawing.Point(0, 25);
            this.dgData.Name = "dgData";
            this.dgData.Size = new System.Drawing.Size(230, 163);
            this.dgData.TabIndex = 7;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(230, 25);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnDelete.Location = new System.Drawing.Point(167, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "刪除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmSeparateGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcSeparateGoodsList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSeparateGoods";
            this.Text = "分貨記錄";
            this.Closed += new System.EventHandler(this.FrmSeparateGoods_Closed);
            this.Load += new System.EventHandler(this.FrmSeparateGoods_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmSeparateGoods_OnThreadWebResult);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSeparateGoods_Closing);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tcSeparateGoodsList.ResumeLayout(false);
            this.tpSeparateGoods.ResumeLayout(false);
            this.tpSeparateList.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
