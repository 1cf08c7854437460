/*
 * Runs the handheld QC inspection screen: the user picks a work order, reviews its process rows in
 * a grid, fills in first-inspection times, sample quantity, unit, result and remarks for one row,
 * and submits them. Every server call goes through Logic.Manager.CmdSet with this form's handle,
 * and each reply comes back through FrmQC_OnThreadWebResult, which then updates the controls.
 * m_sQCID links the grid double-click to the save button. m_sWorkOrderNo lets a successful save
 * reload the same work order. Enter-key handlers validate each field and move focus to the next
 * one, and ProcessScanData lets a scanned keyword stamp the current time.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using CECommon;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using RenriRo.MES.Handheld.CE_Common;


namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// QC管理：檢驗作業。
    /// </summary>
    public class FrmQC : RenriRo.MES.Handheld.FrmBase
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TabControl tcQC;
        private System.Windows.Forms.TabPage tpMaterialList;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.TabPage tpMaterialDetail;
        private System.Windows.Forms.TextBox tbYearStart;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbQuantityUnitID;
        private System.Windows.Forms.CheckBox cbQualified;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.TabPage tpMaterialDetailB;
        private System.Windows.Forms.TextBox tbDayStart;
        private System.Windows.Forms.TextBox tbMonthStart;
        private System.Windows.Forms.TextBox tbProductionRemarks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbQCRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMinuteStart;
        private System.Windows.Forms.TextBox tbHourStart;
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
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox cbUnqualified;

        /// <summary>
        /// Serial of the grid row being edited, set by dgData_DoubleClick; empty means no row is
        /// selected, and btnSave_Click refuses to submit in that case.
        /// </summary>
        private string m_sQCID = "";
        /// <summary>
        /// Work order number taken from the detail reply (args.m_sID); after a save it is passed to
        /// GetWorkOrder so the same order reloads.
        /// </summary>
        private string m_sWorkOrderNo = "";
        /// <summary>
        /// Work order ID parsed from the detail reply's ValueString; ClearControl and
        /// PrepareGetWorkOrder reset it to 0.
        /// </summary>
        private int m_nWorkOrderID = 0;

        /// <summary>
        /// Table bound to dgData by the detail reply; null until the first successful bind, and
        /// emptied by ClearControl.
        /// </summary>
        private System.Data.DataTable m_dtQC = null;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FrmQC()
        {
            // The controls must exist before ClearControl writes to them.
            InitializeComponent();
            // Save stays disabled until a row that is not yet finished is double-clicked.
            this.btnSave.Enabled = false;
            ClearControl();
		}

        /// <summary>
        /// Sends two requests: the work orders open for QC confirmation, and the unit list. Neither
        /// returns data here; both replies are handled in FrmQC_OnThreadWebResult.
        /// </summary>
        private void FrmQC_Load(object sender, System.EventArgs e)
        {
            //獲取所有可提交檢驗的工作單號。
            Logic.Manager.CmdSet.Web_PdaGetQCConfirmWorkOrder(this.Handle);
            //獲取數量單位。
            Logic.Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "");
        }

        private void FrmQC_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
			{                
				// Button2 makes No the default, so an accidental Enter keeps the form open.
				if (System.Windows.Forms.MessageBox.Show("您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					// Setting Cancel stops the close when the user answers No.
					e.Cancel = true;
					return;
				}
			}
			catch (Exception ex)
			{
				// If showing the dialog throws, the message is displayed and the close is not
				// cancelled.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
        }

        private void FrmQC_Closed(object sender, System.EventArgs e)
        {
            // Restores the normal cursor in case a pending request left a wait cursor showing.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 各種業務的響應方法.
        /// </summary>
        private void FrmQC_OnThreadWebResult(ArgsBase args)
        {
            // Replies carry the window handle of the requester, so results meant for another form
            // are ignored here.
            if (args.Hwnd == ((System.IntPtr)this.Handle).ToInt32())
            {
                // A failed operation only shows its message; none of the branches below run, so
                // the controls keep their previous state.
                if (args.OperatorResult == false)
                {
                    //處理錯誤訊息。
                    ShowError(args.ReturnMsg);
                    return;
                }

                // The outer branch chooses by main function and the inner branch by sub-function;
                // any other combination is ignored.
                if (args.MainOperationFunction == emMainOperationFunction.UnitsManager)
                {
                    if (args.SubOperationFunction == emSubOperationFunction.GetData)
                    {
                        if (args.ReturnData != null)
                        {
                            if (args.ReturnData.Tables.Count > 0)
                            {
                                // The combo box shows UnitName and stores ID, so SelectedValue is
                                // a unit ID that btnSave_Click converts to an int.
                                this.cbQuantityUnitID.DataSource = args.ReturnData.Tables[0];
                                this.cbQuantityUnitID.DisplayMember = "UnitName";
                                this.cbQuantityUnitID.ValueMember = "ID";
                                // Preselects the unit whose ID is 11 as the default for new
                                // entries.
                                this.cbQuantityUnitID.SelectedValue = 11;
                            }
                        }
                    }
                }
                else if (args.MainOperationFunction == emMainOperationFunction.HandheldManager)
                {
                    if (args.SubOperationFunction == emSubOperationFunction.PdaGetQCConfirmWorkOrder)
                    {
                        if (args.ReturnData != null)
                        {
                            if (args.ReturnData.Tables.Count > 0)
                            {
                                System.Data.DataTable dt = args.ReturnData.Tables[0];
                                // Both the display and value members are the work order number,
                                // because later requests key on the number and not on an ID.
                                this.cbWorkOrder.DataSource = dt;
                                this.cbWorkOrder.DisplayMember = "WorkOrderNo";
                                this.cbWorkOrder.ValueMember = "WorkOrderNo";

                                //如果有記錄同時選擇第一條記錄。
                                if (dt.Rows.Count > 0)
                                {
                                    // Loads the details of the first work order straight away, so
                                    // the grid is filled without the user having to press Enter or
                                    // search.
                                    Logic.Manager.CmdSet.Web_PdaGetWorkOrderQCConfirm(this.Handle, dt.Rows[0]["WorkOrderNo"].ToString());
                                }
                            }
                        }
                    }
                    else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderQCConfirm)
                    {
                        // Binds the reply to the grid; a null result means nothing was bound, and
                        // the form is left unchanged.
                        this.m_dtQC = DataGridBindDataTable(this.dgData, args.ReturnData);
                        if (this.m_dtQC != null)
                        {
                            // Chained assignment: the combo text and m_sWorkOrderNo both take the
                            // number echoed back by the reply. This restores m_sWorkOrderNo after
                            // ClearControl blanked it.
                            this.cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                            this.m_nWorkOrderID = Convert.ToInt32(args.ValueString);
                    
                            // Index 2 is the list tab (tpMaterialList), the third page added in
                            // InitializeComponent, so the user lands on the grid of process rows.
                            this.tcQC.SelectedIndex = 2;

                            //未選擇工序前不允許提交。
                            this.btnSave.Enabled = false;
                        }

                    }
                    else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderQCConfirm)
                    {
                        // After a save, the server message is shown and the order is fetched
                        // again, so the grid reflects the saved values and Save is disabled until
                        // a row is picked again.
                        ShowPrompt(args.ReturnMsg);
                        
                        //重新獲取明細數據。
                        this.GetWorkOrder(this.m_sWorkOrderNo);
                    }
                }
            }
        }

        
        /// <summary>
        /// 按下回車鍵時獲取指定的工作單。
        /// </summary>
        private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers the lookup; other keys type normally into the combo box.
            if (e.KeyChar == '\r')
            {
                PrepareGetWorkOrder();
            }
        }

        //獲取指定工作單操作前處理。
        private void PrepareGetWorkOrder()
        { 
            // Trimmed text, so input made only of spaces counts as empty.
            string sTemp = this.cbWorkOrder.Text.Trim();
            // The old order's number and ID are cleared before validation, so a rejected entry
            // does not leave stale values behind.
            this.m_nWorkOrderID = 0;
            this.m_sWorkOrderNo = "";

            if (string.IsNullOrEmpty(sTemp))
            {
                ShowError("請輸入工作單號！");
                this.cbWorkOrder.Focus();
                return;
            }
            
            // GetWorkOrder clears the form first and then sends the request; the grid fills when
            // the reply arrives.
            GetWorkOrder(sTemp);
        }

        //獲取指定工作單。
        private void GetWorkOrder(string sWorkOrder)
        {
            //清空相關內容。
            ClearControl();

            // The number is passed as an argument because ClearControl has just reset
            // m_sWorkOrderNo; the reply restores it.
            Logic.Manager.CmdSet.Web_PdaGetWorkOrderQCConfirm(this.Handle, sWorkOrder);
        }

        //清空新增相關內容。
        private void ClearControl()
        {
            // On the first call, from the constructor, no table has been bound yet.
            if (this.m_dtQC != null)
            {
                // Clear empties the rows of the bound table, which also empties the grid.
                this.m_dtQC.Clear();
            }

            this.lblSerial.Text = "生產工序";
            // A single snapshot of the clock, so year, month, day, hour and minute all come from
            // the same instant even if a minute boundary passes during the assignments.
            DateTime dtNow = System.DateTime.Now;
            this.tbYearStart.Text = dtNow.Year.ToString();
            this.tbMonthStart.Text = dtNow.Month.ToString();
            this.tbDayStart.Text = dtNow.Day.ToString();
            this.tbHourStart.Text = dtNow.Hour.ToString();
            this.tbMinuteStart.Text = dtNow.Minute.ToString();

            this.tbYearEnd.Text = dtNow.Year.ToString();
            this.tbMonthEnd.Text = dtNow.Month.ToString();
            this.tbDayEnd.Text = dtNow.Day.ToString();
            // End hour and minute are left blank rather than defaulted to now, so the end time has
            // to be entered by hand or scanned.
            this.tbHourEnd.Text = "";
            this.tbMinuteEnd.Text = "";

            this.tbQuantity.Text = "";
            this.cbQualified.Checked = false;
            this.cbUnqualified.Checked = false;
            this.tbProductionRemarks.Text = "";
            this.tbQCRemarks.Text = "";

            this.m_nWorkOrderID = 0;
            // Clearing m_sQCID forces a new row selection before Save will submit.
            this.m_sWorkOrderNo = this.m_sQCID = "";
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            PrepareGetWorkOrder();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // An empty m_sQCID means no row has been double-clicked since the last load or save.
            if (string.IsNullOrEmpty(this.m_sQCID) == false)
            {
                if (this.ValidUserEnter())
                {
                    string sCheck = "";
                    ProductionArgs args = new ProductionArgs();
                    // The serial is a string read from the grid row; Convert.ToInt32 throws if it
                    // is not numeric.
                    args.m_nID = System.Convert.ToInt32(this.m_sQCID);
                    // Both null flags are set to false because ValidUserEnter has already required
                    // full start and end times.
                    args.m_bIsInspectStartTimeNull = false;
                    args.m_bIsInspectEndTimeNull = false;
                    args.m_dtInspectStartTime = this.GetDateTime(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim(), this.tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    args.m_dtInspectEndTime = this.GetDateTime(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim(), this.tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
                 
                    sCheck = this.tbQuantity.Text.Trim();
                    // Safe to convert here because ValidUserEnter has already rejected empty or
                    // non-decimal quantity text.
                    args.m_dSimpleQty = System.Convert.ToDecimal(sCheck);
                    args.m_bIsSimpleQtyNull = false;

                    // ValidUserEnter guarantees SelectedIndex >= 0, so SelectedValue holds a unit
                    // ID from the bound table.
                    sCheck = this.cbQuantityUnitID.SelectedValue.ToString();
                    args.m_nSimpleQtyUnitID = Convert.ToInt32(sCheck);
                    args.m_bIsSimpleQtyUnitIDNull = false;

                    // Only the Qualified box is sent. Validation requires exactly one box checked,
                    // so 0 means the Unqualified box was chosen.
                    args.m_nQualified = this.cbQualified.Checked ? 1 : 0;
                    args.m_sInspectRemarks = this.tbQCRemarks.Text.Trim();

                    Logic.Manager.CmdSet.Web_PdaSaveWorkOrderQCConfirm(this.Handle, args);
                    //提交保存後清空 this.m_sQCID
                    this.m_sQCID = "";
                }
            }
            else
            {
                // Reached when no row has been chosen, or when the previous submit has already
                // cleared the selection.
                ShowError("請先選擇一條記錄以進行修改！");
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// QC生產工序列表Click，獲取到QCID。
        /// </summary>
        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            // Reset first so that, if no current row can be read, Save remains blocked.
            this.m_sQCID = "";
            // The helper returns the grid's current row, or null when it cannot resolve one.
            System.Data.DataRow row = GetDataGridCurrentDataRow(sender, 0, "序號=");
            if (row != null)
            {
                this.m_sQCID = row["序號"].ToString();
                this.lblSerial.Text = "生產工序 " + row["生產工序"].ToString();
                // Defaults to now when the row has no start time, so the fields always hold a
                // complete date.
                System.DateTime dtTemp = System.DateTime.Now;
                if (!IsDBNull(row["首檢開始時間"]))
                {
                    dtTemp = (System.DateTime)row["首檢開始時間"];
                }
                //首檢開始時間賦初值。
                this.tbYearStart.Text = dtTemp.Year.ToString();
                this.tbMonthStart.Text = dtTemp.Month.ToString();
                this.tbDayStart.Text = dtTemp.Day.ToString();
                this.tbHourStart.Text = dtTemp.Hour.ToString();
                this.tbMinuteStart.Text = dtTemp.Minute.ToString();

                // When the row has no end time, year, month and day are copied from the start
                // time, or from now, and hour and minute are left blank. Example: start 2 May
                // 08:15 with no end gives end date 2 May with blank hour and minute.
                if (!IsDBNull(row["首檢結束時間"]))
                {
                    //首檢結束時間賦初值。
                    dtTemp = (System.DateTime)row["首檢結束時間"];
                    this.tbYearEnd.Text = dtTemp.Year.ToString();
                    this.tbMonthEnd.Text = dtTemp.Month.ToString();
                    this.tbDayEnd.Text = dtTemp.Day.ToString();
                    this.tbHourEnd.Text = dtTemp.Hour.ToString();
                    this.tbMinuteEnd.Text = dtTemp.Minute.ToString();
                }
                else
                {
                    this.tbYearEnd.Text = dtTemp.Year.ToString();
                    this.tbMonthEnd.Text = dtTemp.Month.ToString();
                    this.tbDayEnd.Text = dtTemp.Day.ToString();
                    this.tbHourEnd.Text = "";
                    this.tbMinuteEnd.Text = "";
                }

                // DBNull converts to an empty string, so validation will ask for a quantity.
                this.tbQuantity.Text = row["樣品數量"].ToString();
                if (!IsDBNull(row["樣品數量單位值"]))
                {
                    //獲取是當前單位是否在下拉列表中。
                    this.cbQuantityUnitID.SelectedValue = Convert.ToInt32(row["樣品數量單位值"]);
                }
                // Exact text match: the result "合格" checks only Qualified, "不合格" checks only
                // Unqualified, and any other value leaves both boxes unchecked.
                this.cbQualified.Checked = ("合格" == row["檢驗結果"].ToString());
                this.cbUnqualified.Checked = ("不合格" == row["檢驗結果"].ToString());

                this.tbProductionRemarks.Text = row["生產Remarks"].ToString();
                this.tbQCRemarks.Text = row["首檢Remarks"].ToString();
                // A row with a completion time is read-only. Save is enabled only while the
                // completion time is empty.
                if (string.IsNullOrEmpty(row["完成時間"].ToString()))
                {
                    this.btnSave.Enabled = true;
                }
                else
                {
                    this.btnSave.Enabled = false;
                    ShowError("該工序已生產完成，不允許再修改！");
                }

                // Switches to the QC tab (index 0) so the loaded fields are visible for editing.
                this.tcQC.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// 初始化焦點行。
        /// </summary>
        private void dgData_GotFocus(object sender, System.EventArgs e)
        {
            // Highlights the whole current row when the grid receives focus.
            DataGridSelectFullRow(sender);
        }

        /// <summary>
        /// 移動焦點行。
        /// </summary>
        private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Keeps the whole-row highlight on the new row whenever the current cell moves.
            DataGridSelectFullRow(sender);
        }

        private void tbQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
				// The same empty and decimal checks that ValidUserEnter applies on save, run here
				// when Enter is pressed so the user hears about errors early.
				string sTemp = this.tbQuantity.Text.Trim();
				if (string.IsNullOrEmpty(sTemp))
				{
					ShowError("請輸入樣品數量！");
					this.tbQuantity.Focus();
					return;
				}

				if (!ValidDecimal(sTemp))
				{
					ShowError("請輸入正確的樣品數量！");
					this.tbQuantity.Focus();
					this.tbQuantity.SelectAll();
					return;
				}

				// A valid quantity passes focus on to the unit selector.
				this.cbQuantityUnitID.Focus();
            }
        }

        private void cbQuantityUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // SelectedIndex is -1 when no unit is selected.
                if (this.cbQuantityUnitID.SelectedIndex < 0)
                {
                    ShowError("請選擇樣品數量單位！");
                    this.cbQuantityUnitID.Focus();
                    return;
                }

                this.cbQualified.Focus();
            }
        }

        private void cbQualified_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter on the Qualified box moves on to the QC remarks box.
                this.tbQCRemarks.Focus();
            }
        }
        /// <summary>
        /// 檢驗輸入數據合法性。
        /// </summary>
        public bool ValidUserEnter()
        {
            // Checks run in screen order and stop at the first failure, which is reported and
            // given focus. Returns true only when every check passes.
            bool bCheck = true;
            string sTemp = "";
            System.DateTime dtStart, dtEnd;
            // Both values are given a starting value so the variables are assigned; both are
            // overwritten before the comparison.
            dtStart = dtEnd = System.DateTime.Now;

            // Day validation takes year and month as well, so a day that does not exist in that
            // month can be rejected.
            bCheck = ValidDay(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的首檢開始日期！");
                this.tbYearStart.Focus();
                return bCheck;
            }

            bCheck = ValidHour(this.tbHourStart.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的小時！");
                this.tbHourStart.Focus();
                return bCheck;
            }
            
            bCheck = ValidMinute(this.tbMinuteStart.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的分鐘！");
                this.tbMinuteStart.Focus();
                return bCheck;
            }

            // The start time is built only after its date, hour and minute have passed their
            // checks.
            dtStart = this.GetDateTime(this.tbYearStart.Text.Trim(), this.tbMonthStart.Text.Trim(), this.tbDayStart.Text.Trim(), this.tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
            
            bCheck = ValidDay(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的首檢結束日期！");
                this.tbYearEnd.Focus();
                return bCheck;
            }

            bCheck = ValidHour(this.tbHourEnd.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的小時！");
                this.tbHourEnd.Focus();
                return bCheck;
            }
            bCheck = ValidMinute(this.tbMinuteEnd.Text.Trim());
            if (!bCheck)
            {
                ShowError("請輸入正確的分鐘！");
                this.tbMinuteEnd.Focus();
                return bCheck;
            }
           
            dtEnd = this.GetDateTime(this.tbYearEnd.Text.Trim(), this.tbMonthEnd.Text.Trim(), this.tbDayEnd.Text.Trim(), this.tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
            
            // Equal times are rejected as well. Example: start 08:30 and end 08:30 gives Compare =
            // 0, which fails.
            if (DateTime.Compare(dtEnd, dtStart) <= 0)
            {
                ShowError("完成時間必須大于開始時間！");
                return false;
            }

            // Unlike the Enter-key check, an empty quantity here shows the error without moving
            // focus.
            sTemp = this.tbQuantity.Text.Trim();
            if (string.IsNullOrEmpty(sTemp))
            {
                ShowError("請輸入樣品數量！");
                return false;
            }
            bCheck = ValidDecimal(sTemp);
            if (!bCheck)
            {
                ShowError("請輸入正確的樣品數量！");
                this.tbQuantity.Focus();
                this.tbQuantity.SelectAll();
                return bCheck;
            }

            if (this.cbQuantityUnitID.SelectedIndex < 0)
            {
                ShowError("請選擇樣品數量單位！");
                this.cbQuantityUnitID.Focus();
                return false;
            }

            // Exactly one result box must be checked: both checked or neither checked both fail.
            if (this.cbQualified.Checked || this.cbUnqualified.Checked)
            {
                if (this.cbQualified.Checked && this.cbUnqualified.Checked)
                {
                    bCheck = false;
                    ShowError("不能同時選擇，請選擇是否合格！");
                    return false;
                }
                
            }
            else
            {
                bCheck = false;
                ShowError("請選擇是否合格！");
                return false;
            }

            // bCheck is still true here, because every failing branch has already returned.
            return bCheck;
        }

        private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Start fields chain on Enter: year, month, day, hour, minute, then the end year.
                // An invalid value keeps focus on the same box.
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
            if (e.KeyChar == '\r')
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
            if (e.KeyChar == '\r')
            {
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
            if (e.KeyChar == '\r')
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
            if (e.KeyChar == '\r')
            {
                if (ValidMinute(this.tbMinuteStart.Text.Trim()))
                {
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
            if (e.KeyChar == '\r')
            {
                // End fields follow the same chain as the start fields, and the end minute passes
                // focus on to the quantity box.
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
            if (e.KeyChar == '\r')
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
            if (e.KeyChar == '\r')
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
            if (e.KeyChar == '\r')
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
            if (e.KeyChar == '\r')
            {
                if (ValidMinute(this.tbMinuteEnd.Text.Trim()))
                {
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
        /// 處理條碼數據。
        /// </summary>
        protected override void ProcessScanData(string sData)
        {
            // Upper-casing makes the scan keywords case-insensitive, so "starttime" also matches.
            string sTemp = sData.ToUpper();
            // Scans are acted on only while the QC tab (index 0) is shown; on other tabs they are
            // ignored.
            if (this.tcQC.SelectedIndex == 0)
            {
                // One clock snapshot for all five fields, so they agree with each other.
                System.DateTime dt = System.DateTime.Now;
                if ("STARTTIME" == sTemp)
                {
                    // The start fields are filled only while the start minute box is enabled.
                    if (this.tbMinuteStart.Enabled)
                    {
                        this.tbYearStart.Text = dt.Year.ToString();
                        this.tbMonthStart.Text = dt.Month.ToString();
                        this.tbDayStart.Text = dt.Day.ToString();
                        this.tbHourStart.Text = dt.Hour.ToString();
                        this.tbMinuteStart.Text = dt.Minute.ToString();
                    }

                }
                else if ("ENDTIME" == sTemp)
                {
                    // The end fields are filled only while the end minute box is enabled; this
                    // also fills the end hour and minute that ClearControl leaves blank.
                    if (this.tbMinuteEnd.Enabled)
                    {
                        this.tbYearEnd.Text = dt.Year.ToString();
                        this.tbMonthEnd.Text = dt.Month.ToString();
                        this.tbDayEnd.Text = dt.Day.ToString();
                        this.tbHourEnd.Text = dt.Hour.ToString();
                        this.tbMinuteEnd.Text = dt.Minute.ToString();
                    }
                }
            }
        }

        #region Windows 窗體設計器生成的代碼
        
        protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose and only if it was
			// created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class disposal runs in both cases.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQC));
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbWorkOrder = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.tcQC = new System.Windows.Forms.TabControl();
			this.tpMaterialDetail = new System.Windows.Forms.TabPage();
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
			this.label17 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbMinuteStart = new System.Windows.Forms.TextBox();
			this.tbHourStart = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbDayStart = new System.Windows.Forms.TextBox();
			this.tbMonthStart = new System.Windows.Forms.TextBox();
			this.cbQualified = new System.Windows.Forms.CheckBox();
			this.lblSerial = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbYearStart = new System.Windows.Forms.TextBox();
			this.tbQuantity = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbQuantityUnitID = new System.Windows.Forms.ComboBox();
			this.tpMaterialDetailB = new System.Windows.Forms.TabPage();
			this.tbProductionRemarks = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbQCRemarks = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tpMaterialList = new System.Windows.Forms.TabPage();
			this.dgData = new System.Windows.Forms.DataGrid();
			this.cbUnqualified = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tcQC.SuspendLayout();
			this.tpMaterialDetail.SuspendLayout();
			this.tpMaterialDetailB.SuspendLayout();
			this.tpMaterialList.SuspendLayout();
			this.SuspendLayout();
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
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.Text = "工作單號";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel2.Controls.Add(this.btnSave);
			this.panel2.Controls.Add(this.btnExit);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 244);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(238, 25);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSave.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnSave.Location = new System.Drawing.Point(4, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(60, 20);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "檢驗";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
			// tcQC
			// 
			this.tcQC.Controls.Add(this.tpMaterialDetail);
			this.tcQC.Controls.Add(this.tpMaterialDetailB);
			this.tcQC.Controls.Add(this.tpMaterialList);
			this.tcQC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcQC.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tcQC.Location = new System.Drawing.Point(0, 27);
			this.tcQC.Name = "tcQC";
			this.tcQC.SelectedIndex = 0;
			this.tcQC.Size = new System.Drawing.Size(238, 217);
			this.tcQC.TabIndex = 4;
			// 
			// tpMaterialDetail
			// 
			this.tpMaterialDetail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpMaterialDetail.Controls.Add(this.cbUnqualified);
			this.tpMaterialDetail.Controls.Add(this.label12);
			this.tpMaterialDetail.Controls.Add(this.label13);
			this.tpMaterialDetail.Controls.Add(this.tbMinuteEnd);
			this.tpMaterialDetail.Controls.Add(this.tbHourEnd);
			this.tpMaterialDetail.Controls.Add(this.label14);
			this.tpMaterialDetail.Controls.Add(this.label15);
			this.tpMaterialDetail.Controls.Add(this.label16);
			this.tpMaterialDetail.Controls.Add(this.tbDayEnd);
			this.tpMaterialDetail.Controls.Add(this.tbMonthEnd);
			this.tpMaterialDetail.Controls.Add(this.tbYearEnd);
			this.tpMaterialDetail.Controls.Add(this.label17);
			this.tpMaterialDetail.Controls.Add(this.label10);
			this.tpMaterialDetail.Controls.Add(this.label11);
			this.tpMaterialDetail.Controls.Add(this.tbMinuteStart);
			this.tpMaterialDetail.Controls.Add(this.tbHourStart);
			this.tpMaterialDetail.Controls.Add(this.label9);
			this.tpMaterialDetail.Controls.Add(this.label5);
			this.tpMaterialDetail.Controls.Add(this.label4);
			this.tpMaterialDetail.Controls.Add(this.tbDayStart);
			this.tpMaterialDetail.Controls.Add(this.tbMonthStart);
			this.tpMaterialDetail.Controls.Add(this.cbQualified);
			this.tpMaterialDetail.Controls.Add(this.lblSerial);
			this.tpMaterialDetail.Controls.Add(this.label3);
			this.tpMaterialDetail.Controls.Add(this.tbYearStart);
			this.tpMaterialDetail.Controls.Add(this.tbQuantity);
			this.tpMaterialDetail.Controls.Add(this.label6);
			this.tpMaterialDetail.Controls.Add(this.label2);
			this.tpMaterialDetail.Controls.Add(this.cbQuantityUnitID);
			this.tpMaterialDetail.Location = new System.Drawing.Point(4, 26);
			this.tpMaterialDetail.Name = "tpMaterialDetail";
			this.tpMaterialDetail.Size = new System.Drawing.Size(230, 187);
			this.tpMaterialDetail.Text = "QC";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(211, 165);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(19, 20);
			this.label12.Text = "分";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label13.Location = new System.Drawing.Point(159, 165);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(19, 20);
			this.label13.Text = "時";
			// 
			// tbMinuteEnd
			// 
			this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteEnd.Location = new System.Drawing.Point(181, 161);
			this.tbMinuteEnd.Name = "tbMinuteEnd";
			this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteEnd.TabIndex = 202;
			this.tbMinuteEnd.Text = "20";
			this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
			// 
			// tbHourEnd
			// 
			this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourEnd.Location = new System.Drawing.Point(131, 161);
			this.tbHourEnd.Name = "tbHourEnd";
			this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
			this.tbHourEnd.TabIndex = 201;
			this.tbHourEnd.Text = "01";
			this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label14.Location = new System.Drawing.Point(211, 136);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(19, 20);
			this.label14.Text = "日";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label15.Location = new System.Drawing.Point(159, 136);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(19, 20);
			this.label15.Text = "月";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(109, 136);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(19, 20);
			this.label16.Text = "年";
			// 
			// tbDayEnd
			// 
			this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayEnd.Location = new System.Drawing.Point(181, 133);
			this.tbDayEnd.Name = "tbDayEnd";
			this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
			this.tbDayEnd.TabIndex = 200;
			this.tbDayEnd.Text = "20";
			this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
			// 
			// tbMonthEnd
			// 
			this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthEnd.Location = new System.Drawing.Point(131, 133);
			this.tbMonthEnd.Name = "tbMonthEnd";
			this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMonthEnd.TabIndex = 199;
			this.tbMonthEnd.Text = "01";
			this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
			// 
			// tbYearEnd
			// 
			this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearEnd.Location = new System.Drawing.Point(69, 133);
			this.tbYearEnd.Name = "tbYearEnd";
			this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
			this.tbYearEnd.TabIndex = 198;
			this.tbYearEnd.Text = "2018";
			this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label17.Location = new System.Drawing.Point(-3, 136);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(72, 20);
			this.label17.Text = "結束時間";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(211, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(19, 20);
			this.label10.Text = "分";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(159, 57);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(19, 20);
			this.label11.Text = "時";
			// 
			// tbMinuteStart
			// 
			this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteStart.Location = new System.Drawing.Point(181, 53);
			this.tbMinuteStart.Name = "tbMinuteStart";
			this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteStart.TabIndex = 189;
			this.tbMinuteStart.Text = "20";
			this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
			// 
			// tbHourStart
			// 
			this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourStart.Location = new System.Drawing.Point(131, 53);
			this.tbHourStart.Name = "tbHourStart";
			this.tbHourStart.Size = new System.Drawing.Size(26, 23);
			this.tbHourStart.TabIndex = 188;
			this.tbHourStart.Text = "01";
			this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(211, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(19, 20);
			this.label9.Text = "日";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(159, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 20);
			this.label5.Text = "月";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(109, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(19, 20);
			this.label4.Text = "年";
			// 
			// tbDayStart
			// 
			this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayStart.Location = new System.Drawing.Point(181, 25);
			this.tbDayStart.Name = "tbDayStart";
			this.tbDayStart.Size = new System.Drawing.Size(26, 23);
			this.tbDayStart.TabIndex = 179;
			this.tbDayStart.Text = "20";
			this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
			// 
			// tbMonthStart
			// 
			this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthStart.Location = new System.Drawing.Point(131, 25);
			this.tbMonthStart.Name = "tbMonthStart";
			this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
			this.tbMonthStart.TabIndex = 178;
			this.tbMonthStart.Text = "01";
			this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
			// 
			// cbQualified
			// 
			this.cbQualified.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbQualified.Location = new System.Drawing.Point(69, 110);
			this.cbQualified.Name = "cbQualified";
			this.cbQualified.Size = new System.Drawing.Size(63, 20);
			this.cbQualified.TabIndex = 171;
			this.cbQualified.Text = "合格";
			this.cbQualified.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbQualified_KeyPress);
			// 
			// lblSerial
			// 
			this.lblSerial.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblSerial.Location = new System.Drawing.Point(-3, 2);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(230, 20);
			this.lblSerial.Text = "生產工序";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-2, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 20);
			this.label3.Text = "檢驗結果";
			// 
			// tbYearStart
			// 
			this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearStart.Location = new System.Drawing.Point(69, 25);
			this.tbYearStart.Name = "tbYearStart";
			this.tbYearStart.Size = new System.Drawing.Size(39, 23);
			this.tbYearStart.TabIndex = 0;
			this.tbYearStart.Text = "2018";
			this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
			// 
			// tbQuantity
			// 
			this.tbQuantity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbQuantity.Location = new System.Drawing.Point(69, 81);
			this.tbQuantity.Name = "tbQuantity";
			this.tbQuantity.Size = new System.Drawing.Size(72, 23);
			this.tbQuantity.TabIndex = 1;
			this.tbQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbQuantity_KeyPress);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-2, 85);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 20);
			this.label6.Text = "樣品數量";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-3, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.Text = "首檢時間";
			// 
			// cbQuantityUnitID
			// 
			this.cbQuantityUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbQuantityUnitID.Location = new System.Drawing.Point(141, 81);
			this.cbQuantityUnitID.Name = "cbQuantityUnitID";
			this.cbQuantityUnitID.Size = new System.Drawing.Size(67, 23);
			this.cbQuantityUnitID.TabIndex = 149;
			this.cbQuantityUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbQuantityUnitID_KeyPress);
			// 
			// tpMaterialDetailB
			// 
			this.tpMaterialDetailB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpMaterialDetailB.Controls.Add(this.tbProductionRemarks);
			this.tpMaterialDetailB.Controls.Add(this.label8);
			this.tpMaterialDetailB.Controls.Add(this.tbQCRemarks);
			this.tpMaterialDetailB.Controls.Add(this.label7);
			this.tpMaterialDetailB.Location = new System.Drawing.Point(4, 26);
			this.tpMaterialDetailB.Name = "tpMaterialDetailB";
			this.tpMaterialDetailB.Size = new System.Drawing.Size(230, 187);
			this.tpMaterialDetailB.Text = "QC二";
			// 
			// tbProductionRemarks
			// 
			this.tbProductionRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbProductionRemarks.Enabled = false;
			this.tbProductionRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbProductionRemarks.Location = new System.Drawing.Point(74, 3);
			this.tbProductionRemarks.Name = "tbProductionRemarks";
			this.tbProductionRemarks.Size = new System.Drawing.Size(156, 23);
			this.tbProductionRemarks.TabIndex = 167;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(0, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(73, 20);
			this.label8.Text = "生產備注";
			// 
			// tbQCRemarks
			// 
			this.tbQCRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbQCRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbQCRemarks.Location = new System.Drawing.Point(74, 34);
			this.tbQCRemarks.Name = "tbQCRemarks";
			this.tbQCRemarks.Size = new System.Drawing.Size(156, 23);
			this.tbQCRemarks.TabIndex = 166;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(0, 37);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(73, 20);
			this.label7.Text = "QC備注";
			// 
			// tpMaterialList
			// 
			this.tpMaterialList.Controls.Add(this.dgData);
			this.tpMaterialList.Location = new System.Drawing.Point(4, 26);
			this.tpMaterialList.Name = "tpMaterialList";
			this.tpMaterialList.Size = new System.Drawing.Size(230, 187);
			this.tpMaterialList.Text = "列表";
			// 
			// dgData
			// 
			this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgData.Location = new System.Drawing.Point(0, 0);
			this.dgData.Name = "dgData";
			this.dgData.Size = new System.Drawing.Size(230, 187);
			this.dgData.TabIndex = 6;
			this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
			this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
			this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
			// 
			// cbUnqualified
			// 
			this.cbUnqualified.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbUnqualified.Location = new System.Drawing.Point(147, 110);
			this.cbUnqualified.Name = "cbUnqualified";
			this.cbUnqualified.Size = new System.Drawing.Size(78, 20);
			this.cbUnqualified.TabIndex = 216;
			this.cbUnqualified.Text = "不合格";
			// 
			// FrmQC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(238, 269);
			this.Controls.Add(this.tcQC);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmQC";
			this.Text = "QC管理";
			this.Closed += new System.EventHandler(this.FrmQC_Closed);
			this.Load += new System.EventHandler(this.FrmQC_Load);
			this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmQC_OnThreadWebResult);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmQC_Closing);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tcQC.ResumeLayout(false);
			this.tpMaterialDetail.ResumeLayout(false);
			this.tpMaterialDetailB.ResumeLayout(false);
			this.tpMaterialList.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		#endregion
        #endregion
    }
}
