/*
 * Lets a handheld user record, edit and delete machine halt entries against a work order. Loading
 * the form sends three web requests (open work orders, halt reasons, machines). Their replies, and
 * the replies to later queries and saves, come back through FrmMachineHalt_OnThreadWebResult,
 * which fills the combos and the grid. Choosing a work order loads its halt list into the second
 * tab and enables adding, while double-clicking a row copies it into the first tab for editing.
 * Add, update and delete each send a MachineHaltArgs through Web_PdaSaveMachineHalt with flag 1, 2
 * or 3; the fields m_nWorkOrderID, m_sWorkOrderNo and m_sMachineHaltID carry the selection between
 * these steps, and ClearControl resets all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using RenriRo.MES.Handheld.Logic;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// Form built on FrmBase, whose helpers (ShowError, ValidDay, GetDateTime,
    /// DataGridBindDataTable and others) do the messaging, checks and grid work used here; the tab
    /// control holds the entry fields at index 0 and the halt list at index 1.
    /// </summary>
    public class FrmMachineHalt : FrmBase
    {
        #region 控件定义
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcMachineHaltList;
        private System.Windows.Forms.TabPage tpPackingList;
        private System.Windows.Forms.TabPage tpPacking;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnAppend;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbHaltReasonID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMinuteStart;
        private System.Windows.Forms.TextBox tbHourStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDayStart;
        private System.Windows.Forms.TextBox tbMonthStart;
        private System.Windows.Forms.TextBox tbYearStart;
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
        private System.Windows.Forms.ComboBox cbMachine;
        #endregion

        /// <summary>
        /// Work order number of the loaded halt list; set from a list reply or a double-clicked
        /// row, blanked by ClearControl and PrepareGetWorkOrder, and passed to the reload after a
        /// save.
        /// </summary>
        private string   m_sWorkOrderNo      = "";    //工作令號        
        /// <summary>
        /// Work order ID sent with a new halt; btnAppend_Click refuses to add while it is 0, which
        /// it is after every ClearControl until a list reply or a row pick sets it again.
        /// </summary>
        private int       m_nWorkOrderID     = 0;     //工作令號ID
        /// <summary>
        /// ID of the row picked for editing, kept as text and converted to int only when the update
        /// is sent; empty means no record is chosen.
        /// </summary>
        private string   m_sMachineHaltID    = "";    //停機序號
        /// <summary>
        /// Table bound to dgData from the latest halt list reply; it stays null until the first
        /// reply, and ClearControl empties its rows so the grid blanks while a new query is
        /// pending.
        /// </summary>
        private DataTable m_dtMachineHalt = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmMachineHalt()
        {
            InitializeComponent();
            // Add stays off until a halt list reply has been bound and has set the work order ID.
            btnAppend.Enabled = false;
            // Replaces the designer's sample date and time text with the current time;
            // m_dtMachineHalt is still null here, so no table is cleared.
            ClearControl();
        }
      
        private void FrmMachineHalt_Load(object sender, System.EventArgs e)
        {
            // These three requests are sent only here; their replies arrive later through
            // FrmMachineHalt_OnThreadWebResult, matched by this form's handle, not as return
            // values.
            Logic.Manager.CmdSet.Web_PdaGetMachineHaltWorkOrder(this.Handle);  //獲取未加工完的工作令號
            Logic.Manager.CmdSet.Web_GetData(this.Handle, SystemLayer.WebService.emMainOperationFunction.HaltReason, SystemLayer.WebService.emCompressType.None, "");           
            Logic.Manager.CmdSet.Web_GetData(this.Handle,SystemLayer.WebService.emMainOperationFunction.Machines,SystemLayer.WebService.emCompressType.None,"");            
        }

        private void FrmMachineHalt_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Button2 makes No the default answer, so an accidental Enter keeps the form open;
                // answering No sets Cancel and the close is dropped.
                if ( DialogResult.No == MessageBox.Show("您確認退出此窗體？",
                          "提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmMachineHalt_Closed(object sender, System.EventArgs e)
        {
            // Resets the cursor to the default once the form has closed.
            Cursor.Current = Cursors.Default;
        }

        private void FrmMachineHalt_OnThreadWebResult(ArgsBase args)
        {
            // Only replies whose Hwnd equals this form's handle, the handle passed with each
            // request here, are handled; any other reply returns at once.
            if ( this.Handle.ToInt32()!=args.Hwnd) return;
            // A failed operation of any kind falls to the else branch, which only shows the server
            // message and changes no controls.
            if (args.OperatorResult)
            {
                if ( args.MainOperationFunction == SystemLayer.WebService.emMainOperationFunction.Machines)
                {
                    if (args.SubOperationFunction == SystemLayer.WebService.emSubOperationFunction.GetData)
                    {
                        if (null != args.ReturnData)
                        {
                            if (args.ReturnData.Tables.Count > 0)
                            {//工段列表
                                // Machine list bound as received, showing the 名稱 column and
                                // returning 序號; SelectedIndex -1 leaves no machine preselected.
                                this.cbMachine.DataSource = args.ReturnData.Tables[0];
                                this.cbMachine.DisplayMember = "名稱";
                                this.cbMachine.ValueMember = "序號";
                                cbMachine.SelectedIndex = -1;
                            }
                        }
                    }
                }                
                else if (args.MainOperationFunction == SystemLayer.WebService.emMainOperationFunction.HaltReason)
                {
                    if (args.SubOperationFunction == SystemLayer.WebService.emSubOperationFunction.GetData)
                    {
                        if (null != args.ReturnData)
                        {
                            if (args.ReturnData.Tables.Count > 0)
                            {//停機原因列表
                                // Halt reasons are bound to a copy of the returned table rather
                                // than the table itself; SelectedIndex -1 leaves no reason chosen.
                                this.cbHaltReasonID.DataSource = args.ReturnData.Tables[0].Copy();
                                this.cbHaltReasonID.DisplayMember = "停機原因";
                                this.cbHaltReasonID.ValueMember = "序號";
                                cbHaltReasonID.SelectedIndex = -1;
                            }
                        }
                    }
                }                
                else if (args.MainOperationFunction == SystemLayer.WebService.emMainOperationFunction.HandheldManager)
                {
                    // Reply to the Load request for unfinished work orders.
                    if (args.SubOperationFunction == SystemLayer.WebService.emSubOperationFunction.PdaGetMachineHaltWorkOrder)
                    {
                        if (null != args.ReturnData)
                        {
                            if (args.ReturnData.Tables.Count > 0)
                            {
                                DataTable dt = args.ReturnData.Tables[0];
                                // WorkOrderNo serves as both display and value, so the combo text
                                // is the same number a user would type in.
                                this.cbWorkOrder.DataSource = dt;
                                this.cbWorkOrder.DisplayMember = "WorkOrderNo";
                                this.cbWorkOrder.ValueMember = "WorkOrderNo";
                                // With at least one open work order, the first one's halt list is
                                // requested at once; an empty list leaves the grid unloaded until
                                // the user searches.
                                if (dt.Rows.Count > 0)
                                {
                                    Logic.Manager.CmdSet.Web_PdaGetWorkOrderMachineHalt(this.Handle, dt.Rows[0]["WorkOrderNo"].ToString());
                                }                               
                            }
                        }
                    }                    
                    else if (args.SubOperationFunction == SystemLayer.WebService.emSubOperationFunction.PdaGetWorkOrderMachineHalt)
                    {
                        // DataGridBindDataTable returns the bound table or null; only a non-null
                        // result updates the work order fields, shows the list and enables Add.
                        m_dtMachineHalt = DataGridBindDataTable(dgData, args.ReturnData);
                        if (null != m_dtMachineHalt)
                        {
                            this.cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                            // The work order number comes back in m_sID and its ID as text in
                            // ValueString, parsed here with Convert.ToInt32.
                            m_nWorkOrderID = Convert.ToInt32(args.ValueString);
                            // Index 1 is the list page, so a loaded query shows its rows straight
                            // away.
                            this.tcMachineHaltList.SelectedIndex = 1;
                            btnAppend.Enabled = true;
                        }
                            
                    }
                    else if (args.SubOperationFunction == SystemLayer.WebService.emSubOperationFunction.PdaSaveMachineHalt)
                    {
                        // After any add, update or delete the current work order is queried again;
                        // m_sWorkOrderNo is read as the argument before GetWorkOrder's
                        // ClearControl blanks it, and the list reply restores it. The view then
                        // returns to the entry page.
                        ShowPrompt(args.ReturnMsg);
                        this.GetWorkOrder(m_sWorkOrderNo);
                        tcMachineHaltList.SelectedIndex = 0;
                    }
                }
                
            }
            else
            {
                ShowError(args.ReturnMsg);
            }
        }
        

        private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter (character 13) in the work order combo runs the same lookup as the search
            // button.
            if (e.KeyChar == 13)
            {
                this.PrepareGetWorkOrder();
            }
        }

        private void PrepareGetWorkOrder()
        {
            string sWorkOrder = cbWorkOrder.Text.Trim();
            // Both selection fields are reset before the empty check, so even a blank entry leaves
            // no work order chosen and Add refuses until a new reply arrives.
            m_nWorkOrderID = 0; m_sWorkOrderNo = "";
            if (String.IsNullOrEmpty(sWorkOrder))
            {
                ShowError("請輸入工作單號！");
                cbWorkOrder.Focus();
            }
            else
            {
                GetWorkOrder(sWorkOrder);
            }            

        }

        private void GetWorkOrder(string sWorkOrder)
        {
            // ClearControl runs before the request, so the form shows empty fields and an empty
            // list while waiting; the reply refills the work order fields.
            ClearControl();
            Logic.Manager.CmdSet.Web_PdaGetWorkOrderMachineHalt(this.Handle,sWorkOrder );
        }

        /// <summary>
        /// Resets the entry page to a new-halt state: start fields get the current date and time,
        /// end fields get today's date with hour and minute blank, combos unselected, remarks
        /// empty, Update off and all three selection fields cleared. Example: at 14:05 the start
        /// shows hour 14 and minute 5 while end hour and minute stay empty.
        /// </summary>
        private void ClearControl()
        {
            // Clear removes the rows but keeps the table bound to the grid.
            if (null != m_dtMachineHalt)
            {
                m_dtMachineHalt.Clear();
            }
            DateTime dt = DateTime.Now;
            this.tbYearStart.Text = dt.Year.ToString();
            this.tbMonthStart.Text = dt.Month.ToString();
            this.tbDayStart.Text = dt.Day.ToString();
            this.tbHourStart.Text = dt.Hour.ToString();
            this.tbMinuteStart.Text = dt.Minute.ToString();
            this.tbYearEnd.Text = dt.Year.ToString();
            this.tbMonthEnd.Text = dt.Month.ToString();
            this.tbDayEnd.Text = dt.Day.ToString();
            // Blank end hour and minute are what btnAppend_Click and btnUpdate_Click read as an
            // open halt with no end time.
            this.tbHourEnd.Text = "";
            this.tbMinuteEnd.Text = "";

            this.cbMachine.SelectedIndex = -1;
            this.cbHaltReasonID.SelectedIndex = -1;
            this.tbRemarks.Text = "";
            // Update needs a picked row, and the pick is cleared below.
            btnUpdate.Enabled = false;
            m_nWorkOrderID = 0;
            m_sMachineHaltID = "";
            m_sWorkOrderNo = "";
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            this.PrepareGetWorkOrder();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            // A null row from GetDataGridCurrentDataRow means nothing was picked, and the
            // double-click is ignored.
            DataRow dr = GetDataGridCurrentDataRow(sender, 0, "序號=");
            if (null != dr)
            {
                btnUpdate.Enabled = true;
                // Picking a row arms Update and loads its ID, work order, machine and reason into
                // the entry page; the combos are matched by SelectedValue against their 序號 values.
                m_sMachineHaltID = dr["序號"].ToString();
                this.cbWorkOrder.Text = m_sWorkOrderNo = dr["工作單號"].ToString();
                // The row's work order ID also replaces m_nWorkOrderID, so a later Add uses the
                // picked row's work order.
                m_nWorkOrderID = Convert.ToInt32(dr["工作單序號"].ToString());
                this.cbMachine.SelectedValue = dr["機臺序號"];
                this.cbHaltReasonID.SelectedValue = dr["停機原因序號"];
                DateTime dtTemp;
                // A null start time leaves the start fields as they were before the pick.
                if (!IsDBNull(dr["停機時間"]))
                {
                    dtTemp = (DateTime)dr["停機時間"];
                    this.tbYearStart.Text = dtTemp.Year.ToString();
                    this.tbMonthStart.Text = dtTemp.Month.ToString();
                    this.tbDayStart.Text = dtTemp.Day.ToString();
                    this.tbHourStart.Text = dtTemp.Hour.ToString();
                    this.tbMinuteStart.Text = dtTemp.Minute.ToString();
                }
                if (!IsDBNull(dr["開機時間"]))
                {
                    dtTemp = (DateTime)dr["開機時間"];
                    this.tbYearEnd.Text = dtTemp.Year.ToString();
                    this.tbMonthEnd.Text = dtTemp.Month.ToString();
                    this.tbDayEnd.Text = dtTemp.Day.ToString();
                    this.tbHourEnd.Text = dtTemp.Hour.ToString();
                    this.tbMinuteEnd.Text = dtTemp.Minute.ToString();
                }
                else
                {
                    // A row with no end time is shown like a new entry, with today's date and
                    // blank hour and minute, so saving it keeps the halt open.
                    DateTime dt = DateTime.Now;
                    this.tbYearEnd.Text = dt.Year.ToString();
                    this.tbMonthEnd.Text = dt.Month.ToString();
                    this.tbDayEnd.Text = dt.Day.ToString();
                    this.tbHourEnd.Text = "";
                    this.tbMinuteEnd.Text = "";
                }
                this.tbRemarks.Text = dr["Remarks"].ToString();
                // Switches to the entry page (index 0) so the picked row can be edited.
                tcMachineHaltList.SelectedIndex = 0;
            }
           
        }

       
        private void dgData_GotFocus(object sender, System.EventArgs e)
        {
            // Both grid handlers highlight the whole current row, after focus arrives or after the
            // current cell moves.
            DataGridSelectFullRow(sender);
        }

        private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridSelectFullRow(sender);
        }
        #region 线下报工机台停机登记--增加停机记录 
        /// <summary>
        /// Builds an add request (flag 1) from the entry page. The work order ID guard runs first,
        /// then ValidUserEnter, and the request is sent only when both pass; its reply triggers the
        /// list reload.
        /// </summary>
        private void btnAppend_Click(object sender, System.EventArgs e)
        {
            if (m_nWorkOrderID > 0)
            {
                if (ValidUserEnter())
                {
                    MachineHaltArgs args = new MachineHaltArgs();
                    args.m_nFlag = 1; //新增
                    args.m_nWorkOrderID = m_nWorkOrderID; //工作單序號
                    // ValidUserEnter checks only dates and times, so the combo values are
                    // converted as found; a null SelectedValue converts to 0.
                    args.m_nMachineID = Convert.ToInt32(cbMachine.SelectedValue);//機臺序號
                    args.m_nHaltReasonID = Convert.ToInt32(cbHaltReasonID.SelectedValue);//原因序號
                    // Start time is rebuilt from the same fields ValidUserEnter has just checked.
                    args.m_dtStartTime = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    // When end hour and minute are both blank the end is flagged null and
                    // m_dtEndTime is left unset, so the end date fields are not used; if either
                    // has text the full end time is built.
                    if ( (String.IsNullOrEmpty(this.tbHourEnd.Text.Trim()))&&String.IsNullOrEmpty(this.tbMinuteEnd.Text.Trim()) )
                    {
                        args.m_bIsEndTimeNull = true;
                    }
                    else
                    {
                        args.m_dtEndTime = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), this.tbMinuteEnd.Text.Trim());
                    }
                    args.m_sRemarks = this.tbRemarks.Text.Trim();//备注--说明
                    Logic.Manager.CmdSet.Web_PdaSaveMachineHalt(this.Handle, args);
                }
            }
            else
            {
                ShowError("請先輸入工作單并查詢！");
            }
        }
        #endregion

        /// <summary>
        /// Deletes the grid's current row after a Yes confirmation, sending flag 3 with only the
        /// row's 序號 as m_nID; no work order, machine or time is sent.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DataRow dr = GetDataGridCurrentDataRow(dgData, 0, "序號=");
            if (null != dr)
            {
                string sDeleteID = dr["序號"].ToString();
                if(DialogResult.Yes == ShowQuestion("確認" ,"您要刪除序號為：" + sDeleteID + "的數據嗎？") )
                {
                    MachineHaltArgs args = new MachineHaltArgs();
                    args.m_nFlag = 3; //刪除
                    // The ID is the 序號 text taken from the row, converted back to int.
                    args.m_nID = Convert.ToInt32(sDeleteID);
                    Logic.Manager.CmdSet.Web_PdaSaveMachineHalt(this.Handle, args);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便刪除！");
            }
        }

        /// <summary>
        /// Checks the entry page in a fixed order: start date, start hour, start minute, then end
        /// date, then end hour and minute only if either has text, and finally that the end is
        /// later than the start. The first failure shows one error, focuses that field and skips
        /// the remaining checks; true means every check that ran passed. Combos and remarks are not
        /// checked.
        /// </summary>
        public bool ValidUserEnter()
        {
            bool b = true;
            DateTime dtStart, dtEnd;
            bool bNeedCheckEndDate = false;
            // Placeholders only; the comparison below runs only after both values have been built
            // from the fields.
            dtStart = dtEnd = DateTime.Now;
            // 检查年是否输入有误
            if (ValidDay(this.tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
            {
                if (ValidHour(tbHourStart.Text.Trim()))
                {
                    if (ValidMinute(tbMinuteStart.Text.Trim()))
                    {
                        dtStart = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());
                    }
                    else
                    {
                        b = false;
                        ShowError("請輸入正確的分鐘！");
                        tbMinuteStart.Focus();
                    }
                }
                else
                {
                    b = false;
                    ShowError("請輸入正確的小時！");
                    tbHourStart.Focus();
                }
            }
            else
            {
                b = false;
                ShowError("請輸入正確的停機日期！");
                tbYearStart.Focus();
            }

            // The end date is checked even when end hour and minute are blank, so an open halt
            // still needs a valid date in the end fields.
            if (b)
            {
                // 检查年是否输入有误
                if (ValidDay(this.tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
                {
                    // Both blank means no end time, and nothing more is checked for the end.
                    if ((String.IsNullOrEmpty(this.tbHourEnd.Text.Trim())) && String.IsNullOrEmpty(this.tbMinuteEnd.Text.Trim()))
                    {

                    }
                    else
                    {
                        // Any text in the end hour or minute makes the end a full time that must
                        // be valid and later than the start.
                        bNeedCheckEndDate = true;
                        if (ValidHour(tbHourEnd.Text.Trim()))
                        {
                            if (ValidMinute(tbMinuteEnd.Text.Trim()))
                            {
                                dtEnd = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
                            }
                            else
                            {
                                b = false;
                                ShowError("請輸入正確的分鐘！");
                                tbMinuteEnd.Focus();
                            }
                        }
                        else
                        {
                            b = false;
                            ShowError("請輸入正確的小時！");
                            tbHourEnd.Focus();
                        }
                    }
                }
                else
                {
                    b = false;
                    ShowError("請輸入正確的開機日期！");
                    tbYearEnd.Focus();
                }
            }
            if (b)
            {
                if (bNeedCheckEndDate)
                {
                    // Strictly later: start 08:30 and end 08:30 on the same day fails, while an
                    // end of 08:31 passes.
                    if (dtEnd > dtStart)
                    {
                    }
                    else
                    {
                        b = false;
                        ShowError("開機時間必須大于停機時間！");
                    }
                }
            }
            return b;
        }
        #region 线下报工机台停机登记--修改停机记录  
        /// <summary>
        /// Sends an update (flag 2) for the row chosen by double-click, with the same field rules
        /// as Add but without a work order ID.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // m_sMachineHaltID is only set by picking a record through a double-click.
            if (!String.IsNullOrEmpty(m_sMachineHaltID))
            {
                if (ValidUserEnter())
                {
                    MachineHaltArgs args = new MachineHaltArgs();
                    args.m_nFlag = 2; //修改
                    args.m_nID = Convert.ToInt32(m_sMachineHaltID);
                    args.m_nMachineID = Convert.ToInt32(cbMachine.SelectedValue);
                    args.m_nHaltReasonID = Convert.ToInt32(cbHaltReasonID.SelectedValue);
                    args.m_dtStartTime = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(), tbHourStart.Text.Trim(), this.tbMinuteStart.Text.Trim());
                    if ( (String.IsNullOrEmpty(this.tbHourEnd.Text.Trim()))&&String.IsNullOrEmpty(this.tbMinuteEnd.Text.Trim()) )
                    {
                        args.m_bIsEndTimeNull = true;
                    }
                    else
                    {
                        args.m_dtEndTime = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(), tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
                    }
                    args.m_sRemarks = this.tbRemarks.Text.Trim();
                    Logic.Manager.CmdSet.Web_PdaSaveMachineHalt(this.Handle, args);
                    // The selection is cleared and Update disabled as soon as the request is sent,
                    // before any reply, so a repeat click asks for a row again.
                    m_sMachineHaltID = "";
                    btnUpdate.Enabled = false;
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以進行修改！");
            }
        }

        #endregion
        /// <summary>
        /// Each Enter handler below checks its own field and moves focus along start year, month,
        /// day, hour, minute, then the end fields in the same order, then remarks; a failed check
        /// shows an error and keeps focus in the field. The day checks also read the matching year
        /// and month.
        /// </summary>
        private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ValidYear(this.tbYearStart.Text.Trim()))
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

        private void tbMonthStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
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

        private void tbDayStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ValidDay(this.tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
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

        private void tbHourStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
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

        private void tbMinuteStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ValidMinute(tbMinuteStart.Text.Trim()))
                {
                    tbYearEnd.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    tbMinuteStart.Focus();
                }
            }
        }

        private void tbYearEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ValidYear(this.tbYearEnd.Text.Trim()))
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

        private void tbMonthEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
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

        private void tbDayEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 13 is the same Enter character the other handlers compare as '\r'.
            if (e.KeyChar == 13)
            {
                if (ValidDay(this.tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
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

        private void tbHourEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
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

        private void tbMinuteEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ValidMinute(tbMinuteEnd.Text.Trim()))
                {
                    // Last time field; Enter moves on to the remarks.
                    tbRemarks.Focus();
                }
                else
                {
                    ShowError("請輸入正確的分鐘！");
                    tbMinuteEnd.Focus();
                }
            }
        }
       

        /// <summary>
        /// Handles scanned text only while the entry page (index 0) is shown. The text is
        /// upper-cased first, so a lower-case scan matches too: STARTTIME fills the start fields
        /// with the current time and ENDTIME fills the end fields, each only when that group's
        /// minute box is enabled. Any other scan is ignored.
        /// </summary>
        protected override void ProcessScanData(string sData)
        {
            if (0 == tcMachineHaltList.SelectedIndex)
            {
                string sValue = sData.ToUpper();
                // One DateTime.Now read feeds all five fields, so they cannot disagree across a
                // minute boundary.
                DateTime dt = DateTime.Now;
                if ("STARTTIME" == sValue)
                {
                    if ( this.tbMinuteStart.Enabled)
                    {
                        this.tbYearStart.Text = dt.Year.ToString();
                        this.tbMonthStart.Text = dt.Month.ToString();
                        this.tbDayStart.Text = dt.Day.ToString();
                        this.tbHourStart.Text = dt.Hour.ToString();
                        this.tbMinuteStart.Text = dt.Minute.ToString();
                    }
                }
                else if ("ENDTIME" == sValue)
                {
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

       #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal; the base form then
            // releases the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

     
        /// <summary>
        /// Designer layout: tpPacking is added to the tab control before tpPackingList, which is
        /// why index 0 is the entry page and index 1 the list. It also hooks Load, Closing, Closed
        /// and OnThreadWebResult to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMachineHalt));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAppend = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcMachineHaltList = new System.Windows.Forms.TabControl();
            this.tpPacking = new System.Windows.Forms.TabPage();
            this.cbMachine = new System.Windows.Forms.ComboBox();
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
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDayStart = new System.Windows.Forms.TextBox();
            this.tbMonthStart = new System.Windows.Forms.TextBox();
            this.tbYearStart = new System.Windows.Forms.TextBox();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbHaltReasonID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tpPackingList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcMachineHaltList.SuspendLayout();
            this.tpPacking.SuspendLayout();
            this.tpPackingList.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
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
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 21);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAppend
            // 
            this.btnAppend.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnAppend.Location = new System.Drawing.Point(4, 3);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(60, 21);
            this.btnAppend.TabIndex = 162;
            this.btnAppend.Text = "增加";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnUpdate.Location = new System.Drawing.Point(89, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 21);
            this.btnUpdate.TabIndex = 171;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.Text = "工作單號";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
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
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSearch.Location = new System.Drawing.Point(209, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "...";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tcMachineHaltList
            // 
            this.tcMachineHaltList.Controls.Add(this.tpPacking);
            this.tcMachineHaltList.Controls.Add(this.tpPackingList);
            this.tcMachineHaltList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMachineHaltList.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tcMachineHaltList.Location = new System.Drawing.Point(0, 27);
            this.tcMachineHaltList.Name = "tcMachineHaltList";
            this.tcMachineHaltList.SelectedIndex = 0;
            this.tcMachineHaltList.Size = new System.Drawing.Size(238, 217);
            this.tcMachineHaltList.TabIndex = 3;
            // 
            // tpPacking
            // 
            this.tpPacking.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tpPacking.Controls.Add(this.cbMachine);
            this.tpPacking.Controls.Add(this.label12);
            this.tpPacking.Controls.Add(this.label13);
            this.tpPacking.Controls.Add(this.tbMinuteEnd);
            this.tpPacking.Controls.Add(this.tbHourEnd);
            this.tpPacking.Controls.Add(this.label14);
            this.tpPacking.Controls.Add(this.label15);
            this.tpPacking.Controls.Add(this.label16);
            this.tpPacking.Controls.Add(this.tbDayEnd);
            this.tpPacking.Controls.Add(this.tbMonthEnd);
            this.tpPacking.Controls.Add(this.tbYearEnd);
            this.tpPacking.Controls.Add(this.label10);
            this.tpPacking.Controls.Add(this.label11);
            this.tpPacking.Controls.Add(this.tbMinuteStart);
            this.tpPacking.Controls.Add(this.tbHourStart);
            this.tpPacking.Controls.Add(this.label5);
            this.tpPacking.Controls.Add(this.label6);
            this.tpPacking.Controls.Add(this.label7);
            this.tpPacking.Controls.Add(this.tbDayStart);
            this.tpPacking.Controls.Add(this.tbMonthStart);
            this.tpPacking.Controls.Add(this.tbYearStart);
            this.tpPacking.Controls.Add(this.tbRemarks);
            this.tpPacking.Controls.Add(this.label4);
            this.tpPacking.Controls.Add(this.cbHaltReasonID);
            this.tpPacking.Controls.Add(this.label2);
            this.tpPacking.Controls.Add(this.label3);
            this.tpPacking.Controls.Add(this.label9);
            this.tpPacking.Controls.Add(this.label8);
            this.tpPacking.Location = new System.Drawing.Point(4, 26);
            this.tpPacking.Name = "tpPacking";
            this.tpPacking.Size = new System.Drawing.Size(230, 187);
            this.tpPacking.Text = "機臺停機";
            // 
            // cbMachine
            // 
            this.cbMachine.Location = new System.Drawing.Point(37, 3);
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.Size = new System.Drawing.Size(190, 23);
            this.cbMachine.TabIndex = 244;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(211, 139);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 20);
            this.label12.Text = "分";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(159, 139);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 20);
            this.label13.Text = "時";
            // 
            // tbMinuteEnd
            // 
            this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteEnd.Location = new System.Drawing.Point(181, 135);
            this.tbMinuteEnd.Name = "tbMinuteEnd";
            this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteEnd.TabIndex = 281;
            this.tbMinuteEnd.Text = "20";
            this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
            // 
            // tbHourEnd
            // 
            this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourEnd.Location = new System.Drawing.Point(131, 135);
            this.tbHourEnd.Name = "tbHourEnd";
            this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
            this.tbHourEnd.TabIndex = 280;
            this.tbHourEnd.Text = "01";
            this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(211, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 20);
            this.label14.Text = "日";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(159, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 20);
            this.label15.Text = "月";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(109, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 20);
            this.label16.Text = "年";
            // 
            // tbDayEnd
            // 
            this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayEnd.Location = new System.Drawing.Point(181, 109);
            this.tbDayEnd.Name = "tbDayEnd";
            this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
            this.tbDayEnd.TabIndex = 279;
            this.tbDayEnd.Text = "20";
            this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
            // 
            // tbMonthEnd
            // 
            this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthEnd.Location = new System.Drawing.Point(131, 109);
            this.tbMonthEnd.Name = "tbMonthEnd";
            this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMonthEnd.TabIndex = 278;
            this.tbMonthEnd.Text = "01";
            this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
            // 
            // tbYearEnd
            // 
            this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearEnd.Location = new System.Drawing.Point(69, 109);
            this.tbYearEnd.Name = "tbYearEnd";
            this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
            this.tbYearEnd.TabIndex = 277;
            this.tbYearEnd.Text = "2018";
            this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(211, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 20);
            this.label10.Text = "分";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(159, 86);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 20);
            this.label11.Text = "時";
            // 
            // tbMinuteStart
            // 
            this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteStart.Location = new System.Drawing.Point(181, 82);
            this.tbMinuteStart.Name = "tbMinuteStart";
            this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteStart.TabIndex = 266;
            this.tbMinuteStart.Text = "20";
            this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
            // 
            // tbHourStart
            // 
            this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourStart.Location = new System.Drawing.Point(131, 82);
            this.tbHourStart.Name = "tbHourStart";
            this.tbHourStart.Size = new System.Drawing.Size(26, 23);
            this.tbHourStart.TabIndex = 265;
            this.tbHourStart.Text = "01";
            this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(211, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 20);
            this.label5.Text = "日";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(159, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 20);
            this.label6.Text = "月";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(109, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 20);
            this.label7.Text = "年";
            // 
            // tbDayStart
            // 
            this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayStart.Location = new System.Drawing.Point(181, 56);
            this.tbDayStart.Name = "tbDayStart";
            this.tbDayStart.Size = new System.Drawing.Size(26, 23);
            this.tbDayStart.TabIndex = 264;
            this.tbDayStart.Text = "20";
            this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
            // 
            // tbMonthStart
            // 
            this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthStart.Location = new System.Drawing.Point(131, 56);
            this.tbMonthStart.Name = "tbMonthStart";
            this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
            this.tbMonthStart.TabIndex = 263;
            this.tbMonthStart.Text = "01";
            this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
            // 
            // tbYearStart
            // 
            this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearStart.Location = new System.Drawing.Point(69, 56);
            this.tbYearStart.Name = "tbYearStart";
            this.tbYearStart.Size = new System.Drawing.Size(39, 23);
            this.tbYearStart.TabIndex = 262;
            this.tbYearStart.Text = "2018";
            this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
            // 
            // tbRemarks
            // 
            this.tbRemarks.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbRemarks.Location = new System.Drawing.Point(37, 161);
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Size = new System.Drawing.Size(190, 23);
            this.tbRemarks.TabIndex = 251;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(0, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 20);
            this.label4.Text = "備注";
            // 
            // cbHaltReasonID
            // 
            this.cbHaltReasonID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbHaltReasonID.Location = new System.Drawing.Point(37, 29);
            this.cbHaltReasonID.Name = "cbHaltReasonID";
            this.cbHaltReasonID.Size = new System.Drawing.Size(190, 23);
            this.cbHaltReasonID.TabIndex = 246;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 20);
            this.label2.Text = "機臺";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 20);
            this.label3.Text = "原因";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(-1, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.Text = "開機時間";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(-1, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 20);
            this.label8.Text = "停機時間";
            // 
            // tpPackingList
            // 
            this.tpPackingList.Controls.Add(this.dgData);
            this.tpPackingList.Controls.Add(this.panel3);
            this.tpPackingList.Location = new System.Drawing.Point(4, 26);
            this.tpPackingList.Name = "tpPackingList";
            this.tpPackingList.Size = new System.Drawing.Size(230, 187);
            this.tpPackingList.Text = "列表";
            // 
            // dgData
            // 
            this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.dgData.Location = new System.Drawing.Point(0, 25);
            this.dgData.Name = "dgData";
            this.dgData.Size = new System.Drawing.Size(230, 162);
            this.dgData.TabIndex = 7;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(230, 25);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnDelete.Location = new System.Drawing.Point(169, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "刪除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmMachineHalt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcMachineHaltList);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMachineHalt";
            this.Text = "機臺停機";
            this.Closed += new System.EventHandler(this.FrmMachineHalt_Closed);
            this.Load += new System.EventHandler(this.FrmMachineHalt_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmMachineHalt_OnThreadWebResult);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMachineHalt_Closing);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tcMachineHaltList.ResumeLayout(false);
            this.tpPacking.ResumeLayout(false);
            this.tpPackingList.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
